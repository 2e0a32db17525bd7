/*
 * Maps progress reported by nested steps onto slices of one overall range and passes it to an
 * IProgressInfoChanged sink. A child built from a parent converts its Start and End through the
 * parent's mapping, so each level narrows the range. Cancel answers are latched in flags that stay
 * set. FilteredProgressInfo is a separate sink that drops reports arriving too close together.
 */
using System;
using TorbeVik.Voice.Base.Audio;

namespace TorbeVik.Voice.Base.Binder
{
/// <summary>
/// Experimentální třída, která pomáhá pracovat s ProgressInfoChanged způsobem deeper call stack v rámci volajícího (s nutností prvotní určení jak proporčně se rozdělí progress - použito pro hlubší kód se stejným rozdělením nebo některý hlubší kód s progressem nelze volat / atd...)
/// </summary>
public class ProgressInfo
{
    protected double Start;
    protected IProgressInfoChanged NotifyProgress;
    protected double End = 100;
    protected double CurrentScale = 100;
    protected bool Cancelled;
    public bool WasCancelled { get { return Cancelled; } }

    public ProgressInfo(IProgressInfoChanged NotifyProgress)
    {
        this.NotifyProgress = NotifyProgress;
    }

    /// <summary>
    /// Start and End are given on the parent's scale and stored as overall values. Example: with a
    /// parent at 0..100 and scale 100, child(parent, 50, 100) covers 50..100.
    /// </summary>
    public ProgressInfo(ProgressInfo Original, double Start, double End)
        : this(Original.NotifyProgress)
    {
        this.Start = Original.Value(Start);
        this.End = Original.Value(End);
    }

    public void SetScale(double CurrentScale)
    {
        this.CurrentScale = CurrentScale;
    }

    public void Progress(int Progress, string Message)
    {
        // int.MaxValue means finished and is replaced by CurrentScale, so the report lands exactly
        // on End. The cast truncates, so 62.5 is sent as 62.
        if (NotifyProgress != null)
            NotifyProgress.ProgressInfoChanged((int)Value((Progress == int.MaxValue) ? CurrentScale : Progress), Message);
    }

    public void Progress(int Progress, string Message, bool LastCancellable, out bool Cancel)
    {
        if (NotifyProgress != null)
            NotifyProgress.ProgressInfoChanged((int)Value((Progress == int.MaxValue) ? CurrentScale : Progress), Message, LastCancellable, out Cancel);
        else
            Cancel = false;
        if (Cancel) Cancelled = true;
    }

    /// <summary>
    /// Clamps to 0..CurrentScale, then maps linearly onto Start..End. Example: with Start 50, End
    /// 100 and scale 200, Progress 40 gives 40/200*50+50 = 60, while 300 is clamped to 200 and
    /// gives 100.
    /// </summary>
    protected double Value(double Progress)
    {
        if (Progress < 0) Progress = 0;
        if (Progress > CurrentScale) Progress = CurrentScale;
        return (Progress / CurrentScale) * (End - Start) + Start;
    }

    /// <summary>
    /// Once the delegate asks to cancel, later four-argument calls keep returning Cancel true. A
    /// null delegate never cancels.
    /// </summary>
    protected class NotifyWrapper : IProgressInfoChanged
    {
        protected ProgressInfoChanged NotifyDelegate;
        public NotifyWrapper(ProgressInfoChanged NotifyDelegate)
        {
            this.NotifyDelegate = NotifyDelegate;
        }
        bool Cancelled = false;
        public void ProgressInfoChanged(int Percent, string Message, bool LastCancellable, out bool Cancel)
        {
            if (NotifyDelegate != null)
                NotifyDelegate(Percent, Message, LastCancellable, out Cancel);
            else
                Cancel = false;
            if (Cancel) Cancelled = true;
            Cancel = Cancel || Cancelled;
        }
        public void ProgressInfoChanged(int Percent, string Message)
        {
            bool Cancel = false;
            if (NotifyDelegate != null)
                NotifyDelegate(Percent, Message, false, out Cancel);
            if (Cancel) Cancelled = true;
        }
    }
}

/// <summary>
/// Forwards a report only if MinInterval milliseconds (200 by default) have passed since the last
/// forwarded one. The first report always passes because LastCalled starts at DateTime.MinValue.
/// </summary>
public class FilteredProgressInfo : IProgressInfoChanged
{
    protected ProgressInfoChanged NotifyDelegate;
    protected String LastMessage;
    protected int MinInterval = 200;
    protected DateTime LastCalled = DateTime.MinValue;
    bool Cancelled = false;
    public FilteredProgressInfo(ProgressInfoChanged NotifyDelegate)
    {
        this.NotifyDelegate = NotifyDelegate;
    }
    public FilteredProgressInfo(ProgressInfoChanged NotifyDelegate, int MinInterval)
        : this(NotifyDelegate)
    {
        this.MinInterval = MinInterval;
    }
    public void ProgressInfoChanged(int Percent, string Message, bool LastCancellable, out bool Cancel)
    {
        Cancel = false;
        // A non-null message waits until some report is forwarded. Example: a report is forwarded
        // at 0 ms, text A at 100 ms is skipped, and a null-message call at 250 ms delivers A.
        if (Message != null) LastMessage = Message;
        if (NotifyDelegate != null)
        {
            // Reports marked LastCancellable bypass the time filter, so the delegate always gets
            // to answer them.
            if (LastCancellable || LastCalled == DateTime.MinValue || (DateTime.Now - LastCalled).TotalMilliseconds >= MinInterval)
            {
                NotifyDelegate(Percent, LastMessage, LastCancellable, out Cancel);
                LastCalled = DateTime.Now;
                LastMessage = null;
                if (Cancel) Cancelled = true;
            }
        }
        Cancel = Cancel || Cancelled;
    }
    public void ProgressInfoChanged(int Percent, string Message)
    {
        if (Message != null) LastMessage = Message;
        if (NotifyDelegate != null)
        {
            if (LastCalled == DateTime.MinValue || (DateTime.Now - LastCalled).TotalMilliseconds >= MinInterval)
            {
                bool Cancel;
                NotifyDelegate(Percent, LastMessage, false, out Cancel);
                LastCalled = DateTime.Now;
                LastMessage = null;
                if (Cancel) Cancelled = true;
            }
        }
    }
}
}
