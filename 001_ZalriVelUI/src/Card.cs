using System.Numerics;

namespace ZalriVel.UI;

/// <summary>What a card shows: an icon, a status dot and title, a meta line, a description,
/// an optional switch, action buttons and a footer below.</summary>
public sealed class Card
{
    public string Title { get; init; } = "";

    /// <summary>Second line, muted; joined with <see cref="Tags"/>.</summary>
    public string Meta { get; init; } = "";

    public string Description { get; init; } = "";

    /// <summary>Colour of the dot before the title.</summary>
    public Vector4 Status { get; init; }

    /// <summary>Shown while the card is hovered.</summary>
    public string? StatusTip { get; init; }

    /// <summary>Shown while the card is hovered, in place of <see cref="StatusTip"/>, when it can toggle.</summary>
    public string? ToggleTip { get; init; }

    /// <summary>The switch's state; a card that is off is dimmed.</summary>
    public bool Enabled { get; init; } = true;

    /// <summary>Draws a switch, and a press on the card reports <see cref="CardResult.Toggled"/>.</summary>
    public bool CanToggle { get; init; }

    /// <summary>Draws the icon at the given edge length.</summary>
    public Action<float>? Icon { get; init; }

    /// <summary>Icon buttons at the right; a pinned one is drawn in the accent colour.</summary>
    public (string Icon, string Tooltip, bool Pinned)[] Actions { get; init; } = [];

    public IReadOnlyList<string> Tags { get; init; } = [];

    /// <summary>Drawn under the card.</summary>
    public Action? Footer { get; init; }

    /// <summary>A line between the card and its footer.</summary>
    public bool FooterSeparator { get; init; }
}

/// <summary>
/// What happened to a card this frame: its switch was pressed, the index of the pressed
/// action (-1 for none), and whether it was hovered or held.
/// </summary>
public readonly record struct CardResult(bool Toggled, int Action, bool Hovered, bool Held);
