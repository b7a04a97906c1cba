/*
 * Moves the road forward at a speed that rises with time, keeps road tiles spawning ahead, steers
 * the car by device tilt and toggles a pause overlay on Escape. Its static speed, time and
 * head-count fields are reset in Start.
 */
using UnityEngine;


public class RoadTEst : MonoBehaviour {

	
	int road_index = 0;
	
	[SerializeField]
	GameObject Road,RoadPrefab;
	
	public static  int CarSelection;
	private float MaxRoadSpeed=60;

	public static float CarSpeedGlobal=15;
	public static float CarAccel=9;	
	
	public float CarSpeed=2;
	public float AmortisorRatio=5;
	public float InertiaRatio=.07F;
	
	
	Vector3 V3_startPos;
	
	public static float RoadSpeed;
	public static float Duration;
	public static int HeadCount;



    public GameObject[] SelectedCars;

    [SerializeField]
    Camera cam;

	// Use this for initialization
	void Start () {
		
		RoadSpeed=Duration=HeadCount=0;
        // Every car except index CarSelection is destroyed, so CarSelection must be a valid index
        // into SelectedCars.
        for(int i=0;i<SelectedCars.Length;i++)
            if(CarSelection!=i)DestroyImmediate(SelectedCars[i].gameObject);

        SelectedCars[CarSelection].SetActive(true);
        
       V3_startPos= transform.position;
		
	}


        void Update() {

            if(Input.GetKeyDown(KeyCode.Escape))
            if (cam.gameObject.activeSelf)
            {
                cam.gameObject.SetActive(false);
                Time.timeScale = 1;
                Helper.PAUSED = false;
            }
            else
            {
                cam.gameObject.SetActive(true);
                Time.timeScale = 0;
                Helper.PAUSED = true;
            }

            // The toggle runs before this check, so Escape can still resume a paused game.
            if (Helper.PAUSED) return;

        // Speed uses the previous frame's Duration. At 10 s Duration is 100, which gives a speed
        // of 10 + 100/5 = 30. Growth stops at the first value above 60.
        if(RoadSpeed<=MaxRoadSpeed)RoadSpeed=10+(Duration/5);
		audio.pitch=RoadSpeed/200;
			Duration=Mathf.RoundToInt(Time.timeSinceLevelLoad*10);
			
						transform.Translate (Vector3.forward*Time.deltaTime*RoadSpeed*10);
						
						// Tiles are 388.3 units long. Passing a tile's start spawns the next tile
						// ahead, named by its index, and deletes the tile from two steps back.
						if((transform.position.z ) >= road_index*388.3F+0.3F)
						{
							GameObject coloneRoad= Instantiate(RoadPrefab, new Vector3(Road.transform.position.x,Road.transform.position.y,(road_index+1)*388.3F) , Quaternion.identity) as GameObject;
							coloneRoad.name="road_"+road_index;
							
							if(road_index>1)
							Destroy(GameObject.Find("road_"+(road_index-2)));
							
							road_index=road_index+1;
						}
						
						if(gameObject) {

						// Sideways tilt gives both a yaw and a sideways move scaled by RoadSpeed,
						// so steering gets stronger as the road speeds up.
						gameObject.transform.rotation= Quaternion.Euler(0,AmortisorRatio*Input.acceleration.x,0);
						gameObject.transform.Translate (CarSpeed * Input.acceleration.x * Time.deltaTime*RoadSpeed*CarAccel , 0, 0);

					}	
		}
}
