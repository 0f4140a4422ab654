/*
 * Runs a main menu scene in which one saved integer preference, menunum, picks which of five
 * panels is visible. Start and every Update read that preference and switch the panels, while the
 * button handlers only write it. PlayerPrefs also hold the coin balance, mission progress, two
 * task flags per mission, the audio settings and the perk choices, so the handlers and Update talk
 * to each other through those keys rather than through fields. Mission panels and their skip
 * labels are looked up with GameObject.Find, which only sees active objects, so the missions panel
 * must be active before missionscode runs. Perk toggles add to an in-memory price that perkplay
 * charges before it loads the Arena level.
 */
using UnityEngine;

public class mainmenuscript : MonoBehaviour {
	
	/// <summary>
	/// Each gun, dog and perk button is drawn by a select/deselect pair of objects. The handlers
	/// read whichever object of the pair is active as that button's state. The kit objects show the
	/// gun or dog that was picked last.
	/// </summary>
	public GameObject menu,stages,missions,perks,armor,weaponshow,dogshow,gun1select,gun2select,gun3select,gun4select,gun1deselect,gun2deselect,gun3deselect,gun4deselect,weapon1kit,weapon2kit,weapon3kit,weapon4kit,dog1select,dog2select,dog3select,dog4select,dog1deselect,dog2deselect,dog3deselect,dog4deselect,dog1kit,dog2kit,dog3kit,dog4kit,perk1select,perk2select,perk3select,perk4select,perk1deselect,perk2deselect,perk3deselect,perk4deselect;
	/// <summary>
	/// money, skipmoney1, skipmoney2 and rewardint can be set in the inspector, but Update and
	/// missionscode replace them with GameObject.Find results while the missions panel is in use.
	/// </summary>
	public UILabel run,kill,money,skipmoney1,skipmoney2,missionint,skip1int,skip2int,rewardint,perkamount;
	
	/// <summary>
	/// Indexed by missionnumber minus one. For mission numbers 1 to 20, missionscode leaves exactly
	/// one entry active, so the array needs at least as many entries as the highest mission number
	/// reached.
	/// </summary>
	public GameObject[] missionsnum;
	
	/// <summary>
	/// The objects without a suffix show task 1 and the objects ending in 1 show task 2. Update
	/// switches them from the task1 and task2 preferences while menunum is 3.
	/// </summary>
	public GameObject barselect,bardeselect,barselect1,bardeselect1,done1,done2;
	
	public GameObject enoughcash;
	
	public UISprite skip1,skip2;
	
	/// <summary>
	/// If this is already true in the inspector, Start skips the first-install block, including the
	/// writes to installed and comingfromfirst.
	/// </summary>
	public bool installed;
	
	public GameObject volumeselect,volumedeselect,musicselect,musicdeselect,settings,soundcam,playsound;
	
	/// <summary>
	/// Running price of the perks toggled on in this scene, 100 per perk. It is not saved, so it
	/// starts at 0 each time the scene loads, even though totalperks is saved.
	/// </summary>
	int perkintamt=0;
	
	// Use this for initialization
	void Start () {
		
		// installedfirst is checked here before the next block sets it, so on a first run both
		// blocks run. For example, an unset key reads 0, this block marks the game installed and
		// the next block grants 500 coins.
		if(!installed)
		if(PlayerPrefs.GetInt("installedfirst")==0)
		{
			installed = true;
			PlayerPrefs.SetInt("installed",1);
			PlayerPrefs.SetInt("comingfromfirst",1);
		}
		
		// This runs only once per saved profile, because it sets installedfirst to 1. That makes
		// 500 the starting coin balance.
		if(PlayerPrefs.GetInt("installedfirst")==0)
		{
			PlayerPrefs.SetInt("installedfirst",1);
			PlayerPrefs.SetInt("totalgamecoins",500);
		}
		
		
		// The saved panel is kept only when from is 1. Any other value, or a menunum of 0, falls
		// back to the main menu panel 1.
		if(PlayerPrefs.GetInt("menunum")==0||
			PlayerPrefs.GetInt("from")!=1)
		{
			PlayerPrefs.SetInt("menunum",1);
		}
		
		// These five checks match the panel switching in Update, so the right panel is visible in
		// the first frame. A menunum outside 1 to 5 leaves the panels as they are in the scene.
		if(PlayerPrefs.GetInt("menunum")==1)
		{
			menu.SetActive(true);
			stages.SetActive(false);
			missions.SetActive(false);
			perks.SetActive(false);
			armor.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("menunum")==2)
		{
			menu.SetActive(false);
			stages.SetActive(true);
			missions.SetActive(false);
			perks.SetActive(false);
			armor.SetActive(false);	
		}
		
		if(PlayerPrefs.GetInt("menunum")==3)
		{
			menu.SetActive(false);
			stages.SetActive(false);
			missions.SetActive(true);
			perks.SetActive(false);
			armor.SetActive(false);		
		}
		
		// from is cleared first, so the mission refresh happens once per return, and missionscode
		// runs while missions is active if menunum is 3.
		if(PlayerPrefs.GetInt("from")==1)
		{
			PlayerPrefs.SetInt("from",0);
			missionscode();	
		}
		
		if(PlayerPrefs.GetInt("menunum")==4)
		{
			menu.SetActive(false);
			stages.SetActive(false);
			missions.SetActive(false);
			perks.SetActive(true);
			armor.SetActive(false);	
		}
		
		if(PlayerPrefs.GetInt("menunum")==5)
		{
			menu.SetActive(false);
			stages.SetActive(false);
			missions.SetActive(false);
			perks.SetActive(false);
			armor.SetActive(true);	
		}
		
		
		// Concatenating with an empty string turns the saved totals into label text. Keys that
		// were never set show 0.
		run.text = ""+PlayerPrefs.GetInt("totalscore");
		kill.text = ""+PlayerPrefs.GetInt("totalkill");
		
		
	}
	
