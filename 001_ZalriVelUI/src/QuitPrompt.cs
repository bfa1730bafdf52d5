namespace ZalriVel.UI;

/// <summary>
/// Asks for confirmation before leaving the program and exits once it is given.
/// </summary>
public static class QuitPrompt
{
    public static void Ask()
    {
        // The program exits with code zero only through the confirm callback.
        ConfirmPopup.Ask(Localization.T("quit.title"), Localization.T("quit.message"), Localization.T("quit.confirm"), () => Environment.Exit(0));
    }
}
