/*
 * Opens and closes the shop panel ESAGROUP by scaling it and fading its CanvasGroup alpha. Each
 * fade runs in 20 steps of 0.05, about 0.3 seconds, and the open and close buttons swap visibility
 * around the fade.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class MenuOpenCloseBtnScript : MonoBehaviour {
	private Transform tr;
	// Use this for initialization
	void Start () {
		tr = GameObject.Find ("ESAGROUP").transform;
	}
	//メニューショップ表示ボタン
	public void SCOpen(){
		if (SD.StartFlg) {
			// The first open after a fresh save shows the intro window once, then saves EsaMenu =
			// 1 so it does not appear again.
			if (SD.EsaMenu == 0) {
				SD.EsaMenu = 1;
				SD.EsaMenuStart.SetActive (true);	
				SD.SAVE ();
			}
			StartCoroutine (SCOpenIE ());
		}
	}
	//メニューショップ閉じるボタン
	public void SCClose(){
		StartCoroutine (SCCloseIE ());
	}
	//ショップ開くコルーチン
	public IEnumerator SCOpenIE(){
		gameObject.transform.localScale = new Vector2 (0.0f, 0.0f);
		GameObject.Find ("ESAGROUP").transform.localScale = new Vector2 (1.0f, 1.0f);
		CanvasGroup cg = GameObject.Find ("ESAGROUP").GetComponent<CanvasGroup> ();
		for (int i = 0; i < 20; i++) {
			cg.alpha += 0.05f;
			yield return new WaitForSeconds (0.015f);
		}
		GameObject.Find ("SCCloseBTN").transform.localScale = new Vector2 (1.0f, 1.0f);
	}
	//ショップ閉じるコルーチン
	public IEnumerator SCCloseIE(){
		CanvasGroup cg = GameObject.Find ("ESAGROUP").GetComponent<CanvasGroup> ();
		// The panel is scaled to zero only after the fade finishes, so it stays clickable during
		// the fade.
		for (int i = 0; i < 20; i++) {
			cg.alpha -= 0.05f;
			yield return new WaitForSeconds (0.015f);
		}
		gameObject.transform.localScale = new Vector2 (0.0f, 0.0f);
		GameObject.Find ("SCOpenBTN").transform.localScale = new Vector2 (1.0f, 1.0f);
		GameObject.Find ("ESAGROUP").transform.localScale = new Vector2 (0.0f, 0.0f);

	}
}
