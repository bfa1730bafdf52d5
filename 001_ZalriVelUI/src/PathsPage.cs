/*
 * Settings page for the disc image path and the two memory card paths, each drawn as a text field
 * with a Browse button by PathRow. A browsed file arrives through the ToolUi callback and waits in
 * _picked. The row collects it on its next draw. Every accepted change marks the settings dirty
 * and shows a restart notice. Disc paths must pass Runtime.ValidateDisc first. A rejection leaves
 * the stored path untouched and keeps its reason in _discError, which is shown under the row.
 */
using System.Collections.Generic;
using System.Numerics;
using System.IO;
using Hexa.NET.ImGui;
using NativeFileDialogNET;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Config;

namespace ZalriVel.UI;

public static class PathsPage
{
    public static void Register()
    {
        SettingsPages.Page(SettingsPages.Paths, "settings.paths", 20)
                     .WithIcon("\uF07B")
                     .Add("disc", DrawDisc, 0, "settings.paths.disc")
                     .Add("memory_cards", DrawMemoryCards, 100, "settings.paths.memory_cards");
    }

    private static void DrawDisc()
    {
        SystemSettings system = Settings.System;
        string? result;

        // The disc uses an open dialog filtered to cue and chd files.
        if (PathRow("##disc", system.DiscPath, "cue,chd", false, out result))
        {

            var reason = ZalriVel.Runtime.Runtime.ValidateDisc(result);

            // A rejected path is not saved, and its reason is redrawn every frame until a valid
            // path is accepted.
            if (reason != null)
            {
                _discError = reason;
            }
            else
            {
                _discError = "";
                system.DiscPath = result;

                RestartRequired();
            }
        }

        if (_discError.Length > 0)
        {
            ImGuiUtils.TextWrappedColored(new Vector4(1f, 0.38f, 0.38f, 1f), _discError);
        }
    }

    private static void DrawMemoryCards()
    {
        Card("settings.paths.card_a", Settings.System.CardA);
        ImGui.Spacing();
        Card("settings.paths.card_b", Settings.System.CardB);
    }

    private static void Card(string labelKey, MemoryCardSettings card)
    {

        var enabled = card.Enabled;

        if (ImGui.Checkbox(Localization.T(labelKey), ref enabled))
        {
            card.Enabled = enabled;

            RestartRequired();
        }

        // Cards use a save dialog so a new file name can be given. The labelKey-based id keeps the
        // two cards' rows distinct, both for ImGui and as keys in _picked.
        if (PathRow("##" + labelKey, card.Path, "sav", true, out var path))
        {
            card.Path = path;

            RestartRequired();
        }
    }

    private static void RestartRequired()
    {
        Settings.MarkDirty();

        NoticePopup.Show(Localization.T("common.restart_required"));
    }

    // Browse fills in `result` and returns true; pressing Enter in the field does the same.
    // The pick is parked under the field's id until the row is drawn again.
    private static readonly Dictionary<string, string> _picked = [];

    /// <summary>
    /// Returns true on the draw where a path is committed by Enter or by a pick. At that point
    /// result holds the path; otherwise result is empty.
    /// </summary>
    private static bool PathRow(string id, string? current, string filter, bool save, out string result)
    {
        result = "";

        const float browseWidth = 90f;

        // The field takes what is left after the button and one item gap. For example, 500
        // available minus 90 minus an 8 gap gives 402.
        var width = ImGui.GetContentRegionAvail().X - browseWidth - ImGui.GetStyle().ItemSpacing.X;
        ImGui.SetNextItemWidth(width);

        var value = current ?? "";
        var changed = false;

        // EnterReturnsTrue commits only on Enter, not on every keystroke. Input is capped at 1024
        // and trimmed.
        if (ImGui.InputText(id, ref value, 1024, ImGuiInputTextFlags.EnterReturnsTrue))
        {
            result = value.Trim();
            changed = true;
        }

        ImGui.SameLine();

        // The text after ## is only the id, so every row shows the same Browse label while keeping
        // its own button id.
        if (ImGui.Button(Localization.T("common.browse") + id, new Vector2(browseWidth, 0f)))
        {
            // Start the picker in the folder of whatever is already set.
            string? directory = null;

            try
            {
                // The start folder is used only when the current value names an existing file.
                if (!string.IsNullOrWhiteSpace(current) && File.Exists(current))
                {
                    directory = Path.GetDirectoryName(Path.GetFullPath(current));
                }
            }
            catch
            {
                // Nothing we can parse: the picker opens in its default folder.
            }

            // The callback parks the pick under this row's id; the Remove below delivers it.
            ToolUi.Show(picked => _picked[id] = picked, "path", () =>
            {
                using var dialog = new NativeFileDialog();

                if (save)
                {
                    dialog.SaveFile();
                }
                else
                {
                    dialog.SelectFile();
                }

                if (!string.IsNullOrWhiteSpace(filter))
                {
                    dialog.AddFilter("Files", filter);
                }

                return dialog.Open(out var picked, directory) == DialogResult.Okay ? picked : null;
            });
        }

        // Remove reads and deletes in one step, so each pick is delivered once.
        if (_picked.Remove(id, out var chosen))
        {
            result = chosen;
            changed = true;
        }

        return changed;
    }

    /// <summary>
    /// An empty string means no disc error is shown.
    /// </summary>
    private static string _discError = "";
}
