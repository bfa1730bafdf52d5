using ZalriVel.UI.BigPicture.Input;

namespace ZalriVel.UI.BigPicture.Components.Widgets;

/// <summary>
/// Provides access to commonly used widgets.
/// </summary>
public class WidgetSet
{
    /// <summary>
    /// Widgets receive the set before all properties are assigned, so widget constructors must not
    /// read other widgets. The setters allow swapping in subclasses, and widgets look their peers
    /// up at draw time, so a swap takes effect on the next draw.
    /// </summary>
    public WidgetSet(MenuInput input, HintChannel hints)
    {
        this.Input = input;
        this.Hints = hints;
        this.Row = new RowWidget(this);
        this.Switch = new SwitchWidget(this);
        this.Pill = new PillWidget(this);
        this.Picker = new PickerWidget(this);
        this.Card = new CardWidget(this);
        this.Swatch = new SwatchWidget(this);
        this.Color = new ColorWidget(this);
    }

    /// <summary>
    /// Menu input manager.
    /// </summary>
    public MenuInput Input { get; }

    /// <summary>
    /// Channel that all widgets communicate with to display hints.
    /// </summary>
    public HintChannel Hints { get; }

    /// <summary>
    /// Widget for simple menu rows.
    /// </summary>
    public RowWidget Row { get; set; }

    /// <summary>
    /// Widget for drawn switches.
    /// </summary>
    public SwitchWidget Switch { get; set; }

    /// <summary>
    /// Widget for pills.
    /// </summary>
    public PillWidget Pill { get; set; }

    /// <summary>
    /// Widget for pickers.
    /// </summary>
    public PickerWidget Picker { get; set; }

    /// <summary>
    /// Widget for cards.
    /// </summary>
    public CardWidget Card { get; set; }

    /// <summary>
    /// Widget for color swatches.
    /// </summary>
    public SwatchWidget Swatch { get; set; }

    /// <summary>
    /// Widget for colors.
    /// </summary>
    public ColorWidget Color { get; set; }
}
