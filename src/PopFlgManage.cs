/*
 * Shows the pair of close buttons while SD.PopActFlg is set. FixedUpdate clears the flag and hides
 * them after 1.6 seconds. Update also hides them every 3 seconds whenever the flag is off.
 */
using UnityEngine;

public class PopFlgManage : MonoBehaviour {
	//テストカウンター
	private float Times = 1.6f;
	//テストカウンターの初期化
	private float MaxTimes = 1.6f;
	//1.対応高速処理
	private float HutaTimes = 3.0f;
	//2.1.に代入してループ
	private float MaxHutaTimes = 3.0f;
	void FixedUpdate () {
		//ポップフラグがbool値ならテストを起動
		if (SD.PopActFlg) {
			//ポップテストカウンター減算
			Times -= Time.deltaTime;
			//ポップテストカウンターが限界を超えたら
			if (Times < 0) {
				//ポップテストカウンターをリロードしてループ
				Times = MaxTimes;
				// Clearing the flag here makes the following check skip, so the buttons stay
				// hidden in this same step.
				SD.PopActFlg = false;
				//ポップカウンターを無かったことにする
				SD.BatsuBTN_TR[0].localScale = new Vector2 (0.0f, 0.0f);
				SD.BatsuBTN_TR[1].localScale = new Vector2 (0.0f, 0.0f);
			}
			//ポップがbool値ならば
			if (SD.PopActFlg) {
				//ポップカウンターを有効にする
				SD.BatsuBTN_TR[0].localScale = new Vector2 (1.0f, 1.0f);
				SD.BatsuBTN_TR[1].localScale = new Vector2 (1.0f, 1.0f);
			}
		}
	}
	//1.対応高速処理
	void Update () {
		//バットカウンター減算
		HutaTimes -= Time.deltaTime;
		//バットカウンターが限界を超えたら
		if (HutaTimes < 0) {
			//バットカウンターをロードしてループ
			HutaTimes = MaxHutaTimes;
			//ポップがbool値でないならカウンター無かったことにする
			if (!SD.PopActFlg) {
				// This also hides the buttons if the flag was cleared somewhere else.
				SD.BatsuBTN_TR[0].localScale = new Vector2 (0.0f, 0.0f);
				SD.BatsuBTN_TR[1].localScale = new Vector2 (0.0f, 0.0f);
			}
		}
	}
}
