/*
 * Handles a tap on a creature that has appeared on a spot. getchar pays rain points into
 * SD.rpointbuff once, counts the catch and saves the counters. The payout is the creature's listed
 * value times its rarity factor, times 2 when exactly one EsaProUltra item is held, times the
 * area's level bonus. Whatever flg holds, it then frees the spot in the current area's point list,
 * saves placement and destroys the creature object. RpointAnim spawns the floating +n text and a
 * touch effect at the creature's position.
 */
using UnityEngine;
using UnityEngine.UI;

public class GetBtnScript : MonoBehaviour {

    public int areano;
    //エリアのIDを入れる
    public int charno;
    //キャラの番号を入れる
    public int popno;
    //出現場所の番号を入れる
    public int charelem;
    //0：かたつむり,1:カエル
    enum Celem { katatsumuri = 0, kaeru = 1 };
    /// <summary>
    /// Set on the first tap, so a repeated call pays nothing more, although the spot is still
    /// freed.
    /// </summary>
    public bool flg;

    public int rainvalue;

    private GameObject EsaEF;

	private float fbuff;
	private int ibuff;
	/// <summary>
	/// Starts at 1 and is raised to 2 in whichever case finds exactly one EsaProUltra item.
	/// </summary>
	private int bairitsu =1;

	public void getchar(){

	if(!flg){
            flg = true;
            SD.GetAudio.Play();
            // charelem picks the normal, rare or extra-rare list; the enum names only 0 and 1.
            switch (charelem)
            {

                case (int)Celem.katatsumuri: //かたつむり

				// Example: a value of 10, no EsaProUltra and area level 2 give 10 × 1 × 1.1, which
				// floors to 11.
				rainvalue = SD.CharList_GL [charno].CharRainValue;

				if (SD.EsaList_GL [(int)Consts.ITEM_TYPE.EsaProUltra] == 1) {
					bairitsu =2;
				}

				//倍率補正		
				fbuff = (float)rainvalue * bairitsu* (1 + SD.AREA_LV_LIST_GL[SD.AreaNO_GL]*0.05f);

				//計算
				ibuff = Mathf.FloorToInt(fbuff);

				//値加算
				SD.rpointbuff = SD.rpointbuff + ibuff;

				//エフェクト
				RpointAnim(ibuff);

				//カウンター増加
				SD.CN_GL[charno] = SD.CN_GL[charno] + 1;

				//生き物カウントプラス
				SD.c_all = SD.c_all+1;

         break;

		case (int)Celem.kaeru: //カエル

			// Rare characters pay twice their listed value, and extra-rare ones five times.
			rainvalue = SD.CharListR_GL [charno].CharRainValue*2;

			// Example: a listed value of 10 becomes 20, EsaProUltra doubles it to 40, and area
			// level 2 gives 40 × 1.1, which floors to 44.
			if (SD.EsaList_GL [(int)Consts.ITEM_TYPE.EsaProUltra] == 1) {
				bairitsu =2;
			}

			//倍率補正		
			fbuff = (float)rainvalue * bairitsu* (1 + SD.AREA_LV_LIST_GL[SD.AreaNO_GL]*0.05f);

			//計算
			ibuff = Mathf.FloorToInt(fbuff);

			//値加算
			SD.rpointbuff = SD.rpointbuff + ibuff;

			//エフェクト
			RpointAnim(ibuff);

			//カウンター増加
			SD.CR_GL[charno] = SD.CR_GL[charno] + 1;

			//生き物カウントプラス
			SD.c_all = SD.c_all+1;

				break;

			// Case 2 is the extra-rare list, and its catches are counted in CL_GL; the normal and
			// rare cases count into CN_GL and CR_GL.
			case (int)Celem.kaeru+1: //赤いカエル

				rainvalue = SD.CharListL_GL [charno].CharRainValue*5;

				if (SD.EsaList_GL [(int)Consts.ITEM_TYPE.EsaProUltra] == 1) {
					bairitsu =2;
				}

				//倍率補正		
				fbuff = (float)rainvalue * bairitsu* (1 + SD.AREA_LV_LIST_GL[SD.AreaNO_GL]*0.05f);

				//計算
				ibuff = Mathf.FloorToInt(fbuff);

				//値加算
				SD.rpointbuff = SD.rpointbuff + ibuff;

				//エフェクト
				RpointAnim(ibuff);

				//カウンター増加
				SD.CL_GL[charno] = SD.CL_GL[charno] + 1;

				//生き物カウントプラス
				SD.c_all = SD.c_all+1;

				break;
			default:
				break;

	}

            // Receives charelem, the same 0 to 2 selector used by the switch above.
            SD.CCOUNTER_SAVE(charelem);

        }

        //出現場所のキャラ発見済みフラグをオフ
        switch (SD.AreaNO_GL)
        {
            case 0: SD.PointList1_GL[popno].POP_FLG = 0; break;
            case 1: SD.PointList2_GL[popno].POP_FLG = 0; break;
            case 2: SD.PointList3_GL[popno].POP_FLG = 0; break;
		case 3: SD.PointList4_GL[popno].POP_FLG = 0; break;

        }

        SD.AREA_PLACEMENT_SAVE();


        Destroy(gameObject);

    }

	/// <summary>
	/// The +n text and the effect both appear at the creature's world position under EFGROUP; the
	/// text prefab needs a child named txt.
	/// </summary>
	public void RpointAnim(int ibuff){
		//フロートコレクション
		EsaEF = Instantiate(//assetからEVをロード
			SD.RPOINT_POPMES,
			new Vector2(gameObject.transform.position.x, gameObject.transform.position.y),
			Quaternion.identity) as GameObject;
		if (EsaEF != null) {
			EsaEF.transform.SetParent(GameObject.Find("EFGROUP").transform);
            Text MesText = EsaEF.transform.FindChild("txt").GetComponent<Text>();
            MesText.text = "+" + ibuff.ToString();
		}

		//タッチ時エフェクト
		EsaEF = Instantiate(//assetからEVをロード
			SD.GetEffect_GL,
            new Vector2(gameObject.transform.position.x, gameObject.transform.position.y),
			Quaternion.identity) as GameObject;
		if (EsaEF != null) {
			EsaEF.transform.SetParent(GameObject.Find("EFGROUP").transform);
		}
	}

}
