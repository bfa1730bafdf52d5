/*
 * These handlers read one shared record pointer, stored at offset 164 past the fixed address
 * 528482304, and update its fields and the structures it points to, mainly through the pointers at
 * offsets 128, 144 and 116. Most of them end by calling MediEvil_game.func_80046D74 with a small
 * code in A0 and 1 in A1. The halfword at offset 4 of the offset-144 structure works as a
 * countdown: func_8001751C sets it, and func_80017294 and func_800173D0_zl decrement it and act
 * once it goes below zero. Each method stores RA and the saved registers it uses in its stack
 * frame and restores them before it returns.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled;

public static partial class MediEvil_zl
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80016ED4(CpuContext c, IMemory m)
    {
        // This method never allocates a frame. It reads RA and S0–S3 from SP+32..48 and then
        // releases 56 bytes, so on entry SP must already point at a 56-byte frame laid out that
        // way.
        var mem = (PSMemory)m;

        c.A0 = 159u;
        c.A1 = 1u;
        c.A2 = 0u;
        c.A3 = 32767u;
        c.RA = 2147577576u;
        MediEvil_game.func_8005E37C(c, m);
        // The value 150 written to halfword 98 of the shared record is the field that
        // func_80017780 later compares against -100 and -50.
        c.V0 = 528482304u;
        c.V1 = mem.ReadU32(c.V0 + 164u);
        c.V0 = 150u;
        mem.WriteU16(c.V1 + 98u, (ushort)(c.V0 >> 0));
        c.RA = mem.ReadU32(c.SP + 48u);
        c.S3 = mem.ReadU32(c.SP + 44u);
        c.S2 = mem.ReadU32(c.SP + 40u);
        c.S1 = mem.ReadU32(c.SP + 36u);
        c.S0 = mem.ReadU32(c.SP + 32u);

        c.SP = c.SP + 56u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80016F14(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;

        // S1 is loaded from a fixed global word and stays unchanged for the whole method. The
        // spawn check further down reads and writes the slot at S1+16.
        c.SP = c.SP - 48u;
        c.V0 = 528482304u;
        c.A0 = mem.ReadU32(c.V0 + 164u);
        c.V1 = 2148466688u;
        mem.WriteU32(c.SP + 36u, c.S1);
        c.S1 = mem.ReadU32(c.V1 - 5768u);
        mem.WriteU32(c.SP + 40u, c.RA);
        mem.WriteU32(c.SP + 32u, c.S0);
        c.V0 = mem.ReadU8(c.A0 + 92u);
        c.A1 = mem.ReadU32(c.A0 + 144u);
        // The unsigned subtract-and-compare is true only when the byte at offset 92 is 16 or 17.
        // Any smaller value wraps around to a large number and fails the test.
        c.V0 = c.V0 - 16u;
        c.V0 = c.V0 < 2u ? 1u : 0u;
        // The copy block runs only when both pointer levels under [A1+16] are non-null. It copies
        // the halfwords at offsets 36, 40 and 44 into halfwords 8, 10 and 12 of the offset-128
        // structure, then sets bit 256 in that structure's first word.
        if (c.V0 != 0u) goto L0;
        c.S0 = 528482304u;
        goto L1;
    L0:
        c.S0 = 528482304u;
        c.V0 = mem.ReadU32(c.A1 + 16u);
        if (c.V0 == 0u) goto L1;
        c.V0 = mem.ReadU32(c.V0 + 0u);
        if (c.V0 == 0u) goto L1;
        c.V1 = mem.ReadU32(c.A0 + 128u);
        c.V0 = mem.ReadU16(c.V0 + 36u);
        mem.WriteU16(c.V1 + 8u, (ushort)(c.V0 >> 0));
        c.V0 = mem.ReadU32(c.A1 + 16u);
        c.V0 = mem.ReadU32(c.V0 + 0u);
        c.V1 = mem.ReadU32(c.A0 + 128u);
        c.V0 = mem.ReadU16(c.V0 + 40u);
        mem.WriteU16(c.V1 + 10u, (ushort)(c.V0 >> 0));
        c.V0 = mem.ReadU32(c.A1 + 16u);
        c.V0 = mem.ReadU32(c.V0 + 0u);
        c.V1 = mem.ReadU32(c.A0 + 128u);
        c.V0 = mem.ReadU16(c.V0 + 44u);
        mem.WriteU16(c.V1 + 12u, (ushort)(c.V0 >> 0));
        c.V1 = mem.ReadU32(c.A0 + 128u);
        c.V0 = mem.ReadU32(c.V1 + 0u);
        c.V0 = c.V0 | 256u;
        mem.WriteU32(c.V1 + 0u, c.V0);
    L1:
        c.A3 = mem.ReadU32(c.S0 + 164u);
        c.V0 = mem.ReadU32(c.A3 + 12u);
        c.V0 = mem.ReadU8(c.V0 + 6u);
        c.V1 = 16711680u;
        // A nonzero byte at offset 6 of the offset-12 structure skips all remaining work,
        // including the flag update at offset 52.
        if (c.V0 != 0u) goto L2;
        c.V0 = mem.ReadU32(c.A3 + 8u);
        c.A0 = mem.ReadU32(c.V0 + 36u);
        c.A1 = (uint)(short)mem.ReadU16(c.A3 + 90u);
        // When the divisor is zero, LO is not written, so V1 takes whatever LO held before.
        if (c.A0 != 0u)
        {
            c.LO = c.V1 / c.A0;
            c.HI = c.V1 % c.A0;
        }
        c.V1 = c.LO;
        // A2 is the signed halfword at offset 90, clamped below at 0.
        if ((int)c.A1 < 0) goto L3;
        c.A2 = 0u;
        c.A2 = c.A1;
        goto L4;
    L3:
        c.A2 = 0u;
    L4:
        c.V0 = c.A0 - c.A2;
        {
            long _t = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)_t;
            c.HI = (uint)(_t >> 32);
        }
        c.T1 = c.LO;
        {
            long _t = (long)(int)c.A2 * (long)(int)c.V1;
            c.LO = (uint)_t;
            c.HI = (uint)(_t >> 32);
        }
        mem.WriteU8(c.SP + 26u, (byte)(0u >> 0));
        c.V1 = c.T1 >> 16;
        mem.WriteU8(c.SP + 24u, (byte)(c.V1 >> 0));
        c.V0 = c.LO;
        c.V0 = (uint)((int)c.V0 >> 16);
        mem.WriteU8(c.SP + 25u, (byte)(c.V0 >> 0));
        c.V0 = mem.ReadU32(c.A3 + 116u);
        c.V0 = mem.ReadU32(c.V0 + 8u);
        c.V0 = mem.ReadU32(c.V0 + 20u);
        c.V0 = mem.ReadU32(c.V0 + 0u);
        mem.WriteU8(c.V0 + 16u, (byte)(c.V1 >> 0));
        c.V0 = mem.ReadU32(c.S0 + 164u);
        c.V0 = mem.ReadU32(c.V0 + 116u);
        c.V0 = mem.ReadU32(c.V0 + 8u);
        c.V0 = mem.ReadU32(c.V0 + 20u);
        c.V1 = mem.ReadU32(c.V0 + 0u);
        c.V0 = mem.ReadU8(c.SP + 25u);
        mem.WriteU8(c.V1 + 17u, (byte)(c.V0 >> 0));
        c.V0 = mem.ReadU32(c.S0 + 164u);
        c.V0 = mem.ReadU32(c.V0 + 116u);
        c.V0 = mem.ReadU32(c.V0 + 8u);
        c.V0 = mem.ReadU32(c.V0 + 20u);
        c.V1 = mem.ReadU32(c.V0 + 0u);
        c.V0 = mem.ReadU8(c.SP + 26u);
        mem.WriteU8(c.V1 + 18u, (byte)(c.V0 >> 0));
        c.V0 = mem.ReadU32(c.S0 + 164u);
        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 90u);
        // The block below runs only while the signed halfword at offset 90 is below 100. It also
        // needs the slot at S1+16 to equal -1 (0xFFFFFFFF) and the byte at offset 92 to equal 5.
        c.V0 = (int)c.V0 < 100 ? 1u : 0u;
        if (c.V0 == 0u) goto L5;
        c.V0 = 4294967295u;
        c.V1 = mem.ReadU32(c.S1 + 16u);
        if (c.V1 != c.V0) goto L7;
        c.V0 = 528482304u;
        c.RA = 2147578104u;
        MediEvil_game.func_800A43B8(c, m);
        // The call goes ahead only when the low three bits of func_800A43B8's result are all zero.
        c.V0 = c.V0 & 7u;
        if (c.V0 != 0u) goto L7;
        c.V0 = 528482304u;
        c.A2 = mem.ReadU32(c.S0 + 164u);
        c.V1 = (uint)(sbyte)mem.ReadU8(c.A2 + 92u);
        c.V0 = 5u;
        if (c.V1 != c.V0) goto L7;
        c.V0 = 528482304u;
        c.A0 = 168u;
        c.A1 = 0u;
        c.A2 = c.A2 + 36u;
        c.A3 = c.S1 + 16u;
        mem.WriteU32(c.SP + 16u, 0u);
        c.RA = 2147578164u;
        // The return value of func_80066E28 overwrites the -1 at S1+16. That makes the check above
        // fail on later passes until the slot is set back to -1.
        MediEvil_game.func_80066E28(c, m);
        mem.WriteU32(c.S1 + 16u, c.V0);
        goto L7;
    L5:
        c.V0 = 4294967295u;
    L7:
        c.V0 = 528482304u;
        c.A0 = mem.ReadU32(c.V0 + 164u);
        // When byte 92, sign-extended, is 17, 5, 6 or 18, bits 4 and 8 of byte 52 are set. For any
        // other value only bit 8 is cleared, and bit 4 is left as it was.
        c.V1 = (uint)(sbyte)mem.ReadU8(c.A0 + 92u);
        c.V0 = 17u;
        if (c.V1 == c.V0) goto L8;
        c.V0 = 5u;
        if (c.V1 == c.V0) goto L8;
        c.V0 = 6u;
        if (c.V1 == c.V0) goto L8;
        c.V0 = 18u;
        if (c.V1 != c.V0) goto L9;
    L8:
        c.V0 = 528482304u;
        c.V1 = mem.ReadU32(c.V0 + 164u);
        c.V0 = mem.ReadU8(c.V1 + 52u);
        c.V0 = c.V0 | 12u;
        mem.WriteU8(c.V1 + 52u, (byte)(c.V0 >> 0));
        goto L2;
    L9:
        c.V0 = mem.ReadU8(c.A0 + 52u);
        c.V0 = c.V0 & 247u;
        mem.WriteU8(c.A0 + 52u, (byte)(c.V0 >> 0));
    L2:
        c.RA = mem.ReadU32(c.SP + 40u);
        c.S1 = mem.ReadU32(c.SP + 36u);
        c.S0 = mem.ReadU32(c.SP + 32u);

        c.SP = c.SP + 48u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800171B0(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;

        c.SP = c.SP - 24u;
        mem.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 528482304u;
        c.A0 = mem.ReadU32(c.S0 + 164u);
        mem.WriteU32(c.SP + 20u, c.RA);
        c.V1 = mem.ReadU32(c.A0 + 128u);
        c.V0 = mem.ReadU32(c.V1 + 0u);
        // Bit 1 of the offset-128 structure's flag word is set every time, even when the gate byte
        // below is zero.
        c.V0 = c.V0 | 1u;
        mem.WriteU32(c.V1 + 0u, c.V0);
        c.V0 = 2148466688u;
        c.V0 = mem.ReadU8(c.V0 - 5824u);
        // All remaining work depends on a global gate byte being nonzero.
        if (c.V0 == 0u) goto L0;
        c.V0 = mem.ReadU32(c.A0 + 144u);
        c.V0 = mem.ReadU32(c.V0 + 0u);
        c.A0 = mem.ReadU16(c.V0 + 2u);
        c.RA = 2147578380u;
        // func_8005BBE0 takes the halfword at offset 2 of [[record+144]+0] and returns a pointer
        // in V0. The signed halfwords at 20, 22 and 24 of that pointer become the three
        // coordinates passed to func_800485EC.
        MediEvil_game.func_8005BBE0(c, m);
        c.A0 = (uint)(short)mem.ReadU16(c.V0 + 20u);
        c.A1 = (uint)(short)mem.ReadU16(c.V0 + 22u);
        c.A2 = (uint)(short)mem.ReadU16(c.V0 + 24u);
        c.A3 = 1u;
        c.RA = 2147578400u;
        MediEvil_game.func_800485EC(c, m);
        c.A0 = mem.ReadU32(c.S0 + 164u);
        c.V0 = mem.ReadU32(c.A0 + 128u);
        mem.WriteU16(c.V0 + 66u, (ushort)(0u >> 0));
        c.A1 = mem.ReadU32(c.A0 + 128u);
        c.V0 = mem.ReadU32(c.A1 + 0u);
        c.V1 = 131072u;
        c.V0 = c.V0 | c.V1;
        mem.WriteU32(c.A1 + 0u, c.V0);
        c.V0 = mem.ReadU32(c.A0 + 116u);
        c.V0 = mem.ReadU32(c.V0 + 4u);
        c.V0 = mem.ReadU32(c.V0 + 24u);
        c.V1 = mem.ReadU32(c.V0 + 8u);
        c.A0 = 1u;
        c.V0 = mem.ReadU16(c.V1 + 2u);
        c.A1 = c.A0;
        // Clearing bit 0 of this halfword reverses the bit that func_80017294 sets through the
        // same chain of pointers at offsets 116, 4, 24 and 8.
        c.V0 = c.V0 & 65534u;
        mem.WriteU16(c.V1 + 2u, (ushort)(c.V0 >> 0));
        c.RA = 2147578496u;
        MediEvil_game.func_80046D74(c, m);
    L0:
        c.RA = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.V0 = 0u;
        c.SP = c.SP + 24u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017294(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;

        c.V0 = 528482304u;
        c.V1 = 2148466688u;
        c.A0 = mem.ReadU32(c.V0 + 164u);
        c.V0 = mem.ReadU8(c.V1 - 5826u);
        c.SP = c.SP - 24u;
        mem.WriteU32(c.SP + 16u, c.RA);
        c.A1 = mem.ReadU32(c.A0 + 144u);
        // If the global gate byte is zero, nothing is updated and the method returns 0.
        if (c.V0 == 0u) goto L0;
        c.V0 = mem.ReadU32(c.A0 + 116u);
        c.V0 = mem.ReadU32(c.V0 + 4u);
        c.V0 = mem.ReadU32(c.V0 + 24u);
        c.V1 = mem.ReadU32(c.V0 + 8u);
        c.V0 = mem.ReadU16(c.V1 + 2u);
        c.V0 = c.V0 | 1u;
        mem.WriteU16(c.V1 + 2u, (ushort)(c.V0 >> 0));
        c.V0 = mem.ReadU16(c.A1 + 4u);
        c.V0 = c.V0 - 1u;
        mem.WriteU16(c.A1 + 4u, (ushort)(c.V0 >> 0));
        // Shifting left 16 moves bit 15 of the decremented halfword into the sign bit. The call
        // therefore fires only when the counter goes negative. Example: 1→0 does not call, 0→-1
        // (0xFFFF) calls func_80046D74 with 15.
        c.V0 = c.V0 << 16;
        c.A0 = 15u;
        if ((int)c.V0 >= 0) goto L0;
        c.A1 = 1u;
        c.RA = 2147578636u;
        MediEvil_game.func_80046D74(c, m);
    L0:
        c.RA = mem.ReadU32(c.SP + 16u);
        c.V0 = 0u;
        c.SP = c.SP + 24u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001731C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;

        c.V0 = 528482304u;
        c.A0 = mem.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        mem.WriteU32(c.SP + 20u, c.RA);
        mem.WriteU32(c.SP + 16u, c.S0);
        c.A1 = mem.ReadU32(c.A0 + 128u);
        c.V0 = mem.ReadU32(c.A0 + 36u);
        c.V1 = (uint)(short)mem.ReadU16(c.A1 + 8u);
        // The squared distance on the X/Z plane is taken from record words 36 and 44 and signed
        // halfwords 8 and 12 of the offset-128 structure. Only the low 32 bits of each product are
        // kept.
        c.V0 = c.V0 - c.V1;
        {
            long _t = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)_t;
            c.HI = (uint)(_t >> 32);
        }
        c.V1 = (uint)(short)mem.ReadU16(c.A1 + 12u);
        c.V0 = mem.ReadU32(c.A0 + 44u);
        c.A2 = c.LO;
        c.V0 = c.V0 - c.V1;
        {
            long _t = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)_t;
            c.HI = (uint)(_t >> 32);
        }
        c.S0 = mem.ReadU32(c.A0 + 144u);
        c.V1 = c.LO;
        c.V0 = c.A2 + c.V1;
        // The compare is unsigned, and 22500 = 150*150, so the branch is taken for a planar
        // distance below 150. Sums that wrap past 32 bits can land in either range.
        c.V0 = c.V0 < 22500u ? 1u : 0u;
        if (c.V0 == 0u) goto L0;
        c.A0 = mem.ReadU32(c.S0 + 12u);
        c.A1 = 2u;
        c.RA = 2147578756u;
        func_80017DF8(c, m);
        c.A0 = c.S0;
        c.RA = 2147578764u;
        func_80017D70(c, m);
        c.V1 = 1u;
        // func_80017D70 returning exactly 1 selects code 16. Any other result selects 14.
        if (c.V0 == c.V1) goto L1;
        c.A0 = 14u;
        goto L2;
    L1:
        c.A0 = 14u;
        c.A0 = 16u;
    L2:
        c.A1 = 1u;
        c.RA = 2147578788u;
        MediEvil_game.func_80046D74(c, m);
        goto L3;
    L0:
        c.V0 = mem.ReadU32(c.A1 + 0u);
        c.V0 = c.V0 | 1281u;
        mem.WriteU32(c.A1 + 0u, c.V0);
    L3:
        c.RA = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.V0 = 0u;
        c.SP = c.SP + 24u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800173D0_zl(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;

        c.V0 = 528482304u;
        c.A0 = mem.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        mem.WriteU32(c.SP + 20u, c.RA);
        mem.WriteU32(c.SP + 16u, c.S0);
        c.S0 = mem.ReadU32(c.A0 + 144u);
        c.V1 = mem.ReadU32(c.S0 + 16u);
        // A null slot at [S0+16], a zero word at offset 4 of it, or a null pointer at offset 0
        // goes straight to the func_80017D70 check. Equal offset-6 bytes also end up there.
        if (c.V1 == 0u) goto L0;
        c.V0 = mem.ReadU32(c.V1 + 4u);
        if (c.V0 == 0u) goto L0;
        c.V0 = mem.ReadU32(c.V1 + 0u);
        if (c.V0 == 0u) goto L0;
        c.V0 = mem.ReadU32(c.V0 + 12u);
        c.V1 = mem.ReadU32(c.A0 + 12u);
        c.A0 = mem.ReadU8(c.V0 + 6u);
        c.V0 = mem.ReadU8(c.V1 + 6u);
        if (c.A0 != c.V0) goto L1;
    L0:
        c.A0 = c.S0;
        c.RA = 2147578944u;
        func_80017D70(c, m);
        // A zero result sends code 14 to func_80046D74. A nonzero result falls through into the
        // state check below instead of calling.
        if (c.V0 != 0u) goto L2;
        c.A0 = 14u;
        goto L3;
    L2:
        c.A0 = 14u;
    L1:
        c.A0 = mem.ReadU32(c.S0 + 16u);
        c.V1 = mem.ReadU32(c.A0 + 4u);
        c.V0 = 2u;
        // Only a slot whose word at offset 4 is 2 can go on. Its referenced byte at offset 92 must
        // then be 5, 6, 17 or 18 before the countdown at offset 4 of S0 is decremented.
        if (c.V1 != c.V0) goto L4;
        c.V0 = 0u;
        c.V0 = mem.ReadU32(c.A0 + 0u);
        c.V1 = mem.ReadU8(c.V0 + 92u);
        c.V0 = c.V1 - 5u;
        c.V0 = c.V0 < 2u ? 1u : 0u;
        if (c.V0 == 0u) goto L5;
        c.V0 = c.V1 << 24;
        goto L6;
    L5:
        c.V0 = c.V1 << 24;
        c.V1 = (uint)((int)c.V0 >> 24);
        c.V0 = 17u;
        if (c.V1 == c.V0) goto L7;
        c.V0 = 18u;
        if (c.V1 != c.V0) goto L4;
        c.V0 = 0u;
        goto L6;
    L7:
        c.V0 = 0u;
    L6:
        c.V0 = mem.ReadU16(c.S0 + 4u);
        c.V0 = c.V0 - 1u;
        mem.WriteU16(c.S0 + 4u, (ushort)(c.V0 >> 0));
        c.V0 = c.V0 << 16;
        // As in func_80017294, code 5 is sent only once the 16-bit countdown goes below zero.
        if ((int)c.V0 >= 0) goto L4;
        c.V0 = 0u;
        c.A0 = 5u;
    L3:
        c.A1 = 1u;
        c.RA = 2147579072u;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 0u;
    L4:
        c.RA = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.V0 = 0u;
        c.SP = c.SP + 24u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800174D4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;

        c.V0 = 528482304u;
        c.V0 = mem.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        mem.WriteU32(c.SP + 16u, c.RA);
        c.A0 = mem.ReadU32(c.V0 + 116u);
        c.V1 = (uint)(sbyte)mem.ReadU8(c.A0 + 92u);
        c.V0 = 16u;
        // This fires only when byte 92 of the offset-116 structure is 16. It resets that byte to 0
        // before sending code 17, so a second call does nothing until the byte is 16 again.
        if (c.V1 != c.V0) goto L0;
        mem.WriteU8(c.A0 + 92u, (byte)(0u >> 0));
        c.A0 = 17u;
        c.A1 = 1u;
        c.RA = 2147579148u;
        MediEvil_game.func_80046D74(c, m);
    L0:
        c.RA = mem.ReadU32(c.SP + 16u);
        c.V0 = 0u;
        c.SP = c.SP + 24u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001751C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;

        c.SP = c.SP - 48u;
        mem.WriteU32(c.SP + 36u, c.S1);
        c.S1 = 528482304u;
        c.A2 = mem.ReadU32(c.S1 + 164u);
        mem.WriteU32(c.SP + 40u, c.RA);
        mem.WriteU32(c.SP + 32u, c.S0);
        c.S0 = mem.ReadU32(c.A2 + 144u);
        c.V0 = mem.ReadU32(c.S0 + 12u);
        // The stack vector at SP+16..24 starts as the target's signed halfwords 8, 10 and 12. Each
        // component is then overwritten with the target minus record words 36, 40 and 44.
        c.V1 = (uint)(short)mem.ReadU16(c.V0 + 8u);
        mem.WriteU32(c.SP + 16u, c.V1);
        c.V0 = mem.ReadU32(c.S0 + 12u);
        c.A0 = (uint)(short)mem.ReadU16(c.V0 + 10u);
        mem.WriteU32(c.SP + 20u, c.A0);
        c.V0 = mem.ReadU32(c.S0 + 12u);
        c.A1 = (uint)(short)mem.ReadU16(c.V0 + 12u);
        mem.WriteU32(c.SP + 24u, c.A1);
        c.V0 = mem.ReadU32(c.A2 + 36u);
        c.V1 = c.V1 - c.V0;
        {
            long _t = (long)(int)c.V1 * (long)(int)c.V1;
            c.LO = (uint)_t;
            c.HI = (uint)(_t >> 32);
        }
        mem.WriteU32(c.SP + 16u, c.V1);
        c.V0 = mem.ReadU32(c.A2 + 40u);
        c.A3 = c.LO;
        c.A0 = c.A0 - c.V0;
        {
            long _t = (long)(int)c.A0 * (long)(int)c.A0;
            c.LO = (uint)_t;
            c.HI = (uint)(_t >> 32);
        }
        mem.WriteU32(c.SP + 20u, c.A0);
        c.V0 = mem.ReadU32(c.A2 + 44u);
        c.V1 = c.LO;
        c.A1 = c.A1 - c.V0;
        {
            long _t = (long)(int)c.A1 * (long)(int)c.A1;
            c.LO = (uint)_t;
            c.HI = (uint)(_t >> 32);
        }
        c.V0 = c.A3 + c.V1;
        c.T1 = c.LO;
        c.V0 = c.V0 + c.T1;
        mem.WriteU32(c.SP + 24u, c.A1);
        // An exact hit, where the squared distance is 0, skips movement and goes to the countdown
        // setup at L0.
        if (c.V0 == 0u) goto L0;
        // Squared distances up to 400 (distance 20) use the raw delta, so the record reaches the
        // target in one step.
        c.V0 = (uint)(c.V0 < 401u ? 1 : 0);
        if (c.V0 != 0u) goto L1;
        c.A3 = 1u;
        c.A0 = c.SP + 16u;
        c.A1 = c.A0;
        c.RA = 2147579364u;
        // func_800A4B9C is called with the vector as both input and output. Each component is then
        // scaled by 20/4096, using (v*4+v)*4 >> 12. Example: a component of 4096 becomes 20.
        MediEvil_game.func_800A4B9C(c, m);
        c.V1 = mem.ReadU32(c.SP + 16u);
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V1 = mem.ReadU32(c.SP + 20u);
        c.V0 = (uint)((int)c.V0 >> 12);
        mem.WriteU32(c.SP + 16u, c.V0);
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V1 = mem.ReadU32(c.SP + 24u);
        c.V0 = (uint)((int)c.V0 >> 12);
        mem.WriteU32(c.SP + 20u, c.V0);
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = (uint)((int)c.V0 >> 12);
        mem.WriteU32(c.SP + 24u, c.V0);
    L1:
        c.A3 = 1u;
        c.V0 = mem.ReadU32(c.S1 + 164u);
        c.A0 = mem.ReadU32(c.SP + 16u);
        c.A1 = mem.ReadU32(c.SP + 20u);
        c.V1 = mem.ReadU32(c.V0 + 36u);
        c.A2 = mem.ReadU32(c.SP + 24u);
        // The new position passed to func_800485EC is the record's words 36, 40 and 44 plus the
        // delta or the scaled delta.
        c.A0 = c.V1 + c.A0;
        c.V1 = mem.ReadU32(c.V0 + 40u);
        c.V0 = mem.ReadU32(c.V0 + 44u);
        c.A1 = c.V1 + c.A1;
        c.A2 = c.V0 + c.A2;
        c.RA = 2147579488u;
        MediEvil_game.func_800485EC(c, m);
        goto L2;
    L0:
        c.RA = 2147579504u;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = 2290614272u;
        c.V1 = c.V1 | 34953u;
        {
            long _t = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)_t;
            c.HI = (uint)(_t >> 32);
        }
        c.A0 = 17u;
        c.A1 = 1u;
        // Multiplying by the constant, adding V0 and shifting right 5 (minus the sign bit) gives a
        // quotient. That quotient is multiplied by 60 via <<4, −A2 and <<2, then subtracted. The
        // remainder of func_800A43B8's result is stored as the countdown at offset 4.
        c.V1 = (uint)((int)c.V0 >> 31);
        c.T0 = c.HI;
        c.A2 = c.T0 + c.V0;
        c.A2 = (uint)((int)c.A2 >> 5);
        c.A2 = c.A2 - c.V1;
        c.V1 = c.A2 << 4;
        c.V1 = c.V1 - c.A2;
        c.V1 = c.V1 << 2;
        c.V0 = c.V0 - c.V1;
        mem.WriteU16(c.S0 + 4u, (ushort)(c.V0 >> 0));
        c.RA = 2147579568u;
        MediEvil_game.func_80046D74(c, m);
    L2:
        c.RA = mem.ReadU32(c.SP + 40u);
        c.S1 = mem.ReadU32(c.SP + 36u);
        c.S0 = mem.ReadU32(c.SP + 32u);
        c.V0 = 0u;
        c.SP = c.SP + 48u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800176C8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;

        c.SP = c.SP - 32u;
        mem.WriteU32(c.SP + 24u, c.S2);
        c.S2 = 528482304u;
        c.V0 = 2148466688u;
        c.V1 = mem.ReadU32(c.S2 + 164u);
        c.V0 = mem.ReadU8(c.V0 - 5823u);
        mem.WriteU32(c.SP + 28u, c.RA);
        mem.WriteU32(c.SP + 20u, c.S1);
        mem.WriteU32(c.SP + 16u, c.S0);
        c.S0 = mem.ReadU32(c.V1 + 144u);
        // When the global gate byte is nonzero, the rest is skipped and code 19 is sent.
        if (c.V0 == 0u) goto L0;
        c.A0 = 19u;
        c.A1 = 1u;
        goto L1;
    L0:
        c.S1 = mem.ReadU32(c.S0 + 12u);
        c.A0 = c.S0;
        c.RA = 2147579660u;
        // The target is reached through Dispatcher.Call with a fixed address, and S0 is the
        // argument. Any result other than 1 returns 0 without calling func_80046D74.
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 2147580880u);
        c.V1 = 1u;
        if (c.V0 == c.V1) goto L2;
        c.V0 = 0u;
        goto L3;
    L2:
        c.V0 = 0u;
        c.A0 = c.S1;
        c.A1 = 0u;
        c.RA = 2147579684u;
        func_80017DF8(c, m);
        // The offset-12 pointer is read again from memory for the second func_80017DF8 call rather
        // than reusing S1.
        c.A0 = mem.ReadU32(c.S0 + 12u);
        c.A1 = 1u;
        c.RA = 2147579696u;
        func_80017DF8(c, m);
        c.A1 = mem.ReadU32(c.S2 + 164u);
        c.V0 = mem.ReadU32(c.S0 + 8u);
        c.V1 = mem.ReadU32(c.A1 + 128u);
        c.V0 = mem.ReadU32(c.V0 + 0u);
        c.A0 = 15u;
        // A 32-bit store at offset 8 fills halfwords 8 and 10 of the offset-128 structure
        // together. Halfword 12 is copied separately, matching the three halfwords that
        // func_80016F14 writes.
        mem.WriteU32(c.V1 + 8u, c.V0);
        c.V0 = mem.ReadU32(c.S0 + 8u);
        c.V1 = mem.ReadU32(c.A1 + 128u);
        c.V0 = mem.ReadU16(c.V0 + 4u);
        c.A1 = 1u;
        mem.WriteU16(c.V1 + 12u, (ushort)(c.V0 >> 0));
    L1:
        c.RA = 2147579748u;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 0u;
    L3:
        c.RA = mem.ReadU32(c.SP + 28u);
        c.S2 = mem.ReadU32(c.SP + 24u);
        c.S1 = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);

        c.SP = c.SP + 32u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017780(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;

        c.V0 = 528482304u;
        c.T1 = mem.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 32u;
        mem.WriteU32(c.SP + 24u, c.RA);
        c.A0 = (uint)(short)mem.ReadU16(c.T1 + 98u);
        c.V1 = mem.ReadU32(c.T1 + 144u);
        // The signed halfword at offset 98 is set to 150 by func_80016ED4. Below -100, the word at
        // offset 8 of [[record+144]+0] is cleared and func_8004847C is called with the record and
        // 3.
        c.V0 = (int)c.A0 < -100 ? 1u : 0u;
        c.A1 = 3u;
        if (c.V0 == 0u) goto L0;
        c.A0 = c.T1;
        c.V0 = mem.ReadU32(c.V1 + 0u);
        mem.WriteU32(c.V0 + 8u, 0u);
        c.RA = 2147579828u;
        MediEvil_game.func_8004847C(c, m);
        goto L1;
    L0:
        c.V0 = 4294967246u;
        // This branch runs only when the value is exactly -50 (4294967246 as unsigned). A value
        // that skips over -50 never triggers it.
        if (c.A0 == c.V0) goto L2;
        c.A0 = 287u;
        goto L1;
    L2:
        c.A0 = 287u;
        c.A1 = 0u;
        c.T0 = 4294967279u;
        c.V0 = mem.ReadU32(c.T1 + 84u);
        c.A2 = mem.ReadU16(c.T1 + 36u);
        c.A3 = mem.ReadU16(c.T1 + 40u);
        c.V1 = mem.ReadU16(c.T1 + 44u);
        // The mask 4294967279 clears only bit 16 of the flag word at offset 84.
        c.V0 = c.V0 & c.T0;
        mem.WriteU32(c.T1 + 84u, c.V0);
        // func_80043434 gets 287, 0, and the zero-extended halfwords at offsets 36 and 40 in
        // registers. The halfword at 44 and a 0 are passed in the stack slots at SP+16 and SP+20.
        mem.WriteU32(c.SP + 16u, c.V1);
        mem.WriteU32(c.SP + 20u, 0u);
        c.RA = 2147579892u;
        MediEvil_game.func_80043434(c, m);
        c.V0 = 2148466688u;
        // A fixed global word is cleared between func_80043434 and func_800434EC.
        mem.WriteU32(c.V0 - 5696u, 0u);
        c.RA = 2147579904u;
        MediEvil_game.func_800434EC(c, m);
    L1:
        c.RA = mem.ReadU32(c.SP + 24u);
        c.V0 = 0u;
        c.SP = c.SP + 32u;
    }
}
