/*
 * Handles the player car's trigger contacts. A zombie collider swaps its first child for its
 * second, adds to the head count and raises an overlay plane's alpha, and lane-marker colliders
 * are ignored. Any other object either ends the run, which pauses play, reports achievements and
 * shows the score panel and banner, or, while the car's shield is up, triggers an explosion that
 * uses up the shield.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Trigerasyon : MonoBehaviour {

	[SerializeField]
	GameObject Explode,Blood,Spawwner,score_plane,scoring,head2,duration2,heads,duration,mCam,plane;
    [SerializeField]
    GameObject ShieldOBJ, CarShield;

    

	// Use this for initialization
	void Start () {
		
		if(GameVARS.Shield)
			ShieldOBJ.SetActive(true);
		
		 
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	void OnTriggerEnter(Collider other) {
		
		if(other.gameObject.name.IndexOf("zombie")!=-1) {
			
			other.gameObject.transform.GetChild(0).gameObject.SetActive(false);
			other.gameObject.transform.GetChild(1).gameObject.SetActive(true);
			
			
			// Drive mode 1 counts one head per hit, and any other mode counts two.
			if(GameVARS.DriveMode==1)GameVARS.HeadCount++;
			else{GameVARS.HeadCount++;GameVARS.HeadCount++;}
			
			GameObject.Find("heads").guiText.text=""+GameVARS.HeadCount;
			
			// Alpha rises by 0.3 only while it is below 0.4, so from 0 it steps to 0.3, then to
			// 0.6, and then stops.
			if(plane.renderer.materials[0].color.a <.4f){
				
				Color cc=plane.renderer.materials[0].color;
				
				cc.a+=.3f;
				
				plane.renderer.materials[0].color=cc;
				}
			return;
		}
		
		
		
		if(other.gameObject.name!="r1" && other.gameObject.name!="l1" )
        if(other.gameObject.name!="l2" && other.gameObject.name!="l3" && other.gameObject.name!="l4" )

        {
			
            

            // Walls end the run even while the shield is up.
            if ( !CarShield.activeSelf || other.gameObject.name == "walls")

            {
				
				
				
            Helper.PAUSED = true;
			
			// The counts are read back from the on-screen labels, so those labels must hold plain
			// integers.
			int h=int.Parse(heads.guiText.text);
			int d=int.Parse(duration.guiText.text);
			

			// The third argument is 1 for "walls", 2 for names starting with 'c', and 0 otherwise.
			AchivementsEngine.AchivementHandler(h,d,other.gameObject.name=="walls"?1:other.gameObject.name.IndexOf('c')==0?2:0 );
			

            Spawwner.GetComponent<RoadControl>().SelectedCars[GameVARS.CarSelection].SetActive(false);
            score_plane.SetActive(true);
         
            head2.guiText.text=h.ToString();
            duration2.guiText.text=d.ToString();
			
            scoring.SetActive(false);
            
			
			ADS.ShowBanner();
			
			return;
            }
			
			Instantiate(Explode,gameObject.transform.position, Quaternion.identity);

            if (CarShield.activeSelf)
            {
                Destroy(other.gameObject);
                CarShield.SetActive(false);
            }

           }           

		
		
	}


    void OnTriggerStay(Collider other)
    {


        // Any other collider staying in contact clears the flag, so it reflects whichever contact
        // reported last.
        if (other.gameObject.name == "l1")
            GameVARS.OnLeftLine = true;
        else
            GameVARS.OnLeftLine = false;

    }

	IEnumerator postphone()
	{
		yield return new WaitForSeconds(5);
        Application.LoadLevel("Intro");
		
	}
	
	
	
	
}
