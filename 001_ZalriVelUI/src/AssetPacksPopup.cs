/*
 * Draws the installed asset packs as a list of cards, read each frame from the shared
 * AssetReplacerManager instance. A header shows the pack count and the enabled count and has
 * buttons to create a pack or open the packs folder. Each pack becomes a Card whose switch flips
 * the pack's enabled state and whose action buttons edit or open it. Pack icons are uploaded
 * lazily and cached by pack id, and the cache is cleared whenever the manager's generation
 * changes.
 */
using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.Runtime.Assets;
using ZalriVel.Runtime.Host;

namespace ZalriVel.UI;

/// <summary>The installed asset packs, each switched on or off here and opened in the editor from here.</summary>
public sealed class AssetPacksPopup : Popup
{
    /// <summary>
    /// Uploaded texture ids keyed by pack id. A value of 0 records a pack with no icon, so its
    /// upload is not tried again.
    /// </summary>
    private static readonly Dictionary<string, uint> _icons = [];
    /// <summary>
    /// Generation the icon cache was filled under; starting at -1 makes the first comparison
    /// unequal unless the manager's generation is itself -1.
    /// </summary>
    private int _iconsGeneration = -1;

    private static AssetReplacerManager Manager => AssetReplacerManager.Instance;

    protected override string TitleKey => "packs.title";

    protected override Vector2 Size => new(640, 560);

    protected override void DrawContent()
    {
        IReadOnlyList<AssetPack> packs = Manager.Packs;
        int enabled = packs.Count(p => p.Enabled);

        CardUi.Header(Localization.T("packs.count", packs.Count, enabled),
            (FontSet.Or("\uf067", "+"), Localization.T("packs.new"), () => PopupManager.Open<NewPackPopup>()),
            (FontSet.Or("\uf07c", "..."), Localization.T("packs.open_folder"), OpenFolder));

        // Returns before the generation check, so the cache is left as it is while there are no
        // packs.
        if (packs.Count == 0)
        {
            CardUi.Empty(Localization.T("packs.empty"), Localization.T("packs.empty_hint"));
            return;
        }

        // Icons are uploaded once per generation: a new generation may have a new icon under the same id.
        if (_iconsGeneration != Manager.Generation)
        {
            _iconsGeneration = Manager.Generation;
            _icons.Clear();
        }

        foreach (AssetPack pack in packs)
        {
            DrawPack(pack);
        }
    }

    private static void DrawPack(AssetPack pack)
    {
        using var _ = ImGuiUtils.Id(pack.Id);

        // The two lists are filled in step. For an editable pack, index 0 is Edit and index 1 is
        // Open; otherwise index 0 is Open.
        var actions = new List<(string Icon, string Tooltip, bool Pinned)>();
        var handlers = new List<Action>();
        if (pack.Editable)
        {
            actions.Add(("\uf044", Localization.T("packs.edit"), false));
            handlers.Add(() => AssetPackEditor.Edit(pack.Id));
        }
        actions.Add(("\uf07c", Localization.T("packs.open_pack"), false));
        handlers.Add(() => PackAuthoring.OpenExternal(pack.Path));

        PackManifest manifest = pack.Manifest;
        // Non-blank parts are joined with "  -  ", so an author, version 1.2 and a zip give
        // "author  -  v1.2  -  " followed by the zip word.
        var meta = new List<string>();
        if (!string.IsNullOrWhiteSpace(manifest.Author))
            meta.Add(manifest.Author);
        if (!string.IsNullOrWhiteSpace(manifest.Version))
            meta.Add("v" + manifest.Version);
        if (pack.IsZip)
            meta.Add(Localization.T("packs.zip"));

        var card = new Card
        {
            Title = pack.DisplayName,
            Meta = string.Join("  -  ", meta),
            Description = manifest.Description ?? "",
            Status = pack.Enabled ? ImGuiUtils.Green : ImGuiUtils.Gray,
            StatusTip = Localization.T(pack.Enabled ? "packs.enabled" : "packs.disabled"),
            Enabled = pack.Enabled,
            CanToggle = true,
            Icon = size => DrawIcon(pack, size),
            Actions = actions.ToArray(),
            Tags = [],
        };

        CardResult result = CardUi.Draw("card", card);
        // Sets the opposite of the state read when this card was built.
        if (result.Toggled)
            Manager.SetPackEnabled(pack.Id, !pack.Enabled);
        // Action indexes actions, which handlers follows one for one.
        if (result.Action >= 0)
            handlers[result.Action]();
    }

    private static void DrawIcon(AssetPack pack, float size)
    {
        // The upload happens on the first draw of this pack's icon since the cache was last
        // cleared.
        if (!_icons.TryGetValue(pack.Id, out uint texture))
        {
            // A pack without an icon is cached as 0 and keeps its letter.
            texture = pack.Icon is null ? 0u : HostWindow.UploadPng(pack.Icon);
            _icons[pack.Id] = texture;
        }
        if (texture != 0)
        {
            ImGuiUtils.ImageBox(texture, 1, 1, new Vector2(size, size));
            return;
        }
        ImGuiUtils.LetterIcon(pack.Id, pack.DisplayName, size);
    }

    private static void OpenFolder()
    {
        // Creating the folder first means the open call always has a folder to show;
        // CreateDirectory does nothing if it already exists.
        Directory.CreateDirectory(AssetReplacerManager.Folder);
        PackAuthoring.OpenExternal(AssetReplacerManager.Folder);
    }
}
