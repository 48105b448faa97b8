/*
 * Opens the movie window for the movie chosen by elem. It records elem in SD.MOVIE_ELEM and raises
 * the guard, then shows one of two detail panels and hides the matching notice icon.
 */
using UnityEngine;
using UnityEngine.UI;

public class MovieStart : MonoBehaviour {
	//映像要素
	public int elem;
	//映像を再生する
	public void MovieBtn(){
		//映像要素を登録
		SD.MOVIE_ELEM = elem;
		//ガード起動
		SD.Guard_GL.SetActive(true);
		//映像ウインドウオン
		SD.MovieWindow_GL.SetActive(true);
		//拡大演出を行う
		SD.MovieWindow_GL.transform.localScale = new Vector2(1.0f, 1.0f);
		if (elem == 0) {
			//説明部分は起動
			GameObject.Find("PLAYBACKWINDOW/detail").transform.localScale = new Vector2(1.0f, 1.0f);
			GameObject.Find("PLAYBACKWINDOW/detail2").transform.localScale = new Vector2(0.0f, 0.0f);
			//通知ボタン縮小
			SD.MovieIcon_GL.transform.localScale = new Vector2(0.0f, 0.0f);

		} else {
			//説明部分は起動
			GameObject.Find("PLAYBACKWINDOW/detail").transform.localScale = new Vector2(0.0f, 0.0f);
			GameObject.Find("PLAYBACKWINDOW/detail2").transform.localScale = new Vector2(1.0f, 1.0f);

			//詳細説明
			GameObject.Find("PLAYBACKWINDOW/detail2/tudu").GetComponent<Text>().text = "雨のかけらが" + (100+25*SD.ZukanCounterGet()).ToString()+"個手に入ります。";

			//通知ボタン縮小
			SD.MovieIcon_GL2.transform.localScale = new Vector2(0.0f, 0.0f);


		}


	}
}
