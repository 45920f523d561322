// Stand-in for bl_MiniMap (UGUI MiniMap): an item's map icon is an object of the scene that HideItem hides.
using UnityEngine;

public class bl_MiniMap : MonoBehaviour { }

public class bl_MiniMapItem : MonoBehaviour {
	public GameObject Icon;
	public void HideItem () {
		Icon.SetActive (false);
	}
}
