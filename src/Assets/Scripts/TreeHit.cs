/*
 * A tree taking 25 damage per Hit; after two hits, Update counts property damage and destroys it.
 */
using UnityEngine;

public class TreeHit : MonoBehaviour {

	public AudioSource audiosource;
	public int Health = 50;

	public void Hit () {
		Health -= 25;
	}

	void Update () {
		if (Health <= 0) {
			GameManager.PrpertyDemage++;
			Destroy (gameObject);
		}
	}
}
