/*
 * When exploded, it clears the shield flag and removes its own object.
 */
using UnityEngine;

public class Explosion : MonoBehaviour {
	public void OnExploded()
	{
		GameVARS.Shield = false;
		Destroy(gameObject);
	}
}
