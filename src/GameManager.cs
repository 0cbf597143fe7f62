/*
 * Runs one level scene: Start enables the level and bike chosen in Menu, places the bike at that
 * level's spawn or last checkpoint, and publishes itself as the static instance. A level ends
 * through levelComplete, levelFailed or RewardedPanel, each guarded by panel visibility so only
 * the first result counts; completion pays coins and stars into PlayerPrefs. Buttonsargs maps UI
 * button names to retry, pause, resume, menu and respawn actions. Static fields such as star and
 * isRespawn outlive scene reloads and carry state between attempts.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{

    public GameObject LevelFailedPanel;
    public GameObject LevelCompletepanel;
    public GameObject LevelPausePanel;
    public GameObject HUDPanel;
    public GameObject rewardedpanel;
    int panelIndex;
    /// <summary>
    /// Assigned in Start, not Awake, so other scripts can only use it once this Start has run.
    /// </summary>
    public static GameManager instance;
    public static bool islevelSelecion;
    public GameObject levels;
    public GameObject playerBike;
    public GameObject playerbikepos;

    public static int currenttimerindex;

    public GameObject mainCamera;
    public GameObject FailedCamera;

    public Text coinstext;
    public Text totalreward;
    public Text trackscoretext;

    public int gainedReward;


    public GameObject staranimated;
    /// <summary>
    /// Static, so it keeps its value across scene loads; Retry sets it back to 3 and each
    /// WatchVideo respawn lowers it.
    /// </summary>
    public static int star = 3;
    /// <summary>
    /// When true, Start places the bike at the last checkpoint instead of the level spawn; Retry
    /// clears it.
    /// </summary>
    public static bool isRespawn;

    public GameObject endbox;
    public AudioSource ohYeahSound;
    public AudioSource CompleteSound;
    public AudioSource FailedSound;
    public AudioSource chechkpointsound;
    public AudioSource buttonsound;


    /// <summary>
    /// Cleared in Start; the input handlers below write Motorcycle_Controller's fields, not these.
    /// </summary>
    public static bool isThrottleforward;
    public static bool isBrakebackward;
    public static bool isleftside;
    public static bool isRightside;


    void Awake ()
    {

        AdsManager.Instance.hideBanner ();

    }

    void Start ()
    {


        instance = this;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;


        Time.timeScale = 1;


        isThrottleforward = false;
        isBrakebackward = false;
        isleftside = false;
        isRightside = false;
        islevelSelecion = false;
        // CurrentLevel counts from 1, so level 3 enables child 2, while CurrentBike is used
        // directly as a child index.
        levels.transform.GetChild (Menu.CurrentLevel - 1).gameObject.SetActive (true);
        playerBike.transform.GetChild (Menu.CurrentBike).gameObject.SetActive (true);

        // The spawn holder has one child per level, in the same order as the levels.
        playerBike.transform.GetChild (Menu.CurrentBike).transform.position = playerbikepos.transform.GetChild (Menu.CurrentLevel - 1).position;
        playerBike.transform.GetChild (Menu.CurrentBike).transform.rotation = playerbikepos.transform.GetChild (Menu.CurrentLevel - 1).rotation;
        if (isRespawn) {
            print (isRespawn);
            // Keeps the checkpoint's x and y but pins z at -2.4 and resets rotation to identity.
            playerBike.transform.GetChild (Menu.CurrentBike).transform.position = new Vector3 (Checkpoint.lastposbike.x, Checkpoint.lastposbike.y, -2.4f);
            playerBike.transform.GetChild (Menu.CurrentBike).transform.rotation = Quaternion.identity;
        }

        FailedCamera = GameObject.FindGameObjectWithTag ("FailedCam");
        endbox = GameObject.FindGameObjectWithTag ("EndBox");
        AdsManager.Instance.hideBanner ();
        AdsManager.Instance.showBanner1 ();

    }

    // Update is called once per frame
    void Update ()
    {

    }

    public void levelComplete ()
    {
        // An open result panel means the level already ended, so a second finish or a late crash
        // changes nothing.
        if (!LevelCompletepanel.activeSelf && !LevelFailedPanel.activeSelf) {
            Motorcycle_Controller.ins.audioSource.Stop ();
            LevelCompletepanel.SetActive (true);
            // Only finishing the highest unlocked level unlocks the next, if there is one; replays
            // leave it unchanged.
            if (Menu.CurrentLevel >= PlayerPrefs.GetInt ("Levels") && Menu.CurrentLevel < Menu.Instance.LevelsToUnlock.Count) {
                PlayerPrefs.SetInt ("Levels", PlayerPrefs.GetInt ("Levels", 1) + 1);
            }
            // Shows one to three star children; any value below 2 still shows the first.
            if (star == 3) {
                staranimated.transform.GetChild (0).gameObject.SetActive (true);
                staranimated.transform.GetChild (1).gameObject.SetActive (true);
                staranimated.transform.GetChild (2).gameObject.SetActive (true);

            } else if (star == 2) {
                staranimated.transform.GetChild (0).gameObject.SetActive (true);
                staranimated.transform.GetChild (1).gameObject.SetActive (true);

            } else {
                staranimated.transform.GetChild (0).gameObject.SetActive (true);

            }

            // Track score is this level's coins times stars and the total adds the coins once
            // more, e.g. 10 coins at 3 stars gives 30 and 40.
            coinstext.text = Menu.Instance.Coins [Menu.CurrentLevel - 1].ToString ();
            trackscoretext.text = ( Menu.Instance.Coins [Menu.CurrentLevel - 1] * star).ToString ();
            gainedReward = Menu.Instance.Coins [Menu.CurrentLevel - 1] * star + Menu.Instance.Coins [Menu.CurrentLevel - 1];
            totalreward.text = (Menu.Instance.Coins [Menu.CurrentLevel - 1] * star + Menu.Instance.Coins [Menu.CurrentLevel - 1]).ToString ();
            // The total is added to the saved coin balance.
            PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + gainedReward);
            if (star >= PlayerPrefs.GetInt ("Star" + Menu.CurrentLevel)) {
                PlayerPrefs.SetInt ("Star" + Menu.CurrentLevel, PlayerPrefs.GetInt ("Star") + star);
            }
            Invoke ("Comads", 0.25f);
        }
    }



    public void RewardedPanel ()
    {
        // Opens only if neither the completion panel nor this panel is already showing.
        if (!LevelCompletepanel.activeSelf && !rewardedpanel.activeSelf) {
            Motorcycle_Controller.ins.audioSource.Stop ();
            rewardedpanel.SetActive (true);
            AdsManager.Instance.hideBanner1 ();
            AdsManager.Instance.showBanner ();
            AdsManager.Instance.showUnityAdmob ();

        }
    }

    public void levelFailed ()
    {
        print ("levelFailed");
        if (!LevelFailedPanel.activeSelf && !LevelCompletepanel.activeSelf) {
            Motorcycle_Controller.ins.audioSource.Stop ();
            LevelFailedPanel.SetActive (true);


            FailedSound.Play ();


			// Time freezes half a second later, once the failed panel has appeared.
			Invoke("Fads",0.5f);

        }
    }

    /// <summary>
    /// Matches exact button names; an unknown name does nothing.
    /// </summary>
    public void Buttonsargs (string btnName)
    {
        if (btnName == "Retry") {
            isRespawn = false;
            // Reloads the current scene with isRespawn cleared, so Start uses the level spawn.
            Application.LoadLevel (Application.loadedLevel);
            star = 3;
            buttonsound.Play ();
            Time.timeScale = 1f;

            AdsManager.Instance.hideBanner ();
            AdsManager.Instance.showBanner1 ();
        } else if (btnName == "Home") {
            Time.timeScale = 1f;
            buttonsound.Play ();
            Motorcycle_Controller.ins.audioSource.Stop ();
            Application.LoadLevel (0);
        } else if (btnName == "Pause") {

			// Time stops 0.1 s later through gameHault; Resume restores a scale of 1.
			Invoke("gameHault",0.1f);


            HUDPanel.SetActive (false);
            LevelPausePanel.SetActive (true);
            Motorcycle_Controller.ins.audioSource.Stop ();

            AdsManager.Instance.hideBanner1 ();
            AdsManager.Instance.showBanner ();
            AdsManager.Instance.showUnityAdmob ();
        } else if (btnName == "Resume") {

            Time.timeScale = 1f;
            HUDPanel.SetActive (true); 
            LevelPausePanel.SetActive (false);
            buttonsound.Play ();

            AdsManager.Instance.hideBanner ();
            AdsManager.Instance.showBanner1 ();
        } else if (btnName == "Next") {



            // The static flag is set before the delayed load of scene 0.
            islevelSelecion = true;

            Invoke ("Load1", 0.5f);
            buttonsound.Play ();
            Motorcycle_Controller.ins.audioSource.Stop ();
            AdsManager.Instance.hideBanner ();
        } else if (btnName == "rewardednext") {

            // Shows the failed panel without calling levelFailed, so neither the failure sound nor
            // the delayed freeze is triggered here.
            rewardedpanel.SetActive (false);
            LevelFailedPanel.SetActive (true);
            buttonsound.Play ();

        } else if (btnName == "WatchVideo") {
            // Respawns at the checkpoint and costs a star, never below 1: 3 becomes 2, then 1,
            // then stays 1.
            Checkpoint.ins.Respawn ();
            if (star > 1) {
                star--;
            }
            rewardedpanel.SetActive (false);
            LevelFailedPanel.SetActive (false);
            buttonsound.Play ();
        }
    }

    /// <summary>
    /// This and the next two methods each open a fixed store page.
    /// </summary>
    public void IconFirst ()
    {
        Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.stuntgameone");
    }

    public void Iconstunt ()
    {
        Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.stuntgametwo");
    }

    public void Icontruck ()
    {
        Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.stuntgamethree");
    }
    //Loading the Scenes
    void Load ()
    {
        Application.LoadLevel (panelIndex);
    }

    /// <summary>
    /// Loads scene 0, the same scene Home loads at once.
    /// </summary>
    void Load1 ()
    {
        Application.LoadLevel (0);
    }

	void gameHault(){
		
		Time.timeScale = 0f;
		
	}

	/// <summary>
	/// Same banner swap and ad request as Pause and RewardedPanel, run shortly after completion.
	/// </summary>
	void Comads(){

		AdsManager.Instance.hideBanner1 ();
		AdsManager.Instance.showBanner ();
		AdsManager.Instance.showUnityAdmob ();

	}
	/// <summary>
	/// Freezes the game behind the failed panel; Retry, Home and Resume set the scale back to 1.
	/// </summary>
	void Fads(){

		Time.timeScale = 0f;

	}


    /// <summary>
    /// UI press and release handlers: each copies its button state into Motorcycle_Controller's
    /// matching static input flag.
    /// </summary>
    public void isThrottledefine (bool forward)//accelarte button
    {
        Motorcycle_Controller.accelerate = forward;

    }

    public void isbrakedefine (bool brake)
    {
        Motorcycle_Controller.brake = brake;


    }

    public void isLeftdefine (bool left)
    {
        Motorcycle_Controller.left = left;


    }

    public void isrightdefine (bool right)
    {
        Motorcycle_Controller.right = right;


    }




}
