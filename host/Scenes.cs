// The host's part of each scene, which a scene file would hold in the engine: the objects that the
// scene's script finds by name, with the components it gets from them and its Inspector values.
// Blank placeholders stand for art and sound. It also runs the frames.
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public static class Scenes
{
	/// <summary>The length of a frame, in seconds.</summary>
	public const float Frame = 0.02f;
	public static string Current;

	public static void Open(string name)
	{
		Engine.BuildScene = Build;
		SceneManager.LoadScene(name);
		Wait(0);
	}

	/// <summary>Runs frames for that long, and at least two, so that a scene just loaded has started.</summary>
	public static void Wait(float seconds)
	{
		for (int n = 0; n < Math.Max(2, Math.Round(seconds / Frame)); n++)
			Engine.Step(Frame);
	}

	static void Build(string name)
	{
		Current = name;
		switch (name)
		{
			case "Intro":
				Texte("TextJouer");
				Script<GameManagerIntro>().tour = new GameObject("Tour");
				break;
			case "Settings":
				Bouton("DesactiverHistoire");
				Texte("DesactiverHistoireText");
				Bouton("DesactiverTuto");
				Texte("DesactiverTutoText");
				Bouton("Francais");
				Bouton("Anglais");
				Script<GameManagerSettings>();
				break;
			case "Credits":
				Texte("TextInfo");
				Bouton("DesactiverHistoire");
				Texte("DesactiverHistoireText");
				Script<GameManagerCredits>();
				break;
			case "Histoire":
				Texte("TextHistoire");
				Next();
				new GameObject("ChoisirPersonnage");
				Script<PrintHistoire>();
				break;
			case "Histoire1":
				new GameObject("Vieux_Sage").AddComponent<Animator>();
				new GameObject("mechant");
				Texte("TextHistoire");
				Next();
				Script<PrintHistoirePart>();
				break;
			// The epilogue: nothing in this code loads it, the host's load command opens it.
			case "Histoire2":
				Texte("TextHistoire");
				Next();
				Script<PrintHistoirePart2>();
				break;
			case "LoadingScreen1":
				Texte("InfoTitle");
				Texte("InfoText");
				new GameObject("Loading").AddComponent<Slider>();
				LoadingScreen1 ecran = Script<LoadingScreen1>();
				ecran.gameObject.AddComponent<AudioSource>();
				ecran.musiques = new[] { Son("Jeu1"), Son("Jeu2"), Son("Jeu3") };
				break;
			case "Jeu2":
				Texte("NbTrousText");
				Texte("Resultat");
				Next();
				Texte("Regle");
				new GameObject("Tutoriel");
				Texte("Tutoriel2");
				GameManager2 jeu = Script<GameManager2>();
				jeu.transform.position = new Vector3(0, 4, 0);
				jeu.gameObject.AddComponent<AudioSource>().clip = Son("Jeu2");
				CreateObjects chute = jeu.gameObject.AddComponent<CreateObjects>();
				chute.trou = Modele("Trou", "TrouNoir");
				chute.piege = Modele("Piege", "Untagged");
				// Made after the script, which hides it before its Start, so that it starts when play does.
				GameObject electron = new GameObject("Electron");
				electron.transform.position = new Vector3(0, -2, 0);
				ElectronController2 controle = electron.AddComponent<ElectronController2>();
				controle.moveSpeed = 5;
				controle.AudioClips = new[] { Son("Obstacle1"), Son("Obstacle2"), Son("Obstacle3") };
				controle.SuccessLevel2 = Son("SuccessLevel2");
				electron.AddComponent<Rigidbody2D>();
				electron.AddComponent<CircleCollider2D>();
				electron.AddComponent<Animator>();
				electron.AddComponent<AudioSource>();
				break;
			// Only the death zone of game 1 is part of this code, with a few electrons to touch it.
			case "Jeu1":
				Console.WriteLine("Of Jeu1, only its death zone is part of this code.");
				new GameObject("DeathZone").AddComponent<DeathZone>();
				for (int n = 1; n <= 3; n++)
					new GameObject("Electron" + n) { tag = "Player" };
				break;
			default:
				Console.WriteLine(name + " is not part of this code: it loads empty.");
				break;
		}
	}

	/// <summary>Each scene's script sits on "GameManager".</summary>
	static T Script<T>() where T : MonoBehaviour, new()
	{
		return new GameObject("GameManager").AddComponent<T>();
	}

	static Text Texte(string name)
	{
		return new GameObject(name).AddComponent<Text>();
	}

	static Button Bouton(string name)
	{
		return new GameObject(name).AddComponent<Button>();
	}

	/// <summary>
	/// The Next button, with its label as child 0. It is made before the scene's script, so that
	/// the label's Continuer starts before the script hides the button.
	/// </summary>
	static GameObject Next()
	{
		GameObject next = Bouton("Next").gameObject;
		Text label = Texte("NextText");
		label.transform.SetParent(next.transform);
		label.gameObject.AddComponent<Continuer>();
		return next;
	}

	/// <summary>A prefab, as the scene holds it: inactive, out of play, for copies to be made of.</summary>
	static GameObject Modele(string name, string tag)
	{
		GameObject modele = new GameObject(name) { tag = tag };
		modele.SetActive(false);
		return modele;
	}

	static AudioClip Son(string name)
	{
		return new AudioClip { name = name };
	}
}
