/*
 * Steps a shared state block through a stream of fixed-size records whose address is kept at
 * offset 376 of that block, the block itself being found through the word at 0x80080000 - 9188.
 * func_80015EE4 and func_80016058 copy fields from a 20-byte and a 12-byte record into the block
 * and advance the cursor. func_80015F70 advances past a 20-byte record only when a position block
 * in the state has reached that record's values. func_800160BC walks a chain of lists of
 * three-component 16-bit points forward or backward, sums what func_8009B1AC returns for each
 * step's squared distance, and stores the absolute scaled total at offset 252, which the two copy
 * methods fall back on when a record field is negative. func_80016108_tl repeats that walk from
 * its table setup onward, and every method reports through V0, which is 1 except on
 * func_80015F70's rejection paths.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static ZalriVel.Runtime.Interrupts;

namespace Recompiled;

public static partial class MediEvil_tl
{
    /// <summary>
    /// Copies state words +232, +236 and +240 to +320, +324 and +328, then copies the record at the
    /// cursor: +4, +8 and +12 go to +336, +340 and +344, and +356 is cleared. Record +16 goes to
    /// +352 unless it is negative, in which case +352 takes the state's +252 value. For example, -1
    /// there makes +352 equal whatever func_800160BC last stored. Both paths move the cursor past
    /// the 20-byte record and return 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015EE4(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // The state block's address lives at 0x80080000 - 9188, and A2 keeps it for the whole
        // method.
        c.V0 = 0x80080000u;
        c.A2 = mem.ReadU32(c.V0 - 9188);
        c.V0 = mem.ReadU32(c.A2 + 232);
        c.V1 = mem.ReadU32(c.A2 + 236);
        c.A0 = mem.ReadU32(c.A2 + 240);
        c.A1 = mem.ReadU32(c.A2 + 376);
        mem.WriteU32(c.A2 + 320, c.V0);
        mem.WriteU32(c.A2 + 324, c.V1);
        mem.WriteU32(c.A2 + 328, c.A0);
        c.V0 = mem.ReadU32(c.A1 + 4);
        c.V1 = c.A1;
        mem.WriteU32(c.A2 + 336, c.V0);
        c.V0 = mem.ReadU32(c.V1 + 8);
        mem.WriteU32(c.A2 + 340, c.V0);
        c.V0 = mem.ReadU32(c.V1 + 12);
        mem.WriteU32(c.A2 + 356, 0u);
        mem.WriteU32(c.A2 + 344, c.V0);
        c.V0 = mem.ReadU32(c.V1 + 16);
        // The sign test reads the record word as a signed int, so any value of 0x80000000 or above
        // takes the +252 fallback.
        if ((int)(c.V0) < 0)
        {
            goto loc_80015F68;
        }
        mem.WriteU32(c.A2 + 352, c.V0);
        c.V0 = 0x80080000u;
        // The state pointer is read again rather than reused from A2, and the advance of 20 steps
        // past the record's words at +0 through +16.
        c.V1 = mem.ReadU32(c.V0 - 9188);
        c.V0 = mem.ReadU32(c.V1 + 376);
        c.V0 = c.V0 + 20;
        mem.WriteU32(c.V1 + 376, c.V0);
        goto loc_80015F6C;
    loc_80015F68:
        c.V0 = mem.ReadU32(c.A2 + 252);
        mem.WriteU32(c.A2 + 352, c.V0);
        c.V0 = 0x80080000u;
        c.V1 = mem.ReadU32(c.V0 - 9188);
        c.V0 = mem.ReadU32(c.V1 + 376);
        c.V0 = c.V0 + 20;
        mem.WriteU32(c.V1 + 376, c.V0);
    loc_80015F6C:
        c.V0 = 1;
    }

    /// <summary>
    /// Checks whether a position block has reached the record at the cursor. If it has, the cursor
    /// advances by 20 and the method returns 1; otherwise the cursor stays and it returns 0. The
    /// block is at state +68 when record +4 is nonzero and at state +16 when it is zero, and the
    /// sign of state +44 picks the comparison direction.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015F70(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = 0x80080000u;
        c.V1 = mem.ReadU32(c.V0 - 9188);
        c.V0 = mem.ReadU32(c.V1 + 376);
        c.V0 = mem.ReadU32(c.V0 + 4);
        // A nonzero record +4 keeps A0 at state +68, while the zero case ends with A0 at state
        // +16.
        if (c.V0 != 0u)
        {
            c.A0 = c.V1 + 68;
            goto loc_80015F9C;
        }
        c.A0 = c.V1 + 68;
        c.A0 = c.V1 + 16;
    loc_80015F9C:
        c.V0 = 0x80080000u;
        c.A2 = mem.ReadU32(c.V0 - 9188);
        c.V0 = mem.ReadU32(c.A2 + 44);
        // A positive state +44 means forward. Success needs block +16 equal to record +8, block
        // +20 >= record +12 and block +0 >= record +16, all signed. Example: a block of 3, 7, 100
        // against a record of 3, 5, 90 passes.
        if ((int)(c.V0) <= 0)
        {
            goto loc_8001601C;
        }
        c.A1 = mem.ReadU32(c.A2 + 376);
        c.V1 = mem.ReadU32(c.A0 + 16);
        c.V0 = mem.ReadU32(c.A1 + 8);
        if (c.V1 != c.V0)
        {
            goto loc_80016048;
        }
        c.V0 = mem.ReadU32(c.A0 + 20);
        c.V1 = mem.ReadU32(c.A1 + 12);
        c.V0 = ((int)(c.V0) < (int)(c.V1)) ? 1u : 0u;
        if (c.V0 != 0u)
        {
            goto loc_80016048;
        }
        c.V0 = mem.ReadU32(c.A0 + 0);
        c.V1 = mem.ReadU32(c.A1 + 16);
        c.V0 = ((int)(c.V0) < (int)(c.V1)) ? 1u : 0u;
        if (c.V0 != 0u)
        {
            goto loc_80015FF4;
        }
        c.V0 = c.A1 + 20;
        goto loc_80015FF8;
    // Failing the last forward test still computes the next cursor in V0, but the jump skips the
    // store and V0 ends as 0.
    loc_80015FF4:
        c.V0 = c.A1 + 20;
        goto loc_80016048;
    // This success path is shared by both directions: Poll runs, then the cursor is overwritten
    // with the address past the 20-byte record.
    loc_80015FF8:
        Poll(c, m);
        mem.WriteU32(c.A2 + 376, c.V0);
        c.V0 = 1;
        return;
    // Zero or negative state +44 is the backward case. Block +16 must still equal record +8, but
    // block +20 must be <= record +12 and block +0 strictly below record +16. An exact match on +0
    // therefore succeeds forward but fails here.
    loc_8001601C:
        c.A1 = mem.ReadU32(c.A2 + 376);
        c.V1 = mem.ReadU32(c.A0 + 16);
        c.V0 = mem.ReadU32(c.A1 + 8);
        if (c.V1 != c.V0)
        {
            goto loc_80016048;
        }
        c.V1 = mem.ReadU32(c.A0 + 20);
        c.V0 = mem.ReadU32(c.A1 + 12);
        c.V0 = ((int)(c.V0) < (int)(c.V1)) ? 1u : 0u;
        if (c.V0 != 0u)
        {
            goto loc_80016048;
        }
        c.V0 = mem.ReadU32(c.A0 + 0);
        c.V1 = mem.ReadU32(c.A1 + 16);
        c.V0 = ((int)(c.V0) < (int)(c.V1)) ? 1u : 0u;
        if (c.V0 != 0u)
        {
            goto loc_80016044;
        }
        c.V0 = c.A1 + 20;
        goto loc_80016048;
    loc_80016044:
        c.V0 = c.A1 + 20;
        goto loc_80015FF8;
    // Every mismatch lands here, and the cursor is not touched.
    loc_80016048:
        c.V0 = 0;
    }

    /// <summary>
    /// Fills state +360 to +372 from a 12-byte record at the cursor: state +248 goes to +360,
    /// record +4 to +364, and +372 is cleared. Record +8 goes to +368 unless it is negative, when
    /// the state's +252 value is used. Both paths move the cursor on by 12 and return 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016058(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = 0x80080000u;
        c.A0 = mem.ReadU32(c.V0 - 9188);
        c.V0 = mem.ReadU32(c.A0 + 248);
        c.V1 = mem.ReadU32(c.A0 + 376);
        mem.WriteU32(c.A0 + 360, c.V0);
        c.V0 = mem.ReadU32(c.V1 + 4);
        mem.WriteU32(c.A0 + 372, 0u);
        mem.WriteU32(c.A0 + 364, c.V0);
        c.V0 = mem.ReadU32(c.V1 + 8);
        // This is a signed test, so a record word of 0xFFFFFFFF, read as -1, picks the +252
        // fallback.
        if ((int)(c.V0) < 0)
        {
            goto loc_800160B0;
        }
        mem.WriteU32(c.A0 + 368, c.V0);
        c.V0 = 0x80080000u;
        c.V1 = mem.ReadU32(c.V0 - 9188);
        c.V0 = mem.ReadU32(c.V1 + 376);
        c.V0 = c.V0 + 12;
        mem.WriteU32(c.V1 + 376, c.V0);
        goto loc_800160B4;
    loc_800160B0:
        c.V0 = mem.ReadU32(c.A0 + 252);
        mem.WriteU32(c.A0 + 368, c.V0);
        c.V0 = 0x80080000u;
        c.V1 = mem.ReadU32(c.V0 - 9188);
        c.V0 = mem.ReadU32(c.V1 + 376);
        c.V0 = c.V0 + 12;
        mem.WriteU32(c.V1 + 376, c.V0);
    loc_800160B4:
        c.V0 = 1;
    }

    /// <summary>
    /// Walks a chain of point lists from the state's current position to the position named by the
    /// record at the cursor. For each step it accumulates func_8009B1AC's result for the sum of
    /// squared coordinate differences. The walk runs forward when state +44 is positive and
    /// backward otherwise. It then scales the total, stores its absolute value at +252, clears +44
    /// and +96, advances the cursor by 12 and returns 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800160BC(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        long product;
        c.V0 = 0x80080000u;
        c.A0 = mem.ReadU32(c.V0 - 9188);
        // Builds a 56-byte frame: RA and S0-S6 are saved at SP+24 to SP+52, and SP+16 to SP+21
        // holds three halfwords used as the previous point for the first step.
        c.SP = c.SP - 56;
        mem.WriteU32(c.SP + 52, c.RA);
        mem.WriteU32(c.SP + 48, c.S6);
        mem.WriteU32(c.SP + 44, c.S5);
        mem.WriteU32(c.SP + 40, c.S4);
        mem.WriteU32(c.SP + 36, c.S3);
        mem.WriteU32(c.SP + 32, c.S2);
        mem.WriteU32(c.SP + 28, c.S1);
        mem.WriteU32(c.SP + 24, c.S0);
        c.V0 = mem.ReadU32(c.A0 + 4);
        c.V1 = mem.ReadU16(c.A0 + 52);
        // Bit 0 of state word +4 is set before the walk, and no other bit changes.
        c.V0 = c.V0 | 1;
        mem.WriteU32(c.A0 + 4, c.V0);
        mem.WriteU16(c.SP + 16, (ushort)c.V1);
        c.V0 = mem.ReadU16(c.A0 + 56);
        mem.WriteU16(c.SP + 18, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.A0 + 60);
        // A3 points at the previous point. It starts at the stack copy of state +52, +56 and +60
        // and later follows the list entries.
        c.A3 = c.SP + 16;
        mem.WriteU16(c.SP + 20, (ushort)c.V0);
        c.V0 = 0x80080000u;
        // T0 is a second fixed block at 0x80080000 - 4508, and the word at its +24 leads to both
        // tables used below.
        c.T0 = c.V0 - 4508;
        c.A1 = mem.ReadU32(c.A0 + 32);
        c.A2 = mem.ReadU32(c.T0 + 24);
        // A1*4 + A1, then *4, gives A1*20, so state +32 selects a 20-byte entry in the table
        // reached through (T0+24)->+88->+12. Example: index 3 gives offset 60.
        c.V0 = c.A1 << 2;
        c.V1 = mem.ReadU32(c.A2 + 88);
        c.V0 = c.V0 + c.A1;
        c.V1 = mem.ReadU32(c.V1 + 12);
        c.V0 = c.V0 << 2;
        c.S5 = c.V1 + c.V0;
        c.V0 = mem.ReadU32(c.S5 + 12);
        // S2 is the position in a byte list whose address is the word that entry +12 points to.
        // Each byte selects a point list.
        c.S2 = mem.ReadU32(c.A0 + 36);
        c.V0 = mem.ReadU32(c.V0);
        c.S4 = 0u;
        c.V0 = c.V0 + c.S2;
        c.V1 = mem.ReadU8(c.V0);
        // S0, taken from state +16, is the point index inside the current list, and S4 starts at 0
        // as the running total.
        c.S0 = mem.ReadU32(c.A0 + 16);
        // Byte*2 + byte, then *4, gives byte*12, the stride of the point-list table reached
        // through (T0+24)->+96->+12. Each list keeps its point count in its first byte and its
        // point array address at +8.
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V1 = mem.ReadU32(c.A2 + 96);
        c.A0 = mem.ReadU32(c.A0 + 44);
        c.V1 = mem.ReadU32(c.V1 + 12);
        c.V0 = c.V0 << 2;
        // The direction test reads state +44 as signed, so zero takes the backward walk.
        if ((int)(c.A0) <= 0)
        {
            goto loc_800163DC;
        }
        c.S3 = c.V1 + c.V0;
        c.S6 = c.T0;
    // Forward walk: S0 is incremented before use and wraps to 0 on reaching count-1, which moves
    // S2 to the next byte. After a wrap, indices run 0 to count-2; for example, count 5 visits 0,
    // 1, 2, 3 and then wraps.
    loc_800161A8:
        Poll(c, m);
        c.V0 = mem.ReadU8(c.S3);
        c.S0 = c.S0 + 1;
        c.V0 = c.V0 - 1;
        c.V0 = ((int)(c.S0) < (int)(c.V0)) ? 1u : 0u;
        if (c.V0 != 0u)
        {
            goto loc_800161F8;
        }
        c.S0 = 0;
        c.S2 = c.S2 + 1;
        c.V0 = mem.ReadU32(c.S5 + 12);
        c.V1 = mem.ReadU32(c.S6 + 24);
        c.V0 = mem.ReadU32(c.V0);
        c.V1 = mem.ReadU32(c.V1 + 96);
        c.V0 = c.V0 + c.S2;
        c.A0 = mem.ReadU8(c.V0);
        c.V1 = mem.ReadU32(c.V1 + 12);
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.S3 = c.V1 + c.V0;
    // S1 addresses point S0 in 8-byte entries, whose three halfwords at +0, +2 and +4 are compared
    // with A3's.
    loc_800161F8:
        c.V1 = mem.ReadU32(c.S3 + 8);
        c.V0 = c.S0 << 3;
        c.S1 = c.V1 + c.V0;
        // Each difference is taken modulo 2^16 and sign-extended before squaring, so it acts as a
        // 16-bit signed delta. Example: 5 minus 0xFFFE leaves 7 in the low half, which squares to
        // 49.
        c.V1 = mem.ReadU16(c.S1 + 0);
        c.V0 = mem.ReadU16(c.A3 + 0);
        c.V1 = c.V1 - c.V0;
        c.V0 = c.V1 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        product = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        // A3 is read before this store because on the first step A3 is SP+16 itself; reversing the
        // two would compare against the delta instead of the start coordinate.
        mem.WriteU16(c.SP + 16, (ushort)c.V1);
        c.V1 = mem.ReadU16(c.S1 + 2);
        c.V0 = mem.ReadU16(c.A3 + 2);
        c.V1 = c.V1 - c.V0;
        c.A1 = c.LO;
        c.V0 = c.V1 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        product = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        mem.WriteU16(c.SP + 18, (ushort)c.V1);
        c.V1 = mem.ReadU16(c.S1 + 4);
        c.V0 = mem.ReadU16(c.A3 + 4);
        c.V1 = c.V1 - c.V0;
        c.A0 = c.LO;
        c.V0 = c.V1 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        product = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        mem.WriteU16(c.SP + 20, (ushort)c.V1);
        // Each square is at most 2^30, so the three together fit the 32-bit register. The sum goes
        // to func_8009B1AC in A0, and its V0 result is added to S4.
        c.A0 = c.A1 + c.A0;
        c.A2 = c.LO;
        c.A0 = c.A0 + c.A2;
        c.RA = 0x8001624Cu;
        MediEvil_game.func_8009B1AC(c, m);
        c.V1 = 0x80080000u;
        c.V1 = mem.ReadU32(c.V1 - 9188);
        c.A0 = mem.ReadU32(c.V1 + 376);
        c.V1 = mem.ReadU32(c.A0 + 4);
        // The step's result is added first, then the walk stops once S2 is not below record +4 and
        // S0 is not below record +8.
        c.V1 = ((int)(c.S2) < (int)(c.V1)) ? 1u : 0u;
        if (c.V1 != 0u)
        {
            goto loc_8001631C;
        }
        c.S4 = c.S4 + c.V0;
        c.V0 = mem.ReadU32(c.A0 + 8);
        c.V0 = ((int)(c.S0) < (int)(c.V0)) ? 1u : 0u;
        if (c.V0 == 0u)
        {
            c.V0 = 0x80080000u;
            goto loc_800165B0;
        }
        c.V0 = 0x80080000u;
        goto loc_80016324;
    loc_8001631C:
        c.S4 = c.S4 + c.V0;
    loc_80016324:
        c.A3 = c.S1;
        goto loc_800161A8;
    // Backward walk: the step to the current S0 is measured first, then S0 decreases. Below 0, S2
    // moves back one byte, that list is loaded and S0 restarts at count-2, matching the forward
    // range.
    loc_800163DC:
        c.S3 = c.V1 + c.V0;
        c.V0 = 0x80080000u;
        c.S6 = c.V0 - 4508;
    loc_800163E8:
        Poll(c, m);
        c.V1 = mem.ReadU32(c.S3 + 8);
        c.V0 = c.S0 << 3;
        c.S1 = c.V1 + c.V0;
        c.V1 = mem.ReadU16(c.S1 + 0);
        c.V0 = mem.ReadU16(c.A3 + 0);
        c.V1 = c.V1 - c.V0;
        c.V0 = c.V1 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        product = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        mem.WriteU16(c.SP + 16, (ushort)c.V1);
        c.V1 = mem.ReadU16(c.S1 + 2);
        c.V0 = mem.ReadU16(c.A3 + 2);
        c.V1 = c.V1 - c.V0;
        c.A1 = c.LO;
        c.V0 = c.V1 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        product = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        mem.WriteU16(c.SP + 18, (ushort)c.V1);
        c.V1 = mem.ReadU16(c.S1 + 4);
        c.V0 = mem.ReadU16(c.A3 + 4);
        c.V1 = c.V1 - c.V0;
        c.A0 = c.LO;
        c.V0 = c.V1 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        product = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        mem.WriteU16(c.SP + 20, (ushort)c.V1);
        c.A0 = c.A1 + c.A0;
        c.A2 = c.LO;
        c.A0 = c.A0 + c.A2;
        c.RA = 0x8001631Cu;
        MediEvil_game.func_8009B1AC(c, m);
        c.V1 = 0x80080000u;
        c.V1 = mem.ReadU32(c.V1 - 9188);
        c.A0 = mem.ReadU32(c.V1 + 376);
        c.V1 = mem.ReadU32(c.A0 + 4);
        // This mirrors the forward end test: the walk stops once S2 is not above record +4 and S0
        // is not above record +8, after this step's result is added.
        c.V1 = ((int)(c.V1) < (int)(c.S2)) ? 1u : 0u;
        if (c.V1 != 0u)
        {
            goto loc_80016540;
        }
        c.S4 = c.S4 + c.V0;
        c.V0 = mem.ReadU32(c.A0 + 8);
        c.V0 = ((int)(c.V0) < (int)(c.S0)) ? 1u : 0u;
        if (c.V0 == 0u)
        {
            c.V0 = 0x80080000u;
            goto loc_800165B0;
        }
        c.V0 = 0x80080000u;
        goto loc_80016548;
    loc_80016540:
        c.S4 = c.S4 + c.V0;
    loc_80016548:
        c.S0 = c.S0 - 1;
        if ((int)(c.S0) >= 0)
        {
            c.A3 = c.S1;
            goto loc_800163E8;
        }
        c.A3 = c.S1;
        c.S2 = c.S2 - 1;
        c.V0 = mem.ReadU32(c.S5 + 12);
        c.V1 = mem.ReadU32(c.S6 + 24);
        c.V0 = mem.ReadU32(c.V0);
        c.V1 = mem.ReadU32(c.V1 + 96);
        c.V0 = c.V0 + c.S2;
        c.A0 = mem.ReadU8(c.V0);
        c.V1 = mem.ReadU32(c.V1 + 12);
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.S3 = c.V1 + c.V0;
        c.V0 = mem.ReadU8(c.S3);
        // Example: a list with count 4 resumes at index 2.
        c.S0 = c.V0 - 2;
        goto loc_800163E8;
    // The total is doubled and divided by state +40 using signed C# division, which truncates
    // toward zero. Example: S4 = 150 with divisor 4 gives 300/4 = 75.
    loc_800165B0:
        c.A1 = mem.ReadU32(c.V0 - 9188);
        c.V0 = mem.ReadU32(c.A1 + 40);
        c.V1 = c.S4 << 1;
        // With a zero divisor no division happens, and LO keeps the last step's third squared
        // difference.
        if (c.V0 != 0u)
        {
            // In C#, int.MinValue / -1 throws, so that pair is set directly to quotient 0x80000000
            // and remainder 0.
            if (c.V1 == 0x80000000u && c.V0 == 0xFFFFFFFFu)
            {
                c.LO = 0x80000000u;
                c.HI = 0u;
            }
            else
            {
                c.LO = (uint)((int)c.V1 / (int)c.V0);
                c.HI = (uint)((int)c.V1 % (int)c.V0);
            }
        }
        c.V1 = c.LO;
        c.A0 = mem.ReadU32(c.A1 + 376);
        mem.WriteU32(c.A1 + 44, 0u);
        mem.WriteU32(c.A1 + 96, 0u);
        // The cursor moves past the 12-byte record that supplied the end position.
        c.A0 = c.A0 + 12;
        mem.WriteU32(c.A1 + 376, c.A0);
        // Takes the absolute value through a sign mask: x>>31 is 0 or all ones, and (x ^ mask) -
        // mask negates only negatives. Example: -7 becomes 6 after the XOR and 7 after the
        // subtraction, while 0x80000000 stays unchanged.
        c.A0 = (uint)((int)c.V1 >> 31);
        c.V1 = c.V1 ^ c.A0;
        c.V1 = c.V1 - c.A0;
        mem.WriteU32(c.A1 + 252, c.V1);
        // Restores the registers saved at entry and pops the 56-byte frame.
        c.RA = mem.ReadU32(c.SP + 52);
        c.S6 = mem.ReadU32(c.SP + 48);
        c.S5 = mem.ReadU32(c.SP + 44);
        c.S4 = mem.ReadU32(c.SP + 40);
        c.S3 = mem.ReadU32(c.SP + 36);
        c.S2 = mem.ReadU32(c.SP + 32);
        c.S1 = mem.ReadU32(c.SP + 28);
        c.S0 = mem.ReadU32(c.SP + 24);
        c.V0 = 1;
        c.SP = c.SP + 56;
    }

    /// <summary>
    /// Runs func_800160BC's walk from its third halfword copy onward, without saving registers or
    /// setting state bit 0. It expects A0 to hold the state block and SP to point at a 56-byte
    /// frame with RA and S0-S6 at +24 to +52. It also expects the first two start coordinates at
    /// SP+16 and SP+18, because it only fills SP+20 and then restores and pops that frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016108_tl(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        long product;
        c.V0 = mem.ReadU16(c.A0 + 60);
        c.A3 = c.SP + 16;
        mem.WriteU16(c.SP + 20, (ushort)c.V0);
        c.V0 = 0x80080000u;
        c.T0 = c.V0 - 4508;
        c.A1 = mem.ReadU32(c.A0 + 32);
        c.A2 = mem.ReadU32(c.T0 + 24);
        c.V0 = c.A1 << 2;
        c.V1 = mem.ReadU32(c.A2 + 88);
        c.V0 = c.V0 + c.A1;
        c.V1 = mem.ReadU32(c.V1 + 12);
        c.V0 = c.V0 << 2;
        c.S5 = c.V1 + c.V0;
        c.V0 = mem.ReadU32(c.S5 + 12);
        c.S2 = mem.ReadU32(c.A0 + 36);
        c.V0 = mem.ReadU32(c.V0);
        c.S4 = 0u;
        c.V0 = c.V0 + c.S2;
        c.V1 = mem.ReadU8(c.V0);
        c.S0 = mem.ReadU32(c.A0 + 16);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V1 = mem.ReadU32(c.A2 + 96);
        c.A0 = mem.ReadU32(c.A0 + 44);
        c.V1 = mem.ReadU32(c.V1 + 12);
        c.V0 = c.V0 << 2;
        if ((int)(c.A0) <= 0)
        {
            goto loc_800163DC;
        }
        c.S3 = c.V1 + c.V0;
        c.S6 = c.T0;
        // The forward walk runs as a loop with the same wrap at count-1, the same distance step
        // and the same end test as in func_800160BC.
        while (true)
        {
            Poll(c, m);
            c.V0 = mem.ReadU8(c.S3);
            c.S0 = c.S0 + 1;
            c.V0 = c.V0 - 1;
            c.V0 = ((int)(c.S0) < (int)(c.V0)) ? 1u : 0u;
            if (c.V0 != 0u)
            {
                goto loc_800161F8;
            }
            c.S0 = 0;
            c.S2 = c.S2 + 1;
            c.V0 = mem.ReadU32(c.S5 + 12);
            c.V1 = mem.ReadU32(c.S6 + 24);
            c.V0 = mem.ReadU32(c.V0);
            c.V1 = mem.ReadU32(c.V1 + 96);
            c.V0 = c.V0 + c.S2;
            c.A0 = mem.ReadU8(c.V0);
            c.V1 = mem.ReadU32(c.V1 + 12);
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.S3 = c.V1 + c.V0;
        loc_800161F8:
            c.V1 = mem.ReadU32(c.S3 + 8);
            c.V0 = c.S0 << 3;
            c.S1 = c.V1 + c.V0;
            c.V1 = mem.ReadU16(c.S1 + 0);
            // The read comes before the store to SP+16 because A3 is SP+16 on the first pass.
            c.V0 = mem.ReadU16(c.A3 + 0);
            c.V1 = c.V1 - c.V0;
            c.V0 = c.V1 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            product = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            mem.WriteU16(c.SP + 16, (ushort)c.V1);
            c.V1 = mem.ReadU16(c.S1 + 2);
            c.V0 = mem.ReadU16(c.A3 + 2);
            c.V1 = c.V1 - c.V0;
            c.A1 = c.LO;
            c.V0 = c.V1 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            product = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            mem.WriteU16(c.SP + 18, (ushort)c.V1);
            c.V1 = mem.ReadU16(c.S1 + 4);
            c.V0 = mem.ReadU16(c.A3 + 4);
            c.V1 = c.V1 - c.V0;
            c.A0 = c.LO;
            c.V0 = c.V1 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            product = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            mem.WriteU16(c.SP + 20, (ushort)c.V1);
            c.A0 = c.A1 + c.A0;
            c.A2 = c.LO;
            c.A0 = c.A0 + c.A2;
            c.RA = 0x8001624Cu;
            MediEvil_game.func_8009B1AC(c, m);
            c.V1 = 0x80080000u;
            c.V1 = mem.ReadU32(c.V1 - 9188);
            c.A0 = mem.ReadU32(c.V1 + 376);
            c.V1 = mem.ReadU32(c.A0 + 4);
            c.V1 = ((int)(c.S2) < (int)(c.V1)) ? 1u : 0u;
            if (c.V1 != 0u)
            {
                goto loc_8001631C;
            }
            c.S4 = c.S4 + c.V0;
            c.V0 = mem.ReadU32(c.A0 + 8);
            c.V0 = ((int)(c.S0) < (int)(c.V0)) ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.V0 = 0x80080000u;
                goto loc_800165B0;
            }
            c.V0 = 0x80080000u;
            goto loc_80016324;
        loc_8001631C:
            c.S4 = c.S4 + c.V0;
        loc_80016324:
            c.A3 = c.S1;
        }
    loc_800163DC:
        c.S3 = c.V1 + c.V0;
        c.V0 = 0x80080000u;
        c.S6 = c.V0 - 4508;
        // Backward walk: it measures the step to S0, then moves S0 down, crossing to the previous
        // list at count-2 when S0 drops below 0.
        while (true)
        {
            Poll(c, m);
            c.V1 = mem.ReadU32(c.S3 + 8);
            c.V0 = c.S0 << 3;
            c.S1 = c.V1 + c.V0;
            c.V1 = mem.ReadU16(c.S1 + 0);
            c.V0 = mem.ReadU16(c.A3 + 0);
            c.V1 = c.V1 - c.V0;
            c.V0 = c.V1 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            product = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            mem.WriteU16(c.SP + 16, (ushort)c.V1);
            c.V1 = mem.ReadU16(c.S1 + 2);
            c.V0 = mem.ReadU16(c.A3 + 2);
            c.V1 = c.V1 - c.V0;
            c.A1 = c.LO;
            c.V0 = c.V1 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            product = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            mem.WriteU16(c.SP + 18, (ushort)c.V1);
            c.V1 = mem.ReadU16(c.S1 + 4);
            c.V0 = mem.ReadU16(c.A3 + 4);
            c.V1 = c.V1 - c.V0;
            c.A0 = c.LO;
            c.V0 = c.V1 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            product = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            mem.WriteU16(c.SP + 20, (ushort)c.V1);
            c.A0 = c.A1 + c.A0;
            c.A2 = c.LO;
            c.A0 = c.A0 + c.A2;
            c.RA = 0x8001631Cu;
            MediEvil_game.func_8009B1AC(c, m);
            c.V1 = 0x80080000u;
            c.V1 = mem.ReadU32(c.V1 - 9188);
            c.A0 = mem.ReadU32(c.V1 + 376);
            c.V1 = mem.ReadU32(c.A0 + 4);
            c.V1 = ((int)(c.V1) < (int)(c.S2)) ? 1u : 0u;
            if (c.V1 != 0u)
            {
                goto loc_80016540;
            }
            c.S4 = c.S4 + c.V0;
            c.V0 = mem.ReadU32(c.A0 + 8);
            c.V0 = ((int)(c.V0) < (int)(c.S0)) ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.V0 = 0x80080000u;
                // Leaving here carries 0x80080000 in V0, which the finish uses as the base for the
                // state pointer.
                break;
            }
            c.V0 = 0x80080000u;
            goto loc_80016548;
        loc_80016540:
            c.S4 = c.S4 + c.V0;
        loc_80016548:
            c.S0 = c.S0 - 1;
            if ((int)(c.S0) >= 0)
            {
                c.A3 = c.S1;
            }
            else
            {
                c.A3 = c.S1;
                c.S2 = c.S2 - 1;
                c.V0 = mem.ReadU32(c.S5 + 12);
                c.V1 = mem.ReadU32(c.S6 + 24);
                c.V0 = mem.ReadU32(c.V0);
                c.V1 = mem.ReadU32(c.V1 + 96);
                c.V0 = c.V0 + c.S2;
                c.A0 = mem.ReadU8(c.V0);
                c.V1 = mem.ReadU32(c.V1 + 12);
                c.V0 = c.A0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.S3 = c.V1 + c.V0;
                c.V0 = mem.ReadU8(c.S3);
                c.S0 = c.V0 - 2;
            }
        }
    // The finish matches func_800160BC: the doubled total is divided by state +40 and its absolute
    // value stored at +252, +44 and +96 are cleared, and the cursor advances by 12.
    loc_800165B0:
        c.A1 = mem.ReadU32(c.V0 - 9188);
        c.V0 = mem.ReadU32(c.A1 + 40);
        c.V1 = c.S4 << 1;
        if (c.V0 != 0u)
        {
            if (c.V1 == 0x80000000u && c.V0 == 0xFFFFFFFFu)
            {
                c.LO = 0x80000000u;
                c.HI = 0u;
            }
            else
            {
                c.LO = (uint)((int)c.V1 / (int)c.V0);
                c.HI = (uint)((int)c.V1 % (int)c.V0);
            }
        }
        c.V1 = c.LO;
        c.A0 = mem.ReadU32(c.A1 + 376);
        mem.WriteU32(c.A1 + 44, 0u);
        mem.WriteU32(c.A1 + 96, 0u);
        c.A0 = c.A0 + 12;
        mem.WriteU32(c.A1 + 376, c.A0);
        c.A0 = (uint)((int)c.V1 >> 31);
        c.V1 = c.V1 ^ c.A0;
        c.V1 = c.V1 - c.A0;
        mem.WriteU32(c.A1 + 252, c.V1);
        c.RA = mem.ReadU32(c.SP + 52);
        c.S6 = mem.ReadU32(c.SP + 48);
        c.S5 = mem.ReadU32(c.SP + 44);
        c.S4 = mem.ReadU32(c.SP + 40);
        c.S3 = mem.ReadU32(c.SP + 36);
        c.S2 = mem.ReadU32(c.SP + 32);
        c.S1 = mem.ReadU32(c.SP + 28);
        c.S0 = mem.ReadU32(c.SP + 24);
        c.V0 = 1;
        c.SP = c.SP + 56;
    }

}
