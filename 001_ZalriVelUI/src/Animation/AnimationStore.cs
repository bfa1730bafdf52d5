/*
 * Keeps eased floats keyed by id in one static dictionary; an id seen for the first time starts
 * from 0 and eases toward its target.
 */
using Hexa.NET.ImGui;

namespace ZalriVel.UI.Animation;

public static class AnimationStore
{
    private static readonly Dictionary<uint, float> _values = [];

    public static float Update(uint id, float target, float speed = 16f)
    {
        _values.TryGetValue(id, out float current);
        current = Easing.Approach(current, target, speed, ImGui.GetIO().DeltaTime);
        _values[id] = current;
        return current;
    }
}
