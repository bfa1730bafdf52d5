/*
 * Each method runs on an emulated CPU state: it lowers SP for a stack frame, saves RA (and S0
 * where used) there, passes arguments in A0–A3, returns its result in V0 and restores the
 * registers before leaving. All five methods work on one structure whose address is stored at a
 * fixed base address plus 164, and most also use the objects that structure points to at offsets
 * 128 and 140. The pointer is read again from the base address rather than kept in a register
 * across calls. They share several pieces of state: a signed halfword counter at offset 98, which
 * func_8003F578 decrements and the others test for a negative value; a byte at offset 76 of the
 * +140 object; and headings kept in 0..4095 at offsets 66 and 10 of the +128 object and offset 78
 * of the +140 object. The +128 object's first word holds flag bits that several methods set.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Sets up the +128 object's heading and facing when the byte at offset 76 of the +140 object
    /// is zero, and sets that byte to 1. It then updates the counter at +98 or the object flags
    /// from the object's byte at 164. V0 is 0 on every exit.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8003F140(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        // The 40-byte frame keeps RA at SP+32 because the nested calls overwrite RA. The words at
        // SP+16..24 hold a three-word vector.
        c.SP -= 40u;
        a.WriteU32(c.SP + 32u, c.RA);
        c.V1 = a.ReadU32(c.V0 + 140u);
        // A nonzero byte skips the setup block entirely. Writing 1 below keeps the block from
        // running again until the byte returns to zero.
        c.V0 = a.ReadU8(c.V1 + 76u);
        if (c.V0 != 0u)
        {
            c.V0 = 1u;
        }
        else
        {
            c.V0 = 1u;
            a.WriteU8(c.V1 + 76u, (byte)c.V0);
            c.V1 = 528482304u;
            c.V1 = a.ReadU32(c.V1 + 164u);
            c.V0 = a.ReadU32(c.V1 + 128u);
            c.V0 = a.ReadU8(c.V0 + 164u);
            c.V0 = c.V0 & 4u;
            // Bit 2 (value 4) of the +128 object's byte at 164 picks the vector source. When set,
            // the sign-extended halves at 8, 10 and 12 of the +124 object are copied as they are.
            // When clear, the halves at 20, 26 and 32 of the shared structure are negated and
            // passed through func_800A4B9C in place, with A0 and A1 both SP+16.
            if (c.V0 == 0u)
            {
                c.A0 = c.SP + 16u;
            }
            else
            {
                c.A0 = c.SP + 16u;
                c.V0 = a.ReadU32(c.V1 + 124u);
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 8u);
                a.WriteU32(c.SP + 16u, c.V0);
                c.V0 = a.ReadU32(c.V1 + 124u);
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 10u);
                a.WriteU32(c.SP + 20u, c.V0);
                c.V0 = a.ReadU32(c.V1 + 124u);
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 12u);
                a.WriteU32(c.SP + 24u, c.V0);
                goto L0;
            }
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 20u);
            // Negation in unsigned arithmetic: a half of 100 becomes 0xFFFFFF9C, which is -100 as
            // a signed word.
            c.V0 = 0u - c.V0;
            a.WriteU32(c.SP + 16u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 26u);
            c.V0 = 0u - c.V0;
            a.WriteU32(c.SP + 20u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 32u);
            c.A1 = c.A0;
            c.V0 = 0u - c.V0;
            a.WriteU32(c.SP + 24u, c.V0);
            c.RA = 0x8003F204u;
            func_800A4B9C(c, m);
            L0: ;
            // Both branches meet here with SP+16 filled. func_8003B088 receives a fixed address,
            // the vector, the base address plus 128, and zero.
            c.A0 = 2148401152u;
            c.A0 += 4144u;
            c.A1 = c.SP + 16u;
            c.A2 = 528482304u;
            c.A2 += 128u;
            c.A3 = 0u;
            c.RA = 0x8003F220u;
            func_8003B088(c, m);
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.V0 + 128u);
            c.A0 = 528482304u;
            c.A0 = (uint)(short)a.ReadU16(c.A0 + 130u);
            c.A1 = (uint)(short)a.ReadU16(c.V0 + 66u);
            c.RA = 0x8003F244u;
            // func_8005C6CC gets the signed half at base+130 and the current heading at obj+66.
            // Its result is kept in A2 for the facing computed below.
            func_8005C6CC(c, m);
            c.A2 = c.V0;
            // Shifting left 16 moves bit 15 into the sign bit, so only the low half's sign chooses
            // +1023 or -1023 for the heading.
            c.V0 = c.V0 << 16;
            if ((int)c.V0 < 0)
            {
                c.V0 = 528482304u;
                c.V0 = a.ReadU16(c.V0 + 130u);
                c.V1 = 528482304u;
                c.V1 = a.ReadU32(c.V1 + 164u);
                c.V0 += 1023u;
            }
            else
            {
                c.V0 = 528482304u;
                c.V0 = a.ReadU16(c.V0 + 130u);
                c.V1 = 528482304u;
                c.V1 = a.ReadU32(c.V1 + 164u);
                c.V0 -= 1023u;
            }
            c.V1 = a.ReadU32(c.V1 + 128u);
            // The mask wraps the heading into 0..4095. For example, 4000+1023 = 5023 becomes 927,
            // and 500-1023 becomes 3573.
            c.V0 = c.V0 & 4095u;
            a.WriteU16(c.V1 + 66u, (ushort)c.V0);
            c.A1 = 528482304u;
            c.A1 = a.ReadU32(c.A1 + 164u);
            c.A0 = a.ReadU32(c.A1 + 128u);
            c.V0 = a.ReadU32(c.A0 + 0u);
            // ORs bit 17 (0x20000) into the +128 object's flag word, leaving the other bits
            // unchanged.
            c.V1 = 131072u;
            c.V0 = c.V0 | c.V1;
            a.WriteU32(c.A0 + 0u, c.V0);
            c.V0 = 528482304u;
            c.V0 = a.ReadU16(c.V0 + 130u);
            c.V1 = a.ReadU32(c.A1 + 128u);
            // Facing at obj+10 = (A2 + half at base+130 + 2048) & 4095. For example, A2 = 100 and
            // a half of 3000 give 5148 & 4095 = 1052.
            c.V0 = c.A2 + c.V0;
            c.V0 += 2048u;
            c.V0 = c.V0 & 4095u;
            a.WriteU16(c.V1 + 10u, (ushort)c.V0);
        }
        // Both paths rejoin here. Mask 39 tests bits 0, 1, 2 and 5 of the +128 object's byte at
        // 164.
        c.V1 = 528482304u;
        c.V1 = a.ReadU32(c.V1 + 164u);
        c.A0 = a.ReadU32(c.V1 + 128u);
        c.V0 = a.ReadU8(c.A0 + 164u);
        c.V0 = c.V0 & 39u;
        // With any of those bits set, the counter at +98 is set to 3 before heading and facing are
        // compared.
        if (c.V0 != 0u)
        {
            c.V0 = 3u;
        }
        else
        {
            c.V0 = 3u;
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 98u);
            // With none of those bits set, a negative counter calls func_80046F04 and returns at
            // once without touching the flags. func_8003F578 leaves the counter at -1 after
            // counting down from 0. Otherwise bit 0 is ORed into the flag word.
            if ((int)c.V0 < 0)
            {
                c.RA = 0x8003F30Cu;
                func_80046F04(c, m);
                c.V0 = 0u;
                goto L3;
            }
            c.V0 = a.ReadU32(c.A0 + 0u);
            c.V0 = c.V0 | 1u;
            goto L1;
        }
        a.WriteU16(c.V1 + 98u, (ushort)c.V0);
        c.V1 = (uint)(short)a.ReadU16(c.A0 + 66u);
        c.V0 = (uint)(short)a.ReadU16(c.A0 + 10u);
        // When heading equals facing, the facing is moved by the low 10 bits of func_800A43B8's
        // result and wrapped. For example, 4000 + 300 = 4300 is stored, then masked to 204. When
        // they differ, bits 0 and 9 (513) are set instead.
        if (c.V1 == c.V0)
        {
            c.RA = 0x8003F340u;
            func_800A43B8(c, m);
            c.A1 = 528482304u;
            c.A1 = a.ReadU32(c.A1 + 164u);
            c.A0 = a.ReadU32(c.A1 + 128u);
            c.V1 = a.ReadU16(c.A0 + 10u);
            c.V0 = c.V0 & 1023u;
            c.V1 = c.V1 + c.V0;
            a.WriteU16(c.A0 + 10u, (ushort)c.V1);
            c.V1 = a.ReadU32(c.A1 + 128u);
            c.V0 = a.ReadU16(c.V1 + 10u);
            c.V0 = c.V0 & 4095u;
            a.WriteU16(c.V1 + 10u, (ushort)c.V0);
            goto L2;
        }
        c.V0 = a.ReadU32(c.A0 + 0u);
        c.V0 = c.V0 | 513u;
        L1: ;
        a.WriteU32(c.A0 + 0u, c.V0);
        L2: ;
        c.V0 = 0u;
        L3: ;
        c.RA = a.ReadU32(c.SP + 32u);
        c.SP += 40u;
    }

    /// <summary>
    /// Resets the counter to 5 and stores a new heading at offset 78 of the +140 object, but only
    /// when bit 3 of the +128 object's byte at 164 is set. It then copies that stored heading to
    /// the facing at obj+10 and sets flag 512. It may also set bit 0 and may call func_80046F04. V0
    /// is always 0 on return.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8003F3A4(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.A2 = 528482304u;
        c.A2 = a.ReadU32(c.A2 + 164u);
        c.SP -= 32u;
        a.WriteU32(c.SP + 24u, c.RA);
        c.V0 = a.ReadU32(c.A2 + 128u);
        c.V0 = a.ReadU8(c.V0 + 164u);
        c.V0 = c.V0 & 8u;
        if (c.V0 == 0u)
        {
            c.A1 = 0u;
        }
        else
        {
            c.A1 = 0u;
            // The +124 object holds a record count (the unsigned half at 48) and a record array
            // pointer (at 4). The records are 96 bytes apart.
            c.V0 = a.ReadU32(c.A2 + 124u);
            c.V1 = 5u;
            a.WriteU16(c.A2 + 98u, (ushort)c.V1);
            c.A2 = a.ReadU16(c.V0 + 48u);
            c.V1 = a.ReadU32(c.V0 + 4u);
            c.V0 = (uint)(c.A1 < c.A2 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.A0 = c.A1;
            }
            else
            {
                c.A0 = c.A1;
                // The loop keeps the last nonzero word found at offset 72 of the records. If the
                // count is 0 or every such word is 0, A1 stays 0, so func_8003B088 receives 36.
                // Interrupts.Poll runs once per record.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.V1 + 72u);
                    if (c.V0 != 0u)
                    {
                        c.A1 = c.V0;
                    }
                    c.A0++;
                    c.V0 = (uint)(c.A0 < c.A2 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.V1 += 96u;
                }
                c.V1 += 96u;
            }
            // func_8003B088 is called with the structure plus 36, the chosen record word plus 36,
            // the output buffer at SP+16, and zero. Only the half at SP+18 is read back.
            c.A1 += 36u;
            c.A2 = c.SP + 16u;
            c.A0 = 528482304u;
            c.A0 = a.ReadU32(c.A0 + 164u);
            c.A3 = 0u;
            c.A0 = c.A0 + 36u;
            c.RA = 0x8003F430u;
            func_8003B088(c, m);
            c.V0 = a.ReadU16(c.SP + 18u);
            c.V1 = 528482304u;
            c.V1 = a.ReadU32(c.V1 + 164u);
            // Adding 2048 is a half turn of a 4096-unit circle. For example, 1000 gives 3048, and
            // 3000 gives 5048 & 4095 = 952.
            c.V0 += 2048u;
            c.V1 = a.ReadU32(c.V1 + 140u);
            c.V0 = c.V0 & 4095u;
            a.WriteU16(c.V1 + 78u, (ushort)c.V0);
        }
        c.V1 = 528482304u;
        c.V1 = a.ReadU32(c.V1 + 164u);
        c.V0 = a.ReadU32(c.V1 + 140u);
        c.A0 = a.ReadU32(c.V1 + 128u);
        c.V0 = a.ReadU16(c.V0 + 78u);
        // Runs on both paths, so obj+10 ends equal to the +140 object's heading at 78, whether
        // that heading is newly computed or left from before.
        a.WriteU16(c.A0 + 10u, (ushort)c.V0);
        c.V1 = a.ReadU32(c.V1 + 128u);
        c.V0 = a.ReadU32(c.V1 + 0u);
        c.V0 = c.V0 | 512u;
        a.WriteU32(c.V1 + 0u, c.V0);
        c.RA = 0x8003F488u;
        func_800A43B8(c, m);
        // Bit 0 is set only when the low two bits of func_800A43B8's result are both zero, roughly
        // one value in four.
        c.V0 = c.V0 & 3u;
        if (c.V0 == 0u)
        {
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V1 = a.ReadU32(c.V0 + 128u);
            c.V0 = a.ReadU32(c.V1 + 0u);
            c.V0 = c.V0 | 1u;
            a.WriteU32(c.V1 + 0u, c.V0);
        }
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        // Same negative-counter check as func_8003F140, but here it runs after the flag updates
        // instead of replacing them.
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 98u);
        if ((int)c.V0 < 0)
        {
            c.RA = 0x8003F4DCu;
            func_80046F04(c, m);
        }
        c.RA = a.ReadU32(c.SP + 24u);
        c.V0 = 0u;
        c.SP += 32u;
    }

    /// <summary>
    /// Returns 0 unless the signed byte at 92 of the +116 object equals 16. In that case it calls
    /// func_80046F84 with a table entry's byte when that byte is nonzero, calls func_80046F04,
    /// clears the +116 object's byte and returns 1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8003F4EC(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.A0 = 528482304u;
        c.A0 = a.ReadU32(c.A0 + 164u);
        c.SP -= 24u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.V0 = a.ReadU32(c.A0 + 116u);
        c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 92u);
        c.V0 = 16u;
        if (c.V1 != c.V0)
        {
            c.V0 = 0u;
        }
        else
        {
            c.V0 = 0u;
            // The table is reached through the structure at +8, then +120, then +12. The index is
            // the signed byte at 92 of the shared structure itself, not of the +116 object, scaled
            // by 8. For example, index 3 reads the entry's byte at offset 29.
            c.V0 = a.ReadU32(c.A0 + 8u);
            c.V1 = a.ReadU32(c.V0 + 120u);
            c.V0 = (uint)(sbyte)a.ReadU8(c.A0 + 92u);
            c.V1 = a.ReadU32(c.V1 + 12u);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.A0 = (uint)(sbyte)a.ReadU8(c.V0 + 5u);
            if (c.A0 != 0u)
            {
                c.RA = 0x8003F548u;
                func_80046F84(c, m);
            }
            c.RA = 0x8003F550u;
            func_80046F04(c, m);
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V1 = a.ReadU32(c.V0 + 116u);
            c.V0 = 1u;
            // Clearing this byte makes later calls return 0 until the byte is 16 again.
            a.WriteU8(c.V1 + 92u, (byte)0u);
        }
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// Acts on the counter at +98. At zero, it may mark an object and call func_8003BAF0 and
    /// func_8004B54C, then calls func_80048548 and func_80055A70, then decrements the counter. At
    /// any other value, it calls func_8004847C unless the +132 record's first byte differs from 3.
    /// V0 is 0 on return.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8003F578(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.A0 = 528482304u;
        c.A0 = a.ReadU32(c.A0 + 164u);
        c.SP -= 56u;
        a.WriteU32(c.SP + 48u, c.RA);
        c.V0 = (uint)(short)a.ReadU16(c.A0 + 98u);
        if (c.V0 == 0u)
        {
            c.V0 = a.ReadU32(c.A0 + 132u);
            if (c.V0 != 0u)
            {
                // The +116 pointer selects which object gets bit 4 (16) ORed into its halfword at
                // 14. When +116 is set, the object is reached through +116, then 8, then 20, then
                // 0; otherwise through +112, then 4. The same object is passed to func_8003BAF0.
                c.V0 = a.ReadU32(c.A0 + 116u);
                if (c.V0 != 0u)
                {
                    c.V0 = a.ReadU32(c.V0 + 8u);
                    c.V0 = a.ReadU32(c.V0 + 20u);
                    c.V1 = a.ReadU32(c.V0 + 0u);
                    c.V0 = a.ReadU16(c.V1 + 14u);
                    c.V0 = c.V0 | 16u;
                    a.WriteU16(c.V1 + 14u, (ushort)c.V0);
                    c.V0 = a.ReadU32(c.A0 + 116u);
                    c.V0 = a.ReadU32(c.V0 + 8u);
                    c.V0 = a.ReadU32(c.V0 + 20u);
                    c.A0 = a.ReadU32(c.V0 + 0u);
                }
                else
                {
                    c.V0 = a.ReadU32(c.A0 + 112u);
                    c.V1 = a.ReadU32(c.V0 + 4u);
                    c.V0 = a.ReadU16(c.V1 + 14u);
                    c.V0 = c.V0 | 16u;
                    a.WriteU16(c.V1 + 14u, (ushort)c.V0);
                    c.V0 = a.ReadU32(c.A0 + 112u);
                    c.A0 = a.ReadU32(c.V0 + 4u);
                }
                c.RA = 0x8003F638u;
                func_8003BAF0(c, m);
                c.A0 = 2u;
                c.A1 = c.SP + 24u;
                c.A2 = 15u;
                // func_8004B54C receives A0 = 2, three zero bytes at SP+24..26 through A1, and A2
                // = 15.
                a.WriteU8(c.SP + 26u, (byte)0u);
                a.WriteU8(c.SP + 25u, (byte)0u);
                a.WriteU8(c.SP + 24u, (byte)0u);
                c.RA = 0x8003F654u;
                func_8004B54C(c, m);
            }
            c.A0 = 48u;
            c.A1 = 1u;
            c.RA = 0x8003F660u;
            func_80048548(c, m);
            // Fills the block at SP+32 for func_80055A70: bytes 9, 14, 0 and 20 at offsets 0–3, an
            // all-ones word at 4, and 255 in bytes 8–10. The fifth argument, 1, goes to SP+16,
            // where stack arguments follow the four register ones.
            c.A1 = c.SP + 32u;
            c.A2 = 0u;
            c.A0 = 528482304u;
            c.A0 = a.ReadU32(c.A0 + 164u);
            c.V0 = 9u;
            a.WriteU8(c.SP + 32u, (byte)c.V0);
            c.V0 = 14u;
            a.WriteU8(c.SP + 33u, (byte)c.V0);
            c.V0 = 20u;
            a.WriteU8(c.SP + 35u, (byte)c.V0);
            c.V0 = 4294967295u;
            a.WriteU32(c.SP + 36u, c.V0);
            c.V0 = 255u;
            a.WriteU8(c.SP + 40u, (byte)c.V0);
            a.WriteU8(c.SP + 41u, (byte)c.V0);
            a.WriteU8(c.SP + 42u, (byte)c.V0);
            c.V0 = 1u;
            a.WriteU8(c.SP + 34u, (byte)0u);
            a.WriteU32(c.SP + 16u, c.V0);
            c.A3 = c.A0 + 16u;
            c.RA = 0x8003F6B4u;
            func_80055A70(c, m);
            c.V1 = 528482304u;
            c.V1 = a.ReadU32(c.V1 + 164u);
            c.V0 = a.ReadU16(c.V1 + 98u);
            // Decrementing from 0 stores 0xFFFF, which signed half loads read as -1. That negative
            // value is what the other methods test.
            c.V0 -= 1u;
            a.WriteU16(c.V1 + 98u, (ushort)c.V0);
        }
        else
        {
            // Returns with no call only when +132 is nonzero and its record's first byte is not 3.
            // A null pointer or a byte of 3 both call func_8004847C, with A0 still the structure
            // and A1 = 3.
            c.V0 = a.ReadU32(c.A0 + 132u);
            if (c.V0 != 0u)
            {
                c.V1 = a.ReadU8(c.V0 + 0u);
                c.V0 = 3u;
                if (c.V1 != c.V0)
                {
                    goto L0;
                }
            }
            c.A1 = 3u;
            c.RA = 0x8003F6FCu;
            func_8004847C(c, m);
        }
        L0: ;
        c.RA = a.ReadU32(c.SP + 48u);
        c.V0 = 0u;
        c.SP += 56u;
    }

    /// <summary>
    /// Chooses one action per call from bits in the structure's words at +72 and +104. It returns 1
    /// only when a new target from func_80048DB8, or from the global compared under bit 2, is
    /// passed on through func_8004084C to func_80046D74. Otherwise it may pick a new heading and
    /// countdown at label L1, and returns 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8003F70C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.A3 = 528482304u;
        c.A3 = a.ReadU32(c.A3 + 164u);
        c.SP -= 56u;
        // S0 is saved because it carries the candidate heading across the func_800491E4 and
        // func_800A43B8 calls. It is restored before returning.
        a.WriteU32(c.SP + 52u, c.RA);
        a.WriteU32(c.SP + 48u, c.S0);
        c.V0 = a.ReadU32(c.A3 + 72u);
        // Bit 14 (0x4000) of +72 calls func_80048DB8 with 0, the +140 object plus 40, the
        // structure plus 16, and the structure plus 36. The result is stored at offset 0 of the
        // +140 object either way, and a zero result ends the call with 0.
        c.V0 = c.V0 & 16384u;
        if (c.V0 == 0u)
        {
            c.A0 = 0u;
        }
        else
        {
            c.A0 = 0u;
            c.A2 = c.A3 + 16u;
            c.A1 = a.ReadU32(c.A3 + 140u);
            c.A3 = c.A3 + 36u;
            c.A1 = c.A1 + 40u;
            c.RA = 0x8003F748u;
            func_80048DB8(c, m);
            c.V1 = 528482304u;
            c.V1 = a.ReadU32(c.V1 + 164u);
            c.V1 = a.ReadU32(c.V1 + 140u);
            if (c.V0 == 0u)
            {
                a.WriteU32(c.V1 + 0u, c.V0);
                goto L4;
            }
            a.WriteU32(c.V1 + 0u, c.V0);
        }
        c.V1 = 528482304u;
        c.V1 = a.ReadU32(c.V1 + 164u);
        c.V0 = a.ReadU32(c.V1 + 104u);
        c.V0 = c.V0 & 1u;
        // When bit 0 of +104 is set and the counter is negative, this calls func_80046D74(2, 1)
        // and returns 0. A non-negative counter falls through.
        if (c.V0 != 0u)
        {
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 98u);
            if ((int)c.V0 >= 0)
            {
                c.A0 = 2u;
            }
            else
            {
                c.A0 = 2u;
                c.A1 = 1u;
                c.RA = 0x8003F798u;
                func_80046D74(c, m);
                c.V0 = 0u;
                goto L5;
            }
        }
        c.A3 = 528482304u;
        c.A3 = a.ReadU32(c.A3 + 164u);
        c.V1 = a.ReadU32(c.A3 + 104u);
        // Bit 3 of +104 calls func_80048758 with the same arguments as func_80048DB8. A zero
        // result goes to the heading logic at L1.
        c.V0 = c.V1 & 8u;
        if (c.V0 == 0u)
        {
            c.A0 = 0u;
        }
        else
        {
            c.A0 = 0u;
            c.A2 = c.A3 + 16u;
            c.A1 = a.ReadU32(c.A3 + 140u);
            c.A3 = c.A3 + 36u;
            c.A1 = c.A1 + 40u;
            c.RA = 0x8003F7D4u;
            func_80048758(c, m);
            if (c.V0 == 0u)
            {
                goto L1;
            }
            c.A1 = 528482304u;
            c.A1 = a.ReadU32(c.A1 + 164u);
            c.V0 = a.ReadU32(c.A1 + 104u);
            c.V0 = c.V0 & 4u;
            // When bit 2 is also set and the word at GP+1384, offset 1328 matches the word the
            // +140 object's +72 pointer points to, that value becomes the target at offset 0. Its
            // words 36 and 40 are copied to 8 and 12 before the return-1 path at L0.
            if (c.V0 != 0u)
            {
                c.A2 = a.ReadU32(c.A1 + 140u);
                c.V0 = a.ReadU32(c.GP + 1384u);
                c.V1 = a.ReadU32(c.A2 + 72u);
                c.A0 = a.ReadU32(c.V0 + 1328u);
                c.V0 = a.ReadU32(c.V1 + 0u);
                if (c.A0 == c.V0)
                {
                    a.WriteU32(c.A2 + 0u, c.A0);
                    c.V1 = a.ReadU32(c.A1 + 140u);
                    c.V0 = a.ReadU32(c.V1 + 0u);
                    c.V0 = a.ReadU32(c.V0 + 36u);
                    a.WriteU32(c.V1 + 8u, c.V0);
                    c.V1 = a.ReadU32(c.A1 + 140u);
                    c.V0 = a.ReadU32(c.V1 + 0u);
                    c.V0 = a.ReadU32(c.V0 + 40u);
                    a.WriteU32(c.V1 + 12u, c.V0);
                    c.V1 = a.ReadU32(c.A1 + 140u);
                    goto L0;
                }
            }
            c.A3 = 528482304u;
            c.A3 = a.ReadU32(c.A3 + 164u);
            c.A2 = a.ReadU32(c.A3 + 140u);
            c.V0 = a.ReadU32(c.A2 + 72u);
            c.V1 = a.ReadU32(c.A2 + 4u);
            c.A1 = a.ReadU32(c.V0 + 0u);
            // Otherwise the candidate is that pointed-to word. The code goes to L1 when the
            // candidate is already at +4, or when the unsigned halves at offset 4 behind the
            // candidate's +12 and the structure's +12 are equal.
            if (c.V1 == c.A1)
            {
                goto L1;
            }
            c.V0 = a.ReadU32(c.A3 + 12u);
            c.V1 = a.ReadU32(c.A1 + 12u);
            c.A0 = a.ReadU16(c.V0 + 4u);
            c.V0 = a.ReadU16(c.V1 + 4u);
            if (c.A0 == c.V0)
            {
                c.A0 = 3u;
                goto L1;
            }
            c.A0 = 3u;
            // Stores the candidate at +4 and copies its words 36, 40 and 44 to 8, 12 and 16. It
            // then calls func_80046D74(3, 1) and returns 0.
            a.WriteU32(c.A2 + 4u, c.A1);
            c.V1 = a.ReadU32(c.A3 + 140u);
            c.V0 = a.ReadU32(c.V1 + 4u);
            c.V0 = a.ReadU32(c.V0 + 36u);
            a.WriteU32(c.V1 + 8u, c.V0);
            c.V1 = a.ReadU32(c.A3 + 140u);
            c.V0 = a.ReadU32(c.V1 + 4u);
            c.V0 = a.ReadU32(c.V0 + 40u);
            a.WriteU32(c.V1 + 12u, c.V0);
            c.V1 = a.ReadU32(c.A3 + 140u);
            c.V0 = a.ReadU32(c.V1 + 4u);
            c.V0 = a.ReadU32(c.V0 + 44u);
            c.A1 = 1u;
            a.WriteU32(c.V1 + 16u, c.V0);
            c.RA = 0x8003F908u;
            func_80046D74(c, m);
            c.V0 = 0u;
            goto L5;
        }
        // Without bit 3, bit 2 alone runs func_80048DB8 again. A nonzero result takes the same
        // copy and return-1 path as above; zero goes to L1.
        c.V0 = c.V1 & 4u;
        if (c.V0 == 0u)
        {
            c.A2 = c.A3 + 16u;
            goto L1;
        }
        c.A2 = c.A3 + 16u;
        c.A1 = a.ReadU32(c.A3 + 140u);
        c.A3 = c.A3 + 36u;
        c.A1 = c.A1 + 40u;
        c.RA = 0x8003F92Cu;
        func_80048DB8(c, m);
        c.A0 = 528482304u;
        c.A0 = a.ReadU32(c.A0 + 164u);
        c.V1 = a.ReadU32(c.A0 + 140u);
        if (c.V0 == 0u)
        {
            a.WriteU32(c.V1 + 0u, c.V0);
            goto L1;
        }
        a.WriteU32(c.V1 + 0u, c.V0);
        c.V1 = a.ReadU32(c.A0 + 140u);
        c.V0 = a.ReadU32(c.V1 + 0u);
        c.V0 = a.ReadU32(c.V0 + 36u);
        a.WriteU32(c.V1 + 8u, c.V0);
        c.V1 = a.ReadU32(c.A0 + 140u);
        c.V0 = a.ReadU32(c.V1 + 0u);
        c.V0 = a.ReadU32(c.V0 + 40u);
        a.WriteU32(c.V1 + 12u, c.V0);
        c.V1 = a.ReadU32(c.A0 + 140u);
        // L0 is shared by both return-1 paths with V1 holding the +140 object. func_8004084C's
        // result becomes A0 for func_80046D74, with A1 = 1.
        L0: ;
        c.V0 = a.ReadU32(c.V1 + 0u);
        c.V0 = a.ReadU32(c.V0 + 44u);
        a.WriteU32(c.V1 + 16u, c.V0);
        c.RA = 0x8003F998u;
        func_8004084C(c, m);
        c.A0 = c.V0;
        c.A1 = 1u;
        c.RA = 0x8003F9A4u;
        func_80046D74(c, m);
        c.V0 = 1u;
        goto L5;
        L1: ;
        c.T0 = 528482304u;
        c.T0 = a.ReadU32(c.T0 + 164u);
        c.V0 = a.ReadU32(c.T0 + 104u);
        // L1: bit 1 of +104 enables the heading logic. When it is clear, the call returns 0.
        c.V0 = c.V0 & 2u;
        if (c.V0 == 0u)
        {
            c.V0 = 0u;
            goto L5;
        }
        c.V0 = 0u;
        c.V0 = a.ReadU32(c.T0 + 140u);
        c.A1 = a.ReadU32(c.T0 + 128u);
        c.A0 = (uint)(short)a.ReadU16(c.V0 + 78u);
        c.V1 = (uint)(short)a.ReadU16(c.A1 + 66u);
        c.V0 = a.ReadU16(c.V0 + 78u);
        if (c.A0 != c.V1)
        {
            c.S0 = 32767u;
        }
        else
        {
            c.S0 = 32767u;
            c.A2 = a.ReadU32(c.T0 + 36u);
            a.WriteU32(c.SP + 16u, c.A2);
            c.V0 = a.ReadU32(c.T0 + 8u);
            c.V0 = a.ReadU16(c.V0 + 88u);
            c.V1 = a.ReadU32(c.T0 + 40u);
            c.V0 = c.V0 << 16;
            // Shifting left 16 and then arithmetically right 17 halves a signed half. For example,
            // 0xFFF0 (-16) gives -8, and 40 gives 20. Both vectors use struct+40 minus this value
            // as their second word.
            c.V0 = (uint)((int)c.V0 >> 17);
            c.V1 = c.V1 - c.V0;
            a.WriteU32(c.SP + 20u, c.V1);
            c.A3 = a.ReadU32(c.T0 + 44u);
            c.A0 = c.SP + 16u;
            a.WriteU32(c.SP + 32u, c.A2);
            a.WriteU32(c.SP + 36u, c.V1);
            a.WriteU32(c.SP + 24u, c.A3);
            a.WriteU32(c.SP + 40u, c.A3);
            c.V0 = (uint)(short)a.ReadU16(c.T0 + 20u);
            c.A1 = c.SP + 32u;
            // 5v shifted left 4, minus 5v, is 75v, and the shift right 10 scales by 75/1024. For
            // example, v = 1024 gives 75 and v = -1024 gives -75. This offsets the first and third
            // words of the SP+32 vector by the halves at struct+20 and struct+32.
            c.V1 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = (uint)((int)c.V0 >> 10);
            c.A2 = c.A2 + c.V0;
            a.WriteU32(c.SP + 32u, c.A2);
            c.V0 = (uint)(short)a.ReadU16(c.T0 + 32u);
            c.A2 = 0u;
            c.V1 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = (uint)((int)c.V0 >> 10);
            c.A3 = c.A3 + c.V0;
            a.WriteU32(c.SP + 40u, c.A3);
            c.RA = 0x8003FA78u;
            // func_800491E4 receives the SP+16 vector, the SP+32 vector and 0. A result of exactly
            // 1 turns the heading; any other result runs the countdown instead.
            func_800491E4(c, m);
            c.V1 = 1u;
            if (c.V0 != c.V1)
            {
                c.V1 = 65536u;
            }
            else
            {
                c.V1 = 65536u;
                c.V0 = 528482304u;
                c.V0 = a.ReadU32(c.V0 + 164u);
                c.V0 = a.ReadU32(c.V0 + 72u);
                c.V0 = c.V0 & c.V1;
                // Bit 16 of +72 chooses the sign: heading = obj+66 plus or minus (result & 1024).
                // So the heading either stays the same or turns by 1024, a quarter of 4096.
                if (c.V0 != 0u)
                {
                    c.RA = 0x8003FAACu;
                    func_800A43B8(c, m);
                    c.V0 = c.V0 & 1024u;
                    c.S0 = 0u - c.V0;
                }
                else
                {
                    c.RA = 0x8003FAC0u;
                    func_800A43B8(c, m);
                    c.S0 = c.V0 & 1024u;
                }
                c.V0 = 528482304u;
                c.V0 = a.ReadU32(c.V0 + 164u);
                c.V0 = a.ReadU32(c.V0 + 128u);
                c.V0 = a.ReadU16(c.V0 + 66u);
                c.S0 = c.S0 + c.V0;
                goto L2;
            }
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V1 = a.ReadU32(c.V0 + 140u);
            c.V0 = a.ReadU8(c.V1 + 76u);
            // This countdown byte is the same offset-76 byte that func_8003F140 sets to 1. While
            // it stays nonzero, S0 keeps 32767 and nothing changes. A byte of 0 wraps to 255.
            c.V0 = c.V0 - 1u;
            a.WriteU8(c.V1 + 76u, (byte)c.V0);
            c.V0 = c.V0 & 255u;
            if (c.V0 != 0u)
            {
                c.V0 = c.S0 << 16;
                goto L3;
            }
            c.V0 = c.S0 << 16;
            c.RA = 0x8003FB1Cu;
            func_800A43B8(c, m);
            c.V1 = c.V0;
            if ((int)c.V1 >= 0)
            {
                c.V0 = (uint)((int)c.V0 >> 12);
            }
            else
            {
                c.V0 = (uint)((int)c.V0 >> 12);
                c.V0 = c.V1 + 4095u;
                c.V0 = (uint)((int)c.V0 >> 12);
            }
            c.V0 = c.V0 << 12;
            c.S0 = c.V1 - c.V0;
            L2: ;
            c.V0 = c.S0 << 16;
            L3: ;
            // L3 sign-extends the low half of S0. A value of 32767 means no heading was chosen, so
            // the call returns 0 without writing anything.
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V1 = 32767u;
            if (c.V0 == c.V1)
            {
                c.V0 = c.S0 & 4095u;
                goto L4;
            }
            // The new heading goes to offset 78 of the +140 object and offset 10 of the +128
            // object, and flag 512 is set.
            c.V0 = c.S0 & 4095u;
            c.V1 = 528482304u;
            c.V1 = a.ReadU32(c.V1 + 164u);
            c.A1 = a.ReadU32(c.V1 + 128u);
            c.A0 = a.ReadU32(c.V1 + 140u);
            a.WriteU16(c.A0 + 78u, (ushort)c.V0);
            a.WriteU16(c.A1 + 10u, (ushort)c.V0);
            c.V1 = a.ReadU32(c.V1 + 128u);
            c.V0 = a.ReadU32(c.V1 + 0u);
            c.V0 = c.V0 | 512u;
            a.WriteU32(c.V1 + 0u, c.V0);
            c.RA = 0x8003FB88u;
            func_800A43B8(c, m);
            c.V1 = 3054174208u;
            c.V1 = c.V1 | 24759u;
            // The signed multiply leaves the high word in HI. (HI + r) >> 6, minus r's sign bit,
            // gives r/90 truncated. That quotient is rebuilt as 3q*15*2 = 90q, so the stored byte
            // is r mod 90 plus 45. For example, r = 200 gives q = 2, remainder 20, and 65 stored.
            // Any non-negative r gives 45..134 countdown calls.
            long b = (long)((int)c.V0) * (long)((int)c.V1);
            c.LO = (uint)b;
            c.HI = (uint)(b >> 32);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T1 = c.HI;
            c.A0 = c.T1 + c.V0;
            c.A0 = (uint)((int)c.A0 >> 6);
            c.A0 = c.A0 - c.V1;
            c.V1 = c.A0 << 1;
            c.V1 = c.V1 + c.A0;
            c.A0 = c.V1 << 4;
            c.A0 = c.A0 - c.V1;
            c.A0 = c.A0 << 1;
            c.V1 = 528482304u;
            c.V1 = a.ReadU32(c.V1 + 164u);
            c.V0 = c.V0 - c.A0;
            c.V1 = a.ReadU32(c.V1 + 140u);
            c.V0 += 45u;
            a.WriteU8(c.V1 + 76u, (byte)c.V0);
            goto L4;
        }
        a.WriteU16(c.A1 + 10u, (ushort)c.V0);
        c.V1 = a.ReadU32(c.T0 + 128u);
        c.V0 = a.ReadU32(c.V1 + 0u);
        c.V0 = c.V0 | 512u;
        a.WriteU32(c.V1 + 0u, c.V0);
        L4: ;
        c.V0 = 0u;
        L5: ;
        // Restores RA and S0 from the frame. V0 was already set to 0 or 1 by the path taken.
        c.RA = a.ReadU32(c.SP + 52u);
        c.S0 = a.ReadU32(c.SP + 48u);
        c.SP += 56u;
    }
}