	/// <summary>
	/// Writes the main menu panel and the comingfromfirst flag before quitting, so the next Start
	/// finds them already set.
	/// </summary>
	public void exit()
	{
		PlayerPrefs.SetInt("menunum",1);
		PlayerPrefs.SetInt("comingfromfirst",1);
		Application.Quit();
	}
	
	/// <summary>
	/// Destroying this object, for example when perkplay loads another level, saves the main menu
	/// as the current panel.
	/// </summary>
	void OnDestroy()
	{
		PlayerPrefs.SetInt("menunum",1);	
	}
	
	// Update is called once per frame
	void Update () {
		
		
		// The panel preference is polled every frame, so a handler only has to write menunum and
		// the switch shows on the next Update.
		if(PlayerPrefs.GetInt("menunum")==1)
		{
			menu.SetActive(true);
			stages.SetActive(false);
			missions.SetActive(false);
			perks.SetActive(false);
			armor.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("menunum")==2)
		{
			menu.SetActive(false);
			stages.SetActive(true);
			missions.SetActive(false);
			perks.SetActive(false);
			armor.SetActive(false);	
		}
		
		if(PlayerPrefs.GetInt("menunum")==3)
		{
			menu.SetActive(false);
			stages.SetActive(false);
			missions.SetActive(true);
			perks.SetActive(false);
			armor.SetActive(false);		
		}
		
		if(PlayerPrefs.GetInt("menunum")==4)
		{
			menu.SetActive(false);
			stages.SetActive(false);
			missions.SetActive(false);
			perks.SetActive(true);
			armor.SetActive(false);	
		}
		
		if(PlayerPrefs.GetInt("menunum")==5)
		{
			menu.SetActive(false);
			stages.SetActive(false);
			missions.SetActive(false);
			perks.SetActive(false);
			armor.SetActive(true);	
		}
		
		// Both task flags are cleared before the reward is paid, so this block runs once per
		// completed pair. For example, with a reward label reading 250 and 500 coins, the balance
		// becomes 750 and missionnumber goes from 3 to 4. missionscode then shows missionsnum[3].
		if(PlayerPrefs.GetInt("task1")==1&&PlayerPrefs.GetInt("task2")==1)
		{
			PlayerPrefs.SetInt("task1",0);
			PlayerPrefs.SetInt("task2",0);
			
			// The reward is parsed from the text of the active rewardmoney label. A label that is
			// not a plain integer makes int.Parse throw.
			rewardint =  GameObject.Find("rewardmoney").GetComponent<UILabel>();
			
			PlayerPrefs.SetInt("missionnumber",(PlayerPrefs.GetInt("missionnumber")+1));
			PlayerPrefs.SetInt("totalgamecoins",int.Parse(rewardint.text)+PlayerPrefs.GetInt("totalgamecoins"));
			missionscode();
		}
		
		
		// The money label is looked up again and refreshed each frame on every panel except the
		// main menu, so coin changes from skips, rewards and perks show up at once.
		if(PlayerPrefs.GetInt("menunum")>1)
		{	
			money =  GameObject.Find("money").GetComponent<UILabel>();
			money.text = ""+PlayerPrefs.GetInt("totalgamecoins");
			
			Debug.Log(money.text);
			Debug.Log(PlayerPrefs.GetInt("totalgamecoins"));
		}
		
		if(PlayerPrefs.GetInt("menunum")==3)
		{
			// These lookups run only while a reference is null, so missionscode's fresh lookups
			// for the current mission are kept.
			if(skipmoney1==null)
			{
			skipmoney1 =  GameObject.Find("skipmoney1").GetComponent<UILabel>();
			}
			
			if(skip1==null)
			{
			skip1 =  GameObject.Find("skip1").GetComponent<UISprite>();
			}
			
			
			if(skipmoney2==null)
			{
			skipmoney2 =  GameObject.Find("skipmoney2").GetComponent<UILabel>();
			}
			
			
			if(skip2==null)
			{
			skip2 =  GameObject.Find("skip2").GetComponent<UISprite>();
			}
			
			// A completed task fills its bar, shows its done marker and hides the skip button and
			// its price. An open task shows the empty bar and hides the done marker, but does not
			// turn the skip button back on.
			if(PlayerPrefs.GetInt("task1")==1)
			{
				barselect.SetActive(true);
				bardeselect.SetActive(false);
				skip1.enabled = false;
				skipmoney1.enabled = false;
				done1.SetActive(true);
			}
			else
			{
				barselect.SetActive(false);
				bardeselect.SetActive(true);	
				done1.SetActive(false);
			}
			
			if(PlayerPrefs.GetInt("task2")==1)
			{
				barselect1.SetActive(true);
				bardeselect1.SetActive(false);	
				done2.SetActive(true);
				skip2.enabled = false;
				skipmoney2.enabled = false;
			}
			else
			{
				done2.SetActive(false);
				barselect1.SetActive(false);
				bardeselect1.SetActive(true);	
			}
		}
		
		// music 1 mutes the menu audio source and 0 enables it. Any other value leaves it as it
		// is.
		if(PlayerPrefs.GetInt("music")==1)
		{
			soundcam.GetComponent<AudioSource>().enabled = false;
		}
		
		if(PlayerPrefs.GetInt("music")==0)
		{
			soundcam.GetComponent<AudioSource>().enabled = true;
		}
		
		
	}
	
