using UnityEngine;

/// <summary>
/// Has no behaviour of its own; the logo canvas is shown and hidden by the loading scene manager.
/// </summary>
public class scrCANVAS_Logo : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
