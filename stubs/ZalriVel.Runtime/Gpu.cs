// Stand-in for the console's GPU: keeps VRAM and what was drawn, rasterises nothing.
namespace ZalriVel.Runtime;

/// <summary>The GPU's state as the SDK stand-in leaves it: 1 MB of VRAM (1024x512 16-bit pixels), the display area and the drawing counts.</summary>
public sealed class Gpu
{
    public const int VramWidth = 1024;
    public const int VramHeight = 512;

    /// <summary>VRAM, row by row, 15-bit pixels with the mask bit on top.</summary>
    public readonly ushort[] Vram = new ushort[VramWidth * VramHeight];

    /// <summary>The part of VRAM shown on screen (set by PutDispEnv).</summary>
    public (int X, int Y, int Width, int Height) DisplayArea { get; set; } = (0, 0, 320, 240);

    /// <summary>The drawing area (set by PutDrawEnv).</summary>
    public (int X, int Y, int Width, int Height) DrawArea { get; set; } = (0, 0, 320, 240);

    /// <summary>Primitives handed over in the last completed frame, and in the one being drawn.</summary>
    public int PrimitivesLastFrame { get; set; }
    public int PrimitivesThisFrame { get; set; }

    /// <summary>Changes whenever VRAM is written, so a viewer knows to upload it again.</summary>
    public long Version { get; set; }
}

public static partial class Runtime
{
    public static Gpu Gpu { get; } = new();
}
