// The host's part of the engine: builds the scene "Game" that the scripts look up (no scene file here, and
// sprites and clips are blank placeholders with names), runs frames from typed commands, one a line, and
// shows the screen as text.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		// Register the builder before the first Frame: LoadLevel only records the name, and that
		// Frame looks the builder up to build the scene, sends Awake, then runs Start and the
		// first Update.
		Engine.builders["Game"] = BuildGame;
		Application.LoadLevel("Game");
		Engine.Frame();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Command(line);
	}

	/// <summary>
	/// Looks the object up by tag on each call, so after a level load it gives the newly built
	/// launch rather than the old one.
	/// </summary>
	public static launch Vars() => (launch)GameObject.FindWithTag("VariableScript").GetComponent(typeof(launch));

	public static void Command(string line)
	{
		// Only the first space splits, so "type night owl" keeps the whole name; an empty line
		// falls through to the help text.
		string[] words = line.Trim().Split(' ', 2);
		string arg = words.Length > 1 ? words[1] : "";
		switch (words[0])
		{
			case "wait":
				// Runs round(seconds / frameTime) frames and stops early on quit: at 0.02 s a
				// frame, "wait 3.1" is 155 frames and "wait 0.02" is one.
				for (int i = 0; i < Math.Round(float.Parse(arg, CultureInfo.InvariantCulture) / Engine.frameTime) && !Engine.quit; i++)
					Engine.Frame();
				break;
			case "press":
				// Frame clears the pressed set at its end, so running one frame here makes the
				// press seen for exactly one frame; hold and release run no frame.
				Input.down.Add(arg);
				Engine.Frame();
				break;
			case "hold":
				Input.held.Add(arg);
				break;
			case "release":
				Input.held.Remove(arg);
				break;
			case "mouse":
				float[] xy = arg.Split(' ').Select(n => float.Parse(n, CultureInfo.InvariantCulture)).ToArray();
				Input.mousePosition = new Vector3(xy[0], xy[1], 0);
				break;
			case "click":
				MethodInfo button = typeof(launch).GetMethod(arg);
				// Only a public parameterless method of launch is called; an unknown name leaves
				// button null, and null compared with 0 is false, so the message prints.
				if (button?.GetParameters().Length == 0)
					button.Invoke(Vars(), null);
				else
					Console.WriteLine("no button calls " + arg);
				break;
			case "type":
				Vars().FinalNameText.text = arg;
				break;
			case "show":
				foreach (GameObject go in Engine.scene)
					Console.WriteLine(go.name + " (" + go.transform.position.x.ToString("0.##", CultureInfo.InvariantCulture) + ", " + go.transform.position.y.ToString("0.##", CultureInfo.InvariantCulture) + ") " + string.Join(" ", go.components.Select(Seen)).Trim());
				break;
			default:
				Console.WriteLine("commands: wait SECONDS, press KEY, hold KEY, release KEY, mouse X Y, click METHOD, type TEXT, show");
				break;
		}
	}

	//what a player would see of a component
	private static string Seen(Component component)
	{
		switch (component)
		{
			case Text text:
				return "\"" + text.text + "\"";
			case InputField field:
				return "[" + field.text + "]";
			case Image image:
				// The override sprite wins over the sprite; with neither set, only "sprite:" is
				// left.
				return "sprite:" + (image.overrideSprite ?? image.sprite)?.name;
			case Button button:
				return button.interactable ? "button" : "button(off)";
			case Light light:
				return "light " + (light.enabled ? "on " : "off ") + light.intensity + "/" + light.spotAngle + "/" + light.range;
			case Animator animator:
				return string.Join(" ", animator.integers.Select(pair => pair.Key + "=" + pair.Value));
			case Camera:
			case Canvas:
				return ((Behaviour)component).enabled ? "on" : "off";
			default:
				return "";
		}
	}

	//the scene that launch, the hero, the hounds and the bullets look up, with every field they read
	public static void BuildGame()
	{
		// A non-number in SCORE_PORT throws; ScoreServer.Start returns at once when already
		// listening, so rebuilding the scene on each level load keeps one listener.
		int port = int.Parse(Environment.GetEnvironmentVariable("SCORE_PORT") ?? "8931");
		ScoreServer.Start(port);
		// Every camera and canvas starts off; the tests see the pair for the current state
		// switched on.
		foreach (string name in new[] { "Main Camera", "CamPRILEDEX", "CamStartSS", "CamEndRound", "CamGameOver", "CamDaylight", "CamMenu", "CamHelp", "CamEULA" })
			new GameObject(name, typeof(Camera)).GetComponent<Camera>().enabled = false;
		foreach (string name in new[] { "CanvasGame", "CanvasStartScreen", "CanvasNextScene", "CanvasGameOver", "CanvasMenu", "CanvasHelp", "CanvasEULA" })
			new GameObject(name, typeof(Canvas)).GetComponent<Canvas>().enabled = false;
		GameObject.Find("Main Camera").transform.position = new Vector3(0, 0, -10);
		Vector3 heroStart = new Vector3(0, -18, 0);
		GameObject flashlight = new GameObject("Flashlight", typeof(Light), typeof(CircleCollider2D));
		flashlight.transform.position = heroStart;
		flashlight.GetComponent<Light>().enabled = false;
		// The flashlight's beam is a trigger circle of radius 3, kept off with the light until the
		// flashlight is turned on.
		CircleCollider2D beam = flashlight.GetComponent<CircleCollider2D>();
		beam.isTrigger = true;
		beam.enabled = false;
		beam.radius = 3;
		Light herolight = new GameObject("Herolight", typeof(Light)).GetComponent<Light>();
		herolight.spotAngle = 140;
		herolight.range = 4;
		Light sunlight = new GameObject("Sunlight", typeof(Light)) { tag = "Sunlight" }.GetComponent<Light>();
		sunlight.enabled = false;
		sunlight.intensity = 0;

		launch vars = new GameObject("Variables", typeof(launch)) { tag = "VariableScript" }.GetComponent<launch>();
		// Each public Sprite or AudioClip field gets a new placeholder named after the field, so
		// the sprites shown and the tests' identity checks can tell them apart; each
		// Component-typed field gets an object of its name holding that component; fields of other
		// types are set below.
		foreach (FieldInfo field in typeof(launch).GetFields())
		{
			if (field.FieldType == typeof(Sprite) || field.FieldType == typeof(AudioClip))
			{
				UnityEngine.Object placeholder = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
				placeholder.name = field.Name;
				field.SetValue(vars, placeholder);
			}
			else if (field.FieldType.IsSubclassOf(typeof(Component)))
				field.SetValue(vars, new GameObject(field.Name, field.FieldType).GetComponent(field.FieldType));
		}
		// The icons' objects come without an Image, so one is added for the sound setting's
		// override sprite to show on.
		vars.soundSettingIcon.image = vars.soundSettingIcon.gameObject.AddComponent<Image>();
		vars.soundSettingIconInGame.image = vars.soundSettingIconInGame.gameObject.AddComponent<Image>();
		vars.submitButton = new GameObject("submitButton", typeof(Button));
		// As the tests trace them: walking at 3 units/s for 1 s moves the hero 3 and costs 5
		// stamina, and the clock shown, baseTime + timecount seconds, starts at 22:00:00 and gains
		// 60 game seconds for each real one.
		vars.heroWalkSpeed = 3;
		vars.heroRunSpeed = 6;
		vars.walkStaCost = 5;
		vars.runStaCost = 10;
		vars.restStaGain = 10;
		vars.staminaLevel = 100;
		vars.barkRate = 2;
		vars.houndDistance = 5;
		vars.baseTime = 79200;
		vars.timeSpeed = 60;
		vars.flashLightCost = 2;
		vars.flashlightAmnt = 3;
		vars.flaregunAmnt = 3;
		vars.policeArmorAmnt = 2;
		vars.radioAmnt = 2;
		vars.gunAmmoAmnt = 3;
		vars.smoothTime = 0.3f;
		vars.OrigCamHeight = 10;
		vars.zombieMax = 5;
		vars.zombieSpawnRate = 10;
		vars.houndChance = 300;
		vars.spitterChance = 300;
		vars.version = "1.0";
		vars.addScoreUrl = "http://127.0.0.1:" + port + "/addscore?";
		vars.highscoreUrl = "http://127.0.0.1:" + port + "/scores";

		// The tag Player is what the tests' hero lookup finds; with a hound's radius of 0.5 the
		// two circles touch when under 1 unit apart.
		vars.prefabHero = Prefab("hero", 0.5f, typeof(heroScript), typeof(Animator));
		vars.prefabHero.tag = "Player";
		vars.prefabHero.transform.position = heroStart;
		vars.bulletPrefab = Prefab("bullet", 0.2f, typeof(bulletTravel));
		bulletTravel bullet = vars.bulletPrefab.GetComponent<bulletTravel>();
		// At 10 units/s a bullet covers 2 units in 0.2 s.
		bullet.moveSpeed = 10;
		bullet.travelDist = 100;
		vars.houndPrefab = Prefab("Hound", 0.5f, typeof(houndAI), typeof(Animator));
		vars.houndPrefab.tag = "Hound";
		houndAI hound = vars.houndPrefab.GetComponent<houndAI>();
		hound.houndInitialMoveSpeed = 2;
		hound.smellRange = 6;
		vars.zombiePrefab = Prefab("Zombie", 0.5f);
		vars.spitterPrefab = Prefab("Spitter", 0.5f);
		vars.Door1Prefab = Prefab("door1", 1);
		vars.Door2Prefab = Prefab("door2", 1);
		// Pick-ups get a trigger circle that the hero's collider meets; houses and cars only have
		// a drawn size, which the tests check for overlap.
		vars.flashlightItem = Item("FlashlightItem", 1, 1, true);
		vars.flareGunItem = Item("FlareGunItem", 1, 1, true);
		vars.policeArmorItem = Item("PoliceArmorItem", 1, 1, true);
		vars.gunItem = Item("GunItem", 1, 1, true);
		vars.radioItem = Item("RadioItem", 1, 1, true);
		vars.House1Prefab = Item("House1", 6, 8, false);
		vars.House2Prefab = Item("House2", 6, 8, false);
		vars.redCarItem = Item("RedCar", 2, 4, false);
		vars.blueCarItem = Item("BlueCar", 2, 4, false);
		vars.beigeCarItem = Item("BeigeCar", 2, 4, false);
		vars.radioPrefab = Engine.Prefab("Radio");
		vars.musicIntroPrefab = Engine.Prefab("MusicIntro");
		vars.musicInGamePrefab = Engine.Prefab("MusicInGame");
		vars.musicGameOverPrefab = Engine.Prefab("MusicGameOver");
	}

	private static GameObject Prefab(string name, float radius, params Type[] components)
	{
		// Engine.Prefab takes the template out of the scene, so the template gets no frames and
		// only its clones play.
		GameObject prefab = Engine.Prefab(name, components.Append(typeof(CircleCollider2D)).ToArray());
		prefab.GetComponent<CircleCollider2D>().radius = radius;
		return prefab;
	}

	//something drawn, of the given size, that the hero picks up or not
	private static GameObject Item(string name, float width, float height, bool pickUp)
	{
		GameObject item = Engine.Prefab(name, typeof(Renderer));
		item.GetComponent<Renderer>().size = new Vector3(width, height, 1);
		if (pickUp)
			item.AddComponent<CircleCollider2D>().isTrigger = true;
		return item;
	}
}
