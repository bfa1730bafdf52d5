using System;
using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.Runtime.Host;

namespace ZalriVel.UI.BigPicture.Input;

/// <summary>
/// Which device drives the menu, read once per frame after the platform backend has polled,
/// and the menu's buttons read from the framework's key state.
/// </summary>
public class MenuInput
{
    public InputDevice Device { get; private set; }

    public bool UsesMouse => Device == InputDevice.Mouse;
    public bool UsesGamepad => Device == InputDevice.Gamepad;
    /// <summary>
    /// Default repeat, so a held direction keeps stepping.
    /// </summary>
    public virtual bool Up => Pressed(ImGuiKey.UpArrow, ImGuiKey.GamepadDpadUp, ImGuiKey.GamepadLStickUp);
    public virtual bool Down => Pressed(ImGuiKey.DownArrow, ImGuiKey.GamepadDpadDown, ImGuiKey.GamepadLStickDown);
    public virtual bool PreviousTab => ImGui.IsKeyPressed(ImGuiKey.GamepadL1);
    public virtual bool NextTab => ImGui.IsKeyPressed(ImGuiKey.GamepadR1);
    // Without repeat, so a held button does not activate again. A press that came while a popup
    // was open answered the popup, even if the popup closed on it before the shell reads it.
    public virtual bool Accept => !_popupWasOpen && (ImGui.IsKeyPressed(ImGuiKey.Enter, false)
        || ImGui.IsKeyPressed(ImGuiKey.Space, false)
        || ImGui.IsKeyPressed(ImGuiKey.GamepadFaceDown, false));
    public virtual bool PadBack => ImGui.IsKeyPressed(ImGuiKey.GamepadFaceRight, false);
    public virtual bool KeyBack => ImGui.IsKeyPressed(ImGuiKey.Escape, false);
    /// <summary>
    /// Any active item, or any ImGui popup at any level, counts as busy.
    /// </summary>
    public bool WidgetBusy => ImGui.IsAnyItemActive()
        || ImGui.IsPopupOpen("", ImGuiPopupFlags.AnyPopupId | ImGuiPopupFlags.AnyPopupLevel);

    /// <summary>
    /// Whether keyboard or gamepad focus sits on the last item, rather than the mouse's hover.
    /// </summary>
    public bool ItemFocused => !UsesMouse && ImGui.IsItemFocused() && ImGui.IsAnyItemFocused();

    public bool ItemHovered => UsesMouse && ImGui.IsItemHovered();

    public void Track(in MenuPadState pad)
    {
        _popupWasOpen = PopupManager.AnyOpen;
        // The pad first, then the keyboard, then the mouse.
        if (PadUsed(pad))
        {
            Device = InputDevice.Gamepad;
            return;
        }
        if (KeyboardUsed())
        {
            Device = InputDevice.Keyboard;
            return;
        }
        if (MouseUsed())
            Device = InputDevice.Mouse;
    }

    public void ShowCursor()
    {
        if (UsesGamepad)
            ImGui.SetNavCursorVisible(true);
    }

    public void PrimeSelection()
    {
        if (!UsesGamepad)
        {
            // Keyboard and mouse start with no visible nav cursor.
            ImGui.SetNavCursorVisible(false);
            return;
        }
        // An injected d-pad press moves navigation onto the first item, but only when nothing is
        // focused yet.
        if (!ImGui.IsAnyItemFocused())
            // A pad press down lands navigation on the first item.
            ImGui.GetIO().AddKeyEvent(ImGuiKey.GamepadDpadDown, true);
    }

    /// <summary>The guide button, or both sticks clicked together.</summary>
    public virtual bool MenuHeld(in MenuPadState pad) => pad.Guide || (pad.LeftStick && pad.RightStick);

    /// <summary>True once none of the buttons that open, confirm or leave the menu are held.</summary>
    public virtual bool Released(in MenuPadState pad) =>
        !pad.Accept && !pad.Back && !pad.LeftStick && !pad.RightStick && !pad.Guide;

    public bool MenuPressed(in MenuPadState pad)
    {
        bool held = MenuHeld(pad);
        // True only on the frame the combo goes from released to held. Holding it does not fire
        // again.
        bool pressed = held && !_menuHeld;
        _menuHeld = held;
        return pressed;
    }

    bool _menuHeld;
    bool _popupWasOpen;

    static bool PadUsed(in MenuPadState pad)
    {
        // The left stick is zeroed so that any other field differing from default counts as use.
        // The stick itself counts only past 0.2, so drift of 0.15 is ignored.
        MenuPadState withoutStick = pad with { LeftX = 0, LeftY = 0 };

        return withoutStick != default || MathF.Abs(pad.LeftX) > PadFeed.StickDeadzone || MathF.Abs(pad.LeftY) > PadFeed.StickDeadzone;
    }
    /// <summary>Every keyboard key, read without consuming so the widget that owns it still sees it.</summary>
    static bool KeyboardUsed()
    {
        // Covers the named keys up to the first gamepad key, without repeat.
        for (ImGuiKey key = ImGuiKey.Tab; key < ImGuiKey.GamepadStart; key++)
            if (ImGui.IsKeyPressed(key, false))
                return true;
        return false;
    }

    static bool MouseUsed()
    {
        ImGuiIOPtr io = ImGui.GetIO();
        // Movement, wheel or any held button counts as mouse use.
        return io.MouseDelta != Vector2.Zero || io.MouseWheel != 0 || ImGui.IsAnyMouseDown();
    }

    static bool Pressed(ImGuiKey key, ImGuiKey pad, ImGuiKey stick) =>
        ImGui.IsKeyPressed(key) || ImGui.IsKeyPressed(pad) || ImGui.IsKeyPressed(stick);
}

/// <summary>
/// Hides the gamepad nav cursor for the duration of a scope, for controls that draw their
/// own focus.
/// </summary>
public static class NavCursor
{
    /// <summary>
    /// Every Hide must be matched by a Restore, since each pushes one style colour.
    /// </summary>
    public static void Hide() => ImGui.PushStyleColor(ImGuiCol.NavCursor, System.Numerics.Vector4.Zero);
    public static void Restore() => ImGui.PopStyleColor();

    /// <summary>A nav-enabled invisible button with the nav cursor hidden, for controls that draw their own border.</summary>
    public static bool Button(string id, Vector2 size)
    {
        Hide();
        bool result = ImGui.InvisibleButton(id, size, ImGuiButtonFlags.EnableNav);
        Restore();
        return result;
    }
}
