/*
 * Leads the player through three waypoints in order. When the player comes within 2 units of the
 * active one, it and its minimap item are hidden and the next is activated; reaching the third
 * sets GameManager.GameOver and Level1Complete. The else-if chain advances at most one waypoint
 * per frame.
 */
using UnityEngine;

public class L1Complete : MonoBehaviour {

	public Transform Player;
	public static bool Level1Complete;
	public GameObject[] Positions;
	void Start () {
		Level1Complete = false;
		Player = GameObject.FindGameObjectWithTag ("Player").transform;
		Positions [0].SetActive (true);
	}
	
	void Update () {
		if (Positions [0].activeSelf && Vector3.Distance (Player.position, Positions [0].transform.position) <= 2) {
			Positions [0].SetActive (false);
			Positions [0].GetComponent<bl_MiniMapItem>().HideItem();
			Positions [1].SetActive (true);
		} else if (Positions [1].activeSelf && Vector3.Distance (Player.position, Positions [1].transform.position) <= 2) {
			Positions [1].SetActive (false);
			Positions [1].GetComponent<bl_MiniMapItem>().HideItem();
			Positions [2].SetActive (true);
		} else if (Positions [2].activeSelf && Vector3.Distance (Player.position, Positions [2].transform.position) <= 2) {
			Positions [2].SetActive (false);
			Positions [2].GetComponent<bl_MiniMapItem>().HideItem();
			GameManager.GameOver = true;
			Level1Complete = true;
		}

	}
}
