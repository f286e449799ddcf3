/*
 * Declares one static flag, shared with no instance; the scene tests set it.
 */
using UnityEngine;

public class Destory_shoesJ : MonoBehaviour {
	public static bool shoespowerstart;
}
