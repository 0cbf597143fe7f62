/*
 * Drives the front-end scene of a bike game. One MonoBehaviour, reachable through the static
 * Instance, switches between the main menu, garage (bike shop), deal, settings, privacy, quit and
 * level-selection panels, and moves one main camera to a preset pose for each panel. Every menu
 * button calls buttonsargs with a name string: most names toggle panels, Next and Prev cycle
 * bikeindex through bikemodels, and the level names fill static fields before the gameplay scene
 * loads after a delay. Progress is kept in PlayerPrefs under "Bike", "Bike"+index, "Levels",
 * "Star"+level and "Coins", and Start and Update read it back. Static flags keep the sound, music
 * and bike choices across scene loads.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms.Impl;

/// <summary>
/// Awake and Start both assign Instance, so with more than one copy in a scene the last one
/// initialised wins.
/// </summary>
public class Menu : MonoBehaviour {
    /// <summary>
    ///UI Panle 
    /// </summary>
    public GameObject mainmenuPanel;
    public GameObject garragePanel;
    public GameObject DealPanel;
    public GameObject LevelSelectionPanel;
    public GameObject LoadingPanel;
    public GameObject SettingPanel;
    public GameObject QuitPanel;
    public GameObject PrivacyPanel;
    /// <summary>
    /// Garage 3D scenery, shown and hidden together with garragePanel.
    /// </summary>
    public GameObject shopenviornment;

    /// <summary>
    /// 1-based level number that the next gameplay load uses. It is static so it survives the
    /// change to the "GameManager" scene.
    /// </summary>
    public static int CurrentLevel = 1;

    public static Menu Instance;

    /// <summary>
    /// sound
    /// </summary>

    public static int CurrentBike;
    /// <summary>
    /// Static so the toggles survive scene reloads, and Start paints the buttons from them.
    /// </summary>
    public static bool musiconoff = true;
    public static bool soundonoff = true;

    public GameObject soundbutton;
    public GameObject musicButton;
    /// <summary>
    /// In both arrays index 0 shows the off state and index 1 the on state, so each needs at least
    /// two sprites.
    /// </summary>
    public Sprite[] Sound;
    public Sprite[] music;


    /// <summary>
    /// Shop iteam buttons
    /// </summary>
    public static int bikeindex;
    /// <summary>
    /// Each child of Ridebtn and Buybtn belongs to one bike, and that child's first child is the
    /// element that gets shown or hidden.
    /// </summary>
    public GameObject Ridebtn;
    public GameObject Buybtn;
    /// <summary>
    /// The code switches entries 0 to 4 by fixed index, so this needs at least five models; Next
    /// and Prev wrap over its full Length.
    /// </summary>
    public GameObject[] bikemodels;
    public Text Totalcoinstxt;
    /// <summary>
    /// Update writes only the selected bike's entry, with a price of bikeindex × 2500: bike 0 shows
    /// 0 and bike 3 shows 7500.
    /// </summary>
    public Text[] Pricecoinstxt;
    

    /// <summary>
    /// Cams for shop,main menu and levels selection
    /// </summary>
    public GameObject levels;
    public GameObject mainCamera;
    /// <summary>
    /// Pose targets whose position and rotation the camera copies. bikepos holds one child pose per
    /// bike.
    /// </summary>
    public GameObject CameraPosmainmenu;
    public GameObject camPosShop;
    public GameObject CamPoslevelseletion;
    /// <summary>
    /// This secondary camera and animatedbike are in use until CamSwitch hands over to mainCamera
    /// and simplebike.
    /// </summary>
    public GameObject mainmenucam2nd;
    public GameObject bikepos;
    public GameObject animationcam;

    public GameObject animatedbike;
    public GameObject simplebike;
    /// <summary>
    /// Static flag that Update polls. While it is true, every frame schedules a CamSwitch call one
    /// second later; PlayStart clears it.
    /// </summary>
    public static bool animationend;

    /// <summary>
    /// level management
    /// </summary>
    public int[] Coins;
    /// <summary>
    /// Count read from the "Levels" key. The first that many LevelsToUnlock buttons become
    /// interactable, so the stored value must not exceed the list's Count.
    /// </summary>
    int unlockedLevels;
    public List<GameObject> LevelsToUnlock;
    /// <summary>
    /// Passed to the gameplay scene through static fields; only the level cases of buttonsargs set
    /// them.
    /// </summary>
    public static int currentLevelCoins;
    public static int currentTimerindex;

    /// <summary>
    /// Containers with one child per bike. The code reaches a child by bikeindex and never switches
    /// more than one on itself.
    /// </summary>
    public GameObject imgdetail;
    public GameObject pricedetail;
    /// <summary>
    /// Read only in OnEnable here. When true, the menu goes straight to the main camera and starts
    /// the main menu's Animator.
    /// </summary>
    public static bool isLaunch;

    public Text totalStar;
    /// <summary>
    /// Star sum built up in Start. Awake and Start both reset it to 0, so a reload does not add
    /// onto an old total.
    /// </summary>
    public int tempstar;

    /// <summary>
    /// mainmenumusic is the only source the music toggle pauses; buttonsounds plays in Awake,
    /// PlayStart and the level cases.
    /// </summary>
    public AudioSource mainmenumusic;
    public AudioSource buttonsounds;

    /// <summary>
    /// Runs after Awake and before Start, and again on each re-enable; every run clears
    /// GameManager.isRespawn.
    /// </summary>
    private void OnEnable()
    {

        if ( isLaunch == true )
        {
            CamSwitch();
            mainmenuPanel.gameObject.GetComponent<Animator>().enabled = true;

        }
        GameManager.isRespawn = false;
    }





    void Awake()
    {
        tempstar = 0;
        // Time.timeScale is global and carries over scene loads, so it is set back to 1. A 0 left
        // over would freeze Update's deltaTime-based Lerp and the Invoke timers.
        Time.timeScale = 1f;

        Instance = this;

        // When GameManager.islevelSelecion is set, the scene opens on level selection instead of
        // the main menu: shop scenery, garage and all five bike models are hidden, and the camera
        // jumps to the level-selection pose.
        if ( GameManager.islevelSelecion == true )
        {
            CurrentBike = bikeindex;
            Instance.LevelSelectionPanel.SetActive(true);
            Instance.shopenviornment.SetActive(false);
            Instance.garragePanel.SetActive(false);
            Instance.bikemodels[bikeindex].SetActive(false);
            Instance.mainCamera.transform.position = Instance.CamPoslevelseletion.transform.position;
            Instance.mainCamera.transform.rotation = Instance.CamPoslevelseletion.transform.rotation;

            Instance.bikemodels[0].SetActive(false);
            Instance.bikemodels[1].SetActive(false);
            Instance.bikemodels[2].SetActive(false);
            Instance.bikemodels[3].SetActive(false);
            Instance.bikemodels[4].SetActive(false);
            Instance.buttonsounds.Play();

        }

        AdsManager.Instance.showBanner();
        AdsManager.Instance.hideBanner1();


    }
    /// <summary>
    /// Runs once after Awake and OnEnable and rebuilds the shop and level UI from PlayerPrefs.
    /// </summary>
    void Start()
    {
        tempstar = 0;
        Time.timeScale = 1f;

        Instance = this;

        // The second argument is only the fallback when the key is absent.
        bikeindex = PlayerPrefs.GetInt("Bike", bikeindex);
        // The sprites follow the static flags so they match choices kept from an earlier visit;
        // the audio itself is not touched here.
        soundbutton.GetComponent<Button>().image.sprite = soundonoff == false ? Sound[0] : Sound[1];
        musicButton.GetComponent<Button>().image.sprite = musiconoff == false ? music[0] : music[1];

        // Keys "Bike"+n hold ownership, where 1 means owned, while "Bike" alone holds the selected
        // index. Bike 0 is written as owned on every start, so it counts as bought from the first
        // launch.
        PlayerPrefs.SetInt("Bike" + 0, 1);
        // Uses the index from the fallback read above. Only this bike's detail child is switched
        // on, and the other children keep their scene state.
        imgdetail.transform.GetChild(bikeindex).gameObject.SetActive(true);
        pricedetail.transform.GetChild(bikeindex).gameObject.SetActive(true);
        // Read again with GetInt's default of 0, so when no "Bike" key is stored, bikeindex
        // becomes 0 here even if the static held another value.
        bikeindex = PlayerPrefs.GetInt("Bike");
        // Only the owned case is handled; for an unowned bike the Buy and Ride children keep their
        // scene defaults.
        if ( PlayerPrefs.GetInt("Bike" + bikeindex) == 1 )
        {
            Buybtn.transform.GetChild(bikeindex).GetChild(0).gameObject.SetActive(false);
            Ridebtn.transform.GetChild(bikeindex).GetChild(0).gameObject.SetActive(true);
        }

        // GetInt returns 0 for a missing key, so on a fresh install the loop below unlocks no
        // buttons.
        unlockedLevels = PlayerPrefs.GetInt("Levels");

        for ( int i = 0 ; i < unlockedLevels ; i++ )
        {
            LevelsToUnlock[i].GetComponent<Button>().interactable = true;
        }

        // The best stars saved for each level ("Star" + level) add up to the total.
        for ( int level = 1 ; level <= Coins.Length ; level++ )
        {
            tempstar += PlayerPrefs.GetInt("Star" + level);
        }
        // For example, saved stars of 3, 2 and 0 on levels 1 to 3 give "5/60".
        totalStar.text = (tempstar + "/60").ToString();
    }

    // Update is called once per frame
    void Update()
    {
        if ( animationend == true )
        {
            // CamSwitch is invoked by its string name, so renaming that method stops this call
            // from reaching it.
            Invoke("CamSwitch", 1f);
        }

        // Read every frame, so a coin total changed elsewhere appears without an explicit refresh.
        Totalcoinstxt.text = PlayerPrefs.GetInt("Coins").ToString();
        Pricecoinstxt[bikeindex].text = ( bikeindex * 2500 ).ToString();

        if ( garragePanel.activeSelf == true )
        {
            // Lerp with t = Time.deltaTime covers that fraction of the remaining gap each frame.
            // At 60 fps that is about 1/60 of the gap per frame, so after a bike change the camera
            // eases toward the new pose instead of jumping.
            mainCamera.transform.position = Vector3.Lerp(mainCamera.transform.position, bikepos.transform.GetChild(bikeindex).transform.position, Time.deltaTime);
            mainCamera.transform.rotation = Quaternion.Lerp(mainCamera.transform.rotation, bikepos.transform.GetChild(bikeindex).transform.rotation, Time.deltaTime);
        }
    }

    /// <summary>
    /// Hands the view from the intro camera to mainCamera and swaps the animated bike for the
    /// static one; calling it again leaves the same state.
    /// </summary>
    void CamSwitch()
    {
        mainmenucam2nd.SetActive(false);
        mainCamera.GetComponent<Camera>().enabled = true;
        animatedbike.SetActive(false);
        simplebike.SetActive(true);

    }
    /// <summary>
    /// Handles all menu buttons, which pass their name as a string. Names must match these literals
    /// exactly, including case and spellings such as "musicOnOff", "leveltwlve" and "levelthrteen".
    /// The ifs are independent rather than else-if, but each name matches only one branch, and the
    /// switch at the end handles the level names.
    /// </summary>
    public void buttonsargs(string btnName)
    {

        if ( btnName == "Quit" )
        {
            QuitPanel.SetActive(true);
            mainmenuPanel.SetActive(false);

            // exitads runs by name half a second later, and answering "No" before then does not
            // cancel it.
            Invoke("exitads", .5f);
        }
        if ( btnName == "PlayStart" )
        {
            Instance.mainmenuPanel.SetActive(false);
            Instance.garragePanel.SetActive(true);
            Instance.shopenviornment.SetActive(true);
            Instance.bikemodels[bikeindex].SetActive(true);
            // Lerp with t = 1 returns its target, so this snaps the camera to the shop pose. From
            // the next frame, Update's garage Lerp eases it toward the selected bike.
            Instance.mainCamera.transform.position = Vector3.Lerp(Instance.mainCamera.transform.position, Instance.camPosShop.transform.position, 1f);
            Instance.mainCamera.transform.rotation = Quaternion.Lerp(Instance.mainCamera.transform.rotation, Instance.camPosShop.transform.rotation, 1f);
            // Cleared so Update stops scheduling CamSwitch while the garage is open.
            animationend = false;
            Instance.bikemodels[0].SetActive(true);
            Instance.bikemodels[1].SetActive(true);
            Instance.bikemodels[2].SetActive(true);
            Instance.bikemodels[3].SetActive(true);
            Instance.bikemodels[4].SetActive(true);
            Instance.buttonsounds.Play();
            // These two checks complement each other: all price details are hidden first, then an
            // unowned bike gets its own detail back, while an owned bike shows none. Next, Prev
            // and LevelSelectionBack repeat the same steps.
            if ( PlayerPrefs.GetInt("Bike" + bikeindex) != 1 )
            {
                foreach ( Transform child in Instance.pricedetail.transform )
                {
                    child.gameObject.SetActive(false);
                }
                Instance.pricedetail.transform.GetChild(bikeindex).gameObject.SetActive(true);
            }

            if ( PlayerPrefs.GetInt("Bike" + bikeindex) == 1 )
            {
                foreach ( Transform child in Instance.pricedetail.transform )
                {
                    child.gameObject.SetActive(false);
                }
                Instance.pricedetail.transform.GetChild(bikeindex).gameObject.SetActive(false);
            }
            AdsManager.Instance.showBanner();
            AdsManager.Instance.hideBanner1();

        }

        if ( btnName == "Yes" )
        {
            Application.Quit();
        }

        if ( btnName == "No" )
        {
            mainmenuPanel.SetActive(true);
            QuitPanel.SetActive(false);
        }

        if ( btnName == "SoundOnOff" )
        {
            soundonoff = !soundonoff;
            soundbutton.GetComponent<Button>().image.sprite = soundonoff ? Sound[1] : Sound[0];
            // AudioListener.pause silences all audio, music included, whereas the music toggle
            // below affects only mainmenumusic.
            if ( soundonoff == true )
            {
                AudioListener.pause = false;
            }
            else
            {
                AudioListener.pause = true;
            }
        }

        if ( btnName == "musicOnOff" )
        {
            musiconoff = !musiconoff;
            musicButton.GetComponent<Button>().image.sprite = musiconoff == false ? music[0] : music[1];
            // Pause and UnPause keep the playback position, so the music resumes where it stopped.
            if ( musiconoff == true )
            {
                mainmenumusic.UnPause();
            }
            else
            {

                mainmenumusic.Pause();
            }
        }

        if ( btnName == "Setting" )
        {
            SettingPanel.SetActive(true);
            mainmenuPanel.SetActive(false);
            AdsManager.Instance.showBanner();
            AdsManager.Instance.showUnityAdmob();
        }

        // Leaves the garage: the camera copies the main-menu pose directly, with no easing, and
        // every bike model is hidden.
        if ( btnName == "GarrageBack" )
        {
            mainmenuPanel.SetActive(true);
            garragePanel.SetActive(false);
            shopenviornment.SetActive(false);
            bikemodels[bikeindex].SetActive(false);
            mainCamera.transform.position = CameraPosmainmenu.transform.position;
            mainCamera.transform.rotation = CameraPosmainmenu.transform.rotation;

            Instance.bikemodels[0].SetActive(false);
            Instance.bikemodels[1].SetActive(false);
            Instance.bikemodels[2].SetActive(false);
            Instance.bikemodels[3].SetActive(false);
            Instance.bikemodels[4].SetActive(false);
            AdsManager.Instance.showBanner();
            AdsManager.Instance.hideBanner1();

        }

        // The deal panel opens on top of the garage, and the garage and bike models stay active
        // until Dealbackbtn.
        if ( btnName == "Cashadd" )
        {

            DealPanel.SetActive(true);
        }

        // Returns to the garage like PlayStart, but copies camPosShop directly instead of using
        // Lerp.
        if ( btnName == "LevelSelectionBack" )
        {
            LevelSelectionPanel.SetActive(false);
            garragePanel.SetActive(true);
            mainmenuPanel.SetActive(false);
            shopenviornment.SetActive(true);
            bikemodels[bikeindex].SetActive(true);
            mainCamera.transform.position = camPosShop.transform.position;
            mainCamera.transform.rotation = camPosShop.transform.rotation;

            Instance.bikemodels[0].SetActive(true);
            Instance.bikemodels[1].SetActive(true);
            Instance.bikemodels[2].SetActive(true);
            Instance.bikemodels[3].SetActive(true);
            Instance.bikemodels[4].SetActive(true);
            if ( PlayerPrefs.GetInt("Bike" + bikeindex) != 1 )
            {
                foreach ( Transform child in Instance.pricedetail.transform )
                {
                    child.gameObject.SetActive(false);
                }
                Instance.pricedetail.transform.GetChild(bikeindex).gameObject.SetActive(true);
            }

            if ( PlayerPrefs.GetInt("Bike" + bikeindex) == 1 )
            {
                foreach ( Transform child in Instance.pricedetail.transform )
                {
                    child.gameObject.SetActive(false);
                }
                Instance.pricedetail.transform.GetChild(bikeindex).gameObject.SetActive(false);
            }

            AdsManager.Instance.showBanner();
            AdsManager.Instance.hideBanner1();
            AdsManager.Instance.showUnityAdmob();
        }

        if ( btnName == "SettingBack" )
        {
            SettingPanel.SetActive(false);
            mainmenuPanel.SetActive(true);
        }
        // Unlike PlayStart, this does not refresh the price or ownership UI, which stays as it was
        // when the deal panel opened.
        if ( btnName == "Dealbackbtn" )
        {
            DealPanel.SetActive(false);
            garragePanel.SetActive(true);
            shopenviornment.SetActive(true);
            bikemodels[bikeindex].SetActive(true);
            mainCamera.transform.position = camPosShop.transform.position;
            mainCamera.transform.rotation = camPosShop.transform.rotation;
            
            Instance.bikemodels[0].SetActive(true);
            Instance.bikemodels[1].SetActive(true);
            Instance.bikemodels[2].SetActive(true);
            Instance.bikemodels[3].SetActive(true);
            Instance.bikemodels[4].SetActive(true);
        }
        if ( btnName == "Next" )
        {
            // Wraps around bikemodels.Length: with five models, Next from 4 goes to 0. The other
            // models are already active in the garage, so only the new index is switched on.
            bikeindex++;
            if ( bikeindex >= bikemodels.Length )
            {
                bikeindex = 0;

            }
            bikemodels[bikeindex].SetActive(true);

            // Shows Ride for an owned bike and Buy otherwise, in that bike's own slot.
            if ( PlayerPrefs.GetInt("Bike" + bikeindex) == 1 )
            {
                Buybtn.transform.GetChild(bikeindex).GetChild(0).gameObject.SetActive(false);
                Ridebtn.transform.GetChild(bikeindex).GetChild(0).gameObject.SetActive(true);
            }
            else
            {
                Buybtn.transform.GetChild(bikeindex).GetChild(0).gameObject.SetActive(true);
                Ridebtn.transform.GetChild(bikeindex).GetChild(0).gameObject.SetActive(false);
            }

            // Hides every image detail, then shows only the current bike's one.
            foreach ( Transform child in imgdetail.transform )
            {
                child.gameObject.SetActive(false);
            }
            imgdetail.transform.GetChild(bikeindex).gameObject.SetActive(true);

            if ( PlayerPrefs.GetInt("Bike" + bikeindex) != 1 )
            {
                foreach ( Transform child in pricedetail.transform )
                {
                    child.gameObject.SetActive(false);
                }
                pricedetail.transform.GetChild(bikeindex).gameObject.SetActive(true);
            }

            if ( PlayerPrefs.GetInt("Bike" + bikeindex) == 1 )
            {
                foreach ( Transform child in pricedetail.transform )
                {
                    child.gameObject.SetActive(false);
                }
                pricedetail.transform.GetChild(bikeindex).gameObject.SetActive(false);
            }


        }
        if ( btnName == "Prev" )
        {

            // Mirrors Next: 0 steps to -1, which wraps to bikemodels.Length - 1, so with five
            // models that is 4.
            bikeindex--;
            if ( bikeindex < 0 )
            {
                bikeindex = bikemodels.Length - 1;

            }
            bikemodels[bikeindex].SetActive(true);
            if ( PlayerPrefs.GetInt("Bike" + bikeindex) == 1 )
            {
                Buybtn.transform.GetChild(bikeindex).GetChild(0).gameObject.SetActive(false);
                Ridebtn.transform.GetChild(bikeindex).GetChild(0).gameObject.SetActive(true);

            }
            else
            {
                Buybtn.transform.GetChild(bikeindex).GetChild(0).gameObject.SetActive(true);
                Ridebtn.transform.GetChild(bikeindex).GetChild(0).gameObject.SetActive(false);
            }


            foreach ( Transform child in imgdetail.transform )
            {
                child.gameObject.SetActive(false);
            }
            imgdetail.transform.GetChild(bikeindex).gameObject.SetActive(true);

            if ( PlayerPrefs.GetInt("Bike" + bikeindex) != 1 )
            {
                foreach ( Transform child in pricedetail.transform )
                {
                    child.gameObject.SetActive(false);
                }
                pricedetail.transform.GetChild(bikeindex).gameObject.SetActive(true);
            }

            if ( PlayerPrefs.GetInt("Bike" + bikeindex) == 1 )
            {
                foreach ( Transform child in pricedetail.transform )
                {
                    child.gameObject.SetActive(false);
                }
                pricedetail.transform.GetChild(bikeindex).gameObject.SetActive(false);
            }



        }

        // RateUs, More and PrivacyLink each open a fixed external address through
        // Application.OpenURL.
        if ( btnName == "RateUs" )
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.bikestunt");
        }
        if ( btnName == "More" )
        {
            Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleStudio");
        }

        if ( btnName == "Privacy" )
        {
            PrivacyPanel.SetActive(true);
            mainmenuPanel.SetActive(false);
            AdsManager.Instance.showBanner();
            AdsManager.Instance.hideBanner1();
            AdsManager.Instance.showUnityAdmob();

        }
        if ( btnName == "PrivacyLink" )
        {
            Application.OpenURL("https://privacy.example/home");
        }
        if ( btnName == "PrivacyOk" )
        {
            PrivacyPanel.SetActive(false);
            mainmenuPanel.SetActive(true);
        }

        // Closes only the deal panel; the garage beneath it is still active.
        if ( btnName == "VideoOk" )
        {
            DealPanel.SetActive(false);
        }


        if ( btnName == "RewardedButton" )
        {
            AdsManager.Instance.showRewardedUnity();
        }

        // Each level case runs the same steps with its own number. For "levelthree": CurrentLevel
        // becomes 3, currentLevelCoins becomes Coins[2] and currentTimerindex 2; then the loading
        // panel shows and the gameplay scene loads 6 seconds later. GameManager.star is set to 3
        // at each level start.
        switch ( btnName )
        {



            case "levelone":
                {
                    CurrentLevel = 1;
                    currentLevelCoins = Instance.Coins[CurrentLevel - 1];
                    currentTimerindex = CurrentLevel - 1;
                    LoadingPanel.SetActive(true);
                    LevelSelectionPanel.SetActive(false);
                    Invoke("Loadnextlevel", 6f);
                    AdsManager.Instance.showBanner();
                    AdsManager.Instance.hideBanner1();
                    AdsManager.Instance.ShowInterstitail();
                    GameManager.star = 3;
                    buttonsounds.Play();

                    break;
                }
            case "leveltwo":
                {
                    CurrentLevel = 2;
                    currentLevelCoins = Instance.Coins[CurrentLevel - 1];
                    currentTimerindex = CurrentLevel - 1;
                    LoadingPanel.SetActive(true);
                    LevelSelectionPanel.SetActive(false);
                    Invoke("Loadnextlevel", 6f);
                    AdsManager.Instance.showBanner();
                    AdsManager.Instance.hideBanner1();
                    AdsManager.Instance.ShowInterstitail();
                    GameManager.star = 3;
                    buttonsounds.Play();

                    break;
                }


            case "levelthree":
                {
                    CurrentLevel = 3;
                    currentLevelCoins = Instance.Coins[CurrentLevel - 1];
                    currentTimerindex = CurrentLevel - 1;
                    LoadingPanel.SetActive(true);
                    LevelSelectionPanel.SetActive(false);
                    Invoke("Loadnextlevel", 6f);
                    AdsManager.Instance.showBanner();
                    AdsManager.Instance.hideBanner1();
                    AdsManager.Instance.ShowInterstitail();
                    GameManager.star = 3;
                    buttonsounds.Play();

                    break;
                }
            case "levelfour":
                {
                    CurrentLevel = 4;
                    currentLevelCoins = Instance.Coins[CurrentLevel - 1];
                    currentTimerindex = CurrentLevel - 1;
                    LoadingPanel.SetActive(true);
                    LevelSelectionPanel.SetActive(false);
                    Invoke("Loadnextlevel", 6f);
                    AdsManager.Instance.showBanner();
                    AdsManager.Instance.hideBanner1();
                    AdsManager.Instance.ShowInterstitail();
                    GameManager.star = 3;
                    buttonsounds.Play();
                   break;
                }
            case "levelfive":
                {
                    CurrentLevel = 5;
                    currentLevelCoins = Instance.Coins[CurrentLevel - 1];
                    currentTimerindex = CurrentLevel - 1;
                    LoadingPanel.SetActive(true);
                    LevelSelectionPanel.SetActive(false);
                    Invoke("Loadnextlevel", 6f);
                    // From level five on, the cases skip hideBanner1 before the interstitial.
                    AdsManager.Instance.showBanner();
                    AdsManager.Instance.ShowInterstitail();
                    GameManager.star = 3;
                    buttonsounds.Play();
                    break;
                }
            case "levelsix":
                {
                    CurrentLevel = 6;
                    currentLevelCoins = Instance.Coins[CurrentLevel - 1];
                    currentTimerindex = CurrentLevel - 1;
                    LoadingPanel.SetActive(true);
                    LevelSelectionPanel.SetActive(false);
                    Invoke("Loadnextlevel", 6f);
                    AdsManager.Instance.showBanner();
                    AdsManager.Instance.ShowInterstitail();
                    GameManager.star = 3;
                    buttonsounds.Play();
                    break;
                }
            case "levelseven":
                {
                    CurrentLevel = 7;
                    currentLevelCoins = Instance.Coins[CurrentLevel - 1];
                    currentTimerindex = CurrentLevel - 1;
                    LoadingPanel.SetActive(true);
                    LevelSelectionPanel.SetActive(false);
                    Invoke("Loadnextlevel", 6f);
                    AdsManager.Instance.showBanner();
                    AdsManager.Instance.ShowInterstitail();
                    GameManager.star = 3;
                    buttonsounds.Play();
                    break;
                }
            case "leveleight":
                {
                    CurrentLevel = 8;
                    currentLevelCoins = Instance.Coins[CurrentLevel - 1];
                    currentTimerindex = CurrentLevel - 1;
                    LoadingPanel.SetActive(true);
                    LevelSelectionPanel.SetActive(false);
                    Invoke("Loadnextlevel", 6f);
                    AdsManager.Instance.showBanner();
                    AdsManager.Instance.ShowInterstitail();
                    GameManager.star = 3;
                    buttonsounds.Play();
                    break;
                }

            case "levelnine":
                {
                    CurrentLevel = 9;
                    currentLevelCoins = Instance.Coins[CurrentLevel - 1];
                    currentTimerindex = CurrentLevel - 1;
                    LoadingPanel.SetActive(true);
                    LevelSelectionPanel.SetActive(false);
                    Invoke("Loadnextlevel", 6f);
                    AdsManager.Instance.showBanner();
                    AdsManager.Instance.ShowInterstitail();
                    GameManager.star = 3;
                    buttonsounds.Play();
                    break;
                }
            case "levelten":
                {
                    CurrentLevel = 10;
                    currentLevelCoins = Instance.Coins[CurrentLevel - 1];
                    currentTimerindex = CurrentLevel - 1;
                    LoadingPanel.SetActive(true);
                    LevelSelectionPanel.SetActive(false);
                    Invoke("Loadnextlevel", 6f);
                    AdsManager.Instance.showBanner();
                    AdsManager.Instance.ShowInterstitail();
                    GameManager.star = 3;
                    buttonsounds.Play();
                    break;
                }
            case "leveleleven":
                {
                    CurrentLevel = 11;
                    currentLevelCoins = Instance.Coins[CurrentLevel - 1];
                    currentTimerindex = CurrentLevel - 1;
                    LoadingPanel.SetActive(true);
                    LevelSelectionPanel.SetActive(false);
                    Invoke("Loadnextlevel", 6f);
                    AdsManager.Instance.showBanner();
                    AdsManager.Instance.ShowInterstitail();
                    GameManager.star = 3;
                    buttonsounds.Play();
                    break;
                }

            case "leveltwlve":
                {
                    CurrentLevel = 12;
                    currentLevelCoins = Instance.Coins[CurrentLevel - 1];
                    currentTimerindex = CurrentLevel - 1;
                    LoadingPanel.SetActive(true);
                    LevelSelectionPanel.SetActive(false);
                    Invoke("Loadnextlevel", 6f);
                    AdsManager.Instance.showBanner();
                    AdsManager.Instance.ShowInterstitail();
                    GameManager.star = 3;
                    buttonsounds.Play();
                    break;
                }
            case "levelthrteen":
                {
                    CurrentLevel = 13;
                    currentLevelCoins = Instance.Coins[CurrentLevel - 1];
                    currentTimerindex = CurrentLevel - 1;
                    LoadingPanel.SetActive(true);
                    LevelSelectionPanel.SetActive(false);
                    Invoke("Loadnextlevel", 6f);
                    AdsManager.Instance.showBanner();
                    AdsManager.Instance.ShowInterstitail();
                    GameManager.star = 3;
                    buttonsounds.Play();
                    break;
                }
            case "levelfourteen":
                {
                    CurrentLevel = 14;
                    currentLevelCoins = Instance.Coins[CurrentLevel - 1];
                    currentTimerindex = CurrentLevel - 1;
                    LoadingPanel.SetActive(true);
                    LevelSelectionPanel.SetActive(false);
                    Invoke("Loadnextlevel", 6f);
                    AdsManager.Instance.showBanner();
                    AdsManager.Instance.ShowInterstitail();
                    GameManager.star = 3;
                    buttonsounds.Play();
                    break;
                }
            case "levelfifteen":
                {
                    CurrentLevel = 15;
                    currentLevelCoins = Instance.Coins[CurrentLevel - 1];
                    currentTimerindex = CurrentLevel - 1;
                    LoadingPanel.SetActive(true);
                    LevelSelectionPanel.SetActive(false);
                    Invoke("Loadnextlevel", 6f);
                    AdsManager.Instance.showBanner();
                    AdsManager.Instance.ShowInterstitail();
                    GameManager.star = 3;
                    buttonsounds.Play();
                    break;
                }

        }
    }


    /// <summary>
    /// Loads the scene named "GameManager", which must be in the build's scene list. The level
    /// cases reach this method through Invoke by its string name.
    /// </summary>
    public void Loadnextlevel()
    {
        Application.LoadLevel("GameManager");
    }
    /// <summary>
    /// Public so UI events can call them. Each opens one fixed external address.
    /// </summary>
    public void IconFirst()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.carstunt");
    }

    public void Iconstunt()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gtcarstunt");
    }

    public void Icontruck()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.truckparking");
    }
    /// <summary>
    /// Invoked by name half a second after the quit panel opens.
    /// </summary>
    void exitads()
    {
        AdsManager.Instance.hideBanner1();
        AdsManager.Instance.showBanner();
        AdsManager.Instance.showUnityAdmob();
    }

}
