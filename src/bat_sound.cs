using UnityEngine;

public class bat_sound : MonoBehaviour {
	
	// Use this for initialization
	public AudioClip se;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Plays on any contact, whether or not the other object is the ball.
	/// </summary>
	void OnCollisionEnter (Collision collision)
	{
    	GetComponent<AudioSource>().PlayOneShot(se);
	}
}
