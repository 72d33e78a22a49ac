/*
 * Shows the time left before the throw on the Pitch_time slider as 4 minus the ball's road_time,
 * so 1.5 shows 2.5; it finds Ball(Clone) again once the old ball is gone and Create_Flag is false.
 */
using UnityEngine;
using UnityEngine.UI;
public class Throwtimevis : MonoBehaviour {
  public Slider pitchtimer;
  public GameObject Ball;
  public picher _pitcher;
  public float timer;
	void Start () {
  	pitchtimer = GameObject.Find("Pitch_time").GetComponent<Slider>();
     _pitcher = GameObject.Find("Ball").GetComponent<picher>();
	}
	
	void Update () {
      pitchtimer.value = 4-_pitcher.road_time;
      timer = _pitcher.road_time;
      if(_pitcher == null && Create_Ball.Create_Flag == false){
          _pitcher = GameObject.Find("Ball(Clone)").GetComponent<picher>();
      }
	}
}
