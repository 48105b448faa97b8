/*
 * Drives the review prompt. Clicks marks the prompt as used, saves, and opens the review window.
 * ReviewAct grants 50 of item 3 and saves before opening SD.REVIEW_URL one second later.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class ReviewWindowScript : MonoBehaviour {
	//レビューウインドウを呼び出す
	public void Clicks(){
		//しかるべき処理
		if (SD.ACT_FLG == 0) {
			//フラグがtrueになる
			SD.ACT_FLG = 1;
			//それを保存
			SD.SAVE ();
			//ボタンが消える
			SD.REVIEW_OBJ.transform.localScale = new Vector2 (0f, 0f);
			//ガードオン
			SD.Guard_GL.SetActive(true);
			//レビューウインドウオン
			SD.ReviewWindow.SetActive(true);
		}
	}
	public void CloseR(){
		//ガードとウインドウをオフする
		SD.Guard_GL.SetActive(false);
		SD.ReviewWindow.SetActive(false);

	}
	/// <summary>
	/// The reward is saved before the URL opens, so it is kept even if the app loses focus to the
	/// browser.
	/// </summary>
	public void ReviewAct(){
		//押した本人は消えて
		gameObject.transform.localScale = new Vector2 (0f, 0f);
		//エサ加算
		SD.EsaList_GL[3] += 50;
		//エサを更新
		SD.EsaUpdate();
		SD.ESA_LIST_UPDATE ();
		SD.SAVE ();
		//リザルトウインドウ起動
		SD.RevieGetWindow.SetActive(true);
		StartCoroutine (ReviewIE ());
	}
	public IEnumerator ReviewIE(){
		yield return new WaitForSeconds (1f);
		//閉じる
		SD.Guard_GL.SetActive(false);
		SD.ReviewWindow.SetActive(false);
		//ウインドウ表示
		Application.OpenURL(SD.REVIEW_URL);
	}
	//リザルトウインドウを閉じる
	public void ResultWindowClose(){
		SD.RevieGetWindow.SetActive(false);
	}
	//リザルトスタートウインドウを閉じる
	public void ResultEsaMenuStartWindowClose(){
		SD.EsaMenuStart.SetActive(false);
	}
}
