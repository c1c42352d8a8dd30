/*
 * On enable, waits one frame, collects each listed platform's data object and hands the list to
 * the shared platform counter.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class scrPlatformBunchManager : MonoBehaviour
{
    public GameObject[] platformGameobjects;

    private List<classPlatform> listOfPlatforms = new List<classPlatform>();

    private void OnEnable()
    {
        StartCoroutine(corouDoOnEnable());
    }

    private IEnumerator corouDoOnEnable()
    {
        // Clearing first keeps repeated enables from piling duplicates into the list.
        listOfPlatforms.Clear();
        yield return null;
        for (int i = 0; i < platformGameobjects.Length; i++)
            listOfPlatforms.Add(platformGameobjects[i].GetComponent<scrPlatformManager>().GetPlatformClass());
        scrPlatformCounterManager_OBJECT.instance.PopulateListOfPlatforms(listOfPlatforms);
    }
}
