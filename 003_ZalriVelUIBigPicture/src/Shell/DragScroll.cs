using Hexa.NET.ImGui;
using ZalriVel.UI.BigPicture.Navigation;

namespace ZalriVel.UI.BigPicture.Shell;

/// <summary>
/// Drag scrolling shared by the shell's child regions: a drag over a region pans its
/// scroll unless a widget is active, so a slider keeps its own drag.
/// </summary>
public static class DragScroll
{
    /// <summary>
    /// Drags the hovered region's scroll by the mouse delta, returning whether a drag is
    /// underway so the scope's end pairs its <see cref="ImGui.EndDisabled"/>.
    /// </summary>
    public static bool Begin()
    {
        // A drag pans only when no widget is active, so a slider keeps its drag.
        // AllowWhenBlockedByActiveItem keeps the region counting as hovered during the drag.
        if (ImGui.IsWindowHovered(ImGuiHoveredFlags.AllowWhenBlockedByActiveItem)
            && ImGui.IsMouseDragging(ImGuiMouseButton.Left)
            && !ImGui.IsAnyItemActive())
        {
            // The delta is subtracted: dragging down 10px moves the scroll up 10px.
            ImGui.SetScrollY(ImGui.GetScrollY() - ImGui.GetIO().MouseDelta.Y);

            // A drag is a pan, so no row is pressed by it: the disable keeps the rows
            // from reacting while the list scrolls under the cursor.
            ImGui.BeginDisabled();
            // The caller must pass this result to End, or BeginDisabled goes unpaired.
            return true;
        }

        return false;
    }

    /// <summary>
    /// Pairs <see cref="Begin"/> once the scope's surfaces have drawn.
    /// </summary>
    public static void End(bool dragging)
    {
        if (dragging)
        {
            ImGui.EndDisabled();
        }
    }
}
