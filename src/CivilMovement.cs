/*
 * Slides a road object toward the camera on every unpaused frame, scaled by RoadSpeed and
 * CarSpeedGlobal. It is destroyed once it passes the nearBound object.
 */
using UnityEngine;

public class CivilMovement : MonoBehaviour {
	string[] clips = {"attack1","attack2","getup2","idlebreak","idlefloor"};
	// Use this for initialization
	void Start () {

		if(name.IndexOf("zombie") > -1)
		{
			// Random.value times 4.9 truncates to 0 through 4, so any of the five clips can be
			// chosen.
			transform.GetChild(0).animation.Play(clips[(int)(Random.value * 4.9f)]);
			transform.GetChild(0).animation.wrapMode = WrapMode.Loop;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Helper.PAUSED == true)return;
		transform.Translate(-Vector3.forward * Time.deltaTime * GameVARS.RoadSpeed * GameVARS.CarSpeedGlobal * .84f);
		if(transform.position.z < GameObject.Find("nearBound").transform.position.z)
		{
			Destroy(gameObject);
		}
	}
}