	/// <summary>
	/// The skip price is read from the label text. The check lets it through when the price is less
	/// than or equal to the balance. For example, a price of 200 against 500 coins sets task1 and
	/// leaves 300, and a price of 500 leaves 0. With too few coins nothing changes.
	/// </summary>
	public void skip1code()
	{
		if(int.Parse(skipmoney1.text)<PlayerPrefs.GetInt("totalgamecoins")||int.Parse(skipmoney1.text)==PlayerPrefs.GetInt("totalgamecoins"))
		{
			PlayerPrefs.SetInt("task1",1);
			PlayerPrefs.SetInt("totalgamecoins",PlayerPrefs.GetInt("totalgamecoins")-int.Parse(skipmoney1.text));
		}
	}
	
	/// <summary>
	/// Works like skip1code, but for task 2, using the skipmoney2 label and the task2 flag.
	/// </summary>
	public void skip2code()
	{
		if(int.Parse(skipmoney2.text)<PlayerPrefs.GetInt("totalgamecoins")||int.Parse(skipmoney2.text)==PlayerPrefs.GetInt("totalgamecoins"))
		{
			PlayerPrefs.SetInt("task2",1);
			PlayerPrefs.SetInt("totalgamecoins",PlayerPrefs.GetInt("totalgamecoins")-int.Parse(skipmoney2.text));
		}
	}
	
