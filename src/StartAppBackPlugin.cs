/// <summary>
/// Loads a StartApp ad at start; when Escape is released, quits the app unless StartApp's
/// back-press handler returns true.
/// </summary>
public class StartAppBackPlugin : UnityEngine.MonoBehaviour
{
  private void Start()
  {
    StartApp.StartAppWrapper.loadAd();
  }

  private void Update()
  {
    if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.Escape) && !StartApp.StartAppWrapper.onBackPressed(this.gameObject.name))
    {
      this.exit();
    }
  }

  private void exit()
  {
    UnityEngine.Application.Quit();
  }
}
