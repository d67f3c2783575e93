/*
 * Shows the ending screen and puts the game back into a starting state. Once isAct is set (ending
 * sets it when the player reaches the exit), each Update frame fills the four text fields from
 * endType and lang.lng. It also writes back health, AI flags, the teleporter type, the squad
 * positions, the inventory and every listed itemsSave. While isAct stays false, Update only hides
 * the vignette and the five panels. Three EndCurtain screens act as tabs: a toggle closes one
 * curtain and opens the others, and ReturnToMenu opens all three and hands control to the menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class EndScreen : MonoBehaviour {

	public Inventory lib;

	public itemsSave playerSave;
	public itemsSave keycard1Save;
	public itemsSave keycard2Save;
	public itemsSave keycard3Save;
	public itemsSave keycard4Save;
	public itemsSave keycard5Save;
	public itemsSave omniKeycardSave;
	public itemsSave nightVisionSave;
	public itemsSave pinkGasSave;
	public itemsSave cupSave;
	public itemsSave medic;
	public itemsSave water;
	public itemsSave scp500Save;
	public itemsSave armor;
	public itemsSave ssuit;
	public itemsSave scp714Save;
	public itemsSave scp178Save;
	public itemsSave scp096Save;
	public itemsSave scp173Save;
	public itemsSave scp106Save;
	public itemsSave scp049Save;

	public Text titleText;
	public Text objectiveText;
	public Text situationText;
	public Text resultText;

	public stats stats;

	public MtfSquad mtfSquad;
	public MainMenu menu;
	public Scp173Teleporter teleporter;
	public follow follower;

	public oldman oldMan;
	public Scp966Ai scp966Ai;
	public GameObject light;
	public GameObject light1;
	public GameObject light2;
	public GameObject eyeObject;
	public GameObject vinetka;

	public GameObject panel1;
	public GameObject panel2;
	public GameObject panel3;
	public GameObject panel4;
	public GameObject panel5;
	public Transform posl;
	public Transform posr;
	public Transform mtfLeft;
	public Transform mtfRight;

	public Scp079Controller scp079Ai;
	public RoomDoorCounter rdcController;

	/// <summary>
	/// At most one of these flags is true at a time: each toggle either makes its own flag the only
	/// true one or clears all three.
	/// </summary>
	public bool screen1Active;
	public bool screen2Active;
	public bool screen3Active;

	public EndCurtain screen1;
	public EndCurtain screen2;
	public EndCurtain screen3;

	public LanguageSettings lang;

	public bool isAct;
	public int endType;

	public GameObject pathStory11;
	public GameObject pathStory12;
	public GameObject pathStory13;

	public GameObject pathStory21;
	public GameObject pathStory22;
	public GameObject pathStory23;
	/// <summary>
	/// When screen1Active is false, it becomes the only set flag, screen1 gets Close and the other
	/// two get Open. A second press clears every flag and calls Open on all three, which restarts
	/// each Roll animation.
	/// </summary>
	public void ToggleScreen1(){
		if (!screen1Active) {
			screen1Active = true;
			screen2Active = false;
			screen3Active = false;
			screen1.Close ();
			screen2.Open ();
			screen3.Open ();
		} else {
			screen1Active = false;
			screen2Active = false;
			screen3Active = false;
			screen1.Open ();
			screen2.Open ();
			screen3.Open ();
		}
	}

	/// <summary>
	/// Same pattern as ToggleScreen1, with screen2 as the curtain that gets Close.
	/// </summary>
	public void ToggleScreen2(){
		if (!screen2Active) {
			screen2Active = true;
			screen1Active = false;
			screen3Active = false;
			screen2.Close ();
			screen1.Open ();
			screen3.Open ();
		} else {
			screen1Active = false;
			screen2Active = false;
			screen3Active = false;
			screen1.Open ();
			screen2.Open ();
			screen3.Open ();
		}
	}
	/// <summary>
	/// Same pattern again, with screen3 as the curtain that gets Close.
	/// </summary>
	public void ToggleScreen3(){
		if (!screen3Active) {
			screen3Active = true;
			screen2Active = false;
			screen1Active = false;
			screen3.Close ();
			screen2.Open ();
			screen1.Open ();
		} else {
			screen1Active = false;
			screen2Active = false;
			screen3Active = false;
			screen1.Open ();
			screen2.Open ();
			screen3.Open ();
		}
	}

	/// <summary>
	/// Clearing isAct makes the next Update take its else branch and hide the vignette and panels.
	/// Reopening every curtain and clearing the flags means the next ending starts with no tab
	/// selected.
	/// </summary>
	public void ReturnToMenu(){
		this.menu.isAct = true;
		isAct = false;
		screen1Active = false;
		screen2Active = false;
		screen3Active = false;
		screen1.Open ();
		screen2.Open ();
		screen3.Open ();
		oldMan.ActivateTimer = 0;
	}

	/// <summary>
	/// This part runs every frame whatever isAct is. An endType of 0 shows the first three story
	/// objects and hides the second three, and any other value does the reverse.
	/// </summary>
	void Update () {
		if (endType == 0) {
			pathStory11.SetActive (true);
			pathStory12.SetActive (true);
			pathStory13.SetActive (true);

			pathStory21.SetActive (false);
			pathStory22.SetActive (false);
			pathStory23.SetActive (false);
		} else {
			pathStory11.SetActive (false);
			pathStory12.SetActive (false);
			pathStory13.SetActive (false);

			pathStory21.SetActive (true);
			pathStory22.SetActive (true);
			pathStory23.SetActive (true);
		}

		if (isAct) {
			if (endType == 0) {
				// Each lng value from 0 to 5 selects one set of localized strings. Any other value
				// leaves the four texts as they were.
				if (this.lang.lng == 0) {
			
					titleText.text = "Contract with SCP-079";
					objectiveText.text = "Escape through Gate A";
					situationText.text = "You catch security";
					resultText.text = "You escaped, but you were killed by the guards.";
			
				} else if (this.lang.lng == 1) {
			
					titleText.text = "Договор с SCP-079";
					objectiveText.text = "Побег через Ворота А";
					situationText.text = "Вас ловит охрана";
					resultText.text = "Вы cбежали, но вас убила охрана.";
			
				} else if (this.lang.lng == 2) {

					titleText.text = "Umowa z SCP-079";
					objectiveText.text = "Ucieczka przez Bramę A";
					situationText.text = "Łapiesz bezpieczeństwo";
					resultText.text = "Uciekłeś, ale zostaliście zabici przez strażników.";

				} else if (this.lang.lng == 3) {

					titleText.text = "Contrato con SCP-079";
					objectiveText.text = "Escape a través de la puerta A";
					situationText.text = "Usted atrapa la seguridad";
					resultText.text = "Escapaste, pero los guardias te mataron.";
				} else if (this.lang.lng == 4) {

					titleText.text = "Contrato com SCP-079";
					objectiveText.text = "Escapar pelo Portão A";
					situationText.text = "Você pega segurança";
					resultText.text = "Você escapou, mas foi morto pelos guardas.";

				} else if (this.lang.lng == 5) {

					titleText.text = "SCP-079 ile sözleşme";
					objectiveText.text = "Kapı A'dan Kaçış";
					situationText.text = "Güvenliği yakaladın";
					resultText.text = "Kaçtın, ama gardiyanlar tarafından öldürüldün.";

				}
			} else {
				// For a non-zero endType the title and objective match the endType 0 texts, but
				// the situation and result lines differ.
				if (this.lang.lng == 0) {

					titleText.text = "Contract with SCP-079";
					objectiveText.text = "Escape through Gate A";
					situationText.text = "You are protected";
					resultText.text = "You escaped. You were met by the guards.";

				} else if (this.lang.lng == 1) {

					titleText.text = "Договор с SCP-079";
					objectiveText.text = "Побег через Ворота А";
					situationText.text = "Вас находит охрана";
					resultText.text = "Вы cбежали. Вас встретила охрана.";

				} else if (this.lang.lng == 2) {


					titleText.text = "Umowa z SCP-079";
					objectiveText.text = "Ucieczka przez Bramę A";
					situationText.text = "Jesteś chroniony";
					resultText.text = "Uciekłeś. Spotkali cię strażnicy.";

				} else if (this.lang.lng == 3) {

					titleText.text = "Contrato con SCP-079";
					objectiveText.text = "Escape a través de la puerta A";
					situationText.text = "Estás protegido";
					resultText.text = "Usted escapó. Fuiste recibido por los guardias.";

				} else if (this.lang.lng == 4) {

					titleText.text = "Contrato com SCP-079";
					objectiveText.text = "Escapar pelo Portão A";
					situationText.text = "Você está protegido";
					resultText.text = "Você escapou. Você foi recebido pelos guardas.";

				} else if (this.lang.lng == 5) {

					titleText.text = "SCP-079 ile sözleşme";
					objectiveText.text = "Kapı A'dan Kaçış";
					situationText.text = "Sen korunuyorsun";
					resultText.text = "Sen kaçtın. Muhafızlar tarafından karşılandın.";

				}
			}


			// The reset block below runs on every frame while isAct is true, not once. Any of
			// these values changed during that time is overwritten again on the next frame.
			this.stats.hp = 100;
			this.rdcController.rdcact = 0;
			this.scp079Ai.typ = 1;
			this.mtfSquad.isAct = false;

			this.teleporter.dtyp = 0;
			// Stores the cleared dtyp under the same key, so the zero is kept through PlayerPrefs
			// as well as in memory.
			PlayerPrefs.SetInt ("dtyp", this.teleporter.dtyp);
			// Moves both squad transforms back onto the posl and posr marker positions.
			this.mtfLeft.position = posl.position;
			this.mtfRight.position = posr.position;

			// Empties all three inventory slots by clearing the slot flags and zeroing the s and
			// item values.
			this.lib.slot1 = false;
			this.lib.slot2 = false;
			this.lib.slot3 = false;

			this.lib.s1 = 0;
			this.lib.s2 = 0;
			this.lib.s3 = 0;

			this.lib.item1 = 0;
			this.lib.item2 = 0;
			this.lib.item3 = 0;

			// Every itemsSave field of this class is reset here, so a newly added item field needs
			// its own Reset call.
			playerSave.Reset ();
			keycard1Save.Reset ();
			keycard2Save.Reset ();
			keycard3Save.Reset ();
			keycard4Save.Reset ();
			keycard5Save.Reset ();
			omniKeycardSave.Reset ();
			nightVisionSave.Reset ();
			pinkGasSave.Reset ();
			cupSave.Reset ();
			medic.Reset ();
			water.Reset ();
			scp500Save.Reset ();
			armor.Reset ();
			ssuit.Reset ();
			scp714Save.Reset ();
			scp178Save.Reset ();
			scp096Save.Reset ();
			scp173Save.Reset ();
			scp106Save.Reset ();
			scp049Save.Reset ();

			// While the end screen shows, the lights and the eye object stay off and the vignette
			// stays on.
			light.SetActive (false);
			light1.SetActive (false);
			light2.SetActive (false);
			eyeObject.SetActive (false);
			vinetka.SetActive (true);

			panel1.SetActive (true);
			panel2.SetActive (true);
			panel3.SetActive (true);
			panel4.SetActive (true);
			panel5.SetActive (true);

			// Neither this block nor ReturnToMenu sets these isAct flags back to true.
			scp966Ai.isAct = false;
			teleporter.isAct = false;
			follower.isAct = false;
			follower.isat = false;

			oldMan.isAct = false;
		} else {
			// When the screen is inactive, the vignette and all five panels are hidden on every
			// frame.
			vinetka.SetActive (false);

			panel1.SetActive (false);
			panel2.SetActive (false);
			panel3.SetActive (false);
			panel4.SetActive (false);
			panel5.SetActive (false);
		}
	}
}
