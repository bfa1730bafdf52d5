using Hexa.NET.ImGui;
using ZalriVel.UI.Animation;
using System.Numerics;

namespace ZalriVel.UI;

/// <summary>
/// Shared helpers for the Recompile One interface: styling vocabularies and scoped helpers.
/// Every helper is name-scoped where it pushes state so it reads as a unit at the call site,
/// and nothing here knows about any specific panel system.
/// </summary>
public static partial class ImGuiUtils
{
    /// <summary>
    /// The single sanctioned way to wrap a native <see cref="nint"/> handle into
    /// <see cref="ImTextureRef"/>, so every call site passes an ordinary handle.
    /// </summary>
    public static unsafe ImTextureRef Tex(nint texture) => new(null, (ImTextureID)texture);

    #region Titles

    /// <summary>
    /// Builds the title for a dockable panel or a popup window. The user-visible part comes
    /// from <paramref name="titleKey"/> so it follows the active language, while the stable
    /// <paramref name="id"/> after the <c>###</c> keeps docking layout and window focus intact —
    /// which is what lets the title change at runtime without breaking a saved docking layout.
    /// </summary>
    public static string Title(string titleKey, string id) => Localization.T(titleKey) + "###" + id;

    #endregion

    #region End-to-end scoped lifetimes

    /// <summary>
    /// A tiny <see cref="IDisposable"/> that runs a user-supplied action on
    /// <see cref="Dispose"/>. Used by the matched-pair helpers below so a
    /// <c>Push*</c>/<c>Pop*</c> pair is named once and the pop cannot be forgotten.
    /// No GC allocation per use as it is a struct.
    /// </summary>
    public ref struct Scope
    {
        Action? _close;

        public Scope(Action close) => _close = close;

        public void Dispose()
        {
            // Clearing the action makes a second Dispose a no-op. A default Scope has no action,
            // so disposing it does nothing.
            _close?.Invoke();
            _close = null;
        }
    }

    /// <summary>
    /// Scoped <c>BeginDisabled</c>/<c>EndDisabled</c>. Pass <paramref name="when"/> as
    /// <c>false</c> to get a no-op scope, which makes predicate-directed disabling
    /// terse — <c>using var _ = Disabled(!ready)</c>.
    /// </summary>
    public static Scope Disabled(bool when = true)
    {
        // The default Scope is the no-op case, so callers can dispose unconditionally.
        if (!when)
            return default;
        ImGui.BeginDisabled();
        return new Scope(ImGui.EndDisabled);
    }

    /// <summary>Scoped <c>PushID</c>/<c>PopID</c>; keeps repeated widgets distinct.</summary>
    public static Scope Id(string id)
    {
        ImGui.PushID(id);
        return new Scope(ImGui.PopID);
    }

    public static Scope Color(ImGuiCol target, Vector4 color)
    {
        ImGui.PushStyleColor(target, color);
        // Pops exactly the one colour pushed above; nesting must unwind in reverse order.
        return new Scope(() => ImGui.PopStyleColor());
    }

    public static Scope Style(ImGuiStyleVar target, float value)
    {
        ImGui.PushStyleVar(target, value);
        return new Scope(() => ImGui.PopStyleVar());
    }

    public static Scope Style(ImGuiStyleVar target, Vector2 value)
    {
        ImGui.PushStyleVar(target, value);
        return new Scope(() => ImGui.PopStyleVar());
    }

    /// <summary>
    /// Wraps <c>PushTextWrapPos</c>/<c>PopTextWrapPos</c> as a scope. Scales by the font
    /// height so the wrap distance stays sensible at any UI zoom, and drops the per-site
    /// <c>GetFontSize()</c> boilerplate. Pair with <see cref="Tooltip"/> for hint boxes:
    /// <code>
    /// using (ImGuiUtils.Wrap())
    ///     ImGui.TextUnformatted(tip);
    /// </code>
    /// </summary>
    public static Scope Wrap(float widthInFonts = 24f)
    {
        // With a 16 px font and the default 24, the wrap position is 384 px.
        ImGui.PushTextWrapPos(ImGui.GetFontSize() * widthInFonts);
        return new Scope(ImGui.PopTextWrapPos);
    }

    #endregion

