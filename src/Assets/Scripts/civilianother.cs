/*
 * Walks a character toward a bus stop chosen by MenuManager.LevelNo. Start fills BusStops with
 * BusStop1..BusStop12 and sets the step size. While the static moveToBusStop is true, Update turns
 * the character toward BusStops[LevelNo-1] and steps it forward with the walk animation on.
 * Otherwise it faces BusStop1 and stands still. Touching a trigger tagged BusStop zeroes the drag
 * on the object named LimoCar and removes the character shortly after. Update also schedules its
 * removal.
 */
using UnityEngine;

public class civilianother : MonoBehaviour {

	Animator anim;
	public float speed;
	/// <summary>
	/// Static, so setting it starts every instance walking at once; Start resets it to false, so it
	/// has to be set after this script's Start has run.
	/// </summary>
	public static bool moveToBusStop;

	public GameObject[] BusStops;


	// Use this for initialization
	void Start ()
	{
		moveToBusStop = false;

		// Replaces any array assigned in the Inspector; index A holds BusStop(A+1), e.g. index 0
		// is BusStop1, and a name with no active object leaves null, which Update dereferences.
		BusStops = new GameObject[12];
		for (int A = 0; A < 12; A++) {
			BusStops [A] = GameObject.Find ("BusStop" + (A+1));
		}

		anim=GetComponent<Animator>();
		// Overrides the Inspector value; MoveTowards treats it as distance per frame, so real
		// speed follows frame rate, e.g. 0.05 × 60 frames per second = 3 units per second.
		speed = 0.05f;
	}

	// Update is called once per frame
	void Update ()
	{
		if (moveToBusStop == true) {
			// Level n uses BusStops[n-1], e.g. LevelNo 3 walks toward BusStop3; a LevelNo outside
			// 1–12, such as 0 before any level is chosen, matches no branch and the character
			// neither turns nor moves.
			if (MenuManager.LevelNo == 1) {
				Vector3 targetDir = BusStops [0].transform.position - transform.position;
				// The direction includes any height difference, so the character pitches up or
				// down when the stop sits higher or lower.
				Quaternion rot = Quaternion.LookRotation (targetDir);
				transform.rotation = rot;
				anim.SetBool ("walk", true);
				// MoveTowards stops exactly on the target once the remaining distance is less than
				// speed, so the character cannot overshoot.
				transform.position = Vector3.MoveTowards (transform.position, BusStops [0].transform.position, speed);
			}
			else if (MenuManager.LevelNo == 2) {
				Vector3 targetDir = BusStops [1].transform.position - transform.position;
				Quaternion rot = Quaternion.LookRotation (targetDir);
				transform.rotation = rot;
				anim.SetBool ("walk", true);
				transform.position = Vector3.MoveTowards (transform.position, BusStops [1].transform.position, speed);
			}
			else if (MenuManager.LevelNo == 3) {
				Vector3 targetDir = BusStops [2].transform.position - transform.position;
				Quaternion rot = Quaternion.LookRotation (targetDir);
				transform.rotation = rot;
				anim.SetBool ("walk", true);
				transform.position = Vector3.MoveTowards (transform.position, BusStops [2].transform.position, speed);
			}
			else if (MenuManager.LevelNo == 4) {
				Vector3 targetDir = BusStops [3].transform.position - transform.position;
				Quaternion rot = Quaternion.LookRotation (targetDir);
				transform.rotation = rot;
				anim.SetBool ("walk", true);
				transform.position = Vector3.MoveTowards (transform.position, BusStops [3].transform.position, speed);
			}
			else if (MenuManager.LevelNo == 5) {
				Vector3 targetDir = BusStops [4].transform.position - transform.position;
				Quaternion rot = Quaternion.LookRotation (targetDir);
				transform.rotation = rot;
				anim.SetBool ("walk", true);
				transform.position = Vector3.MoveTowards (transform.position, BusStops [4].transform.position, speed);
			}
			else if (MenuManager.LevelNo == 6) {
				Vector3 targetDir = BusStops [5].transform.position - transform.position;
				Quaternion rot = Quaternion.LookRotation (targetDir);
				transform.rotation = rot;
				anim.SetBool ("walk", true);
				transform.position = Vector3.MoveTowards (transform.position, BusStops [5].transform.position, speed);
			}
			else if (MenuManager.LevelNo == 7) {
				Vector3 targetDir = BusStops [6].transform.position - transform.position;
				Quaternion rot = Quaternion.LookRotation (targetDir);
				transform.rotation = rot;
				anim.SetBool ("walk", true);
				transform.position = Vector3.MoveTowards (transform.position, BusStops [6].transform.position, speed);
			}
			else if (MenuManager.LevelNo == 8) {
				Vector3 targetDir = BusStops [7].transform.position - transform.position;
				Quaternion rot = Quaternion.LookRotation (targetDir);
				transform.rotation = rot;
				anim.SetBool ("walk", true);
				transform.position = Vector3.MoveTowards (transform.position, BusStops [7].transform.position, speed);
			}

			else if (MenuManager.LevelNo == 9) {
				Vector3 targetDir = BusStops [8].transform.position - transform.position;
				Quaternion rot = Quaternion.LookRotation (targetDir);
				transform.rotation = rot;
				anim.SetBool ("walk", true);
				transform.position = Vector3.MoveTowards (transform.position, BusStops [8].transform.position, speed);
			}
			else if (MenuManager.LevelNo == 10) {
				Vector3 targetDir = BusStops [9].transform.position - transform.position;
				Quaternion rot = Quaternion.LookRotation (targetDir);
				transform.rotation = rot;
				anim.SetBool ("walk", true);
				transform.position = Vector3.MoveTowards (transform.position, BusStops [9].transform.position, speed);
			}
			else if (MenuManager.LevelNo == 11) {
				Vector3 targetDir = BusStops [10].transform.position - transform.position;
				Quaternion rot = Quaternion.LookRotation (targetDir);
				transform.rotation = rot;
				anim.SetBool ("walk", true);
				transform.position = Vector3.MoveTowards (transform.position, BusStops [10].transform.position, speed);
			}
			else if (MenuManager.LevelNo == 12) {
				Vector3 targetDir = BusStops [11].transform.position - transform.position;
				Quaternion rot = Quaternion.LookRotation (targetDir);
				transform.rotation = rot;
				anim.SetBool ("walk", true);
				transform.position = Vector3.MoveTowards (transform.position, BusStops [11].transform.position, speed);
			}
		} else if (moveToBusStop == false) {
			// When not walking, the character faces BusStop1 regardless of level, and MoveTowards
			// with distance 0 leaves the position unchanged.
			Vector3 targetDir = BusStops [0].transform.position - transform.position;
			Quaternion rot = Quaternion.LookRotation (targetDir);
			transform.rotation = rot;
			anim.SetBool ("walk", false);
			transform.position = Vector3.MoveTowards (transform.position, BusStops [0].transform.position, 0f);
		}
		// Runs every frame; the earliest pending request, from the first Update, removes the
		// object about 10.33 seconds later unless OnTriggerEnter removes it first.
		Destroy (gameObject,10.33f);
	}

	void OnTriggerEnter(Collider other){
	if (other.gameObject.tag == "BusStop") 
	{
		// Setting drag to 0 stops the car's Rigidbody from damping its velocity; the lookup needs
		// an active object named LimoCar that has a Rigidbody.
		GameObject.Find ("LimoCar").GetComponent<Rigidbody> ().drag = 0;
		Destroy (transform.gameObject,0.2f);
	}
}

}
