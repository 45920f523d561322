/*
 * Takes 25 damage per gotHit; at zero health, Update counts a kill and destroys the object.
 */
using UnityEngine;

public class EnemyAI : MonoBehaviour {

	public int Health = 100;

	public void gotHit () {
		Health -= 25;
	}

	void Update () {
		if (Health <= 0) {
			GameManager.EnemyKillCount++;
			Destroy (gameObject);
		}
	}
}
