using System.Numerics;
using Hexa.NET.ImGui;

namespace ZalriVel.UI;

/// <summary>What the game prints through the BIOS, line by line, following the newest.</summary>
public sealed class ConsolePanel : IPanel
{
    private int _seen;
    private bool _follow = true;

    public string Name => "Console";

    public string TitleKey => "panel.console";

    public bool IsOpen { get; set; }

    public void Draw()
    {
        ImGui.SetNextWindowSize(new Vector2(600, 360), ImGuiCond.FirstUseEver);
        bool open = IsOpen;
        if (!ImGui.Begin(this.Title(), ref open))
        {
            IsOpen = open;
            ImGui.End();
            return;
        }

        // The game's thread adds lines while this reads them, so the count is taken once and only
        // lines below it are read.
        List<string> lines = ZalriVel.Runtime.Bios.Bios.ConsoleLines;
        int count = lines.Count;

        ImGui.Checkbox(Localization.T("console.follow"), ref _follow);
        ImGui.SameLine();
        ImGui.TextDisabled(Localization.T("console.count", count));
        ImGui.Separator();

        ImGui.BeginChild("##console", Vector2.Zero, ImGuiChildFlags.None, ImGuiWindowFlags.HorizontalScrollbar);
        var clipper = ImGui.ImGuiListClipper();
        clipper.Begin(count, ImGui.GetTextLineHeightWithSpacing());
        while (clipper.Step())
        {
            for (int i = clipper.DisplayStart; i < clipper.DisplayEnd; i++)
            {
                ImGui.TextUnformatted(lines[i]);
            }
        }
        if (_follow && count != _seen)
        {
            ImGui.SetScrollHereY(1f);
        }
        _seen = count;
        ImGui.EndChild();

        IsOpen = open;
        ImGui.End();
    }
}
