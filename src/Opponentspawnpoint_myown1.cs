/*
 * Awake spawns one opponent at this object's position, picking from Robot when the "Superheros"
 * PlayerPrefs value is 1 and "Robot" is 0, or from Heros in the reverse case; other value pairs
 * spawn nothing. When the static isGameOver is true a random index is drawn and saved in the
 * static id, otherwise the saved id is reused, and each spawn then calls
 * HealthBar.instance.OppName.
 */
using UnityEngine;

public class Opponentspawnpoint_myown1 : MonoBehaviour {

	public static Opponentspawnpoint_myown1 instance;

	public GameObject[] Heros;
	public GameObject[] Robot;
	/// <summary>
	/// Static, so the last pick outlives this component and can be read by the next Awake.
	/// </summary>
	public static GameObject Opponent;
	public static int id;
	public int index;

	public bool setonetime = true;
	public static bool isGameOver = true;
	
	void Awake () 
	{

		instance = this;

		if(PlayerPrefs.GetInt("Superheros") == 1 && PlayerPrefs.GetInt("Robot") == 0)
		{
			if(isGameOver)
			{
				// The integer Random.Range excludes its upper bound, so with 4 robots index is 0
				// to 3.
				index = Random.Range(0, Robot.Length);
				
				id = index;
				Debug.Log("Hero"+index);
				
				Opponent = Instantiate(Robot[index]);
				
				Opponent.transform.position = transform.position;
				
				
				// Relies on HealthBar.instance already being assigned when this Awake runs.
				HealthBar.instance.OppName();        //HealthBar
			}
			else
			{
				Debug.Log("Hero1");
				index = id;
				
				Opponent = Instantiate(Robot[index]);
				
				Opponent.transform.position = transform.position;
				
				
				HealthBar.instance.OppName();        //HealthBar
				
				
			}
		}
		else if(PlayerPrefs.GetInt("Superheros") == 0 && PlayerPrefs.GetInt("Robot") == 1)
		{
			
			if(isGameOver)
			{
				
				index = Random.Range(0, Heros.Length);
				
				id = index;
				
				Debug.Log("robo");
				
				Opponent = Instantiate(Heros[index]);
				
				Opponent.transform.position = transform.position;
				
				
				HealthBar.instance.OppName();         //HealthBar
				
			}
			else
			{
				
				Debug.Log("robo1");
				
				index = id;
				
				Opponent = Instantiate(Heros[index]);
				
				Opponent.transform.position = transform.position;
				
				
				HealthBar.instance.OppName();           //HealthBar
				
			}
		}
	}
}
