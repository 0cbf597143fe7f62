using UnityEngine;

/// <summary>
/// Placed on the rider. Holds the crash sounds that MyControl and neck play.
/// </summary>
public class BodyTrigger : MonoBehaviour {

	public static BodyTrigger instance;
	public AudioSource bonesCrackSC;
	public AudioSource hitSC;
	public AudioSource oohCrowdSC;

	void Awake () {
		instance = this;
	}
}
