using UnityEngine;

public class ReviewScript : MonoBehaviour {
	/// <summary>
	/// Checked every 30 seconds once the game has started.
	/// </summary>
	private float Times = 30f;//ゲーム開始30秒後

	
	// Update is called once per frame
	void Update () {
		if (SD.StartFlg) {
			Times -= Time.deltaTime;
			if (Times < 0) {
				//カウンター繰り返し
				if (SD.ACT_FLG == 0 && SD.ACT_COUNT >= 5) {
					//リセット
					Times = 30f;
					SD.REVIEW_OBJ.transform.localScale = new Vector2 (1f, 1f);
				} else {
					//組み込みメソッドで自身を消去する 
					Destroy (gameObject);
				}
			}
		}
	}
}
