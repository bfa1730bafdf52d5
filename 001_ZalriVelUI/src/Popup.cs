using System.Numerics;
using Hexa.NET.ImGui;

namespace ZalriVel.UI;

/// <summary>
/// A modal window with a translated title. Registered once with <see cref="PopupManager"/>,
/// opened by type, and drawn by the manager above everything else while it is open.
/// </summary>
public abstract class Popup
{
    /// <summary>
    /// Set by <see cref="PopupManager.Open{T}"/> and cleared by <see cref="Close"/> or the
    /// title bar's close button.
    /// </summary>
    public bool IsOpen { get; set; }

    /// <summary>Localization key of the title; also the window's stable id.</summary>
    protected abstract string TitleKey { get; }

    /// <summary>
    /// Size at scale 1, scaled by <see cref="Theme.Scale"/>. An axis of 0 fits the contents.
    /// </summary>
    protected virtual Vector2 Size => new(480, 0);

    /// <summary>False hides the close button: the popup closes itself.</summary>
    protected virtual bool Closable => true;

    protected abstract void DrawContent();

    /// <summary>Runs each time the popup is opened, before its first draw.</summary>
    protected virtual void OnOpened() { }

    /// <summary>Runs every frame for every registered popup, open or not, before any is drawn.</summary>
    protected internal virtual void Update() { }

    /// <summary>Prepares the popup for being drawn inside another surface, as opening it would.</summary>
    public virtual void EnterEmbedded() => OnOpened();

    /// <summary>Draws only the contents, inside another surface instead of its own window.</summary>
    public virtual void DrawEmbedded() => DrawContent();

    public void Close() => IsOpen = false;

    internal string Key => TitleKey;

    internal string Title => ImGuiUtils.Title(TitleKey, TitleKey);

    internal bool CanClose => Closable;

    internal Vector2 ScaledSize => Size * Theme.Scale;

    internal void Opened() => OnOpened();

    internal void Content() => DrawContent();
}
