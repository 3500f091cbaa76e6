/// <summary>
/// Declares one parameterless buy call for implementers to define.
/// </summary>
public interface buyItem {

	void buy();
}
