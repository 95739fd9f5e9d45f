/*
 * xUnit checks of the match scene: each test rebuilds it through Start, drives it with
 * Example.Command messages and waits, and reads the result through GameObject.Find. Find sees only
 * active objects, so Shown means visible. State lives in statics and PlayerPrefs, which Build
 * leaves alone, so Start sets what each test relies on.
 */
using System.Collections.Generic;
using System.Numerics;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// One class, so the tests, which share statics, run one at a time.
public class Jobs
{
	const string Panels = "FailPanel SuccessPanel PausePanel";

	static bool Shown(string names) => System.Array.Exists(names.Split(' '), n => GameObject.Find(n) != null);

	static string HUD(string name) => GameObject.Find(name).GetComponent<Text>().text;

	static string Scene => SceneManager.GetActiveScene().name;

	/// <summary>
	/// Reads the opponent's Animator, which EnemyManager switches on and off.
	/// </summary>
	static bool AIOn => Opponentspawnpoint_myown1.Opponent.GetComponent<Animator>().enabled;

	static Vector3 Camera => GameObject.Find("MainCamera").transform.position;

	static void Start(int superheros = 1, int robot = 0, string show = "")
	{
		PlayerPrefs.SetInt("Superheros", superheros);
		PlayerPrefs.SetInt("Robot", robot);
		// The rematch below sets this to false before rebuilding and expects the same opponent, so
		// true here starts a new match.
		Opponentspawnpoint_myown1.isGameOver = true;
		// Clears the remembered scene name, so a test sees only the loads it causes.
		SceneManager.LoadScene(null);
		Example.Build();
		// Names are matched as substrings of show, so Panels turns on all three panels; every
		// other object keeps the state Build gave it.
		GameObject.all.ForEach(g => g.SetActive(g.activeInHierarchy || show.Contains(g.name)));
		Example.Command("wait 0.1");
	}

	[Fact]
	public void TutorialPagesOnceThenWaitsForTheHelpScreen()
	{
		PlayerPrefs.SetInt("image", 0);
		Start();
		Example.Command("Tutorial ImageChange");
		Example.Command("Tutorial ImageChange");
		// The second page turn has no effect until the help screen has been shown.
		Assert.True(Shown("Image1") && !Shown("Image0 Image2"));
		Example.Command("Tutorial HelpScreen_Active");
		Assert.True(Shown("HelpScreen") && !Shown("Model1 Model2"));
		Example.Command("Tutorial ImageChange");
		Example.Command("Tutorial ImageChange");
		Assert.True(Shown("Image2"));
		PlayerPrefs.SetInt("image", 1);
		// With image set to 1, a fresh start shows Next2 instead of the help screen and its
		// buttons.
		Start(show: "HelpScreen");
		Assert.True(Shown("Next2") && !Shown("HelpScreen B1 B2 Next"));
	}

	[Fact]
	public void OpponentFollowsTheStoredSidesAndComesBackForARematch()
	{
		foreach (var (superheros, robot, side) in new[] { (1, 0, "Robot"), (0, 1, "Hero") })
		{
			var names = new SortedSet<string>();
			// Twenty random matches for each side, so both opponents of the other side should
			// appear.
			for (int match = 0; match < 20; match++)
			{
				Start(superheros, robot);
				string first = HUD("OppName");
				names.Add(first);
				for (int rematch = 0; rematch < 2; rematch++)
				{
					Assert.True(HUD("OppName") == first && Shown(first + "(Clone)"));
					Assert.Equal(5, Opponentspawnpoint_myown1.Opponent.transform.position.X);
					// A rebuild with isGameOver set to false is a rematch, which must keep the
					// same opponent at the spawn point's x of 5.
					Opponentspawnpoint_myown1.isGameOver = false;
					Example.Build();
					Example.Command("wait 0.1");
				}
			}
			Assert.Equal(new[] { side + "1", side + "2" }, names);
		}
		Start(1, 1);
		Assert.Equal("", HUD("OppName"));
	}

	static void AssertFollows()
	{
		var before = Camera;
		var player = GameObject.Find("Player").transform;
		player.position += Vector3.UnitX;
		Example.Command("wait 0.1");
		Assert.True(Vector3.Distance(before + Vector3.UnitX, Camera) < 1e-3);
		// 104 is 2² + 10², the squared length of the camera's starting offset (0, 2, -10) from the
		// player, checked to two decimals.
		Assert.Equal(104, Vector3.DistanceSquared(player.position, Camera), 2);
	}

