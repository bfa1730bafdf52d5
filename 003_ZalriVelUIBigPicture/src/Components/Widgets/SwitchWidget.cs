using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.UI.BigPicture.Animations;
using ZalriVel.UI.BigPicture.Style;

namespace ZalriVel.UI.BigPicture.Components.Widgets;

/// <summary>
/// Widget for displaying switches.
/// </summary>
public class SwitchWidget(WidgetSet widgets) : Widget(widgets)
{
    private const int KnobSegments = 24;

    /// <summary>
    /// Displayed size of the toggle.
    /// </summary>
    public virtual Vector2 Size => Units.Px(46f, 24f);

    /// <summary>
    /// Gap between the toggle's track and the knob.
    /// </summary>
    public virtual float KnobInset => Units.Px(3f);

    /// <summary>
    /// Draws a toggle.
    /// </summary>
    /// <param name="draw">
    /// Draw list to draw to.
    /// </param>
    /// <param name="topLeft">
    /// Top-left corner of where the toggle should be drawn.
    /// </param>
    /// <param name="id">
    /// ID for the animation of the toggle.
    /// </param>
    /// <param name="on">
    /// True if the toggle is on, false otherwise.
    /// </param>
    public virtual void Draw(ImDrawListPtr draw, Vector2 topLeft, uint id, bool on)
    {
        Vector2 size = this.Size;
        // 0 is fully off and 1 is fully on, with values in between while sliding.
        float slide = SwitchSlide.Update(id, on);

        // Rounding of half the height makes the track a stadium shape.
        draw.AddRectFilled(topLeft, topLeft + size, Units.Rgba(Vector4.Lerp(Palette.Raised, Theme.Accent, slide)), size.Y * 0.5f);
        // The knob center travels from height/2 to width - height/2. At 46 by 24 that is from 12
        // to 34.
        float knob = topLeft.X + size.Y * 0.5f + (size.X - size.Y) * slide;
        // Radius is half the height minus the inset, 12 - 3 = 9 at 24 high.
        draw.AddCircleFilled(new Vector2(knob, topLeft.Y + size.Y * 0.5f), size.Y * 0.5f - this.KnobInset, Palette.White, SwitchWidget.KnobSegments);
    }
}
