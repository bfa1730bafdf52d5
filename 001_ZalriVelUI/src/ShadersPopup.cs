/*
 * Draws a popup for post-processing shader presets with two tabs. One tab lists the installed
 * presets and shows the selected one's settings. The other lists catalog entries that can be
 * installed or applied. Each list is filtered into a cached copy that is rebuilt only when its key
 * (the filter text, plus the category for the catalog, and the source's Version) changes. Only the
 * rows in view are drawn, using BeginRows and EndRows, which share the listTop field and must be
 * called as a pair. User actions go to ShaderManager or to the repository. Parameter edits are
 * snapped to the parameter's step and range before being applied.
 */
using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.Runtime.Hle;
using ZalriVel.Runtime.Shaders;

namespace ZalriVel.UI;

/// <summary>
/// Two tabs: the installed presets, with the chosen one's settings beside the
/// list, and the catalog to install further presets from, each with a search box.
/// </summary>
public sealed class ShadersPopup : Popup
{
    /// <summary>
    /// Unscaled width of the installed-list pane. It is multiplied by Theme.Scale where the pane is
    /// opened.
    /// </summary>
    private const float ListWidth = 280;
    /// <summary>
    /// Unscaled width of the right-hand action column in desktop catalog rows. It also sets how far
    /// from the right edge that column starts.
    /// </summary>
    private const float ActionWidth = 110;
    /// <summary>
    /// Unscaled width of the category combo on the desktop layout. The search box width is reduced
    /// by this amount so both fit on one row.
    /// </summary>
    private const float ComboWidth = 200;
    /// <summary>
    /// Icon glyph placed in front of the localized search hint in both search boxes.
    /// </summary>
    private const string SearchIcon = "\uF002";
    /// <summary>
    /// Text colour pushed by ErrorText for failure and warning messages.
    /// </summary>
    private static readonly Vector4 ErrorColor = new(1f, 0.4f, 0.4f, 1f);

    private string installedFilter = "";
    private string browseFilter = "";
    /// <summary>
    /// The selected catalog category. An empty string means all categories, which is index 0 in the
    /// combo.
    /// </summary>
    private string category = "";

    /// <summary>
    /// The PostFx.Path that labels was last built for. It starts null, so the first parameter draw
    /// always builds the labels.
    /// </summary>
    private string? labelsFor;
    /// <summary>
    /// Display labels for the parameters, keyed by parameter name. Names with no entry fall back to
    /// the name itself.
    /// </summary>
    private Dictionary<string, string> labels = new();
    // Rebuilt only when their inputs change, since each of them walks the whole list.
    private List<InstalledPreset> installed = [];
    private List<CatalogEntry> results = [];
    /// <summary>
    /// The filter and library Version that installed was built from. It is compared each frame, and
    /// any difference triggers a rebuild.
    /// </summary>
    private (string, int) installedKey = ("", -1);
    /// <summary>
    /// The filter, category and repository Version that results was built from. It is compared each
    /// frame in DrawCatalog.
    /// </summary>
    private (string, string, int) resultsKey = ("", "", -1);

    /// <summary>
    /// NavFlattened lets keyboard and gamepad navigation move across child windows as if they were
    /// one. Borders are drawn only on the desktop layout.
    /// </summary>
    private static ImGuiChildFlags Section => ImGuiChildFlags.NavFlattened | (Ui.UsesRows ? 0 : ImGuiChildFlags.Borders);

    protected override string TitleKey => "shaders.title";
    protected override Vector2 Size => new Vector2(820, 560);

    /// <summary>
    /// Each time the popup opens, the installed library is refreshed and the repository is asked to
    /// load its catalog, so both tabs start from current data.
    /// </summary>
    protected override void OnOpened()
    {
        ShaderManager.Library.Refresh();
        ShaderManager.Repository.EnsureLoaded();
    }

