using UnityEngine;

public class Rotate_coin : MonoBehaviour 
{

	public float num;
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Rotates by a fixed angle every frame, so spin speed follows frame rate.
		gameObject.transform.Rotate(0, num, 0);
	}
}
