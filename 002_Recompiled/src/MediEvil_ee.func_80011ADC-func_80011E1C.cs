/*
 * Game-state helpers built on two objects reached from fixed addresses: one read at offset 164 of
 * the base 528482304, and a second read at offset 1328 of a pointer stored 9412 bytes below
 * 2148466688. func_80011E1C sorts the second object's position relative to the first into 0, 1 or
 * 2. func_80011CE4, func_80011D30 and func_80011DB8_ee each turn that result into a func_80046D74
 * call. func_80011ADC drives a four-entry flag array and a handle slot from a signed state byte,
 * and func_80011C9C reacts once to a halfword equal to 27.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_ee
{
    /// <summary>
    /// Dispatches on the sign-extended state byte at offset 92 of the first object. State 1 clears
    /// bit 0 in four entries and releases the handle at offset 36. States 2 and 3 set bit 0 and
    /// store a new handle from func_80048548(140, 0). State 4 clears the bits and releases like
    /// state 1, then sets bit 15 of the word at offset 76. Any other value, negative ones included,
    /// returns with nothing changed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011ADC(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP -= 32;
        c.V0 = 528482304;
        c.V0 = a.ReadU32(c.V0 + 164);
        c.V1 = 2;
        a.WriteU32(c.SP + 24, c.RA);
        a.WriteU32(c.SP + 20, c.S1);
        a.WriteU32(c.SP + 16, c.S0);
        c.A0 = (uint)(sbyte)a.ReadU8(c.V0 + 92);
        c.S0 = a.ReadU32(c.V0 + 144);
        if (c.A0 == c.V1)
        {
            c.V0 = (int)c.A0 < 3 ? 1u : 0;
            goto L_80011C08;
        }
        else
        {
            c.V0 = (int)c.A0 < 3 ? 1u : 0;
            if (c.V0 == 0)
            {
                c.V0 = 1;
            }
            else
            {
                c.V0 = 1;
                if (c.A0 == c.V0) goto L_80011B74;
                // State 0 and every negative state end up here and return without touching memory.
                c.A0 = 0;
                goto L_80011C90;
            }

            c.V0 = 3;
            if (c.A0 == c.V0)
            {
                c.V0 = 4;
                goto L_80011C08;
            }
            c.V0 = 4;
            if (c.A0 == c.V0) goto L_80011C58;
            // States above 4 also return unchanged.
            c.A0 = 0;
            goto L_80011C90;
        }

        L_80011B74:
        c.A0 = 0;
        c.A1 = c.A0;
        // Walks four 104-byte entries, at 0, 104, 208 and 312 from the array pointer at offset 32
        // of the record S0 points to, clearing bit 0 of the halfword at offset 28 of each.
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = a.ReadU32(c.S0);
            c.V1 = a.ReadU32(c.V0 + 32);
            c.A0 += 1;
            c.V1 = c.A1 + c.V1;
            c.V0 = a.ReadU16(c.V1 + 28);
            c.V0 = c.V0 & 65534;
            a.WriteU16(c.V1 + 28, (ushort)(c.V0 & 0xFFFF));
            c.V0 = c.A0 < 4 ? 1u : 0;
            if (c.V0 == 0) break;
            c.A1 = c.A1 + 104;
        }

        c.A1 = c.A1 + 104;
        c.A0 = a.ReadU32(c.S0 + 36);
        c.S1 = 4294967295; // -1
        // -1 marks an empty handle slot, so the release call runs only while a handle is held.
        // Resetting the slot to -1 afterwards means a repeated call releases nothing.
        if (c.A0 == c.S1) goto L_80011C90;
        c.A1 = 1;
        c.RA = 0x80011B88;
        /* func_8006820C */ MediEvil_game.func_8006820C(c, m);
        a.WriteU32(c.S0 + 36, c.S1);
        goto L_80011C90;
        L_80011C08:
        c.A0 = 0;
        c.A1 = c.A0;
        // Same four-entry walk, but setting bit 0 instead of clearing it.
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = a.ReadU32(c.S0);
            c.V1 = a.ReadU32(c.V0 + 32);
            c.A0 += 1;
            c.V1 = c.A1 + c.V1;
            c.V0 = a.ReadU16(c.V1 + 28);
            c.V0 = c.V0 | 1;
            a.WriteU16(c.V1 + 28, (ushort)(c.V0 & 0xFFFF));
            c.V0 = c.A0 < 4 ? 1u : 0;
            if (c.V0 == 0) break;
            c.A1 = c.A1 + 104;
        }

        c.A1 = c.A1 + 104;
        // The handle returned in V0 is stored at offset 36, replacing whatever value the slot
        // held.
        c.A0 = 140;
        c.A1 = 0;
        c.RA = 0x80011C14;
        /* func_80048548 */ MediEvil_game.func_80048548(c, m);
        a.WriteU32(c.S0 + 36, c.V0);
        goto L_80011C90;
        L_80011C58:
        c.A0 = 0;
        c.A1 = c.A0;
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = a.ReadU32(c.S0);
            c.V1 = a.ReadU32(c.V0 + 32);
            c.A0 += 1;
            c.V1 = c.A1 + c.V1;
            c.V0 = a.ReadU16(c.V1 + 28);
            c.V0 = c.V0 & 65534;
            a.WriteU16(c.V1 + 28, (ushort)(c.V0 & 0xFFFF));
            c.V0 = c.A0 < 4 ? 1u : 0;
            if (c.V0 == 0) break;
            c.A1 = c.A1 + 104;
        }

        c.A1 = c.A1 + 104;
        c.A0 = a.ReadU32(c.S0 + 36);
        c.S1 = 4294967295; // -1
        // Unlike state 1, state 4 still sets bit 15 below when no handle is held, because the -1
        // case jumps straight to L_80011CC4.
        if (c.A0 == c.S1)
        {
            c.V0 = 528482304;
            goto L_80011CC4;
        }
        c.V0 = 528482304;
        c.A1 = 1;
        c.RA = 0x80011C68;
        /* func_8006820C */ MediEvil_game.func_8006820C(c, m);
        a.WriteU32(c.S0 + 36, c.S1);
        c.V0 = 528482304;
        // Both the -1 path and the release path arrive with V0 holding the base, and the first
        // object is fetched again from offset 164.
        L_80011CC4:
        c.V1 = a.ReadU32(c.V0 + 164);
        c.V0 = a.ReadU32(c.V1 + 76);
        c.V0 = c.V0 | 32768;
        a.WriteU32(c.V1 + 76, c.V0);
        // Every path restores RA, S1 and S0 from the 32-byte frame here.
        L_80011C90:
        c.RA = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP += 32;
    }

    /// <summary>
    /// Acts only when the signed halfword 9220 bytes below 2148466688 equals 27. It first writes
    /// 0xFFFF there, so a later call reads -1 and does nothing, then calls func_80046D74(4, 1) and
    /// func_8007A578(2, 0). RA is saved on both paths so the shared epilogue can restore it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011C9C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP -= 24;
        c.A0 = 2148466688;
        c.V1 = (uint)(short)a.ReadU16(c.A0 - 9220);
        c.V0 = 27;
        if (c.V1 == c.V0) goto L_80011CF0;
        a.WriteU32(c.SP + 16, c.RA);
        goto L_80011D24;
        L_80011CF0:
        a.WriteU32(c.SP + 16, c.RA);
        c.V0 = 4294967295; // -1
        a.WriteU16(c.A0 - 9220, (ushort)(c.V0 & 0xFFFF));
        c.A0 = 4;
        c.A1 = 1;
        c.RA = 0x80011CC8;
        /* func_80046D74 */ MediEvil_game.func_80046D74(c, m);
        c.A0 = 2;
        c.A1 = 0;
        c.RA = 0x80011CD4;
        /* func_8007A578 */ MediEvil_game.func_8007A578(c, m);
        L_80011D24:
        c.RA = a.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// Result 1 from func_80011E1C calls func_80046D74(2, 1), 2 calls func_80046D74(3, 1), and 0
    /// makes no call. V0 is 0 on return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011CE4(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP -= 24;
        a.WriteU32(c.SP + 16, c.RA);
        c.RA = 0x80011CF4;
        /* func_80011E1C */ func_80011E1C(c, m);
        c.V1 = c.V0;
        c.V0 = 1;
        if (c.V1 == c.V0) goto L_80011D20;
        c.V0 = 2;
        if (c.V1 == c.V0)
        {
            c.A0 = 3;
            goto L_80011D2C;
        }
        c.A0 = 3;
        goto L_80011D30;
        L_80011D20:
        c.V0 = 2;
        c.A0 = 2;
        L_80011D2C:
        c.A1 = 1;
        c.RA = 0x80011D20;
        /* func_80046D74 */ MediEvil_game.func_80046D74(c, m);
        L_80011D30:
        c.RA = a.ReadU32(c.SP + 16);
        c.V0 = 0;
        c.SP += 24;
    }

    /// <summary>
    /// Result 0 calls func_80046D74(1, 1), 2 calls func_80046D74(3, 1), and 1 makes no call. V0 is
    /// 0 on return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011D30(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP -= 24;
        a.WriteU32(c.SP + 16, c.RA);
        c.RA = 0x80011D40;
        /* func_80011E1C */ func_80011E1C(c, m);
        c.V1 = c.V0;
        if (c.V1 == 0) goto L_80011D68;
        c.V0 = 2;
        if (c.V1 == c.V0)
        {
            c.A0 = 3;
            goto L_80011D74;
        }
        c.A0 = 3;
        goto L_80011D78;
        L_80011D68:
        c.V0 = 2;
        c.A0 = 1;
        L_80011D74:
        c.A1 = 1;
        c.RA = 0x80011D68;
        /* func_80046D74 */ MediEvil_game.func_80046D74(c, m);
        L_80011D78:
        c.RA = a.ReadU32(c.SP + 16);
        c.V0 = 0;
        c.SP += 24;
    }

    /// <summary>
    /// Opens a 40-byte frame, saves S0, S1 and RA, then calls func_800483F8. Its arguments are the
    /// second object, the word at offset 128 of the record at offset 8 of the first object, zeros
    /// in A2 and A3, and a zero fifth argument at SP+16. Work then continues in func_80011DB8_ee,
    /// which needs S0, S1 and this frame still in place.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011D78(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP -= 40;
        c.V0 = 2148466688;
        a.WriteU32(c.SP + 28, c.S1);
        c.S1 = 528482304;
        c.V0 = a.ReadU32(c.V0 - 9412);
        c.V1 = a.ReadU32(c.S1 + 164);
        c.A2 = 0;
        a.WriteU32(c.SP + 32, c.RA);
        a.WriteU32(c.SP + 24, c.S0);
        c.S0 = a.ReadU32(c.V0 + 1328);
        c.V0 = a.ReadU32(c.V1 + 8);
        c.A3 = c.A2;
        a.WriteU32(c.SP + 16, 0);
        c.A1 = a.ReadU32(c.V0 + 128);
        c.A0 = c.S0;
        c.RA = 0x80011DB8;
        /* func_800483F8 */ MediEvil_game.func_800483F8(c, m);
        func_80011DB8_ee(c, m);
    }

    /// <summary>
    /// Runs only as the tail of func_80011D78: it reads the base from S1 and the second object from
    /// S0. Its epilogue restores RA, S1 and S0 from, and pops, the 40-byte frame that function
    /// pushed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011DB8_ee(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.A0 = c.S0;
        c.V0 = a.ReadU32(c.S1 + 164);
        c.A2 = 0;
        c.A1 = (uint)(short)a.ReadU16(c.V0 + 20);
        c.A3 = (uint)(short)a.ReadU16(c.V0 + 32);
        c.S0 = 1;
        // Fifth and sixth arguments of func_8003C74C: 1 at SP+16 and 0 at SP+20.
        a.WriteU32(c.SP + 16, c.S0);
        a.WriteU32(c.SP + 20, 0);
        // Arithmetic shifts divide both halfwords by 4, rounding toward negative infinity: 4096
        // becomes 1024 and -5 becomes -2.
        c.A1 = (uint)((int)c.A1 >> 2);
        c.A3 = (uint)((int)c.A3 >> 2);
        c.RA = 0x80011DE4;
        /* func_8003C74C */ MediEvil_game.func_8003C74C(c, m);
        c.RA = 0x80011DEC;
        /* func_80011E1C */ func_80011E1C(c, m);
        if (c.V0 == 0) goto L_80011E48;
        c.A0 = 1;
        // S0 was set to 1 above, so result 1 calls func_80046D74(2, 1), 0 calls it with (1, 1),
        // and 2 skips the call.
        if (c.V0 != c.S0)
        {
            c.A0 = 2;
            goto L_80011E54;
        }
        c.A0 = 2;
        goto L_80011E50;
        L_80011E48:
        c.A0 = 1;
        L_80011E50:
        c.A1 = 1;
        c.RA = 0x80011E04;
        /* func_80046D74 */ MediEvil_game.func_80046D74(c, m);
        L_80011E54:
        c.RA = a.ReadU32(c.SP + 32);
        c.S1 = a.ReadU32(c.SP + 28);
        c.S0 = a.ReadU32(c.SP + 24);
        c.V0 = 0;
        c.SP += 40;
    }

    /// <summary>
    /// Takes dx and dz as the differences of the words at offsets 36 and 44 (second minus first).
    /// It projects them onto two axes whose coefficients are signed halfwords of the first object,
    /// in units of 1/4096. It returns 0 when the first projection's magnitude is 600 or more or the
    /// second projection is 501 or more. Otherwise it returns 2 when the second is below 301,
    /// negatives included, and 1 for 301 to 500.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011E1C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 2148466688;
        c.V1 = 528482304;
        c.V0 = a.ReadU32(c.V0 - 9412);
        c.A2 = a.ReadU32(c.V1 + 164);
        c.A1 = a.ReadU32(c.V0 + 1328);
        c.V0 = a.ReadU32(c.A2 + 36);
        c.A0 = a.ReadU32(c.A1 + 36);
        c.V1 = (uint)(short)a.ReadU16(c.A2 + 16);
        c.T0 = c.A0 - c.V0;
        // Only the low 32 bits of each product are kept in LO, so very large differences wrap.
        ulong tmp0 = (ulong)((long)(int)c.T0 * (long)(int)c.V1);
        c.LO = (uint)(tmp0 & 0xFFFFFFFF);
        c.HI = (uint)((tmp0 >> 32) & 0xFFFFFFFF);
        c.A0 = a.ReadU32(c.A1 + 44);
        c.V0 = a.ReadU32(c.A2 + 44);
        c.A3 = c.LO;
        c.V1 = (uint)(short)a.ReadU16(c.A2 + 28);
        c.A0 = c.A0 - c.V0;
        ulong tmp1 = (ulong)((long)(int)c.A0 * (long)(int)c.V1);
        c.LO = (uint)(tmp1 & 0xFFFFFFFF);
        c.HI = (uint)((tmp1 >> 32) & 0xFFFFFFFF);
        c.V1 = c.LO;
        c.V1 = c.A3 + c.V1;
        // The xor with the sign mask and the subtraction give the absolute value, so -700 becomes
        // 700 and fails the under-600 test just as 700 does.
        c.A1 = (uint)((int)c.V1 >> 12);
        c.V1 = (uint)((int)c.V1 >> 31);
        c.V0 = c.A1 ^ c.V1;
        c.V0 = c.V0 - c.V1;
        c.V0 = (int)c.V0 < 600 ? 1u : 0;
        if (c.V0 == 0) goto L_80011EF4;
        c.V0 = 0;
        c.V0 = (uint)(short)a.ReadU16(c.A2 + 20);
        ulong tmp2 = (ulong)((long)(int)c.T0 * (long)(int)c.V0);
        c.LO = (uint)(tmp2 & 0xFFFFFFFF);
        c.HI = (uint)((tmp2 >> 32) & 0xFFFFFFFF);
        c.V1 = c.LO;
        c.V0 = (uint)(short)a.ReadU16(c.A2 + 32);
        ulong tmp3 = (ulong)((long)(int)c.A0 * (long)(int)c.V0);
        c.LO = (uint)(tmp3 & 0xFFFFFFFF);
        c.HI = (uint)((tmp3 >> 32) & 0xFFFFFFFF);
        c.A0 = c.LO;
        c.V0 = c.V1 + c.A0;
        // Example: with dx = 400, dz = 0, a coefficient of 0 at offset 16 and 4096 at offset 20,
        // the first projection is 0 and the second is 1638400 >> 12 = 400. That gives result 1,
        // while dx = 200 would give 2.
        c.A1 = (uint)((int)c.V0 >> 12);
        c.V0 = (int)c.A1 < 501 ? 1u : 0;
        if (c.V0 != 0)
        {
            c.V1 = (int)c.A1 < 301 ? 1u : 0;
        }
        else
        {
            c.V1 = (int)c.A1 < 301 ? 1u : 0;
            c.V0 = 0;
            return;
        }

        if (c.V1 == 0) goto L_80011EE4;
        c.V0 = 1;
        c.V0 = 2;
        return;
        L_80011EE4:
        c.V0 = 1;
        return;
        L_80011EF4:
        c.V0 = 0;
    }
}
