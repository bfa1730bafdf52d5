using System.Collections.Generic;
using ZalriVel.Runtime.Host;
using ZalriVel.UI.BigPicture.Glyphs.Svg;

namespace ZalriVel.UI.BigPicture.Glyphs;

/// <summary>
/// Maps a logical pad button to the icon a labelled-button pack ships for it, looked up in the
/// folders configured for the connected pad style.
/// </summary>
public static class GlyphCatalog {
    private const string KeyboardFolder = "keyboard";

    /// <summary>
    /// Any style without an entry in _folders searches this list.
    /// </summary>
    private static readonly string[] _fallback = ["xbox"];

    /// <summary>Every pad button's file name inside a pack folder.</summary>
    private static readonly Dictionary<PadButton, string> _pad = new() {
        [PadButton.South] = "south",
        [PadButton.East] = "east",
        [PadButton.West] = "west",
        [PadButton.North] = "north",
        [PadButton.Dpad] = "dpad",
        [PadButton.DpadUp] = "dpad_up",
        [PadButton.DpadDown] = "dpad_down",
        [PadButton.DpadLeft] = "dpad_left",
        [PadButton.DpadRight] = "dpad_right",
        [PadButton.L1] = "l1",
        [PadButton.R1] = "r1",
        [PadButton.L2] = "l2",
        [PadButton.R2] = "r2",
        [PadButton.L3] = "l3",
        [PadButton.R3] = "r3",
        [PadButton.LeftStick] = "ls",
        [PadButton.RightStick] = "rs",
        [PadButton.Start] = "start",
        [PadButton.Select] = "select",
        [PadButton.Home] = "home",
    };

    /// <summary>
    /// Keyboard keys, stored the way the style packs store theirs: <c>{Folder}/{Stem}</c>, with the
    /// text a keycap shows when the icon is missing.
    /// </summary>
    private static readonly Dictionary<KeyButton, (string Stem, string Label)> _keys = new() {
        [KeyButton.Enter] = ("enter", "Enter"),
        [KeyButton.Escape] = ("escape", "Esc"),
    };

    /// <summary>
    /// Folders tried, in order, for each pad style. A PlayStation 5 pad falls back to the
    /// PlayStation folder rather than to Xbox.
    /// </summary>
    private static readonly Dictionary<PadStyle, string[]> _folders = new() {
        [PadStyle.Xbox] = ["xbox"],
        [PadStyle.PlayStation] = ["playstation"],
        [PadStyle.PlayStation5] = ["playstation5", "playstation"],
        [PadStyle.Nintendo] = ["nintendo"],
        [PadStyle.SteamDeck] = ["steamdeck"],
        [PadStyle.SteamController] = ["steamcontroller"],
    };

    /// <summary>Keycap labels that differ from the button's own name for a given style.</summary>
    private static readonly Dictionary<(PadStyle Style, PadButton Button), string> _labels = new() {
        [(PadStyle.PlayStation5, PadButton.Home)] = "PS",
        [(PadStyle.PlayStation, PadButton.Home)] = "PS",
    };

    /// <summary>
    /// The icon's file name inside a pack folder, also used as the inline token name.
    /// </summary>
    public static string Name(PadButton button) => _pad[button];

    /// <summary>
    /// Install registers every KeyButton value, so each one needs an entry in _keys; the indexer
    /// throws for a missing one.
    /// </summary>
    public static string Name(KeyButton key) => _keys[key].Stem;

    /// <summary>What the keycap draws when no icon is found.</summary>
    public static string Label(PadStyle style, PadButton button) => _labels.GetValueOrDefault((style, button)) ?? button.ToString();

    public static string Label(KeyButton key) => _keys[key].Label;

    /// <summary>Sets the folders tried, in order, for one style. The first one holding the glyph wins.</summary>
    public static void Folders(PadStyle style, params string[] folders) => _folders[style] = folders;

    /// <summary>
    /// Replaces any existing label for that style and button.
    /// </summary>
    public static void Label(PadStyle style, PadButton button, string label) => _labels[(style, button)] = label;

    /// <summary>The pack-relative path, or <c>null</c> when no folder for this style has the glyph.</summary>
    public static string? Path(PadStyle style, PadButton button) {
        // The first folder holding the file wins. For example, PlayStation5 with no
        // playstation5/home but a playstation/home returns "playstation/home".
        string name = Name(button);
        foreach (string folder in _folders.GetValueOrDefault(style, _fallback)) {
            if (SvgIcons.Exists(folder + "/" + name)) {
                return folder + "/" + name;
            }
        }
        // Null sends the caller to the keycap fallback.
        return null;
    }

    /// <summary>
    /// The path is not checked against the resources, so it is never null. A missing keyboard icon
    /// is caught later when Exists or Texture fails.
    /// </summary>
    public static string? Path(KeyButton key) => KeyboardFolder + "/" + Name(key);
}
