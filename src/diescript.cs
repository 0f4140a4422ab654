using UnityEngine;
using System.Collections;

/// <summary>
/// Sits on an enemy; one trigger decides whether that enemy kills the player or is killed by the
/// dog, chainsaw, arrow or gun tracer.
/// </summary>
public class diescript : MonoBehaviour {
	public zombiemotionscript zombiee;
	public int killnumber;
	bool notdie;
	// Use this for initialization
	void Start () {
		
		// Clears the per-run kill counter, so every placed enemy wipes it when it starts.
		PlayerPrefs.DeleteKey("killnumber");
	}
	
	void OnTriggerEnter(Collider other) {
		// notdie is set while the dog's kill is in progress and dead while the enemy dies, so a
		// player touching a dying enemy is not killed; back alive, the enemy kills again.
		if(other.gameObject.tag == "Player" && !notdie && !zombiee.dead)
		{
			HealthController.healthcontroller.CurrentHP=0;
			// The run's kills are added to the lifetime total when the player dies here.
			PlayerPrefs.SetInt("totalkill",PlayerPrefs.GetInt("totalkill")+PlayerPrefs.GetInt("killnumber"));

		}
		// Dog kills are not added to killnumber or any mission counter.
		if(other.gameObject.tag == "dog")
		{
			gameObject.GetComponentInParent<Animator>().Play("Falling_Back");
			notdie = true;
			// The coroutine loops forever, so it replays the death animation every half second
			// until the object goes away.
			StartCoroutine("fall",.5f);

		}
		// chainhit is consumed here, so one swing counts for at most one enemy.
		if(other.gameObject.tag == "chainsaw" && chainsawscript.chainsawsscript.chainhit)
		{
			zombiee.die();
			killnumber ++ ;
			PlayerPrefs.SetInt("killnumber",PlayerPrefs.GetInt("killnumber")+1);
			chainsawscript.chainsawsscript.chainhit = false;
			notdie = false;
		}
        
        if (other.gameObject.tag == "arrow" && arrowscript.arrowsc.hit )
        {
            killnumber++;
            PlayerPrefs.SetInt("killnumber", PlayerPrefs.GetInt("killnumber") + 1);
            PlayerPrefs.SetInt("bowkill", PlayerPrefs.GetInt("bowkill") + 1);
            // 75kill only grows while mission 18 is current.
            if (PlayerPrefs.GetInt("missionnumber") == 18)
            {
                PlayerPrefs.SetInt("75kill", PlayerPrefs.GetInt("75kill") + 1);
            }
            zombiee.die();
            arrowscript.arrowsc.hit = false;
        }
        if (other.gameObject.name == "Tracer(Clone)" || other.gameObject.tag == "tracer")
        {
		    PlayerPrefs.SetInt("killnumber",PlayerPrefs.GetInt("killnumber")+1);
			PlayerPrefs.SetInt("onegun",PlayerPrefs.GetInt("onegun")+1);
			if(PlayerPrefs.GetInt("missionnumber")==18)
					{
					PlayerPrefs.SetInt("75kill",PlayerPrefs.GetInt("75kill")+1);
					}
			Destroy(other.gameObject);
			zombiee.die();
			// notdie is cleared, as after a chainsaw kill: dead now spares the player, and once
			// back the enemy can kill again.
			notdie = false;
        }
		
	}
	void Update() {
	
	}
	IEnumerator fall(float waittime){
		while(true)
		{
			yield return new WaitForSeconds(waittime);
			zombiee.dead = true;
			zombiee.diedanim();
			notdie = false;
		}
	}
}
