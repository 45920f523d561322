/*
 * Spawns footprint prefabs when this trigger touches a collider tagged Terrain. The spawn takes
 * this object's x and z with the root's height, and the root's rotation; Leftfoot and Rightfoot
 * choose which prefab or prefabs spawn.
 */
using UnityEngine;

public class FootPrints : MonoBehaviour {

	public GameObject LeftFoot, RightFoot;

	public bool Leftfoot = false, Rightfoot = false;

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag=="Terrain") {
            if (Leftfoot)
                Instantiate(LeftFoot, new Vector3(transform.position.x,transform.root.position.y,transform.position.z), transform.root.rotation);
            if (Rightfoot)
                Instantiate(RightFoot, new Vector3(transform.position.x, transform.root.position.y , transform.position.z), transform.root.rotation);
        }
    }
   
}
