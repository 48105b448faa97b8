using UnityEngine;

/// <summary>
/// Floats the message up by positionmove per frame, so speed depends on frame rate, then destroys
/// it after times seconds.
/// </summary>
public class PopMessageTextScript : MonoBehaviour {
	//transformのキャッシュ用
	private Transform me;
	//上で使われる時間定数
	public float times = 0.75f;
	//アニメーションの動かす量
	public float positionmove = 0.9f;
	// Use this for initialization
	void Start () {
		//キャッシュ実行
		me = gameObject.transform;
	}
	
	// Update is called once per frame
	void Update () {
		//timesを減算
		times -= Time.deltaTime;
		//timesが基準値を超えたら
		if (times < 0) {
			//消去
			Destroy (gameObject);
		} else {
			//y座標を基準以上アップ
			me.localPosition = new Vector2(me.localPosition.x, me.localPosition.y + positionmove);
		}
	}
	
}
