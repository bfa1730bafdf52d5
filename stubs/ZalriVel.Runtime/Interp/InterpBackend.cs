// Stand-in for the host runtime's frame interpolation backend: times game frames against shown frames, blends nothing.
using System.Diagnostics;

namespace ZalriVel.Runtime.Interp;

/// <summary>
/// Follows the game's frames (a game frame is published when the game flips its display buffer on
/// the GPU) against the frames the window shows, and records for each shown frame the weight a
/// blend between the two newest game frames would give it.
/// </summary>
public sealed class InterpBackend
{
    /// <summary>Past this many game intervals without a new frame, the last one is held rather than blended.</summary>
    private const double StallIntervals = 4;

    private readonly RateWindow _published = new();
    private readonly RateWindow _interpolated = new();
    private readonly RateWindow _presented = new();
    private (int X, int Y, int Width, int Height)? _display;
    private long _latest;
    private long _previous;
    private long _latestVblank;
    private int _frames;

    public InterpStats Stats { get; } = new();

    /// <summary>Asks the renderer to draw the shown frame's weight as a bar over the game image.</summary>
    public bool Marker { get; set; }

    /// <summary>Game frames published in the last second.</summary>
    public double SourceRate { get; private set; }

    /// <summary>Vertical blanks between the newest game frame and the frame last shown.</summary>
    public double Delay { get; private set; }

    /// <summary>The time each shown frame is paced to, in milliseconds; 0 while the refresh rate is unknown.</summary>
    public double PaceMs => Interp.EffectiveTarget > 0 ? 1000.0 / Interp.EffectiveTarget : 0;

    internal void Record(double delta)
    {
        long now = Stopwatch.GetTimestamp();
        Gpu gpu = Runtime.Gpu;
        if (_display != gpu.DisplayArea)
        {
            bool first = _display is null;
            _display = gpu.DisplayArea;
            if (!first) Publish(now, gpu.PrimitivesLastFrame);
        }

        Stats.FrameMs.Push((float)(delta * 1000));
        float weight = 1f;
        if (_frames < 2)
        {
            Stats.LastSkip = InterpSkip.NoPair;
        }
        else
        {
            double interval = _latest - _previous;
            double elapsed = now - _latest;
            if (elapsed > interval * StallIntervals)
            {
                Stats.LastSkip = InterpSkip.Stalled;
            }
            else
            {
                Stats.LastSkip = InterpSkip.None;
                weight = (float)Math.Clamp(elapsed / interval, 0, 1);
            }
        }
        Stats.SkipReasons[(int)Stats.LastSkip]++;
        if (weight is > 0f and < 1f) _interpolated.Add(now);
        else Stats.Endpoints++;
        Stats.FrameWeight.Push(weight);

        Delay = _frames == 0 ? 0 : (double)(now - _latest) / Stopwatch.Frequency * Interrupts.FrameRate;
        Stats.PairDelay.Push((float)Delay);

        _presented.Add(now);
        SourceRate = _published.Count(now);
        Stats.PublishedRate.Push((float)SourceRate);
        Stats.InterpolatedRate.Push(_interpolated.Count(now));
        Stats.PresentRate.Push(_presented.Count(now));
    }

    private void Publish(long now, int tris)
    {
        Stats.Published++;
        if (tris == 0) Stats.PublishedEmpty++;
        Stats.LastTris = tris;
        long vblank = Interrupts.VBlanks;
        if (_frames > 0) Stats.PairVblanks.Push(vblank - _latestVblank);
        _latestVblank = vblank;
        _previous = _latest;
        _latest = now;
        if (_frames < 2) _frames++;
        _published.Add(now);
    }

    /// <summary>Timestamps of the last second's events.</summary>
    private sealed class RateWindow
    {
        private readonly Queue<long> _times = new();

        public void Add(long time) => _times.Enqueue(time);

        public int Count(long now)
        {
            while (_times.Count > 0 && now - _times.Peek() > Stopwatch.Frequency) _times.Dequeue();
            return _times.Count;
        }
    }
}
