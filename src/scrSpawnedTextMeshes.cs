/*
 * Each enable asks PoolMaster to despawn this object after timeBeforeDespawning.
 */
using UnityEngine;

public class scrSpawnedTextMeshes : MonoBehaviour
{
    public float timeBeforeDespawning;

    private void OnEnable()
    {
        PoolMaster.Despawn(gameObject, timeBeforeDespawning);
    }
}
