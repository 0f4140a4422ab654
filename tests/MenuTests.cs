using UnityEngine;
using Xunit;

public class MenuTests {
	mainmenuscript m;

	public MenuTests ()
	{
		PlayerLoop.Reset();
		Scenes.Register();
	}

	void Launch ()
	{
		Scenes.Load("MainMenu");
		m = Scenes.objects["mainmenu"].GetComponent<mainmenuscript>();
	}

	static void Frame ()
	{
		PlayerLoop.Step(Scenes.frame);
	}

	static int Coins ()
	{
		return PlayerPrefs.GetInt("totalgamecoins");
	}

	[Fact]
	public void FirstLaunchGrantsCoinsAndOpensTheMenuWithTheTotals ()
	{
		// These totals are read back into the menu's distance and kill labels.
		PlayerPrefs.SetInt("totalscore", 340);
		PlayerPrefs.SetInt("totalkill", 7);
		Launch();
		// A first launch grants 500 coins and sets comingfromfirst to 1.
		Assert.Equal(500, Coins());
		Assert.Equal(1, PlayerPrefs.GetInt("comingfromfirst"));
		Assert.Equal("menu", Program.Panel(m));
		Assert.Equal("340", m.run.text);
		Assert.Equal("7", m.kill.text);
	}

	[Fact]
	public void TheCoinsAndTheIntroAreGrantedOnlyOnTheFirstLaunch ()
	{
		Launch();
		PlayerPrefs.SetInt("totalgamecoins", 120);
		// comingfromfirst at 2 marks a later launch, which grants nothing.
		PlayerPrefs.SetInt("comingfromfirst", 2);
		Launch();
		Assert.Equal(120, Coins());
		Assert.Equal(2, PlayerPrefs.GetInt("comingfromfirst"));
	}

