// The start: opens the title and reads typed commands, one a line, printing the screen after each.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// Runs the game from the console: Main opens the title scene, then passes each typed line to
/// Command, which lets that command's frames pass before Screen prints what is active.
/// </summary>
public static class Program
{
	const string Usage = "commands: click OBJECT METHOD [ARGUMENT] | wait SECONDS | axis VALUE | load SCENE | set KEY VALUE | touch OBJECT OTHER | quit";

	public static void Main()
	{
		Console.WriteLine(Usage);
		Scenes.Open("Intro");
		Console.WriteLine(Screen());
		string line;
		// The loop ends on the quit command, which sets Engine.quit, or when input runs out and
		// ReadLine returns null.
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			// Blank lines are skipped because splitting them gives no words, so mots[0] would
			// throw.
			if (line.Trim() == "")
				continue;
			Command(line);
			Console.WriteLine(Screen());
		}
	}

	/// <summary>Does one typed command, then lets its frames pass.</summary>
	public static void Command(string line)
	{
		// Splits into at most four words, and the fourth keeps any spaces: "click GameManager
		// OnClick bleu vert" passes "bleu vert" as the argument.
		string[] mots = line.Trim().Split(' ', 4, StringSplitOptions.RemoveEmptyEntries);
		float seconds = 0;
		switch (mots[0])
		{
			// Each case is guarded by a word count, so a command with too few words falls through
			// to default and prints the usage.
			case "click" when mots.Length > 2:
				// As a button's onClick: the method of that name, with its string argument.
				GameObject objet = GameObject.Find(mots[1]);
				if (objet == null)
					Console.WriteLine("no active object " + mots[1]);
				else
					objet.SendMessage(mots[2], mots.Length > 3 ? mots[3] : null);
				break;
			case "wait" when mots.Length > 1:
				// Reads with the invariant culture, so "0.5" parses with a dot on any machine.
				seconds = float.Parse(mots[1], CultureInfo.InvariantCulture);
				break;
			case "axis" when mots.Length > 1:
				CrossPlatformInputManager.SetAxis("Horizontal", float.Parse(mots[1], CultureInfo.InvariantCulture));
				break;
			case "load" when mots.Length > 1:
				SceneManager.LoadScene(mots[1]);
				break;
			case "set" when mots.Length > 2:
				// Numbers are saved as ints and other values as strings: "set prochainJeu 2"
				// stores 2, and "set Histoire no" stores "no".
				if (int.TryParse(mots[2], out int n))
					PlayerPrefs.SetInt(mots[1], n);
				else
					PlayerPrefs.SetString(mots[1], mots[2]);
				break;
			case "touch" when mots.Length > 2:
				// As the physics engine reports a collision, to each of the two objects.
				GameObject un = GameObject.Find(mots[1]), autre = GameObject.Find(mots[2]);
				if (un == null || autre == null)
					Console.WriteLine("no active object " + (un == null ? mots[1] : mots[2]));
				else
				{
					un.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = autre });
					autre.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = un });
				}
				break;
			case "quit":
				// Quitting returns before the frames run, and the loop in Main then ends.
				Application.Quit();
				return;
			default:
				Console.WriteLine(Usage);
				// An unknown command lets no frames pass.
				return;
		}
		// Even with seconds at 0, this runs two frames, so a scene loaded by the command is built
		// and its scripts have started. "wait 1" runs 50 frames of 0.02 s.
		Scenes.Wait(seconds);
	}

	/// <summary>The scene's name, then each active object with what it shows.</summary>
	public static string Screen()
	{
		StringBuilder ecran = new StringBuilder("== " + Scenes.Current + "\n");
		// Objects are listed in their creation order, and inactive ones are left out.
		foreach (GameObject objet in Engine.objects.Where(o => o.activeInHierarchy))
		{
			ecran.Append(objet.name);
			Text texte = objet.GetComponent<Text>();
			if (texte != null)
				ecran.Append(": " + texte.text);
			Button bouton = objet.GetComponent<Button>();
			if (bouton != null)
				ecran.Append(" [colour " + bouton.colors.normalColor + "]");
			Slider barre = objet.GetComponent<Slider>();
			if (barre != null)
				ecran.Append(" [" + barre.value.ToString("0.0", CultureInfo.InvariantCulture) + "]");
			Vector3 p = objet.transform.position;
			// The position is only shown when it is away from the origin.
			if (p.x != 0 || p.y != 0)
				ecran.Append(string.Format(CultureInfo.InvariantCulture, " at ({0:0.00}, {1:0.00})", p.x, p.y));
			AudioSource son = objet.GetComponent<AudioSource>();
			if (son != null && son.enabled && son.isPlaying)
				ecran.Append(" [plays " + son.clip.name + "]");
			ecran.AppendLine();
		}
		return ecran.ToString();
	}
}
