using System.Numerics;
using Hexa.NET.ImGui;

namespace ZalriVel.UI;

/// <summary>Short messages that show in a corner of the screen for a few seconds and fade out.</summary>
public static class ToastNotifications
{
    private const float FadeSeconds = 0.5f;
    private const float Width = 320f;
    private const float Margin = 16f;

    private sealed record Toast(string Title, string Message, string? Icon, double Until, float Duration);

    private static readonly List<Toast> _toasts = new();
    private static double _drawnAt = -1;

    /// <summary>Stacks the toasts at the bottom centre instead of the bottom right corner.</summary>
    public static bool Centered { get; set; }

    /// <summary>Shows a toast for <paramref name="duration"/> seconds; <paramref name="icon"/> is a glyph before the title, or null.</summary>
    public static void ShowText(string title, string message, string? icon, float duration)
        => _toasts.Add(new Toast(title, message, icon, ImGui.GetTime() + duration, duration));

    /// <summary>Draws the live toasts above everything, newest at the bottom.</summary>
    public static void Draw()
    {
        // The game's picture and the big-picture shell both draw the toasts: only the first call a frame does.
        var now = ImGui.GetTime();
        if (now == _drawnAt) return;
        _drawnAt = now;
        _toasts.RemoveAll(t => t.Until <= now);
        if (_toasts.Count == 0) return;

        var viewport = ImGui.GetMainViewport();
        var scale = Theme.Scale;
        var width = Width * scale;
        var margin = Margin * scale;
        var y = viewport.Pos.Y + viewport.Size.Y - margin;
        const ImGuiWindowFlags flags = ImGuiWindowFlags.NoDecoration | ImGuiWindowFlags.NoInputs | ImGuiWindowFlags.NoNav
            | ImGuiWindowFlags.NoFocusOnAppearing | ImGuiWindowFlags.AlwaysAutoResize | ImGuiWindowFlags.NoSavedSettings
            | ImGuiWindowFlags.NoDocking;

        for (var i = _toasts.Count - 1; i >= 0; i--)
        {
            var toast = _toasts[i];
            var alpha = (float)Math.Clamp((toast.Until - now) / FadeSeconds, 0, 1);
            var x = Centered ? viewport.Pos.X + (viewport.Size.X - width) * 0.5f : viewport.Pos.X + viewport.Size.X - margin - width;
            // The pivot at the bottom puts each toast above the one drawn before it.
            ImGui.SetNextWindowPos(new Vector2(x, y), ImGuiCond.Always, new Vector2(0f, 1f));
            ImGui.SetNextWindowSize(new Vector2(width, 0f), ImGuiCond.Always);
            ImGui.SetNextWindowBgAlpha(0.92f * alpha);
            ImGui.PushStyleVar(ImGuiStyleVar.Alpha, alpha);
            ImGui.Begin("##toast" + i, flags);
            ImGui.TextUnformatted(toast.Icon is null ? toast.Title : toast.Icon + "  " + toast.Title);
            if (toast.Message.Length > 0)
            {
                // The message may hold [[Name]] icon markup, such as a pad's buttons.
                using (ImGuiUtils.Color(ImGuiCol.Text, ImGui.GetStyle().Colors[(int)ImGuiCol.TextDisabled]))
                    InlineIcons.Text(toast.Message);
            }
            y -= ImGui.GetWindowHeight() + margin * 0.5f;
            ImGui.End();
            ImGui.PopStyleVar();
        }
    }
}