	[Fact]
	public void EachScreenButtonShowsItsPanelWithTheCoins ()
	{
		Launch();
		// The two arrays pair up: the i-th button opens the i-th panel, so they must keep the same
		// length and order.
		string[] buttons = { "menuplay", "stageplaynow", "missionsnext", "missionsstages", "weapons", "weapondone", "stageback" };
		string[] panels = { "stages", "missions", "perks", "stages", "armor", "stages", "menu" };
		for (int i = 0; i < buttons.Length; i++)
		{
			typeof(mainmenuscript).GetMethod(buttons[i]).Invoke(m, null);
			Frame();
			Assert.Equal(panels[i], Program.Panel(m));
			// The money label is not read after the last button, stageback.
			if (i < buttons.Length - 1) Assert.Equal("500", Program.Text("money"));
		}
		// Loading the end screen from the missions panel stores menunum as 1.
		m.missionsnext();
		Application.LoadLevel("gameendscene");
		Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("menunum"));
	}

	[Fact]
	public void AReturnFromTheEndScreenOpensOnTheMissions ()
	{
		PlayerPrefs.SetInt("missionnumber", 4);
		Scenes.Load("gameendscene");
		Scenes.objects["gameend"].GetComponent<gameendscript>().nexts();
		Frame();
		Frame();
		m = Scenes.objects["mainmenu"].GetComponent<mainmenuscript>();
		Assert.Equal("missions", Program.Panel(m));
		Assert.Equal("4", m.missionint.text);
		Assert.True(m.missionsnum[3].activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("from"));
	}

	[Fact]
	public void SettingsFlipTheIconsThePrefsAndTheMusic ()
	{
		PlayerPrefs.SetInt("volume", 1);
		Launch();
		m.menusetting();
		Assert.True(m.settings.activeSelf);
		Assert.True(m.volumedeselect.activeSelf);
		Assert.True(m.musicselect.activeSelf);
		m.volume();
		m.music();
		Frame();
		Assert.True(m.volumeselect.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("volume"));
		Assert.True(m.musicdeselect.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		Assert.False(m.soundcam.GetComponent<AudioSource>().enabled);
		m.music();
		Frame();
		Assert.True(m.soundcam.GetComponent<AudioSource>().enabled);
		m.ok();
		Assert.False(m.settings.activeSelf);
	}

	[Fact]
	public void BothSkipsBoughtPayTheRewardOnceAndShowTheNextMission ()
	{
		Launch();
		m.stageplaynow();
		Frame();
		Assert.Equal("1", m.missionint.text);
		Assert.True(m.missionsnum[0].activeSelf);
		m.skip1code();
		// On mission 1 the first skip costs 100.
		Assert.Equal(500 - 100, Coins());
		Frame();
		Assert.True(m.done1.activeSelf);
		Assert.False(m.done2.activeSelf);
		Assert.False(GameObject.Find("skip1").GetComponent<UISprite>().enabled);
		m.skip2code();
		Frame();
		// Two frames pass before the reward and the next mission show.
		Frame();
		// 500 less skips of 100 and 150, plus the reward of 250 once, leaves 500.
		Assert.Equal(500 - 100 - 150 + 250, Coins());
		Assert.Equal(2, PlayerPrefs.GetInt("missionnumber"));
		Assert.Equal("2", m.missionint.text);
		Assert.False(m.missionsnum[0].activeSelf);
		Assert.True(m.missionsnum[1].activeSelf);
		Assert.False(m.done1.activeSelf);
		Assert.True(GameObject.Find("skip1").GetComponent<UISprite>().enabled);
	}

	[Fact]
	public void ASkipIsBoughtWithCoinsUpToItsPriceOnly ()
	{
		Launch();
		m.stageplaynow();
		Frame();
		// 99 coins is one short of the 100 price, so nothing is bought or charged.
		PlayerPrefs.SetInt("totalgamecoins", 99);
		m.skip1code();
		Assert.Equal(0, PlayerPrefs.GetInt("task1"));
		Assert.Equal(99, Coins());
		// Exactly the price is enough: 150 buys the second skip and leaves 0.
		PlayerPrefs.SetInt("totalgamecoins", 150);
		m.skip2code();
		Assert.Equal(1, PlayerPrefs.GetInt("task2"));
		Assert.Equal(0, Coins());
	}

	[Fact]
	public void PlayNowFromALaterMissionShowsItsPanelAndSkipPrices ()
	{
		PlayerPrefs.SetInt("missionnumber", 3);
		Launch();
		m.menuplay();
		Frame();
		// Reached through SendMessage, as NGUI calls it; the error count shows the handler does
		// not throw.
		m.gameObject.SendMessage("stageplaynow", null);
		Frame();
		Assert.Equal(0, PlayerLoop.errors);
		Assert.Equal("missions", Program.Panel(m));
		Assert.True(m.missionsnum[2].activeSelf);
		// On mission 3 the first skip costs 300.
		Assert.Equal("300", Program.Text("skipmoney1"));
		m.skip1code();
		Assert.Equal(500 - 300, Coins());
	}

	[Fact]
	public void WeaponAndDogButtonsSelectOneAndShowItsKit ()
	{
		Launch();
		m.weapons();
		foreach (string kind in new[] { "gun", "dog" })
		{
			for (int i = 1; i <= 4; i++)
			{
				// The handler and field names are built from strings, so renaming a gun or dog
				// member breaks this by reflection.
				typeof(mainmenuscript).GetMethod(kind + i).Invoke(m, null);
				for (int j = 1; j <= 4; j++)
				{
					Assert.Equal(i == j, Field(kind + j + "select").activeSelf);
					Assert.Equal(i != j, Field(kind + j + "deselect").activeSelf);
					Assert.Equal(i == j, Field((kind == "gun" ? "weapon" : "dog") + j + "kit").activeSelf);
				}
			}
		}
		// A second press of the selected dog shows its deselect icon but keeps its kit shown.
		m.dog4();
		Assert.True(m.dog4deselect.activeSelf);
		Assert.True(m.dog4kit.activeSelf);
		m.dogsshow();
		Assert.True(m.dogshow.activeSelf);
		Assert.False(m.weaponshow.activeSelf);
		m.weaponsshow();
		Assert.True(m.weaponshow.activeSelf);
	}

	GameObject Field (string name)
	{
		return (GameObject)typeof(mainmenuscript).GetField(name).GetValue(m);
	}

	[Fact]
	public void PerksAddToThePriceAndPlayChargesItAndLoadsTheArena ()
	{
		PlayerPrefs.SetInt("volume", 1);
		Launch();
		m.perk1();
		m.perk4();
		m.perk2();
		// Three perks at 100 each make 300; a second press of perk2 takes it off again, leaving
		// 200.
		Assert.Equal("300", m.perkamount.text);
		Assert.Equal(3, PlayerPrefs.GetInt("totalperks"));
		m.perk2();
		Assert.Equal("200", m.perkamount.text);
		Assert.Equal(2, PlayerPrefs.GetInt("totalperks"));
		Assert.Equal(1, PlayerPrefs.GetInt("ammoperk"));
		Assert.Equal(1, PlayerPrefs.GetInt("dogperk"));
		m.perkplay();
		// Volume 1 mutes the play sound.
		Assert.False(m.playsound.GetComponent<AudioSource>().enabled);
		Frame();
		Assert.Equal("Arena", Application.loadedLevelName);
		// 500 coins less the 200 price.
		Assert.Equal(300, Coins());
		Assert.Equal(1, PlayerPrefs.GetInt("weaponboost"));
		Assert.Equal(0, PlayerPrefs.GetInt("ammoboost"));
		Assert.Equal(1, PlayerPrefs.GetInt("compboost"));
	}

	[Fact]
	public void PlayWithFewerCoinsThanThePriceShowsNotEnoughCash ()
	{
		Launch();
		PlayerPrefs.SetInt("totalgamecoins", 199);
		m.perk1();
		m.perk3();
		m.perkplay();
		Frame();
		// 199 coins is one short of the 200 price, so play stays in the menu and charges nothing.
		Assert.True(m.enoughcash.activeSelf);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(199, Coins());
		PlayerPrefs.SetInt("totalgamecoins", 0);
		// Pressing perk1 and perk3 again takes both off, so the price is 0 and play goes ahead
		// with no coins.
		m.perk1();
		m.perk3();
		m.perkplay();
		Frame();
		Assert.Equal("Arena", Application.loadedLevelName);
		Assert.Equal(0, Coins());
	}

	[Fact]
	public void ExitSavesTheMenuAndQuitsAndMoreGamesOpensTheStore ()
	{
		Launch();
		m.menuplay();
		m.exit();
		Assert.Equal(1, PlayerPrefs.GetInt("menunum"));
		Assert.Equal(1, PlayerPrefs.GetInt("comingfromfirst"));
		Assert.True(Application.quitRequested);
		m.menumg();
		Assert.StartsWith("https://play.google.com/store/", Application.openedURL);
	}
}
