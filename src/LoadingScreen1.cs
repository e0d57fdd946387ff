/*
 * Shows a loading screen for the next level. Start picks particle facts in the stored language,
 * starts the Load coroutine, shows one random fact and plays a music clip. The "prochainJeu"
 * preference picks both the scene "Jeu" plus that number and the clip at that number minus one.
 * Load lets the scene load in the background but holds back its activation until a timed progress
 * bar has filled. The player therefore sees the bar and the fact for a fixed time.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class LoadingScreen1 : MonoBehaviour {

	AsyncOperation level;

	GameObject LoadingBar;
	GameObject InfoTitle;
	GameObject InfoText;

	/// <summary>
	/// These are parallel lists: entry k of particules is the title for entry k of particulesInfo.
	/// Both must keep the same length and order.
	/// </summary>
	List<string> particules = new List<string>();
	List<string> particulesInfo = new List<string>();

	/// <summary>
	/// A timed value from 0 to 1 that drives the slider. It does not read the real load progress.
	/// </summary>
	float loadValue = 0f;

AudioSource _source;
public AudioClip[] musiques;
	// Use this for initialization
	void Start () {

		// Must run before the random pick below, because particules.Count comes from the lists it
		// fills.
		changeLanguage();

		InfoTitle=GameObject.Find ("InfoTitle");
       		InfoText = GameObject.Find ("InfoText");
		
		LoadingBar = GameObject.Find ("Loading");

		StartCoroutine (Load ());
		// With int arguments Random.Range excludes 500, so i is 0 to 499. The modulo maps it onto
		// a list index: for example, 123 % 7 = 4 picks the fifth entry.
		int i = Random.Range (0, 500);
		i %= particules.Count;
		AfficherInfo(i);

		// The clip index is prochainJeu minus 1: stage 1 plays musiques[0], stage 2 plays
		// musiques[1]. The inspector array therefore needs one clip per stage, in order.
		_source = GetComponent<AudioSource>();

		// Play a specified AudioClip
_source.clip = musiques[PlayerPrefs.GetInt("prochainJeu")-1];
_source.Play();

	}

	// Update is called once per frame
	void Update () {
		
	}






	/// <summary>
	/// Each step waits 0.7 s and adds 0.1, so the bar fills in about ten steps. One more 0.7 s wait
	/// follows before the scene may activate. The screen lasts roughly 7 to 8 seconds however fast
	/// the real load is.
	/// </summary>
	IEnumerator Load(){


		level = SceneManager.LoadSceneAsync ("Jeu"+PlayerPrefs.GetInt("prochainJeu"));
		// While this flag is false, the operation stops short of switching scenes; it is set true
		// at the end.
		level.allowSceneActivation = false;
		while (loadValue <1f) {
			
			yield return new WaitForSeconds (0.7f);
			loadValue += 0.1f;
			// The slider shows loadValue directly, for example 0.3 after three steps.
			LoadingBar.GetComponent<Slider> ().value = loadValue;

		}
		yield return new WaitForSeconds (0.7f);
		level.allowSceneActivation = true;
	
		
	}


	/// <summary>
	/// Shows the title and the text at the same index from the two parallel lists.
	/// </summary>
	void AfficherInfo(int i){


InfoText.GetComponent<Text> ().text = particulesInfo [i];
		InfoTitle.GetComponent<Text> ().text = particules [i];




	}



	void changeLanguage(){

		// French and English each fill both lists with seven entries in the same order.
		if (PlayerPrefs.GetString ("Language") == "French") {

			particules = new List<string> () { "Electron", "Trou", "Photon","Exciton","Puits quantique", "Semi-conducteur","Max Planck" };
			particulesInfo = new List<string> () {"L\'électron est un des composants de l\'atome. Il permet d\'établir des liaisons avec les autres atomes pour former des molécules. Le déplacement des électrons dans le matériau est à l\'origine du courant électrique.",
			"En physique, un trou est une pseudo-particule, qui correspond à l\'absence d\'un électron. Ce concept permet aux physiciens de travailler plus simplement en donnant à cette pseudo-particule les caractéristiques d\'une particule traditionnelle (masse, charge, mobilité, etc.)",
			"Le photon est une particule élémentaire, de masse et de charge nulle. Il est l'aspect corpusculaire de la lumière. L'énergie du photon dépend de sa couleur. Un photon bleu est plus énergétique qu'un photon rouge.",
			"Un exciton est une quasi-particule que l\'on peut voir comme une paire électron-trou liée par une interaction Coulombienne.",
			"On modifie les niveaux d'énergie d'un matériau. Ainsi, on réduit localement l\'énergie pour former un puits d\'énergie. L\'électron et le trou \'tombent\' alors dans ce puits. Ils se retrouvent proches l\'un de l\'autre sur une durée suffisamment longue pour avoir une probabilité très forte de se recombiner.",
			"Un semiconducteur est un matériau qui possède des caractéristiques électriques intermédiaires entre l'isolant et le conducteur. On peut le voir comme un isolant très fin, qui devient légèrement conducteur lorsqu'il est excité, par de la chaleur, de la lumière, ou une tension électrique.",
			"Physicien allemand et prix Nobel de physique pour ses travaux sur la théorie des quanta. La constante de Planck h relie l'énergie E et la fréquence ν d'un rayonnement \ndans la relation : E = h.ν"};

		}

		if (PlayerPrefs.GetString ("Language") == "English") {

			particules = new List<string> () { "Electron", "Hole", "Photon", "Exciton","Quantum well", "Semiconductor","Max Planck" };
			particulesInfo = new List<string> () {"The electron is one of the components of the atom. It makes it possible to establish bonds with the other atoms to form molecules. The movement of the electrons in the material is at the origin of the electric current.",
				"In physics, a hole is a pseudo-particle, which corresponds to the absence of an electron. This concept allows physicists to work more simply by giving this pseudo-particle the characteristics of a traditional particle (mass, charge, mobility, etc.)",
				"The photon is an elementary particle without neither mass nor charge. It is the corpuscular aspect of light. The energy of the photon depends on its color. A blue photon is more energetic than a red photon.",
				" An exciton is a quasi-particle which can be seen as an electron-hole pair bound by the electrostatic Coulomb force.",
				"We can modify the energy levels of a material. Thus, the energy is reduced locally to form an energy well. The electron and the hole \'fall\' into this well. They are close to one another for a sufficiently long time to have a very strong probability of recombining."
				,"A semiconductor is a material that has intermediate electrical characteristics between the insulation and the conductor.It can be seen as a very fine insulator, which becomes slightly conductive when excited by heat, light, or electrical voltage.",
				"German physicist, and Nobel Prize in physics for his work on quantum theory. The Planck constant h connects the energy E and the frequency ν of a radiation \nin the relation : E = h.ν"
			};
			}



	}






}