    protected override void DrawContent()
    {
        // When the tab bar is not visible, return without calling EndTabBar; ImGui expects
        // EndTabBar only after BeginTabBar returned true. The same rule applies to EndTabItem
        // below.
        if (!ImGui.BeginTabBar("##shader-tabs"))
        {
            return;
        }
        if (ImGui.BeginTabItem(Localization.T("shaders.installed")))
        {
            DrawInstalled();
            ImGui.EndTabItem();
        }
        if (ImGui.BeginTabItem(Localization.T("shaders.browse")))
        {
            DrawBrowse();
            ImGui.EndTabItem();
        }
        ImGui.EndTabBar();
    }

    // Public so the tabs can be composed into a page of another Popup rather
    // than living behind a tab bar of their own.
    public void DrawInstalled()
    {
        DrawInstalledList();
        ImGui.SameLine();
        DrawDetail();
    }

    private void DrawInstalledList()
    {
        // A height of 0 makes the pane fill the rest of the popup's height. DrawDetail then takes
        // the remaining width on the same line.
        ImGui.BeginChild("##installed-list", new Vector2(ListWidth * Theme.Scale, 0), Section);
        // A width of -1 stretches the search box to the pane's right edge.
        SearchBox("##installed-filter", ref installedFilter, -1);
        ImGui.Spacing();

        // Rebuild the filtered list only when the filter text or the library Version has changed
        // since the last build.
        if (installedKey != (installedFilter, ShaderManager.Library.Version))
        {
            installedKey = (installedFilter, ShaderManager.Library.Version);
            installed = ShaderManager.Library.Presets.Where(p => Matches(installedFilter, p.Name, p.Folder)).ToList();
        }

        // This entry is highlighted while no preset is selected. Applying the empty path clears
        // the active preset.
        if (Ui.Selectable(Localization.T("shaders.none"), ShaderManager.Selected.Length == 0))
        {
            ShaderManager.Apply("");
        }
        // This checks the unfiltered preset count, so the message appears only when nothing is
        // installed, not when the filter hides every preset.
        if (ShaderManager.Library.Presets.Count == 0)
        {
            ImGui.Spacing();
            WrappedDisabled(Localization.T("shaders.no_installed"));
        }

        // Removed once the rows have been drawn, since removing reloads the
        // library and would rearrange the list under the pointer.
        string? remove = null;

        float rowHeight = Ui.SelectableHeight;
        // Only rows within the visible scroll range are drawn; the rest of the list's height is
        // reserved by BeginRows and EndRows.
        var (rowFirst, rowLast) = BeginRows(installed.Count, rowHeight);
        for (int row = rowFirst; row < rowLast; row++)
        {
            InstalledPreset preset = installed[row];
            // The text after ## keeps each row's ID unique, so two presets with the same display
            // name in different folders do not collide.
            if (Ui.Selectable($"{preset.Name}##{preset.Relative}", preset.Relative == ShaderManager.Selected))
            {
                ShaderManager.Apply(preset.Relative);
            }
            Tooltip(preset.Relative);
            // Opens this row's context menu on a right-click of the row, using an ID derived from
            // its relative path.
            ImGui.OpenPopupOnItemClick("##context-" + preset.Relative);
            if (Ui.BeginContextMenu("##context-" + preset.Relative))
            {
                if (Ui.MenuItem(FontSet.With("\uF1F8", Localization.T("shaders.remove"))))
                {
                    remove = preset.Relative;
                }
                Ui.EndContextMenu();
            }
        }
        EndRows(installed.Count, rowHeight);

        if (remove is not null)
        {
            // The removal runs here, after EndRows, because this point comes after the row loop
            // has finished.
            ShaderManager.Remove(remove);
        }
        ImGui.EndChild();
    }

