/*
 * Runs a level frame by frame. At start it resets the shared run counters and keeps only the
 * chosen car. Each frame it scrolls both roads, raises speed with elapsed time and steers the car
 * by tilt, all skipped while paused. Escape toggles a pause camera and freezes time.
 */
using UnityEngine;
using GooglePlayGames.BasicApi;
using GooglePlayGames;
public class RoadControl : MonoBehaviour {
    #region Inspector variables
    [SerializeField]
	Camera cam;
	[SerializeField]
	GameObject Brain;
	[SerializeField]
	GameObject Shield;
	[SerializeField]
	GameObject CarShield;
	[SerializeField]
	GameObject ScoreField;
	public GameObject r1;
	public GameObject r2;
	public GameObject Car;
	public GameObject[] SelectedCars;
	#endregion
	#region Global variables
	float MaxRoadSpeed = 6f;
	Vector3 V3_startPos;
	public float CarSpeed = 3;
	public float AmortisorRatio = 7;
	public float InertiaRatio = 0.07f;
	public float yTarget = 0f;
	int frameCount = 0;
	#endregion
	// Use this for initialization
	void Start () {
		GameVARS.LineCounter = 0;
		if(GameVARS.CanLaviate == true)
		{
			Brain.SetActive(true);
		}
		if(GameVARS.ShieldActive == true)
		{
			Shield.SetActive(true);
		}
		GameVARS.Duration = 0;
		GameVARS.RoadSpeed = 0;
		GameVARS.HeadCount = 0;
		for (int i = 0;i < SelectedCars.Length;i++)
		{
			if(GameVARS.CarSelection != i)
			{
				// DestroyImmediate removes the unchosen cars at once, which leaves
				// SelectedCars[CarSelection] as the one to enable.
				DestroyImmediate(SelectedCars[i].gameObject);
			}
		}
		SelectedCars[GameVARS.CarSelection].SetActive(true);
		V3_startPos = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		// Example: with the flag on, the car rises 0.1 per frame as frameCount goes from -1 to 30,
		// then holds until 600. The flag then clears, frameCount is reset to 30, and the car drops
		// 0.1 per frame back to -1.
		if(GameVARS.laviation_active == true && frameCount < 30)
		{
			yTarget = 0.1f;
			frameCount++;
		}else if(GameVARS.laviation_active == false && frameCount > -1)
		{
			yTarget = -0.1f;
			frameCount--;
		}else if(GameVARS.laviation_active == true && frameCount >= 30)
		{
			yTarget = 0;
			frameCount++;
		}
		if(frameCount >= 600)
		{
			GameVARS.laviation_active = false;
			frameCount = 30;
		}
		if(frameCount == -1)
		{
			yTarget = 0;
		}
		// The nested if belongs to this condition, so Escape is ignored while ScoreField is
		// active.
		if(Input.GetKeyDown(KeyCode.Escape) && ScoreField.activeSelf == false)
		if(cam.gameObject.activeSelf == true)
		{
			cam.gameObject.SetActive(false);
			Time.timeScale = 1;
			Helper.PAUSED = false;
		}else{
			cam.gameObject.SetActive(true);
			Time.timeScale = 0f;
		Helper.PAUSED = true;
		}
		if(Helper.PAUSED == true)return;
		if(GameVARS.RoadSpeed <= 2f)
		{
			// Speed is updated only while it is at most 2. For example, Duration 500 gives 1.1,
			// and once speed passes 2 it stays fixed.
			GameVARS.RoadSpeed = 0.6f + GameVARS.Duration/1000;
		}
		Car.audio.pitch = GameVARS.RoadSpeed / 2f;
		if(GameVARS.OnLeftLine)
		{
			GameVARS.LineCounter += Time.deltaTime;
			print(GameVARS.LineCounter);
		}
		// Counts tenths of a second since the level loaded, so 12.34 seconds gives 123.
		GameVARS.Duration = Mathf.RoundToInt(Time.timeSinceLevelLoad*10);
		GameObject.Find("duration").guiText.text = "" + GameVARS.Duration * GameVARS.DriveMode;
		if(GameVARS.DriveMode == 1)
		{
			r1.renderer.material.mainTextureOffset -= new Vector2(0, Time.deltaTime * GameVARS.RoadSpeed);
			r2.renderer.material.mainTextureOffset -= new Vector2(0, Time.deltaTime * GameVARS.RoadSpeed * .3f);
		}else{
			r1.renderer.material.mainTextureOffset -= new Vector2(0, Time.deltaTime * GameVARS.RoadSpeed);
			r2.renderer.material.mainTextureOffset -= new Vector2(0, Time.deltaTime * GameVARS.RoadSpeed * 0.3f);
		}
		
		
		if(Car)
		{
			Car.transform.rotation = Quaternion.Euler(0,AmortisorRatio * Input.acceleration.x,0);
			// Sideways speed scales with tilt, road speed and CarAccel. yTarget is added per
			// frame, not per second.
			Car.transform.Translate(CarSpeed * Input.acceleration.x * Time.deltaTime* GameVARS.RoadSpeed * GameVARS.CarAccel,yTarget,0,Space.World);
		}
		
	}
}
