// Stand-in for Hexa.NET.ImPlot: the plot calls the debug panel makes, drawn with ImGui's own draw list.
using System.Numerics;
using System.Runtime.InteropServices;
using Hexa.NET.ImGui;

namespace Hexa.NET.ImPlot;

[Flags]
public enum ImPlotFlags
{
    None = 0,
    NoMouseText = 1 << 2,
    NoMenus = 1 << 4,
    NoBoxSelect = 1 << 5,
}

[Flags]
public enum ImPlotAxisFlags
{
    None = 0,
    NoLabel = 1 << 0,
    NoTickLabels = 1 << 3,
    AutoFit = 1 << 11,
}

public enum ImAxis
{
    X1 = 0,
    Y1 = 3,
}

public enum ImPlotCond
{
    None = 0,
    Always = 1,
}

public enum ImPlotLocation
{
    NorthWest = 1 << 0 | 1 << 2,
}

[Flags]
public enum ImPlotLegendFlags
{
    None = 0,
    NoButtons = 1 << 0,
    Horizontal = 1 << 5,
}

[Flags]
public enum ImPlotInfLinesFlags
{
    None = 0,
    Horizontal = 1 << 10,
}

/// <summary>
/// One plot at a time: BeginPlot reserves the frame, the Setup and Plot calls collect axes and
/// series, and EndPlot fits the value axis and draws frame, series and legend.
/// </summary>
public static class ImPlot
{
    enum Kind { Line, Stairs, Shaded, InfLine }

    sealed record Series(string Label, string Id, Kind Kind, float[] Values, double XScale, double XStart, double YRef, Vector4? Color);

    static readonly uint[] Palette =
    {
        0xFFB47A1F, 0xFF0E7FFF, 0xFF2CA02C, 0xFF2827D6, 0xFFBD6794, 0xFF4B568C, 0xFFC277E3, 0xFF7F7F7F,
    };

    static Vector2 _min, _max;
    static bool _open;
    static ImPlotAxisFlags _yFlags;
    static double? _yMin, _yMax;
    static bool _legendHorizontal;
    static Vector4? _nextColor;
    static readonly List<Series> _series = new();

    /// <summary>
    /// The title is only an ID here and is never drawn, and the flags are ignored; the plot takes
    /// no mouse input, so there is no panning, zooming or box selection as in ImPlot.
    /// </summary>
    public static bool BeginPlot(string titleId, Vector2 size, ImPlotFlags flags)
    {
        var avail = ImGuiNET.ImGui.GetContentRegionAvail();
        // A size of 0 fills the available space here, where ImPlot falls back to its default plot
        // size; -1 also fills it, e.g. 300 available gives 300 - 1 + 1 = 300.
        if (size.X <= 0) size.X = MathF.Max(avail.X + size.X + (size.X < 0 ? 1 : 0), 1);
        if (size.Y <= 0) size.Y = MathF.Max(avail.Y + size.Y + (size.Y < 0 ? 1 : 0), 1);
        _min = ImGuiNET.ImGui.GetCursorScreenPos();
        _max = _min + size;
        ImGuiNET.ImGui.PushID(titleId);
        ImGuiNET.ImGui.Dummy(size);
        ImGuiNET.ImGui.PopID();
        _open = ImGuiNET.ImGui.IsItemVisible();
        _yFlags = ImPlotAxisFlags.None;
        _yMin = _yMax = null;
        _legendHorizontal = false;
        _nextColor = null;
        _series.Clear();
        return _open;
    }

    /// <summary>
    /// Axis labels and the x-axis flags are dropped; only the y flags are kept.
    /// </summary>
    public static void SetupAxes(string xLabel, string yLabel, ImPlotAxisFlags xFlags, ImPlotAxisFlags yFlags) => _yFlags = yFlags;

    public static void SetupAxis(ImAxis axis, string label, ImPlotAxisFlags flags)
    {
        if (axis == ImAxis.Y1) _yFlags = flags;
    }

    /// <summary>
    /// Only the first y axis takes limits, and the condition is ignored, so Once acts like Always
    /// on every frame; x limits are dropped and x always fits the data.
    /// </summary>
    public static void SetupAxisLimits(ImAxis axis, double min, double max, ImPlotCond cond)
    {
        if (axis != ImAxis.Y1) return;
        _yMin = min;
        _yMax = max;
        _yFlags &= ~ImPlotAxisFlags.AutoFit;
    }

