using UnityEngine;

public class Helper : MonoBehaviour {

    /// <summary>
    /// This is a static flag shared by all scenes. It is not reset on scene load, so every scene
    /// change must clear it.
    /// </summary>
    public static bool PAUSED;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
