using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.Runtime.Assets;
using ZalriVel.Runtime.Modding;

namespace ZalriVel.UI;

/// <summary>The installed mods as the loader found them for this run, with the way to the hub for more.</summary>
/// <remarks>Mods are read when the game boots, so one installed since then shows at the next start.</remarks>
public sealed class ModsPopup : Popup
{
    protected override string TitleKey => "mods.title";

    protected override Vector2 Size => new(560, 480);

    protected override void DrawContent()
    {
        // A copy: the loader fills its list on the game's thread as the boot starts.
        ModLoader.Mod[] mods = ModLoader.Loaded.ToArray();

        CardUi.Header(Localization.T("mods.count", mods.Length),
            (FontSet.Or("\uf07c", "..."), Localization.T("mods.open_folder"), OpenFolder),
            (FontSet.Or("\uf0ac", "H"), Localization.T("mods.hub"), () => PopupManager.Open<ModHubPopup>()));

        if (mods.Length == 0)
        {
            CardUi.Empty(Localization.T("mods.empty"), Localization.T("mods.empty_hint"));
            return;
        }

        ImGuiUtils.Hint(Localization.T("mods.restart_hint"));
        ImGui.Spacing();

        foreach (ModLoader.Mod mod in mods)
        {
            using var _ = ImGuiUtils.Id(mod.Name);
            ImGui.AlignTextToFramePadding();
            ImGui.TextUnformatted(mod.Name);
            ImGui.SameLine();
            ImGui.TextDisabled(mod.Path);
            ImGui.SameLine(ImGui.GetCursorPosX() + MathF.Max(0, ImGui.GetContentRegionAvail().X - CardUi.IconSize));
            if (CardUi.IconButton("##open", "\uf07c", Localization.T("mods.open_mod")))
            {
                PackAuthoring.OpenExternal(mod.Path);
            }
        }
    }

    private static void OpenFolder()
    {
        Directory.CreateDirectory(ModLoader.DefaultFolder);
        PackAuthoring.OpenExternal(ModLoader.DefaultFolder);
    }
}
