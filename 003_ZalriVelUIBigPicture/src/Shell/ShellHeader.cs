using System;
using Hexa.NET.ImGui;
using ZalriVel.UI.BigPicture.Style;

namespace ZalriVel.UI.BigPicture.Shell;

/// <summary>
/// The thin line along the top of the shell: the title on the left in dim text and the
/// clock on the right.
/// </summary>
public static class ShellHeader
{
    public static void Draw()
    {
        string now = DateTime.Now.ToString(ClockFormat);
        ImGui.TextDisabled(ZalriVel.Runtime.Host.HostWindow.Title);
        // After the title the cursor sits at the line start, so this is start + full width - clock
        // width, and the clock ends flush with the right edge.
        ImGui.SameLine(ImGui.GetCursorStartPos().X + ImGui.GetContentRegionAvail().X - ImGui.CalcTextSize(now).X);
        ImGui.TextDisabled(now);
    }

    /// <summary>
    /// A .NET DateTime format string. "HH:mm" gives a 24-hour clock such as 09:05.
    /// </summary>
    public static string ClockFormat { get; set; } = "HH:mm";
}
