/*
 * Declares one static flag, shared with no instance; the scene tests set it.
 */
using UnityEngine;

public class Destroy_shield : MonoBehaviour {
	public static bool shield_stop;
}
