using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

// The engine's state is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a first launch: no saved preference, the axis at rest.</summary>
public abstract class Partie
{
	protected Partie()
	{
		PlayerPrefs.DeleteAll();
		CrossPlatformInputManager.SetAxis("Horizontal", 0);
	}

	protected static string Texte(string name) => GameObject.Find(name).GetComponent<Text>().text;

	protected static Color Couleur(string name) => GameObject.Find(name).GetComponent<Button>().colors.normalColor;
}
