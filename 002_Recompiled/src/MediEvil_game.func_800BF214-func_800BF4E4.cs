using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Reserves S1 bytes from the table whose base is the word at 0x800F0000-0x2EC4, 8 bytes per
    /// entry: a flag and address word, then a size word. V0 ends as the chosen entry's first word,
    /// or 0xFFFFFFFF when nothing fits. S0-S3 and RA are saved in a 0x28-byte frame and restored at
    /// L4 on every path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BF214(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 0x800F0000u;                   // v0 = 2148466688
        c.V0 = a.ReadU32(c.V0 - 0x35C4u);   // v0 = *(2148452924)
        c.SP = c.SP - 0x28u;                // sp = sp + 0xffffffd8
        a.WriteU32(c.SP + 0x14u, c.S1);     // store sp + 20, $s1
        c.S1 = c.A0;                        // $s1 = $a0
        a.WriteU32(c.SP + 0x10u, c.S0);     // store sp + 16, $s0
        c.S0 = 0u;                          // $s0 = $zero
        a.WriteU32(c.SP + 0x18u, c.S2);     // store sp + 24, $s2
        c.S2 = 0xFFFFFFFFu;                 // $s2 = -1
        a.WriteU32(c.SP + 0x20u, c.RA);     // store sp + 32, $ra
        if (c.V0 != 0u) 
        {
            // S3 is saved on both paths before the else arm zeroes it.
            a.WriteU32(c.SP + 0x1Cu, c.S3); // store sp + 28, $s3
        }
        else 
        {
            a.WriteU32(c.SP + 0x1Cu, c.S3); // store sp + 28, $s3
            c.S3 = 0u;                      // $s3 = $zero
            goto L0;
        }
        c.V0 = 0x10000u;                    // v0 = 65536
        c.V1 = 0x800F0000u;                 // v1 = 2148466688
        c.V1 = a.ReadU32(c.V1 - 0x35C0u);   // v1 = *(2148452928)
        c.A0 = 0x800F0000u;                 // a0 = 2148466688
        c.A0 = a.ReadU32(c.A0 - 0x3614u);   // a0 = *(2148452844)
        c.V0 = c.V0 - c.V1;                 // v0 = v0 - v1
        // S3 is a reserve that a bit-30 block must keep beyond the request. Example: 0xF000 at
        // -0x35C0 and shift 4 give 0x1000 << 4 = 0x10000. It is zero when the word at -0x35C4 is
        // zero.
        c.S3 = c.V0 << (int)c.A0 % 32;      // $s3 = v0 << a0
    L0:
        c.V1 = 0x800F0000u;                 // v1 = 2148466688
        c.V1 = a.ReadU32(c.V1 - 0x360Cu);   // v1 = *(2148452852)
        // When S1 has any bit outside the word at -0x360C, that word is added before the shift
        // pair truncates. Example: word 0xFF, shift 8, request 0x123 becomes 0x222, then 0x200.
        c.V0 = ~(0u | c.V1);                // v0 = ~v1
        c.V0 = c.S1 & c.V0;                 // v0 = $s1 & v0
        if (c.V0 != 0u) 
        {
            c.S1 = c.S1 + c.V1;             // $s1 = $s1 + v1
        }
        c.V0 = 0x800F0000u;                 // v0 = 2148466688
        c.V0 = a.ReadU32(c.V0 - 0x3614u);   // v0 = *(2148452844)
        c.V1 = 0x800F0000u;                 // v1 = 2148466688
        c.V1 = a.ReadU32(c.V1 - 0x2EC4u);   // v1 = *(2148454716)
        // The right shift is arithmetic, so a size with bit 31 set keeps it; the left shift then
        // clears the low bits.
        c.S1 = (uint)((int)c.S1 >> (int)c.V0 % 32);  // $s1 = $s1 >> v0
        c.S1 = c.S1 << (int)c.V0 % 32;      // $s1 = $s1 << v0
        c.V0 = a.ReadU32(c.V1);             // v0 = *(v1coeff_0)
        c.V1 = 0x40000000u;                 // v1 = 1073741824
        c.V0 = c.V0 & c.V1;                 // v0 = v0 & v1
        // When entry 0 has bit 30 set, index 0 is taken with no scan and no call.
        if (c.V0 != 0u) 
        {
            c.S2 = 0u;                      // $s2 = $zero
        }
        else 
        {
            // RA gets the address after the call, as the jal would set it.
            c.RA = 0x800BF2C4u;             // $ra
            func_800C33B8(c, m);            // jal func_800C33B8
            c.V1 = 0x800F0000u;             // v1 = 2148466688
            c.V1 = a.ReadU32(c.V1 - 0x2ECCu);  // v1 = *(2148454708)
            // The count at -0x2ECC is compared signed, so a zero or negative count leaves S2 at -1
            // and the call fails.
            c.V0 = (uint)((int)c.S0 < (int)c.V1 ? 1 : 0);    // v0 = $s0 < v1
            if (c.V0 == 0u) 
            {
                c.V0 = c.S0 << 3;           // v0 = $s0 << 3
            }
            else 
            {
                c.V0 = c.S0 << 3;           // v0 = $s0 << 3
                c.A3 = 0x40000000u;         // a3 = 1073741824
                c.A2 = 0x80000000u;         // a2 = 2147483648
                c.A1 = c.V1;                // a1 = v1
                c.V1 = 0x800F0000u;         // v1 = 2148466688
                c.V1 = a.ReadU32(c.V1 - 0x2EC4u);  // v1 = *(2148454716)
                c.A0 = c.V0 + c.V1;         // a0 = v0 + v1
                while (true) 
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V1 = a.ReadU32(c.A0);     // v1 = *(a0coeff_0)
                    // The first entry with bit 30 set is chosen. Failing that, it is the first
                    // with bit 31 set and an unsigned size of at least S1.
                    c.V0 = c.V1 & c.A3;         // v0 = v1 & a3
                    if (c.V0 != 0u) 
                    {
                        c.V0 = c.V1 & c.A2;     // v0 = v1 & a2
                    }
                    else 
                    {
                        c.V0 = c.V1 & c.A2;     // v0 = v1 & a2
                        if (c.V0 == 0u) 
                        {
                            goto L3;
                        }
                        c.V0 = a.ReadU32(c.A0 + 0x4u);  // v0 = *(a0coeff_4)
                        c.V0 = (uint)(c.V0 < c.S1 ? 1 : 0);  // v0 = v0 < $s1
                        if (c.V0 != 0u) 
                        {
                            goto L3;
                        }
                    }
                    c.S2 = c.S0;                // $s2 = $s0
                    goto L2;
                L3:
                    c.S0 = c.S0 + 1u;           // $s0 = $s0 + 1
                    c.V0 = (uint)((int)c.S0 < (int)c.A1 ? 1 : 0);    // v0 = $s0 < a1
                    if (c.V0 == 0u) 
                    {
                        break;
                    }
                    c.A0 = c.A0 + 0x8u;         // a0 = a0 + 8
                }
                c.A0 = c.A0 + 0x8u;             // a0 = a0 + 8
            }
        }
    L2:
        c.V0 = 0xFFFFFFFFu;                 // v0 = -1
        // S2 still -1 means no match; V0 already holds the failure result.
        if (c.S2 == c.V0) 
        {
            c.S0 = c.S2 << 3;               // $s0 = $s2 << 3
            goto L4;
        }
        c.S0 = c.S2 << 3;                   // $s0 = $s2 << 3
        c.A3 = 0x800F0000u;                 // a3 = 2148466688
        c.A3 = a.ReadU32(c.A3 - 0x2EC4u);   // a3 = *(2148454716)
        c.A2 = c.S0 + c.A3;                 // a2 = $s0 + a3
        c.V1 = a.ReadU32(c.A2);             // v1 = *(a2coeff_0)
        c.T0 = 0x40000000u;                 // t0 = 1073741824
        c.V0 = c.V1 & c.T0;                 // v0 = v1 & t0
        // A bit-30 block must lie below the count and still keep S3 bytes after the request, else
        // V0 stays -1.
        if (c.V0 != 0u) 
        {
            c.V0 = 0x800F0000u;             // v0 = 2148466688
            c.V0 = a.ReadU32(c.V0 - 0x2ECCu);  // v0 = *(2148454708)
            c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);  // v0 = $s2 < v0
            if (c.V0 == 0u) 
            {
                c.V0 = 0xFFFFFFFFu;      // v0 = -1
            }
            else 
            {
                c.V0 = 0xFFFFFFFFu;      // v0 = -1
                c.V0 = a.ReadU32(c.A2 + 0x4u);  // v0 = *(a2coeff_4)
                c.V0 = c.V0 - c.S3;      // v0 = v0 - $s3
                c.V0 = (uint)(c.V0 < c.S1 ? 1 : 0);  // v0 = v0 < $s1
                if (c.V0 != 0u) 
                {
                    c.V0 = 0xFFFFFFFFu;  // v0 = -1
                }
                else 
                {
                    c.V0 = 0xFFFFFFFFu;  // v0 = -1
                    c.A1 = 0x0FFF0000u;  // a1 = 268369920
                    c.A1 = c.A1 | 0x0000FFFFu;  // a1 = a1 | 65535
                    // Split: entry S2+1 becomes a new bit-30 block starting S1 past the chosen
                    // one, holding what is left. Example: word 0x40012000, size 0x8000, request
                    // 0x2000 gives 0x40014000 with size 0x6000.
                    c.A0 = c.S2 + 1u;    // a0 = $s2 + 1
                    c.V1 = c.A0 << 3;    // v1 = a0 << 3
                    c.V0 = a.ReadU32(c.A2);  // v0 = *(a2coeff_0)
                    c.V1 = c.V1 + c.A3;  // v1 = v1 + a3
                    c.V0 = c.V0 & c.A1;  // v0 = v0 & a1
                    c.V0 = c.V0 + c.S1;  // v0 = v0 + $s1
                    c.V0 = c.V0 | c.T0;  // v0 = v0 | t0
                    a.WriteU32(c.V1, c.V0);  // store v1index, v0
                    c.V0 = a.ReadU32(c.A2 + 0x4u);  // v0 = *(a2coeff_4)
                    c.V0 = c.V0 - c.S1;  // v0 = v0 - $s1
                    a.WriteU32(c.V1 + 0x4u, c.V0);  // store coeff_4, v0
                    c.V0 = a.ReadU32(c.A2);  // v0 = *(a2coeff_0)
                    c.At = 0x800F0000u;  // at = 2148466688
                    // The free-block split below inserts its remainder at the index kept in this
                    // word.
                    a.WriteU32(c.At - 0x2EC8u, c.A0);  // store -11976, a0
                    a.WriteU32(c.A2 + 0x4u, c.S1);  // store coeff_4, $s1
                    // Clearing the top four bits drops bits 30 and 31, so later scans skip this
                    // entry.
                    c.V0 = c.V0 & c.A1;  // v0 = v0 & a1
                    a.WriteU32(c.A2, c.V0);  // store a2coeff_0, v0
                    c.RA = 0x800BF3F4u;  // $ra
                    func_800C33B8(c, m);  // jal func_800C33B8
                    c.V0 = 0x800F0000u;  // v0 = 2148466688
                    c.V0 = a.ReadU32(c.V0 - 0x2EC4u);  // v0 = *(2148454716)
                    c.V0 = c.S0 + c.V0;  // v0 = $s0 + v0
                    c.V0 = a.ReadU32(c.V0);  // v0 = *(v0coeff_0)
                }
            }
        }
        else 
        {
            c.T0 = a.ReadU32(c.A2 + 0x4u);  // t0 = *(a2coeff_4)
            // A bit-31 block is split only when strictly larger than the request; an exact fit is
            // taken whole.
            c.V0 = (uint)(c.S1 < c.T0 ? 1 : 0);  // v0 = $s1 < t0
            if (c.V0 == 0u) 
            {
                c.A0 = 0x0FFF0000u;  // a0 = 268369920
            }
            else 
            {
                c.A0 = 0x0FFF0000u;  // a0 = 268369920
                c.A2 = 0x800F0000u;  // a2 = 2148466688
                c.A2 = a.ReadU32(c.A2 - 0x2EC8u);  // a2 = *(2148454712)
                c.V0 = 0x800F0000u;  // v0 = 2148466688
                c.V0 = a.ReadU32(c.V0 - 0x2ECCu);  // v0 = *(2148454708)
                // With the index at -0x2EC8 not below the count, no remainder entry is written.
                c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0);  // v0 = a2 < v0
                if (c.V0 == 0u) 
                {
                    c.V1 = c.V1 + c.S1;  // v1 = v1 + $s1
                }
                else 
                {
                    c.V1 = c.V1 + c.S1;  // v1 = v1 + $s1
                    c.V0 = c.A2 << 3;    // v0 = a2 << 3
                    c.V0 = c.V0 + c.A3;  // v0 = v0 + a3
                    c.A0 = 0x80000000u;  // a0 = -2147483648
                    c.V1 = c.V1 | c.A0;  // v1 = v1 | a0
                    // The entry already at that index is read first and moved one slot up, because
                    // the remainder overwrites it; the index word then advances by one.
                    c.A1 = a.ReadU32(c.V0);  // a1 = *(v0coeff_0)
                    c.A0 = a.ReadU32(c.V0 + 0x4u);  // a0 = *(v0coeff_4)
                    a.WriteU32(c.V0, c.V1);  // store v0index, v1
                    c.V1 = c.T0 - c.S1;  // v1 = t0 - $s1
                    a.WriteU32(c.V0 + 0x4u, c.V1);  // store coeff_4, v1
                    c.V1 = c.A2 + 1u;    // v1 = a2 + 1
                    c.At = 0x800F0000u;  // at = 2148466688
                    a.WriteU32(c.At - 0x2EC8u, c.V1);  // store -11976, v1
                    a.WriteU32(c.V0 + 0x8u, c.A1);  // store v0coeff_8, a1
                    a.WriteU32(c.V0 + 0xcu, c.A0);  // store v0coeff_c, a0
                    c.A0 = 0x0FFF0000u;  // a0 = 268369920
                }
            }
            c.V1 = 0x800F0000u;  // v1 = 2148466688
            c.V1 = a.ReadU32(c.V1 - 0x2EC4u);  // v1 = *(2148454716)
            c.S0 = c.S2 << 3;        // $s0 = $s2 << 3
            c.V1 = c.S0 + c.V1;      // v1 = $s0 + v1
            c.V0 = a.ReadU32(c.V1);  // v0 = *(v1coeff_0)
            c.A0 = c.A0 | 0x0000FFFFu;  // a0 = a0 | 65535
            a.WriteU32(c.V1 + 0x4u, c.S1);  // store coeff_4, $s1
            c.V0 = c.V0 & c.A0;      // v0 = v0 & a0
            a.WriteU32(c.V1, c.V0);  // store v1coeff_0, v0
            c.RA = 0x800BF4A8u;      // $ra
            func_800C33B8(c, m);     // jal func_800C33B8
            c.V0 = 0x800F0000u;      // v0 = 2148466688
            c.V0 = a.ReadU32(c.V0 - 0x2EC4u);  // v0 = *(2148454716)
            c.S0 = c.S0 + c.V0;      // $s0 = $s0 + v0
            c.V0 = a.ReadU32(c.S0);  // v0 = *($s0coeff_0)
        }
    L4:
        c.RA = a.ReadU32(c.SP + 0x20u);     // $ra
        c.S3 = a.ReadU32(c.SP + 0x1Cu);     // $s3
        c.S2 = a.ReadU32(c.SP + 0x18u);     // $s2
        c.S1 = a.ReadU32(c.SP + 0x14u);     // $s1
        c.S0 = a.ReadU32(c.SP + 0x10u);     // $s0
        c.SP = c.SP + 0x28u;                // sp = sp + 0x28
    }

    /// <summary>
    /// Compares at most A2 bytes of the strings at A0 and A1. V0 is 0 when they match that far or
    /// end together, otherwise the difference of the first unequal bytes. If both pointers are null
    /// it is 0, only A0 null gives -1, only A1 null gives 1. Example: "abc" against "abd" with A2 =
    /// 3 gives -1; with A2 = 2 it gives 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BF4E4(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        if (c.A0 == 0u || c.A1 == 0u) 
        {
            if (c.A0 == c.A1) 
            {
                c.V0 = 0u;                          // v0 = $zero
                return;
            }
            c.V0 = 0u;                              // v0 = $zero
            if (c.A0 == 0u) 
            {
                c.V0 = 0xFFFFFFFFu;      // v0 = -1
                return;
            }
            c.V0 = 0xFFFFFFFFu;                     // v0 = -1
            c.V0 = 1u;                              // v0 = 1
            return;
        }
        c.A2 = c.A2 - 1u;                   // a2 = a2 + 0xffffffff
        // A2 is signed here: 0, or any value from 0x80000000 up, returns 0 without reading.
        if ((int)c.A2 < 0) 
        {
            c.V0 = 0u;                          // v0 = $zero
            return;
        }
        c.V0 = 0u;                              // v0 = $zero
    L0:
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        // Bytes are sign-extended, so 0x80-0xFF sort below ASCII: 0x41 against 0xC1 yields 0x41 -
        // (-0x3F) = 0x80.
        c.V1 = (uint)(sbyte)a.ReadU8(c.A0);   // v1 = (int8_t)*(a0coeff_0)
        c.V0 = (uint)(sbyte)a.ReadU8(c.A1);   // v0 = (int8_t)*(a1coeff_0)
        if (c.V1 != c.V0) 
        {
            c.A1 = c.A1 + 1u;               // a1 = a1 + 1
            goto L1;
        }
        c.A1 = c.A1 + 1u;                   // a1 = a1 + 1
        // Equal zero bytes end both strings, giving 0.
        if (c.V1 == 0u) 
        {
            c.A0 = c.A0 + 1u;               // a0 = a0 + 1
            goto L2;
        }
        c.A0 = c.A0 + 1u;                   // a0 = a0 + 1
        c.A2 = c.A2 - 1u;                   // a2 = a2 + 0xffffffff
        if ((int)c.A2 >= 0) 
        {
            goto L0;
        }
    L1:
        if ((int)c.A2 >= 0) 
        {
            c.V1 = (uint)(sbyte)a.ReadU8(c.A0);  // v1 = (int8_t)*(a0coeff_0)
            // A1 has already moved past the unequal byte, hence the -1 offset; A0 has not.
            c.V0 = (uint)(sbyte)a.ReadU8(c.A1 + 0xffffffffu);  // v0 = (int8_t)*(a1coeff_ffffffff)
            c.V0 = c.V1 - c.V0;              // v0 = v1 - v0
            return;
        }
    L2:
        c.V0 = 0u;                              // v0 = $zero
    }
}
