/*
 * Fires on each left-mouse press, up to 11 shots. The arrow slides 0.5 units forward per frame
 * until z reaches 13, and after half a second it resets to the Arrowdummy position. Start stores
 * the instance in arrowsc.
 */
using UnityEngine;

public class arrowscript : MonoBehaviour {
    public int	arrowcount;
    public	GameObject bow;
    public bool ok;
    public static arrowscript arrowsc;
    public bool hit = false;
	
    // Use this for initialization
    void Start () {
        arrowsc = this;
    }
	
    // Update is called once per frame
    void Update () {
        // Reaching the 11-shot limit or setting the external ok flag hides both the bow and the
        // arrow.
        if (arrowcount >= 11 || ok == true) {
            bow.SetActive(false);
            this.gameObject.SetActive(false);
        }
        if (CFInput.GetKeyDown(KeyCode.Mouse0)){
            // hit blocks another shot until hits clears it 0.5 seconds later.
            if (arrowcount < 11 && hit == false) {
                arrowcount++;
                hit = true;
                Invoke("hits", 0.5f);	
            } 
        }
	
        if (this.gameObject.transform.position.z < 13 && hit == true) {
            this.gameObject.transform.position = new Vector3(this.gameObject.transform.position.x, GameObject.Find("Arrowdummy").transform.position.y, this.gameObject.transform.position.z + 0.5f);
        }
    }
	
    public void hits ()
    {
        hit = false;
        this.gameObject.transform.position = GameObject.Find("Arrowdummy").transform.position;
    }
}
