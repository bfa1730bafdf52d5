using System.Numerics;
using ZalriVel.UI.Animation;

namespace ZalriVel.UI.BigPicture.Animations;

/// <summary>
/// Per-frame animator for the tab rail's selection bar.
/// </summary>
public sealed class RailHighlight
{
    private const float Speed = 20f;

    /// <summary>
    /// Target value when unset.
    /// </summary>
    private const float Unset = -1f;

    /// <summary>
    /// Animated state of the true vertical position.
    /// </summary>
    private readonly AnimatedFloat _top = new(Unset, RailHighlight.Speed);

    /// <summary>
    /// Animated state of the highlight fill.
    /// </summary>
    private readonly AnimatedColor _fill = new(14f);

    /// <summary>
    /// Updates the vertical position.
    /// </summary>
    /// <param name="target">
    /// Target to animate towards.
    /// </param>
    /// <returns>
    /// Updated value of the vertical position.
    /// </returns>
    public float Top(float target)
    {
        // Capturing the true position on start-up so the selection isn't seen coming
        // down from the top of the rail.
        if (this._top.Value < 0f)
        {
            // Any value below zero counts as unset and snaps. A negative target therefore snaps on
            // every call instead of animating.
            this._top.Snap(target);
        }

        // Rounded so the bar lands on whole pixels.
        return MathF.Round(this._top.Update(target));
    }

    /// <summary>
    /// Updates the color fill.
    /// </summary>
    /// <param name="target">
    /// Target to animate towards.
    /// </param>
    /// <returns>
    /// Updated value of the color fill.
    /// </returns>
    public Vector4 Fill(Vector4 target)
    {
        // The fill animates at speed 14, slower than the position.
        return this._fill.Update(target);
    }
}
