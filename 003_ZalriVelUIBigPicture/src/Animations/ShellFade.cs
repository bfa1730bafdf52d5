using ZalriVel.UI.Animation;

namespace ZalriVel.UI.BigPicture.Animations;

/// <summary>
/// Tool window crossfader.
/// </summary>
public sealed class ShellFade
{
    private const float Speed = 12f;

    /// <summary>
    /// Animated state of the fade window.
    /// </summary>
    private readonly AnimatedFloat _alpha = new(0f, ShellFade.Speed);

    /// <summary>
    /// Restarts the fade window.
    /// </summary>
    public void Restart()
    {
        // Snapping to 0 makes the next Update fade in again from invisible.
        this._alpha.Snap(0f);
    }

    /// <summary>
    /// Perform an update to the alpha using the internal state.
    /// </summary>
    /// <returns>
    /// Updated alpha value of the fade window.
    /// </returns>
    public float Update()
    {
        // The target is always 1, so this only fades in. Only Restart brings it back to 0.
        return this._alpha.Update(1f);
    }
}
