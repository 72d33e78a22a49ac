/*
 * Two click-counter toggles: each call increments a counter, and an even value tints a button red
 * and sets a shared static flag to 1, while an odd value tints it white and sets 0. Start resets
 * both flags and finds the type button by path, which Type_I needs.
 */
using UnityEngine;
using UnityEngine.UI;

public class Contrast : MonoBehaviour
{
    public GameObject button;
    GameObject Type_I_Btn;
    int count;
    int type_I_count;
    public static int Color_Bilndness;
    public static int cont_enhance = 0;

    // Start is called before the first frame update
    void Start()
    {
        cont_enhance = 0;
        Color_Bilndness = 0;
        // Counters start at 1, so the first click makes them 2, which is even and turns the
        // setting on.
        count = 1;
        type_I_count = 1;
        Type_I_Btn = GameObject.Find("Canvas/type-Ⅰ");
    }

    public void Contrast_Control()
    {
        count++;
        if (count % 2 == 0) /*偶数だった時*/
        {
            button.GetComponent<Image>().color = new Color(1, 0, 0);
            gameObject.GetComponent<Text>().text = "Hi-Contrast ON";
            cont_enhance = 1;

        }
        else /*奇数だった時*/
        {
            button.GetComponent<Image>().color = new Color(1, 1, 1);
            gameObject.GetComponent<Text>().text = "Hi-Contrast OFF";
            cont_enhance = 0;

        }
    }

    public void Type_I()
    {
        type_I_count++;
        if (type_I_count % 2 == 0) /*偶数だった時*/
        {
            Type_I_Btn.GetComponent<Image>().color = new Color(1, 0, 0);
            Color_Bilndness = 1;
        }
        else /*奇数だった時*/
        {
            Type_I_Btn.GetComponent<Image>().color = new Color(1, 1, 1);
            Color_Bilndness = 0;
        }
    }

}
