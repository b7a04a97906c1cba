using UnityEngine;

public class Rotator : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
		// Spin is scaled by deltaTime so it does not depend on frame rate.
		transform.RotateAroundLocal(Vector3.up,1*Time.deltaTime);
		
	}
}
