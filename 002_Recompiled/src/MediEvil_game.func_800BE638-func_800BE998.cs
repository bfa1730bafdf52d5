/*
 * Copies fields of a record addressed by A0 into a structure reached through a pointer held in a
 * global word, and keeps a few global words beside it. The first four methods share one body. Each
 * builds a halfword at offset 386 from the value at A0+6 (clamped or masked) plus a fixed high
 * part. Then, for each selected bit of the mask in T1, or for every bit when T2 is nonzero, it
 * copies a halfword or sets or clears a flag bit at offset 426. The later methods range-check or
 * clamp a size before calling helpers, record mode words, and read one back: func_800BE970 writes
 * the word at base minus 13832, func_800BE910 may clear it, and func_800BE998 returns 1 unless it
 * holds 1.
 */
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Writes 49152 ORed with the value at A0+6 clamped to 0..127 into the halfword at offset
        /// 386 of the structure, then applies the T1-selected field copies and flag updates; a
        /// nonzero T2 applies every one of them regardless of T1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BE638(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            // A1 is 12 << 12 = 49152, bits 14 and 15, which sit above the 15-bit value in the
            // halfword written at offset 386; being nonzero, it also makes the clamp block below
            // run.
            c.A1 = 12u << 12;
            c.V0 = ((uint)c.T0 & 32767u);
            if (c.A1 != 0u)
            {
                // The same halfword is read twice: A2 sign-extended for the range tests, V1
                // zero-extended as the value kept when it is in range.
                c.A2 = ((uint)(short)a.ReadU16((uint)c.A0 + 6u));
                c.V1 = (uint)a.ReadU16((uint)c.A0 + 6u);
                // Clamp: 128 or more gives 127, a negative value gives 0, and 0..127 passes
                // through; for example 200 gives 127, -5 gives 0 and 40 gives 40.
                c.V0 = ((int)c.A2 < 128 ? 1u : 0u);
                c.T0 = 127u;
                if (c.V0 != 0u)
                {
                    c.T0 = 0u;
                    if ((int)c.A2 >= 0)
                    {
                        c.T0 = c.V1;
                    }
                }
                c.V0 = ((uint)c.T0 & 32767u);
            }
            // 2148466688 plus 4294953412 wraps in 32 bits to the base minus 13884; the word stored
            // there is the structure pointer every write below goes through. It is reloaded before
            // each write, so each block stands on its own.
            c.V1 = 2148466688u;
            c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
            // Example: a stored value of 200 clamps to 127, and 127 | 49152 = 49279 is written;
            // only the low 16 bits reach memory.
            c.V0 = ((uint)c.V0 | ((uint)c.A1 & 0xFFFFFFFF));
            a.WriteU16((uint)c.V1 + 386u, (ushort)((uint)c.V0 & 0xFFFFu));

            // Each test below picks one bit of T1, and a nonzero T2 forces the block whatever the
            // mask holds. Bits 64, 128, 1024 and 2048 copy the halfwords at A0+16, 18, 28 and 30
            // to offsets 432, 434, 436 and 438.
            c.V0 = ((uint)c.T1 & 64u);
            if (c.T2 != 0u || c.V0 != 0u)
            {
                c.V1 = 2148466688u;
                c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                c.V0 = (uint)a.ReadU16((uint)c.A0 + 16u);
                a.WriteU16((uint)c.V1 + 432u, (ushort)((uint)c.V0 & 0xFFFFu));
            }

            c.V0 = ((uint)c.T1 & 128u);
            if (c.T2 != 0u || c.V0 != 0u)
            {
                c.V1 = 2148466688u;
                c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                c.V0 = (uint)a.ReadU16((uint)c.A0 + 18u);
                a.WriteU16((uint)c.V1 + 434u, (ushort)((uint)c.V0 & 0xFFFFu));
            }

            c.V0 = ((uint)c.T1 & 1024u);
            if (c.T2 != 0u || c.V0 != 0u)
            {
                c.V1 = 2148466688u;
                c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                c.V0 = (uint)a.ReadU16((uint)c.A0 + 28u);
                a.WriteU16((uint)c.V1 + 436u, (ushort)((uint)c.V0 & 0xFFFFu));
            }

            c.V0 = ((uint)c.T1 & 2048u);
            if (c.T2 != 0u || c.V0 != 0u)
            {
                c.V1 = 2148466688u;
                c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                c.V0 = (uint)a.ReadU16((uint)c.A0 + 30u);
                a.WriteU16((uint)c.V1 + 438u, (ushort)((uint)c.V0 & 0xFFFFu));
            }

            // Bits 256, 512, 4096 and 8192 turn a word of the record into one flag bit of the
            // halfword at offset 426: A0+20 drives bit value 4, A0+24 value 1, A0+32 value 8 and
            // A0+36 value 2; any nonzero word sets the bit, zero clears it.
            c.V0 = ((uint)c.T1 & 256u);
            if (c.T2 != 0u || c.V0 != 0u)
            {
                c.V0 = (uint)a.ReadU32((uint)c.A0 + 20u);
                if (c.V0 == 0u)
                {
                    c.V1 = 2148466688u;
                    c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                    c.V0 = (uint)a.ReadU16((uint)c.V1 + 426u);
                    // 65531 is every bit but 4, so this clears only that flag and keeps the other
                    // bits of offset 426 as they were.
                    c.V0 = ((uint)c.V0 & 65531u);
                }
                else
                {
                    c.V1 = 2148466688u;
                    c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                    c.V0 = (uint)a.ReadU16((uint)c.V1 + 426u);
                    c.V0 = ((uint)c.V0 | 4u);
                }
                // Read-modify-write: V1 still holds the structure pointer loaded in whichever
                // branch ran, so the updated halfword goes back to the place it was read from.
                a.WriteU16((uint)c.V1 + 426u, (ushort)((uint)c.V0 & 0xFFFFu));
            }

            c.V0 = ((uint)c.T1 & 512u);
            if (c.T2 != 0u || c.V0 != 0u)
            {
                c.V0 = (uint)a.ReadU32((uint)c.A0 + 24u);
                if (c.V0 == 0u)
                {
                    c.V1 = 2148466688u;
                    c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                    c.V0 = (uint)a.ReadU16((uint)c.V1 + 426u);
                    // 65534 clears bit value 1 only; the other flags are preserved.
                    c.V0 = ((uint)c.V0 & 65534u);
                }
                else
                {
                    c.V1 = 2148466688u;
                    c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                    c.V0 = (uint)a.ReadU16((uint)c.V1 + 426u);
                    c.V0 = ((uint)c.V0 | 1u);
                }
                a.WriteU16((uint)c.V1 + 426u, (ushort)((uint)c.V0 & 0xFFFFu));
            }

            c.V0 = ((uint)c.T1 & 4096u);
            if (c.T2 != 0u || c.V0 != 0u)
            {
                c.V0 = (uint)a.ReadU32((uint)c.A0 + 32u);
                if (c.V0 == 0u)
                {
                    c.V1 = 2148466688u;
                    c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                    c.V0 = (uint)a.ReadU16((uint)c.V1 + 426u);
                    // 65527 clears bit value 8 only.
                    c.V0 = ((uint)c.V0 & 65527u);
                }
                else
                {
                    c.V1 = 2148466688u;
                    c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                    c.V0 = (uint)a.ReadU16((uint)c.V1 + 426u);
                    c.V0 = ((uint)c.V0 | 8u);
                }
                a.WriteU16((uint)c.V1 + 426u, (ushort)((uint)c.V0 & 0xFFFFu));
            }

            c.V0 = ((uint)c.T1 & 8192u);
            if (c.T2 != 0u || c.V0 != 0u)
            {
                c.V0 = (uint)a.ReadU32((uint)c.A0 + 36u);
                if (c.V0 == 0u)
                {
                    c.V1 = 2148466688u;
                    c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                    c.V0 = (uint)a.ReadU16((uint)c.V1 + 426u);
                    // 65533 clears bit value 2 only.
                    c.V0 = ((uint)c.V0 & 65533u);
                }
                else
                {
                    c.V1 = 2148466688u;
                    c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                    c.V0 = (uint)a.ReadU16((uint)c.V1 + 426u);
                    c.V0 = ((uint)c.V0 | 2u);
                }
                a.WriteU16((uint)c.V1 + 426u, (ushort)((uint)c.V0 & 0xFFFFu));
            }
        }

        /// <summary>
        /// Same sequence as func_800BE638 except that the high part ORed into the offset 386
        /// halfword is 13 &lt;&lt; 12 = 53248; a stored value of 40 therefore writes 53288.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BE640(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.A1 = 13u << 12;
            c.V0 = ((uint)c.T0 & 32767u);
            if (c.A1 != 0u)
            {
                c.A2 = ((uint)(short)a.ReadU16((uint)c.A0 + 6u));
                c.V1 = (uint)a.ReadU16((uint)c.A0 + 6u);
                c.V0 = ((int)c.A2 < 128 ? 1u : 0u);
                c.T0 = 127u;
                if (c.V0 != 0u)
                {
                    c.T0 = 0u;
                    if ((int)c.A2 >= 0)
                    {
                        c.T0 = c.V1;
                    }
                }
                c.V0 = ((uint)c.T0 & 32767u);
            }
            c.V1 = 2148466688u;
            c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
            // Example: a stored value of -3 clamps to 0, so 53248 alone is written.
            c.V0 = ((uint)c.V0 | ((uint)c.A1 & 0xFFFFFFFF));
            a.WriteU16((uint)c.V1 + 386u, (ushort)((uint)c.V0 & 0xFFFFu));

            c.V0 = ((uint)c.T1 & 64u);
            if (c.T2 != 0u || c.V0 != 0u)
            {
                c.V1 = 2148466688u;
                c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                c.V0 = (uint)a.ReadU16((uint)c.A0 + 16u);
                a.WriteU16((uint)c.V1 + 432u, (ushort)((uint)c.V0 & 0xFFFFu));
            }

            c.V0 = ((uint)c.T1 & 128u);
            if (c.T2 != 0u || c.V0 != 0u)
            {
                c.V1 = 2148466688u;
                c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                c.V0 = (uint)a.ReadU16((uint)c.A0 + 18u);
                a.WriteU16((uint)c.V1 + 434u, (ushort)((uint)c.V0 & 0xFFFFu));
            }

            c.V0 = ((uint)c.T1 & 1024u);
            if (c.T2 != 0u || c.V0 != 0u)
            {
                c.V1 = 2148466688u;
                c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                c.V0 = (uint)a.ReadU16((uint)c.A0 + 28u);
                a.WriteU16((uint)c.V1 + 436u, (ushort)((uint)c.V0 & 0xFFFFu));
            }

            c.V0 = ((uint)c.T1 & 2048u);
            if (c.T2 != 0u || c.V0 != 0u)
            {
                c.V1 = 2148466688u;
                c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                c.V0 = (uint)a.ReadU16((uint)c.A0 + 30u);
                a.WriteU16((uint)c.V1 + 438u, (ushort)((uint)c.V0 & 0xFFFFu));
            }

            c.V0 = ((uint)c.T1 & 256u);
            if (c.T2 != 0u || c.V0 != 0u)
            {
                c.V0 = (uint)a.ReadU32((uint)c.A0 + 20u);
                if (c.V0 == 0u)
                {
                    c.V1 = 2148466688u;
                    c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                    c.V0 = (uint)a.ReadU16((uint)c.V1 + 426u);
                    c.V0 = ((uint)c.V0 & 65531u);
                }
                else
                {
                    c.V1 = 2148466688u;
                    c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                    c.V0 = (uint)a.ReadU16((uint)c.V1 + 426u);
                    c.V0 = ((uint)c.V0 | 4u);
                }
                a.WriteU16((uint)c.V1 + 426u, (ushort)((uint)c.V0 & 0xFFFFu));
            }

            c.V0 = ((uint)c.T1 & 512u);
            if (c.T2 != 0u || c.V0 != 0u)
            {
                c.V0 = (uint)a.ReadU32((uint)c.A0 + 24u);
                if (c.V0 == 0u)
                {
                    c.V1 = 2148466688u;
                    c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                    c.V0 = (uint)a.ReadU16((uint)c.V1 + 426u);
                    c.V0 = ((uint)c.V0 & 65534u);
                }
                else
                {
                    c.V1 = 2148466688u;
                    c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                    c.V0 = (uint)a.ReadU16((uint)c.V1 + 426u);
                    c.V0 = ((uint)c.V0 | 1u);
                }
                a.WriteU16((uint)c.V1 + 426u, (ushort)((uint)c.V0 & 0xFFFFu));
            }

            c.V0 = ((uint)c.T1 & 4096u);
            if (c.T2 != 0u || c.V0 != 0u)
            {
                c.V0 = (uint)a.ReadU32((uint)c.A0 + 32u);
                if (c.V0 == 0u)
                {
                    c.V1 = 2148466688u;
                    c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                    c.V0 = (uint)a.ReadU16((uint)c.V1 + 426u);
                    c.V0 = ((uint)c.V0 & 65527u);
                }
                else
                {
                    c.V1 = 2148466688u;
                    c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                    c.V0 = (uint)a.ReadU16((uint)c.V1 + 426u);
                    c.V0 = ((uint)c.V0 | 8u);
                }
                a.WriteU16((uint)c.V1 + 426u, (ushort)((uint)c.V0 & 0xFFFFu));
            }

            c.V0 = ((uint)c.T1 & 8192u);
            if (c.T2 != 0u || c.V0 != 0u)
            {
                c.V0 = (uint)a.ReadU32((uint)c.A0 + 36u);
                if (c.V0 == 0u)
                {
                    c.V1 = 2148466688u;
                    c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                    c.V0 = (uint)a.ReadU16((uint)c.V1 + 426u);
                    c.V0 = ((uint)c.V0 & 65533u);
                }
                else
                {
                    c.V1 = 2148466688u;
                    c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                    c.V0 = (uint)a.ReadU16((uint)c.V1 + 426u);
                    c.V0 = ((uint)c.V0 | 2u);
                }
                a.WriteU16((uint)c.V1 + 426u, (ushort)((uint)c.V0 & 0xFFFFu));
            }
        }

        /// <summary>
        /// Same sequence again with 14 &lt;&lt; 12 = 57344 as the high part; a stored value of 127
        /// writes 57471, and anything above 127 writes the same.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BE648(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.A1 = 14u << 12;
            c.V0 = ((uint)c.T0 & 32767u);
            if (c.A1 != 0u)
            {
                c.A2 = ((uint)(short)a.ReadU16((uint)c.A0 + 6u));
                c.V1 = (uint)a.ReadU16((uint)c.A0 + 6u);
                c.V0 = ((int)c.A2 < 128 ? 1u : 0u);
                c.T0 = 127u;
                if (c.V0 != 0u)
                {
                    c.T0 = 0u;
                    if ((int)c.A2 >= 0)
                    {
                        c.T0 = c.V1;
                    }
                }
                c.V0 = ((uint)c.T0 & 32767u);
            }
            c.V1 = 2148466688u;
            c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
            c.V0 = ((uint)c.V0 | ((uint)c.A1 & 0xFFFFFFFF));
            a.WriteU16((uint)c.V1 + 386u, (ushort)((uint)c.V0 & 0xFFFFu));

            c.V0 = ((uint)c.T1 & 64u);
            if (c.T2 != 0u || c.V0 != 0u)
            {
                c.V1 = 2148466688u;
                c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                c.V0 = (uint)a.ReadU16((uint)c.A0 + 16u);
                a.WriteU16((uint)c.V1 + 432u, (ushort)((uint)c.V0 & 0xFFFFu));
            }

            c.V0 = ((uint)c.T1 & 128u);
            if (c.T2 != 0u || c.V0 != 0u)
            {
                c.V1 = 2148466688u;
                c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                c.V0 = (uint)a.ReadU16((uint)c.A0 + 18u);
                a.WriteU16((uint)c.V1 + 434u, (ushort)((uint)c.V0 & 0xFFFFu));
            }

            c.V0 = ((uint)c.T1 & 1024u);
            if (c.T2 != 0u || c.V0 != 0u)
            {
                c.V1 = 2148466688u;
                c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                c.V0 = (uint)a.ReadU16((uint)c.A0 + 28u);
                a.WriteU16((uint)c.V1 + 436u, (ushort)((uint)c.V0 & 0xFFFFu));
            }

            c.V0 = ((uint)c.T1 & 2048u);
            if (c.T2 != 0u || c.V0 != 0u)
            {
                c.V1 = 2148466688u;
                c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                c.V0 = (uint)a.ReadU16((uint)c.A0 + 30u);
                a.WriteU16((uint)c.V1 + 438u, (ushort)((uint)c.V0 & 0xFFFFu));
            }

            c.V0 = ((uint)c.T1 & 256u);
            if (c.T2 != 0u || c.V0 != 0u)
            {
                c.V0 = (uint)a.ReadU32((uint)c.A0 + 20u);
                if (c.V0 == 0u)
                {
                    c.V1 = 2148466688u;
                    c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                    c.V0 = (uint)a.ReadU16((uint)c.V1 + 426u);
                    c.V0 = ((uint)c.V0 & 65531u);
                }
                else
                {
                    c.V1 = 2148466688u;
                    c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                    c.V0 = (uint)a.ReadU16((uint)c.V1 + 426u);
                    c.V0 = ((uint)c.V0 | 4u);
                }
                a.WriteU16((uint)c.V1 + 426u, (ushort)((uint)c.V0 & 0xFFFFu));
            }

            c.V0 = ((uint)c.T1 & 512u);
            if (c.T2 != 0u || c.V0 != 0u)
            {
                c.V0 = (uint)a.ReadU32((uint)c.A0 + 24u);
                if (c.V0 == 0u)
                {
                    c.V1 = 2148466688u;
                    c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                    c.V0 = (uint)a.ReadU16((uint)c.V1 + 426u);
                    c.V0 = ((uint)c.V0 & 65534u);
                }
                else
                {
                    c.V1 = 2148466688u;
                    c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                    c.V0 = (uint)a.ReadU16((uint)c.V1 + 426u);
                    c.V0 = ((uint)c.V0 | 1u);
                }
                a.WriteU16((uint)c.V1 + 426u, (ushort)((uint)c.V0 & 0xFFFFu));
            }

            c.V0 = ((uint)c.T1 & 4096u);
            if (c.T2 != 0u || c.V0 != 0u)
            {
                c.V0 = (uint)a.ReadU32((uint)c.A0 + 32u);
                if (c.V0 == 0u)
                {
                    c.V1 = 2148466688u;
                    c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                    c.V0 = (uint)a.ReadU16((uint)c.V1 + 426u);
                    c.V0 = ((uint)c.V0 & 65527u);
                }
                else
                {
                    c.V1 = 2148466688u;
                    c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                    c.V0 = (uint)a.ReadU16((uint)c.V1 + 426u);
                    c.V0 = ((uint)c.V0 | 8u);
                }
                a.WriteU16((uint)c.V1 + 426u, (ushort)((uint)c.V0 & 0xFFFFu));
            }

            c.V0 = ((uint)c.T1 & 8192u);
            if (c.T2 != 0u || c.V0 != 0u)
            {
                c.V0 = (uint)a.ReadU32((uint)c.A0 + 36u);
                if (c.V0 == 0u)
                {
                    c.V1 = 2148466688u;
                    c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                    c.V0 = (uint)a.ReadU16((uint)c.V1 + 426u);
                    c.V0 = ((uint)c.V0 & 65533u);
                }
                else
                {
                    c.V1 = 2148466688u;
                    c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                    c.V0 = (uint)a.ReadU16((uint)c.V1 + 426u);
                    c.V0 = ((uint)c.V0 | 2u);
                }
                a.WriteU16((uint)c.V1 + 426u, (ushort)((uint)c.V0 & 0xFFFFu));
            }
        }

        /// <summary>
        /// Variant with no high part: A1 is 0, so the clamp block is skipped and offset 386
        /// receives the low 15 bits of the unclamped halfword at A0+6; the T1/T2 field copies and
        /// flag updates match func_800BE638.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BE650(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            // T0 is loaded here from A0+6 instead of being taken from the caller, because the
            // clamp block does not run and this masked value is the one written.
            c.T0 = (uint)a.ReadU16((uint)c.A0 + 6u);
            c.A1 = 0u << 12;
            // Example: 0x8005, a negative halfword, masks to 5, where the clamping variants would
            // give 0.
            c.V0 = ((uint)c.T0 & 32767u);
            if (c.A1 != 0u)
            {
                c.A2 = ((uint)(short)a.ReadU16((uint)c.A0 + 6u));
                c.V1 = (uint)a.ReadU16((uint)c.A0 + 6u);
                c.V0 = ((int)c.A2 < 128 ? 1u : 0u);
                c.T0 = 127u;
                if (c.V0 != 0u)
                {
                    c.T0 = 0u;
                    if ((int)c.A2 >= 0)
                    {
                        c.T0 = c.V1;
                    }
                }
                c.V0 = ((uint)c.T0 & 32767u);
            }
            c.V1 = 2148466688u;
            c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
            // ORing with a zero A1 leaves V0 unchanged, so bit 15 is never set in the halfword
            // written here.
            c.V0 = ((uint)c.V0 | ((uint)c.A1 & 0xFFFFFFFF));
            a.WriteU16((uint)c.V1 + 386u, (ushort)((uint)c.V0 & 0xFFFFu));

            c.V0 = ((uint)c.T1 & 64u);
            if (c.T2 != 0u || c.V0 != 0u)
            {
                c.V1 = 2148466688u;
                c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                c.V0 = (uint)a.ReadU16((uint)c.A0 + 16u);
                a.WriteU16((uint)c.V1 + 432u, (ushort)((uint)c.V0 & 0xFFFFu));
            }

            c.V0 = ((uint)c.T1 & 128u);
            if (c.T2 != 0u || c.V0 != 0u)
            {
                c.V1 = 2148466688u;
                c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                c.V0 = (uint)a.ReadU16((uint)c.A0 + 18u);
                a.WriteU16((uint)c.V1 + 434u, (ushort)((uint)c.V0 & 0xFFFFu));
            }

            c.V0 = ((uint)c.T1 & 1024u);
            if (c.T2 != 0u || c.V0 != 0u)
            {
                c.V1 = 2148466688u;
                c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                c.V0 = (uint)a.ReadU16((uint)c.A0 + 28u);
                a.WriteU16((uint)c.V1 + 436u, (ushort)((uint)c.V0 & 0xFFFFu));
            }

            c.V0 = ((uint)c.T1 & 2048u);
            if (c.T2 != 0u || c.V0 != 0u)
            {
                c.V1 = 2148466688u;
                c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                c.V0 = (uint)a.ReadU16((uint)c.A0 + 30u);
                a.WriteU16((uint)c.V1 + 438u, (ushort)((uint)c.V0 & 0xFFFFu));
            }

            c.V0 = ((uint)c.T1 & 256u);
            if (c.T2 != 0u || c.V0 != 0u)
            {
                c.V0 = (uint)a.ReadU32((uint)c.A0 + 20u);
                if (c.V0 == 0u)
                {
                    c.V1 = 2148466688u;
                    c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                    c.V0 = (uint)a.ReadU16((uint)c.V1 + 426u);
                    c.V0 = ((uint)c.V0 & 65531u);
                }
                else
                {
                    c.V1 = 2148466688u;
                    c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                    c.V0 = (uint)a.ReadU16((uint)c.V1 + 426u);
                    c.V0 = ((uint)c.V0 | 4u);
                }
                a.WriteU16((uint)c.V1 + 426u, (ushort)((uint)c.V0 & 0xFFFFu));
            }

            c.V0 = ((uint)c.T1 & 512u);
            if (c.T2 != 0u || c.V0 != 0u)
            {
                c.V0 = (uint)a.ReadU32((uint)c.A0 + 24u);
                if (c.V0 == 0u)
                {
                    c.V1 = 2148466688u;
                    c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                    c.V0 = (uint)a.ReadU16((uint)c.V1 + 426u);
                    c.V0 = ((uint)c.V0 & 65534u);
                }
                else
                {
                    c.V1 = 2148466688u;
                    c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                    c.V0 = (uint)a.ReadU16((uint)c.V1 + 426u);
                    c.V0 = ((uint)c.V0 | 1u);
                }
                a.WriteU16((uint)c.V1 + 426u, (ushort)((uint)c.V0 & 0xFFFFu));
            }

            c.V0 = ((uint)c.T1 & 4096u);
            if (c.T2 != 0u || c.V0 != 0u)
            {
                c.V0 = (uint)a.ReadU32((uint)c.A0 + 32u);
                if (c.V0 == 0u)
                {
                    c.V1 = 2148466688u;
                    c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                    c.V0 = (uint)a.ReadU16((uint)c.V1 + 426u);
                    c.V0 = ((uint)c.V0 & 65527u);
                }
                else
                {
                    c.V1 = 2148466688u;
                    c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                    c.V0 = (uint)a.ReadU16((uint)c.V1 + 426u);
                    c.V0 = ((uint)c.V0 | 8u);
                }
                a.WriteU16((uint)c.V1 + 426u, (ushort)((uint)c.V0 & 0xFFFFu));
            }

            c.V0 = ((uint)c.T1 & 8192u);
            if (c.T2 != 0u || c.V0 != 0u)
            {
                c.V0 = (uint)a.ReadU32((uint)c.A0 + 36u);
                if (c.V0 == 0u)
                {
                    c.V1 = 2148466688u;
                    c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                    c.V0 = (uint)a.ReadU16((uint)c.V1 + 426u);
                    c.V0 = ((uint)c.V0 & 65533u);
                }
                else
                {
                    c.V1 = 2148466688u;
                    c.V1 = (uint)a.ReadU32((uint)c.V1 + 4294953412u);
                    c.V0 = (uint)a.ReadU16((uint)c.V1 + 426u);
                    c.V0 = ((uint)c.V0 | 2u);
                }
                a.WriteU16((uint)c.V1 + 426u, (ushort)((uint)c.V0 & 0xFFFFu));
            }
        }

        /// <summary>
        /// Stores A0 in the word at base minus 13772 and a 0/1 flag in the word at base minus
        /// 13856, with the flag 1 only when A0 is exactly 1; V0 also returns that flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BE880(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V0 = 1u;
            // Both the zero case and any value other than 1 give 0; for example A0 = 2 stores 2
            // and flag 0, while A0 = 1 stores 1 and flag 1.
            if (c.A0 == 0u)
            {
                c.V0 = 0u;
            }
            else if (c.A0 != c.V0)
            {
                c.V0 = 0u;
            }
            c.At = 2148466688u;
            a.WriteU32((uint)c.At + 4294953524u, (uint)c.A0 & 0xFFFFFFFF);
            c.At = 2148466688u;
            a.WriteU32((uint)c.At + 4294953440u, (uint)c.V0 & 0xFFFFFFFF);
        }

        /// <summary>
        /// Range-checks A0 and, when it passes, calls func_800BC41C with A0 set to all ones. It
        /// keeps the low 16 bits of the result in a global halfword and returns that halfword
        /// shifted left by a global count. Out of range, it returns 0 without calling.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BE8B0(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            // 24-byte frame; only SP+16 is used, to hold RA across the call.
            c.SP = c.SP - 24u;
            // A1 keeps the caller's A0, because A0 is overwritten with 4294967295 before the call.
            c.A1 = c.A0;
            // 7 << 16 | 61416 = 520168, the largest allowed offset above 4112.
            c.V0 = 7u << 16;
            c.V0 = ((uint)c.V0 | 61416u);
            // Subtracting 4112 and then comparing unsigned accepts exactly 4112..524280: a value
            // below 4112 wraps to a huge number and fails like one above 524280. For example 4112
            // gives 0 and passes, while 4000 wraps and returns 0.
            c.V1 = c.A1 - 4112u;
            c.V0 = ((uint)c.V0 < (uint)c.V1 ? 1u : 0u);
            if (c.V0 != 0u)
            {
                a.WriteU32((uint)c.SP + 16u, (uint)c.RA & 0xFFFFFFFF);
                c.V0 = 0u;
            }
            else
            {
                a.WriteU32((uint)c.SP + 16u, (uint)c.RA & 0xFFFFFFFF);
                c.A0 = 4294967295u;
                c.RA = 2148264152u;
                func_800BC41C(c, m);
                c.At = 2148466688u;
                // The result is stored as a halfword at base minus 13860 and read back
                // zero-extended, so only its low 16 bits reach the shift: a result of 0x12345
                // becomes 0x2345.
                a.WriteU16((uint)c.At + 4294953436u, (ushort)((uint)c.V0 & 0xFFFFu));
                c.V1 = 2148466688u;
                c.V1 = (uint)a.ReadU16((uint)c.V1 + 4294953436u);
                c.V0 = 2148466688u;
                // The shift count is the word at base minus 13844, and only its low 5 bits are
                // used. With 0x2345 and a count of 3, the return value is 0x11A28.
                c.V0 = (uint)a.ReadU32((uint)c.V0 + 4294953452u);
                c.V0 = c.V1 << ((int)c.V0 & 31);
            }
            // RA was saved to SP+16 on both paths, so restoring it here is valid whichever branch
            // ran.
            c.RA = (uint)a.ReadU32((uint)c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Clamps A1 to at most 520176 and calls func_800BC354 with A0 unchanged and the clamped
        /// A1, then returns the clamped value. If the word at base minus 13828 is zero after the
        /// call, it also zeroes the word at base minus 13832, which makes func_800BE998 return 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BE910(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.SP = c.SP - 24u;
            // S0 is callee-saved, so its old value goes to SP+16 and comes back at the end;
            // meanwhile S0 carries the clamped size across the call.
            a.WriteU32((uint)c.SP + 16u, (uint)c.S0 & 0xFFFFFFFF);
            c.S0 = c.A1;
            c.V0 = 7u << 16;
            // 7 << 16 | 61424 = 520176. The compare is unsigned, so 600000 becomes 520176 and 1000
            // stays 1000, and any value with the top bit set also counts as large and is clamped.
            c.V0 = ((uint)c.V0 | 61424u);
            c.V0 = ((uint)c.V0 < (uint)c.S0 ? 1u : 0u);
            if (c.V0 == 0u)
            {
                a.WriteU32((uint)c.SP + 20u, (uint)c.RA & 0xFFFFFFFF);
            }
            else
            {
                a.WriteU32((uint)c.SP + 20u, (uint)c.RA & 0xFFFFFFFF);
                c.S0 = 7u << 16;
                c.S0 = ((uint)c.S0 | 61424u);
            }
            // The callee receives the clamped size, not the caller's original A1.
            c.A1 = c.S0;
            c.RA = 2148264256u;
            func_800BC354(c, m);
            // The word at base minus 13828 is read only after the call returns, and its value
            // decides whether the clear below happens.
            c.V0 = 2148466688u;
            c.V0 = (uint)a.ReadU32((uint)c.V0 + 4294953468u);
            if (c.V0 != 0u)
            {
                c.V0 = c.S0;
            }
            else
            {
                // V0 is the clamped size on both paths; only the extra write differs.
                c.V0 = c.S0;
                c.At = 2148466688u;
                a.WriteU32((uint)c.At + 4294953464u, 0u);
            }
            c.RA = (uint)a.ReadU32((uint)c.SP + 20u);
            c.S0 = (uint)a.ReadU32((uint)c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Sets the word at base minus 13832 to 0 when A0 is 1 and to 1 for any other value, so it
        /// stores the inverse of A0 == 1; V0 is 1 on return either way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BE970(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V0 = 1u;
            if (c.A0 == c.V0)
            {
                c.At = 2148466688u;
                a.WriteU32((uint)c.At + 4294953464u, 0u);
                // Returning here keeps the write of 1 below from replacing the 0.
                return;
            }
            c.At = 2148466688u;
            a.WriteU32((uint)c.At + 4294953464u, (uint)c.V0 & 0xFFFFFFFF);
        }

        /// <summary>
        /// Returns 1 in V0 when the word at base minus 13832 holds anything other than 1, and 0
        /// when it holds exactly 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BE998(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V0 = 2148466688u;
            c.V0 = (uint)a.ReadU32((uint)c.V0 + 4294953464u);
            // XOR with 1 is zero only for the value 1, and the unsigned 0 < test turns any nonzero
            // into 1. After func_800BE970(1) the word is 0 and this gives 1; after any other
            // argument it is 1 and this gives 0.
            c.V0 = ((uint)c.V0 ^ 1u);
            c.V0 = (0u < c.V0 ? 1u : 0u);
        }
    }
}
