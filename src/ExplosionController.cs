/*
 * Plays the object's particle system, then after duration seconds hands itself back through the
 * explosion manager's ReturnElement.
 */
using UnityEngine;
using System.Collections;

public class ExplosionController : MonoBehaviour {

	public float duration = 1f;

	public void Explode () {
		particleSystem.Play();
		StartCoroutine(ReturnAfterDuration());
	}

	IEnumerator ReturnAfterDuration () {
		yield return new WaitForSeconds(duration);
		SingletonBehaviour<ExplotionManager>.instance.ReturnElement(this);
	}
}
