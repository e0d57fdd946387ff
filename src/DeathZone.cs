using UnityEngine;

/// <summary>
/// Destroys any object tagged "Player" that touches this collider.
/// </summary>
public class DeathZone : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Needs a non-trigger 2D collider; trigger colliders do not call this.
	/// </summary>
	void OnCollisionEnter2D(Collision2D col)
	{
		if (col.gameObject.tag == "Player")
		{
			Destroy(col.gameObject);

		}

	}
}
