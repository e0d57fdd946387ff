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
			default:
				Console.WriteLine(name + " is not part of this code: it loads empty.");
				break;
		}
	}

	/// <summary>Each scene's script sits on "GameManager", made last, after what it finds.</summary>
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

	/// <summary>The Next button, with its label as child 0.</summary>
	static GameObject Next()
	{
		GameObject next = Bouton("Next").gameObject;
		Text label = Texte("NextText");
		label.transform.SetParent(next.transform);
		label.gameObject.AddComponent<Continuer>();
		return next;
	}

	static AudioClip Son(string name)
	{
		return new AudioClip { name = name };
	}
}
