/*
 * Runs the credits screen. Start fills the info text in the stored language, then sets the label
 * and color of the story toggle button from the "Histoire" preference. ActivateDesactivateStory
 * flips that preference and repaints the same button, and ReturnToMenu loads the intro scene.
 * language must run before the info text is assigned, because Start copies the Info field into the
 * text right after it. The toggle reads and writes the same "Histoire" key that the intro and
 * story scenes check before showing the story.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameManagerCredits : MonoBehaviour {
	string Info;
	GameObject ButtonActivate;
	GameObject TextActivate;
	GameObject TextInfo;

	// Use this for initialization
	void Start () {
		language ();

		TextInfo =GameObject.Find ("TextInfo");
		TextInfo.GetComponent<Text> ().text = Info;

		ButtonActivate=GameObject.Find ("DesactiverHistoire");
		TextActivate = GameObject.Find ("DesactiverHistoireText");

		// Only the exact value "no" counts as off. A missing key reads as an empty string, so a
		// fresh install shows the story as enabled with a green button.
		if (PlayerPrefs.GetString ("Histoire") == "no") {
			TextActivate.GetComponent<Text> ().text = "Activer l\'histoire";

			// ColorBlock is a struct, so this is a copy. It is edited and then assigned back;
			// without that assignment the button keeps its old colors.
			ColorBlock ColorB = ButtonActivate.GetComponent<Button> ().colors;

			ColorB.highlightedColor = Color.red;
			ColorB.normalColor = Color.red;

			ButtonActivate.GetComponent<Button> ().colors = ColorB;


		}
		else {
			TextActivate.GetComponent<Text> ().text = "Désactiver l\'histoire";

			ColorBlock ColorB = ButtonActivate.GetComponent<Button> ().colors;

			ColorB.normalColor = Color.green;
			ColorB.highlightedColor = Color.green;

			ButtonActivate.GetComponent<Button> ().colors = ColorB;
		}

	}

	// Update is called once per frame
	void Update () {


	}



	public void ReturnToMenu(){

		SceneManager.LoadScene ("Intro");
	}

	/// <summary>
	/// Flips the preference and repaints the button as Start does: off gives the label to enable
	/// the story in red, on gives the label to disable it in green. It relies on the references
	/// Start found.
	/// </summary>
	public void ActivateDesactivateStory(){




		
		if (PlayerPrefs.GetString ("Histoire")=="no") {
			PlayerPrefs.SetString ("Histoire", "yes");


			TextActivate.GetComponent<Text> ().text = "Désactiver l\'histoire";
				
			ColorBlock ColorB = ButtonActivate.GetComponent<Button> ().colors;

			ColorB.normalColor = Color.green;
			ColorB.highlightedColor = Color.green;

			ButtonActivate.GetComponent<Button> ().colors = ColorB;

		} else {
			PlayerPrefs.SetString ("Histoire", "no");

			TextActivate.GetComponent<Text> ().text = "Activer l\'histoire";

			ColorBlock ColorB = ButtonActivate.GetComponent<Button> ().colors;

			ColorB.highlightedColor = Color.red;
			ColorB.normalColor = Color.red;

			ButtonActivate.GetComponent<Button> ().colors = ColorB;

		}




	}

	/// <summary>
	/// Any stored language other than "French", including no stored value, gets the English
	/// credits.
	/// </summary>
	void language()
	{

		if (PlayerPrefs.GetString ("Language") == "French") {

			Info= "Jeu créé en mars 2017, dans la cadre de la\nScientific GameJam de Grenoble\n\nEquipe : Les Electrons Libres\n\nGame Artist : Claire Martin\nScientifique : Paul Durand\nGame Designer : Marc Lefort\nSound Designer : Luc Bernard\nDéveloppeur : Hugo Renaud\n";

		} else {
			Info="Game created in March 2017, as part of\n the Scientific GameJam in Grenoble\n\n" +
				"Team : The Free Electrons\nGame Artist : Claire Martin\nScientist : Paul Durand\nGame Designer : Marc Lefort\nSound Designer : Luc Bernard\nDeveloper : Hugo Renaud\n";



		}


	}
}
