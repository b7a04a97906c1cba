using UnityEngine;
using System.Collections;

public class BloodKiller : MonoBehaviour {

		
		// Use this for initialization
		void Start () {
				// Started by name so it can also be stopped with StopCoroutine("killbomb").
				StartCoroutine("killbomb");
		}

	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Removes the effect object two seconds after it spawns.
	/// </summary>
	IEnumerator killbomb()
	{
		yield return new WaitForSeconds(2);
			Destroy(gameObject);
	}
}
