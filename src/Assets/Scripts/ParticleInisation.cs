/*
 * Registers a melee hit: when this trigger touches an enemy or a tree while
 * PlayerMovement.PlayerAttack is set, it spawns a hit particle, calls the target's hit handler,
 * plays the Hit clip through the target's audio and clears the attack flag.
 */
using UnityEngine;

public class ParticleInisation : MonoBehaviour {

    public GameObject Particle;
    public AudioClip Hit;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Enemy" && PlayerMovement.PlayerAttack == true)
        {
            Instantiate(Particle, transform.position, transform.rotation);
            if(other.gameObject.GetComponent<EnemyAI>())
            {
                // Presence of EnemyAI is tested on the collider's object, but gotHit is called on
                // whatever GetComponentInParent finds.
                other.gameObject.GetComponentInParent<EnemyAI>().gotHit();
            }
            if(other.gameObject.GetComponent<AttackingAI>())
            {
                other.gameObject.GetComponent<AttackingAI>().Hit();
                other.gameObject.GetComponent<AttackingAI>().Audio.PlayOneShot(Hit);
            }
            // Clearing the flag lets one attack register on one target only, until PlayerMovement
            // sets it again.
            PlayerMovement.PlayerAttack = false;
        }
        if (other.gameObject.tag == "tree" && PlayerMovement.PlayerAttack == true)
        {
            
            Instantiate(Particle, transform.position, transform.rotation);
            other.gameObject.GetComponent<TreeHit>().Hit();
            other.GetComponent<TreeHit>().audiosource.PlayOneShot(Hit);
            PlayerMovement.PlayerAttack = false;

        }
    }
}
