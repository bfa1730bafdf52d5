using ZalriVel.Runtime;
using ZalriVel.Runtime.Hle;
using ZalriVel.Runtime.Host;

namespace ZalriVel.UI;

/// <summary>
/// A part of the GPU's VRAM as an RGBA texture the panels draw: decoded and uploaded again only
/// when VRAM or the part asked for changes.
/// </summary>
public sealed class VramTexture
{
    /// <summary>How VRAM's 16-bit words are read: as 15-bit colours, or as 4- or 8-bit indices into a colour table.</summary>
    public enum Depth { Indexed4, Indexed8, Direct15 }

    private byte[] _rgba = [];
    private long _version = -1;
    private (int X, int Y, int W, int H, Depth Depth, int ClutX, int ClutY, bool Transparent) _shown;

    /// <summary>The GL texture, or 0 before the first upload.</summary>
    public uint Texture { get; private set; }
    public int Width => _shown.W;
    public int Height => _shown.H;

    /// <summary>The VRAM rectangle at (<paramref name="x"/>, <paramref name="y"/>) in 16-bit words, shown as 15-bit colour.</summary>
    public uint Update(Gpu gpu, int x, int y, int w, int h) => Update(gpu, x, y, w, h, Depth.Direct15, 0, 0, false);

    /// <summary>
    /// <paramref name="w"/> x <paramref name="h"/> texels starting at word (<paramref name="x"/>,
    /// <paramref name="y"/>), read at <paramref name="depth"/> with the colour table at
    /// (<paramref name="clutX"/>, <paramref name="clutY"/>). With <paramref name="transparent"/>, the
    /// colour 0x0000 is see-through, as the GPU draws it.
    /// </summary>
    public uint Update(Gpu gpu, int x, int y, int w, int h, Depth depth, int clutX, int clutY, bool transparent)
    {
        var wanted = (x, y, w, h, depth, clutX, clutY, transparent);
        if (w <= 0 || h <= 0)
        {
            return Texture;
        }
        if (Texture != 0 && _version == gpu.Version && _shown == wanted)
        {
            return Texture;
        }

        if (_rgba.Length != w * h * 4)
        {
            _rgba = new byte[w * h * 4];
        }
        Decode(gpu.Vram, x, y, w, h, depth, clutX, clutY, transparent, _rgba);

        // A new texture each time; the one it replaces goes once the GL context can delete it.
        uint texture = HostWindow.UploadTexture(_rgba, w, h);
        if (Texture != 0)
        {
            GpuGlAccess.Gl?.DeleteTexture(Texture);
        }
        Texture = texture;
        _version = gpu.Version;
        _shown = wanted;
        return Texture;
    }

    /// <summary>Decodes texels into <paramref name="rgba"/>, four bytes a texel; coordinates wrap at VRAM's edges.</summary>
    public static void Decode(ushort[] vram, int x, int y, int w, int h, Depth depth, int clutX, int clutY, bool transparent, byte[] rgba)
    {
        int o = 0;
        for (int row = 0; row < h; row++)
        {
            int line = ((y + row) & (Gpu.VramHeight - 1)) * Gpu.VramWidth;
            for (int col = 0; col < w; col++, o += 4)
            {
                ushort pixel = depth switch
                {
                    // Four texels a word, lowest nibble first; two a word for 8-bit.
                    Depth.Indexed4 => Clut(vram, clutX, clutY, (vram[line + ((x + col / 4) & (Gpu.VramWidth - 1))] >> (col % 4 * 4)) & 0xF),
                    Depth.Indexed8 => Clut(vram, clutX, clutY, (vram[line + ((x + col / 2) & (Gpu.VramWidth - 1))] >> (col % 2 * 8)) & 0xFF),
                    _ => vram[line + ((x + col) & (Gpu.VramWidth - 1))],
                };
                Rgba(pixel, transparent, rgba, o);
            }
        }
    }

    private static ushort Clut(ushort[] vram, int clutX, int clutY, int index)
        => vram[(clutY & (Gpu.VramHeight - 1)) * Gpu.VramWidth + ((clutX + index) & (Gpu.VramWidth - 1))];

    /// <summary>One 15-bit colour (red in the low bits) as RGBA, each 5-bit channel spread to 8 bits.</summary>
    public static void Rgba(ushort pixel, bool transparent, byte[] rgba, int offset)
    {
        int r = pixel & 0x1F, g = (pixel >> 5) & 0x1F, b = (pixel >> 10) & 0x1F;
        rgba[offset] = (byte)(r << 3 | r >> 2);
        rgba[offset + 1] = (byte)(g << 3 | g >> 2);
        rgba[offset + 2] = (byte)(b << 3 | b >> 2);
        rgba[offset + 3] = (byte)(transparent && pixel == 0 ? 0 : 255);
    }
}
