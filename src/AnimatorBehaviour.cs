/*
 * On leaving an animator state, ends Menu's launch animation or, after the failed animation, swaps
 * the rewarded panel for level failure.
 */
using UnityEngine;

public class AnimatorBehaviour:StateMachineBehaviour  {
	public string animname;
	public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)

	{

		if (animname == "launch") {
			Menu.animationend = true;
			Menu.isLaunch = true;
		} else if (animname == "showfailed") {
			GameManager.instance.rewardedpanel.SetActive (false);
			GameManager.instance.levelFailed ();

		}
	}
}