    private void DrawDetail()
    {
        // A zero size makes the detail pane fill the width left beside the list and the full
        // height.
        ImGui.BeginChild("##installed-detail", Vector2.Zero, Section);
        if (ShaderManager.Selected.Length == 0)
        {
            Centered(Localization.T("shaders.inactive"));
            ImGui.EndChild();
            return;
        }

        DrawHeader();
        ImGui.Spacing();

        // The toggle needs a local variable to edit. The new value is written to
        // ShaderManager.NativeInput rather than to PostFx.
        bool native = PostFx.NativeInput;
        if (Ui.Toggle(Localization.T("shaders.native"), ref native))
        {
            ShaderManager.NativeInput = native;
        }
        SettingsWidgets.Hint("shaders.native_hint");

        // The reset button is shown only when the preset loaded without an error and has at least
        // one parameter to reset.
        if (PostFx.Error is null && PostFx.Parameters.Count > 0)
        {
            string reset = Localization.T("shaders.reset");
            if (!Ui.UsesRows)
            {
                // On the desktop the button sits at the right end of the row.
                ImGui.SameLine(ImGui.GetCursorPosX() + ImGui.GetContentRegionAvail().X
                    - ImGui.CalcTextSize(reset).X - ImGui.GetStyle().FramePadding.X * 2);
            }
            if (Ui.Button(reset))
            {
                ShaderManager.ResetParams();
            }
        }

        // When the preset failed to load, the error is shown in place of the parameter list and
        // the method returns early.
        if (PostFx.Error is { } error)
        {
            ImGui.Spacing();
            ErrorText(Localization.T("shaders.failed"));
            ErrorText(error);
            ImGui.EndChild();
            return;
        }
        DrawParameters();
        ImGui.EndChild();
    }

    private void DrawHeader()
    {
        ImGuiStylePtr style = ImGui.GetStyle();
        float iconSize = CardUi.IconSize;
        // Room for two icon buttons with one item spacing between them. The wrap position for the
        // name is placed to the left of this space.
        float iconBoxWidth = iconSize * 2 + style.ItemSpacing.X;
        Vector2 start = ImGui.GetCursorPos();
        float right = start.X + ImGui.GetContentRegionAvail().X;

        // Two-line header: the name (wrapped if it must) and the path beneath,
        // with the icon actions on the right of the name.
        ImGui.PushTextWrapPos(right - iconBoxWidth - style.ItemSpacing.X);
        // Falls back to the file name of the selected path. For example, "crt/scan.slangp" is
        // shown as "scan".
        ImGui.TextUnformatted(PostFx.Name ?? Path.GetFileNameWithoutExtension(ShaderManager.Selected));
        ImGui.TextDisabled(ShaderManager.Selected);
        ImGui.PopTextWrapPos();

        Vector2 afterHeader = ImGui.GetCursorPos();
        // The cursor sits one item spacing below the last line, which is not
        // part of the header itself.
        float headerHeight = afterHeader.Y - start.Y - style.ItemSpacing.Y;

        // Centres the icons vertically against the header. For a 40-pixel header and 24-pixel
        // icons the offset is 8. Max(0) keeps the icons from rising above the header when the
        // header is shorter than the icons.
        ImGui.SetCursorPos(new Vector2(right - iconBoxWidth, start.Y + MathF.Max(0, (headerHeight - iconSize) * 0.5f)));
        if (IconButton("\uF021", "shaders.reload"))
        {
            ShaderManager.Reload();
        }
        ImGui.SameLine();
        if (IconButton("\uF1F8", "shaders.remove"))
        {
            ShaderManager.Remove(ShaderManager.Selected);
        }
        // Moves the cursor back below the header so the content that follows does not start beside
        // the icon buttons.
        ImGui.SetCursorPos(afterHeader);
    }

