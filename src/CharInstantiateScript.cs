/*
 * Runs one spawn point in one area. Start picks that area's point list and character number list
 * from SD and reads the point's world position. It sets a per-point scale offset and restores a
 * character already placed there. Update counts down the point's POP_TIME while it waits, then
 * picks a character with area rules and a rarity roll. POP_CHAR then clones the character, places
 * it and marks the point as occupied before saving. If the player is looking at another area, the
 * spawn is retried 2 seconds later.
 */
using UnityEngine;
using System.Collections.Generic;

public class CharInstantiateScript : MonoBehaviour {
	public int areano;
	public int pointno;
	GameObject gobuff;
	List<POINT_CLASS> lpcIns;
	POINT_CLASS pc;
	float InstantTime = 4.5f;
	float ScaleXD = 0;
	float ScaleYD = 0;
	/// <summary>
	/// Stay -1 until Start reads the point's transform.
	/// </summary>
	float posx = -1,posy = -1;
	bool popokflg = false;
	List<int>mylist;
	
	// Use this for initialization
	void Start () {
		lpcIns = new List<POINT_CLASS>();
		mylist = new List<int>();
		// Only areano 0 to 3 pick lists; any other value leaves the list empty, so the
		// lpcIns[pointno] lookup below throws.
		switch(areano){
		case 0:
			lpcIns = SD.PointList1_GL;
			mylist = SD.A_CHARNO_LIST1;
			break;
		case 1:
			lpcIns = SD.PointList2_GL;
			mylist = SD.A_CHARNO_LIST2;
			break;
		case 2:
			lpcIns = SD.PointList3_GL;
			mylist = SD.A_CHARNO_LIST3;
			break;
		case 3:
			lpcIns = SD.PointList4_GL;
			mylist = SD.A_CHARNO_LIST4;
			break;
		default:
			break;
		}
		pc = lpcIns[pointno];
		// The point object is found by path, e.g. areano 0 and pointno 2 give "Field1/Point/P3".
		posx = GameObject.Find("Field" + (areano + 1) + "/Point/P" + (pointno+1)).transform.position.x;
		posy = GameObject.Find("Field" + (areano + 1) + "/Point/P" + (pointno+1)).transform.position.y;
		// The offsets depend on the spot's own area; only areas 0 and 1 with points 0 to 4 set
		// them, the rest stay 0.
		switch(areano){
		case 0:
			switch(pointno){
			case 0:
				ScaleXD = 0.21f;
				ScaleYD = 0.21f;
				break;
			case 1:
				ScaleXD = -0.05f;
				ScaleYD = -0.05f;
				break;
			case 2:
				ScaleXD = 0.13f;
				ScaleYD = 0.13f;
				break;
			case 3:
				ScaleXD = 0.18f;
				ScaleYD = 0.18f;
				break;
			case 4:
				ScaleXD = 0.25f;
				ScaleYD = 0.25f;
				break;
			}
		break;
		case 1:
			switch(pointno){
			case 0:
				ScaleXD = 0.25f;
				ScaleYD = 0.25f;
				break;
			case 1:
				ScaleXD = 0.12f;
				ScaleYD = 0.12f;
				break;
			case 2:
				ScaleXD = 0.1f;
				ScaleYD = 0.1f;
				break;
			case 3:
				ScaleXD = -0.21f;
				ScaleYD = -0.21f;
				break;
			case 4:
				ScaleXD = 0.21f;
				ScaleYD = 0.21f;
				break;
			}
		break;
		}
		// A spot already holding a character (POP_FLG 2) is restored at start, after the offsets are
		// set; sflg skips the area check and the shine effect.
		if(lpcIns[pointno].POP_FLG == 2){POP_CHAR(lpcIns[pointno].CHAR_NO,lpcIns[pointno].CHAR_ELEM,Random.Range(1,999999),0,true);}
	}
	
