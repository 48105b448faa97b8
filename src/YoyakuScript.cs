/*
 * Handles a redemption-code window. SubmitFunc compares the typed text with SD.CODES. On the first
 * match it grants items, saves and closes the window after a second.
 */
using UnityEngine;

using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class YoyakuScript : MonoBehaviour
{
    public void SubmitFunc()
    {
        string InputStr = GameObject.Find("CodeInput/Text").GetComponent<Text>().text;//コード内容取得
        // This is an exact, case-sensitive string match.
        if (InputStr == SD.CODES)
        {
            // SD.CF of 0 means the code is not yet claimed. It is set to 1 before SD.SAVE so the
            // claim persists, and later matches get the already-claimed message.
            if (SD.CF == 0)
            {
                SD.Guard_GL.SetActive(false);
                SD.CodeWindow.transform.localScale = Vector2.zero;//コード画面の大きさのリセット
                GameObject.Find("CodeIcon").transform.localScale = Vector2.zero;
                SD.EsaList_GL[3] += 50;
                SD.rPpoint += 2000;
                SD.ESA_LIST_UPDATE();
                SD.CF = 1;
                SD.SAVE();
                SD.FOBJ.MessagePop2("プレミアムエサx50 クリスタルのかけらx2000");
                SD.AmenokakeraAudio.Play();
                StartCoroutine(EndIE());
            }
            else
            {
                SD.FOBJ.MessagePop2("既に取得済みです。");
            }
        }
        else
        {
            SD.FOBJ.MessagePop2("コードに誤りがあります。");
        }
    }
    public IEnumerator EndIE()
    {
        yield return new WaitForSeconds(1.0f);
        SD.CodeWindow.SetActive(false);
    }

    /// <summary>
    /// Open and Close switch Guard_GL and CodeWindow together, so the guard blocks other input
    /// while the window is shown.
    /// </summary>
    public void YW_Open()
    {
        SD.Guard_GL.SetActive(true);
        SD.CodeWindow.SetActive(true);
    }

    public void Close()
    {
        SD.Guard_GL.SetActive(false);
        SD.CodeWindow.SetActive(false);
    }
}
