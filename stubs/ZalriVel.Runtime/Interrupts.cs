// Stand-in for the host runtime's interrupt pacing.
using System.Diagnostics;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Events;
using ZalriVel.Runtime.Memory;

namespace ZalriVel.Runtime;

/// <summary>
/// Polled by the recompiled code in its loops. About 60 times a second it counts a vertical blank,
/// raises <see cref="VSyncEvent"/> and runs the interrupt callbacks that the BIOS and SDK stand-ins
/// keep, with the CPU registers saved around them.
/// </summary>
public static class Interrupts
{
    public const double FrameRate = 60.0;
    private static readonly long TicksPerFrame = (long)(Stopwatch.Frequency / FrameRate);
    private static long _next = Stopwatch.GetTimestamp() + TicksPerFrame;
    private static readonly CpuContext Saved = new();
    private static bool _inside;

    /// <summary>Vertical blanks counted since start.</summary>
    public static long VBlanks { get; private set; }

    /// <summary>The callbacks run at each vertical blank (the SDK's VSync callback, the BIOS's event handlers).</summary>
    public static List<Action<CpuContext, IMemory>> VBlankCallbacks { get; } = new();

    public static void Poll(CpuContext c, IMemory m)
    {
        if (_inside || Stopwatch.GetTimestamp() < _next) return;
        _next = Math.Max(_next + TicksPerFrame, Stopwatch.GetTimestamp() - TicksPerFrame);
        VBlank(c, m);
    }

    /// <summary>Runs one vertical blank now: counts it, raises the event, then runs the callbacks.</summary>
    public static void VBlank(CpuContext c, IMemory m)
    {
        _inside = true;
        try
        {
            VBlanks++;
            Event.Raise(new VSyncEvent());
            if (VBlankCallbacks.Count == 0) return;
            Saved.CopyFrom(c);
            foreach (var cb in VBlankCallbacks.ToArray())
            {
                cb(c, m);
                c.CopyFrom(Saved);
            }
        }
        finally
        {
            _inside = false;
        }
    }

    /// <summary>Waits until the next vertical blank is due, then runs it.</summary>
    public static void WaitVBlank(CpuContext c, IMemory m)
    {
        long wait = _next - Stopwatch.GetTimestamp();
        if (wait > 0) Thread.Sleep(TimeSpan.FromSeconds((double)wait / Stopwatch.Frequency));
        _next = Stopwatch.GetTimestamp() + TicksPerFrame;
        VBlank(c, m);
    }
}
