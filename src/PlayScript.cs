/// <summary>
/// Drives the 3D main menu by ray-casting from the mouse into the scene each frame and acting on
/// the tag of the collider hit when the left button is released. All the state it changes lives in
/// the Menu singleton and in static fields on Menu and GameManager. A Play tag moves to the garage,
/// Ride stores the chosen bike and opens level selection, a LevelN tag records level N and
/// schedules Load, and Buy spends coins to unlock the bike at Menu.bikeindex. Ridebtnon and Load
/// run only through Invoke with a delay, so they are called by their string names.
/// </summary>
public class PlayScript : UnityEngine.MonoBehaviour
{
  private void Start() {}
  private void Update()
  {
    UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
    UnityEngine.RaycastHit hit;
    // GetMouseButtonUp(0) is true only in the frame the left button is released, and && keeps the
    // raycast from running otherwise; hit holds data only when Raycast returns true.
    if (UnityEngine.Input.GetMouseButtonUp(0) && UnityEngine.Physics.Raycast(ray, out hit))
    {
      // The tag branches are separate ifs, but a collider has one tag, so at most one of them acts
      // per click.
      if (hit.collider.tag == "Play")
      {
        // Swaps the main menu for the garage panel and the shop scenery, then shows the bike
        // currently at bikeindex.
        Menu.Instance.mainmenuPanel.SetActive(false);
        Menu.Instance.garragePanel.SetActive(true);
        Menu.Instance.shopenviornment.SetActive(true);
        Menu.Instance.bikemodels[Menu.bikeindex].SetActive(true);
        // Lerp with t = 1 returns its second argument, so the camera jumps straight to camPosShop
        // rather than easing toward it; the rotation line works the same way.
        Menu.Instance.mainCamera.transform.position = UnityEngine.Vector3.Lerp(Menu.Instance.mainCamera.transform.position, Menu.Instance.camPosShop.transform.position, 1f);
        Menu.Instance.mainCamera.transform.rotation = UnityEngine.Quaternion.Lerp(Menu.Instance.mainCamera.transform.rotation, Menu.Instance.camPosShop.transform.rotation, 1f);
        Menu.animationend = false;
        // Activating indices 0 to 4 shows all five bikes, including the one already shown above,
        // and needs bikemodels to hold at least five entries or index 4 throws.
        Menu.Instance.bikemodels[0].SetActive(true);
        Menu.Instance.bikemodels[1].SetActive(true);
        Menu.Instance.bikemodels[2].SetActive(true);
        Menu.Instance.bikemodels[3].SetActive(true);
        Menu.Instance.bikemodels[4].SetActive(true);
        Menu.Instance.buttonsounds.Play();
        // PlayerPrefs.GetInt returns 0 for a missing key, so a bike never bought counts as
        // unowned; only the Buy branch writes 1. For an unowned bike every price child is hidden
        // and then just the one at bikeindex is shown, which relies on pricedetail's children
        // being ordered by bike index.
        if (UnityEngine.PlayerPrefs.GetInt("Bike" + Menu.bikeindex) != 1)
        {
          foreach (UnityEngine.Transform child in Menu.Instance.pricedetail.transform)
          {
            child.gameObject.SetActive(false);
          }

          Menu.Instance.pricedetail.transform.GetChild(Menu.bikeindex).gameObject.SetActive(true);
        }

        // For an owned bike every price child ends up hidden, so no price is shown for it.
        if (UnityEngine.PlayerPrefs.GetInt("Bike" + Menu.bikeindex) == 1)
        {
          foreach (UnityEngine.Transform child in Menu.Instance.pricedetail.transform)
          {
            child.gameObject.SetActive(false);
          }

          Menu.Instance.pricedetail.transform.GetChild(Menu.bikeindex).gameObject.SetActive(false);
        }
      }

      if (hit.collider.tag == "Ride")
      {
        // CurrentBike is set only here, from whichever bike is on display when Ride is hit.
        Menu.CurrentBike = Menu.bikeindex;
        Menu.Instance.LevelSelectionPanel.SetActive(true);
        Menu.Instance.shopenviornment.SetActive(false);
        Menu.Instance.garragePanel.SetActive(false);
        Menu.Instance.bikemodels[Menu.bikeindex].SetActive(false);
        // Unlike the Play branch, the camera pose is copied directly from CamPoslevelseletion.
        Menu.Instance.mainCamera.transform.position = Menu.Instance.CamPoslevelseletion.transform.position;
        Menu.Instance.mainCamera.transform.rotation = Menu.Instance.CamPoslevelseletion.transform.rotation;
        // All five bikes are hidden again so they do not show behind the level selection panel.
        Menu.Instance.bikemodels[0].SetActive(false);
        Menu.Instance.bikemodels[1].SetActive(false);
        Menu.Instance.bikemodels[2].SetActive(false);
        Menu.Instance.bikemodels[3].SetActive(false);
        Menu.Instance.bikemodels[4].SetActive(false);
        Menu.Instance.buttonsounds.Play();
      }

      // Every LevelN branch, for N from 1 to 20, runs the same steps with only N changed. Example
      // for Level3: CurrentLevel = 3, currentLevelCoins = Coins[2], currentTimerindex = 2. Level20
      // reads Coins[19], so Coins needs at least 20 entries.
      if (hit.collider.tag == "Level1")
      {
        // Logs the clicked collider's name to the Unity console.
        UnityEngine.MonoBehaviour.print(hit.collider.name);
        Menu.CurrentLevel = 1;
        Menu.currentLevelCoins = Menu.Instance.Coins[Menu.CurrentLevel - 1];
        Menu.currentTimerindex = Menu.CurrentLevel - 1;
        Menu.Instance.LoadingPanel.SetActive(true);
        Menu.Instance.LevelSelectionPanel.SetActive(false);
        // Invoke calls Load by name after 5 seconds while the loading panel is shown; renaming
        // Load breaks this without a compile error.
        this.Invoke("Load", 5f);
        // GameManager.star is set to 3 on every level pick, before the scene is loaded.
        GameManager.star = 3;
        Menu.Instance.buttonsounds.Play();
      }

      if (hit.collider.tag == "Level2")
      {
        UnityEngine.MonoBehaviour.print(hit.collider.name);
        Menu.CurrentLevel = 2;
        Menu.currentLevelCoins = Menu.Instance.Coins[Menu.CurrentLevel - 1];
        Menu.currentTimerindex = Menu.CurrentLevel - 1;
        Menu.Instance.LoadingPanel.SetActive(true);
        Menu.Instance.LevelSelectionPanel.SetActive(false);
        this.Invoke("Load", 5f);
        GameManager.star = 3;
        Menu.Instance.buttonsounds.Play();
      }

      if (hit.collider.tag == "Level3")
      {
        UnityEngine.MonoBehaviour.print(hit.collider.name);
        Menu.CurrentLevel = 3;
        Menu.currentLevelCoins = Menu.Instance.Coins[Menu.CurrentLevel - 1];
        Menu.currentTimerindex = Menu.CurrentLevel - 1;
        Menu.Instance.LoadingPanel.SetActive(true);
        Menu.Instance.LevelSelectionPanel.SetActive(false);
        this.Invoke("Load", 5f);
        GameManager.star = 3;
        Menu.Instance.buttonsounds.Play();
      }

      if (hit.collider.tag == "Level4")
      {
        UnityEngine.MonoBehaviour.print(hit.collider.name);
        Menu.CurrentLevel = 4;
        Menu.currentLevelCoins = Menu.Instance.Coins[Menu.CurrentLevel - 1];
        Menu.currentTimerindex = Menu.CurrentLevel - 1;
        Menu.Instance.LoadingPanel.SetActive(true);
        Menu.Instance.LevelSelectionPanel.SetActive(false);
        this.Invoke("Load", 5f);
        GameManager.star = 3;
        Menu.Instance.buttonsounds.Play();
      }

      if (hit.collider.tag == "Level5")
      {
        UnityEngine.MonoBehaviour.print(hit.collider.name);
        Menu.CurrentLevel = 5;
        Menu.currentLevelCoins = Menu.Instance.Coins[Menu.CurrentLevel - 1];
        Menu.currentTimerindex = Menu.CurrentLevel - 1;
        Menu.Instance.LoadingPanel.SetActive(true);
        Menu.Instance.LevelSelectionPanel.SetActive(false);
        this.Invoke("Load", 5f);
        GameManager.star = 3;
        Menu.Instance.buttonsounds.Play();
      }

      if (hit.collider.tag == "Level6")
      {
        UnityEngine.MonoBehaviour.print(hit.collider.name);
        Menu.CurrentLevel = 6;
        Menu.currentLevelCoins = Menu.Instance.Coins[Menu.CurrentLevel - 1];
        Menu.currentTimerindex = Menu.CurrentLevel - 1;
        Menu.Instance.LoadingPanel.SetActive(true);
        Menu.Instance.LevelSelectionPanel.SetActive(false);
        this.Invoke("Load", 5f);
        GameManager.star = 3;
        Menu.Instance.buttonsounds.Play();
      }

      if (hit.collider.tag == "Level7")
      {
        UnityEngine.MonoBehaviour.print(hit.collider.name);
        Menu.CurrentLevel = 7;
        Menu.currentLevelCoins = Menu.Instance.Coins[Menu.CurrentLevel - 1];
        Menu.currentTimerindex = Menu.CurrentLevel - 1;
        Menu.Instance.LoadingPanel.SetActive(true);
        Menu.Instance.LevelSelectionPanel.SetActive(false);
        this.Invoke("Load", 5f);
        GameManager.star = 3;
        Menu.Instance.buttonsounds.Play();
      }

      if (hit.collider.tag == "Level8")
      {
        UnityEngine.MonoBehaviour.print(hit.collider.name);
        Menu.CurrentLevel = 8;
        Menu.currentLevelCoins = Menu.Instance.Coins[Menu.CurrentLevel - 1];
        Menu.currentTimerindex = Menu.CurrentLevel - 1;
        Menu.Instance.LoadingPanel.SetActive(true);
        Menu.Instance.LevelSelectionPanel.SetActive(false);
        this.Invoke("Load", 5f);
        GameManager.star = 3;
        Menu.Instance.buttonsounds.Play();
      }

      if (hit.collider.tag == "Level9")
      {
        UnityEngine.MonoBehaviour.print(hit.collider.name);
        Menu.CurrentLevel = 9;
        Menu.currentLevelCoins = Menu.Instance.Coins[Menu.CurrentLevel - 1];
        Menu.currentTimerindex = Menu.CurrentLevel - 1;
        Menu.Instance.LoadingPanel.SetActive(true);
        Menu.Instance.LevelSelectionPanel.SetActive(false);
        this.Invoke("Load", 5f);
        GameManager.star = 3;
        Menu.Instance.buttonsounds.Play();
      }

      if (hit.collider.tag == "Level10")
      {
        UnityEngine.MonoBehaviour.print(hit.collider.name);
        Menu.CurrentLevel = 10;
        Menu.currentLevelCoins = Menu.Instance.Coins[Menu.CurrentLevel - 1];
        Menu.currentTimerindex = Menu.CurrentLevel - 1;
        Menu.Instance.LoadingPanel.SetActive(true);
        Menu.Instance.LevelSelectionPanel.SetActive(false);
        this.Invoke("Load", 5f);
        GameManager.star = 3;
        Menu.Instance.buttonsounds.Play();
      }

      if (hit.collider.tag == "Level11")
      {
        UnityEngine.MonoBehaviour.print(hit.collider.name);
        Menu.CurrentLevel = 11;
        Menu.currentLevelCoins = Menu.Instance.Coins[Menu.CurrentLevel - 1];
        Menu.currentTimerindex = Menu.CurrentLevel - 1;
        Menu.Instance.LoadingPanel.SetActive(true);
        Menu.Instance.LevelSelectionPanel.SetActive(false);
        this.Invoke("Load", 5f);
        GameManager.star = 3;
        Menu.Instance.buttonsounds.Play();
      }

      if (hit.collider.tag == "Level12")
      {
        UnityEngine.MonoBehaviour.print(hit.collider.name);
        Menu.CurrentLevel = 12;
        Menu.currentLevelCoins = Menu.Instance.Coins[Menu.CurrentLevel - 1];
        Menu.currentTimerindex = Menu.CurrentLevel - 1;
        Menu.Instance.LoadingPanel.SetActive(true);
        Menu.Instance.LevelSelectionPanel.SetActive(false);
        this.Invoke("Load", 5f);
        GameManager.star = 3;
        Menu.Instance.buttonsounds.Play();
      }

      if (hit.collider.tag == "Level13")
      {
        UnityEngine.MonoBehaviour.print(hit.collider.name);
        Menu.CurrentLevel = 13;
        Menu.currentLevelCoins = Menu.Instance.Coins[Menu.CurrentLevel - 1];
        Menu.currentTimerindex = Menu.CurrentLevel - 1;
        Menu.Instance.LoadingPanel.SetActive(true);
        Menu.Instance.LevelSelectionPanel.SetActive(false);
        this.Invoke("Load", 5f);
        GameManager.star = 3;
        Menu.Instance.buttonsounds.Play();
      }

      if (hit.collider.tag == "Level14")
      {
        UnityEngine.MonoBehaviour.print(hit.collider.name);
        Menu.CurrentLevel = 14;
        Menu.currentLevelCoins = Menu.Instance.Coins[Menu.CurrentLevel - 1];
        Menu.currentTimerindex = Menu.CurrentLevel - 1;
        Menu.Instance.LoadingPanel.SetActive(true);
        Menu.Instance.LevelSelectionPanel.SetActive(false);
        this.Invoke("Load", 5f);
        GameManager.star = 3;
        Menu.Instance.buttonsounds.Play();
      }

      if (hit.collider.tag == "Level15")
      {
        UnityEngine.MonoBehaviour.print(hit.collider.name);
        Menu.CurrentLevel = 15;
        Menu.currentLevelCoins = Menu.Instance.Coins[Menu.CurrentLevel - 1];
        Menu.currentTimerindex = Menu.CurrentLevel - 1;
        Menu.Instance.LoadingPanel.SetActive(true);
        Menu.Instance.LevelSelectionPanel.SetActive(false);
        this.Invoke("Load", 5f);
        GameManager.star = 3;
        Menu.Instance.buttonsounds.Play();
      }

      if (hit.collider.tag == "Level16")
      {
        UnityEngine.MonoBehaviour.print(hit.collider.name);
        Menu.CurrentLevel = 16;
        Menu.currentLevelCoins = Menu.Instance.Coins[Menu.CurrentLevel - 1];
        Menu.currentTimerindex = Menu.CurrentLevel - 1;
        Menu.Instance.LoadingPanel.SetActive(true);
        Menu.Instance.LevelSelectionPanel.SetActive(false);
        this.Invoke("Load", 5f);
        GameManager.star = 3;
        Menu.Instance.buttonsounds.Play();
      }

      if (hit.collider.tag == "Level17")
      {
        UnityEngine.MonoBehaviour.print(hit.collider.name);
        Menu.CurrentLevel = 17;
        Menu.currentLevelCoins = Menu.Instance.Coins[Menu.CurrentLevel - 1];
        Menu.currentTimerindex = Menu.CurrentLevel - 1;
        Menu.Instance.LoadingPanel.SetActive(true);
        Menu.Instance.LevelSelectionPanel.SetActive(false);
        this.Invoke("Load", 5f);
        GameManager.star = 3;
        Menu.Instance.buttonsounds.Play();
      }

      if (hit.collider.tag == "Level18")
      {
        UnityEngine.MonoBehaviour.print(hit.collider.name);
        Menu.CurrentLevel = 18;
        Menu.currentLevelCoins = Menu.Instance.Coins[Menu.CurrentLevel - 1];
        Menu.currentTimerindex = Menu.CurrentLevel - 1;
        Menu.Instance.LoadingPanel.SetActive(true);
        Menu.Instance.LevelSelectionPanel.SetActive(false);
        this.Invoke("Load", 5f);
        GameManager.star = 3;
        Menu.Instance.buttonsounds.Play();
      }

      if (hit.collider.tag == "Level19")
      {
        UnityEngine.MonoBehaviour.print(hit.collider.name);
        Menu.CurrentLevel = 19;
        Menu.currentLevelCoins = Menu.Instance.Coins[Menu.CurrentLevel - 1];
        Menu.currentTimerindex = Menu.CurrentLevel - 1;
        Menu.Instance.LoadingPanel.SetActive(true);
        Menu.Instance.LevelSelectionPanel.SetActive(false);
        this.Invoke("Load", 5f);
        GameManager.star = 3;
        Menu.Instance.buttonsounds.Play();
      }

      if (hit.collider.tag == "Level20")
      {
        UnityEngine.MonoBehaviour.print(hit.collider.name);
        Menu.CurrentLevel = 20;
        Menu.currentLevelCoins = Menu.Instance.Coins[Menu.CurrentLevel - 1];
        Menu.currentTimerindex = Menu.CurrentLevel - 1;
        Menu.Instance.LoadingPanel.SetActive(true);
        Menu.Instance.LevelSelectionPanel.SetActive(false);
        this.Invoke("Load", 5f);
        GameManager.star = 3;
        Menu.Instance.buttonsounds.Play();
      }

      // Buys the bike currently at bikeindex if the saved coin total covers its price.
      if (hit.collider.tag == "Buy")
      {
        // The price is bikeindex * 2500 coins: bike 0 is free and bike 3 costs 7500. With 8000
        // coins, buying bike 3 passes this check and leaves 500.
        if (UnityEngine.PlayerPrefs.GetInt("Coins") >= Menu.bikeindex * 2500)
        {
          // Writing 1 marks the bike as owned, which the Play branch reads to hide its price.
          UnityEngine.PlayerPrefs.SetInt("Bike" + Menu.bikeindex, 1);
          UnityEngine.PlayerPrefs.SetInt("Coins", UnityEngine.PlayerPrefs.GetInt("Coins") - Menu.bikeindex * 2500);
          // Hides the first child of the Buy button's child at bikeindex, again relying on
          // children ordered by bike index.
          Menu.Instance.Buybtn.transform.GetChild(Menu.bikeindex).GetChild(0).gameObject.SetActive(false);
          // The matching Ride button child is shown a quarter second later through Ridebtnon.
          this.Invoke("Ridebtnon", 0.25f);
          // The unsuffixed "Bike" key stores the index of the bike just bought.
          UnityEngine.PlayerPrefs.SetInt("Bike", Menu.bikeindex);
          // Hides the price of the bike just bought.
          Menu.Instance.pricedetail.transform.GetChild(Menu.bikeindex).gameObject.SetActive(false);
        }
        else
        {
          // Without enough coins the deal panel opens and no coins or ownership keys change.
          Menu.Instance.DealPanel.SetActive(true);
        }

        // The button sound plays whether or not the purchase went through.
        Menu.Instance.buttonsounds.Play();
      }
    }
  }

  /// <summary>
  /// Reads Menu.bikeindex when the delayed call fires, not when Buy was hit, so a bike change
  /// within 0.25 s would show a different Ride child.
  /// </summary>
  private void Ridebtnon()
  {
    Menu.Instance.Ridebtn.transform.GetChild(Menu.bikeindex).GetChild(0).gameObject.SetActive(true);
  }

  /// <summary>
  /// Stops the menu music before the scene named GameManager is loaded; LoadLevel by name needs
  /// that scene in the build settings.
  /// </summary>
  private void Load()
  {
    Menu.Instance.mainmenumusic.Stop();
    UnityEngine.Application.LoadLevel("GameManager");
  }
}
