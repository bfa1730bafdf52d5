/*
 * Builds the interface settings page: colour pickers for accent and background, a scale group and
 * an FPS toggle. Each colour picker shows a row of preset swatches followed by a custom RGB
 * editor. Both the swatches and the editor write through the Theme setter they are given. The
 * highlighted swatch comes from Theme.MatchAccent or Theme.MatchBackground.
 */
using System;
using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.Runtime.Config;

namespace ZalriVel.UI;

public static partial class InterfacePage
{
    public static void Register()
    {
        // Page order -10 sorts this page ahead of pages with a higher order. The groups draw in
        // ascending order: accent (default 0), then background 100, scale 200 and fps 300.
        SettingsPages.Page(SettingsPages.Interface, "settings.interface", -10)
                     .WithIcon("\uF53F")
                     .Add("accent", DrawAccent)
                     .Add("background", DrawBackground, 100)
                     .Add("scale", DrawScale, 200)
                     .Add("fps", DrawShowFps, 300);
    }

    private static void DrawAccent()
    {
        DrawSwatches("settings.interface.accent", Theme.Accents, Theme.MatchAccent(), Theme.Accent, Theme.SetAccent);
    }

    private static void DrawBackground()
    {
        DrawSwatches("settings.interface.background", Theme.Backgrounds, Theme.MatchBackground(), Theme.Background, Theme.SetBackground);
    }

    private static void DrawShowFps()
    {
        SettingsWidgets.Toggle(InterfaceOptions.ShowFps, "settings.interface.show_fps");
    }

    private static void DrawSwatches(
        string labelKey,
        Theme.Preset[] presets,
        int selected,
        Vector4 current,
        Action<Vector4> apply)
    {
        Ui.Text(Localization.T(labelKey));

        // The first swatch starts the row and the rest are placed beside it, so all presets sit on
        // one line.
        for (var i = 0; i < presets.Length; i++)
        {
            if (i > 0)
            {
                ImGui.SameLine();
            }

            // The visible label is empty, so the swatch index alone keeps each id unique.
            if (Ui.Swatch($"##swatch-{i}", presets[i].Color, selected == i, Localization.T(presets[i].LabelKey)))
            {
                apply(presets[i].Color);
            }
        }

        // Alpha is dropped for editing and set to 1 on apply, so a custom colour is always opaque.
        var custom = new Vector3(current.X, current.Y, current.Z);

        if (Ui.ColorEdit(Localization.T("settings.interface.custom") + "##custom", ref custom))
        {
            apply(new Vector4(custom, 1f));
        }
    }
}
