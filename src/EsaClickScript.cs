/*
 * Starts and ends food placement mode. EsaClick records the chosen food in SD.ESA_NO_GL, which the
 * placement handler later reads, turns on the circles and sets the hint text for that food.
 * EsaClickClose turns the mode off and resets the index to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class EsaClickScript : MonoBehaviour {

    public int EsaNO;

	// エサ起動タッチイベント
	public void EsaClick()
	{
		
		// The tap is ignored while placement mode is already on, while the food is out of stock,
		// or while a menu is open.
		if (!SD.CIRCLE_FLG_GL && SD.EsaList_GL[EsaNO] > 0 && !SD.MenuOpenFlg) {
			SD.CIRCLE_FLG_GL = true;
			SD.ESA_NO_GL = EsaNO;
			SD.CircleON ();
			switch (EsaNO) {

				case 0: //エサ
					SD.TyuuigakiGO_GL.GetComponent<Text>().text = "えさを配置する場所を選んでください";
					break;

				case 1: //高級エサ
					SD.TyuuigakiGO_GL.GetComponent<Text>().text = "高級えさを配置する場所を選んでください";
					break;

				case 2: //最高級エサ
					SD.TyuuigakiGO_GL.GetComponent<Text>().text = "最高級えさを配置する場所を選んでください";
					break;

				case 3: //プレミアムエサ
					SD.TyuuigakiGO_GL.GetComponent<Text>().text = "プレミアムえさを配置する場所を選んでください";
					break;

				default:
					break;
			}
		}
	}

	// エサ選択終了
	public void EsaClickClose()
	{
		SD.CIRCLE_FLG_GL = false;
		SD.ESA_NO_GL = 0;
		SD.CircleOFF ();
	}
}
