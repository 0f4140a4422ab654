/*
 * Tracks a chain of missions kept in PlayerPrefs and switches on extra object groups for later
 * missions. Update calls missions every frame, and only the block whose number matches
 * "missionnumber" runs its two checks, each setting task1 or task2 to 1. When both are 1, it marks
 * missionN, raises missionnumber by one and clears both flags. The blocks run in order and each
 * reads missionnumber afresh, so completing one mission lets the next be checked in the same
 * frame. Start hides the objects tagged two, three and four and, by mission, starts the coroutines
 * that show them again.
 */
using UnityEngine;
using System.Collections;

public class gameplayscript : MonoBehaviour {
	public GameObject twos;
	public GameObject threes;
	public GameObject fours;
	public int  missionnum;
	// Use this for initialization
	void Start () {
		missionnum = 2;
		// These lookups run before the SetActive(false) calls below, while the objects are still
		// active and can be found by tag.
		twos=GameObject.FindGameObjectWithTag("two");
		threes=GameObject.FindGameObjectWithTag("three");
		fours=GameObject.FindGameObjectWithTag("four");
		missionnum = PlayerPrefs.GetInt("missionnumber");
		// A missing key reads as 0, so the first launch starts at mission 1 and stores it.
		if(missionnum == 0)
		{
			missionnum = 1;
			PlayerPrefs.SetInt("missionnumber",1);
		}
		twos.SetActive(false);
		threes.SetActive(false);
		fours.SetActive(false);
		// missionnum is read only in Start, so which groups appear is fixed when the scene loads;
		// a mission reached during play adds none until the scene starts again.
		if(missionnum > 10)
		{
			StartCoroutine("two",0f);
		}

	}
	void Update(){
				missions();
	}
	public void missions(){
				// The task flags stay at 1 until their mission completes, so the two conditions
				// need not hold at the same moment.
				if( PlayerPrefs.GetInt("missionnumber") == 1)
				{
					// runint is a string, so it is parsed to compare; the ">" plus the equality
					// with "500" together mean at least 500, e.g. "499" fails and "500" passes;
					// int.Parse throws on text that is not a number.
					if(int.Parse(scoretext.scorestext.runint) > 500 || scoretext.scorestext.runint == (500).ToString())
					{
						PlayerPrefs.SetInt("task1",1);
					}
					// The flag is logged as soon as it is set.
					if(PlayerPrefs.GetInt("ammoperk") == 1) 
					{
						PlayerPrefs.SetInt("task2",1) ;
						Debug.Log(PlayerPrefs.GetInt("task2"));
					}
					if(PlayerPrefs.GetInt("task1") == 1 && PlayerPrefs.GetInt("task2") == 1)
					{
						PlayerPrefs.SetInt("mission1",1);
						PlayerPrefs.SetInt("missionnumber",2);
						PlayerPrefs.SetInt("task1",0);
						PlayerPrefs.SetInt("task2",0);
					}
				}
				if( PlayerPrefs.GetInt("missionnumber") == 2)
				{
					// Every "> n || == n" pair below means at least n; here at least 500 coins.
					if(PlayerPrefs.GetInt("gamecoins") > 500 || PlayerPrefs.GetInt("gamecoins") == 500)
					{
						PlayerPrefs.SetInt("task1",1);
					}
					// killnumber is raised by each chainsaw, arrow and tracer kill in diescript
					// and deleted when that script starts, so this counts kills since the last
					// reset.
					if(PlayerPrefs.GetInt("killnumber") > 2 || PlayerPrefs.GetInt("killnumber") == 2)
					{
						PlayerPrefs.SetInt("task2",1);
					}
					if(PlayerPrefs.GetInt("task1") == 1 && PlayerPrefs.GetInt("task2") == 1)
					{
						PlayerPrefs.SetInt("mission2",1);
						PlayerPrefs.SetInt("missionnumber",3);
						PlayerPrefs.SetInt("task1",0);
						PlayerPrefs.SetInt("task2",0);
					}
				}
				if( PlayerPrefs.GetInt("missionnumber") == 3)
				{
					if(PlayerPrefs.GetInt("totalperks") > 2 || PlayerPrefs.GetInt("totalperks") == 2)
					{
						PlayerPrefs.SetInt("task1",1);
					}
					if(PlayerPrefs.GetInt("armortouchcount") > 2 || PlayerPrefs.GetInt("armortouchcount") == 2)
					{
						PlayerPrefs.SetInt("task2",1);
					}
					if(PlayerPrefs.GetInt("task1") == 1 && PlayerPrefs.GetInt("task2") == 1)
					{
						PlayerPrefs.SetInt("mission3",1);
						PlayerPrefs.SetInt("missionnumber",4);
						PlayerPrefs.SetInt("task1",0);
						PlayerPrefs.SetInt("task2",0);
					}
				}
				if( PlayerPrefs.GetInt("missionnumber") == 4)
				{
					if(PlayerPrefs.GetInt("killnumber") > 5 || PlayerPrefs.GetInt("killnumber") == 5 )
					{
						PlayerPrefs.SetInt("task1",1);
					}
					if(PlayerPrefs.GetInt("dogperk") == 1)
					{
						PlayerPrefs.SetInt("task2",1);
					}
					if(PlayerPrefs.GetInt("task1") == 1 && PlayerPrefs.GetInt("task2") == 1)
					{
						PlayerPrefs.SetInt("mission4",1);
						PlayerPrefs.SetInt("missionnumber",5);
						PlayerPrefs.SetInt("task1",0);
						PlayerPrefs.SetInt("task2",0);
					}
				}
				if( PlayerPrefs.GetInt("missionnumber") == 5)
				{
					if(PlayerPrefs.GetInt("watched") == 1)
					{
						PlayerPrefs.SetInt("task1",1);
					}
					if(PlayerPrefs.GetInt("gamecoins") > 500 || PlayerPrefs.GetInt("gamecoins") == 500)
					{
						PlayerPrefs.SetInt("task2",1);
					}
					if(PlayerPrefs.GetInt("task1") == 1 && PlayerPrefs.GetInt("task2") == 1)
					{
						PlayerPrefs.SetInt("mission5",1);
						PlayerPrefs.SetInt("missionnumber",6);
						PlayerPrefs.SetInt("task1",0);
						PlayerPrefs.SetInt("task2",0);
					}
				}
				if( PlayerPrefs.GetInt("missionnumber") == 6)
				{
					// onegun is raised by each tracer hit in diescript.
					if(PlayerPrefs.GetInt("onegun") > 5 || PlayerPrefs.GetInt("onegun") == 5)
					{
						PlayerPrefs.SetInt("task1",1);
					}
					if(int.Parse(scoretext.scorestext.runint) > 1000 || scoretext.scorestext.runint == (1000).ToString())
					{
						PlayerPrefs.SetInt("task2",1);
					}
					if(PlayerPrefs.GetInt("task1") == 1 && PlayerPrefs.GetInt("task2") == 1)
					{
						PlayerPrefs.SetInt("mission6",1);
						PlayerPrefs.SetInt("missionnumber",7);
						PlayerPrefs.SetInt("task1",0);
						PlayerPrefs.SetInt("task2",0);
					}
				}
				if( PlayerPrefs.GetInt("missionnumber") == 7)
				{
					if(PlayerPrefs.GetInt("bowunlock") == 1)
					{
						PlayerPrefs.SetInt("task1",1);
					}
					// bowkill is raised by each arrow kill in diescript.
					if(PlayerPrefs.GetInt("bowkill") > 2 || PlayerPrefs.GetInt("bowkill") == 2)
					{
						PlayerPrefs.SetInt("task2",1);
					}
					if(PlayerPrefs.GetInt("task1") == 1 && PlayerPrefs.GetInt("task2") == 1)
					{
						PlayerPrefs.SetInt("mission7",1);
						PlayerPrefs.SetInt("missionnumber",8);
						PlayerPrefs.SetInt("task1",0);
						PlayerPrefs.SetInt("task2",0);
					}
				}
				if( PlayerPrefs.GetInt("missionnumber") == 8)
				{
					if(PlayerPrefs.GetInt("onegun") > 10 || PlayerPrefs.GetInt("onegun") == 10)
					{
						PlayerPrefs.SetInt("task1",1);
					}
					if(int.Parse(scoretext.scorestext.runint) > 1000 || scoretext.scorestext.runint == (1000).ToString())
					{
						
						PlayerPrefs.SetInt("task2",1);

					}
					if(PlayerPrefs.GetInt("task1") == 1 && PlayerPrefs.GetInt("task2") == 1)
					{
						PlayerPrefs.SetInt("mission8",1);
						PlayerPrefs.SetInt("missionnumber",9);
						PlayerPrefs.SetInt("task1",0);
						PlayerPrefs.SetInt("task2",0);
					}
				}
				if( PlayerPrefs.GetInt("missionnumber") == 9)
				{
					if(PlayerPrefs.GetInt("totalperks") > 3 || PlayerPrefs.GetInt("totalperks") == 3)
					{
						PlayerPrefs.SetInt("task1",1);
					}
					if(PlayerPrefs.GetInt("killnumber") > 20 || PlayerPrefs.GetInt("killnumber") == 20)
					{
						PlayerPrefs.SetInt("task2",1);
					}
					if(PlayerPrefs.GetInt("task1") == 1 && PlayerPrefs.GetInt("task2") == 1)
					{
						PlayerPrefs.SetInt("mission9",1);
						PlayerPrefs.SetInt("missionnumber",10);
						PlayerPrefs.SetInt("task1",0);
						PlayerPrefs.SetInt("task2",0);
					}
				}

				if( PlayerPrefs.GetInt("missionnumber") == 10)
				{
					if(PlayerPrefs.GetInt("gununlock") == 1)
					{
						PlayerPrefs.SetInt("task1",1);
					}
					if(int.Parse(scoretext.scorestext.runint) > 2000 || scoretext.scorestext.runint == (2000).ToString())
					{
						PlayerPrefs.SetInt("task2",1);
					}
					if(PlayerPrefs.GetInt("task1") == 1 && PlayerPrefs.GetInt("task2") == 1)
					{
						PlayerPrefs.SetInt("mission10",1);
						PlayerPrefs.SetInt("missionnumber",11);
						PlayerPrefs.SetInt("task1",0);
						PlayerPrefs.SetInt("task2",0);
					}
				}
				if( PlayerPrefs.GetInt("missionnumber") == 11)
				{
					if(PlayerPrefs.GetInt("gununlock") == 1)
					{
						PlayerPrefs.SetInt("task1",1);
					}
					// This reads the stored "3000run" value, not the live runint.
					if(PlayerPrefs.GetInt("3000run") > 3000 || PlayerPrefs.GetInt("3000run") == 3000)
					{
						PlayerPrefs.SetInt("task2",1);
					}
					if(PlayerPrefs.GetInt("task1") == 1 && PlayerPrefs.GetInt("task2") == 1)
					{
						PlayerPrefs.SetInt("mission11",1);
						PlayerPrefs.SetInt("missionnumber",12);
						PlayerPrefs.SetInt("task1",0);
						PlayerPrefs.SetInt("task2",0);
					}
				}

				if( PlayerPrefs.GetInt("missionnumber") == 12)
				{
					// totalkill grows by killnumber each time the player is killed in diescript,
					// so this needs more kills than that total, e.g. 31 when totalkill is 30.
					if(PlayerPrefs.GetInt("killnumber") > PlayerPrefs.GetInt("totalkill"))
					{
						PlayerPrefs.SetInt("task1",1);
					}
					if(PlayerPrefs.GetInt("killnumber") > 20 || PlayerPrefs.GetInt("killnumber") == 20)
					{
						PlayerPrefs.SetInt("task2",1);
					}
					if(PlayerPrefs.GetInt("task1") == 1 && PlayerPrefs.GetInt("task2") == 1)
					{
						PlayerPrefs.SetInt("mission12",1);
						PlayerPrefs.SetInt("missionnumber",13);
						PlayerPrefs.SetInt("task1",0);
						PlayerPrefs.SetInt("task2",0);
					}
				}
				if( PlayerPrefs.GetInt("missionnumber") == 13)
				{

					// task1 needs weaponactive to be 1 at a frame where the distance is at least
					// 1500.
					if(PlayerPrefs.GetInt("weaponactive") == 1)
					{
						if(int.Parse(scoretext.scorestext.runint) > 1500 || scoretext.scorestext.runint == 1500.ToString())
						{
							PlayerPrefs.SetInt("task1",1);
						}
					}
					// task2 needs a distance of at least 2000 while killnumber is still 0.
					if(int.Parse(scoretext.scorestext.runint) > 2000 || scoretext.scorestext.runint == 2000.ToString())
					{
						if(PlayerPrefs.GetInt("killnumber") == 0)
						{
							PlayerPrefs.SetInt("task2",1);
						}
					}
					if(PlayerPrefs.GetInt("task1") == 1 && PlayerPrefs.GetInt("task2") == 1)
					{
						PlayerPrefs.SetInt("mission13",1);
						PlayerPrefs.SetInt("missionnumber",14);
						PlayerPrefs.SetInt("task1",0);
						PlayerPrefs.SetInt("task2",0);
					}
				}
				if( PlayerPrefs.GetInt("missionnumber") == 14)
				{
					if(PlayerPrefs.GetInt("bowkill") > 40 || PlayerPrefs.GetInt("bowkill") == 40)
					{
						PlayerPrefs.SetInt("task1",1);
					}
					if(PlayerPrefs.GetInt("bowactiv") > 3 || PlayerPrefs.GetInt("bowactiv") == 3)
					{
						PlayerPrefs.SetInt("task2",1);
					}
					if(PlayerPrefs.GetInt("task1") == 1 && PlayerPrefs.GetInt("task2") == 1)
					{
						PlayerPrefs.SetInt("mission14",1);
						PlayerPrefs.SetInt("missionnumber",15);
						PlayerPrefs.SetInt("task1",0);
						PlayerPrefs.SetInt("task2",0);
					}
				}

				if( PlayerPrefs.GetInt("missionnumber") == 15)
				{
					if(PlayerPrefs.GetInt("bowupgraded") == 1)
					{
						PlayerPrefs.SetInt("task1",1);
					}
					if(PlayerPrefs.GetInt("dogupgraded") == 1)
					{
						PlayerPrefs.SetInt("task2",1);
					}
					if(PlayerPrefs.GetInt("task1") == 1 && PlayerPrefs.GetInt("task2") == 1)
					{
						PlayerPrefs.SetInt("mission15",1);
						PlayerPrefs.SetInt("missionnumber",16);
						PlayerPrefs.SetInt("task1",0);
						PlayerPrefs.SetInt("task2",0);
					}
				}
				if( PlayerPrefs.GetInt("missionnumber") == 16)
				{
					if(PlayerPrefs.GetInt("gamecoins") > 1000 || PlayerPrefs.GetInt("gamecoins") == 1000)
					{
						PlayerPrefs.SetInt("task1",1);
					}
					// This passes at 4 or more.
					if(PlayerPrefs.GetInt("armortouchcount") > 3 || PlayerPrefs.GetInt("armortouchcount") == 4)
					{
						PlayerPrefs.SetInt("task2",1);
					}
					if(PlayerPrefs.GetInt("task1") == 1 && PlayerPrefs.GetInt("task2") == 1)
					{
						PlayerPrefs.SetInt("mission16",1);
						PlayerPrefs.SetInt("missionnumber",17);
						PlayerPrefs.SetInt("task1",0);
						PlayerPrefs.SetInt("task2",0);
					}
				}
				if( PlayerPrefs.GetInt("missionnumber") == 17)
				{
					if(PlayerPrefs.GetInt("armortouchcount") > 10 || PlayerPrefs.GetInt("armortouchcount") == 10)
					{
						PlayerPrefs.SetInt("task1",1);
					}
					if(PlayerPrefs.GetInt("skipmission") == 1)
					{
						PlayerPrefs.SetInt("task2",1);
					}
					if(PlayerPrefs.GetInt("task1") == 1 && PlayerPrefs.GetInt("task2") == 1)
					{
						PlayerPrefs.SetInt("mission17",1);
						PlayerPrefs.SetInt("missionnumber",18);
						PlayerPrefs.SetInt("task1",0);
						PlayerPrefs.SetInt("task2",0);
					}
				}
				if( PlayerPrefs.GetInt("missionnumber") == 18)
				{
					// 75kill is raised in diescript only while missionnumber is 18, so only kills
					// made during this mission count toward the 75.
					if(PlayerPrefs.GetInt("killnumber") > 50 || PlayerPrefs.GetInt("killnumber") == 50)
					{
						PlayerPrefs.SetInt("task1",1);
					}
					if(PlayerPrefs.GetInt("75kill") > 75 || PlayerPrefs.GetInt("75kill") == 75)
					{
						PlayerPrefs.SetInt("task2",1);
					}
					if(PlayerPrefs.GetInt("task1") == 1 && PlayerPrefs.GetInt("task2") == 1)
					{
						PlayerPrefs.SetInt("mission18",1);
						// At 19 no block matches, so missions changes nothing after this.
						PlayerPrefs.SetInt("missionnumber",19);
						PlayerPrefs.SetInt("task1",0);
						PlayerPrefs.SetInt("task2",0);
					}
				}
	}
	/// <summary>
	/// Each wave coroutine starts the next one once, before its loop; SetActive(true) repeated is
	/// harmless.
	/// </summary>
	IEnumerator two(float waittime){
		// Mission 16 or later also starts three, and three always starts four, so the two later
		// groups appear together.
		if(missionnum > 15)
		{
			StartCoroutine("three",0f);
		}
		while(true)
		{
			// With a 0 s wait the loop sets twos active again on each pass, so anything that hides
			// it is undone on the next pass.
			yield return new WaitForSeconds(waittime);
			twos.SetActive(true);
			
		}
	}
	IEnumerator three(float waittime){
		StartCoroutine("four",0f);
		while(true)
		{
			yield return new WaitForSeconds(waittime);
			threes.SetActive(true);
		}
	}
	IEnumerator four(float waittime){
		while(true)
		{
			yield return new WaitForSeconds(waittime);
			fours.SetActive(true);
		}
	}
}
