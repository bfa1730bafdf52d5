namespace ZalriVel.UI;

// Settings → Display: the picture's options. The interface only declares the page; the game adds
// its own groups to it (draw distance, field of view, aspect) with SettingsPages.Page("display"),
// so the page shows once something has been added.
public static class DisplayPage
{
    public static void Register()
    {
        // Order 5 sits between input (0) and audio (10).
        SettingsPages.Page(SettingsPages.Display, "settings.display", 5)
                     .WithIcon("\uF108");
    }
}
