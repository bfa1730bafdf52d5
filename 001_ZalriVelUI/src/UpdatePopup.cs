using System.Numerics;
using System.Reflection;
using Hexa.NET.ImGui;

namespace ZalriVel.UI;

/// <summary>
/// The self-updater's window, registered only on a build that names a release source
/// (<see cref="ZalriVel.Runtime.Updates.AutoUpdater.Configured"/>): the version running now.
/// </summary>
public sealed class UpdatePopup : Popup
{
    protected override string TitleKey => "update.title";

    protected override Vector2 Size => new(420, 0);

    protected override void DrawContent()
    {
        Assembly program = Assembly.GetEntryAssembly() ?? typeof(UpdatePopup).Assembly;
        string version = program.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion
            ?? program.GetName().Version?.ToString() ?? "";
        UiText.CenteredWrapped(Localization.T("update.current", version));
        ImGui.Spacing();

        if (Ui.Dialog(Localization.T("common.ok")) != DialogChoice.None)
        {
            Close();
        }
    }
}
