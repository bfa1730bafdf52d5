/*
 * Shows live statistics from the interpolation backend in an ImGui window: a toolbar, an 18-cell
 * summary table, six rolling ImPlot charts in a two-column table, and a row of per-reason
 * counters. Draw reads Interp.Backend once per frame and hands the same stats object to each
 * section. Pausing works by routing every ring buffer through View, which substitutes a frozen
 * copy kept in _frozen. The copies are dropped on Reset or when pause is turned off, so the next
 * pause captures fresh data.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using Hexa.NET.ImGui;
using Hexa.NET.ImPlot;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Interp;

namespace ZalriVel.UI;

public sealed class InterpDebugPanel : IPanel
{
    public string Name => "Interpolation";
    public string TitleKey => "panel.interp_debug";
    public bool IsOpen { get; set; }

    /// <summary>
    /// Unscaled plot height; DrawPlots multiplies it by Theme.Scale.
    /// </summary>
    const float PlotHeight = 110;

    const ImPlotFlags PlotFlags = ImPlotFlags.NoMouseText | ImPlotFlags.NoMenus | ImPlotFlags.NoBoxSelect;

    /// <summary>
    /// AutoFit keeps the x range matched to the number of samples each frame.
    /// </summary>
    const ImPlotAxisFlags TimeAxis = ImPlotAxisFlags.NoLabel | ImPlotAxisFlags.NoTickLabels | ImPlotAxisFlags.AutoFit;

    const ImPlotAxisFlags ValueAxis = ImPlotAxisFlags.NoLabel;

    bool _paused;

    /// <summary>
    /// Maps each live ring to its frozen copy. It is filled lazily by View, one entry per ring the
    /// first time that ring is plotted while paused.
    /// </summary>
    readonly Dictionary<InterpRing, InterpRing> _frozen = [];

    public void Draw()
    {
        ImGui.SetNextWindowSize(new Vector2(760, 640), ImGuiCond.FirstUseEver);
        var open = IsOpen;
        // ImGui requires End even when Begin returns false, for example when the window is
        // collapsed. IsOpen is written back on every path so the close button takes effect.
        if (!ImGui.Begin(this.Title(), ref open))
        {
            IsOpen = open;
            ImGui.End();
            return;
        }

        var backend = Interp.Backend;
        if (backend is null)
        {
            ImGui.TextDisabled("Interpolation backend not created");
            IsOpen = open;
            ImGui.End();
            return;
        }

        var stats = backend.Stats;
        DrawToolbar(backend, stats);
        DrawSummary(backend, stats);
        DrawPlots(backend, stats);

        IsOpen = open;
        ImGui.End();
    }

    void DrawToolbar(InterpBackend backend, InterpStats stats)
    {
        // Also discards frozen copies. If still paused, the next View call recaptures each ring
        // from its current contents.
        if (ImGui.SmallButton("Reset"))
        {
            stats.Reset();
            _frozen.Clear();
        }
        ImGui.SameLine();
        // Checkbox returns true only on a toggle. Clearing only on unpause means the next pause
        // starts from empty and copies current data.
        if (ImGui.Checkbox("Pause", ref _paused) && !_paused)
            _frozen.Clear();
        ImGui.SameLine();
        var marker = backend.Marker;
        if (ImGui.Checkbox("Weight marker", ref marker))
            backend.Marker = marker;
        if (ImGui.IsItemHovered())
            ImGui.SetTooltip("Draws a bar in the top-left of the game image whose length is " +
                "the weight of that display frame.\nRed while interpolating, green on a real " +
                "game frame.");
        ImGui.SameLine();
        // Shows "interpolating" when the last decision skipped nothing, otherwise the name of the
        // skip reason.
        var state = stats.LastSkip == InterpSkip.None ? "interpolating" : stats.LastSkip.ToString();
        ImGui.TextDisabled($"| {state}");
    }

    static void DrawSummary(InterpBackend backend, InterpStats stats)
    {
        const ImGuiTableFlags flags = ImGuiTableFlags.SizingStretchSame | ImGuiTableFlags.RowBg | ImGuiTableFlags.BordersInnerV;
        // A false return means the table is not drawn, and EndTable must then not be called.
        if (!ImGui.BeginTable("##interp-summary", 6, flags))
            return;

        // TableNextColumn wraps after six columns, so the 18 cells form three rows.
        Cell("Target", $"{Interp.EffectiveTarget}/{Interp.RefreshRate}hz");
        Cell("Game", $"{backend.SourceRate} fps");
        Cell("Delay", $"{backend.Delay:0.00} vb");
        // "-" when no pace is set, "vsync" when swaps block, else the pace in milliseconds.
        Cell("Pace", backend.PaceMs <= 0 ? "-" : Runtime.Runtime.SwapBlocks ? "vsync" : $"{backend.PaceMs:0.0}ms");
        Cell("VSync", Interp.VSync ? "on" : "off");
        Cell("Tris", stats.LastTris.ToString());
        Cell("Published", stats.Published.ToString());
        Cell("Empty", stats.PublishedEmpty.ToString());
        Cell("Swap cuts", stats.SwapPublished.ToString());
        Cell("Unseen", stats.Skipped.ToString());
        Cell("Holds", stats.Endpoints.ToString());
        Cell("Settle/RB", $"{stats.Settles}/{stats.Readbacks}");
        Cell("Live", $"{stats.LiveX},{stats.LiveY}");
        Cell("Drawn", $"{stats.ShownX},{stats.ShownY}");
        Cell("Remaps", stats.Remaps.ToString());
        Cell("Unmapped", stats.Unmapped.ToString());
        Cell("Interp/s", stats.InterpolatedRate.Last.ToString("0"));
        Cell("Shown/s", stats.PresentRate.Last.ToString("0"));

        ImGui.EndTable();
    }

    static void Cell(string label, string value)
    {
        ImGui.TableNextColumn();
        ImGui.TextDisabled(label);
        ImGui.SameLine();
        ImGui.TextUnformatted(value);
    }

    void DrawPlots(InterpBackend backend, InterpStats stats)
    {
        const ImGuiTableFlags flags = ImGuiTableFlags.SizingStretchSame;
        if (!ImGui.BeginTable("##interp-plots", 2, flags))
            return;

        // A width of -1 fills the current table column.
        var size = new Vector2(-1, PlotHeight * Theme.Scale);

        ImGui.TableNextColumn();
        if (Begin("Weight per display frame", size))
        {
            // Fixed limits leave a small margin so weights of exactly 0 and 1 are not drawn on the
            // plot edge. Always reapplies them each frame, overriding any panning.
            ImPlot.SetupAxisLimits(ImAxis.Y1, -0.05, 1.05, ImPlotCond.Always);
            Line("weight", View(stats.FrameWeight), "0.00");
            ImPlot.EndPlot();
        }

        ImGui.TableNextColumn();
        if (Begin("Display frame time (ms)", size))
        {
            ImPlot.SetupAxis(ImAxis.Y1, "", ImPlotAxisFlags.AutoFit | ImPlotAxisFlags.NoLabel);
            Line("frame", View(stats.FrameMs), "0.0");
            if (backend.PaceMs > 0)
            {
                var target = (float)backend.PaceMs;
                ImPlot.SetNextLineStyle(new Vector4(1f, 0.6f, 0.2f, 0.8f));
                // PlotInfLines takes a reference to the first value plus a count. Here the count
                // is 1, giving a single horizontal line at the pace target.
                ImPlot.PlotInfLines($"target {target:0.0}", ref target, 1, ImPlotInfLinesFlags.Horizontal);
            }
            ImPlot.EndPlot();
        }

        ImGui.TableNextColumn();
        if (Begin("Game cadence (vblanks)", size))
        {
            // Fixed 0 to 6.5 vblank range, so the stair steps keep the same scale between frames.
            ImPlot.SetupAxisLimits(ImAxis.Y1, 0, 6.5, ImPlotCond.Always);
            Stairs("interval", View(stats.PairVblanks));
            Line("delay", View(stats.PairDelay), "0.00");
            ImPlot.EndPlot();
        }

        ImGui.TableNextColumn();
        if (Begin("Rates (per second)", size))
        {
            ImPlot.SetupAxis(ImAxis.Y1, "", ImPlotAxisFlags.AutoFit | ImPlotAxisFlags.NoLabel);
            Line("game", View(stats.PublishedRate), "0");
            Line("interp", View(stats.InterpolatedRate), "0");
            Line("shown", View(stats.PresentRate), "0");
            ImPlot.EndPlot();
        }

        ImGui.TableNextColumn();
        if (Begin("Transform matching", size))
        {
            ImPlot.SetupAxis(ImAxis.Y1, "", ImPlotAxisFlags.AutoFit | ImPlotAxisFlags.NoLabel);
            Line("groups", View(stats.PairGroups), "0");
            Line("id", View(stats.PairIdMatched), "0");
            Line("heur", View(stats.PairHeuristic), "0");
            Line("rej", View(stats.PairRejected), "0");
            Line("cam", View(stats.PairCameraOnly), "0");
            Line("cuts", View(stats.PairCameraCuts), "0");
            ImPlot.EndPlot();
        }

        ImGui.TableNextColumn();
        if (Begin("Warp coverage (%)", size))
        {
            ImPlot.SetupAxisLimits(ImAxis.Y1, 0, 105, ImPlotCond.Always);
            Shaded("warped", View(stats.FrameWarped));
            ImPlot.EndPlot();
        }

        ImGui.EndTable();
        // Drawn after EndTable, so the counters span the full window width below the plots.
        DrawReasons(stats);
    }

    static bool Begin(string title, Vector2 size)
    {
        ImGui.TextDisabled(title);
        // The "##" prefix hides the plot's own title and keeps it as the ID, since the title is
        // already drawn as text above. Callers call EndPlot only when this returns true.
        if (!ImPlot.BeginPlot($"##{title}", size, PlotFlags))
            return false;
        ImPlot.SetupAxes("", "", TimeAxis, ValueAxis);
        ImPlot.SetupLegend(ImPlotLocation.NorthWest, ImPlotLegendFlags.NoButtons | ImPlotLegendFlags.Horizontal);
        return true;
    }

    static void DrawReasons(InterpStats stats)
    {
        ImGui.TextDisabled("Pair decisions");
        ImGui.SameLine();
        // SkipReasons is indexed by the enum's integer value, so it needs a slot for every
        // InterpSkip value.
        foreach (InterpSkip skip in Enum.GetValues<InterpSkip>())
        {
            ImGui.SameLine();
            ImGui.TextUnformatted($"{skip}: {stats.SkipReasons[(int)skip]}");
        }
        ImGui.TextDisabled("Tracked prims");
        ImGui.SameLine();
        ImGui.TextUnformatted(
            $"ids {stats.LastPrimIds}  paired {stats.LastPrimsPaired}  " +
            $"blended {stats.LastPrimsTracked} (3D {stats.LastPrimsSpatial})  " +
            $"respawned {stats.LastPrimsRejected}"
        );
    }

    /// <summary>
    /// Returns the live ring unless paused. While paused, it returns the same frozen copy on every
    /// frame, so the plots stop moving.
    /// </summary>
    InterpRing View(InterpRing ring)
    {
        if (!_paused)
            return ring;
        if (_frozen.TryGetValue(ring, out var copy))
            return copy;

        // The copy duplicates the backing array and the Head and Count positions. Later writes to
        // the live ring therefore do not reach it.
        copy = new InterpRing(ring.Data.Length);
        Array.Copy(ring.Data, copy.Data, ring.Data.Length);
        copy.Head = ring.Head;
        copy.Count = ring.Count;
        _frozen[ring] = copy;
        return copy;
    }

    static void Line(string label, InterpRing ring, string format)
    {
        // Empty rings are skipped, so no series is drawn and Last is not read.
        if (ring.Count == 0)
            return;
        // The text after "###" is the stable ID, so the visible label can carry the latest value,
        // as in "weight 0.37". Offset tells ImPlot where the ring's oldest sample sits, so wrapped
        // data is drawn in time order.
        ImPlot.PlotLine($"{label} {ring.Last.ToString(format)}###{label}",
            ref ring.Data[0], ring.Count, 1, 0, 0, ring.Offset);
    }

    static void Stairs(string label, InterpRing ring)
    {
        if (ring.Count == 0)
            return;
        ImPlot.PlotStairs($"{label} {ring.Last:0}###{label}",
            ref ring.Data[0], ring.Count, 1, 0, 0, ring.Offset);
    }

    static void Shaded(string label, InterpRing ring)
    {
        if (ring.Count == 0)
            return;
        var legend = $"{label} {ring.Last:0}%###{label}";
        // Fills down to y = 0, then draws the outline with the same legend text so both share one
        // legend entry.
        ImPlot.PlotShaded(legend, ref ring.Data[0], ring.Count, 0, 1, 0, 0, ring.Offset);
        ImPlot.PlotLine(legend, ref ring.Data[0], ring.Count, 1, 0, 0, ring.Offset);
    }
}
