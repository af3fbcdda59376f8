/*
 * Marks a trigger zone. A collider tagged Player entering it switches the renderer to mat2 and
 * sets the static CamStopTarget. Leaving restores mat1, clears the flag and clears
 * CivilianAi.moveToVan.
 */
using UnityEngine;

public class TargetTriggered : MonoBehaviour
{
	/// <summary>
	/// Static, so every instance shares one flag; each Start resets it to false.
	/// </summary>
	public static bool CamStopTarget;
	public Material mat1;
	public Material mat2;
	// Use this for initialization
	void Start ()
	{
		CamStopTarget = false;
		GetComponent<Renderer> ().material = mat1;

	}
	
	// Update is called once per frame
	void Update ()
	{}

	void OnTriggerEnter(Collider other) {
		if(other.gameObject.tag=="Player"){
			this.gameObject.GetComponent<Renderer>().material = mat2;
			CamStopTarget = true;
			Debug.Log ("Enter");
		}
	}

	void OnTriggerExit(Collider coll)
	{
		if(coll.gameObject .tag=="Player"){
				this.gameObject.GetComponent<Renderer> ().material = mat1;
				CamStopTarget = false;
				Debug.Log ("Exit");
				CivilianAi.moveToVan = false;
		}
	}
}
