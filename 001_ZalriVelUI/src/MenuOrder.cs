using System;
using System.Collections.Generic;
using Hexa.NET.ImGui;

namespace ZalriVel.UI
{
    /// <summary>
    /// The only decision-bearing code in the menu system. No IDs, no ImGui calls,
    /// so tests can run it on plain entries without a window or a draw frame.
    /// </summary>
    public static class MenuOrder
    {
        /// <summary>
        /// Unanchored entries keep their order. Each anchored entry is inserted before
        /// or after the entry whose Key matches its AnchorKey.
        ///
        /// NOTE: an entry anchored to a key that doesn't exist stays where it was;
        /// entries whose anchor never lands are appended at the end.
        /// </summary>
        public static List<T> Arrange<T>(List<T> entries) where T : MenuEntry
        {
            var result = new List<T>(entries.Count);
            var pending = new List<T>();
            foreach (var e in entries)
            {
                // The anchor is looked up in the full input, not in result, so an entry may anchor
                // to another anchored entry. An entry anchored to its own Key never lands and is
                // appended.
                if (e.AnchorKey != null && IndexOfKey(entries, e.AnchorKey) >= 0)
                    pending.Add(e);
                else
                    result.Add(e);   // not anchored, or anchor key unknown: stays here
            }

            // Each pass places every entry whose anchor is already in result. Repeated passes
            // resolve chains such as A after B after C.
            while (pending.Count > 0)
            {
                bool moved = false;
                for (int i = 0; i < pending.Count; i++)
                {
                    var e = pending[i];
                    int target = IndexOfKey(result, e.AnchorKey);
                    if (target < 0) continue;   // target was also anchored and hasn't landed yet

                    if (e.AnchorBefore)
                    {
                        // Each later Before entry lands further left, so these show in reverse
                        // registration order. After entries keep registration order.
                        while (target > 0 && result[target - 1].AnchorKey == e.AnchorKey
                            && result[target - 1].AnchorBefore)
                            target--;          // go past earlier entries anchored before the same key
                    }
                    else
                    {
                        target++;
                        while (target < result.Count && result[target].AnchorKey == e.AnchorKey
                            && !result[target].AnchorBefore)
                            target++;			// e.g. A: Before, B: Before, C: After, result is ... B, A, Anchor, C ...
                    }

                    result.Insert(target, e);
                    pending.RemoveAt(i);
                    // RemoveAt shifted the next pending entry into slot i.
                    i--;
                    moved = true;
                }
                if (!moved) break;   // everything left anchors to each other in a cycle
            }

            // Leftovers keep their original relative order.
            result.AddRange(pending);
            return result;
        }

        /// <summary>
        /// When keys repeat, the first match wins. The comparison is ordinal and case-sensitive.
        /// </summary>
        static int IndexOfKey<T>(List<T> list, string key) where T : MenuEntry
        {
            for (int i = 0; i < list.Count; i++)
                if (list[i].Key == key) return i;
            return -1;
        }
    }
}
