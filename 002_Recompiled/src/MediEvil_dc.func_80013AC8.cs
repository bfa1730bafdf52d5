/*
 * Per-frame update for the object at block+144. It steps the sub-records at +300 and +64 through
 * func_80016D28, may start an action when the object's own record is in mode 4, and fills or
 * clears a status area at base 2148466688 + 5900 according to the shared mode. It also moves the
 * signed halfword at +58 between 4096 and 6144, with the word at +60 giving the direction. At 1
 * the halfword rises by 512 per call up to 6144, where the flag drops to 0 and func_80066E28 may
 * be called. At 0 it falls by 180 per call down to 4096, where the flag returns to 1.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static unsafe partial class MediEvil_dc
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013AC8(CpuContext c, IMemory m)
    {
        var _m = (PSMemory)m;
        c.V0 = (c.V0 & 0u) + 528482304u;
        c.V0 = m.ReadU32(c.V0 + 164u);
        c.SP -= 32u;
        m.WriteU32(c.SP + 28u, c.RA);
        m.WriteU32(c.SP + 24u, c.S0);
        c.S0 = m.ReadU32(c.V0 + 144u);
        c.A0 = c.S0 + 300u;
        c.RA = 2147564264u;
        func_80016D28(c, m);
        c.A0 = c.S0 + 64u;
        c.RA = 2147564272u;
        func_80016D28(c, m);
        // This mode byte comes from the record the object points to at +0, not from the shared
        // block used further down.
        c.V0 = m.ReadU32(c.S0);
        c.V1 = (uint)(sbyte)m.ReadU8(c.V0 + 92u);
        c.V0 = 4u;
        if (c.V1 != c.V0) goto L_80013B8C;
        c.V0 = (c.V0 & 0u) + 528482304u;
        c.A0 = 34u;
        c.RA = 2147564304u;
        MediEvil_game.func_8005E1DC(c, m);
        // A result of 1 from func_8005E1DC skips both the list search and the func_80043434 call.
        c.V1 = 1u;
        if (c.V0 == c.V1) goto L_80013B8C;
        c.V0 = (c.V0 & 0u) + 2148466688u;
        // The list at base - 6012 is circular with the head as its end marker: the walk starts at
        // the head's +4 word and stops on returning to the head, so an empty list goes straight to
        // func_80043434.
        c.V1 = c.V0 - 6012u;
        c.V1 = m.ReadU32(c.V1 + 4u);
        c.V0 = c.V0 - 6012u;
        c.A1 = 16711680u;
        if (c.V1 == c.V0) goto L_80013B58;
        c.A1 = c.A1 | 65535u;
        c.A0 = 1310720u;
        c.A0 = c.A0 | 5u;
        c.A2 = c.V0;
    L_80013B4C:
        Interrupts.Poll(c, m);
        c.V0 = m.ReadU32(c.V1 + 12u);
        c.V0 = m.ReadU32(c.V0 + 4u);
        // A node matches when the low 24 bits (A1 = 0xFFFFFF) of the word at +4 in the record at
        // its +12 equal 0x140005; any match means nothing is started.
        c.V0 = c.V0 & c.A1;
        if (c.V0 == c.A0) goto L_80013B8C;
        c.V0 = (c.V0 & 0u) + 528482304u;
        c.V1 = m.ReadU32(c.V1 + 4u);
        if (c.V1 != c.A2) goto L_80013B4C;
    L_80013B58:
        c.A0 = 298u;
        c.A1 = 0u;
        c.V0 = m.ReadU32(c.S0);
        c.A2 = 44279u;
        c.A3 = (uint)(ushort)m.ReadU16(c.V0 + 40u);
        c.V0 = 20387u;
        // The two arguments after A0-A3 go on the stack at SP+16 and SP+20.
        m.WriteU32(c.SP + 16u, c.V0);
        m.WriteU32(c.SP + 20u, 0u);
        c.RA = 2147564432u;
        MediEvil_game.func_80043434(c, m);
        c.V0 = (c.V0 & 0u) + 2148466688u;
        c.V0 = c.V0 - 5744u;
        c.V1 = m.ReadU32(c.V0 + 40u);
        // The record at base - 5744 gets 20 at +48 and 4 ORed into +40 before func_800434EC, which
        // receives the same 20 in A0.
        c.A0 = 20u;
        m.WriteU32(c.V0 + 48u, c.A0);
        c.V1 = c.V1 | 4u;
        m.WriteU32(c.V0 + 40u, c.V1);
        c.RA = 2147564464u;
        MediEvil_game.func_800434EC(c, m);
    L_80013B8C:
        c.V0 = (c.V0 & 0u) + 528482304u;
        c.A0 = m.ReadU32(c.V0 + 164u);
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 92u);
        c.V0 = 11u;
        if (c.V1 == c.V0) goto L_80013BC8;
        c.V1 = (c.V1 & 0u) + 2148466688u;
        c.V0 = 1u;
        // Outside mode 11 the status area gets 1 at +0, the shared block's signed halfword +90 at
        // +4, word +36 of the block's +8 record at +16, and 3741 at +20; in mode 11 only +0 is
        // cleared.
        m.WriteU32(c.V1 + 5900u, c.V0);
        c.V0 = (uint)(short)m.ReadU16(c.A0 + 90u);
        c.V1 = c.V1 + 5900u;
        m.WriteU32(c.V1 + 4u, c.V0);
        c.V0 = m.ReadU32(c.A0 + 8u);
        c.A0 = m.ReadU32(c.V0 + 36u);
        c.V0 = 3741u;
        m.WriteU16(c.V1 + 20u, unchecked((ushort)c.V0));
        m.WriteU32(c.V1 + 16u, c.A0);
        goto L_80013BE0;
    L_80013BC8:
        c.V1 = (c.V1 & 0u) + 2148466688u;
        c.V0 = (c.V0 & 0u) + 2148466688u;
        m.WriteU32(c.V0 + 5900u, 0u);
    L_80013BE0:
        c.V0 = m.ReadU32(c.S0 + 60u);
        c.A0 = 1u;
        if (c.V0 != c.A0) goto L_80013CB0;
        c.V0 = (uint)(short)m.ReadU16(c.S0 + 58u);
        c.V1 = c.V0 + 512u;
        // This is a signed compare: for 5800 the sum 6312 is not below 6145, so 6144 is stored and
        // the flag drops to 0 in the same call.
        c.V0 = ((int)c.V1 < 6145) ? 1u : 0u;
        if (c.V0 != 0u) goto L_80013C14;
        c.V1 = 6144u;
    L_80013C14:
        m.WriteU16(c.S0 + 58u, unchecked((ushort)c.V1));
        // The value is cut to 16 bits and sign-extended before the compare, so the check sees
        // exactly what was stored.
        c.V0 = c.V1 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = 6144u;
        if (c.V0 != c.V1) goto L_80013C3C;
        c.V0 = (c.V0 & 0u) + 528482304u;
        c.V0 = m.ReadU32(c.V0 + 164u);
        m.WriteU32(c.S0 + 60u, 0u);
        c.V1 = (uint)(sbyte)m.ReadU8(c.V0 + 92u);
        c.V0 = 11u;
        if (c.V1 != c.V0) goto L_80013C54;
        // In mode 11 a non-zero word at +232 suppresses func_80066E28. Otherwise the argument is
        // 148 only in mode 1 with bit 0 of the word at base - 4572 clear, and 147 in every other
        // case.
        c.V0 = m.ReadU32(c.S0 + 232u);
        if (c.V0 != 0u) goto L_80013CE8;
    L_80013C54:
        c.V0 = (c.V0 & 0u) + 2148466688u;
        if (c.V1 != c.A0) goto L_80013C9C;
        c.V0 = m.ReadU32(c.V0 - 4572u);
        c.V0 = c.V0 & 1u;
        c.A0 = 148u;
        if (c.V0 != 0u) goto L_80013C9C;
        m.WriteU32(c.SP + 16u, 0u);
        goto L_80013C78;
    L_80013C9C:
        m.WriteU32(c.SP + 16u, 0u);
        c.A0 = 147u;
    L_80013C78:
        c.A1 = 0u;
        c.A2 = c.A1;
        c.A3 = c.A1;
        c.RA = 2147564716u;
        MediEvil_game.func_80066E28(c, m);
        goto L_80013CE8;
    L_80013C3C:
        c.V0 = (c.V0 & 0u) + 528482304u;
        goto L_80013CE8;
    L_80013CB0:
        c.V0 = (uint)(short)m.ReadU16(c.S0 + 58u);
        // The floor is 4096: 4200 - 180 = 4020 is raised to 4096, which sets the +60 flag to 1
        // (from A0) so the next call starts rising.
        c.V1 = c.V0 - 180u;
        c.V0 = ((int)c.V1 < 4096) ? 1u : 0u;
        if (c.V0 == 0u) goto L_80013CD8;
        c.V1 = 4096u;
    L_80013CD8:
        m.WriteU16(c.S0 + 58u, unchecked((ushort)c.V1));
        c.V0 = c.V1 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = 4096u;
        if (c.V0 != c.V1) goto L_80013CE8;
        m.WriteU32(c.S0 + 60u, c.A0);
    L_80013CE8:
        c.RA = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP += 32u;
        return;
    }
}
