using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// One component drives every game state, the UI, spawning and scoring. The static fields carry
/// progress between reloads of the "Game" scene.
/// </summary>
[ System.Serializable ]
public class launch : MonoBehaviour
{
	//GAME STATES
	// 0 = PRILEDEX Cam
	// 1 = Start Screen
	// 2 = Game Running
	// 3 = Round Ended
	// 4 = Daylight Cam
	// 5 = Game Over
	// 6 = Menu
	// 7 = Help
	// 8 = EULA
	public int gameState;
	
	//hero prefab to instantiate
	public GameObject prefabHero;
	//hero
	private GameObject hero;
	//hero animator
	private Animator heroAnim;
	//hero transform
	private Transform heroTransform;
	//movement speed value for hero
	private int heroMoveSpeed;
	//start screen hero walk speed
	public float heroWalkSpeed;
	//start screen hero run speed
	public float heroRunSpeed;
	//value representing walk stamina cost
	public float walkStaCost;
	//value representing run stamina cost
	public float runStaCost;
	//value representing stamina gained while resting
	public float restStaGain;
	//value representing the rate at which stamina is depleted while running/walking
	private float moveStaCost;
	//determines whether the hero is moving
	public bool heroMoving;
	//Stamina Level Delay
	private bool staDelay;
	
	//Muzzle flash smoke prefab
	public GameObject bulletPrefab;
	//delay count til stamina level goes back up
	public float delayCount;
	//hero death value
	public bool heroDeath;
	//round number
	public static int round;
	//hero shooting
	public bool heroShooting;
	//collider prefab for flashlight
	public GameObject colliderFlashlight;
	//music prefab for intro
	public GameObject musicIntroPrefab;
	//music prefab for game over
	public GameObject musicGameOverPrefab;
	//music prefab for in-game
	public GameObject musicInGamePrefab;
	//actively playing music
	private GameObject activeMusic;
	//sound effect audioclip for turning the flashlight on/off
	public AudioClip flashlightClick;
	//sound effect audioclip for flare gun shot
	public AudioClip flareGunShot;
	//sound effect audioclip for gun shot
	public AudioClip gunShot;
	//sound effect audioclip for hound howl
	public AudioClip houndHowl;
	//sound effect audioclip for hound bark
	public AudioClip houndBark;
	
	//bool to determine whether the sound setting is on
	private bool soundSettingOn;
	//sound setting button
	public Button soundSettingIcon;
	//sound setting in game button
	public Button soundSettingIconInGame;
	//sound setting on sprite
	public Sprite soundSettingOnSprite;
	//sound setting off sprite
	public Sprite soundSettingOffSprite;
	
	//value representing the bark timer until sound is played
	private float barkTimer;
	//value representing the rate of barking during effect
	public float barkRate;
	//distance the hound must be from the hero
	public float houndDistance;
	
	//image representing health level
	public Image healthImage;
	//health image sprites
	public Sprite health100;
	public Sprite health50;
	public Sprite health25;
	//battery level
	public static float batteryLevel;
	//stamina level
	public float staminaLevel;
	//police armor level
	public static float policeArmorLevel;
	//bar for battery level
	public RectTransform batteryBar;
	//bar for stamina level
	public RectTransform staminaBar;
	//bar for police armor level
	public RectTransform policeArmorBar;
	//text for battery level
	public Text batteryGUI;
	//text for stamina level
	public Text staminaGUI;
	//text for police armor level
	public Text policeArmorGUI;
	//value for whether inventory item is being clicked on
	public bool OutsideGui;
	//value for score
	public static int scoreCount;
	//part of a score point not yet added
	private float scoreFraction;
	//value representing score text
	public Text scoreGUI;
	//value representing end-game score text
	public Text scoreEndSceneGUI;
	//value representing version string
	public Text versionGUI;
	//submit button
	public GameObject submitButton;
	
	//value representing base time required to start above '0' for time calculation
	public float baseTime;
	//starting time count
	public float timecount;
	//speed at which the clock ticks over (i.e. 2 means 2 seconds)
	public int timeSpeed;
	//values representing hours, minutes, and seconds
	public int hr, min, sec, fraction;
	//time text value
	public Text timeGUI;
	//bool value indicating whether daylight camera is shown
	public static bool dayCam;
	//total time accumulated across rounds
	public static float totTime;
	//value representing end scene time GUI
	public Text timeEndSceneGUI;
	
	//flare count
	public static int flareAmmo;
	//bullet count
	public static int gunAmmo;
	//radio count
	public static int radioAmmo;
	//flare text value
	public Text flareAmmoText;
	//gun text value
	public Text gunAmmoText;
	//radio text value
	public Text radioAmmoText;
	
	//flashlight object
	public GameObject flashlightItem;
	//flare gun object
	public GameObject flareGunItem;
	//gun object
	public GameObject gunItem;
	//radio object
	public GameObject radioItem;
	//police armor object
	public GameObject policeArmorItem;
	
	//flashlight amount for calculation
	public int flashlightAmnt;
	//flare gun amount for calculation
	public int flaregunAmnt;
	//police armor amount for calculation
	public int policeArmorAmnt;
	//radio amount for calculation
	public int radioAmnt;
	//gun ammo for calculation
	public int gunAmmoAmnt;
	//flashlight value
	public bool flashLightOn;
	// flashlight cost value
	public float flashLightCost;
	//flare gun's fire range
	private int flareMoveCount;
	
	//radio prefab object
	public GameObject radioPrefab;
	//radio object
	private GameObject radioObj;
	//radio toggle switch
	public bool radioIsOn;
	
	//game over timer
	private float gameOverTimer;
	//next level boolean
	public bool nextLevel;
	
	//array of game objects to hold placement
	private GameObject[] placedItems;
	
	//world camera
	private Camera worldCam;
	
	//camera damp
	private Vector3 velocity;
	//camera smooth damp value
	public float smoothTime;
	//original camera height
	public int OrigCamHeight;
	
	//House 1 prefab
	public GameObject House1Prefab;
	//House 2 prefab
	public GameObject House2Prefab;
	//Door 1 prefab
	public GameObject Door1Prefab;
	//Door 2 prefab
	public GameObject Door2Prefab;
	//Red Car Prefab
	public GameObject redCarItem;
	//Blue Car Prefab
	public GameObject blueCarItem;
	//Beige Car Prefab
	public GameObject beigeCarItem;
	
	//spawn timer
	private float spawnTimer;
	//min and max x and y values for spawn points
	private float minXrand = -13.5f;
	/// <summary>
	/// These bounds are shared by enemy spawning and item placement.
	/// </summary>
	private float maxXrand = 13.5f;
	private float minYrand = -16.5f;
	private float maxYrand = 58f;
	//rng 
	private int randX, randY;
	
	//bool value for spawning zombies
	private bool zombieSpawning;
	//bool value for spawning hounds
	private bool houndSpawning;
	//bool value for spawning spitters
	private bool spitterSpawning;
	//current zombie 
	private GameObject currentZombie;
	//current hound
	private GameObject currentHound;
	//current spitter
	private GameObject currentSpitter;
	//count number of zombies instantiated
	public int zombieNumber;
	//count number of hounds instantiated
	public int houndNumber;
	//count number of spitters instantiated
	public int spitterNumber;
	//zombie max
	public int zombieMax;
	//zombie spawn rate
	public float zombieSpawnRate;
	//zombie prefab
	public GameObject zombiePrefab;
	//hound prefab object
	public GameObject houndPrefab;
	//spitter prefab object
	public GameObject spitterPrefab;
	//hound chance
	public int houndChance;
	//spitter chance
	public int spitterChance;
	//shooting timer
	private float shootingTimer;
	
