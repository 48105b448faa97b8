/*
 * Slides the window named WindowName into view and back out with iTween, and switches
 * SD.MenuOpenFlg and the two guard objects along with it.
 */
using UnityEngine;


public class WindowScript : MonoBehaviour
{
  public string WindowName =string.Empty;
  public void LeftMove()
  {
    if (!SD.MenuOpenFlg && SD.StartFlg)
    {
      SD.MenuAnimCache.SetActive(true);
      SD.PICGuard.SetActive(true);
      GameObject go = GameObject.Find(WindowName);
      // The move runs from 0.1 s to 0.2 s, and the punch starts at 0.2 s, after the window lands.
      // On a screen 1080 pixels wide, x is 580.
      iTween.MoveTo(go, iTween.Hash("x", Screen.width / 2 + 40f, "time", 0.1f, "delay", 0.1f));
      iTween.PunchScale(go, iTween.Hash("x", 0.17f, "y", 0.17f, "delay", 0.2f, "time", 0.3f));
      GameObject.Find("MBTN_1").GetComponent<MenuBtnClickScript>().Clicks();//メニュー最初の画面「アイテム」画面起動
      SD.MenuOpenFlg = true;
    }
  }
  public void RightMove()
  {
    GameObject go = GameObject.Find(WindowName);
    iTween.PunchScale(go, iTween.Hash("x", 0.2f, "y", 0.2f, "delay", 0.1f, "time", 0.3f));
    // The 0.4 s delay lets the punch (0.1 s delay plus 0.3 s) finish first. Unlike LeftMove, this
    // method checks no flags before closing.
    iTween.MoveTo(go, iTween.Hash("x", 8500f, "time", 0.7f, "delay", 0.4f));
    SD.MenuOpenFlg = false;
    SD.MenuAnimCache.SetActive(false);
    SD.PICGuard.SetActive(false);
  }
}
