using UnityEngine;

/// <summary>
/// Holds no logic, so attaching it to an object changes nothing at runtime.
/// </summary>
public class Disappear : MonoBehaviour {

	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}
}
