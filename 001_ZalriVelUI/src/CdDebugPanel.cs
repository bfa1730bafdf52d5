using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.Runtime.Cdrom;
using ZalriVel.Runtime.Config;

namespace ZalriVel.UI;

/// <summary>The CD drive as the game uses it: the image it reads, the last sector read and how many it has read.</summary>
public sealed class CdDebugPanel : IPanel
{
    public string Name => "CD Debug";

    public string TitleKey => "panel.cd_debug";

    public bool IsOpen { get; set; }

    public void Draw()
    {
        ImGui.SetNextWindowSize(new Vector2(460, 200), ImGuiCond.FirstUseEver);
        bool open = IsOpen;
        if (!ImGui.Begin(this.Title(), ref open))
        {
            IsOpen = open;
            ImGui.End();
            return;
        }

        CdController? cd = ZalriVel.Runtime.Runtime.Cd;
        if (cd is null)
        {
            // Before the boot opens the disc, the one it will open.
            ImGui.TextDisabled(Localization.T("cd.closed"));
            ImGui.TextUnformatted(Settings.System.DiscPath ?? "");
        }
        else if (ImGui.BeginTable("##cd", 2, ImGuiTableFlags.SizingFixedFit))
        {
            Row("cd.image", cd.Fs.Path);
            Row("cd.sectors", $"{cd.Fs.SectorCount}");
            // The position as minutes, seconds and frames too, the way the drive is addressed.
            Row("cd.last_lba", $"{cd.LastLba}  ({Msf(cd.LastLba)})");
            Row("cd.sectors_read", $"{cd.SectorsRead}  ({cd.SectorsRead * DiscFs.SectorSize / 1024} KB)");
            ImGui.EndTable();
        }

        IsOpen = open;
        ImGui.End();
    }

    /// <summary>A sector number as a disc position: 75 sectors a second, after the two-second lead-in.</summary>
    private static string Msf(int lba)
    {
        int sectors = lba + 150;
        return $"{sectors / 75 / 60:00}:{sectors / 75 % 60:00}:{sectors % 75:00}";
    }

    private static void Row(string key, string value)
    {
        ImGui.TableNextRow();
        ImGui.TableNextColumn();
        ImGui.TextDisabled(Localization.T(key));
        ImGui.TableNextColumn();
        ImGui.TextUnformatted(value);
    }
}
