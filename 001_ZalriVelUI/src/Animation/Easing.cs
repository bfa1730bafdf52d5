/*
 * Exponential smoothing scaled by frame delta, which snaps exactly to the target once within 0.001
 * of it.
 */
namespace ZalriVel.UI.Animation;

public static class Easing
{
    private const float SnapDistance = 0.001f;

    public static float Approach(float current, float target, float speed, float delta)
    {
        // Example: current 0, target 1, speed 16, delta 1/60 moves by 1 - e^-0.267, about 0.234.
        float next = current + (target - current) * (1f - MathF.Exp(-delta * speed));
        return MathF.Abs(next - target) < SnapDistance ? target : next;
    }
}
