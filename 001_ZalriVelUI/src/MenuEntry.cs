using System;
using Hexa.NET.ImGui;

namespace ZalriVel.UI
{
    /// <summary>
    /// One element inside a dropdown: a submenu, a clickable item, or plain text.
    /// Self-drawing. Subclass to add things like checkboxes that a lambda can't express.
    /// </summary>
    public abstract class MenuEntry
    {
        /// <summary>
        /// Stable name other entries can anchor to. Null (the default) is valid:
        /// that entry just becomes un-anchorable, which is fine for static text/separators.
        /// </summary>
        public string Key;
        public string AnchorKey;   // key of the entry this one is placed next to
        /// <summary>
        /// True puts this entry before its anchor. False, the default, puts it after.
        /// </summary>
        public bool AnchorBefore;

        public abstract void Draw();
    }

    public sealed class MenuTextEntry : MenuEntry
    {
        /// <summary>
        /// Kept as a delegate so the text is read again on every Draw, not fixed when the entry is
        /// built.
        /// </summary>
        private readonly Func<string> text;
        public MenuTextEntry(Func<string> text) { this.text = text; }
        public override void Draw() => Ui.Note(text());
    }

    public sealed class MenuSeparatorEntry : MenuEntry
    {
        public override void Draw() => Ui.Separator();
    }

    /// <summary>Escape hatch: checkboxes, color pickers, anything with state.</summary>
    public sealed class MenuCustomEntry : MenuEntry
    {
        private readonly Action draw;
        public MenuCustomEntry(Action draw) { this.draw = draw; }
        public override void Draw() => draw();
    }

    /// <summary>
    /// Hover popups. Deliberately not an entry type: tooltips bind to whatever widget
    /// was drawn just before them.
    /// </summary>
    public static class MenuTooltip
    {
        public static void Draw(string tooltipKey)
        {
            // Hover is tested on the last drawn item, so call this right after its widget.
            // Disabled items still show it, and a null key shows nothing.
            if (tooltipKey == null || !ImGui.IsItemHovered(ImGuiHoveredFlags.AllowWhenDisabled))
                return;
            ImGui.SetTooltip(Localization.T(tooltipKey));
        }
    }
}
