// Stand-in for the Unity engine: HideInInspector.
namespace UnityEngine;

[System.AttributeUsage(System.AttributeTargets.Field | System.AttributeTargets.Property)]
public class HideInInspector : System.Attribute { }