	/// <summary>
	/// Shows the panel for the saved mission number and writes that number into the mission label.
	/// Update calls it after a reward, and Start and stageplaynow call it when the missions panel
	/// opens.
	/// </summary>
	public void missionscode()
	{
		// A missing mission number is treated as the first mission.
		if(PlayerPrefs.GetInt("missionnumber")==0)
		{
			PlayerPrefs.SetInt("missionnumber",1);
		}
		
		missionint.text = ""+PlayerPrefs.GetInt("missionnumber");
		
		// For each number from 1 to 20, every mission panel is hidden and only
		// missionsnum[number-1] is shown. For example, 4 shows missionsnum[3]. Numbers above 20
		// only update the label.
		if(PlayerPrefs.GetInt("missionnumber")==1)	
		{
			for(int i=0;i<missionsnum.Length;i++)
			{
				missionsnum[i].SetActive(false);	
			}
			// Mission 1 does not look up the skip labels again, so skipmoney1, skip1, skipmoney2
			// and skip2 keep their inspector or earlier values.
			missionsnum[PlayerPrefs.GetInt("missionnumber")-1].SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("missionnumber")==2)	
		{
			for(int i=0;i<missionsnum.Length;i++)
			{
				missionsnum[i].SetActive(false);	
			}
			missionsnum[PlayerPrefs.GetInt("missionnumber")-1].SetActive(true);
			
			// The other mission panels were just deactivated, and GameObject.Find ignores inactive
			// objects. So if every panel carries objects with these names, the lookups resolve to
			// the panel now shown.
			skipmoney1 =  GameObject.Find("skipmoney1").GetComponent<UILabel>();
			skip1 =  GameObject.Find("skip1").GetComponent<UISprite>();
			skipmoney2 =  GameObject.Find("skipmoney2").GetComponent<UILabel>();
			skip2 =  GameObject.Find("skip2").GetComponent<UISprite>();
		}
		
		if(PlayerPrefs.GetInt("missionnumber")==3)	
		{
			for(int i=0;i<missionsnum.Length;i++)
			{
				missionsnum[i].SetActive(false);	
			}
			missionsnum[PlayerPrefs.GetInt("missionnumber")-1].SetActive(true);
			
			skipmoney1 =  GameObject.Find("skipmoney1").GetComponent<UILabel>();
			skip1 =  GameObject.Find("skip1").GetComponent<UISprite>();
			skipmoney2 =  GameObject.Find("skipmoney2").GetComponent<UILabel>();
			skip2 =  GameObject.Find("skip2").GetComponent<UISprite>();
		}
		
		if(PlayerPrefs.GetInt("missionnumber")==4)	
		{
			for(int i=0;i<missionsnum.Length;i++)
			{
				missionsnum[i].SetActive(false);	
			}
			missionsnum[PlayerPrefs.GetInt("missionnumber")-1].SetActive(true);
			
			skipmoney1 =  GameObject.Find("skipmoney1").GetComponent<UILabel>();
			skip1 =  GameObject.Find("skip1").GetComponent<UISprite>();
			skipmoney2 =  GameObject.Find("skipmoney2").GetComponent<UILabel>();
			skip2 =  GameObject.Find("skip2").GetComponent<UISprite>();
		}
		
		if(PlayerPrefs.GetInt("missionnumber")==5)	
		{
			for(int i=0;i<missionsnum.Length;i++)
			{
				missionsnum[i].SetActive(false);	
			}
			missionsnum[PlayerPrefs.GetInt("missionnumber")-1].SetActive(true);
			
			skipmoney1 =  GameObject.Find("skipmoney1").GetComponent<UILabel>();
			skip1 =  GameObject.Find("skip1").GetComponent<UISprite>();
			skipmoney2 =  GameObject.Find("skipmoney2").GetComponent<UILabel>();
			skip2 =  GameObject.Find("skip2").GetComponent<UISprite>();
		}
		
		if(PlayerPrefs.GetInt("missionnumber")==6)	
		{
			for(int i=0;i<missionsnum.Length;i++)
			{
				missionsnum[i].SetActive(false);	
			}
			missionsnum[PlayerPrefs.GetInt("missionnumber")-1].SetActive(true);
			
			skipmoney1 =  GameObject.Find("skipmoney1").GetComponent<UILabel>();
			skip1 =  GameObject.Find("skip1").GetComponent<UISprite>();
			skipmoney2 =  GameObject.Find("skipmoney2").GetComponent<UILabel>();
			skip2 =  GameObject.Find("skip2").GetComponent<UISprite>();
		}
		
		if(PlayerPrefs.GetInt("missionnumber")==7)	
		{
			for(int i=0;i<missionsnum.Length;i++)
			{
				missionsnum[i].SetActive(false);	
			}
			missionsnum[PlayerPrefs.GetInt("missionnumber")-1].SetActive(true);
			
			skipmoney1 =  GameObject.Find("skipmoney1").GetComponent<UILabel>();
			skip1 =  GameObject.Find("skip1").GetComponent<UISprite>();
			skipmoney2 =  GameObject.Find("skipmoney2").GetComponent<UILabel>();
			skip2 =  GameObject.Find("skip2").GetComponent<UISprite>();
		}
		
		if(PlayerPrefs.GetInt("missionnumber")==8)	
		{
			for(int i=0;i<missionsnum.Length;i++)
			{
				missionsnum[i].SetActive(false);	
			}
			missionsnum[PlayerPrefs.GetInt("missionnumber")-1].SetActive(true);
			
			skipmoney1 =  GameObject.Find("skipmoney1").GetComponent<UILabel>();
			skip1 =  GameObject.Find("skip1").GetComponent<UISprite>();
			skipmoney2 =  GameObject.Find("skipmoney2").GetComponent<UILabel>();
			skip2 =  GameObject.Find("skip2").GetComponent<UISprite>();
		}
		
		if(PlayerPrefs.GetInt("missionnumber")==9)	
		{
			for(int i=0;i<missionsnum.Length;i++)
			{
				missionsnum[i].SetActive(false);	
			}
			missionsnum[PlayerPrefs.GetInt("missionnumber")-1].SetActive(true);
			
			skipmoney1 =  GameObject.Find("skipmoney1").GetComponent<UILabel>();
			skip1 =  GameObject.Find("skip1").GetComponent<UISprite>();
			skipmoney2 =  GameObject.Find("skipmoney2").GetComponent<UILabel>();
			skip2 =  GameObject.Find("skip2").GetComponent<UISprite>();
		}
		
		if(PlayerPrefs.GetInt("missionnumber")==10)	
		{
			for(int i=0;i<missionsnum.Length;i++)
			{
				missionsnum[i].SetActive(false);	
			}
			missionsnum[PlayerPrefs.GetInt("missionnumber")-1].SetActive(true);
			
			skipmoney1 =  GameObject.Find("skipmoney1").GetComponent<UILabel>();
			skip1 =  GameObject.Find("skip1").GetComponent<UISprite>();
			skipmoney2 =  GameObject.Find("skipmoney2").GetComponent<UILabel>();
			skip2 =  GameObject.Find("skip2").GetComponent<UISprite>();
		}
		
		if(PlayerPrefs.GetInt("missionnumber")==11)	
		{
			for(int i=0;i<missionsnum.Length;i++)
			{
				missionsnum[i].SetActive(false);	
			}
			missionsnum[PlayerPrefs.GetInt("missionnumber")-1].SetActive(true);
			
			skipmoney1 =  GameObject.Find("skipmoney1").GetComponent<UILabel>();
			skip1 =  GameObject.Find("skip1").GetComponent<UISprite>();
			skipmoney2 =  GameObject.Find("skipmoney2").GetComponent<UILabel>();
			skip2 =  GameObject.Find("skip2").GetComponent<UISprite>();
		}
		
		if(PlayerPrefs.GetInt("missionnumber")==12)	
		{
			for(int i=0;i<missionsnum.Length;i++)
			{
				missionsnum[i].SetActive(false);	
			}
			missionsnum[PlayerPrefs.GetInt("missionnumber")-1].SetActive(true);
			
			skipmoney1 =  GameObject.Find("skipmoney1").GetComponent<UILabel>();
			skip1 =  GameObject.Find("skip1").GetComponent<UISprite>();
			skipmoney2 =  GameObject.Find("skipmoney2").GetComponent<UILabel>();
			skip2 =  GameObject.Find("skip2").GetComponent<UISprite>();
		}
		
		if(PlayerPrefs.GetInt("missionnumber")==13)	
		{
			for(int i=0;i<missionsnum.Length;i++)
			{
				missionsnum[i].SetActive(false);	
			}
			missionsnum[PlayerPrefs.GetInt("missionnumber")-1].SetActive(true);
			
			skipmoney1 =  GameObject.Find("skipmoney1").GetComponent<UILabel>();
			skip1 =  GameObject.Find("skip1").GetComponent<UISprite>();
			skipmoney2 =  GameObject.Find("skipmoney2").GetComponent<UILabel>();
			skip2 =  GameObject.Find("skip2").GetComponent<UISprite>();
		}
		
		if(PlayerPrefs.GetInt("missionnumber")==14)	
		{
			for(int i=0;i<missionsnum.Length;i++)
			{
				missionsnum[i].SetActive(false);	
			}
			missionsnum[PlayerPrefs.GetInt("missionnumber")-1].SetActive(true);
			
			skipmoney1 =  GameObject.Find("skipmoney1").GetComponent<UILabel>();
			skip1 =  GameObject.Find("skip1").GetComponent<UISprite>();
			skipmoney2 =  GameObject.Find("skipmoney2").GetComponent<UILabel>();
			skip2 =  GameObject.Find("skip2").GetComponent<UISprite>();
		}
		
		if(PlayerPrefs.GetInt("missionnumber")==15)	
		{
			for(int i=0;i<missionsnum.Length;i++)
			{
				missionsnum[i].SetActive(false);	
			}
			missionsnum[PlayerPrefs.GetInt("missionnumber")-1].SetActive(true);
			
			skipmoney1 =  GameObject.Find("skipmoney1").GetComponent<UILabel>();
			skip1 =  GameObject.Find("skip1").GetComponent<UISprite>();
			skipmoney2 =  GameObject.Find("skipmoney2").GetComponent<UILabel>();
			skip2 =  GameObject.Find("skip2").GetComponent<UISprite>();
		}
		
		if(PlayerPrefs.GetInt("missionnumber")==16)	
		{
			for(int i=0;i<missionsnum.Length;i++)
			{
				missionsnum[i].SetActive(false);	
			}
			missionsnum[PlayerPrefs.GetInt("missionnumber")-1].SetActive(true);
			
			skipmoney1 =  GameObject.Find("skipmoney1").GetComponent<UILabel>();
			skip1 =  GameObject.Find("skip1").GetComponent<UISprite>();
			skipmoney2 =  GameObject.Find("skipmoney2").GetComponent<UILabel>();
			skip2 =  GameObject.Find("skip2").GetComponent<UISprite>();
		}
		
		if(PlayerPrefs.GetInt("missionnumber")==17)	
		{
			for(int i=0;i<missionsnum.Length;i++)
			{
				missionsnum[i].SetActive(false);	
			}
			missionsnum[PlayerPrefs.GetInt("missionnumber")-1].SetActive(true);
			
			skipmoney1 =  GameObject.Find("skipmoney1").GetComponent<UILabel>();
			skip1 =  GameObject.Find("skip1").GetComponent<UISprite>();
			skipmoney2 =  GameObject.Find("skipmoney2").GetComponent<UILabel>();
			skip2 =  GameObject.Find("skip2").GetComponent<UISprite>();
		}
		
		if(PlayerPrefs.GetInt("missionnumber")==18)	
		{
			for(int i=0;i<missionsnum.Length;i++)
			{
				missionsnum[i].SetActive(false);	
			}
			missionsnum[PlayerPrefs.GetInt("missionnumber")-1].SetActive(true);
			
			skipmoney1 =  GameObject.Find("skipmoney1").GetComponent<UILabel>();
			skip1 =  GameObject.Find("skip1").GetComponent<UISprite>();
			skipmoney2 =  GameObject.Find("skipmoney2").GetComponent<UILabel>();
			skip2 =  GameObject.Find("skip2").GetComponent<UISprite>();
		}
		
		if(PlayerPrefs.GetInt("missionnumber")==19)	
		{
			for(int i=0;i<missionsnum.Length;i++)
			{
				missionsnum[i].SetActive(false);	
			}
			missionsnum[PlayerPrefs.GetInt("missionnumber")-1].SetActive(true);
			
			skipmoney1 =  GameObject.Find("skipmoney1").GetComponent<UILabel>();
			skip1 =  GameObject.Find("skip1").GetComponent<UISprite>();
			skipmoney2 =  GameObject.Find("skipmoney2").GetComponent<UILabel>();
			skip2 =  GameObject.Find("skip2").GetComponent<UISprite>();
		}
		
		if(PlayerPrefs.GetInt("missionnumber")==20)	
		{
			for(int i=0;i<missionsnum.Length;i++)
			{
				missionsnum[i].SetActive(false);	
			}
			missionsnum[PlayerPrefs.GetInt("missionnumber")-1].SetActive(true);
			
			skipmoney1 =  GameObject.Find("skipmoney1").GetComponent<UILabel>();
			skip1 =  GameObject.Find("skip1").GetComponent<UISprite>();
			skipmoney2 =  GameObject.Find("skipmoney2").GetComponent<UILabel>();
			skip2 =  GameObject.Find("skip2").GetComponent<UISprite>();
		}
	}
	
	
	/// <summary>
	/// The navigation handlers below only write menunum. Update shows panel 2 (stages), 3
	/// (missions), 4 (perks), 5 (armor) or 1 (main menu) on the next frame.
	/// </summary>
	public void menuplay()
	{
		PlayerPrefs.SetInt("menunum",2);	
	}
	
