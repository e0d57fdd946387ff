/*
 * Lets the player switch the tutorial and the story on or off and choose French or English, saving
 * each choice in PlayerPrefs under "Tuto", "Histoire" and "Language". Start looks up the buttons
 * and labels by name, then paints them from the saved values: green with a "Deactivate" label when
 * a feature is on, red with an "Activate" label when it is off. The public methods are button
 * handlers that flip a saved value and repaint the matching button right away. LanguageColor must
 * run after the lookups in Start, since it reads the two language buttons.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameManagerSettings : MonoBehaviour
{
    /// <summary>
    /// Filled by name in Start; GameObject.Find gives null for a name missing from the scene, and
    /// the later GetComponent calls on it would then throw.
    /// </summary>
    GameObject ButtonStoryActivate, TextStoryActivate, ButtonTutoActivate, TextTutoActivate, ButtonFrancais, ButtonAnglais;
    /// <summary>
    /// Scratch copies of the language buttons' colour blocks, rebuilt on every LanguageColor call
    /// rather than kept between calls.
    /// </summary>
    ColorBlock colorGreen;
    ColorBlock colorTransparent;

    // Start is called before the first frame update
    void Start()
    {
        ButtonStoryActivate = GameObject.Find("DesactiverHistoire");
        TextStoryActivate = GameObject.Find("DesactiverHistoireText");
        ButtonTutoActivate = GameObject.Find("DesactiverTuto");
        TextTutoActivate = GameObject.Find("DesactiverTutoText");
        ButtonFrancais = GameObject.Find("Francais");
        ButtonAnglais = GameObject.Find("Anglais");
        LanguageColor();

        // GetString returns an empty string for a key never saved, so only an explicit "no" counts
        // as off and a first launch shows the tutorial as on.
        if (PlayerPrefs.GetString("Tuto") == "no")
        {
            TextTutoActivate.GetComponent<Text>().text = "Activate the turorial";
            // Button.colors hands back a ColorBlock struct, so edits only reach the button once
            // the whole block is assigned back, as the last line of each branch does.
            var colors = ButtonTutoActivate.GetComponent<Button>().colors;
            colors.normalColor = Color.red;
            colors.highlightedColor = Color.red;
            ButtonTutoActivate.GetComponent<Button>().colors = colors;
        }
        else
        {
            TextTutoActivate.GetComponent<Text>().text = "Deactivate the turorial";
            var colors = ButtonTutoActivate.GetComponent<Button>().colors;
            colors.highlightedColor = Color.green;
            colors.normalColor = Color.green;
            ButtonTutoActivate.GetComponent<Button>().colors = colors;
        }

        // Same rule as the tutorial: anything other than "no", including no saved value, shows the
        // story as on.
        if (PlayerPrefs.GetString("Histoire") == "no")
        {
            TextStoryActivate.GetComponent<Text>().text = "Activate the story";
            var colors = ButtonStoryActivate.GetComponent<Button>().colors;
            colors.normalColor = Color.red;
            colors.highlightedColor = Color.red;
            ButtonStoryActivate.GetComponent<Button>().colors = colors;
        }
        else
        {
            TextStoryActivate.GetComponent<Text>().text = "Deactivate the story";
            var colors = ButtonStoryActivate.GetComponent<Button>().colors;
            colors.highlightedColor = Color.green;
            colors.normalColor = Color.green;
            ButtonStoryActivate.GetComponent<Button>().colors = colors;
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Flips "Histoire" between "yes" and "no"; an unset key is read as on, so the first press
    /// writes "no".
    /// </summary>
    public void ActivateDesactivateStory()
    {
        if (PlayerPrefs.GetString("Histoire") == "no")
        {
            PlayerPrefs.SetString("Histoire", "yes");
            TextStoryActivate.GetComponent<Text>().text = "Deactivate the story";
            var colors = ButtonStoryActivate.GetComponent<Button>().colors;
            colors.normalColor = Color.green;
            colors.highlightedColor = Color.green;
            ButtonStoryActivate.GetComponent<Button>().colors = colors;
        }
        else
        {
            PlayerPrefs.SetString("Histoire", "no");
            TextStoryActivate.GetComponent<Text>().text = "Activate the story";
            var colors = ButtonStoryActivate.GetComponent<Button>().colors;
            colors.highlightedColor = Color.red;
            colors.normalColor = Color.red;
            ButtonStoryActivate.GetComponent<Button>().colors = colors;
        }
    }

    /// <summary>
    /// Mirrors the story toggle for the "Tuto" key, with the same first-press result of "no".
    /// </summary>
    public void ActivateDesactivateTuto()
    {
        if (PlayerPrefs.GetString("Tuto") == "no")
        {
            PlayerPrefs.SetString("Tuto", "yes");
            TextTutoActivate.GetComponent<Text>().text = "Deactivate the turorial";
            var colors = ButtonTutoActivate.GetComponent<Button>().colors;
            colors.normalColor = Color.green;
            colors.highlightedColor = Color.green;
            ButtonTutoActivate.GetComponent<Button>().colors = colors;
        }
        else
        {
            PlayerPrefs.SetString("Tuto", "no");
            TextTutoActivate.GetComponent<Text>().text = "Activate the turorial";
            var colors = ButtonTutoActivate.GetComponent<Button>().colors;
            colors.highlightedColor = Color.red;
            colors.normalColor = Color.red;
            ButtonTutoActivate.GetComponent<Button>().colors = colors;
        }
    }

    /// <summary>
    /// Acts only when the saved language is "English", so with no saved language neither this nor
    /// ToEnglish changes anything.
    /// </summary>
    public void ToFrench()
    {
        if(PlayerPrefs.GetString("Language") == "English")
        {
            PlayerPrefs.SetString("Language", "French");
            LanguageColor();
        }
    }
    public void ToEnglish()
    {
        if (PlayerPrefs.GetString("Language") == "French")
        {
            PlayerPrefs.SetString("Language", "English");
            LanguageColor();
        }
    }

    /// <summary>
    /// Builds a green block from the French button's colours and a clear block from the English
    /// button's colours, then gives green to the saved language and clear to the other.
    /// </summary>
    void LanguageColor()
    {
        colorGreen = ButtonFrancais.GetComponent<Button>().colors;
        colorGreen.highlightedColor = Color.green;
        colorGreen.normalColor = Color.green;

        colorTransparent = ButtonAnglais.GetComponent<Button>().colors;
        // The unselected language button shows no tint.
        colorTransparent.highlightedColor = Color.clear;
        colorTransparent.normalColor = Color.clear;
        Debug.Log(PlayerPrefs.GetString("Language"));

        // A value other than "French" or "English", such as an unset key, matches no case and
        // leaves both buttons as they were.
        switch (PlayerPrefs.GetString("Language"))
        {
            case "French":
                ButtonFrancais.GetComponent<Button>().colors = colorGreen;
                ButtonAnglais.GetComponent<Button>().colors = colorTransparent;
                break;

            case "English":
                ButtonFrancais.GetComponent<Button>().colors = colorTransparent ;
                ButtonAnglais.GetComponent<Button>().colors = colorGreen;
                break;
        }
    }

    public void ReturnToMenu()
    {
        // Leaves this screen by loading the "Intro" scene; the choices are already saved, since
        // each handler writes PlayerPrefs when it runs.
        SceneManager.LoadScene("Intro");
    }
}
