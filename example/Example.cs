// The start: builds the match scene, which is not written, and plays it.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Example
{
	/// <summary>
	/// Kept in a static field so Command can report the main camera's position after Build has
	/// replaced every object.
	/// </summary>
	static GameObject camera;

	/// <summary>
	/// Passing false builds the object hidden, so GameObject.Find skips it until a script calls
	/// SetActive(true).
	/// </summary>
	static GameObject Make(string name, bool on = true)
	{
		var g = new GameObject(name);
		g.SetActive(on);
		return g;
	}

	// Kept out of the scene; its Animator stands for the AI.
	static GameObject Prefab(string name)
	{
		var g = new GameObject(name);
		g.AddComponent<Animator>();
		// Taking the object out of GameObject.all keeps Find and Engine.Frame from seeing it, so
		// only the copies made by Instantiate join the scene.
		GameObject.all.Remove(g);
		return g;
	}

	public static void Build()
	{
		// Empties every object and every pending coroutine wait, so each Build starts a fresh
		// scene; statics outside the engine, PlayerPrefs among them, keep their values.
		Engine.Clear();
		var health = Make("HealthBar").AddComponent<HealthBar>();
		health.Opponent_Name = Make("OppName").AddComponent<Text>();
		health.Round = Make("Round").AddComponent<Text>();
		var spawn = Make("OpponentSpawnPoint").AddComponent<Opponentspawnpoint_myown1>();
		spawn.transform.position = new Vector3(5, 0, 0);
		spawn.Heros = new[] { Prefab("Hero1"), Prefab("Hero2") };
		spawn.Robot = new[] { Prefab("Robot1"), Prefab("Robot2") };
		var player = Make("Player");
		var playerSpawn = Make("PlayerSpawnPoint").AddComponent<PlayerSpawnPoint_myown1>();
		playerSpawn.player = player;
		// The player and its spawn point share (-5, 0, 0), so the camera placed below starts at an
		// offset of (0, 2, -10) from the player.
		playerSpawn.transform.position = player.transform.position = new Vector3(-5, 0, 0);
		GlobalPlayerData.Player1Prefab = Prefab("Hero3");
		Make("CharSelection").AddComponent<CharSelection_myown1>().Players = new[] { Make("Model1"), Make("Model2") };
		// Camera2 starts hidden, matching ChangeCamera, which treats index 0 as the camera shown
		// first.
		Make("ChangeCamera").AddComponent<ChangeCamera>().Cameras = new[] { Make("Camera1"), Make("Camera2", false) };
		var menu = Make("Menu").AddComponent<enemyDisableAccess_myown1>();
		menu.pausePanel = Make("PausePanel", false);
		menu.sucessPanel = Make("SuccessPanel", false);
		menu.failPanel = Make("FailPanel", false);
		menu.PlayerSelectPanel = Make("PlayerSelectPanel", false);
		menu.buttonPause = Make("PauseButton");
		menu.canvas = Make("Canvas");
		menu.touchscreen = Make("TouchScreen");
		menu.hood = Make("Hood");
		menu.Script = Make("GameOver").AddComponent<GameOverScrn_myown1>();
		var tutorial = Make("Tutorial").AddComponent<Image_Indicate>();
		tutorial.Images = new[] { Make("Image0"), Make("Image1", false), Make("Image2", false) };
		tutorial.B1 = Make("B1");
		tutorial.B2 = Make("B2");
		tutorial.Help_Scree = Make("HelpScreen", false);
		tutorial.Nxt_Button = Make("Next");
		tutorial.Nxt_Button2 = Make("Next2", false);
		camera = Make("MainCamera");
		camera.transform.position = new Vector3(-5, 2, -10);
		camera.AddComponent<RotateAround>().target = player.transform;
		var follow = camera.AddComponent<CameraFollow>();
		follow.target = player.transform;
		// Starts disabled, so Engine.Frame gives it neither Start nor Update until something
		// enables it.
		follow.enabled = false;
		Make("Rope").AddComponent<randomrope>().a = new[] { Make("Rope0", false), Make("Rope1", false) };
		var glass = Make("Glass").AddComponent<transparent>();
		glass.cube = Make("Cube");
		glass.ani = glass.gameObject.AddComponent<Animator>();
		var ring = Make("Ring");
		ring.tag = "ring";
		// The tag and the Collider let Command pass Ring as the argument of the trigger messages
		// sent to Glass.
		ring.AddComponent<Collider>();
	}

	// Runs one command and a frame, and tells what is seen.
	public static string Command(string line)
	{
		// The two padding spaces make sure words[1] and words[2] exist: "Menu camera" splits into
		// Menu, camera and two empty words, and an empty name finds no object, so the message gets
		// null.
		var words = (line + "  ").Split(' ');
		// A wait of s seconds runs round(s*10) - 1 frames here plus the one below, so "wait 0.4"
		// plays four frames of 0.1 s.
		if (words[0] == "wait")
			for (int i = (int)Math.Round(float.Parse(words[1]) * 10); i > 1; i--)
				Engine.Frame(0.1f);
		else if (GameObject.Find(words[0]) is GameObject target)
			target.SendMessage(words[1], GameObject.Find(words[2])?.GetComponent<Collider>());
		else
			Debug.Log("no active object " + words[0]);
		// Every command ends with one frame, so Awake, Start, Update and any due coroutines run
		// after a message.
		Engine.Frame(0.1f);
		// Lists each active object with its Text contents in brackets, a -Type mark for each
		// disabled Behaviour (Text and Animator included) and the Animator's on flag once it has
		// been set, then the remembered scene name and the camera position.
		return string.Join(" ", GameObject.all.Where(g => g.activeInHierarchy).Select(g => g.name
			+ string.Concat(g.GetComponents<Text>().Select(t => "[" + t.text + "]"))
			+ string.Concat(g.GetComponents<Behaviour>().Where(b => !b.enabled).Select(b => " -" + b.GetType().Name))
			+ string.Concat(g.GetComponents<Animator>().Where(a => a.bools.ContainsKey("on")).Select(a => " on=" + a.GetBool("on")))))
			+ " | scene: " + SceneManager.GetActiveScene().name + " | camera: " + camera.transform.position.ToString("0.#");
	}

	public static void Main(string[] args)
	{
		// Each argument has the form key=value, as in Superheros=1; a value that is not a whole
		// number makes int.Parse throw.
		foreach (var pair in args.Select(a => a.Split('=')))
			PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));
		Build();
		// The first pass runs "wait 0.1" without reading input, so Awake and Start have run before
		// the first line is read; the loop ends when ReadLine returns null at the end of input.
		for (string line = "wait 0.1"; line != null; line = Console.ReadLine())
			Console.WriteLine(Command(line));
	}
}
