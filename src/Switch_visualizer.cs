using UnityEngine;
using UnityEngine.UI;
using System.IO.Ports;

/// <summary>
/// Lights the switch indicator red while held and white on release; Allmanege.attack selects the
/// input source, and other values leave the colour unchanged.
/// </summary>
public class Switch_visualizer : MonoBehaviour
{
    public Image visualizer;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if(Allmanege.attack==0){
            if (Input.GetButtonDown("Switch")) visualizer.color = Color.red;
            if (Input.GetButtonUp("Switch")) visualizer.color = Color.white;
        }
        if(Allmanege.attack==1){
            if (Input.GetKeyDown(KeyCode.P)) visualizer.color = Color.red;
            if (Input.GetKeyUp(KeyCode.P)) visualizer.color = Color.white;
        }
    }
}
