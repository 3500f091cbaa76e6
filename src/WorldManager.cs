/// <summary>
/// A shared source of random numbers.
/// </summary>
public static class WorldManager {
	public static System.Random rand = new System.Random();
}
