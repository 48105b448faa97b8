/*
 * Returns the current local hour, 0 to 23, from the system clock.
 */
using UnityEngine;
using System;
public class SystemMethod : MonoBehaviour {
	
	public int HourGet(){
		return DateTime.Now.Hour;
	}
}
