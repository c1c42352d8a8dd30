/*
 * Plain record of one platform's index, tag, pose and slide reachability.
 */
using UnityEngine;

public class classPlatform {
	public int indexOfThisPlatform ;
	public string tagOfThisPlatform ;
	public Vector3 positionOfThisPlatform ;
	public Quaternion rotationOfThisPlatform ;
	public bool isThisPlatformReachableBySliding ;
}
