/// <summary>
/// Resets time scale and hides one banner, then after 1.5 s shows a banner and an interstitial, and
/// after 6 s loads scene index 1.
/// </summary>
public class Splashloadingscene : UnityEngine.MonoBehaviour
{
  private void Start()
  {
    UnityEngine.Time.timeScale = 1f;
    this.Invoke("nextsceneload", 6f);
    this.Invoke("adss", 1.5f);
    AdsManager.Instance.hideBanner1();
  }

  private void nextsceneload()
  {
    UnityEngine.Application.LoadLevel(1);
  }

  public void adss()
  {
    AdsManager.Instance.showBanner();
    AdsManager.Instance.ShowInterstitail();
  }
}
