/*
 * Hides all guns and then shows one at random. Once the player is more than 5 units past the
 * armor, it moves the armor 30 units ahead of this object and picks again.
 */
using UnityEngine;

public class armorinstantiatescript : MonoBehaviour {
    public GameObject armor;
    public GameObject[] guns;
	
    // Use this for initialization
    void Start () {
        for (int i = 0; i < guns.Length; i++) {
            guns[i].SetActive(false);
        }
        // Integer Random.Range excludes its maximum, so only indexes 0 to 3 are chosen and guns
        // needs at least four entries.
        guns[Random.Range(0, 4)].SetActive(true);
    }
	
    // Update is called once per frame
    void Update () {
        if (armor.transform.position.z < GameObject.FindGameObjectWithTag("Player").transform.position.z - 5) {
            for (int i = 0; i < guns.Length; i++) {
                guns[i].SetActive(false);
            }
            armor.transform.position = new Vector3(this.gameObject.transform.position.x, -0.3f, this.gameObject.transform.position.z + 30);
            guns[Random.Range(0, 4)].SetActive(true);
        }
    }
}
