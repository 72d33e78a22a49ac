using UnityEngine;

public class Baller_hantei : MonoBehaviour {
	public Ball_screen ball_screen;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Only objects tagged Player, which is the ball, count as a ball.
	/// </summary>
	void OnCollisionEnter(Collision coll){
		if(coll.gameObject.tag == "Player"){
			Allmanege.addballcnt(1);
			ball_screen.Ballsee();
			// The ball reset flag and the wall flag are set together, as every judge zone does.
			Allmanege.ballrp = true;
			Allmanege.p_wall = true;
			// The label hides itself two seconds after it is shown.
			ball_screen.Invoke("Ballhide",2.0f);
		}
	}
}
