/*
 * Counts down 13 seconds of started play, then clears the hBonus text and destroys its own object
 * 0.9 seconds later.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class BonusDeleteScript : MonoBehaviour {
	private float times = 13;
	/// <summary>
	/// Set once the text is cleared, so the clear and the coroutine start a single time.
	/// </summary>
	bool aflg = false;
	void Update () {
		if(!aflg && SD.StartFlg){
			times -= Time.deltaTime;
			if(times < 0){
				GameObject.Find("hBonus").GetComponent<Text>().text= "";
				aflg = true;
				StartCoroutine(del());
			}
		}
	}
	public IEnumerator del(){
		yield return new WaitForSeconds(0.9f);
		Destroy(gameObject);
	}
}
