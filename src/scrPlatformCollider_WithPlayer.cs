/*
 * On trigger entry, greys out the base, then after 0.05 s frees the cubes and blasts them from a
 * point near the platform, hiding them after 1.5 s.
 */
using UnityEngine;

public class scrPlatformCollider_WithPlayer : MonoBehaviour
{
    public GameObject coloredBase;
    public GameObject greyedBase;
    public Rigidbody[] rigidbodiesOfCubes;
    public float forcePower;
    public Transform parentPlatform_transform;

    private float explosionRadius = 40f;
    private Vector3 explosionPosition;

    public ForceMode forceMode;

    void Awake()
    {
        coloredBase.SetActive(true);
        greyedBase.SetActive(false);
        // Offsets the blast center by up to 2 units from the platform, so the cubes scatter
        // differently from one platform to the next.
        explosionPosition = parentPlatform_transform.position + 2f * Random.insideUnitSphere;
    }

    void OnTriggerEnter()
    {
        TurnOffBase();
        Invoke("EjectCubes", 0.05f);

        Invoke("DisableEjectedCubes", 1.5f);
    }

    void TurnOffBase()
    {
        coloredBase.SetActive(false);
        greyedBase.SetActive(true);
    }

    void EjectCubes()
    {
        for (int i = 0; i < rigidbodiesOfCubes.Length; i++)
        {
            rigidbodiesOfCubes[i].isKinematic = false;
            rigidbodiesOfCubes[i].useGravity = true;

            // Force is spread 200 either side of forcePower, so 1000 gives 800 to 1200, and the
            // upward modifier is zero.
            rigidbodiesOfCubes[i].AddExplosionForce(Random.Range(forcePower - 200f, forcePower + 200f), explosionPosition, explosionRadius, 0f, forceMode);
        }
    }

    void DisableEjectedCubes()
    {
        for (int i = 0; i < rigidbodiesOfCubes.Length; i++)
            rigidbodiesOfCubes[i].gameObject.SetActive(false);
    }
}
