/*
 * Holds only a static cash total that outlives any single scene.
 */
using UnityEngine;

public class SceneManager : MonoBehaviour {

	public static int TotalCash;
}
