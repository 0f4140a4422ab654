/*
 * When the player enters this trigger, dd is pushed 3 units forward along z.
 */
using UnityEngine;

public class dogplayerscript : MonoBehaviour {
	public GameObject dd;
	// Use this for initialization
	void Start () {
		
	}
	
	void OnTriggerEnter(Collider other) {
		if(other.gameObject.tag == "Player")
		{
		
			dd.transform.position = new Vector3(dd.transform.position.x, dd.transform.position.y, dd.transform.position.z+3f);
		}
		
	
	
	}
}
