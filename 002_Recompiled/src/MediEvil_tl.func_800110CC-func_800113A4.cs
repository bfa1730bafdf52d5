/*
 * Builds and fills a block of memory sized for n entries, and also holds a small two-counter
 * countdown helper. func_800110CC gets a block of 104 + 68*n bytes from
 * MediEvil_game.func_800A403C and writes a header and two fixed 32-byte records. It then sets up
 * two arrays of n 28-byte entries and fills one 12-byte point record per entry from a 4096-entry
 * table of signed pairs. func_8001124C, func_80011260_tl and func_80011298_tl each enter the
 * middle of that point loop, so they need the registers and the 48-byte stack frame exactly as
 * func_800110CC leaves them there, and they end with the same tail and frame release.
 * func_800113A4 decrements one of two words in a record.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;
using System.Runtime;

namespace Recompiled
{
    public static partial class MediEvil_tl
    {
        /// <summary>
        /// Takes A0 and A1 as the values every point starts from, A2 as an index offset and A3 as a
        /// multiplier. It reads three more arguments from the caller's stack slots after dropping
        /// SP by 48: the second multiplier at SP+64, a header value at SP+68 and the entry count n
        /// at SP+72.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800110CC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // S0–S6 are saved at SP+16..40 and RA at SP+44; the tails of all three loop entries
            // restore from these same slots, so this layout must stay fixed.
            c.SP = c.SP - 48u;
            a.WriteU32(c.SP + 20u, c.S1);
            c.S1 = a.ReadU32(c.SP + 72u);
            a.WriteU32(c.SP + 32u, c.S4);
            c.S4 = a.ReadU32(c.SP + 64u);
            a.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A0;
            a.WriteU32(c.SP + 28u, c.S3);
            c.S3 = c.A1;
            a.WriteU32(c.SP + 36u, c.S5);
            c.S5 = c.A2;
            a.WriteU32(c.SP + 40u, c.S6);
            c.S6 = c.A3;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = a.ReadU32(c.SP + 68u);
            c.A1 = 0u;
            a.WriteU32(c.SP + 44u, c.RA);
            // The size is ((n<<4)+n)<<2 + 104 = 68n + 104. For n = 4 that is 376 bytes: a 104-byte
            // header, 2*28n bytes of entries and 12n bytes of points.
            c.A0 = c.S1 << 4;
            c.A0 = c.A0 + c.S1;
            c.A0 = c.A0 << 2;
            c.A0 = c.A0 + 104u;
            c.RA = 2147553572u;
            // The block pointer comes back in V0 and is kept in T0 for the rest of the method.
            MediEvil_game.func_800A403C(c, m);
            c.A1 = 0u;
            c.T1 = 7u;
            c.A3 = 36u;
            c.A0 = 4294967295u;
            c.A2 = 32u;
            c.T0 = c.V0;
            c.V1 = c.T0;
            c.V0 = 224u;
            // All three header bytes receive 224. The words at +4 and +8 both take the stack
            // argument read into S0, +12 takes n and +16 takes 2.
            a.WriteU8(c.T0, (byte)c.V0);
            a.WriteU8(c.T0 + 1u, (byte)c.V0);
            a.WriteU8(c.T0 + 2u, (byte)c.V0);
            c.V0 = 2u;
            a.WriteU32(c.T0 + 4u, c.S0);
            a.WriteU32(c.T0 + 8u, c.S0);
            a.WriteU32(c.T0 + 12u, c.S1);
            a.WriteU32(c.T0 + 16u, c.V0);
            // Runs exactly twice, with V1 at T0 and then T0+32, so the records start at T0+20 and
            // T0+52. Each gets 7 and 36 at its bytes 3 and 7, 0xFFFF (A0 truncated) in six
            // halfwords and 32 at V1+42.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = c.V1 + 20u;
                a.WriteU8(c.V0 + 3u, (byte)c.T1);
                a.WriteU8(c.V0 + 7u, (byte)c.A3);
                a.WriteU16(c.V1 + 28u, (ushort)c.A0);
                a.WriteU16(c.V1 + 36u, (ushort)c.A0);
                a.WriteU16(c.V1 + 44u, (ushort)c.A0);
                a.WriteU16(c.V1 + 30u, (ushort)c.A0);
                a.WriteU16(c.V1 + 38u, (ushort)c.A0);
                a.WriteU16(c.V1 + 46u, (ushort)c.A0);
                a.WriteU16(c.V1 + 42u, (ushort)c.A2);
                c.A1 = c.A1 + 1u;
                c.V0 = ((int)c.A1 < 2 ? 1u : 0u);
                if (c.V0 == 0u)
                {
                    break;
                }
                c.V1 = c.V1 + 32u;
            }
            c.V1 = c.V1 + 32u;
            // T0+84 points to the first array, just after the 104-byte header. T0+88 points to the
            // second, n*28 bytes later, with n*28 computed as ((n<<3)-n)<<2. For n = 4 they sit at
            // T0+104 and T0+216.
            c.V1 = c.T0 + 104u;
            c.A1 = 0u;
            c.V0 = c.S1 << 3;
            c.V0 = c.V0 - c.S1;
            c.V0 = c.V0 << 2;
            a.WriteU32(c.T0 + 84u, c.V1);
            c.V1 = c.V1 + c.V0;
            // Both branches store T0+88; the signed compare makes a negative count behave like
            // zero, and then no entry is initialised.
            if ((int)c.S1 <= 0)
            {
                a.WriteU32(c.T0 + 88u, c.V1);
            }
            else
            {
                a.WriteU32(c.T0 + 88u, c.V1);
                c.T2 = 6u;
                c.T1 = 50u;
                c.A2 = c.A1;
                // For entry i, the inner loop visits both arrays by reading the pointer at T0+84
                // and then at T0+88 (V1 steps by 4), adding the offset i*28 kept in A2.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.A0 = 0u;
                    c.A3 = c.A2;
                    c.V1 = c.T0;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = a.ReadU32(c.V1 + 84u);
                        c.A0 = c.A0 + 1u;
                        c.V0 = c.V0 + c.A3;
                        // Each entry gets 6 at byte 3 and 50 at byte 7, and bytes 12–14 and 20–22
                        // are cleared. The other bytes keep whatever the allocator left there.
                        a.WriteU8(c.V0 + 3u, (byte)c.T2);
                        a.WriteU8(c.V0 + 7u, (byte)c.T1);
                        a.WriteU8(c.V0 + 12u, 0);
                        a.WriteU8(c.V0 + 13u, 0);
                        a.WriteU8(c.V0 + 14u, 0);
                        a.WriteU8(c.V0 + 20u, 0);
                        a.WriteU8(c.V0 + 21u, 0);
                        a.WriteU8(c.V0 + 22u, 0);
                        c.V0 = ((int)c.A0 < 2 ? 1u : 0u);
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        c.V1 = c.V1 + 4u;
                    }
                    c.V1 = c.V1 + 4u;
                    c.A1 = c.A1 + 1u;
                    c.V0 = ((int)c.A1 < (int)c.S1 ? 1u : 0u);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.A2 = c.A2 + 28u;
                }
                c.A2 = c.A2 + 28u;
                c.A1 = 0u;
            }
            c.V0 = c.S1 << 3;
            c.V0 = c.V0 - c.S1;
            // The point area begins right after the second array, at T0+104+56n, and is stored at
            // T0+92. A2 then walks it as the output cursor, 12 bytes per entry.
            c.V1 = a.ReadU32(c.T0 + 88u);
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.A2 = c.V1;
            if ((int)c.S1 <= 0)
            {
                a.WriteU32(c.T0 + 92u, c.A2);
            }
            else
            {
                a.WriteU32(c.T0 + 92u, c.A2);
                // T2 is the base of a table of 4-byte items, each holding two signed 16-bit
                // values. Only the low 12 bits of an index are used, so the table spans 4096
                // items.
                c.V0 = 2148401152u;
                c.T2 = c.V0 + 4576u;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // Entry i uses the indexes (i*4096 + S5)/n and ((i+1)*4096 + S5)/n, with
                    // signed division truncating toward zero. For n = 4 and S5 = 0, entry 0 spans
                    // 0 to 1024 and entry 3 spans 3072 to 4096, which wraps to index 0 after &
                    // 4095.
                    c.V0 = c.A1 << 12;
                    c.V0 = c.V0 + c.S5;
                    // The guard copies the processor's division: a zero divisor leaves LO
                    // unchanged, and INT_MIN / -1 yields INT_MIN with remainder 0 instead of
                    // raising OverflowException in C#. Here S1 > 0, so only the plain division
                    // runs.
                    if (c.S1 != 0)
                    {
                        if (c.V0 == 2147483648u && c.S1 == 4294967295u)
                        {
                            c.LO = 2147483648u;
                            c.HI = 0u;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.S1);
                            c.HI = (uint)((int)c.V0 % (int)c.S1);
                        }
                    }
                    c.V0 = c.LO;
                    c.A1 = c.A1 + 1u;
                    c.A0 = c.A1 << 12;
                    c.A0 = c.A0 + c.S5;
                    if (c.S1 != 0)
                    {
                        if (c.A0 == 2147483648u && c.S1 == 4294967295u)
                        {
                            c.LO = 2147483648u;
                            c.HI = 0u;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.A0 / (int)c.S1);
                            c.HI = (uint)((int)c.A0 % (int)c.S1);
                        }
                    }
                    c.A0 = c.LO;
                    c.V0 = c.V0 & 4095u;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.T2;
                    // The first table value of each pair is multiplied by S6 and the second by S4.
                    // Each product is formed in 64 bits, but only the low 32 bits are kept.
                    c.V1 = (uint)(short)a.ReadU16(c.V0);
                    long tl_b = (long)(int)c.V1 * (long)(int)c.S6;
                    c.LO = (uint)tl_b;
                    c.HI = (uint)(tl_b >> 32);
                    c.T4 = c.LO;
                    c.V0 = (uint)(short)a.ReadU16(c.V0 + 2u);
                    long tl_e = (long)(int)c.V0 * (long)(int)c.S4;
                    c.LO = (uint)tl_e;
                    c.HI = (uint)(tl_e >> 32);
                    c.A0 = c.A0 & 4095u;
                    c.A0 = c.A0 << 2;
                    c.A0 = c.A0 + c.T2;
                    c.T1 = c.LO;
                    c.V0 = (uint)(short)a.ReadU16(c.A0);
                    long tl_n = (long)(int)c.V0 * (long)(int)c.S6;
                    c.LO = (uint)tl_n;
                    c.HI = (uint)(tl_n >> 32);
                    c.V1 = (uint)(short)a.ReadU16(c.A0 + 2u);
                    // Writes six halfwords per entry: S2 and S3, then S2 + (first*S6 >> 12) and S3
                    // + (second*S4 >> 12) for the start index, then the same two for the end
                    // index. The arithmetic shift treats 4096 as 1.0, so a table value of 2048
                    // with a multiplier of 100 gives 204800 >> 12 = 50. Every result is cut to 16
                    // bits when stored.
                    a.WriteU16(c.A2, (ushort)c.S2);
                    c.A2 = c.A2 + 2u;
                    a.WriteU16(c.A2, (ushort)c.S3);
                    c.A3 = c.LO;
                    c.A2 = c.A2 + 2u;
                    c.V0 = (uint)((int)c.T4 >> 12);
                    long tl_p = (long)(int)c.V1 * (long)(int)c.S4;
                    c.LO = (uint)tl_p;
                    c.HI = (uint)(tl_p >> 32);
                    c.V0 = c.S2 + c.V0;
                    a.WriteU16(c.A2, (ushort)c.V0);
                    c.A2 = c.A2 + 2u;
                    c.V0 = (uint)((int)c.T1 >> 12);
                    c.V0 = c.S3 + c.V0;
                    a.WriteU16(c.A2, (ushort)c.V0);
                    c.A2 = c.A2 + 2u;
                    c.V0 = (uint)((int)c.A3 >> 12);
                    c.V0 = c.S2 + c.V0;
                    a.WriteU16(c.A2, (ushort)c.V0);
                    c.A2 = c.A2 + 2u;
                    c.V1 = c.LO;
                    c.V0 = (uint)((int)c.V1 >> 12);
                    c.V0 = c.S3 + c.V0;
                    a.WriteU16(c.A2, (ushort)c.V0);
                    c.V0 = ((int)c.A1 < (int)c.S1 ? 1u : 0u);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.A2 = c.A2 + 2u;
                }
                c.A2 = c.A2 + 2u;
            }
            // Reads a pointer from a fixed global, follows the pointer at its +124 and packs three
            // halfword pairs from it. T0+96 = h(+32) + (h(+16) << 3), T0+98 = h(+36) + (h(+22) <<
            // 3) and T0+100 = h(+40) + (h(+28) << 3), each cut to 16 bits. For example, h(+16) = 5
            // and h(+32) = 3 give 43.
            c.V0 = 2148466688u;
            c.A0 = a.ReadU32(c.V0 - 9292u);
            c.V1 = a.ReadU32(c.A0 + 124u);
            c.V0 = a.ReadU16(c.V1 + 16u);
            c.V1 = a.ReadU16(c.V1 + 32u);
            c.V0 = c.V0 << 3;
            c.V1 = c.V1 + c.V0;
            a.WriteU16(c.T0 + 96u, (ushort)c.V1);
            c.V1 = a.ReadU32(c.A0 + 124u);
            c.V0 = a.ReadU16(c.V1 + 22u);
            c.V1 = a.ReadU16(c.V1 + 36u);
            c.V0 = c.V0 << 3;
            c.V1 = c.V1 + c.V0;
            a.WriteU16(c.T0 + 98u, (ushort)c.V1);
            c.A0 = a.ReadU32(c.A0 + 124u);
            // V0 now equals T0 and is not changed again, so the caller gets the block pointer as
            // the return value.
            c.V0 = c.T0;
            c.V1 = a.ReadU16(c.A0 + 28u);
            c.A0 = a.ReadU16(c.A0 + 40u);
            c.V1 = c.V1 << 3;
            c.A0 = c.A0 + c.V1;
            a.WriteU16(c.V0 + 100u, (ushort)c.A0);
            // Restores the saved registers and releases the 48-byte frame; control then returns to
            // the C# caller.
            c.RA = a.ReadU32(c.SP + 44u);
            c.S6 = a.ReadU32(c.SP + 40u);
            c.S5 = a.ReadU32(c.SP + 36u);
            c.S4 = a.ReadU32(c.SP + 32u);
            c.S3 = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 48u;
        }
        /// <summary>
        /// Enters the point loop at the top of an iteration. It expects S1 = n &gt; 0, S5 = offset,
        /// A1 = index, T2 = table base, A2 = output cursor, T0 = block and the frame built by
        /// func_800110CC. It computes the start index quotient into V0, advances A1 and continues
        /// through Dispatcher.Call at a fixed address.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001124C(CpuContext c, IMemory m)
        {
            c.V0 = c.A1 << 12;
            c.V0 = c.V0 + c.S5;
            // If S1 were zero, LO would keep its earlier value and V0 would copy it unchanged.
            if (c.S1 != 0)
            {
                if (c.V0 == 2147483648u && c.S1 == 4294967295u)
                {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.S1);
                    c.HI = (uint)((int)c.V0 % (int)c.S1);
                }
            }
            c.V0 = c.LO;
            c.A1 = c.A1 + 1u;
            Dispatcher.Call(c, m, 2147553888u);
        }
        /// <summary>
        /// Enters after the start quotient is ready: V0 must hold it and A1 must already be
        /// advanced, with the other registers as for func_8001124C. It finishes one iteration, then
        /// either starts another or runs the header tail and frame release of func_800110CC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011260_tl(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A0 = c.A1 << 12;
            c.A0 = c.A0 + c.S5;
            if (c.S1 != 0)
            {
                if (c.A0 == 2147483648u && c.S1 == 4294967295u)
                {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = (uint)((int)c.A0 / (int)c.S1);
                    c.HI = (uint)((int)c.A0 % (int)c.S1);
                }
            }
            c.A0 = c.LO;
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.T2;
            c.V1 = (uint)(short)a.ReadU16(c.V0);
            long tl_b = (long)(int)c.V1 * (long)(int)c.S6;
            c.LO = (uint)tl_b;
            c.HI = (uint)(tl_b >> 32);
            c.T4 = c.LO;
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 2u);
            long tl_e = (long)(int)c.V0 * (long)(int)c.S4;
            c.LO = (uint)tl_e;
            c.HI = (uint)(tl_e >> 32);
            c.A0 = c.A0 & 4095u;
            c.A0 = c.A0 << 2;
            c.A0 = c.A0 + c.T2;
            c.T1 = c.LO;
            c.V0 = (uint)(short)a.ReadU16(c.A0);
            long tl_n = (long)(int)c.V0 * (long)(int)c.S6;
            c.LO = (uint)tl_n;
            c.HI = (uint)(tl_n >> 32);
            c.V1 = (uint)(short)a.ReadU16(c.A0 + 2u);
            a.WriteU16(c.A2, (ushort)c.S2);
            c.A2 = c.A2 + 2u;
            a.WriteU16(c.A2, (ushort)c.S3);
            c.A3 = c.LO;
            c.A2 = c.A2 + 2u;
            c.V0 = (uint)((int)c.T4 >> 12);
            long tl_p = (long)(int)c.V1 * (long)(int)c.S4;
            c.LO = (uint)tl_p;
            c.HI = (uint)(tl_p >> 32);
            c.V0 = c.S2 + c.V0;
            a.WriteU16(c.A2, (ushort)c.V0);
            c.A2 = c.A2 + 2u;
            c.V0 = (uint)((int)c.T1 >> 12);
            c.V0 = c.S3 + c.V0;
            a.WriteU16(c.A2, (ushort)c.V0);
            c.A2 = c.A2 + 2u;
            c.V0 = (uint)((int)c.A3 >> 12);
            c.V0 = c.S2 + c.V0;
            a.WriteU16(c.A2, (ushort)c.V0);
            c.A2 = c.A2 + 2u;
            c.V1 = c.LO;
            c.V0 = (uint)((int)c.V1 >> 12);
            c.V0 = c.S3 + c.V0;
            a.WriteU16(c.A2, (ushort)c.V0);
            c.V0 = ((int)c.A1 < (int)c.S1 ? 1u : 0u);
            // Another iteration goes through func_8001124C, and this method returns right after
            // that call; the tail below runs only once A1 has reached S1.
            if (c.V0 != 0u)
            {
                c.A2 = c.A2 + 2u;
                func_8001124C(c, m);
                return;
            }
            c.A2 = c.A2 + 2u;
            c.V0 = 2148466688u;
            c.A0 = a.ReadU32(c.V0 - 9292u);
            c.V1 = a.ReadU32(c.A0 + 124u);
            c.V0 = a.ReadU16(c.V1 + 16u);
            c.V1 = a.ReadU16(c.V1 + 32u);
            c.V0 = c.V0 << 3;
            c.V1 = c.V1 + c.V0;
            a.WriteU16(c.T0 + 96u, (ushort)c.V1);
            c.V1 = a.ReadU32(c.A0 + 124u);
            c.V0 = a.ReadU16(c.V1 + 22u);
            c.V1 = a.ReadU16(c.V1 + 36u);
            c.V0 = c.V0 << 3;
            c.V1 = c.V1 + c.V0;
            a.WriteU16(c.T0 + 98u, (ushort)c.V1);
            c.A0 = a.ReadU32(c.A0 + 124u);
            c.V0 = c.T0;
            c.V1 = a.ReadU16(c.A0 + 28u);
            c.A0 = a.ReadU16(c.A0 + 40u);
            c.V1 = c.V1 << 3;
            c.A0 = c.A0 + c.V1;
            a.WriteU16(c.V0 + 100u, (ushort)c.A0);
            c.RA = a.ReadU32(c.SP + 44u);
            c.S6 = a.ReadU32(c.SP + 40u);
            c.S5 = a.ReadU32(c.SP + 36u);
            c.S4 = a.ReadU32(c.SP + 32u);
            c.S3 = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 48u;
        }
        /// <summary>
        /// Enters later in an iteration. It needs A0 = end quotient, T4 = start value times S6, LO
        /// = start value times S4 and the same registers as the other entries. It does the
        /// end-index lookup and the six writes, then continues or finishes as func_80011260_tl
        /// does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011298_tl(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A0 = c.A0 & 4095u;
            c.A0 = c.A0 << 2;
            c.A0 = c.A0 + c.T2;
            // T1 must be copied from LO here, because the next multiply overwrites LO.
            c.T1 = c.LO;
            c.V0 = (uint)(short)a.ReadU16(c.A0);
            long tl_b = (long)(int)c.V0 * (long)(int)c.S6;
            c.LO = (uint)tl_b;
            c.HI = (uint)(tl_b >> 32);
            c.V1 = (uint)(short)a.ReadU16(c.A0 + 2u);
            a.WriteU16(c.A2, (ushort)c.S2);
            c.A2 = c.A2 + 2u;
            a.WriteU16(c.A2, (ushort)c.S3);
            c.A3 = c.LO;
            c.A2 = c.A2 + 2u;
            c.V0 = (uint)((int)c.T4 >> 12);
            long tl_e = (long)(int)c.V1 * (long)(int)c.S4;
            c.LO = (uint)tl_e;
            c.HI = (uint)(tl_e >> 32);
            c.V0 = c.S2 + c.V0;
            a.WriteU16(c.A2, (ushort)c.V0);
            c.A2 = c.A2 + 2u;
            c.V0 = (uint)((int)c.T1 >> 12);
            c.V0 = c.S3 + c.V0;
            a.WriteU16(c.A2, (ushort)c.V0);
            c.A2 = c.A2 + 2u;
            c.V0 = (uint)((int)c.A3 >> 12);
            c.V0 = c.S2 + c.V0;
            a.WriteU16(c.A2, (ushort)c.V0);
            c.A2 = c.A2 + 2u;
            c.V1 = c.LO;
            c.V0 = (uint)((int)c.V1 >> 12);
            c.V0 = c.S3 + c.V0;
            a.WriteU16(c.A2, (ushort)c.V0);
            c.V0 = ((int)c.A1 < (int)c.S1 ? 1u : 0u);
            if (c.V0 != 0u)
            {
                c.A2 = c.A2 + 2u;
                func_8001124C(c, m);
                return;
            }
            c.A2 = c.A2 + 2u;
            c.V0 = 2148466688u;
            c.A0 = a.ReadU32(c.V0 - 9292u);
            c.V1 = a.ReadU32(c.A0 + 124u);
            c.V0 = a.ReadU16(c.V1 + 16u);
            c.V1 = a.ReadU16(c.V1 + 32u);
            c.V0 = c.V0 << 3;
            c.V1 = c.V1 + c.V0;
            a.WriteU16(c.T0 + 96u, (ushort)c.V1);
            c.V1 = a.ReadU32(c.A0 + 124u);
            c.V0 = a.ReadU16(c.V1 + 22u);
            c.V1 = a.ReadU16(c.V1 + 36u);
            c.V0 = c.V0 << 3;
            c.V1 = c.V1 + c.V0;
            a.WriteU16(c.T0 + 98u, (ushort)c.V1);
            c.A0 = a.ReadU32(c.A0 + 124u);
            c.V0 = c.T0;
            c.V1 = a.ReadU16(c.A0 + 28u);
            c.A0 = a.ReadU16(c.A0 + 40u);
            c.V1 = c.V1 << 3;
            c.A0 = c.A0 + c.V1;
            a.WriteU16(c.V0 + 100u, (ushort)c.A0);
            c.RA = a.ReadU32(c.SP + 44u);
            c.S6 = a.ReadU32(c.SP + 40u);
            c.S5 = a.ReadU32(c.SP + 36u);
            c.S4 = a.ReadU32(c.SP + 32u);
            c.S3 = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 48u;
        }
        /// <summary>
        /// Counts down two unsigned words at A0+4 and A0+16: the word at +4 is decremented while it
        /// is nonzero, and +16 is decremented only when +4 is already zero. V0 returns the new
        /// value, or 0xFFFFFFFF with nothing written when both words are zero. For example, +4 = 0
        /// and +16 = 3 leaves +16 at 2 and returns 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800113A4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU32(c.A0 + 4u);
            // A zero word is never written back as 0xFFFFFFFF; the wrapped value only ends up in
            // V0.
            if (c.V0 == 0u)
            {
                c.V0 = c.V0 - 1u;
            }
            else
            {
                c.V0 = c.V0 - 1u;
                a.WriteU32(c.A0 + 4u, c.V0);
                return;
            }
            c.V0 = a.ReadU32(c.A0 + 16u);
            if (c.V0 == 0u)
            {
                c.V0 = c.V0 - 1u;
                return;
            }
            c.V0 = c.V0 - 1u;
            a.WriteU32(c.A0 + 16u, c.V0);
        }

    }
}
