/*
 * Lets the player tap a spawned character. While the left button is held and no menu or circle is
 * open, the collider under the pointer is matched to this object by name. A match opens a window
 * prefab beside the character under the current area's leaf. The window gets the point number,
 * rarity and character number through GetBtnScript, and the character object is destroyed.
 */
using UnityEngine;

public class CharTapScript : MonoBehaviour {
	public int charno;
	GameObject myGo;
	
	// Use this for initialization
	void Start () {
		myGo = gameObject;
	}
	
	// Update is called once per frame
	void Update () {
		if(!SD.MenuOpenFlg && !SD.CIRCLE_FLG_GL){
			if (Input.GetMouseButton(0))
			{
				Vector2 v = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				Collider2D hit = Physics2D.OverlapPoint(v);
				if (hit != null){
					// Matching is by name, so each character needs a unique name; the random
					// number in it provides that.
					if(myGo.name == hit.name){
						PopupWindows();
					}
				}
			}
		}
	}
	public void PopupWindows(){
		if(SD.StartFlg){
			// The window opens 1.2 world units to the right and is turned into screen coordinates
			// after joining the canvas hierarchy.
			GameObject ppo = Instantiate(SD.WGO_GL, new Vector2 (gameObject.transform.position.x + 1.2f,gameObject.transform.position.y), Quaternion.identity) as GameObject;
			if(ppo != null){
				ppo.transform.SetParent(SD.LEAF_LIST [SD.AreaNO_GL].transform);
				ppo.transform.position = Camera.main.WorldToScreenPoint(ppo.transform.position);
				
				ppo.transform.localScale = new Vector2(1.05f,1.05f);
				int rnd = Random.Range(0,99999);
				ppo.name = "GetBTN"+rnd.ToString();		
				// The point number is the last character of the name, e.g. "_3" gives 3, so it
				// holds for single-digit points only.
				ppo.GetComponent<GetBtnScript>().popno = int.Parse(gameObject.name.Substring(gameObject.name.Length -1,1));
				// The first name character is the rarity digit and picks the list the shown name
				// comes from.
				string celem = myGo.name.Substring(0,1);
				if(celem == "0"){
					GameObject.Find(ppo.name + "/LeafImg/charnametext").GetComponent<UnityEngine.UI.Text>().text = SD.CharList_GL[charno].CharName;
				}else if(celem == "1"){
					GameObject.Find(ppo.name + "/LeafImg/charnametext").GetComponent<UnityEngine.UI.Text>().text = SD.CharListR_GL[charno].CharName;
				}else if(celem == "2"){
					GameObject.Find(ppo.name + "/LeafImg/charnametext").GetComponent<UnityEngine.UI.Text>().text = SD.CharListL_GL[charno].CharName;
				}
				ppo.GetComponent<GetBtnScript>().charelem = int.Parse(celem);
				ppo.GetComponent<GetBtnScript>().charno = charno;
			}		
			// The button is disabled around starting the punch animation and enabled again in the
			// same frame.
			GameObject.Find(ppo.name).GetComponent<UnityEngine.UI.Button>().enabled = false;
			iTween.PunchScale(ppo,iTween.Hash("x",0.45f,"y",0.45f,"delay",0.0f,"time",0.2f));
			GameObject.Find(ppo.name).GetComponent<UnityEngine.UI.Button>().enabled = true;
			Destroy (gameObject);
		}
	}
}
