/*
 * Colors map stop markers to show which levels are unlocked. Start finds Stop1..Stop7 and
 * SStop1..SStop5 by name. Every frame, Update sets each marker's SpriteRenderer to green when its
 * PlayerPrefs key holds 1 and to red otherwise. Stops[i] follows key L(i+2), covering levels 2–8,
 * and MountStops[i] follows L(i+9), covering levels 9–12.
 */
using UnityEngine;

public class StopColorChange : MonoBehaviour {

	/// <summary>
	/// Assigned in the Inspector; Update uses green for an unlocked level and red for a locked one.
	/// </summary>
	public Color green;
	public Color red;
	public Color blue;

	public GameObject[] Stops;
	public GameObject[] MountStops;
	// Use this for initialization
	void Start () {
		// Replaces any Inspector array; Stops[A] is the object named Stop(A+1), e.g. Stops[0] is
		// Stop1, and a name with no active object leaves null, which Update dereferences.
		Stops = new GameObject[7];
		for (int A = 0; A < 7; A++) {
			Stops [A] = GameObject.Find ("Stop" + (A + 1));
		}

		// SStop1..SStop5 fill indices 0..4.
		MountStops = new GameObject[5];
		for (int B = 0; B < 5; B++) {
			MountStops [B] = GameObject.Find ("SStop" + (B + 1));
		}
	}

	// Update is called once per frame
	void Update () {
		//normal levels  0 base stop
		if (PlayerPrefs.GetInt ("L2") == 1) {
			// The key is two ahead of the index: Stops[0] turns green once L2 holds 1. GetInt
			// gives 0 for an unsaved key, so the marker stays red. PlayerPrefs is read every
			// frame, so a newly stored unlock shows on the next frame.
			Stops [0].GetComponent<SpriteRenderer> ().color = green;
		} else {
			Stops [0].GetComponent<SpriteRenderer> ().color = red;
		}

		// 1 base stop
		if (PlayerPrefs.GetInt ("L3") == 1) {
			Stops [1].GetComponent<SpriteRenderer> ().color = green;
		} else {
			Stops [1].GetComponent<SpriteRenderer> ().color = red;
		}

		// 2 base stop
		if (PlayerPrefs.GetInt ("L4") == 1) {
			Stops [2].GetComponent<SpriteRenderer> ().color = green;
		} else {
			Stops [2].GetComponent<SpriteRenderer> ().color = red;
		}

		// 3 base stop
		if (PlayerPrefs.GetInt ("L5") == 1) {
			Stops [3].GetComponent<SpriteRenderer> ().color = green;
		} else {
			Stops [3].GetComponent<SpriteRenderer> ().color = red;
		}

		// 4 base stop
		if (PlayerPrefs.GetInt ("L6") == 1) {
			Stops [4].GetComponent<SpriteRenderer> ().color = green;
		} else {
			Stops [4].GetComponent<SpriteRenderer> ().color = red;
		}

		// 5 base stop
		if (PlayerPrefs.GetInt ("L7") == 1) {
			Stops [5].GetComponent<SpriteRenderer> ().color = green;
		} else {
			Stops [5].GetComponent<SpriteRenderer> ().color = red;
		}

		// 6 base stop
		if (PlayerPrefs.GetInt ("L8") == 1) {
			Stops [6].GetComponent<SpriteRenderer> ().color = green;
		} else {
			Stops [6].GetComponent<SpriteRenderer> ().color = red;
		}

		//mountain stops
		// 0 base stop
		if (PlayerPrefs.GetInt ("L9") == 1) {
					// Mountain markers start at L9: MountStops[0] follows L9, up to MountStops[3]
					// for L12.
					MountStops [0].GetComponent<SpriteRenderer> ().color = green;
				} else {
					MountStops [0].GetComponent<SpriteRenderer> ().color = red;
				}
		
				// 1 base stop
		if (PlayerPrefs.GetInt ("L10") == 1) {
					MountStops [1].GetComponent<SpriteRenderer> ().color = green;
				} else {
					MountStops [1].GetComponent<SpriteRenderer> ().color = red;
				}
		
				// 2 base stop
		if (PlayerPrefs.GetInt ("L11") == 1) {
					MountStops [2].GetComponent<SpriteRenderer> ().color = green;
				} else {
					MountStops [2].GetComponent<SpriteRenderer> ().color = red;
				}
		
				// 3 base stop
		if (PlayerPrefs.GetInt ("L12") == 1) {
					MountStops [3].GetComponent<SpriteRenderer> ().color = green;
				} else {
					MountStops [3].GetComponent<SpriteRenderer> ().color = red;
				}
	}
}
