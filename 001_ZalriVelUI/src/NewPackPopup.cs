/*
 * Asks for a pack name, creates the pack through PackAuthoring and hands its id to the asset pack
 * editor. The name and any error message live on the instance, are cleared each time the popup
 * opens, and are read again by DrawContent every frame.
 */
using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.Runtime.Assets;

namespace ZalriVel.UI;

/// <summary>Names a new, empty asset pack, creates it and opens it in the asset pack editor.</summary>
public sealed class NewPackPopup : Popup
{
    private string _name = "";
    private string _error = "";

    protected override string TitleKey => "packs.new.title";

    protected override Vector2 Size => new(420, 0);

    protected override void OnOpened()
    {
        // Cleared here so that reopening after a failed attempt starts blank.
        _name = "";
        _error = "";
    }

    protected override void DrawContent()
    {
        ImGui.TextUnformatted(Localization.T("packs.new.message"));
        ImGui.SetNextItemWidth(-1);
        if (ImGui.IsWindowAppearing())
        {
            // Focus goes to the name field on the first frame, so the user can type and press
            // Enter at once.
            ImGui.SetKeyboardFocusHere();
        }
        bool enter = ImGui.InputTextWithHint("##pack-name", Localization.T("packs.new.name"), ref _name, 64, ImGuiInputTextFlags.EnterReturnsTrue);

        if (_error.Length > 0)
        {
            ImGuiUtils.TextWrappedColored(ImGuiUtils.Red, _error);
        }
        ImGui.Spacing();

        // A blank name can't make a pack, so neither Enter nor the button does anything with one.
        bool named = _name.Trim().Length > 0;
        DialogChoice choice = Ui.Dialog(Localization.T("packs.new.create"), Localization.T("common.cancel"), false, named);
        if (choice == DialogChoice.Cancel)
        {
            Close();
        }
        else if (named && (enter || choice == DialogChoice.Confirm))
        {
            Create();
        }
    }

    private void Create()
    {
        AssetPack pack;
        try
        {
            pack = PackAuthoring.Create(_name);
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException)
        {
            // A file-system failure keeps the popup open and shows the message in red under the
            // field, while other exceptions are not caught.
            _error = e.Message;
            return;
        }

        Close();
        AssetPackEditor.Edit(pack.Id);
    }
}
