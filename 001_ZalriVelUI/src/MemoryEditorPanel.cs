/*
 * Shows main RAM through the runtime's memory, sixteen bytes a row as hex and printable text, and
 * lets one byte at a time be changed. Each frame Draw runs the toolbar and then the rows, and both
 * share the selected offset, the value text and a pending scroll row. Picking a byte in the rows
 * or entering an address in the toolbar goes through Select, which records the offset and loads
 * the byte's current value. Enter in the value field writes that value back at the KSeg0 address.
 */
using System.Globalization;
using System.Numerics;
using System.Text;
using Hexa.NET.ImGui;
using ZalriVel.Runtime.Memory;

namespace ZalriVel.UI;

/// <summary>Main RAM as hex and text, sixteen bytes a row; a byte picked in it can be given a new value.</summary>
public sealed class MemoryEditorPanel : IPanel
{
    private const int RowBytes = 16;
    private const int Rows = PSMemory.RamSize / RowBytes;
    /// <summary>
    /// Added to every RAM offset for reads, writes and the addresses shown, so offset 0x20 is read
    /// at 0x80000020.
    /// </summary>
    private const uint KSeg0 = 0x8000_0000;

    private string _goto = "";
    private string _value = "";
    private uint? _selected;
    /// <summary>
    /// A row that the next DrawRows scrolls to once and then clears.
    /// </summary>
    private int? _scrollTo;

    public string Name => "Memory Editor";

    public string TitleKey => "panel.memory_editor";

    /// <summary>While open, the host keeps memory tracking on (see <see cref="ImGuiInterface.BeginFrame"/>).</summary>
    public bool IsOpen { get; set; }

    public void Draw()
    {
        ImGui.SetNextWindowSize(new Vector2(640, 520), ImGuiCond.FirstUseEver);
        bool open = IsOpen;
        if (!ImGui.Begin(this.Title(), ref open))
        {
            // IsOpen is copied back on both paths so a close from the title bar is kept, and End
            // is called even when Begin returns false, as ImGui requires.
            IsOpen = open;
            ImGui.End();
            return;
        }

        IMemory? memory = ZalriVel.Runtime.Runtime.Memory;
        if (memory is null)
        {
            ImGui.TextDisabled(Localization.T("debug.not_running"));
        }
        else
        {
            DrawToolbar(memory);
            DrawRows(memory);
        }

        IsOpen = open;
        ImGui.End();
    }

    private void DrawToolbar(IMemory memory)
    {
        // Any mirror of RAM is accepted: 0x00010000, 0x80010000 and 0xA0010000 are the same byte.
        ImGui.SetNextItemWidth(110 * Theme.Scale);
        if (ImGui.InputTextWithHint("##goto", Localization.T("memory.goto"), ref _goto, 16, ImGuiInputTextFlags.EnterReturnsTrue | ImGuiInputTextFlags.CharsHexadecimal)
            && uint.TryParse(_goto, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint address))
        {
            Select(address & (PSMemory.RamSize - 1), memory);
            // Select has just set _selected, so this is never null here; offset 0x35 gives row 3.
            _scrollTo = (int)(_selected!.Value / RowBytes);
        }

        if (_selected is not { } selected)
        {
            ImGui.SameLine();
            ImGui.TextDisabled(Localization.T("memory.pick"));
            return;
        }

        ImGui.SameLine();
        ImGui.TextUnformatted($"{KSeg0 + selected:X8} =");
        ImGui.SameLine();
        ImGui.SetNextItemWidth(50 * Theme.Scale);
        // The new value is written on Enter, as a byte through the game's own memory.
        if (ImGui.InputText("##value", ref _value, 3, ImGuiInputTextFlags.EnterReturnsTrue | ImGuiInputTextFlags.CharsHexadecimal)
            && byte.TryParse(_value, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out byte value))
        {
            memory.WriteU8(KSeg0 + selected, value);
        }
    }

    private void Select(uint offset, IMemory memory)
    {
        _selected = offset;
        // The value field starts as the byte's current value in two hex digits, so Enter without
        // an edit writes the same value back.
        _value = $"{memory.ReadU8(KSeg0 + offset):X2}";
    }

    private void DrawRows(IMemory memory)
    {
        ImGui.BeginChild("##rows", Vector2.Zero, ImGuiChildFlags.Borders);
        float lineHeight = ImGui.GetTextLineHeightWithSpacing();
        if (_scrollTo is { } row)
        {
            // Cleared after one use so the user can scroll away again.
            ImGui.SetScrollY(row * lineHeight);
            _scrollTo = null;
        }

        float byteWidth = ImGui.CalcTextSize("00").X;
        var text = new StringBuilder(RowBytes);
        var clipper = ImGui.ImGuiListClipper();
        // Only the rows in view are laid out and read, so a frame reads a screenful of bytes
        // rather than every row.
        clipper.Begin(Rows, lineHeight);
        while (clipper.Step())
        {
            for (int r = clipper.DisplayStart; r < clipper.DisplayEnd; r++)
            {
                uint start = (uint)(r * RowBytes);
                ImGui.TextDisabled($"{KSeg0 + start:X8}");
                text.Clear();
                for (uint i = 0; i < RowBytes; i++)
                {
                    uint offset = start + i;
                    byte b = memory.ReadU8(KSeg0 + offset);
                    ImGui.SameLine();
                    // Every cell's label is just a hex byte, so the offset after ## gives each
                    // cell its own ImGui id.
                    if (ImGui.Selectable($"{b:X2}##{offset}", _selected == offset, ImGuiSelectableFlags.None, new Vector2(byteWidth, 0)))
                    {
                        Select(offset, memory);
                    }
                    // Printable ASCII from 0x20 to 0x7E shows as itself, while 0x0A or 0xFF shows
                    // as a dot.
                    text.Append(b is >= 0x20 and < 0x7F ? (char)b : '.');
                }
                ImGui.SameLine();
                ImGui.TextDisabled(text.ToString());
            }
        }
        ImGui.EndChild();
    }
}