    #region Width and text

    /// <summary>Next-item width, scaled by <see cref="Theme.Scale"/>.</summary>
    public static void Width(float width) => ImGui.SetNextItemWidth(width * Theme.Scale);

    /// <summary>Dimmed text, using the theme's muted-text role.</summary>
    public static void TextDisabled(string s)
    {
        ImGui.PushStyleColor(ImGuiCol.Text, ImGui.GetStyle().Colors[(int)ImGuiCol.TextDisabled]);
        ImGui.TextUnformatted(s);
        ImGui.PopStyleColor();
    }

    /// <summary>Coloured text without the <c>TextColored(color, "...")</c> repetition.</summary>
    public static void TextColored(Vector4 col, string s)
    {
        ImGui.PushStyleColor(ImGuiCol.Text, col);
        ImGui.TextUnformatted(s);
        ImGui.PopStyleColor();
    }

    /// <summary>Pre-wrapped coloured text (long UTF-8 strings that must not clip).</summary>
    public static void TextWrappedColored(Vector4 col, string s)
    {
        ImGui.PushStyleColor(ImGuiCol.Text, col);
        ImGui.TextWrapped(s);
        ImGui.PopStyleColor();
    }

    /// <summary>Muted, wrapped text for hints and status copy.</summary>
    public static void Hint(string text)
    {
        ImGui.PushStyleColor(ImGuiCol.Text, ImGui.GetStyle().Colors[(int)ImGuiCol.TextDisabled]);
        ImGui.TextWrapped(text);
        ImGui.PopStyleColor();
    }

    /// <summary>
    /// A quiet section heading with a separator — the vocabulary for grouping rows inside a
    /// panel. Names the row and nothing more; status lives in <see cref="Tag"/>s. Makes the
    /// spacing and the muted-section rhythm uniform across every surface instead of each
    /// panel improvising its own.
    /// </summary>
    public static void Section(string title)
    {
        ImGui.Spacing();
        TextDisabled(title);
        ImGui.Separator();
    }

    #endregion

    #region Tags and banners

    /// <summary>Semantic role colors shared by severity marks, tags, and banners.</summary>
    public static readonly Vector4 Green = new(0.40f, 0.85f, 0.45f, 1f);
    public static readonly Vector4 Amber = new(0.95f, 0.70f, 0.30f, 1f);
    public static readonly Vector4 Red = new(0.95f, 0.38f, 0.38f, 1f);
    public static readonly Vector4 Gray = new(0.55f, 0.55f, 0.55f, 1f);
    
    /// <summary>
    /// Padding is 6 on each side and 1 above and below, matching the pad in Tag. Only the padding
    /// is scaled: 40x16 text at scale 1 gives a 52x18 tag.
    /// </summary>
    public static Vector2 TagSize(string text)
        => ImGui.CalcTextSize(text) + new Vector2(12f, 2f) * Theme.Scale;

    /// <summary>
    /// A filled tag / badge — the row vocabulary for steps and counters. Text sits on a
    /// translucent tint of its own color, drawn with draw-list primitives and rounded to a
    /// pill when <paramref name="rounded"/> is set; reflows like any other item. The tint is
    /// stated directly (alpha 0.22) so the rule reads as a constant.
    /// </summary>
    public static void Tag(string text, Vector4 color, bool rounded = true)
    {
        var dl = ImGui.GetWindowDrawList();
        var pad = new Vector2(6f, 1f) * Theme.Scale;
        var min = ImGui.GetCursorScreenPos();
        var size = TagSize(text);
        var max = min + size;
        var tint = color;
        // Alpha is replaced, not multiplied, so every tag tint has the same opacity whatever the
        // source alpha.
        tint.W = 0.22f;
        // A radius of half the height turns the ends into semicircles.
        dl.AddRectFilled(min, max, ImGui.ColorConvertFloat4ToU32(tint), rounded ? size.Y * 0.5f : 0f);
        dl.AddText(min + pad, ImGui.ColorConvertFloat4ToU32(color), text);
        // Draw-list calls do not move the cursor, so this reserves the tag's space for layout and
        // SameLine.
        ImGui.Dummy(size);
    }

