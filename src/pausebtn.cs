/*
 * On Awake it stores itself in a static field, so other code can reach its pause button and resume
 * page.
 */
using UnityEngine;

public class pausebtn : MonoBehaviour {
	public static pausebtn pauseScripts;
	public GameObject pause_btn;
	public GameObject ResumePage;

	void Awake () {
		pauseScripts = this;
	}
}
