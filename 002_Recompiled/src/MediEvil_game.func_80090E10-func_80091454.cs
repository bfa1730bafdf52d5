/*
 * Handlers that work on a state block: the word at offset 144 of the object whose pointer sits at
 * offset 164 of a fixed base address. Most of them end in one of two ways: they send a numeric
 * code to func_80046D74 and return 1 in V0, or they run one steering step, func_80090FFC, then
 * func_80091BC8 and return 0. func_80090FFC checks the object against the current entry of a
 * 12-entry point list at the start of the block and passes that point to helpers. It also records
 * the object's position in a 43-slot ring at offset 332 and drags 14 trailing records at offset
 * 116 one slot forward through that ring. func_80091454 does the same drag but stops each record
 * at the newest slot and reports whether any moved. The flag at offset 328 is set by func_80090FFC
 * on the final point and picks the branch in two handlers.
 */
using Recompiled;
using Hexa.NET.ImGui;
using System.Numerics;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {

    public static partial class MediEvil_game {
        
        /// <summary>
        /// Loads the state block into S0 and calls func_80091924 with A0 = 1. If the word at offset
        /// 284 is zero, a nonzero result from func_80091514 leads to the step path; otherwise code
        /// 2 goes to func_80046D74. If the word is nonzero, the step path needs it to equal the
        /// word at 288 and func_80091514 to succeed; any other case sends code 4. V0 ends as 0
        /// after the step path and 1 after func_80046D74.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80090E10(CpuContext c, IMemory memory) { 
            PSMemory m = (PSMemory)memory; 
            
    c.SP = c.SP - 24u;
    c.V0 = 528482304u;
    c.V0 = m.ReadU32(c.V0 + 164u);
    m.WriteU32(c.SP + 20u, c.RA);
    m.WriteU32(c.SP + 16u, c.S0);
    c.S0 = m.ReadU32(c.V0 + 144u);
    c.A0 = 1u;
    c.RA = 2148077104u;
    func_80091924(c, memory);
    // S0 holds the block pointer across the call to func_80091924 because it is saved in the frame
    // and restored at the end.
    c.V1 = m.ReadU32(c.S0 + 284u);
    bool advance = false;
    if (c.V1 != 0)
    {
        c.V0 = m.ReadU32(c.S0 + 288u);
        if (c.V1 != c.V0)
        {
            c.A0 = 4u;
        }
        else
        {
            c.A0 = 4u;
            c.RA = 2148077144u;
            func_80091514(c, memory);
            if (c.V0 != 0)
            {
                c.A0 = 4u;
                advance = true;
            }
            else
            {
                c.A0 = 4u;
            }
        }
    }
    else
    {
        c.RA = 2148077168u;
        func_80091514(c, memory);
        if (c.V0 != 0)
        {
            c.A0 = 2u;
            advance = true;
        }
        else
        {
            c.A0 = 2u;
        }
    }
    if (advance)
    {
        c.RA = 2148077200u;
        func_80090FFC(c, memory);
        c.RA = 2148077208u;
        func_80091BC8(c, memory);
        c.V0 = 0;
    }
    else
    {
        c.A1 = 1u;
        c.RA = 2148077184u;
        func_80046D74(c, memory);
        c.V0 = 1u;
    }
    // RA and S0 come back from the frame before the stack pointer is released, so the caller sees
    // its own values.
    c.RA = m.ReadU32(c.SP + 20u);
    c.S0 = m.ReadU32(c.SP + 16u);
    c.SP = c.SP + 24u;
} 
        
        /// <summary>
        /// Reads the flag at offset 328 before stepping. If it is 1, code 2 goes to func_80046D74
        /// and V0 is 1. Otherwise one steering step and func_80091BC8 run and V0 is 0. The call
        /// whose step sets the flag still returns 0; the switch happens on the next call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80090EAC(CpuContext c, IMemory memory) { 
            PSMemory m = (PSMemory)memory; 
            
    c.V0 = 528482304u;
    c.V0 = m.ReadU32(c.V0 + 164u);
    c.SP = c.SP - 24u;
    m.WriteU32(c.SP + 16u, c.RA);
    c.V0 = m.ReadU32(c.V0 + 144u);
    c.V1 = m.ReadU32(c.V0 + 328u);
    c.V0 = 1u;
    if (c.V1 == c.V0)
    {
        c.A0 = 2u;
        c.A1 = 1u;
        c.RA = 2148077300u;
        func_80046D74(c, memory);
        c.V0 = 1u;
    }
    else
    {
        c.A0 = 2u;
        c.RA = 2148077276u;
        func_80090FFC(c, memory);
        c.RA = 2148077284u;
        func_80091BC8(c, memory);
        c.V0 = 0;
    }
    c.RA = m.ReadU32(c.SP + 16u);
    c.SP = c.SP + 24u;
} 
        
        /// <summary>
        /// Passes whatever A0 the caller supplied to func_80091514. A zero result sends code 15 to
        /// func_80046D74 and returns 1; a nonzero result runs the steering step and func_80091BC8
        /// and returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80090F08(CpuContext c, IMemory memory) { 
            PSMemory m = (PSMemory)memory; 
            
    c.SP = c.SP - 24u;
    m.WriteU32(c.SP + 16u, c.RA);
    c.RA = 2148077336u;
    func_80091514(c, memory);
    if (c.V0 == 0)
    {
        c.A0 = 15u;
        c.A1 = 1u;
        c.RA = 2148077376u;
        func_80046D74(c, memory);
        c.V0 = 1u;
    }
    else
    {
        c.A0 = 15u;
        c.RA = 2148077352u;
        func_80090FFC(c, memory);
        c.RA = 2148077360u;
        func_80091BC8(c, memory);
        c.V0 = 0;
    }
    c.RA = m.ReadU32(c.SP + 16u);
    c.SP = c.SP + 24u;
} 
        
        /// <summary>
        /// Always runs func_80091BC8 and returns 0. Until the flag at 328 is 1 it takes a steering
        /// step. Afterwards it calls func_800482FC with A0 = 0 and lets func_80091454 pull the
        /// trailing records along. Once no record moved, it passes the object pointer and 3 to
        /// func_8004847C.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80090F54(CpuContext c, IMemory memory) { 
            PSMemory m = (PSMemory)memory; 
            
    c.V0 = 528482304u;
    c.V0 = m.ReadU32(c.V0 + 164u);
    c.SP = c.SP - 24u;
    m.WriteU32(c.SP + 16u, c.RA);
    c.V0 = m.ReadU32(c.V0 + 144u);
    c.V1 = m.ReadU32(c.V0 + 328u);
    c.V0 = 1u;
    if (c.V1 == c.V0)
    {
        c.A0 = 0u;
        c.RA = 2148077444u;
        func_800482FC(c, memory);
        c.RA = 2148077452u;
        func_80091454(c, memory);
        if (c.V0 == 0)
        {
            c.A0 = 528482304u;
            c.A0 = m.ReadU32(c.A0 + 164u);
            c.A1 = 3u;
            c.RA = 2148077476u;
            func_8004847C(c, memory);
        }
    }
    else
    {
        c.RA = 2148077492u;
        func_80090FFC(c, memory);
    }
    c.RA = 2148077500u;
    func_80091BC8(c, memory);
    c.RA = m.ReadU32(c.SP + 16u);
    c.V0 = 0u;
    c.SP = c.SP + 24u;
} 
        
        /// <summary>
        /// Clears the halfword at offset 98 of the object itself rather than of its state block,
        /// then sends code 14 to func_80046D74 and returns 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80090FCC(CpuContext c, IMemory memory) { 
            PSMemory m = (PSMemory)memory; 
            
    c.SP = c.SP - 24u;
    c.A0 = 14u;
    c.V0 = 528482304u;
    c.V0 = m.ReadU32(c.V0 + 164u);
    c.A1 = 1u;
    m.WriteU32(c.SP + 16u, c.RA);
    m.WriteU16(c.V0 + 98u, (ushort)0);
    c.RA = 2148077548u;
    func_80046D74(c, memory);
    c.RA = m.ReadU32(c.SP + 16u);
    c.V0 = 1u;
    c.SP = c.SP + 24u;
} 
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80090FFC(CpuContext c, IMemory memory) { 
            PSMemory m = (PSMemory)memory; 
            
    c.V0 = 528482304u;
    c.V0 = m.ReadU32(c.V0 + 164u);
    c.SP = c.SP - 56u;
    m.WriteU32(c.SP + 48u, c.RA);
    m.WriteU32(c.SP + 44u, c.S1);
    m.WriteU32(c.SP + 40u, c.S0);
    c.S0 = m.ReadU32(c.V0 + 144u);
    c.V1 = m.ReadU16(c.S0 + 696u);
    // Clearing the reached flag first means it reads 1 after a call only when that same call found
    // the final point.
    m.WriteU32(c.S0 + 328u, 0);
    c.V1 = c.V1 << 16;
    // The halfword at 696 is a signed turn total whose absolute value is taken with the sign-mask
    // trick: for -3500 the mask is all ones, so (x xor mask) - mask gives 3500.
    c.V0 = (uint)((int)c.V1 >> 16);
    c.V1 = (uint)((int)c.V1 >> 31);
    c.V0 = c.V0 ^ c.V1;
    c.V0 = c.V0 - c.V1;
    // A total of 3072 or more in either direction sets the word at 704 and clears the total. The
    // set word forces the point check below even when the object is far from the point.
    c.V0 = (uint)((int)c.V0 < 3072 ? 1 : 0);
    if (c.V0 != 0)
    {
        m.WriteU32(c.S0 + 704u, 0);
    }
    else
    {
        m.WriteU32(c.S0 + 704u, 0);
        c.V0 = 1u;
        m.WriteU32(c.S0 + 704u, c.V0);
        m.WriteU16(c.S0 + 696u, (ushort)0);
    }
    c.V0 = 528482304u;
    c.V0 = m.ReadU32(c.V0 + 164u);
    // Copies the halfwords at 36, 40 and 44 onto the stack, then turns each into its difference
    // from the current point. That point's 8-byte entry sits at the block start plus 8 times the
    // index at 96.
    c.V1 = m.ReadU16(c.V0 + 36u);
    m.WriteU16(c.SP + 32u, (ushort)c.V1);
    c.A0 = m.ReadU16(c.V0 + 40u);
    m.WriteU16(c.SP + 34u, (ushort)c.A0);
    c.A1 = m.ReadU16(c.V0 + 44u);
    m.WriteU16(c.SP + 36u, (ushort)c.A1);
    c.V0 = m.ReadU16(c.S0 + 96u);
    c.V0 = c.V0 << 3;
    c.V0 = c.V0 + c.S0;
    c.V0 = m.ReadU16(c.V0);
    c.V1 = c.V1 - c.V0;
    c.V0 = c.V1 << 16;
    c.V0 = (uint)((int)c.V0 >> 16);
    // Each difference is cut to 16 bits and sign-extended before squaring, so a raw difference of
    // 65535 counts as -1.
    long a = (long)(int)c.V0 * (long)(int)c.V0;
    c.LO = (uint)a;
    c.HI = (uint)(a >> 32);
    m.WriteU16(c.SP + 32u, (ushort)c.V1);
    c.V0 = m.ReadU16(c.S0 + 96u);
    c.V0 = c.V0 << 3;
    c.V0 = c.V0 + c.S0;
    c.V0 = m.ReadU16(c.V0 + 2u);
    c.A0 = c.A0 - c.V0;
    c.A2 = c.LO;
    c.V0 = c.A0 << 16;
    c.V0 = (uint)((int)c.V0 >> 16);
    long b = (long)(int)c.V0 * (long)(int)c.V0;
    c.LO = (uint)b;
    c.HI = (uint)(b >> 32);
    m.WriteU16(c.SP + 34u, (ushort)c.A0);
    c.V0 = m.ReadU16(c.S0 + 96u);
    c.V0 = c.V0 << 3;
    c.V0 = c.V0 + c.S0;
    c.V0 = m.ReadU16(c.V0 + 4u);
    c.A1 = c.A1 - c.V0;
    c.V1 = c.LO;
    c.V0 = c.A1 << 16;
    c.V0 = (uint)((int)c.V0 >> 16);
    long n = (long)(int)c.V0 * (long)(int)c.V0;
    c.LO = (uint)n;
    c.HI = (uint)(n >> 32);
    c.V0 = c.A2 + c.V1;
    c.T0 = c.LO;
    c.V0 = c.V0 + c.T0;
    // The sum of squares is compared with 10000, which is a radius of 100. For example, offsets of
    // 60, 80 and 0 give 3600 + 6400 = 10000, which does not count as close.
    c.V0 = (uint)(c.V0 < 10000u ? 1 : 0);
    bool checkIndex;
    if (c.V0 != 0)
    {
        m.WriteU16(c.SP + 36u, (ushort)c.A1);
        checkIndex = true;
    }
    else
    {
        m.WriteU16(c.SP + 36u, (ushort)c.A1);
        c.V1 = m.ReadU32(c.S0 + 704u);
        c.V0 = 1u;
        checkIndex = c.V1 == c.V0;
    }
    bool targetReached = false;
    if (checkIndex)
    {
        c.V1 = m.ReadU16(c.S0 + 96u);
        c.V0 = m.ReadU16(c.S0 + 98u);
        if (c.V1 != c.V0)
        {
            // Taking the high word of the product with the constant built in V0 and shifting it
            // right by 1 gives the quotient by 12. Subtracting 12 times that quotient stores
            // (index + 1) mod 12, so index 11 becomes 0. This happens only while the index at 96
            // differs from the one at 98.
            c.V0 = 715784192u;
            c.A0 = m.ReadU16(c.S0 + 96u);
            c.V0 = c.V0 | 43691u;
            c.A0 = c.A0 + 1u;
            long p = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)p;
            c.HI = (uint)(p >> 32);
            c.V0 = (uint)((int)c.A0 >> 31);
            c.T1 = c.HI;
            c.V1 = (uint)((int)c.T1 >> 1);
            c.V1 = c.V1 - c.V0;
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.A0 = c.A0 - c.V0;
            m.WriteU16(c.S0 + 96u, (ushort)c.A0);
        }
        else
        {
            // An index equal to the one at 98 means the last point was reached. The flag at 328 is
            // set, and this call skips the steering and turning updates.
            c.V0 = 715784192u;
            c.V0 = 1u;
            m.WriteU32(c.S0 + 328u, c.V0);
            targetReached = true;
        }
    }
    if (!targetReached)
    {
        c.V0 = m.ReadU16(c.S0 + 96u);
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S0;
        c.V0 = (uint)(short)m.ReadU16(c.V0);
        // Builds a three-word vector of the sign-extended point at SP+16. func_8003B088 then gets
        // the object address plus 36, that vector, the block address plus 684 and A3 = 1.
        c.A1 = c.SP + 16u;
        m.WriteU32(c.SP + 16u, c.V0);
        c.V0 = m.ReadU16(c.S0 + 96u);
        c.A2 = c.S0 + 684u;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S0;
        c.V0 = (uint)(short)m.ReadU16(c.V0 + 2u);
        c.A3 = 1u;
        m.WriteU32(c.SP + 20u, c.V0);
        c.V0 = m.ReadU16(c.S0 + 96u);
        c.A0 = 528482304u;
        c.A0 = m.ReadU32(c.A0 + 164u);
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S0;
        c.V0 = (uint)(short)m.ReadU16(c.V0 + 4u);
        c.A0 = c.A0 + 36u;
        m.WriteU32(c.SP + 24u, c.V0);
        c.RA = 2148078048u;
        func_8003B088(c, memory);
        // The angle at 676 moves toward the one at 684 through func_8003BC2C with 200 as the third
        // argument. The angle at 678 moves toward 686 the same way, and its change is kept in S1
        // as this call's turn.
        c.A0 = (uint)(short)m.ReadU16(c.S0 + 676u);
        c.A1 = (uint)(short)m.ReadU16(c.S0 + 684u);
        c.A2 = 200u;
        c.RA = 2148078064u;
        func_8003BC2C(c, memory);
        c.A1 = (uint)(short)m.ReadU16(c.S0 + 686u);
        c.A0 = (uint)(short)m.ReadU16(c.S0 + 678u);
        c.A2 = 200u;
        m.WriteU16(c.S0 + 676u, (ushort)c.V0);
        c.S1 = c.A0;
        c.RA = 2148078088u;
        func_8003BC2C(c, memory);
        c.V1 = c.V0 - c.S1;
        m.WriteU16(c.S0 + 678u, (ushort)c.V0);
        c.V0 = c.V1 << 16;
        c.A0 = (uint)((int)c.V0 >> 16);
        // The turn is wrapped into -2048..2048 by adding or subtracting 4096. For example, a
        // change of 3000 becomes -1096, and -3000 becomes 1096.
        c.V0 = (uint)((int)c.A0 < -2048 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.S1 = c.V1;
            c.V0 = (uint)((int)c.A0 < 2049 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = c.S1 << 16;
            }
            else
            {
                c.V0 = c.S1 << 16;
                c.S1 = c.V1 - 4096u;
                c.V0 = c.S1 << 16;
            }
        }
        else
        {
            c.S1 = c.V1;
            c.S1 = c.V1 + 4096u;
            c.V0 = c.S1 << 16;
        }
        c.V0 = (uint)((int)c.V0 >> 16);
        // The total at 696 grows while turns keep the same sign bit. A turn of the other sign
        // resets a nonzero total to 0, and a zero total starts from the turn itself. For example,
        // four turns of +1000 build 4000, which the next call catches as 3072 or more.
        if (c.V0 == 0)
        {
            c.V1 = c.V0 & 32768u;
            m.WriteU16(c.S0 + 696u, (ushort)0);
        }
        else
        {
            c.V1 = c.V0 & 32768u;
            c.A1 = (uint)(short)m.ReadU16(c.S0 + 696u);
            c.A0 = m.ReadU16(c.S0 + 696u);
            c.V0 = c.A1 & 32768u;
            if (c.V1 == c.V0)
            {
                c.V0 = c.A0 + c.S1;
                m.WriteU16(c.S0 + 696u, (ushort)c.V0);
            }
            else
            {
                c.V0 = c.A0 + c.S1;
                if (c.A1 != 0)
                {
                    m.WriteU16(c.S0 + 696u, (ushort)0);
                }
                else
                {
                    m.WriteU16(c.S0 + 696u, (ushort)c.V0);
                }
            }
        }
        // Passes the address of the angle pair at 676 and the object address plus 16 to
        // func_800A7C4C.
        c.A1 = 528482304u;
        c.A1 = m.ReadU32(c.A1 + 164u);
        c.A0 = c.S0 + 676u;
        c.A1 = c.A1 + 16u;
        c.RA = 2148078216u;
        func_800A7C4C(c, memory);
    }
    // Each of the signed halfwords at 20, 26 and 32 is scaled by 5/512 and added to the words at
    // 36, 40 and 44 before func_800485EC is called. A value of 1024 adds 10; -100 adds -1, because
    // the arithmetic shift rounds down.
    c.T0 = 528482304u;
    c.T0 = m.ReadU32(c.T0 + 164u);
    c.A3 = 1u;
    c.V0 = (uint)(short)m.ReadU16(c.T0 + 20u);
    c.V1 = (uint)(short)m.ReadU16(c.T0 + 26u);
    c.A0 = c.V0 << 2;
    c.A0 = c.A0 + c.V0;
    c.A0 = (uint)((int)c.A0 >> 9);
    c.A1 = c.V1 << 2;
    c.A1 = c.A1 + c.V1;
    c.A1 = (uint)((int)c.A1 >> 9);
    c.V0 = m.ReadU32(c.T0 + 36u);
    c.V1 = (uint)(short)m.ReadU16(c.T0 + 32u);
    c.A0 = c.V0 + c.A0;
    c.A2 = c.V1 << 2;
    c.V0 = m.ReadU32(c.T0 + 40u);
    c.A2 = c.A2 + c.V1;
    c.A1 = c.V0 + c.A1;
    c.V0 = m.ReadU32(c.T0 + 44u);
    c.A2 = (uint)((int)c.A2 >> 9);
    c.A2 = c.V0 + c.A2;
    c.RA = 2148078304u;
    func_800485EC(c, memory);
    // Records the halfwords at 36, 40 and 44 in the ring slot chosen by the index at 102. Slot i
    // starts at the block start plus 332 + 8i.
    c.A1 = 799014912u;
    c.V0 = m.ReadU16(c.S0 + 102u);
    c.A0 = 528482304u;
    c.A0 = m.ReadU32(c.A0 + 164u);
    c.V0 = c.V0 << 3;
    c.V1 = m.ReadU16(c.A0 + 36u);
    c.V0 = c.V0 + c.S0;
    m.WriteU16(c.V0 + 332u, (ushort)c.V1);
    c.V0 = m.ReadU16(c.S0 + 102u);
    c.V1 = m.ReadU16(c.A0 + 40u);
    c.V0 = c.V0 << 3;
    c.V0 = c.V0 + c.S0;
    m.WriteU16(c.V0 + 334u, (ushort)c.V1);
    c.V0 = m.ReadU16(c.S0 + 102u);
    c.V1 = m.ReadU16(c.A0 + 44u);
    c.V0 = c.V0 << 3;
    c.V0 = c.V0 + c.S0;
    m.WriteU16(c.V0 + 336u, (ushort)c.V1);
    // The fourth halfword of the slot comes from a 4096-entry table of 4-byte records at this
    // fixed address, indexed by the phase at 700. The stored value is the signed first halfword of
    // the record, shifted right by 7, plus 256.
    c.V1 = 2148401152u;
    c.V1 = c.V1 + 4576u;
    c.A0 = m.ReadU16(c.S0 + 102u);
    c.V0 = m.ReadU16(c.S0 + 700u);
    c.A0 = c.A0 << 3;
    c.V0 = c.V0 & 4095u;
    c.V0 = c.V0 << 2;
    c.V0 = c.V0 + c.V1;
    c.V0 = (uint)(short)m.ReadU16(c.V0);
    c.A0 = c.S0 + c.A0;
    c.V0 = (uint)((int)c.V0 >> 7);
    c.V0 = c.V0 + 256u;
    m.WriteU16(c.A0 + 338u, (ushort)c.V0);
    c.A0 = m.ReadU16(c.S0 + 102u);
    c.A1 = c.A1 | 48771u;
    c.A0 = c.A0 + 1u;
    long r = (long)(int)c.A0 * (long)(int)c.A1;
    c.LO = (uint)r;
    c.HI = (uint)(r >> 32);
    c.A3 = 1u;
    c.A2 = c.S0 + 116u;
    c.T0 = 799014912u;
    c.T0 = c.T0 | 48771u;
    // The phase then moves on by 256 modulo 4096, so the same table positions repeat every 16
    // calls.
    c.V0 = m.ReadU16(c.S0 + 700u);
    c.A1 = c.S0 + 120u;
    c.V0 = c.V0 + 256u;
    c.V0 = c.V0 & 4095u;
    m.WriteU16(c.S0 + 700u, (ushort)c.V0);
    // The high-word product with the constant in T0, a shift by 3 and subtracting 43 times the
    // quotient give (index + 1) mod 43. So slot 42 is followed by slot 0.
    c.V0 = (uint)((int)c.A0 >> 31);
    c.T1 = c.HI;
    c.V1 = (uint)((int)c.T1 >> 3);
    c.V1 = c.V1 - c.V0;
    c.V0 = c.V1 << ((int)c.A3 & 31);
    c.V0 = c.V0 + c.V1;
    c.V0 = c.V0 << 2;
    c.V0 = c.V0 - c.V1;
    c.V0 = c.V0 << 2;
    c.V0 = c.V0 - c.V1;
    c.A0 = c.A0 - c.V0;
    m.WriteU16(c.S0 + 102u, (ushort)c.A0);
    // Walks the 14 trailing records of 12 bytes from offset 116, with A3 counting 1 through 14.
    // Each record advances its own ring index at record offset 8 by one, modulo 43 as above. It
    // then copies the slot's first word into record offset 0 and the slot's halfword at 336 into
    // record offset 4.
    while (true) {
        ZalriVel.Runtime.Interrupts.Poll(c, memory);
        c.A0 = m.ReadU16(c.A1 + 4u);
        c.A0 = c.A0 + 1u;
        long v = (long)(int)c.A0 * (long)(int)c.T0;
        c.LO = (uint)v;
        c.HI = (uint)(v >> 32);
        c.V0 = (uint)((int)c.A0 >> 31);
        c.T1 = c.HI;
        c.V1 = (uint)((int)c.T1 >> 3);
        c.V1 = c.V1 - c.V0;
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.V1;
        c.A0 = c.A0 - c.V0;
        m.WriteU16(c.A1 + 4u, (ushort)c.A0);
        c.V0 = c.A0 & 65535u;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S0;
        c.V0 = m.ReadU32(c.V0 + 332u);
        m.WriteU32(c.A2, c.V0);
        c.V0 = m.ReadU16(c.A1 + 4u);
        c.A3 = c.A3 + 1u;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S0;
        c.V0 = m.ReadU16(c.V0 + 336u);
        c.A2 = c.A2 + 12u;
        m.WriteU16(c.A1, (ushort)c.V0);
        c.V0 = (uint)(c.A3 < 15u ? 1 : 0);
        if (c.V0 == 0)
        {
            break;
        }
        c.A1 = c.A1 + 12u;
    }
    c.A1 = c.A1 + 12u;
    c.RA = m.ReadU32(c.SP + 48u);
    c.S1 = m.ReadU32(c.SP + 44u);
    c.S0 = m.ReadU32(c.SP + 40u);
    c.SP = c.SP + 56u;
} 
        
        /// <summary>
        /// Makes the same pass over the 14 trailing records as the end of func_80090FFC. A record
        /// whose next index would equal the write index at 102 keeps its place, so records catch up
        /// to the newest slot and stop there. T1 becomes 1 when any record moves and is returned in
        /// V0; 0 means every record already sat one slot behind the write index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80091454(CpuContext c, IMemory memory) { 
            PSMemory m = (PSMemory)memory; 
            
    c.T1 = 0u;
    c.T0 = 1u;
    c.V0 = 528482304u;
    c.V0 = m.ReadU32(c.V0 + 164u);
    c.T2 = 799014912u;
    c.A2 = m.ReadU32(c.V0 + 144u);
    c.T2 = c.T2 | 48771u;
    c.A3 = c.A2 + 116u;
    c.A1 = c.A2 + 120u;
    while (true) {
        ZalriVel.Runtime.Interrupts.Poll(c, memory);
        c.A0 = m.ReadU16(c.A1 + 4u);
        c.A0 = c.A0 + 1u;
        long b = (long)(int)c.A0 * (long)(int)c.T2;
        c.LO = (uint)b;
        c.HI = (uint)(b >> 32);
        c.V0 = (uint)((int)c.A0 >> 31);
        c.T3 = c.HI;
        c.V1 = (uint)((int)c.T3 >> 3);
        c.V1 = c.V1 - c.V0;
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.V1;
        c.A0 = c.A0 - c.V0;
        c.V1 = m.ReadU16(c.A2 + 102u);
        c.V0 = c.A0 & 65535u;
        // For example, with the write index at 5, a record at 4 stays put, while one at 3 moves to
        // 4 and copies slot 4.
        if (c.V0 == c.V1)
        {
            c.V0 = c.A0 & 65535u;
        }
        else
        {
            c.V0 = c.A0 & 65535u;
            m.WriteU16(c.A1 + 4u, (ushort)c.A0);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.A2;
            c.V0 = m.ReadU32(c.V0 + 332u);
            m.WriteU32(c.A3, c.V0);
            c.V0 = m.ReadU16(c.A1 + 4u);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.A2;
            c.V0 = m.ReadU16(c.V0 + 336u);
            c.T1 = 1u;
            m.WriteU16(c.A1, (ushort)c.V0);
        }
        c.T0 = c.T0 + 1u;
        c.A1 = c.A1 + 12u;
        c.V0 = (uint)(c.T0 < 15u ? 1 : 0);
        if (c.V0 == 0)
        {
            break;
        }
        c.A3 = c.A3 + 12u;
    }
    c.A3 = c.A3 + 12u;
    c.V0 = c.T1;
} 
    }
}
