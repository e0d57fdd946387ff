/*
 * Runs the title screen. Start resets the stage counter to 1, stores a language based on the
 * system language if none is saved yet, and labels the play button. Update spins the assigned
 * object, and the public handlers load the story, loading, credits or settings scenes, or quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameManagerIntro : MonoBehaviour {
	public GameObject tour;
	GameObject JouerText;

	// Use this for initialization
	void Start () {

		// Resets "prochainJeu" each time the menu opens, so the loading screen and story scenes
		// start again from stage 1.
		PlayerPrefs.SetInt ("prochainJeu", 1);
JouerText=GameObject.Find("TextJouer") ;
		setLanguage ();
	}
	
	// Update is called once per frame
	void Update () {
		// Turns one degree about the z axis per frame, so the spin speed depends on the frame
		// rate.
		tour.transform.Rotate(0,0,1);
	}

	public void Jouer()
	{
		// When the story is disabled, this skips the story scene and goes straight to the loading
		// screen.
		if (PlayerPrefs.GetString ("Histoire") == "no") {
			SceneManager.LoadScene ("LoadingScreen1");
		} else {
			SceneManager.LoadScene ("Histoire");
		}


	}

	public void Exit()
	{
		Application.Quit();
	}

	public void Credits()
	{
		SceneManager.LoadScene("Credits");
	}

	void setLanguage(){
	

		if (!PlayerPrefs.HasKey ("Language")) {
	
			if (Application.systemLanguage == SystemLanguage.French)
				PlayerPrefs.SetString ("Language", "French");
			else
				PlayerPrefs.SetString ("Language", "English");

			
		} 
	
		if(PlayerPrefs.GetString ("Language")=="French"){
			JouerText.GetComponent<Text>().text="Jouer";

		}

		if(PlayerPrefs.GetString ("Language")=="English"){
			JouerText.GetComponent<Text>().text="Play";

		}


	}

public void Settings()
	{

		SceneManager.LoadScene("Settings");
	}

}
