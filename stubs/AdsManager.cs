// Stand-in for the game's ad services (banners, interstitials and rewarded videos of its ad networks):
// none is on this machine, so each call is only logged and no ad is shown; a rewarded video grants nothing.
using UnityEngine;

public class AdsManager
{
	public static AdsManager Instance = new AdsManager ();

	public void hideBanner () { Host.Log ("ad: hideBanner"); }
	public void showBanner () { Host.Log ("ad: showBanner"); }
	public void hideBanner1 () { Host.Log ("ad: hideBanner1"); }
	public void showBanner1 () { Host.Log ("ad: showBanner1"); }
	public void showUnityAdmob () { Host.Log ("ad: showUnityAdmob"); }
	public void ShowInterstitail () { Host.Log ("ad: ShowInterstitail"); }
	public void showRewardedUnity () { Host.Log ("ad: showRewardedUnity"); }
}
