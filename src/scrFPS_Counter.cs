/*
 * Shows frames per second: counts frames until the summed frame time reaches timeBetweenCounts,
 * then shows frames divided by that time, floored, and resets. For example, 30 frames over 0.5 s
 * shows 60.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class scrFPS_Counter : MonoBehaviour {

	public Text fpsText ;
	public float timeBetweenCounts;

	void Start() {
		StartCoroutine(corouFpsCounter()) ;
	}

	IEnumerator corouFpsCounter() {
		float currentTime = 0;
		int framesProcesed = 0;

		while (true)
		{
			if (currentTime < timeBetweenCounts)
			{
				framesProcesed++;
				currentTime += Time.deltaTime;
			}
			else
			{
				fpsText.text= Mathf.FloorToInt(framesProcesed / currentTime).ToString();
				currentTime=0;
				framesProcesed= 0;
			}
			yield return null;
		}
	}
}
