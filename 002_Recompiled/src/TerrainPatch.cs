using System;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

/// <summary>
/// Draw distance and the finer terrain options. RenderOptions.DrawDistance scales how far the main
/// view captures terrain cells and draws meshes; at 1.0 the game's own figures stand. The scale is
/// taken when the main viewport starts its frame, so other viewports and a frame in progress keep
/// one figure throughout, and it drops back to 1 while the terrain, its fog or that viewport are
/// being freed.
/// </summary>
public static class TerrainPatch
{
    /// <summary>
    /// The halfword that func_8005176C multiplies its view range by to get the capture radius
    /// (0x800F0000 - 0x121C, MediEvil_game.func_8005176C_Impl.cs).
    /// </summary>
    private const uint CaptureRange = 0x800E_EDE4;
    /// <summary>Ordering-table slots below which large polygons are split while BetterRendering is on.</summary>
    private const int SplitSlots = 128;
    /// <summary>Slots below this are dropped by the terrain renderers as too near.</summary>
    private const uint FirstDrawnSlot = 4;

    private static float _frameScale = 1f;
    private static uint _viewport;

    public static float DrawDistanceScale => RenderOptions.DrawDistance;

    /// <summary>Large near polygons are split below this slot; 0 splits none.</summary>
    public static int SubdivOtz => RenderOptions.BetterRendering ? SplitSlots : 0;

    /// <summary>
    /// With BetterRendering, a polygon in front of the camera whose slot falls below the first drawn
    /// one is drawn in that slot instead of dropped. Slot 0 (at or behind the eye) stays dropped.
    /// </summary>
    public static uint NearOtz(uint otz) =>
        RenderOptions.BetterRendering && otz > 0 && otz < FirstDrawnSlot ? FirstDrawnSlot : otz;

    /// <summary>A mesh is drawn up to its clip distance times the frame's scale.</summary>
    public static uint MeshClipDistance(ushort clip, IMemory m) => (uint)MathF.Round(clip * _frameScale);

    /// <summary>
    /// Runs the cell capture with its range scaled, then puts the game's range back. At scale 1 the
    /// original capture runs untouched.
    /// </summary>
    public static bool Capture(CpuContext c, IMemory m)
    {
        if (_frameScale <= 1f) return true;
        ushort range = m.ReadU16(CaptureRange);
        ushort scaled = (ushort)Math.Min(short.MaxValue, (int)MathF.Round((short)range * _frameScale));
        m.WriteU16(CaptureRange, scaled);
        try { MediEvil_game.func_8005176C_Impl(c, m); }
        finally { if (m.ReadU16(CaptureRange) == scaled) m.WriteU16(CaptureRange, range); }
        return false;
    }

    /// <summary>MRRenderViewport: the main viewport's frame takes the current draw distance, any other 1.</summary>
    public static void PrepareFrame(CpuContext c, IMemory m)
    {
        if (c.A0 != MediEvil.Game.MainViewportAddr) { _frameScale = 1f; return; }
        _viewport = c.A0;
        _frameScale = DrawDistanceScale;
    }

    public static void ReleaseViewport(CpuContext c, IMemory m)
    {
        if (c.A0 != _viewport) return;
        _viewport = 0;
        _frameScale = 1f;
    }

    public static void ReleaseTerrain(CpuContext c, IMemory m) => _frameScale = 1f;

    public static void ReleaseFog(CpuContext c, IMemory m) => _frameScale = 1f;
}
