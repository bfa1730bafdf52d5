// Stand-in for the console SDK's GPU library: moves pixels in the GPU stand-in's VRAM and counts what is drawn (rasterises nothing).
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace ZalriVel.Runtime.Sdk;

/// <summary>
/// The GPU library over <see cref="Runtime.Gpu"/>: image transfers really move 16-bit pixels in its
/// VRAM (and bump its version), the environments set its display and drawing areas, and the drawing
/// calls walk the ordering table or primitive in RAM and count the primitives.
/// </summary>
public static class LibGpu
{
    private static Gpu G => Runtime.Gpu;

    /// <summary>A RECT (short x, y, w, h) in memory.</summary>
    private static (int X, int Y, int W, int H) Rect(IMemory m, uint at) =>
        ((short)m.ReadU16(at), (short)m.ReadU16(at + 2), (short)m.ReadU16(at + 4), (short)m.ReadU16(at + 6));

    private static int Index(int x, int y) => (y & (Gpu.VramHeight - 1)) * Gpu.VramWidth + (x & (Gpu.VramWidth - 1));

    /// <summary>int ClearImage(RECT *rect, u_char r, u_char g, u_char b): fills the rectangle with the 15-bit colour; 0.</summary>
    public static void ClearImage(CpuContext c, IMemory m)
    {
        var (x, y, w, h) = Rect(m, c.A0);
        ushort colour = (ushort)((c.A1 & 0xFF) >> 3 | ((c.A2 & 0xFF) >> 3) << 5 | ((c.A3 & 0xFF) >> 3) << 10);
        for (int j = 0; j < h; j++)
            for (int i = 0; i < w; i++)
                G.Vram[Index(x + i, y + j)] = colour;
        G.Version++;
        c.V0 = 0;
    }

    /// <summary>int LoadImage(RECT *rect, u_long *p): copies the pixels at p into VRAM; 0.</summary>
    public static void LoadImage(CpuContext c, IMemory m)
    {
        var (x, y, w, h) = Rect(m, c.A0);
        uint p = c.A1;
        for (int j = 0; j < h; j++)
            for (int i = 0; i < w; i++, p += 2)
                G.Vram[Index(x + i, y + j)] = m.ReadU16(p);
        G.Version++;
        c.V0 = 0;
    }

    /// <summary>int StoreImage(RECT *rect, u_long *p): copies the VRAM pixels to p; 0.</summary>
    public static void StoreImage(CpuContext c, IMemory m)
    {
        var (x, y, w, h) = Rect(m, c.A0);
        uint p = c.A1;
        for (int j = 0; j < h; j++)
            for (int i = 0; i < w; i++, p += 2)
                m.WriteU16(p, G.Vram[Index(x + i, y + j)]);
        c.V0 = 0;
    }

    /// <summary>int MoveImage(RECT *rect, int x, int y): copies the rectangle to (x, y) in VRAM; 0.</summary>
    public static void MoveImage(CpuContext c, IMemory m)
    {
        var (x, y, w, h) = Rect(m, c.A0);
        int dx = (int)c.A1, dy = (int)c.A2;
        var copy = new ushort[Math.Max(0, w * h)];
        for (int j = 0; j < h; j++)
            for (int i = 0; i < w; i++)
                copy[j * w + i] = G.Vram[Index(x + i, y + j)];
        for (int j = 0; j < h; j++)
            for (int i = 0; i < w; i++)
                G.Vram[Index(dx + i, dy + j)] = copy[j * w + i];
        G.Version++;
        c.V0 = 0;
    }

    /// <summary>int DrawSync(int mode): nothing is ever queued: 0.</summary>
    public static void DrawSync(CpuContext c, IMemory m) => c.V0 = 0;

    /// <summary>void DrawOTag(u_long *p): walks the ordering table's packets (length in the top byte, next address below, 0xFFFFFF ends) and counts the primitives.</summary>
    public static void DrawOTag(CpuContext c, IMemory m)
    {
        uint p = c.A0 & 0x00FF_FFFF;
        for (int guard = 0; guard < 1 << 20; guard++)
        {
            uint tag = m.ReadU32(p);
            if (tag >> 24 != 0) G.PrimitivesThisFrame++;
            uint next = tag & 0x00FF_FFFF;
            if (next == 0x00FF_FFFF) break;
            p = next;
        }
    }

    /// <summary>void DrawPrim(void *p): draws one primitive.</summary>
    public static void DrawPrim(CpuContext c, IMemory m) => G.PrimitivesThisFrame++;

    /// <summary>
    /// DRAWENV *PutDrawEnv(DRAWENV *env): the clip rectangle becomes the drawing area; with isbg set
    /// (+24) it is cleared to r0, g0, b0 (+25..27). V0 = env.
    /// </summary>
    public static void PutDrawEnv(CpuContext c, IMemory m)
    {
        var (x, y, w, h) = Rect(m, c.A0);
        G.DrawArea = (x, y, w, h);
        if (m.ReadU8(c.A0 + 24) != 0)
        {
            uint env = c.A0;
            var saved = (c.A0, c.A1, c.A2, c.A3);
            (c.A1, c.A2, c.A3) = (m.ReadU8(env + 25), m.ReadU8(env + 26), m.ReadU8(env + 27));
            ClearImage(c, m);
            (c.A0, c.A1, c.A2, c.A3) = saved;
        }
        c.V0 = c.A0;
    }

    /// <summary>DISPENV *PutDispEnv(DISPENV *env): shows the frame drawn: the disp rectangle becomes the display area. V0 = env.</summary>
    public static void PutDispEnv(CpuContext c, IMemory m)
    {
        G.DisplayArea = Rect(m, c.A0);
        G.PrimitivesLastFrame = G.PrimitivesThisFrame;
        G.PrimitivesThisFrame = 0;
        c.V0 = c.A0;
    }
}
