/*
 * Eases one float toward a target each frame through Easing.Approach and ImGui's delta time; Snap
 * sets the value at once, skipping the easing.
 */
using Hexa.NET.ImGui;

namespace ZalriVel.UI.Animation;

public sealed class AnimatedFloat
{
    public AnimatedFloat(float value = 0, float speed = 16f) { Value = value; Speed = speed; }
    public float Value { get; private set; }
    public float Speed { get; set; }

    public float Update(float target)
    {
        Value = Easing.Approach(Value, target, Speed, ImGui.GetIO().DeltaTime);
        return Value;
    }

    public void Snap(float value) { Value = value; }
}
