// Stand-in for the host runtime's display settings: the aspect the picture is widened to.
namespace ZalriVel.Runtime.Hle;

/// <summary>
/// The aspect the game's picture is shown at. The game's own widescreen options set
/// <see cref="WideAspect"/> (0 keeps the original picture); the patches widen what they draw and
/// cull by the ratio of the two aspects.
/// </summary>
public static class Display
{
    /// <summary>The width-to-height ratio the picture is widened to, or 0 for none.</summary>
    public static float WideAspect { get; set; }

    /// <summary>The ratio the game draws for: a 4:3 television picture.</summary>
    public static float SourceAspect { get; set; } = 4f / 3f;

    /// <summary>
    /// The extra columns on each side of a <paramref name="width"/>-pixel line once it is widened:
    /// 512 at 16:9 over 4:3 gives 85. Zero while no wide aspect is set.
    /// </summary>
    public static int WideMargin(int width)
    {
        if (WideAspect <= 0f || SourceAspect <= 0f) return 0;
        return (int)MathF.Round(width * (WideAspect / SourceAspect - 1f) * 0.5f);
    }
}
