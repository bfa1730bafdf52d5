using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.Runtime.Dispatch;

namespace ZalriVel.UI;

/// <summary>The overlay loads seen since the boot, oldest first, and the overlay in memory now.</summary>
public sealed class OverlayEventsPanel : IPanel
{
    private int _seen;

    public string Name => "Overlay Events";

    public string TitleKey => "panel.overlay_events";

    public bool IsOpen { get; set; }

    public void Draw()
    {
        ImGui.SetNextWindowSize(new Vector2(380, 420), ImGuiCond.FirstUseEver);
        bool open = IsOpen;
        if (!ImGui.Begin(this.Title(), ref open))
        {
            IsOpen = open;
            ImGui.End();
            return;
        }

        if (Dispatcher.Loaded is { } loaded)
        {
            ImGui.TextUnformatted(Localization.T("overlay.loaded", loaded.Name, loaded.Base, loaded.Size));
        }
        else
        {
            ImGui.TextDisabled(Localization.T("overlay.none"));
        }

        // The game's thread adds to the list while this reads it, so the count is taken once and
        // only entries below it are read.
        List<string> history = Dispatcher.LoadHistory;
        int count = history.Count;
        ImGui.TextDisabled(Localization.T("overlay.count", count));
        ImGui.Separator();

        ImGui.BeginChild("##history", Vector2.Zero, ImGuiChildFlags.None);
        for (int i = 0; i < count; i++)
        {
            ImGui.TextDisabled($"{i + 1,4}");
            ImGui.SameLine();
            ImGui.TextUnformatted(history[i]);
        }
        // A new load scrolls to the bottom; otherwise the scroll stays where the reader left it.
        if (count != _seen)
        {
            _seen = count;
            ImGui.SetScrollHereY(1f);
        }
        ImGui.EndChild();

        IsOpen = open;
        ImGui.End();
    }
}
