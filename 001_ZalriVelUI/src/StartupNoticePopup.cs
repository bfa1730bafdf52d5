using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.Runtime.Config;

namespace ZalriVel.UI;

/// <summary>The notice shown at the first start: what the program needs and where it keeps its files.</summary>
/// <remarks>
/// It opens by itself on the first frame until it has been acknowledged once, and while it
/// waits for that answer <see cref="NeedsAck"/> keeps the host's loading going.
/// </remarks>
public sealed class StartupNoticePopup : Popup
{
    private static readonly Option<bool> Acknowledged = Options.Bool("interface.startup_notice_acknowledged", false);

    private bool _asked;

    protected override string TitleKey => "startup.title";

    protected override Vector2 Size => new(500, 0);

    /// <summary>Answered only with its button, which is what records the acknowledgement.</summary>
    protected override bool Closable => false;

    /// <summary>True from the start until the notice is answered, when this interface shows it.</summary>
    public static bool NeedsAck => !Acknowledged.Value && PopupManager.Get<StartupNoticePopup>() != null;

    protected internal override void Update()
    {
        // Asked once per run at most, and never again once acknowledged.
        if (_asked || Acknowledged.Value)
        {
            return;
        }

        _asked = true;
        PopupManager.Open<StartupNoticePopup>();
    }

    protected override void DrawContent()
    {
        UiText.CenteredWrapped(Localization.T("startup.message"));
        ImGui.Spacing();
        UiText.CenteredWrapped(Localization.T("startup.folder", Settings.Folder));
        ImGui.Spacing();

        if (Ui.Dialog(Localization.T("startup.acknowledge")) != DialogChoice.None)
        {
            Acknowledged.Value = true;
            Close();
        }
    }
}
