using System.Numerics;
using Hexa.NET.ImGui;

namespace ZalriVel.UI;

/// <summary>
/// While the game image fills the whole window, the main menu bar floats over it and, with the
/// mouse cursor, hides once the mouse has rested a while; moving the mouse brings both back.
/// </summary>
public static class Autohide
{
    /// <summary>Seconds of a resting mouse before the bar and the cursor hide.</summary>
    private const float HideAfter = 3f;

    private static float _idle;

    /// <summary>The bar is drawn over the game instead of above it.</summary>
    public static bool BarOverlay => OutputPanel.Fullbleed;

    public static bool BarVisible => !BarOverlay || _idle < HideAfter;

    public static bool CursorHidden => BarOverlay && _idle >= HideAfter;

    /// <summary>Call once a frame, after the frame has begun.</summary>
    public static void Update()
    {
        var io = ImGui.GetIO();
        // Any mouse use, an open menu or popup, or a widget in use keeps everything showing.
        var busy = io.MouseDelta != Vector2.Zero || io.MouseWheel != 0 || ImGui.IsAnyMouseDown()
            || ImGui.IsAnyItemActive() || PopupManager.AnyOpen
            || ImGui.IsPopupOpen("", ImGuiPopupFlags.AnyPopupId | ImGuiPopupFlags.AnyPopupLevel);
        _idle = busy ? 0f : _idle + io.DeltaTime;

        if (CursorHidden)
            ImGui.SetMouseCursor(ImGuiMouseCursor.None);
    }
}
