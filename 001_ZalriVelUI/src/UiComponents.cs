using System.Numerics;

namespace ZalriVel.UI;

/// <summary>
/// One look for every control <see cref="Ui"/> draws. The interface picks one set in
/// <see cref="ImGuiInterface.CreateComponents"/>; nothing else names a concrete set.
/// </summary>
public abstract class UiComponents
{
    /// <summary>Whether controls are laid out as full-width rows rather than compact widgets.</summary>
    public abstract bool UsesRows { get; }

    public abstract float SelectableHeight { get; }

    public abstract bool Selectable(string label, bool selected);

    public abstract CardResult DrawCard(string id, Card card);

    /// <summary>The button row closing a dialog; None until one is pressed.</summary>
    public abstract DialogChoice Dialog(string confirm, string? cancel = null, bool danger = false, bool enabled = true);

    public abstract bool Toggle(string label, ref bool value, string? hint = null);

    public abstract bool Slider(string label, ref int value, int min, int max, string format = "%d", string? hint = null);

    public abstract bool Slider(string label, ref float value, float min, float max, string format = "%.2f", string? hint = null);

    public abstract bool Combo(string label, string preview, IReadOnlyList<string> items, ref int index, string? hint = null);

    /// <summary>A combo without a label, at the next item width.</summary>
    public abstract bool CompactCombo(string id, string preview, IReadOnlyList<string> items, ref int index);

    public abstract bool Swatch(string id, Vector4 color, bool selected, string? hint = null);

    public abstract bool ColorEdit(string label, ref Vector3 color);

    /// <summary>True once an edit is committed, not on every keystroke.</summary>
    public abstract bool Input(string label, ref string value, uint maxLength = 256, string? placeholder = null, string? hint = null);

    public abstract bool InputInt(string label, ref int value, string? hint = null);

    public abstract bool Button(string label, string? hint = null);

    public abstract bool BeginContextMenu(string id);

    public abstract void EndContextMenu();

    public abstract void MenuNote(string text);

    public abstract bool MenuItem(string label, string? shortcut, bool selected, bool enabled);

    public abstract void Text(string text);

    public abstract void Section(string title);

    public abstract void Separator();

    public abstract void Note(string text);

    public abstract void Hint(string? text);
}
