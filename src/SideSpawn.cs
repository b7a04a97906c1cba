/*
 * On each unpaused frame, with chance PropChance (0.02), places a random prop from Props indices 0
 * to 14 at spawn point 0 or 1.
 */
using UnityEngine;

public class SideSpawn : MonoBehaviour {


    public GameObject[] Props,SpawnPoints;

    public static float PropChance = .02F;

    Vector3 LastPoint;
    // Use this for initialization
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (Helper.PAUSED) return;
        
        if(Random.value < PropChance)
        {

            Vector3 spawnPoint = SpawnPoints[(int)(Random.value*1.99F)].transform.position;

           Instantiate(Props[(int)(Random.value*14.99F)] , spawnPoint, Quaternion.identity);

		}



	}
}
