/*
 * Snapshots this platform's index, tag, position, rotation and slide reachability into a
 * classPlatform during Awake, which other scripts read through GetPlatformClass.
 */
using UnityEngine;

public class scrPlatformManager : MonoBehaviour
{
    public int indexOfThisPlatformInBunch;
    public bool isThisPlatformReachableBySliding;

    private classPlatform thisPlatform;

    private void Awake()
    {
        thisPlatform = new classPlatform();
        thisPlatform.indexOfThisPlatform = indexOfThisPlatformInBunch;
        thisPlatform.tagOfThisPlatform = gameObject.tag;
        // Position and rotation are captured once, so later movement is not reflected.
        thisPlatform.positionOfThisPlatform = gameObject.transform.position;
        thisPlatform.rotationOfThisPlatform = gameObject.transform.rotation;
        thisPlatform.isThisPlatformReachableBySliding = isThisPlatformReachableBySliding;
    }

    public classPlatform GetPlatformClass()
    {
        return thisPlatform;
    }
}
