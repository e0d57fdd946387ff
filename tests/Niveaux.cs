/*
 * Plays game 2 to its end and checks game 1's death zone. The first test steps frames itself, so
 * it can steer the electron towards the lowest hole between frames.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

public class Niveaux : Partie
{
	[Fact]
	public void LevelTwoPlaysToItsEndWithHolesCaught()
	{
		PlayerPrefs.SetString("Language", "English");
		Scenes.Open("Jeu2");
		Assert.StartsWith("Collect as many holes as possible", Texte("Regle"));
		// With the tutorial on, the electron stays hidden until the rules are clicked.
		Assert.Null(GameObject.Find("Electron"));
		Program.Command("click GameManager onRegleClick");
		Assert.Null(GameObject.Find("Tutoriel2"));

		// Only holes fall; the player heads for the lowest, until the allotted time is over.
		CreateObjects chute = GameObject.Find("GameManager").GetComponent<CreateObjects>();
		// Both of the level's draws now copy the hole model, whose tag is TrouNoir.
		chute.piege = chute.trou;
		ElectronController2 electron = GameObject.Find("Electron").GetComponent<ElectronController2>();
		// CreateObjects disables itself once tempsImparti, 30 s by default, has passed. That is
		// about 1500 frames.
		while (chute.enabled)
		{
			GameObject trou = GameObject.FindGameObjectsWithTag("TrouNoir").OrderBy(o => o.transform.position.y).FirstOrDefault();
			float ecart = trou == null ? 0 : trou.transform.position.x - electron.transform.position.x;
			// The axis takes the sign of the gap and is 0 within 0.1. For example, a hole at x 1.3
			// with the electron at 0.2 gives a gap of 1.1, so the axis is 1.
			CrossPlatformInputManager.SetAxis("Horizontal", Math.Abs(ecart) < 0.1f ? 0 : Math.Sign(ecart));
			Engine.Step(Scenes.Frame);
		}
		int trous = electron.trouNumber;
		Assert.True(trous > 1);
		Assert.Equal("x " + trous, Texte("NbTrousText"));

		Scenes.Wait(5.5f);
		Assert.True(electron.transform.position.y > -0.1f);
		Assert.Equal("You have created " + trous + " photons!", Texte("Resultat"));
		// Once the level is over, NextScene saves stage 3 and returns to the story.
		Program.Command("click GameManager NextScene");
		Assert.Equal(3, PlayerPrefs.GetInt("prochainJeu"));
		Assert.Equal("Histoire1", Scenes.Current);
	}

	[Fact]
	public void WithoutTheTutorialPlayStartsAtOnceAndTrapsNeverTakeTheCountBelowZero()
	{
		PlayerPrefs.SetString("Language", "French");
		// With Tuto set to "no", the rules never show and drops begin at once.
		PlayerPrefs.SetString("Tuto", "no");
		Scenes.Open("Jeu2");
		Assert.Null(GameObject.Find("Regle"));
		CreateObjects chute = GameObject.Find("GameManager").GetComponent<CreateObjects>();
		Assert.True(chute.enabled);

		// Only traps fall, each straight onto the electron, one a second from 3 s on.
		chute.trou = chute.piege;
		// A width of 0 drops each trap at the GameManager's x.
		chute.largeur = 0;
		Scenes.Wait(0);
		GameObject.Find("Electron").GetComponent<ElectronController2>().TouchObstacle(1);
		Assert.Equal("x 1", Texte("NbTrousText"));
		Scenes.Wait(4.5f);
		Assert.Equal("x 0", Texte("NbTrousText"));
		// NextScene does nothing while the level is still running.
		Program.Command("click GameManager NextScene");
		Assert.Equal("Jeu2", Scenes.Current);

		// With the time set to 0, the next Update ends the level. With the count at 0, GameOver is
		// expected.
		chute.tempsImparti = 0;
		Scenes.Wait(0);
		Assert.Equal("GameOver", Scenes.Current);
	}

	[Fact]
	public void DeathZoneDestroysOnlyAPlayerThatTouchesIt()
	{
		Scenes.Open("Jeu1");
		new GameObject("Rocher");
		// Both objects receive the collision. Only the electron tagged Player goes, and it is
		// removed at the end of the frame.
		Program.Command("touch DeathZone Electron1");
		Program.Command("touch Rocher DeathZone");
		Assert.Null(GameObject.Find("Electron1"));
		Assert.NotNull(GameObject.Find("Electron2"));
		Assert.NotNull(GameObject.Find("Rocher"));
	}
}
