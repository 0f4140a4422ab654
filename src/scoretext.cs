/*
 * Sets up a run scene from PlayerPrefs. Start hides or shows the bow, perks, player and UI, and
 * switches audio on or off by the volume setting. It then either plays an opening cutscene first
 * (comingfromfirst 1, which it rewrites to 2) or starts play at once. Each frame, Update carries
 * tens into hundreds and thousands, builds the distance string runint from those counters and
 * ones, and, the first time HP reaches zero, saves score, totals and coins. end, sprites1,
 * sprites2, sprites3 and gon are then chained through Invoke to show the end sprites and load
 * gameendscene.
 */
using UnityEngine;
using System;

public class scoretext : MonoBehaviour 
{
	
	public UILabel tens;
	public UILabel hunds;
	public UILabel thous;
	public UILabel tenths;
	public UILabel bullets;
	public int tensscore;
	public int hundsscore;
	public int thousscore;
	public int current;
	public int ones;
	public string runint;
	public GameObject breaths;
	public GameObject zombiesound;
	public bool tensbool;
	public bool activ;
	/// <summary>
	/// Set in Start to the instance that started most recently.
	/// </summary>
	public static scoretext scorestext;
	public GameObject startcut;
	public GameObject playr;
	public GameObject uiro;
	public GameObject dog;
	public GameObject bow;
	public GameObject arrow;
	public GameObject gunperk;
	public GameObject endcutscene;
	public GameObject sprite1;
	public GameObject sprite2;
	public GameObject sprite3;
	public GameObject sprite4;
	public GameObject sprite5;
	public GameObject gunaim;
	
	void Start () 
	{
		scorestext = this;
		// The bow and arrow stay hidden before mission 6, or when comingfromfirst is 1.
		if(PlayerPrefs.GetInt("missionnumber") < 6 || PlayerPrefs.GetInt("comingfromfirst") == 1)
		{
			bow.SetActive(false);
			arrow.SetActive(false);
		}
		// Arms the one-time death save in Update, which clears this flag once the score is stored.
		PlayerPrefs.SetInt("hp",1);
		gunperk.SetActive(false);
		dog.SetActive(false);
		playr.SetActive(false);
		uiro.SetActive(false);
		tens.enabled = false;
		hunds.enabled = false;
		thous.enabled = false;
		tenths.enabled = false;
		// A volume of 1 mutes these audio sources and 0 enables them; any other value leaves them
		// as they are.
		if(PlayerPrefs.GetInt("volume") == 1)
		{
			this.gameObject.GetComponent<AudioSource>().enabled = false;
			startcut.gameObject.GetComponent<AudioSource>().enabled = false;
			zombiesound.gameObject.GetComponent<AudioSource>().enabled = false;
			endcutscene.gameObject.GetComponent<AudioSource>().enabled = false;
		}
		if(PlayerPrefs.GetInt("volume") == 0)
		{
			this.gameObject.GetComponent<AudioSource>().enabled = true;
			zombiesound.gameObject.GetComponent<AudioSource>().enabled = true;
			startcut.gameObject.GetComponent<AudioSource>().enabled = true;
			endcutscene.gameObject.GetComponent<AudioSource>().enabled = true;
		}
		if(PlayerPrefs.GetInt("comingfromfirst")==1)
		{
			PlayerPrefs.SetInt("comingfromfirst",2);
			dog.SetActive(false);
			Debug.Log("hai");
			playr.SetActive(false);
			uiro.SetActive(false);
			endcutscene.SetActive(false);
			startcut.SetActive(true);
			// After 10.35 seconds, anim ends the cutscene and activates the player, the UI and any
			// bought perks.
			Invoke("anim",10.35f);
		}
		else
		{
			endcutscene.SetActive(false);
			playr.SetActive(true);
			Debug.Log("hello");
			uiro.SetActive(true);
			// Each perk flag is cleared once used, here or in anim, so a bought perk lasts one run.
			if(PlayerPrefs.GetInt("ammoperk")==1)
			{
				gunperk.SetActive(true);
				PlayerPrefs.SetInt("ammoperk",0);
			}
			if(PlayerPrefs.GetInt("dogperk")==1)
			{
				dog.SetActive(true);
				// Sends the dog away after 30 seconds.
				Invoke("dogenough",30);
				PlayerPrefs.SetInt("dogperk",0);
			}
		}
		
		if(PlayerPrefs.GetInt("volume") == 1)
		{
			this.gameObject.GetComponent<AudioSource>().enabled = false;
		}
		if(PlayerPrefs.GetInt("volume") == 0)
		{
			this.gameObject.GetComponent<AudioSource>().enabled = true;
		}
		
	}
	
	/// <summary>
	/// Flags the dog as done, then steps it 0.5 back along z and calls itself again until it is at
	/// or behind the player's z, and then hides it. All steps happen within one call, not over
	/// frames; a dog 2 units ahead takes four steps.
	/// </summary>
	public void dogenough()
	{
		dogmotionscript.dogmo.dogen = true;
		if(dog.gameObject.transform.position.z > GameObject.FindGameObjectWithTag("Player").transform.position.z)
		{
			dog.gameObject.transform.position = new Vector3(dog.gameObject.transform.position.x,dog.gameObject.transform.position.y,dog.gameObject.transform.position.z - 0.5f);
			dogenough();
		}
		else
		{
			dog.SetActive(false);
		}
	}
	