    private void DrawParameters()
    {
        IReadOnlyList<SlangParameter> parameters = PostFx.Parameters;
        ImGui.Spacing();
        if (parameters.Count == 0)
        {
            ImGui.SeparatorText(Localization.T("shaders.parameters"));
            ImGui.TextDisabled(Localization.T("shaders.no_parameters"));
            return;
        }

        // The set changes only with the loaded preset, and under a slider drag
        // drawing the list is the whole of the work, so the dictionary is built
        // once per preset rather than once per frame.
        if (labelsFor != PostFx.Path)
        {
            labelsFor = PostFx.Path;
            // The labels are keyed by parameter name and looked up in both the row layout and the
            // table layout.
            labels = ParameterLabels.Build(parameters);
        }

        ImGui.SeparatorText(Localization.T("shaders.parameters"));
        // A separate child window lets a long parameter list scroll while the header and toggles
        // above it stay in place.
        ImGui.BeginChild("##parameters", Vector2.Zero, ImGuiChildFlags.NavFlattened);
        if (Ui.UsesRows)
        {
            // A phone is too narrow for a name-left value-right table.
            foreach (SlangParameter parameter in parameters)
            {
                DrawParameterRow(parameter);
            }
        }
        else if (ImGui.BeginTable("##parameter-table", 2, ImGuiTableFlags.SizingStretchProp))
        {
            // The stretch weights split the width so the name column gets 55 percent and the value
            // column 45 percent.
            ImGui.TableSetupColumn("name", ImGuiTableColumnFlags.WidthStretch, 0.55f);
            ImGui.TableSetupColumn("value", ImGuiTableColumnFlags.WidthStretch, 0.45f);
            foreach (SlangParameter parameter in parameters)
            {
                DrawParameter(parameter);
            }
            ImGui.EndTable();
        }
        ImGui.EndChild();
    }

    private void DrawParameterRow(SlangParameter parameter)
    {
        // An empty label is possible. The code below treats an empty label as "no heading" for
        // headings and as "use the raw name" for settings.
        string label = labels.GetValueOrDefault(parameter.Name, parameter.Name);
        if (parameter.Max <= parameter.Min)
        {
            // A group heading, not a setting.
            if (label.Length > 0)
            {
                Ui.Section(label);
            }
            return;
        }

        // ImGui shows only the text before ##. The text after it (the parameter name) is the ID,
        // so two parameters with the same label stay distinct.
        string shown = (label.Length == 0 ? parameter.Name : label) + "##" + parameter.Name;
        float value = parameter.Value;
        // A 0 to 1 range with a step of 1 is drawn as an on/off switch. Any stored value of 0.5 or
        // more counts as on.
        if (parameter.Min == 0 && parameter.Max == 1 && parameter.Step == 1)
        {
            bool on = value >= 0.5f;
            if (Ui.Toggle(shown, ref on))
            {
                ShaderManager.SetParam(parameter, on ? 1f : 0f);
            }
        }
        else if (Ui.Slider(shown, ref value, parameter.Min, parameter.Max, Format(parameter.Step)))
        {
            // The slider can stop between steps, so the value is snapped and clamped before it is
            // stored.
            ShaderManager.SetParam(parameter, Snap(parameter, value));
        }
    }

    private void DrawParameter(SlangParameter parameter)
    {
        string label = labels.GetValueOrDefault(parameter.Name, parameter.Name);
        if (parameter.Max <= parameter.Min)
        {
            // A group heading, not a setting.
            if (label.Length == 0)
            {
                return;
            }
            // A heading fills only the name column; the value cell of its row is left empty.
            ImGui.TableNextRow();
            ImGui.TableNextColumn();
            ImGui.Spacing();
            ImGui.TextDisabled(label);
            return;
        }

        ImGui.TableNextRow();
        ImGui.TableNextColumn();
        ImGui.AlignTextToFramePadding();
        // A long name wraps rather than being cut.
        ImGui.PushTextWrapPos(0);
        ImGui.TextUnformatted(label.Length == 0 ? parameter.Name : label);
        ImGui.PopTextWrapPos();
        Tooltip(parameter.Name);

        ImGui.TableNextColumn();
        // Every value widget uses the ID "##value", so pushing the parameter name first keeps each
        // widget's ID unique.
        ImGui.PushID(parameter.Name);
        // A width of -1 fills the value column.
        ImGui.SetNextItemWidth(-1);
        float value = parameter.Value;
        if (parameter.Min == 0 && parameter.Max == 1 && parameter.Step == 1)
        {
            bool on = value >= 0.5f;
            if (ImGui.Checkbox("##value", ref on))
            {
                ShaderManager.SetParam(parameter, on ? 1f : 0f);
            }
        }
        else if (ImGui.SliderFloat("##value", ref value, parameter.Min, parameter.Max, Format(parameter.Step)))
        {
            ShaderManager.SetParam(parameter, Snap(parameter, value));
        }
        ImGui.PopID();
    }

