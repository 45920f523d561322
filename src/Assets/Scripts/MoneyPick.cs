/*
 * When the player touches a money pickup, it spawns a follow-up effect, raises
 * GameManager.CashText once, hides its minimap marker and destroys itself.
 */
using UnityEngine;

public class MoneyPick : MonoBehaviour {

    public static int MoneyValue;
    public GameObject AfterMoney;
    private bool once;
	// Use this for initialization
	void Start () {

        once = true;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag=="Player")
        {
            // The effect appears one unit above the pickup, turned to match the player.
            Instantiate(AfterMoney, new Vector3(transform.position.x, transform.position.y+1, transform.position.z), other.transform.rotation);
            // The once guard keeps the flag from being raised more than once by this pickup.
            if(once==true)
            {
                
                GameManager.CashText = true;
                once = false;
            }

            GetComponent<bl_MiniMapItem>().HideItem();
            Destroy(this.gameObject);
        }
    }
}
