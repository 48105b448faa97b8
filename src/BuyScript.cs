/*
 * Handles a buy button for one feed item, chosen by EsaNO. Items below index 3 cost rain points
 * from SD.rpoint and are granted at once. Other items go through CheckIE, which reads the crystal
 * count from the AppC item store and fetches SD.ConfURL. It spends crystals only when the response
 * contains "0". Every successful purchase ends in SetLabel, which refreshes the counters and
 * saves.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class BuyScript : MonoBehaviour {
	public int EsaNO;
	public int EsaValue;
	public void BuyItem(){
		// Rain-point items never touch the network; a shortfall only shows a message.
		if (EsaNO < 3) {
			if (SD.rpoint >= EsaValue) {
				SD.rpoint -= EsaValue;
				SD.EsaList_GL [EsaNO]++;
				SD.BuyAudio.Play ();
				iTween.PunchScale (gameObject, iTween.Hash ("x", 0.33f, "y", 0.33f, "delay", 0.0f, "time", 0.35f));
				SetLabel ();
			} else {
				SD.FOBJ.MessagePop2 ("雨のかけらが不足しています。");
			}	
		} else {
			StartCoroutine (CheckIE ());
		}
	}

	public IEnumerator CheckIE(){
		yield return new WaitForSeconds (0.1f);
		// The crystal count is read before the request, so the checks below use the value from
		// before the download.
		int syozi = AppC.ItemStore.GetItemCount (SD.G_ID);
		WWW www2 = new WWW(SD.ConfURL);
		yield return www2;
		string sbuff = www2.text;
		// Any "0" anywhere in the response counts as success; a response without one, including
		// empty text, shows the connection failure message.
		if (sbuff.IndexOf ("0") > -1) {
			if (EsaNO < 3) {
				if (SD.rpoint >= EsaValue) {
					SD.rpoint -= EsaValue;

					SD.EsaList_GL [EsaNO]++;
					SD.BuyAudio.Play ();
					iTween.PunchScale (gameObject, iTween.Hash ("x", 0.33f, "y", 0.33f, "delay", 0.0f, "time", 0.35f));
					SetLabel ();
				} else {
					SD.FOBJ.MessagePop2 ("雨のかけらが不足しています。");
				}	
			} else {
				switch (EsaNO) {
				case 3:
					{
						if (syozi >= EsaValue) {
							// A price of 50 buys a pack of ten, any other price buys one; e.g.
							// EsaValue 50 adds 10 and removes 50 crystals.
							if (EsaValue == 50) {
								SD.EsaList_GL [EsaNO] += 10;
							} else {
								SD.EsaList_GL [EsaNO]++;
							}
							// Passing the price as a negative count takes the crystals from the
							// store.
							AppC.ItemStore.AddItemCount (SD.G_ID, -1 * EsaValue);
							SD.CR_TXT_GL.text = AppC.ItemStore.GetItemCount (SD.G_ID).ToString ();
							iTween.PunchScale (gameObject, iTween.Hash ("x", 0.33f, "y", 0.33f, "delay", 0.0f, "time", 0.35f));
							SD.BuyAudio.Play ();
							SetLabel ();
							SD.CRTEXT_SET ();
						} else {
							SD.FOBJ.MessagePop2 ("クリスタルが不足しています。");
						}
						break;
					}
					case 4:
					{
						// Items 4 and 5 can be owned only once; a second try shows the
						// already-owned message instead of charging.
						if (syozi >= EsaValue && SD.EsaList_GL [EsaNO] == 0) {
							SD.EsaList_GL [EsaNO]++;
							AppC.ItemStore.AddItemCount (SD.G_ID, -1 * EsaValue);
							SD.CR_TXT_GL.text = AppC.ItemStore.GetItemCount (SD.G_ID).ToString ();
							SD.BuyAudio.Play ();
							iTween.PunchScale (gameObject, iTween.Hash ("x", 0.33f, "y", 0.33f, "delay", 0.0f, "time", 0.35f));
							// Once owned, the button caption switches to the maximum label.
							if (SD.EsaList_GL [(int)Consts.ITEM_TYPE.EsaProUltra] >= 1) {
								GameObject.Find ("ESA_ITEM5/BuyBTN/kautxt").GetComponent<Text> ().text = "最大";
							}
							SetLabel ();
							SD.CRTEXT_SET ();
						} else if (SD.EsaList_GL [EsaNO] > 0) {
							SD.FOBJ.MessagePop2 ("既に入手済みです。");
						} else {
							SD.FOBJ.MessagePop2 ("クリスタルが不足しています。");
						}
						break;
					}
					case 5:
					{
						if (syozi >= EsaValue && SD.EsaList_GL [EsaNO] == 0) {
							SD.EsaList_GL [EsaNO]++;
							AppC.ItemStore.AddItemCount (SD.G_ID, -1 * EsaValue);
							SD.CR_TXT_GL.text = AppC.ItemStore.GetItemCount (SD.G_ID).ToString ();
							SD.BuyAudio.Play ();
							iTween.PunchScale (gameObject, iTween.Hash ("x", 0.33f, "y", 0.33f, "delay", 0.0f, "time", 0.35f));
							if (SD.EsaList_GL [5] >= 1) {
								GameObject.Find ("ESA_ITEM6/BuyBTN/kautxt").GetComponent<Text> ().text = "最大";
							}
							SetLabel ();
							SD.CRTEXT_SET ();
						} else if (SD.EsaList_GL [EsaNO] > 0) {
							SD.FOBJ.MessagePop2 ("既に入手済みです。");
						} else {
							SD.FOBJ.MessagePop2 ("クリスタルが不足しています。");
						}
						break;
					}
				}
			}
		} else {
			SD.FOBJ.MessagePop2 ("通信に失敗しました。");
		}
	}

	public void SetLabel(){
		SD.EsaCountTextList_GL[EsaNO].text = SD.EsaList_GL[EsaNO].ToString();
		SD.RainText.text = SD.rpoint.ToString();
		// Only indices below 4 have a value text to update.
		if(EsaNO < 4){SD.ItemValueTXT_GL[EsaNO].text =  SD.EsaList_GL[EsaNO].ToString();} 
		// Saving here persists both the new item count and the remaining rain points.
		SD.SAVE();
	}
}
