using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.Runtime.Host;

namespace ZalriVel.UI.BigPicture.Input;

/// <summary>
/// Turns the big picture's pad reading into ImGui gamepad navigation events, so the menu code stays
/// pad-agnostic.
/// </summary>
public static class PadFeed {
    public const float StickThreshold = 0.5f;
    public const float StickDeadzone = 0.2f;

    /// <summary>
    /// Left stick and d-pad drive directional navigation, face buttons drive accept/back/alternate/extra,
    /// shoulders drive L1/R1. When <paramref name="active"/> is false every key is released.
    /// </summary>
    public static void Feed(in MenuPadState pad, bool active) {
        var io = ImGui.GetIO();
        io.AddKeyEvent(ImGuiKey.GamepadDpadUp, active && pad.Up);
        io.AddKeyEvent(ImGuiKey.GamepadDpadDown, active && pad.Down);
        io.AddKeyEvent(ImGuiKey.GamepadDpadLeft, active && pad.Left);
        io.AddKeyEvent(ImGuiKey.GamepadDpadRight, active && pad.Right);
        io.AddKeyEvent(ImGuiKey.GamepadFaceDown, active && pad.Accept);
        io.AddKeyEvent(ImGuiKey.GamepadFaceRight, active && pad.Back);
        io.AddKeyEvent(ImGuiKey.GamepadFaceLeft, active && pad.Alternate);
        io.AddKeyEvent(ImGuiKey.GamepadFaceUp, active && pad.Extra);
        io.AddKeyEvent(ImGuiKey.GamepadL1, active && pad.LeftShoulder);
        io.AddKeyEvent(ImGuiKey.GamepadR1, active && pad.RightShoulder);
        // Each stick axis is split into two one-sided keys. Negating the value makes the push
        // toward that key positive. The other side goes negative and is zeroed by the deadzone.
        // For example, LeftX = -0.7 sends 0.7 to LStickLeft and 0 to LStickRight.
        Stick(io, ImGuiKey.GamepadLStickLeft, active ? -pad.LeftX : 0f);
        Stick(io, ImGuiKey.GamepadLStickRight, active ? pad.LeftX : 0f);
        // Up reads the negated Y, so a negative LeftY means the stick is pushed up.
        Stick(io, ImGuiKey.GamepadLStickUp, active ? -pad.LeftY : 0f);
        Stick(io, ImGuiKey.GamepadLStickDown, active ? pad.LeftY : 0f);
    }

    /// <summary>Releases every key. Call when the menu closes or the pad becomes unavailable.</summary>
    public static void Release() {
        // A default state with active false sends false and 0 to every key, so no key stays held
        // inside ImGui.
        var idle = default(MenuPadState);
        Feed(in idle, false);
    }

    /// <summary>
    /// Values inside the deadzone are sent as zero; the key counts as down once the strength passes
    /// <see cref="StickThreshold"/>.
    /// </summary>
    private static void Stick(ImGuiIOPtr io, ImGuiKey key, float value) {
        // Values at or below the deadzone, including every negative value, become 0. Between 0.2
        // and 0.5 the analog strength is sent but the key is not down. For example, 0.3 arrives as
        // analog 0.3, released.
        float v = value > StickDeadzone ? value : 0f;
        io.AddKeyAnalogEvent(key, v > StickThreshold, v);
    }
}
