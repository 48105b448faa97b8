/*
 * Receives the AppC setup result, stores it in SD, and saves the inquiry key when a non-empty one
 * comes back.
 */
using UnityEngine;


public class AppCCallBackOBJScript : MonoBehaviour {
	
	public void FinishedSetupAppC(bool b){
		SD.AppCInitialized = b;		
		if (SD.AppCInitialized)
		{
			SD.ITEM_KEY = AppC.GetInquiryKey();
			
			if (SD.ITEM_KEY != string.Empty)
			{
				SD.ITEMSTORE_KEY_SAVE();
			}
		}
	}
}
