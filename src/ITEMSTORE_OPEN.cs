/*
 * Opens the in-app item store after the same SD.ConfURL check that the trade screen uses, and
 * tidies up when the store window closes. CloseWindow reads the G_ID_DK item count. When that
 * count is exactly 1, it sets ERRORFLG to 1 and saves, which makes the movie button skip straight
 * to its reward.
 */
using UnityEngine;
using System.Collections;

public class ITEMSTORE_OPEN : MonoBehaviour
{
    bool actflg;

    public void shopopen()
    {
        StartCoroutine(ItemViewIE());
    }

	public IEnumerator ItemViewIE()
	{
		WWW itemwww = new WWW(SD.ConfURL);
		yield return itemwww;  // 読み込み終了を待つ
		string sbuff = itemwww.text;
		// Only a response containing the character 0 opens the store; any other response shows the
		// connection-failed message.
		if(sbuff.IndexOf ("0")>-1){
            SD.Guard_GL.SetActive(true);
            SD.AFTER_SHOP_WINDOW.SetActive(true);
            SD.AFTER_SHOP_WINDOW.transform.localScale = new Vector2(1f, 1f);
            AppC.ItemStore.OpenItemStoreView();
        }else{
            SD.FOBJ.MessagePop2("通信に失敗しました。");
        }
    }

    public void CloseWindow()
    {
        SD.Guard_GL.SetActive(false);
        SD.AFTER_SHOP_WINDOW.transform.localScale = new Vector2(0f, 0f);
        int ibuff;
        //課金フラグの変化取得
        ibuff = AppC.ItemStore.GetItemCount(SD.G_ID_DK);
        if (ibuff == 1)
        {
            SD.ERRORFLG = 1;
            SD.SAVE();

        }
        SD.Guard_GL.SetActive(false);
        SD.AFTER_SHOP_WINDOW.SetActive(false);
    }

    public void BtnFalse()
    {
        SD.FOBJ.MessagePop2("通信に失敗しました。");
    }

}
