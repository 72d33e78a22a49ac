/*
 * Opens the SwitchBox singleton at start when connected, ignoring any exception, and forwards
 * output state only while it is open. Closes it on destroy.
 */
using System;
using miyasuku;
using UnityEngine;

public class MiyasukuSwitchBox : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		try
		{
			if (SwitchBox.Instance.IsConnected())
			{
			   SwitchBox.Instance.Open();
			}
		}
		catch (Exception)
		{
		}
	}

    public void SetOutputSwitchState(bool state){
      if(SwitchBox.Instance.IsOpened){ 
        SwitchBox.Instance.SetOutputSwitchState(state);
      }
    }

    void OnDestroy(){

        // Close SwitchBox.
        SwitchBox.Instance.Close();

    }

}
