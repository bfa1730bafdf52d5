/*
 * These routines update a record addressed by S1 (or, in func_80011C5C, the object at +144 of a
 * shared structure). The shared structure's pointer is the word at 0x1F800000+164, and all work
 * goes through the registers in a CpuContext and memory through PSMemory. Several routines add
 * three squared 32-bit components, pass the sum in A0 to func_8009B1AC, store the shifted V0
 * result at S1+32 with S1+28 zeroed, then call func_80048548(0x9F, 0). Many methods build no stack
 * frame of their own: they pop an 88-byte frame by reloading RA, S2, S1 and S0 from SP+84..72, so
 * they may run only while a caller's frame of that layout is live. func_80011B0C and func_80011C5C
 * push their own 24- and 56-byte frames, and func_80011DB8_gy2 repeats the last part of
 * func_80011C5C, relying on the V0, S0 and frame that function sets. Most calls set RA first; the
 * closing calls of func_800117F4_gy2, func_800119D4 and func_800119D8 do not and act as jumps.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_gy2
{
    /// <summary>
    /// Squares V0 as left by the caller and the signed words at S1+16 and S1+20, keeping only the
    /// low 32 bits (LO) of each product, so the products and their sum wrap modulo 2^32. For
    /// components 3, 4 and 0, A0 becomes 9+16+0 = 25. The V0 returned is shifted right
    /// arithmetically by 6 (640 becomes 10) and handed to func_800119D8, which stores it and pops
    /// the caller's frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800117F4_gy2(CpuContext c, IMemory m)  
    {
        PSMemory mem = (PSMemory)m;
        long r = (long)(int)c.V0 * (long)(int)c.V0; c.LO = (uint)r; c.HI = (uint)(r >> 32); c.A0 = c.LO;
        c.V0 = mem.ReadU32(c.S1 + 16u);
        r = (long)(int)c.V0 * (long)(int)c.V0; c.LO = (uint)r; c.HI = (uint)(r >> 32); c.V1 = c.LO;
        c.V0 = mem.ReadU32(c.S1 + 20u);
        r = (long)(int)c.V0 * (long)(int)c.V0; c.LO = (uint)r; c.HI = (uint)(r >> 32);
        c.A0 = c.A0 + c.V1;
        c.T1 = c.LO;
        c.A0 = c.A0 + c.T1;
        c.RA = 0x80011828u;
        MediEvil_game.func_8009B1AC(c, m);
        c.V0 = (uint)((int)c.V0 >> (int)6);
        func_800119D8(c, m);
    }
    /// <summary>
    /// Clears the byte at +93 of the object held in the structure's +116 word. It then sets the
    /// record's halfword +6 to 0x91E, +0 to 0 and +8 to 0x15, and pops the caller's 88-byte frame.
    /// S1 must already point to the record.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011830(CpuContext c, IMemory m)  
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = 0x1F800000u;
        c.V0 = mem.ReadU32(c.V0 + 164u);
        c.V0 = mem.ReadU32(c.V0 + 116u);
        mem.WriteU8(c.V0 + 93u, (byte)0);
        c.V0 = 0x91Eu;
        mem.WriteU16(c.S1 + 6u, (ushort)c.V0);
        c.V0 = 0x15u;
        mem.WriteU16(c.S1 + 0u, (ushort)0u);
        mem.WriteU16(c.S1 + 8u, (ushort)c.V0);
        c.RA = mem.ReadU32(c.SP + 84u);
        c.S2 = mem.ReadU32(c.SP + 80u);
        c.S1 = mem.ReadU32(c.SP + 76u);
        c.S0 = mem.ReadU32(c.SP + 72u);
        c.SP = c.SP + 88u;
    }
    /// <summary>
    /// Sets the record's halfword +8 to 0xD and zeroes its words +32 and +28, the pair the
    /// squared-sum routines fill, then pops the caller's 88-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011860(CpuContext c, IMemory m)  
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = 0xDu;
        mem.WriteU16(c.S1 + 8u, (ushort)c.V0);
        mem.WriteU32(c.S1 + 32u, 0u);
        mem.WriteU32(c.S1 + 28u, 0u);
        c.RA = mem.ReadU32(c.SP + 84u);
        c.S2 = mem.ReadU32(c.SP + 80u);
        c.S1 = mem.ReadU32(c.SP + 76u);
        c.S0 = mem.ReadU32(c.SP + 72u);
        c.SP = c.SP + 88u;
    }
    /// <summary>
    /// Sets halfword +8 to 0xD and copies the structure's words +36, +40 and +44, each shifted left
    /// by 16, into the record's +36, +40 and +44. It then builds a point at SP+16..24 from the
    /// table of signed halfword pairs at 0x800E11E0. The 12-bit index at S1+6 selects the entry, 4
    /// bytes apart, so 0x1003 &amp; 4095 = 3 reads offset 12. The middle coordinate is copied from
    /// the structure's +40.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011874(CpuContext c, IMemory m)  
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = 0x1F800000u;
        c.A1 = mem.ReadU32(c.V0 + 164u);
        c.V0 = 0xDu;
        mem.WriteU16(c.S1 + 8u, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.A1 + 36u);
        c.V0 = c.V0 << 16;
        mem.WriteU32(c.S1 + 36u, c.V0);
        c.V0 = mem.ReadU32(c.A1 + 40u);
        c.V0 = c.V0 << 16;
        mem.WriteU32(c.S1 + 40u, c.V0);
        c.V0 = mem.ReadU32(c.A1 + 44u);
        c.A0 = 0x800E0000u;
        c.V0 = c.V0 << 16;
        mem.WriteU32(c.S1 + 44u, c.V0);
        c.V0 = mem.ReadU16(c.S1 + 6u);
        c.A0 = c.A0 + 0x11E0u;
        c.V0 = c.V0 & 4095u;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = (uint)(short)mem.ReadU16(c.V0);
        c.V1 = c.V0 << 5;
        c.V1 = c.V1 - c.V0;
        // 32x minus x is 31x, followed by an arithmetic shift by 7. An entry of 128 gives 3968 >>
        // 7 = 31 and -128 gives -31, so SP+16 holds 31 + 0x45CE in the first case.
        c.V1 = (uint)((int)c.V1 >> (int)7);
        c.V1 = c.V1 + 0x45CEu;
        mem.WriteU32(c.SP + 16u, c.V1);
        c.V0 = mem.ReadU32(c.A1 + 40u);
        mem.WriteU32(c.SP + 20u, c.V0);
        c.V0 = mem.ReadU16(c.S1 + 6u);
        c.V0 = c.V0 & 4095u;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        c.A0 = (uint)(short)mem.ReadU16(c.V0 + 2u);
        c.V0 = c.A0 << 5;
        c.V0 = c.V0 - c.A0;
        c.V0 = (uint)((int)c.V0 >> (int)7);
        c.V0 = c.V0 + 0x1B5Fu;
        mem.WriteU32(c.SP + 24u, c.V0);
        c.V0 = mem.ReadU32(c.A1 + 36u);
        // The differences between the stack point and the structure's +36/+40/+44 words go to
        // S1+12, +16 and +20. The +16 difference subtracts the word SP+20 was just copied from, so
        // it comes out 0.
        c.V1 = c.V1 - c.V0;
        mem.WriteU32(c.S1 + 12u, c.V1);
        c.V0 = c.V1;
        long r = (long)(int)c.V0 * (long)(int)c.V0; c.LO = (uint)r; c.HI = (uint)(r >> 32);
        c.V0 = mem.ReadU32(c.SP + 20u);
        c.V1 = mem.ReadU32(c.A1 + 40u);
        c.A2 = c.LO;
        c.V0 = c.V0 - c.V1;
        r = (long)(int)c.V0 * (long)(int)c.V0; c.LO = (uint)r; c.HI = (uint)(r >> 32);
        mem.WriteU32(c.S1 + 16u, c.V0);
        c.V1 = mem.ReadU32(c.A1 + 44u);
        c.V0 = mem.ReadU32(c.SP + 24u);
        c.A0 = c.LO;
        c.V0 = c.V0 - c.V1;
        r = (long)(int)c.V0 * (long)(int)c.V0; c.LO = (uint)r; c.HI = (uint)(r >> 32);
        mem.WriteU32(c.S1 + 20u, c.V0);
        c.A0 = c.A2 + c.A0;
        c.V1 = c.LO;
        c.A0 = c.A0 + c.V1;
        c.RA = 0x80011980u;
        MediEvil_game.func_8009B1AC(c, m);
        c.V0 = (uint)((int)c.V0 >> (int)5);
        // The result shifted right by 5 is compared signed with 10. Below 10 the stored value
        // becomes 10. Otherwise the three squares are recomputed from S1+12..20 and passed again
        // to func_8009B1AC, and that result >> 5 is stored (640 gives 20).
        c.V0 = ((int)c.V0 < (int)10) ? 1u : 0u;
        if (c.V0 == 0u) 
        {
            c.V0 = mem.ReadU32(c.S1 + 12u);
            r = (long)(int)c.V0 * (long)(int)c.V0; c.LO = (uint)r; c.HI = (uint)(r >> 32);
            c.A0 = c.LO;
            c.V0 = mem.ReadU32(c.S1 + 16u);
            r = (long)(int)c.V0 * (long)(int)c.V0; c.LO = (uint)r; c.HI = (uint)(r >> 32);
            c.V1 = c.LO;
            c.V0 = mem.ReadU32(c.S1 + 20u);
            r = (long)(int)c.V0 * (long)(int)c.V0; c.LO = (uint)r; c.HI = (uint)(r >> 32);
            c.A0 = c.A0 + c.V1;
            c.T1 = c.LO;
            c.A0 = c.A0 + c.T1;
            c.RA = 0x800119CCu;
            MediEvil_game.func_8009B1AC(c, m);
            c.V0 = (uint)((int)c.V0 >> (int)5);
        } 
        else 
        {
            c.V0 = 0xAu;
        }
        // Whichever value was chosen goes to S1+32 with S1+28 zeroed before func_80048548 gets A0
        // = 0x9F and A1 = 0. This method then unwinds the 88-byte frame itself.
        c.A0 = 0x9Fu;
        c.A1 = 0u;
        mem.WriteU32(c.S1 + 32u, c.V0);
        mem.WriteU32(c.S1 + 28u, 0u);
        c.RA = 0x800119ECu;
        MediEvil_game.func_80048548(c, m);
        c.RA = mem.ReadU32(c.SP + 84u);
        c.S2 = mem.ReadU32(c.SP + 80u);
        c.S1 = mem.ReadU32(c.SP + 76u);
        c.S0 = mem.ReadU32(c.SP + 72u);
        c.SP = c.SP + 88u;
    }
    /// <summary>
    /// Matches the clamped branch of func_80011874: it stores 10 at S1+32, zeroes S1+28, calls
    /// func_80048548(0x9F, 0), then jumps into func_80011AF4 to pop the caller's 88-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800119D4(CpuContext c, IMemory m)  
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = 0xAu;
        c.A0 = 0x9Fu;
        c.A1 = 0u;
        mem.WriteU32(c.S1 + 32u, c.V0);
        mem.WriteU32(c.S1 + 28u, 0u);
        c.RA = 0x800119ECu;
        MediEvil_game.func_80048548(c, m);
        func_80011AF4(c, m);
    }
    /// <summary>
    /// Takes the value already in V0, as func_800117F4_gy2 leaves it, and stores it at S1+32 with
    /// no clamp to 10, then makes the same call and frame pop as func_800119D4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800119D8(CpuContext c, IMemory m)  
    {
        PSMemory mem = (PSMemory)m;
        c.A0 = 0x9Fu;
        c.A1 = 0u;
        mem.WriteU32(c.S1 + 32u, c.V0);
        mem.WriteU32(c.S1 + 28u, 0u);
        c.RA = 0x800119ECu;
        MediEvil_game.func_80048548(c, m);
        func_80011AF4(c, m);
    }
    /// <summary>
    /// Clears bits 0x84 (mask 0xFF7B) of the halfwords at +78 and +174 of the object at +4 of the
    /// structure's +124 object. The +124 word is reread for each of the two. It then writes 0x801A
    /// to the halfword at 0x800F0000 - 4356 and passes the signed halfwords at +20, +22 and +24 of
    /// the structure's +12 object, with A3 = 1, to func_800485EC.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800119F4(CpuContext c, IMemory m)  
    {
        PSMemory mem = (PSMemory)m;
        c.S0 = 0x1F800000u;
        c.A0 = mem.ReadU32(c.S0 + 164u);
        c.V0 = mem.ReadU32(c.A0 + 124u);
        c.V1 = mem.ReadU32(c.V0 + 4u);
        c.V0 = mem.ReadU16(c.V1 + 78u);
        c.V0 = c.V0 & 65403u;
        mem.WriteU16(c.V1 + 78u, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.A0 + 124u);
        c.V1 = mem.ReadU32(c.V0 + 4u);
        c.V0 = mem.ReadU16(c.V1 + 174u);
        c.V0 = c.V0 & 65403u;
        mem.WriteU16(c.V1 + 174u, (ushort)c.V0);
        c.V1 = 0x800F0000u;
        c.V0 = 0xFFFF801Au;
        mem.WriteU16(c.V1 - 4356u, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.A0 + 12u);
        c.A0 = (uint)(short)mem.ReadU16(c.V0 + 20u);
        c.A1 = (uint)(short)mem.ReadU16(c.V0 + 22u);
        c.A2 = (uint)(short)mem.ReadU16(c.V0 + 24u);
        c.A3 = 1u;
        c.RA = 0x80011A68u;
        MediEvil_game.func_800485EC(c, m);
        // The structure pointer is reloaded through S0, which still holds 0x1F800000, because the
        // call may change A0..A3, V0 and V1.
        c.V1 = mem.ReadU32(c.S0 + 164u);
        c.V0 = mem.ReadU32(c.V1 + 12u);
        c.V0 = mem.ReadU8(c.V0 + 17u);
        c.A0 = mem.ReadU32(c.V1 + 128u);
        // The byte at +17 of the same +12 object is multiplied by 16 (3 becomes 48) and stored as
        // the halfword at +66 of the structure's +128 object. Bit 17 (0x20000) of that object's
        // first word is then set, and the record's +4 halfword gets 0xD0.
        c.V0 = c.V0 << 4;
        mem.WriteU16(c.A0 + 66u, (ushort)c.V0);
        c.A0 = mem.ReadU32(c.V1 + 128u);
        c.V0 = mem.ReadU32(c.A0);
        c.V1 = 0x20000u;
        c.V0 = c.V0 | c.V1;
        mem.WriteU32(c.A0, c.V0);
        c.V0 = 0xD0u;
        mem.WriteU16(c.S1 + 4u, (ushort)c.V0);
        c.RA = mem.ReadU32(c.SP + 84u);
        c.S2 = mem.ReadU32(c.SP + 80u);
        c.S1 = mem.ReadU32(c.SP + 76u);
        c.S0 = mem.ReadU32(c.SP + 72u);
        c.SP = c.SP + 88u;
    }
    /// <summary>
    /// Clears bits 2 and 3 (mask 243) of the byte at the structure's +52, so 0x0F becomes 0x03,
    /// then pops the caller's 88-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011AAC(CpuContext c, IMemory m)  
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = 0x1F800000u;
        c.V1 = mem.ReadU32(c.V0 + 164u);
        c.V0 = mem.ReadU8(c.V1 + 52u);
        c.V0 = c.V0 & 243u;
        mem.WriteU8(c.V1 + 52u, (byte)c.V0);
        c.RA = mem.ReadU32(c.SP + 84u);
        c.S2 = mem.ReadU32(c.SP + 80u);
        c.S1 = mem.ReadU32(c.SP + 76u);
        c.S0 = mem.ReadU32(c.SP + 72u);
        c.SP = c.SP + 88u;
    }
    /// <summary>
    /// Does the same clearing of +52 as func_80011AAC, then writes 0x2D to the structure's halfword
    /// +98 before popping the 88-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011ACC_gy2(CpuContext c, IMemory m)  
    {
        PSMemory mem = (PSMemory)m;
        c.A0 = 0x1F800000u;
        c.V1 = mem.ReadU32(c.A0 + 164u);
        c.V0 = mem.ReadU8(c.V1 + 52u);
        c.V0 = c.V0 & 243u;
        mem.WriteU8(c.V1 + 52u, (byte)c.V0);
        c.V1 = mem.ReadU32(c.A0 + 164u);
        c.V0 = 0x2Du;
        mem.WriteU16(c.V1 + 98u, (ushort)c.V0);
        c.RA = mem.ReadU32(c.SP + 84u);
        c.S2 = mem.ReadU32(c.SP + 80u);
        c.S1 = mem.ReadU32(c.SP + 76u);
        c.S0 = mem.ReadU32(c.SP + 72u);
        c.SP = c.SP + 88u;
    }
    /// <summary>
    /// Reloads RA, S2, S1 and S0 from SP+84, +80, +76 and +72 and frees 88 bytes. It must run once
    /// per push of that frame, or SP and the saved registers no longer match.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011AF4(CpuContext c, IMemory m)  
    {
        PSMemory mem = (PSMemory)m;
        c.RA = mem.ReadU32(c.SP + 84u);
        c.S2 = mem.ReadU32(c.SP + 80u);
        c.S1 = mem.ReadU32(c.SP + 76u);
        c.S0 = mem.ReadU32(c.SP + 72u);
        c.SP = c.SP + 88u;
    }
    /// <summary>
    /// Pushes a 24-byte frame saving RA and S0. It adds the halfwords at +90 of the structure and
    /// at +90 of the object at +56 of the structure's +144 object, subtracts 10000 and sign-extends
    /// the result to 16 bits. A positive excess, such as 6000 + 5000 - 10000 = 1000, fills the
    /// block at 0x800F0000+5900; otherwise the bytes at +92 are checked. Every path ends by calling
    /// func_80011388 and popping the frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011B0C(CpuContext c, IMemory m)  
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = 0x1F800000u;
        c.A1 = mem.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        mem.WriteU32(c.SP + 20u, c.RA);
        mem.WriteU32(c.SP + 16u, c.S0);
        c.A0 = mem.ReadU32(c.A1 + 144u);
        c.V1 = mem.ReadU32(c.A0 + 56u);
        c.V0 = mem.ReadU16(c.A1 + 90u);
        c.V1 = mem.ReadU16(c.V1 + 90u);
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 - 10000u;
        c.V0 = c.V0 << 16;
        c.V1 = (uint)((int)c.V0 >> (int)16);
        if ((int)c.V1 > (int)0) 
        {
            c.V0 = 1u;
        } 
        else 
        {
            // When the result is not positive, a nonzero halfword at +2 of the +144 object
            // combined with a signed byte at the structure's +92 other than 11 or 12 only clears
            // that object's +4 halfword. A zero halfword, or a byte of 11 or 12, continues below.
            c.V0 = 1u;
            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 2u);
            if (c.V0 == 0u) 
            {
                c.V0 = 11u;
            } 
            else 
            {
                c.V0 = 11u;
                c.V1 = (uint)(sbyte)mem.ReadU8(c.A1 + 92u);
                if (c.V1 == c.V0) 
                {
                    c.V0 = 12u;
                } 
                else 
                {
                    c.V0 = 12u;
                    if (c.V1 != c.V0) 
                    {
                        goto L_80011BFC;
                    }
                }
            }
            c.V0 = 0x1F800000u;
            c.V0 = mem.ReadU32(c.V0 + 164u);
            c.V0 = mem.ReadU8(c.V0 + 92u);
            // Subtracting 11 and comparing unsigned with 2 tests 11..12 in one step. 13 gives 2,
            // and 10 wraps to 0xFFFFFFFF, so both fail. A failed test calls func_80046D74 with 11
            // and 1.
            c.V0 = c.V0 - 11u;
            c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
            if (c.V0 == 0u) 
            {
                c.A0 = 11u;
                c.A1 = 1u;
                c.RA = 0x80011BA8u;
                MediEvil_game.func_80046D74(c, m);
                goto L_80011D9C;
            }
            // With the byte in range, nothing more happens unless the byte at +92 of the +144
            // object's +56 object is also 11. In that case the block's first word is cleared. Only
            // if bit 0 of the word at 0x800F0000 - 4572 is clear and the byte at +21 of the area
            // at 0x800F0000 - 5844 is zero does func_80010AF4 run, after which the area's +28 byte
            // is set to 1.
            c.V0 = mem.ReadU32(c.A0 + 56u);
            c.V1 = (uint)(sbyte)mem.ReadU8(c.V0 + 92u);
            c.V0 = 11u;
            if (c.V1 != c.V0) 
            {
                c.V0 = 0x800F0000u;
                goto L_80011D9C;
            }
            c.V0 = 0x800F0000u;
            c.V0 = mem.ReadU32(c.V0 - 4572u);
            c.V1 = 0x800F0000u;
            c.V0 = c.V0 & 1u;
            if (c.V0 != 0u) 
            {
                mem.WriteU32(c.V1 + 5900u, 0u);
                goto L_80011D9C;
            }
            mem.WriteU32(c.V1 + 5900u, 0u);
            c.V0 = 0x800F0000u;
            // S0 was saved at SP+16 on entry and is reloaded before return, so it can carry the
            // area base across func_80010AF4 for the +28 store.
            c.S0 = c.V0 - 5844u;
            c.V0 = mem.ReadU8(c.S0 + 21u);
            if (c.V0 != 0u) 
            {
                goto L_80011D9C;
            }
            c.RA = 0x80011BFCu;
            func_80010AF4(c, m);
            c.V0 = 1u;
            mem.WriteU8(c.S0 + 28u, (byte)c.V0);
            goto L_80011D9C;
        L_80011BFC:
            mem.WriteU16(c.A0 + 4u, (ushort)0u);
            goto L_80011D9C;
        }
        // The block's first word gets 1 and its +4 word gets the excess shifted left by that same
        // 1, so 1000 gives 2000. Its +20 halfword gets 0xEA2 and its +16 word gets word +36 of the
        // structure's +8 object minus 5000, times 4, so 5100 gives 400.
        c.A0 = 0x800F0000u;
        mem.WriteU32(c.A0 + 5900u, c.V0);
        c.A0 = c.A0 + 5900u;
        c.V0 = c.V1 << (int)c.V0;
        mem.WriteU32(c.A0 + 4u, c.V0);
        c.V0 = mem.ReadU32(c.A1 + 8u);
        c.V0 = mem.ReadU32(c.V0 + 36u);
        c.V1 = 0xEA2u;
        mem.WriteU16(c.A0 + 20u, (ushort)c.V1);
        c.V0 = c.V0 - 5000u;
        c.V0 = c.V0 << 2;
        mem.WriteU32(c.A0 + 16u, c.V0);
    // Every path reaches func_80011388 before the saved RA and S0 are reloaded and the 24 bytes
    // freed.
    L_80011D9C:
        c.RA = 0x80011C4Cu;
        func_80011388(c, m);
        c.RA = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// Pushes a 56-byte frame saving RA, S1 and S0, setting S0 to the structure's +144 object and
    /// S1 to the +144 object of S0's +56 object. Each call increments the 16-bit counter at S0+0,
    /// and the counter and the word at S0+52 choose the step. A zero word with a count of 91 or
    /// more advances the index at S0+6. A nonzero word with a count of 75 or more calls
    /// func_80046D74 with 5. Other cases go to the +93 byte check. Every path ends with
    /// func_8003F4EC and the frame pop.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011C5C(CpuContext c, IMemory m)  
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = 0x1F800000u;
        c.A1 = mem.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 56u;
        mem.WriteU32(c.SP + 48u, c.RA);
        mem.WriteU32(c.SP + 44u, c.S1);
        mem.WriteU32(c.SP + 40u, c.S0);
        c.S0 = mem.ReadU32(c.A1 + 144u);
        c.V0 = mem.ReadU32(c.S0 + 56u);
        c.S1 = mem.ReadU32(c.V0 + 144u);
        c.V0 = mem.ReadU16(c.S0 + 0u);
        c.V1 = mem.ReadU32(c.S0 + 52u);
        c.V0 = c.V0 + 1u;
        if (c.V1 != 0u) 
        {
            mem.WriteU16(c.S0 + 0u, (ushort)c.V0);
        } 
        else 
        {
            mem.WriteU16(c.S0 + 0u, (ushort)c.V0);
            // The counter is sign-extended before the compare, so once it wraps past 0x7FFF it
            // reads negative and is below 91 again.
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> (int)16);
            c.V0 = ((int)c.V0 < (int)91) ? 1u : 0u;
            if (c.V0 != 0u) 
            {
                c.V1 = 0xD0u;
            } 
            else 
            {
                // From a count of 91 on, S0+4 gets 0xD0. The +128 object's halfword +66 gets (S0+6
                // + 0x400) & 4095, so 0xE00 gives 0x200, and bit 17 of that object's first word is
                // set. func_800485EC then gets the table entry at index S0+6 scaled by 19/128 plus
                // 0x446A and 0x1C00, with the structure's +40 word in the middle and A3 = 1.
                c.V1 = 0xD0u;
                c.V0 = mem.ReadU16(c.S0 + 6u);
                mem.WriteU16(c.S0 + 4u, (ushort)c.V1);
                c.V1 = mem.ReadU32(c.A1 + 128u);
                c.V0 = c.V0 + 0x400u;
                c.V0 = c.V0 & 4095u;
                mem.WriteU16(c.V1 + 66u, (ushort)c.V0);
                c.A0 = mem.ReadU32(c.A1 + 128u);
                c.A3 = 1u;
                c.V0 = mem.ReadU32(c.A0 + 0u);
                c.V1 = 0x20000u;
                c.V0 = c.V0 | c.V1;
                c.V1 = 0x800E0000u;
                c.V1 = c.V1 + 0x11E0u;
                mem.WriteU32(c.A0 + 0u, c.V0);
                c.V0 = mem.ReadU16(c.S0 + 6u);
                c.A1 = mem.ReadU32(c.A1 + 40u);
                c.V0 = c.V0 & 4095u;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V1 = (uint)(short)mem.ReadU16(c.V0 + 0u);
                c.V0 = (uint)(short)mem.ReadU16(c.V0 + 2u);
                // ((x << 2) + x) << 2, minus x, is 19x, so an entry of 128 gives 2432 >> 7 = 19
                // before 0x446A is added.
                c.A0 = c.V1 << 2;
                c.A0 = c.A0 + c.V1;
                c.A0 = c.A0 << 2;
                c.A0 = c.A0 - c.V1;
                c.A0 = (uint)((int)c.A0 >> (int)7);
                c.A0 = c.A0 + 0x446Au;
                c.A2 = c.V0 << 2;
                c.A2 = c.A2 + c.V0;
                c.A2 = c.A2 << 2;
                c.A2 = c.A2 - c.V0;
                c.A2 = (uint)((int)c.A2 >> (int)7);
                c.A2 = c.A2 + 0x1C00u;
                c.RA = 0x80011D38u;
                MediEvil_game.func_800485EC(c, m);
                // The index advances by the step at S0+8, wrapping at 4096. At 3358 or more, S0+60
                // is set to 1, S1+60 is cleared and func_80046D74 is called with 3 and 1. Either
                // way control skips to the final call.
                c.V0 = mem.ReadU16(c.S0 + 6u);
                c.V1 = mem.ReadU16(c.S0 + 8u);
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 & 4095u;
                mem.WriteU16(c.S0 + 6u, (ushort)c.V0);
                c.V0 = ((int)c.V0 < (int)3358) ? 1u : 0u;
                if (c.V0 != 0u) 
                {
                    c.A0 = 3u;
                    goto L_80011DA8;
                }
                c.A0 = 3u;
                c.A1 = 1u;
                c.V0 = c.A1;
                mem.WriteU32(c.S0 + 60u, c.V0);
                mem.WriteU32(c.S1 + 60u, 0u);
                c.RA = 0x80011D70u;
                MediEvil_game.func_80046D74(c, m);
                goto L_80011DA8;
            }
        }
        // Reached when the word at S0+52 is set or the count is under 91. A count under 75 goes to
        // the +93 check. From 75 with the word set, func_80046D74(5, 1) runs and the rest is
        // skipped.
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0u);
        c.V0 = ((int)c.V0 < (int)75) ? 1u : 0u;
        if (c.V0 != 0u) 
        {
            c.V0 = 0x1F800000u;
        } 
        else 
        {
            c.V0 = 0x1F800000u;
            c.V0 = mem.ReadU32(c.S0 + 52u);
            if (c.V0 == 0u) 
            {
                c.A0 = 5u;
            } 
            else 
            {
                c.A0 = 5u;
                c.A1 = 1u;
                c.RA = 0x80011DA4u;
                MediEvil_game.func_80046D74(c, m);
                goto L_80011DA8;
            }
            c.V0 = 0x1F800000u;
        }
        // A zero signed byte at +93 of the structure's +116 object skips to the end. func_80011830
        // is one routine that writes it to 0.
        c.V0 = mem.ReadU32(c.V0 + 164u);
        c.V0 = mem.ReadU32(c.V0 + 116u);
        c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 93u);
        if (c.V0 != 0u) 
        {
            // With S0+52 set and a count of 60 or more, S0+4 is cleared. The counter is read
            // sign-extended here too.
            c.V0 = mem.ReadU32(c.S0 + 52u);
            if (c.V0 == 0u) 
            {
                c.V0 = 0x1F800000u;
            } 
            else 
            {
                c.V0 = 0x1F800000u;
                c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0u);
                c.V0 = ((int)c.V0 < (int)60) ? 1u : 0u;
                if (c.V0 != 0u) 
                {
                    c.V0 = 0x1F800000u;
                } 
                else 
                {
                    c.V0 = 0x1F800000u;
                    mem.WriteU16(c.S0 + 4u, (ushort)0u);
                }
            }
            c.V0 = mem.ReadU32(c.V0 + 164u);
            c.V0 = mem.ReadU32(c.V0 + 116u);
            c.V1 = (uint)(sbyte)mem.ReadU8(c.V0 + 93u);
            // The +93 byte sets the last halfword of a three-halfword vector at SP+16 whose first
            // two halfwords are zero: 1 gives 0x1E and 2 gives 0x14. Any other nonzero value skips
            // these writes.
            c.V0 = 1u;
            if (c.V1 == c.V0) 
            {
                c.V0 = 2u;
            } 
            else 
            {
                c.V0 = 2u;
                if (c.V1 == c.V0) 
                {
                    c.A1 = c.SP + 16u;
                    goto L_80011D50;
                }
                c.A1 = c.SP + 16u;
                c.S0 = 0x1F800000u;
                goto L_80011DA0;
            }
            c.V0 = 0x1Eu;
            goto L_80011D54;
        L_80011D50:
            c.V0 = 0x14u;
        L_80011D54:
            mem.WriteU16(c.SP + 16u, (ushort)0u);
            mem.WriteU16(c.SP + 18u, (ushort)0u);
            mem.WriteU16(c.SP + 20u, (ushort)c.V0);
            c.A1 = c.SP + 16u;
            c.S0 = 0x1F800000u;
        // func_800A4880 gets the structure address plus 16 in A0, SP+16 in A1 and SP+24 in A2. The
        // three words then read from SP+24..32 are added to the structure's +36, +40 and +44 and
        // passed with A3 = 0 to func_800485EC. S0 was repointed at 0x1F800000, so it reaches the
        // structure after the call.
        L_80011DA0:
            c.A0 = mem.ReadU32(c.S0 + 164u);
            c.A2 = c.SP + 24u;
            c.A0 = c.A0 + 16u;
            c.RA = 0x80011E58u;
            MediEvil_game.func_800A4880(c, m);
            c.A3 = 0u;
            c.V0 = mem.ReadU32(c.S0 + 164u);
            c.A0 = mem.ReadU32(c.SP + 24u);
            c.A1 = mem.ReadU32(c.SP + 28u);
            c.V1 = mem.ReadU32(c.V0 + 36u);
            c.A2 = mem.ReadU32(c.SP + 32u);
            c.A0 = c.V1 + c.A0;
            c.V1 = mem.ReadU32(c.V0 + 40u);
            c.V0 = mem.ReadU32(c.V0 + 44u);
            c.A1 = c.V1 + c.A1;
            c.A2 = c.V0 + c.A2;
            c.RA = 0x80011E88u;
            MediEvil_game.func_800485EC(c, m);
        }
    // func_8003F4EC runs on every path before RA, S1 and S0 are reloaded from SP+48, +44 and +40
    // and 56 bytes are freed.
    L_80011DA8:
        c.RA = 0x80011E90u;
        MediEvil_game.func_8003F4EC(c, m);
        c.RA = mem.ReadU32(c.SP + 48u);
        c.S1 = mem.ReadU32(c.SP + 44u);
        c.S0 = mem.ReadU32(c.SP + 40u);
        c.SP = c.SP + 56u;
    }
    /// <summary>
    /// Repeats func_80011C5C from its +93 check on. It expects V0 to hold the structure pointer, S0
    /// the +144 object and SP the 56-byte frame that function pushed. It frees that frame itself,
    /// so it must not be entered without one.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011DB8_gy2(CpuContext c, IMemory m)  
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.V0 + 116u);
        c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 93u);
        if (c.V0 != 0u) 
        {
            c.V0 = mem.ReadU32(c.S0 + 52u);
            if (c.V0 == 0u) 
            {
                c.V0 = 0x1F800000u;
            } 
            else 
            {
                c.V0 = 0x1F800000u;
                c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0u);
                c.V0 = ((int)c.V0 < (int)60) ? 1u : 0u;
                if (c.V0 != 0u) 
                {
                    c.V0 = 0x1F800000u;
                } 
                else 
                {
                    c.V0 = 0x1F800000u;
                    mem.WriteU16(c.S0 + 4u, (ushort)0u);
                }
            }
            c.V0 = mem.ReadU32(c.V0 + 164u);
            c.V0 = mem.ReadU32(c.V0 + 116u);
            c.V1 = (uint)(sbyte)mem.ReadU8(c.V0 + 93u);
            c.V0 = 1u;
            if (c.V1 == c.V0) 
            {
                c.V0 = 2u;
            } 
            else 
            {
                c.V0 = 2u;
                if (c.V1 == c.V0) 
                {
                    c.A1 = c.SP + 16u;
                    goto L_80011D50;
                }
                c.A1 = c.SP + 16u;
                c.S0 = 0x1F800000u;
                goto L_80011DA0;
            }
            c.V0 = 0x1Eu;
            goto L_80011D54;
        L_80011D50:
            c.V0 = 0x14u;
        L_80011D54:
            mem.WriteU16(c.SP + 16u, (ushort)0u);
            mem.WriteU16(c.SP + 18u, (ushort)0u);
            mem.WriteU16(c.SP + 20u, (ushort)c.V0);
            c.A1 = c.SP + 16u;
            c.S0 = 0x1F800000u;
        L_80011DA0:
            c.A0 = mem.ReadU32(c.S0 + 164u);
            c.A2 = c.SP + 24u;
            c.A0 = c.A0 + 16u;
            c.RA = 0x80011E58u;
            MediEvil_game.func_800A4880(c, m);
            c.A3 = 0u;
            c.V0 = mem.ReadU32(c.S0 + 164u);
            c.A0 = mem.ReadU32(c.SP + 24u);
            c.A1 = mem.ReadU32(c.SP + 28u);
            c.V1 = mem.ReadU32(c.V0 + 36u);
            c.A2 = mem.ReadU32(c.SP + 32u);
            c.A0 = c.V1 + c.A0;
            c.V1 = mem.ReadU32(c.V0 + 40u);
            c.V0 = mem.ReadU32(c.V0 + 44u);
            c.A1 = c.V1 + c.A1;
            c.A2 = c.V0 + c.A2;
            c.RA = 0x80011E88u;
            MediEvil_game.func_800485EC(c, m);
        }
        c.RA = 0x80011E90u;
        MediEvil_game.func_8003F4EC(c, m);
        c.RA = mem.ReadU32(c.SP + 48u);
        c.S1 = mem.ReadU32(c.SP + 44u);
        c.S0 = mem.ReadU32(c.SP + 40u);
        c.SP = c.SP + 56u;
    }
}
