/*
 * Creates the handle kept at state + 0x1698, which the other methods here pass on or read through.
 * It fills an 8-byte stack block with bytes 4, 1 and 8 followed by word +0x49C of the structure at
 * GP+0x7C0. It calls func_80055BA0 with that block and 4, stores the returned handle, then seeds
 * the handle's buffer and flags four entries in its table.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

/// <summary>
/// The aggregated actions for the game
/// </summary>
public static partial class MediEvil_game {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007DEDC(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.SP -= 0x28;
        c.V0 = 0x1F800000;
        c.V0 = a.ReadU32(c.V0 + 0xA4);
        c.V1 = a.ReadU32(c.GP + 0x7C0);
        c.A0 = unchecked(c.SP + 0x10);
        a.WriteU32(c.SP + 0x24, c.RA);
        a.WriteU32(c.SP + 0x20, c.S0);
        c.S0 = a.ReadU32(c.V0 + 0x90);
        c.V0 = 4;
        a.WriteU8(c.SP + 0x10, unchecked((byte)c.V0));
        c.V0 = 1;
        a.WriteU8(c.SP + 0x11, unchecked((byte)c.V0));
        c.V0 = 8;
        a.WriteU8(c.SP + 0x12, unchecked((byte)c.V0));
        c.V0 = a.ReadU32(c.V1 + 0x49C);
        c.A1 = 4;
        a.WriteU32(c.SP + 0x14, c.V0);
        c.RA = 0x8007DF24;
        func_80055BA0(c, m);
        c.A3 = c.V0;
        c.A1 = 0;
        // A2 = 0x800F0000 - 0x26D8 = 0x800ED928, the source address for the copy below.
        c.A2 = 0x800F0000;
        c.A2 = unchecked(c.A2 - 0x26D8);
        a.WriteU32(c.S0 + 0x1698, c.A3);
        // A1 is 1 after the first pass and the loop exits then, so one word is copied, from
        // 0x800ED928 to the start of the buffer at handle word +8. func_8007D784 lowers that
        // word's three leading bytes on each call.
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = a.ReadU32(c.A2);
            c.A2 = unchecked(c.A2 + 0x4);
            c.V1 = unchecked(c.A1 << 2);
            c.A0 = a.ReadU32(c.A3 + 0x8);
            c.A1 = unchecked(c.A1 + 0x1);
            c.V1 = unchecked(c.V1 + c.A0);
            if (c.A1 != 0) break;
            a.WriteU32(c.V1, c.V0);
        }
        a.WriteU32(c.V1, c.V0);
        c.A1 = 0;
        c.A0 = c.A1;
        // Sets bit 0 of the halfword at +0x1C in each of four 0x68-byte entries, starting at the
        // address in handle word +0x20.
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = a.ReadU32(c.A3 + 0x20);
            c.A1 = unchecked(c.A1 + 0x1);
            c.V0 = unchecked(c.A0 + c.V0);
            c.V1 = a.ReadU16(c.V0 + 0x1C);
            c.V1 = c.V1 | 0x1;
            a.WriteU16(c.V0 + 0x1C, unchecked((ushort)c.V1));
            c.V0 = unchecked((uint)(c.A1 < 0x4 ? 1 : 0));
            if (c.V0 == 0) break;
            c.A0 = unchecked(c.A0 + 0x68);
        }
        c.A0 = unchecked(c.A0 + 0x68);
        c.RA = a.ReadU32(c.SP + 0x24);
        c.S0 = a.ReadU32(c.SP + 0x20);
        c.SP += 0x28;
        return;
    }
}