    /// <summary>Lays out a sequence of <c>(text, color)</c> tags horizontally.</summary>
    public static void Tags(params (string Text, Vector4 Color)[] tags)
    {
        for (int i = 0; i < tags.Length; i++)
        {
            if (i > 0)
                ImGui.SameLine();
            Tag(tags[i].Text, tags[i].Color);
        }
    }

    /// <summary>
    /// A banner line tinted by severity — the generalised error-banner pattern. Wraps to
    /// the available width, so long copy keeps reading as whole phrases.
    /// </summary>
    public static void Banner(string text, Vector4 color)
    {
        var dl = ImGui.GetWindowDrawList();
        var pad = ImGui.GetStyle().FramePadding;
        var min = ImGui.GetCursorScreenPos();
        float width = ImGui.GetContentRegionAvail().X;
        ImGui.PushTextWrapPos(ImGui.GetCursorPosX() + width - pad.X * 2);
        // Measured with the wrap width so the rectangle height matches the wrapped line count.
        var textSize = ImGui.CalcTextSize(text, width - pad.X * 2);
        var rectMax = min + new Vector2(width, textSize.Y + pad.Y * 2);
        {
            var tint = color;
            tint.W = 0.18f;
            dl.AddRectFilled(min, rectMax, ImGui.ColorConvertFloat4ToU32(tint), ImGui.GetStyle().FrameRounding);
            ImGui.SetCursorScreenPos(min + pad);
            ImGui.TextWrapped(text);
            // The wrap position must stay pushed while TextWrapped runs, so it is popped only
            // afterwards.
            ImGui.PopTextWrapPos();
            // Moves the cursor below the tinted rectangle plus normal item spacing, because the
            // wrapped text's own advance started at the padded position.
            ImGui.SetCursorScreenPos(min + new Vector2(0f, textSize.Y + pad.Y * 2 + ImGui.GetStyle().ItemSpacing.Y));
            // A cursor move alone does not count as layout, so an empty item is submitted to make
            // the window account for the new position.
            ImGui.Dummy(Vector2.Zero);
        }
    }

    #endregion

    #region Tooltip templates

    /// <summary>
    /// The repeated 3-line pattern — <c>IsItemHovered(AllowWhenDisabled)</c>, wrap scope,
    /// TextUnformatted — as one call. Also shows on disabled items.
    /// </summary>
    public static void Tooltip(string tip)
    {
        if (!ImGui.IsItemHovered(ImGuiHoveredFlags.AllowWhenDisabled))
            return;

        ImGui.BeginTooltip();
        using (Wrap())
            ImGui.TextUnformatted(tip);
        ImGui.EndTooltip();
    }

    /// <summary>
    /// A muted info mark on the same line as the previous item, showing <paramref name="tip"/>
    /// as a wrapped tooltip while hovered.
    /// </summary>
    public static void Help(string tip)
    {
        ImGui.SameLine();
        ImGui.TextDisabled(FontSet.Or("\uF05A", "(?)"));
        if (!ImGui.IsItemHovered())
            return;

        ImGui.BeginTooltip();
        using (Wrap())
            ImGui.TextUnformatted(tip);
        ImGui.EndTooltip();
    }

    #endregion

    #region Prepared widgets

    /// <summary>
    /// The disabled-button idiom wrapped once, so the enabled gate and the tooltip
    /// cannot drift out of sync. Returns <c>true</c> on a real, enabled click.
    /// </summary>
    public static bool Button(string label, bool enabled = true, string? tip = null)
    {
        bool clicked;
        // The disabled scope closes before the tooltip so the tooltip is not dimmed. Tooltip
        // allows disabled hover, so a disabled button can still explain itself.
        using (Disabled(!enabled))
            clicked = ImGui.Button(label);

        if (tip is not null)
            Tooltip(tip);

        // A disabled button never reports a click.
        return clicked && enabled;
    }

    /// <summary>Primary destructive action: a red button, optionally
    /// disabled and stretched to the window width for a footer bar.</summary>
    public static bool Danger(string label, bool enabled = true, bool wide = false, Vector2? size = null)
    {
        bool clicked;
        using (Disabled(!enabled))
        using (Color(ImGuiCol.Button, Red))
            clicked = ImGui.Button(label, wide ? new Vector2(-1, 0) : size ?? Vector2.Zero);
        
        return clicked && enabled;
    }

