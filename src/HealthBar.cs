/*
 * Fills the Text fields for the opponent's name and the round; the round counter starts at 1 and
 * rises before it is written, so the first call shows Round 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthBar : MonoBehaviour {

	public static HealthBar instance;
	public Text Opponent_Name;
	public Text Round;
	int round = 1;

	void Awake()
	{
		instance = this;
	}

	public void OppName(){
		Opponent_Name.text = Opponentspawnpoint_myown1.Opponent.name.Replace ("(Clone)", "");
	}

	public void RoundText(){
		round++;
		Round.text = "Round " + round;
	}
}