	/// <summary>
	/// Syncs the two toggle pairs with the saved settings when the panel opens. A stored 1 shows
	/// the deselect object and any other value shows the select object.
	/// </summary>
	public void menusetting()
	{
		settings.SetActive(true);
		
		if(PlayerPrefs.GetInt("volume")==1)
		{
			volumeselect.SetActive(false);
			volumedeselect.SetActive(true);	
		}
		else
		{
			volumeselect.SetActive(true);
			volumedeselect.SetActive(false);	
		}
		
		if(PlayerPrefs.GetInt("music")==1)
		{
			musicselect.SetActive(false);
			musicdeselect.SetActive(true);	
		}
		else
		{
			musicselect.SetActive(true);
			musicdeselect.SetActive(false);	
		}
	}
	
	/// <summary>
	/// Flips the volume pair and saves the new state, using the active object as the current value.
	/// If neither object is active, nothing changes.
	/// </summary>
	public void volume()
	{
		if(volumeselect.activeSelf)
		{
			volumeselect.SetActive(false);
			volumedeselect.SetActive(true);
			PlayerPrefs.SetInt("volume",1);
		}
		else if(volumedeselect.activeSelf)
		{
			volumeselect.SetActive(true);
			volumedeselect.SetActive(false);
			PlayerPrefs.SetInt("volume",0);
		}
	}
	
