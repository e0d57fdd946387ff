/*
 * Plays the story part for the current stage, chosen by the "prochainJeu" preference: 1 to 3 pick
 * a chapter and 4 picks the epilogue. changeLanguage builds the chapters in the stored language
 * and inserts the electron counts saved under "electronApres1" and "electronApres2".
 * HistoireDefile types the chosen text while the sage's "parle" animator flag follows the speech.
 * It flashes the villain object each time "Planck" comes up, and Skip can cut it short.
 * ShowElectronAndNext then shows the next button, and NextButton goes to the loading screen or,
 * after the epilogue, to the credits.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using UnityEngine.UI;


using UnityEngine.SceneManagement;
public class PrintHistoirePart : MonoBehaviour {

	string histoirePart1;
    /// <summary>
    /// Placeholders until changeLanguage writes the chapter texts.
    /// </summary>
    string histoirePart2 = " ";
    string histoirePart3 = " ";
	/// <summary>
	/// Set here in French; changeLanguage sets it in English for an English player.
	/// </summary>
	string histoirePart4="EPILOGUE\n\nDepuis leur invention, les LED envahissent notre quotidien.\n" +
		"Hier simples témoins lumineux,\nAujourd\'hui elles éclairent le monde,\nDemain elles feront pousser les récoltes et purifieront l\'eau.\n\n" +
		"Qui sait ce qu\'elles feront ensuite ?\nC\'est à vous, scientifiques de demain, de le découvrir...";
	string histoire;

	string histoireSubString =" ";

	GameObject text;
	GameObject nextButton;
	GameObject choisirPersonnage;
	GameObject DarkPlanck;
	GameObject VieuxSage;

    /// <summary>
    /// Number of characters shown. It starts at 1 so the checks that read from i - 1 begin at the
    /// first character.
    /// </summary>
    int i=1;


	/// <summary>
	/// Set by Skip. The typing loop tests it before each step and then jumps straight to writing
	/// the full text.
	/// </summary>
	bool _skip;
	// Use this for initialization
	void Start () {

		// When the story is disabled, the scene change is requested here, but Start still runs to
		// its end in this frame.
		if (PlayerPrefs.GetString ("Histoire") == "no") {
			NextButton ();
		}

		Debug.Log (1);



		VieuxSage =GameObject.Find("Vieux_Sage");



		// Must run before the switch, because the switch copies the part strings this call has
		// just set.
		changeLanguage();

// The same value is tested against 4 by ShowElectronAndNext and NextButton to treat the epilogue
// as the last stage.
switch(PlayerPrefs.GetInt("prochainJeu")) {
case 1:
histoire = histoirePart1;
break;
case 2:
histoire = histoirePart2;
break;
case 3:
histoire = histoirePart3;
break;
case 4:
histoire = histoirePart4;
break;

}

		// Found while still active, then hidden. ShowDarkPlanck later toggles it through this
		// reference, because Find cannot locate an inactive object.
		DarkPlanck =GameObject.Find("mechant");
		DarkPlanck.SetActive(false);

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


        VieuxSage.GetComponent<Animator>().SetBool("parle", true);
        // Ends at Length - 1 or when Skip is pressed. Either way, the full text is written after
        // the loop.
        while (i < histoire.Length && !_skip) {
			
			// When the six characters starting at the last revealed one spell "Planck", the
			// villain flashes and i jumps ahead 5 with no wait and no text update. On "Darth
			// Planck took" with i = 7, Substring(6, 6) is "Planck", i becomes 12, and the next
			// pass shows "Darth Planck" at once.
			if (i + 5 < histoire.Length && histoire.Substring (i - 1, 6).Equals ("Planck")) {
				// Runs alongside the typing, so the text keeps appearing during the one-second
				// flash.
				StartCoroutine (ShowDarkPlanck ());
				i=i+5;

			}



			else if (histoire.Substring (i - 1, 1).Equals (".")) {
				text.GetComponent<Text> ().text = histoire.Substring (0,i);


                    // The sage stops its talking animation for each half-second pause at a period
                    // and starts it again afterwards.
                    VieuxSage.GetComponent<Animator>().SetBool("parle", false);

                    yield return new WaitForSeconds (0.5f);
					 VieuxSage.GetComponent<Animator>().SetBool("parle", true);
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


	/// <summary>
	/// Shows the villain object for one second, then hides it.
	/// </summary>
	IEnumerator ShowDarkPlanck()
	{
		DarkPlanck.SetActive (true);

		yield return new WaitForSeconds (1f);

		DarkPlanck.SetActive (false);
	}

    IEnumerator ShowElectronAndNext()
    {
        // Stops the talking animation once the text is complete, then waits 0.7 s before showing
        // the next button.
        VieuxSage.GetComponent<Animator>().SetBool("parle", false);

        yield return new WaitForSeconds(0.7f);

		// At the epilogue, the button's first child text becomes "FIN", matching the credits scene
		// that NextButton loads for stage 4.
		if (PlayerPrefs.GetInt ("prochainJeu") == 4)
			nextButton.transform.GetChild(0).gameObject.GetComponent<Text>().text="FIN";
		
		nextButton.SetActive(true);


    }


	public void OnClick (string color)
	{
		PlayerPrefs.SetString ("color", color);

	}

	public void NextButton ()
	{

		// Stage 4 leads to the credits. Any other stage goes to the loading screen, which loads
		// the level numbered by the same preference.
		if(PlayerPrefs.GetInt("prochainJeu")!=4)
		SceneManager.LoadScene ("LoadingScreen1");
		else SceneManager.LoadScene("Credits");
	}

	public void Skip()
	{
		_skip = true;
	}
	void changeLanguage(){


		if (PlayerPrefs.GetString ("Language") == "French") {
			histoirePart1 = "Je m'appelle NICO, je suis un électron piégé dans un mystérieux semiconducteur, le GaN (Nitrure de Gallium).\n" +
			"Le but de ma vie est d\'éclairer le monde, plongé dans l\'obscurité depuis l\'avènement de DarK Planck au pouvoir.\n\n" +
			"Le vieux sage du village me raconte souvent une vieille légende. " +
			"Il me raconte qu\'il existe des entités appelées trous, piégées comme nous dans le matériau. D\'après lui, si nous arrivons à rencontrer les trous, nous nous unirons pour créer de la lumière.\n\n" +
			"Pour m\'aider, mes amis m\'ont rejoint. Nous sommes 10 électrons, prêts à éclairer le monde.\n\n";
			// electronApres1 is the number of electrons that reached the wells. The value 1 gives
			// the singular text, 9 gives the text for one fallen friend, and other values give the
			// fallen count as 10 minus it. For example, 6 reached gives "Nos 4 amis", and a
			// missing key reads as 0, giving 10 fallen.
			if (PlayerPrefs.GetInt("electronApres1")!=1)
			{
				if(PlayerPrefs.GetInt("electronApres1")!=9)
				histoirePart2="Nous sommes "+PlayerPrefs.GetInt("electronApres1")+" électrons à avoir rejoint les puits. Nous aperçevons TEX, un trou qui nous cherchait. \n\nNous devons nous rencontrer " +
				"afin que notre fusion donne naissance à un exciton puis, en libérant de l\'énergie, un photon (particule de lumière)."
				+"\n\nNos "+(10-PlayerPrefs.GetInt("electronApres1"))+" amis tombés pour vaincre l\'obscurité ne doivent pas être perdus en vain. " +
				"Il faut à tout pris réussir ce nouveau défi, nos amis comptent sur nous.";
				else histoirePart2="Nous sommes "+PlayerPrefs.GetInt("electronApres1")+" électrons à avoir rejoint les puits. Nous aperçevons TEX, un trou qui nous cherchait. \n\n" +
					"Nous devons nous rencontrer afin que notre fusion donne naissance à un exciton puis, en libérant de l\'énergie, un photon (particule de lumière)."
					+"\n\nNotre ami tombé pour vaincre l\'obscurité ne doivent pas être perdus en vain. Il faut à tout pris réussir ce nouveau défi, nos amis comptent sur nous.";
			}
			else histoirePart2="Je suis l\'unique électron à avoir atteint un puits. J\'aperçois TEX un trou venu à ma rencontre.\n\nNous devons nous rencontrer " +
				"afin que notre fusion donne naissance à un exciton puis, en libérant de l\'énergie, un photon (particule de lumière)."
					+"\n\nNos 9 amis tombés pour vaincre l\'obscurité ne doivent pas être perdus en vain. Il faut à tout pris réussir ce nouveau défi, nos amis comptent sur nous.";
			// Tested after the branches above, so when all 10 made it, this replaces their result
			// and drops the sentence about fallen friends.
			if(PlayerPrefs.GetInt("electronApres1")==10)
			{histoirePart2="Nous sommes "+PlayerPrefs.GetInt("electronApres1")+" électrons à avoir rejoint les puits. Nous aperçevons TEX, un trou qui nous cherchait. \n\nNous devons nous rencontrer " +
				"afin que notre fusion donne naissance à un exciton puis, en libérant de l\'énergie, un photon (particule de lumière)."
				+"\n\nIl faut à tout pris réussir ce nouveau défi, nos amis comptent sur nous.";}
			
			// electronApres2 is the number of electrons that became photons. The value 1 gives the
			// singular text, and any other value is inserted as the count.
			if (PlayerPrefs.GetInt("electronApres2")!=1)
			{
                histoirePart3 = "Le vieux sage avait donc raison, nous sommes devenus photons. Nous avons changé de forme, mais nous sommes toujours piégés dans le matériau. Il faut en sortir à tout prix pour éclairer le monde. Sur les 10 valeureux électrons qui se sont battus, " +
                    PlayerPrefs.GetInt("electronApres2") + " se sont transformés en lumière." +
                    "\n\nIl faut maintenant sortir du labyrinthe et vaincre l\'obscurité." +
                    "\nMais nous n\'y arriverons pas seuls. Comme je suis bleu, je dois trouver une solution pour devenir une lumière blanche, la seule qui vaincra DarK Planck." +
                    "\n\nCourage, c\'est la dernière ligne droite, le monde compte sur nous !";
			}
			else {
                histoirePart3 = "Le vieux sage avait donc raison, je suis devenu un photon. J'ai changé de forme, mais je suis toujours piégé dans le matériaux. Il faut en sortir à tout prix pour éclairer le monde. Sur les 10 valeureux électrons qui se sont battus, je suis le seul à avoir réussi à me transformer en lumière." +
                    "\n\nIl faut maintenant sortir du labyrinthe et vaincre l\'obscurité." +
                    "\nMais je n\'y arriverai pas seul. Comme je suis bleu, je dois trouver une solution pour devenir une lumière blanche, la seule qui vaincra DarK Planck." +
                "\n\nCourage, c\'est la dernière ligne droite, le monde compte sur nous !";
            }



		}

		if(PlayerPrefs.GetString ("Language")=="English")
		{

			histoirePart4= "EPILOGUE \n\nSince their invention, LEDs are a true success-story\nYesterday simple useable light,"+"\nToday they illuminate the world,"
+"\nTomorrow they will be used for agriculture and water purification." +
			               "\n\nWho knows what comes next ?\nYou, future scientist, have to discover it by yourself !\n";
			histoirePart1 = "I am NICO, an electron trapped in a mysterious \n" +
			"material :  a semiconductor called Gallium Nitride. Since Darth Planck took over control of the world, we live in darkness. My goal is to defeat Planck and illuminate the world.\n" +
				"An old wise electron told me once an old tale :" +
			" \n\nfind your counterpart, also trapped in the night\nHole is his name, together you will fight\nIn your meeting will ignite\nmagnitude of light\n" +
			"\nMy friends are here to help me. We are 10 electrons ready to illuminate the world.";
			// Branches on electronApres1 the same way as the French texts: 1, 9, the general case
			// using 10 minus the count, and then 10 overriding.
			if (PlayerPrefs.GetInt("electronApres1")!=1)
			{
				if(PlayerPrefs.GetInt("electronApres1")!=9)
                    histoirePart2 = "We are " + PlayerPrefs.GetInt("electronApres1") + " electrons to have reached the quantum wells. We see TEX, a hole who was looking for us. \n\n" +
                    "However there is a gap between us, preventing us from meeting and generating light. " +
                    "\nWe need to travel through the gap, collect the holes and avoid the traps." +
                    "\n\nOur " + (10 - PlayerPrefs.GetInt("electronApres1")) + " fallen friends who fought darkness do not have to be lost in vain. We have to succeed this new challenge, our friends count on us.";
                else
                    histoirePart2 = "We are " + PlayerPrefs.GetInt("electronApres1") + " electrons to have reached the quantum wells. We see TEX, a hole who was looking for us. \n\n" +
                    "However there is a gap between us, preventing us from meeting and generating light. " +
                    "\nWe need to travel through the gap, collect the holes and avoid the traps." + "\n\nOur fallen friend who fought darkness do not have to be lost in vain. We have to succeed this new challenge, our friends count on us.";
			}
			else histoirePart2="I am the only electron to have reached the quantum well. I see TEX a hole coming to meet me.\n\nWe have to meet " +
				"so that our fusion gives birth to an exciton and then, by releasing some energy, a photon (a light particle)."
				+"\n\nOur 9 fallen friends who fought darkness do not have to be lost in vain. We have to succeed this new challenge, our friends are counting on us.";
			if(PlayerPrefs.GetInt("electronApres1")==10)
                histoirePart2 = "We are " + PlayerPrefs.GetInt("electronApres1") + " electrons to have reached the quantum wells. We see TEX, a hole who was looking for us. \n\n" +
                "However there is a gap between us, preventing us from meeting and generating light. " +
                "\nWe need to travel through the gap, collect the holes and avoid the traps." +
                "\n\nWe have to succeed this new challenge, our friends count on us.";
			
			// Unlike the French text, the English one does not insert the photon count. It only
			// switches between plural and singular wording.
			if (PlayerPrefs.GetInt("electronApres2")!=1)
			{
				histoirePart3="The old electron was right, we have turned into photons, but we are still imprisoned in the material.\nWe need to find a way out if we want to illuminate the world." +
					"\nBecause we are blue, we must turn into a white light, the only one that can defeat Darth Planck." +
					"\nThis is the final battle." +
					"\nThe world counts on us," +
					"\nGood Luck!";
			}
			else {
				histoirePart3="The old electron was right, I have turned into photons, but I am still imprisoned in the material.\nI need to find a way out if I want to illuminate the world." +
					"\nBecause I am blue, I must turn into a white light, the only one that can defeat Darth Planck." +
					"\nThis is the final battle." +
					"\nThe world counts on me," +
					"\nGood Luck!";}

		}


	}
}
