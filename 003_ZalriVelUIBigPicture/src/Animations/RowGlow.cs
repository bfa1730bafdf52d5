using ZalriVel.UI.Animation;

namespace ZalriVel.UI.BigPicture.Animations;

/// <summary>
/// Glow behind focused and hovered rows.
/// </summary>
public static class RowGlow
{
    private const float Speed = 22f;

    /// <summary>
    /// Amount that hovered rows glow.
    /// </summary>
    private const float Hovered = 0.7f;

    /// <summary>
    /// Updates the value based on whether the item is focused or not.
    /// </summary>
    /// <param name="id">
    /// Unique identifier for the animation.
    /// </param>
    /// <param name="focused">
    /// True if the row is focused, false otherwise.
    /// </param>
    /// <param name="hovered">
    /// True if the row is hovered, false otherwise.
    /// </param>
    /// <returns>
    /// Updated row glow intensity.
    /// </returns>
    public static float Update(uint id, bool focused, bool hovered)
    {
        // Focus wins over hover. A focused row aims for 1, a hovered one for 0.7, and otherwise 0.
        // State is keyed by ID, so items sharing an ID share one glow.
        return AnimationStore.Update(id, focused ? 1f : hovered ? RowGlow.Hovered : 0f, RowGlow.Speed);
    }
}
