/*
 * Spawns HIKARI prefab copies at random positions inside SD's X/Y bounds, under the current area's
 * "hikari" parent. Spawning begins 10 seconds after Start. The first spawn comes after
 * SD.RandomPopTime, and each later gap is a random value from 3 seconds up to RandomPopTime.
 */
using UnityEngine;
using System.Collections;

public class RandomCharInstantiate : MonoBehaviour {
	//ポップキャラバッファー
	private GameObject gobuff;
	//テストフラグ
	private bool StartFlg = false;
	//先発カウンター秒の初期化
	private float poptime;
	//ランダム用バッファー
	private int randi;
	//x用ランダムバッファー
	private float randx;
	//ランダムy用バッファー
	private float randy;
	void Start () {
		poptime = SD.RandomPopTime;
		StartCoroutine(StartIE());
	}
	public IEnumerator StartIE(){
		yield return new WaitForSeconds(10f);
		StartFlg = true;
	}

	void FixedUpdate () {
		if (StartFlg) {
			//時間を減算
			poptime -= Time.deltaTime;

			//カウンター秒が基準値を超えたら
			if (poptime < 0) {
				//スタートテストの設定をリセット
				poptime = UnityEngine.Random.Range (3f, SD.RandomPopTime);
				//遅らせる時間から親に子を作るメソッドを走らせる
				POP ();
			}
		}
	}
	//子とポップメソッド
	public void POP(){
		//ポップ1〜99999の乱数のキャラで生成
		gobuff = Instantiate(SD.HIKARI, new Vector2(0.0f,0.0f), Quaternion.identity) as GameObject;
		// The random suffix runs from 1 to 99998, so two copies can end up with the same name.
		gobuff.name = "HIKARIBUFF"+ UnityEngine.Random.Range(1,99999);
		//親を設定
		gobuff.transform.SetParent (GameObject.Find ("hikari"+SD.AreaNO_GL).transform);
		//座標をランダムに決める 
		randx = UnityEngine.Random.Range (SD.Min_X, SD.Max_X);
		randy = UnityEngine.Random.Range (SD.Min_Y, SD.Max_Y);
		// The position is set after parenting, in world space, so the random bounds are world
		// coordinates; for example AreaNO_GL 2 parents to "hikari2".
		gobuff.transform.position = new Vector2 (randx,randy);
		//サイズ1.0
		gobuff.transform.localScale = new Vector2 (1.0f, 1.0f);
	}
}
