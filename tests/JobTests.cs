/*
 * Drives the game through Program.Command as a player would and checks the scene, launch's fields
 * and the printed text. Start resets the static state that outlives a test and runs one frame;
 * Playing takes a returning player into play, and Play clears the captured output before each
 * batch. Waits run frames of 0.02 s unless a test changes frameTime. The gameState values seen
 * here are 0 splash, 1 start screen, 2 play, 3 end of round, 4 daylight, 5 game over, 6 menu, 7
 * help and 8 EULA.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

//the engine stand-in is one static world
[assembly: CollectionBehavior(DisableTestParallelization = true)]

//the jobs of the game, each played on the example's scene with its typed commands
public class JobTests
{
	/// <summary>
	/// Console output lands here from Start on; xUnit makes a new instance for each test, so the
	/// captures of different tests don't mix.
	/// </summary>
	private readonly StringWriter output = new StringWriter();

	//a new game from cleared prefs; a returning player has the version and sound on stored
	private launch Start(bool returning, Action<launch> tweak = null)
	{
		// Deleting the temp prefs file makes the first-run and returning paths depend on the flag
		// alone.
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "night-survival-test-prefs.txt");
		PlayerPrefs.DeleteAll();
		if (returning)
		{
			PlayerPrefs.SetString("Version", "1.0");
			PlayerPrefs.SetInt("SoundSetting", 1);
		}
		// These values survive level loads and earlier tests; the pointer at the screen centre
		// (240, 400) gives no drag.
		launch.round = 0;
		Engine.quit = false;
		Input.held.Clear();
		Input.mousePosition = new Vector3(Screen.width / 2, Screen.height / 2, 0);
		// The tweak runs inside the builder, so it changes the fresh launch before Awake and
		// Start, and again on every reload.
		Engine.builders["Game"] = () =>
		{
			Program.BuildGame();
			tweak?.Invoke(Program.Vars());
		};
		Console.SetOut(output);
		Application.LoadLevel("Game");
		// This one frame loads the level and sends Awake, Start and the first Update.
		Engine.Frame();
		return Program.Vars();
	}

	//a returning player, from the start screen into play
	private launch Playing(Action<launch> tweak = null)
	{
		Start(true, tweak);
		// 3.1 s ends the splash, and InvokeMainCam leaves the start screen for play.
		Play("wait 3.1", "click InvokeMainCam");
		return Program.Vars();
	}

	//what the typed commands printed
	private string Play(params string[] commands)
	{
		output.GetStringBuilder().Clear();
		foreach (string command in commands)
			Program.Command(command);
		return output.ToString();
	}

	/// <summary>
	/// Templates made by Engine.Prefab are not in the scene, so only live objects, named "(Clone)"
	/// once instantiated, are counted.
	/// </summary>
	private static GameObject[] Named(string name) => Engine.scene.Where(go => go.name == name).ToArray();

	private static bool On(string name) => GameObject.Find(name).GetComponent<Behaviour>().enabled;

	private static Transform Hero => GameObject.FindWithTag("Player").transform;

	[Fact]
	public void FirstRunShowsTheEulaThenHelpThenTheStartScreen()
	{
		launch vars = Start(false);
		Play("wait 0.02", "click DeclineEULA");
		// Declining leaves the EULA up and the game running; the version is already stored by the
		// first frames.
		Assert.Equal(8, vars.gameState);
		Assert.False(Engine.quit);
		Assert.True(On("CamEULA") && On("CanvasEULA"));
		Assert.Equal("1.0", PlayerPrefs.GetString("Version"));
		Play("click AcceptEULA");
		Assert.Single(Named("MusicIntro(Clone)"));
		Assert.Equal(7, vars.gameState);
		Play("click CallAppHelpResume", "wait 0.02");
		Assert.Equal(0, vars.gameState);
		// From help's resume the splash reaches the start screen within 1.1 s.
		Play("wait 1.1");
		Assert.Equal(1, vars.gameState);
	}

	[Fact]
	public void ReturningPlayerSeesTheSplashThenTheStartScreen()
	{
		launch vars = Start(true);
		// The splash ends between 2.9 and 3.1 s after the first frame.
		Play("wait 2.9");
		Assert.Equal(0, vars.gameState);
		Assert.True(On("CamPRILEDEX"));
		Assert.Single(Named("MusicIntro(Clone)"));
		Assert.Equal("Version: 1.0", vars.versionGUI.text);
		Play("wait 0.2");
		Assert.Equal(1, vars.gameState);
		Assert.True(On("CamStartSS") && On("CanvasStartScreen"));
	}

	[Fact]
	public void PlayRunsTheClockAndTheScore()
	{
		launch vars = Playing();
		Play("wait 0.02");
		// The clock is read one frame in; 1 s more is 50 frames, which give about 100 points and
		// 60 game seconds at timeSpeed 60, and the text shows baseTime + timecount as hh:mm:ss.
		float clock = vars.timecount;
		Play("wait 1");
		Assert.Equal(2, vars.gameState);
		Assert.InRange(launch.scoreCount, 98, 104);
		Assert.Equal("Score: " + launch.scoreCount, vars.scoreGUI.text);
		Assert.Equal(60, vars.timecount - clock, 1);
		Assert.Equal("Time: " + TimeSpan.FromSeconds((int)(vars.baseTime + vars.timecount)).ToString(@"hh\:mm\:ss"), vars.timeGUI.text);
		//at 200 frames a second the score rises as fast
		int score = launch.scoreCount;
		// At 0.005 s a frame, "wait 1" runs 200 frames; the finally block restores the rate
		// because Engine is shared with later tests.
		Engine.frameTime = 0.005f;
		try
		{
			Play("wait 1");
		}
		finally
		{
			Engine.frameTime = 0.02f;
		}
		Assert.InRange(launch.scoreCount - score, 99, 101);
	}

	[Fact]
	public void HeroMovesAlongTheDragVectorAndSpendsStamina()
	{
		launch vars = Playing();
		Animator anim = Hero.GetComponent<Animator>();
		//the pointer 60 px right of the centre drags the hero left at walking speed, turned to face that way
		Play("wait 3", "mouse 300 400", "hold Fire1", "wait 1");
		// At walk speed 3 for 1 s, x is near -3 and y stays at the start's -18, with a heading
		// near 90 degrees, Move 1 and 5 stamina spent at walkStaCost 5.
		Assert.InRange(Hero.position.x, -3.2f, -2.8f);
		Assert.InRange(Hero.position.y, -18.1f, -17.9f);
		Assert.InRange(Hero.rotation.eulerAngles.z, 85, 95);
		Assert.Equal(1, anim.integers["Move"]);
		Assert.Equal(95, vars.staminaLevel, 0);
		// 160 px off centre is a run: Move 2 and 10 stamina a second, so 0.5 s costs 5.
		Play("mouse 400 400", "wait 0.5");
		Assert.Equal(2, anim.integers["Move"]);
		Assert.Equal(90, vars.staminaLevel, 0);
		// After release, stamina holds for 1.5 s and then rises about 5 in the next second.
		Play("release Fire1", "wait 1.5");
		Assert.Equal(0, anim.integers["Move"]);
		Assert.Equal(90, vars.staminaLevel, 0);
		Play("wait 1");
		Assert.InRange(vars.staminaLevel, 94, 96);
		float x = Hero.position.x;
		// With game clicks disabled, a held drag moves nothing; enabling them lets the still-held
		// Fire1 move the hero left again.
		Play("click DisableGameClick", "hold Fire1", "wait 0.5");
		Assert.Equal(x, Hero.position.x);
		Play("click EnableGameClick", "wait 0.5");
		Assert.True(Hero.position.x < x);
	}

	[Fact]
	public void HealthSpriteFollowsStaminaAndPulsesAtZero()
	{
		// restStaGain 0 keeps each stamina value set below from rising before its sprite is
		// checked.
		launch vars = Playing(v => v.restStaGain = 0);
		foreach ((float stamina, Sprite sprite) in new[] { (60f, vars.health100), (40f, vars.health50), (20f, vars.health25) })
		{
			vars.staminaLevel = stamina;
			Play("wait 0.02");
			Assert.Same(sprite, vars.healthImage.sprite);
		}
		vars.staminaLevel = 0;
		float[] scales = Enumerable.Range(0, 20).Select(i =>
		{
			Play("wait 0.02");
			return vars.healthImage.transform.localScale.x;
		}).ToArray();
		Assert.True(scales.Min() < 1.3f && scales.Max() > 1.45f && scales.Max() < 1.8f);
	}

	[Fact]
	public void FlashlightTurnsOnDrainsTheBatteryAndGoesOffWhenEmpty()
	{
		launch vars = Playing();
		GameObject flashlight = GameObject.Find("Flashlight");
		// Space lights the flashlight and enables its trigger beam; at flashLightCost 2 a second,
		// 1 s takes the battery from 100 to 98.
		Assert.Contains("sound: flashlightClick", Play("press space"));
		Assert.True(flashlight.GetComponent<Light>().enabled && flashlight.GetComponent<CircleCollider2D>().enabled);
		Play("wait 1");
		Assert.Equal(98, launch.batteryLevel, 1);
		Play("click ActivateFlashlight");
		Assert.False(flashlight.GetComponent<Light>().enabled || flashlight.GetComponent<CircleCollider2D>().enabled);
		// At 2 a second, a charge of 0.01 lasts less than one frame, so the flashlight turns
		// itself off.
		launch.batteryLevel = 0.01f;
		Play("press space", "wait 0.1");
		Assert.False(flashlight.GetComponent<Light>().enabled || flashlight.GetComponent<CircleCollider2D>().enabled || vars.flashLightOn);
	}

	[Fact]
	public void GunFiresABulletAlongTheHerosHeading()
	{
		Playing();
		// A heading of 90 degrees points along -x, so at moveSpeed 10 the bullet is 2 units left
		// of the hero after 0.2 s and stays at y -18.
		Hero.rotation = Quaternion.Euler(0, 0, 90);
		Assert.Contains("sound: gunShot", Play("press g"));
		Assert.Equal(5, launch.gunAmmo);
		GameObject bullet = Named("bullet(Clone)").Single();
		Assert.Equal(90, bullet.transform.rotation.eulerAngles.z, 1);
		Play("wait 0.2");
		Assert.Equal(-2, bullet.transform.position.x, 1);
		Assert.Equal(-18, bullet.transform.position.y, 1);
		Play("wait 2");
		Assert.Empty(Named("bullet(Clone)"));
	}

	[Fact]
	public void HoundWandersChasesStopsAtTheHeroBarksAndDiesToABullet()
	{
		// houndChance 2 brings a hound on the first frame; int.MaxValue then keeps any more from
		// coming.
		launch vars = Playing(v => v.houndChance = 2);
		Assert.Contains("sound: houndHowl", Play("wait 0.02"));
		vars.houndChance = int.MaxValue;
		GameObject hound = Named("Hound(Clone)").Single();
		// At (0, -8) the hound is 10 units from the hero at (0, -18), beyond smellRange 6, so it
		// wanders on a fixed heading and covers 1 unit in 0.5 s at speed 2.
		hound.transform.position = new Vector3(0, -8, 0);
		Play("wait 0.1");
		float heading = hound.transform.rotation.eulerAngles.z;
		Vector3 from = hound.transform.position;
		Play("wait 0.5");
		Assert.Equal(heading, hound.transform.rotation.eulerAngles.z);
		Assert.Equal(1, Vector2.Distance(from, hound.transform.position), 1);
		//within smellRange it chases until it touches the hero, and barks within houndDistance
		hound.transform.position = new Vector3(0, -14, 0);
		// At 4 units it chases; by 2.5 s it has stopped 0.9 to 1 unit from the hero, where the two
		// circles of radius 0.5 meet.
		string barks = Play("wait 2.5");
		from = hound.transform.position;
		Play("wait 0.5");
		Assert.Contains("sound: houndBark", barks);
		Assert.Equal(from.y, hound.transform.position.y);
		Assert.InRange(Vector2.Distance(Hero.position, from), 0.9f, 1);
		Assert.Equal(0, hound.GetComponent<Animator>().integers["Move"]);
		// The bullet hits: the hound plays its death, the count drops to 0 and the bullet goes,
		// but the hound stays through its death wait and is gone within about 1.6 s.
		Play("press g", "wait 0.1");
		Assert.Equal(1, hound.GetComponent<Animator>().integers["Death"]);
		Assert.Equal(0, vars.houndNumber);
		Assert.Empty(Named("bullet(Clone)"));
		Assert.Contains(hound, Engine.scene);
		//a second bullet in the death wait counts it no more
		Play("wait 0.4", "press g", "wait 0.1");
		Assert.Empty(Named("bullet(Clone)"));
		Assert.Equal(0, vars.houndNumber);
		Play("wait 1");
		Assert.DoesNotContain(hound, Engine.scene);
	}

	[Fact]
	public void ZombiesComeAtTheirRateUpToTheMaxAndOneSpitter()
	{
		launch vars = Playing(v =>
		{
			// One zombie a second up to two, and spitterChance 2 brings a spitter; none have come
			// by 0.9 s, and both zombies are there by 3.9 s.
			v.zombieSpawnRate = 1;
			v.zombieMax = 2;
			v.spitterChance = 2;
		});
		Play("wait 0.9");
		Assert.Empty(Named("Zombie(Clone)"));
		Play("wait 3");
		GameObject[] zombies = Named("Zombie(Clone)");
		Assert.Equal(2, zombies.Length);
		Assert.All(zombies.Concat(Named("Spitter(Clone)")), go =>
		{
			Assert.Equal(13, Math.Abs(go.transform.position.x));
			Assert.InRange(go.transform.position.y, -16.5f, 58);
		});
		Assert.Single(Named("Spitter(Clone)"));
	}

	[Fact]
	public void FlareGunWidensTheHeroLightAndZoomsOutFor250Frames()
	{
		Playing();
		Light herolight = GameObject.Find("Herolight").GetComponent<Light>();
		Camera cam = GameObject.Find("Main Camera").GetComponent<Camera>();
		// f uses the one flare. The press frame plus 248 more (4.96 s) make 249 frames of widening
		// at 0.25 degrees each, with the camera at size 20; the 250th frame puts spot angle, range
		// and size back to 140, 4 and 10.
		Assert.Contains("sound: flareGunShot", Play("press f"));
		Assert.Equal(0, launch.flareAmmo);
		Play("wait 4.96");
		Assert.Equal(140 + 249 * 0.25f, herolight.spotAngle);
		Assert.Equal(20, cam.orthographicSize);
		Play("wait 0.02");
		Assert.Equal(140, herolight.spotAngle);
		Assert.Equal(4, herolight.range);
		Assert.Equal(10, cam.orthographicSize);
	}

	[Fact]
	public void RadioIsDroppedBelowTheHeroAndRemovedAfterTenSeconds()
	{
		launch vars = Playing();
		// r drops the only radio one unit below the hero; it is removed between 9.9 and 10.1 s
		// after the press frame.
		Play("press r");
		Assert.Equal(0, launch.radioAmmo);
		GameObject radio = Named("Radio(Clone)").Single();
		Assert.Equal(Hero.position.x, radio.transform.position.x);
		Assert.Equal(Hero.position.y - 1, radio.transform.position.y);
		Play("wait 9.9");
		Assert.Contains(radio, Engine.scene);
		Play("wait 0.2");
		Assert.DoesNotContain(radio, Engine.scene);
		Assert.False(vars.radioIsOn);
		//a radio dropped just after stays its own 10 s
		launch.radioAmmo = 1;
		Play("press r", "wait 5");
		Assert.Single(Named("Radio(Clone)"));
	}

	[Fact]
	public void PickUpsGiveTheirStatsAndScore()
	{
		launch vars = Playing();
		Play("wait 0.02");
		launch.batteryLevel = 50;
		// Each template is cloned onto the hero, so the next frame's trigger contacts pick them
		// all up.
		GameObject[] items = new[] { vars.flashlightItem, vars.flareGunItem, vars.policeArmorItem, vars.gunItem, vars.radioItem }.Select(item => (GameObject)UnityEngine.Object.Instantiate(item, Hero.position, Quaternion.identity)).ToArray();
		int score = launch.scoreCount;
		Play("wait 0.02");
		Assert.Equal(100, launch.batteryLevel);
		Assert.Equal(2, launch.flareAmmo);
		Assert.Equal(100, launch.policeArmorLevel);
		Assert.Equal(12, launch.gunAmmo);
		Assert.Equal(2, launch.radioAmmo);
		// The assertion counts 10000 for the pick-ups together and 2 for one frame of the running
		// score.
		Assert.Equal(score + 10000 + 2, launch.scoreCount);
		Assert.DoesNotContain(Engine.scene, items.Contains);
	}

	[Fact]
	public void LevelHasSixHousesOneDoorAndItemsApart()
	{
		Start(true);
		Assert.Equal(6, Engine.scene.Count(go => go.name.StartsWith("House")));
		Assert.Single(Engine.scene, go => go.name.StartsWith("door"));
		Renderer[] placed = Engine.scene.Where(go => go.name.EndsWith("Item(Clone)") || go.name.EndsWith("Car(Clone)")).Select(go => go.GetComponent<Renderer>()).ToArray();
		Assert.True(placed.Length >= 3);
		for (int i = 0; i < placed.Length; i++)
			for (int j = i + 1; j < placed.Length; j++)
				Assert.False(placed[i].bounds.Intersects(placed[j].bounds));
	}

	[Fact]
	public void AnItemStillOverlappingAfter100TriesIsRemoved()
	{
		//the first flashlight covers the whole street, so everything placed after it is removed
		Start(true, v => v.flashlightItem.GetComponent<Renderer>().size = new Vector3(1000, 1000, 1));
		// Only the enlarged flashlight item itself is left.
		Assert.Single(Engine.scene, go => go.name.EndsWith("Item(Clone)") || go.name.EndsWith("Car(Clone)"));
	}

	[Fact]
	public void DoorEndsTheRoundAndTheNextRoundCarriesScoreAndTime()
	{
		launch vars = Playing();
		Play("wait 1");
		// Stepping onto the door ends the round: state 3, with timecount at 60 game seconds for
		// each real one since the load, plus 900.
		Hero.position = Engine.scene.Single(go => go.name.StartsWith("door")).transform.position;
		Play("wait 0.02");
		Assert.Equal(3, vars.gameState);
		Assert.True(On("CamEndRound") && On("CanvasNextScene"));
		Assert.Equal(Time.timeSinceLevelLoad * vars.timeSpeed + 900, vars.timecount, 1);
		float clock = vars.timecount;
		int score = launch.scoreCount;
		// The next scene builds a new launch that starts straight in play at round 1; totTime
		// holds the ended round's clock, and neither score nor time goes back.
		Play("click CallAppNextScene", "wait 0.02");
		launch next = Program.Vars();
		Assert.NotSame(vars, next);
		Assert.Equal(1, launch.round);
		Assert.Equal(2, next.gameState);
		Assert.Equal(clock, launch.totTime);
		Assert.True(next.timecount >= clock && launch.scoreCount >= score);
	}

	[Fact]
	public void DaylightComesAfter107100AndTheHeroLightGoesOffAfter108000()
	{
		launch vars = Playing();
		Play("wait 0.02");
		// This sets the clock, baseTime + timecount, to 107130. 1 s later daylight comes (state
		// 4), and 3 s after that play resumes with the sun rising. After 16 s in all the clock is
		// about 107130 + 960 = 108090, past 108000, so the hero light is off and the sun is at
		// 0.5.
		vars.baseTime = 107100 + 30 - vars.timecount;
		Light herolight = GameObject.Find("Herolight").GetComponent<Light>();
		Light sunlight = GameObject.FindWithTag("Sunlight").GetComponent<Light>();
		Play("wait 1");
		Assert.Equal(4, vars.gameState);
		Assert.True(On("CamDaylight"));
		Play("wait 3");
		Assert.Equal(2, vars.gameState);
		Assert.True(sunlight.enabled && herolight.enabled);
		Assert.InRange(sunlight.intensity, 0.05f, 0.45f);
		Play("wait 12");
		Assert.False(herolight.enabled);
		Assert.Equal(0.5f, sunlight.intensity);
	}

	[Fact]
	public void DeathLeadsToGameOverAndASubmittedScoreComesBack()
	{
		launch vars = Playing();
		Play("wait 1");
		// Game over comes between 0.9 and 1.1 s after death, with the hero's Death animation.
		vars.heroDeath = true;
		Play("wait 0.9");
		Assert.Equal(2, vars.gameState);
		Play("wait 0.2");
		Assert.Equal(5, vars.gameState);
		Assert.True(On("CamGameOver") && On("CanvasGameOver"));
		Assert.Equal(1, Hero.GetComponent<Animator>().integers["Death"]);
		Assert.Equal("Final Time: " + vars.timeGUI.text.Substring(6), vars.FinalTimeText.text);
		// The submitted name comes back from the local ScoreServer in the top-score text, and the
		// submit button is then disabled.
		Play("type night owl", "click PostScoreSubmission", "wait 0.1");
		Assert.Contains("night owl " + launch.scoreCount + " ", vars.FinalTopScoreText.text);
		Assert.Equal("Final Score: " + launch.scoreCount, vars.FinalScoreText.text);
		Assert.False(vars.submitButton.GetComponent<Button>().interactable);
		Assert.Contains("open: http://scores.example/zen/displayAllScores.php", Play("click callAllScoresURL"));
		// Restarting from game over builds a new game at the splash, with the score at 0.
		Play("click CallAppRestartGameOver", "wait 0.02");
		Assert.Equal(0, Program.Vars().gameState);
		Assert.Equal(0, launch.scoreCount);
	}

	[Fact]
	public void MenuStopsTimeAndItsButtonsResumeHelpRestartAndQuit()
	{
		//a first run, so that help from the menu comes after the EULA's help
		launch vars = Start(false);
		// After the first-run help the start screen comes within 1.1 s; InvokeMenuCam opens the
		// menu (state 6), where time stands, so the clock text stays the same.
		Play("wait 0.02", "click AcceptEULA", "click CallAppHelpResume", "wait 1.1", "click InvokeMainCam", "wait 0.5", "click InvokeMenuCam");
		Assert.Equal(6, vars.gameState);
		Assert.True(On("CamMenu") && On("CanvasMenu"));
		string clock = vars.timeGUI.text;
		Play("wait 1");
		Assert.Equal(clock, vars.timeGUI.text);
		// Help opened from the menu resumes into play, not into the start screen.
		Play("click CallAppHelp");
		Assert.Equal(7, vars.gameState);
		Play("click CallAppHelpResume", "wait 0.1");
		Assert.Equal(2, vars.gameState);
		// Resuming restores timeScale 1 and leaves only the in-game music.
		Play("click InvokeMenuCam", "click CallAppResume", "wait 0.02");
		Assert.Equal(2, vars.gameState);
		Assert.Single(Named("MusicInGame(Clone)"));
		Assert.Empty(Named("MusicIntro(Clone)"));
		Assert.Equal(1, Time.timeScale);
		Play("click InvokeMenuCam", "click CallAppRestart", "wait 0.02");
		Assert.NotSame(vars, Program.Vars());
		Assert.Equal(0, Program.Vars().gameState);
		Play("wait 3.1", "click InvokeMainCam", "click InvokeMenuCam", "press Escape");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void SoundSettingIsStoredSwapsIconsAndSilencesEffects()
	{
		launch vars = Playing();
		// Sound off is stored as 0, swaps both icons to the off sprite, pauses the AudioListener
		// and prints no sound effects.
		Play("click SoundSetting");
		Assert.Equal(0, PlayerPrefs.GetInt("SoundSetting"));
		Assert.Same(vars.soundSettingOffSprite, vars.soundSettingIcon.image.overrideSprite);
		Assert.Same(vars.soundSettingOffSprite, vars.soundSettingIconInGame.image.overrideSprite);
		Assert.True(AudioListener.pause);
		Assert.DoesNotContain("sound:", Play("press space"));
		// After a restart the new launch reads the stored setting and shows the off sprite;
		// toggling again stores 1 and unpauses.
		Play("click InvokeMenuCam", "click CallAppRestart", "wait 3.1");
		launch next = Program.Vars();
		Assert.Same(next.soundSettingOffSprite, next.soundSettingIcon.image.overrideSprite);
		Play("click SoundSetting");
		Assert.Equal(1, PlayerPrefs.GetInt("SoundSetting"));
		Assert.Same(next.soundSettingOnSprite, next.soundSettingIcon.image.overrideSprite);
		Assert.False(AudioListener.pause);
	}

	[Fact]
	public void DestroyMusicRemovesThePlayingMusic()
	{
		Playing();
		Assert.Single(Named("MusicInGame(Clone)"));
		Play("click DestroyMusic", "wait 0.02");
		Assert.Empty(Named("MusicInGame(Clone)"));
	}

	[Fact]
	public void ButtonsDoNothingOutsideTheirState()
	{
		launch vars = Playing();
		// In play, none of these buttons, nor Escape, quits, reloads, changes the round or leaves
		// state 2.
		Play("wait 0.02", "click CallAppQuit", "press Escape", "click CallAppNextScene", "click CallAppRestartGameOver", "click CallAppRestart", "click CallAppResume", "click CallAppHelp", "wait 0.02");
		Assert.False(Engine.quit);
		Assert.Same(vars, Program.Vars());
		Assert.Equal(0, launch.round);
		Assert.Equal(2, vars.gameState);
		// In the menu, the sound toggle, help resume and score submission change nothing either.
		Play("click InvokeMenuCam", "click SoundSetting", "click CallAppHelpResume", "click PostScoreSubmission", "wait 0.1");
		Assert.Equal(1, PlayerPrefs.GetInt("SoundSetting"));
		Assert.Equal(6, vars.gameState);
		Assert.True(vars.submitButton.GetComponent<Button>().interactable);
	}

	[Fact]
	public void WithNoAmmoTheGunAndFlareOnlyClickAndNoRadioIsDropped()
	{
		Playing();
		launch.gunAmmo = 0;
		launch.flareAmmo = 0;
		launch.radioAmmo = 0;
		// Without ammo, g and f each give one flashlightClick and no shot sound, r drops nothing,
		// and the camera stays at size 10.
		string shots = Play("press g", "press f", "press r");
		Assert.Equal(2, Regex.Matches(shots, "sound: flashlightClick").Count);
		Assert.DoesNotContain("Shot", shots);
		Assert.Empty(Named("bullet(Clone)"));
		Assert.Empty(Named("Radio(Clone)"));
		Assert.Equal(10, GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize);
	}

	[Fact]
	public void Md5SumIsTheLowercaseHexDigestOfTheUtf8Bytes()
	{
		// The first case is an ASCII sentence; the second is a non-ASCII character, whose digest
		// depends on the UTF-8 encoding.
		Assert.Equal("9e107d9d372bb6826bd81d3542a419d6", md5functions.Md5Sum("The quick brown fox jumps over the lazy dog"));
		Assert.Equal("66ddcd97cfdeabb2f6fb8a999b4bc76f", md5functions.Md5Sum("é"));
	}
}