	/// <summary>
	/// Flips the music pair in the same way and saves the state. Update reads that state each frame
	/// to enable or mute the menu audio source.
	/// </summary>
	public void music()
	{
		if(musicselect.activeSelf)
		{
			musicselect.SetActive(false);
			musicdeselect.SetActive(true);
			PlayerPrefs.SetInt("music",1);
		}
		else if(musicdeselect.activeSelf)
		{
			musicselect.SetActive(true);
			musicdeselect.SetActive(false);
			PlayerPrefs.SetInt("music",0);
		}
	}
	
	public void ok()
	{
		settings.SetActive(false);	
	}
	
	/// <summary>
	/// Opens an external web page through Application.OpenURL.
	/// </summary>
	public void menumg()
	{
		Application.OpenURL("https://play.google.com/store/search?q=pelvivik");	
	}
	
	public void stageplaynow()
	{
		// The missions panel is shown before missionscode runs, so that GameObject.Find there sees
		// its skip labels; the next Update sets the other panels from the preference.
		PlayerPrefs.SetInt("menunum",3);
		missions.SetActive(true);
		missionscode();
	}
	
	public void weapons()
	{
		PlayerPrefs.SetInt("menunum",5);	
	}
	
	public void stageback()
	{
		PlayerPrefs.SetInt("menunum",1);	
	}
	
	public void weaponsshow()
	{
		weaponshow.SetActive(true);
		dogshow.SetActive(false);
	}
	
	public void dogsshow()
	{
		weaponshow.SetActive(false);
		dogshow.SetActive(true);
	}
	
	/// <summary>
	/// Works like a radio button. Pressing an unselected gun selects it and shows only its kit.
	/// Pressing the selected gun unselects it but leaves its kit shown. In both cases the other
	/// three guns are forced to their deselect look afterwards.
	/// </summary>
	public void gun1()
	{
		if(gun1deselect.activeSelf)
		{
			gun1deselect.SetActive(false);
			gun1select.SetActive(true);
			weapon1kit.SetActive(true);
			weapon2kit.SetActive(false);
			weapon3kit.SetActive(false);
			weapon4kit.SetActive(false);
		}
		else if(gun1select.activeSelf)
		{
			gun1deselect.SetActive(true);
			gun1select.SetActive(false);	
		}
		
		// Gun 1 is not touched here, so the state set in the branch above survives.
		gun2select.SetActive(false);
		gun3select.SetActive(false);
		gun4select.SetActive(false);
		
		gun2deselect.SetActive(true);
		gun3deselect.SetActive(true);
		gun4deselect.SetActive(true);
	}
	
	/// <summary>
	/// Same as gun1, with gun 2 as the pressed button and weapon2kit as its kit.
	/// </summary>
	public void gun2()
	{
		if(gun2deselect.activeSelf)
		{
			gun2deselect.SetActive(false);
			gun2select.SetActive(true);
			weapon2kit.SetActive(true);
			weapon1kit.SetActive(false);
			weapon3kit.SetActive(false);
			weapon4kit.SetActive(false);
		}
		else if(gun2select.activeSelf)
		{
			gun2deselect.SetActive(true);
			gun2select.SetActive(false);	
		}
		
		gun1select.SetActive(false);
		gun3select.SetActive(false);
		gun4select.SetActive(false);
		
		gun1deselect.SetActive(true);
		gun3deselect.SetActive(true);
		gun4deselect.SetActive(true);
	}
	
	/// <summary>
	/// Same as gun1, with gun 3 as the pressed button and weapon3kit as its kit.
	/// </summary>
	public void gun3()
	{
		if(gun3deselect.activeSelf)
		{
			gun3deselect.SetActive(false);
			gun3select.SetActive(true);
			weapon3kit.SetActive(true);
			weapon2kit.SetActive(false);
			weapon1kit.SetActive(false);
			weapon4kit.SetActive(false);
		}
		else if(gun3select.activeSelf)
		{
			gun3deselect.SetActive(true);
			gun3select.SetActive(false);	
		}
		
		gun1select.SetActive(false);
		gun2select.SetActive(false);
		gun4select.SetActive(false);
		
		gun2deselect.SetActive(true);
		gun1deselect.SetActive(true);
		gun4deselect.SetActive(true);
	}
	
	/// <summary>
	/// Same as gun1, with gun 4 as the pressed button and weapon4kit as its kit.
	/// </summary>
	public void gun4()
	{
		if(gun4deselect.activeSelf)
		{
			gun4deselect.SetActive(false);
			gun4select.SetActive(true);
			weapon4kit.SetActive(true);
			weapon1kit.SetActive(false);
			weapon3kit.SetActive(false);
			weapon2kit.SetActive(false);
		}
		else if(gun4select.activeSelf)
		{
			gun4deselect.SetActive(true);
			gun4select.SetActive(false);	
		}
		
		gun2select.SetActive(false);
		gun3select.SetActive(false);
		gun1select.SetActive(false);
		
		gun2deselect.SetActive(true);
		gun3deselect.SetActive(true);
		gun1deselect.SetActive(true);
	}
	
