/*
 * Draws the editor window for one asset pack at a time, with tabs for replacing the textures,
 * sounds and music or voice tracks the game uses, and for editing the pack's info. Each frame Draw
 * picks the pack and keeps the texture, sample and XA registries recording while the window is
 * open. It then hands off to DrawEditor, which draws a header and the four tabs. The lists merge
 * three sources: what the registries recorded during play, what DiscAudio read from the disc, and
 * what PackContents.Read found in the pack. The parsed contents and loaded images are cached and
 * dropped whenever the manager's Generation changes. Edits go through PackAuthoring inside Try,
 * which turns exceptions into a red status line, and slow disc decodes run on Task.Run and report
 * back through the same status fields.
 */
using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Assets;
using ZalriVel.Runtime.Assets.Sfx;
using ZalriVel.Runtime.Assets.Textures;
using ZalriVel.Runtime.Assets.Xa;

namespace ZalriVel.UI;

public sealed class AssetPackEditor : IPanel
{
    public string Name => "Asset Pack Editor";

    private bool _open;

    public string TitleKey => "panel.asset_pack_editor";

    /// <summary>
    /// The setter also calls Collecting with the new value, so any assignment to IsOpen, from Edit,
    /// Draw or elsewhere, starts or stops registry recording at that moment.
    /// </summary>
    public bool IsOpen { get => _open; set { _open = value; Collecting(value); } }

    private static AssetReplacerManager Manager => AssetReplacerManager.Instance;

    /// <summary>
    /// The pack being edited; Draw falls back to the first pack when this is null or no longer
    /// listed, and writes the chosen id back.
    /// </summary>
    private string? _packId;
    /// <summary>
    /// One-shot request set by Edit; Draw clears it after asking ImGui to focus the window at the
    /// next Begin.
    /// </summary>
    private bool _focus;
    /// <summary>
    /// Parsed contents cached for the pack id in _contentsId and the Generation in
    /// _contentsGeneration; Contents re-reads when either differs.
    /// </summary>
    private PackContents? _contents;
    private string? _contentsId;
    private int _contentsGeneration = -1;
    /// <summary>
    /// Loaded images, keyed by strings such as "icon:", "asset:" and "file:" prefixes; cleared in
    /// Draw whenever _imagesGeneration falls behind the manager's Generation.
    /// </summary>
    private readonly ImageCache _images = new ImageCache();
    private int _imagesGeneration = -1;
    /// <summary>
    /// The status fields are volatile because Say is also called from Task.Run workers in the music
    /// code, while DrawStatus reads them on the drawing thread.
    /// </summary>
    private volatile string _status = "";
    private volatile bool _statusError;
    private volatile bool _statusFresh;
    /// <summary>
    /// ImGui time after which the status line is hidden; stamped in DrawStatus, not in Say.
    /// </summary>
    private double _statusUntil;

    /// <summary>
    /// Id of the pack whose manifest values fill the four edit buffers below; DrawInfoTab refills
    /// the buffers only when the pack id changes.
    /// </summary>
    private string? _editFor;
    private string _editName = "";
    private string _editAuthor = "";
    private string _editVersion = "";
    private string _editDescription = "";

