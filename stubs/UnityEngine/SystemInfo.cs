// Stand-in for the Unity engine: SystemInfo, this machine's memory.
namespace UnityEngine;

public static class SystemInfo {

	public static int systemMemorySize { get { return (int)(System.GC.GetGCMemoryInfo().TotalAvailableMemoryBytes >> 20); } }
}
