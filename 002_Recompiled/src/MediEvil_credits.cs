using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

/// <summary>
/// The class has no fields. All shared data is in emulated memory: mainly the state block reached
/// through the word at 0x800122A0, plus fixed words near 0x800EE000 and at 0x1F800000, 0x1F800004
/// and 0x1F800010.
/// </summary>
public static class MediEvil_credits {

    /// <summary>
    /// Reads five bytes into At and then hands control to whatever the dispatcher has registered
    /// for 0x80010DD8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010DC0(CpuContext c, IMemory m) {
        // An explicit cast: an IMemory that is not a PSMemory makes this line throw
        // InvalidCastException before any register is touched.
        PSMemory memory = (PSMemory)m;

        // Each byte is sign-extended before widening, so a byte of 0x80 or more gives 0xFFFFFF80
        // or higher in At.
        c.At = (uint)(sbyte)memory.ReadU8(0x1F28);
        c.At = (uint)(sbyte)memory.ReadU8(0x1F04);
        c.At = (uint)(sbyte)memory.ReadU8(0x1F10);
        c.At = (uint)(sbyte)memory.ReadU8(0x1F1C);
        c.At = (uint)(sbyte)memory.ReadU8(0x1F34);
        Dispatcher.Call(c, m, 0x80010DD8);
    }

    /// <summary>
    /// Prepares everything func_80011298_credits relies on: the state block and its three buffers,
    /// four 28-byte draw records, the next-free record address at 0x1F800010 and the script
    /// pointers through func_800116A8. It leaves the level at 0 with flag 0x10 set, so the level
    /// starts rising on the first frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010DD8_credits(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;

        // Opens a 72-byte frame and saves RA and S0–S7 at SP+32..64. func_80011260_credits
        // restores from the same slots, so the layout must stay in step with it.
        c.SP -= 72;
        c.V0 = 0x800F0000;
        c.V1 = memory.ReadU32(c.V0 - 0x119C);
        c.V0 = 8;
        memory.WriteU32(c.SP + 64, c.RA);
        memory.WriteU32(c.SP + 60, c.S7);
        memory.WriteU32(c.SP + 56, c.S6);
        memory.WriteU32(c.SP + 52, c.S5);
        memory.WriteU32(c.SP + 48, c.S4);
        memory.WriteU32(c.SP + 44, c.S3);
        memory.WriteU32(c.SP + 40, c.S2);
        memory.WriteU32(c.SP + 36, c.S1);
        // The value pair in S1/S2 depends on the word at 0x800EEE64: 0x56/0x57 when it equals 8,
        // otherwise 0x7B/0x7C. func_80011590_credits makes the same choice. S0 is saved in both
        // branches before the pair overwrites anything.
        if (c.V1 != c.V0) {
            memory.WriteU32(c.SP + 32, c.S0);
            c.S1 = 0x7B;
            c.S2 = 0x7C;
        } else {
            memory.WriteU32(c.SP + 32, c.S0);
            c.S1 = 0x56;
            c.S2 = 0x57;
        }

        c.V0 = 0x800F0000;
        c.V0 = memory.ReadU32(c.V0 - 0x10F8);
        // A nonzero word at 0x800EEF08 takes this shorter path, with no VSync or SetDispMask call
        // and one clear per area. func_80011590_credits is one writer of 1 to that word.
        if (c.V0 != 0) {
            c.S0 = c.S2;
            c.A0 = 0;
            c.RA = 0x80010F38;
            MediEvil_game.func_8009B5B4(c, m);

            // S0 carries the S1 value into the three calls and then the S2 value into the next
            // two, so each call gets its argument in A0 from S0.
            c.S0 = c.S1;
            c.A0 = c.S0;
            c.RA = 0x80010F44;
            MediEvil_game.func_800A804C(c, m);

            c.A0 = c.S0;
            c.RA = 0x80010F4C;
            MediEvil_game.func_800A83E0(c, m);

            c.A0 = c.S0;
            c.RA = 0x80010F54;
            MediEvil_game.func_800A8564(c, m);

            c.S0 = c.S2;
            c.A0 = c.S0;
            c.RA = 0x80010F60;
            MediEvil_game.func_800A804C(c, m);

            c.A0 = c.S0;
            c.RA = 0x80010F68;
            MediEvil_game.func_800A83E0(c, m);

            // S1 and S0 are reused for 640 and 500 once the pair values are no longer needed. The
            // second rectangle reads S0 again, this time as its y.
            c.S1 = 0x280;
            c.RA = 0x80010F70;
            MediEvil_game.func_8009BBFC(c, m);

            // ClearImage takes a rectangle of four halfwords (x, y, width, height) in A0 and an
            // RGB colour in A1–A3, all 0 here. SP+16..31 lies below the saved registers at SP+32,
            // so building rectangles there never overwrites them. This one is (0, 0, 640, 500).
            c.A0 = c.SP + 16;
            c.A1 = 0;
            c.A2 = c.A1;
            c.A3 = c.A1;
            c.S0 = 0x1F4;
            memory.WriteU16(c.SP + 16, (ushort)(0));
            memory.WriteU16(c.SP + 18, (ushort)(0));
            memory.WriteU16(c.SP + 20, (ushort)(c.S1));
            memory.WriteU16(c.SP + 22, (ushort)(c.S0));
            c.RA = 0x80010F98;
            MediEvil_game.ClearImage_game(c, m);

            // DrawSync(0) blocks until queued drawing is done, so the clear has finished before
            // the stack rectangle is rewritten for the next one.
            c.A0 = 0;
            c.RA = 0x80010FA0;
            MediEvil_game.DrawSync_game(c, m);

            // The second rectangle (0, 500, 640, 12) starts where the first ends, so together they
            // cover rows 0 through 511 across 640 columns.
            c.A0 = c.SP + 16;
            c.A1 = 0;
            c.A2 = c.A1;
            c.A3 = c.A1;
            c.V0 = 0xC;
            memory.WriteU16(c.SP + 16, (ushort)(0));
            memory.WriteU16(c.SP + 18, (ushort)(c.S0));
            memory.WriteU16(c.SP + 20, (ushort)(c.S1));
            memory.WriteU16(c.SP + 22, (ushort)(c.V0));
            c.RA = 0x80010FC8;
            MediEvil_game.ClearImage_game(c, m);

            c.A0 = 0;
            c.RA = 0x80010FD0;
            MediEvil_game.DrawSync_game(c, m);

            c.A0 = 9;
            c.RA = 0x80010FD8;
            MediEvil_game.func_8009B84C(c, m);
        } else {
            // Zero path: the S2 value goes through func_800A804C and func_800A83E0 now. The S1
            // value goes through func_800A804C now, but through func_800A83E0 and func_800A8564
            // only after the screen has been cleared.
            c.S0 = c.S2;
            c.A0 = c.S0;
            c.RA = 0x80010E40;
            MediEvil_game.func_800A804C(c, m);

            c.A0 = c.S0;
            c.RA = 0x80010E48;
            MediEvil_game.func_800A83E0(c, m);

            c.A0 = c.S1;
            c.RA = 0x80010E50;
            MediEvil_game.func_800A804C(c, m);

            c.A0 = 0;
            c.RA = 0x80010E58;
            // VSync(0) waits for the next vertical blank, and SetDispMask(0) turns the display
            // off, so the clears below run while nothing is shown.
            MediEvil_game.VSync_game(c, m);

            c.A0 = 0;
            c.RA = 0x80010E60;
            MediEvil_game.SetDispMask_game(c, m);

            // Both rectangles are built at once, (0, 0, 640, 500) at SP+16 and (0, 500, 640, 12)
            // at SP+24, because each is cleared twice with a VSync between the two rounds.
            c.A0 = 0;
            c.V1 = 0x280;
            c.V0 = 0x1F4;
            memory.WriteU16(c.SP + 22, (ushort)c.V0);
            memory.WriteU16(c.SP + 26, (ushort)c.V0);
            c.V0 = 0xC;
            memory.WriteU16(c.SP + 16, (ushort)(0));
            memory.WriteU16(c.SP + 18, (ushort)(0));
            memory.WriteU16(c.SP + 20, (ushort)(c.V1));
            memory.WriteU16(c.SP + 24, (ushort)(0));
            memory.WriteU16(c.SP + 28, (ushort)(c.V1));
            memory.WriteU16(c.SP + 30, (ushort)(c.V0));
            c.RA = 0x80010E94;
            MediEvil_game.VSync_game(c, m);

            c.A0 = c.SP + 16;
            c.A1 = 0;
            c.A2 = c.A1;
            c.A3 = c.A1;
            c.RA = 0x80010EA8;
            MediEvil_game.ClearImage_game(c, m);

            c.A0 = 0;
            c.RA = 0x80010EB0;
            MediEvil_game.DrawSync_game(c, m);

            // S0 keeps SP+24 so the second rectangle can be passed again after the next VSync
            // without rebuilding it.
            c.S0 = c.SP + 24;
            c.A0 = c.S0;
            c.A1 = 0;
            c.A2 = c.A1;
            c.A3 = c.A1;
            c.RA = 0x80010EC8;
            MediEvil_game.ClearImage_game(c, m);

            c.A0 = 0;
            c.RA = 0x80010ED0;
            MediEvil_game.DrawSync_game(c, m);

            c.A0 = 0;
            c.RA = 0x80010ED8;
            MediEvil_game.VSync_game(c, m);

            c.A0 = c.SP + 16;
            c.A1 = 0;
            c.A2 = c.A1;
            c.A3 = c.A1;
            c.RA = 0x80010EEC;
            MediEvil_game.ClearImage_game(c, m);

            c.A0 = 0;
            c.RA = 0x80010EF4;
            MediEvil_game.DrawSync_game(c, m);

            c.A0 = c.S0;
            c.A1 = 0;
            c.A2 = c.A1;
            c.A3 = c.A1;
            c.RA = 0x80010F08;
            MediEvil_game.ClearImage_game(c, m);

            c.A0 = 0;
            c.RA = 0x80010F10;
            MediEvil_game.DrawSync_game(c, m);

            c.A0 = 9;
            c.RA = 0x80010F18;
            MediEvil_game.func_8009B84C(c, m);

            c.A0 = c.S1;
            c.RA = 0x80010F20;
            MediEvil_game.func_800A83E0(c, m);

            c.A0 = c.S1;
            c.RA = 0x80010F28;
            MediEvil_game.func_800A8564(c, m);
        }

        c.A0 = 0;
        c.RA = 0x80010FE0;
        MediEvil_game.func_80065C14(c, m);

        c.A0 = 0x6400;
        c.A1 = 0x2800;
        c.RA = 0x80010FEC;
        MediEvil_game.func_800A47C0(c, m);

        // Stores at 0x1F800010 the entry of the word table at 0x800EDDF4 indexed by the word at
        // 0x1F800004. For example, index 1 reads 0x800EDDF8. func_800116F4_credits and
        // func_800117F4_credits write draw records from that address and advance it.
        c.A0 = 0x2FC;
        c.A1 = 0;
        c.S6 = c.A1;
        c.V0 = 0x80010000;
        c.S7 = c.V0;
        c.S5 = 0xE1000000;
        c.V1 = 0x800F0000;
        c.V0 = 0x1F800000;
        c.V0 = memory.ReadU32(c.V0 + 4);
        c.V1 = c.V1 - 0x220C;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.V1 = memory.ReadU32(c.V0);
        c.V0 = 0x1F800000;
        memory.WriteU32(c.V0 + 16, c.V1);
        c.RA = 0x8001102C;
        MediEvil_game.func_800A403C(c, m);

        // The first result is saved at 0x800122A0 before the next call. Later results are stored
        // through that pointer, re-read from memory each time; 0x2FC covers the highest field
        // used, the halfword at +0x2F8.
        c.A0 = 0x10000 | 0x1000;
        c.A1 = 0;
        memory.WriteU32(c.S7 + 0x22A0, c.V0);
        c.RA = 0x80011040;
        MediEvil_game.func_800A403C(c, m);

        // The next three results go to state+0, +4 and +8; func_80011590_credits passes the same
        // three words to func_800A42B4. The buffer at +8 feeds the 14 strip uploads, and 0x15000
        // equals 14 × 0x1800, the bytes those uploads read.
        c.A0 = 0x10000 | 0x5000;
        c.V1 = memory.ReadU32(c.S7 + 0x22A0);
        c.A1 = 0;
        memory.WriteU32(c.V1, c.V0);
        c.RA = 0x80011058;
        MediEvil_game.func_800A403C(c, m);

        c.A0 = 0x10000 | 0x5000;
        c.V1 = memory.ReadU32(c.S7 + 0x22A0);
        c.A1 = 0;
        memory.WriteU32(c.V1 + 4, c.V0);
        c.RA = 0x80011070;
        MediEvil_game.func_800A403C(c, m);

        // S5 = 0xE1000200 is the base for each record's word at +4, and S3 = 0xC is the first
        // record's offset inside the state block.
        c.V1 = memory.ReadU32(c.S7 + 0x22A0);
        c.S5 = c.S5 | 0x200;
        c.A0 = memory.ReadU32(c.V1);
        c.S3 = 0xC;
        memory.WriteU32(c.V1 + 8, c.V0);
        c.RA = 0x80011088;
        MediEvil_game.func_800B1128(c, m);

        // Fills four 28-byte records at state+0xC, +0x28, +0x44 and +0x60, which end at +0x7C
        // where the flags word starts. The outer pass adds 0x38 through S3 and the inner pass adds
        // 0x1C through S2. Later, func_800116F4_credits finds a record at state+0xC + 0x38 × (word
        // at 0x1F800004) + 0x1C × (halfword at +0x8C).
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.S1 = 0;
            c.S4 = c.S3;
            c.S2 = c.S1;
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.S0 = memory.ReadU32(c.S7 + 0x22A0);
                c.V0 = 1;
                c.S0 = c.S0 + c.S4;
                c.S0 = c.S0 + c.S2;
                c.A0 = c.S0;
                c.A1 = c.S0 + 8;
                // Header bytes are written before func_800A4CBC(S0, S0+8). Byte +15 starts at 0x64
                // and gets bit 2 ORed in after that call returns.
                memory.WriteU8(c.S0 + 3, (byte)(c.V0));
                c.V0 = 4;
                memory.WriteU8(c.S0 + 11, (byte)(c.V0));
                c.V0 = 0x64;
                memory.WriteU32(c.S0 + 4, c.S5);
                memory.WriteU8(c.S0 + 15, (byte)(c.V0));
                c.RA = 0x800110C8;
                MediEvil_game.func_800A4CBC(c, m);

                // Builds the word at +4 from the inner index before S1 is incremented. Index 0
                // gives 0x12A | S5 = 0xE100032A. Index 1 sets bit 0x100, which shifts down to
                // 0x10, giving 0xE100033A. With only two inner passes, bit 0x200 stays clear.
                c.V1 = c.S1 << 8;
                c.S1 = c.S1 + 1;
                c.V0 = c.V1 & 0x100;
                c.V0 = (uint)((int)c.V0 >> 4);
                c.V1 = c.V1 & 0x200;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 | 0x12A;
                c.V0 = c.V0 | c.V1;
                c.V0 = c.V0 | c.S5;
                memory.WriteU32(c.S0 + 4, c.V0);
                c.V0 = 0x180;
                // Fixed halfwords are +16 = 0x180, +18 = 0x90, +24 = 0xE0 and +26 = 0xC0. Colour
                // bytes +12..+14 start at 0, and func_800116F4_credits rewrites them each frame
                // while flag 0x40 is set.
                memory.WriteU16(c.S0 + 16, (ushort)(c.V0));
                c.V0 = 0x90;
                c.A1 = 0xE0;
                memory.WriteU16(c.S0 + 18, (ushort)(c.V0));
                c.V0 = memory.ReadU8(c.S0 + 15);
                c.V1 = 0xC0;
                memory.WriteU8(c.S0 + 12, (byte)(0));
                memory.WriteU8(c.S0 + 13, (byte)(0));
                memory.WriteU8(c.S0 + 14, (byte)(0));
                memory.WriteU16(c.S0 + 24, (ushort)(c.A1));
                memory.WriteU16(c.S0 + 26, (ushort)(c.V1));
                memory.WriteU8(c.S0 + 20, (byte)(0));
                memory.WriteU8(c.S0 + 21, (byte)(0));
                c.V0 = c.V0 | 2;
                memory.WriteU8(c.S0 + 15, (byte)(c.V0));
                c.V0 = (uint)((int)c.S1 < 2 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.S2 = c.S2 + 0x1C;
            }
            c.S2 = c.S2 + 0x1C;
            c.S6 = c.S6 + 1;
            c.V0 = (uint)((int)c.S6 < 2 ? 1 : 0);
            if (c.V0 == 0) {
                break;
            }
            c.S3 = c.S3 + 0x38;
        }
        // A1 and V1 still hold 0xE0 and 0xC0 from the last pass of the loop, so the rectangles are
        // (640, 0, 224, 192) and (640, 256, 224, 192). These are exactly the areas the 14 strip
        // uploads fill at x 640..863.
        c.S3 = c.S3 + 0x38;
        c.A0 = 0;
        c.V0 = 0x280;
        memory.WriteU16(c.SP + 16, (ushort)(c.V0));
        memory.WriteU16(c.SP + 24, (ushort)(c.V0));
        c.V0 = 0x100;
        memory.WriteU16(c.SP + 18, (ushort)(0));
        memory.WriteU16(c.SP + 20, (ushort)(c.A1));
        memory.WriteU16(c.SP + 22, (ushort)(c.V1));
        memory.WriteU16(c.SP + 26, (ushort)(c.V0));
        memory.WriteU16(c.SP + 28, (ushort)(c.A1));
        memory.WriteU16(c.SP + 30, (ushort)(c.V1));
        c.RA = 0x8001117C;
        // Each area is cleared to black twice with a VSync between rounds, the same pattern as the
        // full-screen clear of the zero path.
        MediEvil_game.VSync_game(c, m);

        c.A0 = c.SP + 16;
        c.A1 = 0;
        c.A2 = c.A1;
        c.A3 = c.A1;
        c.RA = 0x80011190;
        MediEvil_game.ClearImage_game(c, m);

        c.A0 = 0;
        c.RA = 0x80011198;
        MediEvil_game.DrawSync_game(c, m);

        c.S0 = c.SP + 24;
        c.A0 = c.S0;
        c.A1 = 0;
        c.A2 = c.A1;
        c.A3 = c.A1;
        c.RA = 0x800111B0;
        MediEvil_game.ClearImage_game(c, m);

        c.A0 = 0;
        c.RA = 0x800111B8;
        MediEvil_game.DrawSync_game(c, m);

        c.A0 = 0;
        c.RA = 0x800111C0;
        MediEvil_game.VSync_game(c, m);

        c.A0 = c.SP + 16;
        c.A1 = 0;
        c.A2 = c.A1;
        c.A3 = c.A1;
        c.RA = 0x800111D4;
        MediEvil_game.ClearImage_game(c, m);

        c.A0 = 0;
        c.RA = 0x800111DC;
        MediEvil_game.DrawSync_game(c, m);

        c.A0 = c.S0;
        c.A1 = 0;
        c.A2 = c.A1;
        c.A3 = c.A1;
        c.RA = 0x800111F0;
        MediEvil_game.ClearImage_game(c, m);

        c.A0 = 0;
        c.RA = 0x800111F8;
        MediEvil_game.DrawSync_game(c, m);

        c.A0 = 0xFFFFFFFF;
        c.RA = 0x80011200;
        MediEvil_game.func_80066950(c, m);

        c.RA = 0x80011208;
        MediEvil_game.func_8006D4CC(c, m);

        // Repeats the 0x800EEE64 test to pick the script start for func_800116A8: 0x80012C40 when
        // the word is 8, otherwise 0x80012BB4. A0 is reloaded with 0xF or 0xD only after that
        // call, because func_800116A8 needs the script address in A0.
        c.V0 = 0x800F0000;
        c.V1 = memory.ReadU32(c.V0 - 0x119C);
        c.V0 = 8;
        if (c.V1 == c.V0) {
            c.A0 = 0x80010000;
            c.A0 = c.A0 + 0x2C40;
            c.RA = 0x80011228;
            func_800116A8(c, m);
            c.A0 = 0xF;
        } else {
            c.A0 = 0x80010000;
            c.A0 = c.A0 + 0x2BB4;
            c.RA = 0x8001123C;
            func_800116A8(c, m);
            c.A0 = 0xD;
        }
        c.RA = 0x80011248;
        MediEvil_game.func_8006D9BC(c, m);

        // 0x6E (110) equals 55 × 128 >> 6, the value func_80011298_credits gives func_8006DBD8 for
        // level 128.
        c.A0 = 0x6E;
        c.RA = 0x80011250;
        MediEvil_game.func_8006DBD8(c, m);

        // The level at +0x2F8 starts at 0 and flag 0x10 is set, so func_80011298_credits raises it
        // by 8 per frame, reaching 128 after 16 frames.
        c.V0 = 0x80010000;
        c.V1 = memory.ReadU32(c.V0 + 0x22A0);
        c.V0 = memory.ReadU32(c.V1 + 0x7C);
        memory.WriteU16(c.V1 + 760, (ushort)(0));
        c.V0 = c.V0 | 0x10;
        memory.WriteU32(c.V1 + 0x7C, c.V0);
        // Restores from the same slots the prologue filled and releases the 72-byte frame; RA
        // comes back to its value on entry.
        c.RA = memory.ReadU32(c.SP + 64);
        c.S7 = memory.ReadU32(c.SP + 60);
        c.S6 = memory.ReadU32(c.SP + 56);
        c.S5 = memory.ReadU32(c.SP + 52);
        c.S4 = memory.ReadU32(c.SP + 48);
        c.S3 = memory.ReadU32(c.SP + 44);
        c.S2 = memory.ReadU32(c.SP + 40);
        c.S1 = memory.ReadU32(c.SP + 36);
        c.S0 = memory.ReadU32(c.SP + 32);
        c.SP = c.SP + 72;
    }

    /// <summary>
    /// Entry point partway into func_80010DD8_credits. It expects V1 to hold the state block
    /// address and V0 its flags word, makes the same final writes, and unwinds the 72-byte frame
    /// opened there, so that frame must be live on entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011260_credits(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;

        memory.WriteU16(c.V1 + 760, (ushort)(0));
        c.V0 = c.V0 | 0x10;
        memory.WriteU32(c.V1 + 0x7C, c.V0);
        c.RA = memory.ReadU32(c.SP + 64);
        c.S7 = memory.ReadU32(c.SP + 60);
        c.S6 = memory.ReadU32(c.SP + 56);
        c.S5 = memory.ReadU32(c.SP + 52);
        c.S4 = memory.ReadU32(c.SP + 48);
        c.S3 = memory.ReadU32(c.SP + 44);
        c.S2 = memory.ReadU32(c.SP + 40);
        c.S1 = memory.ReadU32(c.SP + 36);
        c.S0 = memory.ReadU32(c.SP + 32);
        c.SP = c.SP + 72;
    }

    /// <summary>
    /// Per-frame update. It clears state+0x98 first, and this method sets it back to 1 only when
    /// flag 0x8 is set and the level has reached 0; that word is the V0 result. Order matters:
    /// drawing and VSync waits, script, object pass, level step, draw records, then the struct
    /// update.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011298_credits(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;

        // A 24-byte frame saves S0 and RA. S0 = 0x80010000 lets S0+0x22A0 address the state
        // pointer throughout.
        c.SP = c.SP - 24;
        c.A0 = 0x1F800000;
        memory.WriteU32(c.SP + 16, c.S0);
        c.S0 = 0x80010000;
        c.V0 = memory.ReadU32(c.S0 + 0x22A0);
        // func_800A3D8C is called with 0x1F8003EC, and its result is kept at 0x1F800000 until the
        // end of the frame, where the same word is passed back to func_800A3D8C.
        c.A0 = c.A0 | 0x3EC;
        memory.WriteU32(c.SP + 20, c.RA);
        memory.WriteU32(c.V0 + 0x98, 0);
        c.RA = 0x800112BC;
        MediEvil_game.func_800A3D8C(c, m);

        c.A0 = 0;
        c.V1 = 0x1F800000;
        memory.WriteU32(c.V1, c.V0);
        c.RA = 0x800112CC;
        MediEvil_game.DrawSync_game(c, m);

        c.A0 = 0;
        c.RA = 0x800112D4;
        MediEvil_game.VSync_game(c, m);

        c.RA = 0x800112DC;
        MediEvil_game.func_8009BC64(c, m);

        c.RA = 0x800112E4;
        MediEvil_game.func_8009C194(c, m);

        c.RA = 0x800112EC;
        MediEvil_game.func_80022BBC(c, m);

        c.RA = 0x800112F4;
        MediEvil_game.func_80067410(c, m);

        c.RA = 0x800112FC;
        MediEvil_game.func_8006D060(c, m);

        // Either flag 0x8 or 0x10 skips the end check. When the check passes, flag 0x4 is cleared
        // and 0x28 set: 0x20 starts the level falling, and 0x8 makes state+0x98 become 1 once the
        // level reaches 0.
        c.V0 = memory.ReadU32(c.S0 + 0x22A0);
        c.A1 = memory.ReadU32(c.V0 + 0x7C);
        c.V0 = c.A1 & 0x18;
        if (c.V0 != 0) {
            c.V1 = 0x800F0000;
        } else {
            c.V1 = 0x800F0000;
            c.V0 = 0x800F0000;
            // When the word at 0x800EEE64 is not 9, the check passes only if bit 0x2 of the word
            // at 0x800EDCA0 is clear and flag 0x4 is set. func_80011F40 sets 0x4 when the object
            // list reaches a type-6 entry.
            c.V1 = memory.ReadU32(c.V0 - 0x119C);
            c.V0 = 9;
            bool setFlags;
            if (c.V1 != c.V0) {
                c.A0 = 0;
                c.V0 = 0x800F0000;
                c.V0 = memory.ReadU32(c.V0 - 0x2360);
                c.V0 = c.V0 & 0x2;
                if (c.V0 != 0) {
                    c.V0 = 1;
                    setFlags = false;
                } else {
                    c.V0 = 1;
                    c.V0 = c.A1 & 0x4;
                    setFlags = c.V0 != 0;
                    c.V0 = 1;
                }
            } else {
                // When it is 9, the check passes unless the word at 0x800F1928 has none of bits
                // 0x10200000 while bit 0x2 of 0x800EDCA0 is set. If bit 0x10000000 is among them,
                // bit 0x1000 of the word at 0x800EEE24 is also set.
                c.A0 = 0;
                c.V0 = 0x800F0000;
                c.V1 = memory.ReadU32(c.V0 + 0x1928);
                c.V0 = 0x10200000;
                c.V0 = c.V1 & c.V0;
                setFlags = true;
                if (c.V0 != 0) {
                    c.V0 = 0x10000000;
                } else {
                    c.V0 = 0x10000000;
                    c.V0 = 0x800F0000;
                    c.V0 = memory.ReadU32(c.V0 - 0x2360);
                    c.V0 = c.V0 & 0x2;
                    if (c.V0 != 0) {
                        c.V0 = 1;
                        setFlags = false;
                    } else {
                        c.V0 = 1;
                        c.V0 = 0x10000000;
                    }
                }
                if (setFlags) {
                    c.V0 = c.V1 & c.V0;
                    c.V1 = 0x800F0000;
                    if (c.V0 != 0) {
                        c.V1 = c.V1 - 0x11E4;
                        c.V0 = memory.ReadU32(c.V1 + 8);
                        c.V0 = c.V0 | 0x1000;
                        memory.WriteU32(c.V1 + 8, c.V0);
                    }
                }
            }
            // setFlags becomes A0 = V0 = 1. Otherwise A0 stays 0 against V0 = 1, and the
            // comparison below leaves the flags unchanged.
            if (setFlags) {
                c.A0 = 1;
                c.V0 = 1;
            }
            if (c.A0 != c.V0) {
                c.V1 = 0x800F0000;
            } else {
                c.V1 = 0x800F0000;
                c.V0 = 0x80010000;
                c.A0 = memory.ReadU32(c.V0 + 0x22A0);
                c.V0 = memory.ReadU32(c.A0 + 0x7C);
                c.V1 = 0xFFFFFFFB;
                c.V0 = c.V0 & c.V1;
                c.V0 = c.V0 | 0x28;
                memory.WriteU32(c.A0 + 0x7C, c.V0);
                c.V1 = 0x800F0000;
            }
        }

        // Every branch above leaves V1 = 0x800F0000, so this always increments the word at
        // 0x800EEE1C.
        c.V0 = memory.ReadU32(c.V1 - 0x11E4);
        c.V0 = c.V0 + 1;
        memory.WriteU32(c.V1 - 0x11E4, c.V0);
        c.RA = 0x800113F0;
        MediEvil_game.func_8004E974(c, m);

        // +0x90 counts frames and is bumped before the script runs. A deadline of counter + N set
        // by func_800121A0 therefore releases func_800121D4_credits exactly N frames later.
        c.S0 = 0x80010000;
        c.V1 = memory.ReadU32(c.S0 + 0x22A0);
        c.V0 = memory.ReadU32(c.V1 + 0x90);
        c.V0 = c.V0 + 1;
        memory.WriteU32(c.V1 + 0x90, c.V0);
        c.RA = 0x80011410;
        Dispatcher.Call(c, m, 0x80011CAC);

        // The object pass runs only once the script has stored a nonzero list pointer at +0x10C,
        // for example through func_8001225C.
        c.V0 = memory.ReadU32(c.S0 + 0x22A0);
        c.V0 = memory.ReadU32(c.V0 + 0x10C);
        if (c.V0 != 0) {
            c.RA = 0x80011430;
            Dispatcher.Call(c, m, 0x80011D3C);
        }

        // Level step. Flag 0x10 raises the level by 8 up to 128 and then clears itself. Otherwise
        // flag 0x20 lowers it by 4 down to 0, clears itself at 0, and passes 55 × level >> 6 to
        // func_8006DBD8 every frame it is set.
        c.V1 = memory.ReadU32(c.S0 + 0x22A0);
        c.A0 = memory.ReadU32(c.V1 + 0x7C);
        c.V0 = c.A0 & 0x10;
        if (c.V0 == 0) {
            c.A1 = c.V1;
            c.V0 = c.A0 & 0x20;
            if (c.V0 != 0) {
                // The signed level minus 4 decides the branch. The stored value is the raw
                // halfword minus 4, or 0 when that would go negative, so falling from 128 takes 32
                // frames.
                c.V0 = (uint)(short)memory.ReadU16(c.A1 + 0x2F8);
                c.V1 = memory.ReadU16(c.A1 + 0x2F8);
                c.V0 = c.V0 - 4;
                if ((int)c.V0 >= 0) {
                    c.V0 = c.V1 - 4;
                } else {
                    c.V0 = c.V1 - 4;
                    c.V0 = 0;
                }
                c.A2 = 0x80010000;
                c.A0 = memory.ReadU32(c.A2 + 0x22A0);
                memory.WriteU16(c.A1 + 0x2F8, (ushort)(c.V0));
                // The level is re-read through the state pointer. Only an exact 0 clears flag
                // 0x20.
                c.V0 = (uint)(short)memory.ReadU16(c.A0 + 0x2F8);
                if (c.V0 != 0) {
                    c.V1 = 0xFFFFFFDF;
                } else {
                    c.V1 = 0xFFFFFFDF;
                    c.V0 = memory.ReadU32(c.A0 + 0x7C);
                    c.V0 = c.V0 & c.V1;
                    memory.WriteU32(c.A0 + 0x7C, c.V0);
                }
                c.V0 = memory.ReadU32(c.A2 + 0x22A0);
                c.V0 = (uint)(short)memory.ReadU16(c.V0 + 0x2F8);
                // A0 = ((level × 8 − level) × 8 − level) >> 6 = 55 × level >> 6. Level 128 gives
                // 110, level 64 gives 55, and level 0 gives 0.
                c.A0 = c.V0 << 3;
                c.A0 = c.A0 - c.V0;
                c.A0 = c.A0 << 3;
                c.A0 = c.A0 - c.V0;
                c.A0 = (uint)((int)c.A0 >> 6);
                c.RA = 0x80011510;
                MediEvil_game.func_8006DBD8(c, m);
            }
        } else {
            c.A1 = c.V1;
            c.V0 = (uint)(short)memory.ReadU16(c.V1 + 0x2F8);
            c.V1 = memory.ReadU16(c.A1 + 0x2F8);
            // Signed level + 8 below 0x81 keeps the raw halfword + 8; anything higher is pinned at
            // 0x80. For example, 120 becomes 128 and then stops.
            c.V0 = c.V0 + 8;
            c.V0 = (uint)((int)c.V0 < 0x81 ? 1 : 0);
            if (c.V0 != 0) {
                c.V1 = c.V1 + 8;
            } else {
                c.V1 = c.V1 + 8;
                c.V1 = 0x80;
            }
            c.V0 = 0x80010000;
            c.A0 = memory.ReadU32(c.V0 + 0x22A0);
            memory.WriteU16(c.A1 + 0x2F8, (ushort)(c.V1));
            // Clearing 0x10 at exactly 128 also ends the extra draw path in func_800116F4_credits,
            // which runs only while the level is not 128.
            c.V1 = (uint)(short)memory.ReadU16(c.A0 + 0x2F8);
            c.V0 = 0x80;
            if (c.V1 != c.V0) {
                c.V1 = 0xFFFFFFEF;
            } else {
                c.V1 = 0xFFFFFFEF;
                c.V0 = memory.ReadU32(c.A0 + 0x7C);
                c.V0 = c.V0 & c.V1;
                memory.WriteU32(c.A0 + 0x7C, c.V0);
            }
        }

        c.RA = 0x80011518;
        // Draw records are built after the level step, so they use the level written above.
        Dispatcher.Call(c, m, 0x800116F4);

        c.V0 = 0x800F0000;
        c.A0 = memory.ReadU32(c.V0 - 0x244C);
        c.RA = 0x80011528;
        MediEvil_game.func_8009FD78(c, m);

        // When flag 0x8 is set and the level is 0, state+0x98 becomes 1 and func_8009BEE8 runs. V0
        // is reset to 0x1F800000 on every path because the read below relies on it.
        c.V0 = 0x80010000;
        c.V1 = memory.ReadU32(c.V0 + 0x22A0);
        c.V0 = memory.ReadU32(c.V1 + 0x7C);
        c.V0 = c.V0 & 0x8;
        if (c.V0 == 0) {
            c.V0 = 0x1F800000;
        } else {
            c.V0 = 0x1F800000;
            c.V0 = (uint)(short)memory.ReadU16(c.V1 + 0x2F8);
            if (c.V0 != 0) {
                c.V0 = 0x1F800000;
            } else {
                c.V0 = 0x1F800000;
                c.V0 = 1;
                memory.WriteU32(c.V1 + 0x98, c.V0);
                c.RA = 0x80011564;
                MediEvil_game.func_8009BEE8(c, m);
                c.V0 = 0x1F800000;
            }
        }

        c.A0 = memory.ReadU32(c.V0);
        c.RA = 0x80011574;
        MediEvil_game.func_800A3D8C(c, m);

        // The result is read after func_800A3D8C returns, so the caller's V0 holds state+0x98, not
        // that call's result.
        c.V0 = 0x80010000;
        c.V0 = memory.ReadU32(c.V0 + 0x22A0);
        c.RA = memory.ReadU32(c.SP + 20);
        c.S0 = memory.ReadU32(c.SP + 16);
        c.V0 = memory.ReadU32(c.V0 + 0x98);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Teardown. It waits for drawing, calls the shutdown routines, passes the four blocks obtained
    /// in func_80010DD8_credits to func_800A42B4, clears the pointer at 0x800122A0, and writes 1 to
    /// 0x800EEF08, which sends the next setup down its shorter branch.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011590_credits(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;

        c.SP = c.SP - 24;
        c.A0 = 0;
        memory.WriteU32(c.SP + 20, c.RA);
        memory.WriteU32(c.SP + 16, c.S0);
        c.RA = 0x800115A4;
        MediEvil_game.DrawSync_game(c, m);

        c.A0 = 0;
        c.RA = 0x800115AC;
        MediEvil_game.func_80065CD8(c, m);

        c.S0 = 0x80010000;
        c.RA = 0x800115B4;
        MediEvil_game.func_8004EC8C(c, m);

        c.RA = 0x800115BC;
        MediEvil_game.func_8006D5C4(c, m);

        // The three buffer pointers live inside the state block, so they are read and passed on
        // before the block itself goes to func_800A42B4.
        c.V0 = memory.ReadU32(c.S0 + 0x22A0);
        c.A0 = memory.ReadU32(c.V0);
        c.RA = 0x800115D0;
        MediEvil_game.func_800A42B4(c, m);

        c.V0 = memory.ReadU32(c.S0 + 0x22A0);
        c.A0 = memory.ReadU32(c.V0 + 4);
        c.RA = 0x800115E4;
        MediEvil_game.func_800A42B4(c, m);

        c.V0 = memory.ReadU32(c.S0 + 0x22A0);
        c.A0 = memory.ReadU32(c.V0 + 8);
        c.RA = 0x800115F8;
        MediEvil_game.func_800A42B4(c, m);

        c.A0 = memory.ReadU32(c.S0 + 0x22A0);
        c.RA = 0x80011604;
        MediEvil_game.func_800A42B4(c, m);

        c.V0 = 0x800F0000;
        c.V1 = memory.ReadU32(c.V0 - 0x119C);
        c.V0 = 8;
        // The pointer at 0x800122A0 is cleared in both branches. The pair chosen by the same test
        // as in setup sends its first value to func_8009B5B4 and its second to func_800A8564.
        if (c.V1 != c.V0) {
            memory.WriteU32(c.S0 + 0x22A0, 0);
            c.A0 = 0x7B;
            c.S0 = 0x7C;
        } else {
            memory.WriteU32(c.S0 + 0x22A0, 0);
            c.A0 = 0x56;
            c.S0 = 0x57;
        }

        c.RA = 0x80011634;
        MediEvil_game.func_8009B5B4(c, m);

        c.A0 = c.S0;
        c.RA = 0x8001163C;
        MediEvil_game.func_800A8564(c, m);

        c.RA = 0x80011644;
        MediEvil_game.func_800A4830(c, m);

        c.A0 = 0;
        c.RA = 0x8001164C;
        MediEvil_game.func_800A804C(c, m);

        c.A0 = 0;
        c.RA = 0x80011654;
        MediEvil_game.func_800A83E0(c, m);

        c.A0 = 0;
        c.RA = 0x8001165C;
        MediEvil_game.func_800A8564(c, m);

        c.A0 = 0;
        c.RA = 0x80011664;
        MediEvil_game.func_8009B67C(c, m);

        // Double indirection: the word at 0x800EDD94 is a pointer, and the word 0x2868 bytes past
        // it becomes the argument.
        c.V0 = 0x800F0000;
        c.V0 = memory.ReadU32(c.V0 - 0x226C);
        c.A0 = memory.ReadU32(c.V0 + 0x2868);
        c.RA = 0x8001167C;
        MediEvil_game.func_80099B6C(c, m);

        c.RA = 0x80011684;
        MediEvil_game.func_8009BBFC(c, m);

        c.A0 = 3;
        c.RA = 0x8001168C;
        MediEvil_game.func_8009B84C(c, m);

        c.V1 = 0x800F0000;
        c.RA = memory.ReadU32(c.SP + 20);
        c.S0 = memory.ReadU32(c.SP + 16);
        c.V0 = 1;
        memory.WriteU32(c.V1 - 0x10F8, c.V0);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Resets script and object state. A0 is the script start, stored both as the base at +0x80 and
    /// as the current position at +0x84. The flags, the frame counter at +0x90, and the list
    /// pointer and counters at +0x10C..+0x114 become 0; +0x8C becomes 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800116A8(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;

        c.V0 = 0x80010000;
        c.A2 = 0x27;
        c.V0 = memory.ReadU32(c.V0 + 0x22A0);
        c.V1 = 1;
        c.A1 = c.V0 + 0x9C;
        memory.WriteU32(c.V0 + 0x80, c.A0);
        memory.WriteU32(c.V0 + 0x84, c.A0);
        memory.WriteU32(c.V0 + 0x7C, 0);
        memory.WriteU32(c.V0 + 0x90, 0);
        memory.WriteU16(c.V0 + 0x8C, (ushort)(c.V1));
        memory.WriteU32(c.V0 + 0x10C, 0);
        memory.WriteU32(c.V0 + 0x110, 0);
        memory.WriteU32(c.V0 + 0x114, 0);
        // Clears the 40 object slots. A1 starts at state+0x9C and each write goes to A1+0x118, so
        // the first write lands at state+0x1B4. With A2 counting 39 down to 0, the last write
        // lands at state+0x118.
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            memory.WriteU32(c.A1 + 0x118, 0);
            c.A2 = c.A2 - 1;
            if ((int)c.A2 < 0) {
                break;
            }
            c.A1 = c.A1 - 4;
        }
        c.A1 = c.A1 - 4;
    }

    /// <summary>
    /// Writes this frame's draw records at the address in 0x1F800010 and links them into the table
    /// at +0x78 of the struct pointed to by 0x800EDBB4. While the level is not 128 it first adds a
    /// 32-byte record through func_80011750_credits, which carries on with the rest of this work
    /// and unwinds this method's frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800116F4_credits(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;

        c.T6 = 0x80010000;
        c.V0 = memory.ReadU32(c.T6 + 0x22A0);
        // The 56-byte frame saves RA, FP and S0–S7. On the other path func_800117F4_credits
        // restores it, so the layouts must match.
        c.SP = c.SP - 56;
        memory.WriteU32(c.SP + 52, c.RA);
        memory.WriteU32(c.SP + 48, c.FP);
        memory.WriteU32(c.SP + 44, c.S7);
        memory.WriteU32(c.SP + 40, c.S6);
        memory.WriteU32(c.SP + 36, c.S5);
        memory.WriteU32(c.SP + 32, c.S4);
        memory.WriteU32(c.SP + 28, c.S3);
        memory.WriteU32(c.SP + 24, c.S2);
        memory.WriteU32(c.SP + 20, c.S1);
        memory.WriteU32(c.SP + 16, c.S0);
        c.V1 = (uint)(short)memory.ReadU16(c.V0 + 0x2F8);
        c.V0 = 0x80;
        // The level is read signed. Any value other than 0x80 diverts, and the registers set in
        // that branch (S0 = next record, S1 = 0x1F800000, V0 = 1, V1 = 0xE1000200, A0/A1) are the
        // inputs func_80011750_credits expects.
        if (c.V1 == c.V0) {
            c.V1 = 0xE1000000;
        } else {
            c.V1 = 0xE1000000;
            c.S1 = 0x1F800000;
            c.V1 = c.V1 | 0x200;
            c.S0 = memory.ReadU32(c.S1 + 16);
            c.V0 = 1;
            c.A0 = c.S0;
            c.A1 = c.S0 + 8;
            func_80011750_credits(c, m);
            return;
        }

        // FP and S7 hold the header words 0xE1000200 and 0xE1000240. S2 = 0x00FFFFFF and S4 =
        // 0xFF000000 split a linked word into its low 24-bit link and its top byte.
        c.FP = 0xE1000000;
        c.FP = c.FP | 0x200;
        c.S7 = 0xE1000000;
        c.S7 = c.S7 | 0x240;
        c.S2 = 0xFF0000;
        c.T6 = 0x1F800000;
        c.S0 = memory.ReadU32(c.T6 + 16);
        c.S2 = c.S2 | 0xFFFF;
        c.A0 = c.S0;
        c.A1 = c.S0 + 8;
        c.T6 = 1;
        memory.WriteU8(c.S0 + 3, (byte)(c.T6));
        c.T6 = 8;
        memory.WriteU8(c.S0 + 11, (byte)(c.T6));
        c.T6 = 0x38;
        memory.WriteU32(c.S0 + 4, c.FP);
        memory.WriteU8(c.S0 + 15, (byte)(c.T6));
        c.RA = 0x8001186C;
        MediEvil_game.func_800A4CBC(c, m);

        // First 44-byte record: halfword pairs (40, 0), (360, 0), (40, 80) and (360, 80) at +16,
        // +24, +32 and +40. Each pair follows a colour triple, 255 for the first two and 0 for the
        // last two.
        c.S3 = 0x28;
        c.S5 = 0x168;
        c.V0 = 0x50;
        c.S1 = 0xFF;
        c.S6 = 0x800F0000;
        memory.WriteU16(c.S0 + 34, (ushort)(c.V0));
        memory.WriteU16(c.S0 + 42, (ushort)(c.V0));
        c.V0 = memory.ReadU8(c.S0 + 15);
        c.S4 = 0xFF000000;
        memory.WriteU8(c.S0 + 12, (byte)(c.S1));
        memory.WriteU8(c.S0 + 13, (byte)(c.S1));
        memory.WriteU8(c.S0 + 14, (byte)(c.S1));
        memory.WriteU8(c.S0 + 20, (byte)(c.S1));
        memory.WriteU8(c.S0 + 21, (byte)(c.S1));
        memory.WriteU8(c.S0 + 22, (byte)(c.S1));
        memory.WriteU8(c.S0 + 28, (byte)(0));
        memory.WriteU8(c.S0 + 29, (byte)(0));
        memory.WriteU8(c.S0 + 30, (byte)(0));
        memory.WriteU8(c.S0 + 36, (byte)(0));
        memory.WriteU8(c.S0 + 37, (byte)(0));
        memory.WriteU8(c.S0 + 38, (byte)(0));
        c.V0 = c.V0 | 2;
        memory.WriteU8(c.S0 + 15, (byte)(c.V0));
        c.A0 = memory.ReadU32(c.S6 - 0x244C);
        c.A2 = c.S0 & c.S2;
        memory.WriteU16(c.S0 + 16, (ushort)(c.S3));
        memory.WriteU16(c.S0 + 18, (ushort)(0));
        memory.WriteU16(c.S0 + 24, (ushort)(c.S5));
        memory.WriteU16(c.S0 + 26, (ushort)(0));
        memory.WriteU16(c.S0 + 32, (ushort)(c.S3));
        memory.WriteU16(c.S0 + 40, (ushort)(c.S5));
        memory.WriteU32(c.S0 + 4, c.S7);
        // Link splice at entry 0 of the table whose address is the word at +120 (0x78). The
        // record's first word keeps its top byte and takes the entry's low 24 bits; the entry then
        // keeps its top byte and takes the record address's low 24 bits. The record becomes the
        // new head and points to the old one.
        c.V0 = memory.ReadU32(c.A0 + 120);
        c.V1 = memory.ReadU32(c.S0);
        c.V0 = memory.ReadU32(c.V0);
        c.V1 = c.V1 & c.S4;
        c.V0 = c.V0 & c.S2;
        c.V1 = c.V1 | c.V0;
        memory.WriteU32(c.S0, c.V1);
        // Records advance by 0x2C, and the second record gets the same header bytes and header
        // words as the first.
        c.S0 = c.S0 + 0x2C;
        c.V1 = memory.ReadU32(c.A0 + 120);
        c.A0 = c.S0;
        c.V0 = memory.ReadU32(c.V1);
        c.A1 = c.S0 + 8;
        c.V0 = c.V0 & c.S4;
        c.V0 = c.V0 | c.A2;
        memory.WriteU32(c.V1, c.V0);
        c.T6 = 1;
        memory.WriteU8(c.S0 + 3, (byte)(c.T6));
        memory.WriteU32(c.S0 + 4, c.FP);
        c.T6 = 8;
        memory.WriteU8(c.S0 + 11, (byte)(c.T6));
        c.T6 = 0x38;
        memory.WriteU8(c.S0 + 15, (byte)(c.T6));
        c.RA = 0x80011948;
        MediEvil_game.func_800A4CBC(c, m);

        // The second record mirrors the first lower down: pairs (40, 400), (360, 400), (40, 480)
        // and (360, 480), colour 0 on the first two and 255 on the last two. It is spliced into
        // entry 0 after the first, so the entry ends up pointing to it.
        c.V1 = memory.ReadU8(c.S0 + 15);
        c.V0 = 0x190;
        memory.WriteU16(c.S0 + 18, (ushort)(c.V0));
        memory.WriteU16(c.S0 + 26, (ushort)(c.V0));
        c.V0 = 0x1E0;
        memory.WriteU8(c.S0 + 12, (byte)(0));
        memory.WriteU8(c.S0 + 13, (byte)(0));
        memory.WriteU8(c.S0 + 14, (byte)(0));
        memory.WriteU8(c.S0 + 20, (byte)(0));
        memory.WriteU8(c.S0 + 21, (byte)(0));
        memory.WriteU8(c.S0 + 22, (byte)(0));
        memory.WriteU8(c.S0 + 28, (byte)(c.S1));
        memory.WriteU8(c.S0 + 29, (byte)(c.S1));
        memory.WriteU8(c.S0 + 30, (byte)(c.S1));
        memory.WriteU8(c.S0 + 36, (byte)(c.S1));
        memory.WriteU8(c.S0 + 37, (byte)(c.S1));
        memory.WriteU8(c.S0 + 38, (byte)(c.S1));
        c.V1 = c.V1 | 2;
        memory.WriteU8(c.S0 + 15, (byte)(c.V1));
        c.A0 = memory.ReadU32(c.S6 - 0x244C);
        c.T6 = 0x80010000;
        memory.WriteU16(c.S0 + 16, (ushort)(c.S3));
        memory.WriteU16(c.S0 + 24, (ushort)(c.S5));
        memory.WriteU16(c.S0 + 32, (ushort)(c.S3));
        memory.WriteU16(c.S0 + 34, (ushort)(c.V0));
        memory.WriteU16(c.S0 + 40, (ushort)(c.S5));
        memory.WriteU16(c.S0 + 42, (ushort)(c.V0));
        memory.WriteU32(c.S0 + 4, c.S7);
        c.V0 = memory.ReadU32(c.A0 + 120);
        c.V1 = memory.ReadU32(c.S0);
        c.V0 = memory.ReadU32(c.V0);
        c.V1 = c.V1 & c.S4;
        c.V0 = c.V0 & c.S2;
        c.V1 = c.V1 | c.V0;
        c.S2 = c.S0 & c.S2;
        memory.WriteU32(c.S0, c.V1);
        c.V1 = memory.ReadU32(c.A0 + 120);
        c.S0 = c.S0 + 0x2C;
        c.V0 = memory.ReadU32(c.V1);
        c.A0 = memory.ReadU32(c.T6 + 0x22A0);
        c.V0 = c.V0 & c.S4;
        c.V0 = c.V0 | c.S2;
        memory.WriteU32(c.V1, c.V0);
        // The next free address, 0x58 bytes past the start after two 0x2C records, is written back
        // to 0x1F800010 on either branch below.
        c.V1 = memory.ReadU32(c.A0 + 0x7C);
        c.T6 = 0x1F800000;
        c.V0 = c.V1 & 0x1;
        // Flags 0x1 and 0x2 form a two-frame step set off by func_80012108. With 0x1 set,
        // func_800B1DB8 runs and 0x1 is swapped for 0x2. On a later frame with 0x2 set, the 14
        // strips are uploaded and 0x2 is swapped for 0x40.
        if (c.V0 == 0) {
            memory.WriteU32(c.T6 + 16, c.S0);
            c.V0 = c.V1 & 0x2;
            c.T5 = 0x80010000;
            if (c.V0 != 0) {
                c.A0 = 0;
                c.RA = 0x80011A4C;
                MediEvil_game.func_800B1DD8(c, m);

                // Before the uploads, +0x8C is toggled and +0x8E reset to 0, so the strips go to
                // the other area and the colour ramp below restarts.
                c.S0 = 0;
                c.S4 = 0x80010000;
                c.S6 = 0x10;
                c.S5 = 0xC0;
                c.V1 = memory.ReadU32(c.S4 + 0x22A0);
                c.S3 = 0x9C;
                c.S2 = memory.ReadU32(c.V1 + 8);
                c.V0 = memory.ReadU16(c.V1 + 140);
                c.S1 = 0x280;
                memory.WriteU16(c.V1 + 142, (ushort)(0));
                c.V0 = c.V0 ^ 1;
                memory.WriteU16(c.V1 + 140, (ushort)(c.V0));
                c.A1 = c.S2;
                // Fourteen LoadImage calls. Strip i uses the rectangle at state+0x9C + 8i with x =
                // 640 + 16i, y = (+0x8C) × 256, width 16 and height 192. Its source is the word at
                // state+8 + i × 0x1800, which is 16 × 192 × 2 bytes. Strip 13 sits at x 848, and
                // the 14 rectangles end at state+0x10C.
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.S2 = c.S2 + 0x1800;
                    c.V1 = c.S0 << 3;
                    c.V0 = memory.ReadU32(c.S4 + 0x22A0);
                    c.S0 = c.S0 + 1;
                    c.A0 = c.V0 + c.S3;
                    c.V1 = c.V0 + c.V1;
                    memory.WriteU16(c.V1 + 160, (ushort)(c.S6));
                    memory.WriteU16(c.V1 + 162, (ushort)(c.S5));
                    c.V0 = memory.ReadU16(c.V0 + 140);
                    c.S3 = c.S3 + 8;
                    memory.WriteU16(c.V1 + 156, (ushort)(c.S1));
                    c.S1 = c.S1 + 0x10;
                    c.V0 = c.V0 << 8;
                    memory.WriteU16(c.V1 + 158, (ushort)(c.V0));
                    c.RA = 0x80011ABC;
                    MediEvil_game.LoadImage_game(c, m);

                    c.V0 = (uint)((int)c.S0 < 0xE ? 1 : 0);
                    if (c.V0 == 0) {
                        break;
                    }
                    c.A1 = c.S2;
                }
                c.A1 = c.S2;
                // From here flag 0x40 stays on. Within this class it is dropped only when
                // func_800116A8 zeroes the whole flags word.
                c.V0 = 0x80010000;
                c.A0 = memory.ReadU32(c.V0 + 0x22A0);
                c.V0 = memory.ReadU32(c.A0 + 0x7C);
                c.V1 = 0xFFFFFFFD;
                c.V0 = c.V0 | 0x40;
                c.V0 = c.V0 & c.V1;
                memory.WriteU32(c.A0 + 0x7C, c.V0);
                c.T5 = 0x80010000;
            }
        } else {
            memory.WriteU32(c.T6 + 16, c.S0);
            c.A0 = memory.ReadU32(c.A0 + 8);
            c.A1 = 0x5400;
            c.RA = 0x80011A14;
            // func_800B1DB8 gets the strip source buffer from state+8 and 0x5400. 0x5400 × 4 is
            // 0x15000, the size passed when that buffer was obtained.
            MediEvil_game.func_800B1DB8(c, m);

            c.T6 = 0x80010000;
            c.V0 = memory.ReadU32(c.T6 + 0x22A0);
            c.V1 = memory.ReadU32(c.V0 + 0x7C);
            c.A0 = 0xFFFFFFFE;
            c.V1 = c.V1 & c.A0;
            c.V1 = c.V1 | 2;
            memory.WriteU32(c.V0 + 0x7C, c.V1);
            c.T5 = 0x80010000;
        }

        // With flag 0x40 set, every frame splices the two records of the group chosen by the word
        // at 0x1F800004 into table entry (halfword at +0x68 − 1). It then sets their colours from
        // the ramp and the level.
        c.T3 = memory.ReadU32(c.T5 + 0x22A0);
        c.V0 = memory.ReadU32(c.T3 + 0x7C);
        c.V0 = c.V0 & 0x40;
        if (c.V0 == 0) {
            c.T2 = 0xFF0000;
        } else {
            c.T2 = 0xFF0000;
            c.T2 = c.T2 | 0xFFFF;
            c.V0 = 0x800F0000;
            c.T4 = 0x1F800000;
            c.T1 = memory.ReadU32(c.V0 - 0x244C);
            c.V0 = memory.ReadU32(c.T4 + 0x4);
            c.T0 = 0xFF000000;
            c.A0 = c.V0 << 3;
            c.A0 = c.A0 - c.V0;
            c.A0 = c.A0 << 3;
            // A3 = state + 0x38 × group index. The group's records sit at A3+0xC and A3+0x28, and
            // A0 keeps the group offset + 0xC for the colour writes. For group 1, the records are
            // at state+0x44 and state+0x60.
            c.A3 = c.A0 + c.T3;
            c.A0 = c.A0 + 0xC;
            c.A2 = memory.ReadU16(c.T1 + 0x68);
            c.V0 = memory.ReadU32(c.T1 + 0x78);
            c.V1 = memory.ReadU32(c.A3 + 0xC);
            c.A2 = c.A2 - 1;
            c.A2 = c.A2 << 2;
            c.V0 = c.A2 + c.V0;
            c.V0 = memory.ReadU32(c.V0);
            // Same 24-bit splice as the 44-byte records, first for the record at A3+0xC and then
            // for the one at A0 + 0x1C.
            c.V1 = c.V1 & c.T0;
            c.V0 = c.V0 & c.T2;
            c.V1 = c.V1 | c.V0;
            memory.WriteU32(c.A3 + 0xC, c.V1);
            c.A1 = memory.ReadU32(c.T1 + 0x78);
            c.A0 = c.T3 + c.A0;
            c.A1 = c.A2 + c.A1;
            c.V0 = memory.ReadU32(c.A1);
            c.V1 = c.A0 & c.T2;
            c.V0 = c.V0 & c.T0;
            c.V0 = c.V0 | c.V1;
            memory.WriteU32(c.A1, c.V0);
            c.V0 = memory.ReadU32(c.T1 + 0x78);
            c.V1 = memory.ReadU32(c.A3 + 0x28);
            c.V0 = c.A2 + c.V0;
            c.V0 = memory.ReadU32(c.V0);
            c.V1 = c.V1 & c.T0;
            c.V0 = c.V0 & c.T2;
            c.V1 = c.V1 | c.V0;
            memory.WriteU32(c.A3 + 0x28, c.V1);
            c.V0 = memory.ReadU32(c.T1 + 0x78);
            c.A2 = c.A2 + c.V0;
            c.V0 = c.A0 + 0x1C;
            c.V1 = memory.ReadU32(c.A2);
            c.V0 = c.V0 & c.T2;
            c.V1 = c.V1 & c.T0;
            c.V1 = c.V1 | c.V0;
            memory.WriteU32(c.A2, c.V1);
            // The ramp at +0x8E rises by 4 per frame and stops at 128, 32 frames after its reset.
            // The record chosen by +0x8C gets colour ramp × level >> 7, and the other gets (128 −
            // ramp) × level >> 7. For example, level 128 and ramp 32 give 32 and 96; at ramp 128
            // they give 128 and 0.
            c.V0 = memory.ReadU16(c.T3 + 0x8E);
            c.V1 = c.V0 + 4;
            c.V0 = (uint)((int)c.V1 < 0x81 ? 1 : 0);
            if (c.V0 == 0) {
                c.V1 = 0x80;
            }
            c.V0 = (uint)(short)memory.ReadU16(c.T3 + 0x2F8);
            memory.WriteU16(c.T3 + 0x8E, (ushort)(c.V1));
            c.V1 = c.V1 & 0xFFFF;
            long product = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V1 = memory.ReadU16(c.T3 + 0x8C);
            // Record offset within the group: (index × 8 − index) × 4 = 28 × index. The other
            // record's offset is found by XOR-ing the low bit of +0x8C.
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.A0 + c.V0;
            c.T6 = c.LO;
            c.A2 = (uint)((int)c.T6 >> 7);
            memory.WriteU8(c.V0 + 12, (byte)(c.A2));
            memory.WriteU8(c.V0 + 13, (byte)(c.A2));
            memory.WriteU8(c.V0 + 14, (byte)(c.A2));
            c.A0 = memory.ReadU32(c.T5 + 0x22A0);
            c.V1 = memory.ReadU16(c.A0 + 0x8E);
            c.V0 = 0x80;
            c.A2 = c.V0 - c.V1;
            c.V0 = (uint)(short)memory.ReadU16(c.A0 + 0x2F8);
            c.V1 = memory.ReadU32(c.T4 + 0x4);
            product = (long)(int)c.A2 * (long)(int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + 0xC;
            c.V1 = memory.ReadU16(c.A0 + 0x8C);
            c.A0 = c.A0 + c.V0;
            c.V1 = c.V1 ^ 0x1;
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.A0 + c.V0;
            c.T6 = c.LO;
            c.A2 = (uint)((int)c.T6 >> 7);
            memory.WriteU8(c.V0 + 12, (byte)(c.A2));
            memory.WriteU8(c.V0 + 13, (byte)(c.A2));
            memory.WriteU8(c.V0 + 14, (byte)(c.A2));
        }

        c.RA = memory.ReadU32(c.SP + 52);
        c.FP = memory.ReadU32(c.SP + 48);
        c.S7 = memory.ReadU32(c.SP + 44);
        c.S6 = memory.ReadU32(c.SP + 40);
        c.S5 = memory.ReadU32(c.SP + 36);
        c.S4 = memory.ReadU32(c.SP + 32);
        c.S3 = memory.ReadU32(c.SP + 28);
        c.S2 = memory.ReadU32(c.SP + 24);
        c.S1 = memory.ReadU32(c.SP + 20);
        c.S0 = memory.ReadU32(c.SP + 16);
        c.SP = c.SP + 56;
    }

    /// <summary>
    /// Continues func_800116F4_credits while the level is not 128. It fills a 32-byte record at S0
    /// with pairs (40, 0), (360, 0), (40, 480) and (360, 480) and one colour, 255 − 2 × level, then
    /// leaves the splice to func_800117F4_credits. It is only valid from that branch, with its
    /// 56-byte frame live.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011750_credits(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;

        memory.WriteU8(c.S0 + 3, (byte)(c.V0));
        c.V0 = 5;
        memory.WriteU8(c.S0 + 11, (byte)(c.V0));
        c.V0 = 0x28;
        memory.WriteU32(c.S0 + 4, c.V1);
        memory.WriteU8(c.S0 + 15, (byte)(c.V0));
        c.RA = 0x8001176C;
        MediEvil_game.func_800A4CBC(c, m);

        c.A0 = 0xE1000000;
        c.A0 = c.A0 | 0x240;
        c.A1 = 0xFF0000;
        c.V1 = 0x168;
        c.T6 = 0x80010000;
        memory.WriteU16(c.S0 + 20, (ushort)(c.V1));
        memory.WriteU16(c.S0 + 28, (ushort)(c.V1));
        c.V1 = memory.ReadU32(c.T6 + 0x22A0);
        c.V0 = 0x28;
        memory.WriteU16(c.S0 + 16, (ushort)(c.V0));
        memory.WriteU16(c.S0 + 24, (ushort)(c.V0));
        c.V0 = 0x1E0;
        memory.WriteU16(c.S0 + 26, (ushort)(c.V0));
        memory.WriteU16(c.S0 + 30, (ushort)(c.V0));
        c.V0 = memory.ReadU8(c.S0 + 15);
        c.A1 = c.A1 | 0xFFFF;
        memory.WriteU16(c.S0 + 18, (ushort)(0));
        memory.WriteU16(c.S0 + 22, (ushort)(0));
        // Colour example: level 0 gives 255, level 64 gives 127 and level 120 gives 15. The result
        // lands in bytes +12..+14.
        c.V1 = (uint)(short)memory.ReadU16(c.V1 + 0x2F8);
        c.V0 = c.V0 | 2;
        memory.WriteU8(c.S0 + 15, (byte)(c.V0));
        c.V0 = 0xFF;
        memory.WriteU32(c.S0 + 4, c.A0);
        c.V1 = c.V1 << 1;
        c.A2 = c.V0 - c.V1;
        c.V0 = 0x800F0000;
        memory.WriteU8(c.S0 + 12, (byte)(c.A2));
        memory.WriteU8(c.S0 + 13, (byte)(c.A2));
        memory.WriteU8(c.S0 + 14, (byte)(c.A2));
        // Loads the table entry value and the record's first word so func_800117F4_credits can
        // finish the splice with A1 = 0x00FFFFFF and A2 = 0xFF000000.
        c.A0 = memory.ReadU32(c.V0 - 0x244C);
        c.A2 = 0xFF000000;
        c.V0 = memory.ReadU32(c.A0 + 0x78);
        c.V1 = memory.ReadU32(c.S0);
        c.V0 = memory.ReadU32(c.V0);
        func_800117F4_credits(c, m);
    }

    /// <summary>
    /// Finishes splicing the 32-byte record into entry 0 and moves 0x1F800010 past it. It then
    /// builds the two 44-byte records and handles flags 0x1, 0x2 and 0x40 in the same way as
    /// func_800116F4_credits, and unwinds the 56-byte frame that method opened.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800117F4_credits(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;

        c.V1 = c.V1 & c.A2;
        c.V0 = c.V0 & c.A1;
        c.V1 = c.V1 | c.V0;
        memory.WriteU32(c.S0, c.V1);
        c.V1 = memory.ReadU32(c.A0 + 0x78);
        c.A1 = c.S0 & c.A1;
        c.V0 = memory.ReadU32(c.V1);
        c.S0 = c.S0 + 0x20;
        // The new next-free address is stored before it is read back below, so the 44-byte records
        // start 0x20 bytes after the 32-byte one.
        memory.WriteU32(c.S1 + 16, c.S0);
        c.V0 = c.V0 & c.A2;
        c.V0 = c.V0 | c.A1;
        memory.WriteU32(c.V1, c.V0);

        c.FP = 0xE1000000;
        c.FP = c.FP | 0x200;
        c.S7 = 0xE1000000;
        c.S7 = c.S7 | 0x240;
        c.S2 = 0xFF0000;
        c.T6 = 0x1F800000;
        c.S0 = memory.ReadU32(c.T6 + 16);
        c.S2 = c.S2 | 0xFFFF;
        c.A0 = c.S0;
        c.A1 = c.S0 + 8;
        c.T6 = 1;
        memory.WriteU8(c.S0 + 3, (byte)(c.T6));
        c.T6 = 8;
        memory.WriteU8(c.S0 + 11, (byte)(c.T6));
        c.T6 = 0x38;
        memory.WriteU32(c.S0 + 4, c.FP);
        memory.WriteU8(c.S0 + 15, (byte)(c.T6));
        c.RA = 0x8001186C;
        MediEvil_game.func_800A4CBC(c, m);

        c.S3 = 0x28;
        c.S5 = 0x168;
        c.V0 = 0x50;
        c.S1 = 0xFF;
        c.S6 = 0x800F0000;
        memory.WriteU16(c.S0 + 34, (ushort)(c.V0));
        memory.WriteU16(c.S0 + 42, (ushort)(c.V0));
        c.V0 = memory.ReadU8(c.S0 + 15);
        c.S4 = 0xFF000000;
        memory.WriteU8(c.S0 + 12, (byte)(c.S1));
        memory.WriteU8(c.S0 + 13, (byte)(c.S1));
        memory.WriteU8(c.S0 + 14, (byte)(c.S1));
        memory.WriteU8(c.S0 + 20, (byte)(c.S1));
        memory.WriteU8(c.S0 + 21, (byte)(c.S1));
        memory.WriteU8(c.S0 + 22, (byte)(c.S1));
        memory.WriteU8(c.S0 + 28, (byte)(0));
        memory.WriteU8(c.S0 + 29, (byte)(0));
        memory.WriteU8(c.S0 + 30, (byte)(0));
        memory.WriteU8(c.S0 + 36, (byte)(0));
        memory.WriteU8(c.S0 + 37, (byte)(0));
        memory.WriteU8(c.S0 + 38, (byte)(0));
        c.V0 = c.V0 | 2;
        memory.WriteU8(c.S0 + 15, (byte)(c.V0));
        c.A0 = memory.ReadU32(c.S6 - 0x244C);
        c.A2 = c.S0 & c.S2;
        memory.WriteU16(c.S0 + 16, (ushort)(c.S3));
        memory.WriteU16(c.S0 + 18, (ushort)(0));
        memory.WriteU16(c.S0 + 24, (ushort)(c.S5));
        memory.WriteU16(c.S0 + 26, (ushort)(0));
        memory.WriteU16(c.S0 + 32, (ushort)(c.S3));
        memory.WriteU16(c.S0 + 40, (ushort)(c.S5));
        memory.WriteU32(c.S0 + 4, c.S7);
        c.V0 = memory.ReadU32(c.A0 + 120);
        c.V1 = memory.ReadU32(c.S0);
        c.V0 = memory.ReadU32(c.V0);
        c.V1 = c.V1 & c.S4;
        c.V0 = c.V0 & c.S2;
        c.V1 = c.V1 | c.V0;
        memory.WriteU32(c.S0, c.V1);
        // Splicing the second record after the first leaves entry 0's chain as second record,
        // first record, then the 32-byte record.
        c.S0 = c.S0 + 0x2C;
        c.V1 = memory.ReadU32(c.A0 + 120);
        c.A0 = c.S0;
        c.V0 = memory.ReadU32(c.V1);
        c.A1 = c.S0 + 8;
        c.V0 = c.V0 & c.S4;
        c.V0 = c.V0 | c.A2;
        memory.WriteU32(c.V1, c.V0);
        c.T6 = 1;
        memory.WriteU8(c.S0 + 3, (byte)(c.T6));
        memory.WriteU32(c.S0 + 4, c.FP);
        c.T6 = 8;
        memory.WriteU8(c.S0 + 11, (byte)(c.T6));
        c.T6 = 0x38;
        memory.WriteU8(c.S0 + 15, (byte)(c.T6));
        c.RA = 0x80011948;
        MediEvil_game.func_800A4CBC(c, m);

        c.V1 = memory.ReadU8(c.S0 + 15);
        c.V0 = 0x190;
        memory.WriteU16(c.S0 + 18, (ushort)(c.V0));
        memory.WriteU16(c.S0 + 26, (ushort)(c.V0));
        c.V0 = 0x1E0;
        memory.WriteU8(c.S0 + 12, (byte)(0));
        memory.WriteU8(c.S0 + 13, (byte)(0));
        memory.WriteU8(c.S0 + 14, (byte)(0));
        memory.WriteU8(c.S0 + 20, (byte)(0));
        memory.WriteU8(c.S0 + 21, (byte)(0));
        memory.WriteU8(c.S0 + 22, (byte)(0));
        memory.WriteU8(c.S0 + 28, (byte)(c.S1));
        memory.WriteU8(c.S0 + 29, (byte)(c.S1));
        memory.WriteU8(c.S0 + 30, (byte)(c.S1));
        memory.WriteU8(c.S0 + 36, (byte)(c.S1));
        memory.WriteU8(c.S0 + 37, (byte)(c.S1));
        memory.WriteU8(c.S0 + 38, (byte)(c.S1));
        c.V1 = c.V1 | 2;
        memory.WriteU8(c.S0 + 15, (byte)(c.V1));
        c.A0 = memory.ReadU32(c.S6 - 0x244C);
        c.T6 = 0x80010000;
        memory.WriteU16(c.S0 + 16, (ushort)(c.S3));
        memory.WriteU16(c.S0 + 24, (ushort)(c.S5));
        memory.WriteU16(c.S0 + 32, (ushort)(c.S3));
        memory.WriteU16(c.S0 + 34, (ushort)(c.V0));
        memory.WriteU16(c.S0 + 40, (ushort)(c.S5));
        memory.WriteU16(c.S0 + 42, (ushort)(c.V0));
        memory.WriteU32(c.S0 + 4, c.S7);
        c.V0 = memory.ReadU32(c.A0 + 120);
        c.V1 = memory.ReadU32(c.S0);
        c.V0 = memory.ReadU32(c.V0);
        c.V1 = c.V1 & c.S4;
        c.V0 = c.V0 & c.S2;
        c.V1 = c.V1 | c.V0;
        c.S2 = c.S0 & c.S2;
        memory.WriteU32(c.S0, c.V1);
        c.V1 = memory.ReadU32(c.A0 + 120);
        c.S0 = c.S0 + 0x2C;
        c.V0 = memory.ReadU32(c.V1);
        c.A0 = memory.ReadU32(c.T6 + 0x22A0);
        c.V0 = c.V0 & c.S4;
        c.V0 = c.V0 | c.S2;
        memory.WriteU32(c.V1, c.V0);
        c.V1 = memory.ReadU32(c.A0 + 0x7C);
        c.T6 = 0x1F800000;
        c.V0 = c.V1 & 0x1;
        if (c.V0 == 0) {
            memory.WriteU32(c.T6 + 16, c.S0);
            c.V0 = c.V1 & 0x2;
            c.T5 = 0x80010000;
            if (c.V0 != 0) {
                c.A0 = 0;
                c.RA = 0x80011A4C;
                MediEvil_game.func_800B1DD8(c, m);

                // The toggle alternates the upload area: if +0x8C was 1 it becomes 0, and the
                // strips land at y 0.
                c.S0 = 0;
                c.S4 = 0x80010000;
                c.S6 = 0x10;
                c.S5 = 0xC0;
                c.V1 = memory.ReadU32(c.S4 + 0x22A0);
                c.S3 = 0x9C;
                c.S2 = memory.ReadU32(c.V1 + 8);
                c.V0 = memory.ReadU16(c.V1 + 140);
                c.S1 = 0x280;
                memory.WriteU16(c.V1 + 142, (ushort)(0));
                c.V0 = c.V0 ^ 1;
                memory.WriteU16(c.V1 + 140, (ushort)(c.V0));
                c.A1 = c.S2;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.S2 = c.S2 + 0x1800;
                    c.V1 = c.S0 << 3;
                    c.V0 = memory.ReadU32(c.S4 + 0x22A0);
                    c.S0 = c.S0 + 1;
                    c.A0 = c.V0 + c.S3;
                    c.V1 = c.V0 + c.V1;
                    memory.WriteU16(c.V1 + 160, (ushort)(c.S6));
                    memory.WriteU16(c.V1 + 162, (ushort)(c.S5));
                    c.V0 = memory.ReadU16(c.V0 + 140);
                    c.S3 = c.S3 + 8;
                    memory.WriteU16(c.V1 + 156, (ushort)(c.S1));
                    c.S1 = c.S1 + 0x10;
                    c.V0 = c.V0 << 8;
                    memory.WriteU16(c.V1 + 158, (ushort)(c.V0));
                    c.RA = 0x80011ABC;
                    MediEvil_game.LoadImage_game(c, m);

                    c.V0 = (uint)((int)c.S0 < 0xE ? 1 : 0);
                    if (c.V0 == 0) {
                        break;
                    }
                    c.A1 = c.S2;
                }
                c.A1 = c.S2;
                c.V0 = 0x80010000;
                c.A0 = memory.ReadU32(c.V0 + 0x22A0);
                c.V0 = memory.ReadU32(c.A0 + 0x7C);
                c.V1 = 0xFFFFFFFD;
                c.V0 = c.V0 | 0x40;
                c.V0 = c.V0 & c.V1;
                memory.WriteU32(c.A0 + 0x7C, c.V0);
                c.T5 = 0x80010000;
            }
        } else {
            memory.WriteU32(c.T6 + 16, c.S0);
            c.A0 = memory.ReadU32(c.A0 + 8);
            c.A1 = 0x5400;
            c.RA = 0x80011A14;
            MediEvil_game.func_800B1DB8(c, m);

            c.T6 = 0x80010000;
            c.V0 = memory.ReadU32(c.T6 + 0x22A0);
            c.V1 = memory.ReadU32(c.V0 + 0x7C);
            c.A0 = 0xFFFFFFFE;
            c.V1 = c.V1 & c.A0;
            c.V1 = c.V1 | 2;
            memory.WriteU32(c.V0 + 0x7C, c.V1);
            c.T5 = 0x80010000;
        }

        // The entry index comes from the halfword at +0x68 of the struct. A value of 1 gives byte
        // offset 0, the same entry the other three records use.
        c.T3 = memory.ReadU32(c.T5 + 0x22A0);
        c.V0 = memory.ReadU32(c.T3 + 0x7C);
        c.V0 = c.V0 & 0x40;
        if (c.V0 == 0) {
            c.T2 = 0xFF0000;
        } else {
            c.T2 = 0xFF0000;
            c.T2 = c.T2 | 0xFFFF;
            c.V0 = 0x800F0000;
            c.T4 = 0x1F800000;
            c.T1 = memory.ReadU32(c.V0 - 0x244C);
            c.V0 = memory.ReadU32(c.T4 + 0x4);
            c.T0 = 0xFF000000;
            c.A0 = c.V0 << 3;
            c.A0 = c.A0 - c.V0;
            c.A0 = c.A0 << 3;
            c.A3 = c.A0 + c.T3;
            c.A0 = c.A0 + 0xC;
            c.A2 = memory.ReadU16(c.T1 + 0x68);
            c.V0 = memory.ReadU32(c.T1 + 0x78);
            c.V1 = memory.ReadU32(c.A3 + 0xC);
            c.A2 = c.A2 - 1;
            c.A2 = c.A2 << 2;
            c.V0 = c.A2 + c.V0;
            c.V0 = memory.ReadU32(c.V0);
            c.V1 = c.V1 & c.T0;
            c.V0 = c.V0 & c.T2;
            c.V1 = c.V1 | c.V0;
            memory.WriteU32(c.A3 + 0xC, c.V1);
            c.A1 = memory.ReadU32(c.T1 + 0x78);
            c.A0 = c.T3 + c.A0;
            c.A1 = c.A2 + c.A1;
            c.V0 = memory.ReadU32(c.A1);
            c.V1 = c.A0 & c.T2;
            c.V0 = c.V0 & c.T0;
            c.V0 = c.V0 | c.V1;
            memory.WriteU32(c.A1, c.V0);
            c.V0 = memory.ReadU32(c.T1 + 0x78);
            c.V1 = memory.ReadU32(c.A3 + 0x28);
            c.V0 = c.A2 + c.V0;
            c.V0 = memory.ReadU32(c.V0);
            c.V1 = c.V1 & c.T0;
            c.V0 = c.V0 & c.T2;
            c.V1 = c.V1 | c.V0;
            memory.WriteU32(c.A3 + 0x28, c.V1);
            c.V0 = memory.ReadU32(c.T1 + 0x78);
            c.A2 = c.A2 + c.V0;
            c.V0 = c.A0 + 0x1C;
            c.V1 = memory.ReadU32(c.A2);
            c.V0 = c.V0 & c.T2;
            c.V1 = c.V1 & c.T0;
            c.V1 = c.V1 | c.V0;
            memory.WriteU32(c.A2, c.V1);
            c.V0 = memory.ReadU16(c.T3 + 0x8E);
            c.V1 = c.V0 + 4;
            c.V0 = (uint)((int)c.V1 < 0x81 ? 1 : 0);
            if (c.V0 == 0) {
                c.V1 = 0x80;
            }
            c.V0 = (uint)(short)memory.ReadU16(c.T3 + 0x2F8);
            memory.WriteU16(c.T3 + 0x8E, (ushort)(c.V1));
            c.V1 = c.V1 & 0xFFFF;
            long product = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V1 = memory.ReadU16(c.T3 + 0x8C);
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.A0 + c.V0;
            c.T6 = c.LO;
            c.A2 = (uint)((int)c.T6 >> 7);
            memory.WriteU8(c.V0 + 12, (byte)(c.A2));
            memory.WriteU8(c.V0 + 13, (byte)(c.A2));
            memory.WriteU8(c.V0 + 14, (byte)(c.A2));
            c.A0 = memory.ReadU32(c.T5 + 0x22A0);
            c.V1 = memory.ReadU16(c.A0 + 0x8E);
            c.V0 = 0x80;
            c.A2 = c.V0 - c.V1;
            c.V0 = (uint)(short)memory.ReadU16(c.A0 + 0x2F8);
            c.V1 = memory.ReadU32(c.T4 + 0x4);
            product = (long)(int)c.A2 * (long)(int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + 0xC;
            c.V1 = memory.ReadU16(c.A0 + 0x8C);
            c.A0 = c.A0 + c.V0;
            c.V1 = c.V1 ^ 0x1;
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.A0 + c.V0;
            c.T6 = c.LO;
            c.A2 = (uint)((int)c.T6 >> 7);
            memory.WriteU8(c.V0 + 12, (byte)(c.A2));
            memory.WriteU8(c.V0 + 13, (byte)(c.A2));
            memory.WriteU8(c.V0 + 14, (byte)(c.A2));
        }

        c.RA = memory.ReadU32(c.SP + 52);
        c.FP = memory.ReadU32(c.SP + 48);
        c.S7 = memory.ReadU32(c.SP + 44);
        c.S6 = memory.ReadU32(c.SP + 40);
        c.S5 = memory.ReadU32(c.SP + 36);
        c.S4 = memory.ReadU32(c.SP + 32);
        c.S3 = memory.ReadU32(c.SP + 28);
        c.S2 = memory.ReadU32(c.SP + 24);
        c.S1 = memory.ReadU32(c.SP + 20);
        c.S0 = memory.ReadU32(c.SP + 16);
        c.SP = c.SP + 56;
    }

    /// <summary>
    /// Opcode loop. Each pass reads the opcode word at the position held in +0x84, takes a handler
    /// address from the table at 0x80012288 at opcode × 4, and dispatches it; for example, opcode 3
    /// reads 0x80012294. Handlers move +0x84 themselves, so a handler that returns 0 without moving
    /// is retried next frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011CAC_credits(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;

        // A 40-byte frame saves S0–S3 and RA. S1 = 1 and S0 = 2 are the loop's comparison values.
        c.SP = c.SP - 40;
        c.V0 = 0x80010000;
        memory.WriteU32(c.SP + 28, c.S3);
        c.S3 = c.V0 + 0x2288;
        memory.WriteU32(c.SP + 24, c.S2);
        c.S2 = 0x80010000;
        memory.WriteU32(c.SP + 20, c.S1);
        c.S1 = 1;
        memory.WriteU32(c.SP + 16, c.S0);
        c.S0 = 2;
        memory.WriteU32(c.SP + 32, c.RA);
        do {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = memory.ReadU32(c.S2 + 0x22A0);
            c.V0 = memory.ReadU32(c.V0 + 0x84);
            c.V0 = memory.ReadU32(c.V0);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.S3;
            c.V0 = memory.ReadU32(c.V0);
            c.RA = 0x80011D08;
            Dispatcher.Call(c, m, c.V0);
        } while (c.V0 != 0 && (c.V0 == c.S1 || c.V0 != c.S0));
        c.RA = memory.ReadU32(c.SP + 32);
        c.S3 = memory.ReadU32(c.SP + 28);
        c.S2 = memory.ReadU32(c.SP + 24);
        c.S1 = memory.ReadU32(c.SP + 20);
        c.S0 = memory.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
    }

    /// <summary>
    /// Object pass. It turns a 16.16 rate into whole steps, moves and retires live objects in the
    /// 40 slots at state+0x118, and once the distance at +0x110 reaches the threshold at +0x114,
    /// spawns the next entry of the list at +0x10C. Its normal end and func_80011F40 both add the
    /// steps to +0x110 before unwinding the 72-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011D3C_credits(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;

        c.SP = c.SP - 72;
        memory.WriteU32(c.SP + 48, c.S4);
        c.S4 = 0;
        c.V0 = 0x80010000;
        memory.WriteU32(c.SP + 40, c.S2);
        // S2 = 0x8001339C is the default data pointer for spawns. Its byte at +8, at 0x800133A4,
        // is what the retire test adds.
        c.S2 = c.V0 + 0x339C;
        c.V0 = 0x800F0000;
        c.V1 = memory.ReadU32(c.V0 - 0x119C);
        c.V0 = 9;
        memory.WriteU32(c.SP + 64, c.RA);
        memory.WriteU32(c.SP + 60, c.S7);
        memory.WriteU32(c.SP + 56, c.S6);
        memory.WriteU32(c.SP + 52, c.S5);
        memory.WriteU32(c.SP + 44, c.S3);
        memory.WriteU32(c.SP + 36, c.S1);
        // The per-frame rate is 0xC780 when the word at 0x800EEE64 is not 9, and 0x3333 when it
        // is.
        if (c.V1 != c.V0) {
            memory.WriteU32(c.SP + 32, c.S0);
            c.V0 = 0x80010000;
            c.V1 = memory.ReadU32(c.V0 + 0x33B8);
            c.A0 = 0xC780;
            c.V1 = c.V1 + c.A0;
            memory.WriteU32(c.V0 + 0x33B8, c.V1);
        } else {
            memory.WriteU32(c.SP + 32, c.S0);
            c.V1 = 0x80010000;
            c.V0 = memory.ReadU32(c.V1 + 0x33B8);
            c.V0 = c.V0 + 0x3333;
            memory.WriteU32(c.V1 + 0x33B8, c.V0);
        }

        c.S1 = 0;
        c.S5 = 0x80010000;
        c.V0 = 0x80010000;
        c.V1 = memory.ReadU32(c.V0 + 0x33B8);
        c.S7 = 0x80010000;
        // The top 16 bits become this frame's whole step in S6, and only the fraction stays at
        // 0x800133B8. At 0xC780, frame 1 gives 0 and frame 2 reaches 0x18F00, giving S6 = 1 and
        // keeping 0x8F00. At 0x3333, five frames sum to 0xFFFF, so the first step comes on the
        // sixth.
        c.S6 = (uint)((int)c.V1 >> 16);
        c.A0 = c.S6 << 16;
        c.V1 = c.V1 - c.A0;
        memory.WriteU32(c.V0 + 0x33B8, c.V1);
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = memory.ReadU32(c.S5 + 0x22A0);
            c.S3 = c.S1 << 2;
            c.V1 = c.V0 + c.S3;
            c.S0 = memory.ReadU32(c.V1 + 0x118);
            if (c.S0 == 0) {
                c.A1 = 0x80010000;
            } else {
                c.A1 = 0x80010000;
                c.A0 = c.S0;
                // Subtracts the step from the halfword at +26 of the object. It then puts the
                // slot's +0x258 word back at 0x800133C0 and calls func_800A6A3C with the object,
                // 0x80012F10 and the slot's +0x1B8 halfword, replaying the inputs func_80011F40
                // used when it created the object.
                c.V0 = memory.ReadU16(c.S0 + 26);
                c.V0 = c.V0 - c.S6;
                memory.WriteU16(c.S0 + 26, (ushort)(c.V0));
                c.A2 = memory.ReadU16(c.V1 + 0x1B8);
                c.V0 = memory.ReadU32(c.V1 + 0x258);
                c.A1 = c.A1 + 0x2F10;
                memory.WriteU32(c.S7 + 0x33C0, c.V0);
                c.RA = 0x80011E14;
                MediEvil_game.func_800A6A3C(c, m);

                // Retire test: the word at 0x1F800004 picks the pointer at object +40 + 4 × index.
                // The signed halfword at that pointer + 20 × (signed halfword at object +38) − 10,
                // plus the byte at 0x800133A4, must stay above 0. For example, −30 plus a byte of
                // 20 gives −10, so func_800A69E0 gets the object and its slot is cleared.
                c.V0 = 0x1F800000;
                c.V1 = memory.ReadU32(c.V0 + 4);
                c.A0 = (uint)(short)memory.ReadU16(c.S0 + 38);
                c.V1 = c.V1 << 2;
                c.V1 = c.S0 + c.V1;
                c.V0 = c.A0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V1 = memory.ReadU32(c.V1 + 40);
                c.V0 = c.V0 << 2;
                c.V1 = c.V0 + c.V1;
                c.V0 = (uint)(short)memory.ReadU16(c.V1 - 10);
                c.V1 = memory.ReadU8(c.S2 + 8);
                c.V0 = c.V0 + c.V1;
                if ((int)c.V0 <= 0) {
                    c.A0 = c.S0;
                    c.RA = 0x80011E5C;
                    MediEvil_game.func_800A69E0(c, m);

                    c.V0 = memory.ReadU32(c.S5 + 0x22A0);
                    c.V0 = c.V0 + c.S3;
                    memory.WriteU32(c.V0 + 0x118, 0);
                }
            }
            c.S1 = c.S1 + 1;
            c.V0 = (uint)((int)c.S1 < 0x28 ? 1 : 0);
            if (c.V0 == 0) {
                break;
            }
            c.A0 = 0x80010000;
        }
        // A spawn is tried only when +0x110 ≥ +0x114 (signed). The first empty slot takes the next
        // list entry, and the method returns right after that spawn.
        c.A0 = 0x80010000;
        c.V0 = memory.ReadU32(c.A0 + 0x22A0);
        c.V1 = memory.ReadU32(c.V0 + 0x110);
        c.V0 = memory.ReadU32(c.V0 + 0x114);
        c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
        if (c.V1 != 0) {
            c.V0 = 0x80010000;
        } else {
            c.V0 = 0x80010000;
            c.S1 = 0;
            c.S3 = c.A0;
            c.V0 = 0x80010000;
            // A1 = 0x80010DC0 is the base of the type table. S0 = 0x800F0000 lets func_80011F40
            // reach 0x800EDBB4 as S0 − 0x244C.
            c.A1 = c.V0 + 0xDC0;
            c.A0 = 0x80010000;
            c.S0 = 0x800F0000;
            c.S5 = 0x80010000;
            do {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V1 = memory.ReadU32(c.S3 + 0x22A0);
                c.V0 = c.S1 << 2;
                c.V0 = c.V1 + c.V0;
                c.V0 = memory.ReadU32(c.V0 + 0x118);
                if (c.V0 == 0) {
                    // List entries are 8 bytes: a type word and an argument word. Types 5 and up
                    // (unsigned) go straight to func_80011F40 with the defaults S2 = 0x8001339C
                    // and S4 = 0. Smaller types read a target from 0x80010DC0 + type × 4; targets
                    // matching a setter below call it, and anything else is dispatched.
                    c.V0 = memory.ReadU32(c.V1 + 0x10C);
                    c.V1 = memory.ReadU32(c.V0);
                    c.V0 = (uint)(c.V1 < 5 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.V0 = c.V1 << 2;
                        func_80011F40(c, m);
                        return;
                    }
                    c.V0 = c.V1 << 2;
                    c.V0 = c.V0 + c.A1;
                    c.V0 = memory.ReadU32(c.V0);
                    switch (c.V0) {
                        case 0x80011F04:
                            func_80011F04(c, m);
                            return;
                        case 0x80011F10:
                            func_80011F10_credits(c, m);
                            return;
                        case 0x80011F1C:
                            func_80011F1C_credits(c, m);
                            return;
                        case 0x80011F28:
                            func_80011F28_credits(c, m);
                            return;
                        case 0x80011F34:
                            func_80011F34(c, m);
                            return;
                        default:
                            Dispatcher.Call(c, m, c.V0);
                            return;
                    }
                }
                // If every slot is occupied the scan ends with no spawn. The threshold stays
                // reached, so the spawn is tried again next frame.
                c.S1 = c.S1 + 1;
                c.V0 = (uint)((int)c.S1 < 0x28 ? 1 : 0);
            } while (c.V0 != 0);
            c.V0 = 0x80010000;
        }

        // The distance grows by whole steps only; the fraction stays in 0x800133B8 for the next
        // frame.
        c.V1 = memory.ReadU32(c.V0 + 0x22A0);
        c.V0 = memory.ReadU32(c.V1 + 0x110);
        c.V0 = c.V0 + c.S6;
        memory.WriteU32(c.V1 + 0x110, c.V0);
        c.RA = memory.ReadU32(c.SP + 64);
        c.S7 = memory.ReadU32(c.SP + 60);
        c.S6 = memory.ReadU32(c.SP + 56);
        c.S5 = memory.ReadU32(c.SP + 52);
        c.S4 = memory.ReadU32(c.SP + 48);
        c.S3 = memory.ReadU32(c.SP + 44);
        c.S2 = memory.ReadU32(c.SP + 40);
        c.S1 = memory.ReadU32(c.SP + 36);
        c.S0 = memory.ReadU32(c.SP + 32);
        c.SP = c.SP + 72;
    }

    /// <summary>
    /// Entry point partway into func_80011D3C_credits, after the rate has been added. It expects V0
    /// = 0x80010000, S1 = 0, S2 and S5 set, and the 72-byte frame live. After the slot pass it
    /// either finishes through func_800120C4 or continues the spawn scan at 0x80011EB8 with S1, S3,
    /// A1 = the type table and S0 = 0x800F0000 in place.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011DB8_credits(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;

        c.V1 = memory.ReadU32(c.V0 + 0x33B8);
        c.S7 = 0x80010000;
        c.S6 = (uint)((int)c.V1 >> 16);
        c.A0 = c.S6 << 16;
        c.V1 = c.V1 - c.A0;
        memory.WriteU32(c.V0 + 0x33B8, c.V1);
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = memory.ReadU32(c.S5 + 0x22A0);
            c.S3 = c.S1 << 2;
            c.V1 = c.V0 + c.S3;
            c.S0 = memory.ReadU32(c.V1 + 0x118);
            if (c.S0 == 0) {
                c.A1 = 0x80010000;
            } else {
                c.A1 = 0x80010000;
                c.A0 = c.S0;
                c.V0 = memory.ReadU16(c.S0 + 26);
                c.V0 = c.V0 - c.S6;
                memory.WriteU16(c.S0 + 26, (ushort)(c.V0));
                c.A2 = memory.ReadU16(c.V1 + 0x1B8);
                c.V0 = memory.ReadU32(c.V1 + 0x258);
                c.A1 = c.A1 + 0x2F10;
                memory.WriteU32(c.S7 + 0x33C0, c.V0);
                c.RA = 0x80011E14;
                MediEvil_game.func_800A6A3C(c, m);

                c.V0 = 0x1F800000;
                c.V1 = memory.ReadU32(c.V0 + 4);
                c.A0 = (uint)(short)memory.ReadU16(c.S0 + 38);
                c.V1 = c.V1 << 2;
                c.V1 = c.S0 + c.V1;
                c.V0 = c.A0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V1 = memory.ReadU32(c.V1 + 40);
                c.V0 = c.V0 << 2;
                c.V1 = c.V0 + c.V1;
                c.V0 = (uint)(short)memory.ReadU16(c.V1 - 10);
                c.V1 = memory.ReadU8(c.S2 + 8);
                c.V0 = c.V0 + c.V1;
                if ((int)c.V0 <= 0) {
                    c.A0 = c.S0;
                    c.RA = 0x80011E5C;
                    MediEvil_game.func_800A69E0(c, m);

                    c.V0 = memory.ReadU32(c.S5 + 0x22A0);
                    c.V0 = c.V0 + c.S3;
                    memory.WriteU32(c.V0 + 0x118, 0);
                }
            }
            c.S1 = c.S1 + 1;
            c.V0 = (uint)((int)c.S1 < 0x28 ? 1 : 0);
            if (c.V0 == 0) {
                break;
            }
            c.A0 = 0x80010000;
        }
        c.A0 = 0x80010000;
        c.V0 = memory.ReadU32(c.A0 + 0x22A0);
        c.V1 = memory.ReadU32(c.V0 + 0x110);
        c.V0 = memory.ReadU32(c.V0 + 0x114);
        c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
        if (c.V1 != 0) {
            c.V0 = 0x80010000;
            func_800120C4(c, m);
            return;
        }
        c.V0 = 0x80010000;
        c.S1 = 0;
        c.S3 = c.A0;
        c.V0 = 0x80010000;
        c.A1 = c.V0 + 0xDC0;
        c.A0 = 0x80010000;
        c.S0 = 0x800F0000;
        c.S5 = 0x80010000;
        Dispatcher.Call(c, m, 0x80011EB8);
    }

    /// <summary>
    /// Spawn scan from slot S1. An occupied slot goes to func_800120B0, which moves to the next
    /// slot or finishes. An empty slot reads the next entry type: 5 and up go to func_80011F40,
    /// smaller types through the type table. A target equal to one of this method's own labels
    /// keeps the loop here; any other target is dispatched.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011EB8_credits(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;

        uint target = 0x80011EB8;
        while (true) {
            if (target == 0x80011EB8) {
                c.V1 = memory.ReadU32(c.S3 + 0x22A0);
                c.V0 = c.S1 << 2;
                c.V0 = c.V1 + c.V0;
                c.V0 = memory.ReadU32(c.V0 + 0x118);
                if (c.V0 != 0) {
                    func_800120B0(c, m);
                    return;
                }
                target = 0x80011ED4;
            }
            if (target == 0x80011ED4) {
                c.V0 = memory.ReadU32(c.V1 + 0x10C);
                c.V1 = memory.ReadU32(c.V0);
                c.V0 = (uint)(c.V1 < 5 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = c.V1 << 2;
                    func_80011F40(c, m);
                    return;
                }
                c.V0 = c.V1 << 2;
            }
            c.V0 = c.V0 + c.A1;
            c.V0 = memory.ReadU32(c.V0);
            target = c.V0;
            if (target != 0x80011EB8 && target != 0x80011ED4 && target != 0x80011EF0) {
                break;
            }
        }
        Dispatcher.Call(c, m, c.V0);
    }

    /// <summary>
    /// Spawn setters each choose the data pointer in S2 and the value in S4 that func_80011F40
    /// passes to func_800A6A3C and stores in the slot's +0x1B8 word. With A0 = 0x80010000, this one
    /// gives S2 = 0x800133A8 and S4 = 3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011F04(CpuContext c, IMemory m) {
        c.S2 = c.A0 + 0x33A8;
        c.S4 = 3;
        func_80011F40(c, m);
    }

    /// <summary>
    /// Same data pointer 0x800133A8, with S4 = 7.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011F10_credits(CpuContext c, IMemory m) {
        c.S2 = c.A0 + 0x33A8;
        c.S4 = 7;
        func_80011F40(c, m);
    }

    /// <summary>
    /// Same data pointer 0x800133A8, with S4 = 14.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011F1C_credits(CpuContext c, IMemory m) {
        c.S2 = c.A0 + 0x33A8;
        c.S4 = 0xE;
        func_80011F40(c, m);
    }

    /// <summary>
    /// S2 = 0x800D0000 − 0x1B10 = 0x800CE4F0, with S4 = 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011F28_credits(CpuContext c, IMemory m) {
        c.V0 = 0x800D0000;
        c.S2 = c.V0 - 0x1B10;
        c.S4 = 0;
        func_80011F40(c, m);
    }

    /// <summary>
    /// S2 = 0x8001339C, the same default the object pass starts with, and S4 = 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011F34(CpuContext c, IMemory m) {
        c.V0 = 0x80010000;
        c.S2 = c.V0 + 0x339C;
        c.S4 = 0;
        func_80011F40(c, m);
    }

    /// <summary>
    /// Creates an object for the list entry at +0x10C in slot S1 and advances the list. The entry's
    /// argument goes to func_800B33E0, and its result feeds func_800A6758 along with S2, the struct
    /// from 0x800EDBB4 and four stack words. Needs S0 = 0x800F0000, S3 = S5 = 0x80010000 and S1
    /// from the caller, and unwinds the 72-byte frame of func_80011D3C_credits.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011F40(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;

        c.V0 = memory.ReadU32(c.S3 + 0x22A0);
        c.V0 = memory.ReadU32(c.V0 + 0x10C);
        c.A0 = memory.ReadU32(c.V0 + 4);
        c.RA = 0x80011F5C;
        MediEvil_game.func_800B33E0(c, m);

        // Stack arguments at SP+16..28 are 40, 480, 320 and 480. They sit below the saved
        // registers at SP+32, so the frame's saved values survive.
        c.A0 = 0;
        c.A1 = c.S2;
        c.V1 = 0x28;
        c.A3 = 0x1E0;
        memory.WriteU32(c.SP + 16, c.V1);
        c.V1 = 0x140;
        c.A2 = memory.ReadU32(c.S0 - 0x244C);
        // Shifting left then right by 16 (signed) keeps the low halfword with its sign, so
        // 0x0001FFF0 becomes −16 in A3.
        c.V0 = c.V0 << 16;
        memory.WriteU32(c.SP + 20, c.A3);
        memory.WriteU32(c.SP + 28, c.A3);
        c.A3 = (uint)((int)c.V0 >> 16);
        memory.WriteU32(c.SP + 24, c.V1);
        c.RA = 0x80011F90;
        MediEvil_game.func_800A6758(c, m);

        // The entry's argument is stored at 0x800133C0 before func_800A6A3C and read back
        // afterwards, so the slot's +0x258 word keeps whatever that call left there.
        c.S0 = c.V0;
        c.A0 = c.S0;
        c.V0 = memory.ReadU32(c.S3 + 0x22A0);
        c.A1 = 0x80010000;
        c.V0 = memory.ReadU32(c.V0 + 0x10C);
        c.A1 = c.A1 + 0x2F10;
        c.V0 = memory.ReadU32(c.V0 + 4);
        c.A2 = c.S4;
        memory.WriteU32(c.S5 + 0x33C0, c.V0);
        c.RA = 0x80011FB8;
        MediEvil_game.func_800A6A3C(c, m);

        c.V0 = c.S1 << 2;
        c.V1 = 0x1F800000;
        c.A2 = memory.ReadU32(c.S3 + 0x22A0);
        c.A1 = memory.ReadU32(c.S5 + 0x33C0);
        c.A0 = memory.ReadU32(c.V1 + 4);
        c.V0 = c.A2 + c.V0;
        c.A0 = c.A0 << 2;
        c.A0 = c.S0 + c.A0;
        memory.WriteU32(c.V0 + 0x118, c.S0);
        memory.WriteU32(c.V0 + 0x1B8, c.S4);
        memory.WriteU32(c.V0 + 0x258, c.A1);
        // The next threshold becomes +0x114 − 480 plus the same halfword-plus-byte sum the retire
        // test computes, here taking the byte at S2+8 of this spawn's data pointer; a sum of 500
        // moves it 20 further. +0x10C advances one 8-byte entry.
        c.V1 = (uint)(short)memory.ReadU16(c.S0 + 38);
        c.A1 = memory.ReadU32(c.A2 + 0x10C);
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V1 = memory.ReadU32(c.A0 + 40);
        c.A0 = memory.ReadU8(c.S2 + 8);
        c.V1 = c.V0 + c.V1;
        c.V0 = memory.ReadU32(c.A2 + 0x114);
        c.V1 = (uint)(short)memory.ReadU16(c.V1 - 10);
        c.A3 = c.A1 + 8;
        memory.WriteU32(c.A2 + 0x10C, c.A3);
        c.V0 = c.V0 - 0x1E0;
        c.V1 = c.V1 + c.A0;
        c.V0 = c.V0 + c.V1;
        memory.WriteU32(c.A2 + 0x114, c.V0);
        // Peeks at the following entry's type. Type 6 sets the threshold to 0x7FFFFFFF and sets
        // flag 0x4. Type 5 adds its argument × 8 to the threshold and skips that entry, so an
        // argument of 12 adds 96. Type 7 moves the list pointer to 0x800122F0. Other types wait
        // for the next spawn.
        c.V1 = memory.ReadU32(c.A1 + 8);
        c.V0 = 6;
        if (c.V1 == c.V0) {
            c.V0 = (uint)((int)c.V1 < 7 ? 1 : 0);
            c.V1 = 0x7FFF0000;
            c.V0 = memory.ReadU32(c.A2 + 0x7C);
            c.V1 = c.V1 | 0xFFFF;
            memory.WriteU32(c.A2 + 0x114, c.V1);
            c.V0 = c.V0 | 4;
            memory.WriteU32(c.A2 + 0x7C, c.V0);
            c.V0 = 0x80010000;
        } else {
            c.V0 = (uint)((int)c.V1 < 7 ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = 5;
                if (c.V1 == c.V0) {
                    c.V0 = 0x80010000;
                    c.V0 = memory.ReadU32(c.A3 + 4);
                    c.V1 = memory.ReadU32(c.A2 + 0x114);
                    c.A0 = memory.ReadU32(c.A2 + 0x10C);
                    c.V0 = c.V0 << 3;
                    c.V1 = c.V1 + c.V0;
                    c.A0 = c.A0 + 8;
                    memory.WriteU32(c.A2 + 0x114, c.V1);
                    memory.WriteU32(c.A2 + 0x10C, c.A0);
                    c.V0 = 0x80010000;
                } else {
                    c.V0 = 0x80010000;
                }
            } else {
                c.V0 = 5;
                c.V0 = 7;
                if (c.V1 == c.V0) {
                    c.V0 = 0x80010000;
                    c.V0 = 0x80010000;
                    c.V0 = c.V0 + 0x22F0;
                    memory.WriteU32(c.A2 + 0x10C, c.V0);
                    c.V0 = 0x80010000;
                } else {
                    c.V0 = 0x80010000;
                }
            }
        }

        // Adds this frame's steps to +0x110 and unwinds the frame of func_80011D3C_credits, the
        // same finish as that method's own end.
        c.V1 = memory.ReadU32(c.V0 + 0x22A0);
        c.V0 = memory.ReadU32(c.V1 + 0x110);
        c.V0 = c.V0 + c.S6;
        memory.WriteU32(c.V1 + 0x110, c.V0);
        c.RA = memory.ReadU32(c.SP + 64);
        c.S7 = memory.ReadU32(c.SP + 60);
        c.S6 = memory.ReadU32(c.SP + 56);
        c.S5 = memory.ReadU32(c.SP + 52);
        c.S4 = memory.ReadU32(c.SP + 48);
        c.S3 = memory.ReadU32(c.SP + 44);
        c.S2 = memory.ReadU32(c.SP + 40);
        c.S1 = memory.ReadU32(c.SP + 36);
        c.S0 = memory.ReadU32(c.SP + 32);
        c.SP = c.SP + 72;
    }

    /// <summary>
    /// Entry point inside the type check of func_80011F40, with V1 = next type, V0 = 5, A2 = state
    /// and A3 = next entry. On a match it applies the type-5 gap and skip. Both outcomes then add
    /// the step to +0x110 and unwind the 72-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001203C_credits(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;

        if (c.V1 == c.V0) {
            c.V0 = 0x80010000;
        } else {
            c.V0 = 0x80010000;
            func_800120C4(c, m);
            return;
        }
        c.V0 = memory.ReadU32(c.A3 + 4);
        c.V1 = memory.ReadU32(c.A2 + 0x114);
        c.A0 = memory.ReadU32(c.A2 + 0x10C);
        c.V0 = c.V0 << 3;
        c.V1 = c.V1 + c.V0;
        c.A0 = c.A0 + 8;
        memory.WriteU32(c.A2 + 0x114, c.V1);
        memory.WriteU32(c.A2 + 0x10C, c.A0);
        func_800120C0(c, m);
    }

    /// <summary>
    /// Moves the spawn scan on to the next slot. After slot 39 it instead adds the step to +0x110
    /// and unwinds the 72-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800120B0(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;

        c.S1 = c.S1 + 1;
        c.V0 = (uint)((int)c.S1 < 0x28 ? 1 : 0);
        if (c.V0 != 0) {
            Dispatcher.Call(c, m, 0x80011EB8);
            return;
        }
        c.V0 = 0x80010000;
        c.V1 = memory.ReadU32(c.V0 + 0x22A0);
        c.V0 = memory.ReadU32(c.V1 + 0x110);
        c.V0 = c.V0 + c.S6;
        memory.WriteU32(c.V1 + 0x110, c.V0);
        c.RA = memory.ReadU32(c.SP + 64);
        c.S7 = memory.ReadU32(c.SP + 60);
        c.S6 = memory.ReadU32(c.SP + 56);
        c.S5 = memory.ReadU32(c.SP + 52);
        c.S4 = memory.ReadU32(c.SP + 48);
        c.S3 = memory.ReadU32(c.SP + 44);
        c.S2 = memory.ReadU32(c.SP + 40);
        c.S1 = memory.ReadU32(c.SP + 36);
        c.S0 = memory.ReadU32(c.SP + 32);
        c.SP = c.SP + 72;
    }

    /// <summary>
    /// Adds S6 to +0x110 and unwinds the 72-byte frame of func_80011D3C_credits. It sets V0 itself,
    /// so callers need not.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800120C0(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;

        c.V0 = 0x80010000;
        c.V1 = memory.ReadU32(c.V0 + 0x22A0);
        c.V0 = memory.ReadU32(c.V1 + 0x110);
        c.V0 = c.V0 + c.S6;
        memory.WriteU32(c.V1 + 0x110, c.V0);
        c.RA = memory.ReadU32(c.SP + 64);
        c.S7 = memory.ReadU32(c.SP + 60);
        c.S6 = memory.ReadU32(c.SP + 56);
        c.S5 = memory.ReadU32(c.SP + 52);
        c.S4 = memory.ReadU32(c.SP + 48);
        c.S3 = memory.ReadU32(c.SP + 44);
        c.S2 = memory.ReadU32(c.SP + 40);
        c.S1 = memory.ReadU32(c.SP + 36);
        c.S0 = memory.ReadU32(c.SP + 32);
        c.SP = c.SP + 72;
    }

    /// <summary>
    /// Same finish as func_800120C0, but it relies on the caller having left V0 = 0x80010000.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800120C4(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;

        c.V1 = memory.ReadU32(c.V0 + 0x22A0);
        c.V0 = memory.ReadU32(c.V1 + 0x110);
        c.V0 = c.V0 + c.S6;
        memory.WriteU32(c.V1 + 0x110, c.V0);
        c.RA = memory.ReadU32(c.SP + 64);
        c.S7 = memory.ReadU32(c.SP + 60);
        c.S6 = memory.ReadU32(c.SP + 56);
        c.S5 = memory.ReadU32(c.SP + 52);
        c.S4 = memory.ReadU32(c.SP + 48);
        c.S3 = memory.ReadU32(c.SP + 44);
        c.S2 = memory.ReadU32(c.SP + 40);
        c.S1 = memory.ReadU32(c.SP + 36);
        c.S0 = memory.ReadU32(c.SP + 32);
        c.SP = c.SP + 72;
    }

    /// <summary>
    /// Opcode with one argument, the word after the opcode. func_800A8648 turns the argument into
    /// S1, which goes with the words at state+4 and state+0 to func_800B2338; func_800B1D3C then
    /// gets state+4 and 2. Flag 0x1 starts the two-frame upload step in func_800116F4_credits. The
    /// position moves 8 bytes, and V0 = 1, which the loop in func_80011CAC_credits treats as run
    /// the next opcode.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012108(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;

        c.SP = c.SP - 32;
        memory.WriteU32(c.SP + 16, c.S0);
        c.S0 = 0x80010000;
        c.V0 = memory.ReadU32(c.S0 + 0x22A0);
        memory.WriteU32(c.SP + 24, c.RA);
        memory.WriteU32(c.SP + 20, c.S1);
        c.V0 = memory.ReadU32(c.V0 + 0x84);
        c.A0 = memory.ReadU32(c.V0 + 4);
        c.RA = 0x80012134;
        MediEvil_game.func_800A8648(c, m);

        c.A0 = 0;
        c.S1 = c.V0;
        c.RA = 0x80012140;
        MediEvil_game.func_800B1D08(c, m);

        c.V0 = memory.ReadU32(c.S0 + 0x22A0);
        c.A1 = memory.ReadU32(c.V0 + 4);
        c.A2 = memory.ReadU32(c.V0);
        c.A0 = c.S1;
        c.RA = 0x80012158;
        MediEvil_game.func_800B2338(c, m);

        c.V0 = memory.ReadU32(c.S0 + 0x22A0);
        c.A0 = memory.ReadU32(c.V0 + 4);
        c.A1 = 2;
        c.RA = 0x8001216C;
        MediEvil_game.func_800B1D3C(c, m);

        c.A1 = memory.ReadU32(c.S0 + 0x22A0);
        c.V0 = 1;
        c.V1 = memory.ReadU32(c.A1 + 0x7C);
        c.A0 = memory.ReadU32(c.A1 + 0x84);
        c.V1 = c.V1 | c.V0;
        c.A0 = c.A0 + 8;
        memory.WriteU32(c.A1 + 0x7C, c.V1);
        memory.WriteU32(c.A1 + 0x84, c.A0);
        c.RA = memory.ReadU32(c.SP + 24);
        c.S1 = memory.ReadU32(c.SP + 20);
        c.S0 = memory.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Sets a deadline: +0x94 = frame counter at +0x90 + the argument word. It then moves 8 bytes
    /// on and returns 1. For example, counter 100 and argument 50 give 150.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800121A0(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;

        c.V0 = 0x80010000;
        c.V1 = memory.ReadU32(c.V0 + 0x22A0);
        c.A1 = memory.ReadU32(c.V1 + 0x84);
        c.A0 = memory.ReadU32(c.V1 + 0x90);
        c.V0 = c.A1;
        c.A1 = memory.ReadU32(c.A1 + 4);
        c.V0 = c.V0 + 8;
        memory.WriteU32(c.V1 + 0x84, c.V0);
        c.V0 = 1;
        c.A0 = c.A0 + c.A1;
        memory.WriteU32(c.V1 + 0x94, c.A0);
    }

    /// <summary>
    /// Waits for that deadline. While +0x90 &lt; +0x94 (signed) it returns 0 without moving, which
    /// ends the opcode loop for this frame. Once the deadline is reached it moves 4 bytes on, as it
    /// takes no argument, and returns 1. A deadline of 150 holds through counter 149.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800121D4_credits(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;

        c.V0 = 0x80010000;
        c.A0 = memory.ReadU32(c.V0 + 0x22A0);
        c.V0 = memory.ReadU32(c.A0 + 0x90);
        c.V1 = memory.ReadU32(c.A0 + 0x94);
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 == 0) {
            c.V0 = 1;
        } else {
            c.V0 = 1;
            c.V0 = 0;
            return;
        }
        c.V1 = memory.ReadU32(c.A0 + 0x84);
        c.V1 = c.V1 + 4;
        memory.WriteU32(c.A0 + 0x84, c.V1);
    }

    /// <summary>
    /// Jumps back: the position becomes the mark saved at +0x88. It returns 1, so the loop in
    /// func_80011CAC_credits continues from the mark in the same frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012214(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;

        c.V0 = 0x80010000;
        c.V1 = memory.ReadU32(c.V0 + 0x22A0);
        c.V0 = memory.ReadU32(c.V1 + 0x88);
        memory.WriteU32(c.V1 + 0x84, c.V0);
        c.V0 = 1;
    }

    /// <summary>
    /// Sets the mark: moves 8 bytes on and saves that new position at +0x88, so func_80012214 later
    /// resumes just after this opcode.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012234(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;

        c.V0 = 0x80010000;
        c.V1 = memory.ReadU32(c.V0 + 0x22A0);
        c.V0 = memory.ReadU32(c.V1 + 0x84);
        c.V0 = c.V0 + 8;
        memory.WriteU32(c.V1 + 0x84, c.V0);
        memory.WriteU32(c.V1 + 0x88, c.V0);
        c.V0 = 1;
    }

    /// <summary>
    /// Starts the object list. +0x10C takes the word at offset 4 of the script base at +0x80, not
    /// of the current position, so func_80011298_credits calls the object pass from this frame on.
    /// It moves 8 bytes and returns 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001225C(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;

        c.V0 = 0x80010000;
        c.V1 = memory.ReadU32(c.V0 + 0x22A0);
        c.A0 = memory.ReadU32(c.V1 + 0x80);
        c.V0 = memory.ReadU32(c.V1 + 0x84);
        c.A0 = memory.ReadU32(c.A0 + 4);
        c.V0 = c.V0 + 8;
        memory.WriteU32(c.V1 + 0x84, c.V0);
        c.V0 = 1;
        memory.WriteU32(c.V1 + 0x10C, c.A0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001289C(CpuContext c, IMemory m) {
        Dispatcher.Call(c, m, 0);
    }
}