    /// <summary>
    /// 0 shows textures seen in game, 1 the pack's own texture files; DrawTexturesTab branches on
    /// it for both the grid and the details pane.
    /// </summary>
    private int _texView;
    private string _texSearch = "";
    private bool _texHideDone;
    /// <summary>
    /// Tile edge in unscaled pixels, set by the slider between 40 and 160 and multiplied by
    /// Theme.Scale when drawn.
    /// </summary>
    private float _texSize = 72f;
    /// <summary>
    /// Whether a seen texture is selected; _texIndex and _texClut hold its image and palette hashes
    /// and mean nothing while this is false.
    /// </summary>
    private bool _texPicked;
    private ulong _texIndex;
    private ulong _texClut;
    /// <summary>
    /// Selected file in the pack view, matched by file name; cleared when that file is removed.
    /// </summary>
    private string? _texFile;
    /// <summary>
    /// When true, new or edited images cover only the selected color version; forced back to false
    /// when a texture has a single version.
    /// </summary>
    private bool _texPalette;
    /// <summary>
    /// Group filter: null shows every group, an empty string shows only textures without a group,
    /// anything else matches a group name ignoring case.
    /// </summary>
    private string? _texGroup;
    /// <summary>
    /// Group names found by SeenArtworks, kept sorted without regard to case for the filter combo.
    /// </summary>
    private readonly SortedSet<string> _texGroups = new SortedSet<string>(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// Result of SeenArtworks, reused while TextureRegistry.Version equals _texSeenVersion; -1
    /// forces the first build.
    /// </summary>
    private List<SeenTexture> _texArtworks = new List<SeenTexture>();
    private Dictionary<ulong, List<SeenTexture>> _texVariants = new Dictionary<ulong, List<SeenTexture>>();
    private int _texSeenVersion = -1;
    /// <summary>
    /// Edit buffer for the image scale field, reloaded only when the options being shown belong to
    /// a different file so typing isn't overwritten each frame.
    /// </summary>
    private string? _texScaleFile;
    private float _texScale = 1f;

    private string _sndSearch = "";
    private int _sndView;           // 0: sounds heard in game, 1: sounds in the pack
    private bool _sndHideDone;      // sounds already replaced
    /// <summary>
    /// Selected sound hash; 0 means nothing is selected, and DrawSoundDetails shows a hint in that
    /// case.
    /// </summary>
    private ulong _sndHash;

    // The track list on the "Music & voice" tab: the disc's own tracks, or,
    // until a disc has been read, whatever tracks we've heard stream out.
    private string _musKey = "";
    private string _musSearch = "";
    private int _musView;           // 0: on the disc, 1: already in the pack
    private bool _musPlayed;        // only tracks that have played so far
    private bool _musHideDone;      // tracks already replaced
    private string? _playing;       // what's playing from here, so its button can become Stop

    // The original mix for each track, decoded on first use and then kept.
    private readonly Dictionary<string, AudioClip?> _xaClips = new Dictionary<string, AudioClip?>();
    /// <summary>
    /// Keys whose decode is running on a worker; both this set and _xaClips are read and written
    /// only while holding the lock on _xaClips.
    /// </summary>
    private readonly HashSet<string> _xaDecoding = new HashSet<string>();
    /// <summary>
    /// Used both as the first segment's label and as the group of rows built from heard streams;
    /// DrawMusicDetails leaves this group out of the title.
    /// </summary>
    private const string HeardGroup = "Heard in game";

    /// <summary>
    /// Row key for a stream, for example file 2, channel 1, start 150 gives "2:1:150"; CD tracks
    /// use "t:N" instead, so the two forms can't meet.
    /// </summary>
    private static string Key(SeenStream s) => $"{s.File}:{s.Channel}:{s.StartLba}";

    private static string Key(int file, int channel, int lba) => $"{file}:{channel}:{lba}";

    public static void Edit(string packId)
    {
        // Static entry point for opening a given pack; does nothing if PanelManager has no
        // instance of this panel. Setting IsOpen turns collection on right away rather than at the
        // next Draw.
        var editor = PanelManager.Get<AssetPackEditor>();
        if (editor == null) return;
        editor._packId = packId;
        editor._focus = true;
        editor.IsOpen = true;
    }

    private void Collecting(bool on)
    {
        // Keeps texture, sample and XA recording in step with the window, so the "seen" and
        // "heard" lists only grow while the editor is shown.
        TextureRegistry.Collect(this, on);
        SampleRegistry.Enabled = on;
        XaRegistry.Enabled = on;
        // Disc reading is only requested when turning on; turning off leaves DiscAudio as it is.
        if (on) DiscAudio.Ensure();
    }

    public void Draw()
    {
        // Size applies only on the first use; afterwards ImGui keeps whatever the user set.
        ImGui.SetNextWindowSize(new Vector2(980, 640) * Theme.Scale, ImGuiCond.FirstUseEver);
        if (_focus)
        {
            ImGui.SetNextWindowFocus();
            _focus = false;
        }

        // Begin needs a ref flag; the close button clears this local copy, which is written back
        // through IsOpen.
        bool open = _open;
        // Begin returns false when the window is collapsed or hidden. Recording stops then, and
        // ImGui still requires End to pair every Begin.
        if (!ImGui.Begin(PanelExtensions.Title(this), ref open))
        {
            IsOpen = open;
            Collecting(false);
            ImGui.End();
            return;
        }

        // Called every drawn frame, which turns recording back on after the window was collapsed
        // and expanded again.
        Collecting(open);
        ImageCache.ReleaseOrphans();
        // The images depend on the packs' files, so a new Generation throws them all away and they
        // reload on demand.
        if (_imagesGeneration != Manager.Generation)
        {
            _imagesGeneration = Manager.Generation;
            _images.Clear();
        }

        var packs = Manager.Packs;
        // Example: if the pack with _packId was deleted, the first listed pack is shown, and its
        // id becomes the new _packId.
        var pack = packs.FirstOrDefault(p => p.Id == _packId) ?? packs.FirstOrDefault();
        _packId = pack?.Id;
        if (pack == null)
        {
            // With no packs at all, only a hint and a button for creating one are drawn.
            CardUi.Empty("There are no asset packs to edit.", "Create one from Mods > Asset Packs.");
            if (ImGui.Button("New pack...")) PopupManager.Open<NewPackPopup>();
        }
        else DrawEditor(pack, packs);

        // Assigned at the end so a click on the close button stops recording through the IsOpen
        // setter.
        IsOpen = open;
        ImGui.End();
    }

    /// <summary>
    /// Only sets fields; DrawStatus stamps the display time on the drawing side, so this works from
    /// worker threads too.
    /// </summary>
    private void Say(string message, bool error = false)
    {
        _statusError = error;
        _status = message;
        _statusFresh = true;
        // Errors are also written to standard error with an "[assets]" prefix; success messages
        // are not.
        if (error) Console.Error.WriteLine("[assets] " + message);
    }

    /// <summary>
    /// Wraps every authoring call: any exception becomes a red status line, for example "Replacing
    /// failed: " followed by the exception message, instead of escaping the frame.
    /// </summary>
    private void Try(string what, Action action)
    {
        try { action(); }
        catch (Exception ex) { Say(what + " failed: " + ex.Message, error: true); }
    }

    private PackContents Contents(AssetPack pack)
    {
        // Re-reads the pack when nothing is cached, the pack changed, or the manager's Generation
        // moved on; otherwise the same object is returned every frame.
        if (_contents == null || _contentsId != pack.Id || _contentsGeneration != Manager.Generation)
        {
            _contents = PackContents.Read(pack);
            _contentsId = pack.Id;
            _contentsGeneration = Manager.Generation;
        }
        return _contents;
    }

    private void DrawPackIcon(AssetPack pack, float size)
    {
        if (pack.Icon != null)
        {
            // A texture handle of 0 means no image could be produced, in which case the letter
            // icon below is drawn instead.
            var (tex, w, h) = _images.Get("icon:" + pack.Id, () => pack.Icon);
            if (tex != 0)
            {
                ImGuiUtils.ImageBox(tex, w, h, new Vector2(size, size));
                return;
            }
        }
        ImGuiUtils.LetterIcon(pack.Id, pack.DisplayName, size);
    }

    private void DrawEditor(AssetPack pack, IReadOnlyList<AssetPack> packs)
    {
        float scale = Theme.Scale;
        DrawPackIcon(pack, 44 * scale);
        ImGui.SameLine();
        ImGui.BeginGroup();
        ImGui.SetNextItemWidth(260 * scale);
        // Position of the current pack in the list, needed by the combo; the pack always comes
        // from the same list, so it is found.
        int index = packs.ToList().FindIndex(p => p.Id == pack.Id);
        if (Ui.CompactCombo("##pack", pack.DisplayName, packs.Select(p => p.DisplayName).ToArray(), ref index))
            _packId = packs[index].Id;
        var contents = Contents(pack);
        // Example: 3 textures, 1 sound and 0 tracks reads "3 textures  -  1 sound  -  0 tracks".
        ImGui.TextDisabled($"{Count(contents.Textures.Count, "texture")}  -  {Count(contents.Sounds.Count, "sound")}  -  {Count(contents.Music.Count, "track")}");
        ImGui.EndGroup();

        if (pack.Editable)
        {
            // Right-aligns the folder button by measuring back from the window width by the button
            // size and the padding.
            ImGui.SameLine(ImGui.GetWindowWidth() - CardUi.IconSize - ImGui.GetStyle().WindowPadding.X);
            if (CardUi.IconButton("##folder", FontSet.Or("\uF07C", "..."), Localization.T("common.open_folder"), false, true))
                PackAuthoring.OpenExternal(pack.Path);
        }

        if (!pack.Enabled)
        {
            ImGuiUtils.Banner("This pack is off, changes won't show in game.", ImGuiUtils.Amber);
            if (ImGui.SmallButton("Turn on")) Manager.SetPackEnabled(pack.Id, true);
        }

        if (pack.IsZip)
        {
            ImGuiUtils.Banner("Zipped packs are read only.", ImGuiUtils.Amber);
            if (ImGui.SmallButton("Unpack to edit"))
            {
                // Unpack returns null on failure and puts the reason in its out parameter.
                if (PackAuthoring.Unpack(pack, out var error) == null) Say("Couldn't unpack: " + error, error: true);
                else Say("Unpacked.");
            }
        }

        DrawStatus();
        ImGui.Spacing();

        // When BeginTabBar returns false there is nothing to end, so returning early is required.
        if (!ImGui.BeginTabBar("##tabs")) return;
        if (ImGui.BeginTabItem("Textures"))
        {
            DrawTexturesTab(pack);
            ImGui.EndTabItem();
        }
        if (ImGui.BeginTabItem("Sounds"))
        {
            DrawSoundsTab(pack);
            ImGui.EndTabItem();
        }
        if (ImGui.BeginTabItem("Music & voice"))
        {
            DrawMusicTab(pack);
            ImGui.EndTabItem();
        }
        if (ImGui.BeginTabItem("Info"))
        {
            DrawInfoTab(pack);
            ImGui.EndTabItem();
        }
        ImGui.EndTabBar();
    }

    /// <summary>
    /// Example: Count(1, "sound") gives "1 sound", Count(0, "track") gives "0 tracks".
    /// </summary>
    private static string Count(int n, string noun) => n == 1 ? "1 " + noun : $"{n} {noun}s";

    private void DrawStatus()
    {
        // A new message, from any thread, gets six seconds of display counted from the first frame
        // it is drawn.
        if (_statusFresh)
        {
            _statusFresh = false;
            _statusUntil = ImGui.GetTime() + 6;
        }
        // Nothing shows until the first Say, and each message disappears once the deadline passes.
        if (_status.Length == 0 || ImGui.GetTime() > _statusUntil) return;
        ImGuiUtils.TextWrappedColored(_statusError ? ImGuiUtils.Red : ImGuiUtils.Green, _status);
    }

    // Whichever sound is playing is shared by every Play button in this
    // editor, not kept with the button itself - otherwise starting another
    // track wouldn't be able to make the first one's button show Play again.
    private void Play(string id, short[] pcm, int channels, int rate)
    {
        ZalriVel.Runtime.Host.Audio.Preview(pcm, channels, rate);
        _playing = id;
    }

    private void Stop()
    {
        ZalriVel.Runtime.Host.Audio.StopPreview();
        _playing = null;
    }

    // One Play button that shows Stop while *its* sound is the one playing.
    // Nothing is decoded until the button is actually clicked.
    private bool PlayButton(string id, Func<(short[] Pcm, int Channels, int Rate)?> decode, string tip)
    {
        // Shows Stop only while this id is the last one started and the host still reports a
        // preview playing.
        bool playing = _playing == id && ZalriVel.Runtime.Host.Audio.PreviewPlaying;
        string icon = playing ? FontSet.Or("\uF04C", "Stop") : FontSet.Or("\uF04B", "Play");
        // Every button has the same icon label, so the id pushed here keeps each button distinct.
        ImGui.PushID(id);
        bool clicked = ImGui.SmallButton(icon);
        ImGui.PopID();
        ImGuiUtils.Tooltip(playing ? "Stop" : tip);
        if (!clicked) return false;

        // A click on a playing button stops it; otherwise decode runs now, and only then. Nothing
        // plays when decode returns null or an empty buffer, which is what MusicOriginal returns
        // until its decode finishes.
        if (playing) { Stop(); return true; }
        var decoded = decode();
        if (decoded is { Pcm: var pcm, Channels: var channels, Rate: var rate } && pcm.Length > 0)
            Play(id, pcm, channels, rate);
        return true;
    }

    /// <summary>
    /// The recorded sample decoded to mono at its natural rate.
    /// </summary>
    private static (short[] Pcm, int Channels, int Rate)? Original(SeenSample s)
        => (SpuAdpcm.Decode(s.Adpcm), 1, s.NaturalRate);

    // Plays a sound out of the pack itself, so what you hear is the file
    // that's stored there.
    private (short[] Pcm, int Channels, int Rate)? FromPack(AssetPack pack, string file)
    {
        // Returns null when the pack has no such file; decode errors are reported as a status line
        // and also give null.
        var bytes = pack.ReadAsset(file);
        if (bytes == null) return null;
        try
        {
            var clip = AudioClip.Decode(file, bytes);
            return (clip.Pcm, clip.Channels, clip.Rate);
        }
        catch (Exception ex)
        {
            Say("Couldn't play " + file + ": " + ex.Message, error: true);
            return null;
        }
    }

    private void DrawSoundsTab(AssetPack pack)
    {
        float scale = Theme.Scale;
        var contents = Contents(pack);
        // Lookup of this pack's sounds by hash, so each heard row can find its pack entry.
        var existing = contents.Sounds.ToDictionary(s => s.Hash);

        // _sndView selects between sounds heard in game and the sounds stored in this pack.
        ImGuiUtils.Segmented("sndview", ref _sndView, new[] { HeardGroup, $"In this pack ({contents.Sounds.Count})" });
        ImGui.SameLine();
        ImGui.SetNextItemWidth(170 * scale);
        ImGui.InputTextWithHint("##sndsearch", "Search by id", ref _sndSearch, 32);
        // Hiding and clearing apply to the heard list only, so they are drawn only in that view.
        if (_sndView == 0)
        {
            ImGui.SameLine();
            ImGui.Checkbox("Hide replaced##snd", ref _sndHideDone);
            ImGui.SameLine();
            if (ImGui.Button("Clear list##snd")) SampleRegistry.Clear();
        }

        // Negative height leaves 170 scaled pixels under the list for the details pane.
        float bottom = 170 * scale;
        ImGui.BeginChild("##sndlist", new Vector2(0, -bottom), ImGuiChildFlags.Borders);

        var rows = new List<(ulong Hash, SeenSample? Seen, PackContents.Sound? Mine)>();
        if (_sndView == 0)
        {
            // Newest first. A sound counts as done when any pack replaces it or this pack has a
            // file for it.
            foreach (var s in SampleRegistry.Snapshot().OrderByDescending(s => s.FirstSeen))
            {
                bool done = Manager.ResolveSfx(s.Hash) != null || existing.ContainsKey(s.Hash);
                if (_sndHideDone && done) continue;
                rows.Add((s.Hash, s, existing.GetValueOrDefault(s.Hash)));
            }
        }
        else
        {
            // The pack's own sounds; registry data may be missing, so the length, play count and
            // play button are then left empty.
            foreach (var s in contents.Sounds)
                rows.Add((s.Hash, SampleRegistry.Get(s.Hash), s));
        }

        // Searches the 16-digit hex form of the hash, ignoring case; for example "00ff" matches
        // any hash containing those digits.
        rows.RemoveAll(r => _sndSearch.Length > 0
            && !$"{r.Hash:x16}".Contains(_sndSearch, StringComparison.OrdinalIgnoreCase));

        if (rows.Count == 0)
        {
            ImGuiUtils.Hint(_sndView == 0
                ? "Play the game and sounds will show up here."
                : "No sounds in this pack yet.");
        }
        else if (ImGui.BeginTable("##sounds", 5,
            ImGuiTableFlags.RowBg | ImGuiTableFlags.ScrollY | ImGuiTableFlags.SizingStretchProp))
        {
            // Keeps the header row visible while the table scrolls.
            ImGui.TableSetupScrollFreeze(0, 1);
            ImGui.TableSetupColumn("Sound");
            ImGui.TableSetupColumn("Length", ImGuiTableColumnFlags.WidthFixed, 70 * scale);
            ImGui.TableSetupColumn("Played", ImGuiTableColumnFlags.WidthFixed, 60 * scale);
            ImGui.TableSetupColumn("Status", ImGuiTableColumnFlags.WidthFixed, 150 * scale);
            ImGui.TableSetupColumn("", ImGuiTableColumnFlags.WidthFixed, 28 * scale);
            ImGui.TableHeadersRow();

            foreach (var (hash, seen, mine) in rows)
            {
                ImGui.TableNextRow();
                ImGui.TableNextColumn();
                // SpanAllColumns makes the whole row clickable, and AllowOverlap lets the Play
                // button in the last column still take clicks.
                if (ImGui.Selectable($"Sound {hash:x16}", _sndHash == hash,
                    ImGuiSelectableFlags.SpanAllColumns | ImGuiSelectableFlags.AllowOverlap))
                    _sndHash = hash;

                ImGui.TableNextColumn();
                ImGui.TextDisabled(seen != null ? $"{seen.Seconds:0.00} s" : "-");

                ImGui.TableNextColumn();
                ImGui.TextDisabled(seen != null ? $"{seen.Hits}x" : "-");

                ImGui.TableNextColumn();
                // Green when this pack has a file for the sound, otherwise amber with the name of
                // whichever pack replaces it in game.
                var owner = Manager.ResolveSfx(hash);
                if (mine != null) ImGuiUtils.Tag("this pack", ImGuiUtils.Green);
                else if (owner != null) ImGuiUtils.Tag(PackName(owner.PackId), ImGuiUtils.Amber);

                ImGui.TableNextColumn();
                // The "o" prefix keeps the table's button id apart from the details pane's "do",
                // so only the button actually clicked turns into Stop.
                if (seen != null)
                    PlayButton("o" + hash.ToString("x16"), () => Original(seen), "Play the original");
            }
            ImGui.EndTable();
        }

        ImGui.EndChild();

        ImGui.BeginChild("##snddetails", Vector2.Zero, ImGuiChildFlags.Borders);
        DrawSoundDetails(pack, contents);
        ImGui.EndChild();
    }

    private void DrawSoundDetails(AssetPack pack, PackContents contents)
    {
        // Hash 0 stands for no selection.
        if (_sndHash == 0) { ImGuiUtils.Hint("Select a sound."); return; }

        // The registry entry and the pack entry are looked up independently; either one can be
        // missing.
        var seen = SampleRegistry.Get(_sndHash);
        var mine = contents.Sounds.FirstOrDefault(s => s.Hash == _sndHash);
        bool editable = pack.Editable;

        ImGui.TextUnformatted($"Sound {_sndHash:x16}");
        if (seen != null)
        {
            ImGui.SameLine();
            ImGui.TextDisabled($"{seen.Seconds:0.00} s  -  about {seen.NaturalRate} Hz{(seen.Loops ? "  -  loops" : "")}");
        }

        // SameLine is only needed when the button was drawn, so "Original" stays on its own line
        // otherwise.
        if (seen != null) PlayButton("do" + _sndHash.ToString("x16"), () => Original(seen), "Play the original");
        if (seen != null) ImGui.SameLine();
        ImGui.TextDisabled("Original");
        if (mine != null)
        {
            ImGui.SameLine();
            PlayButton("dm" + _sndHash.ToString("x16"), () => FromPack(pack, mine.File), "Play your version");
            ImGui.SameLine();
            ImGui.TextDisabled("Yours");
        }

        // A third of the width for each of the three buttons.
        float third = (ImGui.GetContentRegionAvail().X - ImGui.GetStyle().ItemSpacing.X * 2) / 3;
        // Choosing a file needs an editable pack; the other two buttons have their own conditions.
        using (ImGuiUtils.Disabled(!editable))
        {
            if (ImGui.Button("Choose sound file...", new Vector2(third, 0)))
            {
                // Copied now because the picker callback runs later, when another sound may be
                // selected.
                var hash = _sndHash;
                ToolUi.PickFile("Audio", "wav,ogg", file => Try("Replacing", () =>
                {
                    PackAuthoring.SetSound(pack, hash, file);
                    Say("Replaced.");
                }));
            }
            ImGuiUtils.Tooltip("WAV or OGG. Stretched to the original length.");
        }
        ImGui.SameLine();
        using (ImGuiUtils.Disabled(seen == null))
        {
            // The extra null test lets the lambda use seen without a nullable warning; the button
            // is already disabled when it is null.
            if (ImGui.Button("Save original as...", new Vector2(third, 0)) && seen != null)
                ToolUi.SaveFile("WAV audio", "wav", $"{_sndHash:x16}.wav", target => Try("Saving", () =>
                {
                    PackAuthoring.ExportOriginal(seen, target);
                    Say("Saved to " + target);
                }));
        }
        ImGui.SameLine();
        using (ImGuiUtils.Disabled(mine == null || !editable))
        {
            // Removing needs both a pack entry and an editable pack.
            if (ImGuiUtils.Danger("Remove", wide: false, size: new Vector2(third, 0)) && mine != null)
                Try("Removing", () => { PackAuthoring.RemoveSound(pack, mine); Say("Removed."); });
        }

        // Volume and pitch are stored on the pack entry, so they only appear once this pack has
        // one.
        if (mine == null) return;

        using (ImGuiUtils.Disabled(!editable))
        {
            var sound = mine.Options;
            // A missing gain means 100%.
            float volume = (sound?.Gain ?? 1f) * 100f;
            ImGui.SetNextItemWidth(200 * Theme.Scale);
            ImGui.SliderFloat("Volume", ref volume, 0, 200, "%.0f%%");
            if (ImGui.IsItemDeactivatedAfterEdit())
                Try("Saving", () =>
                {
                    var e = PackAuthoring.SoundOptions(pack, _sndHash);
                    // Saved only when the slider is released. Within half a percent of 100 is
                    // stored as null, so 100.3 clears the gain, while 150 stores 1.5.
                    e.Gain = MathF.Abs(volume - 100) < 0.5f ? null : volume / 100f;
                    PackAuthoring.Save(pack);
                });

            ImGui.SameLine();
            bool follow = sound?.PitchFollow ?? true;
            if (ImGui.Checkbox("Follow the game's pitch", ref follow))
                Try("Saving", () => { PackAuthoring.SoundOptions(pack, _sndHash).PitchFollow = follow ? null : false; PackAuthoring.Save(pack); });
            ImGuiUtils.Help("Off: always plays at its own speed. this is better for voices and menu sounds.");
        }
    }

    private static string Clock(double seconds)
    {
        // Rounds to whole seconds first; for example 125.6 becomes 126, shown as "2:06".
        int s = (int)Math.Round(seconds);
        return $"{s / 60}:{s % 60:00}";
    }

    // One line of the music list, for a track read off the disc.
    private static MusicRow DiscRow(AssetPack pack, DiscAudioTrack track)
    {
        // CD tracks are keyed and labelled by track number. XA streams use file, channel and start
        // sector, and "(video)" is added when the stream is flagged as video.
        bool cdda = track.Kind == DiscAudioKind.Cdda;
        return new MusicRow
        {
            Key = cdda ? $"t:{track.Number}" : Key(track.File, track.Channel, track.StartLba),
            Group = track.Source,
            Label = cdda ? $"Track {track.Number:00}"
                : $"Channel {track.Channel}, stream {track.Number}{(track.Video ? "  (video)" : "")}",
            Where = cdda ? $"sectors {track.StartLba} to {track.LastLba}"
                : $"file {track.File}, channel {track.Channel}, sectors {track.StartLba} to {track.LastLba}",
            Disc = track,
            Mine = PackAuthoring.MusicFor(pack, track),
            File = track.File,
            Channel = track.Channel,
            Lba = track.StartLba,
            Track = track.Number,
            Cdda = cdda,
            Seconds = track.Seconds,
            Hits = track.Hits,
        };
    }

    // ...and for when there's no disc image available to read it from.
    private static MusicRow HeardRow(PackContents contents, SeenStream seen) => new()
    {
        Key = Key(seen),
        Group = HeardGroup,
        Label = $"Track {seen.File}, channel {seen.Channel}  (sector {seen.StartLba})",
        Where = $"file {seen.File}, channel {seen.Channel}, starts at sector {seen.StartLba}",
        Seen = seen,
        Mine = MineFor(contents, seen.File, seen.Channel, seen.StartLba),
        File = seen.File,
        Channel = seen.Channel,
        Lba = seen.StartLba,
        Seconds = seen.Seconds,
        Hits = seen.Hits,
    };

    // A track somebody has replaced whether or not the game has played it.
    private static MusicRow PackRow(AssetPack pack, XaEntryDto entry)
    {
        // Where the track can be found on the disc, rebuild the row from the
        // disc layout and give it back the pack's own entry.
        DiscAudioTrack? from = entry.Track is int t
            ? DiscAudio.CddaTrack(t)
            : DiscAudio.Find(entry.StartLba.GetValueOrDefault(), (byte)entry.FileNumber.GetValueOrDefault(), (byte)entry.Channel.GetValueOrDefault());
        // When the disc layout has the track, the row matches the "On disc" view's row, apart from
        // the source prefix on the label. It has no group, so no headings are drawn, and it uses
        // this exact pack entry.
        if (from != null)
        {
            var row = DiscRow(pack, from);
            row.Label = $"{from.Source}  -  {row.Label}";
            row.Group = "";
            row.Mine = entry;
            return row;
        }

        // The track isn't on this disc: the row is built from the entry alone, with missing
        // numbers shown and keyed as 0, and it has no length or play count.
        bool cdda = entry.Track != null;
        return new MusicRow
        {
            Key = cdda ? $"t:{entry.Track}" : Key(entry.FileNumber.GetValueOrDefault(), entry.Channel.GetValueOrDefault(), entry.StartLba.GetValueOrDefault()),
            Label = cdda ? $"CD audio track {entry.Track:00}" : $"Track {entry.FileNumber ?? 0}, channel {entry.Channel ?? 0}  (sector {entry.StartLba ?? 0})",
            Where = cdda ? "not on this disc" : $"starts at sector {entry.StartLba ?? 0}",
            Mine = entry,
            File = entry.FileNumber ?? 0,
            Channel = entry.Channel ?? 0,
            Lba = entry.StartLba ?? 0,
            Track = entry.Track ?? 0,
            Cdda = cdda,
        };
    }

    private List<MusicRow> MusicRows(AssetPack pack, PackContents contents, bool onDisc)
    {
        var rows = new List<MusicRow>();
        // The pack view lists every entry and returns before the search and hide filters below.
        if (_musView == 1)
        {
            foreach (var entry in contents.Music) rows.Add(PackRow(pack, entry));
            return rows;
        }

        // CD tracks come first, then XA streams grouped by source in the order the sources first
        // appear, each group sorted by channel and then start sector.
        foreach (var track in DiscAudio.Cdda) rows.Add(DiscRow(pack, track));
        foreach (var bank in DiscAudio.Xa.GroupBy(t => t.Source))
            foreach (var track in bank.OrderBy(t => t.Channel).ThenBy(t => t.StartLba))
                rows.Add(DiscRow(pack, track));

        // Without any XA read from the disc, streams heard in game are listed instead, the most
        // recently played first.
        if (!DiscAudio.HasXa)
            foreach (var seen in XaRegistry.Snapshot().OrderByDescending(s => s.LastSeen))
                rows.Add(HeardRow(contents, seen));

        // "Only played" applies only to disc tracks. "Hide replaced" drops rows with an entry in
        // this pack. The search keeps rows whose label or group contains the text, ignoring case.
        rows.RemoveAll(r => (_musPlayed && onDisc && r.Hits == 0)
            || (_musHideDone && r.Mine != null)
            || (_musSearch.Length > 0
                && !r.Label.Contains(_musSearch, StringComparison.OrdinalIgnoreCase)
                && !r.Group.Contains(_musSearch, StringComparison.OrdinalIgnoreCase)));
        return rows;
    }

    // What's already replacing a row, whether that's one of this pack's own
    // tracks or somebody else's.
    private XaEntry? MusicOwner(MusicRow row)
    {
        // CD tracks resolve by number. Disc streams are first looked up across their whole sector
        // range, then by start sector, which is the only lookup left for heard streams.
        if (row.Cdda) return Manager.ResolveCdda(row.Track);
        return (row.Disc != null ? Manager.ResolveXaIn((byte)row.File, (byte)row.Channel, row.Disc.StartLba, row.Disc.LastLba) : null)
            ?? Manager.ResolveXa((byte)row.File, (byte)row.Channel, row.Lba);
    }

    private void DrawMusicTab(AssetPack pack)
    {
        float scale = Theme.Scale;
        var contents = Contents(pack);
        // True once the disc has given any CD or XA track; it changes the first segment's label,
        // the empty hint and the "Only played" checkbox.
        int discTracks = DiscAudio.Cdda.Count + DiscAudio.Xa.Count;
        bool onDisc = discTracks > 0;

        ImGuiUtils.Segmented("musview", ref _musView, new[]
        {
            onDisc ? $"On disc ({discTracks})" : HeardGroup,
            $"In this pack ({contents.Music.Count})",
        });
        // Search, filters and clearing belong to the disc or heard view only.
        if (_musView == 0)
        {
            ImGui.SameLine();
            ImGui.SetNextItemWidth(160 * scale);
            ImGui.InputTextWithHint("##mussearch", "Search", ref _musSearch, 48);
            if (onDisc)
            {
                ImGui.SameLine();
                ImGui.Checkbox("Only played##mus", ref _musPlayed);
            }
            ImGui.SameLine();
            ImGui.Checkbox("Hide replaced##mus", ref _musHideDone);
            // Clearing the heard list matters only while it is shown, which is when no XA came
            // from the disc.
            if (!DiscAudio.HasXa)
            {
                ImGui.SameLine();
                if (ImGui.Button("Clear list##mus")) XaRegistry.Clear();
            }
            if (DiscAudio.Scanning)
            {
                ImGui.SameLine();
                ImGui.TextDisabled("Reading the disc...");
            }
        }

        float listHeight = 170f * scale;
        ImGui.BeginChild("##muslist", new Vector2(0, -listHeight), ImGuiChildFlags.Borders);

        // Rebuilt every frame, so filters and disc scan progress show immediately.
        var rows = MusicRows(pack, contents, onDisc);

        if (rows.Count == 0)
        {
            // The hint tells apart an empty pack, a filtered disc list, and nothing heard yet.
            ImGuiUtils.Hint(_musView == 1 ? "No tracks in this pack yet."
                : onDisc ? "No matches."
                : "Play the game and streamed tracks will show up here.");
        }
        else if (ImGui.BeginTable("##music", 5,
            ImGuiTableFlags.RowBg | ImGuiTableFlags.ScrollY | ImGuiTableFlags.SizingStretchProp))
        {
            ImGui.TableSetupScrollFreeze(0, 1);
            ImGui.TableSetupColumn("Track");
            ImGui.TableSetupColumn("Length", ImGuiTableColumnFlags.WidthFixed, 70 * scale);
            ImGui.TableSetupColumn("Played", ImGuiTableColumnFlags.WidthFixed, 60 * scale);
            ImGui.TableSetupColumn("Status", ImGuiTableColumnFlags.WidthFixed, 150 * scale);
            ImGui.TableSetupColumn("", ImGuiTableColumnFlags.WidthFixed, 28 * scale);
            ImGui.TableHeadersRow();

            string? shown = null;
            foreach (var row in rows)
            {
                // A heading row only appears when the group changes.
                if (row.Group.Length > 0 && row.Group != shown)
                {
                    // Rows of one group are next to each other, so each group gets a single
                    // heading. Rows with an empty group get none.
                    shown = row.Group;
                    ImGui.TableNextRow();
                    ImGui.TableNextColumn();
                    ImGuiUtils.TextColored(Theme.AccentText, row.Group);
                }

                ImGui.TableNextRow();
                ImGui.TableNextColumn();
                // The key after "##" keeps two rows with the same label apart, and it is also what
                // the selection remembers.
                if (ImGui.Selectable(row.Label + "##" + row.Key, _musKey == row.Key,
                    ImGuiSelectableFlags.SpanAllColumns | ImGuiSelectableFlags.AllowOverlap))
                    _musKey = row.Key;
                ImGuiUtils.Tooltip(row.Where);

                ImGui.TableNextColumn();
                // Heard rows whose length is unknown show "-".
                ImGui.TextDisabled(row.Seconds > 0 ? Clock(row.Seconds) : "-");

                ImGui.TableNextColumn();
                ImGui.TextDisabled(row.Hits > 0 ? $"{row.Hits}x" : "-");

                ImGui.TableNextColumn();
                if (row.Mine != null) ImGuiUtils.Tag("this pack", ImGuiUtils.Green);
                else if (MusicOwner(row) is { } owner) ImGuiUtils.Tag(PackName(owner.PackId), ImGuiUtils.Amber);

                ImGui.TableNextColumn();
                // A CD track that was not found on the disc has nothing to play.
                if (row.Disc != null || !row.Cdda)
                    PlayButton("x" + row.Key, () => MusicOriginal(row, "x" + row.Key), "play the original");
            }
            ImGui.EndTable();
        }

        ImGui.EndChild();

        ImGui.BeginChild("##musdetails", Vector2.Zero, ImGuiChildFlags.Borders);
        // The selection is looked up among the filtered rows, so a row hidden by a filter also
        // hides its details.
        var selected = rows.FirstOrDefault(r => r.Key == _musKey);
        if (selected == null) ImGuiUtils.Hint("Select a track.");
        else DrawMusicDetails(pack, selected);
        ImGui.EndChild();
    }

    /// <summary>
    /// Matches only stream entries (those without a track number) at exactly this file, channel and
    /// start sector.
    /// </summary>
    private static XaEntryDto? MineFor(PackContents contents, int file, int channel, int lba)
        => contents.Music.FirstOrDefault(e => e.Track == null && e.FileNumber == file && e.Channel == channel && e.StartLba == lba);

    // A track's original audio, read from the disc.
    private static AudioClip? DecodeOriginal(MusicRow row)
    {
        // Disc rows decode from their track; heard streams decode from file, channel and start
        // sector; a CD track with no disc row gives null.
        if (row.Disc != null) return XaExport.Decode(row.Disc, 900);
        return row.Cdda ? null : XaExport.Decode(row.Lba, (byte)row.File, (byte)row.Channel, 900, int.MaxValue);
    }

    // The original mix of a track, decoded the first time it's asked for -
    // never when the list is built, which is the whole disc at once.
    private (short[] Pcm, int Channels, int Rate)? MusicOriginal(MusicRow row, string id)
    {
        // Never returns audio on the first request. It starts a decode and returns null, and later
        // clicks get the cached clip. A null result is cached too, so later clicks return null at
        // once without retrying.
        string key = row.Key;
        lock (_xaClips)
        {
            // Checked and marked in one locked step, so two clicks in a row start only one worker.
            if (_xaClips.TryGetValue(key, out var cached))
                return cached is { } clip ? (clip.Pcm, clip.Channels, clip.Rate) : null;
            // Already decoding this one - no need for a second copy of the
            // same job.
            if (!_xaDecoding.Add(key)) return null;
        }
        // The status line covers the wait, which can be long since the decode reads from the disc.
        Say("Reading the track from the disc...");
        Task.Run(() =>
        {
            var clip = DecodeOriginal(row);
            lock (_xaClips)
            {
                // Stored before the key leaves the decoding set, both under the lock, so a click
                // never sees the key in neither place.
                _xaClips[key] = clip;
                _xaDecoding.Remove(key);
            }
            // Plays on arrival only when nothing else has been started since; otherwise the clip
            // waits in the cache for the next click.
            if (clip != null && _playing == null)
            {
                ZalriVel.Runtime.Host.Audio.Preview(clip.Pcm, clip.Channels, clip.Rate);
                // The id of the button that asked for it, so that button shows Stop.
                _playing = id;
            }
        });
        return null;
    }

    private void DrawMusicDetails(AssetPack pack, MusicRow row)
    {
        bool editable = pack.Editable;
        var mine = row.Mine;
        // True for disc rows and heard streams; false only for a CD track missing from this disc.
        bool onDisc = row.Disc != null || !row.Cdda;

        // The heard group is left out of the title because it says nothing about the track.
        ImGui.TextUnformatted(row.Group.Length > 0 && row.Group != HeardGroup
            ? row.Group + "  -  " + row.Label : row.Label);
        ImGui.SameLine();
        // Only disc rows have a known length; other rows show just where the track starts.
        ImGui.TextDisabled(row.Disc != null ? Clock(row.Seconds) + "  -  " + row.Where : row.Where);

        // A CD track that isn't on this disc has no original to play or save.
        if (onDisc)
        {
            PlayButton("dx" + row.Key, () => MusicOriginal(row, "dx" + row.Key), "Play the original");
            ImGui.SameLine();
            ImGui.TextDisabled("Original");
        }
        // "Yours" plays the audio file named in the pack entry, read through FromPack.
        if (mine?.Audio is { } mineFile)
        {
            if (onDisc) ImGui.SameLine();
            PlayButton("dy" + row.Key, () => FromPack(pack, mineFile), "Play your version");
            ImGui.SameLine();
            ImGui.TextDisabled("Yours");
        }

        // Three buttons and two gaps: with 600 pixels available and a spacing of 8, each button is
        // (600 - 16) / 3, about 194.7 pixels.
        float third = (ImGui.GetContentRegionAvail().X - ImGui.GetStyle().ItemSpacing.X * 2) / 3;
        // Replacing needs an editable pack and a track that exists on the disc or was heard.
        using (ImGuiUtils.Disabled(!editable || !onDisc))
        {
            if (ImGui.Button("Choose audio file...", new Vector2(third, 0)))
            {
                ToolUi.PickFile("Audio", "wav,ogg", source => Try("Replacing", () =>
                {
                    // A heard stream has no disc track, so a stream description is rebuilt from
                    // the row's file, channel and start sector.
                    if (row.Disc != null) PackAuthoring.SetMusic(pack, row.Disc, source);
                    else PackAuthoring.SetMusic(pack, new SeenStream { File = (byte)row.File, Channel = (byte)row.Channel, StartLba = row.Lba }, source);
                    Say("Replaced.");
                }));
            }
            ImGuiUtils.Tooltip("WAV or OGG.");
        }
        ImGui.SameLine();
        using (ImGuiUtils.Disabled(!onDisc))
        {
            // Example: CD track 5 is saved as "cd_track05.wav"; file 1, channel 2 at sector 3000
            // as "track_f1_c2_3000.wav".
            string name = row.Cdda ? $"cd_track{row.Track:00}.wav" : $"track_f{row.File}_c{row.Channel}_{row.Lba}.wav";
            if (ImGui.Button("Save original as...", new Vector2(third, 0)))
                ToolUi.SaveFile("WAV audio", "wav", name, target =>
                {
                    Say("Reading the track from the disc...");
                    // Decoding and writing run on a worker, so this callback returns at once and
                    // the outcome arrives through Say.
                    Task.Run(() =>
                    {
                        var clip = DecodeOriginal(row);
                        // A null decode, for example a CD track that isn't on this disc, ends with
                        // an error line and no file.
                        if (clip == null) { Say("Couldn't read that track from the disc.", error: true); return; }
                        try { WavWriter.Write(target, clip); Say("Saved to " + target); }
                        catch (Exception ex) { Say("Saving failed: " + ex.Message, error: true); }
                    });
                });
        }
        ImGui.SameLine();
        using (ImGuiUtils.Disabled(mine == null || !editable))
        {
            // Removing needs both a pack entry and an editable pack.
            if (ImGuiUtils.Danger("Remove", wide: false, size: new Vector2(third, 0)) && mine != null)
                Try("Removing", () => { PackAuthoring.RemoveMusic(pack, mine); Say("Removed."); });
        }

        // Volume, loop and extend are stored on the pack entry, so they only appear once it
        // exists.
        if (mine == null) return;

        using (ImGuiUtils.Disabled(!editable))
        {
            // Same rule as for sounds: released within half a percent of 100 stores null,
            // otherwise the fraction, such as 0.5 for 50.
            float volume = (mine.Gain ?? 1f) * 100f;
            ImGui.SetNextItemWidth(200 * Theme.Scale);
            ImGui.SliderFloat("Volume##mus", ref volume, 0, 200, "%.0f%%");
            if (ImGui.IsItemDeactivatedAfterEdit())
                Try("Saving", () => { mine.Gain = MathF.Abs(volume - 100) < 0.5f ? null : volume / 100f; PackAuthoring.Save(pack); });

            ImGui.SameLine();
            // Off is the default, so only on is written, as true, and off clears the field to
            // null.
            bool loop = mine.Loop ?? false;
            if (ImGui.Checkbox("Loop", ref loop))
                Try("Saving", () => { mine.Loop = loop ? true : null; PackAuthoring.Save(pack); });
            ImGuiUtils.Help("Restarts when your file ends.");

            // Returning here still disposes the disabled scope; CD tracks get no "Play past the
            // original" option.
            if (row.Cdda) return;

            ImGui.SameLine();
            // Off is the default, so only on is written, as true, and off clears the field to
            // null.
            bool longer = mine.Extend ?? false;
            if (ImGui.Checkbox("Play past the original", ref longer))
                Try("Saving", () => { mine.Extend = longer ? true : null; PackAuthoring.Save(pack); });
            ImGuiUtils.Help("Keeps playing after the original track ends.");
        }
    }

    private void DrawInfoTab(AssetPack pack)
    {
        // Filled in when the pack is selected, not while typing - otherwise
        // the fields would refill themselves the moment this tab is drawn.
        if (_editFor != pack.Id)
        {
            // Missing manifest values appear as empty text.
            _editFor = pack.Id;
            _editName = pack.Manifest.Name ?? "";
            _editAuthor = pack.Manifest.Author ?? "";
            _editVersion = pack.Manifest.Version ?? "";
            _editDescription = pack.Manifest.Description ?? "";
        }

        // Icon and fields are greyed out for packs that can't be edited; export and delete below
        // stay available.
        using (ImGuiUtils.Disabled(!pack.Editable))
        {
            float scale = Theme.Scale;
            ImGui.BeginGroup();
            DrawPackIcon(pack, 96 * scale);
            if (ImGui.Button("Change icon", new Vector2(96 * scale, 0)))
            {
                // The pack changes only after the picker returns a file, and failures become a
                // status line.
                ToolUi.PickFile("Images", "png,jpg,jpeg,bmp,tga", icon =>
                    Try("Changing the icon", () => PackAuthoring.SetIcon(pack, icon)));
            }
            ImGui.EndGroup();
            ImGui.SameLine();

            ImGui.BeginGroup();
            float width = ImGui.GetContentRegionAvail().X;
            ImGui.SetNextItemWidth(width);
            ImGui.InputTextWithHint("##name", "Name", ref _editName, 128);
            // Each field saves once it loses focus after an edit, not on every keystroke.
            if (ImGui.IsItemDeactivatedAfterEdit()) SaveInfo(pack);

            ImGui.SetNextItemWidth(width * 0.6f);
            ImGui.InputTextWithHint("##author", "Author", ref _editAuthor, 128);
            if (ImGui.IsItemDeactivatedAfterEdit()) SaveInfo(pack);
            ImGui.SameLine();
            // Width -1 fills the rest of the line beside the author field.
            ImGui.SetNextItemWidth(-1);
            ImGui.InputTextWithHint("##version", "Version", ref _editVersion, 32);
            if (ImGui.IsItemDeactivatedAfterEdit()) SaveInfo(pack);

            ImGui.InputTextMultiline("##description", ref _editDescription, 1024, new Vector2(-1, 70 * scale));
            if (ImGui.IsItemDeactivatedAfterEdit()) SaveInfo(pack);
            // Drawn only while the text is empty and the field isn't being typed in.
            if (_editDescription.Length == 0 && !ImGui.IsItemActive())
            {
                // A hint has to be drawn by hand - ImGuiInputTextFlags has no hint option.
                var min = ImGui.GetItemRectMin() + ImGui.GetStyle().FramePadding;
                // Placed at the field's top-left corner plus the frame padding, where typed text
                // would start.
                ImGui.GetWindowDrawList().AddText(min, ImGui.GetColorU32(ImGuiCol.TextDisabled), "Description");
            }
            ImGui.EndGroup();
        }

        ImGui.Spacing();
        ImGui.Separator();
        ImGui.Spacing();

        if (ImGui.Button("Export as .zip"))
        {
            // The suggested name is the pack id plus ".zip"; the message shows only the file name
            // of the chosen path.
            ToolUi.SaveFile("Zip archive", "zip", pack.Id + ".zip", zip => Try("Exporting", () =>
            {
                PackAuthoring.ExportZip(pack, zip);
                Say("Saved " + Path.GetFileName(zip));
            }));
        }
        ImGui.SameLine();
        if (ImGuiUtils.Danger("Delete pack", wide: false))
        {
            // Deletion happens only through the confirmation's callback.
            ConfirmPopup.Ask("Delete \"" + pack.DisplayName + "\"?", "Its files are removed. This can't be undone.",
                "Delete", () => PackAuthoring.Delete(pack));
        }

        ImGui.Spacing();
        ImGui.TextDisabled(pack.Path);
    }

    private void SaveInfo(AssetPack pack)
    {
        // Blank or whitespace-only text is stored as null, so an empty field clears the value
        // rather than saving spaces; other values are trimmed.
        pack.Manifest.Name = string.IsNullOrWhiteSpace(_editName) ? null : _editName.Trim();
        pack.Manifest.Author = string.IsNullOrWhiteSpace(_editAuthor) ? null : _editAuthor.Trim();
        pack.Manifest.Version = string.IsNullOrWhiteSpace(_editVersion) ? null : _editVersion.Trim();
        pack.Manifest.Description = string.IsNullOrWhiteSpace(_editDescription) ? null : _editDescription.Trim();
        // All four values are written in one save, whichever field changed.
        Try("Saving", () => PackAuthoring.Save(pack));
    }

    private void DrawTexturesTab(AssetPack pack)
    {
        float scale = Theme.Scale;
        var contents = Contents(pack);

        // _texView 0 lists textures seen in game, 1 the pack's files; the search below filters
        // both.
        ImGuiUtils.Segmented("texview", ref _texView, new[] { "Seen in game", $"In this pack ({contents.Textures.Count})" });
        ImGui.SameLine();
        ImGuiUtils.Search("##texsearch", ref _texSearch, "Search by hash", 170, 32);
        if (_texView == 0)
        {
            ImGui.SameLine();
            ImGui.Checkbox("Hide replaced", ref _texHideDone);
            ImGui.SameLine();
            if (ImGui.Button("Clear list"))
                TextureRegistry.Clear();
            ImGuiUtils.Tooltip("Start the list over.");
            // Hiding, clearing and the group filter apply only to the seen list.
            DrawGroupFilter();
        }
        ImGui.SameLine();
        ImGuiUtils.Width(110);
        ImGui.SliderFloat("##texsize", ref _texSize, 40, 160, "Size %.0f");

        // The grid's negative width leaves 300 scaled pixels plus one item spacing on the right
        // for the details pane.
        float details = 300 * scale;
        ImGui.BeginChild("##texgrid", new Vector2(-details - ImGui.GetStyle().ItemSpacing.X, 0), ImGuiChildFlags.Borders);
        if (_texView == 0) DrawSeenGrid(pack);
        else DrawPackTextureGrid(pack, contents);
        ImGui.EndChild();

        ImGui.SameLine();
        ImGui.BeginChild("##texdetails", Vector2.Zero, ImGuiChildFlags.Borders);
        if (_texView == 0) DrawSeenDetails(pack, contents);
        else DrawPackTextureDetails(pack, contents);
        ImGui.EndChild();
    }

    // Every artwork the game has drawn, once per artwork rather than once per
    // color version of it, along with the color versions of each. Recomputed
    // only when the registry's version changes - see TextureRegistry.Version.
    private List<SeenTexture> SeenArtworks(out Dictionary<ulong, List<SeenTexture>> variants)
    {
        // Rebuilt only when the registry's version moves; otherwise the cached lists come back as
        // they are.
        int version = TextureRegistry.Version;
        if (version == _texSeenVersion)
        {
            variants = _texVariants;
            return _texArtworks;
        }
        _texSeenVersion = version;
        variants = new Dictionary<ulong, List<SeenTexture>>();
        // Groups are collected fresh on each rebuild, so names from cleared entries drop out.
        _texGroups.Clear();
        foreach (var t in TextureRegistry.Snapshot())
        {
            // Pages and dynamic textures aren't listed.
            if (t.IsPage || t.Dynamic) continue;
            if (t.Group != null) _texGroups.Add(t.Group);
            // Color versions share an IndexHash, so grouping by it gives one list per artwork.
            if (!variants.TryGetValue(t.IndexHash, out var list))
                variants[t.IndexHash] = list = new List<SeenTexture>();
            list.Add(t);
        }
        var artworks = new List<SeenTexture>(variants.Count);
        foreach (var list in variants.Values)
        {
            // The first color version drawn stands for the artwork.
            list.Sort((a, b) => a.FirstSeen.CompareTo(b.FirstSeen));
            // After the ascending sort, list[0] is the earliest-seen version.
            artworks.Add(list[0]);
        }
        // Artworks themselves are listed newest first.
        artworks.Sort((a, b) => b.FirstSeen.CompareTo(a.FirstSeen));
        _texArtworks = artworks;
        _texVariants = variants;
        return artworks;
    }

    private static readonly string[] TextureFilters = { "Auto", "Sharp", "Smooth" };

    private void DrawGroupFilter()
    {
        // With no groups known, the filter resets to all so no old choice can hide everything.
        if (_texGroups.Count == 0) { _texGroup = null; return; }
        ImGui.SameLine();
        ImGuiUtils.Filter("##texgroup", ref _texGroup, _texGroups, "All", "Uncategorized", 130);
    }

    private bool InGroup(SeenTexture t)
    {
        // null means all groups. An empty string matches only ungrouped textures. Other names are
        // compared ignoring case.
        if (_texGroup == null) return true;
        return _texGroup.Length == 0
            ? t.Group == null
            : string.Equals(t.Group, _texGroup, StringComparison.OrdinalIgnoreCase);
    }

    // The search matches either the image's own hash or its palette's hash.
    private bool Matches(ulong index, ulong clut)
        => _texSearch.Length == 0
            || $"{index:x16}".Contains(_texSearch, StringComparison.OrdinalIgnoreCase)
            || $"{clut:x16}".Contains(_texSearch, StringComparison.OrdinalIgnoreCase);

    private void DrawSeenGrid(AssetPack pack)
    {
        // Reuses the cached artwork list unless the registry changed.
        var artworks = SeenArtworks(out var variants);
        var shown = new List<(SeenTexture Tex, TextureAsset? Owner)>(artworks.Count);
        foreach (var t in artworks)
        {
            // An artwork counts as replaced when any of its color versions is.
            var owner = OwnerOf(variants[t.IndexHash]);
            if (_texHideDone && owner != null) continue;
            if (InGroup(t) && Matches(t.IndexHash, t.ClutHash)) shown.Add((t, owner));
        }

        if (shown.Count == 0)
        {
            ImGuiUtils.Hint(artworks.Count == 0
                ? "Play the game and textures will show up here."
                : "No matches.");
            return;
        }

        DrawGrid(shown.Count, i =>
        {
            var (t, owner) = shown[i];
            bool selected = _texPicked && _texIndex == t.IndexHash;
            // Green outline for this pack's replacement, amber for another pack's, none when the
            // texture isn't replaced.
            Vector4? border = owner != null
                ? (owner.PackId == pack.Id ? ImGuiUtils.Green : ImGuiUtils.Amber)
                : null;
            // Clicking records both hashes, so the details pane opens on the version shown in the
            // tile.
            if (Tile($"seen{i}", ImageCache.Seen(t), t.W, t.H, selected, border))
            {
                _texPicked = true;
                _texIndex = t.IndexHash;
                _texClut = t.ClutHash;
            }
            if (ImGui.IsItemHovered())
            {
                ImGui.BeginTooltip();
                ImGuiUtils.ImageBox(ImageCache.Seen(t), t.W, t.H, new Vector2(192, 192) * Theme.Scale);
                ImGui.TextUnformatted($"{t.W} x {t.H}  -  {t.Bpp}-bit");
                if (t.Group != null) ImGui.TextDisabled(t.Group);
                // border is set whenever owner is, so its Value is safe to read here.
                if (owner != null) ImGui.TextColored(border!.Value, "Replaced by " + PackName(owner.PackId));
                ImGui.EndTooltip();
            }
        });
    }

    // The pack that's owning this image right now, if any - the one the game
    // is actually drawing.
    private static TextureAsset? OwnerOf(List<SeenTexture> variants)
    {
        // Goes through the versions in list order, earliest seen first, and returns the first one
        // any pack replaces.
        foreach (var t in variants)
        {
            var asset = Manager.ResolveTexture(t.IndexHash, t.ClutHash);
            if (asset != null) return asset;
        }
        return null;
    }

    /// <summary>
    /// Falls back to the raw id when no loaded pack has it.
    /// </summary>
    private static string PackName(string id)
        => Manager.Packs.FirstOrDefault(p => p.Id == id)?.DisplayName ?? id;

    private void DrawGrid(int count, Action<int> item)
    {
        float size = _texSize * Theme.Scale;
        float space = ImGui.GetStyle().ItemSpacing.X;
        // Example at scale 1: 500 pixels available, spacing 8 and size 72 give (500 + 8) / (72 +
        // 8) = 6 columns, at least 1. 13 items then take (13 + 5) / 6 = 3 rows.
        int columns = Math.Max(1, (int)((ImGui.GetContentRegionAvail().X + space) / (size + space)));
        int rows = (count + columns - 1) / columns;

        var clipper = ImGui.ImGuiListClipper();
        // The clipper works in whole rows of tiles, so only rows in view call item.
        clipper.Begin(rows, size + ImGui.GetStyle().ItemSpacing.Y);
        while (clipper.Step())
        {
            for (int r = clipper.DisplayStart; r < clipper.DisplayEnd; r++)
            {
                for (int c = 0; c < columns; c++)
                {
                    int i = r * columns + c;
                    // The last row can be partly filled; with 13 items in 6 columns it holds a
                    // single tile.
                    if (i >= count) break;
                    if (c > 0) ImGui.SameLine();
                    item(i);
                }
            }
        }
        clipper.End();
        // The clipper is created with ImGuiListClipper, so it must be destroyed as well as ended.
        clipper.Destroy();
    }

    private bool Tile(string id, uint tex, int w, int h, bool selected, Vector4? border)
    {
        float size = _texSize * Theme.Scale;
        var origin = ImGui.GetCursorScreenPos();
        // The invisible button takes the clicks and the hover; everything visible is drawn by hand
        // on the window's draw list.
        bool clicked = ImGui.InvisibleButton(id, new Vector2(size, size));
        bool hover = ImGui.IsItemHovered();

        var draw = ImGui.GetWindowDrawList();
        ImGuiUtils.Checker(draw, origin, origin + new Vector2(size, size));
        if (tex != 0 && w > 0 && h > 0)
        {
            // Fits the image inside the square and centers it. Example: size 72 and a 128 x 64
            // image give fit 0.5625, drawn 72 x 36 and moved down 18 pixels.
            float fit = MathF.Min(size / w, size / h);
            var drawn = new Vector2(w * fit, h * fit);
            var at = origin + (new Vector2(size, size) - drawn) * 0.5f;
            draw.AddImage(ImGuiUtils.Tex((nint)tex), at, at + drawn);
        }

        // Outline plus a small dot in the top-right corner, in the owner's color.
        if (border != null)
        {
            var color = border.Value;
            draw.AddRect(origin, origin + new Vector2(size, size),
                ImGui.ColorConvertFloat4ToU32(color), 0, 0, 2 * Theme.Scale);
            draw.AddCircleFilled(origin + new Vector2(size - 7, 7),
                4 * Theme.Scale, ImGui.ColorConvertFloat4ToU32(color));
        }
        // Drawn one pixel outside the tile so it doesn't cover the owner outline: thick accent for
        // the selection, thin translucent white for hover.
        if (selected || hover)
        {
            draw.AddRect(origin - Vector2.One, origin + new Vector2(size, size) + Vector2.One,
                ImGui.ColorConvertFloat4ToU32(selected ? Theme.Accent : new Vector4(1, 1, 1, .5f)),
                0, 0, (selected ? 3 : 1) * Theme.Scale);
        }
        return clicked;
    }

    private SeenTexture? SelectedSeen(out List<SeenTexture> variants)
    {
        // Searched fresh from the registry every call, so the details follow the registry and not
        // SeenArtworks' cache.
        variants = new List<SeenTexture>();
        if (!_texPicked) return null;
        foreach (var t in TextureRegistry.Snapshot())
            if (t.IndexHash == _texIndex && !t.IsPage) variants.Add(t);
        variants.Sort((a, b) => a.FirstSeen.CompareTo(b.FirstSeen));
        // An image with no exact color version still has something to show.
        return variants.FirstOrDefault(t => t.ClutHash == _texClut) ?? variants.FirstOrDefault();
    }

    // What's stored in the pack for one of the game's own textures: the file
    // for this exact color version, or else the one for all of them.
    private PackContents.Texture? PackFileFor(PackContents contents, ulong index, ulong clut)
        => contents.Textures.FirstOrDefault(t => t.Index == index && t.Clut == clut && t.Mode == TextureMode.Image)
           ?? contents.Textures.FirstOrDefault(t => t.Index == index && t.Clut == 0 && t.Mode == TextureMode.Image);

    /// <summary>
    /// The key includes the source, pack and file name, so an asset of one pack and a file of
    /// another never share a cache slot.
    /// </summary>
    private (uint Tex, int W, int H) AssetImage(TextureAsset asset)
        => _images.Get("asset:" + asset.PackId + ":" + asset.FileName, asset.Open);
    private (uint Tex, int W, int H) PackImage(AssetPack pack, string file)
        => _images.Get("file:" + pack.Id + ":" + file, () => pack.ReadAsset(file));

    private void DrawSeenDetails(AssetPack pack, PackContents contents)
    {
        // Null when nothing is picked or the picked image has left the registry, in which case the
        // hint explains the outline colors.
        var seen = SelectedSeen(out var variants);
        if (seen == null)
        {
            ImGuiUtils.Hint("Select a texture.\n\nGreen: replaced by this pack.\nOrange: replaced by another pack.");
            return;
        }

        float scale = Theme.Scale;
        // Two equal squares side by side: half of the width that remains after one item spacing.
        float half = (ImGui.GetContentRegionAvail().X - ImGui.GetStyle().ItemSpacing.X) * 0.5f;
        var owner = Manager.ResolveTexture(seen.IndexHash, seen.ClutHash);
        // this pack's own file wins over whichever pack the game currently resolves to.
        var mine = PackFileFor(contents, seen.IndexHash, seen.ClutHash);

        ImGui.BeginGroup();
        ImGui.TextDisabled("Original");
        ImGuiUtils.ImageBox(ImageCache.Seen(seen), seen.W, seen.H, new Vector2(half, half));
        ImGui.EndGroup();
        ImGui.SameLine();
        ImGui.BeginGroup();
        ImGui.TextDisabled("Your version");
        // "Your version" prefers this pack's file, then the owning pack's image, then an empty
        // box.
        if (mine != null)
        {
            var (tex, w, h) = PackImage(pack, mine.File);
            ImGuiUtils.ImageBox(tex, w, h, new Vector2(half, half));
        }
        else if (owner != null)
        {
            var (tex, w, h) = AssetImage(owner);
            ImGuiUtils.ImageBox(tex, w, h, new Vector2(half, half));
        }
        else
        {
            ImGuiUtils.ImageBox(0, 0, 0, new Vector2(half, half), "none yet");
        }
        ImGui.EndGroup();

        ImGui.TextUnformatted($"{seen.W} x {seen.H} pixels  -  {seen.Bpp}-bit color");
        if (seen.Group != null) ImGuiUtils.Tag(seen.Group, ImGuiUtils.Gray);
        if (mine == null && owner != null) ImGuiUtils.Tag("Replaced by " + PackName(owner.PackId), ImGuiUtils.Amber);

        if (variants.Count > 1)
        {
            ImGui.Spacing();
            ImGui.TextDisabled($"Drawn in {variants.Count} color versions:");
            float chip = 28 * scale;
            for (int i = 0; i < variants.Count; i++)
            {
                // Each chip goes beside the last one and wraps to a new line when there isn't room
                // for another.
                if (i > 0) { ImGui.SameLine(); if (ImGui.GetContentRegionAvail().X < chip) ImGui.NewLine(); }
                var v = variants[i];
                var pos = ImGui.GetCursorScreenPos();
                // Clicking a chip changes only the remembered palette hash; SelectedSeen picks
                // that version on the next frame.
                if (ImGui.InvisibleButton("variant" + i, new Vector2(chip, chip))) _texClut = v.ClutHash;
                var drawList = ImGui.GetWindowDrawList();
                ImGuiUtils.Checker(drawList, pos, pos + new Vector2(chip, chip));
                uint vt = ImageCache.Seen(v);
                if (vt != 0) drawList.AddImage(ImGuiUtils.Tex((nint)vt), pos, pos + new Vector2(chip, chip));
                if (v.ClutHash == seen.ClutHash)
                    drawList.AddRect(pos, pos + new Vector2(chip, chip),
                        ImGui.ColorConvertFloat4ToU32(Theme.Accent), 0, 0, 2 * scale);
            }
            // Shown only when there is more than one version to choose from.
            ImGui.Checkbox("Only replace this color version", ref _texPalette);
            ImGuiUtils.Help("Off: replaces every color version at once.");
        }
        else _texPalette = false;

        if (mine != null)
        {
            ImGui.Spacing();
            DrawTextureOptions(pack, mine);
        }

        ImGui.Spacing();
        bool editable = pack.Editable;
        if (ImGuiUtils.Wide(FontSet.Or("\uF304", "") + "  Edit image", editable))
        {
            Try("Opening the image", () =>
            {
                // Opens the pack's existing file unless a single version was asked for and that
                // file covers all of them. In that case the original is written out, for one
                // version or all, and opened instead.
                string file = mine != null && (!_texPalette || mine.Clut != 0)
                    ? PackAuthoring.FullPath(pack, mine.File)
                    : PackAuthoring.WriteOriginal(pack, seen, _texPalette);
                PackAuthoring.OpenExternal(file);
                Say("Opened. Save in your editor and the game updates.");
            });
        }
        ImGuiUtils.Tooltip(editable
            ? "Opens it in your image editor. It can be bigger than the original, keep the same shape."
            : "Unpack the pack first.");
        if (ImGuiUtils.Wide("Choose image...", editable))
        {
            // Copied now so a later change to the checkbox doesn't alter a pick that is still
            // open.
            bool palette = _texPalette;
            ToolUi.PickFile("Images", "png,jpg,jpeg,bmp,tga", file => Try("Replacing", () =>
            {
                PackAuthoring.SetTexture(pack, seen.IndexHash, seen.ClutHash, palette, file);
                Say("Replaced.");
            }));
        }
        ImGuiUtils.Tooltip("PNG, JPG, BMP or TGA.");
        // Saving the original doesn't change the pack, so it stays enabled for packs that can't be
        // edited.
        if (ImGuiUtils.Wide("Save original as...", true))
        {
            ToolUi.SaveFile("PNG image", "png", $"{seen.IndexHash:x16}.png", target => Try("Saving", () =>
            {
                PackAuthoring.ExportOriginal(seen, target);
                Say("Saved to " + target);
            }));
        }
        if (mine != null)
        {
            if (ImGuiUtils.Danger("Remove", editable, wide: true))
                Try("Removing", () => { PackAuthoring.RemoveFile(pack, mine.File); Say("Removed."); });
        }

        ImGui.Spacing();
        ImGui.TextDisabled($"{seen.IndexHash:x16}");
        // Clicking the hash text copies the same 16-digit form.
        if (ImGui.IsItemClicked()) ImGui.SetClipboardText(seen.IndexHash.ToString("x16"));
        ImGuiUtils.Tooltip("Click to copy.");
    }

    private void DrawPackTextureGrid(AssetPack pack, PackContents contents)
    {
        // The same hash search as the seen grid, against each file's image and palette hashes.
        var files = contents.Textures.Where(t => Matches(t.Index, t.Clut)).ToList();
        if (files.Count == 0)
        {
            ImGuiUtils.Hint(contents.Textures.Count == 0
                ? "No textures in this pack yet."
                : "No matches.");
            return;
        }

        DrawGrid(files.Count, i =>
        {
            var t = files[i];
            var (tex, w, h) = PackImage(pack, t.File);
            // Selection is by file name; tile ids use the list position.
            if (Tile($"file{i}", tex, w, h, _texFile == t.File, null)) _texFile = t.File;
            ImGuiUtils.Tooltip($"{t.File}\n{w} x {h}");
        });
    }

    private void DrawPackTextureDetails(AssetPack pack, PackContents contents)
    {
        // Null when nothing is selected or the selected file is gone from the pack.
        var f = contents.Textures.FirstOrDefault(t => t.File == _texFile);
        if (f == null) { ImGuiUtils.Hint("Select a texture."); return; }

        float half = (ImGui.GetContentRegionAvail().X - ImGui.GetStyle().ItemSpacing.X) * 0.5f;
        // A file meant for all versions (palette hash 0) matches any version of its image;
        // otherwise the palette must match too.
        var seen = TextureRegistry.Snapshot().FirstOrDefault(t => t.IndexHash == f.Index && !t.IsPage
            && (f.Clut == 0 || t.ClutHash == f.Clut));
        ImGui.BeginGroup();
        ImGui.TextDisabled("Original");
        if (seen != null) ImGuiUtils.ImageBox(ImageCache.Seen(seen), seen.W, seen.H, new Vector2(half, half));
        else ImGuiUtils.ImageBox(0, 0, 0, new Vector2(half, half), "not seen yet");
        ImGui.EndGroup();
        ImGui.SameLine();
        ImGui.BeginGroup();
        ImGui.TextDisabled("Your version");
        var (tex, w, h) = PackImage(pack, f.File);
        ImGuiUtils.ImageBox(tex, w, h, new Vector2(half, half));
        ImGui.EndGroup();

        ImGui.TextWrapped(f.File);
        ImGui.TextDisabled($"{w} x {h}" + (seen != null ? $"  -  original {seen.W} x {seen.H}" : ""));
        // Tags tell a single-version file and a palette index image apart from an ordinary image.
        if (f.Clut != 0) ImGuiUtils.Tag("One color version only", ImGuiUtils.Gray);
        if (f.Mode == TextureMode.Image4) ImGuiUtils.Tag("Palette index image", ImGuiUtils.Gray);

        ImGui.Spacing();
        DrawTextureOptions(pack, f);

        ImGui.Spacing();
        bool editable = pack.Editable;
        if (ImGuiUtils.Wide("Open in image editor", editable))
            PackAuthoring.OpenExternal(PackAuthoring.FullPath(pack, f.File));
        if (ImGuiUtils.Wide("Replace with another image...", editable))
        {
            ToolUi.PickFile("Images", "png,jpg,jpeg,bmp,tga", file => Try("Replacing", () =>
            {
                // The palette flag follows from the file's own palette hash, so the replacement
                // covers the same versions as the file it replaces.
                PackAuthoring.SetTexture(pack, f.Index, f.Clut, f.Clut != 0, file);
                Say("Replaced.");
            }));
        }
        // Clearing _texFile afterwards leaves the details pane on its hint rather than on a file
        // that no longer exists.
        if (ImGuiUtils.Danger("Remove", editable, wide: true))
            Try("Removing", () => { PackAuthoring.RemoveFile(pack, f.File); _texFile = null; Say("Removed."); });
    }

    // How one replacement image is filtered and stretched in game.
    private void DrawTextureOptions(AssetPack pack, PackContents.Texture f)
    {
        // Options are read fresh each frame, and the expand sides are parsed from their stored
        // names.
        if (f.Mode != TextureMode.Image) return;   // only ordinary images have options
        var options = PackAuthoring.TextureOptions(pack, f.File);
        var expand = TextureStretch.ParseExpand(options?.Expand);
        // The scale buffer reloads only for a different file, so the value being typed survives
        // redraws.
        if (_texScaleFile != f.File) { _texScaleFile = f.File; _texScale = options?.Scale ?? 1f; }

        using (ImGuiUtils.Disabled(!pack.Editable))
        {
            // A scale of 0 or less, or within 0.001 of 1, is stored as null; for example 1.0005
            // clears it and 1.5 is kept.
            void AlsoSaveScale(TextureEntryDto entry) => entry.Scale = _texScale > 0 && MathF.Abs(_texScale - 1f) >= 0.001f ? _texScale : null;

            // Every option change takes the same path: fetch the editable entry, apply the change,
            // save, all inside Try.
            void Change(Action<TextureEntryDto> change) => Try("Saving", () =>
            {
                var entry = PackAuthoring.EditTextureOptions(pack, f);
                change(entry);
                PackAuthoring.SaveTextureOptions(pack, entry);
            });

            void Expand(string label, TextureExpand side)
            {
                // Toggles one side's bit in the parsed flags and stores all set sides by name; for
                // example unchecking Top on Left and Top leaves only Left.
                bool on = (expand & side) != 0;
                if (!ImGui.Checkbox(label, ref on)) return;
                var next = on ? expand | side : expand & ~side;
                Change(entry => entry.Expand = TextureStretch.ExpandNames(next));
            }

            // The combo index is cast straight to TextureFilter, so the order of TextureFilters
            // must match that enum.
            int filter = (int)TextureStretch.ParseFilter(options?.Filter);
            ImGui.AlignTextToFramePadding();
            ImGui.TextUnformatted("Filter");
            ImGui.SameLine();
            if (ImGuiUtils.Combo("##texfilter", ref filter, TextureFilters, 130))
                Change(entry => entry.Filter = TextureStretch.FilterName((TextureFilter)filter));

            ImGui.TextUnformatted("Expand");
            Expand("Left", TextureExpand.Left);
            ImGui.SameLine(); Expand("Right", TextureExpand.Right);
            ImGui.SameLine(); Expand("Top", TextureExpand.Top);
            ImGui.SameLine(); Expand("Bottom", TextureExpand.Bottom);

            // Only while the image is expanded both sideways and up or down.
            bool stretching = (expand & (TextureExpand.Left | TextureExpand.Right)) != 0;
            bool stretchingUp = (expand & (TextureExpand.Top | TextureExpand.Bottom)) != 0;
            // Both a left or right side and a top or bottom side must be on before the scale field
            // is drawn.
            if (!stretching || !stretchingUp) return;

            ImGuiUtils.Width(110);
            ImGui.InputFloat("Image scale", ref _texScale, 0, 0, "%.2f");
            // The scale is saved only when the field loses focus after an edit.
            if (ImGui.IsItemDeactivatedAfterEdit()) Change(AlsoSaveScale);
        }
    }

    /// <summary>
    /// One line of the music list. Disc is set for disc tracks, Seen for heard streams, and Mine
    /// for this pack's entry; File, Channel, Lba, Track and Cdda locate the track however the row
    /// was built.
    /// </summary>
    private sealed class MusicRow
    {
        public DiscAudioTrack? Disc;
        public SeenStream? Seen;
        public XaEntryDto? Mine;
        public int File;
        public int Channel;
        public int Lba;
        public int Track;
        public bool Cdda;
        public double Seconds;
        public int Hits;
        /// <summary>
        /// Key is shared by the selection and the Play button ids. An empty Group gives the row no
        /// heading in the table.
        /// </summary>
        public string Key = "";
        public string Group = "";
        public string Label = "";
        public string Where = "";
    }
}
