using ZalriVel.Runtime.Host;

namespace ZalriVel.UI;

// Settings → Input: the controller the host reads, and whatever control options the game adds
// to the page with SettingsPages.Page("input").
public static class InputPage
{
    public static void Register()
    {
        // Order 0 sits between language (-5) and display (5).
        SettingsPages.Page(SettingsPages.Input, "settings.input", 0)
                     .WithIcon("\uF11B")
                     .Add("controller", DrawController, 100, "settings.input.controller");
    }

    private static void DrawController()
    {
        // The keyboard always plays; a pad, when one is plugged in, plays alongside it.
        if (InputManager.IsConnected)
        {
            SettingsWidgets.Note("settings.input.connected", InputManager.MenuPadStyle);
        }
        else
        {
            SettingsWidgets.Note("settings.input.keyboard");
        }
    }
}
