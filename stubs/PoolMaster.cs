// Stand-in for PoolMaster, an outside pooling library: the pool on the GameObject of the pool's name.
using System.Collections;
using UnityEngine;

public class PoolMaster : MonoBehaviour
{
	public GameObject[] prefabs;

	readonly List<GameObject> instances = new List<GameObject>();

	public static GameObject Spawn(string poolName, string prefabName, Vector3 position)
	{
		var pool = GameObject.Find(poolName).GetComponent<PoolMaster>();
		var instance = pool.instances.FirstOrDefault(i => i != null && !i.activeSelf && i.name == prefabName);
		if (instance == null)
		{
			instance = Instantiate(pool.prefabs.First(p => p.name == prefabName));
			instance.transform.SetParent(pool.transform);
			pool.instances.Add(instance);
		}
		instance.transform.position = position;
		instance.SetActive(true);
		return instance;
	}

	public static void Despawn(GameObject instance, float delay)
	{
		instance.transform.parent.GetComponent<PoolMaster>().StartCoroutine(corouDespawn(instance, delay));
	}

	static IEnumerator corouDespawn(GameObject instance, float delay)
	{
		yield return new WaitForSeconds(delay);
		instance.SetActive(false);
	}
}