	/// <summary>
	/// Works like the gun handlers. Pressing an unselected dog selects it and shows only its kit.
	/// Pressing the selected dog unselects it with its kit left shown, and the other dogs are reset
	/// to deselect.
	/// </summary>
	public void dog1()
	{
		if(dog1deselect.activeSelf)
		{
			dog1deselect.SetActive(false);
			dog1select.SetActive(true);
			dog1kit.SetActive(true);
			dog2kit.SetActive(false);
			dog3kit.SetActive(false);
			dog4kit.SetActive(false);
		}
		else if(dog1select.activeSelf)
		{
			dog1deselect.SetActive(true);
			dog1select.SetActive(false);	
		}
		
		dog2select.SetActive(false);
		dog3select.SetActive(false);
		dog4select.SetActive(false);
		
		dog2deselect.SetActive(true);
		dog3deselect.SetActive(true);
		dog4deselect.SetActive(true);
	}
	
	/// <summary>
	/// Same as dog1, with dog 2 as the pressed button and dog2kit as its kit.
	/// </summary>
	public void dog2()
	{
		if(dog2deselect.activeSelf)
		{
			dog2deselect.SetActive(false);
			dog2select.SetActive(true);
			dog2kit.SetActive(true);
			dog1kit.SetActive(false);
			dog3kit.SetActive(false);
			dog4kit.SetActive(false);
		}
		else if(dog2select.activeSelf)
		{
			dog2deselect.SetActive(true);
			dog2select.SetActive(false);	
		}
		
		dog1select.SetActive(false);
		dog3select.SetActive(false);
		dog4select.SetActive(false);
		
		dog1deselect.SetActive(true);
		dog3deselect.SetActive(true);
		dog4deselect.SetActive(true);
	}
	
	/// <summary>
	/// Same as dog1, with dog 3 as the pressed button and dog3kit as its kit.
	/// </summary>
	public void dog3()
	{
		if(dog3deselect.activeSelf)
		{
			dog3deselect.SetActive(false);
			dog3select.SetActive(true);
			dog3kit.SetActive(true);
			dog2kit.SetActive(false);
			dog1kit.SetActive(false);
			dog4kit.SetActive(false);
		}
		else if(dog3select.activeSelf)
		{
			dog3deselect.SetActive(true);
			dog3select.SetActive(false);	
		}
		
		dog1select.SetActive(false);
		dog2select.SetActive(false);
		dog4select.SetActive(false);
		
		dog2deselect.SetActive(true);
		dog1deselect.SetActive(true);
		dog4deselect.SetActive(true);
	}
	
	/// <summary>
	/// Same as dog1, with dog 4 as the pressed button and dog4kit as its kit.
	/// </summary>
	public void dog4()
	{
		if(dog4deselect.activeSelf)
		{
			dog4deselect.SetActive(false);
			dog4select.SetActive(true);
			dog4kit.SetActive(true);
			dog1kit.SetActive(false);
			dog3kit.SetActive(false);
			dog2kit.SetActive(false);
		}
		else if(dog4select.activeSelf)
		{
			dog4deselect.SetActive(true);
			dog4select.SetActive(false);	
		}
		
		dog2select.SetActive(false);
		dog3select.SetActive(false);
		dog1select.SetActive(false);
		
		dog2deselect.SetActive(true);
		dog3deselect.SetActive(true);
		dog1deselect.SetActive(true);
	}
	
	/// <summary>
	/// Returns to the stages panel, the same as missionsstages.
	/// </summary>
	public void weapondone()
	{
		PlayerPrefs.SetInt("menunum",2);
	}
	
	public void missionsstages()
	{
		PlayerPrefs.SetInt("menunum",2);	
	}
	
	public void missionsnext()
	{
		PlayerPrefs.SetInt("menunum",4);	
	}
	
	public void perkplay()
	{
		// With at least as many coins as the price the level starts; with fewer it shows the
		// not-enough-coins panel.
		if(perkintamt<=PlayerPrefs.GetInt("totalgamecoins"))
		{
			// The statements after this call still run inside this method, so the sound, the coin
			// charge and the perk preferences are written as part of the same call.
			Application.LoadLevel("Arena");
			if(PlayerPrefs.GetInt("volume") == 0)
			{
				playsound.GetComponent<AudioSource>().enabled = true;
			}
			
			// For example, two selected perks give perkintamt 200, and 500 coins become 300. With
			// no perks the price is 0 and the level starts free.
			PlayerPrefs.SetInt("totalgamecoins",PlayerPrefs.GetInt("totalgamecoins")-perkintamt);
			
			enoughcash.SetActive(false);
			
			// Each boost key is written from whichever object of its perk pair is active: deselect
			// writes 0 and select writes 1. If neither object is active, the saved value stays.
			// Perks 1 to 4 map to weaponboost, ammoboost, morecrates and compboost.
			if(perk1deselect.activeSelf)
			{
				PlayerPrefs.SetInt("weaponboost",0);
			}
			else if(perk1select.activeSelf)
			{
				PlayerPrefs.SetInt("weaponboost",1);	
			}
			
			if(perk2deselect.activeSelf)
			{
				PlayerPrefs.SetInt("ammoboost",0);	
			}
			else if(perk2select.activeSelf)
			{
				PlayerPrefs.SetInt("ammoboost",1);	
			}
			
			if(perk3deselect.activeSelf)
			{
				PlayerPrefs.SetInt("morecrates",0);	
			}
			else if(perk3select.activeSelf)
			{
				PlayerPrefs.SetInt("morecrates",1);	
			}
			
			if(perk4deselect.activeSelf)
			{
				PlayerPrefs.SetInt("compboost",0);	
			}
			else if(perk4select.activeSelf)
			{
				PlayerPrefs.SetInt("compboost",1);	
			}
		}
		else
		{
			enoughcash.SetActive(true);	
		}
	}
	
