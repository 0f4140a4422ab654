using UnityEngine;
using Xunit;

// The engine is static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RunTests {
	public RunTests ()
	{
		// Each test starts from a reset engine and freshly registered scenes.
		PlayerLoop.Reset();
		Scenes.Register();
	}

	/// <summary>
	/// The object of the level built last with that name, shown or hidden.
	/// </summary>
	static GameObject Named (string name)
	{
		return Scenes.objects[name];
	}

	static void Frame ()
	{
		PlayerLoop.Step(Scenes.frame);
	}

	static void Click ()
	{
		// The press is read during the frame that follows it.
		PlayerLoop.Press(KeyCode.Mouse0);
		Frame();
	}

	static scoretext Arena (int mission)
	{
		// Set before the load, because the arena reads the mission while it is built: the bow from
		// 6, the waves above 10 and 15.
		PlayerPrefs.SetInt("missionnumber", mission);
		Scenes.Load("Arena");
		return scoretext.scorestext;
	}

	static void Near (Vector3 expected, Vector3 actual)
	{
		// Compared to three decimal places.
		Assert.Equal(expected.x, actual.x, 3);
		Assert.Equal(expected.y, actual.y, 3);
		Assert.Equal(expected.z, actual.z, 3);
	}

	[Fact]
	public void ThePathOfTheStartReachesMissionTwoAndEndsInTheInventoryWithoutAnException ()
	{
		Program.Main();
		Assert.Equal(0, PlayerLoop.errors);
		Assert.Equal("Inventory", Application.loadedLevelName);
		Assert.Null(UIItemSlot.carried);
		Assert.Equal(2, PlayerPrefs.GetInt("missionnumber"));
		// 500 first-launch coins less the 200 for two perks, plus the 57 the run earns.
		Assert.Equal(300 + 57, PlayerPrefs.GetInt("totalgamecoins"));
	}

	[Fact]
	public void TheFirstRunPlaysTheIntroThenShowsThePlayerWithThePerks ()
	{
		PlayerPrefs.SetInt("comingfromfirst", 1);
		PlayerPrefs.SetInt("ammoperk", 1);
		PlayerPrefs.SetInt("dogperk", 1);
		scoretext s = Arena(6);
		Assert.True(s.startcut.activeSelf);
		Assert.False(s.playr.activeSelf || s.uiro.activeSelf || s.dog.activeSelf || s.bow.activeSelf);
		// Loading the arena moves comingfromfirst from 1 to 2, so the intro plays once.
		Assert.Equal(2, Program.Pref("comingfromfirst"));
		Scenes.Run(10.3f);
		Assert.False(s.playr.activeSelf);
		Scenes.Run(0.1f);
		Assert.False(s.startcut.activeSelf);
		Assert.True(s.playr.activeSelf && s.uiro.activeSelf && s.gunperk.activeSelf && s.dog.activeSelf);
	}

	[Fact]
	public void OtherRunsShowThePlayerAtOnceAndSpendThePerks ()
	{
		PlayerPrefs.SetInt("ammoperk", 1);
		PlayerPrefs.SetInt("dogperk", 1);
		PlayerPrefs.SetInt("volume", 1);
		scoretext s = Arena(1);
		Assert.True(s.playr.activeSelf && s.uiro.activeSelf && s.gunperk.activeSelf && s.dog.activeSelf);
		Assert.False(s.startcut.activeSelf);
		Assert.Equal(0, Program.Pref("ammoperk"));
		Assert.Equal(0, Program.Pref("dogperk"));
		Assert.False(s.GetComponent<AudioSource>().enabled || s.zombiesound.GetComponent<AudioSource>().enabled || s.endcutscene.GetComponent<AudioSource>().enabled);
	}

	[Fact]
	public void ThePerkDogLeavesAfterThirtySecondsAheadOrBehind ()
	{
		PlayerPrefs.SetInt("dogperk", 1);
		scoretext s = Arena(1);
		Scenes.Run(29.9f);
		Assert.True(s.dog.activeSelf);
		Assert.True(s.dog.transform.position.z > 0);
		Scenes.Run(0.2f);
		Assert.False(s.dog.activeSelf);
		// The load spent the perk, so it is set again for the second half.
		PlayerPrefs.SetInt("dogperk", 1);
		s = Arena(1);
		Scenes.Run(29.9f);
		dogmotionscript.dogmo.dogen = true;
		// The second half puts the dog behind the player, to show it still leaves there.
		s.dog.transform.position = new Vector3(1, 0, -10);
		Scenes.Run(0.2f);
		Assert.False(s.dog.activeSelf);
		Assert.Equal(0, PlayerLoop.errors);
	}

	[Fact]
	public void BowAndArrowShowFromMissionSixOnly ()
	{
		scoretext s = Arena(5);
		Assert.False(s.bow.activeSelf || s.arrow.activeSelf);
		s = Arena(6);
		Assert.True(s.bow.activeSelf && s.arrow.activeSelf);
	}

	[Fact]
	public void TheDigitsMakeTheDistanceAndFillTheLabelsWithTheirCarries ()
	{
		scoretext s = Arena(1);
		s.tensbool = true;
		s.hundsscore = 8;
		s.tensscore = 9;
		s.ones = 7;
		Frame();
		// The digits 8, 9 and 7 read as 897.
		Assert.Equal("897", s.runint);
		Assert.Equal("9", s.tens.text);
		// A tens of 10 carries: 897 becomes 907 with the tens back at 0.
		s.tensscore = 10;
		Frame();
		Assert.Equal("907", s.runint);
		// A carry through the hundreds reaches the thousands: 907 becomes 1007.
		s.tensscore = 10;
		Frame();
		Assert.Equal("1007", s.runint);
		Assert.True(s.thous.enabled && s.hunds.enabled && s.tens.enabled);
		Assert.Equal("1", s.thous.text);
		Assert.Equal("0", s.tens.text);
		s.hundsscore = 3;
		// A zero thousands digit is dropped: 307, not 0307.
		s.thousscore = 0;
		Frame();
		Assert.Equal("307", s.runint);
		s.activ = true;
		s.current = 12;
		Frame();
		Assert.True(s.bullets.enabled);
		Assert.Equal("12", s.bullets.text);
		// An empty magazine hides the bullet label.
		s.current = 0;
		Frame();
		Assert.False(s.bullets.enabled);
	}

	[Fact]
	public void DeathSavesTheRunOnceThenTheCutsceneLoadsTheEndScreen ()
	{
		PlayerPrefs.SetInt("totalscore", 1000);
		PlayerPrefs.SetInt("totalgamecoins", 500);
		scoretext s = Arena(1);
		s.hundsscore = 3;
		s.tensscore = 4;
		s.ones = 5;
		HealthController.healthcontroller.CurrentHP = 0;
		// Death is saved after two frames: score 345, totalscore 1000 + 345, 37 coins earned on
		// top of 500.
		Frame();
		Frame();
		Assert.Equal(345, Program.Pref("score"));
		Assert.Equal(1345, Program.Pref("totalscore"));
		Assert.Equal(37, Program.Pref("gamecoins"));
		Assert.Equal(537, Program.Pref("totalgamecoins"));
		// The cutscene shows sprite1 by 0.14 s, sprite2 by 0.86 s, sprites 3 to 5 by 1.36 s and
		// loads the end screen by 3.46 s.
		Scenes.Run(0.14f);
		Assert.True(s.endcutscene.activeSelf && s.sprite1.activeSelf);
		Assert.False(s.playr.activeSelf || s.uiro.activeSelf || s.sprite2.activeSelf);
		Scenes.Run(0.72f);
		Assert.True(s.sprite2.activeSelf);
		Assert.False(s.sprite3.activeSelf);
		Scenes.Run(0.5f);
		Assert.True(s.sprite3.activeSelf && s.sprite4.activeSelf && s.sprite5.activeSelf);
		Assert.Equal("Arena", Application.loadedLevelName);
		Scenes.Run(2.1f);
		Assert.Equal("gameendscene", Application.loadedLevelName);
		// The run is added to the totals once, though frames kept running after death.
		Assert.Equal(1345, Program.Pref("totalscore"));
	}

	[Fact]
	public void MissionElevenAddsTheRunsDistanceToThe3000RunOnce ()
	{
		PlayerPrefs.SetInt("3000run", 100);
		scoretext s = Arena(11);
		s.hundsscore = 3;
		s.tensscore = 4;
		s.ones = 5;
		Frame();
		Frame();
		// Before death the distance is not added.
		Assert.Equal(100, Program.Pref("3000run"));
		HealthController.healthcontroller.CurrentHP = 0;
		Frame();
		Frame();
		// Death adds the 345 m to the 100 already run: 445.
		Assert.Equal(445, Program.Pref("3000run"));
	}

	[Fact]
	public void AMissionOfTheRunAdvancesWithBothTasksAndResetsThem ()
	{
		PlayerPrefs.SetInt("ammoperk", 1);
		PlayerPrefs.SetInt("comingfromfirst", 1);
		scoretext s = Arena(1);
		// The ammo perk on a first run marks task2 done at load.
		Assert.Equal(1, Program.Pref("task2"));
		s.hundsscore = 5;
		s.ones = 1;
		// 501 m completes mission 1 and moves on to mission 2.
		Frame();
		Frame();
		Assert.Equal(1, Program.Pref("mission1"));
		Assert.Equal(2, Program.Pref("missionnumber"));
		PlayerPrefs.SetInt("gamecoins", 500);
		// On mission 2, 500 earned coins complete task1 and two kills task2; with both done the
		// mission becomes 3 and both tasks reset.
		Frame();
		Assert.Equal(1, Program.Pref("task1"));
		Assert.Equal(2, Program.Pref("missionnumber"));
		PlayerPrefs.SetInt("killnumber", 2);
		Frame();
		Assert.Equal(3, Program.Pref("missionnumber"));
		Assert.Equal(0, Program.Pref("task1"));
		Assert.Equal(0, Program.Pref("task2"));
	}

	[Fact]
	public void EnemyWavesJoinAboveMissionTenAndFifteen ()
	{
		Arena(10);
		Scenes.Run(0.1f);
		Assert.False(Named("two").activeSelf || Named("three").activeSelf || Named("four").activeSelf);
		Arena(11);
		Scenes.Run(0.1f);
		Assert.True(Named("two").activeSelf);
		Assert.False(Named("three").activeSelf || Named("four").activeSelf);
		Arena(16);
		Scenes.Run(0.1f);
		Assert.True(Named("two").activeSelf && Named("three").activeSelf && Named("four").activeSelf);
		// The coroutine count holding steady over a second shows the waves start no more of them.
		int running = PlayerLoop.coroutines;
		Scenes.Run(1);
		Assert.Equal(running, PlayerLoop.coroutines);
	}

	[Fact]
	public void ZombiesWalkAttackAndKillThePlayerAndGoBackOncePast ()
	{
		Arena(1);
		PlayerPrefs.SetInt("killnumber", 3);
		GameObject zombie = Named("zombie");
		Frame();
		// A zombie walks 0.02 forward per frame from z 20.
		Near(new Vector3(0, 0, 20 - 0.02f), zombie.transform.position);
		Near(new Vector3(2, 0, 15), Named("One").transform.position);
		Assert.Equal("Walk_5", zombie.GetComponent<Animator>().state);
		Scenes.Touch(zombie, Named("Player"));
		Frame();
		Assert.Equal("Attack_1", zombie.GetComponent<Animator>().state);
		Assert.Equal(0, HealthController.healthcontroller.CurrentHP);
		// Death adds the 3 kills of the run to totalkill.
		Assert.Equal(3, Program.Pref("totalkill"));
		// A zombie past the player goes back to zombieplace and walks again on the next frame.
		zombie.transform.position = new Vector3(0, 0, -1);
		Frame();
		Near(Named("zombieplace").transform.position, zombie.transform.position);
		Frame();
		Assert.Equal("Walk_5", zombie.GetComponent<Animator>().state);
	}

	[Fact]
	public void ADeadZombieSparesThePlayerAndKillsAgainOnceBack ()
	{
		Arena(1);
		GameObject tracer = (GameObject)Object.Instantiate(Named("Tracer"), Vector3.zero, Quaternion.identity);
		// One is killed by the tracer, so its touch spares the player.
		Scenes.Touch(tracer, Named("One"));
		Scenes.Touch(Named("One"), Named("Player"));
		Click();
		Scenes.Touch(Named("chainsaw"), Named("zombie"));
		Scenes.Touch(Named("zombie"), Named("Player"));
		Assert.Equal(100, HealthController.healthcontroller.CurrentHP);
		// After 3.5 s the zombie killed by the saw is back, and its touch kills.
		Scenes.Run(3.5f);
		Scenes.Touch(Named("zombie"), Named("Player"));
		Assert.Equal(0, HealthController.healthcontroller.CurrentHP);
	}

	[Fact]
	public void AChainsawSwingKillsOneZombieWhichComesBackAtItsPlace ()
	{
		Arena(1);
		GameObject zombie = Named("zombie");
		Click();
		Scenes.Touch(Named("chainsaw"), zombie);
		// One swing kills one zombie; the second touch in the same swing does not.
		Scenes.Touch(Named("chainsaw"), Named("One"));
		Assert.Equal(1, Program.Pref("killnumber"));
		Assert.Equal("Getting_Hypershot", zombie.GetComponent<Animator>().state);
		Assert.Equal(5, zombie.GetComponentInChildren<ParticleSystem>().emitted);
		Assert.NotEqual("Getting_Hypershot", Named("One").GetComponent<Animator>().state);
		// The dead zombie hides between 0.38 and 0.44 s and returns between 3.34 and 3.54 s.
		Scenes.Run(0.38f);
		Assert.True(zombie.activeSelf);
		Scenes.Run(0.06f);
		Assert.False(zombie.activeSelf);
		Scenes.Run(2.9f);
		Assert.False(zombie.activeSelf);
		Scenes.Run(0.2f);
		Assert.True(zombie.activeSelf);
		Near(Named("zombieplace").transform.position, zombie.transform.position);
	}

	[Fact]
	public void ArrowAndTracerKillsCountAnd75KillOnlyInMissionEighteen ()
	{
		Arena(18);
		Click();
		Scenes.Touch(Named("arrow"), Named("zombie"));
		Assert.Equal(1, Program.Pref("bowkill"));
		Assert.Equal(1, Program.Pref("75kill"));
		Assert.Equal(1, Program.Pref("killnumber"));
		Assert.Equal("Getting_Hypershot", Named("zombie").GetComponent<Animator>().state);
		// Prefs carry over from mission 18, so 75kill staying at 1 shows mission 17 does not count
		// it, and killnumber back at 1 shows the load restarts it.
		Arena(17);
		GameObject tracer = (GameObject)Object.Instantiate(Named("Tracer"), Vector3.zero, Quaternion.identity);
		Scenes.Touch(tracer, Named("One"));
		Assert.Equal(1, Program.Pref("onegun"));
		Assert.Equal(1, Program.Pref("killnumber"));
		Assert.Equal(1, Program.Pref("75kill"));
		// == rather than Assert.Null, because the tracer is destroyed on the hit.
		Assert.True(tracer == null);
		Assert.Equal("Getting_Hypershot", Named("One").GetComponent<Animator>().state);
	}

	[Fact]
	public void TheDogKnocksAZombieDownUncounted ()
	{
		PlayerPrefs.SetInt("dogperk", 1);
		Arena(1);
		GameObject zombie = Named("zombie");
		Scenes.Touch(Named("dog"), zombie);
		Assert.Equal("Falling_Back", zombie.GetComponent<Animator>().state);
		Assert.Equal("jump", Named("dog").GetComponent<Animator>().state);
		Scenes.Run(0.6f);
		Assert.False(zombie.activeSelf);
		// A zombie knocked down by the dog is not counted as a kill.
		Assert.Equal(0, Program.Pref("killnumber"));
		Scenes.Run(3);
		Assert.True(zombie.activeSelf);
	}

	[Fact]
	public void TheChainsawSwingsFourTimesAndResetsItsPose ()
	{
		Arena(4);
		// The chainsaw shows from mission 5 only.
		Assert.False(Named("chainsawlabel").activeSelf);
		Arena(5);
		GameObject saw = Named("chainsaw");
		Assert.True(saw.activeSelf && Named("chainsawlabel").activeSelf);
		Click();
		Assert.Equal("chainsaw", saw.GetComponent<Animator>().state);
		Assert.True(chainsawscript.chainsawsscript.chainhit);
		Assert.Equal(3, chainsawscript.chainsawsscript.chainsawcount);
		// The swing pose resets between 0.18 and 0.24 s after the click.
		Scenes.Run(0.18f);
		Assert.Equal("chainsaw", saw.GetComponent<Animator>().state);
		Scenes.Run(0.06f);
		Assert.Null(saw.GetComponent<Animator>().state);
		Assert.Equal("3", Named("chainsawlabel").GetComponent<UILabel>().text);
		// Three more swings use up the four; the next frame hides the saw and its label.
		for (int i = 0; i < 3; i++) Click();
		Frame();
		Assert.False(saw.activeSelf || Named("chainsawlabel").activeSelf);
		PlayerPrefs.SetInt("volume", 1);
		Arena(5);
		Click();
		Assert.False(Named("chainsaw").GetComponent<AudioSource>().enabled);
	}

	[Fact]
	public void TheBowShootsOneArrowAtATimeElevenTimes ()
	{
		Arena(6);
		GameObject arrow = Named("arrow");
		arrowscript bow = arrow.GetComponent<arrowscript>();
		Vector3 dummy = Named("Arrowdummy").transform.position;
		Click();
		// A second click during a flight does not shoot another arrow.
		Click();
		Assert.Equal(1, bow.arrowcount);
		Near(dummy + new Vector3(0, 0, 1), arrow.transform.position);
		// The arrow is back at the dummy 0.5 s after the shot.
		Scenes.Run(0.5f);
		Near(dummy, arrow.transform.position);
		Click();
		Scenes.Run(0.1f);
		Near(dummy + new Vector3(0, 0, 3), arrow.transform.position);
		Scenes.Run(0.5f);
		for (int i = 2; i < 11; i++)
		{
			Scenes.Run(1);
			Click();
		}
		Assert.Equal(11, bow.arrowcount);
		Frame();
		Assert.False(arrow.activeSelf || Named("bow").activeSelf);
		Arena(6);
		// Setting ok alone also hides the bow and the arrow.
		Named("arrow").GetComponent<arrowscript>().ok = true;
		Frame();
		Assert.False(Named("arrow").activeSelf || Named("bow").activeSelf);
	}

	[Fact]
	public void AWeaponPickupBehindThePlayerMovesAheadWithANewGun ()
	{
		Arena(1);
		GameObject armor = Named("armor");
		Assert.Equal(1, ShownGuns());
		// A player at z 16 is past the pickup, which moves ahead to z 40 with another gun, still
		// one shown.
		Named("Player").transform.position = new Vector3(0, 0, 16);
		Frame();
		Near(new Vector3(0, -0.3f, 40), armor.transform.position);
		Assert.Equal(1, ShownGuns());
	}

	static int ShownGuns ()
	{
		int shown = 0;
		foreach (GameObject gun in Named("armor").GetComponent<armorinstantiatescript>().guns)
		{
			if (gun.activeSelf) shown++;
		}
		return shown;
	}

	[Fact]
	public void TheDogFollowsThePlayerPausesOnABiteAndFreezes ()
	{
		PlayerPrefs.SetInt("dogperk", 1);
		Arena(1);
		GameObject dog = Named("dog");
		// A dog far behind runs 0.2 in x and 1 in z per frame; one close by moves 0.1 in z.
		dog.transform.position = new Vector3(-5, 0, -3);
		Frame();
		Near(new Vector3(-4.8f, 0, -2), dog.transform.position);
		Assert.Equal("run", dog.GetComponent<Animator>().state);
		dog.transform.position = new Vector3(0, 0, 1);
		Frame();
		Near(new Vector3(0, 0, 1.1f), dog.transform.position);
		Scenes.Touch(dog, Named("zombie"));
		// A bite holds the dog still between 0.9 and 1.1 s.
		Scenes.Run(0.9f);
		Near(new Vector3(0, 0, 1.1f), dog.transform.position);
		Scenes.Run(0.2f);
		Assert.True(dog.transform.position.z > 1.1f);
		// dogen freezes the dog until the dog trigger touches the player, which moves it 3 ahead.
		dogmotionscript.dogmo.dogen = true;
		Vector3 frozen = dog.transform.position;
		Frame();
		Near(frozen, dog.transform.position);
		Scenes.Touch(Named("dogtrigger"), Named("Player"));
		Near(frozen + new Vector3(0, 0, 3), dog.transform.position);
	}

	[Fact]
	public void TheLevelRecyclesCableAndGrassAndSpawnsFire ()
	{
		Arena(1);
		Named("Player").transform.position = new Vector3(0, 0, 9);
		Frame();
		// A player at z 9 sends the cable ahead to z 60.
		Near(new Vector3(0, 3, 60), Named("cable").transform.position);
		Named("grass").transform.position = new Vector3(1, 0, 30);
		Scenes.Touch(Named("grass"), Named("Player"));
		Near(new Vector3(1, -3.2f, 70), Named("grass2").transform.position);
		// The first fire spawns between 9.8 and 10 s.
		Scenes.Run(9.8f);
		Assert.Null(GameObject.Find("Fire(Clone)"));
		Scenes.Run(0.2f);
		Assert.NotNull(GameObject.Find("Fire(Clone)"));
		Scenes.Run(45);
		int fires = 0;
		for (GameObject fire = GameObject.Find("Fire(Clone)"); fire != null; fire = GameObject.Find("Fire(Clone)"))
		{
			// Each found fire is renamed so Find returns the next one.
			fire.name = "counted";
			fires++;
		}
		Assert.Equal(4, fires);
		Assert.NotNull(Named("ground").GetComponent<terrainmovescript>());
		Assert.NotNull(Named("bow").GetComponent<bowgunscript>());
		Assert.Equal(0, PlayerLoop.errors);
	}

	[Fact]
	public void BreathingPlaysOneTwoThreeTenSecondsApartUnlessMuted ()
	{
		Arena(1);
		AudioSource zone = Named("zone").GetComponent<AudioSource>();
		breathaudioscript breath = Named("breath").GetComponent<breathaudioscript>();
		// No breath plays in the first 9.9 s; after that clips cycle one, two, three, one, 10 s
		// apart, at volume 0.5.
		Scenes.Run(9.9f);
		Assert.Null(zone.lastClip);
		AudioClip[] clips = { breath.one, breath.two, breath.three, breath.one };
		foreach (AudioClip clip in clips)
		{
			Scenes.Run(10);
			Assert.Same(clip, zone.lastClip);
		}
		Assert.Equal(0.5f, zone.lastVolume);
		PlayerPrefs.SetInt("volume", 1);
		Arena(1);
		// Volume 1 hides all three breath zones.
		Assert.False(Named("zone").activeSelf || Named("ztwo").activeSelf || Named("zthree").activeSelf);
	}

	[Fact]
	public void FpsReadoutDrawsTheSmoothedFrameTime ()
	{
		Arena(1);
		Scenes.Run(4);
		// After 4 s of even frames the smoothed time equals one frame: 20.0 ms, 50 fps.
		Assert.Contains("20.0 ms (50 fps)", GUI.labels);
	}

	[Fact]
	public void TheBillboardFacesAlongTheCameraView ()
	{
		Arena(1);
		Transform cam = Camera.main.transform;
		// The camera looks along +x, so the board's forward points along -x with up unchanged.
		cam.LookAt(cam.position + Vector3.right, Vector3.up);
		Transform board = Named("billboard").transform;
		Frame();
		Near(Vector3.left, board.rotation * Vector3.forward);
		Near(Vector3.up, board.rotation * Vector3.up);
		Billboard billboard = board.GetComponent<Billboard>();
		// Reversed and on the left axis, forward turns to +x and up to +z.
		billboard.reverseFace = true;
		billboard.axis = Billboard.Axis.left;
		Frame();
		Near(Vector3.right, board.rotation * Vector3.forward);
		Near(Vector3.forward, board.rotation * Vector3.up);
	}

	[Fact]
	public void TheEndScreenShowsTheRunThenItsCoinsAndNextLeadsToTheMissions ()
	{
		PlayerPrefs.SetInt("score", 345);
		PlayerPrefs.SetInt("gamecoins", 37);
		PlayerPrefs.SetInt("totalgamecoins", 537);
		Scenes.Load("gameendscene");
		gameendscript end = Named("gameend").GetComponent<gameendscript>();
		// The distance label has two spaces before the M.
		Assert.Equal("345  M", end.dist.text);
		Assert.Equal("37", end.money.text);
		Assert.False(end.dummymoney.activeSelf || end.next.activeSelf);
		Scenes.Run(0.28f);
		Assert.False(end.dummymoney.activeSelf);
		Scenes.Run(0.04f);
		Assert.True(end.dummymoney.activeSelf);
		Assert.Equal("37", end.dummymoney.GetComponent<UILabel>().text);
		Scenes.Run(0.38f);
		Assert.False(end.next.activeSelf);
		Scenes.Run(0.04f);
		Assert.True(end.next.activeSelf);
		Assert.False(end.dummymoney.activeSelf);
		Assert.Equal("537", end.cash.text);
		end.nexts();
		Frame();
		Assert.Equal("MainMenu", Application.loadedLevelName);
		// Next stores menunum 3 and from 1, which opens the menu on the missions panel.
		Assert.Equal(3, Program.Pref("menunum"));
		Assert.Equal(1, Program.Pref("from"));
	}
}
