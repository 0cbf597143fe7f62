using UnityEngine;

/// <summary>
/// Placed on each bike. GameManager's HUD handlers set the static flags; the bike runs along its track
/// (+x), leans back (left) and forward (right) about z, and its engine pitch follows the speed.
/// </summary>
public class Motorcycle_Controller : MonoBehaviour {

	public static Motorcycle_Controller ins;
	public static bool accelerate;
	public static bool brake;
	public static bool left;
	public static bool right;

	public AudioSource audioSource;
	public float pitch;
	public Rigidbody rearWheel;
	public GameObject explosionPrefab;
	public GameObject CompletePrefab;

	public float topSpeed = 12f;
	public float acceleration = 4f;
	public float braking = 10f;
	public float leanSpeed = 90f;
	public float maxLean = 120f;
	float speed;
	float lean;

	void Awake () {
		ins = this;
	}

	void Start () {
		audioSource.Play ();
	}

	void Update () {
		// A kinematic rear wheel no longer drives the bike.
		if (rearWheel.isKinematic) {
			speed = 0;
		} else if (accelerate) {
			speed = Mathf.MoveTowards (speed, topSpeed, acceleration * Time.deltaTime);
		} else if (brake) {
			speed = Mathf.MoveTowards (speed, 0, braking * Time.deltaTime);
		} else {
			// Rolling on, it slowly loses speed.
			speed = Mathf.MoveTowards (speed, 0, acceleration * 0.25f * Time.deltaTime);
		}

		// Held, the lean grows; let go, the bike rights itself.
		if (left) {
			lean = Mathf.Clamp (lean + leanSpeed * Time.deltaTime, -maxLean, maxLean);
		} else if (right) {
			lean = Mathf.Clamp (lean - leanSpeed * Time.deltaTime, -maxLean, maxLean);
		} else {
			lean = Mathf.MoveTowards (lean, 0, leanSpeed * Time.deltaTime);
		}

		transform.position += new Vector3 (speed * Time.deltaTime, 0, 0);
		transform.rotation = Quaternion.Euler (0, 0, lean);

		// 0.5 at rest, 1.5 at top speed.
		pitch = 0.5f + speed / topSpeed;
		audioSource.pitch = pitch;
	}
}
