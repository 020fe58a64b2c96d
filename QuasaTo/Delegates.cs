using System;

namespace QuasaTo
{
    /// <summary>Clock tick of a timing mode: the state and the time to show.</summary>
    public delegate void TimerDelegate(ModeEnum mode, TimeSpan time);

    /// <summary>The mode's tables changed and the screen should be redrawn.</summary>
    public delegate void ViewRefleshDelegate(ModeEnum mode);

    /// <summary>Start signal: -1 hides it, 10 shows it, 5 to 0 set the lamps.</summary>
    public delegate void SignalRefleshDelegate(int mode);

    /// <summary>A free-run lap was counted for the car in the bean.</summary>
    public delegate void AddFreeLapDelegate(FreeTableBean bean);

    /// <summary>The free-run laps of a tag were cleared.</summary>
    public delegate void RemoveFreeLapDelegate(string tagid);
}