	//value representing players username for posting new score
	public string FinalName;
	//value representing the 'Final Score' 
	public Text FinalScoreText;
	//value representing the 'Final Time'
	public Text FinalTimeText;
	//value representing the 'Best Scores' list
	public Text FinalTopScoreText;
	//value representing the players username input
	public InputField FinalNameText;
	//value representing the secret key to hash with md5 to prevent cheating
	private string secretKey = "YOUR_SECRET_KEY";
	//value representing the URL string for posting new score
	public string addScoreUrl;
	//value representing the URL string for requesting high scores
	public string highscoreUrl;
	//app version
	public string version;
	//bool for EULA
	private bool eulaAccept;
	//bool for health bar grow/shrink
	private bool healthScaleGrow;

	
	/// <summary>
	/// Time is frozen before Start runs, so nothing advances until a state sets timeScale back to
	/// 1.
	/// </summary>
	public void  Awake() {
		//set time at 0 at start screen (start screen should not progress time. Don't want game to start prematurely)
		Time.timeScale = 0;
	}
	
	public void  Start() {
		
		//lock orientation to portrait
		Screen.orientation = ScreenOrientation.Portrait;
		
		//if the sound setting is on (1) then set soundSettingOn to false else true, the toggle below restores the stored setting
		if(PlayerPrefs.GetInt("SoundSetting") == 1)
			soundSettingOn = false;
		else
			soundSettingOn = true;
		
		//call sound setting function to setup correct button state
		SoundSetting();

		//if this is a new game, then decide what to load at the beginning
		if (round == 0) {
			//set initial values for game objects
			totTime = 0;
			// Static fields survive Application.LoadLevel, so these values are set only when a new
			// game starts. Later rounds keep battery, armor, ammo, score and dayCam, which is why
			// the daylight camera runs once per game rather than once per round.
			batteryLevel = 100;
			policeArmorLevel = 0;
			flareAmmo = 1;
			gunAmmo = 6;
			radioAmmo = 1;
			scoreCount = 0;
			dayCam = false;
			//if version doesnt match what is stored in user prefs, show new eula and save new app version for future checks
			if (version != PlayerPrefs.GetString("Version"))
			{
				// The version is saved before the EULA is shown, so the EULA appears only once for
				// each new version value.
				PlayerPrefs.SetString("Version", version);
				Invoke("InvokeEULACam", 0);
			}
			else
			{
				//else show the app splash screen
				//instantiate music
				activeMusic = Instantiate(musicIntroPrefab);
				//call methods at certain times
				Invoke("InvokePriledexCam", 0);
				// The start screen appears 3 seconds after the splash. This Invoke counts scaled
				// time, and InvokePriledexCam sets Time.timeScale to 1, so the delay can elapse
				// even though Awake set it to 0.
				Invoke("InvokeStartScreen", 3);
			}
			
			versionGUI.text = "Version: " + PlayerPrefs.GetString("Version");
			
		} else {
			//Intro music playing
			activeMusic = Instantiate(musicIntroPrefab);
			
			//else show the main cam (in game scene)
			InvokeMainCam();
		}
		
		//spawn rate booleans set to true
		zombieSpawning = true;
		houndSpawning = true;
		spitterSpawning = true;
		
		//set worldCam value to the render camera
		worldCam = GameObject.Find("Main Camera").GetComponent<Camera>();
		//instantiate hero
		hero = Instantiate(prefabHero);
		//get hero animator
		heroAnim =(Animator)hero.GetComponent(typeof(Animator));
		//get hero transform
		heroTransform = hero.transform;
		//turn radio off
		radioIsOn = false;
		
		//load placement of houses, doors, items, etc.
		LoadSceneObjects();
	}
	
