using System;
using System.Numerics;
using Hexa.NET.ImGui;

namespace ZalriVel.UI;

/// <summary>A yes-or-no question: a message, the action's own button and Cancel.</summary>
/// <remarks>
/// One instance serves every caller. <see cref="Ask"/> fills it in and opens it, and the action
/// runs only when its button is pressed; Cancel and the close button drop it.
/// </remarks>
public sealed class ConfirmPopup : Popup
{
    private string _title = "";
    private string _message = "";
    private string _confirm = "";
    private Action? _onConfirm;

    // The caller's title is already translated, and an unknown key reads as itself.
    protected override string TitleKey => _title;

    protected override Vector2 Size => new(440, 0);

    /// <summary>Asks <paramref name="message"/>, running <paramref name="onConfirm"/> once the button labelled <paramref name="confirm"/> is pressed.</summary>
    /// <remarks>A question asked while another is still open waits for nothing: it is dropped, so an answer is never given to the wrong question.</remarks>
    public static void Ask(string title, string message, string confirm, Action onConfirm)
    {
        ConfirmPopup? popup = PopupManager.Get<ConfirmPopup>();
        if (popup is null || popup.IsOpen)
        {
            return;
        }

        popup._title = title;
        popup._message = message;
        popup._confirm = confirm;
        popup._onConfirm = onConfirm;
        PopupManager.Open<ConfirmPopup>();
    }

    protected override void DrawContent()
    {
        UiText.CenteredWrapped(_message);
        ImGui.Spacing();

        // Every question asked here gives up or removes something, so the action is the red one.
        DialogChoice choice = Ui.Dialog(_confirm, Localization.T("common.cancel"), true);
        if (choice == DialogChoice.None)
        {
            return;
        }

        Action? action = _onConfirm;
        _onConfirm = null;
        Close();
        if (choice == DialogChoice.Confirm)
        {
            action?.Invoke();
        }
    }
}