	[Fact]
	public void CameraOrbitsFourSecondsThenFollowsThePlayer()
	{
		Start();
		Example.Command("wait 0.9");
		// Start's frame plus nine more make one second; (-15, 2, 0) is the starting offset turned
		// a quarter turn around the vertical axis through the player.
		Assert.True(Vector3.Distance(new Vector3(-15, 2, 0), Camera) < 1e-3);
		Example.Command("wait 4");
		AssertFollows();
		Start();
		// ResetValue makes the camera follow at once, with no wait.
		Example.Command("MainCamera ResetValue");
		AssertFollows();
	}

	[Fact]
	public void PauseShowsThePanelAndStopsTheOpponent()
	{
		Start();
		Example.Command("Menu onClickPause");
		Assert.True(Shown("PausePanel") && !AIOn);
		Example.Command("Menu onClickResume");
		Assert.True(!Shown("PausePanel") && AIOn);
	}

	[Fact]
	public void ContinuePutsTheChosenCharacterAtTheSpawnPoint()
	{
		Start();
		Example.Command("Menu SelectPlayerOnRuntime");
		Assert.True(Shown("PlayerSelectPanel") && !AIOn);
		Example.Command("Menu onClickContinue");
		// Destroy has taken the old Player out of the list, and the Hero3 copy stands at the spawn
		// point's x of -5.
		Assert.True(!Shown("PlayerSelectPanel Player") && AIOn);
		Assert.Equal(-5, GameObject.Find("Hero3(Clone)").transform.position.X);
		Start();
		GlobalPlayerData.Player1Prefab = null;
		Example.Command("Menu onClickContinue");
		Assert.True(Shown("Player"));
	}

	[Fact]
	public void RestartReloadsTheLevelThenShowsTheNextRound()
	{
		GlobalScripts.checkfail = GlobalScripts.checksucccess = false;
		Start(show: Panels);
		Example.Command("Menu onClickRestart");
		Assert.True(GlobalScripts.checkfail && GlobalScripts.checksucccess);
		// The flags are set at once; the scene load and hidden panels are checked after four
		// frames, and Round 2 after twenty more.
		Example.Command("wait 0.4");
		Assert.Equal("Game_myown1", Scene);
		Assert.False(Shown(Panels) || Opponentspawnpoint_myown1.isGameOver);
		Example.Command("wait 2");
		Assert.Equal("Round 2", HUD("Round"));
	}

	[Fact]
	public void HomeLoadsTheMainMenuAndHidesTheMatch()
	{
		Start(show: Panels);
		Example.Command("Menu onClickHome");
		Example.Command("wait 0.4");
		Assert.Equal("Main_Menu_myown1", Scene);
		Assert.False(Shown(Panels + " PauseButton TouchScreen Hood"));
	}

	[Fact]
	public void NextLoadsTheGame()
	{
		Start(show: Panels);
		Example.Command("Menu next");
		// No wait is needed: the load is requested within the command's own frame.
		Assert.Equal("Game_myown1", Scene);
		Assert.False(Shown(Panels));
	}

	[Fact]
	public void CameraButtonSwitchesToTheOtherCamera()
	{
		Start();
		Example.Command("Menu camera");
		Assert.True(Shown("Camera2") && !Shown("Camera1"));
		Example.Command("Menu camera");
		Assert.True(Shown("Camera1") && !Shown("Camera2"));
	}

	[Fact]
	public void RopeAlternatesWithTheLaunchCount()
	{
		// Each Start counts as one launch and flips which rope is shown: Rope1, Rope0, Rope1.
		PlayerPrefs.SetInt("rand", 2);
		Start();
		Assert.True(Shown("Rope1") && !Shown("Rope0"));
		Start();
		Assert.True(Shown("Rope0") && !Shown("Rope1"));
		Start();
		Assert.True(Shown("Rope1") && !Shown("Rope0"));
	}

	[Fact]
	public void RingInsideTheTriggerTurnsOnTheSeeThrough()
	{
		Start();
		var ring = GameObject.Find("Ring");
		var cube = GameObject.Find("Cube");
		// Sets the ring's tag and the cube's visibility, sends Glass one trigger message carrying
		// Ring's Collider, and reads the Animator's on flag; the flag carries over between calls,
		// which run in the order written.
		bool On(string tag, bool cubeShown, string message)
		{
			ring.tag = tag;
			cube.SetActive(cubeShown);
			Example.Command("Glass " + message + " Ring");
			return GameObject.Find("Glass").GetComponent<Animator>().GetBool("on");
		}
		Assert.False(On("rock", true, "OnTriggerStay") || On("ring", false, "OnTriggerStay"));
		// Stay turns the flag on only when the tag is ring and the cube is shown; Exit turns it
		// off only under the same two conditions.
		Assert.True(On("ring", true, "OnTriggerStay") && On("rock", true, "OnTriggerExit") && On("ring", false, "OnTriggerExit"));
		Assert.False(On("ring", true, "OnTriggerExit"));
	}
}
