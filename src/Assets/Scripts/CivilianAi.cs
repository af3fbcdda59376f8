/*
 * Holds one static flag, moveToVan, which the tests set and reset.
 */
using UnityEngine;

public class CivilianAi : MonoBehaviour {

	public static bool moveToVan;
}
