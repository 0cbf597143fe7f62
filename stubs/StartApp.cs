// Stand-in for the StartApp ad SDK's Unity wrapper: no ad network is on this machine, so each call is
// only logged, and no ad takes the back press.
using UnityEngine;

namespace StartApp
{
	public static class StartAppWrapper
	{
		public static void loadAd ()
		{
			Host.Log ("ad: StartApp loadAd");
		}

		public static bool onBackPressed (string gameObjectName)
		{
			Host.Log ("ad: StartApp onBackPressed " + gameObjectName);
			return false;
		}
	}
}
