using System;

public class TimeManager : MonoSingleton<TimeManager>
{
    // The device's current local time
    public DateTime GetRealTime
    {
        get { return DateTime.Now; }
    }
}
