/*
 * Handles released taps on a dialog, finding the button with a ray cast from this camera. btnYes
 * resumes time, clears Helper.PAUSED, destroys the banner and loads the intro scene. btnNo and
 * btnCancel each hide the dialog and resume time.
 */
using UnityEngine;

public class GoToMain : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.touchCount > 0)
		{
			if(Input.GetTouch(0).phase == TouchPhase.Ended)
			{
				Ray ray= camera.ScreenPointToRay(Input.GetTouch(0).position);
				RaycastHit hit;
				if(Physics.Raycast(ray,out hit))
				{
					if(hit.collider.gameObject.name == "btnYes")
					{
						audio.Play();
						Time.timeScale = 1f;
						Helper.PAUSED = false;
						ADS.KillBanner();
						Application.LoadLevel("intro");
					}  else if(hit.collider.gameObject.name == "btnNo")
					{
						audio.Play();
						gameObject.SetActive(false);
						Time.timeScale = 1f;
						Helper.PAUSED = false;
					}  else if(hit.collider.gameObject.name == "btnCancel")
					{
						audio.Play();
						gameObject.SetActive(false);
						Time.timeScale = 1f;
						Helper.PAUSED = false;
					}
				}
			}
		}
	}
}
