/*
 * Switches the visible play area one step right or left. It hides every field by scaling it to
 * zero and shows the new one. It then refreshes leaves, feed, area state and the ripple and drop
 * objects through SD.
 */
using UnityEngine;

public class AreaMoveScript : MonoBehaviour {
	
	public void push(){
	}
	public void Test_R(){
		// Moving right needs the next area's level above 0; otherwise the message shows its
		// 1-based number, e.g. index 0 shows area 2.
		if(SD.StartFlg && !SD.CIRCLE_WINDOW_FLG_GL && SD.AreaNO_GL + 1 < SD.MAX_AREA_C_GL && !SD.PopActFlg){
			if (SD.AREA_LV_LIST_GL [SD.AreaNO_GL + 1] > 0) {
				for (int i = 0; i < SD.FIELD_LIST_GL.Count; i++) {
					SD.FIELD_LIST_GL [i].transform.localScale = new Vector2 (0, 0);
				}
				SD.AreaNO_GL++;
				SD.FIELD_LIST_GL [SD.AreaNO_GL].transform.localScale = new Vector2 (1, 1);	
				if (SD.AreaNO_GL > 1) {
					SD.AreaNO_GL = 1;
				}
				SD.LEAF_LIST_SET ();
				SD.BuyAudio.Play ();
				UpdateE ();
			} else {
				SD.FOBJ.MessagePop("エリア" + (SD.AreaNO_GL + 2) + "は解放されていません。");
			}
		}
	}
	public void Test_L(){
		// Moving left has no level check, since lower areas are already open.
		if(SD.StartFlg && !SD.CIRCLE_WINDOW_FLG_GL && SD.AreaNO_GL - 1 >= 0 && !SD.PopActFlg){
				for (int i = 0; i < SD.FIELD_LIST_GL.Count; i++) {
					SD.FIELD_LIST_GL [i].transform.localScale = new Vector2 (0, 0);
				}
				SD.AreaNO_GL--;
				SD.FIELD_LIST_GL [SD.AreaNO_GL].transform.localScale = new Vector2 (1, 1);	
				if (SD.AreaNO_GL < 0) {
					SD.AreaNO_GL = 0;
				}
				SD.LEAF_LIST_SET ();
				SD.BuyAudio.Play ();
				UpdateE ();
		}
	}
	public void UpdateE(){
		SD.EsaUpdate();
		SD.AREAMOVE_SET();
		// Only two ripple and drop slots exist; the one matching the current area index is
		// switched on and the other off.
		for(int i = 0; i < 2;i++){
			if(i == SD.AreaNO_GL){
				SD.HamonGO_GL[i].SetActive(true);SD.SuitekiGO_GL[i].SetActive(true);
			}else{
				SD.HamonGO_GL[i].SetActive(false);SD.SuitekiGO_GL[i].SetActive(false);
			}
		}
	}
}
