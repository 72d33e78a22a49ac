using UnityEngine;
using UnityEngine.SceneManagement; //you need using UnityEngine.SceneManagement to use Scene Manager

public class HRScene : MonoBehaviour
{
    public AudioClip decide_sound;

    // Start is called before the first frame update
    void Start()
    {

    }

    public void SceneLoad()
    {
        // Mode 3 must be set before the load so HRstadium reads the right mode on start.
        Allmanege.Modeflag(3);
        SceneManager.LoadScene("HRstadium");
    }


}