    /// <summary>
    /// The location is ignored: the legend always sits north-west, and NoButtons changes nothing
    /// because the entries take no clicks.
    /// </summary>
    public static void SetupLegend(ImPlotLocation location, ImPlotLegendFlags flags)
        => _legendHorizontal = (flags & ImPlotLegendFlags.Horizontal) != 0;

    public static void SetNextLineStyle(Vector4 col) => _nextColor = col;

    public static void PlotLine<T>(string label, ref T values, int count, double xscale, double xstart, int flags, int offset)
        where T : unmanaged, INumberBase<T>
        => Add(label, Kind.Line, Read(ref values, count, offset), xscale, xstart, 0);

    public static void PlotStairs<T>(string label, ref T values, int count, double xscale, double xstart, int flags, int offset)
        where T : unmanaged, INumberBase<T>
        => Add(label, Kind.Stairs, Read(ref values, count, offset), xscale, xstart, 0);

    public static void PlotShaded<T>(string label, ref T values, int count, double yref, double xscale, double xstart, int flags, int offset)
        where T : unmanaged, INumberBase<T>
        => Add(label, Kind.Shaded, Read(ref values, count, offset), xscale, xstart, yref);

    /// <summary>
    /// The flags are ignored and EndPlot draws each value as a horizontal line, where ImPlot draws
    /// vertical lines unless Horizontal is set.
    /// </summary>
    public static void PlotInfLines<T>(string label, ref T values, int count, ImPlotInfLinesFlags flags)
        where T : unmanaged, INumberBase<T>
        => Add(label, Kind.InfLine, Read(ref values, count, 0), 1, 0, 0);

    static float[] Read<T>(ref T values, int count, int offset) where T : unmanaged, INumberBase<T>
    {
        var span = MemoryMarshal.CreateReadOnlySpan(ref values, count);
        var result = new float[count];
        // Reading starts at offset and wraps, as a ring buffer is stored.
        for (int i = 0; i < count; i++)
            result[i] = float.CreateSaturating(span[(offset + i) % count]);
        return result;
    }

    static void Add(string label, Kind kind, float[] values, double xscale, double xstart, double yref)
    {
        if (!_open) return;
        // "###" starts the ID; "##" hides the rest of the label.
        int idAt = label.IndexOf("###", StringComparison.Ordinal);
        string id = idAt >= 0 ? label[(idAt + 3)..] : label;
        string shown = idAt >= 0 ? label[..idAt] : label;
        int hideAt = shown.IndexOf("##", StringComparison.Ordinal);
        if (hideAt >= 0) shown = shown[..hideAt];
        _series.Add(new Series(shown, id, kind, values, xscale, xstart, yref, _nextColor));
        _nextColor = null;
    }

