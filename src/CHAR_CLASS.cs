/*
 * Data record for one character: number, name, rain value, time zone, appearance day, display
 * scale and the object that is cloned to show it.
 */
using UnityEngine;

public class CHAR_CLASS : MonoBehaviour {
	public int CharNo;
	public string CharName;
	public int CharRainValue;
	public int CharTimeZone;
	public int CharPopDay;
	public float CharSize;
	/// <summary>
	/// Spawn code clones this object and uses CharSize as its base scale.
	/// </summary>
	public GameObject CharGo;
	
	public CHAR_CLASS(int charno,string charname,int charrainvalue,int chartimezone,int charpopday,float charsize,GameObject go){
		CharNo = charno;
		CharName = charname;
		CharRainValue = charrainvalue;
		CharTimeZone = chartimezone;
		CharPopDay = charpopday;
		CharSize = charsize;
		CharGo = go;
	}
}
