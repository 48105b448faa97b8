/*
 * When TwitterClicks is called, captures a screenshot and shares it with a fixed message and
 * SD.AppURL through SocialConnector.
 */
using UnityEngine;

using System.Collections;
using System.Collections.Generic;

public class TwitterPut : MonoBehaviour
{
    private GameObject StrbuffGO;
    private string names;
    public string TwStr = "";
    public void TwitterClicks()
    {
        StartCoroutine(Shares());
    }

    private IEnumerator Shares()
    {
        string Items = string.Empty;
        string pname = string.Empty;
        string lbuff = string.Empty;
        //------------

        int rand = Random.Range(1, 2999999);
        // Random.Range with ints excludes its upper bound, so names run from sc1.jpg to
        // sc2999998.jpg. pname points at the same file name under persistentDataPath for sharing.
        lbuff = "sc" + rand.ToString() + ".jpg";
        pname = Application.persistentDataPath + "/" + lbuff;
        Application.CaptureScreenshot(lbuff);
        yield return new WaitForSeconds(0.1f);//saveタイミング
        Items = "雨の放置ゲーム #つれづれ。";
        SocialConnector.Share(Items, SD.AppURL, pname);
    }
}