	public void  Update() {
	
		//if hero is shooting, add frame delta time to shooting timer
		if (heroShooting == true && gameState == 2)
			shootingTimer+=Time.deltaTime;
		//shooting  timer
		if(shootingTimer >= 0.4f){
			//walking
			heroAnim.SetInteger("GunFire", 0);
			//false
			heroShooting = false;
			//reset timer
			shootingTimer = 0;
		}
		
		//if esc button pressed
		if (Input.GetKeyDown(KeyCode.Escape)){
			//call quit
			CallAppQuit();
		}
			
		//if stamina level is '0'
		if (staminaLevel <= 0)
		{
			//if healthScaleGrow is false
			if (healthScaleGrow == false)
			{
				//shrink 0.05 per frame
				healthImage.transform.localScale = healthImage.transform.localScale - new Vector3(0.05f, 0.05f, 0);
				//if the health image scale is < 1.3f 
				if (healthImage.transform.localScale.x < 1.3f) 
					//gros front true
					healthScaleGrow = true;
			} else {
				//grow 0.05 per frame
				healthImage.transform.localScale = healthImage.transform.localScale + new Vector3(0.05f, 0.05f, 0);
				//if the health image scale is > 1.7f 
				if (healthImage.transform.localScale.x > 1.7f)
					//grow from front false
					healthScaleGrow = false;
			}
		}else
		{
			//else if stamina level is less than 26
			if (staminaLevel < 26) {
				//set health image to 25
				healthImage.transform.localScale = new Vector3(1.5f, 1.5f, 0);
				// Sprite thresholds: stamina of 51 or more shows health100, 26 to 50 shows
				// health50, and 1 to 25 shows health25. At 0 or below, the image pulses between
				// scale 1.3 and 1.7 in steps of 0.05, and each branch here resets it to 1.5.
				healthImage.GetComponent<UnityEngine.UI.Image>().sprite = health25;
			} else if (staminaLevel < 51) {
				//else if stamina level is less than 51
				//set health image to 50
				healthImage.transform.localScale = new Vector3(1.5f, 1.5f, 0);
				healthImage.GetComponent<UnityEngine.UI.Image>().sprite = health50;
			} else {
				//else stamina is better than 50
				//set health image to 100
				healthImage.transform.localScale = new Vector3(1.5f, 1.5f, 0);
				healthImage.GetComponent<UnityEngine.UI.Image>().sprite = health100;
			}
		}
		
		//update stamina level to rect transform bar
		staminaBar.sizeDelta = new Vector2(-200 + (staminaLevel * 2), 30);
		//round value of stamina level and display as text
		staminaGUI.text = Mathf.Round(staminaLevel).ToString();
		//update battery level of rect transform bar
		batteryBar.sizeDelta = new Vector2(-200 + (batteryLevel * 2), 30);
		//round value of battery and display as text
		batteryGUI.text = Mathf.Round(batteryLevel).ToString();
		//update police armor of rect transform bar
		policeArmorBar.sizeDelta = new Vector2(-200 + (policeArmorLevel * 2), 30);
		//round value of police armor level and display as text
		policeArmorGUI.text = Mathf.Round(policeArmorLevel).ToString();
		//round value of flare ammo level and display as text
		flareAmmoText.text = Mathf.Round(flareAmmo).ToString();
		//round value of gun ammo level and display as text
		gunAmmoText.text = Mathf.Round(gunAmmo).ToString();
		//round value of radio battery level and display as text
		radioAmmoText.text = Mathf.Round(radioAmmo).ToString();
		
		//if game state is 2 (game is running)... game play can commence
		if (gameState == 2) 
		{
			//fix time at 1 (reg speed)
			Time.timeScale = 1;
			
			//while player is playing, increase score until player dies, keeping the part of a point for the next frame
			scoreFraction += 100 * Time.deltaTime;
			// At 100 points per second and 60 fps each frame adds about 1.67. Only the whole point
			// goes into scoreCount and the 0.67 carries over in scoreFraction, so truncation never
			// loses points.
			scoreCount += (int)scoreFraction;
			scoreFraction -= (int)scoreFraction;
			//timecount as the base time added to 'the time it's been displayed + the default start base time
            timecount = totTime + Time.timeSinceLevelLoad * timeSpeed;
			
			//assign hr, min, and sec values with the time count
            hr = ((int)((baseTime + timecount) / 3600) % 24);
            // For example, baseTime + timecount = 107100 s gives hr = 29 % 24 = 5, min = 1785 % 60
            // = 45 and sec = 0, which displays as 05:45:00. The value 108000 s is 06:00:00. The
            // sunlight block below ramps the light between these two times.
            min = ((int)((baseTime + timecount) / 60) % 60);
            sec = (int)((baseTime + timecount) % 60);
            fraction = (int)((baseTime + timecount * 10) % 10);
		}
		
		//display score GUI text
		scoreGUI.text = "Score: " + Mathf.Round(scoreCount).ToString();
		//display score GUI text in end scene
		scoreEndSceneGUI.text = "Score: " + Mathf.Round(scoreCount).ToString();
		
		//if hero death value is true....game is over
		if (heroDeath == true) {
			//call hero death animatinon
			heroAnim.SetInteger("Death", 1);
			//add game over timer as death is being played
			gameOverTimer += Time.deltaTime;
			//if the death timer is > 1 and the game state is 2 (game is running)
			if (gameOverTimer > 1 && gameState == 2) {
				//call game over camera
				InvokeGameOverCam();
			}
		}
		
		//display time GUI text
		timeGUI.text = "Time: " + string.Format("{00:00}:{1:00}:{2:00}", hr, min, sec);
		//display time in end scene GUI text
		timeEndSceneGUI.text = "Time: " + string.Format("{00:00}:{1:00}:{2:00}", hr, min, sec);
		
		//if next level value is true
		if (nextLevel == true) {
			//increase the timer by 15 minutes
			timecount = timecount + 900;
			//call next scene camera/gui
			InvokeNextSceneCam();
		}
		
		//sun darkness calculation
		
		//if the base time + the time count is > 107,100
		if ((baseTime + timecount) > 107100 ) {
			//set day cam to false stopping the call throughout the rest of the round
			if (dayCam == false) {
				//set day to true stopping calls
				dayCam = true;
				//invoke daylight camera
				StartCoroutine(InvokeDaylightCam());
			}
			//set original camera size to zoomed in height (10)
			OrigCamHeight = 10;
			
			//if time is less than the max time for playing
			if ((baseTime + timecount) < 108000) {
				//turn sunlight on
				GameObject.FindWithTag("Sunlight").GetComponent<Light>().enabled = true;
				//increase intensity every frame
				GameObject.FindWithTag("Sunlight").GetComponent<Light>().intensity = GameObject.FindWithTag("Sunlight").GetComponent<Light>().intensity + .0005f;
				//if the intensity of the sunlight is greater than 0.5 (.5 should be the default start intensity)
				if (GameObject.FindWithTag("Sunlight").GetComponent<Light>().intensity > .5f) {
					//set the intensity to its default strength
					GameObject.FindWithTag("Sunlight").GetComponent<Light>().intensity = .5f;
				}
			} else {
				//turn the hero light off
				GameObject.Find("Herolight").GetComponent<Light>().enabled = false;
				//turn the sunlight on
				GameObject.FindWithTag("Sunlight").GetComponent<Light>().enabled = true;
				//set the intensity to max for the game over cam
				GameObject.FindWithTag("Sunlight").GetComponent<Light>().intensity = .5f;
			}
		}
			
		//if bool zombieSpawning is set to true, add frame delta time to spawn timer
		if (zombieSpawning == true && gameState == 2)
			spawnTimer += Time.deltaTime;
		
		//if the spawn timer reaches the spawnrate value
		if (spawnTimer >= zombieSpawnRate) {
			//reset spawn timer
			spawnTimer = 0;
			//if there are less zombies than the set max
			if (zombieNumber < zombieMax) {
				//spawn a new zombie with randomized x and y placement 
				currentZombie = Instantiate(zombiePrefab);
				//increment zombie number
				zombieNumber ++;
				//choose 1 of 2 sides to spawn for x value
				randX = Random.Range(1,3);
				//if 1 choose one side
				if (randX == 1)
					randX =(int)minXrand;
				else
					//else choose the other
					randX = (int)maxXrand;
				//randomize the possibility of the top(58) all the way to the bottom (-16.5)
				randY = (int)Random.Range(minYrand, maxYrand);
				
				//set zombie x value to the side of choice
				Vector3 zombiePos = currentZombie.transform.position;
				// The int cast truncates -13.5 and 13.5 to -13 and 13, so enemies always spawn on
				// one of those two edges.
				zombiePos.x = randX;
				currentZombie.transform.position = zombiePos;
				
				//randomize y on the top (58) to bottom (-16.5) via min y max y
				zombiePos = currentZombie.transform.position;
				// Y is a truncated float roll between -16.5 and 58, giving whole units from -16 to
				// 58.
				zombiePos.y = randY;
				currentZombie.transform.position = zombiePos;
			}
		}
		
		//if hound spawning is true, game is running and no hound has been generated yet
		if (houndSpawning == true && gameState == 2 && houndNumber < 1) {
		
			//generate a random number from 1 to below houndChance
			int houndRoll = Random.Range(1,houndChance);
			//if the random number generated is 1 
			if (houndRoll == 1) {
				//instantiate houndPrefab
				currentHound = Instantiate(houndPrefab);
				//play hound howl 00
				PlaySoundEffect(houndHowl, currentHound.transform);
				//increment hound number
				houndNumber ++;
				//choose 1 of 2 sides to spawn for x value
				randX = Random.Range(1,3);
				//if 1 choose one side
				if (randX == 1)
					randX =(int)minXrand;
				else
					//else choose the other
					randX = (int)maxXrand;
				//randomize the possibility of the top(58) all the way to the bottom (-16.5)
				randY = (int)Random.Range(minYrand, maxYrand);
				//set hound x value to the side of choice
				Vector3 houndPos = currentHound.transform.position;
				// Same edge and height rule as for zombies. Only one hound is spawned, since
				// houndNumber is checked against 1.
				houndPos.x = randX;
				currentHound.transform.position = houndPos;
				//randomize y on the top (58) to bottom (-16.5) via min y max y
				houndPos = currentHound.transform.position;
				houndPos.y = randY;
				currentHound.transform.position = houndPos;
			}	
		}
		
		//if spitter spawning is true, game is running and no spitter has been generated yet
		if (spitterSpawning == true && gameState == 2 && spitterNumber < 1) {
		
			//generate a random number from 1 to below spitterChance
			int spitterRoll = Random.Range(1,spitterChance);
			//if the random number generated is 1 
			if (spitterRoll == 1) {
				//instantiate spitterPrefab
				currentSpitter = Instantiate(spitterPrefab);
				//increment spitter number
				spitterNumber++;
				//choose 1 of 2 sides to spawn for x value
				randX = Random.Range(1,3);
				//if 1 choose one side
				if (randX == 1)
					randX =(int)minXrand;
				else
					//else choose the other
					randX = (int)maxXrand;
				//randomize the possibility of the top(58) all the way to the bottom (-16.5)
				randY = (int)Random.Range(minYrand, maxYrand);
				//set spitter x value to the side of choice
				Vector3 spitterPos = currentSpitter.transform.position;
				spitterPos.x = randX;
				currentSpitter.transform.position = spitterPos;
				//randomize y on the top (58) to bottom (-16.5) via min y max y
				spitterPos = currentSpitter.transform.position;
				spitterPos.y = randY;
				currentSpitter.transform.position = spitterPos;
			}	
		}
		
		//if hound object is found in the scene
		if(GameObject.FindWithTag("Hound")) {
			//set distance as the distance between hero and hound
			float distance = Vector2.Distance(GameObject.FindWithTag("Hound").transform.position,heroTransform.position);
			//if the distance between is less than the hound distance, add to bark timer
			if (distance < houndDistance)
				barkTimer += Time.deltaTime;
		}
		//if the bark time is greater than the bark rate
		if (barkTimer >= barkRate) {
			//reset bark time
			barkTimer = 0;
			//play sound clip at hound's location
			PlaySoundEffect(houndBark, GameObject.FindWithTag("Hound").transform);
			
		}
		
		//declare float angle in addition the click detection for movement.
		float angle;
		Vector2 dragVector;
		// This is the world distance from the screen centre to the pointer. Because the camera
		// follows the hero, this is close to the distance from the hero. A distance of 2 units or
		// more switches to running.
		float mouseDistance = Vector2.Distance(worldCam.ScreenToWorldPoint(new Vector2(Screen.width / 2, Screen.height / 2)), worldCam.ScreenToWorldPoint(Input.mousePosition));
		
		//if game state is 2 (game is running)
		if (gameState == 2)
		{
			//if left shift is pressed or if the mouse position distance from the character is >= 2, set hero move speed and run stamina cost with those values. Else set them to the walk non-run values.
			if (Input.GetKey(KeyCode.LeftShift) || mouseDistance >= 2) {
				// The cast truncates the speed to a whole number. For example, a heroRunSpeed of
				// 3.7 moves at 3.
				heroMoveSpeed = (int)heroRunSpeed;
				moveStaCost = runStaCost;
			} else {
				heroMoveSpeed = (int)heroWalkSpeed;
				moveStaCost = walkStaCost;
			}
		}

		//set idle
		heroAnim.SetInteger("Move", 0);
		//sets hero moving to false 
		heroMoving = false;

		//if game state is 2 (game is running), the left mouse button was clicked, the outsideGui value is false (player isn't clicking outside gui)
		if (gameState == 2 && Input.GetButton("Fire1")  && OutsideGui == false && heroDeath == false && heroShooting == false) {
			//set mousePos as the click position
			Vector3 mousePos = Input.mousePosition;
			//set worldpos as the position in the world
			Vector3 worldPos = worldCam.ScreenToWorldPoint(mousePos);
			//set drag vector as the click position extracted from the hero transform, then to two decimals to normalize
			dragVector = -(worldPos - heroTransform.position);
			// The vector is negated, so the hero heads away from the pressed point. It is
			// normalized to length 1 so that only heroMoveSpeed sets how far the destination lies.
			dragVector.Normalize();
		
			//set destination as the drag vector multiplied by hero move speed and the position of the hero plus that drag vector length with applied movespeed. Moving farther on the drag distance with higher move speed
			Vector2 destination = (dragVector * heroMoveSpeed) + (Vector2)heroTransform.position;
			
			//if stamina level is > 0
			if (staminaLevel > 0) {
				//lerp hero smoothly toward the destination
				heroTransform.position = Vector2.Lerp(heroTransform.position, destination, Time.deltaTime);
				//take away stamina level as lerp is happening 
				staminaLevel -= moveStaCost * Time.deltaTime;
				//set hero moving as true to signify he is actually moving
				heroMoving = true;
				//delay count is 2 seconds
        		delayCount = 2;
        		//if hero move speed is run speed, call run animation
        		if (heroMoveSpeed == heroRunSpeed){
					//run
					heroAnim.SetInteger("Move", 2);
				}
				else{
					//else walk
					heroAnim.SetInteger("Move", 1);
				}
			} else {
				//else set hero moving as false 
				heroMoving = false;
			}
		//get the angle of the calculated drag vector of x and y	
		angle = Mathf.Atan2(dragVector.y, dragVector.x) * Mathf.Rad2Deg + 270;
		
		//rotate the hero object to face the drag vector but slightly behind (rotate left or right) of the hero in real time with a 'lag' time of 1/75th of a second (Recommend doing most of these by setting them to a value then multiplying by frame delta time
		heroTransform.rotation = Quaternion.Slerp(heroTransform.rotation, Quaternion.Euler(0, 0, angle), 5 * Time.deltaTime);
		}
		
		//if hero isn't moving
		if (!heroMoving) 
		{
			//if stamina level isn't at 100					
            if (staminaLevel < 100)
			{
				//subtract frame delta time from the delay count
                delayCount -= Time.deltaTime;
				
				//if the delay count has run out
    	        if (delayCount < 0) 
				{
					//add to stamina level
                    staminaLevel += restStaGain * Time.deltaTime;
                }
            }
		}
		
		//camera placement lerp to the center of the hero        
		float smoothX = Mathf.SmoothDamp(worldCam.transform.position.x, hero.transform.position.x, ref velocity.x, smoothTime);
	    // X and Y are smoothed separately, and z is kept so the camera stays at its depth.
	    worldCam.transform.position = new Vector3(smoothX, worldCam.transform.position.y, worldCam.transform.position.z);
	
		float smoothY = Mathf.SmoothDamp(worldCam.transform.position.y, hero.transform.position.y, ref velocity.y, smoothTime);
		worldCam.transform.position = new Vector3(worldCam.transform.position.x, smoothY, worldCam.transform.position.z);

		//if battery level is <= 0 and there is a flashlight
		if (batteryLevel <= 0 && GameObject.Find("Flashlight") != null) {
			//turn off the hero flashlight's light
			GameObject.Find("Flashlight").GetComponent<Light>().enabled = false;
			//set flashlight bool value to false
			flashLightOn = false;
			//set flashlight collider to off
			GameObject.Find("Flashlight").GetComponent<CircleCollider2D>().enabled = false;
		}
		
		//if flashlight is on, battery level decrease by frame delta applying last Cost
		if (flashLightOn == true) {
			//subtract flashLight cost from battery level
			batteryLevel -= flashLightCost * Time.deltaTime;
		}
		
		//if space bar is pressed, activate flashlight
		if (Input.GetKeyDown("space")) {
			ActivateFlashlight();
		}
		
		//if g key is pressed, fire gun
		if(Input.GetKeyDown("g")) {
			FireGun();
		}
		
		//if f key is pressed, activate flare gun
		if(Input.GetKeyDown("f")) {
			ActivateFlareGun();
		}
		
		//if r key is pressed, deploy radio
		if(Input.GetKeyDown("r")) {
			DeployRadio();
		}
		
		//if radio shows on screen and its destroy is not yet queued, invoke destroy on the radio.
		if(radioIsOn == true && !IsInvoking("InvokeDestroyRadio")) {
			// Only one destroy is queued at a time. Without the IsInvoking check a new Invoke
			// would be added every frame the radio is on. The radio is removed 10 seconds after
			// deployment.
			Invoke("InvokeDestroyRadio", 10);
		}
		
		//if flare move count > 0
		if (flareMoveCount > 0) {
			//add .25 per frame to the sport angle of the light
			GameObject.Find("Herolight").GetComponent<Light>().spotAngle=GameObject.Find("Herolight").GetComponent<Light>().spotAngle + 0.25f;
			//add 1 to the range frame
			GameObject.Find("Herolight").GetComponent<Light>().range=GameObject.Find("Herolight").GetComponent<Light>().range + 1;
			//remove 1 per frame from flare move count until 0
			flareMoveCount--;
		}
		
		//if the flare move count is 0 and there is a Herolight in the scene
		if (flareMoveCount == 0 && GameObject.Find("Herolight")) {
			//turn off light spot angle
			GameObject.Find("Herolight").GetComponent<Light>().spotAngle=140;
			//set light range to the orig range
			GameObject.Find("Herolight").GetComponent<Light>().range=4;
			//set the world camera size to the original camera height
			worldCam.orthographicSize = OrigCamHeight;
		}
	}
	