    public void DrawBrowse()
    {
        ShaderRepository repository = ShaderManager.Repository;
        ImGuiStylePtr style = ImGui.GetStyle();
        string all = Localization.T("shaders.all_categories");
        // "All categories" is placed first, so combo index 0 always means no category filter.
        List<string> categories = repository.Categories.Prepend(all).ToList();
        int index = category.Length == 0 ? 0 : categories.IndexOf(category);
        // The stored category name is shown in the combo even when it is not found among the
        // current categories.
        string shown = category.Length == 0 ? all : category;

        bool changed;
        if (Ui.UsesRows)
        {
            SearchBox("##browse-filter", ref browseFilter, -1);
            changed = Ui.Combo("##category", shown, categories, ref index);
            // Refresh is disabled while a fetch is in progress or while the repository is not
            // valid.
            ImGui.BeginDisabled(repository.Busy || !repository.Valid);
            if (Ui.Button(Localization.T("shaders.refresh")))
            {
                repository.Refresh();
            }
            ImGui.EndDisabled();
        }
        else
        {
            float comboWidth = ComboWidth * Theme.Scale;
            float iconSize = CardUi.IconSize;
            // The search box width leaves room for the combo, the refresh icon and the two
            // spacings between the three widgets.
            SearchBox("##browse-filter", ref browseFilter,
                ImGui.GetContentRegionAvail().X - comboWidth - iconSize - style.ItemSpacing.X * 2);
            ImGui.SameLine();
            ImGui.SetNextItemWidth(comboWidth);
            changed = Ui.CompactCombo("##category", shown, categories, ref index);
            ImGui.SameLine();
            ImGui.BeginDisabled(repository.Busy || !repository.Valid);
            if (IconButton("\uF021", "shaders.refresh"))
            {
                repository.Refresh();
            }
            ImGui.EndDisabled();
        }
        if (changed)
        {
            // Index 0 is stored as the empty string, so the all-categories label is never treated
            // as a real category name.
            category = index == 0 ? "" : categories[index];
        }

        if (repository.Valid)
        {
            string info = Localization.T("shaders.catalog_info", repository.Entries.Count, repository.Label);
            if (repository.Fetched is { } fetched)
            {
                // The "g" format gives a short date with a short time.
                info += $"  -  {fetched:g}";
            }
            ImGui.TextDisabled(info);
        }
        if (repository.Truncated)
        {
            ErrorText(Localization.T("shaders.truncated"));
        }
        if (!repository.Valid)
        {
            ErrorText(Localization.T("shaders.bad_repository"));
        }
        if (repository.Error is { } error)
        {
            ErrorText(error);
        }

        string? installStatus = InstallStatus(repository);
        // Reserves one text line plus spacing below the catalog for the install status. The
        // negative height tells BeginChild to fill all but that space.
        float footerHeight = installStatus is null ? 0 : ImGui.GetTextLineHeightWithSpacing() + style.ItemSpacing.Y;
        ImGui.BeginChild("##catalog", new Vector2(0, -footerHeight), Section);
        DrawCatalog(repository);
        ImGui.EndChild();
        if (installStatus is not null)
        {
            ImGui.TextDisabled(installStatus);
        }
    }

    private void DrawCatalog(ShaderRepository repository)
    {
        if (repository.Entries.Count == 0)
        {
            // An empty catalog reads as loading while the repository is busy, and as no results
            // otherwise.
            Centered(Localization.T(repository.Busy ? "shaders.loading" : "shaders.no_results"));
            return;
        }

        if (resultsKey != (browseFilter, category, repository.Version))
        {
            resultsKey = (browseFilter, category, repository.Version);
            results = repository.Entries
                .Where(e => (category.Length == 0 || e.Category == category) && Matches(browseFilter, e.Name, e.Folder))
                .ToList();
        }
        if (results.Count == 0)
        {
            Centered(Localization.T("shaders.no_results"));
            return;
        }

        // The height used here must match what each row actually takes up, or the reserved height
        // and the visible range will drift from the drawn rows.
        float rowHeight = Ui.UsesRows ? Ui.SelectableHeight : ImGui.GetFrameHeightWithSpacing();
        var (first, last) = BeginRows(results.Count, rowHeight);
        for (int row = first; row < last; row++)
        {
            if (Ui.UsesRows)
            {
                DrawEntryRow(repository, results[row]);
            }
            else
            {
                DrawEntry(repository, results[row]);
            }
        }
        EndRows(results.Count, rowHeight);
    }

