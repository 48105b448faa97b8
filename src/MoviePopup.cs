using UnityEngine;

public class MoviePopup : MonoBehaviour {
	//カウンター
	private float times;
	//カウンター2
	private float times2;
	//Movie表示オブジェクト
	private GameObject movieOBJ;
	// Use this for initialization
	void Start () {
		//カウンター初期化
		times = SD.MovieStartTime;
		//カウンター初期化2
		times2 = SD.MovieStartTime2;
	}
	/// <summary>
	/// Two independent timers: Update uses frame time, FixedUpdate uses the fixed step, both only
	/// after the game starts.
	/// </summary>
	void Update(){
		if (SD.StartFlg) {
			//カウンター減算
			times -= Time.deltaTime;
			//カウンターテスト処理
			if (times < 0) {
				// After the first pop the interval switches from the start time to the repeat
				// time.
				times = SD.MovieTime;
				//映像アイコンポップ
				SD.MovieIcon_GL.transform.localScale = new Vector2 (1f, 1f);

			}
		}
	}
	void FixedUpdate(){
		//重複判定
		if (SD.StartFlg) {
			//カウンター減算
			times2 -= Time.deltaTime;
			//カウンターテスト2
			if (times2 < 0) {
				//時間切れ
				times2 = SD.MovieTime2;
				//映像アイコンポップ2
				SD.MovieIcon_GL2.transform.localScale = new Vector2 (1f, 1f);
			}
		}
	}
}
