using ZalriVel.UI.BigPicture.Input;

namespace ZalriVel.UI.BigPicture.Components.Widgets;

/// <summary>
/// Base-class for all widgets.
/// </summary>
public abstract class Widget(WidgetSet widgets)
{
    /// <summary>
    /// Collection of widgets.
    /// </summary>
    protected WidgetSet Widgets { get; } = widgets;

    /// <summary>
    /// Menu input manager.
    /// </summary>
    protected MenuInput Input => Widgets.Input;

    /// <summary>
    /// True if the widget is currently focused, false otherwise.
    /// </summary>
    protected bool Focused => Input.ItemFocused;

    /// <summary>
    /// True if the widget is currently hovered, false otherwise.
    /// </summary>
    protected bool Hovered => Input.ItemHovered;

    /// <summary>
    /// Shows a hint in the hint channel.
    /// </summary>
    /// <param name="text">
    /// Text of the hint to show.
    /// </param>
    protected void Hint(string text)
    {
        // Every widget in the same WidgetSet writes to this one shared HintChannel.
        Widgets.Hints.Show(text);
    }
}
