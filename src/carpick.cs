/*
 * Drives the car-selection menu. Start resets the selection, keeps the screen awake, signs in to
 * Play Games when not yet active and turns stored achievement keys into unlocks. Each frame, a
 * finished tap is raycast from this object's camera, and the hit button's name picks the action:
 * cycling cars, starting the game, leaving, or opening achievements or leaderboards.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class carpick : MonoBehaviour {

    [SerializeField]
    GameObject[] Cars;
	[SerializeField]
	GameObject lockpick;
	
	
	int rdAdd;
	
	
	bool ColdBlood;
	// Use this for initialization
	
	
	void Start () {



		GameVARS.CarSelection=0;

        Screen.sleepTimeout = SleepTimeout.NeverSleep;
	
		// Activation and sign-in run each time the scene starts until a sign-in succeeds, since the
		// flag takes the sign-in's result.
		if(!AchivementsEngine.issocialActive)
		{
			PlayGamesPlatform.DebugLogEnabled=false;
		    PlayGamesPlatform.Activate();
			
	        Social.Active.localUser.Authenticate((bool success) => {
	            AchivementsEngine.issocialActive=success;
				
				
				
				// The PlayerPrefs key records that the achievement was reported. It is written
				// only in the report callback, once the report succeeded.
				if(!PlayerPrefs.HasKey(AchivementsEngine.IntroduceYourself))
				{	
					
					Social.ReportProgress(AchivementsEngine.IntroduceYourself, 100,(bool successed)=>{				
						if(!successed)return;
						PlayerPrefs.SetInt(AchivementsEngine.IntroduceYourself, 1);
						PlayerPrefs.Save();
					});
					
					}
	        });


		}
		

	// These two unlocks depend only on the key existing. The RoadAddict value is read as a number
	// and stays 0 when absent.
	if(PlayerPrefs.HasKey(AchivementsEngine.Telekinesis)){GameVARS.CanLaviate=true;}
	
	if(PlayerPrefs.HasKey(AchivementsEngine.TheGoldenShield))GameVARS.ShieldActive=true;


    if(PlayerPrefs.HasKey(AchivementsEngine.RoadAddict))rdAdd=PlayerPrefs.GetInt(AchivementsEngine.RoadAddict);

    ColdBlood = PlayerPrefs.HasKey(AchivementsEngine.ColdBlodKiller);		
		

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

					if(vHit.collider.gameObject.name=="btnPlay")
	                {
				    	audio.Play();

				    // While the lock overlay is showing, Play only plays its sound.
				    if (!lockpick.activeSelf)
				    {

				                    Application.LoadLevelAsync("DrivingMode");
				                }
						
	                }
	
	               else
					if(vHit.collider.gameObject.name=="btnRight" && GameVARS.CarSelection < Cars.Length - 1)
	                {
					// The condition keeps the index at or below Cars.Length - 1, so stepping right
					// from the last car is ignored.
					audio.Play();
	                    Cars[GameVARS.CarSelection].SetActive(false);

	                    GameVARS.CarSelection += 1;
	                    Cars[GameVARS.CarSelection].SetActive(true);
						
						// Cars 0 to 4 are always open. Car 5 opens with the ColdBlodKiller key,
						// car 6 once RoadAddict reaches 6000, and any later car stays locked. For
						// example, at car 6 with RoadAddict 7000 the overlay is shown here and
						// then hidden below.
						if(GameVARS.CarSelection>4) {
							
							lockpick.SetActive (true);
							
							}
						else
							
						lockpick.SetActive (false);
						
						
						
						if(ColdBlood && GameVARS.CarSelection==5)
						lockpick.SetActive (false);
						

                     if (rdAdd >= 6000 && GameVARS.CarSelection == 6)
                         lockpick.SetActive(false);



	                }
	                else
	                if (vHit.collider.gameObject.name=="btnLeft" && GameVARS.CarSelection > 0)
	                {
					// Mirrors the right button: the condition stops the index at 0, and the same
					// lock rules are applied to the new car.
					audio.Play();
	                    Cars[GameVARS.CarSelection].SetActive(false);
						
						
	                    GameVARS.CarSelection -= 1;
	                    Cars[GameVARS.CarSelection].SetActive(true);
						
						if(GameVARS.CarSelection>4) {
							
							lockpick.SetActive (true);
							
							}
						else
						
						lockpick.SetActive (false);
						
						
						
						if(ColdBlood && GameVARS.CarSelection==5)
						lockpick.SetActive (false);
						



                        if (rdAdd >= 6000 && GameVARS.CarSelection == 6)
                            lockpick.SetActive(false);


	                }
					else
					if(vHit.collider.gameObject.name=="btnExit") {
						
						audio.Play();
						Application.LoadLevel("Sure");
						}
						
					
					else
					if(vHit.collider.gameObject.name=="btnAchivements" && AchivementsEngine.issocialActive)
					{
						audio.Play();
						
						if(AchivementsEngine.issocialActive)
						{
							
							Social.ShowAchievementsUI();

							
						}
						else {
							  Social.Active.localUser.Authenticate((bool success) => {
	           						 AchivementsEngine.issocialActive=success;
									 Social.ShowAchievementsUI();
								 });
							}
						
						
						
						
					}
					
				
				
				// This check is outside the else chain. When not signed in, it authenticates and
				// opens the leaderboard in the callback, whatever the sign-in result.
				if(vHit.collider.gameObject.name=="btnKills"){
						audio.Play();
						
					      if (AchivementsEngine.issocialActive)
						{
							
							Social.ShowLeaderboardUI();
						}
						else {
							  Social.Active.localUser.Authenticate(
								(bool success) => {
	           						 AchivementsEngine.issocialActive=success;
									 Social.ShowLeaderboardUI();
								 });
							}
						
						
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
