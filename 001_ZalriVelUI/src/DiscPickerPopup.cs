using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.Runtime.Config;

namespace ZalriVel.UI;

/// <summary>Asks for the disc image to boot when none is set or the one set can't be used.</summary>
/// <remarks>
/// A picked image is checked with <see cref="ZalriVel.Runtime.Runtime.ValidateDisc"/> first; only
/// one that passes is saved as <see cref="SystemSettings.DiscPath"/>, which is what the boot waiting
/// for a disc reads. A rejected one stays on screen with the reason.
/// </remarks>
public sealed class DiscPickerPopup : Popup
{
    private const string Extensions = "cue,bin,iso";

    private string _message = "";
    private string _path = "";
    private string _error = "";

    protected override string TitleKey => "disc.title";

    protected override Vector2 Size => new(560, 0);

    /// <summary>The boot can't go on without a disc, so the way out is Quit, not the close button.</summary>
    protected override bool Closable => false;

    /// <summary>Opens the picker, saying why a disc is needed.</summary>
    public static void Ask(string message)
    {
        if (PopupManager.Get<DiscPickerPopup>() is { } popup)
        {
            popup._message = message;
        }
        PopupManager.Open<DiscPickerPopup>();
    }

    protected override void OnOpened()
    {
        _path = Settings.System.DiscPath ?? "";
        _error = "";
    }

    /// <summary>Checks <paramref name="path"/> and, when it is a usable image, saves it and closes.</summary>
    /// <returns>Whether the image was taken.</returns>
    public bool Choose(string path)
    {
        _path = path;
        string? reason = ZalriVel.Runtime.Runtime.ValidateDisc(path);
        if (reason != null)
        {
            _error = reason;
            return false;
        }

        _error = "";
        Settings.System.DiscPath = path;
        Settings.MarkDirty();
        Close();
        return true;
    }

    protected override void DrawContent()
    {
        // The reason is shown as given; Load and the host word it for the player.
        string message = _message.Length > 0 ? _message : Localization.T("disc.message");
        ImGuiUtils.TextWrappedColored(ImGuiUtils.Amber, message);
        ImGui.Spacing();
        ImGui.TextUnformatted(Localization.T("disc.choose"));

        string browse = Localization.T("common.browse");
        float browseWidth = ImGui.CalcTextSize(browse).X + ImGui.GetStyle().FramePadding.X * 2;
        ImGui.SetNextItemWidth(ImGui.GetContentRegionAvail().X - browseWidth - ImGui.GetStyle().ItemSpacing.X);
        // Typing a path is taken on Enter, the same as a pick from the dialog.
        string path = _path;
        if (ImGui.InputText("##disc-path", ref path, 1024, ImGuiInputTextFlags.EnterReturnsTrue))
        {
            Choose(path.Trim());
        }
        else
        {
            _path = path;
        }

        ImGui.SameLine();
        if (ImGui.Button(browse))
        {
            ToolUi.PickFile(Localization.T("disc.filter"), Extensions, picked => Choose(picked));
        }

        if (_error.Length > 0)
        {
            ImGuiUtils.TextWrappedColored(ImGuiUtils.Red, _error);
        }

        ImGui.Spacing();
        if (Ui.Button(Localization.T("disc.quit")))
        {
            QuitPrompt.Ask();
        }
    }
}
