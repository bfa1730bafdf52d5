using System;

namespace ZalriVel.UI
{
    /// <summary>
    /// Adds entries to one menu, each call returning the builder so a menu reads as one chain.
    /// <see cref="Menu"/> steps into a submenu and <see cref="End"/> back out of it.
    /// </summary>
    public sealed class MenuBuilder
    {
        private readonly MenuNode _node;
        private readonly MenuBuilder? _parent;

        public MenuBuilder(MenuNode node, MenuBuilder? parent)
        {
            _node = node;
            _parent = parent;
        }

        /// <summary>An item that runs <paramref name="onClick"/>; greyed out while <paramref name="enabled"/> is false.</summary>
        public MenuBuilder Item(string labelKey, Action onClick, Func<bool>? enabled = null)
        {
            _node.Add(new MenuItemEntry(labelKey, onClick) { Enabled = enabled });
            return this;
        }

        /// <summary>An item that opens the registered popup of type T.</summary>
        public MenuBuilder Popup<T>(string labelKey) where T : Popup
        {
            _node.Add(new MenuItemEntry(labelKey, PopupManager.Open<T>) { Screen = () => PopupManager.Get<T>() });
            return this;
        }

        /// <summary>An item that shows or hides the registered panel of type T, checked while it shows.</summary>
        public MenuBuilder Panel<T>(string labelKey) where T : class, IPanel
        {
            // Looked up at click time, so the panel may be registered after the menu.
            _node.Add(new MenuItemEntry(labelKey, () =>
            {
                var panel = PanelManager.Get<T>();
                if (panel != null) panel.IsOpen = !panel.IsOpen;
            }) { Panel = () => PanelManager.Get<T>() });
            return this;
        }

        public MenuBuilder Separator()
        {
            _node.Add(new MenuSeparatorEntry());
            return this;
        }

        /// <summary>A submenu of this menu, created on first use; its builder ends back here.</summary>
        public MenuBuilder Menu(string labelKey)
        {
            MenuNode? sub = null;
            foreach (var entry in _node.Entries)
                if (entry is MenuNode node && node.LabelKey == labelKey) sub = node;
            if (sub == null)
            {
                sub = new MenuNode(labelKey);
                _node.Add(sub);
            }
            return new MenuBuilder(sub, this);
        }

        /// <summary>The builder of the menu this one was opened from; a top-level menu returns itself.</summary>
        public MenuBuilder End() => _parent ?? this;
    }
}
