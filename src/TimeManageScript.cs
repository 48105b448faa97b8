/*
 * Stores and reads times in PlayerPrefs as the string form of DateTime.ToBinary, taking the
 * current time from UnbiasedTime. SetTime records the current time under "tkey". GetTime returns
 * that saved time, and GetTimeNOW returns the current one, both as 14-digit strings running from
 * year to second.
 */
using System;
using UnityEngine;

public class TimeManageScript : MonoBehaviour {
    DateTime simpleTimerEndTimestamp;
    DateTime unbiasedTimerEndTimestamp;

    void Awake(){
            // When nothing is saved, each timer defaults to 60 seconds from now.
            simpleTimerEndTimestamp = ReadTimestamp( "simpleTimer", System.DateTime.Now.AddSeconds(60) );
        unbiasedTimerEndTimestamp = ReadTimestamp( "unbiasedTimer", UnbiasedTime.Instance.Now().AddSeconds(60) );
    }

       DateTime ReadTimestamp(string key, DateTime defaultValue){
           // A missing key reads as "0", which returns defaultValue instead of decoding a stored
           // time.
           long temp = Convert.ToInt64( PlayerPrefs.GetString(key, "0") );
                return (temp == 0 ? defaultValue : DateTime.FromBinary( temp ) );
       }

        void WriteTimestamp(string key, DateTime time){
               PlayerPrefs.SetString(key, time.ToBinary().ToString() );
        }
    public string GetTime()
    {
        DateTime settime = UnbiasedTime.Instance.Now();//10based unix時間軸取得
        // Falls back to the current time when SetTime has never run.
        DateTime outtime = ReadTimestamp("tkey", settime);
        return outtime.ToString("yyyyMMddHHmmss");
    }

    public string GetTimeNOW()
    {
        DateTime settime = UnbiasedTime.Instance.Now();//10based unix時間軸取得
        return settime.ToString("yyyyMMddHHmmss");
    }

    public void SetTime()
    {
        DateTime settime = UnbiasedTime.Instance.Now();//10based unix時間軸取得
        WriteTimestamp( "tkey", settime );
    }
}
