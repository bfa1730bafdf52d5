using System;
using System.Collections.Generic;
using System.Linq;
using Hexa.NET.ImGui;
using ZalriVel.UI;
using ZalriVel.Runtime.Config;

namespace ZalriVel.UI;

/// <summary>One settings category.</summary>
/// <remarks>
/// Pages hold groups rather than a drawing callback, so a feature can claim its own
/// bit of a category without anyone teaching SettingsPopup about it.
/// </remarks>
public sealed class SettingsPage
{
    private readonly List<Group> _groups = [];
    /// <summary>
    /// An empty list counts as sorted. Add clears the flag, and sorting is deferred to the next
    /// Draw.
    /// </summary>
    private bool _sorted = true;

    /// <summary>The glyph shown beside the page name.</summary>
    public string Icon { get; set; } = "\uF013";

    internal SettingsPage(string id, string titleKey, int order)
    {
        Id = id;
        TitleKey = titleKey;
        Order = order;
    }

    /// <summary>Stable identifier, for example <c>input</c>, <c>paths</c> or <c>shaders</c>.</summary>
    public string Id { get; }

    /// <summary>Localization key for the page title.</summary>
    public string TitleKey { get; internal set; }

    /// <summary>Sort key in the sidebar. Equal orders are sorted by id.</summary>
    public int Order { get; internal set; }

    /// <summary>Optional visibility predicate. <c>null</c> means that it is always shown.</summary>
    public Func<bool>? Visible { get; set; }

    /// <summary>True when visible and at least one of its groups is visible.</summary>
    public bool IsVisible => (Visible?.Invoke() ?? true) && _groups.Exists(g => g.Visible?.Invoke() ?? true);

    public SettingsPage WithIcon(string icon)
    {
        Icon = icon;

        return this;
    }

    /// <summary>Adds a drawing unit below the heading, in the order of <paramref name="order"/>.</summary>
    /// <remarks>
    /// <paramref name="titleKey"/> puts a section heading above it; leave it <c>null</c> to
    /// continue from the previous unit. Drawn with its id pushed, so ids
    /// inside it cannot clash with other groups. Adding an existing <paramref name="id"/>
    /// replaces it.
    /// </remarks>
    public SettingsPage Add(string id, Action draw, int order = 0, string? titleKey = null, Func<bool>? visible = null)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(id);
        ArgumentNullException.ThrowIfNull(draw);

        // Replacing removes the old entry first. The new one is appended and its position is
        // settled by the sort.
        _groups.RemoveAll(g => g.Id == id);

        _groups.Add(new Group(id, draw, order, titleKey, visible));

        _sorted = false;

        return this;
    }

    /// <summary>Removes a group. Returns <c>false</c> if it was not there.</summary>
    public bool Remove(string id)
    {
        // Removing keeps the existing order, so no re-sort is needed.
        return _groups.RemoveAll(g => g.Id == id) > 0;
    }

    public void Draw()
    {
        if (!_sorted)
        {
            // Ties are broken by ordinal id, so the draw order does not depend on registration
            // order. For example, two groups at order 0 with ids "b" and "a" draw "a" first.
            _groups.Sort((a, b) =>
            {
                if (a.Order == b.Order)
                {
                    return string.CompareOrdinal(a.Id, b.Id);
                }

                return a.Order.CompareTo(b.Order);
            });

            _sorted = true;
        }

        // Hidden groups are skipped before this flag changes, so the first visible group gets no
        // spacing and no separator.
        var first = true;

        // Snapshot, so that a group may call Add on its own page while being drawn.
        foreach (Group group in _groups.ToArray())
        {
            if (!(group.Visible?.Invoke() ?? true))
            {
                continue;
            }

            if (!first)
            {
                ImGui.Spacing();
            }

            // A titled group starts a new section. An untitled group is divided from the one
            // before it by a plain separator.
            if (group.TitleKey != null)
            {
                Ui.Section(Localization.T(group.TitleKey));
            }
            else if (!first)
            {
                Ui.Separator();
            }

            first = false;

            // Every push is matched by a pop even though the group's code runs in between.
            ImGui.PushID(group.Id);
            group.Draw();
            ImGui.PopID();
        }
    }

    private sealed record Group(string Id, Action Draw, int Order, string? TitleKey, Func<bool>? Visible);
}
