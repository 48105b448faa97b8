/*
 * Reward grants that add store items, set an item count, or add rain points.
 */
using UnityEngine;

public class MovieTS : MonoBehaviour {
	//雨のかけらを急速
	public void AddR(){
		AppC.ItemStore.AddItemCount(SD.G_ID, 1000);
	}
	//どんぐりを急速
	public void AddDK(){
		AppC.ItemStore.SetItemCount(SD.G_ID_DK, 1);
	}
	//雨を急速
	public void Addrain(){
		SD.rpointbuff += 5000;
		SD.EsaList_GL[3] += 500;
	}
}
