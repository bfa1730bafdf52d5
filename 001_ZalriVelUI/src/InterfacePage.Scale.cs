namespace ZalriVel.UI;

public static partial class InterfacePage
{
    /// <summary>The interface scale; the fonts follow it from the next frame.</summary>
    private static void DrawScale()
    {
        SettingsWidgets.Slider(Theme.UserScale, "settings.interface.scale", Theme.MinScale, Theme.MaxScale, "%.2f", "settings.interface.scale_hint");
    }
}
