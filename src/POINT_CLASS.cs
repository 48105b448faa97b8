/*
 * Data for one map spawn point: area, point, position, creature, pop state, remaining pop time and
 * the food it yields.
 */
using UnityEngine;

public class POINT_CLASS : MonoBehaviour {

	//エリアNO(ずかん用)
	public int EREA_NO;
	//ポイントNO
	public int POINT_NO;
	//x座標
	public float POSX;
	//y座標
	public float POSY;
	//いきものNO
	public int CHAR_NO;
	//いきもの種類
	public int CHAR_ELEM;
	//ポップする状態
	public int POP_FLG;
	//ポップ残存時間
	public float POP_TIME;
	//取れるエサ
	public int ESA_ELEM;
	//コンストラクタ
	public POINT_CLASS(int ereano,int pointno,float posx,float posy,int charno,int charelem,int popflg,float POP_TIME,int esa_elem){
		EREA_NO = ereano;
		POINT_NO = pointno;
		POSX = posx;
		POSY = posy;
		CHAR_NO = charno;
		CHAR_ELEM = charelem;
		POP_FLG = popflg;
		this.POP_TIME = POP_TIME;
		ESA_ELEM = esa_elem;
	}

	//コンストラクタ初期化
	public POINT_CLASS(){
		// The parameterless form leaves every other field at zero and sets only the remaining pop
		// time.
		POP_TIME = 999999.0f;
	}
}
