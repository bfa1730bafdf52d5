/*
 * Shows a snapshot of the running game's CPU registers in a table with four name-and-value pairs
 * per row. Each frame it reads the current context and formats every register through its
 * accessor. When no context exists, it shows a not-running note instead.
 */
using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.Runtime.Context;

namespace ZalriVel.UI;

/// <summary>The game's CPU registers as they stand, in hexadecimal.</summary>
public sealed class CpuStatePanel : IPanel
{
    /// <summary>
    /// Pairs per row; the table has twice this many columns. The 37 registers fill 9 full rows plus
    /// one more row holding only epc.
    /// </summary>
    private const int Columns = 4;

    // In the order of the MIPS register numbers, then the multiply results and the status registers.
    private static readonly (string Name, Func<CpuContext, uint> Read)[] Registers =
    [
        ("zero", c => c.Zero), ("at", c => c.At), ("v0", c => c.V0), ("v1", c => c.V1),
        ("a0", c => c.A0), ("a1", c => c.A1), ("a2", c => c.A2), ("a3", c => c.A3),
        ("t0", c => c.T0), ("t1", c => c.T1), ("t2", c => c.T2), ("t3", c => c.T3),
        ("t4", c => c.T4), ("t5", c => c.T5), ("t6", c => c.T6), ("t7", c => c.T7),
        ("s0", c => c.S0), ("s1", c => c.S1), ("s2", c => c.S2), ("s3", c => c.S3),
        ("s4", c => c.S4), ("s5", c => c.S5), ("s6", c => c.S6), ("s7", c => c.S7),
        ("t8", c => c.T8), ("t9", c => c.T9), ("k0", c => c.K0), ("k1", c => c.K1),
        ("gp", c => c.GP), ("sp", c => c.SP), ("fp", c => c.FP), ("ra", c => c.RA),
        ("hi", c => c.HI), ("lo", c => c.LO), ("sr", c => c.SR), ("cause", c => c.Cause),
        ("epc", c => c.EPC),
    ];

    public string Name => "CPU State";

    public string TitleKey => "panel.cpu_state";

    public bool IsOpen { get; set; }

    public void Draw()
    {
        ImGui.SetNextWindowSize(new Vector2(560, 300), ImGuiCond.FirstUseEver);
        bool open = IsOpen;
        // Begin returns false when the window is collapsed or hidden, but End must still be
        // called, and the close-button state is still stored.
        if (!ImGui.Begin(this.Title(), ref open))
        {
            IsOpen = open;
            ImGui.End();
            return;
        }

        CpuContext? context = ZalriVel.Runtime.Runtime.Context;
        if (context is null)
        {
            ImGui.TextDisabled(Localization.T("debug.not_running"));
        }
        else if (ImGui.BeginTable("##registers", Columns * 2, ImGuiTableFlags.RowBg | ImGuiTableFlags.SizingFixedFit))
        {
            for (int i = 0; i < Registers.Length; i++)
            {
                // A new row starts at indexes 0, 4, 8 and so on up to 36.
                if (i % Columns == 0)
                {
                    ImGui.TableNextRow();
                }
                ImGui.TableNextColumn();
                ImGui.TextDisabled(Registers[i].Name);
                ImGui.TableNextColumn();
                // X8 pads the value to eight hex digits, so 0x80 is shown as 00000080.
                ImGui.TextUnformatted($"{Registers[i].Read(context):X8}");
            }
            ImGui.EndTable();
        }

        // Writing the flag back lets the window's close button hide the panel.
        IsOpen = open;
        ImGui.End();
    }
}
