/*
 * Seeds default PlayerPrefs on first run, detected by LevelNo being 0 or absent. It then unlocks
 * level buttons by hiding the LockImage child of the first LevelNo entries; for example, LevelNo 3
 * unlocks buttons 0 to 2.
 */
using UnityEngine.UI;
using UnityEngine;

public class LevelUnlock : MonoBehaviour {
	
	int starsount;
	public GameObject[] LevelButtons;
	public int LevelCheck;
	public Sprite CurrentLevelSprite;
	public static int PlayerNum;
	void Start()
	{
		if (PlayerPrefs.GetInt("LevelNo",0) == 0)
		{
		PlayerPrefs.SetInt("LevelNo", 1);
		PlayerPrefs.SetFloat("Sound", 1f);
		PlayerPrefs.SetFloat("Music", 1f);
		PlayerPrefs.SetInt("MainButtonsTaturial", 0);
		PlayerPrefs.SetInt("PickButton", 0);
		PlayerPrefs.SetInt("StickPick", 0);
		PlayerPrefs.SetInt("TotalCash",100);
		PlayerPrefs.SetString("GameLevelComplete","false");
		PlayerPrefs.SetInt("RateUS", 0);

		PlayerPrefs.SetInt("Player1", 1);
		PlayerPrefs.SetInt("Player2", 0);
		PlayerPrefs.SetInt("Player3", 0);
			PlayerNum = 1;
		}

		for (int i = 0; i < PlayerPrefs.GetInt("LevelNo"); i++)
		{
			LevelButtons[i].transform.Find("LockImage").gameObject.SetActive(false);
		}
	}
	void Update()
	{
		
	}
}
