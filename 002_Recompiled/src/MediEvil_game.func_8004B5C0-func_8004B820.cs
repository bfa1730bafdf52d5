/*
 * Drives a small per-object state machine held in two records: a state record addressed by A3 and
 * a live-value record addressed by T0, with an optional source pointer in A1 and a byte parameter
 * in A2. func_8004B5C0 first restores values saved by the state-1 branch. func_8004B5E0 first
 * clears bit 0x10 at T0+14 and updates a shared flag word. Both then pick a branch by looking up
 * T1 in an in-memory address table. The func_8004B644 to func_8004B7BC methods repeat those branch
 * bodies as standalone entry points, and func_8004B820 builds a displacement through helper calls
 * and adds it into an output record.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

#pragma warning disable CS8981

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Undoes what the state-1 branch saved, then dispatches on T1. Every branch works only
        /// through memory at A3, T0, A1 and GP and through the registers on c.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004B5C0(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if the memory object passed in is not a
            // PSMemory.
            var mem = (PSMemory)m;
            // Puts back the state byte that the state-1 branch saved at A3+1, clears the A3+2
            // byte, and copies the two saved words at A3+16 and A3+20 back into T0+16 and T0+20.
            c.V0 = mem.ReadU8((uint)c.A3 + 1);
            c.V1 = mem.ReadU32((uint)c.A3 + 16);
            mem.WriteU8((uint)c.A3 + 2, 0x00);
            mem.WriteU8((uint)c.A3, (byte)c.V0);
            mem.WriteU32((uint)c.T0 + 16, c.V1);
            c.V0 = mem.ReadU32((uint)c.A3 + 20);
            mem.WriteU32((uint)c.T0 + 20, c.V0);
            // Only indices 0 to 6 take part in the table lookup; any other T1 returns with V0
            // still holding the table's upper half.
            c.V0 = (c.T1 < 7) ? 1U : 0U;
            if (c.V0 == 0)
            {
                c.V0 = 0x800C0000;
                return;
            }
            c.V0 = 0x800C0000;
            // The table base is 0x800C0000 + 22728 = 0x800C58C8 and each entry is four bytes wide,
            // so T1 = 2 reads the word at 0x800C58D0.
            c.V0 = unchecked((uint)c.V0 + 22728);
            c.V1 = (uint)((uint)c.T1 << 2);
            c.V1 = unchecked((uint)c.V1 + (uint)c.V0);
            c.V0 = mem.ReadU32((uint)c.V1);
            // Each known table entry jumps to the matching block below. The block for 0x8004B800
            // does nothing.
            switch ((uint)c.V0)
            {
                case 0x8004B644: goto L0;
                case 0x8004B670: goto L1;
                case 0x8004B6BC: goto L2;
                case 0x8004B768: goto L3;
                case 0x8004B7BC: goto L4;
                case 0x8004B800: goto L5;
            }
            // A table word that matches no case is run through the runtime dispatcher as a code
            // address, and the method then returns.
            Dispatcher.Call(c, m, c.V0);
            return;
        // State 0. With a non-null A1, the word at A1 becomes both the saved and the live value at
        // +20; otherwise the saved A3+20 value is copied to T0+20.
        L0:
            if (c.A1 == 0)
            {
                mem.WriteU8((uint)c.A3, 0x00);
            }
            else
            {
                mem.WriteU8((uint)c.A3, 0x00);
                c.V0 = mem.ReadU32((uint)c.A1);
                mem.WriteU32((uint)c.A3 + 20, c.V0);
                c.V0 = mem.ReadU32((uint)c.A1);
                mem.WriteU32((uint)c.T0 + 20, c.V0);
                return;
            }
            c.V0 = mem.ReadU32((uint)c.A3 + 20);
            mem.WriteU32((uint)c.T0 + 20, c.V0);
            return;
        // State 1. The same steps as func_8004B670: it saves the current state and live values,
        // then loads new values from A1. If the state is already 1, it does nothing.
        L1:
            c.V0 = mem.ReadU8((uint)c.A3);
            c.V1 = 1;
            if (c.V0 == c.V1) goto L5;
            mem.WriteU8((uint)c.A3 + 1, (byte)c.V0);
            c.V0 = mem.ReadU32((uint)c.T0 + 16);
            mem.WriteU32((uint)c.A3 + 16, c.V0);
            c.V0 = mem.ReadU32((uint)c.T0 + 20);
            mem.WriteU8((uint)c.A3, (byte)c.V1);
            mem.WriteU32((uint)c.A3 + 20, c.V0);
            c.V0 = mem.ReadU32((uint)c.A1);
            mem.WriteU32((uint)c.T0 + 16, c.V0);
            c.V0 = mem.ReadU32((uint)c.A1);
            mem.WriteU32((uint)c.T0 + 20, c.V0);
            mem.WriteU8((uint)c.A3 + 2, (byte)c.A2);
            return;
        // Begins a fade toward the three bytes at A1, spread over A2 steps, in the same way as
        // func_8004B6BC.
        L2:
            c.V1 = mem.ReadU8((uint)c.A3);
            c.V0 = 3;
            if (c.V1 != c.V0)
            {
                c.V0 = mem.ReadU8((uint)c.T0 + 16);
                c.V0 = (uint)((uint)c.V0 << 8);
                mem.WriteU16((uint)c.A3 + 4, (ushort)c.V0);
                c.V0 = mem.ReadU8((uint)c.T0 + 17);
                c.V0 = (uint)((uint)c.V0 << 8);
                mem.WriteU16((uint)c.A3 + 6, (ushort)c.V0);
                c.V0 = mem.ReadU8((uint)c.T0 + 18);
                c.V0 = (uint)((uint)c.V0 << 8);
                mem.WriteU16((uint)c.A3 + 8, (ushort)c.V0);
            }
            c.V0 = mem.ReadU8((uint)c.A1);
            c.V1 = mem.ReadU16((uint)c.A3 + 4);
            c.V0 = (uint)((uint)c.V0 << 8);
            c.V0 = (uint)((uint)c.V0 - (uint)c.V1);
            c.V1 = (uint)((uint)c.A2 & 0xFF);
            if (c.V1 != 0)
            {
                // The guard gives a defined result for int.MinValue / -1, which would otherwise
                // throw in C#. A zero divisor skips the division, so LO keeps its earlier value.
                if (unchecked(c.V0 == 0x80000000U) && c.V1 == 0xFFFFFFFFU)
                {
                    c.LO = 0x80000000U;
                    c.HI = 0;
                }
                else
                {
                    c.LO = unchecked((uint)((int)c.V0 / (int)c.V1));
                    c.HI = unchecked((uint)((int)c.V0 % (int)c.V1));
                }
            }
            c.V0 = c.LO;
            mem.WriteU16((uint)c.A3 + 10, (ushort)c.V0);
            c.V0 = mem.ReadU8((uint)c.A1 + 1);
            c.A0 = mem.ReadU16((uint)c.A3 + 6);
            c.V0 = (uint)((uint)c.V0 << 8);
            c.V0 = (uint)((uint)c.V0 - (uint)c.A0);
            if (c.V1 != 0)
            {
                if (unchecked(c.V0 == 0x80000000U) && c.V1 == 0xFFFFFFFFU)
                {
                    c.LO = 0x80000000U;
                    c.HI = 0;
                }
                else
                {
                    c.LO = unchecked((uint)((int)c.V0 / (int)c.V1));
                    c.HI = unchecked((uint)((int)c.V0 % (int)c.V1));
                }
            }
            c.V0 = c.LO;
            mem.WriteU16((uint)c.A3 + 12, (ushort)c.V0);
            c.V0 = mem.ReadU8((uint)c.A1 + 2);
            c.A0 = mem.ReadU16((uint)c.A3 + 8);
            c.V0 = (uint)((uint)c.V0 << 8);
            c.V0 = (uint)((uint)c.V0 - (uint)c.A0);
            if (c.V1 != 0)
            {
                if (unchecked(c.V0 == 0x80000000U) && c.V1 == 0xFFFFFFFFU)
                {
                    c.LO = 0x80000000U;
                    c.HI = 0;
                }
                else
                {
                    c.LO = unchecked((uint)((int)c.V0 / (int)c.V1));
                    c.HI = unchecked((uint)((int)c.V0 % (int)c.V1));
                }
            }
            c.V0 = c.LO;
            mem.WriteU8((uint)c.A3 + 3, (byte)c.A2);
            mem.WriteU8((uint)c.A3, (byte)c.T1);
            mem.WriteU16((uint)c.A3 + 14, (ushort)c.V0);
            return;
        // Switches to state 4 with values taken from GP+184 and GP+188, unless bit 0x08000000 of
        // the shared flag word is set, as in func_8004B768.
        L3:
            c.V0 = 0x1F800000;
            c.V0 = mem.ReadU32((uint)c.V0 + 164);
            c.V0 = mem.ReadU32((uint)c.V0 + 84);
            c.V1 = 0x08000000;
            c.V0 = (uint)((uint)c.V0 & (uint)c.V1);
            if (c.V0 != 0)
            {
                c.V0 = 4;
                return;
            }
            c.V0 = 4;
            mem.WriteU8((uint)c.A3, (byte)c.V0);
            c.V0 = mem.ReadU32((uint)c.GP + 184);
            mem.WriteU32((uint)c.A3 + 16, c.V0);
            c.V0 = mem.ReadU32((uint)c.GP + 188);
            mem.WriteU32((uint)c.A3 + 20, c.V0);
            c.V0 = mem.ReadU32((uint)c.GP + 184);
            mem.WriteU32((uint)c.T0 + 16, c.V0);
            c.V0 = mem.ReadU32((uint)c.GP + 188);
            mem.WriteU32((uint)c.T0 + 20, c.V0);
            return;
        // Switches to state 5 with a fixed step of 0x8000 divided by A2, as in func_8004B7BC.
        L4:
            c.V0 = (uint)((uint)c.A2 & 0xFF);
            c.V1 = 0x8000;
            if (c.V0 != 0)
            {
                if (unchecked(c.V1 == 0x80000000U) && c.V0 == 0xFFFFFFFFU)
                {
                    c.LO = 0x80000000U;
                    c.HI = 0;
                }
                else
                {
                    c.LO = unchecked((uint)((int)c.V1 / (int)c.V0));
                    c.HI = unchecked((uint)((int)c.V1 % (int)c.V0));
                }
            }
            c.V1 = c.LO;
            c.V0 = mem.ReadU16((uint)c.T0 + 14);
            c.V0 = (uint)((uint)c.V0 | 0x10);
            mem.WriteU16((uint)c.T0 + 14, (ushort)c.V0);
            c.V0 = 5;
            mem.WriteU16((uint)c.A3 + 4, 0x00);
            mem.WriteU16((uint)c.A3 + 6, 0x00);
            mem.WriteU16((uint)c.A3 + 8, 0x00);
            mem.WriteU8((uint)c.A3 + 3, (byte)c.A2);
            mem.WriteU8((uint)c.A3, (byte)c.V0);
            mem.WriteU16((uint)c.A3 + 14, (ushort)c.V1);
            mem.WriteU16((uint)c.A3 + 12, (ushort)c.V1);
            mem.WriteU16((uint)c.A3 + 10, (ushort)c.V1);
        // Reached from the 0x8004B800 table entry, from state 1 when it is already active, and by
        // falling through from the end of L4.
        L5:
            ;
        }

        /// <summary>
        /// Before the same T1 dispatch, it clears bit 0x10 of the halfword at T0+14, loads T0+16
        /// from GP+240, and ORs two bits from a linked record into a shared flag word.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004B5E0(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // Masking with 0xFFEF clears only bit 0x10, which is the bit the state-5 branch sets.
            // For example, 0x0031 becomes 0x0021.
            c.V0 = mem.ReadU16((uint)c.T0 + 14);
            c.A0 = 0x1F800000;
            c.A0 = mem.ReadU32((uint)c.A0 + 164);
            c.V0 = (uint)((uint)c.V0 & 0xFFEF);
            mem.WriteU16((uint)c.T0 + 14, (ushort)c.V0);
            c.V0 = mem.ReadU32((uint)c.GP + 240);
            mem.WriteU32((uint)c.T0 + 16, c.V0);
            // Follows the pointer at offset 8 of the shared record to a word at offset 24, keeps
            // only its bits 0x30, and ORs them into the shared record's word at offset 84. Bits
            // already set there are never cleared.
            c.V0 = mem.ReadU32((uint)c.A0 + 8);
            c.V0 = mem.ReadU32((uint)c.V0 + 24);
            c.V1 = mem.ReadU32((uint)c.A0 + 84);
            c.V0 = (uint)((uint)c.V0 & 0x30);
            c.V1 = (uint)((uint)c.V1 | (uint)c.V0);
            mem.WriteU32((uint)c.A0 + 84, c.V1);
            // From here on the method matches func_8004B5C0: a range check, the table lookup at
            // 0x800C58C8, and the same six blocks.
            c.V0 = (c.T1 < 7) ? 1U : 0U;
            if (c.V0 == 0)
            {
                c.V0 = 0x800C0000;
                return;
            }
            c.V0 = 0x800C0000;
            c.V0 = unchecked((uint)c.V0 + 22728);
            c.V1 = (uint)((uint)c.T1 << 2);
            c.V1 = unchecked((uint)c.V1 + (uint)c.V0);
            c.V0 = mem.ReadU32((uint)c.V1);
            switch ((uint)c.V0)
            {
                case 0x8004B644: goto L0;
                case 0x8004B670: goto L1;
                case 0x8004B6BC: goto L2;
                case 0x8004B768: goto L3;
                // Like the other state-4 blocks, this one reads the shared flag word whose bits
                // 0x30 were just ORed in, but it tests only bit 0x08000000.
                case 0x8004B7BC: goto L4;
                case 0x8004B800: goto L5;
            }
            Dispatcher.Call(c, m, c.V0);
            return;
        L0:
            if (c.A1 == 0)
            {
                mem.WriteU8((uint)c.A3, 0x00);
            }
            else
            {
                mem.WriteU8((uint)c.A3, 0x00);
                c.V0 = mem.ReadU32((uint)c.A1);
                mem.WriteU32((uint)c.A3 + 20, c.V0);
                c.V0 = mem.ReadU32((uint)c.A1);
                mem.WriteU32((uint)c.T0 + 20, c.V0);
                return;
            }
            c.V0 = mem.ReadU32((uint)c.A3 + 20);
            mem.WriteU32((uint)c.T0 + 20, c.V0);
            return;
        // The state-1 save copies T0+16 after GP+240 was just stored there, so the value saved at
        // A3+16 is the one loaded above.
        L1:
            c.V0 = mem.ReadU8((uint)c.A3);
            c.V1 = 1;
            if (c.V0 == c.V1) goto L5;
            mem.WriteU8((uint)c.A3 + 1, (byte)c.V0);
            c.V0 = mem.ReadU32((uint)c.T0 + 16);
            mem.WriteU32((uint)c.A3 + 16, c.V0);
            c.V0 = mem.ReadU32((uint)c.T0 + 20);
            mem.WriteU8((uint)c.A3, (byte)c.V1);
            mem.WriteU32((uint)c.A3 + 20, c.V0);
            c.V0 = mem.ReadU32((uint)c.A1);
            mem.WriteU32((uint)c.T0 + 16, c.V0);
            c.V0 = mem.ReadU32((uint)c.A1);
            mem.WriteU32((uint)c.T0 + 20, c.V0);
            mem.WriteU8((uint)c.A3 + 2, (byte)c.A2);
            return;
        // The fade seeds at T0+16..18 read the bytes of the word just loaded from GP+240, unless
        // the state is already 3.
        L2:
            c.V1 = mem.ReadU8((uint)c.A3);
            c.V0 = 3;
            if (c.V1 != c.V0)
            {
                c.V0 = mem.ReadU8((uint)c.T0 + 16);
                c.V0 = (uint)((uint)c.V0 << 8);
                mem.WriteU16((uint)c.A3 + 4, (ushort)c.V0);
                c.V0 = mem.ReadU8((uint)c.T0 + 17);
                c.V0 = (uint)((uint)c.V0 << 8);
                mem.WriteU16((uint)c.A3 + 6, (ushort)c.V0);
                c.V0 = mem.ReadU8((uint)c.T0 + 18);
                c.V0 = (uint)((uint)c.V0 << 8);
                mem.WriteU16((uint)c.A3 + 8, (ushort)c.V0);
            }
            c.V0 = mem.ReadU8((uint)c.A1);
            c.V1 = mem.ReadU16((uint)c.A3 + 4);
            c.V0 = (uint)((uint)c.V0 << 8);
            c.V0 = (uint)((uint)c.V0 - (uint)c.V1);
            c.V1 = (uint)((uint)c.A2 & 0xFF);
            if (c.V1 != 0)
            {
                if (unchecked(c.V0 == 0x80000000U) && c.V1 == 0xFFFFFFFFU)
                {
                    c.LO = 0x80000000U;
                    c.HI = 0;
                }
                else
                {
                    c.LO = unchecked((uint)((int)c.V0 / (int)c.V1));
                    c.HI = unchecked((uint)((int)c.V0 % (int)c.V1));
                }
            }
            c.V0 = c.LO;
            mem.WriteU16((uint)c.A3 + 10, (ushort)c.V0);
            c.V0 = mem.ReadU8((uint)c.A1 + 1);
            c.A0 = mem.ReadU16((uint)c.A3 + 6);
            c.V0 = (uint)((uint)c.V0 << 8);
            c.V0 = (uint)((uint)c.V0 - (uint)c.A0);
            if (c.V1 != 0)
            {
                if (unchecked(c.V0 == 0x80000000U) && c.V1 == 0xFFFFFFFFU)
                {
                    c.LO = 0x80000000U;
                    c.HI = 0;
                }
                else
                {
                    c.LO = unchecked((uint)((int)c.V0 / (int)c.V1));
                    c.HI = unchecked((uint)((int)c.V0 % (int)c.V1));
                }
            }
            c.V0 = c.LO;
            mem.WriteU16((uint)c.A3 + 12, (ushort)c.V0);
            c.V0 = mem.ReadU8((uint)c.A1 + 2);
            c.A0 = mem.ReadU16((uint)c.A3 + 8);
            c.V0 = (uint)((uint)c.V0 << 8);
            c.V0 = (uint)((uint)c.V0 - (uint)c.A0);
            if (c.V1 != 0)
            {
                if (unchecked(c.V0 == 0x80000000U) && c.V1 == 0xFFFFFFFFU)
                {
                    c.LO = 0x80000000U;
                    c.HI = 0;
                }
                else
                {
                    c.LO = unchecked((uint)((int)c.V0 / (int)c.V1));
                    c.HI = unchecked((uint)((int)c.V0 % (int)c.V1));
                }
            }
            c.V0 = c.LO;
            mem.WriteU8((uint)c.A3 + 3, (byte)c.A2);
            mem.WriteU8((uint)c.A3, (byte)c.T1);
            mem.WriteU16((uint)c.A3 + 14, (ushort)c.V0);
            return;
        L3:
            c.V0 = 0x1F800000;
            c.V0 = mem.ReadU32((uint)c.V0 + 164);
            c.V0 = mem.ReadU32((uint)c.V0 + 84);
            c.V1 = 0x08000000;
            c.V0 = (uint)((uint)c.V0 & (uint)c.V1);
            if (c.V0 != 0)
            {
                c.V0 = 4;
                return;
            }
            c.V0 = 4;
            mem.WriteU8((uint)c.A3, (byte)c.V0);
            c.V0 = mem.ReadU32((uint)c.GP + 184);
            mem.WriteU32((uint)c.A3 + 16, c.V0);
            c.V0 = mem.ReadU32((uint)c.GP + 188);
            mem.WriteU32((uint)c.A3 + 20, c.V0);
            c.V0 = mem.ReadU32((uint)c.GP + 184);
            mem.WriteU32((uint)c.T0 + 16, c.V0);
            c.V0 = mem.ReadU32((uint)c.GP + 188);
            mem.WriteU32((uint)c.T0 + 20, c.V0);
            return;
        L4:
            c.V0 = (uint)((uint)c.A2 & 0xFF);
            c.V1 = 0x8000;
            if (c.V0 != 0)
            {
                if (unchecked(c.V1 == 0x80000000U) && c.V0 == 0xFFFFFFFFU)
                {
                    c.LO = 0x80000000U;
                    c.HI = 0;
                }
                else
                {
                    c.LO = unchecked((uint)((int)c.V1 / (int)c.V0));
                    c.HI = unchecked((uint)((int)c.V1 % (int)c.V0));
                }
            }
            c.V1 = c.LO;
            c.V0 = mem.ReadU16((uint)c.T0 + 14);
            c.V0 = (uint)((uint)c.V0 | 0x10);
            mem.WriteU16((uint)c.T0 + 14, (ushort)c.V0);
            c.V0 = 5;
            mem.WriteU16((uint)c.A3 + 4, 0x00);
            mem.WriteU16((uint)c.A3 + 6, 0x00);
            mem.WriteU16((uint)c.A3 + 8, 0x00);
            mem.WriteU8((uint)c.A3 + 3, (byte)c.A2);
            mem.WriteU8((uint)c.A3, (byte)c.V0);
            mem.WriteU16((uint)c.A3 + 14, (ushort)c.V1);
            mem.WriteU16((uint)c.A3 + 12, (ushort)c.V1);
            mem.WriteU16((uint)c.A3 + 10, (ushort)c.V1);
        L5:
            ;
        }

        /// <summary>
        /// State-0 branch as its own entry point. It always sets the state byte to 0 and then fills
        /// the live word at T0+20 from either A1 or the saved value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004B644(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // A null A1 means there is no source, so the previously saved A3+20 value is used
            // instead.
            if (c.A1 == 0)
            {
                mem.WriteU8((uint)c.A3, 0x00);
            }
            else
            {
                mem.WriteU8((uint)c.A3, 0x00);
                c.V0 = mem.ReadU32((uint)c.A1);
                mem.WriteU32((uint)c.A3 + 20, c.V0);
                c.V0 = mem.ReadU32((uint)c.A1);
                mem.WriteU32((uint)c.T0 + 20, c.V0);
                return;
            }
            c.V0 = mem.ReadU32((uint)c.A3 + 20);
            mem.WriteU32((uint)c.T0 + 20, c.V0);
        }

        /// <summary>
        /// State-1 branch. It saves the state byte, T0+16 and T0+20 into A3+1, A3+16 and A3+20,
        /// then loads the word at A1 into both live words and keeps the A2 byte at A3+2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004B670(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = mem.ReadU8((uint)c.A3);
            c.V1 = 1;
            // An early exit when already in state 1 keeps a second call from overwriting the saved
            // values with the already replaced live ones.
            if (c.V0 != c.V1)
            {
                mem.WriteU8((uint)c.A3 + 1, (byte)c.V0);
                c.V0 = mem.ReadU32((uint)c.T0 + 16);
                mem.WriteU32((uint)c.A3 + 16, c.V0);
                c.V0 = mem.ReadU32((uint)c.T0 + 20);
                // The state byte is written only after A3+1 has captured the old state. Reversing
                // the order would save 1 and lose the prior state.
                mem.WriteU8((uint)c.A3, (byte)c.V1);
                mem.WriteU32((uint)c.A3 + 20, c.V0);
                c.V0 = mem.ReadU32((uint)c.A1);
                mem.WriteU32((uint)c.T0 + 16, c.V0);
                c.V0 = mem.ReadU32((uint)c.A1);
                mem.WriteU32((uint)c.T0 + 20, c.V0);
                mem.WriteU8((uint)c.A3 + 2, (byte)c.A2);
                return;
            }
        }

        /// <summary>
        /// Sets up an interpolation of three 8.8 fixed-point channels. A3+4/6/8 hold the current
        /// values, A3+10/12/14 hold the per-step deltas, A3+3 holds the step count from A2, and the
        /// state byte becomes T1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004B6BC(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V1 = mem.ReadU8((uint)c.A3);
            c.V0 = 3;
            // In state 3 the current values at A3+4/6/8 are kept, so a new target continues from
            // wherever the previous fade had reached. Otherwise they are reseeded from the bytes
            // at T0+16..18.
            if (c.V1 != c.V0)
            {
                c.V0 = mem.ReadU8((uint)c.T0 + 16);
                // Shifting by 8 turns each byte into 8.8 fixed point; a byte of 0x40 gives 0x4000.
                c.V0 = (uint)((uint)c.V0 << 8);
                mem.WriteU16((uint)c.A3 + 4, (ushort)c.V0);
                c.V0 = mem.ReadU8((uint)c.T0 + 17);
                c.V0 = (uint)((uint)c.V0 << 8);
                mem.WriteU16((uint)c.A3 + 6, (ushort)c.V0);
                c.V0 = mem.ReadU8((uint)c.T0 + 18);
                c.V0 = (uint)((uint)c.V0 << 8);
                mem.WriteU16((uint)c.A3 + 8, (ushort)c.V0);
            }
            c.V0 = mem.ReadU8((uint)c.A1);
            c.V1 = mem.ReadU16((uint)c.A3 + 4);
            c.V0 = (uint)((uint)c.V0 << 8);
            // Delta = (target byte << 8) − current, divided as signed ints by the low byte of A2.
            // Target 0x80 from 0x4000 over 16 steps gives 0x4000 / 16 = 1024. Target 0x20 gives
            // −0x2000 / 16 = −512, which is stored as 0xFE00.
            c.V0 = (uint)((uint)c.V0 - (uint)c.V1);
            c.V1 = (uint)((uint)c.A2 & 0xFF);
            // The divisor stays in V1 for all three channels. When A2's low byte is 0, no channel
            // divides and each delta is whatever LO already held.
            if (c.V1 != 0)
            {
                if (unchecked(c.V0 == 0x80000000U) && c.V1 == 0xFFFFFFFFU)
                {
                    c.LO = 0x80000000U;
                    c.HI = 0;
                }
                else
                {
                    c.LO = unchecked((uint)((int)c.V0 / (int)c.V1));
                    c.HI = unchecked((uint)((int)c.V0 % (int)c.V1));
                }
            }
            c.V0 = c.LO;
            mem.WriteU16((uint)c.A3 + 10, (ushort)c.V0);
            c.V0 = mem.ReadU8((uint)c.A1 + 1);
            c.A0 = mem.ReadU16((uint)c.A3 + 6);
            c.V0 = (uint)((uint)c.V0 << 8);
            c.V0 = (uint)((uint)c.V0 - (uint)c.A0);
            if (c.V1 != 0)
            {
                if (unchecked(c.V0 == 0x80000000U) && c.V1 == 0xFFFFFFFFU)
                {
                    c.LO = 0x80000000U;
                    c.HI = 0;
                }
                else
                {
                    c.LO = unchecked((uint)((int)c.V0 / (int)c.V1));
                    c.HI = unchecked((uint)((int)c.V0 % (int)c.V1));
                }
            }
            c.V0 = c.LO;
            mem.WriteU16((uint)c.A3 + 12, (ushort)c.V0);
            c.V0 = mem.ReadU8((uint)c.A1 + 2);
            c.A0 = mem.ReadU16((uint)c.A3 + 8);
            c.V0 = (uint)((uint)c.V0 << 8);
            c.V0 = (uint)((uint)c.V0 - (uint)c.A0);
            if (c.V1 != 0)
            {
                if (unchecked(c.V0 == 0x80000000U) && c.V1 == 0xFFFFFFFFU)
                {
                    c.LO = 0x80000000U;
                    c.HI = 0;
                }
                else
                {
                    c.LO = unchecked((uint)((int)c.V0 / (int)c.V1));
                    c.HI = unchecked((uint)((int)c.V0 % (int)c.V1));
                }
            }
            c.V0 = c.LO;
            mem.WriteU8((uint)c.A3 + 3, (byte)c.A2);
            // T1 is stored as the new state byte. The third channel's delta is stored last,
            // because V0 held it until now.
            mem.WriteU8((uint)c.A3, (byte)c.T1);
            mem.WriteU16((uint)c.A3 + 14, (ushort)c.V0);
        }

        /// <summary>
        /// State-4 branch: sets state 4 and copies the words at GP+184 and GP+188 into both
        /// A3+16/20 and T0+16/20, unless the shared flag word has bit 0x08000000 set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004B768(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = 0x1F800000;
            c.V0 = mem.ReadU32((uint)c.V0 + 164);
            c.V0 = mem.ReadU32((uint)c.V0 + 84);
            c.V1 = 0x08000000;
            c.V0 = (uint)((uint)c.V0 & (uint)c.V1);
            // When the bit is set, nothing is written and V0 is left as 4.
            if (c.V0 != 0)
            {
                c.V0 = 4;
                return;
            }
            c.V0 = 4;
            mem.WriteU8((uint)c.A3, (byte)c.V0);
            // GP+184 and GP+188 are each read twice, once for the saved copy at A3 and once for
            // the live copy at T0, so both records end up holding the same two words.
            c.V0 = mem.ReadU32((uint)c.GP + 184);
            mem.WriteU32((uint)c.A3 + 16, c.V0);
            c.V0 = mem.ReadU32((uint)c.GP + 188);
            mem.WriteU32((uint)c.A3 + 20, c.V0);
            c.V0 = mem.ReadU32((uint)c.GP + 184);
            mem.WriteU32((uint)c.T0 + 16, c.V0);
            c.V0 = mem.ReadU32((uint)c.GP + 188);
            mem.WriteU32((uint)c.T0 + 20, c.V0);
        }

        /// <summary>
        /// State-5 branch: sets bit 0x10 at T0+14, zeroes the current values at A3+4/6/8, stores A2
        /// at A3+3, and stores the same step value into all three deltas.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004B7BC(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = (uint)((uint)c.A2 & 0xFF);
            c.V1 = 0x8000;
            // The step is 0x8000 / (A2 & 0xFF) as a signed division, so A2 = 4 gives 0x2000 and A2
            // = 0x80 gives 0x100. A zero low byte skips the division and stores whatever LO held.
            if (c.V0 != 0)
            {
                if (unchecked(c.V1 == 0x80000000U) && c.V0 == 0xFFFFFFFFU)
                {
                    c.LO = 0x80000000U;
                    c.HI = 0;
                }
                else
                {
                    c.LO = unchecked((uint)((int)c.V1 / (int)c.V0));
                    c.HI = unchecked((uint)((int)c.V1 % (int)c.V0));
                }
            }
            c.V1 = c.LO;
            c.V0 = mem.ReadU16((uint)c.T0 + 14);
            // This is the bit that func_8004B5E0 clears with its 0xFFEF mask.
            c.V0 = (uint)((uint)c.V0 | 0x10);
            mem.WriteU16((uint)c.T0 + 14, (ushort)c.V0);
            c.V0 = 5;
            // Each channel starts at 0, so after A2 steps it reaches A2 × step, which is about
            // 0x8000 when the division is exact.
            mem.WriteU16((uint)c.A3 + 4, 0x00);
            mem.WriteU16((uint)c.A3 + 6, 0x00);
            mem.WriteU16((uint)c.A3 + 8, 0x00);
            mem.WriteU8((uint)c.A3 + 3, (byte)c.A2);
            mem.WriteU8((uint)c.A3, (byte)c.V0);
            mem.WriteU16((uint)c.A3 + 14, (ushort)c.V1);
            mem.WriteU16((uint)c.A3 + 12, (ushort)c.V1);
            mem.WriteU16((uint)c.A3 + 10, (ushort)c.V1);
        }

        /// <summary>
        /// Stores A0 as the word at offset 24 of the record reached by loading the pointer at
        /// 0x1F800000+164 and then the pointer at offset 132 of that record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004B808(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = 0x1F800000;
            c.V0 = mem.ReadU32((uint)c.V0 + 164);
            c.V0 = mem.ReadU32((uint)c.V0 + 132);
            mem.WriteU32((uint)c.V0 + 24, c.A0);
        }

        /// <summary>
        /// Uses a 120-byte stack frame. It keeps A0 in S1 as the output record, A1 in S0 as an
        /// optional source, A2 in S3 and A3 in S2, and saves the old S0–S3 and RA at SP+96..112 so
        /// they can be restored on exit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004B820(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // All scratch buffers live in this frame: SP+16 is filled by func_800A2860, SP+64 by
            // func_800A4E3C, and SP+48/SP+56 hold halfword triples. The frame must be released at
            // the end with the same 120.
            c.SP = unchecked((uint)c.SP - 120);
            mem.WriteU32((uint)c.SP + 100, c.S1);
            c.S1 = c.A0;
            mem.WriteU32((uint)c.SP + 96, c.S0);
            c.S0 = c.A1;
            mem.WriteU32((uint)c.SP + 108, c.S3);
            c.S3 = c.A2;
            mem.WriteU32((uint)c.SP + 104, c.S2);
            c.S2 = c.A3;
            c.A1 = (uint)c.SP + 16;
            mem.WriteU32((uint)c.SP + 112, c.RA);
            c.A0 = mem.ReadU32((uint)c.S2 + 4);
            // After the 120-byte drop, SP+136 is the caller's frame offset 16, so this halfword is
            // an argument passed on the stack rather than in a register.
            c.A3 = mem.ReadU16((uint)c.SP + 136);
            c.A2 = 0;
            c.RA = 0x8004B85C;
            // RA is set before each call so the callee sees that value as its return address.
            func_800A2860(c, m);
            if (c.S0 == 0)
            {
                c.A0 = (uint)c.SP + 16;
            }
            else
            {
                c.A0 = (uint)c.SP + 16;
                c.A1 = c.S0;
                goto L0;
            }
            // With no source in A1, the second argument falls back to the fixed address 0x800F0000
            // + 14756.
            c.A1 = 0x800F0000;
            c.A1 = unchecked((uint)c.A1 + 14756);
        L0:
            c.A2 = (uint)c.SP + 64;
            c.RA = 0x8004B87C;
            func_800A4E3C(c, m);
            if (c.S0 == 0)
            {
                c.A0 = (uint)c.SP + 64;
            }
            else
            {
                c.A0 = (uint)c.SP + 64;
                // Packs the halfwords at S0+20, +24 and +28 into a contiguous triple at SP+56 for
                // func_800A4588, which writes its result to SP+48.
                c.V0 = mem.ReadU16((uint)c.S0 + 20);
                mem.WriteU16((uint)c.SP + 56, (ushort)c.V0);
                c.V0 = mem.ReadU16((uint)c.S0 + 24);
                c.A1 = (uint)c.SP + 56;
                mem.WriteU16((uint)c.SP + 58, (ushort)c.V0);
                c.V0 = mem.ReadU16((uint)c.S0 + 28);
                c.A2 = (uint)c.SP + 48;
                mem.WriteU16((uint)c.SP + 60, (ushort)c.V0);
                c.RA = 0x8004B8AC;
                func_800A4588(c, m);
                goto L1;
            }
            // With no source, the triple at SP+48 becomes zero: the word clears SP+48 and SP+50,
            // and the halfword clears SP+52.
            mem.WriteU32((uint)c.SP + 48, 0);
            mem.WriteU16((uint)c.SP + 52, 0x00);
        L1:
            c.V0 = mem.ReadU16((uint)c.SP + 48);
            c.V1 = mem.ReadU16((uint)c.SP + 36);
            c.A0 = mem.ReadU16((uint)c.SP + 40);
            c.A1 = mem.ReadU16((uint)c.SP + 44);
            c.V0 = unchecked((uint)((uint)c.V0 + (uint)c.V1));
            mem.WriteU16((uint)c.SP + 48, (ushort)c.V0);
            c.V0 = mem.ReadU16((uint)c.SP + 50);
            c.V1 = mem.ReadU16((uint)c.SP + 52);
            c.V0 = unchecked((uint)((uint)c.V0 + (uint)c.A0));
            c.V1 = unchecked((uint)((uint)c.V1 + (uint)c.A1));
            mem.WriteU16((uint)c.SP + 50, (ushort)c.V0);
            mem.WriteU16((uint)c.SP + 52, (ushort)c.V1);
            c.V0 = mem.ReadU32((uint)c.S3 + 116);
            // S0 becomes S3+16 when the word at S3+116 points back to S2, and S2+100 otherwise.
            // Both calls below use the chosen base.
            if (c.V0 != c.S2)
            {
                c.S0 = unchecked((uint)c.S2 + 100);
            }
            else
            {
                c.S0 = unchecked((uint)c.S2 + 100);
                c.S0 = unchecked((uint)c.S3 + 16);
            }
            c.A0 = c.S0;
            c.A1 = (uint)c.SP + 64;
            c.A2 = c.S1;
            c.RA = 0x8004B910;
            // func_800A4E3C gets the chosen base, the SP+64 buffer and the output record S1;
            // func_800A4880 then gets the base, the SP+48 triple and S1+20.
            func_800A4E3C(c, m);
            c.A0 = c.S0;
            c.A1 = (uint)c.SP + 48;
            c.A2 = unchecked((uint)c.S1 + 20);
            c.RA = 0x8004B920;
            func_800A4880(c, m);
            // Adds the words at S0+20, +24 and +28 of the chosen base into S1+20, +24 and +28 with
            // wrapping 32-bit addition. This accumulates into the output and does not replace it.
            c.V0 = mem.ReadU32((uint)c.S1 + 20);
            c.V1 = mem.ReadU32((uint)c.S0 + 20);
            c.V0 = unchecked((uint)((uint)c.V0 + (uint)c.V1));
            mem.WriteU32((uint)c.S1 + 20, c.V0);
            c.V0 = mem.ReadU32((uint)c.S1 + 24);
            c.V1 = mem.ReadU32((uint)c.S0 + 24);
            c.V0 = unchecked((uint)((uint)c.V0 + (uint)c.V1));
            mem.WriteU32((uint)c.S1 + 24, c.V0);
            c.V0 = mem.ReadU32((uint)c.S1 + 28);
            c.V1 = mem.ReadU32((uint)c.S0 + 28);
            c.V0 = unchecked((uint)((uint)c.V0 + (uint)c.V1));
            mem.WriteU32((uint)c.S1 + 28, c.V0);
            // Restores RA and S0–S3 from the same slots they were saved to, then releases the
            // 120-byte frame, so the caller's registers and stack are unchanged.
            c.RA = mem.ReadU32((uint)c.SP + 112);
            c.S3 = mem.ReadU32((uint)c.SP + 108);
            c.S2 = mem.ReadU32((uint)c.SP + 104);
            c.S1 = mem.ReadU32((uint)c.SP + 100);
            c.S0 = mem.ReadU32((uint)c.SP + 96);
            c.SP = unchecked((uint)c.SP + 120);
        }
    }
}
