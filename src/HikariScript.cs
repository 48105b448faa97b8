/*
 * A tappable light that gives rain points and expires. In each frame where the button is held and
 * neither a menu nor placement mode is on, Update tests the pointer's world position against 2D
 * colliders. If the hit collider's name equals this object's name, it pays points, counts the
 * light and destroys itself. FixedUpdate counts down a lifetime taken from SD.HD_TIME and destroys
 * the light when that time runs out.
 */
using UnityEngine;
using UnityEngine.UI;

public class HikariScript : MonoBehaviour {

    GameObject myGo;

	private GameObject EsaEF;

    float d_time = 40f;
	int ib;
	float fb;


	// Use this for initialization
	void Start () {
        myGo = this.gameObject;
        d_time = SD.HD_TIME;

    }

	// Update is called once per frame
	void Update () {

        if (!SD.MenuOpenFlg && !SD.CIRCLE_FLG_GL && Input.GetMouseButton(0))
        {
			Vector2 mousePos2 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            Collider2D hit = Physics2D.OverlapPoint(mousePos2);

            if (hit != null)
            {

                if (myGo.name == hit.name)
                {

					SD.AmenokakeraAudio.Play();

					//獲得数決定
					ib = Random.Range(3,SD.HikariGetC_GL+1);

					//倍率補正		
					fb = ib * (1 + SD.AREA_LV_LIST_GL[SD.AreaNO_GL]*0.05f);

					//計算
					ib = Mathf.FloorToInt(fb);

					//光数カウント
                    SD.rpointbuff += ib;
                    SD.AllShine++;

                    RpointAnim(ibuff: ib, x: Input.mousePosition.x, y: Input.mousePosition.y);

                    Destroy(gameObject);

                }
            }
        }
    }

    void FixedUpdate()
    {
        // Inside FixedUpdate, Time.deltaTime reports the fixed step, so d_time drains in seconds
        // of game time.
        d_time -= Time.deltaTime;

        if (d_time < 0f)
        {
            Destroy(gameObject);

        }

    }

	/// <summary>
	/// Takes screen coordinates from Input.mousePosition; the +n text sits 10 units to the right of
	/// the effect.
	/// </summary>
	public void RpointAnim(int ibuff,float x,float y){
		//フロートコレクション
		EsaEF = Instantiate(//assetからEVをロード
			SD.RPOINT_POPMES,
			new Vector2(x+10, y),
			Quaternion.identity) as GameObject;
		if (EsaEF != null) {
			EsaEF.transform.SetParent(GameObject.Find("EFGROUP").transform);
            Text MesText = EsaEF.transform.FindChild("txt").GetComponent<Text>();
            MesText.text = "+" + ibuff.ToString();
		}

		//タッチ時エフェクト
		EsaEF = Instantiate(//assetからEVをロード
			SD.GetEffect_GL,
			new Vector2(x, y),
			Quaternion.identity) as GameObject;
		if (EsaEF != null) {
			EsaEF.transform.SetParent(GameObject.Find("EFGROUP").transform);
		}
	}

}
