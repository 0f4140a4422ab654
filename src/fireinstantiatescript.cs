using UnityEngine;
using System.Collections;

public class fireinstantiatescript : MonoBehaviour {
	public GameObject  fireobj;
	// Use this for initialization
	void Start () {
		// The first spawn comes after 10 s, then one every 15 s.
		StartCoroutine("fire",10f);
	}
	IEnumerator fire(float waittime){
		while(true)
		{

			yield return new WaitForSeconds(waittime);
			waittime = 15f;
			Instantiate(fireobj,transform.position,transform.rotation);
		}
	}
}
