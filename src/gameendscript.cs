/*
 * Fills end-of-run labels from PlayerPrefs, then in two timed steps shows dummymoney with the
 * run's coins, hides it, shows the overall coin total and reveals the next button; nexts stores
 * menu flags and loads the main menu.
 */
using UnityEngine;

public class gameendscript : MonoBehaviour {
	public UILabel dist;
	public UILabel money;
	public UILabel cash;
	public UILabel dummon;
	public GameObject dummymoney;
	public GameObject next;
	// Use this for initialization
	void Start () {
		dummymoney.SetActive(false);
		next.SetActive(false);
		dist.text = ""+PlayerPrefs.GetInt("score") + "  M";
		money.text = ""+PlayerPrefs.GetInt("gamecoins");
		// hmm runs 0.31 s after Start and haa 0.41 s after hmm, so the total shows about 0.72 s
		// in.
		Invoke("hmm",.31f);
	}
	public void hmm(){
		
		dummon = dummymoney.GetComponent<UILabel>();
		dummon.text = ""+PlayerPrefs.GetInt("gamecoins");
		dummymoney.SetActive(true);
		Invoke("haa",0.41f);
	}
	public void haa(){
		cash.text = ""+PlayerPrefs.GetInt("totalgamecoins");
		dummymoney.SetActive(false);
		next.SetActive(true);
	}
	public void nexts(){
		PlayerPrefs.SetInt("menunum",3) ;
		PlayerPrefs.SetInt("from",1);
		Application.LoadLevel("MainMenu");
	}
}
