/*
 * Plays the title-screen exit once: the start text punch-rotates while it and the title text fade
 * out, then the menu panel fades in and SD state is updated.
 */
using UnityEngine;
using System.Collections;

public class StartButtonScript : MonoBehaviour {
	GameObject go;
	GameObject Titlego;
	bool flg = false;

	public  void StartButtonClick()
	{
		// The flag blocks repeated clicks from starting a second fade coroutine.
		if(!flg)
		{
			flg = true;
			go = GameObject.Find ("StartText");
			Titlego = GameObject.Find ("TitleText");
			iTween.PunchRotation(go,iTween.Hash("z",30,"delay",0,"time",0.9f));
			StartCoroutine (DeleteIE() );
		}
	}

	public  IEnumerator DeleteIE()
	{

		float    alpha=1.0f;
		

			for( int i=0;i<100;i++)
			{
				// 100 steps of 0.01 bring alpha from 1 down to about 0.
				alpha  -= 0.01f;
				go.GetComponent<UnityEngine.UI.Text>().color = new  Color(1,1,1,alpha);
				Titlego.GetComponent<UnityEngine.UI.Text>().color = new  Color(1,1,1,alpha);
				yield return new WaitForSeconds(0.0016f);	
			} 
			go.transform.localScale = new Vector2(0,0);
			Titlego.SetActive (false);

			
			
			SD.ESA_LIST_UPDATE ();

			GameObject MenuBtnGo = GameObject.Find ("MENUPANEL");
			SpriteRenderer SpriteImg = GameObject.Find ("Field1/sprite").GetComponent<SpriteRenderer>(); 
		
		 	alpha = 0.0f;
			for( int i=0;i<100;i++)
			{

				alpha   += 0.03f;
				// Alpha reaches 0.9 after 30 steps and holds there for the remaining 70.
				if(alpha>0.9f){alpha = 0.9f;}
				MenuBtnGo.GetComponent<CanvasGroup>().alpha = alpha;
				yield return new WaitForSeconds(0.0085f);
			}
		
			SD.StartFlg = true;
			go.SetActive (false);

		SD.EsaUpdate ();
		if(SD.syokaiflg){SD.Guard_GL.SetActive (true);SD.GameStart_GL.SetActive (true);}
	}




}
