// Stand-in for the Unity engine: Random.
namespace UnityEngine;

public static class Random {

	static System.Random random = new System.Random();

	public static float value { get { return (float)random.NextDouble(); } }
}
