/*
 * Plays three breathing clips in rotation, one every 10 seconds, when the volume pref is 0. When
 * it is 1, the three zone objects are hidden instead.
 */
using UnityEngine;

public class breathaudioscript : MonoBehaviour {
    public GameObject zone;
    public GameObject ztwo;
    public GameObject zthree;
    public AudioClip one;
    public AudioClip two;
    public AudioClip three;
    // Use this for initialization
    void Start () {
		
        if (PlayerPrefs.GetInt("volume") == 1)
        {
            zone.SetActive(false);
            ztwo.SetActive(false);
            zthree.SetActive(false);
        }
        if (PlayerPrefs.GetInt("volume") == 0)
        {
            Invoke("zones",10f);
            
        }
    }
    /// <summary>
    /// Each step schedules the next one before playing its clip, so one, two and three keep
    /// looping.
    /// </summary>
    public void zones()
    {
        Invoke("ztwos",10f) ;
        // All three clips play through zone's AudioSource.
        this.zone.GetComponent<AudioSource>().PlayOneShot(one,0.5f);
    }
    public void ztwos ()
    {
        Invoke("zthrees",10f) ;
          this.zone.GetComponent<AudioSource>().PlayOneShot(two,0.5f);
    }
    public void zthrees ()
    {
        Invoke("zones",10f);
          this.zone.GetComponent<AudioSource>().PlayOneShot(three,0.5f);
    }
}
