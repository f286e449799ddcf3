/*
 * Fades the material color between colorStart and colorEnd, taking duration seconds each way, back
 * and forth.
 */
using UnityEngine;

public class colorchange : MonoBehaviour 
{
	
	public Color colorStart = Color.red;
	public Color colorEnd = Color.green;
	public float duration = 1.0F;
	
	
	void Start () 
	{
	
	}
	
	
	void Update()
	{
	
	
		float t = Mathf.PingPong(Time.time, duration) / duration;
		
		renderer.material.color = Color.Lerp(colorStart, colorEnd, t);
		
		
	
	}
}
