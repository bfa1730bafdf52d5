using System;
using System.Collections.Generic;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Hle;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

/// <summary>
/// Hands the widescreen options to the display, and stretches the full-screen fade quad that
/// func_8004F2B0 writes so it covers the widened picture too.
/// </summary>
public static class WidescreenPatch
{
    private const uint DynamicPolyPtr = 0x1F80_0010u;
    /// <summary>
    /// func_8004F2B0 writes a 24-byte quad and a 32-byte record and moves the buffer pointer on by
    /// 56, only when the buffer has room.
    /// </summary>
    private const uint FadeRecordBytes = 56;
    /// <summary>The quad's corners (0,0), (w,0), (0,h), (w,h) are at +8, +12, +16 and +20.</summary>
    private const uint FirstCorner = 8, CornerStride = 4, RightX = 12;
    private static readonly Stack<uint> _renders = [];

    public static void Register()
    {
        Apply();
        WidescreenOptions.Aspect.Changed += _ => Apply();
        WidescreenOptions.OriginalAspect.Changed += _ => Apply();
    }

    /// <summary>The original aspect turns widening off; otherwise the chosen aspect applies.</summary>
    private static void Apply() =>
        Display.WideAspect = WidescreenOptions.OriginalAspect ? 0f : WidescreenOptions.Aspect;

    public static void BeginScreenFadeRender(CpuContext c, IMemory m) => _renders.Push(m.ReadU32(DynamicPolyPtr));

    public static void EndScreenFadeRender(CpuContext c, IMemory m)
    {
        if (_renders.Count == 0) return;
        uint start = _renders.Pop();
        if (m.ReadU32(DynamicPolyPtr) != start + FadeRecordBytes) return;
        int width = (short)m.ReadU16(start + RightX);
        int margin = Display.WideMargin(width);
        if (margin <= 0 || width <= 0) return;
        // Maps 0..w onto -margin..w+margin, as FadeWidenPatch does for the other fades.
        float scale = (width + margin * 2) / (float)width;
        for (uint corner = 0; corner < 4; corner++)
        {
            uint at = start + FirstCorner + corner * CornerStride;
            int x = (int)MathF.Round((short)m.ReadU16(at) * scale) - margin;
            m.WriteU16(at, (ushort)x);
        }
    }
}
