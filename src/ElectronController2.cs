/*
 * Drives the player's electron in the second level. Each frame it sets a horizontal velocity from
 * the cross-platform "Horizontal" axis and pulls the body sideways toward any nearby object tagged
 * TrouNoir. Callers report pickups and hits through TouchObstacle, which keeps a hole count, sends
 * it to the GameManager object through SendMessage and plays a hit or gain animation. A blink
 * coroutine keeps looping for the object's lifetime. Fin runs a one-time ending that plays a
 * success clip and lifts the electron up to y = 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ElectronController2 : MonoBehaviour
{
	public GameObject WayPoint1, WayPoint2;
	private GameObject GameManager;
	private Rigidbody2D _rigidbody;
	private CircleCollider2D _circleCollider;
	public AudioClip[] AudioClips;
	private int AudioClipCount;
	public AudioClip SuccessLevel2;
	private AudioSource _audioSource;
	private GameObject[] TrousNoirs;
	private bool _canPlay;


	public int moveSpeed;
	private float _vx;
	public int trouNumber;
	private Animator _animator;
	private bool finlance;

	// Use this for initialization
	void Start()
	{
		_rigidbody = GetComponent<Rigidbody2D>();
		_circleCollider = GetComponent<CircleCollider2D>();
		GameManager = GameObject.Find("GameManager");
		_animator = GetComponent<Animator>();
		StartCoroutine(RandomBlink(1));
		_audioSource = GetComponent<AudioSource>();

	}

	// Update is called once per frame
	void Update()
	{
		Movement();
		checkTrousNoirs();
	}

	void Movement()
	{

			 _vx = UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxisRaw("Horizontal");


		// The axis is read fresh every frame, and vertical velocity is forced to 0, so the
		// electron only slides horizontally.
		_rigidbody.velocity = new Vector2(moveSpeed * _vx, 0);

	}

	public void TouchObstacle(int number)
	{
		// A negative number is a hit and a positive one a pickup. The count is clamped at 0, so 1
		// + (-3) gives 0, and the manager receives the clamped value.
		trouNumber += number;
		if (trouNumber < 0)
		{
			trouNumber = 0;
		}
		GameManager.SendMessage("UpdateTrous", trouNumber);
		if (number < 0)
		{
			//obstacle
			_animator.SetBool("coup", true);
			StartCoroutine(FaitLaGueule());
			MusicObstacle();
		}
		else
		{
			//trou
			_animator.SetBool("photon", true);
			StartCoroutine(GagneTrou());
		}
	}

	void MusicObstacle()
	{
		_audioSource.clip = AudioClips[AudioClipCount];
		// Plays the clips in order and wraps around, so with 3 clips successive hits play 0, 1, 2,
		// 0.
		AudioClipCount = (AudioClipCount + 1) % AudioClips.Length;
		_audioSource.Play();
	}

	IEnumerator GagneTrou()
	{
		yield return new WaitForSeconds(1);
		_animator.SetBool("photon", false);
	}
	IEnumerator FaitLaGueule()
	{
		yield return new WaitForSeconds(1);
		_animator.SetBool("coup", false);
	}

	/// <summary>
	/// Blinks for 1 s, stays open for blinkWait, then restarts itself with a wait picked between 3
	/// and 6 s. The first call from Start uses 1 s.
	/// </summary>
	IEnumerator RandomBlink(float blinkWait)
	{
		float nextBlinck = Random.Range(3f, 6f);
		_animator.SetBool("cligne", true);
		yield return new WaitForSeconds(1);
		_animator.SetBool("cligne", false);
		yield return new WaitForSeconds(blinkWait);
		StartCoroutine(RandomBlink(nextBlinck));
	}

	void checkTrousNoirs()
	{
		TrousNoirs = GameObject.FindGameObjectsWithTag("TrouNoir");
		if (TrousNoirs.Length != 0)
		{
			for (int i = 0; i < TrousNoirs.Length; i++)
			{
				DistanceTrouNoir(TrousNoirs[i]);
			}
		}
	}

	void DistanceTrouNoir(GameObject TrouNoir)
	{
		float distance = DistanceTwoVectors(TrouNoir.transform.position, this.transform.position);

		if (distance < 3)
		{
			Debug.Log(2);
			if (TrouNoir.transform.position.x < this.transform.position.x)
			{
				// The force points toward the black hole and grows as the electron gets closer. At
				// distance 1.5 it is 300 / 1.5 = 200, and just under 3 it is about 100 before it
				// cuts off.
				_rigidbody.AddForce(new Vector2(-1 / distance * 300, 0));
			}
			else
			{
				_rigidbody.AddForce(new Vector2(1 / distance * 300, 0));
			}
		}
	}

	float DistanceTwoVectors(Vector3 vector1, Vector3 vector2)
	{
		return Mathf.Sqrt(Mathf.Pow(vector1.x - vector2.x, 2) + Mathf.Pow(vector1.y - vector2.y, 2));
	}

	public void StartPlaying()
	{
		_canPlay = true;
	}

	public void Fin()
	{
		_animator.SetBool("fin", true);
		// The animator flag is set on every call, but the ending movement starts only once.
		if (!finlance)
		{
			StartCoroutine(MouvementFin());
			finlance = true;
		}
	}
	IEnumerator MouvementFin()
	{

			_audioSource.clip = SuccessLevel2;
			_audioSource.Play();

		float vertical = transform.position.y;

		// Moves up 0.025 every 0.01 s until y reaches 0, so starting from y = -1 takes 40 steps.
		// If the electron is already at or above 0, it does not move. Z is forced to 0.
		while (vertical < 0)
		{
			gameObject.transform.position = new Vector3(transform.position.x, vertical, 0);
			yield return new WaitForSeconds(0.01f);
			vertical += 0.025f;
		}
	}

}
