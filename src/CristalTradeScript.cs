/*
 * Exchanges currencies after a network check: each entry point starts a coroutine that fetches
 * SD.ConfURL and continues only if the response text contains the character 0. TradeIE turns
 * rPpoint into crystals in the item store at ten to one, and Trade2IE spends 20 crystals for 1000
 * rpoint. Both share actflg, which Waiter clears after waitsec seconds, so repeated taps within
 * that window are ignored.
 */
using UnityEngine;
using System.Collections;

public class CristalTradeScript : MonoBehaviour
{
    
    int ibuff,tradep;
    bool actflg;

	public float waitsec = 1.5f;

    public void Trade()
    {
        StartCoroutine(TradeIE());
    }
	public IEnumerator TradeIE()
	{
		//通信テスト
		WWW www2 = new WWW(SD.ConfURL);
		yield return www2;  // 読み込み終了を待つ
		string sbuff = www2.text;
		if(sbuff.IndexOf ("0")>-1){
			//連打対策
			if (!actflg) {
				actflg = true;
				StartCoroutine (Waiter ());
				tradep = 0;
				// Takes 10 from rPpoint per crystal until less than 10 is left, with at most 1000
				// crystals per call; for example, 37 gives 3 crystals and leaves 7.
				for (int i = 0; i < 1000; i++) {
					if (SD.rPpoint >= 10) {
						SD.rPpoint = SD.rPpoint-10;
						tradep++;
					} else {
						break;
					}
				}
				if (tradep>0) {
					AppC.ItemStore.AddItemCount(SD.G_ID,tradep);
					SD.CR_TXT_GL.text =AppC.ItemStore.GetItemCount(SD.G_ID).ToString();
					SD.CRTEXT_SET();
				}else{
					SD.FOBJ.MessagePop2 ("クリスタルのかけらが不足しています。");
				}
			}
		}else{
			SD.FOBJ.MessagePop2 ("通信に失敗しました。");
		}
	}

    public void Trade2()
    {
        StartCoroutine(Trade2IE());
    }
	public IEnumerator Trade2IE()
	{
		//通信テスト
		WWW ww2 = new WWW(SD.ConfURL);
		yield return ww2;  // 読み込み終了を待つ
		string sbuff = ww2.text;
		if(sbuff.IndexOf ("0")>-1){
			//連打対策
			if (!actflg) {
				int tbuff = AppC.ItemStore.GetItemCount(SD.G_ID);
				if (tbuff>=20) {
					actflg = true;
					StartCoroutine (Waiter ());
					SD.rpoint = SD.rpoint+1000;
					SD.SAVE_FLGMENT (); //金額セーブ
					SD.RainText.text = SD.rpoint.ToString ();
					SD.SAVE_FLGMENT (); //金額セーブ
					AppC.ItemStore.AddItemCount(SD.G_ID, -20);
					SD.CR_TXT_GL.text =AppC.ItemStore.GetItemCount(SD.G_ID).ToString();
					SD.FOBJ.MessagePop2 ("雨のかけら1000個を入手しました。");
					SD.AmenokakeraAudio.Play ();
					if(tradep>0){
						SD.CRTEXT_SET();
					}
				}else{
					SD.FOBJ.MessagePop2 ("クリスタルが不足しています。");
				}
			}
		}else{
			SD.FOBJ.MessagePop2 ("通信に失敗しました。");
		}
	}

	/// <summary>
	/// Runs alongside the trade, so actflg stays true for waitsec seconds after each trade that
	/// starts.
	/// </summary>
	public IEnumerator Waiter(){
		yield return new WaitForSeconds(waitsec);
		actflg = false;
	}
}
