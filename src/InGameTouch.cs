/*
 * Reacts to touches released on in-game buttons, found by a raycast from this camera. Brain sets
 * the laviation flag and hides its button. Shield turns on the shield flag and the car shield,
 * then hides its button. Silecek makes the first material of Plane fully transparent.
 */
using UnityEngine;

public class InGameTouch : MonoBehaviour {
	#region Inspector Variables
	[SerializeField]
	GameObject ShieldOBJ;
	[SerializeField]
	GameObject CarShield;
	[SerializeField]
	GameObject BrainButton;
	[SerializeField]
	GameObject Plane;
	#endregion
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
					// The checks are separate ifs, but a ray reports only one collider, so at most
					// one button acts per tap.
					if(hit.collider.gameObject.name == "Brain")
					{
						GameVARS.laviation_active = true;
						BrainButton.SetActive(false);
					}
					if(hit.collider.gameObject.name == "Shield")
					{
						GameVARS.Shield = true;
						CarShield.SetActive(true);
						ShieldOBJ.SetActive(false);
					}
					if(hit.collider.gameObject.name == "Silecek")
					{
						Color Ca = Plane.renderer.materials[0].color;
						Ca.a = 0;
						Plane.renderer.materials[0].color = Ca;
					}
				}
			}
		}
	}
	void checkMouse()
	{
		Ray ray= camera.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		if(Physics.Raycast(ray,out hit))
		{ 
			if(hit.collider.gameObject.name == "Silecek")
			{
				Color Ca = Plane.renderer.materials[0].color;
				Ca.a = 0;
				Plane.renderer.materials[0].color = Ca;
			}
		}
	}
}
