// Plays the engine's part: builds the scene, runs a frame a line.
using System;
using UnityEngine;

/// <summary>
/// Builds one object per component, wires their fields, sends Awake then Start, and then runs one
/// frame of Update and FixedUpdate per input line.
/// </summary>
public class Scene {
	public Resum resume;
	public button_script over;
	Rotate_coin coin;
	public Magnet magnet;
	public csGold gold;
	Animation player;
	int frame;

	public Scene () {
		// Must come first: the stub clears the shared object list here, so anything made earlier
		// would get no messages.
		Application.LoadLevel("game");
		Time.timeScale = 0;
		Camera cam = Add<Camera>();
		GameObject sound = Add<AudioSource>().gameObject, pause = Page(false);
		player = Add<Animation>();
		csTempleRun run = Add<csTempleRun>();
		run.m_player = player.gameObject;
		pausebtn paused = run.gameObject.AddComponent<pausebtn>();
		paused.pause_btn = pause; paused.ResumePage = Page(true);
		// A click at "100 50" gives a camera ray from (100, 50, 0) along +z, which meets this body
		// at z 10.
		resume = Body<Resum>(100, 50, 10);
		resume.cam1 = cam; resume.pauseanimation = Page(false); resume.playerprefab = run.gameObject;
		over = Body<button_script>(200, 50, 10);
		// dynamic sets the same field names on two unrelated types; a missing field fails only at
		// run time.
		foreach (dynamic button in new Component[] { resume, over }) {
			button.image1 = new Texture(); button.image2 = new Texture(); button.playsound = sound; button.button_click_1 = new AudioClip();
		}
		over.cam1 = cam.gameObject; over.pause_btn = pause; over.gameover_page = Page(false); over.diamond_page = Page(true); over.yesnopage = Page(true);
		// Layer 8 matches the magnet mask 1 << 8.
		coin = Body<Rotate_coin>(0, 5, 0);
		coin.num = 5;
		coin.gameObject.layer = 8;
		coin.gameObject.AddComponent<colorchange>();
		coin.gameObject.AddComponent<Rigidbody>();
		magnet = Add<Magnet>();
		magnet.MagnetLayer.value = 1 << 8; magnet.FieldRadius = 10; magnet.FieldForce = 10; magnet.FieldPull = 1;
		gold = Add<csGold>();
		gold.glow = Page(true);
		Add<BackToHome>();
		// Every object gets Awake before any gets Start; pausebtn's Awake sets the static that
		// Frame reads.
		Send("Awake");
		Send("Start");
	}

	T Add<T> () where T : Component, new() => new GameObject(typeof(T).Name).AddComponent<T>();

	public T Body<T> (float x, float y, float z) where T : Component, new() {
		T b = Add<T>();
		b.transform.position = new(x, y, z);
		b.gameObject.AddComponent<Collider>();
		b.gameObject.AddComponent<Renderer>();
		return b;
	}

	GameObject Page (bool shown) {
		GameObject g = new("page");
		g.SetActive(shown);
		return g;
	}

	void Send (string message) {
		// Loops over a copy, so objects created during a message don't disturb it.
		foreach (GameObject g in GameObject.scene.ToArray())
			g.SendMessage(message, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// The first word picks the input (esc, down, up, else none); two more set the mouse position,
	/// which otherwise keeps its last value.
	/// </summary>
	public string Frame (string line) {
		string[] w = line.Split(' ');
		Time.time = ++frame * 0.1f;
		Time.deltaTime = 0.1f;
		Input.key = w[0] == "esc" ? KeyCode.Escape : KeyCode.None;
		Input.mouseButtonDown = w[0] == "down" ? 0 : -1;
		Input.mouseButtonUp = w[0] == "up" ? 0 : -1;
		if (w.Length == 3)
			Input.mousePosition = new(float.Parse(w[1]), float.Parse(w[2]), 0);
		Send("Update");
		Send("FixedUpdate");
		return $"level: {Application.loadedLevelName}, time scale: {Time.timeScale}, resume page: {pausebtn.pauseScripts.ResumePage.activeSelf}, "
			+ $"pause button: {over.pause_btn.activeSelf}, game over page: {over.gameover_page.activeSelf}, idle: {player.IsPlaying("idle")}, "
			+ $"coin angle: {coin.transform.eulerAngles.y}, coin colour: {coin.renderer.material.color}, pulled: {coin.rigidbody.velocity}, glow: {gold.glow.activeSelf}";
	}

	static void Main () {
		Scene scene = new();
		for (string line; (line = Console.ReadLine()) != null;)
			Console.WriteLine(scene.Frame(line));
	}
}