    /// <summary>
    /// No grid, ticks or axis labels are drawn; of the axes, only the two ends of the y range show,
    /// as text.
    /// </summary>
    public static void EndPlot()
    {
        if (!_open) return;
        _open = false;
        var draw = ImGuiNET.ImGui.GetWindowDrawList();
        var style = ImGuiNET.ImGui.GetStyle();
        draw.AddRectFilled(_min, _max, ImGuiNET.ImGui.GetColorU32(ImGuiNET.ImGuiCol.FrameBg));
        draw.AddRect(_min, _max, ImGuiNET.ImGui.GetColorU32(ImGuiNET.ImGuiCol.Border));

        // The x axis always fits the data; the y axis fits unless its limits were set.
        double xMin = double.MaxValue, xMax = double.MinValue, yMin = double.MaxValue, yMax = double.MinValue;
        foreach (var s in _series)
        {
            if (s.Kind != Kind.InfLine && s.Values.Length > 0)
            {
                xMin = Math.Min(xMin, s.XStart);
                xMax = Math.Max(xMax, s.XStart + s.XScale * (s.Values.Length - 1));
            }
            foreach (var v in s.Values) { yMin = Math.Min(yMin, v); yMax = Math.Max(yMax, v); }
            if (s.Kind == Kind.Shaded) { yMin = Math.Min(yMin, s.YRef); yMax = Math.Max(yMax, s.YRef); }
        }
        if (_yMin is double fixedMin && _yMax is double fixedMax && (_yFlags & ImPlotAxisFlags.AutoFit) == 0)
        {
            yMin = fixedMin;
            yMax = fixedMax;
        }
        if (xMin > xMax) { xMin = 0; xMax = 1; }
        if (yMin > yMax) { yMin = 0; yMax = 1; }
        if (xMax - xMin < 1e-9) xMax = xMin + 1;
        if (yMax - yMin < 1e-9) { yMin -= 0.5; yMax += 0.5; }

        var pad = style.FramePadding;
        var inMin = _min + pad;
        var inMax = _max - pad;
        Vector2 At(double x, double y) => new(
            (float)(inMin.X + (x - xMin) / (xMax - xMin) * (inMax.X - inMin.X)),
            (float)(inMax.Y - (y - yMin) / (yMax - yMin) * (inMax.Y - inMin.Y)));

        draw.PushClipRect(_min, _max, true);
        var ids = new List<string>();
        var legend = new List<(string Label, uint Color)>();
        foreach (var s in _series)
        {
            int index = ids.IndexOf(s.Id);
            if (index < 0) { index = ids.Count; ids.Add(s.Id); }
            uint color = s.Color is Vector4 c ? ImGuiNET.ImGui.ColorConvertFloat4ToU32(c) : Palette[index % Palette.Length];
            if (index == legend.Count) legend.Add((s.Label, color));
            var v = s.Values;
            switch (s.Kind)
            {
                case Kind.InfLine:
                    foreach (var y in v) draw.AddLine(new Vector2(_min.X, At(0, y).Y), new Vector2(_max.X, At(0, y).Y), color);
                    break;
                case Kind.Shaded:
                    uint fill = (color & 0x00FFFFFF) | 0x40000000;
                    for (int i = 1; i < v.Length; i++)
                    {
                        var a = At(s.XStart + s.XScale * (i - 1), v[i - 1]);
                        var b = At(s.XStart + s.XScale * i, v[i]);
                        float baseY = At(0, s.YRef).Y;
                        draw.AddQuadFilled(a, b, new Vector2(b.X, baseY), new Vector2(a.X, baseY), fill);
                    }
                    break;
                default:
                    for (int i = 1; i < v.Length; i++)
                    {
                        var a = At(s.XStart + s.XScale * (i - 1), v[i - 1]);
                        var b = At(s.XStart + s.XScale * i, v[i]);
                        if (s.Kind == Kind.Stairs)
                        {
                            draw.AddLine(a, new Vector2(b.X, a.Y), color);
                            draw.AddLine(new Vector2(b.X, a.Y), b, color);
                        }
                        else
                            draw.AddLine(a, b, color);
                    }
                    break;
            }
        }

        // The value axis' limits, unless its tick labels are off.
        if ((_yFlags & ImPlotAxisFlags.NoTickLabels) == 0)
        {
            uint text = ImGuiNET.ImGui.GetColorU32(ImGuiNET.ImGuiCol.TextDisabled);
            float h = ImGuiNET.ImGui.GetTextLineHeight();
            draw.AddText(new Vector2(_max.X - pad.X - ImGuiNET.ImGui.CalcTextSize($"{yMax:0.##}").X, inMin.Y), text, $"{yMax:0.##}");
            draw.AddText(new Vector2(_max.X - pad.X - ImGuiNET.ImGui.CalcTextSize($"{yMin:0.##}").X, inMax.Y - h), text, $"{yMin:0.##}");
        }

        // The legend in the north-west corner, its entries side by side or stacked.
        var at = inMin;
        float swatch = ImGuiNET.ImGui.GetTextLineHeight() * 0.6f;
        foreach (var (label, color) in legend)
        {
            if (label.Length == 0) continue;
            float lineH = ImGuiNET.ImGui.GetTextLineHeight();
            draw.AddRectFilled(at + new Vector2(0, (lineH - swatch) * 0.5f), at + new Vector2(swatch, (lineH + swatch) * 0.5f), color);
            draw.AddText(at + new Vector2(swatch + 4, 0), ImGuiNET.ImGui.GetColorU32(ImGuiNET.ImGuiCol.Text), label);
            float width = swatch + 4 + ImGuiNET.ImGui.CalcTextSize(label).X + style.ItemSpacing.X * 2;
            if (_legendHorizontal) at.X += width;
            else at.Y += lineH;
        }
        draw.PopClipRect();
        _series.Clear();
    }
}
