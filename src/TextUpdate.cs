/*
 * Drives the rain-drop counter and the per-second resource tick. Every 0.25 s, Update checks
 * whether SD.rpointbuff holds drops and, if so, starts AddrpointIE. That coroutine moves drops one
 * at a time into SD.rpoint and SD.rpoint_all and refreshes SD.RainText. FixedUpdate adds one to
 * SD.Egent each second after start and saves, and it also saves area placement on every second
 * tick.
 */
using UnityEngine;

using System.Collections;
using System.Collections.Generic;

using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class TextUpdate : MonoBehaviour
{
    private int count = 0;
    private GameObject rpointgo;
    private Button btn;
    float times = 0.25f;
    float pTimes = 1f;//1～素材計算タイマー

    void Start()
    {
        SD.RainText = GameObject.Find("rpoint").GetComponent<Text>();//雨雫表示オブジェクト代入
        rpointgo = GameObject.Find("FRAGMENT/rImg");
    }

    void Update()
    {
        times -= Time.deltaTime;
        if (times < 0f)//0.25秒
        {
            times = 0.25f;
            if (SD.rpointbuff >= 1 && !SD.ENDFLG)//雨雫表示
            {
                StartCoroutine(AddrpointIE());
            }
        }
    }

    void FixedUpdate()
    {
        pTimes -= Time.deltaTime;
        if (pTimes < 0f && SD.StartFlg && !SD.ENDFLG)//1～素材採取　１秒
        {
            pTimes = 1f;
            SD.Egent += 1;

            SD.SAVE_FLGMENT();

            count += 1;
            // count goes to 1 and then to 2. At 2 it resets, so AREA_PLACEMENT_SAVE runs every
            // other second.
            if (count > 1)
            {
                count = 0;
                SD.AREA_PLACEMENT_SAVE();
            }
        }
    }

    //雨雫加算IE
    public IEnumerator AddrpointIE()
    {
        iTween.PunchScale(rpointgo, iTween.Hash("x", 0.18f,
                                           "y", 0.18f,
                                     "delay", 0.0f,
                                      "time", 0.5f));//雨雫アニメ

        // Moves at most 200 drops per run, one every 0.032 s, and ends early once the buffer is
        // empty. A new run can start every 0.25 s while drops remain, so runs may overlap.
        for (int i = 0; i < 200; i++)
        {
            if (SD.rpointbuff >= 1)//雨雫加算処理
            {
                SD.rpointbuff--;
                SD.rpoint += 1;
                SD.rpoint_all += 1;
                SD.RainText.text = SD.rpoint.ToString();
                yield return new WaitForSeconds(0.032f);
            }
            else
            {
                break;
            }
        }
    }
}
