/*
 * Button that, when released, hides the yes/no page if it is open and the diamond page, then shows
 * the game-over page and hides the pause button. It uses the same raycast press/release handling
 * as the resume button.
 */
using UnityEngine;

public class button_script : MonoBehaviour 
{
	public GameObject diamond_page;
	public GameObject gameover_page;
	public GameObject cam1;
	public GameObject playsound;
	public GameObject yesnopage;
	public GameObject pause_btn;
	public Texture image1, image2;
    public AudioClip button_click_1;
	void Start () 
	{
	
	}
	
	void mouseDown()
	{
        playsound.GetComponent<AudioSource>().audio.clip = button_click_1;
        playsound.GetComponent<AudioSource>().audio.Play();
        gameObject.renderer.material.mainTexture = image2;
	}
	
	void mouseUp()
	{
        gameObject.renderer.material.mainTexture = image1;
        if (yesnopage.activeSelf)
        {
            yesnopage.SetActive(false);
        }

        diamond_page.SetActive(false);
        gameover_page.SetActive(true);
        // The pause button is hidden so it can't be used while the game-over page shows.
        pause_btn.SetActive(false); 
	}	
	void Update ()
	{

        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = cam1.camera.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
 
            // Only a first hit within 1000 units on this object's collider counts. SendMessage
            // targets that collider's object, which here is always this object.
            if (Physics.Raycast(ray, out hit, 1000) && hit.collider.gameObject == gameObject)
                hit.collider.SendMessage("mouseDown",SendMessageOptions.RequireReceiver);
        }
		
		 if (Input.GetMouseButtonUp(0))
        {
            Ray ray = cam1.camera.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
 
            if (Physics.Raycast(ray, out hit, 1000) && hit.collider.gameObject == gameObject)
                hit.collider.SendMessage("mouseUp",SendMessageOptions.RequireReceiver);
        }
	}
}
