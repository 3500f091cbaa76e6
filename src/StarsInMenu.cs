/*
 * Declares a component with no members of its own, so it adds nothing beyond MonoBehaviour.
 */
using UnityEngine;

public class StarsInMenu : MonoBehaviour {

}
