/*
 * Routines that work on a CpuContext register set and a PSMemory view. They pass arguments in
 * A0–A3 plus stack slots from SP+16 up, and take results from V0, as their calls to MediEvil_game
 * helpers show. Several reach a shared object through a pointer at offset 164 of the block at
 * 528482304 and then that object's +144 field. Others read records through words at fixed negative
 * offsets from 2148466688, and then adjust fields or set flag bits on them. Methods that push a
 * frame save RA and S registers at fixed SP offsets and restore them before returning.
 * func_80012E94_hh, func_800132A4_hh and func_80013384_hh instead start partway through a longer
 * body, so they rely on the frame and registers already holding what that body would have set.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_hh
{
    /// <summary>
    /// On entry A0 points at a small record being filled, S0 at the owning object and A1 holds a
    /// signed offset, while A2, A3 and T0 advance by 2, 4 and 1 each step; a 48-byte frame with RA
    /// at SP+44 and S0 at SP+40 must already exist, since this method only pops it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012E90_hh(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // Clearing V1 makes the byte at A0+1 zero; func_80012E94_hh skips this step and stores
        // whatever V1 holds.
        c.V1 = 0u;
        a.WriteU8(c.A0 + 1u, (byte)c.V1);
        c.V0 = a.ReadU8(c.S0 + 10u);
        // The unsigned byte at S0+10 plus A1 is forced into 0..255 before being stored as a byte:
        // 200+100=300 becomes 255, and 10 with an A1 of -20 gives -10 as signed, which the second
        // test turns into 0.
        c.V1 = c.V0 + c.A1;
        c.V0 = (uint)((int)c.V1 < 256 ? 1 : 0);
        if (c.V0 == 0u) {
            c.V1 = 255u;
        }
        if ((int)c.V1 < 0) {
            c.V1 = 0u;
        }
        // The clamped value lands at A0+2, just after the byte written at A0+1.
        a.WriteU8(c.A0 + 2u, (byte)c.V1);
        // While T0 is below 16, control passes to Dispatcher.Call with a fixed target and this
        // method returns at once; the code after the test runs only once T0 is 16 or more.
        c.A2 = c.A2 + 2u;
        c.T0 = c.T0 + 1u;
        c.V0 = (uint)((int)c.T0 < 16 ? 1 : 0);
        if (c.V0 != 0u) {
            c.A3 = c.A3 + 4u;
            Dispatcher.Call(c, m, 2147560980u);
            return;
        }
        c.A3 = c.A3 + 4u;
        // V1 becomes the pointer at S0+44, whose halfword at +10 is set to 2; A0 becomes the
        // shared object read through offset 164 of the fixed block.
        c.V0 = 528482304u;
        c.V1 = a.ReadU32(c.S0 + 44u);
        c.A0 = a.ReadU32(c.V0 + 164u);
        c.V0 = 2u;
        a.WriteU16(c.V1 + 10u, (ushort)c.V0);
        // The signed byte at +92 of that object decides what follows: when it equals 3, no
        // coordinate is recomputed and the method goes straight to its epilogue.
        c.V1 = (uint)(sbyte)a.ReadU8(c.A0 + 92u);
        c.V0 = 3u;
        if (c.V1 != c.V0) {
            // A zero word at S0+248 selects the vector path; any nonzero value selects the path
            // gated by a global word.
            c.V0 = a.ReadU32(c.S0 + 248u);
            if (c.V0 == 0u) {
                c.V0 = 2148466688u;
                c.V0 = 2148466688u;
                // Builds a three-word vector at SP+24..SP+32 from words +36, +40 and +44 of the
                // object at +1328 of the global record, lowers the middle word by the signed
                // halfword at +88 of the object at +8, and passes it as A1 to func_8003B088 with
                // S0+212, S0+240 and 1.
                c.V1 = a.ReadU32(c.V0 - 9412u);
                c.V0 = a.ReadU32(c.V1 + 1328u);
                c.V0 = a.ReadU32(c.V0 + 36u);
                a.WriteU32(c.SP + 24u, c.V0);
                c.V0 = a.ReadU32(c.V1 + 1328u);
                c.T0 = a.ReadU32(c.V0 + 40u);
                a.WriteU32(c.SP + 28u, c.T0);
                c.V0 = a.ReadU32(c.V1 + 1328u);
                c.V0 = a.ReadU32(c.V0 + 44u);
                c.A0 = c.S0 + 212u;
                a.WriteU32(c.SP + 32u, c.V0);
                c.V0 = a.ReadU32(c.V1 + 1328u);
                c.A1 = c.SP + 24u;
                c.V0 = a.ReadU32(c.V0 + 8u);
                c.A2 = c.S0 + 240u;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 88u);
                c.A3 = 1u;
                c.T0 = c.T0 - c.V0;
                a.WriteU32(c.SP + 28u, c.T0);
                c.RA = 2147561408u;
                MediEvil_game.func_8003B088(c, m);
                // Every path sets A2 to 16 before the shared func_8003BCC8 call below, which takes
                // it as its third argument.
                c.A2 = 16u;
            }
            else {
                c.V0 = 2148466688u;
                c.V0 = a.ReadU32(c.V0 - 4580u);
                // The halfwords at S0+240 and S0+242 are refreshed only when the low six bits of
                // this global word are all zero (e.g. 0, 64 or 128); otherwise they keep their
                // earlier contents.
                c.V0 = c.V0 & 63u;
                if (c.V0 != 0u) {
                    c.A2 = 16u;
                }
                else {
                    c.A2 = 16u;
                    c.RA = 2147561256u;
                    MediEvil_game.func_800A43B8(c, m);
                    // The first func_800A43B8 result, masked to 0..255, is subtracted from the
                    // halfword at S0+224, so S0+240 lands up to 255 below it.
                    c.V1 = a.ReadU16(c.S0 + 224u);
                    c.V0 = c.V0 & 255u;
                    c.V1 = c.V1 - c.V0;
                    a.WriteU16(c.S0 + 240u, (ushort)c.V1);
                    c.RA = 2147561276u;
                    MediEvil_game.func_800A43B8(c, m);
                    // The second result, masked to 0..511 and lowered by 256, gives an offset in
                    // -256..255 around the halfword at S0+226; a base of 1000 with a masked value
                    // of 300 stores 1044 at S0+242.
                    c.V1 = a.ReadU16(c.S0 + 226u);
                    c.V0 = c.V0 & 511u;
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.V1 - 256u;
                    a.WriteU16(c.S0 + 242u, (ushort)c.V1);
                    c.A2 = 16u;
                }
            }
            // func_8003BCC8 runs once per axis with sign-extended halfwords: current (232 or 234),
            // target (240 or 242), 16, base (224 or 226), and a stack argument of 256 then 512;
            // each V0 result overwrites 232 and then 234.
            c.A0 = (uint)(short)a.ReadU16(c.S0 + 232u);
            c.A1 = (uint)(short)a.ReadU16(c.S0 + 240u);
            c.A3 = (uint)(short)a.ReadU16(c.S0 + 224u);
            c.V0 = 256u;
            a.WriteU32(c.SP + 16u, c.V0);
            c.RA = 2147561436u;
            MediEvil_game.func_8003BCC8(c, m);
            c.A0 = (uint)(short)a.ReadU16(c.S0 + 234u);
            c.A1 = (uint)(short)a.ReadU16(c.S0 + 242u);
            c.A3 = (uint)(short)a.ReadU16(c.S0 + 226u);
            c.A2 = 16u;
            a.WriteU16(c.S0 + 232u, (ushort)c.V0);
            c.V0 = 512u;
            a.WriteU32(c.SP + 16u, c.V0);
            c.RA = 2147561468u;
            MediEvil_game.func_8003BCC8(c, m);
            // The updated pair at S0+232 goes to func_800A7C4C together with S0+192, the same call
            // func_80013104 makes after resetting that pair.
            c.A0 = c.S0 + 232u;
            c.A1 = c.S0 + 192u;
            a.WriteU16(c.S0 + 234u, (ushort)c.V0);
            c.RA = 2147561484u;
            MediEvil_game.func_800A7C4C(c, m);
        }
        // Pops the 48-byte frame; on the Dispatcher branch this is skipped and the frame stays in
        // place.
        c.RA = a.ReadU32(c.SP + 44u);
        c.S0 = a.ReadU32(c.SP + 40u);
        c.SP = c.SP + 48u;
    }

    /// <summary>
    /// Same body as func_80012E90_hh without the first step: V1 must already hold the byte meant
    /// for A0+1, and the same frame, S0, A1–A3 and T0 setup is required.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012E94_hh(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        a.WriteU8(c.A0 + 1u, (byte)c.V1);
        c.V0 = a.ReadU8(c.S0 + 10u);
        c.V1 = c.V0 + c.A1;
        c.V0 = (uint)((int)c.V1 < 256 ? 1 : 0);
        if (c.V0 == 0u) {
            c.V1 = 255u;
        }
        if ((int)c.V1 < 0) {
            c.V1 = 0u;
        }
        a.WriteU8(c.A0 + 2u, (byte)c.V1);
        c.A2 = c.A2 + 2u;
        c.T0 = c.T0 + 1u;
        c.V0 = (uint)((int)c.T0 < 16 ? 1 : 0);
        if (c.V0 != 0u) {
            c.A3 = c.A3 + 4u;
            Dispatcher.Call(c, m, 2147560980u);
            return;
        }
        c.A3 = c.A3 + 4u;
        c.V0 = 528482304u;
        c.V1 = a.ReadU32(c.S0 + 44u);
        c.A0 = a.ReadU32(c.V0 + 164u);
        c.V0 = 2u;
        a.WriteU16(c.V1 + 10u, (ushort)c.V0);
        c.V1 = (uint)(sbyte)a.ReadU8(c.A0 + 92u);
        c.V0 = 3u;
        if (c.V1 != c.V0) {
            c.V0 = a.ReadU32(c.S0 + 248u);
            if (c.V0 == 0u) {
                c.V0 = 2148466688u;
                c.V0 = 2148466688u;
                c.V1 = a.ReadU32(c.V0 - 9412u);
                c.V0 = a.ReadU32(c.V1 + 1328u);
                c.V0 = a.ReadU32(c.V0 + 36u);
                a.WriteU32(c.SP + 24u, c.V0);
                c.V0 = a.ReadU32(c.V1 + 1328u);
                c.T0 = a.ReadU32(c.V0 + 40u);
                a.WriteU32(c.SP + 28u, c.T0);
                c.V0 = a.ReadU32(c.V1 + 1328u);
                c.V0 = a.ReadU32(c.V0 + 44u);
                c.A0 = c.S0 + 212u;
                a.WriteU32(c.SP + 32u, c.V0);
                c.V0 = a.ReadU32(c.V1 + 1328u);
                c.A1 = c.SP + 24u;
                c.V0 = a.ReadU32(c.V0 + 8u);
                c.A2 = c.S0 + 240u;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 88u);
                c.A3 = 1u;
                c.T0 = c.T0 - c.V0;
                a.WriteU32(c.SP + 28u, c.T0);
                c.RA = 2147561408u;
                MediEvil_game.func_8003B088(c, m);
                c.A2 = 16u;
            }
            else {
                c.V0 = 2148466688u;
                c.V0 = a.ReadU32(c.V0 - 4580u);
                c.V0 = c.V0 & 63u;
                if (c.V0 != 0u) {
                    c.A2 = 16u;
                }
                else {
                    c.A2 = 16u;
                    c.RA = 2147561256u;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V1 = a.ReadU16(c.S0 + 224u);
                    c.V0 = c.V0 & 255u;
                    c.V1 = c.V1 - c.V0;
                    a.WriteU16(c.S0 + 240u, (ushort)c.V1);
                    c.RA = 2147561276u;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V1 = a.ReadU16(c.S0 + 226u);
                    c.V0 = c.V0 & 511u;
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.V1 - 256u;
                    a.WriteU16(c.S0 + 242u, (ushort)c.V1);
                    c.A2 = 16u;
                }
            }
            c.A0 = (uint)(short)a.ReadU16(c.S0 + 232u);
            c.A1 = (uint)(short)a.ReadU16(c.S0 + 240u);
            c.A3 = (uint)(short)a.ReadU16(c.S0 + 224u);
            c.V0 = 256u;
            a.WriteU32(c.SP + 16u, c.V0);
            c.RA = 2147561436u;
            MediEvil_game.func_8003BCC8(c, m);
            c.A0 = (uint)(short)a.ReadU16(c.S0 + 234u);
            c.A1 = (uint)(short)a.ReadU16(c.S0 + 242u);
            c.A3 = (uint)(short)a.ReadU16(c.S0 + 226u);
            c.A2 = 16u;
            a.WriteU16(c.S0 + 232u, (ushort)c.V0);
            c.V0 = 512u;
            a.WriteU32(c.SP + 16u, c.V0);
            c.RA = 2147561468u;
            MediEvil_game.func_8003BCC8(c, m);
            c.A0 = c.S0 + 232u;
            c.A1 = c.S0 + 192u;
            a.WriteU16(c.S0 + 234u, (ushort)c.V0);
            c.RA = 2147561484u;
            MediEvil_game.func_800A7C4C(c, m);
        }
        c.RA = a.ReadU32(c.SP + 44u);
        c.S0 = a.ReadU32(c.SP + 40u);
        c.SP = c.SP + 48u;
    }

    /// <summary>
    /// Pushes a 24-byte frame saving RA and S0, and returns 0 in V0 on every path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001301C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 20u, c.RA);
        a.WriteU32(c.SP + 16u, c.S0);
        // S0 is the shared object; its first word drops by 819 but never below 16384: 20000
        // becomes 19181, 17000 would give 16181 and is raised to 16384, and a start under 819 goes
        // negative as signed and also ends at 16384.
        c.S0 = a.ReadU32(c.V0 + 144u);
        c.V0 = a.ReadU32(c.S0);
        c.A0 = 16384u;
        c.V1 = c.V0 - 819u;
        c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
        if (c.V0 == 0u) {
            c.A0 = c.V1;
        }
        a.WriteU32(c.S0, c.A0);
        c.A0 = c.S0 + 112u;
        c.A1 = 0u;
        c.RA = 2147561572u;
        // func_8005CE3C gets S0+112 and 0; its V0 result, compared as signed against 10000, drives
        // a latch word at S0+184.
        MediEvil_game.func_8005CE3C(c, m);
        // Below 10000, the latch is set to 1 and func_80046D74(2, 1) is called, but only if the
        // latch was clear and bit 512 of the global word at offset -4572 is clear; at 10000 or
        // more the latch is cleared, so the call fires once per drop below 10000.
        c.V0 = (uint)((int)c.V0 < 10000 ? 1 : 0);
        if (c.V0 != 0u) {
            c.V0 = a.ReadU32(c.S0 + 184u);
            if (c.V0 != 0u) {
                c.V0 = 2148466688u;
            }
            else {
                c.V0 = 2148466688u;
                c.V0 = a.ReadU32(c.V0 - 4572u);
                c.V0 = c.V0 & 512u;
                if (c.V0 != 0u) {
                    c.V0 = 1u;
                }
                else {
                    c.V0 = 1u;
                    a.WriteU32(c.S0 + 184u, c.V0);
                    c.A0 = 2u;
                    c.A1 = c.V0;
                    c.RA = 2147561636u;
                    MediEvil_game.func_80046D74(c, m);
                }
            }
        }
        else {
            a.WriteU32(c.S0 + 184u, 0u);
        }
        c.RA = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.V0 = 0u;
        c.SP = c.SP + 24u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800130C4(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.V1 = a.ReadU32(c.V0 + 144u);
        c.V0 = a.ReadU32(c.V1);
        // Lowers the same first word by 819 with a floor of 0 instead of 16384: 500 gives -319 as
        // signed and is stored as 0; V0 returns 0.
        c.V0 = c.V0 - 819u;
        if ((int)c.V0 < 0) {
            c.V0 = 0u;
        }
        a.WriteU32(c.V1, c.V0);
        c.V0 = 0u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800130FC_hh(CpuContext c, IMemory m)
    {
        // Sets the V0 result to 0 and touches nothing else.
        c.V0 = 0u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013104(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 20u, c.RA);
        a.WriteU32(c.SP + 16u, c.S0);
        // Copies the word at S0+224 and the halfword at S0+228 over S0+232..237, so the halfwords
        // at 232 and 234 equal their bases at 224 and 226, then hands the pair to func_800A7C4C
        // with S0+192.
        c.S0 = a.ReadU32(c.V0 + 144u);
        c.A0 = c.S0 + 232u;
        c.V0 = a.ReadU32(c.S0 + 224u);
        c.V1 = a.ReadU16(c.S0 + 228u);
        c.A1 = c.S0 + 192u;
        a.WriteU32(c.S0 + 232u, c.V0);
        a.WriteU16(c.S0 + 236u, (ushort)c.V1);
        c.RA = 2147561788u;
        MediEvil_game.func_800A7C4C(c, m);
        // Sets bit 2 in the word at +8 of the object whose pointer sits at S0+188; OR keeps its
        // other bits.
        c.V1 = a.ReadU32(c.S0 + 188u);
        c.V0 = a.ReadU32(c.V1 + 8u);
        c.V0 = c.V0 | 2u;
        a.WriteU32(c.V1 + 8u, c.V0);
        c.RA = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013164(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.V0 = a.ReadU32(c.V0 + 144u);
        // Sets bit 16 in the word at +4 of the object pointed to by +44 of the shared object,
        // keeping other bits; no frame is used.
        c.V1 = a.ReadU32(c.V0 + 44u);
        c.V0 = a.ReadU32(c.V1 + 4u);
        c.V0 = c.V0 | 16u;
        a.WriteU32(c.V1 + 4u, c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013194(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32u;
        c.V0 = 2148466688u;
        a.WriteU32(c.SP + 24u, c.S0);
        c.S0 = a.ReadU32(c.V0 - 5768u);
        a.WriteU32(c.SP + 28u, c.RA);
        // The word at +100 of the record read from offset -5768 is filled only while it holds
        // 0xFFFFFFFF: func_80066E28(122, 0, 0, 0) with a zero stack argument runs and its V0 is
        // stored there, so a later call finds it filled and does nothing.
        c.V1 = a.ReadU32(c.S0 + 100u);
        c.V0 = 0xFFFFFFFF;
        if (c.V1 != c.V0) {
            c.A0 = 122u;
        }
        else {
            c.A0 = 122u;
            c.A1 = 0u;
            c.A2 = c.A1;
            c.A3 = c.A1;
            a.WriteU32(c.SP + 16u, 0u);
            c.RA = 2147561932u;
            MediEvil_game.func_80066E28(c, m);
            a.WriteU32(c.S0 + 100u, c.V0);
        }
        c.RA = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 32u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800131E0_hh(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 40u;
        c.V0 = 2148466688u;
        a.WriteU32(c.SP + 28u, c.S1);
        c.S1 = a.ReadU32(c.V0 - 5768u);
        a.WriteU32(c.SP + 32u, c.RA);
        a.WriteU32(c.SP + 24u, c.S0);
        // Same slot fill as func_80013194 with 122 (the 118 load is at once overwritten);
        // afterwards both paths call func_80043434 with 118, zeros and two zero stack arguments.
        c.V1 = a.ReadU32(c.S1 + 100u);
        c.V0 = 0xFFFFFFFF;
        if (c.V1 != c.V0) {
            c.A0 = 118u;
        }
        else {
            c.A0 = 118u;
            c.A0 = 122u;
            c.A1 = 0u;
            c.A2 = c.A1;
            c.A3 = c.A1;
            a.WriteU32(c.SP + 16u, 0u);
            c.RA = 2147562016u;
            MediEvil_game.func_80066E28(c, m);
            a.WriteU32(c.S1 + 100u, c.V0);
            c.A0 = 118u;
        }
        c.A1 = 0u;
        c.A2 = c.A1;
        c.A3 = c.A1;
        a.WriteU32(c.SP + 16u, 0u);
        a.WriteU32(c.SP + 20u, 0u);
        c.RA = 2147562048u;
        MediEvil_game.func_80043434(c, m);
        // Sets bit 4 and bit 64 in words +40 and +44 of the record at offset -5744 from the base,
        // keeping other bits.
        c.V1 = 2148466688u;
        c.V1 = c.V1 - 5744u;
        c.V0 = a.ReadU32(c.V1 + 40u);
        c.A0 = a.ReadU32(c.V1 + 44u);
        c.V0 = c.V0 | 4u;
        c.A0 = c.A0 | 64u;
        a.WriteU32(c.V1 + 40u, c.V0);
        a.WriteU32(c.V1 + 44u, c.A0);
        c.RA = 2147562084u;
        // The func_800434EC result is kept at S1+12; three signed halfwords at +20, +22 and +24 of
        // the object at +12 of the +1328 object are copied, sign-extended, into S1+16, S1+20 and
        // S1+24.
        MediEvil_game.func_800434EC(c, m);
        c.S0 = 2148466688u;
        c.V1 = a.ReadU32(c.S0 - 9412u);
        a.WriteU32(c.S1 + 12u, c.V0);
        c.V0 = a.ReadU32(c.V1 + 1328u);
        c.V0 = a.ReadU32(c.V0 + 12u);
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 20u);
        a.WriteU32(c.S1 + 16u, c.V0);
        c.V0 = a.ReadU32(c.V1 + 1328u);
        c.V0 = a.ReadU32(c.V0 + 12u);
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 22u);
        a.WriteU32(c.S1 + 20u, c.V0);
        c.V0 = a.ReadU32(c.V1 + 1328u);
        c.V0 = a.ReadU32(c.V0 + 12u);
        c.A0 = a.ReadU32(c.S1 + 12u);
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 24u);
        a.WriteU32(c.S1 + 24u, c.V0);
        c.RA = 2147562180u;
        // The sequence func_80047F60, func_800485EC(S1+16, S1+20, S1+24, 1), func_80047F98 runs
        // twice, first with the S1+12 value and then with the +1328 object; the second time the
        // middle value is lowered by 800, so 1200 becomes 400 and -100 becomes -900.
        MediEvil_game.func_80047F60(c, m);
        c.A0 = a.ReadU32(c.S1 + 16u);
        c.A1 = a.ReadU32(c.S1 + 20u);
        c.A2 = a.ReadU32(c.S1 + 24u);
        c.A3 = 1u;
        c.RA = 2147562200u;
        MediEvil_game.func_800485EC(c, m);
        c.RA = 2147562208u;
        MediEvil_game.func_80047F98(c, m);
        c.A0 = 2147549184u;
        c.V0 = a.ReadU32(c.S0 - 9412u);
        c.A0 = c.A0 + 19812u;
        c.A2 = a.ReadU32(c.V0 + 1328u);
        c.A1 = 0u;
        c.V0 = a.ReadU32(c.A2 + 80u);
        // Between the two runs a high flag bit is OR-ed into word +80 of the +1328 object, and
        // func_80064148 is called with a fixed address, 0 and that object.
        c.V1 = 134217728u;
        c.V0 = c.V0 | c.V1;
        a.WriteU32(c.A2 + 80u, c.V0);
        c.RA = 2147562248u;
        MediEvil_game.func_80064148(c, m);
        c.V0 = a.ReadU32(c.S0 - 9412u);
        c.A0 = a.ReadU32(c.V0 + 1328u);
        c.RA = 2147562268u;
        MediEvil_game.func_80047F60(c, m);
        c.A3 = 1u;
        c.A0 = a.ReadU32(c.S1 + 16u);
        c.A1 = a.ReadU32(c.S1 + 20u);
        c.A2 = a.ReadU32(c.S1 + 24u);
        c.A1 = c.A1 - 800u;
        c.RA = 2147562292u;
        MediEvil_game.func_800485EC(c, m);
        // Before the last func_80047F98, bits 32, 64 and 128 (224) are OR-ed into word +80 of the
        // shared object, and 32767 is written to the halfword at +144 of the object at its +128
        // field.
        c.V0 = 528482304u;
        c.V1 = a.ReadU32(c.V0 + 164u);
        c.V0 = a.ReadU32(c.V1 + 80u);
        c.V0 = c.V0 | 224u;
        a.WriteU32(c.V1 + 80u, c.V0);
        c.V1 = a.ReadU32(c.V1 + 128u);
        c.V0 = 32767u;
        a.WriteU16(c.V1 + 144u, (ushort)c.V0);
        c.RA = 2147562336u;
        MediEvil_game.func_80047F98(c, m);
        c.RA = a.ReadU32(c.SP + 32u);
        c.S1 = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800132A4_hh(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // Starts inside the body of func_800131E0_hh: S1 must point at the record with S1+12 and
        // S1+16 filled, V1 at the global record, S0 hold 2148466688 and V0 the halfword for S1+20,
        // with the 40-byte frame and saved S0, S1 and RA on the stack.
        a.WriteU32(c.S1 + 20u, c.V0);
        c.V0 = a.ReadU32(c.V1 + 1328u);
        c.V0 = a.ReadU32(c.V0 + 12u);
        c.A0 = a.ReadU32(c.S1 + 12u);
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 24u);
        a.WriteU32(c.S1 + 24u, c.V0);
        c.RA = 2147562180u;
        MediEvil_game.func_80047F60(c, m);
        c.A0 = a.ReadU32(c.S1 + 16u);
        c.A1 = a.ReadU32(c.S1 + 20u);
        c.A2 = a.ReadU32(c.S1 + 24u);
        c.A3 = 1u;
        c.RA = 2147562200u;
        MediEvil_game.func_800485EC(c, m);
        c.RA = 2147562208u;
        MediEvil_game.func_80047F98(c, m);
        c.A0 = 2147549184u;
        c.V0 = a.ReadU32(c.S0 - 9412u);
        c.A0 = c.A0 + 19812u;
        c.A2 = a.ReadU32(c.V0 + 1328u);
        c.A1 = 0u;
        c.V0 = a.ReadU32(c.A2 + 80u);
        c.V1 = 134217728u;
        c.V0 = c.V0 | c.V1;
        a.WriteU32(c.A2 + 80u, c.V0);
        c.RA = 2147562248u;
        MediEvil_game.func_80064148(c, m);
        c.V0 = a.ReadU32(c.S0 - 9412u);
        c.A0 = a.ReadU32(c.V0 + 1328u);
        c.RA = 2147562268u;
        MediEvil_game.func_80047F60(c, m);
        c.A3 = 1u;
        c.A0 = a.ReadU32(c.S1 + 16u);
        c.A1 = a.ReadU32(c.S1 + 20u);
        c.A2 = a.ReadU32(c.S1 + 24u);
        c.A1 = c.A1 - 800u;
        c.RA = 2147562292u;
        MediEvil_game.func_800485EC(c, m);
        c.V0 = 528482304u;
        c.V1 = a.ReadU32(c.V0 + 164u);
        c.V0 = a.ReadU32(c.V1 + 80u);
        c.V0 = c.V0 | 224u;
        a.WriteU32(c.V1 + 80u, c.V0);
        c.V1 = a.ReadU32(c.V1 + 128u);
        c.V0 = 32767u;
        a.WriteU16(c.V1 + 144u, (ushort)c.V0);
        c.RA = 2147562336u;
        MediEvil_game.func_80047F98(c, m);
        c.RA = a.ReadU32(c.SP + 32u);
        c.S1 = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013374(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 2148466688u;
        c.A1 = a.ReadU32(c.V0 - 5768u);
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.RA);
        // Calls func_8001206C with +32 and +16 of the record read from offset -5768, inside a
        // 24-byte frame that saves only RA.
        c.A0 = c.A1 + 32u;
        c.A1 = c.A1 + 16u;
        c.RA = 2147562384u;
        func_8001206C(c, m);
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013384_hh(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // Same call, but A1 must already hold the record pointer and the 24-byte frame with RA at
        // SP+16 must exist, since this method only pops it.
        c.A0 = c.A1 + 32u;
        c.A1 = c.A1 + 16u;
        c.RA = 2147562384u;
        func_8001206C(c, m);
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800133A0_hh(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32u;
        // Calls func_80066E28(119, 0, 0, 0) with a zero stack argument; V0 is left as the callee
        // returned it, and unlike the 122 case no slot is written.
        c.A0 = 119u;
        c.A1 = 0u;
        c.A2 = c.A1;
        c.A3 = c.A1;
        a.WriteU32(c.SP + 24u, c.RA);
        a.WriteU32(c.SP + 16u, 0u);
        c.RA = 2147562432u;
        MediEvil_game.func_80066E28(c, m);
        c.RA = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 32u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800133D0(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 24u;
        c.V0 = 2148466688u;
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = a.ReadU32(c.V0 - 5768u);
        a.WriteU32(c.SP + 20u, c.RA);
        // S0 holds the -5768 record across both calls, func_8001206C(+32, +16) and then
        // func_800121E0(record), and is restored from SP+16 on exit.
        c.A0 = c.S0 + 32u;
        c.A1 = c.S0 + 16u;
        c.RA = 2147562480u;
        func_8001206C(c, m);
        c.A0 = c.S0;
        c.RA = 2147562488u;
        func_800121E0(c, m);
        c.RA = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013408(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32u;
        c.A0 = 2147614720u;
        a.WriteU32(c.SP + 24u, c.RA);
        // Calls func_8004E820 with a fixed address, then func_80066E28(123, 0, 0, 0) with a zero
        // stack argument, in that order.
        c.A0 = c.A0 - 25536u;
        c.RA = 2147562524u;
        MediEvil_game.func_8004E820(c, m);
        c.A0 = 123u;
        c.A1 = 0u;
        c.A2 = c.A1;
        c.A3 = c.A1;
        a.WriteU32(c.SP + 16u, 0u);
        c.RA = 2147562548u;
        MediEvil_game.func_80066E28(c, m);
        c.RA = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 32u;
    }
}
