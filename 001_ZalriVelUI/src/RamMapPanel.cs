using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace ZalriVel.UI;

/// <summary>
/// An overview of main RAM: one cell for each 4 KB block, brighter the more of it holds non-zero
/// bytes, with the loaded overlay's range outlined.
/// </summary>
public sealed class RamMapPanel : IPanel
{
    private const int BlockSize = 4096;
    private const int Blocks = PSMemory.RamSize / BlockSize;
    private const int Row = 32;
    private const uint KSeg0 = 0x8000_0000;

    private readonly float[] _fill = new float[Blocks];

    public string Name => "RAM Map";

    public string TitleKey => "panel.ram_map";

    /// <summary>While open, the host keeps RAM output and memory tracking on (see <see cref="ImGuiInterface.BeginFrame"/>).</summary>
    public bool IsOpen { get; set; }

    public void Draw()
    {
        ImGui.SetNextWindowSize(new Vector2(560, 420), ImGuiCond.FirstUseEver);
        bool open = IsOpen;
        if (!ImGui.Begin(this.Title(), ref open))
        {
            IsOpen = open;
            ImGui.End();
            return;
        }

        if (ZalriVel.Runtime.Runtime.Memory is not PSMemory memory)
        {
            ImGui.TextDisabled(Localization.T("debug.not_running"));
            IsOpen = open;
            ImGui.End();
            return;
        }

        int used = Measure(memory.Ram);
        IOverlay? overlay = Dispatcher.Loaded;
        ImGui.TextUnformatted(Localization.T("ram.used", used, Blocks, used * (BlockSize / 1024)));
        if (overlay is not null)
        {
            ImGui.SameLine();
            ImGui.TextColored(ImGuiUtils.Amber, Localization.T("ram.overlay", overlay.Name, overlay.Base, overlay.Size));
        }

        DrawGrid(overlay);

        IsOpen = open;
        ImGui.End();
    }

    /// <summary>Fills in each block's share of non-zero bytes and returns how many blocks hold any.</summary>
    private int Measure(byte[] ram)
    {
        int used = 0;
        for (int i = 0; i < Blocks; i++)
        {
            ReadOnlySpan<byte> block = ram.AsSpan(i * BlockSize, BlockSize);
            int nonZero = BlockSize - block.Count((byte)0);
            _fill[i] = (float)nonZero / BlockSize;
            if (nonZero > 0)
            {
                used++;
            }
        }
        return used;
    }

    private void DrawGrid(IOverlay? overlay)
    {
        float cell = MathF.Max(4f, MathF.Floor(ImGui.GetContentRegionAvail().X / Row));
        Vector2 origin = ImGui.GetCursorScreenPos();
        Vector2 size = new Vector2(Row, Blocks / Row) * cell;
        ImGui.InvisibleButton("##ram", size);
        bool hovered = ImGui.IsItemHovered();
        ImDrawListPtr dl = ImGui.GetWindowDrawList();

        // The overlay's range in RAM, whichever mirror its base address names.
        uint first = overlay is null ? 1 : (overlay.Base & 0x1F_FFFF) / BlockSize;
        uint last = overlay is null ? 0 : ((overlay.Base & 0x1F_FFFF) + Math.Max(overlay.Size, 1) - 1) / BlockSize;

        Vector4 accent = Theme.Accent;
        for (int i = 0; i < Blocks; i++)
        {
            Vector2 min = origin + new Vector2(i % Row, i / Row) * cell;
            Vector2 max = min + new Vector2(cell - 1, cell - 1);
            // An untouched block is a dim grey; any use starts at a third of the accent's strength.
            Vector4 color = _fill[i] == 0
                ? new Vector4(0.18f, 0.18f, 0.18f, 1f)
                : new Vector4(accent.X, accent.Y, accent.Z, 0.33f + 0.67f * _fill[i]);
            dl.AddRectFilled(min, max, ImGui.ColorConvertFloat4ToU32(color));
            if (i >= first && i <= last)
            {
                dl.AddRect(min, max, ImGui.ColorConvertFloat4ToU32(ImGuiUtils.Amber));
            }
        }

        if (hovered)
        {
            Vector2 at = (ImGui.GetMousePos() - origin) / cell;
            int block = Math.Clamp((int)at.Y, 0, Blocks / Row - 1) * Row + Math.Clamp((int)at.X, 0, Row - 1);
            uint start = KSeg0 + (uint)(block * BlockSize);
            ImGui.BeginTooltip();
            ImGui.TextUnformatted($"{start:X8} - {start + BlockSize - 1:X8}\n{_fill[block] * 100:0}%");
            ImGui.EndTooltip();
        }
    }
}
