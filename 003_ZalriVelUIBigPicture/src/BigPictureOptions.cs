using ZalriVel.Runtime.Config;

namespace ZalriVel.UI.BigPicture;

/// <summary>The big-picture mode's saved choices.</summary>
public static class BigPictureOptions
{
    /// <summary>Whether the program starts in the big-picture interface.</summary>
    public static readonly Option<bool> Enabled = Options.Bool("big_picture.enabled", false);

    /// <summary>Whether the player has answered the one-time prompt.</summary>
    public static readonly Option<bool> Asked = Options.Bool("big_picture.asked", false);

    /// <summary>Whether the hint on opening the menu has been shown.</summary>
    public static readonly Option<bool> HintSeen = Options.Bool("big_picture.hint_seen", false);
}
