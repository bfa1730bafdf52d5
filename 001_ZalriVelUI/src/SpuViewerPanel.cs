/*
 * Shows the SPU's voice and global registers as they read back through the emulated memory, plus
 * the host's mixing gains when the sound unit exists. Draw reads the main volume pair and the
 * control word. DrawVoices then reads the shared key-on, key-off and ended words once and fills
 * one table row per voice from that voice's 16-byte register block.
 */
using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;

namespace ZalriVel.UI;

/// <summary>
/// The SPU's 24 voices as the game last wrote their registers (volume, pitch, sample addresses,
/// envelope), the key-on and end flags, and the gains the host mixes voices and XA audio at.
/// </summary>
public sealed class SpuViewerPanel : IPanel
{
    /// <summary>
    /// Voice v's registers start here plus v times VoiceBytes, so voice 3 starts at 0x1F801C30.
    /// </summary>
    private const uint Voices = 0x1F80_1C00;
    private const int VoiceCount = 24;
    private const int VoiceBytes = 16;
    private const uint MainVolume = 0x1F80_1D80;
    private const uint KeyOn = 0x1F80_1D88;
    private const uint KeyOff = 0x1F80_1D8C;
    private const uint VoiceEnded = 0x1F80_1D9C;
    private const uint Control = 0x1F80_1DAA;

    public string Name => "SPU Viewer";

    public string TitleKey => "panel.spu_viewer";

    public bool IsOpen { get; set; }

    public void Draw()
    {
        ImGui.SetNextWindowSize(new Vector2(720, 560), ImGuiCond.FirstUseEver);
        bool open = IsOpen;
        // End is still called when Begin returns false, as ImGui needs, and the close button's
        // result is written back.
        if (!ImGui.Begin(this.Title(), ref open))
        {
            IsOpen = open;
            ImGui.End();
            return;
        }

        if (ZalriVel.Runtime.Runtime.Spu is { } spu)
        {
            ImGui.TextUnformatted(Localization.T("spu.gains", spu.VoiceGain, spu.XaGain));
        }

        IMemory? memory = ZalriVel.Runtime.Runtime.Memory;
        if (memory is null)
        {
            ImGui.TextDisabled(Localization.T("debug.not_running"));
        }
        else
        {
            ImGui.TextUnformatted(Localization.T("spu.main", memory.ReadU16(MainVolume), memory.ReadU16(MainVolume + 2), memory.ReadU16(Control)));
            DrawVoices(memory);
        }

        IsOpen = open;
        ImGui.End();
    }

    private static void DrawVoices(IMemory memory)
    {
        // Each word holds one bit per voice, bit v for voice v, read once a frame rather than once
        // per row.
        uint keyOn = memory.ReadU32(KeyOn);
        uint keyOff = memory.ReadU32(KeyOff);
        uint ended = memory.ReadU32(VoiceEnded);

        const ImGuiTableFlags flags = ImGuiTableFlags.RowBg | ImGuiTableFlags.Borders | ImGuiTableFlags.SizingFixedFit | ImGuiTableFlags.ScrollY;
        if (!ImGui.BeginTable("##voices", 10, flags))
        {
            return;
        }

        // Freezing the first row keeps the headers in view while the 24 rows scroll.
        ImGui.TableSetupScrollFreeze(0, 1);
        foreach (string column in new[] { "#", "spu.vol_left", "spu.vol_right", "spu.pitch", "spu.start", "spu.repeat", "spu.adsr", "spu.envelope", "spu.key", "spu.end" })
        {
            ImGui.TableSetupColumn(column == "#" ? column : Localization.T(column));
        }
        ImGui.TableHeadersRow();

        for (int v = 0; v < VoiceCount; v++)
        {
            uint r = Voices + (uint)(v * VoiceBytes);
            uint bit = 1u << v;
            ImGui.TableNextRow();
            Cell($"{v}");
            Cell($"{memory.ReadU16(r):X4}");
            Cell($"{memory.ReadU16(r + 2):X4}");
            Cell($"{memory.ReadU16(r + 4):X4}");
            // Sample addresses are kept in 8-byte units.
            Cell($"{memory.ReadU16(r + 6) * 8:X5}");
            // The repeat address is also in 8-byte units; X5 fits the largest value, 0xFFFF times
            // 8 = 0x7FFF8.
            Cell($"{memory.ReadU16(r + 14) * 8:X5}");
            // Both ADSR words print as one 32-bit value with offset 10 as the high half, so 0x1234
            // at offset 8 and 0xABCD at offset 10 show as ABCD1234.
            Cell($"{memory.ReadU16(r + 10):X4}{memory.ReadU16(r + 8):X4}");
            Cell($"{memory.ReadU16(r + 12):X4}");
            // Key-on wins when both bits are set; a voice with neither bit set gets an empty cell.
            Cell((keyOn & bit) != 0 ? "on" : (keyOff & bit) != 0 ? "off" : "");
            Cell((ended & bit) != 0 ? "x" : "");
        }
        ImGui.EndTable();
    }

    private static void Cell(string text)
    {
        ImGui.TableNextColumn();
        ImGui.TextUnformatted(text);
    }
}
