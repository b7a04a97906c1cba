/*
 * Runs the quit-confirmation buttons, hit-testing a finished tap with this object's own camera.
 * Yes signs out of Play Games and quits, and No returns to the intro.
 */
using UnityEngine;
using GooglePlayGames;

public class Sure : MonoBehaviour {


    [SerializeField]
    Camera cam;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
		 if (Input.touchCount > 0)
	    {

	        if (Input.GetTouch(0).phase == TouchPhase.Ended)
	        {
	            Ray ray = camera.ScreenPointToRay(Input.GetTouch(0).position);

	            RaycastHit vHit;

	            if (Physics.Raycast(ray, out vHit))
	            {

					if(vHit.collider.gameObject.name=="btnYes")
					{
                        audio.Play();
						((PlayGamesPlatform)Social.Active).SignOut();
                        Application.Quit();
						
					}
					
					
					
					
					else
	                if (vHit.collider.gameObject.name=="btnNo")
	                {    
						audio.Play();                    
	                    Application.LoadLevel( "Intro");
	                }
		
					else
	                if (vHit.collider.gameObject.name=="btnCancel")
	                {
	                    audio.Play();
	                    // Cancel hides the overlay camera in cam, restores the time scale to 1 and
	                    // clears the shared pause flag, so movement and spawning resume.
	                    cam.gameObject.SetActive(false);
	                    Time.timeScale = 1;
	                    Helper.PAUSED = false;
	                }

	            }

	        }

	    }
	
	
	
	}
}
