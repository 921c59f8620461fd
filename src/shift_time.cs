/*
 * Disruption that, on Invoke, sets the settings clock offset from a serialized hours, minutes and
 * seconds value, and zeroes it on Fix.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class TimeShift
{
    public int hours;
    public int minutes;
    public int seconds;
}

public class shift_time : linux_moment
{
    public settings settings_app;
    public TimeShift shift;

    public void Start()
    {
        settings_app = settings.instance;
    }
    public override void Fix()
    {
        settings_app.ResetTime();
    }

    public override void Invoke()
    {
        // TimeSpan normalises the parts, so 0 hours and 90 minutes gives 1:30.
        settings_app.offset = new TimeSpan(shift.hours, shift.minutes, shift.seconds);
    }
}
