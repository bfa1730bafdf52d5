using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.Runtime.Assets;
using ZalriVel.Runtime.Modding;

namespace ZalriVel.UI;

/// <summary>The installed mods, one folder each in the mods folder, with the way to the hub for more.</summary>
/// <remarks>Mods are read when the game boots, so a change here takes effect at the next start.</remarks>
public sealed class ModsPopup : Popup
{
    private IReadOnlyList<string> _mods = [];

    protected override string TitleKey => "mods.title";

    protected override Vector2 Size => new(560, 480);

    protected override void OnOpened() => _mods = ModLoader.Installed();

    protected override void DrawContent()
    {
        CardUi.Header(Localization.T("mods.count", _mods.Count),
            (FontSet.Or("\uf021", "R"), Localization.T("mods.refresh"), () => _mods = ModLoader.Installed()),
            (FontSet.Or("\uf07c", "..."), Localization.T("mods.open_folder"), OpenFolder),
            (FontSet.Or("\uf0ac", "H"), Localization.T("mods.hub"), () => PopupManager.Open<ModHubPopup>()));

        if (_mods.Count == 0)
        {
            CardUi.Empty(Localization.T("mods.empty"), Localization.T("mods.empty_hint"));
            return;
        }

        ImGui.TextDisabled(Localization.T("mods.restart_hint"));
        ImGui.Spacing();

        foreach (string folder in _mods)
        {
            string name = Path.GetFileName(folder);
            using var _ = ImGuiUtils.Id(name);
            ImGui.AlignTextToFramePadding();
            ImGui.TextUnformatted(name);
            ImGui.SameLine();
            ImGui.TextDisabled(folder);
            ImGui.SameLine(ImGui.GetCursorPosX() + MathF.Max(0, ImGui.GetContentRegionAvail().X - CardUi.IconSize));
            if (CardUi.IconButton("##open", "\uf07c", Localization.T("mods.open_mod")))
            {
                PackAuthoring.OpenExternal(folder);
            }
        }
    }

    private static void OpenFolder()
    {
        Directory.CreateDirectory(ModLoader.Folder);
        PackAuthoring.OpenExternal(ModLoader.Folder);
    }
}
