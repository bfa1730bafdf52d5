/*
 * Sets up, and later changes, a game record found through the pointer word at 0x1F800000+164,
 * along with its sub-record at +140 and the records at its +8 and +144. func_80011F24 does the
 * first setup: it seeds fields with values derived from func_800A43B8, fills the sub-record, walks
 * a ten-entry table and calls a chain of routines whose results it stores in the +144 record.
 * func_800121E4_zl branches on the byte at record+92 through a jump table, and several of its
 * branches submit a 12-byte block to func_8003D6A8. func_8001203C_zl and func_800122CC repeat
 * parts of those two routines and rely on their stack frames and register contents. All data moves
 * through CpuContext registers and memory, and callee-saved registers are kept on the stack and
 * restored at the end.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_zl {
    /// <summary>
    /// Fills the base record at [0x1F800000+164], its sub-record at +140 and the records at +8
    /// (kept in S0) and +144 (kept in S1), then hands them to a chain of routines. S0 to S3 and RA
    /// are saved in a 64-byte frame and restored at the end, so callers keep those registers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011F24(CpuContext ctx, IMemory mem) {
        var ram = (PSMemory)mem;
        ctx.SP = ctx.SP - 64;
        ram.WriteU32(ctx.SP + 52, ctx.S3);
        // S3 holds the fixed base 0x1F800000 for the whole routine, and the base record pointer is
        // read again from S3+164 after calls instead of being kept in a register.
        ctx.S3 = 0x1F800000;
        ctx.V0 = ram.ReadU32(ctx.S3 + 164);
        ram.WriteU32(ctx.SP + 56, ctx.RA);
        ram.WriteU32(ctx.SP + 48, ctx.S2);
        ram.WriteU32(ctx.SP + 44, ctx.S1);
        ram.WriteU32(ctx.SP + 40, ctx.S0);
        ctx.S1 = ram.ReadU32(ctx.V0 + 144);
        ctx.S0 = ram.ReadU32(ctx.V0 + 8);
        ctx.V1 = 0x80020000;
        // Copies the base record pointer to the word at 0x80021508 (0x80020000+5384) before any
        // call is made.
        ram.WriteU32(ctx.V1 + 5384, ctx.V0);
        ctx.RA = 0x80011F58;
        MediEvil_game.func_80047FC8(ctx, mem);
        // func_80046D74 gets 1 in both A0 and A1.
        ctx.A0 = 1;
        ctx.A1 = ctx.A0;
        ctx.RA = 0x80011F64;
        MediEvil_game.func_80046D74(ctx, mem);
        ctx.RA = 0x80011F6C;
        MediEvil_game.func_800A43B8(ctx, mem);
        // The V0 from func_800A43B8 is reduced modulo 150. The high word of the signed 64-bit
        // product, shifted right by 4, gives the quotient, and subtracting the sign word (−1 for
        // negative input) makes it truncate toward zero. The quotient is then multiplied back by
        // 150 through shifts (×4+1 = ×5, ×16−1 = ×75, ×2 = ×150) and subtracted.
        ctx.V1 = 0x1B4E0000;
        ctx.V1 = ctx.V1 | 33205;
        long product = (long)(int)ctx.V0 * (long)(int)ctx.V1;
        ctx.LO = (uint)product;
        ctx.HI = (uint)(product >> 32);
        ctx.V1 = (uint)((int)ctx.V0 >> 31);
        ctx.T1 = ctx.HI;
        ctx.A0 = (uint)((int)ctx.T1 >> 4);
        ctx.A0 = ctx.A0 - ctx.V1;
        ctx.V1 = ctx.A0 << 2;
        ctx.V1 = ctx.V1 + ctx.A0;
        ctx.A0 = ctx.V1 << 4;
        ctx.A0 = ctx.A0 - ctx.V1;
        ctx.A0 = ctx.A0 << 1;
        ctx.V1 = ram.ReadU32(ctx.S3 + 164);
        // Example: V0 = 1000 gives quotient 6, 6×150 = 900, so 100 is stored as a halfword at
        // record+98. A negative V0 gives a remainder of zero or below.
        ctx.V0 = ctx.V0 - ctx.A0;
        ram.WriteU16(ctx.V1 + 98, (ushort)ctx.V0);
        ctx.V0 = 300;
        // S1+664 starts at 300. The 0x80012430 branch of func_800121E4_zl sets this same field to
        // 300, 210 or 0, depending on S1+764.
        ram.WriteU32(ctx.S1 + 664, ctx.V0);
        ctx.RA = 0x80011FB4;
        MediEvil_game.func_800A43B8(ctx, mem);
        ctx.V1 = ctx.V0;
        ctx.A0 = ram.ReadU32(ctx.S3 + 164);
        ctx.A1 = ram.ReadU32(ctx.A0 + 140);
        // The second func_800A43B8 result is reduced modulo 4096 and keeps the sign of the input.
        // For negatives, 4095 is added before the arithmetic shift so the division truncates
        // toward zero. Example: 5000 gives 5000 − 4096 = 904, and −5000 gives (−905 >> 12) = −1,
        // so −5000 + 4096 = −904.
        if ((int)ctx.V1 >= 0) {
            ctx.V0 = (uint)((int)ctx.V0 >> 12);
        } else {
            ctx.V0 = (uint)((int)ctx.V0 >> 12);
            ctx.V0 = ctx.V1 + 4095;
            ctx.V0 = (uint)((int)ctx.V0 >> 12);
        }
        ctx.V0 = ctx.V0 << 12;
        ctx.V0 = ctx.V1 - ctx.V0;
        // The 12-bit remainder goes to halfword +78 of the sub-record. The 0x80012318 branch of
        // func_800121E4_zl later overwrites this same field.
        ram.WriteU16(ctx.A1 + 78, (ushort)ctx.V0);
        ctx.V0 = ram.ReadU32(ctx.A0 + 140);
        // Words +24, +0 and +4 of the sub-record are zeroed before func_80068788 gets the byte at
        // S0+91 and the sub-record address plus 28.
        ram.WriteU32(ctx.V0 + 24, 0);
        ctx.V0 = ram.ReadU32(ctx.A0 + 140);
        ram.WriteU32(ctx.V0, 0);
        ctx.V0 = ram.ReadU32(ctx.A0 + 140);
        ram.WriteU32(ctx.V0 + 4, 0);
        ctx.A1 = ram.ReadU32(ctx.A0 + 140);
        ctx.A0 = ram.ReadU8(ctx.S0 + 91);
        ctx.A1 = ctx.A1 + 28;
        ctx.RA = 0x80012014;
        MediEvil_game.func_80068788(ctx, mem);
        // Fills sub-record words +40 to +68 from constants and from fields of the S0 record. The
        // words at +48, +56, +60 and +64 come from S0+100, S0+94/96, S0+98 and S0+90.
        ctx.A0 = ram.ReadU32(ctx.S3 + 164);
        ctx.V0 = 32;
        ctx.V1 = ram.ReadU32(ctx.A0 + 140);
        ctx.S2 = 0;
        ram.WriteU32(ctx.V1 + 40, ctx.V0);
        ctx.V0 = ram.ReadU32(ctx.A0 + 140);
        ctx.A2 = 0x800E0000;
        ram.WriteU32(ctx.V0 + 44, 0);
        ctx.V1 = ram.ReadU32(ctx.A0 + 140);
        ctx.V0 = ram.ReadU32(ctx.S0 + 100);
        ctx.A2 = ctx.A2 + 4576;
        ram.WriteU32(ctx.V1 + 48, ctx.V0);
        ctx.V1 = ram.ReadU32(ctx.A0 + 140);
        ctx.V0 = 62500;
        ram.WriteU32(ctx.V1 + 52, ctx.V0);
        // Each of the halfwords at S0+94 and S0+96 is doubled and masked with 16380 (0x3FFC). This
        // gives a 4-byte-aligned offset below 16384 into the halfword table at 0x800E11E0
        // (0x800E0000+4576). Example: 4097 doubles to 8194 and masks to 8192. The entry for S0+96
        // becomes the high half of the word at sub-record+56, and the entry for S0+94 the low
        // half.
        ctx.V1 = ram.ReadU16(ctx.S0 + 94);
        ctx.V0 = ram.ReadU16(ctx.S0 + 96);
        ctx.V1 = ctx.V1 << 1;
        ctx.V1 = ctx.V1 & 16380;
        ctx.V0 = ctx.V0 << 1;
        ctx.V0 = ctx.V0 & 16380;
        ctx.V0 = ctx.V0 + ctx.A2;
        ctx.V1 = ctx.V1 + ctx.A2;
        ctx.A1 = ram.ReadU16(ctx.V0);
        ctx.V0 = ram.ReadU16(ctx.V1);
        ctx.V1 = ram.ReadU32(ctx.A0 + 140);
        ctx.A1 = ctx.A1 << 16;
        ctx.V0 = ctx.V0 | ctx.A1;
        // Sub-record+60 gets the halfword at S0+98 with 0x01840000 or-ed into its upper half.
        ctx.A1 = 0x01840000;
        ram.WriteU32(ctx.V1 + 56, ctx.V0);
        ctx.V0 = ram.ReadU16(ctx.S0 + 98);
        ctx.V1 = ram.ReadU32(ctx.A0 + 140);
        ctx.V0 = ctx.V0 | ctx.A1;
        ram.WriteU32(ctx.V1 + 60, ctx.V0);
        ctx.V1 = ram.ReadU32(ctx.A0 + 140);
        ctx.V0 = ram.ReadU8(ctx.S0 + 90);
        ctx.A1 = ctx.S1 + 608;
        ram.WriteU32(ctx.V1 + 64, ctx.V0);
        ctx.V0 = ram.ReadU32(ctx.A0 + 140);
        // A0 becomes record+36 and A1 becomes S1+608 for func_8003E430. The 0x80012430 branch of
        // func_800121E4_zl passes the same pair.
        ctx.A0 = ctx.A0 + 36;
        ram.WriteU32(ctx.V0 + 68, 0);
        ctx.RA = 0x800120BC;
        MediEvil_game.func_8003E430(ctx, mem);
        // Walks ten 12-byte entries starting at 0x8001CA5C (0x80020000−13732). Each pass gives
        // func_8003B394 the base record, the entry's first halfword and A2 = 0, then stores V0 in
        // the entry's word at +8. S2 counts up from 0, so the loop stops after the tenth call.
        ctx.V0 = 0x80020000;
        ctx.S0 = ctx.V0 - 13732;
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(ctx, mem);
            ctx.A2 = 0;
            ctx.A0 = ram.ReadU32(ctx.S3 + 164);
            ctx.A1 = ram.ReadU16(ctx.S0);
            ctx.S2 = ctx.S2 + 1;
            ctx.RA = 0x800120D8;
            MediEvil_game.func_8003B394(ctx, mem);
            ram.WriteU32(ctx.S0 + 8, ctx.V0);
            ctx.V0 = (uint)((int)ctx.S2 < 10 ? 1 : 0);
            if (ctx.V0 == 0) {
                break;
            }
            ctx.S0 = ctx.S0 + 12;
        }
        ctx.S0 = ctx.S0 + 12;
        // Three local routines receive S1, S1+12 and S1+288 in turn, then func_80026408 receives
        // 0x8001CC84 (0x80020000−13180).
        ctx.A0 = ctx.S1;
        ctx.RA = 0x800120F0;
        func_800137A0(ctx, mem);
        ctx.A0 = ctx.S1 + 12;
        ctx.RA = 0x800120F8;
        func_80013B54(ctx, mem);
        ctx.A0 = ctx.S1 + 288;
        ctx.RA = 0x80012100;
        func_80014F94(ctx, mem);
        ctx.A0 = 0x80020000;
        ctx.A0 = ctx.A0 - 13180;
        ctx.RA = 0x8001210C;
        MediEvil_game.func_80026408(ctx, mem);
        // The V0 returned by func_80026408 is stored at S1+708, and its word +12 is pointed at
        // S1+676. Its word +4 has 8 or-ed in and its halfword +8 is cleared.
        ctx.T0 = 0x70000;
        ctx.T0 = ctx.T0 | 31248;
        ctx.A0 = 4;
        ctx.V1 = ctx.S1 + 676;
        ram.WriteU32(ctx.S1 + 708, ctx.V0);
        ram.WriteU32(ctx.V0 + 12, ctx.V1);
        ctx.V1 = ram.ReadU32(ctx.S1 + 708);
        ctx.A1 = 0;
        ctx.V0 = ram.ReadU32(ctx.V1 + 4);
        ctx.A2 = ctx.A1;
        ctx.V0 = ctx.V0 | 8;
        ram.WriteU32(ctx.V1 + 4, ctx.V0);
        ctx.V0 = ram.ReadU32(ctx.S1 + 708);
        ctx.A3 = ctx.A1;
        ram.WriteU16(ctx.V0 + 8, (ushort)0);
        // Words S1+676 and S1+684 and halfword S1+692 get 4096, and words S1+680 and S1+688 get 0.
        // This fills the block that the func_80026408 result now points at.
        ctx.V0 = 4096;
        ram.WriteU32(ctx.S1 + 676, ctx.V0);
        ram.WriteU32(ctx.S1 + 684, ctx.V0);
        ram.WriteU16(ctx.S1 + 692, (ushort)ctx.V0);
        ctx.V0 = 1;
        ram.WriteU32(ctx.S1 + 680, 0);
        ram.WriteU32(ctx.S1 + 688, 0);
        // func_8003C344 takes A0 = 4 and A1 to A3 = 0 in registers. Under the MIPS calling
        // convention, the slots from SP+16 carry the further arguments: 0x77A10 (0x70000|31248),
        // three zeros, 1 and S1+712. These slots lie below the saved registers at SP+40 and above,
        // so they do not overwrite them.
        ram.WriteU32(ctx.SP + 32, ctx.V0);
        ctx.V0 = ctx.S1 + 712;
        ram.WriteU32(ctx.SP + 16, ctx.T0);
        ram.WriteU32(ctx.SP + 20, 0);
        ram.WriteU32(ctx.SP + 24, 0);
        ram.WriteU32(ctx.SP + 28, 0);
        ram.WriteU32(ctx.SP + 36, ctx.V0);
        ctx.RA = 0x80012184;
        MediEvil_game.func_8003C344(ctx, mem);
        // Ors 2048 into record+80 before func_80066E28 runs; the 0x80012560 branch of
        // func_800121E4_zl clears this bit again.
        ctx.A0 = 140;
        ctx.A1 = 0;
        ctx.V0 = 0x1F800000;
        ctx.V1 = ram.ReadU32(ctx.V0 + 164);
        // func_80066E28 gets A0 = 140, A1 = 0, A2 = record+36, A3 = S1+760 and a zero fifth
        // argument at SP+16. Its V0 is kept at S1+760 and passed to func_80068310 with the other
        // three argument registers cleared.
        ctx.A3 = ctx.S1 + 760;
        ctx.V0 = ram.ReadU32(ctx.V1 + 80);
        ctx.A2 = ctx.V1 + 36;
        ctx.V0 = ctx.V0 | 2048;
        ram.WriteU32(ctx.V1 + 80, ctx.V0);
        ram.WriteU32(ctx.SP + 16, 0);
        ctx.RA = 0x800121B0;
        MediEvil_game.func_80066E28(ctx, mem);
        ctx.A0 = ctx.V0;
        ctx.A1 = 0;
        ctx.A2 = ctx.A1;
        ctx.A3 = ctx.A1;
        ram.WriteU32(ctx.S1 + 760, ctx.A0);
        ctx.RA = 0x800121C8;
        MediEvil_game.func_80068310(ctx, mem);
        ctx.RA = ram.ReadU32(ctx.SP + 56);
        ctx.S3 = ram.ReadU32(ctx.SP + 52);
        ctx.S2 = ram.ReadU32(ctx.SP + 48);
        ctx.S1 = ram.ReadU32(ctx.SP + 44);
        ctx.S0 = ram.ReadU32(ctx.SP + 40);
        ctx.SP = ctx.SP + 64;
    }

    /// <summary>
    /// Runs the same steps as func_80011F24 from its sub-record+48 write onward, with no prologue
    /// of its own. It needs the state func_80011F24 has at that point: the 64-byte frame with saved
    /// registers at SP+40 to SP+56, A0 = base record, S0 and S1 = the records from +8 and +144, S3
    /// = 0x1F800000, S2 = 0, A2 = 0x800E0000, V1 = sub-record and V0 = the value for +48. It ends
    /// by restoring those saved registers and popping the 64 bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001203C_zl(CpuContext ctx, IMemory mem) {
        var ram = (PSMemory)mem;
        // Adding 4576 gives the table base 0x800E11E0 only when A2 arrives holding 0x800E0000.
        ctx.A2 = ctx.A2 + 4576;
        ram.WriteU32(ctx.V1 + 48, ctx.V0);
        ctx.V1 = ram.ReadU32(ctx.A0 + 140);
        ctx.V0 = 62500;
        ram.WriteU32(ctx.V1 + 52, ctx.V0);
        ctx.V1 = ram.ReadU16(ctx.S0 + 94);
        ctx.V0 = ram.ReadU16(ctx.S0 + 96);
        ctx.V1 = ctx.V1 << 1;
        ctx.V1 = ctx.V1 & 16380;
        ctx.V0 = ctx.V0 << 1;
        ctx.V0 = ctx.V0 & 16380;
        ctx.V0 = ctx.V0 + ctx.A2;
        ctx.V1 = ctx.V1 + ctx.A2;
        ctx.A1 = ram.ReadU16(ctx.V0);
        ctx.V0 = ram.ReadU16(ctx.V1);
        ctx.V1 = ram.ReadU32(ctx.A0 + 140);
        ctx.A1 = ctx.A1 << 16;
        ctx.V0 = ctx.V0 | ctx.A1;
        ctx.A1 = 0x01840000;
        ram.WriteU32(ctx.V1 + 56, ctx.V0);
        ctx.V0 = ram.ReadU16(ctx.S0 + 98);
        ctx.V1 = ram.ReadU32(ctx.A0 + 140);
        ctx.V0 = ctx.V0 | ctx.A1;
        ram.WriteU32(ctx.V1 + 60, ctx.V0);
        ctx.V1 = ram.ReadU32(ctx.A0 + 140);
        ctx.V0 = ram.ReadU8(ctx.S0 + 90);
        ctx.A1 = ctx.S1 + 608;
        ram.WriteU32(ctx.V1 + 64, ctx.V0);
        ctx.V0 = ram.ReadU32(ctx.A0 + 140);
        ctx.A0 = ctx.A0 + 36;
        ram.WriteU32(ctx.V0 + 68, 0);
        ctx.RA = 0x800120BC;
        MediEvil_game.func_8003E430(ctx, mem);
        ctx.V0 = 0x80020000;
        ctx.S0 = ctx.V0 - 13732;
        // The loop runs ten times only if S2 arrives as 0, because this routine does not clear S2.
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(ctx, mem);
            ctx.A2 = 0;
            ctx.A0 = ram.ReadU32(ctx.S3 + 164);
            ctx.A1 = ram.ReadU16(ctx.S0);
            ctx.S2 = ctx.S2 + 1;
            ctx.RA = 0x800120D8;
            MediEvil_game.func_8003B394(ctx, mem);
            ram.WriteU32(ctx.S0 + 8, ctx.V0);
            ctx.V0 = (uint)((int)ctx.S2 < 10 ? 1 : 0);
            if (ctx.V0 == 0) {
                break;
            }
            ctx.S0 = ctx.S0 + 12;
        }
        ctx.S0 = ctx.S0 + 12;
        ctx.A0 = ctx.S1;
        ctx.RA = 0x800120F0;
        func_800137A0(ctx, mem);
        ctx.A0 = ctx.S1 + 12;
        ctx.RA = 0x800120F8;
        func_80013B54(ctx, mem);
        ctx.A0 = ctx.S1 + 288;
        ctx.RA = 0x80012100;
        func_80014F94(ctx, mem);
        ctx.A0 = 0x80020000;
        ctx.A0 = ctx.A0 - 13180;
        ctx.RA = 0x8001210C;
        MediEvil_game.func_80026408(ctx, mem);
        ctx.T0 = 0x70000;
        ctx.T0 = ctx.T0 | 31248;
        ctx.A0 = 4;
        ctx.V1 = ctx.S1 + 676;
        ram.WriteU32(ctx.S1 + 708, ctx.V0);
        ram.WriteU32(ctx.V0 + 12, ctx.V1);
        ctx.V1 = ram.ReadU32(ctx.S1 + 708);
        ctx.A1 = 0;
        ctx.V0 = ram.ReadU32(ctx.V1 + 4);
        ctx.A2 = ctx.A1;
        ctx.V0 = ctx.V0 | 8;
        ram.WriteU32(ctx.V1 + 4, ctx.V0);
        ctx.V0 = ram.ReadU32(ctx.S1 + 708);
        ctx.A3 = ctx.A1;
        ram.WriteU16(ctx.V0 + 8, (ushort)0);
        ctx.V0 = 4096;
        ram.WriteU32(ctx.S1 + 676, ctx.V0);
        ram.WriteU32(ctx.S1 + 684, ctx.V0);
        ram.WriteU16(ctx.S1 + 692, (ushort)ctx.V0);
        ctx.V0 = 1;
        ram.WriteU32(ctx.S1 + 680, 0);
        ram.WriteU32(ctx.S1 + 688, 0);
        ram.WriteU32(ctx.SP + 32, ctx.V0);
        ctx.V0 = ctx.S1 + 712;
        ram.WriteU32(ctx.SP + 16, ctx.T0);
        ram.WriteU32(ctx.SP + 20, 0);
        ram.WriteU32(ctx.SP + 24, 0);
        ram.WriteU32(ctx.SP + 28, 0);
        ram.WriteU32(ctx.SP + 36, ctx.V0);
        ctx.RA = 0x80012184;
        MediEvil_game.func_8003C344(ctx, mem);
        ctx.A0 = 140;
        ctx.A1 = 0;
        ctx.V0 = 0x1F800000;
        ctx.V1 = ram.ReadU32(ctx.V0 + 164);
        ctx.A3 = ctx.S1 + 760;
        ctx.V0 = ram.ReadU32(ctx.V1 + 80);
        ctx.A2 = ctx.V1 + 36;
        ctx.V0 = ctx.V0 | 2048;
        ram.WriteU32(ctx.V1 + 80, ctx.V0);
        ram.WriteU32(ctx.SP + 16, 0);
        ctx.RA = 0x800121B0;
        MediEvil_game.func_80066E28(ctx, mem);
        ctx.A0 = ctx.V0;
        ctx.A1 = 0;
        ctx.A2 = ctx.A1;
        ctx.A3 = ctx.A1;
        ram.WriteU32(ctx.S1 + 760, ctx.A0);
        ctx.RA = 0x800121C8;
        MediEvil_game.func_80068310(ctx, mem);
        ctx.RA = ram.ReadU32(ctx.SP + 56);
        ctx.S3 = ram.ReadU32(ctx.SP + 52);
        ctx.S2 = ram.ReadU32(ctx.SP + 48);
        ctx.S1 = ram.ReadU32(ctx.SP + 44);
        ctx.S0 = ram.ReadU32(ctx.SP + 40);
        ctx.SP = ctx.SP + 64;
    }

    /// <summary>
    /// Updates the base record, and the record at its +144 (kept in S0), according to the byte at
    /// record+92. It sets halfword +98, clears sub-record word +24 and copies a table halfword into
    /// the record at +128. Then, for byte values 2 to 18, it reads a 17-entry table of code
    /// addresses at 0x800100D0 and runs the matching branch. S0, S1 and RA are saved in a 56-byte
    /// frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800121E4_zl(CpuContext ctx, IMemory mem) {
        var ram = (PSMemory)mem;
        ctx.SP = ctx.SP - 56;
        ram.WriteU32(ctx.SP + 44, ctx.S1);
        ctx.S1 = 0x1F800000;
        ctx.V1 = ram.ReadU32(ctx.S1 + 164);
        ram.WriteU32(ctx.SP + 48, ctx.RA);
        ram.WriteU32(ctx.SP + 40, ctx.S0);
        ctx.V0 = ram.ReadU8(ctx.V1 + 92);
        ctx.S0 = ram.ReadU32(ctx.V1 + 144);
        // Subtracting 8 and testing unsigned below 2 selects only byte values 8 and 9. Those store
        // the fixed value 5 at record+98, and every other value stores a func_800A43B8 result
        // modulo 150, computed as in func_80011F24.
        ctx.V0 = ctx.V0 - 8;
        ctx.V0 = (uint)(ctx.V0 < 2 ? 1 : 0);
        if (ctx.V0 != 0) {
            ctx.V0 = 5;
        } else {
            ctx.V0 = 5;
            ctx.RA = 0x8001221C;
            MediEvil_game.func_800A43B8(ctx, mem);
            ctx.V1 = 0x1B4E0000;
            ctx.V1 = ctx.V1 | 33205;
            long product = (long)(int)ctx.V0 * (long)(int)ctx.V1;
            ctx.LO = (uint)product;
            ctx.HI = (uint)(product >> 32);
            ctx.V1 = (uint)((int)ctx.V0 >> 31);
            ctx.T0 = ctx.HI;
            ctx.A0 = (uint)((int)ctx.T0 >> 4);
            ctx.A0 = ctx.A0 - ctx.V1;
            ctx.V1 = ctx.A0 << 2;
            ctx.V1 = ctx.V1 + ctx.A0;
            ctx.A0 = ctx.V1 << 4;
            ctx.A0 = ctx.A0 - ctx.V1;
            ctx.A0 = ctx.A0 << 1;
            ctx.V1 = ram.ReadU32(ctx.S1 + 164);
            ctx.V0 = ctx.V0 - ctx.A0;
        }
        ram.WriteU16(ctx.V1 + 98, (ushort)ctx.V0);
        ctx.V0 = 0x1F800000;
        ctx.A0 = ram.ReadU32(ctx.V0 + 164);
        ctx.V0 = ram.ReadU32(ctx.A0 + 140);
        ctx.V1 = 0x80020000;
        ram.WriteU32(ctx.V0 + 24, 0);
        // The byte at record+92 is read sign-extended and doubled to index the halfword table at
        // 0x8001CBCC (0x80020000−13364). The entry is written as a word at +104 of the record that
        // record+128 points to. Bytes 128 to 255 act as negative and index before the table.
        ctx.V0 = (uint)(sbyte)ram.ReadU8(ctx.A0 + 92);
        ctx.V1 = ctx.V1 - 13364;
        ctx.V0 = ctx.V0 << 1;
        ctx.V0 = ctx.V0 + ctx.V1;
        ctx.V1 = ram.ReadU32(ctx.A0 + 128);
        ctx.V0 = ram.ReadU16(ctx.V0);
        ram.WriteU32(ctx.V1 + 104, ctx.V0);
        // The switch index is the byte minus 2, cut to 8 bits, sign-extended, then compared
        // unsigned with 17. So only bytes 2 to 18 reach the table (index 0 to 16), and every other
        // byte goes straight to the epilogue. Example: byte 1 gives −1, which as unsigned is far
        // above 17.
        ctx.V0 = ram.ReadU8(ctx.A0 + 92);
        ctx.V0 = ctx.V0 - 2;
        ctx.V0 = ctx.V0 << 24;
        ctx.V1 = (uint)((int)ctx.V0 >> 24);
        ctx.V0 = (uint)(ctx.V1 < 17 ? 1 : 0);
        if (ctx.V0 == 0) {
            ctx.V0 = 0x80010000;
        } else {
            ctx.V0 = 0x80010000;
            ctx.V0 = ctx.V0 + 208;
            // Each case label is one of the 4-byte code addresses held in the table. The `submit`
            // flag marks branches that end by storing the built halfword at SP+16 and calling
            // func_8003D6A8.
            ctx.V1 = ctx.V1 << 2;
            ctx.V1 = ctx.V1 + ctx.V0;
            ctx.V0 = ram.ReadU32(ctx.V1);
            bool submit = false;
            switch (ctx.V0) {
                // Runs only when S0+636 is zero. func_8002348C is called with SP+16, 0 and 12,
                // then the block is filled: byte +2 = 2, word +4 = 22500, word +8 = 0x8001CBB4
                // (0x80020000−13388), and 2120 or-ed into its first halfword. A non-zero S0+636
                // submits nothing.
                case 0x800122CC:
                    ctx.V0 = ram.ReadU32(ctx.S0 + 636);
                    if (ctx.V0 != 0) {
                        ctx.A0 = ctx.SP + 16;
                        break;
                    }
                    ctx.A0 = ctx.SP + 16;
                    ctx.A1 = 0;
                    ctx.A2 = 12;
                    ctx.RA = 0x800122E8;
                    MediEvil_game.func_8002348C(ctx, mem);
                    ctx.A0 = ctx.SP + 16;
                    ctx.A1 = ctx.S0 + 608;
                    ctx.V0 = 0x80020000;
                    ctx.V0 = ctx.V0 - 13388;
                    ram.WriteU32(ctx.SP + 24, ctx.V0);
                    ctx.V0 = 2;
                    ram.WriteU8(ctx.SP + 18, (byte)ctx.V0);
                    ctx.V0 = ram.ReadU16(ctx.SP + 16);
                    ctx.V1 = 22500;
                    ram.WriteU32(ctx.SP + 20, ctx.V1);
                    ctx.V0 = ctx.V0 | 2120;
                    submit = true;
                    break;
                case 0x80012318:
                    // Calls func_8003B088 with sub-record+8, record+36, the stack buffer at SP+32
                    // and 0. It then copies the halfword at SP+34 into sub-record+78, the field
                    // func_80011F24 seeds with its modulo-4096 value. S0 is reused for 0x1F800000
                    // here, and the epilogue restores the caller's value.
                    ctx.S0 = 0x1F800000;
                    ctx.A2 = ctx.SP + 32;
                    ctx.A1 = ram.ReadU32(ctx.S0 + 164);
                    ctx.A3 = 0;
                    ctx.A0 = ram.ReadU32(ctx.A1 + 140);
                    ctx.A1 = ctx.A1 + 36;
                    ctx.A0 = ctx.A0 + 8;
                    ctx.RA = 0x80012338;
                    MediEvil_game.func_8003B088(ctx, mem);
                    ctx.V0 = ram.ReadU32(ctx.S0 + 164);
                    ctx.V1 = ram.ReadU32(ctx.V0 + 140);
                    ctx.V0 = ram.ReadU16(ctx.SP + 34);
                    ram.WriteU16(ctx.V1 + 78, (ushort)ctx.V0);
                    break;
                case 0x80012350: {
                    // Clears the word at 0x800F170C (0x800F0000+5900) and ors 8 into word +4 of
                    // the records at S0+128, S0+232 and S0+268. It also ors 16 into base
                    // record+80.
                    ctx.V0 = 0x800F0000;
                    ram.WriteU32(ctx.V0 + 5900, 0);
                    ctx.V1 = ram.ReadU32(ctx.S0 + 128);
                    ctx.V0 = ram.ReadU32(ctx.V1 + 4);
                    ctx.V0 = ctx.V0 | 8;
                    ram.WriteU32(ctx.V1 + 4, ctx.V0);
                    ctx.V1 = ram.ReadU32(ctx.S0 + 232);
                    ctx.V0 = ram.ReadU32(ctx.V1 + 4);
                    ctx.V0 = ctx.V0 | 8;
                    ram.WriteU32(ctx.V1 + 4, ctx.V0);
                    ctx.A0 = ram.ReadU32(ctx.S0 + 268);
                    ctx.V1 = 0x1F800000;
                    ctx.V0 = ram.ReadU32(ctx.A0 + 4);
                    ctx.V1 = ram.ReadU32(ctx.V1 + 164);
                    ctx.V0 = ctx.V0 | 8;
                    ram.WriteU32(ctx.A0 + 4, ctx.V0);
                    ctx.V0 = ram.ReadU32(ctx.V1 + 80);
                    ctx.V0 = ctx.V0 | 16;
                    ram.WriteU32(ctx.V1 + 80, ctx.V0);
                    // S0's first word chooses the byte written at +32 of the record at base
                    // record+116. A value of 4 or 13 writes 33 and sets S0+748 to 1; any other
                    // value writes 34 and clears S0+748. V0 ends at 34 only when neither compare
                    // matched, and that is the value the else branch stores.
                    ctx.A0 = ram.ReadU32(ctx.S0);
                    ctx.V0 = 4;
                    bool matched = ctx.A0 == ctx.V0;
                    ctx.V0 = 13;
                    if (!matched) {
                        matched = ctx.A0 == ctx.V0;
                        ctx.V0 = 34;
                    }
                    if (matched) {
                        ctx.V0 = ram.ReadU32(ctx.V1 + 116);
                        ctx.V1 = 33;
                        ram.WriteU8(ctx.V0 + 32, (byte)ctx.V1);
                        ctx.V0 = 1;
                        ram.WriteU32(ctx.S0 + 748, ctx.V0);
                    } else {
                        ctx.V1 = ram.ReadU32(ctx.V1 + 116);
                        ram.WriteU8(ctx.V1 + 32, (byte)ctx.V0);
                        ram.WriteU32(ctx.S0 + 748, 0);
                    }
                    ctx.A1 = 0;
                    ctx.A0 = ctx.A1;
                    // Clears the 1 bit of halfword +28 in five 104-byte entries of the array whose
                    // address is word +32 of the record at S0+284. A1 counts the passes and A0
                    // holds the byte offset (0, 104, …, 416).
                    while (true) {
                        ZalriVel.Runtime.Interrupts.Poll(ctx, mem);
                        ctx.V0 = ram.ReadU32(ctx.S0 + 284);
                        ctx.V1 = ram.ReadU32(ctx.V0 + 32);
                        ctx.A1 = ctx.A1 + 1;
                        ctx.V1 = ctx.A0 + ctx.V1;
                        ctx.V0 = ram.ReadU16(ctx.V1 + 28);
                        ctx.V0 = ctx.V0 & 65534;
                        ram.WriteU16(ctx.V1 + 28, (ushort)ctx.V0);
                        ctx.V0 = (uint)(ctx.A1 < 5 ? 1 : 0);
                        if (ctx.V0 == 0) {
                            break;
                        }
                        ctx.A0 = ctx.A0 + 104;
                    }
                    ctx.A0 = ctx.A0 + 104;
                    break;
                }
                case 0x80012430:
                    // Calls func_8003E430 with record+36 and S0+608, then flips the signed byte at
                    // S0+610 between 0 and 1; any non-zero value becomes 0.
                    ctx.V0 = 0x1F800000;
                    ctx.A0 = ram.ReadU32(ctx.V0 + 164);
                    ctx.A1 = ctx.S0 + 608;
                    ctx.A0 = ctx.A0 + 36;
                    ctx.RA = 0x80012444;
                    MediEvil_game.func_8003E430(ctx, mem);
                    ctx.V0 = (uint)(sbyte)ram.ReadU8(ctx.S0 + 610);
                    if (ctx.V0 != 0) {
                        ctx.V0 = 1;
                        ram.WriteU8(ctx.S0 + 610, (byte)0);
                    } else {
                        ctx.V0 = 1;
                        ram.WriteU8(ctx.S0 + 610, (byte)ctx.V0);
                    }
                    // The flipped byte picks a 4-byte entry from the array at S0+636, and that
                    // entry's halfword +2 indexes 12-byte items (×3 then ×4). The items are in the
                    // array at word +12 of the record at word +96 of the record pointed to by
                    // 0x800EEE7C (0x800F0000−4484). Example: halfword 5 gives item offset 60. The
                    // item address goes to S0+612, and its word +8 plus 8 × the signed byte at
                    // S0+611 goes to S0+616.
                    ctx.A1 = 0x800F0000;
                    ctx.V0 = (uint)(sbyte)ram.ReadU8(ctx.S0 + 610);
                    ctx.V1 = ram.ReadU32(ctx.S0 + 636);
                    ctx.V0 = ctx.V0 << 2;
                    ctx.V0 = ctx.V0 + ctx.V1;
                    ctx.A0 = ram.ReadU16(ctx.V0 + 2);
                    ctx.V1 = ram.ReadU32(ctx.A1 - 4484);
                    ctx.V0 = ctx.A0 << 1;
                    ctx.V1 = ram.ReadU32(ctx.V1 + 96);
                    ctx.V0 = ctx.V0 + ctx.A0;
                    ctx.V1 = ram.ReadU32(ctx.V1 + 12);
                    ctx.V0 = ctx.V0 << 2;
                    ctx.V1 = ctx.V1 + ctx.V0;
                    ctx.V0 = (uint)(sbyte)ram.ReadU8(ctx.S0 + 611);
                    ram.WriteU32(ctx.S0 + 612, ctx.V1);
                    ctx.V1 = ram.ReadU32(ctx.V1 + 8);
                    ctx.V0 = ctx.V0 << 3;
                    ctx.V1 = ctx.V1 + ctx.V0;
                    ram.WriteU32(ctx.S0 + 616, ctx.V1);
                    // S0+764 selects the new S0+664: 1 gives 210, 0 gives 300 (the value
                    // func_80011F24 sets), 2 gives 0, and any other value leaves it unchanged.
                    ctx.V1 = ram.ReadU32(ctx.S0 + 764);
                    ctx.V0 = 1;
                    if (ctx.V1 == ctx.V0) {
                        ctx.V0 = 210;
                        ram.WriteU32(ctx.S0 + 664, ctx.V0);
                    } else {
                        ctx.V0 = 210;
                        if (ctx.V1 == 0) {
                            ctx.V0 = 2;
                            ctx.V0 = 300;
                            ram.WriteU32(ctx.S0 + 664, ctx.V0);
                        } else {
                            ctx.V0 = 2;
                            if (ctx.V1 == ctx.V0) {
                                ram.WriteU32(ctx.S0 + 664, 0);
                            }
                        }
                    }
                    break;
                case 0x800124F0:
                    // Sets S0+272 to 1, S0+276 to 1024 and S0+280 to 0xFFE20000, then ors 1 into
                    // halfword +8 of the record at S0+132.
                    ctx.V1 = ram.ReadU32(ctx.S0 + 132);
                    ctx.V0 = 1;
                    ram.WriteU32(ctx.S0 + 272, ctx.V0);
                    ctx.V0 = 1024;
                    ram.WriteU32(ctx.S0 + 276, ctx.V0);
                    ctx.V0 = 0xFFE20000;
                    ram.WriteU32(ctx.S0 + 280, ctx.V0);
                    ctx.V0 = ram.ReadU16(ctx.V1 + 8);
                    ctx.V0 = ctx.V0 | 1;
                    ram.WriteU16(ctx.V1 + 8, (ushort)ctx.V0);
                    break;
                case 0x80012520:
                    // Uses the same block layout as the first branch but runs unconditionally:
                    // byte +2 = 3, word +8 = 0x8001CBBC (0x80020000−13380), and 2076 or-ed into
                    // the first halfword.
                    ctx.A0 = ctx.SP + 16;
                    ctx.A1 = 0;
                    ctx.A2 = 12;
                    ctx.RA = 0x80012530;
                    MediEvil_game.func_8002348C(ctx, mem);
                    ctx.A0 = ctx.SP + 16;
                    ctx.A1 = ctx.S0 + 608;
                    ctx.V0 = 0x80020000;
                    ctx.V0 = ctx.V0 - 13380;
                    ram.WriteU32(ctx.SP + 24, ctx.V0);
                    ctx.V0 = 3;
                    ram.WriteU8(ctx.SP + 18, (byte)ctx.V0);
                    ctx.V0 = ram.ReadU16(ctx.SP + 16);
                    ctx.V1 = 22500;
                    ram.WriteU32(ctx.SP + 20, ctx.V1);
                    ctx.V0 = ctx.V0 | 2076;
                    submit = true;
                    break;
                case 0x80012560:
                    // Clears the 2048 bit that func_80011F24 sets in base record+80. It then
                    // builds the block with byte +2 = 1, word +8 = 0x8001CBC8 (0x80020000−13368)
                    // and 2072 or-ed into the first halfword.
                    ctx.A0 = ctx.SP + 16;
                    ctx.A1 = 0;
                    ctx.V0 = 0x1F800000;
                    ctx.A3 = ram.ReadU32(ctx.V0 + 164);
                    ctx.A2 = 12;
                    ctx.V0 = ram.ReadU32(ctx.A3 + 80);
                    ctx.V1 = 0xFFFFF7FF;
                    ctx.V0 = ctx.V0 & ctx.V1;
                    ram.WriteU32(ctx.A3 + 80, ctx.V0);
                    ctx.RA = 0x80012588;
                    MediEvil_game.func_8002348C(ctx, mem);
                    ctx.A0 = ctx.SP + 16;
                    ctx.A1 = ctx.S0 + 608;
                    ctx.V0 = 0x80020000;
                    ctx.V0 = ctx.V0 - 13368;
                    ram.WriteU32(ctx.SP + 24, ctx.V0);
                    ctx.V0 = 1;
                    ram.WriteU8(ctx.SP + 18, (byte)ctx.V0);
                    ctx.V0 = ram.ReadU16(ctx.SP + 16);
                    ctx.V1 = 22500;
                    ram.WriteU32(ctx.SP + 20, ctx.V1);
                    ctx.V0 = ctx.V0 | 2072;
                    submit = true;
                    break;
                case 0x800125C4:
                    // Clears byte +95 of the record at base record+116.
                    ctx.V0 = 0x1F800000;
                    ctx.V0 = ram.ReadU32(ctx.V0 + 164);
                    ctx.V0 = ram.ReadU32(ctx.V0 + 116);
                    ram.WriteU8(ctx.V0 + 95, (byte)0);
                    break;
                // This target does nothing beyond the shared epilogue.
                case 0x800125DC:
                    break;
                // Any other table entry is passed to Dispatcher.Call with its target address, and
                // the method returns at once without running the epilogue below.
                default:
                    ZalriVel.Runtime.Dispatch.Dispatcher.Call(ctx, mem, ctx.V0);
                    return;
            }
            // The block's first halfword is written back with its flag bits. func_8003D6A8 then
            // runs with A0 = SP+16 and A1 = S0+608, both set in the branch.
            if (submit) {
                ram.WriteU16(ctx.SP + 16, (ushort)ctx.V0);
                ctx.RA = 0x800125BC;
                MediEvil_game.func_8003D6A8(ctx, mem);
            }
        }
        ctx.RA = ram.ReadU32(ctx.SP + 48);
        ctx.S1 = ram.ReadU32(ctx.SP + 44);
        ctx.S0 = ram.ReadU32(ctx.SP + 40);
        ctx.SP = ctx.SP + 56;
    }

    /// <summary>
    /// Runs the first table branch of func_800121E4_zl on its own and ends with that routine's
    /// epilogue. It therefore expects to run inside that 56-byte frame, with S0 holding the record
    /// from base record+144. If S0+636 is zero it builds and submits the block at SP+16; it then
    /// restores RA, S1 and S0 from SP+48, SP+44 and SP+40 and pops 56 bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800122CC(CpuContext ctx, IMemory mem) {
        var ram = (PSMemory)mem;
        ctx.V0 = ram.ReadU32(ctx.S0 + 636);
        if (ctx.V0 != 0) {
            ctx.A0 = ctx.SP + 16;
        } else {
            ctx.A0 = ctx.SP + 16;
            ctx.A1 = 0;
            ctx.A2 = 12;
            ctx.RA = 0x800122E8;
            MediEvil_game.func_8002348C(ctx, mem);
            ctx.A0 = ctx.SP + 16;
            ctx.A1 = ctx.S0 + 608;
            ctx.V0 = 0x80020000;
            ctx.V0 = ctx.V0 - 13388;
            ram.WriteU32(ctx.SP + 24, ctx.V0);
            ctx.V0 = 2;
            ram.WriteU8(ctx.SP + 18, (byte)ctx.V0);
            ctx.V0 = ram.ReadU16(ctx.SP + 16);
            ctx.V1 = 22500;
            ram.WriteU32(ctx.SP + 20, ctx.V1);
            ctx.V0 = ctx.V0 | 2120;
            ram.WriteU16(ctx.SP + 16, (ushort)ctx.V0);
            ctx.RA = 0x800125BC;
            MediEvil_game.func_8003D6A8(ctx, mem);
        }
        ctx.RA = ram.ReadU32(ctx.SP + 48);
        ctx.S1 = ram.ReadU32(ctx.SP + 44);
        ctx.S0 = ram.ReadU32(ctx.SP + 40);
        ctx.SP = ctx.SP + 56;
    }
}
