namespace ZalriVel.UI.BigPicture.Components;

/// <summary>Holds the description of the item currently hovered or focused.</summary>
public class HintChannel
{
    public string? Current { get; private set; }

    public void Clear() => Current = null;

    // The last show of a frame wins.
    public void Show(string? text)
    {
        // Null is ignored, so an item without a hint never clears an earlier one.
        if (text is not null)
        {
            Current = text;
        }
    }
}
