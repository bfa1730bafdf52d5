/*
 * Works on one record, found through the pointer stored at 528482304 + 164. func_80014EE8 clears
 * bits 4 to 7 of the record's word at +80 and sets bit 0 of a halfword reached through +124. It
 * then uses the record's byte at +92 to pick a case from a table in memory. The cases set the
 * halfword at +98, change flag bits, copy coordinates into the block at +140, or call helpers such
 * as func_8003B088, func_800A43B8 and func_80048548. Each case ends in one shared tail. Each later
 * method begins at one case's address, repeats that case and the tail, and pops the 40-byte frame
 * that func_80014EE8 pushes.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;
using static Recompiled.MediEvil_game;

namespace Recompiled {
    public static partial class MediEvil_cc {
        /// <summary>
        /// Lowers SP by 40 and saves RA at SP+36 and S0 at SP+32. The shared tail restores both
        /// registers from those slots and adds 40 back, so the later entry methods rely on this
        /// same frame being in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014EE8(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            // The word at 528482304 + 164 is the record pointer. Every case reloads it from there
            // rather than keeping it in a register across calls.
            c.V0 = 528482304u;
            c.A0 = a.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 40u;
            a.WriteU32(c.SP + 36u, c.RA);
            a.WriteU32(c.SP + 32u, c.S0);
            // Follows +124 to a block, then that block's +4 to another block, and sets bit 0 of
            // the halfword at +174 in the second block; the other bits stay as they were.
            c.V0 = a.ReadU32(c.A0 + 124u);
            c.V1 = a.ReadU32(c.V0 + 4u);
            c.V0 = a.ReadU16(c.V1 + 174u);
            // 4294967055 is 0xFFFFFF0F, so the AND clears only bits 4 to 7 of the word at +80. For
            // example 0x000000FF becomes 0x0000000F.
            c.A1 = 4294967055u;
            c.V0 = c.V0 | 1u;
            a.WriteU16(c.V1 + 174u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.A0 + 80u);
            // Index = byte at +92 minus 5, truncated to 8 bits and sign-extended. A byte of 7
            // gives 2. A byte of 3 gives -2, which compares as a huge unsigned value and so falls
            // out of range.
            c.V1 = a.ReadU8(c.A0 + 92u);
            c.V0 = c.V0 & c.A1;
            c.V1 = c.V1 - 5u;
            c.V1 = c.V1 << 24;
            c.V1 = (uint)((int) c.V1 >> 24);
            a.WriteU32(c.A0 + 80u, c.V0);
            // The unsigned test accepts indices 0 to 17 only, so bytes 5 to 22 use the table. Any
            // other byte, for example 23 (index 18), takes the same path as case 2147570352.
            c.V0 = (uint)(c.V1 < 18u ? 1 : 0);
            bool randomTimer = false;
            bool storeTimer = false;
            bool playSound = false;
            if (c.V0 == 0u) {
                c.V0 = 2147549184u;
                randomTimer = true;
            } else {
                c.V0 = 2147549184u;
                // The table starts at 2147549184 + 264 and has 4-byte entries. Index 2 reads the
                // word at that base + 8.
                c.V0 = c.V0 + 264u;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = a.ReadU32(c.V1);
                uint switchKey = c.V0;
                // The case values are the entry addresses that appear, in hexadecimal, in the
                // later method names; for example 2147569504 is 0x80014F60. The table word is
                // compared with them to choose the body.
                switch (switchKey) {
                    case 2147569504u:
                        // Sets bits 4 to 7 of the word at +80 again, undoing the clear above, and
                        // then goes straight to the tail.
                        c.V0 = 528482304u;
                        c.V1 = a.ReadU32(c.V0 + 164u);
                        c.V0 = a.ReadU32(c.V1 + 80u);
                        c.V0 = c.V0 | 240u;
                        a.WriteU32(c.V1 + 80u, c.V0);
                        break;
                    case 2147569536u:
                        c.V0 = 528482304u;
                        c.A0 = a.ReadU32(c.V0 + 164u);
                        // Bit 12 of the word that +128 points to is set only when byte +6 of the
                        // block at +12 equals 1. func_80048548 is called with 197 in either case.
                        c.V0 = a.ReadU32(c.A0 + 12u);
                        c.V1 = a.ReadU8(c.V0 + 6u);
                        c.V0 = 1u;
                        if (c.V1 == c.V0) {
                            c.V1 = a.ReadU32(c.A0 + 128u);
                            c.V0 = a.ReadU32(c.V1);
                            c.V0 = c.V0 | 4096u;
                            a.WriteU32(c.V1, c.V0);
                        }
                        c.A0 = 197u;
                        playSound = true;
                        break;
                    case 2147569604u: {
                        // S0 keeps the pointer base across the calls below. Its caller's value was
                        // saved on the frame and is restored at the end.
                        c.S0 = 528482304u;
                        c.V0 = 2148466688u;
                        // Copies the three words at +36, +40 and +44 of the block at +1328
                        // (reached through the word at 2148466688 - 9412) into +8, +12 and +16 of
                        // the record's +140 block.
                        c.A0 = a.ReadU32(c.V0 - 9412u);
                        c.A1 = a.ReadU32(c.S0 + 164u);
                        c.V0 = a.ReadU32(c.A0 + 1328u);
                        c.V1 = a.ReadU32(c.A1 + 140u);
                        c.V0 = a.ReadU32(c.V0 + 36u);
                        a.WriteU32(c.V1 + 8u, c.V0);
                        c.V0 = a.ReadU32(c.A0 + 1328u);
                        c.V1 = a.ReadU32(c.A1 + 140u);
                        c.V0 = a.ReadU32(c.V0 + 40u);
                        // A2 points at the frame buffer at SP+24. After func_8003B088 returns, the
                        // halfword at SP+26 is read as its output, so this buffer must outlive the
                        // call.
                        c.A2 = c.SP + 24u;
                        a.WriteU32(c.V1 + 12u, c.V0);
                        c.V0 = a.ReadU32(c.A0 + 1328u);
                        c.V1 = a.ReadU32(c.A1 + 140u);
                        c.V0 = a.ReadU32(c.V0 + 44u);
                        c.A3 = 0u;
                        a.WriteU32(c.V1 + 16u, c.V0);
                        c.A0 = a.ReadU32(c.A1 + 140u);
                        c.A1 = c.A1 + 36u;
                        c.A0 = c.A0 + 8u;
                        c.RA = 2147569696u;
                        func_8003B088(c, m);
                        c.V0 = a.ReadU32(c.S0 + 164u);
                        c.V1 = a.ReadU32(c.V0 + 140u);
                        c.V0 = a.ReadU16(c.SP + 26u);
                        a.WriteU16(c.V1 + 78u, (ushort)c.V0);
                        c.RA = 2147569720u;
                        func_800A43B8(c, m);
                        // 2290614272 | 34953 forms 0x88888889. The multiply, shift and subtract
                        // below compute V0 minus 60 times the quotient, which is the remainder by
                        // 60. For V0 = 130: HI = -61, (-61 + 130) >> 5 = 2, and 130 - 120 = 10.
                        c.V1 = 2290614272u;
                        c.V1 = c.V1 | 34953u;
                        long product = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)(product >> 0);
                        c.HI = (uint)((ulong)product >> 32);
                        c.V1 = (uint)((int)c.V0 >> 31);
                        c.T0 = c.HI;
                        c.A0 = c.T0 + c.V0;
                        c.A0 = (uint)((int)c.A0 >> 5);
                        c.A0 = c.A0 - c.V1;
                        c.V1 = c.A0 << 4;
                        c.V1 = c.V1 - c.A0;
                        c.V1 = c.V1 << 2;
                        c.V0 = c.V0 - c.V1;
                        c.V1 = a.ReadU32(c.S0 + 164u);
                        // Adding 60 moves the remainder into 60 to 119 for a non-negative V0; the
                        // 130 example gives 70. V1 already holds the record pointer, as the timer
                        // store needs.
                        c.V0 = c.V0 + 60u;
                        storeTimer = true;
                        break;
                    }
                    case 2147569780u:
                        c.V0 = 528482304u;
                        c.V1 = a.ReadU32(c.V0 + 164u);
                        // Fixed value 5 for the halfword at +98.
                        c.V0 = 5u;
                        storeTimer = true;
                        break;
                    case 2147569796u:
                        c.V0 = 528482304u;
                        c.A0 = a.ReadU32(c.V0 + 164u);
                        // 4294953296 is -14000 as a signed 32-bit value. A1 and A3 are the
                        // record's halfwords at +20 and +32, sign-extended and then doubled;
                        // 0xFFFE (-2) becomes -4.
                        c.A2 = 4294953296u;
                        c.A1 = (uint)((short) a.ReadU16(c.A0 + 20u));
                        c.A3 = (uint)((short) a.ReadU16(c.A0 + 32u));
                        c.V0 = a.ReadU32(c.A0 + 80u);
                        c.A1 = c.A1 << 1;
                        c.A3 = c.A3 << 1;
                        // 2064 is 0x810, so bits 4 and 11 of the word at +80 are set.
                        c.V0 = c.V0 | 2064u;
                        a.WriteU32(c.A0 + 80u, c.V0);
                        c.V0 = 1u;
                        // SP+16 and SP+20 are the stack argument slots above the four register
                        // arguments, and both receive 1 before func_8003C74C runs.
                        a.WriteU32(c.SP + 16u, c.V0);
                        a.WriteU32(c.SP + 20u, c.V0);
                        c.RA = 2147569852u;
                        func_8003C74C(c, m);
                        c.A0 = 198u;
                        playSound = true;
                        break;
                    case 2147569872u:
                        c.V0 = 528482304u;
                        c.V1 = a.ReadU32(c.V0 + 164u);
                        // Fixed value 120 for the halfword at +98.
                        c.V0 = 120u;
                        storeTimer = true;
                        break;
                    case 2147569888u:
                        // Passes the +36 field of the +1328 block and the record's +36 field to
                        // func_8003B088. Its halfword output at SP+26 then receives an offset
                        // below.
                        c.A2 = c.SP + 24u;
                        c.A3 = 0u;
                        c.V0 = 2148466688u;
                        c.S0 = 528482304u;
                        c.V0 = a.ReadU32(c.V0 - 9412u);
                        c.A1 = a.ReadU32(c.S0 + 164u);
                        c.A0 = a.ReadU32(c.V0 + 1328u);
                        c.A1 = c.A1 + 36u;
                        c.A0 = c.A0 + 36u;
                        c.RA = 2147569928u;
                        func_8003B088(c, m);
                        c.RA = 2147569936u;
                        func_800A43B8(c, m);
                        // Bit 0 of func_800A43B8's result picks the direction. An odd value
                        // subtracts 1024 and an even value adds 1024, and the mask wraps the sum
                        // into 0 to 4095. For example 100 - 1024 = -924 masks to 3172, and 3500 +
                        // 1024 = 4524 masks to 428.
                        c.V0 = c.V0 & 1u;
                        if (c.V0 != 0u) {
                            c.V0 = a.ReadU16(c.SP + 26u);
                            c.V1 = a.ReadU32(c.S0 + 164u);
                            c.V0 = c.V0 - 1024u;
                        } else {
                            c.V0 = a.ReadU16(c.SP + 26u);
                            c.V1 = a.ReadU32(c.S0 + 164u);
                            c.V0 = c.V0 + 1024u;
                        }
                        c.V1 = a.ReadU32(c.V1 + 140u);
                        c.V0 = c.V0 & 4095u;
                        a.WriteU16(c.V1 + 78u, (ushort)c.V0);
                        break;
                    case 2147569992u:
                        c.A1 = 528482304u;
                        c.A0 = a.ReadU32(c.A1 + 164u);
                        // 2064 sets bits 4 and 11 at +80, 243 (0xF3) clears bits 2 and 3 of the
                        // byte at +52, and 32776 (0x8008) sets bits 3 and 15 at +84.
                        c.V0 = a.ReadU32(c.A0 + 80u);
                        c.V1 = a.ReadU8(c.A0 + 52u);
                        c.V0 = c.V0 | 2064u;
                        a.WriteU32(c.A0 + 80u, c.V0);
                        c.V0 = a.ReadU32(c.A0 + 84u);
                        c.V1 = c.V1 & 243u;
                        a.WriteU8(c.A0 + 52u, (byte)c.V1);
                        c.V1 = a.ReadU32(c.A1 + 164u);
                        c.V0 = c.V0 | 32776u;
                        a.WriteU32(c.A0 + 84u, c.V0);
                        // Follows the chain +116, +8, +20 and then one more dereference. It writes
                        // 20 into the three consecutive bytes at +16, +17 and +18 of the block it
                        // reaches.
                        c.V0 = a.ReadU32(c.V1 + 116u);
                        c.V0 = a.ReadU32(c.V0 + 8u);
                        c.V0 = a.ReadU32(c.V0 + 20u);
                        c.V0 = a.ReadU32(c.V0);
                        c.V1 = 20u;
                        a.WriteU8(c.V0 + 16u, (byte)c.V1);
                        c.V0 = c.V0 + 16u;
                        a.WriteU8(c.V0 + 1u, (byte)c.V1);
                        a.WriteU8(c.V0 + 2u, (byte)c.V1);
                        break;
                    case 2147570096u:
                        // Calls func_800482FC with A0 = 1, sets the halfword at +98 to 15, and
                        // clears only bit 3 of +84, since 4294967287 is 0xFFFFFFF7. No timer flag
                        // is set, because the store happens here directly.
                        c.A0 = 1u;
                        c.RA = 2147570104u;
                        func_800482FC(c, m);
                        c.V0 = 528482304u;
                        c.A0 = a.ReadU32(c.V0 + 164u);
                        c.V0 = 15u;
                        a.WriteU16(c.A0 + 98u, (ushort)c.V0);
                        c.V0 = a.ReadU32(c.A0 + 84u);
                        c.V1 = 4294967287u;
                        c.V0 = c.V0 & c.V1;
                        a.WriteU32(c.A0 + 84u, c.V0);
                        break;
                    case 2147570140u:
                        // Calls func_800482FC with A0 = 0, clears bits 2 and 3 of byte +52, and
                        // sets bit 4 of +80. The record pointer is reread after each call.
                        c.A0 = 0u;
                        c.RA = 2147570148u;
                        func_800482FC(c, m);
                        c.S0 = 528482304u;
                        c.V1 = a.ReadU32(c.S0 + 164u);
                        c.V0 = a.ReadU8(c.V1 + 52u);
                        c.V0 = c.V0 & 243u;
                        a.WriteU8(c.V1 + 52u, (byte)c.V0);
                        c.V0 = a.ReadU32(c.V1 + 80u);
                        c.A0 = a.ReadU32(c.S0 + 164u);
                        c.V0 = c.V0 | 16u;
                        a.WriteU32(c.V1 + 80u, c.V0);
                        c.V0 = a.ReadU32(c.A0 + 12u);
                        // The three sign-extended halfwords at +20, +22 and +24 of the +12 block
                        // become A0 to A2 for func_800485EC, with A3 = 1.
                        c.A0 = (uint)((short) a.ReadU16(c.V0 + 20u));
                        c.A1 = (uint)((short) a.ReadU16(c.V0 + 22u));
                        c.A2 = (uint)((short) a.ReadU16(c.V0 + 24u));
                        c.A3 = 1u;
                        c.RA = 2147570220u;
                        func_800485EC(c, m);
                        c.V1 = a.ReadU32(c.S0 + 164u);
                        c.V0 = a.ReadU32(c.V1 + 12u);
                        c.V0 = a.ReadU8(c.V0 + 17u);
                        c.A0 = a.ReadU32(c.V1 + 128u);
                        // The byte at +17 of the +12 block is multiplied by 16 into the halfword
                        // at +66 of the +128 block; 3 gives 48. Bit 17 (131072) is then set in
                        // that block's first word.
                        c.V0 = c.V0 << 4;
                        a.WriteU16(c.A0 + 66u, (ushort)c.V0);
                        c.A0 = a.ReadU32(c.V1 + 128u);
                        c.V0 = a.ReadU32(c.A0);
                        c.V1 = 131072u;
                        c.V0 = c.V0 | c.V1;
                        a.WriteU32(c.A0, c.V0);
                        break;
                    case 2147570280u:
                        c.V0 = 528482304u;
                        c.V1 = a.ReadU32(c.V0 + 164u);
                        c.V0 = a.ReadU32(c.V1 + 12u);
                        c.A0 = a.ReadU32(c.V1 + 140u);
                        // Each halfword is sign-extended before being stored as a full word.
                        // 0xFFF0 therefore becomes 0xFFFFFFF0 (-16) at +8, +12 or +16 of the +140
                        // block.
                        c.V0 = (uint)((short) a.ReadU16(c.V0 + 20u));
                        a.WriteU32(c.A0 + 8u, c.V0);
                        c.V0 = a.ReadU32(c.V1 + 12u);
                        c.A0 = a.ReadU32(c.V1 + 140u);
                        c.V0 = (uint)((short) a.ReadU16(c.V0 + 22u));
                        a.WriteU32(c.A0 + 12u, c.V0);
                        c.V0 = a.ReadU32(c.V1 + 12u);
                        c.V1 = a.ReadU32(c.V1 + 140u);
                        c.V0 = (uint)((short) a.ReadU16(c.V0 + 24u));
                        a.WriteU32(c.V1 + 16u, c.V0);
                        break;
                    case 2147570352u:
                        // Shares the out-of-range path: the value at +98 comes from func_800A43B8.
                        randomTimer = true;
                        break;
                    default:
                        // Any table word that matches no case is treated as a target and passed to
                        // Dispatcher.Call. The method then returns at once, so the timer, sound
                        // and tail steps below do not run here.
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
            if (randomTimer) {
                c.RA = 2147570360u;
                func_800A43B8(c, m);
                // 458096640 | 33205 forms 0x1B4E81B5. The steps below compute the quotient by 300
                // and multiply it back (5q, then 75q, then 300q), leaving V0 mod 300. For V0 =
                // 1000: q = 3 and 1000 - 900 = 100.
                c.V1 = 458096640u;
                c.V1 = c.V1 | 33205u;
                long product = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)(product >> 0);
                c.HI = (uint)((ulong)product >> 32);
                c.A1 = 528482304u;
                c.V1 = (uint)((int)c.V0 >> 31);
                c.T0 = c.HI;
                c.A0 = (uint)((int)c.T0 >> 5);
                c.A0 = c.A0 - c.V1;
                c.V1 = c.A0 << 2;
                c.V1 = c.V1 + c.A0;
                c.A0 = c.V1 << 4;
                c.A0 = c.A0 - c.V1;
                c.A0 = c.A0 << 2;
                c.V1 = a.ReadU32(c.A1 + 164u);
                c.V0 = c.V0 - c.A0;
                storeTimer = true;
            }
            if (storeTimer) {
                // In every path that sets storeTimer, V1 has been reloaded with the record pointer
                // and V0 holds the value. Only the low 16 bits reach +98.
                a.WriteU16(c.V1 + 98u, (ushort)c.V0);
            }
            if (playSound) {
                // A0 was set by the chosen case to 197 or 198, and A1 = 1 is added for
                // func_80048548.
                c.A1 = 1u;
                c.RA = 2147569864u;
                func_80048548(c, m);
            }
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.V0 + 140u);
            // The shared tail zeroes the word at +24 of the record's +140 block before the call to
            // func_800A43B8.
            a.WriteU32(c.V0 + 24u, 0u);
            c.RA = 2147570448u;
            func_800A43B8(c, m);
            // func_80048548 is called with 193 only when both low bits of the result are zero; 8
            // calls it and 9 does not. The other branch only loads A0.
            c.V0 = c.V0 & 3u;
            if (c.V0 != 0u) {
                c.A0 = 193u;
            } else {
                c.A0 = 193u;
                c.A1 = 1u;
                c.RA = 2147570468u;
                func_80048548(c, m);
            }
            // Pops the frame pushed at entry, restoring the caller's RA and S0 and raising SP by
            // 40.
            c.RA = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 40u;
        }
        
        /// <summary>
        /// Entry for case 2147569504: sets bits 4 to 7 of the record's word at +80 and runs the
        /// shared tail. It assumes SP already points at a 40-byte frame that holds RA at +36 and S0
        /// at +32.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014F60(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.V0 = 528482304u;
            c.V1 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.V1 + 80u);
            c.V0 = c.V0 | 240u;
            a.WriteU32(c.V1 + 80u, c.V0);
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.V0 + 140u);
            a.WriteU32(c.V0 + 24u, 0u);
            c.RA = 2147570448u;
            func_800A43B8(c, m);
            c.V0 = c.V0 & 3u;
            if (c.V0 != 0u) {
                c.A0 = 193u;
            } else {
                c.A0 = 193u;
                c.A1 = 1u;
                c.RA = 2147570468u;
                func_80048548(c, m);
            }
            c.RA = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 40u;
        }
        
        /// <summary>
        /// Entry for case 2147569536: sets bit 12 through +128 when byte +6 of the +12 block is 1,
        /// calls func_80048548 with 197 and 1, and then runs the tail and pops the same frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014F80(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.V0 = 528482304u;
            c.A0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.A0 + 12u);
            c.V1 = a.ReadU8(c.V0 + 6u);
            c.V0 = 1u;
            if (c.V1 == c.V0) {
                c.V1 = a.ReadU32(c.A0 + 128u);
                c.V0 = a.ReadU32(c.V1);
                c.V0 = c.V0 | 4096u;
                a.WriteU32(c.V1, c.V0);
            }
            c.A0 = 197u;
            c.A1 = 1u;
            c.RA = 2147569864u;
            func_80048548(c, m);
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.V0 + 140u);
            a.WriteU32(c.V0 + 24u, 0u);
            c.RA = 2147570448u;
            func_800A43B8(c, m);
            c.V0 = c.V0 & 3u;
            if (c.V0 != 0u) {
                c.A0 = 193u;
            } else {
                c.A0 = 193u;
                c.A1 = 1u;
                c.RA = 2147570468u;
                func_80048548(c, m);
            }
            c.RA = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 40u;
        }
        
        /// <summary>
        /// Entry for case 2147569604: copies three words into the +140 block, stores
        /// func_8003B088's output halfword at +78, and sets +98 to 60 plus the remainder by 60 of
        /// func_800A43B8's result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014FC4(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.S0 = 528482304u;
            c.V0 = 2148466688u;
            c.A0 = a.ReadU32(c.V0 - 9412u);
            c.A1 = a.ReadU32(c.S0 + 164u);
            c.V0 = a.ReadU32(c.A0 + 1328u);
            c.V1 = a.ReadU32(c.A1 + 140u);
            c.V0 = a.ReadU32(c.V0 + 36u);
            a.WriteU32(c.V1 + 8u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 1328u);
            c.V1 = a.ReadU32(c.A1 + 140u);
            c.V0 = a.ReadU32(c.V0 + 40u);
            c.A2 = c.SP + 24u;
            a.WriteU32(c.V1 + 12u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 1328u);
            c.V1 = a.ReadU32(c.A1 + 140u);
            c.V0 = a.ReadU32(c.V0 + 44u);
            c.A3 = 0u;
            a.WriteU32(c.V1 + 16u, c.V0);
            c.A0 = a.ReadU32(c.A1 + 140u);
            c.A1 = c.A1 + 36u;
            c.A0 = c.A0 + 8u;
            c.RA = 2147569696u;
            func_8003B088(c, m);
            c.V0 = a.ReadU32(c.S0 + 164u);
            c.V1 = a.ReadU32(c.V0 + 140u);
            c.V0 = a.ReadU16(c.SP + 26u);
            a.WriteU16(c.V1 + 78u, (ushort)c.V0);
            c.RA = 2147569720u;
            func_800A43B8(c, m);
            // Same remainder as in the dispatcher: 130 gives 10, so 70 is stored at +98.
            c.V1 = 2290614272u;
            c.V1 = c.V1 | 34953u;
            long product = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)(product >> 0);
            c.HI = (uint)((ulong)product >> 32);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T0 = c.HI;
            c.A0 = c.T0 + c.V0;
            c.A0 = (uint)((int)c.A0 >> 5);
            c.A0 = c.A0 - c.V1;
            c.V1 = c.A0 << 4;
            c.V1 = c.V1 - c.A0;
            c.V1 = c.V1 << 2;
            c.V0 = c.V0 - c.V1;
            c.V1 = a.ReadU32(c.S0 + 164u);
            c.V0 = c.V0 + 60u;
            a.WriteU16(c.V1 + 98u, (ushort)c.V0);
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.V0 + 140u);
            a.WriteU32(c.V0 + 24u, 0u);
            c.RA = 2147570448u;
            func_800A43B8(c, m);
            c.V0 = c.V0 & 3u;
            if (c.V0 != 0u) {
                c.A0 = 193u;
            } else {
                c.A0 = 193u;
                c.A1 = 1u;
                c.RA = 2147570468u;
                func_80048548(c, m);
            }
            c.RA = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 40u;
        }
        
        /// <summary>
        /// Entry for case 2147569780: stores 5 at +98, then runs the tail.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015074(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.V0 = 528482304u;
            c.V1 = a.ReadU32(c.V0 + 164u);
            c.V0 = 5u;
            a.WriteU16(c.V1 + 98u, (ushort)c.V0);
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.V0 + 140u);
            a.WriteU32(c.V0 + 24u, 0u);
            c.RA = 2147570448u;
            func_800A43B8(c, m);
            c.V0 = c.V0 & 3u;
            if (c.V0 != 0u) {
                c.A0 = 193u;
            } else {
                c.A0 = 193u;
                c.A1 = 1u;
                c.RA = 2147570468u;
                func_80048548(c, m);
            }
            c.RA = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 40u;
        }
        
        /// <summary>
        /// Entry for case 2147569796: sets bits 4 and 11 at +80, calls func_8003C74C with the
        /// doubled halfwords, -14000 and two stack arguments of 1, and calls func_80048548 with
        /// 198.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015084(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.V0 = 528482304u;
            c.A0 = a.ReadU32(c.V0 + 164u);
            c.A2 = 4294953296u;
            c.A1 = (uint)((short) a.ReadU16(c.A0 + 20u));
            c.A3 = (uint)((short) a.ReadU16(c.A0 + 32u));
            c.V0 = a.ReadU32(c.A0 + 80u);
            c.A1 = c.A1 << 1;
            c.A3 = c.A3 << 1;
            c.V0 = c.V0 | 2064u;
            a.WriteU32(c.A0 + 80u, c.V0);
            c.V0 = 1u;
            a.WriteU32(c.SP + 16u, c.V0);
            a.WriteU32(c.SP + 20u, c.V0);
            c.RA = 2147569852u;
            func_8003C74C(c, m);
            c.A0 = 198u;
            c.A1 = 1u;
            c.RA = 2147569864u;
            func_80048548(c, m);
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.V0 + 140u);
            a.WriteU32(c.V0 + 24u, 0u);
            c.RA = 2147570448u;
            func_800A43B8(c, m);
            c.V0 = c.V0 & 3u;
            if (c.V0 != 0u) {
                c.A0 = 193u;
            } else {
                c.A0 = 193u;
                c.A1 = 1u;
                c.RA = 2147570468u;
                func_80048548(c, m);
            }
            c.RA = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 40u;
        }
        
        /// <summary>
        /// Entry for case 2147569872: stores 120 at +98, then runs the tail.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800150D0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.V0 = 528482304u;
            c.V1 = a.ReadU32(c.V0 + 164u);
            c.V0 = 120u;
            a.WriteU16(c.V1 + 98u, (ushort)c.V0);
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.V0 + 140u);
            a.WriteU32(c.V0 + 24u, 0u);
            c.RA = 2147570448u;
            func_800A43B8(c, m);
            c.V0 = c.V0 & 3u;
            if (c.V0 != 0u) {
                c.A0 = 193u;
            } else {
                c.A0 = 193u;
                c.A1 = 1u;
                c.RA = 2147570468u;
                func_80048548(c, m);
            }
            c.RA = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 40u;
        }
        
        /// <summary>
        /// Entry for case 2147569888: turns the output halfword of func_8003B088 by 1024 up or down
        /// and stores it, wrapped to 0 to 4095, at +78 of the +140 block.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800150E0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.A2 = c.SP + 24u;
            c.A3 = 0u;
            c.V0 = 2148466688u;
            c.S0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 - 9412u);
            c.A1 = a.ReadU32(c.S0 + 164u);
            c.A0 = a.ReadU32(c.V0 + 1328u);
            c.A1 = c.A1 + 36u;
            c.A0 = c.A0 + 36u;
            c.RA = 2147569928u;
            func_8003B088(c, m);
            c.RA = 2147569936u;
            func_800A43B8(c, m);
            // Odd results subtract 1024 and even results add it; 3500 + 1024 wraps to 428.
            c.V0 = c.V0 & 1u;
            if (c.V0 != 0u) {
                c.V0 = a.ReadU16(c.SP + 26u);
                c.V1 = a.ReadU32(c.S0 + 164u);
                c.V0 = c.V0 - 1024u;
            } else {
                c.V0 = a.ReadU16(c.SP + 26u);
                c.V1 = a.ReadU32(c.S0 + 164u);
                c.V0 = c.V0 + 1024u;
            }
            c.V1 = a.ReadU32(c.V1 + 140u);
            c.V0 = c.V0 & 4095u;
            a.WriteU16(c.V1 + 78u, (ushort)c.V0);
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.V0 + 140u);
            a.WriteU32(c.V0 + 24u, 0u);
            c.RA = 2147570448u;
            func_800A43B8(c, m);
            c.V0 = c.V0 & 3u;
            if (c.V0 != 0u) {
                c.A0 = 193u;
            } else {
                c.A0 = 193u;
                c.A1 = 1u;
                c.RA = 2147570468u;
                func_80048548(c, m);
            }
            c.RA = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 40u;
        }
        
        /// <summary>
        /// Entry for case 2147569992: sets flag bits at +80 and +84, clears bits 2 and 3 of byte
        /// +52, and writes 20 into three bytes at the end of the +116 chain.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015148(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.A1 = 528482304u;
            c.A0 = a.ReadU32(c.A1 + 164u);
            c.V0 = a.ReadU32(c.A0 + 80u);
            c.V1 = a.ReadU8(c.A0 + 52u);
            c.V0 = c.V0 | 2064u;
            a.WriteU32(c.A0 + 80u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 84u);
            c.V1 = c.V1 & 243u;
            a.WriteU8(c.A0 + 52u, (byte)c.V1);
            c.V1 = a.ReadU32(c.A1 + 164u);
            c.V0 = c.V0 | 32776u;
            a.WriteU32(c.A0 + 84u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 116u);
            c.V0 = a.ReadU32(c.V0 + 8u);
            c.V0 = a.ReadU32(c.V0 + 20u);
            c.V0 = a.ReadU32(c.V0);
            c.V1 = 20u;
            a.WriteU8(c.V0 + 16u, (byte)c.V1);
            c.V0 = c.V0 + 16u;
            a.WriteU8(c.V0 + 1u, (byte)c.V1);
            a.WriteU8(c.V0 + 2u, (byte)c.V1);
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.V0 + 140u);
            a.WriteU32(c.V0 + 24u, 0u);
            c.RA = 2147570448u;
            func_800A43B8(c, m);
            c.V0 = c.V0 & 3u;
            if (c.V0 != 0u) {
                c.A0 = 193u;
            } else {
                c.A0 = 193u;
                c.A1 = 1u;
                c.RA = 2147570468u;
                func_80048548(c, m);
            }
            c.RA = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 40u;
        }
    }
}