	/// <summary>
	/// Gives the cutscene path the same perk handling that Start applies directly on the other
	/// path.
	/// </summary>
	public void anim()
	{
		startcut.SetActive(false);
		playr.SetActive(true);
		uiro.SetActive(true);
		if(PlayerPrefs.GetInt("ammoperk")==1)
			{
				gunperk.SetActive(true);
				PlayerPrefs.SetInt("ammoperk",0);
			}
			if(PlayerPrefs.GetInt("dogperk")==1)
			{
				dog.SetActive(true);
				Invoke("dogenough",30);
				PlayerPrefs.SetInt("dogperk",0);
			}
	}
	
	public void Update()
	{
		// Each higher label is enabled the first time it gets a carry. A digit carries at ten,
		// before the distance below is made from the digits.
		if(tensbool == true)
		{
			tens.enabled = true;
			
			// A carry happens only when a counter equals exactly 10, and only while tensbool is
			// true. With tens 10 and hundreds 9, both carries run in the same frame, leaving tens
			// and hundreds 0 and thousands 1.
			if (tensscore == 10)
			{
				hunds.enabled = true;
				hundsscore += 1;
				hunds.text = hundsscore.ToString ();
				tensscore = 0;
			}
			
			if(hundsscore == 10)
			{
				thous.enabled = true;
				thousscore += 1;
				thous.text = thousscore.ToString();
				hundsscore = 0;
				hunds.text = hundsscore.ToString ();
			}
			tens.text = tensscore.ToString();
		}
		
		// Counters are joined as text, not added, and leading zero counters are dropped: thousands
		// 0, hundreds 3, tens 0 and ones 7 give "307".
		if(thousscore != 0)
		{
			runint = thousscore.ToString()+hundsscore.ToString()+tensscore.ToString()+ones.ToString();
		}
		else if(hundsscore != 0)
		{
			runint = hundsscore.ToString()+tensscore.ToString()+ones.ToString();
		}
		else if(tensscore != 0)
		{
			runint = tensscore.ToString()+ones.ToString();
		}
		else
		{
			runint = "" + ones;
		}
		
		// The hp flag limits this block to one run per death, although Update keeps being called
		// afterward.
		if(HealthController.healthcontroller.CurrentHP == 0 && PlayerPrefs.GetInt("hp")==1)
		{
			// In mission 11 the run's distance is added once, when the player dies.
			if(PlayerPrefs.GetInt("missionnumber") == 11)
			{
				PlayerPrefs.SetInt("3000run",int.Parse(scorestext.runint) + PlayerPrefs.GetInt("3000run"));
			}
			PlayerPrefs.SetInt("hp",0);
			PlayerPrefs.SetInt("score",int.Parse(runint));
			PlayerPrefs.SetInt("totalscore",PlayerPrefs.GetInt("totalscore") + int.Parse(runint));
			// Coins are floor(distance × 1.1 / 10), so a run of 250 gives floor(27.5) = 27.
			PlayerPrefs.SetInt("gamecoins",Convert.ToInt32(Math.Floor((int.Parse(runint)*1.1)/10)));
			// Reads the gamecoins value written just above, so it must come after that line.
			PlayerPrefs.SetInt("totalgamecoins",PlayerPrefs.GetInt("gamecoins") + PlayerPrefs.GetInt("totalgamecoins"));
			Invoke("end",0.1f);
		}
		
		if(activ == false)
		{
			bullets.enabled = false;
		}
		if(activ == true)
		{
			bullets.enabled = true;
			bullets.text = current.ToString();
		}
		// This check comes last, so a current of 0 hides the ammo label even when activ is true.
		if(current == 0)
		{
			bullets.enabled = false;
		}
			
	}
	
	/// <summary>
	/// Hides the gameplay objects and shows the end cutscene. The chained Invokes then reveal
	/// sprite1 at once, sprite2 0.7 s later and sprites 3 to 5 after another 0.5 s, and gon loads
	/// gameendscene 2 s after that.
	/// </summary>
	public void end()
	{
		endcutscene.SetActive(true);
		gunperk.SetActive(false);
		dog.SetActive(false);
		playr.SetActive(false);
		uiro.SetActive(false);
		Invoke("sprites1",0);
	}
	
	public void sprites1()
	{
		sprite1.SetActive(true);
		Invoke("sprites2",0.7f);
	}
	
	public void sprites2()
	{
		sprite2.SetActive(true);
		Invoke("sprites3",0.5f);
	}
	
	public void sprites3()
	{
		sprite3.SetActive(true);
		sprite4.SetActive(true);
		sprite5.SetActive(true);
		Invoke("gon",2);
	}
	
	public void gon()
	{
		endcutscene.SetActive(false);
		Application.LoadLevel("gameendscene");
	}		
}