    /// <summary>A full-width primary button — the footer-action pattern that repeated
    /// <c>ImGui.Button("X", new Vector2(-1, 0))</c> across every panel.</summary>
    public static bool Wide(string label, bool enabled = true)
    {
        bool clicked;
        using (Disabled(!enabled))
            clicked = ImGui.Button(label, new Vector2(-1, 0));
        return clicked && enabled;
    }

    #endregion

    #region Control vocabularies

    /// <summary>
    /// A search box with a hint text, at a scaled width.
    /// </summary>
    public static bool Search(string id, ref string text, string hint = "Search", float width = 170f, uint max = 64)
    {
        Width(width);
        return ImGui.InputTextWithHint(id, hint, ref text, max);
    }

    /// <summary>
    /// The themed combo at a compact floor width, so a Filters popup stays narrow.
    /// </summary>
    public static bool Combo(string id, ref int index, IReadOnlyList<string> items, float width = 130f)
    {
        Width(width);
        // An out-of-range index shows an empty preview instead of throwing.
        string preview = index >= 0 && index < items.Count ? items[index] : "";
        return Ui.CompactCombo(id, preview, items, ref index);
    }

    /// <summary>
    /// A filter combo over a set of distinct values, where "no filter" reads as an
    /// explicit leading entry rather than a separate checkbox — it sits on the one row
    /// instead of paying a whole row for a checkbox beside it.
    /// </summary>
    /// <param name="value">
    /// The filter. <c>null</c> is <b>no filter at all</b>, shown as <paramref name="any"/>.
    /// An empty string is the entry labelled <paramref name="none"/>. The two stay distinct so that
    /// <c>""</c> keeps meaning <c>none</c> where it is stored instead of collapsing into "all".
    /// </param>
    /// <param name="any">
    /// Label of the leading entry that sets <c>null</c> — <c>"All"</c> by default.
    /// </param>
    /// <param name="none">Label of an explicit leading entry for <c>""</c>;
    /// <c>null</c> omits it.</param>
    /// <remarks>
    /// Returns true when the filter changed. The items are the existing values, so nothing the
    /// current data lacks can be chosen.
    /// </remarks>
    public static bool Filter(
        string id,
        ref string? value,
        IReadOnlyCollection<string> options,
        string any = "All",
        string? none = null,
        float width = 130f)
    {
        // An unknown value is no filter, and is written back as one.
        if (value is { Length: > 0 } && !options.Contains(value))
            value = null;

        // An empty value shows the none label, or the "All" label when there is no none entry.
        string preview = value is null ? any : value.Length > 0 ? value : none ?? any;

        var items = new List<string> { any };
        if (none is not null)
            items.Add(none);
        // Index of the first option: 1 without a none entry, 2 with one.
        int firstName = items.Count;
        items.AddRange(options);

        // The search starts at firstName, so an option whose text equals the "All" or "None" label
        // still maps to its own entry. An empty value with no none entry gets index firstName - 1
        // = 0, the "All" entry. For example, with none set and options {a, b}, items are [All,
        // None, a, b], firstName is 2 and "b" is index 3.
        int index = value is null ? 0 : value == "" ? firstName - 1 : items.IndexOf(value, firstName);

        Width(width);
        // This can return false even though an unknown value was just written back as null above.
        if (!Ui.CompactCombo(id, preview, items, ref index))
            return false;

        // Index 0 writes null, indices below firstName write "", and anything else writes the
        // option text itself.
        value = index == 0 ? null : index < firstName ? "" : items[index];
        return true;
    }

