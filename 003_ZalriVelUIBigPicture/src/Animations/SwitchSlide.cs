using ZalriVel.UI.Animation;

namespace ZalriVel.UI.BigPicture.Animations;

/// <summary>
/// Toggle handle reposition.
/// </summary>
public static class SwitchSlide
{
    private const float Speed = 18f;

    /// <summary>
    /// Updates the value.
    /// </summary>
    /// <param name="id">
    /// Unique identifier for the animation.
    /// </param>
    /// <param name="on">
    /// True if the switch is on, false otherwise.
    /// </param>
    /// <returns>
    /// Updated handle position.
    /// </returns>
    public static float Update(uint id, bool on)
    {
        // This uses the same store as RowGlow, so the ID must differ from any glowing item's.
        // CardWidget uses a separate "##knob" ID for this.
        return AnimationStore.Update(id, on ? 1f : 0f, SwitchSlide.Speed);
    }
}
