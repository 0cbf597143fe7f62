// The three scenes, built in code as the editor's scene files would hold them: the objects, components
// and inspector values that the scripts read, with a plain object where a model or sprite would be.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	public static void Register ()
	{
		// Scene 0 is what Host.Start loads first, and 1 and 2 are the values that Game compares
		// with Application.loadedLevel to tell the menu from play. Host.Activate does nothing
		// while a builder runs, so no Awake or OnEnable fires here; Load activates the active root
		// objects once the builder returns.
		Host.Register (0, "Splash", Splash);
		Host.Register (1, "Menu", MenuScene);
		Host.Register (2, "GameManager", GameScene);
	}

	/// <summary>
	/// The tag is set at creation and the object is parented before its position is set, so the x,
	/// y and z given are the local position under that parent.
	/// </summary>
	static GameObject Obj (string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, string tag = "Untagged", bool active = true)
	{
		GameObject go = new GameObject (name) { tag = tag };
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3 (x, y, z);
		go.SetActive (active);
		return go;
	}

	/// <summary>
	/// Game.Click only considers objects that carry a Collider, so every 3D object a player can
	/// touch is made with Box.
	/// </summary>
	static GameObject Box (GameObject go, float sx, float sy, float sz, bool trigger = false)
	{
		Collider c = go.AddComponent<Collider> ();
		c.size = new Vector3 (sx, sy, sz);
		c.isTrigger = trigger;
		return go;
	}

	/// <summary>
	/// Game.Shown finds a UI button by its Button component and its interactable flag, so each
	/// on-screen button is made here.
	/// </summary>
	static Button Btn (string name, GameObject parent)
	{
		GameObject go = Obj (name, parent);
		Button b = go.AddComponent<Button> ();
		b.image = go.AddComponent<Image> ();
		return b;
	}

	// A panel under the canvas, with its buttons.
	static GameObject Panel (string name, GameObject canvas, bool active, params string[] buttons)
	{
		GameObject panel = Obj (name, canvas, active: active);
		foreach (string b in buttons)
			Btn (b, panel);
		return panel;
	}

	static Text Txt (string name, GameObject parent)
	{
		return Obj (name, parent).AddComponent<Text> ();
	}

	static AudioSource Snd (string name, GameObject parent = null)
	{
		return Obj (name, parent).AddComponent<AudioSource> ();
	}

	static void Splash ()
	{
		Obj ("Splash").AddComponent<Splashloadingscene> ();
		Obj ("StartAppBackPlugin").AddComponent<StartAppBackPlugin> ();
	}

	static void MenuScene ()
	{
		GameObject menu = Obj ("Menu");
		Menu m = menu.AddComponent<Menu> ();
		menu.AddComponent<PlayScript> ();
		GameObject canvas = Obj ("Canvas");
		// These names are what "tap" commands match. Names beginning with Icon go to the method of
		// that name, and the rest go to Menu.buttonsargs with the name as argument.
		m.mainmenuPanel = Panel ("MainMenuPanel", canvas, true, "PlayStart", "Setting", "Privacy", "RateUs", "More", "Quit", "IconFirst", "Iconstunt", "Icontruck");
		m.mainmenuPanel.AddComponent<Animator> ().enabled = false;
		m.totalStar = Txt ("Stars", m.mainmenuPanel);
		m.garragePanel = Panel ("GaragePanel", canvas, false, "Next", "Prev", "Cashadd", "GarrageBack");
		m.imgdetail = Obj ("Details", m.garragePanel);
		m.pricedetail = Obj ("Prices", m.garragePanel);
		m.Pricecoinstxt = new Text[5];
		// There is one inactive detail and price entry for each of the five bikes. Game.Screen's
		// "details" lists the active children of imgdetail.
		for (int i = 0; i < 5; i++) {
			Obj ("Detail" + i, m.imgdetail, active: false);
			m.Pricecoinstxt [i] = Txt ("Price" + i, Obj ("PricePanel" + i, m.pricedetail, active: false));
		}
		m.DealPanel = Panel ("DealPanel", canvas, false, "Dealbackbtn", "VideoOk", "RewardedButton");
		m.LevelSelectionPanel = Panel ("LevelSelectionPanel", canvas, false, "LevelSelectionBack");
		string[] names = { "levelone", "leveltwo", "levelthree", "levelfour", "levelfive", "levelsix", "levelseven", "leveleight",
			"levelnine", "levelten", "leveleleven", "leveltwlve", "levelthrteen", "levelfourteen", "levelfifteen" };
		m.LevelsToUnlock = new List<GameObject> ();
		// There are twenty buttons, the first fifteen named from the array and the rest named
		// "level" plus their number (i = 15 gives "level16"). Only levelone is interactable, so
		// every other level button reads as not on screen at first.
		for (int i = 0; i < 20; i++) {
			Button b = Btn (i < 15 ? names [i] : "level" + (i + 1), m.LevelSelectionPanel);
			b.interactable = i == 0;
			m.LevelsToUnlock.Add (b.gameObject);
		}
		m.LoadingPanel = Panel ("LoadingPanel", canvas, false);
		m.SettingPanel = Panel ("SettingPanel", canvas, false, "SoundOnOff", "musicOnOff", "SettingBack");
		// These are picked by child position, so they depend on the order SoundOnOff and
		// musicOnOff are passed to Panel above.
		m.soundbutton = m.SettingPanel.transform.GetChild (0).gameObject;
		m.musicButton = m.SettingPanel.transform.GetChild (1).gameObject;
		// Index 0 of each array is the off sprite and index 1 is the on sprite.
		m.Sound = new[] { new Sprite { name = "SoundOff" }, new Sprite { name = "SoundOn" } };
		m.music = new[] { new Sprite { name = "MusicOff" }, new Sprite { name = "MusicOn" } };
		m.QuitPanel = Panel ("QuitPanel", canvas, false, "Yes", "No");
		m.PrivacyPanel = Panel ("PrivacyPanel", canvas, false, "PrivacyOk", "PrivacyLink");
		m.Totalcoinstxt = Txt ("Coins", Obj ("CoinsBar", canvas));

		// The main menu: its camera pose, the intro camera that plays "launch", and the 3D Play object.
		m.CameraPosmainmenu = Obj ("CamPosMainMenu", null, 0, 1, -10);
		m.mainCamera = Obj ("MainCamera", null, 0, 1, -10, "MainCamera");
		// Both cameras carry the MainCamera tag. This one starts disabled, so Game.Screen, which
		// reports the first active and enabled camera, shows the intro camera.
		m.mainCamera.AddComponent<Camera> ().enabled = false;
		m.mainmenucam2nd = m.animationcam = Obj ("IntroCamera", null, 0, 1, -10, "MainCamera");
		m.animationcam.AddComponent<Camera> ();
		Animator intro = m.animationcam.AddComponent<Animator> ();
		// Host.Frame adds deltaTime only while the animator is enabled and active. At 1/30 s a
		// frame and time scale 1, the "launch" behaviour's OnStateExit runs after 90 frames.
		intro.length = 3f;
		intro.behaviours.Add (new AnimatorBehaviour { animname = "launch" });
		// The Play box sits straight ahead of the (0, 1, -10) camera poses: d = (0, 0, 10), which
		// falls within Click's view window.
		Box (Obj ("Play", null, 0, 1, 0, "Play"), 3, 1, 1);
		m.animatedbike = Obj ("AnimatedBike", null, 0, 0, 2);
		m.simplebike = Obj ("StillBike", null, 0, 0, 2, active: false);

		// The garage: a stand (camera pose) per bike, with its Buy and Ride objects beside the bike.
		m.camPosShop = Obj ("CamPosShop", null, 100, 1, -10);
		m.shopenviornment = Obj ("Shop", active: false);
		m.bikepos = Obj ("BikeStands");
		m.Buybtn = Obj ("Buybtn", m.shopenviornment);
		m.Ridebtn = Obj ("Ridebtn", m.shopenviornment);
		m.bikemodels = new GameObject[5];
		for (int i = 0; i < 5; i++) {
			// Bike i and its stand share x = 100 + 20i, so bike 0 is at 100 and bike 4 at 180. Its
			// Buy and Ride objects sit 3 units further along x.
			float x = 100 + 20 * i;
			Obj ("Stand" + i, m.bikepos, x, 1, -10);
			m.bikemodels [i] = Obj ("Bike" + i, null, x, 0, 0, active: false);
			m.bikemodels [i].AddComponent<BikeRotationScript> ();
			// Each Buy and Ride sits under a holder numbered by bike, so that Screen's
			// GetChild(bikeindex) picks the right pair. Ride starts inactive.
			Box (Obj ("Buy", Obj ("Buy" + i, m.Buybtn), x + 3, 0, 0, "Buy"), 2, 1, 1);
			Box (Obj ("Ride", Obj ("Ride" + i, m.Ridebtn), x + 3, 0, 0, "Ride", false), 2, 1, 1);
		}

		// Level selection: the 3D level objects in view of its camera pose.
		m.CamPoslevelseletion = Obj ("CamPosLevels", null, -100, 0, -10);
		m.levels = Obj ("Levels");
		m.Coins = new int[20];
		for (int i = 0; i < 20; i++) {
			// The levels form a five-wide grid with x from -106 to -94 and y rows at 3, 1, -1 and
			// -3. For example, Level7 (i = 6) is at (-103, 1), which is 3 left of and 1 above the
			// (-100, 0, -10) pose. Coins run from 50 for Level1 up to 240 for Level20.
			Box (Obj ("Level" + (i + 1), m.levels, -106 + i % 5 * 3, 3 - i / 5 * 2, 0, "Level" + (i + 1)), 2, 1.5f, 1);
			m.Coins [i] = 50 + 10 * i;
		}
		m.mainmenumusic = Snd ("MenuMusic");
		m.buttonsounds = Snd ("ButtonSound");
		// Plays on awake.
		m.mainmenumusic.Play ();
	}

	static void GameScene ()
	{
		GameManager g = Obj ("GameManager").AddComponent<GameManager> ();
		GameObject canvas = Obj ("Canvas");
		// The HUD names throttle, brake, left and right are the keys of Game.holds, so "hold" and
		// "release" only reach GameManager while this panel is active.
		g.HUDPanel = Panel ("HUD", canvas, true, "Pause", "throttle", "brake", "left", "right");
		g.LevelPausePanel = Panel ("PausePanel", canvas, false, "Resume", "Retry", "Home");
		g.LevelFailedPanel = Panel ("FailedPanel", canvas, false, "Retry", "Home");
		g.LevelCompletepanel = Panel ("CompletePanel", canvas, false, "Next", "Retry", "Home");
		g.staranimated = Obj ("Stars", g.LevelCompletepanel);
		// All three stars start inactive, and Game.Screen counts the active ones once the complete
		// panel shows.
		for (int i = 1; i <= 3; i++)
			Obj ("Star" + i, g.staranimated, active: false);
		g.coinstext = Txt ("LevelCoins", g.LevelCompletepanel);
		g.trackscoretext = Txt ("Score", g.LevelCompletepanel);
		g.totalreward = Txt ("Reward", g.LevelCompletepanel);
		g.rewardedpanel = Panel ("RewardedPanel", canvas, false, "WatchVideo", "rewardednext");
		Animator offer = g.rewardedpanel.AddComponent<Animator> ();
		// This animator only counts while the panel is active, and Host.Activate restarts it at
		// zero whenever the panel becomes active. "showfailed" then exits after 150 frames.
		offer.length = 5f;
		offer.behaviours.Add (new AnimatorBehaviour { animname = "showfailed" });
		g.ohYeahSound = Snd ("OhYeahSound");
		g.CompleteSound = Snd ("CompleteSound");
		g.FailedSound = Snd ("FailedSound");
		g.chechkpointsound = Snd ("CheckpointSound");
		g.buttonsound = Snd ("ButtonSound");

		// The follow camera: child 0 takes over, children 1 and 2 are its poses at high and low pitch.
		g.mainCamera = Obj ("MainCamera", null, 0, 5, -12, "MainCamera");
		g.mainCamera.AddComponent<Camera> ();
		SmoothFollow follow = g.mainCamera.AddComponent<SmoothFollow> ();
		Obj ("FollowCamera", g.mainCamera).AddComponent<Camera> ().enabled = false;
		Obj ("HighPitchPose", g.mainCamera, 0, 1, -4);
		Obj ("LowPitchPose", g.mainCamera);

		// Twenty levels along x at z = -2.4: ground, a checkpoint, on every second level a hurdle at the
		// rider's height, the finish and the end box.
		g.levels = Obj ("Levels");
		g.playerbikepos = Obj ("StartPoses");
		for (int i = 0; i < 20; i++) {
			GameObject level = Obj ("Level" + (i + 1), g.levels, active: false);
			Box (Obj ("Ground", level, 60, -0.5f, -2.4f, "Ground"), 200, 1, 4);
			Box (Obj ("Checkpoint", level, 40, 2, -2.4f), 1, 10, 4, true).AddComponent<Checkpoint> ();
			if (i % 2 == 1)
				Box (Obj ("Hurdle", level, 60, 3, -2.4f, "Hurdle"), 1, 2.6f, 4, true);
			Box (Obj ("Finish", level, 100, 2, -2.4f, "Complete"), 1, 10, 4, true);
			Obj ("EndBox", level, 105, 0, -2.4f, "EndBox");
			// Every start pose is the same point, the bikes' own start.
			Obj ("Start" + (i + 1), g.playerbikepos, 0, 0.5f, -2.4f);
		}

		// The effects, kept as prefabs under an inactive holder.
		GameObject prefabs = Obj ("Prefabs", active: false);
		GameObject explosion = Obj ("Explosion", prefabs), finish = Obj ("FinishEffect", prefabs);

		// Five bikes; children: 0 rear wheel, 1 front wheel, 2 rider, 3 engine, 4 crash sounds, 5 camera target.
		g.playerBike = Obj ("Bikes");
		for (int i = 0; i < 5; i++) {
			// Bikes start inactive and tagged Player, the tag that Checkpoint's trigger checks.
			GameObject bike = Box (Obj ("Bike" + i, g.playerBike, 0, 0.5f, -2.4f, "Player", false), 2, 1, 1);
			Motorcycle_Controller c = bike.AddComponent<Motorcycle_Controller> ();
			// Motorcycle_Controller holds its speed at zero while this rigidbody is kinematic.
			c.rearWheel = Obj ("RearWheel", bike, -0.8f).AddComponent<Rigidbody> ();
			Obj ("FrontWheel", bike, 0.8f);
			GameObject rider = Box (Obj ("Rider", bike, 0, 1.5f), 0.6f, 1, 0.6f);
			rider.AddComponent<MyControl> ();
			BodyTrigger body = rider.AddComponent<BodyTrigger> ();
			GameObject neckObject = Box (Obj ("Neck", rider, 0, 0.7f), 0.3f, 0.3f, 0.3f);
			neckObject.AddComponent<neck> ();
			Obj ("FailedCamera", neckObject, 0, 2, -8, "FailedCam").AddComponent<Camera> ().enabled = false;
			// Creation order fixes the child indices: this sound is child 3, so inserting an
			// object above it under the bike shifts the camera target off index 5.
			c.audioSource = Snd ("EngineSound", bike);
			GameObject sounds = Obj ("CrashSounds", bike);
			body.bonesCrackSC = Snd ("BonesCrackSound", sounds);
			body.hitSC = Snd ("HitSound", sounds);
			body.oohCrowdSC = Snd ("OohCrowdSound", sounds);
			Obj ("CameraTarget", bike, 1, 1);
			c.explosionPrefab = explosion;
			c.CompletePrefab = finish;
		}
		// This reads Menu.CurrentBike when the scene is built, and only bikes 0 to 4 exist.
		follow.target = g.playerBike.transform.GetChild (Menu.CurrentBike).GetChild (5);
	}
}
