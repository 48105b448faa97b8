/*
 * Closes the guard overlay and its windows, and hands out the reward for watching a movie.
 * CloseRewardBtn pays 50 to 99 points through PopRpoint when SD.MOVIE_ELEM is 0. Otherwise it pays
 * 100 plus 25 for each count from ZukanCounterGet. It then shrinks the reward window and
 * deactivates it one second later.
 */
using UnityEngine;
using System.Collections;

public class GuardOffBtnScript : MonoBehaviour
{

    public void CloseBtn()
    {
        SD.Guard_GL.SetActive(false);
        SD.PopWindow_GL.SetActive(false);
    }
    public void CloseRewardBtn()
    {
		int snd = UnityEngine.Random.Range (50, 100);
		if (SD.MOVIE_ELEM == 0) {
			SD.FOBJ.PopRpoint (snd);
			SD.Guard_GL.SetActive (false);
			SD.RewardWindow_GL.transform.localScale = new Vector2 (0f, 0f);
			StartCoroutine(SetActiveFalse());
		} else {
			// Example: a count of 4 gives 100 + 100 = 200.
			snd = 100 + 25 * SD.ZukanCounterGet();
			SD.FOBJ.PopRpoint (snd);
			SD.Guard_GL.SetActive (false);
			SD.RewardWindow_GL.transform.localScale = new Vector2 (0f, 0f);
			StartCoroutine(SetActiveFalse());
		}

    }
	public IEnumerator SetActiveFalse(){
		yield return new WaitForSeconds(1f);
		SD.RewardWindow_GL.SetActive(false);
	}

    public void PlayBackClose()
    {
        SD.MovieWindow_GL.transform.localScale = new Vector2(0f, 0f);
        SD.MovieWindow_GL.SetActive(false);
        SD.Guard_GL.SetActive(false);
    }

    public void MoviePlayStart()
    {
        SD.Guard_GL.SetActive(false);
        SD.MovieWindow_GL.transform.localScale = new Vector2(0f, 0f);
        Screen.orientation = ScreenOrientation.Landscape;
        // With ERRORFLG at 1, which the item-store close sets, the movie is skipped and the reward
        // window opens directly.
        if (SD.ERRORFLG == 1)
        {
            SD.Guard_GL.SetActive(true);
            SD.RewardWindow_GL.SetActive(true);
            SD.RewardWindow_GL.transform.localScale = new Vector2(1f, 1f);
            SD.MovieWindow_GL.SetActive(false);
        }
        else
        {
            // Needs a scene object named AdfurikunMovieRewardUtility that carries the Adfurikun
            // component.
            GameObject.Find("AdfurikunMovieRewardUtility").GetComponent<Adfurikun>().playMovieReward();
        }
    }
}
