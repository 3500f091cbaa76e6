/*
 * A component that holds a single public speed value.
 */
using UnityEngine;

public class CarMovement : MonoBehaviour {
	public float speed;
}
