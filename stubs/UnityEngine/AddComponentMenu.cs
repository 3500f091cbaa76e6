// Stand-in for the Unity engine: AddComponentMenu.
namespace UnityEngine;

public class AddComponentMenu : System.Attribute {

	public AddComponentMenu (string menuName) { }
}
