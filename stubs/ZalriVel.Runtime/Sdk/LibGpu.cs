// Stand-in for the console SDK's GPU library: moves pixels in the GPU stand-in's VRAM, counts what is drawn and reports the textures it uses (rasterises nothing).
using ZalriVel.Runtime.Assets.Textures;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace ZalriVel.Runtime.Sdk;

/// <summary>
/// The GPU library over <see cref="Runtime.Gpu"/>: image transfers really move 16-bit pixels in its
/// VRAM (and bump its version), the environments set its display and drawing areas, and the drawing
/// calls walk the ordering table or primitive in RAM, count the primitives and, while textures are
/// collected, hand each textured primitive's texture to <see cref="TextureRegistry"/>.
/// </summary>
public static class LibGpu
{
    private static Gpu G => Runtime.Gpu;

    /// <summary>The texture page word last set (by a draw-mode command or a textured polygon): rectangles carry none of their own.</summary>
    private static uint _texPage;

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

    /// <summary>void DrawOTag(u_long *p): walks the ordering table's packets (length in the top byte, next address below, 0xFFFFFF ends), counts the primitives and reports their textures.</summary>
    public static void DrawOTag(CpuContext c, IMemory m)
    {
        uint p = c.A0 & 0x00FF_FFFF;
        bool see = TextureRegistry.Collecting;
        for (int guard = 0; guard < 1 << 20; guard++)
        {
            uint tag = m.ReadU32(p);
            if (tag >> 24 != 0) G.PrimitivesThisFrame++;
            if (see) SeeTextures(m, p + 4, tag >> 24);
            uint next = tag & 0x00FF_FFFF;
            if (next == 0x00FF_FFFF) break;
            p = next;
        }
    }

    /// <summary>void DrawPrim(void *p): draws one primitive (its packet: length in the tag's top byte) and reports its texture.</summary>
    public static void DrawPrim(CpuContext c, IMemory m)
    {
        G.PrimitivesThisFrame++;
        if (TextureRegistry.Collecting) SeeTextures(m, (c.A0 & 0x00FF_FFFF) + 4, m.ReadU32(c.A0) >> 24);
    }

    /// <summary>
    /// Walks the GP0 commands in a packet of <paramref name="words"/> words at <paramref name="p"/>: each
    /// textured polygon (0x20-0x3F with bit 2; clut in its first UV word, texture page in its second) or
    /// rectangle (0x60-0x7F with bit 2; the page last set) reports the UV rectangle it covers, at its page's
    /// colour depth and with its palette, to <see cref="TextureRegistry.See"/>; a draw mode (0xE1) sets the page.
    /// </summary>
    private static void SeeTextures(IMemory m, uint p, uint words)
    {
        for (uint at = 0; at < words;)
        {
            uint Word(uint i) => m.ReadU32(p + (at + i) * 4);
            uint cmd = Word(0) >> 24, shaded = cmd >> 4 & 1, len = 1;
            bool textured = (cmd & 4) != 0;
            int u0 = 255, v0 = 255, u1 = 0, v1 = 0;
            switch (cmd >> 5)
            {
                case 1: // polygon: a word per vertex, one more each when textured, one more colour per vertex after the first when shaded
                    uint verts = (cmd & 8) != 0 ? 4u : 3u, stride = 1 + (textured ? 1u : 0) + shaded;
                    len = 1 + verts * stride - shaded;
                    if (!textured) break;
                    for (uint i = 0; i < verts; i++)
                    {
                        uint uv = Word(2 + i * stride);
                        (u0, v0, u1, v1) = (Math.Min(u0, (int)(uv & 0xFF)), Math.Min(v0, (int)(uv >> 8 & 0xFF)),
                            Math.Max(u1, (int)(uv & 0xFF)), Math.Max(v1, (int)(uv >> 8 & 0xFF)));
                    }
                    _texPage = Word(2 + stride) >> 16;
                    break;
                case 2: // line, or a poly-line ended by a 0x5xxx5xxx word
                    len = 3 + shaded;
                    if ((cmd & 8) != 0)
                        for (len = 3; at + len < words && (Word(len - 1) & 0xF000_F000) != 0x5000_5000; len++) { }
                    break;
                case 3: // rectangle: its size in a word of its own, or 1, 8 or 16 square
                    int size = (int)(cmd >> 3 & 3);
                    len = 2 + (textured ? 1u : 0) + (size == 0 ? 1u : 0);
                    if (!textured) break;
                    uint uvw = Word(2), wh = size == 0 ? Word(3) : 0;
                    (u0, v0) = ((int)(uvw & 0xFF), (int)(uvw >> 8 & 0xFF));
                    int w = size == 0 ? (int)(wh & 0xFFFF) : size == 1 ? 1 : size == 2 ? 8 : 16, h = size == 0 ? (int)(wh >> 16) : w;
                    (u1, v1) = (Math.Min(u0 + w, 256) - 1, Math.Min(v0 + h, 256) - 1);
                    break;
                case 4: len = 4; break; // VRAM copy
                case 5: len = 3 + ((Word(2) & 0xFFFF) * (Word(2) >> 16) + 1) / 2; break; // CPU-to-VRAM upload and its pixels
                case 6: len = 3; break; // VRAM-to-CPU
                case 7 when cmd == 0xE1: _texPage = Word(0) & 0xFFFF; break;
                case 0 when cmd == 0x02: len = 3; break; // fill
            }
            if (textured && cmd >> 5 is 1 or 3)
            {
                uint clut = Word(2) >> 16, bits = _texPage >> 7 & 3;
                TextureRegistry.See(G.Vram, (int)(_texPage & 15) * 64, (int)(_texPage >> 4 & 1) * 256, bits == 0 ? 4 : bits == 1 ? 8 : 16,
                    (int)(clut & 63) * 16, (int)(clut >> 6 & 511), u0, v0, u1 - u0 + 1, v1 - v0 + 1);
            }
            at += len;
        }
    }

    /// <summary>
    /// DRAWENV *PutDrawEnv(DRAWENV *env): the clip rectangle becomes the drawing area and tpage (+20) the
    /// texture page; with isbg set (+24) it is cleared to r0, g0, b0 (+25..27). V0 = env.
    /// </summary>
    public static void PutDrawEnv(CpuContext c, IMemory m)
    {
        var (x, y, w, h) = Rect(m, c.A0);
        G.DrawArea = (x, y, w, h);
        _texPage = m.ReadU16(c.A0 + 20);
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
