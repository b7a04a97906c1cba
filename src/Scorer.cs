/*
 * Handles the end-of-run buttons. A finished tap is raycast from the assigned camera, and the menu
 * or restart button hides the banner ad, clears the pause flag and loads either the intro scene or
 * the current scene again.
 */
using UnityEngine;

public class Scorer : MonoBehaviour {

     [SerializeField]
     Camera camcam;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (Input.touchCount > 0)
        {

            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                Ray ray = camcam.ScreenPointToRay(Input.GetTouch(0).position);

                RaycastHit vHit;

                if (Physics.Raycast(ray, out vHit))
                {

                    if (vHit.collider.gameObject.name == "btnMenu")
                    {
                        audio.Play();
                        ADS.KillBanner();
                        // The flag is static, so it survives the scene load; left set, it would
                        // keep the spawners halted in the next run.
                        Helper.PAUSED = false;
            
                        Application.LoadLevel("intro");
                    }
                    else if (vHit.collider.gameObject.name == "btnRestart")
                    {
                        audio.Play();
                        ADS.KillBanner();
                        Helper.PAUSED = false;

                        Application.LoadLevel(Application.loadedLevelName);
                    }

                }

            }

        }



	
	}
}
