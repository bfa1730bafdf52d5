/*
 * Eases a color toward whatever target each frame passes, running every RGBA channel through
 * Easing.Approach with ImGui's frame delta time and one shared speed.
 */
using System.Numerics;
using Hexa.NET.ImGui;

namespace ZalriVel.UI.Animation;

public sealed class AnimatedColor
{
    private bool _started;

    public AnimatedColor(float speed = 14f) { Speed = speed; }
    public Vector4 Value { get; private set; }
    public float Speed { get; set; }

    public Vector4 Update(Vector4 target)
    {
        // The first call jumps straight to the target, so the color never fades in from the
        // default transparent black.
        if (!_started) { _started = true; Value = target; return Value; }

        float dt = ImGui.GetIO().DeltaTime;
        Value = new Vector4(
            Easing.Approach(Value.X, target.X, Speed, dt),
            Easing.Approach(Value.Y, target.Y, Speed, dt),
            Easing.Approach(Value.Z, target.Z, Speed, dt),
            Easing.Approach(Value.W, target.W, Speed, dt));
        return Value;
    }
}
