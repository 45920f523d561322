/*
 * Turns button presses into shared static flags. Punch sets PlayerAttack, and Tab toggles fire
 * mode and sets EmptyHand when leaving it. Fire in fire mode spawns a Fireball clone only while
 * FireGhola is false. Start resets the statics for each scene.
 */
using UnityEngine;
using ControlFreak2;

public class PlayerMovement : MonoBehaviour {

	public static bool PlayerAttack, EmptyHand, FireGhola;
	public float PlayerHealth = 100;
	public GameObject Fireball;
	bool FireModeOn;

	void Start () {
		PlayerAttack = EmptyHand = FireGhola = false;
	}

	void Update () {
		if (CF2Input.GetButtonDown ("Punch"))
			PlayerAttack = true;
		if (CF2Input.GetButtonDown ("Tab")) {
			GameManager.TabButtonClicked = true;
			FireModeOn = !FireModeOn;
			if (!FireModeOn)
				EmptyHand = true;
		}
		if (CF2Input.GetButtonDown ("Fire") && FireModeOn && !FireGhola) {
			Instantiate (Fireball, transform.position, transform.rotation);
			FireGhola = true;
			GameManager.oncetext = false;
		}
	}
}