	public void InvokeDestroyRadio() {
		//set radio is on to false
		radioIsOn = false;
		//destroy radio object
		Destroy(radioObj);
	}

	public void InvokeEULACam() {
		//switch cam to EULA camera
		SwitchCams("CamEULA", "CanvasEULA");
		//sets game state to 8
		gameState = 8;
		//set time scale to 0
		Time.timeScale = 0;
	}
	
	public void InvokeHelpCam() {
		//switch cam to help camera
		SwitchCams("CamHelp", "CanvasHelp");
		//sets game state to 7
		gameState = 7;
		//set time scale to 0
		Time.timeScale = 0;
	}
	
	/// <summary>
	/// timeScale is set to 1 here so that the scaled-time Invoke of the start screen can fire.
	/// </summary>
	public void InvokePriledexCam() {
		//switch cam to priledex camera
		SwitchCams("CamPRILEDEX", "");
		//sets game state to 0
		gameState = 0;
		//start time for the app to run...shouldnt stop here at 0
		Time.timeScale = 1;
	}

	/// <summary>
	/// WaitForSeconds runs on scaled time, so the 3-second hold only passes while timeScale is not
	/// 0. During state 4, Update's gameplay, spawning and movement are all skipped.
	/// </summary>
	public IEnumerator InvokeDaylightCam() {
		//switch cam to daylight camera
		SwitchCams("CamDaylight", "");
		//sets game state to 4
		gameState = 4;
		//hold daylight cam on screen for 3 seconds
		yield return new WaitForSeconds(3);
		//set time to 0
		Time.timeScale = 0;
		//call main cam
		InvokeMainCam();
	}
	
