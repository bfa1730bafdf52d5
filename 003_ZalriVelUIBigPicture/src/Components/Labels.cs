namespace ZalriVel.UI.BigPicture.Components;

/// <summary>The ImGui label convention: what follows <c>##</c> identifies the widget but draws nothing.</summary>
public static class Labels
{
    private const string IdMarker = "##";

    /// <summary>The drawn part of a label; equal labels are distinct controls without visible suffixes.</summary>
    public static string Visible(string label)
    {
        // Ordinal search for the first "##", e.g. "Play##2" draws as "Play".
        int at = label.IndexOf(IdMarker, StringComparison.Ordinal);
        return at >= 0 ? label[..at] : label;
    }
}
