using UnityEngine;
using Xunit;

// One class, so the tests run one at a time: the scripts' statics and the stand-in's world are shared.
public class Jobs
{
	static bool Shown(string name) => GameObject.Find(name) != null;

	static bool AIOn => Opponentspawnpoint_myown1.Opponent.GetComponent<Animator>().enabled;

	static void Start(int superheros = 1, int robot = 0)
	{
		PlayerPrefs.SetInt("Superheros", superheros);
		PlayerPrefs.SetInt("Robot", robot);
		Opponentspawnpoint_myown1.isGameOver = true;
		Example.Build();
		Example.Command("wait 0.1");
	}

	[Fact]
	public void PauseShowsThePanelAndStopsTheOpponent()
	{
		Start();
		Example.Command("Menu onClickPause");
		Assert.True(Shown("PausePanel"));
		Assert.False(AIOn);
		Example.Command("Menu onClickResume");
		Assert.False(Shown("PausePanel"));
		Assert.True(AIOn);
	}
}