    /// <summary>
    /// A connected segmented control: exactly one label is lit, rendered as a row of toggle
    /// buttons with the active one in the pressed-button colour. The "exactly one lit" rule is what
    /// makes a grouped control readable — and one genuine state, not N independent bools.
    /// </summary>
    public static bool Segmented(string id, ref int value, params string[] labels)
    {
        bool changed = false;
        using (Id(id))
        {
            var style = ImGui.GetStyle();
            var accent = style.Colors[(int)ImGuiCol.ButtonActive];
            for (int i = 0; i < labels.Length; i++)
            {
                // Zero spacing makes the buttons touch, which gives the connected look.
                if (i > 0)
                    ImGui.SameLine(0f, 0f);
                // Captured before the click so the pop below matches the push even when value
                // changes this frame.
                bool lit = value == i;
                if (lit)
                {
                    ImGui.PushStyleColor(ImGuiCol.Button, accent);
                    // The hovered colour is pinned too, so the lit segment looks the same under
                    // the mouse.
                    ImGui.PushStyleColor(ImGuiCol.ButtonHovered, accent);
                }
                // Clicking the segment that is already lit is not reported as a change. Button IDs
                // come from the labels under the id scope, so labels must differ within one
                // control.
                if (ImGui.Button(labels[i]) && value != i)
                {
                    value = i;
                    changed = true;
                }
                if (lit)
                    ImGui.PopStyleColor(2);
            }
            return changed;
        }
    }

    /// <summary>
    /// True while the last-submitted widget has keyboard/controller focus; used to
    /// highlight focused custom widgets.
    /// </summary>
    public static bool NavFocused => ImGui.IsItemFocused() && ImGui.IsAnyItemFocused();

    public static bool Toggle(string id, ref bool value)
    {
        var s = Theme.Scale;
        // Track is 36x20 at 1x scale; the knob sits 3px inside it.
        float w = 36 * s, h = 20 * s;
        // The same id keys both the button and the animation state, so two toggles with one id
        // under one ID scope share state.
        uint stateId = ImGui.GetID(id);

        // Top-left of the track, read before InvisibleButton advances the cursor.
        var origin = ImGui.GetCursorScreenPos();

        bool clicked = ImGui.InvisibleButton(id, new Vector2(w, h), ImGuiButtonFlags.EnableNav);
        if (clicked)
            value = !value;
        // Keyboard or controller focus gets the same highlight as the mouse hover.
        bool hovered = ImGui.IsItemHovered() || NavFocused;

        float t = AnimationStore.Update(stateId, value ? 1f : 0f, 16f);

        var style = ImGui.GetStyle();
        var offCol = style.Colors[(int)(hovered ? ImGuiCol.FrameBgHovered : ImGuiCol.FrameBg)];
        var onCol = style.Colors[(int)ImGuiCol.CheckMark];
        // Blends 20% toward white while hovered.
        if (hovered)
            onCol = Vector4.Lerp(onCol, Vector4.One, 0.2f);

        var dl = ImGui.GetWindowDrawList();
        dl.AddRectFilled(origin, origin + new Vector2(w, h),
            ImGui.ColorConvertFloat4ToU32(Vector4.Lerp(offCol, onCol, t)), h * 0.5f);
        
        // At 1x the knob centre moves from x+10 to x+26 (w - h = 16) as t goes from 0 to 1. Its
        // radius is 10 - 3 = 7.
        var knobPos = new Vector2(origin.X + h * 0.5f + t * (w - h), origin.Y + h * 0.5f);
        dl.AddCircleFilled(knobPos, h * 0.5f - 3, ImGui.ColorConvertFloat4ToU32(new Vector4(1, 1, 1, 0.95f)));

        // value has already been flipped when this returns true.
        return clicked;
    }

    /// <summary>Toggle switch followed by its label on the same line, vertically centred —
    /// the settings-row idiom (switch … description).</summary>
    public static bool Toggle(string label, string id, ref bool value)
    {
        bool changed = Toggle(id, ref value);
        ImGui.SameLine();
        // Aligns the label's baseline with framed widgets on the row.
        ImGui.AlignTextToFramePadding();
        ImGui.TextUnformatted(label);
        return changed;
    }

    #endregion

