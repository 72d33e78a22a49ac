using UnityEngine;


/// <summary>
/// Survives scene loads when DontDestroyEnabled is set; each title scene load adds another copy.
/// </summary>
public class Play_Titlesd : MonoBehaviour
{
    public int count;
    public bool DontDestroyEnabled = true;
    public AudioClip decide_sound;
    public GameObject obj;
    // Start is called before the first frame update
    void Start()
    {
        count = 0;
        if (DontDestroyEnabled)
        {
            DontDestroyOnLoad(this);
        }
    }

    // Update is called once per frame
    void Update()
    {
    }
}
