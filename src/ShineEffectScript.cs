/*
 * Destroys its own game object once Times seconds, counted down per frame, run out.
 */
using UnityEngine;

public class ShineEffectScript : MonoBehaviour
{
	public float Times=0.75f;

	void Update () {
		Times -= Time.deltaTime;
		if(Times < 0)
		{
			Destroy(this.gameObject);
		}
	}
	
}
