using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// While enabled, drops holes and traps from this object's height towards the electron. One that
/// reaches it is collected; when the allotted time is over, the level ends.
/// </summary>
public class CreateObjects : MonoBehaviour {

	public GameObject trou;
	public GameObject piege;
	public float intervalle = 1f;
	public float vitesse = 2f;
	public float largeur = 8f;
	public float tempsImparti = 30f;

	GameObject electron;
	CircleCollider2D _circleCollider;
	List<GameObject> objets = new List<GameObject>();
	float temps;
	float prochainObjet;

	// Use this for initialization
	void Start () {
		electron = GameObject.Find ("Electron");
		_circleCollider = electron.GetComponent<CircleCollider2D> ();
	}

	// Update is called once per frame
	void Update () {
		temps += Time.deltaTime;
		if (temps >= tempsImparti) {
			enabled = false;
			GetComponent<GameManager2> ().Fin ();
			return;
		}

		prochainObjet -= Time.deltaTime;
		if (prochainObjet <= 0) {
			// A hole or a trap, drawn at random, at a random x across the play field. The models
			// may wait inactive in the scene, so the copy is shown.
			GameObject objet = Instantiate (Random.Range (0, 2) == 0 ? trou : piege);
			objet.transform.position = new Vector3 (transform.position.x + Random.Range (-largeur / 2, largeur / 2), transform.position.y, 0);
			objet.SetActive (true);
			objets.Add (objet);
			prochainObjet = intervalle;
		}

		foreach (GameObject objet in objets.ToArray ()) {
			Vector3 p = objet.transform.position;
			objet.transform.position = new Vector3 (p.x, p.y - vitesse * Time.deltaTime, p.z);
			// Within the electron's collider it is caught, +1 for a hole and -1 for a trap; below
			// the electron's line it has gone past.
			bool attrape = Vector3.Distance (objet.transform.position, electron.transform.position) <= _circleCollider.radius;
			if (attrape)
				electron.SendMessage ("TouchObstacle", objet.tag == "TrouNoir" ? 1 : -1);
			if (attrape || objet.transform.position.y < electron.transform.position.y) {
				objets.Remove (objet);
				Destroy (objet);
			}
		}
	}
}
