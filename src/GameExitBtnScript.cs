using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Shows and hides an exit confirmation and quits when the player confirms. OK sets SD.ENDFLG
/// first, then waits 0.7 seconds before calling Application.Quit, so the flag is set for that long
/// before the app closes.
/// </summary>
public class GameExitBtnScript : MonoBehaviour {

    /// <summary>アプリ終了チェックウィンドウ表示</summary>
    public void SetActiveOK()
    {
        SD.Guard_GL.SetActive(true);
        SD.ExitWindow.SetActive(true);
    }

    /// <summary>アプリ終了</summary>
    public void OK()
    {
        SD.ENDFLG = true;
        StartCoroutine(EndDelay());
    }

    /// <summary>アプリ終了ディレイ</summary>
    public IEnumerator EndDelay()
    {
        yield return new WaitForSeconds(0.7f);
        Application.Quit();
    }

    /// <summary>アプリ終了キャンセル</summary>
    public void NG()
    {
        SD.Guard_GL.SetActive(false);
        SD.ExitWindow.SetActive(false);
    }
}