    /// <summary>
    /// Paints a checkerboard into the area between <paramref name="min"/> and <paramref name="max"/>
    /// (screen space), clipped to that rectangle and the current clip rectangle. Used as the
    /// transparency backdrop for image previews.
    /// </summary>
    public static void Checker(ImDrawListPtr dl, Vector2 min, Vector2 max)
    {
        float size = 8 * Theme.Scale;
        var dark = ImGui.ColorConvertFloat4ToU32(new Vector4(0.3f, 0.3f, 0.3f, 1f));
        var light = ImGui.ColorConvertFloat4ToU32(new Vector4(0.4f, 0.4f, 0.4f, 1f));
        // Intersecting with the current clip lets squares overhanging max be cut off rather than
        // tested per square.
        dl.PushClipRect(min, max, true);
        // The dark base covers everything, so only the light squares are drawn, which halves the
        // rectangles.
        dl.AddRectFilled(min, max, dark);
        int row = 0;
        for (float y = min.Y; y < max.Y; y += size, row++)
        {
            // Odd rows start one square later; with size 8, row 1 begins at min.X + 8, which
            // produces the alternation.
            float xOff = (row & 1) * size;
            for (float x = min.X + xOff; x < max.X; x += size * 2)
                dl.AddRectFilled(new Vector2(x, y), new Vector2(x + size, y + size), light);
        }
        dl.PopClipRect();
    }

    /// <summary>
    /// Draws <paramref name="tex"/> fit inside a <paramref name="size"/> box with its aspect
    /// ratio kept, on a transparency checkerboard, with a hairline border — and a muted
    /// <paramref name="empty"/> caption when there is no image yet.
    /// </summary>
    public static void ImageBox(uint tex, int w, int h, Vector2 size, string? empty = null)
    {
        var origin = ImGui.GetCursorScreenPos();
        // Reserves the box in layout first; everything after is drawn at the saved origin.
        ImGui.Dummy(size);
        var dl = ImGui.GetWindowDrawList();
        Checker(dl, origin, origin + size);
        // A zero texture or non-positive size counts as no image, which also keeps the division
        // below away from zero.
        if (tex != 0 && w > 0 && h > 0)
        {
            // For a 200x100 box and a 400x400 image, fit is min(0.5, 0.25) = 0.25, giving 100x100
            // centred at offset (50, 0).
            float fit = MathF.Min(size.X / w, size.Y / h);
            var imageSize = new Vector2(w * fit, h * fit);
            var p = origin + (size - imageSize) * 0.5f;
            dl.AddImage(Tex((nint)tex), p, p + imageSize);
        }
        else if (empty is not null)
        {
            var textSize = ImGui.CalcTextSize(empty);
            dl.AddText(origin + (size - textSize) * 0.5f, ImGui.ColorConvertFloat4ToU32(Gray), empty);
        }
        // Drawn last so the border sits over the image.
        dl.AddRect(origin, origin + size, ImGui.GetColorU32(ImGuiCol.Border));
    }

    /// <summary>
    /// A square rounded initial-letter badge on a colour derived deterministically from
    /// <paramref name="seed"/>, usable as a placeholder where there is no real icon.
    /// </summary>
    public static void LetterIcon(string seed, string name, float size)
    {
        var origin = ImGui.GetCursorScreenPos();
        var dl = ImGui.GetWindowDrawList();
        // FNV-1a over the UTF-16 chars, relying on unchecked wrap-around. Unlike
        // string.GetHashCode, it gives the same colour for a seed in every process.
        uint hash = 2166136261u;
        foreach (char c in seed)
            hash = (hash ^ c) * 16777619u;
        // Hash modulo 360 maps to a hue in 0..359/360.
        float hue = (hash % 360) / 360f;
        float r = 0, g = 0, b = 0;
        ImGui.ColorConvertHSVtoRGB(hue, 0.42f, 0.42f, ref r, ref g, ref b);
        var max = origin + new Vector2(size, size);
        dl.AddRectFilled(origin, max, ImGui.ColorConvertFloat4ToU32(new Vector4(r, g, b, 1)), ImGui.GetStyle().FrameRounding);
        // An empty name shows "?".
        string letter = char.ToUpperInvariant(name.Length > 0 ? name[0] : '?').ToString();
        // The letter is half the badge height.
        float fontSize = size * 0.5f;
        var font = ImGui.GetFont();
        float ls = FontSet.LetterSpacing;
        var textSize = TextSize(font, fontSize, letter, ls);
        AddText(dl, font, fontSize, origin + (new Vector2(size, size) - textSize) * 0.5f,
            ImGui.ColorConvertFloat4ToU32(new Vector4(1, 1, 1, 0.9f)), letter, 0, ls);
        ImGui.Dummy(new Vector2(size, size));
    }
}
