/*
 * Resume button. A press that raycasts onto this object plays a click and shows the pressed
 * texture. A release on it sets timeScale back to 1 and sets the static pausecheck to 1. It then
 * shows the pause animation and pause button, hides the resume page and plays the player's idle
 * animation.
 */
using UnityEngine;

public class Resum : MonoBehaviour
{
    public Texture image1, image2;
    public bool toogle = false;
    public GameObject playsound;
    /// <summary>
    /// Static, so one value is shared by every instance and can be read without a reference.
    /// </summary>
    public static int pausecheck = 0;
    public GameObject pauseanimation;
    public GameObject playerprefab;
    public AudioClip button_click_1;
    public Camera cam1;
    void Start()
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
        Time.timeScale = 1;
        pausecheck = 1;
        pauseanimation.SetActive(true);
        // Reached through pausebtn's static pauseScripts, so that object must be set up before any
        // release.
        pausebtn.pauseScripts.pause_btn.SetActive(true);
        pausebtn.pauseScripts.ResumePage.SetActive(false);
        playerprefab.GetComponent<csTempleRun>().m_player.animation.Play("idle");
        gameObject.renderer.material.mainTexture = image1;

    }

    void Update()
    {
        

        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = cam1.camera.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            // This only fires if this object's collider is the first hit within 1000 units. A
            // press that is released elsewhere never calls mouseUp, which leaves image2 showing
            // and the game paused.
            if (Physics.Raycast(ray, out hit, 1000) && hit.collider.gameObject == gameObject)
                hit.collider.SendMessage("mouseDown", SendMessageOptions.RequireReceiver);
        }

        if (Input.GetMouseButtonUp(0))
        {
            Ray ray = cam1.camera.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            if (Physics.Raycast(ray, out hit, 1000) && hit.collider.gameObject == gameObject)
                hit.collider.SendMessage("mouseUp", SendMessageOptions.RequireReceiver);
        }
    }
}
