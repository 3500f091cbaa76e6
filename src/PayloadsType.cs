/// <summary>
/// A serializable pair of key and value strings.
/// </summary>
[System.Serializable]
public class PayloadsType {

	public string key;
	public string value;
}
