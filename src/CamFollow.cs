using UnityEngine;

public class CamFollow : MonoBehaviour {
	#region Inspector Variables
	[SerializeField]
	GameObject Car;
	#endregion
	float distance;
	// Use this for initialization
	void Start () {
		// Keeps the z gap measured at start, so the camera follows the car only along z; x and y
		// stay fixed.
		distance = Car.transform.position.z - transform.position.z;
	}
	
	// Update is called once per frame
	void Update () {
		transform.position  = new Vector3
			(transform.position.x,transform.position.y,Car.transform.position.z - distance);
	}
}
