/*
 * Turns taps on the screen into a countdown: each accepted tick lowers POP_TIME by one on every
 * active point of the current area. Update only listens while no menu is open and SD.CIRCLE_FLG_GL
 * is false. The tapact flag, cleared by a short coroutine, limits how often a tick can fire. When
 * SD.EsaList_GL[5] is zero each tick needs a fresh press; otherwise holding the button keeps
 * ticking.
 */
using UnityEngine;

using System.Collections;
using System.Collections.Generic;

public class TapScript : MonoBehaviour
{
    /// <summary>
    /// Set when a tick fires and cleared by Delays or Delays2; while it is set, Update ignores all
    /// input.
    /// </summary>
    private bool tapact;

    void Update()
    {


        if (!SD.MenuOpenFlg && !SD.CIRCLE_FLG_GL)
        {
            if (!tapact)
            {
                if (SD.EsaList_GL[5] == 0)
                {
                    if (Input.GetMouseButtonDown(0))
                    {

                        TimeMinus();

                        tapact = true;
                        StartCoroutine(Delays());
                    }
                }
                else
                {
                    // GetMouseButton is true on every frame the button is held, so on this branch
                    // holding repeats ticks at the shorter Delays2 interval.
                    if (Input.GetMouseButton(0))
                    {

                        TimeMinus();

                        tapact = true;
                        StartCoroutine(Delays2());
                    }
                }
            }
        }
    }
    public IEnumerator Delays()
    {
        yield return new WaitForSeconds(0.025f);
        tapact = false;
    }

    public IEnumerator Delays2()
    {
        yield return new WaitForSeconds(0.018f);
        tapact = false;
    }

    public void TimeMinus()//カウントダウン内容
    {
        // Only area numbers 0 to 3 pick a list, and any other value changes nothing. Points whose
        // POP_FLG isn't 1 are skipped, so a point with POP_FLG 1 and POP_TIME 10 reaches 0 after
        // ten ticks.
        switch (SD.AreaNO_GL)
        {
            case 0:
                for (int i1 = 0; i1 < SD.PointList1_GL.Count; i1++)
                {
                    if (SD.PointList1_GL[i1].POP_FLG == 1)
                    {
                        SD.PointList1_GL[i1].POP_TIME--;
                    }
                }
                break;
            case 1:
                for (int i2 = 0; i2 < SD.PointList2_GL.Count; i2++)
                {
                    if (SD.PointList2_GL[i2].POP_FLG == 1)
                    {
                        SD.PointList2_GL[i2].POP_TIME--;
                    }
                }
                break;
            case 2:
                for (int i3 = 0; i3 < SD.PointList3_GL.Count; i3++)
                {
                    if (SD.PointList3_GL[i3].POP_FLG == 1)
                    {
                        SD.PointList3_GL[i3].POP_TIME--;
                    }
                }
                break;
            case 3:
                for (int i4 = 0; i4 < SD.PointList4_GL.Count; i4++)
                {
                    if (SD.PointList4_GL[i4].POP_FLG == 1)
                    {
                        SD.PointList4_GL[i4].POP_TIME--;
                    }
                }
                break;
        }
    }
}
