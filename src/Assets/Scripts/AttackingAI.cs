/*
 * An enemy that loses 25 health per Hit; at zero or less, Update counts one kill and destroys it.
 */
using UnityEngine;

public class AttackingAI : MonoBehaviour {

	public AudioSource Audio;
	public int Health = 100;

	public void Hit () {
		Health -= 25;
	}

	public void BodyDeath () {
		Health = 0;
	}

	void Update () {
		if (Health <= 0) {
			GameManager.EnemyKillCount++;
			Destroy (gameObject);
		}
	}
}