	// Update is called once per frame
	void Update () {
		// Only a waiting point (POP_FLG 1) counts down; an occupied one (2) is skipped.
		if(SD.StartFlg && pc.POP_FLG == 1){
			pc.POP_TIME -= Time.deltaTime; 
			SD.TIME_VALUE_UPDATE();
			if(pc.POP_TIME <= 0 && pc.POP_FLG == 1){
				
				int shindnum = Random.Range(1,999999);
				// cno is a position from 0 to mylist.Count - 1 and is used as the character number
				// itself; mylist adds only its length.
				int cno = Random.Range(0,mylist.Count);
				switch(areano){
				case 0:
					// In area 0, point 3 spawns only character 1 or 2 at even odds, and the other
					// points turn those two into 0.
					if(pointno == 3){
						int rad = UnityEngine.Random.Range(0,2);
						if(rad == 0){cno = 1;}else{cno = 2;}
					}else if(cno == 1 || cno == 2){
						cno = 0;
					}
					break;
				case 1:
					// Area 1 points 0, 1 and 4 swap certain characters for one of two others at
					// even odds.
					if(pointno == 0){
						if(cno == 8 || cno == 12){
							int rad = UnityEngine.Random.Range(0,2);
							if(rad == 0){cno = 9;}else{cno = 0;}
						}
					}
					if(pointno == 1){
						if(cno == 8 || cno == 12 || cno == 2){
							int rad = UnityEngine.Random.Range(0,2);
							if(rad == 0){cno = 7;}else{cno = 4;}
						}
					}
					if(pointno == 4){
						if(cno == 8 || cno == 12 || cno == 2){
							int rad = UnityEngine.Random.Range(0,2);
							if(rad == 0){cno = 7;}else{cno = 11;}
						}
					}
					// The weather checks run after the point swaps, so a 9 chosen as a swap at
					// point 0 can still become 0.
					if(SD.WEATHER != 3 && cno == 12){
						//クモダイオウは快晴なら出現しない
						cno = 0;//10円を代用
					}
					if(SD.WEATHER != 0 && cno == 9){
						//エイリアンは雲もしくは雨なら出現しない
						cno = 0;//10円を代用
					}
					break;
				}
				
				int elem = 0;
				// The second roll overrides the first: elem 2 comes with 1/50 odds, elem 1 with
				// 1/25 × 49/50 ≈ 3.9 %, elem 0 otherwise.
				int rare = UnityEngine.Random.Range(0,25); 
				if(rare == 1){elem = 1;}
				rare = UnityEngine.Random.Range(0,50);
				if(rare == 1){elem = 2;}
				POP_CHAR(cno,elem,shindnum,1,false);
				SD.EsaUpdate();
				SD.AREA_PLACEMENT_SAVE();
			}
		}
	}
	/// <summary>
	/// rareno_p picks the normal, R or L character list. windowrange_p is a random number that
	/// makes the object name unique. sound 1 allows the pop sound, and sflg marks a restore at
	/// start.
	/// </summary>
	public void POP_CHAR(int CharNo_p,int rareno_p,int windowrange_p,int sound,bool sflg){
		popokflg = false;
		// A new spawn is refused while another area is shown; a restore skips this check.
		if(SD.AreaNO_GL != areano && !sflg){
			popokflg = false;
		}else{
			popokflg = true;
			// PopActFlg blocks area moves in AreaMoveScript.
			SD.PopActFlg = true;
			switch(rareno_p){
			case 0:
				gobuff = Instantiate(SD.CharList_GL[CharNo_p].CharGo, new Vector2 (0,0), Quaternion.identity) as GameObject;
				break;
			case 1:
				gobuff = Instantiate(SD.CharListR_GL[CharNo_p].CharGo, new Vector2 (0,0), Quaternion.identity) as GameObject;
				break;
			case 2:
				gobuff = Instantiate(SD.CharListL_GL[CharNo_p].CharGo, new Vector2 (0,0), Quaternion.identity) as GameObject;
				break;
			}
		}
		if(popokflg){
			pc.CHAR_NO = CharNo_p;
			pc.CHAR_ELEM = rareno_p;
			gobuff.transform.SetParent(GameObject.Find("char"+areano.ToString()).transform);
			// Name format is rarity digit + name + random number + "_" + pointno, e.g.
			// "0Name12345_3". CharTapScript reads the first and last characters back, and the name
			// always comes from the normal list.
			gobuff.name = rareno_p + SD.CharList_GL[CharNo_p].CharName + windowrange_p + "_" + pointno;
			
			// The int overload excludes the upper bound, so ruck is -1 or 0: -1 keeps the facing
			// and 0 mirrors X, each half the time.
			int ruck = UnityEngine.Random.Range(-1,1);
			// Jitter of up to ±0.2 around the point keeps characters from stacking exactly.
			float randomx = UnityEngine.Random.Range(-0.2f,0.2f);
			float randomy = UnityEngine.Random.Range(-0.2f,0.2f); 
			gobuff.transform.position = new Vector2(posx + randomx ,posy + randomy);
			float baseSize = SD.CharList_GL[CharNo_p].CharSize ;
			if (ruck == -1) {
				gobuff.transform.localScale = new Vector2(baseSize + ScaleXD, baseSize + ScaleYD);
			} else {
				gobuff.transform.localScale = new Vector2((baseSize + ScaleXD) * -1,baseSize + ScaleYD);
			}
			
			GameObject shobj = null;
			
			// Restored characters get no shine; rare ones use the ShineGoL effect.
			if(!sflg){
				if(rareno_p == 0){
					shobj = Instantiate(SD.ShineGo, new Vector2(gobuff.transform.position.x,gobuff.transform.position.y), Quaternion.identity) as GameObject;
				}else{
					shobj = Instantiate(SD.ShineGoL, new Vector2(gobuff.transform.position.x,gobuff.transform.position.y), Quaternion.identity) as GameObject;
				}
			}
			
			if(shobj != null){
				shobj.transform.SetParent(SD.CanvasGO_GL.transform);
				// The shine lives under the canvas, so its world position is turned into screen
				// coordinates.
				shobj.transform.position = Camera.main.WorldToScreenPoint(shobj.transform.position);
				// The pop sound plays only with a shine, so never on restore.
				if(sound == 1){
					GameObject.Find("PopAudio").GetComponent<ClipPlayOneShot>().PlayOneShotA();
				}
			}
			pc.POP_FLG = 2;
			// The huge time keeps the point from counting down while occupied.
			pc.POP_TIME = 100000000f;			
			SD.AREA_PLACEMENT_SAVE();
		}else{pc.POP_TIME = 2;}
	}
	
}
