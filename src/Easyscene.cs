using UnityEngine;
using UnityEngine.SceneManagement; //you need using UnityEngine.SceneManagement to use Scene Manager

public class Easyscene : MonoBehaviour
{
    public AudioClip decide_sound;

    // Start is called before the first frame update
    void Start()
    {

    }

    /// <summary>
    /// Sets mode 1 before loading, so the new scene sees the mode as soon as it starts.
    /// </summary>
    public void SceneLoad()
    {
        Allmanege.Modeflag(1);
        SceneManager.LoadScene("1PMode");
    }


}
