using UnityEngine;

/// <summary>
/// A trigger along a level. The bike passing it keeps its place, so that a respawn starts there.
/// </summary>
public class Checkpoint : MonoBehaviour {

	public static Vector3 lastposbike;
	public static Checkpoint ins;

	void Awake () {
		ins = this;
	}

	void OnTriggerEnter (Collider other) {
		if (other.tag == "Player") {
			ins = this;
			lastposbike = other.transform.position;
			GameManager.instance.chechkpointsound.Play ();
		}
	}

	// GameManager.Start puts the bike at lastposbike when the reloaded level begins.
	public void Respawn () {
		GameManager.isRespawn = true;
		Application.LoadLevel (Application.loadedLevel);
	}
}
