using System.Collections.Generic;
using System.Numerics;
using Hexa.NET.ImGui;

namespace ZalriVel.UI;

/// <summary>A message with an OK button: what the host or a setting needs the player to know.</summary>
/// <remarks>
/// Messages that arrive while one is showing wait their turn, so none is lost; the same text
/// already waiting or showing is not queued twice.
/// </remarks>
public sealed class NoticePopup : Popup
{
    private static readonly object Gate = new();
    private static readonly Queue<string> Pending = new();
    private string _message = "";

    protected override string TitleKey => "notice.title";

    protected override Vector2 Size => new(420, 0);

    /// <summary>Shows <paramref name="message"/> now, or after the ones already waiting.</summary>
    /// <remarks>May be called from any thread: the popup opens on the next frame.</remarks>
    public static void Show(string message)
    {
        // The message on screen now counts as waiting too.
        if (PopupManager.Get<NoticePopup>() is { IsOpen: true } shown && shown._message == message)
        {
            return;
        }

        lock (Gate)
        {
            if (!Pending.Contains(message))
            {
                Pending.Enqueue(message);
            }
        }
    }

    protected internal override void Update()
    {
        // Opened here, on the interface's frame, whichever thread the message came from.
        if (IsOpen)
        {
            return;
        }

        lock (Gate)
        {
            if (!Pending.TryDequeue(out string? next))
            {
                return;
            }
            _message = next;
        }

        PopupManager.Open<NoticePopup>();
    }

    protected override void DrawContent()
    {
        UiText.CenteredWrapped(_message);
        ImGui.Spacing();

        if (Ui.Dialog(Localization.T("common.ok")) != DialogChoice.None)
        {
            Close();
        }
    }
}
