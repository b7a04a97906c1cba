using UnityEngine;

public class RoadCollisionControl : MonoBehaviour {
	public GameObject r1;
	float size;
	Vector3 V3_startPos;
	// Use this for initialization
	void Start () {
		V3_startPos = r1.gameObject.transform.position;
		// Returns objects 3 units behind r1's position so they re-enter the loop.
		V3_startPos.z -= 3;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Whatever enters the trigger is teleported back to the start, recycling road pieces.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		other.gameObject.transform.position = V3_startPos;
	}
}
