using UnityEngine;

public class csGold : MonoBehaviour {
	public GameObject glow;
	// Use this for initialization
	void Start () {
		glow.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	// Glow shows while any one of the three power-up flags is set.
	if (Destory_magnet.powerstart || Destroy_shield.shield_stop || Destory_shoesJ.shoespowerstart) {
			glow.SetActive(true);
						}  else {
			glow.SetActive(false);
				}
	}
}
