/*
 * Turns a tap on the mode-selection screen into a scene change. When the first touch ends, a ray
 * from this object's camera finds the tapped collider, and its object name picks the action: the
 * left and right buttons store DriveMode 1 or 2 and load the day or night driving scene, and the
 * exit button returns to the intro.
 */
using UnityEngine;

public class ModePick : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		
		    if (Input.touchCount > 0)
	    {

	        // Acting only when the touch ends fires once per tap, not on every frame the finger is
	        // held.
	        if (Input.GetTouch(0).phase == TouchPhase.Ended)
	        {
	            Ray ray = camera.ScreenPointToRay(Input.GetTouch(0).position);

	            RaycastHit vHit;

	            if (Physics.Raycast(ray, out vHit))
	            {

					if(vHit.collider.gameObject.name=="btnLeft")
	                {
				    	audio.Play();
						Application.LoadLevel( "Main");
						GameVARS.DriveMode=1;
						
	                }
	
	               else
					if(vHit.collider.gameObject.name=="btnRight")
	                {
				
					audio.Play();
					GameVARS.DriveMode=2;
	                	Application.LoadLevel( "MainNight");
						
	                }
					
					else
					if(vHit.collider.gameObject.name=="btnExit")
	                {
						
	                    audio.Play();
	                    Application.LoadLevel("Intro");
	                }


	            }

	        }

	    }
		
		
	}
	
	
	 void checkMouse()
    {

      

        Ray ray = camera.ScreenPointToRay(Input.mousePosition);
        RaycastHit vHit;

        if (Physics.Raycast(ray, out vHit))
        {
			GameVARS.CarSelection=int.Parse(vHit.collider.gameObject.name);
            Application.LoadLevel("Main");

        }


    }
}
