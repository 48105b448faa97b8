/*
 * Opens and closes a settings window and steps three stored levels, BGM_V_GL, SE_V_GL and
 * AME_V_GL, by 0.1 inside 0 to 1. Each step clamps the value, refreshes the labels and saves
 * through AUDIOSAVE before handing the new level to the matching SD setter.
 */
using UnityEngine;

public class SettingWindowOpen : MonoBehaviour {

	public void SettingOpen(){
		SD.Guard_GL.SetActive (true);
		SD.SettingWindow.SetActive (true);
		// Labels are looked up with GameObject.Find, which skips inactive objects, so the window
		// must be activated first.
		SHOWLABEL ();
	}


	public void SettingClose(){
		SD.Guard_GL.SetActive (false);
		SD.SettingWindow.SetActive (false);
	}

	public void SHOWLABEL(){
		GameObject.Find ("BGMVALUE").GetComponent<UnityEngine.UI.Text>().text = SD.BGM_V_GL.ToString("F1");
		GameObject.Find ("SEVALUE").GetComponent<UnityEngine.UI.Text>().text = SD.SE_V_GL.ToString("F1");
		GameObject.Find ("AMEVALUE").GetComponent<UnityEngine.UI.Text>().text = SD.AME_V_GL.ToString("F1");
	}

	public void BGM_P(){
		SD.BGM_V_GL += 0.1f;
		// For example 0.95 + 0.1 = 1.05 is stored as 1.0.
		if(SD.BGM_V_GL >= 1.0f){SD.BGM_V_GL = 1.0f;}
		AUDIOSAVE ();
		SD.BGM_SET (SD.BGM_V_GL);
	}
	public void SE_P(){
		SD.SE_V_GL += 0.1f;
		if(SD.SE_V_GL >= 1.0f){SD.SE_V_GL = 1.0f;}
		AUDIOSAVE ();
		SD.SE_SET (SD.SE_V_GL);
	}
	public void BGM_M(){
		SD.BGM_V_GL -= 0.1f;
		if(SD.BGM_V_GL <= 0.0f){SD.BGM_V_GL = 0.0f;}
		AUDIOSAVE ();
		SD.BGM_SET (SD.BGM_V_GL);
	}
	public void SE_M(){
		SD.SE_V_GL -= 0.1f;
		if(SD.SE_V_GL <= 0.0f){SD.SE_V_GL = 0.0f;}
		AUDIOSAVE ();
		SD.SE_SET (SD.SE_V_GL);
	}

	public void AUDIOSAVE(){
		SHOWLABEL ();
		SD.BGMSESAVE ();
	}
	public void AME_P(){
		SD.AME_V_GL += 0.1f;
		if(SD.AME_V_GL >= 1.0f){SD.AME_V_GL = 1.0f;}
		AUDIOSAVE ();
		SD.AME_SET (SD.AME_V_GL);
	}
	public void AME_M(){
		SD.AME_V_GL -= 0.1f;
		if(SD.AME_V_GL <= 0.0f){SD.AME_V_GL = 0.0f;}
		AUDIOSAVE ();
		SD.AME_SET (SD.AME_V_GL);
	}
}
