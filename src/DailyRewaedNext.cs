/*
 * Keeps a reward timer tied to a tick count saved in PlayerPrefs, where the next reward time is
 * the saved time plus the configured hours, minutes and seconds.
 */
using UnityEngine;
using System;
public class DailyRewaedNext : MonoBehaviour
{
    const string LAST_FREE_TURN_TIME_NAME = "LastRewardTimeTicks";
    int _timerMaxHours = 24;
    int _timerMaxMinutes;
    int _timerMaxSeconds;
    int _timerRemainingHours;
    int _timerRemainingMinutes;
    int _timerRemainingSeconds;
    DateTime _nextFreeTurnTime;
    private void Start()
    {
        // The first run saves the current time, so the first reward comes one full timer period
        // after first launch.
        if (!PlayerPrefs.HasKey(LAST_FREE_TURN_TIME_NAME))
        {
            PlayerPrefs.SetString(LAST_FREE_TURN_TIME_NAME, DateTime.Now.Ticks.ToString());
        }
        SetNextFreeTime();
    }
    public void SetNextFreeTime()
    {
        _timerRemainingHours = _timerMaxHours;
        _timerRemainingMinutes = _timerMaxMinutes;
        _timerRemainingSeconds = _timerMaxSeconds;
        // With the default fields, this is the saved time plus 24 hours, 0 minutes and 0 seconds,
        // and it uses the current time if the key is missing.
        _nextFreeTurnTime = new DateTime(Convert.ToInt64(PlayerPrefs.GetString(
            LAST_FREE_TURN_TIME_NAME, DateTime.Now.Ticks.ToString()))).
            AddHours(_timerMaxHours).
            AddMinutes(_timerMaxMinutes).
            AddSeconds(_timerMaxSeconds);
    }
 
}
