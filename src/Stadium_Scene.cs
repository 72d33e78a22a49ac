using UnityEngine;
using UnityEngine.SceneManagement; //you need using UnityEngine.SceneManagement to use Scene Manager

public class Stadium_Scene : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    public void SceneLoad()
    {
        // Mode 2 selects the stadium game and mode 4 selects practice; each is set before its
        // scene loads.
        Allmanege.Modeflag(2);
        SceneManager.LoadScene("kyuzyo");
    }
    public void PracticeScene()
    {
        Allmanege.Modeflag(4);
        SceneManager.LoadScene("PracticeScene");
    }
}
