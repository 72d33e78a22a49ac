using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Has no behaviour; attaching it to a scene changes nothing.
/// </summary>
public class Startup : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
