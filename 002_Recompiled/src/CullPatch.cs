/*
 * Derives widescreen culling values for a 512-wide stage from the display's wide and source
 * aspects: a widening ratio, an x bias of half the extra width, and a cull mask. Refresh
 * recomputes the cached bias and mask only when either aspect changes, and CullMaskX, CullEdgeFor
 * and CullBias call it first.
 */
using System;

using ZalriVel.Runtime;
using ZalriVel.Runtime.Hle;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

// Medievil-specific patches.
public static partial class CullPatch {
    private const uint RenderPolyPtr = 0x800EEDD0;
    private const uint RenderPtrBase = 0x80310000;
    private const int StageWidth = 512;
    private static int _bias;    // x bias, half of the widening
    private static uint _maskX;  // cull mask (next pow2 covering the widened stage)
    private const uint VpDispW = 0x1F800098;

    private static int Widened => (int)MathF.Ceiling(StageWidth * Ratio);

    // Ratio == 1 while no wide aspect is set.
    private static float Ratio {
        get {
            float w = Display.WideAspect;
            if (w <= 0f) return 1f;
            float s = Display.SourceAspect > 0f ? Display.SourceAspect : 4f / 3f;
            return w / s;
        }
    }

    private static void Refresh() {
        float w = Display.WideAspect;
        float s = Display.SourceAspect;
        if (w == _cachedWide && s == _cachedSource) return;
        _cachedWide = w;
        _cachedSource = s;

        int widened = Widened;
        _bias = (widened - StageWidth) / 2;
        // smallest power of two covering the widened stage
        uint npow2 = StageWidth;
        while (npow2 < (uint)widened) npow2 <<= 1;
        // With 16:9 over 4:3, widened is 683, bias is 85, npow2 grows to 1024 and the mask is
        // 0xFC00.
        _maskX = ~(npow2 - 1) & 0xFFFF;
    }

    public static uint CullMaskX { get { Refresh(); return _maskX; } }

    private static int CullEdgeFor(int dispW) {
        Refresh();
        // This is half the extra width per side, so a 320 display width at ratio 4/3 gives 53.
        return (int)MathF.Round(dispW * (Ratio - 1f) * 0.5f);
    }

    private static int CullEdgeX(PSMemory mem) => CullEdgeFor(mem.ReadU16(VpDispW));

    public static uint CullBias(uint packed) {
        Refresh();
        // The low half is read as signed x, and the sum wraps to 16 bits while the high half is
        // kept.
        int x = (short)packed + _bias;
        return (packed & 0xFFFF0000u) | (uint)(x & 0xFFFF);
    }
}
