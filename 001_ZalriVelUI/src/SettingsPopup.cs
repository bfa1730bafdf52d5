using System;
using System.Linq;
using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.UI;
using ZalriVel.Runtime.Config;

namespace ZalriVel.UI;

/// <summary>Settings, one page at a time: a list of categories on the left, the open one on the right.</summary>
/// <remarks>
/// Groups everything the player can configure - interface, language, input, display, audio,
/// paths to the game content and shaders. The categories come from <see cref="SettingsPages"/>,
/// which anyone may extend; this popup only finds the open page and lets it draw itself.
/// </remarks>
public sealed class SettingsPopup : Popup
{
    private const float SidebarWidth = 180f;

    // Which page is open. Static so the category survives closing and reopening, and so
    // Select can point it somewhere before the popup is on screen.
    private static string _selectedId = "";

    protected override string TitleKey => "settings.title";

    protected override Vector2 Size => new Vector2(780f, 500f);

    /// <summary>Opens on the page with this id next time the popup is shown.</summary>
    /// <remarks>Unknown ids are allowed on purpose: a plugin may add the page after this call. The popup falls back to the first page until then.</remarks>
    public static void Select(string? id)
    {
        // null or empty leaves the current choice alone.
        if (!string.IsNullOrEmpty(id))
        {
            _selectedId = id;
        }
    }

    protected override void DrawContent()
    {
        // Hidden pages are not in this array, so they can neither appear in the sidebar nor be
        // selected.
        SettingsPage[] pages = [..SettingsPages.All.Where(p => p.IsVisible) ];

        // An id that matches nothing falls back silently - Select runs before the popup exists,
        // and the page it names may not be registered yet.
        SettingsPage? selectedPage = Array.Find(pages, 
            p => p.Id == _selectedId) ?? pages.FirstOrDefault();

        // selectedPage is null only when no page is visible; DrawPage then shows the empty text.
        if (selectedPage != null)
        {
            // Stores the page actually shown, so the sidebar highlight and a later reopen point at
            // the same page.
            _selectedId = selectedPage.Id;
        }

        DrawSidebar(pages, selectedPage);

        ImGui.SameLine();

        DrawPage(selectedPage);
    }

    private static void DrawSidebar(SettingsPage[] pages, SettingsPage? current)
    {
        // Fixed width with height 0, so the sidebar fills the popup's height.
        ImGui.BeginChild("##settings-sidebar", new Vector2(SidebarWidth, 0f), ImGuiChildFlags.Borders);

        foreach (SettingsPage page in pages)
        {
            // The ##page-id suffix keeps entries distinct even if two titles translate to the same
            // text.
            if (ImGui.Selectable($"{Localization.T(page.TitleKey)}##page-{page.Id}", ReferenceEquals(current, page)))
            {
                _selectedId = page.Id;
            }
        }

        ImGui.EndChild();
    }

    private static void DrawPage(SettingsPage? current)
    {
        // Zero size takes all remaining space to the right of the sidebar.
        ImGui.BeginChild("##settings-content", Vector2.Zero, ImGuiChildFlags.Borders);

        if (current == null)
        {
            ImGui.TextDisabled(Localization.T("settings.empty"));
        }
        else
        {
            ImGui.SeparatorText(Localization.T(current.TitleKey));

            ImGui.Spacing();

            // Group ids are pushed inside this page id, so identical ids on different pages never
            // collide.
            ImGui.PushID(current.Id);
            current.Draw();
            ImGui.PopID();
        }

        ImGui.EndChild();
    }
}
