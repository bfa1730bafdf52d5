using System;
using System.Collections.Generic;
using Hexa.NET.ImGui;

namespace ZalriVel.UI
{
    /// <summary>
    /// A menu: a dropdown of entries on the main menu bar or inside another menu. A top-level
    /// node with <see cref="OnClick"/> is a plain item on the bar instead.
    /// </summary>
    public sealed class MenuNode : MenuEntry
    {
        private readonly List<MenuEntry> _entries = new List<MenuEntry>();
        private List<MenuEntry> _draw = new List<MenuEntry>();
        private bool _dirty = true;

        public MenuNode(string labelKey)
        {
            LabelKey = labelKey;
            // Other menus can anchor to this one by its label.
            Key = labelKey;
        }

        public string LabelKey { get; }

        /// <summary>Makes the node a bar item that runs this instead of opening a dropdown.</summary>
        public Action? OnClick { get; set; }

        /// <summary>The panel the bar item toggles, so the item shows it as checked while open.</summary>
        public Func<IPanel?>? Panel { get; set; }

        /// <summary>The entries in display order: anchored ones placed beside their anchors.</summary>
        public IReadOnlyList<MenuEntry> Entries
        {
            get
            {
                if (_dirty) { _draw = MenuOrder.Arrange(_entries); _dirty = false; }
                return _draw;
            }
        }

        /// <summary>Adds an entry, replacing one with the same key.</summary>
        public void Add(MenuEntry entry)
        {
            if (entry.Key != null) _entries.RemoveAll(e => e.Key == entry.Key);
            _entries.Add(entry);
            _dirty = true;
        }

        /// <summary>Removes the entries with this key here, or else from the first submenu that has one.</summary>
        public bool RemoveByKey(string key)
        {
            if (_entries.RemoveAll(e => e.Key == key) > 0)
            {
                _dirty = true;
                return true;
            }
            foreach (var entry in _entries)
                if (entry is MenuNode sub && sub.RemoveByKey(key)) return true;
            return false;
        }

        public override void Draw()
        {
            var label = ImGuiUtils.Title(LabelKey, LabelKey);
            if (OnClick != null)
            {
                if (ImGui.MenuItem(label, "", Panel?.Invoke()?.IsOpen == true))
                    OnClick();
                return;
            }

            if (!ImGui.BeginMenu(label)) return;
            // A snapshot, so an entry may change the menu while it is drawn.
            foreach (var entry in Entries.ToArray())
            {
                // A dropdown is a desktop menu: its items are ImGui menu items, not the components' rows.
                if (entry is not MenuItemEntry item) { entry.Draw(); continue; }
                if (ImGui.MenuItem(Localization.T(item.LabelKey), "", item.Panel?.Invoke()?.IsOpen == true, item.Enabled?.Invoke() ?? true))
                    item.OnClick?.Invoke();
            }
            ImGui.EndMenu();
        }
    }

    /// <summary>
    /// A clickable entry. It may name the popup it opens (<see cref="Screen"/>) or the panel it
    /// toggles (<see cref="Panel"/>), so a surface without dropdowns can show that instead.
    /// </summary>
    public sealed class MenuItemEntry : MenuEntry
    {
        public MenuItemEntry(string labelKey, Action? onClick)
        {
            LabelKey = labelKey;
            Key = labelKey;
            OnClick = onClick;
        }

        public string LabelKey { get; }

        public Action? OnClick { get; }

        /// <summary>Null means always enabled.</summary>
        public Func<bool>? Enabled;

        /// <summary>The popup this item opens.</summary>
        public Func<Popup?>? Screen;

        /// <summary>The panel this item toggles; the item is checked while it is open.</summary>
        public Func<IPanel?>? Panel;

        public override void Draw()
        {
            var selected = Panel?.Invoke()?.IsOpen == true;
            if (Ui.MenuItem(Localization.T(LabelKey), null, selected, Enabled?.Invoke() ?? true))
                OnClick?.Invoke();
        }
    }
}
