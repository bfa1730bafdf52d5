using System;
using System.Collections.Generic;
using Hexa.NET.ImGui;

namespace ZalriVel.UI
{
    /// <summary>
    /// Global top-level menus, keyed by label and stable across the whole run.
    /// Menu and BarItem return a builder for the node with that label, creating
    /// the node on first use.
    /// </summary>
    public static class MenuRegistry
    {
        /// <summary>
        /// Registration order. Arrange returns a new list, so _draw is never this list.
        /// </summary>
        private static readonly List<MenuNode> _roots = new List<MenuNode>();
        private static List<MenuNode> _draw = new List<MenuNode>();
        /// <summary>
        /// Starts true so the first Draw or Roots read builds _draw.
        /// </summary>
        private static bool _dirty = true;

        /// <summary>Drawn inside the main menu bar after all menus.</summary>
        public static Action RightAligned;
        
        /// <summary>
        /// Case-sensitive by design: "menu_debug" and "menu_Debug" are different tabs.
        /// </summary>
        public static MenuBuilder Menu(string labelKey)
        {
            var node = Find(labelKey);
            if (node == null)
            {
                node = new MenuNode(labelKey);
                _roots.Add(node);
                _dirty = true;
            }
            // no OnClick: a plain submenu
            return new MenuBuilder(node, null);
        }

        /// <summary>Top-level item that runs onClick when clicked.</summary>
        public static MenuBuilder BarItem(string labelKey, Action onClick)
        {
            var node = Find(labelKey);
            if (node == null)
            {
                node = new MenuNode(labelKey);
                _roots.Add(node);
                _dirty = true;
            }
            // Replaces any handler from an earlier call with the same label, so the last caller
            // wins.
            node.OnClick = onClick;
            return new MenuBuilder(node, null);
        }

        /// <summary>
        /// Top-level item that toggles panel T's IsOpen on click and links the node
        /// to that panel. Does nothing if PanelManager has no panel of type T.
        /// </summary>
        public static MenuBuilder BarPanel<T>(string labelKey) where T : class, IPanel
        {
            // The panel is looked up at click time, so it may be registered after the menu. With
            // no such panel the click does nothing.
            var builder = BarItem(labelKey, () => {
                var panel = PanelManager.Get<T>();
                if (panel != null)
                    panel.IsOpen = !panel.IsOpen;
            });
            // Never null here, because BarItem has just found or created the node.
            Find(labelKey).Panel = () => PanelManager.Get<T>();   // lazy, same reason as OnClick
            return builder;
        }

        /// <summary>
        /// Remove a previously registered menu or item by label key, searching
        /// top-level menus first and then each menu's entries. Returns true if
        /// something was removed, false if the key wasn't found anywhere.
        /// </summary>
        public static bool Remove(string labelKey)
        {
            // A top-level match wins, and entries with the same key inside menus are then left
            // alone.
            if (_roots.RemoveAll(m => m.LabelKey == labelKey) > 0)
            {
                _dirty = true;
                return true;
            }

            // Stops at the first menu that removes something. The top-level list is unchanged, so
            // the cached order stays valid.
            foreach (var root in _roots)
                if (root.RemoveByKey(labelKey)) return true;

            return false;
        }

        /// <summary>
        /// Makes the top-level order be recomputed the next time it is used.
        /// </summary>
        public static void Invalidate() { _dirty = true; }

        /// <summary>
        /// Top-level menus in display order; the same list Draw() walks.
        /// </summary>
        public static IReadOnlyList<MenuNode> Roots
        {
            get
            {
                if (_dirty) { _draw = MenuOrder.Arrange(_roots); _dirty = false; }
                return _draw;
            }
        }

        /// <summary>
        /// Draws the main menu bar: every top-level menu in order, then RightAligned.
        /// </summary>
        public static void Draw()
        {
            // EndMainMenuBar may only be called when this returned true.
            if (!ImGui.BeginMainMenuBar()) return;

            if (_dirty)
            {
                _draw = MenuOrder.Arrange(_roots);
                _dirty = false;
            }

            // Walks _draw, not _roots, so adding or removing top-level menus while drawing only
            // takes effect after the next rebuild.
            foreach (var node in _draw)
                node.Draw();

            // Custom widgets are drawn after the standard main-menu entries.
            RightAligned?.Invoke();

            ImGui.EndMainMenuBar();
        }

        private static MenuNode Find(string labelKey)
        {
            foreach (var r in _roots)
                if (r.LabelKey == labelKey) return r;
            return null;
        }
    }
}
