using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.UI.BigPicture.Style;

namespace ZalriVel.UI.BigPicture.Components.Widgets;

/// <summary>
/// Widget displaying a combined row with label and color picker.
/// </summary>
public class ColorWidget(WidgetSet widgets) : Widget(widgets)
{
    private const ImGuiColorEditFlags PickerFlags = ImGuiColorEditFlags.NoSmallPreview
        | ImGuiColorEditFlags.NoSidePreview
        | ImGuiColorEditFlags.DisplayRgb;

    /// <summary>
    /// Display area size for the selected color.
    /// </summary>
    public virtual Vector2 Sample => Units.Px(30f, 30f);

    /// <summary>
    /// Corner rounding amount for the color display.
    /// </summary>
    public virtual float SampleRounding => Units.Px(6f);

    /// <summary>
    /// Padding for the color picker.
    /// </summary>
    public virtual float Padding => Units.Px(16f);

    /// <summary>
    /// Width of the color picker.
    /// </summary>
    public virtual float PickerWidth => Units.Px(320f);

    /// <summary>
    /// Draws a combined row with label and color picker.
    /// </summary>
    /// <param name="label">
    /// Label to display in the row.
    /// </param>
    /// <param name="color">
    /// Color value to display and modify.
    /// </param>
    /// <returns>
    /// True if the color was changed.
    /// </returns>
    public virtual bool Draw(string label, ref Vector3 color)
    {
        // The popup ID comes from the label, so two color rows with the same label share one
        // popup.
        string popup = $"##color-{label}";
        if (this.Widgets.Row.Press(label, null, out RowBounds bounds))
        {
            ImGui.OpenPopup(popup);
        }

        Vector2 position = this.Widgets.Row.Trailing(bounds, this.Sample);
        // Alpha is forced to 1 because the value has only three channels.
        ImGui.GetWindowDrawList().AddRectFilled(position, position + this.Sample, Units.Rgba(new Vector4(color, 1f)), this.SampleRounding);

        // EndPopup must be called only when Begin succeeded.
        if (!CenteredPopup.Begin(popup, this.Padding, ImGuiWindowFlags.None))
        {
            return false;
        }

        this.Input.ShowCursor();
        ImGui.SetNextItemWidth(this.PickerWidth);
        // Edits the color in place. The method returns true only on frames where the picker
        // changed it.
        bool changed = ImGui.ColorPicker3($"##picker-{label}", ref color, ColorWidget.PickerFlags);

        ImGui.EndPopup();

        return changed;
    }
}
