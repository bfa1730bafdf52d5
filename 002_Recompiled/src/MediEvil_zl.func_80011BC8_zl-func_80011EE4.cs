/*
 * Steps a small state machine kept in a record that S1 points at: the word at +0 selects the
 * state, +4 holds a result flag, the u16 at +8 is an index into an eight-entry table and the
 * signed u16 at +0xA is a countdown. State 2 counts matching nodes in a circular list and sets +4
 * from the counts. State 4 walks the table and calls out for each non-empty entry. States 5 and 7
 * run the countdown, and several branches end by setting a byte flag in the 0x800F0000 page.
 * func_80011BC8_zl, func_80011BF0, func_80011C18 and func_80011DB8_zl enter this logic after
 * different setup or partway in, and all four release a 0x28-byte frame they never allocate, so
 * the caller must have pushed it with RA, S0, S1 and S2 saved there. func_80011E50 and
 * func_80011EE4 have their own 0x18-byte frames and place a middle call between func_80047F60 and
 * func_80047F98.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;

namespace Recompiled
{
    public static partial class MediEvil_zl
    {
        /// <summary>
        /// Makes two setup calls and then runs the state dispatch; the record at S1 is left
        /// untouched when the state is not 2, 4, 5 or 7.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011BC8_zl(CpuContext c, IMemory m) {
            // The IMemory is cast to PSMemory for the typed ReadU/WriteU accessors; an IMemory of
            // any other type makes this cast throw InvalidCastException.
            var a = (PSMemory)m;
        // A0 is built in two steps, 0x80020000 minus 0x210C, giving 0x8001DEF4, which is passed
        // with A1 = 0 to func_80064148.
        c.A0 = 0x80020000u;
        c.A0 = c.A0 - 0x210Cu;
        c.A1 = 0x00000000u;
        c.RA = 0x80011BD8u;
        MediEvil_game.func_80064148(c, m);
        // func_8004E730 is called twice with A1 = 0x8000: first with A0 = 0xB348 and A2 = 0, then
        // with A0 = 0xB5E8 and A2 = 1.
        c.A0 = 0x0000B348u;
        c.A1 = 0x00008000u;
        c.A2 = 0x00000000u;
        c.RA = 0x80011BE8u;
        MediEvil_game.func_8004E730(c, m);
        c.A0 = 0x0000B5E8u;
        c.A1 = 0x00008000u;
        c.A2 = 0x00000001u;
        c.RA = 0x80011C10u;
        MediEvil_game.func_8004E730(c, m);
        // Dispatches on the state word at S1+0: 4 goes to the table walk, 2 to the list count, 5
        // and 7 to the countdown, and any other value goes to the epilogue with no change. Values
        // below 5 are split off first, so 6 or 8 reaches L_80011C34 and exits there.
        c.V1 = a.ReadU32(c.S1 + 0x00000000u);
        c.V0 = 0x00000004u;
        if (c.V1 == c.V0) {
            // V0 is set the same way inside and after each branch, so later code sees the same
            // register values whichever way the test goes.
            c.V0 = (uint)((c.V1 < 0x00000005u) ? 1 : 0);
            goto L_80011D20;
        }
        c.V0 = (uint)((c.V1 < 0x00000005u) ? 1 : 0);
        if (c.V0 == 0) {
            c.V0 = 0x00000002u;
            goto L_80011C34;
        }
        c.V0 = 0x00000002u;
        if (c.V1 == c.V0) {
            c.A0 = 0x00000000u;
            goto L_80011C48;
        }
        // States 0, 1 and 3 end here. The compare is unsigned, so no value below 5 is left
        // unhandled.
        c.A0 = 0x00000000u;
        goto L_80011E30;
    L_80011C34:
        c.V0 = 0x00000005u;
        if (c.V1 == c.V0) {
            c.V0 = 0x00000007u;
            goto L_80011DEC;
        }
        c.V0 = 0x00000007u;
        if (c.V1 != c.V0) goto L_80011E30;
        goto L_80011DEC;
    L_80011C48:
        c.V0 = 0x800F0000u;
        c.S0 = c.V0 - 0x177Cu;
        c.S0 = a.ReadU32(c.S0 + 0x00000004u);
        c.V0 = c.V0 - 0x177Cu;
        // A1 copies the zero in A0, so both counters start at 0. A0 counts matching records whose
        // byte +6 is zero, and A1 counts those whose byte is nonzero.
        c.A1 = c.A0;
        if (c.S0 == c.V0) goto L_80011CC0;
        c.A3 = 0x00000003u;
        c.A2 = c.V0;
    L_80011C6C:
        Interrupts.Poll(c, m);
        // Each node's +0xC word points at a record. Only records whose u16 at +4 equals 3, held in
        // A3, are counted.
        c.V1 = a.ReadU32(c.S0 + 0x0000000Cu);
        c.V0 = a.ReadU16(c.V1 + 0x00000004u);
        if (c.V0 != c.A3) goto L_80011CA8;
        c.V0 = a.ReadU8(c.V1 + 0x00000006u);
        if (c.V0 != 0) goto L_80011CA0;
        c.A0 = c.A0 + 1u;
        goto L_80011CA8;
    L_80011CA0:
        c.A1 = c.A1 + 1u;
    L_80011CA8:
        c.S0 = a.ReadU32(c.S0 + 0x00000004u);
        if (c.S0 != c.A2) goto L_80011C6C;
    L_80011CC0:
        if (c.A0 == 0) goto L_80011CD4;
        c.V0 = 0x00000001u;
        if (c.A1 != 0) goto L_80011E30;
        a.WriteU32(c.S1 + 0x00000004u, c.V0);
        goto L_80011D18;
    L_80011CD4:
        a.WriteU32(c.S1 + 0x00000004u, 0x00000000u);
    L_80011D18:
        c.V1 = 0x800F0000u;
        c.V0 = 0x00000001u;
        a.WriteU8(c.V1 - 0x16BFu, (byte)(c.V0));
        goto L_80011E30;
    L_80011D20:
        c.V1 = a.ReadU32(c.S1 + 0x00000004u);
        c.V0 = 0x00000001u;
        if (c.V1 != c.V0) goto L_80011E30;
        // An index at S1+8 of 8 or more skips the walk and goes to the final check, which acts
        // only when the index is exactly 8.
        c.V0 = a.ReadU16(c.S1 + 0x00000008u);
        c.V0 = (uint)((c.V0 < 0x00000008u) ? 1 : 0);
        if (c.V0 == 0) {
            c.V0 = 0x80020000u;
            goto L_80011DB8;
        }
        c.V0 = 0x80020000u;
        // A0 holds the table base 0x80020000-0x36B0 and S2 holds the 0x800F0000 page for the reads
        // made after each call.
        c.A0 = c.V0 - 0x36B0u;
        c.S2 = 0x800F0000u;
    L_80011D4C:
        Interrupts.Poll(c, m);
        c.V1 = a.ReadU16(c.S1 + 0x00000008u);
        // The entry offset is index*12, built as ((index<<1)+index)<<2, and the pointer read is
        // the word at +8 of that entry. Example: index 2 gives 4+2=6, then 6<<2=24, so the word at
        // base+32 is read.
        c.V0 = (uint)c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint) c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        c.S0 = a.ReadU32(c.V0 + 0x00000008u);
        // A null entry pointer advances the index and stores it back; the walk continues while the
        // index stays below 8.
        if (c.S0 == 0x00000000u) {
            c.V0 = c.V1 + 1u;
            goto L_80011DA4;
        }
        c.V0 = c.V1 + 1u;
        // An entry equal to the word at 0x800F0000-0x24CC jumps to the final check with V1 still
        // holding the index, which is below 8. The state exits with the index unchanged, so the
        // same entry is met on the next pass.
        c.V0 = a.ReadU32(c.S2 - 0x24CCu);
        if (c.S0 == c.V0) {
            c.V0 = 0x00000008u;
            goto L_80011DC0;
        }
        c.V0 = 0x00000008u;
        // Any other non-null entry goes to func_80047F60, then func_80046D74 gets code 0x14 or
        // 0x15 with A1 = 1, then func_80047F98 runs and func_8002D0F4 takes the entry again. The
        // index is not advanced on this path.
        c.A0 = c.S0;
        c.RA = 0x80011D64u;
        MediEvil_game.func_80047F60(c, m);
        c.V0 = 0x800F0000u;
        // Code 0x15 is chosen when the word at 0x800F0000-0x24CC equals the +0x530 field of the
        // object that 0x800F0000-0x24C4 points to; otherwise the code is 0x14.
        c.V0 = a.ReadU32(c.V0 - 0x24C4u);
        c.V1 = a.ReadU32(c.S2 - 0x24CCu);
        c.V0 = a.ReadU32(c.V0 + 0x00000530u);
        c.A0 = 0x00000014u;
        if (c.V1 == c.V0) c.A0 = 0x00000015u;
        c.A1 = 0x00000001u;
        c.RA = 0x80011D8Cu;
        MediEvil_game.func_80046D74(c, m);
        c.RA = 0x80011D94u;
        MediEvil_game.func_80047F98(c, m);
        c.A0 = c.S0;
        c.RA = 0x80011D9Cu;
        MediEvil_game.func_8002D0F4(c, m);
        goto L_80011DB8;
    L_80011DA4:
        a.WriteU16(c.S1 + 0x00000008u, (ushort) c.V0);
        c.V0 = c.V0 & 0xFFFFu;
        c.V0 = (uint)((c.V0 < 0x00000008u) ? 1 : 0);
        if (c.V0 != 0) goto L_80011D4C;
    L_80011DB8:
        c.V1 = a.ReadU16(c.S1 + 0x00000008u);
        c.V0 = 0x00000008u;
    L_80011DC0:
        if (c.V1 != c.V0) {
            c.V0 = 0x800F0000u;
            goto L_80011E30;
        }
        c.V0 = 0x800F0000u;
        c.V0 = a.ReadU32(c.V0 - 0x24C4u);
        c.A0 = a.ReadU32(c.V0 + 0x00000530u);
        c.RA = 0x80011DDCu;
        MediEvil_game.func_8002D0F4(c, m);
        c.V1 = 0x800F0000u;
        c.V0 = 0x00000001u;
        a.WriteU8(c.V1 - 0x16BDu, (byte)(c.V0));
        goto L_80011E30;
    L_80011DEC:
        c.V1 = (uint)(short)a.ReadU16(c.S1 + 0x0000000Au);
        c.V0 = a.ReadU16(c.S1 + 0x0000000Au);
        // A positive value is decremented and stored. At zero, func_8003226C is called and the
        // field is stored minus one, so 0 becomes 0xFFFF (-1). A negative value gets no store and
        // goes to the flag check. Example: 1 becomes 0, the next pass calls and stores -1, and
        // later passes check the flag.
        if ((int)c.V1 > 0) {
            c.V0 = c.V0 - 1u;
            goto L_80011E14;
        }
        c.V0 = c.V0 - 1u;
        if (c.V1 != 0) {
            c.V0 = 0x800F0000u;
            goto L_80011E1C;
        }
        c.V0 = 0x800F0000u;
        c.RA = 0x80011E0Cu;
        MediEvil_game.func_8003226C(c, m);
        // The field is read again after the call rather than reusing the value read before it.
        c.V0 = a.ReadU16(c.S1 + 0x0000000Au);
        c.V0 = c.V0 - 1u;
    L_80011E14:
        a.WriteU16(c.S1 + 0x0000000Au, (ushort) c.V0);
        goto L_80011E30;
    L_80011E1C:
        c.V1 = a.ReadU32(c.V0 - 0x1108u);
        c.V0 = 0x00000008u;
        if (c.V1 != c.V0) {
            c.V1 = 0x800F0000u;
            goto L_80011E30;
        }
        c.V1 = 0x800F0000u;
        c.V0 = 0x00000001u;
        a.WriteU8(c.V1 - 0x16BAu, (byte)(c.V0));
    L_80011E30:
        c.RA = a.ReadU32(c.SP + 0x00000024u);
        c.S2 = a.ReadU32(c.SP + 0x00000020u);
        c.S1 = a.ReadU32(c.SP + 0x0000001Cu);
        c.S0 = a.ReadU32(c.SP + 0x00000018u);
        c.SP = c.SP + 0x00000028u;
        return;
    }

    /// <summary>
    /// Runs the same dispatch as func_80011BC8_zl after a different setup. func_80064148 gets
    /// 0x80020000-0x18E4 (0x8001E71C) with A1 = 0, then func_8004E730 is called once, with 0xB5E8,
    /// 0x8000 and 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011BF0(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
        c.A0 = 0x80020000u;
        c.A0 = c.A0 - 0x18E4u;
        c.A1 = 0x00000000u;
        c.RA = 0x80011C00u;
        MediEvil_game.func_80064148(c, m);
        c.A0 = 0x0000B5E8u;
        c.A1 = 0x00008000u;
        c.A2 = 0x00000001u;
        c.RA = 0x80011C10u;
        MediEvil_game.func_8004E730(c, m);
        // From here the body matches func_80011BC8_zl state for state, so a change to the state
        // logic needs making in every copy to keep the entry points consistent.
        c.V1 = a.ReadU32(c.S1 + 0x00000000u);
        c.V0 = 0x00000004u;
        if (c.V1 == c.V0) {
            c.V0 = (uint)((c.V1 < 0x00000005u) ? 1 : 0);
            goto L_80011D20;
        }
        c.V0 = (uint)((c.V1 < 0x00000005u) ? 1 : 0);
        if (c.V0 == 0) {
            c.V0 = 0x00000002u;
            goto L_80011C34;
        }
        c.V0 = 0x00000002u;
        if (c.V1 == c.V0) {
            c.A0 = 0x00000000u;
            goto L_80011C48;
        }
        c.A0 = 0x00000000u;
        goto L_80011E30;
    L_80011C34:
        c.V0 = 0x00000005u;
        if (c.V1 == c.V0) {
            c.V0 = 0x00000007u;
            goto L_80011DEC;
        }
        c.V0 = 0x00000007u;
        if (c.V1 != c.V0) goto L_80011E30;
        goto L_80011DEC;
    L_80011C48:
        c.V0 = 0x800F0000u;
        c.S0 = c.V0 - 0x177Cu;
        c.S0 = a.ReadU32(c.S0 + 0x00000004u);
        c.V0 = c.V0 - 0x177Cu;
        c.A1 = c.A0;
        if (c.S0 == c.V0) goto L_80011CC0;
        c.A3 = 0x00000003u;
        c.A2 = c.V0;
    L_80011C6C:
        Interrupts.Poll(c, m);
        c.V1 = a.ReadU32(c.S0 + 0x0000000Cu);
        c.V0 = a.ReadU16(c.V1 + 0x00000004u);
        if (c.V0 != c.A3) goto L_80011CA8;
        c.V0 = a.ReadU8(c.V1 + 0x00000006u);
        if (c.V0 != 0) goto L_80011CA0;
        c.A0 = c.A0 + 1u;
        goto L_80011CA8;
    L_80011CA0:
        c.A1 = c.A1 + 1u;
    L_80011CA8:
        c.S0 = a.ReadU32(c.S0 + 0x00000004u);
        if (c.S0 != c.A2) goto L_80011C6C;
    L_80011CC0:
        if (c.A0 == 0) goto L_80011CD4;
        c.V0 = 0x00000001u;
        if (c.A1 != 0) goto L_80011E30;
        a.WriteU32(c.S1 + 0x00000004u, c.V0);
        goto L_80011D18;
    L_80011CD4:
        a.WriteU32(c.S1 + 0x00000004u, 0x00000000u);
    L_80011D18:
        c.V1 = 0x800F0000u;
        c.V0 = 0x00000001u;
        a.WriteU8(c.V1 - 0x16BFu, (byte)(c.V0));
        goto L_80011E30;
    L_80011D20:
        c.V1 = a.ReadU32(c.S1 + 0x00000004u);
        c.V0 = 0x00000001u;
        if (c.V1 != c.V0) goto L_80011E30;
        c.V0 = a.ReadU16(c.S1 + 0x00000008u);
        c.V0 = (uint)((c.V0 < 0x00000008u) ? 1 : 0);
        if (c.V0 == 0) {
            c.V0 = 0x80020000u;
            goto L_80011DB8;
        }
        c.V0 = 0x80020000u;
        c.A0 = c.V0 - 0x36B0u;
        c.S2 = 0x800F0000u;
    L_80011D4C:
        Interrupts.Poll(c, m);
        c.V1 = a.ReadU16(c.S1 + 0x00000008u);
        c.V0 = (uint)c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint) c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        c.S0 = a.ReadU32(c.V0 + 0x00000008u);
        if (c.S0 == 0x00000000u) {
            c.V0 = c.V1 + 1u;
            goto L_80011DA4;
        }
        c.V0 = c.V1 + 1u;
        c.V0 = a.ReadU32(c.S2 - 0x24CCu);
        if (c.S0 == c.V0) {
            c.V0 = 0x00000008u;
            goto L_80011DC0;
        }
        c.V0 = 0x00000008u;
        c.A0 = c.S0;
        c.RA = 0x80011D64u;
        MediEvil_game.func_80047F60(c, m);
        c.V0 = 0x800F0000u;
        c.V0 = a.ReadU32(c.V0 - 0x24C4u);
        c.V1 = a.ReadU32(c.S2 - 0x24CCu);
        c.V0 = a.ReadU32(c.V0 + 0x00000530u);
        c.A0 = 0x00000014u;
        if (c.V1 == c.V0) c.A0 = 0x00000015u;
        c.A1 = 0x00000001u;
        c.RA = 0x80011D8Cu;
        MediEvil_game.func_80046D74(c, m);
        c.RA = 0x80011D94u;
        MediEvil_game.func_80047F98(c, m);
        c.A0 = c.S0;
        c.RA = 0x80011D9Cu;
        MediEvil_game.func_8002D0F4(c, m);
        goto L_80011DB8;
    L_80011DA4:
        a.WriteU16(c.S1 + 0x00000008u, (ushort) c.V0);
        c.V0 = c.V0 & 0xFFFFu;
        c.V0 = (uint)((c.V0 < 0x00000008u) ? 1 : 0);
        if (c.V0 != 0) goto L_80011D4C;
    L_80011DB8:
        c.V1 = a.ReadU16(c.S1 + 0x00000008u);
        c.V0 = 0x00000008u;
    L_80011DC0:
        if (c.V1 != c.V0) {
            c.V0 = 0x800F0000u;
            goto L_80011E30;
        }
        c.V0 = 0x800F0000u;
        c.V0 = a.ReadU32(c.V0 - 0x24C4u);
        c.A0 = a.ReadU32(c.V0 + 0x00000530u);
        c.RA = 0x80011DDCu;
        MediEvil_game.func_8002D0F4(c, m);
        c.V1 = 0x800F0000u;
        c.V0 = 0x00000001u;
        a.WriteU8(c.V1 - 0x16BDu, (byte)(c.V0));
        goto L_80011E30;
    L_80011DEC:
        c.V1 = (uint)(short)a.ReadU16(c.S1 + 0x0000000Au);
        c.V0 = a.ReadU16(c.S1 + 0x0000000Au);
        if ((int)c.V1 > 0) {
            c.V0 = c.V0 - 1u;
            goto L_80011E14;
        }
        c.V0 = c.V0 - 1u;
        if (c.V1 != 0) {
            c.V0 = 0x800F0000u;
            goto L_80011E1C;
        }
        c.V0 = 0x800F0000u;
        c.RA = 0x80011E0Cu;
        MediEvil_game.func_8003226C(c, m);
        c.V0 = a.ReadU16(c.S1 + 0x0000000Au);
        c.V0 = c.V0 - 1u;
    L_80011E14:
        a.WriteU16(c.S1 + 0x0000000Au, (ushort) c.V0);
        goto L_80011E30;
    L_80011E1C:
        c.V1 = a.ReadU32(c.V0 - 0x1108u);
        c.V0 = 0x00000008u;
        if (c.V1 != c.V0) {
            c.V1 = 0x800F0000u;
            goto L_80011E30;
        }
        c.V1 = 0x800F0000u;
        c.V0 = 0x00000001u;
        a.WriteU8(c.V1 - 0x16BAu, (byte)(c.V0));
    L_80011E30:
        c.RA = a.ReadU32(c.SP + 0x00000024u);
        c.S2 = a.ReadU32(c.SP + 0x00000020u);
        c.S1 = a.ReadU32(c.SP + 0x0000001Cu);
        c.S0 = a.ReadU32(c.SP + 0x00000018u);
        c.SP = c.SP + 0x00000028u;
        return;
    }

    /// <summary>
    /// Stores 5 in the word at 0x800F0000-0x1194 and then runs the same state dispatch with no
    /// setup calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011C18(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
        c.V1 = 0x800F0000u;
        c.V0 = 0x00000005u;
        a.WriteU32(c.V1 - 0x1194u, c.V0);
        // S1 is used exactly as the caller left it, so it must already point at the state record.
        c.V1 = a.ReadU32(c.S1 + 0x00000000u);
        c.V0 = 0x00000004u;
        if (c.V1 == c.V0) {
            c.V0 = (uint)((c.V1 < 0x00000005u) ? 1 : 0);
            goto L_80011D20;
        }
        c.V0 = (uint)((c.V1 < 0x00000005u) ? 1 : 0);
        if (c.V0 == 0) {
            c.V0 = 0x00000002u;
            goto L_80011C34;
        }
        c.V0 = 0x00000002u;
        if (c.V1 == c.V0) {
            c.A0 = 0x00000000u;
            goto L_80011C48;
        }
        c.A0 = 0x00000000u;
        goto L_80011E30;
    L_80011C34:
        c.V0 = 0x00000005u;
        if (c.V1 == c.V0) {
            c.V0 = 0x00000007u;
            goto L_80011DEC;
        }
        c.V0 = 0x00000007u;
        if (c.V1 != c.V0) goto L_80011E30;
        goto L_80011DEC;
    L_80011C48:
        c.V0 = 0x800F0000u;
        c.S0 = c.V0 - 0x177Cu;
        c.S0 = a.ReadU32(c.S0 + 0x00000004u);
        c.V0 = c.V0 - 0x177Cu;
        c.A1 = c.A0;
        if (c.S0 == c.V0) goto L_80011CC0;
        c.A3 = 0x00000003u;
        c.A2 = c.V0;
    L_80011C6C:
        Interrupts.Poll(c, m);
        c.V1 = a.ReadU32(c.S0 + 0x0000000Cu);
        c.V0 = a.ReadU16(c.V1 + 0x00000004u);
        if (c.V0 != c.A3) goto L_80011CA8;
        c.V0 = a.ReadU8(c.V1 + 0x00000006u);
        if (c.V0 != 0) goto L_80011CA0;
        c.A0 = c.A0 + 1u;
        goto L_80011CA8;
    L_80011CA0:
        c.A1 = c.A1 + 1u;
    L_80011CA8:
        c.S0 = a.ReadU32(c.S0 + 0x00000004u);
        if (c.S0 != c.A2) goto L_80011C6C;
    L_80011CC0:
        if (c.A0 == 0) goto L_80011CD4;
        c.V0 = 0x00000001u;
        if (c.A1 != 0) goto L_80011E30;
        a.WriteU32(c.S1 + 0x00000004u, c.V0);
        goto L_80011D18;
    L_80011CD4:
        a.WriteU32(c.S1 + 0x00000004u, 0x00000000u);
    L_80011D18:
        c.V1 = 0x800F0000u;
        c.V0 = 0x00000001u;
        a.WriteU8(c.V1 - 0x16BFu, (byte)(c.V0));
        goto L_80011E30;
    L_80011D20:
        c.V1 = a.ReadU32(c.S1 + 0x00000004u);
        c.V0 = 0x00000001u;
        if (c.V1 != c.V0) goto L_80011E30;
        c.V0 = a.ReadU16(c.S1 + 0x00000008u);
        c.V0 = (uint)((c.V0 < 0x00000008u) ? 1 : 0);
        if (c.V0 == 0) {
            c.V0 = 0x80020000u;
            goto L_80011DB8;
        }
        c.V0 = 0x80020000u;
        c.A0 = c.V0 - 0x36B0u;
        c.S2 = 0x800F0000u;
    L_80011D4C:
        Interrupts.Poll(c, m);
        c.V1 = a.ReadU16(c.S1 + 0x00000008u);
        c.V0 = (uint)c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint) c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        c.S0 = a.ReadU32(c.V0 + 0x00000008u);
        if (c.S0 == 0x00000000u) {
            c.V0 = c.V1 + 1u;
            goto L_80011DA4;
        }
        c.V0 = c.V1 + 1u;
        c.V0 = a.ReadU32(c.S2 - 0x24CCu);
        if (c.S0 == c.V0) {
            c.V0 = 0x00000008u;
            goto L_80011DC0;
        }
        c.V0 = 0x00000008u;
        c.A0 = c.S0;
        c.RA = 0x80011D64u;
        MediEvil_game.func_80047F60(c, m);
        c.V0 = 0x800F0000u;
        c.V0 = a.ReadU32(c.V0 - 0x24C4u);
        c.V1 = a.ReadU32(c.S2 - 0x24CCu);
        c.V0 = a.ReadU32(c.V0 + 0x00000530u);
        c.A0 = 0x00000014u;
        if (c.V1 == c.V0) c.A0 = 0x00000015u;
        c.A1 = 0x00000001u;
        c.RA = 0x80011D8Cu;
        MediEvil_game.func_80046D74(c, m);
        c.RA = 0x80011D94u;
        MediEvil_game.func_80047F98(c, m);
        c.A0 = c.S0;
        c.RA = 0x80011D9Cu;
        MediEvil_game.func_8002D0F4(c, m);
        goto L_80011DB8;
    L_80011DA4:
        a.WriteU16(c.S1 + 0x00000008u, (ushort) c.V0);
        c.V0 = c.V0 & 0xFFFFu;
        c.V0 = (uint)((c.V0 < 0x00000008u) ? 1 : 0);
        if (c.V0 != 0) goto L_80011D4C;
    L_80011DB8:
        c.V1 = a.ReadU16(c.S1 + 0x00000008u);
        c.V0 = 0x00000008u;
    L_80011DC0:
        if (c.V1 != c.V0) {
            c.V0 = 0x800F0000u;
            goto L_80011E30;
        }
        c.V0 = 0x800F0000u;
        c.V0 = a.ReadU32(c.V0 - 0x24C4u);
        c.A0 = a.ReadU32(c.V0 + 0x00000530u);
        c.RA = 0x80011DDCu;
        MediEvil_game.func_8002D0F4(c, m);
        c.V1 = 0x800F0000u;
        c.V0 = 0x00000001u;
        a.WriteU8(c.V1 - 0x16BDu, (byte)(c.V0));
        goto L_80011E30;
    L_80011DEC:
        c.V1 = (uint)(short)a.ReadU16(c.S1 + 0x0000000Au);
        c.V0 = a.ReadU16(c.S1 + 0x0000000Au);
        if ((int)c.V1 > 0) {
            c.V0 = c.V0 - 1u;
            goto L_80011E14;
        }
        c.V0 = c.V0 - 1u;
        if (c.V1 != 0) {
            c.V0 = 0x800F0000u;
            goto L_80011E1C;
        }
        c.V0 = 0x800F0000u;
        c.RA = 0x80011E0Cu;
        MediEvil_game.func_8003226C(c, m);
        c.V0 = a.ReadU16(c.S1 + 0x0000000Au);
        c.V0 = c.V0 - 1u;
    L_80011E14:
        a.WriteU16(c.S1 + 0x0000000Au, (ushort) c.V0);
        goto L_80011E30;
    L_80011E1C:
        c.V1 = a.ReadU32(c.V0 - 0x1108u);
        c.V0 = 0x00000008u;
        if (c.V1 != c.V0) {
            c.V1 = 0x800F0000u;
            goto L_80011E30;
        }
        c.V1 = 0x800F0000u;
        c.V0 = 0x00000001u;
        a.WriteU8(c.V1 - 0x16BAu, (byte)(c.V0));
    L_80011E30:
        c.RA = a.ReadU32(c.SP + 0x00000024u);
        c.S2 = a.ReadU32(c.SP + 0x00000020u);
        c.S1 = a.ReadU32(c.SP + 0x0000001Cu);
        c.S0 = a.ReadU32(c.SP + 0x00000018u);
        c.SP = c.SP + 0x00000028u;
        return;
    }

    /// <summary>
    /// Runs only the final check of state 4. If the u16 index at S1+8 is exactly 8, func_8002D0F4
    /// gets the +0x530 field of the object at 0x800F0000-0x24C4 and the byte at 0x800F0000-0x16BD
    /// becomes 1. Either way it then releases the caller's 0x28-byte frame like the other entry
    /// points.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011DB8_zl(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
        c.V1 = a.ReadU16(c.S1 + 0x00000008u);
        c.V0 = 0x00000008u;
        if (c.V1 != c.V0) {
            c.V0 = 0x800F0000u;
            goto L_80011E30;
        }
        c.V0 = 0x800F0000u;
        c.V0 = a.ReadU32(c.V0 - 0x24C4u);
        c.A0 = a.ReadU32(c.V0 + 0x00000530u);
        c.RA = 0x80011DDCu;
        MediEvil_game.func_8002D0F4(c, m);
        c.V1 = 0x800F0000u;
        c.V0 = 0x00000001u;
        a.WriteU8(c.V1 - 0x16BDu, (byte)(c.V0));
    L_80011E30:
        c.RA = a.ReadU32(c.SP + 0x00000024u);
        c.S2 = a.ReadU32(c.SP + 0x00000020u);
        c.S1 = a.ReadU32(c.SP + 0x0000001Cu);
        c.S0 = a.ReadU32(c.SP + 0x00000018u);
        c.SP = c.SP + 0x00000028u;
        return;
    }

    /// <summary>
    /// Calls func_800485EC with three words from 0x80020000-0x36E4 and A3 = 1 between func_80047F60
    /// and func_80047F98, then updates a sub-object and calls func_8003BDC8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011E50(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
        // Opens its own 0x18-byte frame with S0 at +0x10 and RA at +0x14, restored before return.
        c.SP = c.SP - 0x00000018u;
        a.WriteU32(c.SP + 0x00000010u, c.S0);
        // S0 keeps the 0x800F0000 page so the object pointer at -0x24C4 can be read again after
        // the calls without rebuilding the address.
        c.S0 = 0x800F0000u;
        c.V0 = a.ReadU32(c.S0 - 0x24C4u);
        a.WriteU32(c.SP + 0x00000014u, c.RA);
        // func_80047F60 receives the +0x530 field of the object at 0x800F0000-0x24C4.
        c.A0 = a.ReadU32(c.V0 + 0x00000530u);
        c.RA = 0x80011E70u;
        MediEvil_game.func_80047F60(c, m);
        c.V0 = 0x80020000u;
        // A0, A1 and A2 are three consecutive words from 0x80020000-0x36E4, at +0, +4 and +8.
        c.A0 = a.ReadU32(c.V0 - 0x36E4u);
        c.V0 = c.V0 - 0x36E4u;
        c.A1 = a.ReadU32(c.V0 + 0x00000004u);
        c.A2 = a.ReadU32(c.V0 + 0x00000008u);
        c.A3 = 0x00000001u;
        c.RA = 0x80011E8Cu;
        MediEvil_game.func_800485EC(c, m);
        c.RA = 0x80011E94u;
        MediEvil_game.func_80047F98(c, m);
        // The object pointer is reloaded after the calls. A2 holds it briefly and is reset to 0
        // before func_8003BDC8.
        c.A2 = a.ReadU32(c.S0 - 0x24C4u);
        c.A0 = 0x0000B3C4u;
        c.V0 = a.ReadU32(c.A2 + 0x00000530u);
        c.A1 = 0x00000001u;
        // Through the +0x80 pointer of the +0x530 field, the u16 at +0x42 is set to 0x800. Bit 17
        // (0x20000) is then ORed into the word at +0, keeping its other bits.
        c.V1 = a.ReadU32(c.V0 + 0x00000080u);
        c.V0 = 0x00000800u;
        a.WriteU16(c.V1 + 0x00000042u, (ushort) c.V0);
        c.V0 = a.ReadU32(c.A2 + 0x00000530u);
        c.A3 = c.A1;
        c.T0 = a.ReadU32(c.V0 + 0x00000080u);
        c.A2 = 0x00000000u;
        c.V0 = a.ReadU32(c.T0 + 0x00000000u);
        c.V1 = 0x00020000u;
        c.V0 = c.V0 | c.V1;
        a.WriteU32(c.T0 + 0x00000000u, c.V0);
        // func_8003BDC8 is called with A0 = 0xB3C4, A1 = 1, A2 = 0 and A3 = 1, copied from A1.
        c.RA = 0x80011ED4u;
        MediEvil_game.func_8003BDC8(c, m);
        c.RA = a.ReadU32(c.SP + 0x00000014u);
        c.S0 = a.ReadU32(c.SP + 0x00000010u);
        c.SP = c.SP + 0x00000018u;
        return;
    }

    /// <summary>
    /// Calls func_80049B64 with 0xB3C4 and 1 and passes its V0 result straight to func_80047F60,
    /// then calls func_80046D74 with 0x10 and 1, then func_80047F98.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011EE4(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
        // Only RA is saved, at SP+0x10 of the 0x18-byte frame, because no saved register is used
        // here.
        c.SP = c.SP - 0x00000018u;
        c.A0 = 0x0000B3C4u;
        a.WriteU32(c.SP + 0x00000010u, c.RA);
        c.A1 = 0x00000001u;
        c.RA = 0x80011EF8u;
        MediEvil_game.func_80049B64(c, m);
        c.A0 = c.V0;
        c.RA = 0x80011F00u;
        MediEvil_game.func_80047F60(c, m);
        c.A0 = 0x00000010u;
        c.A1 = 0x00000001u;
        c.RA = 0x80011F0Cu;
        MediEvil_game.func_80046D74(c, m);
        c.RA = 0x80011F14u;
        MediEvil_game.func_80047F98(c, m);
        c.RA = a.ReadU32(c.SP + 0x00000010u);
        c.SP = c.SP + 0x00000018u;
        return;
    }

    } // public static class MediEvil_zl
} // namespace Recompiled
