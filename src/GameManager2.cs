/*
 * Runs the second level's flow. On start it hides the result and next-button UI, keeps object
 * spawning (CreateObjects) and the player electron off, and fills the rules and tutorial text from
 * the PlayerPrefs language and progress keys. Once the rules are dismissed, or right away when the
 * tutorial is turned off, Update enables spawning and shows the electron. The electron reports its
 * count through UpdateTrous. Fin then either sends a zero score to the GameOver scene or plays the
 * success ending, and NextScene records an analytics event and loads the story or loading scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;

public class GameManager2 : MonoBehaviour
{
	private GameObject NbTrousText;
	private GameObject Next;
	private GameObject Resultat;
	private GameObject Regles;
	private string textRegles = string.Empty;
	private bool clicked;
	private int nombreTrous;
	private GameObject MainElectron;
	private GameObject TutorielElectron;
	private GameObject TutorielText;
	private bool finlance;
	AudioSource audio;
	// Use this for initialization
	void Start()
	{
		NbTrousText = GameObject.Find("NbTrousText");
		NbTrousText.GetComponent<Text>().text = "x 0";
		Resultat = GameObject.Find("Resultat");
		Resultat.SetActive(false);
		Next = GameObject.Find("Next");
		Next.SetActive(false);

		//Regles
		Regles = GameObject.Find("Regle");
		// A value of 1 for the first level's result picks the collect-one-hole wording. Any other
		// value asks for as many holes as possible. A language other than French or English leaves
		// the rules text empty.
		if (PlayerPrefs.GetInt("electronApres1")==1) {
			if(PlayerPrefs.GetString("Language") == "French"){
 			textRegles = "Dans le temps imparti, ramasse \nun trou pour générer \nde la lumière.\n\nCliquer pour continuer";
			}
 		if(PlayerPrefs.GetString("Language") == "English"){
 			textRegles = "Collect a hole and avoid the traps, \nto generate light. \nClick to continue";
			}
		} else {
 		if(PlayerPrefs.GetString("Language") == "French"){
 			textRegles = "Dans le temps imparti, ramasse \nle plus de trous possibles\npour générer la lumière \nla plus intense.\n\nCliquer pour continuer";
			}
 		if(PlayerPrefs.GetString("Language") == "English"){
 			textRegles = "Collect as many holes as possible\n and avoid the traps, to generate \nthe most intense light. \nClick to continue";
			}
		}
		Regles.GetComponent<Text>().text = textRegles;



		gameObject.GetComponent<CreateObjects>().enabled = false;
		MainElectron = GameObject.Find("Electron");
		MainElectron.SetActive(false);
		TutorielElectron = GameObject.Find("Tutoriel");
		TutorielText = GameObject.Find("Tutoriel2");

		// Setting clicked here lets the first Update start the game without waiting for the rules
		// click.
		if(PlayerPrefs.GetString("Tuto") == "no")
		{
			TutorielElectron.SetActive(false);
			clicked = true;
			TutorielText.SetActive(false);
			Regles.SetActive(false);
		}
		else
		{
		if(PlayerPrefs.GetString("Language") == "French"){
 			TutorielText.GetComponent<Text>().text = "Ceci est \nun trou";
			}
 		if(PlayerPrefs.GetString("Language") == "English"){
 				TutorielText.GetComponent<Text>().text = "This is \na hole";
			}
		}
		 audio = GetComponent<AudioSource>();
 		 audio.Play();
	}


	// Update is called once per frame
	void Update()
	{
		// The flag is cleared after one pass, so spawning and the electron are switched on once
		// per click, not on every frame.
		if (clicked)
		{
			
			gameObject.GetComponent<CreateObjects>().enabled = true;
			clicked = false;
			MainElectron.SetActive(true);
			TutorielElectron.SetActive(false);
			TutorielText.SetActive(false);
		}
	}

	/// <summary>
	/// The electron calls this by name through SendMessage, passing a count it has already clamped
	/// at 0.
	/// </summary>
	void UpdateTrous(int trouNumber)
	{
		nombreTrous = trouNumber;
		NbTrousText.GetComponent<Text>().text = "x " + trouNumber.ToString();
	}

	public void Fin()
	{
		PlayerPrefs.SetInt("electronApres2", nombreTrous);
		// A zero score goes straight to GameOver. Otherwise the finlance guard lets the success
		// ending start only once, even if Fin is called again.
		if (nombreTrous == 0)
		{
			PlayerPrefs.SetInt("GameOver",2);
			SceneManager.LoadScene("GameOver", LoadSceneMode.Single);
		}
		else if (!finlance)
		{
			StartCoroutine(FinReussie());
			finlance = true;
		}
	}

	IEnumerator FinReussie()
	{
		// The 5 s wait leaves time for the electron's ending movement. Any language other than
		// French gets the English result, with singular wording for exactly one photon.
		MainElectron.SendMessage("Fin");
		audio.Stop();
			audio.enabled = false;
		yield return new WaitForSeconds(5);
		if(PlayerPrefs.GetString("Language") == "French"){
 			if (nombreTrous != 1)
			{
				Resultat.GetComponent<Text>().text = ("Vous avez créé " + nombreTrous.ToString() + " photons!");
			}
			else Resultat.GetComponent<Text>().text = ("Vous avez créé un photon");
		} else {
			if (nombreTrous != 1)
			{
				Resultat.GetComponent<Text>().text = ("You have created " + nombreTrous.ToString() + " photons!");
			}
			else Resultat.GetComponent<Text>().text = ("You have created a photon!");
		}

		Next.SetActive(true);
		Resultat.SetActive(true);

	}

	public void NextScene()
	{
		string sceneName = "Level2";
		Analytics.CustomEvent(sceneName, new Dictionary<string, object>
        {
            { "electrons", nombreTrous }
        });
		// The analytics event is sent even when nothing loads. With no holes, the scene stays put.
		// Otherwise, Histoire set to "no" skips the story scene.
		if (nombreTrous > 0)
		{
			PlayerPrefs.SetInt("prochainJeu",3);
			if(PlayerPrefs.GetString("Histoire")=="no"){
				SceneManager.LoadScene("LoadingScreen1", LoadSceneMode.Single);
			}
			else
			{
			SceneManager.LoadScene("Histoire1", LoadSceneMode.Single);
			}
		}

	}

	public void onRegleClick()
	{
		Regles.SetActive(false);
		clicked = true;

	}

	void FinVersExit()
	{
		// Shows the result and next button with a fixed French message for a zero score.
		Next.SetActive(true);
		Resultat.SetActive(true);

		Resultat.GetComponent<Text>().text = "Vous n'avez créé aucun photon, retentez votre chance!";


	}
}
