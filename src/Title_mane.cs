/*
 * Keeps the title screen's global state and exit handling. The launch timestamp is stored once per
 * run, guarded by the static GameStartFlg that OnApplicationQuit clears. V toggles starting_flg,
 * and Escape closes the shared serial port before quitting.
 */
using System;
using UnityEngine;


public class Title_mane : MonoBehaviour
{
    private bool starting_flg;  //スタートボタンが押されたかどうかを判定する。
    public static bool GameStartFlg;

    public static string gamestarttime = null;


    // Start is called before the first frame update
    void Start()
    {
        /* ゲームスタート日時を取得 */
        if (!GameStartFlg)
        {
            // Gives a fixed 14-digit timestamp, from year through second.
            gamestarttime = System.DateTime.Now.ToString("yyyyMMddHHmmss");  //現在日時を取得

            /* ゲームスタートフラグを更新 */
            GameStartFlg = true;
        }

        starting_flg = false;
        Contrast.cont_enhance = 0;      //ここで0にしないと、タイトル画面で停止してたら勝手に修正が解除されないで、リセットするごとに修正したらどんどんエンハンスされていく・・・
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.V))  //スタートボタンが押されたら
        {
            if (starting_flg == false)  //停止中であれば
            {
                starting_flg = true;  //ゲームはまだ動いている状態にする
            }
            else  //動いている状態であれば
            {
                starting_flg = false;  //ゲームを止める
            }
        }



        if (Input.GetKeyDown(KeyCode.Escape))
        {
            try
            {
                // Decport is a static port shared through SerialManage, and it is closed and
                // disposed only when it is open.
                if (SerialManage.Decport.IsOpen)
                {
                    SerialManage.Decport.Close();
                    SerialManage.Decport.Dispose();
                }
            }
            catch (Exception)
            {
                // If closing the port throws, Update exits without quitting this frame; holding
                // Escape reaches the GetKey check on a later frame and quits then.
                return;
            }
            UnityEngine.Application.Quit();  //終了
        }

        if (Input.GetKey(KeyCode.Escape))  //押し続けると終了する
        {
            UnityEngine.Application.Quit();  //終了
        }
    }

    private void OnApplicationQuit()
    {
        /* ゲームスタートフラグを更新 */
        GameStartFlg = false;
    }
}
