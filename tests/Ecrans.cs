/*
 * Plays the menu and story scenes through the host as a player would, using Program.Command for
 * clicks and loads and Scenes.Wait for time, and checks labels, button colours, saved preferences
 * and Scenes.Current. Preferences are set before Scenes.Open, because the scene's scripts read
 * them when they start. They live in static memory that scene loads do not clear, so a value set
 * or saved earlier in a run is still there later in that run.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class Ecrans : Partie
{
	[Fact]
	public void TitleTakesTheMachinesLanguageOnceAndRoutesPlay()
	{
		// The first open takes French from the UI culture. The second open, under an English
		// culture, still shows "Jouer", so the language chosen the first time is kept.
		CultureInfo.CurrentUICulture = new CultureInfo("fr-FR");
		Scenes.Open("Intro");
		Assert.Equal("Jouer", Texte("TextJouer"));
		CultureInfo.CurrentUICulture = new CultureInfo("en-GB");
		Scenes.Open("Intro");
		Assert.Equal("Jouer", Texte("TextJouer"));

		// Sends Jouer to the title's script. With the story enabled, it leads to Histoire.
		Program.Command("click GameManager Jouer");
		Assert.Equal("Histoire", Scenes.Current);
		Program.Command("load Intro");
		// Once the story is turned off, the same click goes straight to the loading screen.
		Program.Command("set Histoire no");
		Program.Command("click GameManager Jouer");
		Assert.Equal("LoadingScreen1", Scenes.Current);
		Program.Command("load Intro");
		Program.Command("click GameManager Settings");
		Assert.Equal("Settings", Scenes.Current);
		Program.Command("load Intro");
		Program.Command("click GameManager Credits");
		Assert.Equal("Credits", Scenes.Current);
	}

	[Fact]
	public void SettingsToggleTheTutorialTheStoryAndTheLanguage()
	{
		// Green marks a setting that is on, and red marks one that is off.
		PlayerPrefs.SetString("Language", "English");
		Scenes.Open("Settings");
		Assert.Equal("Deactivate the turorial", Texte("DesactiverTutoText"));
		Assert.Equal(Color.green, Couleur("DesactiverTuto"));
		Assert.Equal(Color.green, Couleur("Anglais"));

		// Toggling saves "no" under Tuto and turns the button red.
		Program.Command("click GameManager ActivateDesactivateTuto");
		Assert.Equal("Activate the turorial", Texte("DesactiverTutoText"));
		Assert.Equal(Color.red, Couleur("DesactiverTuto"));
		Assert.Equal("no", PlayerPrefs.GetString("Tuto"));
		Program.Command("click GameManager ActivateDesactivateStory");
		Assert.Equal("Activate the story", Texte("DesactiverHistoireText"));
		Assert.Equal(Color.red, Couleur("DesactiverHistoire"));
		Assert.Equal("no", PlayerPrefs.GetString("Histoire"));
		// Choosing French moves the green from Anglais to Francais.
		Program.Command("click GameManager ToFrench");
		Assert.Equal("French", PlayerPrefs.GetString("Language"));
		Assert.Equal(Color.green, Couleur("Francais"));
		Assert.Equal(Color.clear, Couleur("Anglais"));

		// Reopening the scene shows the toggles as they were saved.
		Scenes.Open("Settings");
		Assert.Equal("Activate the story", Texte("DesactiverHistoireText"));
		Assert.Equal(Color.red, Couleur("DesactiverTuto"));
	}

	[Fact]
	public void CreditsInEachLanguageWithTheStoryToggle()
	{
		PlayerPrefs.SetString("Language", "French");
		Scenes.Open("Credits");
		Assert.StartsWith("Jeu créé en mars 2017", Texte("TextInfo"));
		Assert.Equal("Désactiver l'histoire", Texte("DesactiverHistoireText"));
		// The credits' story toggle writes the same Histoire preference that Settings does.
		Program.Command("click GameManager ActivateDesactivateStory");
		Assert.Equal("Activer l'histoire", Texte("DesactiverHistoireText"));
		Assert.Equal(Color.red, Couleur("DesactiverHistoire"));
		Assert.Equal("no", PlayerPrefs.GetString("Histoire"));

		PlayerPrefs.SetString("Language", "English");
		Scenes.Open("Credits");
		Assert.StartsWith("Game created in March 2017", Texte("TextInfo"));
		// The story stays off after the language changes and the scene reopens.
		Assert.Equal(Color.red, Couleur("DesactiverHistoire"));
	}

	[Fact]
	public void IntroStoryIsTypedToItsLastCharacterThenTheChoiceAndNext()
	{
		PlayerPrefs.SetString("Language", "English");
		PlayerPrefs.SetInt("prochainJeu", 1);
		Scenes.Open("Histoire");
		// Next is not active while the story is being typed.
		Assert.Null(GameObject.Find("Next"));
		// Twenty seconds is 1000 frames, enough for the whole text to be typed.
		Scenes.Wait(20);
		Assert.EndsWith("who dreams to enlighten the world.", Texte("TextHistoire"));
		Assert.NotNull(GameObject.Find("ChoisirPersonnage"));

		// The fourth word, "bleu", reaches OnClick as its string argument.
		Program.Command("click GameManager OnClick bleu");
		Assert.Equal("bleu", PlayerPrefs.GetString("color"));
		Program.Command("click GameManager NextButton");
		Assert.Equal("Histoire1", Scenes.Current);
	}

	[Fact]
	public void StoryBetweenGamesTellsTheStageFromTheCounts()
	{
		PlayerPrefs.SetString("Language", "French");
		PlayerPrefs.SetInt("prochainJeu", 2);
		// Seven electrons are saved after game 1, and the story text is expected to contain both 7
		// and 3.
		PlayerPrefs.SetInt("electronApres1", 7);
		Scenes.Open("Histoire1");
		// Skip, then 50 frames, leaves the full text shown.
		Program.Command("click GameManager Skip");
		Scenes.Wait(1);
		Assert.StartsWith("Nous sommes 7 électrons", Texte("TextHistoire"));
		Assert.Contains("Nos 3 amis tombés", Texte("TextHistoire"));
		Assert.EndsWith("nos amis comptent sur nous.", Texte("TextHistoire"));

		Program.Command("click GameManager NextButton");
		Assert.Equal("LoadingScreen1", Scenes.Current);

		// Stage 4 is the epilogue, in the player's language.
		PlayerPrefs.SetString("Language", "English");
		// With stage 4, the label reads "FIN" and Next leads to the credits.
		PlayerPrefs.SetInt("prochainJeu", 4);
		Scenes.Open("Histoire1");
		Program.Command("click GameManager Skip");
		Scenes.Wait(1);
		Assert.StartsWith("EPILOGUE \n\nSince their invention", Texte("TextHistoire"));
		Assert.Equal("FIN", Texte("NextText"));

		Program.Command("click GameManager NextButton");
		Assert.Equal("Credits", Scenes.Current);
	}

	[Fact]
	public void EpilogueIsTypedInTheLanguageThenCredits()
	{
		PlayerPrefs.SetString("Language", "French");
		Scenes.Open("Histoire2");
		// Opens the epilogue scene directly and waits 750 frames, long enough for the epilogue to
		// be typed in full.
		Scenes.Wait(15);
		Assert.StartsWith("EPILOGUE\n\nDepuis leur invention", Texte("TextHistoire"));
		Assert.EndsWith("de le découvrir...", Texte("TextHistoire"));

		Program.Command("click GameManager NextButton");
		Assert.Equal("Credits", Scenes.Current);
	}

	[Fact]
	public void LoadingScreenShowsAFactPlaysTheStagesClipThenLoadsTheGame()
	{
		PlayerPrefs.SetString("Language", "English");
		// With stage 3, the loading screen plays the third clip, Jeu3, and then loads game 3.
		PlayerPrefs.SetInt("prochainJeu", 3);
		Scenes.Open("LoadingScreen1");
		// Any of these fact titles is accepted.
		Assert.Contains(Texte("InfoTitle"), new[] { "Electron", "Hole", "Photon", "Exciton", "Quantum well", "Semiconductor", "Max Planck" });
		AudioSource musique = GameObject.Find("GameManager").GetComponent<AudioSource>();
		Assert.True(musique.isPlaying);
		Assert.Equal("Jeu3", musique.clip.name);

		// The game is not loaded after 7 seconds but is loaded by 9. Jeu3 builds empty, but
		// Scenes.Current still names it.
		Scenes.Wait(7);
		Assert.Equal("LoadingScreen1", Scenes.Current);
		Scenes.Wait(2);
		Assert.Equal("Jeu3", Scenes.Current);
	}

	/// <summary>
	/// Runs once for each language and its expected label.
	/// </summary>
	[Theory]
	[InlineData("French", "Continuer")]
	[InlineData("English", "Continue")]
	public void NextIsLabelledInTheLanguage(string langue, string label)
	{
		PlayerPrefs.SetString("Language", langue);
		PlayerPrefs.SetInt("prochainJeu", 1);
		Scenes.Open("Histoire1");
		Program.Command("click GameManager Skip");
		Scenes.Wait(1);
		Assert.Equal(label, Texte("NextText"));
	}
}