	/// <summary>
	/// Toggles perk 1 and keeps the price and the saved perk count in step: selecting adds 100 and
	/// 1, and deselecting takes them away. For example, selecting perks 1 and 4 gives a price of
	/// 200 and adds 2 to totalperks.
	/// </summary>
	public void perk1()
	{
		// The select branch also runs when ammoperk is saved as 0, even while perk1select is
		// showing. In that case the price still goes up by 100.
		if(perk1deselect.activeSelf||PlayerPrefs.GetInt("ammoperk")==0)
		{
			perk1deselect.SetActive(false);
			perk1select.SetActive(true);
			PlayerPrefs.SetInt("ammoperk",1);
			perkintamt = perkintamt + 100;
			PlayerPrefs.SetInt("totalperks",PlayerPrefs.GetInt("totalperks")+1);
			
			perkamount.text = ""+perkintamt;
		}
		else if(perk1select.activeSelf||PlayerPrefs.GetInt("ammoperk")==1)
		{
			perk1deselect.SetActive(true);
			perk1select.SetActive(false);
			PlayerPrefs.SetInt("totalperks",PlayerPrefs.GetInt("totalperks")-1);
			PlayerPrefs.SetInt("ammoperk",0);
			perkintamt = perkintamt - 100;
			
			perkamount.text = ""+perkintamt;
		}
	}
	
	/// <summary>
	/// Selecting perk 2 writes 0 to ammoboost and deselecting writes 1, the opposite of perk1 and
	/// perk4. perkplay later overwrites ammoboost from which perk2 object is active.
	/// </summary>
	public void perk2()
	{
		// The select branch runs when the deselect object is active or when ammoboost is 1. A
		// saved 1 therefore takes this branch even while perk2select is showing, which adds 100
		// and sets the key to 0.
		if(perk2deselect.activeSelf||PlayerPrefs.GetInt("ammoboost")==1)
		{
			perk2deselect.SetActive(false);
			perk2select.SetActive(true);
			PlayerPrefs.SetInt("ammoboost",0);
			perkintamt = perkintamt + 100;
			PlayerPrefs.SetInt("totalperks",PlayerPrefs.GetInt("totalperks")+1);
			
			perkamount.text = ""+perkintamt;
		}
		else if(perk2select.activeSelf||PlayerPrefs.GetInt("ammoboost")==0)
		{
			perk2deselect.SetActive(true);
			perk2select.SetActive(false);
			PlayerPrefs.SetInt("ammoboost",1);
			PlayerPrefs.SetInt("totalperks",PlayerPrefs.GetInt("totalperks")-1);
			perkintamt = perkintamt - 100;
			
			perkamount.text = ""+perkintamt;
		}
	}
	
	/// <summary>
	/// Follows the same pattern as perk2, using the morecrates key: selecting writes 0 and
	/// deselecting writes 1. perkplay overwrites morecrates from the active perk3 object before the
	/// level starts.
	/// </summary>
	public void perk3()
	{
		if(perk3deselect.activeSelf||PlayerPrefs.GetInt("morecrates")==1)
		{
			perk3deselect.SetActive(false);
			perk3select.SetActive(true);
			PlayerPrefs.SetInt("morecrates",0);
			perkintamt = perkintamt + 100;
			PlayerPrefs.SetInt("totalperks",PlayerPrefs.GetInt("totalperks")+1);
			
			perkamount.text = ""+perkintamt;
		}
		else if(perk3select.activeSelf||PlayerPrefs.GetInt("morecrates")==0)
		{
			perk3deselect.SetActive(true);
			perk3select.SetActive(false);
			PlayerPrefs.SetInt("morecrates",1);
			perkintamt = perkintamt - 100;
			PlayerPrefs.SetInt("totalperks",PlayerPrefs.GetInt("totalperks")-1);
			
			perkamount.text = ""+perkintamt;
		}
	}
	
	/// <summary>
	/// Follows the same pattern as perk1, using the dogperk key: selecting writes 1 and deselecting
	/// writes 0. A saved 0 sends any press into the select branch.
	/// </summary>
	public void perk4()
	{
		if(perk4deselect.activeSelf||PlayerPrefs.GetInt("dogperk")==0)
		{
			perk4deselect.SetActive(false);
			perk4select.SetActive(true);
			PlayerPrefs.SetInt("dogperk",1);
			perkintamt = perkintamt + 100;
			PlayerPrefs.SetInt("totalperks",PlayerPrefs.GetInt("totalperks")+1);
			
			perkamount.text = ""+perkintamt;
		}
		else if(perk4select.activeSelf||PlayerPrefs.GetInt("dogperk")==1)
		{
			perk4deselect.SetActive(true);
			perk4select.SetActive(false);
			PlayerPrefs.SetInt("dogperk",0);
			perkintamt = perkintamt - 100;
			PlayerPrefs.SetInt("totalperks",PlayerPrefs.GetInt("totalperks")-1);
			
			perkamount.text = ""+perkintamt;
		}
	}
}
