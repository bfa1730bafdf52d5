// Stand-in for the console SDK's timing library: VSync waits for the vertical blanks of Interrupts.
using System.Diagnostics;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace ZalriVel.Runtime.Sdk;

public static class LibEtc
{
    /// <summary>Horizontal lines per second of the video timing (NTSC).</summary>
    private const double HSyncRate = 15734.0;

    private static long _lastCount, _lastTime = Stopwatch.GetTimestamp();

    /// <summary>
    /// int VSync(int mode): negative: V0 = vertical blanks since start; 1: V0 = horizontal lines since
    /// the last call, at once; 0: waits until a vertical blank has come since the last call; n &gt; 1:
    /// until n have. Waiting calls return the horizontal lines since the last call.
    /// </summary>
    public static void VSync(CpuContext c, IMemory m)
    {
        int mode = (int)c.A0;
        if (mode < 0)
        {
            c.V0 = (uint)Interrupts.VBlanks;
            return;
        }
        if (mode != 1)
        {
            long target = _lastCount + Math.Max(mode, 1);
            while (Interrupts.VBlanks < target)
            {
                Runtime.Quit.Token.ThrowIfCancellationRequested();
                Interrupts.WaitVBlank(c, m);
            }
        }
        long now = Stopwatch.GetTimestamp();
        uint lines = (uint)Math.Min(0xFFFF, (now - _lastTime) * HSyncRate / Stopwatch.Frequency);
        if (mode != 1)
        {
            _lastCount = Interrupts.VBlanks;
            _lastTime = now;
        }
        c.V0 = lines;
    }
}
