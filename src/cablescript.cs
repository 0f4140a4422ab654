using UnityEngine;

public class cablescript : MonoBehaviour {
    public GameObject cable;
    // Use this for initialization
    void Start () {
	
    }
	
    // Update is called once per frame
    void Update () {
        // Once behind the player, jumps to cable's position; a null cable leaves it in place.
        if (this.gameObject.transform.position.z < GameObject.FindGameObjectWithTag("Player").transform.position.z && cable != null) {
            this.gameObject.transform.position = cable.transform.position;
        }
    }
}
