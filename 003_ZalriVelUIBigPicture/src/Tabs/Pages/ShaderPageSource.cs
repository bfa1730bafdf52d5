using System.Collections.Generic;

namespace ZalriVel.UI.BigPicture.Tabs.Pages;

/// <summary>
/// The Shaders tab's pages: Installed and Browse as two ordinary pages, both drawn by
/// the shaders popup.
/// </summary>
public static class ShaderPageSource
{
    public const string Installed = "shaders.installed";
    public const string Browse = "shaders.browse";

    public static IReadOnlyList<ShellPage> Pages()
    {
        var popup = PopupManager.Get<ShadersPopup>();
        // With no shaders popup registered, the tab gets no pages. Both pages share the popup's
        // EnterEmbedded.
        return popup is null
            ? System.Array.Empty<ShellPage>()
            : new[]
            {
                MenuPageSource.Page(Installed, popup.DrawInstalled, popup.EnterEmbedded),
                MenuPageSource.Page(Browse, popup.DrawBrowse, popup.EnterEmbedded),
            };
    }
}
