/*
 * Runs a set of game routines that work on a CPU context (argument registers A0–A3, result in V0,
 * return address RA, stack pointer SP) and a PSMemory view of memory. Each routine starts from the
 * object pointer stored at the fixed address 528482304 + 164 and from that object's data block,
 * whose pointer is at object offset 144. The routines range-check the object against another
 * position, set up and tear down the handles kept in the block, and offset the object's position
 * and angles. Most routines save RA and any S registers they change in a stack frame made by
 * lowering SP, and restore them before returning. The block word at offset 4 is filled by
 * func_80013E68, polled by func_80013F10 and released by func_80013E08, so those three expect that
 * order.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_gs
{
    /// <summary>
    /// Decides whether to call func_80046D74 from how close the object is to a second position,
    /// found by following the pointer at (word at 2148466688 − 9412) + 1328. The first argument
    /// passed is 1 when the block word at 4 is nonzero and 0 otherwise. Returns 0 in V0 on every
    /// path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013B28(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is some other IMemory, so every routine here
        // needs a PSMemory.
        PSMemory am = (PSMemory)m;
        c.V1 = 528482304u;
        c.V0 = 2148466688u;
        c.A1 = am.ReadU32(c.V0 - 9412u);
        c.A0 = am.ReadU32(c.V1 + 164u);
        // Makes a 40-byte frame; RA is saved at offset 32 so the call further down can overwrite
        // it.
        c.SP = c.SP - 40u;
        am.WriteU32(c.SP + 32u, c.RA);
        c.V1 = am.ReadU32(c.A1 + 1328u);
        c.V0 = am.ReadU32(c.A0 + 36u);
        c.V1 = am.ReadU32(c.V1 + 36u);
        c.V0 = c.V0 - c.V1;
        // Only LO, the low 32 bits of the signed square, is used later, so a difference above
        // 46340 in size wraps.
        long _m = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)_m;
        c.HI = ((uint)(_m >> 32));
        c.A3 = am.ReadU32(c.A0 + 144u);
        am.WriteU32(c.SP + 16u, c.V0);
        c.V1 = am.ReadU32(c.A1 + 1328u);
        c.V0 = am.ReadU32(c.A0 + 40u);
        c.V1 = am.ReadU32(c.V1 + 40u);
        c.T0 = c.LO;
        c.V0 = c.V0 - c.V1;
        long _m0 = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)_m0;
        c.HI = ((uint)(_m0 >> 32));
        am.WriteU32(c.SP + 20u, c.V0);
        c.V1 = am.ReadU32(c.A1 + 1328u);
        c.V1 = am.ReadU32(c.V1 + 44u);
        c.V0 = am.ReadU32(c.A0 + 44u);
        c.A2 = c.LO;
        c.V0 = c.V0 - c.V1;
        long _m1 = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)_m1;
        c.HI = ((uint)(_m1 >> 32));
        am.WriteU32(c.SP + 24u, c.V0);
        // Sums the three squares of the X, Y and Z differences (offsets 36, 40, 44). For example
        // dx = 60, dy = 0, dz = 70 gives 3600 + 4900 = 8500, which is below 9216 (96 squared), so
        // the near branch runs.
        c.V0 = c.T0 + c.A2;
        c.V1 = c.LO;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)(((int)c.V0 < (int)9216) ? 1 : 0);
        if (c.V0 != 0u)
        {
            // Near: the call always happens, with A0 taken straight from the block flag.
            c.V0 = am.ReadU32(c.A3 + 4u);
            if (c.V0 == 0u)
            {
                c.A0 = 0u;
            }
            else
            {
                c.A0 = 0u;
                c.A0 = 1u;
            }
        }
        else
        {
            // Far: the call depends on the second position's Y at offset 40, with limits that
            // differ by one between the two flag states.
            c.V0 = am.ReadU32(c.A3 + 4u);
            if (c.V0 == 0u)
            {
                c.V0 = am.ReadU32(c.A1 + 1328u);
                c.V0 = am.ReadU32(c.V0 + 40u);
                // Flag clear: the call with A0 = 0 happens only when Y is below −1115; otherwise
                // the call is skipped.
                c.V0 = (uint)(((int)c.V0 < (int)-1115) ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.A0 = 0u;
                    goto L_80013C3C;
                }
                c.A0 = 0u;
            }
            else
            {
                c.V0 = am.ReadU32(c.A1 + 1328u);
                c.V0 = am.ReadU32(c.V0 + 40u);
                // Flag set: a Y below −1114 skips the call; a Y of −1114 or more calls with A0 =
                // 1.
                c.V0 = (uint)(((int)c.V0 < (int)-1114) ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.A0 = 1u;
                    goto L_80013C3C;
                }
                c.A0 = 1u;
            }
        }
        // Every path that reaches here calls func_80046D74 with A1 = 1.
        c.A1 = 1u;
        c.RA = 2147564588u;
        MediEvil_game.func_80046D74(c, m);
    // The skipped and the called paths join here to restore RA and the frame.
    L_80013C3C:
        c.RA = am.ReadU32(c.SP + 32u);
        c.V0 = 0u;
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Sets one byte of a table at 2147549184 + 29948 and hands the table to func_800472F8. It then
    /// changes bytes and flag bits in a record reached through the object's pointers at 60, 112 and
    /// 4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013C3C(CpuContext c, IMemory m)
    {
        PSMemory am = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = am.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        am.WriteU32(c.SP + 16u, c.RA);
        c.V0 = am.ReadU32(c.V0 + 12u);
        // The byte at offset 6 of the record pointed to by object offset 12 picks the value:
        // nonzero gives 7, zero gives 8.
        c.V0 = am.ReadU8(c.V0 + 6u);
        if (c.V0 != 0u)
        {
            c.V1 = 2147549184u;
        }
        else
        {
            c.V1 = 2147549184u;
            c.V0 = 8u;
            goto L_80013CC4;
        }
        c.V0 = 7u;
    L_80013CC4:
        am.WriteU8(c.V1 + 29950u, (byte)c.V0);
        c.A1 = 2147549184u;
        c.A0 = 1u;
        c.A1 = c.A1 + 29948u;
        c.A2 = c.A0;
        c.RA = 2147564680u;
        MediEvil_game.func_800472F8(c, m);
        c.V0 = 528482304u;
        c.V0 = am.ReadU32(c.V0 + 164u);
        c.V0 = am.ReadU32(c.V0 + 60u);
        c.V0 = am.ReadU32(c.V0 + 112u);
        // The object is read again after the call, because the call may change the registers.
        c.V1 = am.ReadU32(c.V0 + 4u);
        // Writes 192, 192, 64 into bytes 20–22, then ORs 8 into the halfword at 14 and 1 into the
        // halfword at 30, keeping their other bits.
        c.V0 = 192u;
        am.WriteU8(c.V1 + 20u, (byte)c.V0);
        am.WriteU8(c.V1 + 21u, (byte)c.V0);
        c.V0 = 64u;
        am.WriteU8(c.V1 + 22u, (byte)c.V0);
        c.V0 = am.ReadU16(c.V1 + 14u);
        c.A0 = am.ReadU16(c.V1 + 30u);
        c.V0 = c.V0 | 8u;
        c.A0 = c.A0 | 1u;
        am.WriteU16(c.V1 + 14u, (ushort)c.V0);
        am.WriteU16(c.V1 + 30u, (ushort)c.A0);
        c.RA = am.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Resets the object's block and starts its effects. It uses block + 8 as the working area for
    /// three calls, calls func_80046D74(1, 1), clears the block words at 0 and 4, and then calls
    /// func_800485EC.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013CE4(CpuContext c, IMemory m)
    {
        PSMemory am = (PSMemory)m;
        // Saves S0–S2 and RA in a 32-byte frame; S1 keeps the fixed base and S2 the block, and
        // both stay the same across the calls.
        c.SP = c.SP - 32u;
        am.WriteU32(c.SP + 20u, c.S1);
        c.S1 = 528482304u;
        c.V0 = am.ReadU32(c.S1 + 164u);
        am.WriteU32(c.SP + 28u, c.RA);
        am.WriteU32(c.SP + 24u, c.S2);
        am.WriteU32(c.SP + 16u, c.S0);
        c.S2 = am.ReadU32(c.V0 + 144u);
        c.S0 = c.S2 + 8u;
        c.RA = 2147564812u;
        // A0 is not set here, so func_80047FC8 receives whatever A0 the caller passed.
        MediEvil_game.func_80047FC8(c, m);
        c.A1 = 0u;
        c.A0 = am.ReadU32(c.S1 + 164u);
        c.A2 = c.A1;
        c.RA = 2147564828u;
        // The result of func_800361B4(object, 0, 0) comes back in V0 and becomes the second
        // argument of func_800234C4(block + 8, result, 20).
        MediEvil_game.func_800361B4(c, m);
        c.A0 = c.S0;
        c.A1 = c.V0;
        c.A2 = 20u;
        c.RA = 2147564844u;
        MediEvil_game.func_800234C4(c, m);
        c.A0 = c.S0;
        c.RA = 2147564852u;
        MediEvil_game.func_8004B808(c, m);
        c.A0 = 1u;
        c.A1 = c.A0;
        c.RA = 2147564864u;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = am.ReadU32(c.S1 + 164u);
        c.A3 = 1u;
        // Clearing both words drops the handles that func_80013D80, func_80013DC0 and
        // func_80013E08 test before they act.
        am.WriteU32(c.S2, 0u);
        am.WriteU32(c.S2 + 4u, 0u);
        c.V1 = am.ReadU32(c.V0 + 12u);
        c.A0 = am.ReadU32(c.V0 + 36u);
        // The halfword is sign-extended before 95 is taken away, so a stored 100 gives 5 and a
        // stored −10 gives −105.
        c.A1 = (uint)(short)am.ReadU16(c.V1 + 22u);
        c.A2 = am.ReadU32(c.V0 + 44u);
        c.A1 = c.A1 - 95u;
        c.RA = 2147564904u;
        // Arguments are the object's X (36), the adjusted value above, the object's Z (44) and A3
        // = 1.
        MediEvil_game.func_800485EC(c, m);
        c.RA = am.ReadU32(c.SP + 28u);
        c.S2 = am.ReadU32(c.SP + 24u);
        c.S1 = am.ReadU32(c.SP + 20u);
        c.S0 = am.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Takes up func_80013CE4 after its frame is built. It expects S1 to hold the fixed base, S2
    /// the block, and a 32-byte frame at SP holding the saved S0, S1, S2 and RA. At exit it
    /// restores those registers from the frame and pops it, exactly as func_80013CE4 does.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013D04_gs(CpuContext c, IMemory m)
    {
        PSMemory am = (PSMemory)m;
        c.S0 = c.S2 + 8u;
        c.RA = 2147564812u;
        MediEvil_game.func_80047FC8(c, m);
        c.A1 = 0u;
        c.A0 = am.ReadU32(c.S1 + 164u);
        c.A2 = c.A1;
        c.RA = 2147564828u;
        MediEvil_game.func_800361B4(c, m);
        c.A0 = c.S0;
        c.A1 = c.V0;
        c.A2 = 20u;
        c.RA = 2147564844u;
        MediEvil_game.func_800234C4(c, m);
        c.A0 = c.S0;
        c.RA = 2147564852u;
        MediEvil_game.func_8004B808(c, m);
        c.A0 = 1u;
        c.A1 = c.A0;
        c.RA = 2147564864u;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = am.ReadU32(c.S1 + 164u);
        c.A3 = 1u;
        am.WriteU32(c.S2, 0u);
        am.WriteU32(c.S2 + 4u, 0u);
        c.V1 = am.ReadU32(c.V0 + 12u);
        c.A0 = am.ReadU32(c.V0 + 36u);
        c.A1 = (uint)(short)am.ReadU16(c.V1 + 22u);
        c.A2 = am.ReadU32(c.V0 + 44u);
        c.A1 = c.A1 - 95u;
        c.RA = 2147564904u;
        MediEvil_game.func_800485EC(c, m);
        c.RA = am.ReadU32(c.SP + 28u);
        c.S2 = am.ReadU32(c.SP + 24u);
        c.S1 = am.ReadU32(c.SP + 20u);
        c.S0 = am.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Calls func_80058E2C with the block word at 0 as A0, and only when that word is nonzero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013D80(CpuContext c, IMemory m)
    {
        PSMemory am = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = am.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        am.WriteU32(c.SP + 16u, c.RA);
        c.V0 = am.ReadU32(c.V0 + 144u);
        c.A0 = am.ReadU32(c.V0);
        if (c.A0 != 0u)
        {
            c.RA = 2147564976u;
            MediEvil_game.func_80058E2C(c, m);
        }
        c.RA = am.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Acts only when the caller passes A0 = 1 and the block word at 0 is nonzero. In that case it
    /// calls func_800482FC with A0 = 0; any other A0 leaves everything as it is.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013DC0(CpuContext c, IMemory m)
    {
        PSMemory am = (PSMemory)m;
        c.SP = c.SP - 24u;
        c.V0 = 528482304u;
        c.V0 = am.ReadU32(c.V0 + 164u);
        c.V1 = 1u;
        am.WriteU32(c.SP + 16u, c.RA);
        c.V0 = am.ReadU32(c.V0 + 144u);
        if (c.A0 == c.V1)
        {
            c.V0 = am.ReadU32(c.V0);
            if (c.V0 != 0u)
            {
                c.A0 = 0u;
                c.RA = 2147565048u;
                MediEvil_game.func_800482FC(c, m);
            }
        }
        c.RA = am.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Releases the block's two handles.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013E08(CpuContext c, IMemory m)
    {
        PSMemory am = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = am.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        am.WriteU32(c.SP + 20u, c.RA);
        am.WriteU32(c.SP + 16u, c.S0);
        c.S0 = am.ReadU32(c.V0 + 144u);
        // The word at 0 is passed to func_80058688 and then zeroed, so a second run skips it.
        c.A0 = am.ReadU32(c.S0);
        if (c.A0 != 0u)
        {
            c.RA = 2147565116u;
            MediEvil_game.func_80058688(c, m);
            am.WriteU32(c.S0, 0u);
        }
        // The word at 4 is passed to DestroyFragments but left unchanged.
        c.A0 = am.ReadU32(c.S0 + 4u);
        if (c.A0 != 0u)
        {
            c.RA = 2147565144u;
            MediEvil_game.DestroyFragments(c, m);
        }
        c.RA = am.ReadU32(c.SP + 20u);
        c.S0 = am.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Runs only when the signed byte at object offset 92 equals 2. It calls func_800482FC(0),
    /// builds a descriptor on the stack, creates a handle from it and stores the handle in the
    /// block word at 4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013E68(CpuContext c, IMemory m)
    {
        PSMemory am = (PSMemory)m;
        c.SP = c.SP - 48u;
        am.WriteU32(c.SP + 32u, c.S0);
        c.S0 = 528482304u;
        c.V0 = am.ReadU32(c.S0 + 164u);
        c.A0 = 2u;
        am.WriteU32(c.SP + 40u, c.RA);
        am.WriteU32(c.SP + 36u, c.S1);
        c.V1 = (uint)(sbyte)am.ReadU8(c.V0 + 92u);
        c.S1 = am.ReadU32(c.V0 + 144u);
        if (c.V1 == c.A0)
        {
            c.A0 = 0u;
            c.RA = 2147565212u;
            MediEvil_game.func_800482FC(c, m);
            // Descriptor at SP + 16: halfword 0 at +0, byte 50 at +2, bytes 4 and 60 at +4 and +5,
            // and a halfword copied from offset 22 of the record at object offset 12 at +6. The
            // word 629 goes at +8 and the object pointer at +12; byte +3 is not written.
            c.A1 = am.ReadU32(c.S0 + 164u);
            c.V0 = 50u;
            am.WriteU8(c.SP + 18u, (byte)c.V0);
            c.V0 = 4u;
            am.WriteU8(c.SP + 20u, (byte)c.V0);
            c.V0 = 60u;
            am.WriteU16(c.SP + 16u, (ushort)0u);
            am.WriteU8(c.SP + 21u, (byte)c.V0);
            c.V0 = am.ReadU32(c.A1 + 12u);
            c.A0 = c.SP + 16u;
            c.V1 = am.ReadU16(c.V0 + 22u);
            c.V0 = 629u;
            am.WriteU32(c.SP + 24u, c.V0);
            am.WriteU32(c.SP + 28u, c.A1);
            am.WriteU16(c.SP + 22u, (ushort)c.V1);
            c.RA = 2147565276u;
            MediEvil_game.func_800580B8(c, m);
            c.V1 = am.ReadU32(c.S0 + 164u);
            c.A0 = 118u;
            // The V0 returned by func_800580B8 is the handle that func_80013F10 polls and
            // func_80013E08 passes to DestroyFragments.
            am.WriteU32(c.S1 + 4u, c.V0);
            c.V0 = am.ReadU32(c.V1 + 76u);
            c.A1 = 1u;
            // Sets bit 15 of the object word at 76 and keeps the other bits.
            c.V0 = c.V0 | 32768u;
            am.WriteU32(c.V1 + 76u, c.V0);
            c.RA = 2147565308u;
            MediEvil_game.func_80048548(c, m);
        }
        c.RA = am.ReadU32(c.SP + 40u);
        c.S1 = am.ReadU32(c.SP + 36u);
        c.S0 = am.ReadU32(c.SP + 32u);
        c.SP = c.SP + 48u;
    }

    /// <summary>
    /// Polls the handle in the block word at 4 through func_80058344. When that call returns 0, it
    /// calls func_8004847C(object, 3). It always returns 0 in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013F10(CpuContext c, IMemory m)
    {
        PSMemory am = (PSMemory)m;
        c.SP = c.SP - 24u;
        am.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 528482304u;
        c.V0 = am.ReadU32(c.S0 + 164u);
        am.WriteU32(c.SP + 20u, c.RA);
        c.V0 = am.ReadU32(c.V0 + 144u);
        c.A0 = am.ReadU32(c.V0 + 4u);
        c.RA = 2147565368u;
        MediEvil_game.func_80058344(c, m);
        if (c.V0 == 0u)
        {
            c.A0 = am.ReadU32(c.S0 + 164u);
            c.A1 = 3u;
            c.RA = 2147565388u;
            MediEvil_game.func_8004847C(c, m);
        }
        c.RA = am.ReadU32(c.SP + 20u);
        c.S0 = am.ReadU32(c.SP + 16u);
        c.V0 = 0u;
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Starts a move for the object. It stores 60 at object offset 98 and 6400 in the block word at
    /// 8. It turns three angles into a vector through func_800A7A3C, scales the vector into block
    /// halfwords 0, 2 and 4, and takes those values away from the object's X, Y and Z. It then sets
    /// three new angles and, for type 1, scales the block word at 8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013F60_gs(CpuContext c, IMemory m)
    {
        PSMemory am = (PSMemory)m;
        c.SP = c.SP - 72u;
        am.WriteU32(c.SP + 56u, c.S0);
        c.S0 = 528482304u;
        c.V0 = am.ReadU32(c.S0 + 164u);
        am.WriteU32(c.SP + 64u, c.RA);
        am.WriteU32(c.SP + 60u, c.S1);
        c.S1 = am.ReadU32(c.V0 + 144u);
        c.RA = 2147565444u;
        MediEvil_game.func_80047FC8(c, m);
        c.A0 = am.ReadU32(c.S0 + 164u);
        c.V0 = 60u;
        am.WriteU16(c.A0 + 98u, (ushort)c.V0);
        // These block halfwords at 0–4 share bytes with the handle words at 0 and 4 that other
        // routines test.
        c.V0 = 6400u;
        am.WriteU32(c.S1 + 8u, c.V0);
        c.V0 = am.ReadU32(c.A0 + 12u);
        c.V1 = am.ReadU8(c.V0 + 6u);
        c.V0 = 2u;
        // For type 2 (byte 6 of the record at offset 12), the first angle is lowered by 100 and
        // stored as a halfword. Other types copy the halfwords at 64 and 66 as one word,
        // unchanged.
        if (c.V1 == c.V0)
        {
            c.V0 = am.ReadU32(c.A0 + 128u);
            c.V0 = am.ReadU16(c.V0 + 64u);
            c.V0 = c.V0 - 100u;
            am.WriteU16(c.SP + 16u, (ushort)c.V0);
            c.V0 = am.ReadU32(c.A0 + 128u);
            c.V0 = am.ReadU16(c.V0 + 66u);
            am.WriteU16(c.SP + 18u, (ushort)c.V0);
        }
        else
        {
            c.V0 = am.ReadU32(c.A0 + 128u);
            c.V0 = am.ReadU32(c.V0 + 64u);
            am.WriteU32(c.SP + 16u, c.V0);
        }
        c.V0 = am.ReadU32(c.A0 + 128u);
        c.V0 = am.ReadU16(c.V0 + 68u);
        am.WriteU16(c.SP + 20u, (ushort)c.V0);
        c.A0 = c.SP + 16u;
        c.A1 = c.SP + 24u;
        c.RA = 2147565584u;
        // func_800A7A3C reads the three halfwords at SP + 16 and fills the area from SP + 24. The
        // signed halfwords at +28, +34 and +40 are then read as the vector.
        MediEvil_game.func_800A7A3C(c, m);
        // The shifts work out x·5, then 16 times that (80x), minus 5x, which is 75x; an arithmetic
        // shift by 12 follows. For example 4096 gives 307200, which becomes 75, and −4096 gives
        // −75.
        c.V0 = (uint)(short)am.ReadU16(c.SP + 28u);
        c.V1 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 - c.V1;
        c.V0 = (uint)((int)c.V0 >> 12);
        am.WriteU16(c.S1 + 0u, (ushort)c.V0);
        c.V0 = (uint)(short)am.ReadU16(c.SP + 34u);
        c.S0 = 528482304u;
        c.V1 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 - c.V1;
        c.V0 = (uint)((int)c.V0 >> 12);
        am.WriteU16(c.S1 + 2u, (ushort)c.V0);
        c.V0 = (uint)(short)am.ReadU16(c.SP + 40u);
        c.A0 = (uint)(short)am.ReadU16(c.S1 + 0u);
        c.V1 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 - c.V1;
        c.V1 = am.ReadU32(c.S0 + 164u);
        c.V0 = (uint)((int)c.V0 >> 12);
        am.WriteU16(c.S1 + 4u, (ushort)c.V0);
        // Each component is sign-extended again from the block before it is taken away from the
        // 32-bit coordinate.
        c.V0 = am.ReadU32(c.V1 + 36u);
        c.V0 = c.V0 - c.A0;
        am.WriteU32(c.V1 + 36u, c.V0);
        c.A0 = (uint)(short)am.ReadU16(c.S1 + 2u);
        c.V0 = am.ReadU32(c.V1 + 40u);
        c.V0 = c.V0 - c.A0;
        am.WriteU32(c.V1 + 40u, c.V0);
        c.A0 = (uint)(short)am.ReadU16(c.S1 + 4u);
        c.V0 = am.ReadU32(c.V1 + 44u);
        c.V0 = c.V0 - c.A0;
        am.WriteU32(c.V1 + 44u, c.V0);
        c.RA = 2147565744u;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = am.ReadU32(c.S0 + 164u);
        c.V1 = am.ReadU32(c.V1 + 128u);
        // Each result of func_800A43B8 is masked to 0–4095 before it is stored in the angle
        // halfwords at 64, 66 and 68 of the record at object offset 128.
        c.V0 = c.V0 & 4095u;
        am.WriteU16(c.V1 + 64u, (ushort)c.V0);
        c.RA = 2147565768u;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = am.ReadU32(c.S0 + 164u);
        c.V1 = am.ReadU32(c.V1 + 128u);
        c.V0 = c.V0 & 4095u;
        am.WriteU16(c.V1 + 66u, (ushort)c.V0);
        c.RA = 2147565792u;
        MediEvil_game.func_800A43B8(c, m);
        c.A0 = am.ReadU32(c.S0 + 164u);
        c.V1 = am.ReadU32(c.A0 + 128u);
        c.V0 = c.V0 & 4095u;
        am.WriteU16(c.V1 + 68u, (ushort)c.V0);
        c.V0 = am.ReadU32(c.A0 + 12u);
        c.V1 = am.ReadU8(c.V0 + 6u);
        c.V0 = 1u;
        if (c.V1 == c.V0)
        {
            // For type 1, the word is multiplied by 5, shifted left 11 and then logically right
            // 12, which is ×2.5 with the top bits lost. The 6400 set above becomes 32000, then
            // 65,536,000, then 16000. The halfword at object offset 48 also becomes 10240.
            c.V0 = am.ReadU32(c.S1 + 8u);
            c.V1 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 11;
            c.V1 = ((uint)(int)c.V1 >> 12);
            c.V0 = 10240u;
            am.WriteU32(c.S1 + 8u, c.V1);
            am.WriteU16(c.A0 + 48u, (ushort)c.V0);
        }
        // The block word at 12 is cleared on every path.
        am.WriteU32(c.S1 + 12u, 0u);
        c.RA = am.ReadU32(c.SP + 64u);
        c.S1 = am.ReadU32(c.SP + 60u);
        c.S0 = am.ReadU32(c.SP + 56u);
        c.SP = c.SP + 72u;
    }

    /// <summary>
    /// Takes up func_80013F60_gs at the first 75/4096 scaling. It expects V0 to hold the
    /// sign-extended first component and S1 the block. It also expects SP to point at the 72-byte
    /// frame that holds the vector at +34 and +40, with RA, S1 and S0 at +64, +60 and +56.
    /// Everything after this is the same as in that routine.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014014_gs(CpuContext c, IMemory m)
    {
        PSMemory am = (PSMemory)m;
        c.V1 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 - c.V1;
        c.V0 = (uint)((int)c.V0 >> 12);
        am.WriteU16(c.S1 + 0u, (ushort)c.V0);
        c.V0 = (uint)(short)am.ReadU16(c.SP + 34u);
        c.S0 = 528482304u;
        c.V1 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 - c.V1;
        c.V0 = (uint)((int)c.V0 >> 12);
        am.WriteU16(c.S1 + 2u, (ushort)c.V0);
        c.V0 = (uint)(short)am.ReadU16(c.SP + 40u);
        c.A0 = (uint)(short)am.ReadU16(c.S1 + 0u);
        c.V1 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 - c.V1;
        c.V1 = am.ReadU32(c.S0 + 164u);
        c.V0 = (uint)((int)c.V0 >> 12);
        am.WriteU16(c.S1 + 4u, (ushort)c.V0);
        c.V0 = am.ReadU32(c.V1 + 36u);
        c.V0 = c.V0 - c.A0;
        am.WriteU32(c.V1 + 36u, c.V0);
        c.A0 = (uint)(short)am.ReadU16(c.S1 + 2u);
        c.V0 = am.ReadU32(c.V1 + 40u);
        c.V0 = c.V0 - c.A0;
        am.WriteU32(c.V1 + 40u, c.V0);
        c.A0 = (uint)(short)am.ReadU16(c.S1 + 4u);
        c.V0 = am.ReadU32(c.V1 + 44u);
        c.V0 = c.V0 - c.A0;
        am.WriteU32(c.V1 + 44u, c.V0);
        c.RA = 2147565744u;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = am.ReadU32(c.S0 + 164u);
        c.V1 = am.ReadU32(c.V1 + 128u);
        c.V0 = c.V0 & 4095u;
        am.WriteU16(c.V1 + 64u, (ushort)c.V0);
        c.RA = 2147565768u;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = am.ReadU32(c.S0 + 164u);
        c.V1 = am.ReadU32(c.V1 + 128u);
        c.V0 = c.V0 & 4095u;
        am.WriteU16(c.V1 + 66u, (ushort)c.V0);
        c.RA = 2147565792u;
        MediEvil_game.func_800A43B8(c, m);
        c.A0 = am.ReadU32(c.S0 + 164u);
        c.V1 = am.ReadU32(c.A0 + 128u);
        c.V0 = c.V0 & 4095u;
        am.WriteU16(c.V1 + 68u, (ushort)c.V0);
        c.V0 = am.ReadU32(c.A0 + 12u);
        c.V1 = am.ReadU8(c.V0 + 6u);
        c.V0 = 1u;
        if (c.V1 == c.V0)
        {
            c.V0 = am.ReadU32(c.S1 + 8u);
            c.V1 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 11;
            c.V1 = ((uint)(int)c.V1 >> 12);
            c.V0 = 10240u;
            am.WriteU32(c.S1 + 8u, c.V1);
            am.WriteU16(c.A0 + 48u, (ushort)c.V0);
        }
        am.WriteU32(c.S1 + 12u, 0u);
        c.RA = am.ReadU32(c.SP + 64u);
        c.S1 = am.ReadU32(c.SP + 60u);
        c.S0 = am.ReadU32(c.SP + 56u);
        c.SP = c.SP + 72u;
    }

    /// <summary>
    /// Takes up one step later than func_80014014_gs. It expects V1 to already hold 5x and V0 to
    /// hold 80x for the first component, so the subtraction gives 75x before the shift by 12. All
    /// the rest, including the frame layout and the restores, matches func_80013F60_gs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014024_gs(CpuContext c, IMemory m)
    {
        PSMemory am = (PSMemory)m;
        c.V0 = c.V0 - c.V1;
        c.V0 = (uint)((int)c.V0 >> 12);
        am.WriteU16(c.S1 + 0u, (ushort)c.V0);
        c.V0 = (uint)(short)am.ReadU16(c.SP + 34u);
        c.S0 = 528482304u;
        c.V1 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 - c.V1;
        c.V0 = (uint)((int)c.V0 >> 12);
        am.WriteU16(c.S1 + 2u, (ushort)c.V0);
        c.V0 = (uint)(short)am.ReadU16(c.SP + 40u);
        c.A0 = (uint)(short)am.ReadU16(c.S1 + 0u);
        c.V1 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 - c.V1;
        c.V1 = am.ReadU32(c.S0 + 164u);
        c.V0 = (uint)((int)c.V0 >> 12);
        am.WriteU16(c.S1 + 4u, (ushort)c.V0);
        c.V0 = am.ReadU32(c.V1 + 36u);
        c.V0 = c.V0 - c.A0;
        am.WriteU32(c.V1 + 36u, c.V0);
        c.A0 = (uint)(short)am.ReadU16(c.S1 + 2u);
        c.V0 = am.ReadU32(c.V1 + 40u);
        c.V0 = c.V0 - c.A0;
        am.WriteU32(c.V1 + 40u, c.V0);
        c.A0 = (uint)(short)am.ReadU16(c.S1 + 4u);
        c.V0 = am.ReadU32(c.V1 + 44u);
        c.V0 = c.V0 - c.A0;
        am.WriteU32(c.V1 + 44u, c.V0);
        c.RA = 2147565744u;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = am.ReadU32(c.S0 + 164u);
        c.V1 = am.ReadU32(c.V1 + 128u);
        c.V0 = c.V0 & 4095u;
        am.WriteU16(c.V1 + 64u, (ushort)c.V0);
        c.RA = 2147565768u;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = am.ReadU32(c.S0 + 164u);
        c.V1 = am.ReadU32(c.V1 + 128u);
        c.V0 = c.V0 & 4095u;
        am.WriteU16(c.V1 + 66u, (ushort)c.V0);
        c.RA = 2147565792u;
        MediEvil_game.func_800A43B8(c, m);
        c.A0 = am.ReadU32(c.S0 + 164u);
        c.V1 = am.ReadU32(c.A0 + 128u);
        c.V0 = c.V0 & 4095u;
        am.WriteU16(c.V1 + 68u, (ushort)c.V0);
        c.V0 = am.ReadU32(c.A0 + 12u);
        c.V1 = am.ReadU8(c.V0 + 6u);
        c.V0 = 1u;
        if (c.V1 == c.V0)
        {
            c.V0 = am.ReadU32(c.S1 + 8u);
            c.V1 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 11;
            c.V1 = ((uint)(int)c.V1 >> 12);
            c.V0 = 10240u;
            am.WriteU32(c.S1 + 8u, c.V1);
            am.WriteU16(c.A0 + 48u, (ushort)c.V0);
        }
        am.WriteU32(c.S1 + 12u, 0u);
        c.RA = am.ReadU32(c.SP + 64u);
        c.S1 = am.ReadU32(c.SP + 60u);
        c.S0 = am.ReadU32(c.SP + 56u);
        c.SP = c.SP + 72u;
    }
}
