/*
 * Plays the story intro as typed text. Start loads the text for the stored language and, when the
 * story is disabled, asks for the next story scene at once. Otherwise it finds the text, next
 * button and character-choice objects, hides the last two and starts HistoireDefile.
 * HistoireDefile reveals the text one character at a time, and ShowElectronAndNext then shows the
 * character choice and the button. OnClick stores the chosen color under "color", and NextButton
 * loads the next story part.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using UnityEngine.UI;

using UnityEngine.SceneManagement;
public class PrintHistoire : MonoBehaviour {

	string histoire;

	string histoireSubString =" ";

	GameObject text;
	GameObject nextButton;
	GameObject choisirPersonnage;

    /// <summary>
    /// Number of characters currently shown. Starting at 1 makes Substring(i - 1, 1) begin with the
    /// first character.
    /// </summary>
    int i=1;
	// Use this for initialization
	void Start () {

		changeLanguage();

		// LoadScene takes effect on a later frame and does not end Start, so the lookups and the
		// coroutine below still run.
		if (PlayerPrefs.GetString ("Histoire") == "no") {
			NextButton ();
		}

		text=GameObject.Find("TextHistoire");
		nextButton = GameObject.Find ("Next");
		// GameObject.Find does not return inactive objects, so each object must be found before it
		// is hidden. Both are shown again later through these stored references.
		nextButton.SetActive (false);
        choisirPersonnage = GameObject.Find("ChoisirPersonnage");
        choisirPersonnage.SetActive(false);
		StartCoroutine (HistoireDefile ());



	}
	
	// Update is called once per frame
	void Update () {
		



	}



	IEnumerator HistoireDefile ()
	{


		// Stops at Length - 1; the whole text, with its final character, is written after it.
		while (i<histoire.Length) {
			
				// The character just revealed is histoire[i - 1]. A period gets a 0.5 s pause and
				// any other character 0.01 s; for example, at i = 3 on "Ab." the text shows "Ab."
				// and then waits half a second.
				if (histoire.Substring (i - 1, 1).Equals (".")) {
					text.GetComponent<Text> ().text = histoire.Substring (0,i);
					yield return new WaitForSeconds (0.5f);
					i++;

				} else { 

					text.GetComponent<Text> ().text = histoire.Substring (0,i);

					i++;
					yield return new WaitForSeconds (0.01f);
				}
			Debug.Log (i);
			}
		text.GetComponent<Text>().text = histoire;


        StartCoroutine(ShowElectronAndNext());
    }

    /// <summary>
    /// Staggers the reveal: the character choice appears 0.2 s after the text ends, and the next
    /// button 0.7 s after that.
    /// </summary>
    IEnumerator ShowElectronAndNext()
    {

        yield return new WaitForSeconds(0.2f);

		choisirPersonnage.SetActive(true);

		yield return new WaitForSeconds(0.7f);

        nextButton.SetActive(true);


    }


	public void OnClick (string color)
	{
		PlayerPrefs.SetString ("color", color);

	}

	public void NextButton ()
	{

		SceneManager.LoadScene ("Histoire1");
	}


	void changeLanguage(){


		if(PlayerPrefs.GetString ("Language")=="French")
		{
	histoire= "En 2014, les chercheurs Akasaki, Amano et Nakamura obtinrent le prix Nobel de physique pour leur invention de diodes électroluminescentes (LED) bleues.\n\n"+
				"Cette nouvelle technologie, très économe, doit permettre à de nombreuses régions du monde d'avoir accès à l'éclairage et de faire chuter la consommation mondiale d'électricité.\n\n"+
				"Dans ce jeu, vous allez être plongé au cœur de la matière pour découvrir la formidable histoire des LED. Vous incarnerez NICO, un électron rebelle, qui, accompagné de ses amis, rêve d'éclairer le monde.";
		}


		if(PlayerPrefs.GetString ("Language")=="English")
		{
			histoire="The 2014 Nobel prize for physics has been awarded to professors Akasaki, Amano and Nakamura for their invention of blue Light Emitting Diodes (LEDs).\n\n"+
"This high-efficient technology will reduce global energy consumption for lighting, and provide lighting to many regions of the world.\n\n"+
"In this game, you will immerse yourself in the heart of the mater, to discover how LEDs operate. You will embody NICO, a rebel electron accompanied with his friends, who dreams to enlighten the world.";

		}

	}


}
