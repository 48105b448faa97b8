/*
 * Handles a click on one menu tab, chosen by BTNNO. It clears the shared item labels and the dex
 * counter, then moves the highlight and active panel to this tab. Next it fills that tab's panel
 * from the static SD state, and finally plays a punch-scale animation and the select sound. The
 * shop tab first shows item counts. It then waits on a web request to SD.ConfURL, which decides
 * whether crystal buying is shown as available.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class MenuBtnClickScript : MonoBehaviour
{
	public int BTNNO;
	public void Clicks()
	{
		//アイテムがらぶを空にする。
		SD.ZCNAME_LABEL_GL.text = string.Empty;
		SD.ZCDETAIL_LABEL_GL.text = string.Empty;
		//ハイライト処理
		HighLightChange();
		// This is cleared for every tab; only ZukanSet writes it again, so the counter appears on
		// the dex tab alone.
		GameObject.Find ("Zcharcounter").GetComponent<Text> ().text = string.Empty;

		//エサボタンの場合
		switch (BTNNO) {
		case 0:
			// The food tab shows just the first three entries of EsaList_GL; entries 3 to 5 are
			// shown by the shop coroutine.
			for (int i = 0; i < 3; i++) {
				SD.EsaCountTextList_GL [i].text = SD.EsaList_GL [i].ToString ();
			}
			break;
		//ずかんボタンの場合
		case 1:
			ZukanSet ();
			break;
		//マップボタンの場合
		case 2:
			break;
		//記録ボタンの場合
		case 3:
			kirokuset ();
			break;
		//ショップボタンの場合
		case 4:
			// When SD.AppCInitialized is false, the shop tab gets highlight, sound and animation
			// but no counts or network check.
			if (SD.AppCInitialized) {
				StartCoroutine (ShopSetIE ());
			}
			break;
		}
		//メニュー演出
		iTween.PunchScale (gameObject, iTween.Hash ("x", 0.17f, "y", 0.17f, "delay", 0.0f, "time", 0.35f));
		//クリック音
		SD.SelectAudio.Play ();


	}
	//SDで初期化完了していない場合
	public void InitializeFalse(){
		SD.FOBJ.MessagePop2 ("ネットワーク未接続のためしょっぷは使えません。");
	}
	//ショップセットコルーチン
	public IEnumerator ShopSetIE(){
		bool okflg = false;
		SD.EsaCountTextList_GL[3].text = SD.EsaList_GL [3].ToString ();
		SD.EsaCountTextList_GL [4].text = SD.EsaList_GL [4].ToString ();
		SD.EsaCountTextList_GL [5].text = SD.EsaList_GL [5].ToString ();
		// One owned copy of either of these items is treated as the limit, so the buy label
		// switches to 最大.
		if (SD.EsaList_GL [(int)Consts.ITEM_TYPE.EsaProUltra] >= 1) {
			GameObject.Find ("ESA_ITEM5/BuyBTN/kautxt").GetComponent<Text> ().text = "最大";
		}
		if (SD.EsaList_GL [5] >= 1) {
			GameObject.Find ("ESA_ITEM6/BuyBTN/kautxt").GetComponent<Text> ().text = "最大";
		}

		WWW www = new WWW (SD.ConfURL);
		yield return www;

		string sbuff = www.text;

		// The check passes if the response contains a "0" character anywhere, so a response of
		// "10" also counts as success.
		if (sbuff.IndexOf ("0") > -1) {
			okflg = true;
		}

		if (okflg) {
			GameObject.Find ("NetWorkMes").transform.localScale = new Vector2 (0.0f, 0.0f);
			GameObject.Find ("CristalBuyBtnNot").transform.localScale = new Vector2 (0.0f, 0.0f);
			SD.CRTEXT_SET ();
		} else {
			GameObject.Find ("NetWorkMes").transform.localScale = new Vector2 (1.0f, 1.0f);
			GameObject.Find ("CristalBuyBtnNot").transform.localScale = new Vector2 (1.0f, 1.0f);
			// On failure the crystal count is replaced by a dash and the unavailable cover is
			// scaled back up over the buy button.
			SD.CR_TXT_GL.text = "-";
		}
	}


	//ハイライトを保存されたものに切り替え
	public void HighLightChange(){
		//選ばれたメニューのハイライトは大きく
		for(int i = 0; i < SD.MenuBTNCount_GL; i++){
			// Assumes BTNNO is below MenuBTNCount_GL, otherwise no highlight is shown.
			if (i == BTNNO) {
				SD.HighLGO_GL [i].transform.localScale = new Vector2 (1.05f, 1.1f);
			} else {
				SD.HighLGO_GL [i].transform.localScale = new Vector2 (0.0f, 0.0f);
			}
		}
		// Only the selected tab's RMArrayGo object stays active; all other entries are
		// deactivated.
		for(int i = 0; i < SD.MenuBTNCount_GL; i++){
			if (i == BTNNO) {
				SD.RMArrayGo_GL [i].SetActive (true);

			} else {
				SD.RMArrayGo_GL [i].SetActive (false);
			}

		}
	}
	//ずかんの画像の初期化
	private void ZukanSet(){
		//要素番号分
		for (int i = 0; i < SD.CharCounterRead_GL; i++) {
			//色要素分
			for (int j = 0; j < 3; j++) {
				//使うボタン画像＝登録した番号
				if (SD.CN_GL [i] > 0) {
					// A count of zero or less leaves the cell blank rather than showing "0".
					SD.ZCOUNTER_TEXT_LISTN_GL [i].text = SD.CN_GL [i].ToString ();
				} else {
					SD.ZCOUNTER_TEXT_LISTN_GL [i].text = string.Empty;
				}
				if (SD.CR_GL [i] > 0) {
					SD.ZCOUNTER_TEXT_LISTR_GL [i].text = SD.CR_GL [i].ToString ();
				} else {
					SD.ZCOUNTER_TEXT_LISTR_GL [i].text = string.Empty;
				}
				if (SD.CL_GL [i] > 0) {
					SD.ZCOUNTER_TEXT_LISTL_GL [i].text = SD.CL_GL [i].ToString ();
				} else {
					SD.ZCOUNTER_TEXT_LISTL_GL [i].text = string.Empty;
				}

			}
		}

		//カウンターの更新
		// Counter text reads as owned over maximum, for example 12/39.
		SD.Z_ZUKANCOUNTER = SD.ZukanCounterGet ();
		//カウンター表示
		GameObject.Find ("Zcharcounter").GetComponent<Text> ().text = SD.Z_ZUKANCOUNTER.ToString () + "/" + SD.Z_ZUKANMAX_COUNTER.ToString ();
	}
	public void AreaSet(){
	}
	//記録画像の初期化
	public void kirokuset(){
		//経過数
		GameObject.Find ("kiroku_value01").GetComponent<Text>().text = string.Format("{0:00} 時間 {1:00} 分 {2:00} 秒 ", SD.Egent/60/60, SD.Egent/60%60, SD.Egent%60);
		//レインポイント獲数
		GameObject.Find ("kiroku_value02").GetComponent<Text>().text = SD.rpoint_all.ToString() + " 個";
		//捕獲数
		GameObject.Find ("kiroku_value03").GetComponent<Text>().text = SD.c_all.ToString() + " 匹";
		//ゲット数
		GameObject.Find ("kiroku_value04").GetComponent<Text>().text = (SD.ZukanCounterGet()).ToString() + " 匹";
		//あたりの数
		GameObject.Find ("kiroku_value05").GetComponent<Text>().text = SD.AllShine.ToString() + " 回";

	}

}
