/*
 * Adds two sections to the Display page: the render section (order 0) with draw and object
 * distance sliders from 1x to 3x and the better rendering toggle, then the widescreen section
 * (order 10).
 */
using ZalriVel.UI;

namespace Recompiled;

/// <summary>
/// Puts the game's picture options on Settings → Display, which the interface only declares.
/// </summary>
public static class DisplaySettings
{
    public static void Register()
    {
        SettingsPages.Page(SettingsPages.Display)
            .Add("distance", () =>
            {
                SettingsWidgets.Slider(RenderOptions.DrawDistance, "settings.display.draw_distance", 1f, 3f, "%.1fx");
                SettingsWidgets.Slider(RenderOptions.ObjectDistance, "settings.display.object_distance", 1f, 3f, "%.1fx");
                SettingsWidgets.Toggle(RenderOptions.BetterRendering, "settings.display.better_rendering");
            }, order: 0, titleKey: "settings.display.render")
            .Add("aspect", () =>
            {
                SettingsWidgets.Toggle(WidescreenOptions.OriginalAspect, "settings.display.original_aspect");
                // The aspect slider is hidden while the original aspect is on, since
                // WidescreenPatch then sets no widening at all.
                if (!WidescreenOptions.OriginalAspect)
                    SettingsWidgets.Slider(WidescreenOptions.Aspect, "settings.display.aspect", 1f, 3f, "%.3f");
            }, order: 10, titleKey: "settings.display.widescreen");
    }
}
