/*
 * Runs a fixed start-up sequence through the emulated CPU context and memory. It calls a chain of
 * routines, including graphics reset, CD setup and seven indexed calls to func_800A802C. Between
 * the graphics and CD steps it fills 0x1F800000 to 0x1F8003FF with 0x22222222, then stores 0xBEEF
 * at offset 0xB8. Each call takes its arguments in A0 to A3 and sees RA set to its return address.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static unsafe partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80059CCC(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // Opens a 24-byte frame. S0 and RA are saved at offsets 16 and 20 because S0 is reused as
        // a pointer below and every call overwrites RA.
        c.SP -= 24;
        mem.WriteU32(c.SP + 16, c.S0);
        mem.WriteU32(c.SP + 20, c.RA);
        c.S0 = 0x1F800000;
        c.RA = 0x80059CE0;
        func_800A91F0(c, m);

        c.RA = 0x80059CE8;
        func_800AB75C(c, m);

        c.A0 = 0x00000000;
        c.RA = 0x80059CF0;
        func_800AB68C(c, m);

        c.A0 = 0x00000003;
        c.RA = 0x80059CF8;
        ResetGraph_game(c, m);

        c.A0 = 0x00000000;
        c.RA = 0x80059D00;
        SetGraphDebug_game(c, m);

        c.RA = 0x80059D08;
        func_800A9840(c, m);

        c.A1 = 0x800E0000;
        c.A1 = mem.ReadU32(c.A1 + 0xAF8);

        c.A0 = 0x800E0000;
        c.A0 = mem.ReadU32(c.A0 + 0xAF4);

        // The call gets the word at 0x800E0AF4 in A0, and the word at 0x800E0AF8 minus 0x1400 in
        // A1.
        c.A1 = c.A1 - 0x1400;

        c.RA = 0x80059D20;
        func_800A3FAC(c, m);

        c.A0 = 0x22220000;
        c.A0 = c.A0 | 0x2222;
        c.V1 = c.S0;
        c.V1 = c.V1 | 0x3FF;

        // Writes one word per pass and stops once S0 passes 0x1F8003FF: after the store at
        // 0x1F8003FC, S0 becomes 0x1F800400, so 256 words are written.
        while (true) {
            Interrupts.Poll(c, m);

            mem.WriteU32(c.S0, c.A0);
            c.S0 = c.S0 + 4;
            c.V0 = c.V1 < c.S0 ? 1u : 0u;

            if (c.V0 != 0)
                break;

            c.V0 = 0xBEEF;
        }

        c.V0 = 0xBEEF;

        c.At = 0x1F800000;
        // Stored after the fill, so the pattern does not overwrite it.
        mem.WriteU32(c.At + 0xB8, c.V0);

        c.S0 = 0x80020000;

        c.RA = 0x80059D54;
        CdInit_game(c, m);

        c.A0 = 0x00000000;
        c.RA = 0x80059D5C;
        CdSetDebug_game(c, m);

        c.A0 = 0x800C0000;
        c.A0 = c.A0 + 0x5D34;

        c.A1 = 0x800D0000;
        c.A1 = c.A1 - 0x1AF8;

        c.A2 = 0x800F0000;
        c.A2 = c.A2 - 0x2938;

        // The same A1 value, 0x800CE508, is also kept at GP+0x5DC.
        mem.WriteU32(c.GP + 0x5DC, c.A1);

        c.A3 = 0x316;

        c.RA = 0x80059D80;
        func_800A7E4C(c, m);

        c.A0 = 0x00000000;
        // Index 0 gets a zero second argument. Indices 2 and 3 both get 0x80023358, which S0 holds
        // between those calls.
        c.A1 = c.A0;
        c.RA = 0x80059D8C;
        func_800A802C(c, m);

        c.A0 = 0x00000002;
        c.S0 = c.S0 + 0x3358;
        c.A1 = c.S0;
        c.RA = 0x80059D9C;
        func_800A802C(c, m);

        c.A0 = 0x00000003;
        c.A1 = c.S0;
        c.RA = 0x80059DA8;
        func_800A802C(c, m);

        c.A0 = 0x00000001;
        c.A1 = 0x80020000;
        c.A1 = c.A1 + 0x3338;
        c.RA = 0x80059DB8;
        func_800A802C(c, m);

        c.A0 = 0x00000004;
        c.A1 = 0x80020000;
        c.A1 = c.A1 + 0x338C;
        c.RA = 0x80059DC8;
        func_800A802C(c, m);

        c.A0 = 0x00000005;
        c.A1 = 0x80020000;
        c.A1 = c.A1 + 0x33AC;
        c.RA = 0x80059DD8;
        func_800A802C(c, m);

        c.A0 = 0x00000006;
        c.A1 = 0x80020000;
        c.A1 = c.A1 + 0x33CC;
        c.RA = 0x80059DE8;
        func_800A802C(c, m);

        c.A0 = 0x00000000;
        c.RA = 0x80059DF0;
        func_800A98C8(c, m);

        c.A0 = 0x800D0000;
        c.A0 = c.A0 - 0x22B8;
        c.RA = 0x80059DFC;
        func_8009A8F8(c, m);

        c.A0 = 0x00000000;
        c.RA = 0x80059E04;
        func_800A91E0(c, m);

        c.RA = 0x80059E0C;
        func_8009B7CC(c, m);

        c.RA = 0x80059E14;
        func_800A4628(c, m);

        c.RA = 0x80059E1C;
        func_8006CF08(c, m);

        c.A0 = 0x800C0000;
        c.A0 = c.A0 + 0x7C50;
        c.RA = 0x80059E28;
        func_80099B78(c, m);

        c.A0 = 0xFFFFFFFF;
        c.RA = 0x80059E30;
        func_80066950(c, m);

        c.A0 = 0x800D0000;
        c.A0 = c.A0 - 0x2618;
        c.A1 = 0x00000000;
        c.RA = 0x80059E40;
        func_800A8EC8(c, m);

        c.RA = 0x80059E48;
        func_8005A548(c, m);

        // Restores the caller's RA, S0 and SP, undoing the frame.
        c.RA = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
}
