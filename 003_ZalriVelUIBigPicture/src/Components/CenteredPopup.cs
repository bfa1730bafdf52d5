/*
 * Opens ImGui popups centred on the main viewport at no more than 80% of its extent; Width caps at
 * 520 scaled pixels, so a 500 px viewport gives 400.
 */
using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.UI.BigPicture.Style;

namespace ZalriVel.UI.BigPicture.Components;

/// <summary>Popups centred on the main viewport.</summary>
public static class CenteredPopup
{
    private const float ViewportShare = 0.8f;

    public static float Width => MathF.Min(Units.Px(520), ImGui.GetMainViewport().Size.X * ViewportShare);

    public static float MaxHeight => ImGui.GetMainViewport().Size.Y * ViewportShare;

    public static bool Begin(string id, float padding, ImGuiWindowFlags flags, Vector2? size = null)
    {
        ImGuiViewportPtr viewport = ImGui.GetMainViewport();
        // Pivot 0.5 centres the window on this point every frame.
        ImGui.SetNextWindowPos(viewport.Pos + viewport.Size * 0.5f, ImGuiCond.Always, new Vector2(0.5f, 0.5f));
        if (size is { } fixedSize)
        {
            ImGui.SetNextWindowSize(fixedSize);
        }
        // Padding is read when the popup begins, so it is popped right after, open or not.
        ImGui.PushStyleVar(ImGuiStyleVar.WindowPadding, new Vector2(padding));
        bool open = ImGui.BeginPopup(id, flags);
        ImGui.PopStyleVar();
        return open;
    }
}
