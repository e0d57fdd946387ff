/*
 * Plays only the epilogue as typed text and then leads to the credits. Start sets the epilogue in
 * the stored language, finds the text and next button, hides the button and starts HistoireDefile.
 * HistoireDefile reveals the text character by character, pausing longer after periods, until the
 * end or until Skip is pressed. ShowElectronAndNext then reveals the button, whose handler loads
 * the credits scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using UnityEngine.UI;


using UnityEngine.SceneManagement;
public class PrintHistoirePart2 : MonoBehaviour {

	string histoirePart4;
	string histoire;

	string histoireSubString =" ";

		GameObject text;
	GameObject nextButton;
	GameObject choisirPersonnage;
	GameObject DarkPlanck;

    int i=1;


	bool _skip;
	// Use this for initialization
	void Start () {



		


		changeLanguage();
// histoirePart4 is set only inside changeLanguage, so that call has to come first.
histoire = histoirePart4;


		text=GameObject.Find("TextHistoire");
		nextButton = GameObject.Find ("Next");

		nextButton.SetActive (false);

        StartCoroutine (HistoireDefile ());



	}
	
	// Update is called once per frame
	void Update () {
		



	}



	IEnumerator HistoireDefile ()
	{


        // Skip ends the loop early, and the full text is written right after it either way.
        while (i < histoire.Length && !_skip) {
			
			// Jumps over "Planck" in one pass with no flash or wait, so the word appears whole on
			// the next pass. This scene has no villain object to show.
			if (i + 5 < histoire.Length && histoire.Substring (i - 1, 6).Equals ("Planck")) {
				i=i+5;

			}


			else if (histoire.Substring (i - 1, 1).Equals (".")) {
					// A period gets a 0.5 s pause, and any other character gets 0.01 s below.
					text.GetComponent<Text> ().text = histoire.Substring (0,i);

					yield return new WaitForSeconds (0.5f);
					i++;

				} else { 

					text.GetComponent<Text> ().text = histoire.Substring (0,i);

					i++;
					yield return new WaitForSeconds (0.01f);
				}
			

			}
		text.GetComponent<Text>().text = histoire;
		StartCoroutine (ShowElectronAndNext());
	}



    IEnumerator ShowElectronAndNext()
    {
        // Waits 0.7 s after the text is complete before the button appears.
        yield return new WaitForSeconds(0.7f);

        nextButton.SetActive(true);


    }



	public void OnClick (string color)
	{
		PlayerPrefs.SetString ("color", color);

	}

	public void NextButton ()
	{

		SceneManager.LoadScene("Credits");
	}

	public void Skip()
	{
		_skip = true;
	}
	void changeLanguage(){


		if (PlayerPrefs.GetString ("Language") == "French") {
			
	histoirePart4="EPILOGUE\n\nDepuis leur invention, les LED envahissent notre quotidien.\n" +
			"Hier simples témoins lumineux,\nAujourd\'hui elles éclairent le monde,\nDemain elles feront pousser les récoltes et purifieront l\'eau.\n\n" +
			"Qui sait ce qu\'elles feront ensuite ?\nC\'est à vous, scientifiques de demain, de le découvrir...";
		}

		if(PlayerPrefs.GetString ("Language")=="English")
		{

			histoirePart4= "EPILOGUE \n\nSince their invention, LEDs are a true success-story\nYesterday simple useable light,"+"\nToday they illuminate the world,"
+"\nTomorrow they will be used for agriculture and water purification." +
			               "\n\nWho knows what comes next ?\nYou, future scientist, have to discover it by yourself !\n";

		}

	}
}
