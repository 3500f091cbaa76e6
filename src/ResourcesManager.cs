/// <summary>
/// Holds the titles and timer values, 10 and 5, for the out-of-health and smashed-car messages.
/// </summary>
public static class ResourcesManager {
	public static string M_OutOfHP_D__tittle = "OUT OF HEALTH";
	public static string M_CarIsSmashed_D__tittle = "YOUR CAR IS SMASHED";
	public static float M_OutOfHP_D__time_counter = 10f;
	public static float M_CarIsSmashed_D__time_counter = 5f;
}
