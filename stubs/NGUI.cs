// Stand-in for NGUI: only the label that the menu writes.
using UnityEngine;

public class UILabel : MonoBehaviour {

	public string text;
}
