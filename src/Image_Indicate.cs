/*
 * Pages through the Images help sequence one image per ImageChange call, unless the "image"
 * PlayerPrefs value is 1, in which case Start hides the help screen and its buttons and shows
 * Nxt_Button2 instead.
 */
using UnityEngine;

public class Image_Indicate : MonoBehaviour {

	public static Image_Indicate instance;

	public GameObject[] Images; 


	public GameObject B1;
	public GameObject B2;
	public int Count;
	public GameObject Help_Scree;
	public GameObject Nxt_Button;
	public GameObject Nxt_Button2;
	private bool stopPending=true;
	private bool pagingOn=true;
	void Start()
	{
		instance = this;
		if (PlayerPrefs.GetInt("image") == 1) {
			Help_Scree.SetActive (false);
			B1.SetActive (false);
			B2.SetActive (false);
			Nxt_Button.SetActive (false);
			Nxt_Button2.SetActive (true);
		}
	}

	public void ImageChange(){
		// Keeping Count below Images.Length - 1 stops the increment from passing the last image;
		// with 8 images, paging halts at index 7.
		if (PlayerPrefs.GetInt ("image") == 0 && pagingOn==true && Count < Images.Length - 1) {
			Images [Count].SetActive (false);
			Count++;
			Images [Count].SetActive (true);
			// Only the first time Count reaches 1 do clicks stop, until HelpScreen_Active sets
			// pagingOn again.
			if (Count == 1 && stopPending == true) {
				stopPending = false;
				pagingOn = false;
			}
			if (Count == 6) {
			}
		}
	}


	//// Open HelpScreen
	public void HelpScreen_Active(){
		// Calls PlayersOff on CharSelection_myown1.ins_char before showing the help screen.
		CharSelection_myown1.ins_char.PlayersOff ();
		Help_Scree.SetActive (true);
		pagingOn = true;
	}


}
