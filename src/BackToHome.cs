/*
 * Each frame, holding Escape loads the "homepage" scene.
 */
using UnityEngine;

public class BackToHome : MonoBehaviour {
	
	void Start() {
	}
	
	void Update () {
	
		if (Input.GetKey (KeyCode.Escape)) { // escape key
				Application.LoadLevel ("homepage");
		}
	}
}