    private static void DrawEntryRow(ShaderRepository repository, CatalogEntry entry)
    {
        string? progress = repository.Progress(entry);
        bool installed = repository.IsInstalled(entry);
        // An entry is active only when it is installed and its local path is the selected preset.
        bool active = installed && repository.LocalRelative(entry) == ShaderManager.Selected;
        string name = progress is not null ? $"{entry.Name}  -  {Localization.T("shaders.installing", progress)}"
            : installed ? entry.Name
            : FontSet.With("\uF019", entry.Name);
        // Nothing happens unless the row is clicked and no install is running. A click then
        // installs the entry, applies it, or does nothing if it is already active.
        if (!Ui.Selectable($"{name}  -  {entry.Folder}##{entry.Path}", active) || progress is not null)
        {
            return;
        }
        if (!installed)
        {
            repository.Install(entry);
        }
        else if (!active)
        {
            ShaderManager.Apply(repository.LocalRelative(entry));
        }
    }

    private void DrawEntry(ShaderRepository repository, CatalogEntry entry)
    {
        ImGui.PushID(entry.Path);
        float buttonWidth = ActionWidth * Theme.Scale;

        ImGui.AlignTextToFramePadding();
        ImGui.TextUnformatted(entry.Name);
        ImGui.SameLine();
        ImGui.TextDisabled(entry.Folder);
        Tooltip(entry.Path);

        // Moves to the start of the action column, one ActionWidth from the right edge of the row.
        ImGui.SameLine(ImGui.GetCursorPosX() + ImGui.GetContentRegionAvail().X - buttonWidth);
        string? progress = repository.Progress(entry);
        if (progress is not null)
        {
            ImGui.TextDisabled(Localization.T("shaders.installing", progress));
        }
        else if (!repository.IsInstalled(entry))
        {
            if (ImGui.Button(FontSet.With("\uF019", Localization.T("shaders.install")), new Vector2(buttonWidth, 0)))
            {
                repository.Install(entry);
            }
        }
        else if (repository.LocalRelative(entry) == ShaderManager.Selected)
        {
            // Uses the theme's checkmark colour to mark the active preset.
            ImGui.TextColored(ImGui.GetStyle().Colors[(int)ImGuiCol.CheckMark],
                FontSet.With("\uF00C", Localization.T("shaders.active")));
        }
        else if (ImGui.Button(Localization.T("shaders.use"), new Vector2(buttonWidth, 0)))
        {
            ShaderManager.Apply(repository.LocalRelative(entry));
        }
        ImGui.PopID();
    }

    private static string? InstallStatus(ShaderRepository repository)
    {
        // No status line is shown until an install has been attempted.
        if (repository.LastInstall is not { } result)
        {
            return null;
        }
        return result.Error is null
            ? Localization.T("shaders.installed_ok", result.Name)
            : Localization.T("shaders.install_failed", result.Name, result.Error);
    }

    /// <summary>
    /// Returns the rows a run of <paramref name="rowHeight"/> pixel rows is
    /// visible between, after reserving the height they all take. Rows are
    /// equal and the catalog has thousands of them, so only the ones in view
    /// are drawn.
    /// </summary>
    private (int First, int Last) BeginRows(int count, float rowHeight)
    {
        // Stored in a field so EndRows, which must run in the same child window, can place the
        // cursor at the end of the full list.
        listTop = ImGui.GetCursorPosY();
        float scrollY = ImGui.GetScrollY();
        // For example, with the list starting at 40, a scroll of 400 and 20-pixel rows, the first
        // visible row is (400 - 40) / 20 = 18.
        int first = Math.Clamp((int)((scrollY - listTop) / rowHeight), 0, count);
        // Continuing the example with a 300-pixel window: (400 + 300 - 40) / 20 = 33, plus 1 for a
        // partly visible row gives 34. The result is clamped to lie between first and count.
        int last = Math.Clamp((int)((scrollY + ImGui.GetWindowHeight() - listTop) / rowHeight) + 1, first, count);
        // Skips the cursor past the rows above the view, so the first drawn row appears at its
        // true position.
        ImGui.SetCursorPosY(listTop + first * rowHeight);
        return (first, last);
    }

