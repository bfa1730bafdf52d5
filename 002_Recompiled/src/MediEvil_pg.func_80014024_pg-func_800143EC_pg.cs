/*
 * These methods work on a shared register set in c and on memory in m, which each one casts to
 * PSMemory. Most of them start from the object pointer stored at the fixed address 528482304+164
 * and from the block at +144 of that object, whose words 0, 4, 8 and 12 are seeded by
 * func_80014324 (or func_80014368_pg) and then updated by func_800143EC_pg. func_8001429C_pg and
 * func_800142E8 read or change the 16-bit field at +90 of the same object. func_80014024_pg and
 * func_80014368_pg begin partway into a body: they read registers that the caller has already
 * loaded, and they release a save area at SP that they did not create themselves.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_pg {
    /// <summary>
    /// Starts partway into a body. It reads V1, S0, S2, A0, A1 and A3 as the caller left them and
    /// never grows SP, yet it ends by restoring S0–S4 and RA from SP+16..36 and adding 40 to SP. A
    /// matching 40-byte area must therefore already exist at SP. It fills one 48-byte record per
    /// step from table lookups, may call func_80096848, and then steps a countdown at S2+8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014024_pg(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        // Only a V1 below 511 is stored at S0+48, with 7 added, so 100 gives 107. Otherwise the
        // word already at S0+48 is kept, and it is read back below as the multiplier A2.
        c.V0 = (uint)(c.V1 < 511u ? 1 : 0);
        if (c.V0 == 0u) {
            goto L_80014054;
        }
        c.V0 = c.V1 + 7u;
        memory.WriteU32(c.S0 + 48u, c.V0);
    L_80014054:
        c.V0 = memory.ReadU32(c.S0);
        c.T0 = 1u;
        // V1 points at a header: its byte at +3 is the step count T9, and its half-word at +0 is
        // the base S1, which is added to the first written component.
        c.V1 = memory.ReadU32(c.V0 + 8u);
        c.A2 = memory.ReadU32(c.S0 + 48u);
        c.T9 = memory.ReadU8(c.V1 + 3u);
        c.S1 = memory.ReadU16(c.V1);
        // The loop runs T0 = 1 .. T9-1. A count of 0 or 1 skips it, and a count of 2 runs it once.
        c.V0 = (uint)(c.T0 < c.T9 ? 1 : 0);
        if (c.V0 == 0u) {
            goto L_80014338;
        }
        // T2 is the base of a table of signed 16-bit entries. T3..T8 are index seeds derived from
        // the incoming A0, A1 and A3. A3 becomes the record offset and starts at 48, so step T0
        // writes the record at 48*T0.
        c.V0 = 2148401152u;
        c.T2 = c.V0 + 4576u;
        c.T8 = c.A0 + 14u;
        c.T7 = c.A1 + 22u;
        c.T6 = c.A0 + 1034u;
        c.T5 = c.A3 + 10u;
        c.T4 = c.A0 + 18u;
        c.T3 = c.A1 + 1038u;
        c.A3 = 48u;
    L_800140ac:
        Interrupts.Poll(c, m);
        // A1 becomes min(T0, T9>>1), a ramp that rises and then stays flat. With T9 = 10 it is 1,
        // 2, 3, 4 for T0 = 1..4 and 5 for T0 = 5..9.
        c.A1 = c.T9 >> 1;
        c.V0 = (uint)(c.T0 < c.A1 ? 1 : 0);
        if (c.V0 != 0u) {
            goto L_800140e8;
        }
        c.V0 = c.T3 & 4095u;
        goto L_800140f0;
    L_800140e8:
        c.V0 = c.T3 & 4095u;
        c.A1 = c.T0;
    L_800140f0:
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.T2;
        c.V0 = (uint)(short)memory.ReadU16(c.V0);
        // Each signed 32x32 multiply is split into LO and HI. Only LO is used afterwards.
        long v0s64 = (long)(int)c.V0 * (long)(int)c.A2;
        c.LO = (uint)(ulong)v0s64;
        c.HI = (uint)((ulong)v0s64 >> 32);
        // (T4<<4)&16368 keeps the low 10 bits of T4 as a 16-byte-aligned offset, and the T5 read
        // uses (T5<<5)&16352, the low 9 bits at 32-byte steps. Both offsets stay below 16384.
        c.V0 = c.T4 << 4;
        c.V0 = c.V0 & 16368u;
        c.V0 = c.V0 + c.T2;
        c.T1 = c.LO;
        c.V0 = (uint)(short)memory.ReadU16(c.V0);
        long v0s64_2 = (long)(int)c.V0 * (long)(int)c.A2;
        c.LO = (uint)(ulong)v0s64_2;
        c.HI = (uint)((ulong)v0s64_2 >> 32);
        c.V0 = c.T5 << 5;
        c.V0 = c.V0 & 16352u;
        c.V0 = c.V0 + c.T2;
        c.V1 = c.LO;
        c.V0 = (uint)(short)memory.ReadU16(c.V0);
        long v0s64_3 = (long)(int)c.V0 * (long)(int)c.A2;
        c.LO = (uint)(ulong)v0s64_3;
        c.HI = (uint)((ulong)v0s64_3 >> 32);
        c.S4 = c.LO;
        // The second and third products are shifted right 16 as unsigned values before they are
        // multiplied by the ramp A1, while the first is shifted by 12 in the sum.
        c.V0 = c.V1 >> 16;
        long v0s64_4 = (long)(int)c.V0 * (long)(int)c.A1;
        c.LO = (uint)(ulong)v0s64_4;
        c.HI = (uint)((ulong)v0s64_4 >> 32);
        c.A0 = c.LO;
        c.V0 = c.S4 >> 16;
        long v0s64_5 = (long)(int)c.V0 * (long)(int)c.A1;
        c.LO = (uint)(ulong)v0s64_5;
        c.HI = (uint)((ulong)v0s64_5 >> 32);
        // The record base is fetched again through *(S0)+44 on each step. The sum (T1>>12) + A0 +
        // LO + S1 is truncated to 16 bits at record+32.
        c.V0 = memory.ReadU32(c.S0);
        c.V1 = memory.ReadU32(c.V0 + 44u);
        c.V0 = c.T1 >> 12;
        c.V0 = c.V0 + c.A0;
        c.V1 = c.A3 + c.V1;
        c.S4 = c.LO;
        c.V0 = c.V0 + c.S4;
        c.V0 = c.V0 + c.S1;
        memory.WriteU16(c.V1 + 32u, (ushort)c.V0);
        c.V0 = c.T6 & 4095u;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.T2;
        c.V0 = (uint)(short)memory.ReadU16(c.V0);
        long v0s64_6 = (long)(int)c.V0 * (long)(int)c.A2;
        c.LO = (uint)(ulong)v0s64_6;
        c.HI = (uint)((ulong)v0s64_6 >> 32);
        c.V0 = c.T7 << 4;
        c.V0 = c.V0 & 16368u;
        c.V0 = c.V0 + c.T2;
        c.T1 = c.LO;
        c.V0 = (uint)(short)memory.ReadU16(c.V0);
        long v0s64_7 = (long)(int)c.V0 * (long)(int)c.A2;
        c.LO = (uint)(ulong)v0s64_7;
        c.HI = (uint)((ulong)v0s64_7 >> 32);
        c.V0 = c.T8 << 5;
        c.V0 = c.V0 & 16352u;
        c.V0 = c.V0 + c.T2;
        c.V1 = c.LO;
        c.V0 = (uint)(short)memory.ReadU16(c.V0);
        long v0s64_8 = (long)(int)c.V0 * (long)(int)c.A2;
        c.LO = (uint)(ulong)v0s64_8;
        c.HI = (uint)((ulong)v0s64_8 >> 32);
        c.S4 = c.LO;
        c.V0 = c.V1 >> 16;
        long v0s64_9 = (long)(int)c.V0 * (long)(int)c.A1;
        c.LO = (uint)(ulong)v0s64_9;
        c.HI = (uint)((ulong)v0s64_9 >> 32);
        c.A0 = c.LO;
        c.V0 = c.S4 >> 16;
        long v0s64_10 = (long)(int)c.V0 * (long)(int)c.A1;
        c.LO = (uint)(ulong)v0s64_10;
        c.HI = (uint)((ulong)v0s64_10 >> 32);
        // The seeds advance per step: T3 and T6 by 1024 entries (4096 bytes), T4 and T7 by 8, and
        // T5 and T8 by 4. After their shifts, both of the last two pairs move by 128 bytes.
        c.T3 = c.T3 + 1024u;
        c.T0 = c.T0 + 1u;
        c.T4 = c.T4 + 8u;
        c.T5 = c.T5 + 4u;
        c.V0 = memory.ReadU32(c.S0);
        c.T6 = c.T6 + 1024u;
        c.V1 = memory.ReadU32(c.V0 + 44u);
        c.V0 = c.T1 >> 12;
        c.V0 = c.V0 + c.A0;
        c.V1 = c.A3 + c.V1;
        c.S4 = c.LO;
        c.V0 = c.V0 + c.S4;
        // The second component gets no base added.
        memory.WriteU16(c.V1 + 34u, (ushort)c.V0);
        c.V0 = memory.ReadU32(c.S0);
        c.T7 = c.T7 + 8u;
        c.V0 = memory.ReadU32(c.V0 + 44u);
        c.T8 = c.T8 + 4u;
        c.V0 = c.A3 + c.V0;
        // The third half-word of each record is cleared.
        memory.WriteU16(c.V0 + 36u, (ushort)0);
        c.V0 = (uint)(c.T0 < c.T9 ? 1 : 0);
        if (c.V0 != 0u) {
            // A3 is advanced by 48 on both the looping path and the exit path.
            c.A3 = c.A3 + 48u;
            goto L_800140ac;
        }
        c.A3 = c.A3 + 48u;
    L_80014338:
        c.V0 = 528482304u;
        // The global object pointer is taken from the fixed address. The methods below reach their
        // state through the same word.
        c.A2 = memory.ReadU32(c.V0 + 164u);
        c.V0 = 2148466688u;
        c.V0 = memory.ReadU32(c.V0 - 4580u);
        c.A0 = 65536u;
        // func_80096848 is considered only when bit 16 of the object's word at +72 matches bit 0
        // of the word at 2148466688-4580. For example, a global bit 0 of 1 needs 65536 set.
        c.V0 = c.V0 & 1u;
        c.V1 = memory.ReadU32(c.A2 + 72u);
        c.V0 = c.V0 << 16;
        c.V1 = c.V1 & c.A0;
        if (c.V1 != c.V0) {
            goto L_80014500;
        }
        c.V0 = memory.ReadU32(c.A2 + 8u);
        c.V1 = memory.ReadU32(c.S0 + 36u);
        c.V0 = memory.ReadU32(c.V0 + 84u);
        c.V1 = memory.ReadU32(c.V1 + 4u);
        // The word at *(S0+36)+4 must then be below twice the word at *(object+8)+84, compared
        // unsigned. A limit of 50 admits 0..99.
        c.V0 = c.V0 << 1;
        c.V1 = (uint)(c.V1 < c.V0 ? 1 : 0);
        c.A1 = 1u;
        if (c.V1 == 0u) {
            goto L_80014500;
        }
        // The call receives A0 = *(S0), A1 = 1 and A2 pointing 16 bytes into the global object.
        c.A0 = memory.ReadU32(c.S0);
        c.A2 = c.A2 + 16u;
        c.RA = 2147566144u;
        MediEvil_game.func_80096848(c, m);
    L_80014500:
        c.V0 = memory.ReadU16(c.S2 + 8u);
        c.V0 = c.V0 - 1u;
        memory.WriteU16(c.S2 + 8u, (ushort)c.V0);
        c.V0 = c.V0 << 16;
        if ((int)c.V0 >= 0) {
            c.V0 = 0u;
            goto L_80014574;
        }
        c.V0 = 0u;
        c.V1 = (uint)(short)memory.ReadU16(c.S2 + 10u);
        c.V0 = 2u;
        // In mode 2 the expiry resets the mode to 0 and reloads the counter with 30. In any other
        // mode the counter keeps falling on each later call.
        if (c.V1 != c.V0) {
            c.V0 = 0u;
            goto L_80014574;
        }
        c.V0 = 0u;
        c.V0 = 30u;
        memory.WriteU16(c.S2 + 10u, (ushort)0u);
        memory.WriteU16(c.S2 + 8u, (ushort)c.V0);
        c.V0 = 0u;
    L_80014574:
        c.RA = memory.ReadU32(c.SP + 36u);
        c.S4 = memory.ReadU32(c.SP + 32u);
        c.S3 = memory.ReadU32(c.SP + 28u);
        c.S2 = memory.ReadU32(c.SP + 24u);
        c.S1 = memory.ReadU32(c.SP + 20u);
        c.S0 = memory.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Lowers the signed 16-bit field at +90 of the global object by 5. Whenever the result is
    /// below 500, it calls func_8004847C with A0 = that object and A1 = 3. For example, 503 becomes
    /// 498 and triggers the call, while 600 becomes 595 and does not. Because the field wraps as 16
    /// bits, any result that is negative after sign extension also triggers the call. V0 is left at
    /// 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001429C_pg(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.V0 = 528482304u;
        c.A0 = memory.ReadU32(c.V0 + 164u);
        // RA is saved at SP+16 because the call overwrites RA.
        c.SP = c.SP - 24u;
        memory.WriteU32(c.SP + 16u, c.RA);
        c.V0 = memory.ReadU16(c.A0 + 90u);
        c.V0 = c.V0 - 5u;
        memory.WriteU16(c.A0 + 90u, (ushort)c.V0);
        // Shifting left and then arithmetically right by 16 sign-extends the stored half-word, so
        // the compare sees the value the field holds.
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = (uint)((int)c.V0 < 500 ? 1 : 0);
        if (c.V0 == 0u) {
            goto L_800142d8;
        }
        c.A1 = 3u;
        c.RA = 2147566296u;
        MediEvil_game.func_8004847C(c, m);
    L_800142d8:
        c.RA = memory.ReadU32(c.SP + 16u);
        c.V0 = 0u;
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Copies the field at +90 of the global object, sign-extended to 32 bits, into the word at +48
    /// of the object pointed to by +12. It then calls func_800A42B4 with A0 taken from +56 of the
    /// block at +144. Its own 24-byte area keeps RA across the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800142E8(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = memory.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        memory.WriteU32(c.SP + 16u, c.RA);
        c.A0 = memory.ReadU32(c.V0 + 12u);
        c.V1 = (uint)(short)memory.ReadU16(c.V0 + 90u);
        c.V0 = memory.ReadU32(c.V0 + 144u);
        memory.WriteU32(c.A0 + 48u, c.V1);
        c.A0 = memory.ReadU32(c.V0 + 56u);
        c.RA = 2147566356u;
        MediEvil_game.func_800A42B4(c, m);
        c.RA = memory.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Seeds the block at +144 of the global object, the same block that func_800143EC_pg updates.
    /// After func_80047FC8 and func_8004BABC run with the argument registers as they arrive, it
    /// branches on the byte at +6 of the object at +12. When that byte is zero, words 0, 4 and 8
    /// are filled from the global object. Otherwise func_800485EC receives three words from a
    /// second global. Both paths end with word 12 set to -1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014324(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.SP = c.SP - 32u;
        memory.WriteU32(c.SP + 20u, c.S1);
        // S1 keeps the fixed base and S0 the block across the calls, which is why both are saved
        // first and restored at the end.
        c.S1 = 528482304u;
        c.V0 = memory.ReadU32(c.S1 + 164u);
        memory.WriteU32(c.SP + 24u, c.RA);
        memory.WriteU32(c.SP + 16u, c.S0);
        c.S0 = memory.ReadU32(c.V0 + 144u);
        c.RA = 2147566408u;
        MediEvil_game.func_80047FC8(c, m);
        c.RA = 2147566416u;
        MediEvil_game.func_8004BABC(c, m);
        c.V1 = memory.ReadU32(c.S1 + 164u);
        c.V0 = memory.ReadU32(c.V1 + 12u);
        c.V0 = memory.ReadU8(c.V0 + 6u);
        if (c.V0 != 0u) {
            goto L_80014404;
        }
        c.V0 = 2148466688u;
        c.A0 = 1u;
        c.V0 = memory.ReadU32(c.V1 + 128u);
        c.A1 = 2147614720u;
        // Word 0 becomes the half-word at +66 of the object at +128, moved into the upper 16 bits.
        // func_800143EC_pg later adds to this word and writes its upper half back to +66.
        c.V0 = (uint)(short)memory.ReadU16(c.V0 + 66u);
        c.A1 = c.A1 - 28376u;
        c.V0 = c.V0 << 16;
        memory.WriteU32(c.S0, c.V0);
        // Word 4 takes the low 16 bits of the global object's word at +40, placed in its upper
        // half.
        c.V0 = memory.ReadU32(c.V1 + 40u);
        c.A2 = c.A0;
        c.V0 = c.V0 << 16;
        memory.WriteU32(c.S0 + 4u, c.V0);
        c.RA = 2147566496u;
        MediEvil_game.func_800472F8(c, m);
        c.V0 = memory.ReadU32(c.S1 + 164u);
        c.V0 = memory.ReadU32(c.V0 + 60u);
        // Word 8 is set after the call to the word at +60 of the global object. func_800143EC_pg
        // treats it as a second object to keep in step.
        memory.WriteU32(c.S0 + 8u, c.V0);
        goto L_80014568;
    L_80014404:
        c.V0 = 2148466688u;
        // The other branch passes the words at +36, +40 and +44 of the object stored at
        // 2148466688-9408 as A0..A2, with A3 = 0.
        c.V0 = memory.ReadU32(c.V0 - 9408u);
        c.A0 = memory.ReadU32(c.V0 + 36u);
        c.A1 = memory.ReadU32(c.V0 + 40u);
        c.A2 = memory.ReadU32(c.V0 + 44u);
        c.A3 = 0u;
        c.RA = 2147566544u;
        MediEvil_game.func_800485EC(c, m);
    L_80014568:
        c.V0 = 4294967295u;
        memory.WriteU32(c.S0 + 12u, c.V0);
        c.RA = memory.ReadU32(c.SP + 24u);
        c.S1 = memory.ReadU32(c.SP + 20u);
        c.S0 = memory.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// A separate entry into the tail of func_80014324, starting at its byte test. It expects V0 to
    /// hold that byte, V1 the global object, S0 the block and S1 the fixed base. It also expects a
    /// 32-byte area at SP that already holds S0, S1 and RA at +16, +20 and +24, which it restores
    /// and releases.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014368_pg(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        if (c.V0 != 0u) {
            goto L_80014404;
        }
        c.V0 = 2148466688u;
        c.A0 = 1u;
        c.V0 = memory.ReadU32(c.V1 + 128u);
        c.A1 = 2147614720u;
        c.V0 = (uint)(short)memory.ReadU16(c.V0 + 66u);
        c.A1 = c.A1 - 28376u;
        c.V0 = c.V0 << 16;
        memory.WriteU32(c.S0, c.V0);
        c.V0 = memory.ReadU32(c.V1 + 40u);
        c.A2 = c.A0;
        c.V0 = c.V0 << 16;
        memory.WriteU32(c.S0 + 4u, c.V0);
        c.RA = 2147566496u;
        MediEvil_game.func_800472F8(c, m);
        c.V0 = memory.ReadU32(c.S1 + 164u);
        c.V0 = memory.ReadU32(c.V0 + 60u);
        memory.WriteU32(c.S0 + 8u, c.V0);
        goto L_80014568;
    L_80014404:
        c.V0 = 2148466688u;
        c.V0 = memory.ReadU32(c.V0 - 9408u);
        c.A0 = memory.ReadU32(c.V0 + 36u);
        c.A1 = memory.ReadU32(c.V0 + 40u);
        c.A2 = memory.ReadU32(c.V0 + 44u);
        c.A3 = 0u;
        c.RA = 2147566544u;
        MediEvil_game.func_800485EC(c, m);
    L_80014568:
        c.V0 = 4294967295u;
        memory.WriteU32(c.S0 + 12u, c.V0);
        c.RA = memory.ReadU32(c.SP + 24u);
        c.S1 = memory.ReadU32(c.SP + 20u);
        c.S0 = memory.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Updates the block at +144 of the global object on each call. If the byte at +6 of the object
    /// at +12 is nonzero, or if the object reached through 2148466688-9412 (+1328, +136, +0) is not
    /// the global object, it only releases any handle in word 12. Otherwise it derives a signed
    /// amount from a dot product and uses it to move word 4 between two bounds and word 0 in
    /// wrapping steps. It then copies the results to two objects and to func_800485EC, and starts
    /// or stops the handle depending on the bounds.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800143EC_pg(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.SP = c.SP - 112u;
        memory.WriteU32(c.SP + 100u, c.S3);
        c.S3 = 528482304u;
        c.V1 = memory.ReadU32(c.S3 + 164u);
        memory.WriteU32(c.SP + 104u, c.RA);
        memory.WriteU32(c.SP + 96u, c.S2);
        memory.WriteU32(c.SP + 92u, c.S1);
        memory.WriteU32(c.SP + 88u, c.S0);
        c.V0 = memory.ReadU32(c.V1 + 12u);
        c.V0 = memory.ReadU8(c.V0 + 6u);
        c.S1 = memory.ReadU32(c.V1 + 144u);
        if (c.V0 != 0u) {
            goto L_80014804;
        }
        c.V0 = 2148466688u;
        c.A1 = memory.ReadU32(c.V0 - 9412u);
        c.V0 = memory.ReadU32(c.A1 + 1328u);
        c.V0 = memory.ReadU32(c.V0 + 136u);
        c.A0 = memory.ReadU32(c.V0);
        if (c.A0 == c.V1) {
            goto L_80014460;
        }
        // On the mismatch path S2 is set but never read. On the matching path it points at the
        // three words at +36, +40 and +44 of the object.
        c.S2 = c.A0 + 36u;
        goto L_80014804;
    L_80014460:
        c.S2 = c.A0 + 36u;
        // SP+56..64 receive sign-extended half-words from +18, +24 and +30 of the object, passed
        // as A1.
        c.V0 = (uint)(short)memory.ReadU16(c.A0 + 18u);
        memory.WriteU32(c.SP + 56u, c.V0);
        c.V0 = (uint)(short)memory.ReadU16(c.A0 + 24u);
        memory.WriteU32(c.SP + 60u, c.V0);
        c.V0 = (uint)(short)memory.ReadU16(c.A0 + 30u);
        memory.WriteU32(c.SP + 64u, c.V0);
        // SP+24..32 receive a difference: the words at +36 and +44 of the object at *(A1+1328),
        // minus the object's own +36 and +44, with 0 in the middle.
        c.V0 = memory.ReadU32(c.A1 + 1328u);
        c.V1 = memory.ReadU32(c.A0 + 36u);
        c.V0 = memory.ReadU32(c.V0 + 36u);
        memory.WriteU32(c.SP + 28u, 0u);
        c.V0 = c.V0 - c.V1;
        memory.WriteU32(c.SP + 24u, c.V0);
        c.V0 = memory.ReadU32(c.A1 + 1328u);
        c.V1 = memory.ReadU32(c.S2 + 8u);
        c.V0 = memory.ReadU32(c.V0 + 44u);
        c.V0 = c.V0 - c.V1;
        memory.WriteU32(c.SP + 32u, c.V0);
        c.V0 = memory.ReadU32(c.A1 + 1328u);
        // SP+40..48 receive the half-words at +74 and +82 of that object's +128 block, again with
        // 0 in the middle.
        c.V0 = memory.ReadU32(c.V0 + 128u);
        c.V0 = (uint)(short)memory.ReadU16(c.V0 + 74u);
        c.S0 = c.SP + 72u;
        memory.WriteU32(c.SP + 44u, 0u);
        memory.WriteU32(c.SP + 40u, c.V0);
        c.V0 = memory.ReadU32(c.A1 + 1328u);
        c.A2 = c.S0;
        c.V0 = memory.ReadU32(c.V0 + 128u);
        c.A0 = c.SP + 24u;
        c.V0 = (uint)(short)memory.ReadU16(c.V0 + 82u);
        c.A1 = c.SP + 56u;
        memory.WriteU32(c.SP + 48u, c.V0);
        c.RA = 2147566816u;
        // A2 = SP+72 is the buffer read back below. func_8005BF5C receives that same address in
        // both A0 and A1.
        MediEvil_game.func_800A88F0(c, m);
        c.A0 = c.S0;
        c.A1 = c.A0;
        c.RA = 2147566828u;
        MediEvil_game.func_8005BF5C(c, m);
        c.V1 = memory.ReadU32(c.SP + 72u);
        c.V0 = memory.ReadU32(c.SP + 40u);
        // S0 is the dot product of SP+72..80 with SP+40..48, using the low 32 bits of each
        // product. The middle term is always 0 because SP+44 holds 0. The shift by 3 then
        // multiplies the sum by 8.
        long v0s64 = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)(ulong)v0s64;
        c.HI = (uint)((ulong)v0s64 >> 32);
        c.V1 = memory.ReadU32(c.SP + 76u);
        c.A2 = c.LO;
        c.V0 = memory.ReadU32(c.SP + 44u);
        long v0s64_2 = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)(ulong)v0s64_2;
        c.HI = (uint)((ulong)v0s64_2 >> 32);
        c.V1 = memory.ReadU32(c.SP + 80u);
        c.A1 = c.LO;
        c.V0 = memory.ReadU32(c.SP + 48u);
        long v0s64_3 = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)(ulong)v0s64_3;
        c.HI = (uint)((ulong)v0s64_3 >> 32);
        c.A0 = 262144u;
        c.A0 = c.A0 | 37855u;
        c.V0 = c.A2 + c.A1;
        c.V1 = c.LO;
        c.S0 = c.V0 + c.V1;
        c.S0 = c.S0 << 3;
        // V1 is 0 or -1 from the sign bit, so (S0 ^ V1) - V1 yields |S0|.
        c.V1 = (uint)((int)c.S0 >> 31);
        c.V0 = c.S0 ^ c.V1;
        c.V0 = c.V0 - c.V1;
        // 262144|37855 is 299999, and S0 survives only if |S0| exceeds it. So 200000 becomes 0,
        // while -400000 is kept.
        c.A0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
        if (c.A0 == 0u) {
            c.S0 = 0u;
        }
        if ((int)c.S0 <= 0) {
            goto L_80014598;
        }
        // A positive amount raises word 4 by S0>>5 only while word 4 is below -120520704
        // (4174446592 read as signed). A result past that bound is clamped to it. For example,
        // -120600000 plus a step of 100000 (S0 = 3200000) gives -120500000, which is set to
        // -120520704.
        c.A0 = 4174446592u;
        c.V1 = memory.ReadU32(c.S1 + 4u);
        c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
        // When word 4 is already at or above the bound, word 0, the +66 field and the flag are
        // left unchanged as well.
        if (c.V0 == 0u) {
            c.V0 = (uint)((int)c.S0 >> 5);
            goto L_800145f4;
        }
        c.V0 = (uint)((int)c.S0 >> 5);
        c.V0 = c.V1 + c.V0;
        memory.WriteU32(c.S1 + 4u, c.V0);
        c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
        goto L_800145c8;
    L_80014598:
        if ((int)c.S0 >= 0) {
            goto L_800145f4;
        }
        // A negative amount lowers word 4 only while it is above -146800640, clamping to that
        // bound in the same way.
        c.A0 = 4148166656u;
        c.V1 = memory.ReadU32(c.S1 + 4u);
        c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
        if (c.V0 == 0u) {
            c.V0 = (uint)((int)c.S0 >> 5);
            goto L_800145f4;
        }
        c.V0 = (uint)((int)c.S0 >> 5);
        c.V0 = c.V1 + c.V0;
        memory.WriteU32(c.S1 + 4u, c.V0);
        c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
    L_800145c8:
        if (c.V0 == 0u) {
            goto L_800145dc;
        }
        c.V1 = 268369920u;
        memory.WriteU32(c.S1 + 4u, c.A0);
        goto L_800145e0;
    L_800145dc:
        c.V1 = 268369920u;
    L_800145e0:
        c.V0 = memory.ReadU32(c.S1);
        // Word 0 gains the full S0 and is masked with 268369920, which clears the low 16 bits and
        // the top 4. Its upper half therefore stays in 0..4095 and wraps: 0x0FFF8000 + 0x10000
        // gives 0.
        c.A0 = memory.ReadU32(c.S3 + 164u);
        c.V0 = c.V0 + c.S0;
        c.V0 = c.V0 & c.V1;
        memory.WriteU32(c.S1, c.V0);
        c.V1 = memory.ReadU32(c.A0 + 128u);
        // That upper half goes to the +66 half-word of the global object's +128 block, and bit 17
        // (131072) of that block's first word is set.
        c.V0 = (uint)((int)c.V0 >> 16);
        memory.WriteU16(c.V1 + 66u, (ushort)c.V0);
        c.A0 = memory.ReadU32(c.A0 + 128u);
        c.V0 = memory.ReadU32(c.A0);
        c.V1 = 131072u;
        c.V0 = c.V0 | c.V1;
        memory.WriteU32(c.A0, c.V0);
    L_800145f4:
        c.A0 = memory.ReadU32(c.S2);
        c.A1 = (uint)(short)memory.ReadU16(c.S1 + 6u);
        c.A2 = memory.ReadU32(c.S2 + 8u);
        c.A3 = 0u;
        memory.WriteU32(c.S2 + 4u, c.A1);
        c.RA = 2147567112u;
        MediEvil_game.func_800485EC(c, m);
        // func_80047F60 receives the object held in word 8. func_800485EC is then called again
        // with the three words re-read from S2, followed by func_80047F98.
        c.A0 = memory.ReadU32(c.S1 + 8u);
        c.RA = 2147567124u;
        MediEvil_game.func_80047F60(c, m);
        c.A0 = memory.ReadU32(c.S2);
        c.A1 = memory.ReadU32(c.S2 + 4u);
        c.A2 = memory.ReadU32(c.S2 + 8u);
        c.A3 = 0u;
        c.RA = 2147567144u;
        MediEvil_game.func_800485EC(c, m);
        c.RA = 2147567152u;
        MediEvil_game.func_80047F98(c, m);
        c.V0 = 528482304u;
        c.V0 = memory.ReadU32(c.V0 + 164u);
        // The +128 block of the word-8 object receives the same +66 half-word and the same bit 17
        // as the global object's block.
        c.V1 = memory.ReadU32(c.S1 + 8u);
        c.V0 = memory.ReadU32(c.V0 + 128u);
        c.V1 = memory.ReadU32(c.V1 + 128u);
        c.V0 = memory.ReadU16(c.V0 + 66u);
        memory.WriteU16(c.V1 + 66u, (ushort)c.V0);
        c.V0 = memory.ReadU32(c.S1 + 8u);
        c.A0 = memory.ReadU32(c.V0 + 128u);
        c.V0 = memory.ReadU32(c.A0);
        c.V1 = 131072u;
        c.V0 = c.V0 | c.V1;
        // With a zero amount, including one removed by the dead zone, only the release path
        // remains.
        if (c.S0 == 0u) {
            memory.WriteU32(c.A0, c.V0);
            goto L_80014804;
        }
        memory.WriteU32(c.A0, c.V0);
        // Word 4 strictly between the two bounds means the handle is created if it is absent, and
        // func_80023058 is called with 17 and 0. With word 4 at a bound or outside them, the
        // handle is released instead.
        c.V1 = memory.ReadU32(c.S1 + 4u);
        c.V0 = 4174446592u;
        c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
        if (c.V0 == 0u) {
            c.V0 = 4148166656u;
            goto L_800147c8;
        }
        c.V0 = 4148166656u;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 == 0u) {
            c.V0 = 4294967295u;
            goto L_800147c8;
        }
        c.V0 = 4294967295u;
        c.V1 = memory.ReadU32(c.S1 + 12u);
        if (c.V1 != c.V0) {
            c.A0 = 17u;
            goto L_80014758;
        }
        c.A0 = 17u;
        // func_80048548 runs with 141 and 1 only when word 12 is -1, and its V0 becomes the new
        // handle.
        c.A0 = 141u;
        c.A1 = 1u;
        c.RA = 2147567280u;
        MediEvil_game.func_80048548(c, m);
        memory.WriteU32(c.S1 + 12u, c.V0);
        c.A0 = 17u;
    L_80014758:
        c.A1 = 0u;
        c.RA = 2147567296u;
        MediEvil_game.func_80023058(c, m);
        goto L_80014428;
    L_800147c8:
        c.A0 = memory.ReadU32(c.S1 + 12u);
        c.S0 = 4294967295u;
        if (c.A0 == c.S0) {
            goto L_80014428;
        }
        c.A1 = 1u;
        c.RA = 2147567328u;
        MediEvil_game.func_8006820C(c, m);
        c.A0 = 155u;
        c.A1 = 0u;
        c.A2 = c.A1;
        c.A3 = c.A1;
        memory.WriteU32(c.S1 + 12u, c.S0);
        memory.WriteU32(c.SP + 16u, 0u);
        c.RA = 2147567356u;
        MediEvil_game.func_80066E28(c, m);
        goto L_80014428;
    L_80014804:
        c.A0 = memory.ReadU32(c.S1 + 12u);
        c.S0 = 4294967295u;
        if (c.A0 != c.S0) {
            c.A1 = 1u;
            c.RA = 2147567388u;
            MediEvil_game.func_8006820C(c, m);
            memory.WriteU32(c.S1 + 12u, c.S0);
        }
    L_80014428:
        c.RA = memory.ReadU32(c.SP + 104u);
        c.S3 = memory.ReadU32(c.SP + 100u);
        c.S2 = memory.ReadU32(c.SP + 96u);
        c.S1 = memory.ReadU32(c.SP + 92u);
        c.S0 = memory.ReadU32(c.SP + 88u);
        c.SP = c.SP + 112u;
    }
}
