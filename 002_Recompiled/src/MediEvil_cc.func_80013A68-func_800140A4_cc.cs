/*
 * Updates game objects reached through fixed addresses, chiefly the object whose pointer is stored
 * at 0x1F8000A4 (obj below), by keeping register values in a CpuContext and doing loads and stores
 * through a PSMemory. The full methods keep the MIPS calling convention: arguments arrive in A0–A3
 * and results return in V0. RA and the S registers a method uses are saved in a frame cut from SP
 * and restored before return, and RA is set before each call. Several methods share obj's fields:
 * func_80013EF4 writes the halfword at +98 whose sign func_800140A4_cc tests, and it sets bit 512
 * of [obj+12]+40, which func_80013DCC checks. Like func_80013DCC, it also clears word +24 of the
 * block at [obj+140]. The _cc methods begin partway into a routine and depend on the frame and
 * registers that routine had already set up.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_cc
{
    /// <summary>
    /// Adds the words at A0+20, +24 and +28 to the words at +4, +8 and +12, checks the result with
    /// func_800361B4 and copies it out. It returns 0 in V0 when the signed byte at [A0]+54 is
    /// negative, and the record is then left unchanged. Otherwise it returns 1, or 0 when the
    /// middle component was clamped.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80013A68(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP -= 48u;
        mem.WriteU32(c.SP + 32u, c.S0);
        c.S0 = c.A0;
        mem.WriteU32(c.SP + 40u, c.RA);
        mem.WriteU32(c.SP + 36u, c.S1);
        c.V0 = mem.ReadU32(c.S0);
        c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 54u);
        // S1 holds the default return value 1; the negative branch returns 0 before any field is
        // written.
        if ((int)c.V0 >= 0)           { c.S1 = 1; }
        else                          { c.S1 = 1; c.V0 = 0; goto L0; }
        c.A2 = 0x60000u;
        c.A2 |= 0x8000u;
        c.V0 = mem.ReadU32(c.S0 + 4u);
        c.V1 = mem.ReadU32(c.S0 + 20u);
        c.A0 = mem.ReadU32(c.S0 + 24u);
        c.A1 = mem.ReadU32(c.S0 + 28u);
        // Each delta is added to its partner using the value read before this update, so +8
        // receives the old +24 value.
        c.V0 += c.V1;
        mem.WriteU32(c.S0 + 4u, c.V0);
        c.V0 = mem.ReadU32(c.S0 + 8u);
        c.V1 = mem.ReadU32(c.S0 + 12u);
        c.V0 += c.A0;
        c.V1 += c.A1;
        mem.WriteU32(c.S0 + 8u, c.V0);
        // The +24 delta then grows by 0x68000 for the next call; e.g. starting from 0, +8 gains 0
        // now and 0x68000 on the following call.
        c.V0 = c.A0;
        c.V0 += c.A2;
        mem.WriteU32(c.S0 + 12u, c.V1);
        // The sign-extended upper halfwords of the three updated words (+6, +10, +14 in
        // little-endian order) form a three-word vector at SP+16..24. func_800361B4 receives it
        // through A1, with A0 and A2 zero.
        c.V1 = (uint)(short)mem.ReadU16(c.S0 + 6u);
        c.A0 = 0;
        mem.WriteU32(c.S0 + 24u, c.V0);
        mem.WriteU32(c.SP + 16u, c.V1);
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 10u);
        c.A1 = c.SP + 16u;
        mem.WriteU32(c.SP + 20u, c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 14u);
        c.A2 = c.A0;
        mem.WriteU32(c.SP + 24u, c.V0);
        c.RA = 0x80013B08u;
        MediEvil_game.func_800361B4(c, m);
        c.A0 = c.V0;
        // A zero result from func_800361B4 skips the limit step and leaves the vector as computed.
        if (c.A0 != 0)
        {
            c.V0 = mem.ReadU32(c.S0);
            c.V1 = mem.ReadU32(c.V0 + 128u);
            c.V0 = mem.ReadU16(c.A0 + 16u);
            // The halfword at result+16 is stored at [[S0]+128]+144 whatever the comparison below
            // decides.
            mem.WriteU16(c.V1 + 144u, (ushort)c.V0);
            c.V1 = (uint)(short)mem.ReadU16(c.A0 + 16u);
            c.V0 = mem.ReadU32(c.SP + 20u);
            // When the middle value is not less than the limit, it is replaced by the limit and
            // the return value drops to 0. For example, a middle value of 120 with a limit of 100
            // becomes 100 and V0 is 0, while a middle value of 80 stays 80 and V0 is 1.
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.S1 = 0;
                mem.WriteU32(c.SP + 20u, c.V1);
            }
        }
        // The final vector is written as three words at the address in [[S0]+144] and as three
        // halfwords, each truncated to its low 16 bits, at [[S0]+12]+20, +22 and +24.
        c.V0 = mem.ReadU32(c.S0);
        c.V1 = mem.ReadU32(c.V0 + 144u);
        c.V0 = mem.ReadU32(c.SP + 16u);
        mem.WriteU32(c.V1, c.V0);
        c.V0 = mem.ReadU32(c.SP + 20u);
        mem.WriteU32(c.V1 + 4u, c.V0);
        c.V0 = mem.ReadU32(c.SP + 24u);
        mem.WriteU32(c.V1 + 8u, c.V0);
        c.V0 = mem.ReadU32(c.S0);
        c.V1 = mem.ReadU32(c.V0 + 12u);
        c.V0 = mem.ReadU16(c.SP + 16u);
        mem.WriteU16(c.V1 + 20u, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.S0);
        c.V1 = mem.ReadU32(c.V0 + 12u);
        c.V0 = mem.ReadU16(c.SP + 20u);
        mem.WriteU16(c.V1 + 22u, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.S0);
        c.V1 = mem.ReadU16(c.SP + 24u);
        c.A0 = mem.ReadU32(c.V0 + 12u);
        c.V0 = c.S1;
        mem.WriteU16(c.A0 + 24u, (ushort)c.V1);
        L0:;
        c.RA = mem.ReadU32(c.SP + 40u);
        c.S1 = mem.ReadU32(c.SP + 36u);
        c.S0 = mem.ReadU32(c.SP + 32u);
        c.SP += 48u;
    }

    /// <summary>
    /// Runs a setup on the object at [[0x800EDB3C]+0x530] unless its word at +0x50 already has bit
    /// 0x800 or 0x100000 set. The bits 0x8D0 set here include 0x800, so later calls return at once.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80013BD4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 0x800F0000u;
        c.A0 = mem.ReadU32(c.V0 - 0x24c4u);
        c.SP -= 40u;
        mem.WriteU32(c.SP + 36u, c.RA);
        mem.WriteU32(c.SP + 32u, c.S0);
        c.S0 = mem.ReadU32(c.A0 + 0x530u);
        c.V1 = 0x100000u;
        c.V0 = mem.ReadU32(c.S0 + 0x50u);
        c.V1 |= 0x800u;
        c.V0 &= c.V1;
        if (c.V0 != 0)
        {
            c.V1 = c.S0;
        }
        else
        {
            c.V1 = c.S0;
            c.V0 = mem.ReadU32(c.V1 + 0x50u);
            c.V0 |= 0x8D0u;
            mem.WriteU32(c.V1 + 0x50u, c.V0);
            // The object pointer is read again from +0x530 and gains bit 0x10000 in its word at
            // +0x54.
            c.A0 = mem.ReadU32(c.A0 + 0x530u);
            c.V0 = mem.ReadU32(c.A0 + 0x54u);
            c.V1 = 0x10000u;
            c.V0 |= c.V1;
            mem.WriteU32(c.A0 + 0x54u, c.V0);
            // Two three-halfword vectors are built for func_800B2B68 and passed in A0 and A1.
            // SP+16 comes from the object's halfwords at +0x14, +0x1A and +0x20. SP+24 comes from
            // halfwords +4, +10 and +16 of the record whose address is at 0x800EDC18.
            c.V0 = mem.ReadU16(c.S0 + 0x14u);
            mem.WriteU16(c.SP + 16u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S0 + 0x1au);
            mem.WriteU16(c.SP + 18u, (ushort)c.V0);
            c.V0 = 0x800F0000u;
            c.A0 = mem.ReadU16(c.S0 + 0x20u);
            c.V1 = mem.ReadU32(c.V0 - 0x23e8u);
            mem.WriteU16(c.SP + 20u, (ushort)c.A0);
            c.V0 = mem.ReadU16(c.V1 + 4u);
            c.A1 = c.SP + 24u;
            mem.WriteU16(c.SP + 24u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.V1 + 10u);
            c.A0 = 0x800F0000u;
            mem.WriteU16(c.SP + 26u, (ushort)c.V0);
            c.V1 = mem.ReadU16(c.V1 + 16u);
            c.V0 = 1u;
            // The word at 0x800EDC10 is set to 1 before the call.
            mem.WriteU32(c.A0 - 0x23f0u, c.V0);
            c.A0 = c.SP + 16u;
            mem.WriteU16(c.SP + 28u, (ushort)c.V1);
            c.RA = 0x80013C84u;
            MediEvil_game.func_800B2B68(c, m);
            c.A0 = c.V0;
            // Only the sign-extended low 16 bits are compared with 513, but the full result is
            // what gets added below.
            c.V0 = c.A0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 < 513 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V1 = mem.ReadU32(c.S0 + 0x80u);
                c.V0 = mem.ReadU16(c.V1 + 66u);
                c.V0 += c.A0;
                mem.WriteU16(c.V1 + 66u, (ushort)c.V0);
                c.V1 = mem.ReadU32(c.S0 + 0x80u);
                c.V0 = mem.ReadU16(c.V1 + 66u);
                // The mask wraps the sum at [S0+0x80]+66 into 0..4095; e.g. 4000 plus 600 gives
                // 4600, which is stored as 504.
                c.V0 &= 4095u;
                mem.WriteU16(c.V1 + 66u, (ushort)c.V0);
            }
        }
        c.RA = mem.ReadU32(c.SP + 36u);
        c.S0 = mem.ReadU32(c.SP + 32u);
        c.SP += 40u;
    }

    /// <summary>
    /// Builds a parameter block at SP+16 (byte 14 at +16, word 10 at +20, byte 64 at +25, zeros
    /// elsewhere) and obtains a record from func_800A403C(108, 0). It fills the record from obj and
    /// calls func_800534A4 with A0 = SP+16 and A1 still holding the record address.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80013CDC(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP -= 40u;
        c.A0 = 108u;
        c.A1 = 0;
        c.V0 = 14u;
        mem.WriteU8(c.SP + 16u, (byte)c.V0);
        c.V0 = 10u;
        mem.WriteU32(c.SP + 20u, c.V0);
        c.V0 = 64u;
        mem.WriteU32(c.SP + 32u, c.RA);
        mem.WriteU8(c.SP + 17u, 0);
        mem.WriteU8(c.SP + 18u, 0);
        mem.WriteU8(c.SP + 19u, 0);
        mem.WriteU8(c.SP + 24u, 0);
        mem.WriteU8(c.SP + 25u, (byte)c.V0);
        mem.WriteU8(c.SP + 26u, 0);
        c.RA = 0x80013D1Cu;
        MediEvil_game.func_800A403C(c, m);
        c.A1 = c.V0;
        c.V0 = 8u;
        c.V1 = 0x1000u;
        // The record gets halfword 8 at offset 0 and, from +76, the words 0x1000, 0, 0x1000, 0,
        // followed by halfword 0x1000 at +92.
        mem.WriteU16(c.A1, (ushort)c.V0);
        c.V0 = 0x1f800000u;
        c.A0 = mem.ReadU32(c.V0 + 0xa4u);
        c.A2 = c.A1 + 76u;
        mem.WriteU32(c.A1 + 76u, c.V1);
        mem.WriteU32(c.A2 + 4u, 0);
        mem.WriteU32(c.A2 + 8u, c.V1);
        mem.WriteU32(c.A2 + 12u, 0);
        mem.WriteU16(c.A2 + 16u, (ushort)c.V1);
        c.V0 = mem.ReadU32(c.A0 + 128u);
        // Record word +100 comes from the sign-extended halfword at [obj+128]+144 only when
        // obj+128 is non-zero and bit 32 of obj+80 is clear; otherwise it comes from obj+40. In
        // both cases obj+36 and obj+44 go to +96 and +104.
        if (c.V0 != 0)
        {
            c.V0 = mem.ReadU32(c.A0 + 80u);
            c.V0 &= 32u;
            if (c.V0 == 0) { goto L0; }
        }
        c.V0 = mem.ReadU32(c.A0 + 36u);
        mem.WriteU32(c.A2 + 20u, c.V0);
        c.V0 = mem.ReadU32(c.A0 + 40u);
        mem.WriteU32(c.A2 + 24u, c.V0);
        goto L1;
        L0:;
        c.V0 = mem.ReadU32(c.A0 + 36u);
        mem.WriteU32(c.A2 + 20u, c.V0);
        c.V0 = mem.ReadU32(c.A0 + 128u);
        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 144u);
        mem.WriteU32(c.A2 + 24u, c.V0);
        L1:;
        c.V0 = mem.ReadU32(c.A0 + 44u);
        mem.WriteU32(c.A2 + 28u, c.V0);
        c.A0 = c.SP + 16u;
        c.RA = 0x80013DBCu;
        MediEvil_game.func_800534A4(c, m);
        c.RA = mem.ReadU32(c.SP + 32u);
        c.SP += 40u;
    }

    /// <summary>
    /// Starts partway through the same steps as func_80013CDC. It expects SP already lowered by 40
    /// with RA saved at SP+32, the bytes at SP+16 and SP+17 and the word at SP+20 already written,
    /// and V0 holding the byte for SP+25. It then pops that frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80013D04_cc(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        mem.WriteU8(c.SP + 18u, 0);
        mem.WriteU8(c.SP + 19u, 0);
        mem.WriteU8(c.SP + 24u, 0);
        mem.WriteU8(c.SP + 25u, (byte)c.V0);
        mem.WriteU8(c.SP + 26u, 0);
        c.RA = 0x80013D1Cu;
        MediEvil_game.func_800A403C(c, m);
        c.A1 = c.V0;
        c.V0 = 8u;
        c.V1 = 0x1000u;
        mem.WriteU16(c.A1, (ushort)c.V0);
        c.V0 = 0x1f800000u;
        c.A0 = mem.ReadU32(c.V0 + 0xa4u);
        c.A2 = c.A1 + 76u;
        mem.WriteU32(c.A1 + 76u, c.V1);
        mem.WriteU32(c.A2 + 4u, 0);
        mem.WriteU32(c.A2 + 8u, c.V1);
        mem.WriteU32(c.A2 + 12u, 0);
        mem.WriteU16(c.A2 + 16u, (ushort)c.V1);
        c.V0 = mem.ReadU32(c.A0 + 128u);
        if (c.V0 != 0)
        {
            c.V0 = mem.ReadU32(c.A0 + 80u);
            c.V0 &= 32u;
            if (c.V0 == 0) { goto L0; }
        }
        c.V0 = mem.ReadU32(c.A0 + 36u);
        mem.WriteU32(c.A2 + 20u, c.V0);
        c.V0 = mem.ReadU32(c.A0 + 40u);
        mem.WriteU32(c.A2 + 24u, c.V0);
        goto L1;
        L0:;
        c.V0 = mem.ReadU32(c.A0 + 36u);
        mem.WriteU32(c.A2 + 20u, c.V0);
        c.V0 = mem.ReadU32(c.A0 + 128u);
        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 144u);
        mem.WriteU32(c.A2 + 24u, c.V0);
        L1:;
        c.V0 = mem.ReadU32(c.A0 + 44u);
        mem.WriteU32(c.A2 + 28u, c.V0);
        c.A0 = c.SP + 16u;
        c.RA = 0x80013DBCu;
        MediEvil_game.func_800534A4(c, m);
        c.RA = mem.ReadU32(c.SP + 32u);
        c.SP += 40u;
    }

    /// <summary>
    /// Calls func_80047FC8, then resets and refills the block at [obj+140] from the record at
    /// [obj+8]. It may then call func_80046D74, depending on the record at [obj+12].
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80013DCC(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP -= 32u;
        mem.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 0x1f800000u;
        c.V0 = mem.ReadU32(c.S0 + 0xa4u);
        mem.WriteU32(c.SP + 24u, c.RA);
        mem.WriteU32(c.SP + 20u, c.S1);
        c.S1 = mem.ReadU32(c.V0 + 8u);
        c.RA = 0x80013DF0u;
        MediEvil_game.func_80047FC8(c, m);
        c.V1 = mem.ReadU32(c.S0 + 0xa4u);
        c.V0 = mem.ReadU32(c.V1 + 140u);
        // Block words +24, +4 and +0 are cleared before func_80068788 gets the byte at record+91
        // in A0 and the address block+28 in A1.
        mem.WriteU32(c.V0 + 24u, 0);
        c.V0 = mem.ReadU32(c.V1 + 140u);
        mem.WriteU32(c.V0 + 4u, 0);
        mem.WriteU32(c.V0, 0);
        c.A1 = mem.ReadU32(c.V1 + 140u);
        c.A0 = mem.ReadU8(c.S1 + 91u);
        c.A1 += 28u;
        c.RA = 0x80013E24u;
        MediEvil_game.func_80068788(c, m);
        // V1 is reloaded from 0x1F8000A4 after the calls. Block fields +40 through +68 are then
        // filled from constants, from the record in S1 and from the halfword at 0x800F11E0.
        c.V1 = mem.ReadU32(c.S0 + 0xa4u);
        c.A0 = mem.ReadU32(c.V1 + 140u);
        c.V0 = 62u;
        mem.WriteU32(c.A0 + 40u, c.V0);
        c.A0 = mem.ReadU32(c.V1 + 140u);
        c.V0 = 127u;
        mem.WriteU32(c.A0 + 44u, c.V0);
        c.A0 = mem.ReadU32(c.V1 + 140u);
        c.V0 = mem.ReadU32(c.S1 + 100u);
        mem.WriteU32(c.A0 + 48u, c.V0);
        c.A0 = mem.ReadU32(c.V1 + 140u);
        c.V0 = 62500u;
        mem.WriteU32(c.A0 + 52u, c.V0);
        c.V0 = 0x800E0000u;
        c.V0 = mem.ReadU16(c.V0 + 0x11e0u);
        c.A1 = mem.ReadU32(c.V1 + 140u);
        // The halfword is copied into both halves of the word; e.g. 0x0123 becomes 0x01230123.
        c.A0 = c.V0 << 16;
        c.V0 |= c.A0;
        mem.WriteU32(c.A1 + 56u, c.V0);
        c.A0 = mem.ReadU32(c.V1 + 140u);
        c.V0 = 17104896u;
        mem.WriteU32(c.A0 + 60u, c.V0);
        c.A0 = mem.ReadU32(c.V1 + 140u);
        c.V0 = mem.ReadU8(c.S1 + 90u);
        mem.WriteU32(c.A0 + 64u, c.V0);
        c.V0 = mem.ReadU32(c.V1 + 140u);
        mem.WriteU32(c.V0 + 68u, 0);
        c.A0 = mem.ReadU32(c.V1 + 12u);
        // The byte at [obj+12]+6 selects the call. A value of 0 gives func_80046D74(2, 1). A value
        // of 1 gives (2, 1) when bit 512 of [obj+12]+40 is set, which func_80013EF4 does in its
        // case 13, and (13, 1) when that bit is clear. Any other value skips the call.
        c.V1 = mem.ReadU8(c.A0 + 6u);
        if (c.V1 == 0)
        {
            c.V0 = 1u;
        }
        else
        {
            c.V0 = 1u;
            if (c.V1 != c.V0) { goto L1; }
            c.V0 = mem.ReadU32(c.A0 + 40u);
            c.V0 &= 512u;
            if (c.V0 == 0) { c.A0 = 13u; goto L0; }
            c.A0 = 13u;
        }
        c.A0 = 2u;
        L0:;
        c.A1 = 1u;
        c.RA = 0x80013EE0u;
        MediEvil_game.func_80046D74(c, m);
        L1:;
        c.RA = mem.ReadU32(c.SP + 24u);
        c.S1 = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP += 32u;
    }

    /// <summary>
    /// Sets obj+98 and related fields from values drawn with func_800A43B8, then branches on the
    /// signed byte at obj+92. Every path ends by clearing word +24 of the block at [obj+140].
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80013EF4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP -= 32u;
        mem.WriteU32(c.SP + 20u, c.S1);
        c.S1 = 0x1b4e0000u;
        mem.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 0x1f800000u;
        c.V0 = mem.ReadU32(c.S0 + 0xa4u);
        mem.WriteU32(c.SP + 28u, c.RA);
        mem.WriteU32(c.SP + 24u, c.S2);
        c.S2 = mem.ReadU32(c.V0 + 144u);
        c.S1 |= 0x81b5u;
        c.RA = 0x80013F20u;
        MediEvil_game.func_800A43B8(c, m);
        // With S1 = 0x1B4E81B5, HI >> 4 minus the sign bit gives q, and the following steps
        // subtract q*150 (q*5*15*2) from V0. For example, 1000 gives HI 106, q 6 and a remainder
        // of 100, which is stored at obj+98.
        long b = (long)(int)c.V0 * (long)(int)c.S1;
        c.LO = (uint)b;
        c.HI = (uint)(b >> 32);
        c.V1 = (uint)((int)c.V0 >> 31);
        c.A1 = mem.ReadU32(c.S0 + 0xa4u);
        c.A2 = c.HI;
        c.A0 = (uint)((int)c.A2 >> 4);
        c.A0 -= c.V1;
        c.V1 = c.A0 << 2;
        c.V1 += c.A0;
        c.A0 = c.V1 << 4;
        c.A0 -= c.V1;
        c.A0 <<= 1;
        c.V0 -= c.A0;
        mem.WriteU16(c.A1 + 98u, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.A1 + 8u);
        // [obj+128]+104 first receives the word at [obj+8]+52; case 5 later overwrites it with
        // twice that value.
        c.V1 = mem.ReadU32(c.A1 + 128u);
        c.V0 = mem.ReadU32(c.V0 + 52u);
        mem.WriteU32(c.V1 + 104u, c.V0);
        // Case 5 falls through to the mod-3 step at the bottom, and case 2 draws again and takes
        // the remainder by 300. Case 11 clears bits 0xC0 of obj+80, and case 13 sets bit 512 in
        // [obj+12]+40 and fixes obj+98 at 30. Any other value only clears the block word.
        c.V1 = (uint)(sbyte)mem.ReadU8(c.A1 + 92u);
        c.V0 = 5u;
        long e;
        if (c.V1 == c.V0)
        {
            c.V0 = (uint)((int)c.V1 < 6 ? 1 : 0);
        }
        else
        {
            c.V0 = (uint)((int)c.V1 < 6 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = 2u;
            }
            else
            {
                c.V0 = 2u;
                if (c.V1 == c.V0) { c.V0 = 0x1f800000u; goto L0; }
                c.V0 = 0x1f800000u;
                goto L4;
            }
            c.V0 = 11u;
            if (c.V1 == c.V0) { c.V0 = 13u; goto L1; }
            c.V0 = 13u;
            if (c.V1 == c.V0) { c.V0 = 0x1f800000u; goto L2; }
            c.V0 = 0x1f800000u;
            goto L4;
            L0:;
            c.RA = 0x80013FB4u;
            MediEvil_game.func_800A43B8(c, m);
            e = (long)(int)c.V0 * (long)(int)c.S1;
            c.LO = (uint)e;
            c.HI = (uint)(e >> 32);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.A2 = c.HI;
            // This follows the same pattern with shift 5 and q*5*15*4, so it subtracts q*300; e.g.
            // 1000 gives q 3 and stores 100.
            c.A0 = (uint)((int)c.A2 >> 5);
            c.A0 -= c.V1;
            c.V1 = c.A0 << 2;
            c.V1 += c.A0;
            c.A0 = c.V1 << 4;
            c.A0 -= c.V1;
            c.A0 <<= 2;
            c.V1 = mem.ReadU32(c.S0 + 0xa4u);
            c.V0 -= c.A0;
            mem.WriteU16(c.V1 + 98u, (ushort)c.V0);
            goto L3;
        }
        c.RA = 0x80013FF4u;
        MediEvil_game.func_800A43B8(c, m);
        // HI of the 0x55555556 product, minus the sign, is q, and q*3 is subtracted. The halfword
        // at S2 (the pointer taken from obj+144) thus gets the remainder plus 3; e.g. 1000 gives 1
        // + 3 = 4.
        c.V1 = 0x5555u << 16;
        c.V1 |= 0x5556u;
        long n = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)n;
        c.HI = (uint)(n >> 32);
        c.A0 = (uint)((int)c.V0 >> 31);
        c.A2 = c.HI;
        c.A0 = c.A2 - c.A0;
        c.V1 = c.A0 << 1;
        c.V1 += c.A0;
        c.V0 -= c.V1;
        c.V1 = mem.ReadU32(c.S0 + 0xa4u);
        c.V0 += 3u;
        mem.WriteU16(c.S2, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.V1 + 8u);
        c.V0 = mem.ReadU32(c.V0 + 52u);
        c.V1 = mem.ReadU32(c.V1 + 128u);
        c.V0 <<= 1;
        mem.WriteU32(c.V1 + 104u, c.V0);
        goto L3;
        L1:;
        c.V0 = mem.ReadU32(c.A1 + 80u);
        // The mask 0xFFFFFF3F clears only bits 64 and 128, so bit 32, which func_80013CDC tests,
        // is kept.
        c.V1 = 0xffffff3fu;
        c.V0 &= c.V1;
        mem.WriteU32(c.A1 + 80u, c.V0);
        goto L3;
        L2:;
        c.V0 = mem.ReadU32(c.A1 + 12u);
        c.V1 = mem.ReadU32(c.V0 + 40u);
        c.V1 |= 512u;
        mem.WriteU32(c.V0 + 40u, c.V1);
        c.V0 = 30u;
        mem.WriteU16(c.A1 + 98u, (ushort)c.V0);
        L3:;
        c.V0 = 0x1f800000u;
        L4:;
        // All branches meet here to clear word +24 of the block at [obj+140], the same word
        // func_80013DCC clears.
        c.V0 = mem.ReadU32(c.V0 + 164u);
        c.V0 = mem.ReadU32(c.V0 + 140u);
        mem.WriteU32(c.V0 + 24u, 0);
        c.RA = mem.ReadU32(c.SP + 28u);
        c.S2 = mem.ReadU32(c.SP + 24u);
        c.S1 = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP += 32u;
    }

    /// <summary>
    /// Starts at the case-5 subtraction of func_80013EF4. It expects V0 to hold the draw and V1
    /// three times its quotient, S0 = 0x1F800000 and S2 the target halfword pointer. It also
    /// expects a 32-byte frame with RA, S2, S1 and S0 saved at SP+28, +24, +20 and +16, which it
    /// pops.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80014014_cc(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = c.V0 - c.V1;
        c.V1 = mem.ReadU32(c.S0 + 0xa4u);
        c.V0 = c.V0 + 3u;
        mem.WriteU16(c.S2, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.V1 + 8u);
        c.V0 = mem.ReadU32(c.V0 + 52u);
        c.V1 = mem.ReadU32(c.V1 + 128u);
        c.V0 = c.V0 << 1;
        mem.WriteU32(c.V1 + 104u, c.V0);
        c.V0 = 0x1f800000u;
        c.V0 = mem.ReadU32(c.V0 + 0xa4u);
        c.V0 = mem.ReadU32(c.V0 + 140u);
        mem.WriteU32(c.V0 + 24u, 0);
        c.RA = mem.ReadU32(c.SP + 28u);
        c.S2 = mem.ReadU32(c.SP + 24u);
        c.S1 = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Starts later in the same tail and needs the same frame, with V1 holding the pointer read
    /// from 0x1F8000A4. It doubles [obj+8]+52 into [obj+128]+104 and clears the block word.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80014024_cc(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.V1 + 8u);
        c.V0 = mem.ReadU32(c.V0 + 52u);
        c.V1 = mem.ReadU32(c.V1 + 128u);
        c.V0 = c.V0 << 1;
        mem.WriteU32(c.V1 + 104u, c.V0);
        c.V0 = 0x1f800000u;
        c.V0 = mem.ReadU32(c.V0 + 0xa4u);
        c.V0 = mem.ReadU32(c.V0 + 140u);
        mem.WriteU32(c.V0 + 24u, 0);
        c.RA = mem.ReadU32(c.SP + 28u);
        c.S2 = mem.ReadU32(c.SP + 24u);
        c.S1 = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Returns 0 in V0 in both outcomes. A non-negative signed halfword at obj+98 sets bits 1 and
    /// 1024 in the word at [obj+128], while a negative one calls func_80046D74(2, 1) instead.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800140A4_cc(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 0x1f800000u;
        c.V1 = mem.ReadU32(c.V0 + 0xa4u);
        c.SP -= 24u;
        mem.WriteU32(c.SP + 16u, c.RA);
        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 98u);
        if ((int)c.V0 < 0) { c.V0 = 0; } else
        {
            c.V0 = 0u;
            c.A0 = mem.ReadU32(c.V1 + 128u);
            c.V1 = mem.ReadU32(c.A0);
            c.V1 |= 1025u;
            mem.WriteU32(c.A0, c.V1);
            goto L0;
        }
        c.A0 = 2u;
        c.A1 = 1u;
        c.RA = 0x800140ECu;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 0;
        L0:;
        c.RA = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
}
