using UnityEngine;
using System.Collections;

public class scrPlayer_BACKGROUND_CREATOR : MonoBehaviour {
	
	//pool info
	private const string poolName = "POOL_3D_Universe";
	
	//storage for optimization
	private Transform thisTransform;

	//dynamic info     to be given in inspector
	public GameObject horizontalBar_prefab;
	public GameObject verticalBar_prefab;
	public float lowestTimeInterval;
	public float highestTimeInterval;
	/// <summary>
	/// Hidden in the inspector; drawn between lowestTimeInterval and highestTimeInterval at the top of
	/// each pass.
	/// </summary>
	[HideInInspector] public float myTimeInterval;

	void Start () {
		//optimization
		thisTransform = gameObject.transform;

		//starting the spawning of background bars
		StartCoroutine(corouSpawnBars());
	}

	/// <summary>
	/// One pass waits 4 × (0.5 + 1) = 6 × myTimeInterval and spawns 8 bars. For example, an
	/// interval of 2 gives a 12 s pass. Horizontal bars cycle through x bands -100..-10, 10..100,
	/// -200..-100 and 100..200. Vertical bars land anywhere from -200 to 200.
	/// </summary>
	IEnumerator corouSpawnBars() {
		while (true) {
			myTimeInterval = Random.Range(lowestTimeInterval, highestTimeInterval);
			yield return new WaitForSeconds(myTimeInterval/2f);       //to change the delay
			// The pool is looked up by prefab name, so its entry must share that name.
			PoolMaster.Spawn (poolName, horizontalBar_prefab.name, thisTransform.position + Random.Range(0,-100) * Vector3.up + Random.Range(-100,-10) * Vector3.right);
			yield return new WaitForSeconds(myTimeInterval);       //to change the delay
			PoolMaster.Spawn (poolName, verticalBar_prefab.name, thisTransform.position + Random.Range(0,-100) * Vector3.up + Random.Range(-200,200) * Vector3.right);

			yield return new WaitForSeconds(myTimeInterval/2f);       //to change the delay
			PoolMaster.Spawn (poolName, horizontalBar_prefab.name, thisTransform.position + Random.Range(0,-100) * Vector3.up + Random.Range(10,100) * Vector3.right);
			yield return new WaitForSeconds(myTimeInterval);       //to change the delay
			PoolMaster.Spawn (poolName, verticalBar_prefab.name, thisTransform.position + Random.Range(0,-100) * Vector3.up + Random.Range(-200,200) * Vector3.right);

			yield return new WaitForSeconds(myTimeInterval/2f);       //to change the delay
			PoolMaster.Spawn (poolName, horizontalBar_prefab.name, thisTransform.position + Random.Range(0,-100) * Vector3.up + Random.Range(-200,-100) * Vector3.right);
			yield return new WaitForSeconds(myTimeInterval);       //to change the delay
			PoolMaster.Spawn (poolName, verticalBar_prefab.name, thisTransform.position + Random.Range(0,-100) * Vector3.up + Random.Range(-200,200) * Vector3.right);

			yield return new WaitForSeconds(myTimeInterval/2f);       //to change the delay
			PoolMaster.Spawn (poolName, horizontalBar_prefab.name, thisTransform.position + Random.Range(0,-100) * Vector3.up + Random.Range(100,200) * Vector3.right);
			yield return new WaitForSeconds(myTimeInterval);       //to change the delay
			PoolMaster.Spawn (poolName, verticalBar_prefab.name, thisTransform.position + Random.Range(0,-100) * Vector3.up + Random.Range(-200,200) * Vector3.right);
		}
	}

	public void StopSpawning() {
		// This stops every coroutine on this component, not only the spawner.
		StopAllCoroutines ();
	}
	public void RestartSpawning() {
		// Starts over from the first horizontal bar. Calling it without stopping first runs two
		// loops at once.
		StartCoroutine(corouSpawnBars());
	}
}
