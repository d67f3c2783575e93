/*
 * Steps through a three-page guide while the menu is closed and menu.isGuid is 0. guided advances
 * guideStep, and step 4 marks the guide as finished.
 */
using UnityEngine;

public class GuideOverlay : MonoBehaviour {

	public MainMenu menu;

	public GameObject hide;
	public GameObject guide1;
	public GameObject guide2;
	public GameObject guide3;
	public GameObject click;

	public int guideStep;

	/// <summary>
	/// This only increments the counter. Nothing bounds guideStep, and any value above 4 matches no
	/// branch in Update.
	/// </summary>
	public void guided(){
		guideStep += 1;
	}



	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (menu.isAct && menu.isGuid == 0) {

			guide1.SetActive (false);
			guide2.SetActive (false);
			guide3.SetActive (false);
			click.SetActive (false);
		} else if (!menu.isAct && menu.isGuid == 0) {

			if (guideStep == 1) {
				guide1.SetActive (true);
				guide2.SetActive (false);
				guide3.SetActive (false);
				click.SetActive (true);
			}

			if (guideStep == 2) {
				guide1.SetActive (false);
				guide2.SetActive (true);
				guide3.SetActive (false);
				click.SetActive (true);
			}

			if (guideStep == 3) {
				guide1.SetActive (false);
				guide2.SetActive (false);
				guide3.SetActive (true);
				click.SetActive (true);
			}

			// Setting isGuid to 1 leaves guide3 visible for this frame. On the next frame the
			// isGuid 1 branch runs and hides it.
			if (guideStep == 4) {
				menu.isGuid = 1;
				click.SetActive (false);
			}
		} else if (!menu.isAct && menu.isGuid == 1) {
			guide1.SetActive (false);
			guide2.SetActive (false);
			guide3.SetActive (false);
			click.SetActive (false);		
		}
	}
}
