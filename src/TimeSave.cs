/*
 * Every 5 seconds after the game starts, and only until it ends, records the current time through
 * the TimeManageScript on SD.FOBJ.
 */
using UnityEngine;


public class TimeSave : MonoBehaviour
{
    float times = 5f;
    float MaxTimes = 5f;
    void Update()
    {
        if (SD.StartFlg)
        {
            times -= Time.deltaTime;
            if (times < 0f && !SD.ENDFLG)
            {
                times = MaxTimes;
                SD.FOBJ.GetComponent<TimeManageScript>().SetTime();
            }
        }
    }
}
