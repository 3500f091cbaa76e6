/// <summary>
/// Names two kinds of in-level store button: gold and HP.
/// </summary>
public enum GoToStoreButtonInLevel_Type {
	GOLD,
	HP
}
