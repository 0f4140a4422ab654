/*
 * Moves a companion object along z every frame so it catches up with and then keeps slightly ahead
 * of the player, and nudges it along x back within 2 units of the player. Touching a trigger
 * tagged "die" pauses the forward motion for 1 s while a jump animation plays, after which bite
 * lets it run again. Start also stores the instance in the static dogmo and turns its audio on or
 * off from the "volume" preference.
 */
using UnityEngine;

public class dogmotionscript : MonoBehaviour {
	public bool bited;
	public GameObject player;
	public static dogmotionscript dogmo;
	public bool dogen;
	// Use this for initialization
	void Start () {
		dogmo = this;
		
		// A "volume" of 1 disables the AudioSource and 0 enables it; any other value leaves it as
		// set on the object.
		if (PlayerPrefs.GetInt("volume") == 1 ){
			GetComponent<AudioSource>().enabled = false;
			}
		if (PlayerPrefs.GetInt("volume") == 0 ){
			GetComponent<AudioSource>().enabled = true;
			}
	}
	
	// Update is called once per frame
	void Update () {
		// While dogen is true, Update does nothing, so the object stays where it is.
		if(!dogen)
		{
		// Behind the player it advances 1 unit per frame, and level with or ahead of the player
		// 0.1 unit per frame; the steps are per frame, not scaled by time.
		if(gameObject.transform.position.z < player.transform.position.z && !bited)
		{
			gameObject.transform.position = new Vector3(gameObject.transform.position.x,gameObject.transform.position.y,gameObject.transform.position.z+1f);
			gameObject.GetComponent<Animator>().Play("run");
		}
		else if(!bited)
		{
			gameObject.transform.position = new Vector3(gameObject.transform.position.x,gameObject.transform.position.y,gameObject.transform.position.z + .1f);
			gameObject.GetComponent<Animator>().Play("run");
		}
		// The x correction is 0.2 per frame and only applies more than 2 units off; e.g. at x 0
		// with the player at x 5, 0 < 3, so it moves to 0.2.
		if(gameObject.transform.position.x < player.transform.position.x - 2 || gameObject.transform.position.x > player.transform.position.x + 2)
		{
			if(gameObject.transform.position.x < player.transform.position.x - 2)
			{
				gameObject.transform.position = new Vector3(gameObject.transform.position.x + .2f,gameObject.transform.position.y,gameObject.transform.position.z);
			}
			if(gameObject.transform.position.x > player.transform.position.x + 2)
			{
			gameObject.transform.position = new Vector3(gameObject.transform.position.x - .2f,gameObject.transform.position.y,gameObject.transform.position.z);
			}
		}
		}
	}
	void OnTriggerEnter(Collider other) {
		if(other.gameObject.tag=="die")
		{
			
			// bited blocks both forward branches in Update but not the x steering; bite, invoked 1
			// s later, clears it.
			bited = true;
			gameObject.GetComponent<Animator>().Play("jump");
			Invoke("bite",1);
		}

	}
	public void bite(){
		bited = false;
	}
}
