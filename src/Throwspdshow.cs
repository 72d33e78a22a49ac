/*
 * Mirrors Allmanege.balspd onto the ballspdvis slider every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Throwspdshow : MonoBehaviour {
    Slider _slider;
	void Start () {
        _slider = GameObject.Find("ballspdvis").GetComponent<Slider>();
	}
	void Update () {
        _slider.value = Allmanege.balspd;
	}
}
