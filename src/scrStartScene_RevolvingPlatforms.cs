/*
 * Spins each platform about its local up axis every frame, in degrees per second, at the speed
 * with the same index; rotationSpeeds needs at least as many entries.
 */
using UnityEngine;

public class scrStartScene_RevolvingPlatforms : MonoBehaviour {
    public Transform[] platformsToRevolve;
    public float[] rotationSpeeds;
	
	// Update is called once per frame
	void Update () {
		for (int i=0; i<platformsToRevolve.Length; i++) {
			platformsToRevolve[i].Rotate(rotationSpeeds[i]*Time.deltaTime*Vector3.up) ;
		}
	}
}
