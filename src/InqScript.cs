using UnityEngine;

/// <summary>
/// Opens a mail draft to SD.MailAddress. When SD.ITEM_KEY is not empty, the body is prefilled with
/// it as the inquiry number.
/// </summary>
public class InqScript : MonoBehaviour {

    public void inq_func()
    {
        if (SD.ITEM_KEY != string.Empty)
        {
            Application.OpenURL("mailto:" + SD.MailAddress +
            "?subject=件名&body=※問い合わせ番号(必須):" + SD.ITEM_KEY + "\n--この下に本文を記載してください--");
        }
        else
        {
            Application.OpenURL("mailto:" + SD.MailAddress +
            "?subject=件名&body=");
        }
    }
}
