using UnityEngine;

/// <summary>
/// Plays the reward video through the ad SDK on the same object and opens the reward window when the
/// SDK reports that the video finished.
/// </summary>
public class Adfurikun : MonoBehaviour {

	public AdfurikunMovieRewardAdConfig config = new AdfurikunMovieRewardAdConfig();
	AdfurikunMovieRewardUtility sdk;

	void Start () {
		sdk = GetComponent<AdfurikunMovieRewardUtility>();
		sdk.initializeMovieReward(config.androidAppID);
	}

	public void playMovieReward(){
		sdk.playMovieReward(MovieFinished);
	}

	//動画再生終了
	void MovieFinished(){
		SD.Guard_GL.SetActive(true);
		SD.RewardWindow_GL.SetActive(true);
		SD.RewardWindow_GL.transform.localScale = new Vector2(1f, 1f);
		SD.MovieWindow_GL.SetActive(false);
	}
}