	public void InvokeMenuCam() {
		//switch cam to menu camera
		SwitchCams("CamMenu", "CanvasMenu");
		//reset start time
		Time.timeScale = 0;
		gameState = 6;
	}

	/// <summary>
	/// Update only calls this while in state 2, and it then sets state 5, so the submit button is
	/// enabled once per game over.
	/// </summary>
	public void InvokeGameOverCam() {
		//if the game state is not already game over
		if (gameState != 5) {
			//enable the submit playuer button to post new score
			submitButton.GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
		//destroy last music playing
		Destroy(activeMusic);
		//instantiate game over intro music
		activeMusic = Instantiate(musicGameOverPrefab);
		//start the get scores coroutine
		StartCoroutine(getScores());
		//switch cam to game over camera
		SwitchCams("CamGameOver", "CanvasGameOver");
		//set time at 0
		Time.timeScale = 0;
		//set game state to 5
		gameState = 5;
		//set final time text
		FinalTimeText.text = "Final Time: " + string.Format("{00:00}:{1:00}:{2:00}", hr, min, sec);
	}

	/// <summary>
	/// nextLevel is cleared first because Update calls this every frame while nextLevel is true.
	/// State 3 also stops Update from recomputing timecount, so the +900 survives until
	/// CallAppNextScene.
	/// </summary>
	public void InvokeNextSceneCam() {
		//set next level to false
		nextLevel = false;
		//switch cam to 2nd camera
		SwitchCams("CamEndRound", "CanvasNextScene");
		//set time at 0
		Time.timeScale = 0;
		//set game state to 3
		gameState = 3;
	}
	
	//start screen invoke
	public void InvokeStartScreen() {
		//switch cam to 1st camera
		SwitchCams("CamStartSS", "CanvasStartScreen");
		//set time at 0
		Time.timeScale = 0;
		//set game state to 1
		gameState = 1;
	}
	
	/// <summary>
	/// The previous track is destroyed first so that only one music object plays. This also
	/// replaces the intro music Start creates for later rounds, and resuming from the menu restarts
	/// the in-game music.
	/// </summary>
	public void InvokeMainCam() {
		//destroy last music playing
		Destroy(activeMusic);
		//instantiate in-game music
		activeMusic = Instantiate(musicInGamePrefab);
		//switch cam to 2nd camera
		SwitchCams("Main Camera", "CanvasGame");
		//set time at 1
		Time.timeScale = 1;
		//set game state to 2
		gameState = 2;
	}
	
	/// <summary>
	/// All nine cameras and seven canvases must exist and be active under these exact names.
	/// GameObject.Find returns null otherwise, and the GetComponent call after it throws. The
	/// chosen camera gets depth 2 so it draws over the others, which are left at 1. An empty
	/// CanvasName shows the camera with no canvas.
	/// </summary>
	public void SwitchCams(string CamName, string CanvasName) {
		//disable all cams (9) regardless
		GameObject.Find("Main Camera").GetComponent<Camera>().enabled = false;
		GameObject.Find("CamPRILEDEX").GetComponent<Camera>().enabled = false;
		GameObject.Find("CamStartSS").GetComponent<Camera>().enabled = false;
		GameObject.Find("CamEndRound").GetComponent<Camera>().enabled = false;
		GameObject.Find("CamGameOver").GetComponent<Camera>().enabled = false;
		GameObject.Find("CamDaylight").GetComponent<Camera>().enabled = false;
		GameObject.Find("CamMenu").GetComponent<Camera>().enabled = false;
		GameObject.Find("CamHelp").GetComponent<Camera>().enabled = false;
		GameObject.Find("CamEULA").GetComponent<Camera>().enabled = false;
		//reset camera depth
		GameObject.Find("Main Camera").GetComponent<Camera>().depth = 1;
		GameObject.Find("CamPRILEDEX").GetComponent<Camera>().depth = 1;
		GameObject.Find("CamStartSS").GetComponent<Camera>().depth = 1;
		GameObject.Find("CamEndRound").GetComponent<Camera>().depth = 1;
		GameObject.Find("CamGameOver").GetComponent<Camera>().depth = 1;
		GameObject.Find("CamDaylight").GetComponent<Camera>().depth = 1;
		GameObject.Find("CamMenu").GetComponent<Camera>().depth = 1;
		GameObject.Find("CamHelp").GetComponent<Camera>().depth = 1;
		GameObject.Find("CamEULA").GetComponent<Camera>().depth = 1;
		
		//disable all canvases and whats on them (7)
		GameObject.Find("CanvasGame").GetComponent<Canvas>().enabled = false;
		GameObject.Find("CanvasStartScreen").GetComponent<Canvas>().enabled = false;
		GameObject.Find("CanvasNextScene").GetComponent<Canvas>().enabled = false;
		GameObject.Find("CanvasGameOver").GetComponent<Canvas>().enabled = false;
		GameObject.Find("CanvasMenu").GetComponent<Canvas>().enabled = false;
		GameObject.Find("CanvasHelp").GetComponent<Canvas>().enabled = false;
		GameObject.Find("CanvasEULA").GetComponent<Canvas>().enabled = false;
		
		//set the 'chosen' cam to true
		GameObject.Find(CamName).GetComponent<Camera>().enabled = true;
		//then set the depth to 2 to bring above first cam in view
		GameObject.Find(CamName).GetComponent<Camera>().depth = 2;
		
		//if a 'chosen' cam was given a canvas to show for that cam decalration
		if (CanvasName != "") {
			//set canvas as enabled
			GameObject.Find(CanvasName).GetComponent<Canvas>().enabled = true;
		}
		
	}
	
	public void PostScoreSubmission() {
		//display loading scores while coroutines fire
		FinalScoreText.text = "Loading Scores...";
		//if game state is 5
		if (gameState == 5) {
			//post score to leaderboard
			StartCoroutine(postScore(FinalNameText.text,scoreCount.ToString(), string.Format("{00:00}:{1:00}:{2:00}", hr, min, sec), System.DateTime.Now.ToString("yyyy-MM-dd"), Time.time .ToString()));
		}
		//set final score text
		FinalScoreText.text = "Final Score: " + scoreCount.ToString();
	}
		
	/// <summary>
	/// eulaAccept makes the help screen's continue lead to the splash and start screen instead of
	/// the game.
	/// </summary>
	public void AcceptEULA() {
		//start intro music
		activeMusic = Instantiate(musicIntroPrefab);
		//show help screen when EULA accepted
		InvokeHelpCam();
		//add user's choice to play handed off between game states
		eulaAccept = true;
	}
	
	public void DeclineEULA() {
		//user declined EULA terms, close game
		CallAppQuit();
	}
	
	/// <summary>
	/// The else branch also runs when the battery is empty, so a press with no charge always leaves
	/// the light off.
	/// </summary>
	public void ActivateFlashlight() {
		//if game state is 2 (game is running) and hero is not dead
		if (gameState == 2 && heroDeath == false) {
			//if the flashlight is off and the batter level is greater than  
			if (flashLightOn == false && batteryLevel > 0) {
				//set flashlight to on
				GameObject.Find("Flashlight").GetComponent<Light>().enabled = true;
				//set flashlight on to true
				flashLightOn = true;
				//set flashlight collider to on
				GameObject.Find("Flashlight").GetComponent<CircleCollider2D>().enabled = true;
			}else {
				//set flashlight to off
				GameObject.Find("Flashlight").GetComponent<Light>().enabled = false;
				//set flashlight on to false
				flashLightOn = false;
				//set flashlight collider to off
				GameObject.Find("Flashlight").GetComponent<CircleCollider2D>().enabled = false;
			}
			
			//play flashlight clicking sound
			PlaySoundEffect(flashlightClick, heroTransform);
		}
	}
	
	/// <summary>
	/// A shot sets flareMoveCount to 250 frames and zooms the camera to size 20. Each frame Update
	/// widens Herolight by 0.25 degrees and extends its range by 1, for +62.5 degrees and +250
	/// range in total. When the count reaches 0, Update resets the light to 140 degrees and range
	/// 4, and the camera to OrigCamHeight.
	/// </summary>
	public void ActivateFlareGun() {
		//if game state is 2 (game is running) and hero is not dead
		if (gameState == 2 && heroDeath == false) {
			//if flare ammo is '0'
			if(flareAmmo == 0) {
				//play clicking sound
				PlaySoundEffect(flashlightClick, heroTransform);
				
			} else {
				//else play flare gun shot
				PlaySoundEffect(flareGunShot, heroTransform);
				//decrease flare ammo by 1
				flareAmmo--;
				//display flare ammo text
				flareAmmoText.text = Mathf.Round(flareAmmo).ToString();
				//set flare move count as how many frames it begins with
				flareMoveCount = 250;
				//zoom out the camera a bit
				worldCam.orthographicSize = 20;
			}
		}
	}
	
	/// <summary>
	/// heroShooting blocks another shot, and also blocks Fire1 movement, until Update clears it
	/// after 0.4 seconds.
	/// </summary>
	public void FireGun() {
		//if game state is 2 (game is running) and hero is not dead
		if (gameState == 2 && heroDeath == false) {
			//if gun ammo count is 0
			if (gunAmmo == 0) {
				//play clicking sound
				PlaySoundEffect(flashlightClick, heroTransform);
			} else {
				//if shooting option isn't in play
				if (heroShooting == false) {
					//set shooting to true
					heroShooting = true;
					//play shooting animation
					heroAnim.SetInteger("GunFire", 1);
					//play gun shot
					PlaySoundEffect(gunShot, heroTransform);
					//decrease gun ammo by 1
					gunAmmo--;
					//display gun ammo text
					gunAmmoText.text = Mathf.Round(gunAmmo).ToString();
					//instantiate muzzle flash/smoke in the direction of the hero
					Instantiate(bulletPrefab, heroTransform.position, heroTransform.rotation);
				}
			}
		}
	}
	
	/// <summary>
	/// The radio is placed 1 unit below the hero.
	/// </summary>
	public void DeployRadio() {
		//if game state is 2 (game is running) and hero is not dead
		if (gameState == 2 && heroDeath == false) {
			//if radio count is 0
			if (radioAmmo == 0) {
				//no more radios, return
				return;
			} else {
				//else, decrease the radio ammo
				radioAmmo--;
				//display the radio ammo text
				radioAmmoText.text = Mathf.Round(radioAmmo).ToString();
				//instantiate the radio prefab
				radioObj = (GameObject)Instantiate(radioPrefab, new Vector2(heroTransform.position.x, heroTransform.position.y - 1) , Quaternion.identity);
				//turn radio on for the game to progress
				radioIsOn = true;
			}
		}
	}
	
	/// <summary>
	/// The toggle works only in states 0, 1 and 2. The stored value is 1 for on and 0 for off.
	/// Start inverts the stored value before calling this, so the toggle lands back on the saved
	/// setting.
	/// </summary>
	public void SoundSetting() {
		//if the game's state is in one of these potential ones
		if (gameState == 0 || gameState == 1 || gameState == 2) {
			//if the value for sound is true
			if (soundSettingOn == true) {
				//set value to false
				soundSettingOn = false;
				//store the 0 sound pref value
				PlayerPrefs.SetInt("SoundSetting", 0);
				//set appropriate sprite and pause all audio
				soundSettingIcon.image.overrideSprite = soundSettingOffSprite;
				soundSettingIconInGame.image.overrideSprite = soundSettingOffSprite;
				// AudioListener.pause silences every playing source, not just the effects started
				// by PlaySoundEffect.
				AudioListener.pause = true;
			} else {
				//set value to true
				soundSettingOn = true;
				//store the 1 sound pref value
				PlayerPrefs.SetInt("SoundSetting", 1);
				//set appropriate sprite and resume all audio
				soundSettingIcon.image.overrideSprite = soundSettingOnSprite;
				soundSettingIconInGame.image.overrideSprite = soundSettingOnSprite;
				AudioListener.pause = false;
			}
		}
	}
	
	/// <summary>
	/// pos must be non-null, because its position is read whenever sound is on.
	/// </summary>
	public void PlaySoundEffect(AudioClip clip, Transform pos) {
		//if the value for sound is true
		if (soundSettingOn == true)
			//play clip without pause at object's position
			AudioSource.PlayClipAtPoint(clip, pos.position);
	}
	
	/// <summary>
	/// While OutsideGui is true, Fire1 presses do not move the hero.
	/// </summary>
	public void DisableGameClick() {
		//disable game gui clicking calls
		OutsideGui = true;
	}
	
	public void EnableGameClick() {
		//enable game gui clicking calls
		OutsideGui = false;
	}
	
	/// <summary>
	/// totTime takes timecount, which already has the 900 seconds (15 minutes) added when the round
	/// ended. The next round's clock therefore starts 15 minutes later than this round finished.
	/// </summary>
	public void CallAppNextScene() {
		//if game state is 3 (round end)
		if (gameState == 3) {
			//increment round count
			round += 1;
			//toss current time for the next round to start with this one's time
			totTime = timecount;
			//restart level
			Application.LoadLevel("Game");
		}
	}
	
	/// <summary>
	/// Setting round to 0 makes Start reset all static values on the reload.
	/// </summary>
	public void CallAppRestart() {
		//if game state is 6 (menu)
		if (gameState == 6) {
			//set the round to 0
			round = 0;
			//restart the game
			Application.LoadLevel("Game");
		}
	}
	
	public void CallAppRestartGameOver() {
		//if game state is 5 (game over)
		if (gameState == 5) {
			//set the round to 0
			round = 0;
			//destroy music
			Destroy(activeMusic);
			//restart the game
			Application.LoadLevel("Game");
		}
	}
	
	/// <summary>
	/// This does nothing outside state 6, so Escape only quits from the menu.
	/// </summary>
	public void CallAppQuit() {
		//if game state is 6 (menu)
		if (gameState == 6) {
			//quit the game
			Application.Quit();
		}
	}
	
	public void CallAppResume() {
		//if game state is 6 (menu)
		if (gameState == 6) {
			//invoke main cam
			InvokeMainCam();
		}
	}
	
	public void CallAppHelp() {
		//if game state is 6 (menu)
		if (gameState == 6) {
			//invoke help cam
			InvokeHelpCam();
		}
	}
	
	public void CallAppHelpResume() {
		//user accepted eula
		if (eulaAccept == true) {
			//only once: help from the menu later goes back to the game
			eulaAccept = false;
			//continue opening app when EULA accepted
			Invoke("InvokePriledexCam", 0);
			// After the EULA, the start screen comes 1 second after the splash, compared with 3
			// seconds on a normal launch.
			Invoke("InvokeStartScreen", 1);
		} else if (gameState == 7) {
			//else if game state is 7 (help)
			//invoke main cam
			InvokeMainCam();
		}
	}
	
	public void LoadSceneObjects() {
		//load the houses and doors
		LoadHousesAndDoors();
		//generate random count between 1 and item (cannot be below a max value)
		flashlightAmnt = Random.Range(1,flashlightAmnt);
		flaregunAmnt = Random.Range(1,flaregunAmnt);
		// Armor and radio start from 0, so a round may have none of them.
		policeArmorAmnt = Random.Range(0,policeArmorAmnt);
		radioAmnt = Random.Range(0,radioAmnt);
		gunAmmoAmnt = Random.Range(1,gunAmmoAmnt);
		//generate random number does not go over or below set value, all cars 0 - 1
		int redCarAmnt = Random.Range(0,2);
		int blueCarAmnt = Random.Range(0,2);
		int beigeCarAmnt = Random.Range(0,2);
		//add all item amount values to arrays
		int arrSize = flashlightAmnt + flaregunAmnt + policeArmorAmnt + radioAmnt + gunAmmoAmnt + redCarAmnt + blueCarAmnt + beigeCarAmnt;
		// arrSize is the number of slots needed for all eight groups. System.Array.Resize creates
		// a new array when placedItems is null.
		System.Array.Resize(ref placedItems, arrSize);
		
		//load the items, 5 and the cars, 3
		//5 items - flashlight, flare gun, police armor, radio, gun ammo
		LoadItem(flashlightItem, flashlightAmnt, minXrand, maxXrand, minYrand, maxYrand, false, 12, 0);
		// startFor is the running total of the counts loaded before it, so the call order must
		// follow the order of the sum. For example, with 2 flashlights, 1 flare gun and 0 armor,
		// the flare gun fills slot 2 and both armor and radio start at slot 3.
		LoadItem(flareGunItem, flaregunAmnt, minXrand, maxXrand, minYrand, maxYrand, false, 12, flashlightAmnt);
		LoadItem(policeArmorItem, policeArmorAmnt, minXrand, maxXrand, minYrand, maxYrand, false, 12, flashlightAmnt + flaregunAmnt);
		LoadItem(radioItem, radioAmnt, minXrand, maxXrand, minYrand, maxYrand, false, 12, flashlightAmnt + flaregunAmnt + policeArmorAmnt);
		LoadItem(gunItem, gunAmmoAmnt, minXrand, maxXrand, minYrand, maxYrand, false, 12, flashlightAmnt + flaregunAmnt + policeArmorAmnt + radioAmnt);
		//3 cars - red, blue, and beige cars
		LoadItem(redCarItem, redCarAmnt, -9.5f, 9.5f,  -11.5f, 53f, true, 12, flashlightAmnt + flaregunAmnt + policeArmorAmnt + radioAmnt + gunAmmoAmnt);
		LoadItem(blueCarItem, blueCarAmnt, -9.5f, 9.5f,  -11.5f, 53f, true, 12, flashlightAmnt + flaregunAmnt + policeArmorAmnt + radioAmnt + gunAmmoAmnt + redCarAmnt);
		LoadItem(beigeCarItem, beigeCarAmnt,  -9.5f, 9.5f,  -11.5f, 53f, true, 12, flashlightAmnt + flaregunAmnt + policeArmorAmnt + radioAmnt + gunAmmoAmnt + redCarAmnt + blueCarAmnt);
	}
	
	/// <summary>
	/// Places items into placedItems[startFor .. startFor + items - 1], so each call needs its own
	/// range of slots in an array that is already large enough. Each item is checked only against
	/// slots below its own index, and that covers every item from earlier calls. Each pass of the
	/// check moves the item on the first overlap it finds and then checks again. After 100 passes
	/// the item is destroyed.
	/// </summary>
	public void LoadItem(GameObject itemPrefab, int items, float minX, float maxX, float minY, float maxY, bool randRot, int margin, int startFor) {
		//if there is more than 0 item being passed
		if (items > 0) {
			//generate random X and Y values for where the item belongs
			int randX;
			int randY;
			//start to store the items in the array
			GameObject item;
			//variables for commanding the for loop and placement methods
			bool overlapFound = false;
			int counter = 0;
			
			//for the count of the items being passed
			for (int i = startFor; i < items + startFor; i++) {
				//reset the counter
				counter = 0;
				//generate a random X and Y
				randX = (int)Random.Range(minX, maxX);
				randY = (int)Random.Range(minY, maxY);
				//instantiate the item
				item = (GameObject)Instantiate(itemPrefab, new Vector2(randX, randY), transform.rotation);
				//if random rotation is true (only for cars)
				if (randRot == true) {
					//create rot vector
					Vector3 rot = new Vector3(0, 0, Random.Range(-359, 359));
					//rotate it
					item.transform.Rotate(rot);
				}
				//place it into the array
				placedItems[i] = item;
				
				//for all the items stored in the array
				while(true) {
					counter++;
					overlapFound = false;
					for(int j = 0; j < i; j++) {
						if (item.GetComponent<Renderer>().bounds.Intersects(placedItems[j].GetComponent<Renderer>().bounds)) {
							
							//generate a random X and Y
							randX = (int)Random.Range(minX, maxX);
							randY = (int)Random.Range(minY, maxY);
							//assign random x,y placement vector
							Vector3 itemPos = item.transform.position;
							itemPos.x = randX;
							item.transform.position = itemPos;
									
							itemPos = item.transform.position;
							itemPos.y = randY;
							item.transform.position = itemPos;
							overlapFound = true;
							break;
						}
					}
					//if no overlap was found or the counter reached 100, leave the while true
					if (overlapFound == false || counter >= 100) {
						break;
					}
				}
				
				//if the counter is >= 100 (destroy the item...kills potential overlap on anything currently in the array)
				if (counter >= 100)
					Destroy(item);
			}
		}
	}
	
	/// <summary>
	/// There are six fixed house slots. Slots 0 to 2 are on the left (x -17.4) rotated 90 degrees,
	/// and slots 3 to 5 are on the right (x 17.8) rotated 270 degrees. Index i must mean the same
	/// slot in every position table, including the door tables.
	/// </summary>
	public void LoadHousesAndDoors () {
        //Create an array to keep track of which houses have spawned
        //and which randomization occured.
	    int[] houseState;
	    houseState = new int[6];
	    //Extra variable we'll need later
	    int houseRotation;
	     
	    //These are the potential positions the houses could spawn
        float[] xPositions = {-17.4f,-17.4f,-17.4f, 17.8f, 17.8f, 17.8f};
	    float[] yPositions = {-9.9f, 20.9f, 51.6f,-9.9f, 20.9f, 51.6f};
	    GameObject currentHouse;
	    
	    //Loop over the possible house spawn positions
        //and randomize which ones spawn with doors
	    for(int i = 0; i < 6; i += 1) {
	    	//The first three houses have a different rotation
	    	if(i < 3) houseRotation = 90;
	    	else houseRotation = 270;
	    	
			//Pick a random number 1 or 2 to determine which house with the doorway
			//will be spawned.
			int randomHouse = Random.Range(1,3);
			//If the random house is 1, Doors will be on the right.
			houseState[i] = randomHouse;
			// houseState records the variant (1 or 2) so that the door placed later uses the
			// matching door table and prefab.
			if(randomHouse == 1) currentHouse = House1Prefab;
			else currentHouse = House2Prefab;
			//Spawn the house at the given indeces in our positions arrays.
			Instantiate(currentHouse, new Vector2(xPositions[i],yPositions[i]), Quaternion.Euler(0,0, houseRotation));
	    }
	    
	    //Create the door prefabs
	    float[] door1XPositions = {-16.29f,-16.29f,-16.29f, 16.68f, 16.68f, 16.68f};
	    float[] door1YPositions = {-14.56f, 16.23f, 46.96f, -5.24f, 25.57f, 56.27f};
	    
	    float[] door2XPositions = {-16.2f,-16.2f,-16.2f, 16.6f, 16.6f, 16.6f};
	    float[] door2YPositions = {-9.73f, 21.07f, 51.78f, -10.06f, 20.72f, 51.41f};
	    
	    GameObject doorPrefab;
	    float doorPlaceX;
	    float doorPlaceY;
	    
	    //Choose what door rotation should be spawned based on house rotation choice.
	    int doorHouse = Random.Range(0,6);
	    if(houseState[doorHouse] == 1) {
	    	doorPlaceX = door1XPositions[doorHouse];
	    	doorPlaceY = door1YPositions[doorHouse];
	    	doorPrefab = Door1Prefab;
	    }else {
	    	doorPlaceX = door2XPositions[doorHouse];
	    	doorPlaceY = door2YPositions[doorHouse];
	    	doorPrefab = Door2Prefab;
	    }
	    // The door takes the same side-based rotation as the house in that slot.
	    if(doorHouse < 3) houseRotation = 90;
	    else houseRotation = 270;
	    Instantiate(doorPrefab, new Vector2(doorPlaceX, doorPlaceY), Quaternion.Euler(0,0, houseRotation));
	}
	
	
	/// <summary>
	/// The submit button is disabled until InvokeGameOverCam enables it again, so each game-over
	/// screen allows one post. The score list is fetched again whether the post succeeded or not.
	/// </summary>
	public IEnumerator postScore(string name, string score, string gameTime, string scoreDate, string timeElapsed) {
		//disable submit button
		submitButton.GetComponent<UnityEngine.UI.Button>().interactable = false;
		
		//assign null to a new www variable and generate an md5 to a string hash
		WWW hs_post = null;
		// The hash covers the raw, unescaped values in this exact order, followed by secretKey.
		// Changing the order or the format of any field changes the hash.
		string hash = md5functions.Md5Sum(name + score + gameTime + scoreDate + timeElapsed + secretKey);
		// Only name goes through EscapeURL. The time and date strings are sent exactly as
		// formatted.
		string highscore_url = addScoreUrl + "name=" + WWW.EscapeURL(name) + "&score=" + score + "&gameTime=" + gameTime + "&scoreDate=" + scoreDate + "&timeElapsed=" + timeElapsed + "&hash=" + hash;
		
		//reassign the post www value to the given link value
		hs_post = new WWW(highscore_url);
		//wait for it to be done
		yield return hs_post;
		//if error 
		if(!string.IsNullOrEmpty(hs_post.error))
			//display error to final score
			FinalTopScoreText.text = "There was an error posting the high score: " + hs_post.error + " => " + highscore_url;
		//start url
		StartCoroutine(getScores());
	}
	
	public IEnumerator getScores() {
		//display loading scores while coroutines fire
		FinalScoreText.text = "Loading Scores...";
		//assign null to a new www variable
		WWW hs_get = null;
		//assign value to www
		hs_get = new WWW(highscoreUrl);
		//wait for it to be done
		yield return hs_get;
		//if the error is not null
		if(!string.IsNullOrEmpty(hs_get.error))
			//display error
			FinalTopScoreText.text = "There was an error getting the high score: " + hs_get.error;
		else
			//else display the text from the url
			FinalTopScoreText.text = hs_get.text;
			
		//set final score text
		FinalScoreText.text = "Final Score: " + scoreCount.ToString();
	}
	
	public void callAllScoresURL() {
		//open url for all time highest scores
		Application.OpenURL("http://scores.example/zen/displayAllScores.php");
	}
	
	public void DestroyMusic() {
		//destroy in-game music to call eula
		Destroy(activeMusic);
	}
	
}
