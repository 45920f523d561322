/*
 * Handles a fireball projectile hitting something, choosing by the tag of what it hit: enemies and
 * trees are killed with an effect and a short delay before removal, while walls, terrain and
 * untagged objects remove it at once. A static flag, FireballDestroy, lets other code ask for the
 * fireball to be removed after five seconds.
 */
using UnityEngine;

public class ParticleCollision : MonoBehaviour {
    public AudioSource audioSource;
    public AudioClip blast;
    public GameObject FireEffect;
    public static bool FireballDestroy;

    // Use this for initialization
    void Start () {
        FireballDestroy = false;
        audioSource = GetComponent<AudioSource>();
    }
	
	// Update is called once per frame
	void Update () {
	   // The flag is static, so every fireball shares it; the first one whose Update sees it
	   // schedules its own removal and clears it for the rest.
	   if(FireballDestroy==true)
        {
            Destroy(gameObject, 5);
            FireballDestroy = false;
        }
	}
    void OnTriggerEnter(Collider Other)
    {
        
            // Any trigger contact clears FireGhola, before the tag checks.
            PlayerMovement.FireGhola = false;

        if (Other.gameObject.tag == "Enemy")
        {
            if(Other.GetComponent<EnemyAI>())
            {
                Other.GetComponent<EnemyAI>().Health = 0;
            }
            if (Other.GetComponent<AttackingAI>())
            {
                Other.GetComponent<AttackingAI>().BodyDeath();
            }
            // The visible fireball is hidden at once, while the object and its AudioSource stay
            // for two more seconds.
            transform.Find("Particle Fireball").gameObject.SetActive(false);
            
            Instantiate(FireEffect, transform.position, transform.rotation);
            Destroy(this.gameObject, 2);
        }

        if (Other.gameObject.tag == "tree")
        {
            audioSource.PlayOneShot(blast,0.5f);
            Other.GetComponent<TreeHit>().Health = 0;
            transform.Find("Particle Fireball").gameObject.SetActive(false);
            Instantiate(FireEffect, transform.position, transform.rotation);
            Destroy(this.gameObject, 2);

        }
        if (Other.gameObject.tag == "B" || Other.gameObject.tag == "Untagged" || Other.gameObject.tag == "Terrain")
        {
            Destroy(this.gameObject);
        }

        if(Other.gameObject.tag=="Player")
        {
            // This sets health to exactly -33; it does not subtract.
            Other.GetComponent<PlayerMovement>().PlayerHealth = -33;
        }
    }
}
