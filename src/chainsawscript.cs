/*
 * Allows chainsawcount swings, shows the remaining count in a UILabel, and plays the swing
 * animation on each left-mouse press while uses remain. Start sets the static reference, enables
 * or disables audio from the volume pref, and activates the saw and its label from mission 5 on.
 */
using UnityEngine;

public class chainsawscript : MonoBehaviour {

    public bool chainok;
    public static chainsawscript chainsawsscript;
    public GameObject dummy;
    public int	chainsawcount = 4;
    public	GameObject chainsawlabel;
    public bool	chainhit;
	
    // Use this for initialization
    void Start () 
    {
        chainsawsscript = this;
        if (PlayerPrefs.GetInt("volume") == 1)
        {
            this.gameObject.GetComponent<AudioSource>().enabled = false;
        }
        if (PlayerPrefs.GetInt("volume") == 0)
        {
            this.gameObject.GetComponent<AudioSource>().enabled = true;
        }
        if (PlayerPrefs.GetInt("missionnumber") > 4)
        {
            this.gameObject.SetActive(true);
            chainsawlabel.SetActive(true);
        }
    }
	
    // Update is called once per frame
    void Update () 
    {
        chainsawlabel.GetComponent<UILabel>().text = "" + chainsawcount;
        // Running out of uses or setting the external chainok flag hides the saw and its label,
        // which also stops this Update.
        if(chainsawcount <1 || chainok == true)
        {
            this.gameObject.SetActive(false);
            chainsawlabel.SetActive(false);
        }
        if(CFInput.GetKeyDown(KeyCode.Mouse0))
        {
            if(chainsawcount>0)
            {
                // After 0.21 seconds, chain rebinds the Animator and clears chainhit.
                Invoke("chain",0.21f);
                this.gameObject.GetComponent<Animator>().Play("chainsaw");
                if (PlayerPrefs.GetInt("volume") == 0)
                {
                    this.gameObject.GetComponent<AudioSource>().enabled = true;
                }
                chainhit = true;
                // With the default of 4, a fourth swing leaves 0, and the object hides on the next
                // frame.
                chainsawcount -= 1;
            }
        }
    }
    public void chain()
    {
        this.gameObject.GetComponent<Animator>().Rebind ();
        chainhit = false;
    }
}
