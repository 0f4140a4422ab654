/*
 * When the player enters the trigger, place moves to y -3.2 and 40 units past grass on z, at
 * grass's x.
 */
using UnityEngine;

public class grassmovescript : MonoBehaviour {
	public GameObject grass;
	public GameObject place;
	void OnTriggerEnter(Collider other) {
		if(other.gameObject.tag == "Player")
		{

			place.gameObject.transform.position =new Vector3(grass.transform.position.x,-3.2f,grass.gameObject.transform.position.z+40f);
		}

	}
	
	
	}
