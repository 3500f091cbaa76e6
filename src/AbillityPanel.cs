/*
 * Reports whether the ability at index has another level to buy.
 */
using UnityEngine;

public class AbillityPanel : MonoBehaviour {

	public int index;

	public bool isNext() {
		return GameSettings.abilities[index].isNext();
	}
}
