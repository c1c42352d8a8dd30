/*
 * Steps the object 3 units along world forward every second, from an endless coroutine started in
 * Start.
 */
using UnityEngine;
using System.Collections;

public class scrFakePlayerInitialization : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine(corouTranslate());
	}

	IEnumerator corouTranslate() {
		while (true) {
			// Lerp with t of 1 returns its end point, so this is an instant 3-unit jump rather
			// than a glide.
			transform.position = Vector3.Lerp (transform.position, transform.position + 3f * Vector3.forward, 1f);
			yield return new WaitForSeconds (1f);
		}
	}
}
