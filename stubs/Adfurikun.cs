// Stand-in for the ADFURiKun video-ad SDK: it plays no video. Asked to play the reward movie, it
// reports at once that the movie finished.
using System;
using UnityEngine;

public class AdfurikunMovieRewardUtility : MonoBehaviour
{
    string appId;

    public void initializeMovieReward(string appId)
    {
        this.appId = appId;
    }

    public void playMovieReward(Action finished)
    {
        Engine.Log("[ad] reward movie for app " + appId + ": finished");
        finished();
    }
}
