/*
 * Places the chosen food on one spot of the current area when that spot is tapped. CircleEsaSet
 * reads the chosen food index and the area from SD and first checks that at least one of that food
 * is in stock. It then marks the spot's point entry as holding food and gives it a timer from
 * ESA_TIMEGET. A stock shortfall, a spot that already holds food, or a spot with a creature each
 * show a message instead. On success one item is deducted, and the food lists, a sound and a tap
 * effect are refreshed.
 */
using UnityEngine;
using UnityEngine.UI;

public class CircleEsaSetScript : MonoBehaviour {

	public int AREA_NO;
	/// <summary>
	/// Index into the current area's point list; each spot object carries its own value.
	/// </summary>
	public int CIRCLE_NO;

	/// <summary>
	/// 0 means placement went ahead, 1 means the spot already holds food, and 2 means a creature is
	/// already there.
	/// </summary>
	int NGFLG;
	GameObject NGMES;
	GameObject EsaEF;

	/// <summary>エサ配置処理</summary>
	public void CircleEsaSet()
	{
		if (SD.EsaList_GL [SD.ESA_NO_GL] >= 1) {
			//配置条件チェック
			NGFLG = 0;
			// The four areas keep separate point lists, so AreaNO_GL picks which list CIRCLE_NO
			// indexes.
			switch (SD.AreaNO_GL) {
				case 0: 
					// POP_FLG 0 marks a free spot; setting it to 1 and storing the food index and
					// the timer claims the spot.
					if (SD.PointList1_GL [CIRCLE_NO].POP_FLG == 0) {
						SD.PointList1_GL [CIRCLE_NO].POP_FLG = 1;
						SD.PointList1_GL [CIRCLE_NO].ESA_ELEM = SD.ESA_NO_GL;
						SD.PointList1_GL [CIRCLE_NO].POP_TIME = SD.ESA_TIMEGET(SD.ESA_NO_GL);
						}else if (SD.PointList1_GL [CIRCLE_NO].POP_FLG == 1) {
						NGFLG = 1;
						}else {
						NGFLG = 2;
						}
					break;
				case 1: 
					if (SD.PointList2_GL [CIRCLE_NO].POP_FLG == 0) {
						SD.PointList2_GL [CIRCLE_NO].POP_FLG = 1;
						SD.PointList2_GL [CIRCLE_NO].ESA_ELEM = SD.ESA_NO_GL;
						SD.PointList2_GL [CIRCLE_NO].POP_TIME = SD.ESA_TIMEGET(SD.ESA_NO_GL);
						}else if (SD.PointList2_GL [CIRCLE_NO].POP_FLG == 1) {
						NGFLG = 1;
						}else {
						NGFLG = 2;
						}
					break;
				case 2: 
					if (SD.PointList3_GL [CIRCLE_NO].POP_FLG == 0) {
						SD.PointList3_GL [CIRCLE_NO].POP_FLG = 1;
						SD.PointList3_GL [CIRCLE_NO].ESA_ELEM = SD.ESA_NO_GL;
						SD.PointList3_GL [CIRCLE_NO].POP_TIME = SD.ESA_TIMEGET(SD.ESA_NO_GL);
						}else if (SD.PointList3_GL [CIRCLE_NO].POP_FLG == 1) {
						NGFLG = 1;
						}else {
						NGFLG = 2;
						}
					break;
				case 3: 
					if (SD.PointList4_GL [CIRCLE_NO].POP_FLG == 0) {
						SD.PointList4_GL [CIRCLE_NO].POP_FLG = 1;
						SD.PointList4_GL [CIRCLE_NO].ESA_ELEM = SD.ESA_NO_GL;
						SD.PointList4_GL [CIRCLE_NO].POP_TIME = SD.ESA_TIMEGET(SD.ESA_NO_GL);
						} else if (SD.PointList4_GL [CIRCLE_NO].POP_FLG == 1) {
						NGFLG = 1;
						} else {
						NGFLG = 2;
						}
					break;
				}
			if (NGFLG == 1) {
				SD.FOBJ.MessagePop ("既にエサが配置されています。");
			}else if (NGFLG == 2) {
				SD.FOBJ.MessagePop ("既にいきものが出現しています。");
			}else{
				SD.EsaList_GL [SD.ESA_NO_GL]--;
				SD.ESA_LIST_UPDATE ();
				SD.EsaUpdate ();
				// The effect appears only if the press started this frame. It is offset from the
				// pointer by fixed amounts and parented under the EFGROUP object.
				if (Input.GetMouseButtonDown (0)) {
					Vector2 mousePos2 = Input.mousePosition;
					EsaEF = Instantiate (
						SD.EF_GO_GL,
						new Vector2 (mousePos2.x-266f,mousePos2.y-85f),
						Quaternion.identity) as GameObject;
					if (EsaEF != null) {
						EsaEF.transform.SetParent (GameObject.Find ("EFGROUP").transform);
					}
				}
				SD.EsaSelectAudio.Play ();
			}
			// Placement state is saved on every path past the stock check, including refusals.
			SD.AREA_PLACEMENT_SAVE ();
		} else {
			SD.FOBJ.MessagePop ("エサの個数が不足しています。");
		}
	}
}
