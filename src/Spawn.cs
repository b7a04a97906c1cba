/*
 * Requests a banner at start. Then, on each unpaused frame, spawns a random civilian with chance
 * RoadSpeed/40, for example 0.5 at speed 20.
 */
using UnityEngine;

public class Spawn : MonoBehaviour {


	public GameObject[] Civils,SpawnPoints;
	
	Vector3 LastPoint;
	
	// Use this for initialization
	void Start () {
		ADS.RequestBanner();
	}
	
	// Update is called once per frame
	void Update () {

        if (Helper.PAUSED) return;

		if(Random.value < GameVARS.RoadSpeed / 40 )
		{
			Vector3 spawnPoint = SpawnPoints[(int)(Random.value*3.99F)].transform.position;
			
	
			
			// A spawn at the same point as the last one is skipped, so two spawns in a row don't
			// stack.
			if(spawnPoint==LastPoint) return;

			LastPoint = spawnPoint;
			
			Instantiate(Civils[(int)(Random.value*21.99F)] , spawnPoint,  Quaternion.identity);
			
		}
		
		
		
		 
	}
}
