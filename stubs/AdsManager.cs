// Stand-in for the ad networks' manager (AdMob, Heyzap, Unity Ads, StartApp): no ad shows, the order asked for is printed.
using UnityEngine;

public class AdsManager {
	public static readonly AdsManager Instance = new AdsManager ();
	void Ask (string order) { Debug.Log ("Ad asked: " + order); }
	public void admob () { Ask ("AdMob"); }
	public void ShowUnityAdd () { Ask ("Unity"); }
	public void ShowStartApSplash () { Ask ("StartApp splash"); }
	public void UnityAdmobHeyZap () { Ask ("Unity, AdMob, Heyzap"); }
	public void AdmobHeyZapUnity () { Ask ("AdMob, Heyzap, Unity"); }
	public void HeyZapUnityAdmob () { Ask ("Heyzap, Unity, AdMob"); }
}