    private void EndRows(int count, float rowHeight)
    {
        // Moves the cursor to the end of all rows. The zero-size Dummy submits an item there,
        // which extends the content height so the scrollbar covers the whole list.
        ImGui.SetCursorPosY(listTop + count * rowHeight);
        ImGui.Dummy(Vector2.Zero);
    }
    private float listTop;

    private static void SearchBox(string id, ref string filter, float width)
    {
        if (Ui.UsesRows)
        {
            // The row layout uses the shared Ui input with the same 128-character limit and the
            // same hint as the desktop box.
            Ui.Input(id, ref filter, 128, $"{SearchIcon}  {Localization.T("shaders.search")}");
            return;
        }
        ImGui.SetNextItemWidth(width);
        ImGui.InputTextWithHint(id, $"{SearchIcon}  {Localization.T("shaders.search")}", ref filter, 128);
    }

    /// <summary>
    /// The tooltip key also serves as the button ID, so two buttons with the same icon but
    /// different actions stay distinct.
    /// </summary>
    private static bool IconButton(string icon, string tooltipKey) => CardUi.IconButton("##" + tooltipKey, icon, Localization.T(tooltipKey));

    private static void Tooltip(string text)
    {
        // Applies to whichever item was drawn just before this call.
        if (ImGui.IsItemHovered()) ImGui.SetTooltip(text);
    }

    private static void ErrorText(string text)
    {
        ImGui.PushStyleColor(ImGuiCol.Text, ErrorColor);
        ImGui.PushTextWrapPos(0);
        ImGui.TextUnformatted(text);
        ImGui.PopTextWrapPos();
        ImGui.PopStyleColor();
    }

    private static void WrappedDisabled(string text)
    {
        ImGui.PushTextWrapPos(0);
        ImGui.TextDisabled(text);
        ImGui.PopTextWrapPos();
    }

    private static void Centered(string text)
    {
        float width = ImGui.CalcTextSize(text).X;
        // When the text is wider than the space available, the offset is negative and the text is
        // drawn from the current cursor position instead.
        float offset = (ImGui.GetContentRegionAvail().X - width) * 0.5f;
        ImGui.Spacing();
        if (offset > 0) ImGui.SetCursorPosX(ImGui.GetCursorPosX() + offset);
        ImGui.TextDisabled(text);
    }

    private static bool Matches(string filter, string name, string folder)
    {
        // Every space-separated word must appear, ignoring case, in the name or the folder. For
        // example, "crt royale" matches a name containing both words. An empty filter has no
        // words, so everything matches.
        foreach (string token in filter.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            if (!name.Contains(token, StringComparison.OrdinalIgnoreCase)
                && !folder.Contains(token, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
        }
        return true;
    }

    private static float Snap(SlangParameter parameter, float value)
    {
        if (parameter.Step > 0)
        {
            // Rounds to the nearest step counted from Min. With Min 0, step 0.25 and value 0.6,
            // the count is 2.4, which rounds to 2, giving 0.5. MathF.Round rounds exact halves to
            // the even count. A step of 0 or less skips the rounding.
            value = parameter.Min + MathF.Round((value - parameter.Min) / parameter.Step) * parameter.Step;
        }
        return Math.Clamp(value, parameter.Min, parameter.Max);
    }

    /// <summary>
    /// Chooses printf-style decimals from the step size. For example, a step of 0.5 shows one
    /// decimal and a step of 0.05 shows two.
    /// </summary>
    private static string Format(float step) => step >= 1 ? "%.0f" : step >= 0.1f ? "%.1f" : step >= 0.01f ? "%.2f" : "%.3f";
}
