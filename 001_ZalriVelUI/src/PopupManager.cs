using System.Numerics;
using Hexa.NET.ImGui;

namespace ZalriVel.UI;

/// <summary>
/// Holds every registered popup and draws the open ones as stacked modals: each popup opened
/// while another is showing is drawn inside it, so it sits above it and blocks it.
/// </summary>
public static class PopupManager
{
    private static readonly List<Popup> _popups = new();

    /// <summary>Open popups, oldest first; the last one is on top.</summary>
    private static readonly List<Popup> _stack = new();

    /// <summary>Popups whose ImGui popup is open, so the next draw begins instead of opening them.</summary>
    private static readonly HashSet<Popup> _shown = new();

    private static bool _childOpen;

    /// <summary>Popups cover the whole viewport instead of sitting centred at their own size.</summary>
    public static bool Fullscreen { get; set; }

    /// <summary>Replaces the popups' look and title bar; null keeps ImGui's own.</summary>
    public static IPopupStyle? Style { get; set; }

    /// <summary>
    /// There is no duplicate check; <see cref="Get{T}"/> and <see cref="Open{T}"/> use the first
    /// registered popup of a type.
    /// </summary>
    public static void Register(Popup popup) => _popups.Add(popup);

    public static T? Get<T>() where T : Popup
    {
        foreach (var p in _popups)
            if (p is T t) return t;
        return null;
    }

    /// <summary>
    /// Opens the registered popup of type T on top of any open one. Does nothing when none is
    /// registered or it is open already.
    /// </summary>
    public static void Open<T>() where T : Popup
    {
        var popup = Get<T>();
        if (popup == null || popup.IsOpen) return;
        popup.IsOpen = true;
        Push(popup);
        popup.Opened();
    }

    public static bool AnyOpen => _popups.Exists(p => p.IsOpen);

    /// <summary>
    /// True when, at the last draw, the top popup had an ImGui popup of its own open (a combo,
    /// a context menu) that a back press should close first.
    /// </summary>
    public static bool TopChildWasOpen => _childOpen;

    /// <summary>Closes the top popup if it may be closed; returns whether one was.</summary>
    public static bool CloseTop()
    {
        var top = _stack.FindLast(p => p.IsOpen);
        if (top == null || !top.CanClose) return false;
        top.Close();
        return true;
    }

    public static void Draw()
    {
        foreach (var popup in _popups.ToArray())
            popup.Update();

        // A popup opened by setting IsOpen goes on top; one closed before it was ever shown leaves
        // without a frame.
        foreach (var popup in _popups)
            if (popup.IsOpen && !_stack.Contains(popup)) Push(popup);
        _stack.RemoveAll(p => !p.IsOpen && !_shown.Contains(p));

        _childOpen = false;
        DrawLevel(0);
        _stack.RemoveAll(p => !p.IsOpen);
    }

    public static void Shutdown()
    {
        foreach (var popup in _popups) popup.IsOpen = false;
        _popups.Clear();
        _stack.Clear();
        _shown.Clear();
        _childOpen = false;
    }

    private static void Push(Popup popup)
    {
        _stack.Remove(popup);
        _shown.Remove(popup);
        _stack.Add(popup);
    }

    /// <summary>
    /// Draws the popup at <paramref name="level"/> and, inside it, the ones above it. A popup
    /// closed since the last frame is begun once more so ImGui closes it with its children.
    /// </summary>
    private static void DrawLevel(int level)
    {
        if (level >= _stack.Count) return;
        var popup = _stack[level];
        var title = popup.Title;
        if (!_shown.Contains(popup))
        {
            if (!popup.IsOpen) return;
            ImGui.OpenPopup(title);
            _shown.Add(popup);
        }

        Place(popup);
        var style = Style;
        style?.Push();
        var flags = ImGuiWindowFlags.NoCollapse | ImGuiWindowFlags.NoSavedSettings | ImGuiWindowFlags.NoMove | ImGuiWindowFlags.NoResize;
        if (style != null) flags |= ImGuiWindowFlags.NoTitleBar;
        var open = true;
        var visible = style == null && popup.CanClose
            ? ImGui.BeginPopupModal(title, ref open, flags)
            : ImGui.BeginPopupModal(title, flags);

        if (!visible)
        {
            // ImGui closed it: its close button, or a parent closing.
            style?.Pop();
            popup.IsOpen = false;
            Forget(level);
            return;
        }

        if (popup.IsOpen && style != null && style.DrawTitle(Localization.T(popup.Key), popup.CanClose))
            popup.Close();
        if (popup.IsOpen)
            popup.Content();

        if (popup.IsOpen)
        {
            if (level == _stack.Count - 1)
                _childOpen = ImGui.IsPopupOpen("", ImGuiPopupFlags.AnyPopupId);
            DrawLevel(level + 1);
        }
        else
        {
            ImGui.CloseCurrentPopup();
            Forget(level);
        }

        ImGui.EndPopup();
        style?.Pop();
    }

    /// <summary>ImGui closes a popup's children with it; they open again at their new level.</summary>
    private static void Forget(int level)
    {
        for (var i = level; i < _stack.Count; i++)
            _shown.Remove(_stack[i]);
    }

    private static void Place(Popup popup)
    {
        var viewport = ImGui.GetMainViewport();
        if (Fullscreen)
        {
            ImGui.SetNextWindowPos(viewport.Pos, ImGuiCond.Always, Vector2.Zero);
            ImGui.SetNextWindowSize(viewport.Size, ImGuiCond.Always);
            return;
        }

        // An axis of 0 fits the contents; a larger one than the screen is held inside it.
        var size = Vector2.Min(popup.ScaledSize, viewport.Size * 0.95f);
        ImGui.SetNextWindowPos(viewport.Pos + viewport.Size * 0.5f, ImGuiCond.Always, new Vector2(0.5f, 0.5f));
        ImGui.SetNextWindowSize(size, ImGuiCond.Always);
    }
}
