/*
 * Moves a zombie toward the player along negative z each frame, unless its object is named One to
 * Five, and plays its walk or attack animation. When it passes behind the player, it is sent back
 * to zombieplace. die plays a hit animation, emits particles and marks it dead. Update then
 * schedules diedanim, which hides the zombie and schedules died to clear dead and return it to
 * zombieplace. The static zombiemotionsript holds the instance that started most recently.
 */
using UnityEngine;

public class zombiemotionscript : MonoBehaviour 
{
	public GameObject zombieplace;
	public static zombiemotionscript zombiemotionsript;
	public bool dead = false;
	bool attackanim = true;
	bool shotanim = true;
	
	// Use this for initialization
	void Start () 
	{
		zombiemotionsript = this;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(this.gameObject.name != "One" && this.gameObject.name != "Two" && this.gameObject.name != "Three" && this.gameObject.name != "Four" && this.gameObject.name != "Five")
		{
			// Moves 0.01 units per frame, so its speed depends on the frame rate.
			this.gameObject.transform.position = new Vector3(gameObject.transform.position.x,gameObject.transform.position.y,gameObject.transform.position.z - 0.01f);
		}
		if(dogmotionscript.dogmo != null)
		{
			// While a dog exists, walking also waits until the dog's bited flag is false.
			if(attackanim == true && dead == false && dogmotionscript.dogmo.bited == false)
			{
				gameObject.GetComponent<Animator>().Play("Walk_5");
			}
		}
		else
		{
			if(attackanim == true && dead == false)
			{
				gameObject.GetComponent<Animator>().Play("Walk_5");
			}
		}
		
		if(dead == true)
		{
			// dead stays true until died runs, so diedanim is scheduled again on each frame until
			// the object is hidden.
			Invoke("diedanim",0.4f);
		}
		else
		{
			// Passing behind the player's z resets the zombie to zombieplace and restores walking.
			if(this.gameObject.transform.position.z < GameObject.FindGameObjectWithTag("Player").transform.position.z)
			{
				attackanim = true;
				this.gameObject.transform.position = zombieplace.transform.position;	
			}
		}
	}
	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			// Clearing attackanim also stops Update from replaying the walk animation, so the
			// attack keeps playing.
			attackanim = false;
			if(attackanim == false && dead == false)
			{
				gameObject.GetComponent<Animator>().Play("Attack_1");
			}
		}
	}
	
	public void diedanim()
	{
		gameObject.SetActive(false);
		Invoke("died",3);
	}
	
	public void die()
	{
		attackanim = true;
		shotanim = false;
		gameObject.GetComponent<Animator>().Play("Getting_Hypershot");
		gameObject.GetComponentInChildren<ParticleSystem>().Emit(5);
		dead = true;
	}
	
	public void died()
	{
		dead = false;
		gameObject.transform.position = zombieplace.transform.position;
		gameObject.SetActive(true);
	}
}
