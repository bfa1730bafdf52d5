using ZalriVel.Runtime.Config;

namespace ZalriVel.UI;

/// <summary>The interface's own options, kept in the settings file.</summary>
public static class InterfaceOptions
{
    /// <summary>Code of the interface language, as listed by <see cref="Localization.Languages"/>.</summary>
    public static readonly Option<string> Language = Options.String("interface.language", "en");

    /// <summary>Shows the frame rate at the right end of the main menu bar.</summary>
    public static readonly Option<bool> ShowFps = Options.Bool("interface.show_fps", false);
}
