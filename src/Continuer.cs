using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sets the label text of the object this is on to match the language.
/// </summary>
public class Continuer : MonoBehaviour {

	// Use this for initialization
	void Start () {

		if (PlayerPrefs.GetString ("Language") == "French") {
			gameObject.GetComponent<Text> ().text = "Continuer";

		}

		if(PlayerPrefs.GetString("Language")== "English")
		{
			gameObject.GetComponent<Text> ().text = "Continue";
		

		}

	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
