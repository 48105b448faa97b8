/*
 * Shows a character's name and description in the collection view when tapped. CNO picks one of
 * three groups (0, 1 or 2), and ZNO is the index within that group. Details appear only if that
 * group's count for ZNO is above zero; otherwise both labels are blanked.
 */
using UnityEngine;

using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class ZukanCharTapScript : MonoBehaviour
{
    public int ZNO;
    public int CNO;
    /// <summary>
    /// Reset on each tap; true means the chosen character isn't unlocked.
    /// </summary>
    bool ngflg;

    public void ZCharTap()
    {
        ngflg = false;
        switch (CNO)
        {
            case 0:
                if (SD.CN_GL[ZNO] > 0)
                {
                    SD.ZCNAME_GL = SD.CharList_GL[ZNO].CharName;
                    SD.ZCDETAIL_GL = SD.CharDetailListN_GL[ZNO];
                }
                else
                {
                    ngflg = true;
                }
                break;
            case 1:
                if (SD.CR_GL[ZNO] > 0)
                {
                    SD.ZCNAME_GL = SD.CharListR_GL[ZNO].CharName;
                    SD.ZCDETAIL_GL = SD.CharDetailListR_GL[ZNO];
                }
                else
                {
                    ngflg = true;
                }
                break;
            case 2:
                if (SD.CL_GL[ZNO] > 0)
                {
                    SD.ZCNAME_GL = SD.CharListL_GL[ZNO].CharName;
                    SD.ZCDETAIL_GL = SD.CharDetailListL_GL[ZNO];
                }
                else
                {
                    ngflg = true;
                }
                break;
        }

        // The labels are first filled from the shared globals and then cleared if ngflg is set. A
        // CNO outside 0 to 2 leaves ngflg false, so the labels show whatever the globals last
        // held.
        SD.ZCNAME_LABEL_GL.text = SD.ZCNAME_GL;
        SD.ZCDETAIL_LABEL_GL.text = SD.ZCDETAIL_GL;
        if (ngflg)
        {
            SD.ZCNAME_LABEL_GL.text = string.Empty;
            SD.ZCDETAIL_LABEL_GL.text = string.Empty;
        }
    }
}
