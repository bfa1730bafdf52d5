/*
 * These methods update an object found through two pointer hops: word 164 at a fixed address gives
 * a base structure, and that structure's word 144 gives the object, kept in S0. func_800906BC
 * clears two of the object's fields, then uses a state byte in the base structure to pick a
 * jump-table case. Most cases fill the object's three words at 708, 712 and 716 from one of two
 * source positions, then adjust them. func_8009071C through func_80090840 each repeat one of those
 * cases but push no frame, so they rely on the 24-byte frame and S0 set up by func_800906BC.
 * func_80090988, func_80090AC4 and func_80090C04 gate on the object's pointer at word 284 and on
 * distances, and return 1 in V0 after calling func_80046D74 or 0 after calling func_80090FFC and
 * func_80091BC8.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;
namespace Recompiled
{
    public static partial class MediEvil_game
    {
        // func_800906BC — inner dispatch through a jump table indexed by a state byte.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800906BC(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            // Base structure pointer from word 164 at a fixed address; its word 144 becomes S0,
            // the object the cases work on.
            c.V0 = 528482304;
            c.V0 = memory.ReadU32(c.V0 + 164);
            // 24-byte frame with RA at SP+20 and S0 at SP+16. The five single-case methods below
            // restore from these same slots.
            c.SP = c.SP - 24;
            memory.WriteU32(c.SP + 20, c.RA);
            memory.WriteU32(c.SP + 16, c.S0);
            c.S0 = memory.ReadU32(c.V0 + 144);
            // Word 704 and halfword 696 are cleared on every entry, before the range check, so
            // they are reset even when no case runs.
            memory.WriteU32(c.S0 + 704, 0);
            memory.WriteU16(c.S0 + 696, (ushort)(0));
            // State byte at base+92. Subtracting 2 and sign-extending the low byte maps byte 2 to
            // index 0 and byte 15 to 13. Bytes 0 and 1 become negative, which as unsigned fails
            // the < 14 test. Bytes 16 and up also fail it, so only 2..15 dispatch.
            c.V0 = memory.ReadU8(c.V0 + 92);
            c.V0 = c.V0 - 2;
            c.V0 = c.V0 << 24;
            c.V1 = (uint)((int)c.V0 >> 24);
            c.V0 = c.V1 < 14 ? 1u : 0;
            if (c.V0 == 0)
            {
                // Out of range: no table read, straight to the epilogue.
                c.V0 = 2148270080;
            }
            else
            {
                // Table at 2148270080 + 26860 holds one 4-byte target per index, so the index is
                // scaled by 4 before the read.
                c.V0 = 2148270080;
                c.V0 = c.V0 + 26860;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = memory.ReadU32(c.V1);
                // The loaded target is matched against the known case addresses. Any other value
                // goes to Dispatcher.Call, which returns from here without running this method's
                // epilogue.
                switch (c.V0)
                {
                    case 2148075292:
                        // Copies the base structure's three words at +36, +40 and +44 into the
                        // object's 708, 712 and 716.
                        c.V1 = 528482304;
                        c.V1 = memory.ReadU32(c.V1 + 164);
                        c.V0 = memory.ReadU32(c.V1 + 36);
                        memory.WriteU32(c.S0 + 708, c.V0);
                        c.V0 = memory.ReadU32(c.V1 + 40);
                        memory.WriteU32(c.S0 + 712, c.V0);
                        c.V0 = memory.ReadU32(c.V1 + 44);
                        memory.WriteU32(c.S0 + 716, c.V0);
                        c.RA = 2148075340u;
                        /* jal func_800A43B8 */
                        func_800A43B8(c, m);
                        // The low 12 bits of func_800A43B8's V0 select a 4-byte entry, two signed
                        // halfwords, from the table at 2148401152 + 4576.
                        c.A0 = 0;
                        c.V1 = 2148401152;
                        c.V1 = c.V1 + 4576;
                        c.V0 = c.V0 & 4095;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.A2 = (uint)((int)((short)(memory.ReadU16(c.V0 + 0))));
                        c.A1 = c.S0 + 708;
                        // The shifts compute (a*31)*4 + a = 125a, and >> 9 scales it by 125/512.
                        // An entry of 4096 adds 1000 and -4096 adds -1000. The first halfword goes
                        // into 708, the second into 716, and 712 is left as copied.
                        c.V1 = c.A2 << 5;
                        c.V1 = c.V1 - c.A2;
                        c.V1 = c.V1 << 2;
                        c.V1 = c.V1 + c.A2;
                        c.A2 = memory.ReadU32(c.S0 + 708);
                        c.V1 = (uint)((int)c.V1 >> 9);
                        c.A2 = c.A2 + c.V1;
                        memory.WriteU32(c.S0 + 708, c.A2);
                        c.V1 = (uint)((int)((short)(memory.ReadU16(c.V0 + 2))));
                        c.A2 = c.A0;
                        c.V0 = c.V1 << 5;
                        c.V0 = c.V0 - c.V1;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.V1 = memory.ReadU32(c.S0 + 716);
                        c.V0 = (uint)((int)c.V0 >> 9);
                        c.V1 = c.V1 + c.V0;
                        memory.WriteU32(c.S0 + 716, c.V1);
                        // func_800361B4 gets A0 = 0, A1 = address of the three-word block at 708,
                        // and A2 = 0.
                        c.RA = 2148075448u;
                        /* jal func_800361B4 */
                        func_800361B4(c, m);
                        // A nonzero V0 is used as a pointer: its signed halfword at +16, minus
                        // 100, replaces 712. A zero result leaves 712 unchanged.
                        if (c.V0 != 0)
                        {
                            c.V0 = (uint)((int)((short)(memory.ReadU16(c.V0 + 16))));
                            c.V0 = c.V0 - 100;
                            memory.WriteU32(c.S0 + 712, c.V0);
                        }
                        break;
                    case 2148075476:
                        // This case and the one at A0 = 0 differ only in the argument passed to
                        // func_80091E64.
                        c.A0 = 1;
                        c.RA = 2148075484u;
                        /* jal func_80091E64 */
                        func_80091E64(c, m);
                        break;
                    case 2148075492:
                        // Position comes from the object at word 1328 of the structure that
                        // GP+1384 points to. 712 is written first plain and then minus 100; 716 is
                        // stored last.
                        c.V1 = memory.ReadU32(c.GP + 1384);
                        c.V0 = memory.ReadU32(c.V1 + 1328);
                        c.V0 = memory.ReadU32(c.V0 + 36);
                        memory.WriteU32(c.S0 + 708, c.V0);
                        c.V0 = memory.ReadU32(c.V1 + 1328);
                        c.V0 = memory.ReadU32(c.V0 + 40);
                        memory.WriteU32(c.S0 + 712, c.V0);
                        c.V1 = memory.ReadU32(c.V1 + 1328);
                        c.V1 = memory.ReadU32(c.V1 + 44);
                        c.V0 = c.V0 - 100;
                        memory.WriteU32(c.S0 + 712, c.V0);
                        memory.WriteU32(c.S0 + 716, c.V1);
                        break;
                    case 2148075568:
                        c.A0 = 0;
                        c.RA = 2148075576u;
                        /* jal func_80091E64 */
                        func_80091E64(c, m);
                        break;
                    case 2148075584:
                        // Same copy as the case above but without the -100. Instead, 708 and 716
                        // are offset below.
                        c.V1 = memory.ReadU32(c.GP + 1384);
                        c.V0 = memory.ReadU32(c.V1 + 1328);
                        c.V0 = memory.ReadU32(c.V0 + 36);
                        memory.WriteU32(c.S0 + 708, c.V0);
                        c.V0 = memory.ReadU32(c.V1 + 1328);
                        c.V0 = memory.ReadU32(c.V0 + 40);
                        memory.WriteU32(c.S0 + 712, c.V0);
                        c.V0 = memory.ReadU32(c.V1 + 1328);
                        c.V0 = memory.ReadU32(c.V0 + 44);
                        memory.WriteU32(c.S0 + 716, c.V0);
                        c.RA = 2148075652u;
                        /* jal func_800A43B8 */
                        func_800A43B8(c, m);
                        c.V1 = memory.ReadU32(c.S0 + 708);
                        // (r & 2047) - 1028 gives an offset from -1028 (r low bits 0) to 1019 (all
                        // 11 low bits set), added to 708.
                        c.V0 = c.V0 & 2047;
                        c.V1 = c.V1 - 1028;
                        c.V1 = c.V1 + c.V0;
                        memory.WriteU32(c.S0 + 708, c.V1);
                        c.RA = 2148075676u;
                        /* jal func_800A43B8 */
                        func_800A43B8(c, m);
                        // A second func_800A43B8 result offsets 716 the same way before the height
                        // lookup.
                        c.A0 = 0;
                        c.A1 = c.S0 + 708;
                        c.A2 = c.A0;
                        c.V1 = memory.ReadU32(c.S0 + 716);
                        c.V0 = c.V0 & 2047;
                        c.V1 = c.V1 - 1028;
                        c.V1 = c.V1 + c.V0;
                        memory.WriteU32(c.S0 + 716, c.V1);
                        c.RA = 2148075712u;
                        /* jal func_800361B4 */
                        func_800361B4(c, m);
                        // A0 is set to 249 on both paths, so func_80048548(249, 0) runs either
                        // way. Only a nonzero func_800361B4 result rewrites 712.
                        if (c.V0 == 0)
                        {
                            c.A0 = 249;
                        }
                        else
                        {
                            c.A0 = 249;
                            c.V0 = (uint)((int)((short)(memory.ReadU16(c.V0 + 16))));
                            c.V0 = c.V0 - 100;
                            memory.WriteU32(c.S0 + 712, c.V0);
                        }
                        c.A1 = 0;
                        c.RA = 2148075744u;
                        /* jal func_80048548 */
                        func_80048548(c, m);
                        break;
                    // This case only falls through to the shared epilogue.
                    case 2148075744:
                        break;
                    default: Dispatcher.Call(c, m, c.V0); return;
                }
            }
            // Restores RA and S0 from the frame saved in the prologue and pops 24 bytes.
            c.RA = memory.ReadU32(c.SP + 20);
            c.S0 = memory.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }
        /// <summary>
        /// Performs the first jump-table case of func_800906BC: copies the base position, offsets
        /// 708 and 716 through the 125/512-scaled table entry, and lets func_800361B4 set 712. It
        /// pushes nothing, so S0, SP+16 and SP+20 must already hold what func_800906BC's prologue
        /// stored; the pop at the end releases that frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009071C(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            c.V1 = 528482304;
            c.V1 = memory.ReadU32(c.V1 + 164);
            c.V0 = memory.ReadU32(c.V1 + 36);
            memory.WriteU32(c.S0 + 708, c.V0);
            c.V0 = memory.ReadU32(c.V1 + 40);
            memory.WriteU32(c.S0 + 712, c.V0);
            c.V0 = memory.ReadU32(c.V1 + 44);
            memory.WriteU32(c.S0 + 716, c.V0);
            c.RA = 2148075340u;
            /* jal func_800A43B8 */
            func_800A43B8(c, m);
            c.A0 = 0;
            c.V1 = 2148401152;
            c.V1 = c.V1 + 4576;
            c.V0 = c.V0 & 4095;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.A2 = (uint)((int)((short)(memory.ReadU16(c.V0 + 0))));
            c.A1 = c.S0 + 708;
            c.V1 = c.A2 << 5;
            c.V1 = c.V1 - c.A2;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.A2;
            c.A2 = memory.ReadU32(c.S0 + 708);
            c.V1 = (uint)((int)c.V1 >> 9);
            c.A2 = c.A2 + c.V1;
            memory.WriteU32(c.S0 + 708, c.A2);
            c.V1 = (uint)((int)((short)(memory.ReadU16(c.V0 + 2))));
            // A2 becomes 0 here, matching the A0 = 0, A2 = 0 arguments to func_800361B4.
            c.A2 = c.A0;
            c.V0 = c.V1 << 5;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = memory.ReadU32(c.S0 + 716);
            c.V0 = (uint)((int)c.V0 >> 9);
            c.V1 = c.V1 + c.V0;
            memory.WriteU32(c.S0 + 716, c.V1);
            c.RA = 2148075448u;
            /* jal func_800361B4 */
            func_800361B4(c, m);
            if (c.V0 != 0)
            {
                c.V0 = (uint)((int)((short)(memory.ReadU16(c.V0 + 16))));
                c.V0 = c.V0 - 100;
                memory.WriteU32(c.S0 + 712, c.V0);
            }
            c.RA = memory.ReadU32(c.SP + 20);
            c.S0 = memory.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }
        /// <summary>
        /// Calls func_80091E64 with A0 = 1, then releases the 24-byte frame built by func_800906BC,
        /// which must already be in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800907D4(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            c.A0 = 1;
            c.RA = 2148075484u;
            /* jal func_80091E64 */
            func_80091E64(c, m);
            c.RA = memory.ReadU32(c.SP + 20);
            c.S0 = memory.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }
        /// <summary>
        /// Copies the position from the object at word 1328 of the GP+1384 structure into 708..716,
        /// with 712 lowered by 100. Ends with func_800906BC's epilogue, so it needs that caller's
        /// frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800907E4(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            c.V1 = memory.ReadU32(c.GP + 1384);
            c.V0 = memory.ReadU32(c.V1 + 1328);
            c.V0 = memory.ReadU32(c.V0 + 36);
            memory.WriteU32(c.S0 + 708, c.V0);
            c.V0 = memory.ReadU32(c.V1 + 1328);
            c.V0 = memory.ReadU32(c.V0 + 40);
            memory.WriteU32(c.S0 + 712, c.V0);
            c.V1 = memory.ReadU32(c.V1 + 1328);
            c.V1 = memory.ReadU32(c.V1 + 44);
            c.V0 = c.V0 - 100;
            memory.WriteU32(c.S0 + 712, c.V0);
            memory.WriteU32(c.S0 + 716, c.V1);
            c.RA = memory.ReadU32(c.SP + 20);
            c.S0 = memory.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }
        /// <summary>
        /// Calls func_80091E64 with A0 = 0 and pops func_800906BC's frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80090830(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            c.A0 = 0;
            c.RA = 2148075576u;
            /* jal func_80091E64 */
            func_80091E64(c, m);
            c.RA = memory.ReadU32(c.SP + 20);
            c.S0 = memory.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }
        /// <summary>
        /// Copies the GP+1384 position, offsets 708 and 716 by -1028..1019 each, lets func_800361B4
        /// replace 712, and calls func_80048548(249, 0). It then pops the frame func_800906BC
        /// built.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80090840(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            c.V1 = memory.ReadU32(c.GP + 1384);
            c.V0 = memory.ReadU32(c.V1 + 1328);
            c.V0 = memory.ReadU32(c.V0 + 36);
            memory.WriteU32(c.S0 + 708, c.V0);
            c.V0 = memory.ReadU32(c.V1 + 1328);
            c.V0 = memory.ReadU32(c.V0 + 40);
            memory.WriteU32(c.S0 + 712, c.V0);
            c.V0 = memory.ReadU32(c.V1 + 1328);
            c.V0 = memory.ReadU32(c.V0 + 44);
            memory.WriteU32(c.S0 + 716, c.V0);
            c.RA = 2148075652u;
            /* jal func_800A43B8 */
            func_800A43B8(c, m);
            c.V1 = memory.ReadU32(c.S0 + 708);
            c.V0 = c.V0 & 2047;
            c.V1 = c.V1 - 1028;
            c.V1 = c.V1 + c.V0;
            memory.WriteU32(c.S0 + 708, c.V1);
            c.RA = 2148075676u;
            /* jal func_800A43B8 */
            func_800A43B8(c, m);
            c.A0 = 0;
            c.A1 = c.S0 + 708;
            c.A2 = c.A0;
            c.V1 = memory.ReadU32(c.S0 + 716);
            c.V0 = c.V0 & 2047;
            c.V1 = c.V1 - 1028;
            c.V1 = c.V1 + c.V0;
            memory.WriteU32(c.S0 + 716, c.V1);
            c.RA = 2148075712u;
            /* jal func_800361B4 */
            func_800361B4(c, m);
            if (c.V0 == 0)
            {
                c.A0 = 249;
            }
            else
            {
                c.A0 = 249;
                c.V0 = (uint)((int)((short)(memory.ReadU16(c.V0 + 16))));
                c.V0 = c.V0 - 100;
                memory.WriteU32(c.S0 + 712, c.V0);
            }
            c.A1 = 0;
            c.RA = 2148075744u;
            /* jal func_80048548 */
            func_80048548(c, m);
            c.RA = memory.ReadU32(c.SP + 20);
            c.S0 = memory.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }
        /// <summary>
        /// Leaf routine with its own 8-byte frame. It turns a 12-bit phase at object+698 into a
        /// byte level, writes that level to two linked places, and advances the phase.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800908F0(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            c.A1 = 528482304;
            c.A1 = memory.ReadU32(c.A1 + 164);
            c.A0 = memory.ReadU32(c.A1 + 144);
            c.V1 = 2148401152;
            // Phase halfword at +698. Its low 12 bits index the same 4-byte-entry table used by
            // func_800906BC, reading only the first signed halfword.
            c.V0 = memory.ReadU16(c.A0 + 698);
            c.V1 = c.V1 + 4576;
            c.V0 = c.V0 & 4095;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)((int)((short)(memory.ReadU16(c.V0 + 0))));
            c.SP = c.SP - 8;
            // Level = (entry >> 6) + 96, kept as one byte. An entry of 2048 gives 32 + 96 = 128.
            c.V0 = (uint)((int)c.V0 >> 6);
            c.V0 = c.V0 + 96;
            // The level is stored into three bytes at SP+0..2, and the word at SP+0 is then copied
            // out whole.
            memory.WriteU8(c.SP + 2, (byte)c.V0);
            memory.WriteU8(c.SP + 1, (byte)c.V0);
            memory.WriteU8(c.SP + 0, (byte)c.V0);
            // First destination: word 16 of the block at word 4 of the block that base+112 points
            // to. The second goes through object+692, then +112, then +4.
            c.V0 = memory.ReadU32(c.A1 + 112);
            c.V1 = memory.ReadU32(c.V0 + 4);
            c.V0 = memory.ReadU32(c.SP + 0);
            memory.WriteU32(c.V1 + 16, c.V0);
            c.V0 = memory.ReadU32(c.A0 + 692);
            c.V0 = memory.ReadU32(c.V0 + 112);
            c.V1 = memory.ReadU32(c.V0 + 4);
            c.V0 = memory.ReadU32(c.SP + 0);
            memory.WriteU32(c.V1 + 16, c.V0);
            c.V0 = memory.ReadU16(c.A0 + 698);
            // Phase advances by 128 and wraps at 4096, so a full cycle takes 32 calls. 4000
            // becomes 4128 & 4095 = 32.
            c.V0 = c.V0 + 128;
            c.V0 = c.V0 & 4095;
            memory.WriteU16(c.A0 + 698, (ushort)(c.V0));
            c.SP = c.SP + 8;
            return;
        }
        /// <summary>
        /// Returns V0 = 1 after a func_80046D74 call, or 0 after func_80090FFC and func_80091BC8.
        /// Which one depends on the signed halfword at base+98 and the object's word 284.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80090988(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            c.V0 = 528482304;
            c.V0 = memory.ReadU32(c.V0 + 164);
            c.SP = c.SP - 24;
            memory.WriteU32(c.SP + 20, c.RA);
            memory.WriteU32(c.SP + 16, c.S0);
            c.V1 = (uint)((int)((short)(memory.ReadU16(c.V0 + 98))));
            c.S0 = memory.ReadU32(c.V0 + 144);
            // A zero or negative halfword at base+98 ends here with func_80046D74(14, 1) and a
            // result of 1.
            if ((int)c.V1 <= 0)
            {
                c.A0 = 14;
                c.A1 = 1;
                c.RA = 2148075956u;
                /* jal func_80046D74 */
                func_80046D74(c, m);
                c.V0 = 1;
            }
            else
            {
                c.A0 = 14;
                // Only the second assignment counts, so func_80091924 is called with A0 = 0.
                c.A0 = 0;
                c.RA = 2148075972u;
                /* jal func_80091924 */
                func_80091924(c, m);
                c.V0 = memory.ReadU32(c.S0 + 284);
                // A nonzero pointer at object+284 leads to func_80046D74(4, 1), then
                // func_80048548(249, 0), and a result of 1.
                if (c.V0 != 0)
                {
                    c.A0 = 4;
                    c.A1 = 1;
                    c.RA = 2148075996u;
                    /* jal func_80046D74 */
                    func_80046D74(c, m);
                    c.A0 = 249;
                    c.A1 = 0;
                    c.RA = 2148076008u;
                    /* jal func_80048548 */
                    func_80048548(c, m);
                    c.V0 = 1;
                }
                else
                {
                    // Otherwise func_80091514 is called with A0 = 4. A zero result makes this
                    // method rebuild the position before calling it again.
                    c.A0 = 4;
                    c.RA = 2148076024u;
                    /* jal func_80091514 */
                    func_80091514(c, m);
                    if (c.V0 == 0)
                    {
                        // Position from the GP+1384 structure's word 1328 object. 708 and 716 each
                        // get an offset of -1028..1019 from func_800A43B8, and func_800361B4 may
                        // then replace 712.
                        c.V1 = memory.ReadU32(c.GP + 1384);
                        c.V0 = memory.ReadU32(c.V1 + 1328);
                        c.V0 = memory.ReadU32(c.V0 + 36);
                        memory.WriteU32(c.S0 + 708, c.V0);
                        c.V0 = memory.ReadU32(c.V1 + 1328);
                        c.V0 = memory.ReadU32(c.V0 + 40);
                        memory.WriteU32(c.S0 + 712, c.V0);
                        c.V0 = memory.ReadU32(c.V1 + 1328);
                        c.V0 = memory.ReadU32(c.V0 + 44);
                        memory.WriteU32(c.S0 + 716, c.V0);
                        c.RA = 2148076100u;
                        /* jal func_800A43B8 */
                        func_800A43B8(c, m);
                        c.V1 = memory.ReadU32(c.S0 + 708);
                        c.V0 = c.V0 & 2047;
                        c.V1 = c.V1 - 1028;
                        c.V1 = c.V1 + c.V0;
                        memory.WriteU32(c.S0 + 708, c.V1);
                        c.RA = 2148076124u;
                        /* jal func_800A43B8 */
                        func_800A43B8(c, m);
                        c.A0 = 0;
                        c.A1 = c.S0 + 708;
                        c.V0 = c.V0 & 2047;
                        c.V1 = memory.ReadU32(c.S0 + 716);
                        c.A2 = c.A0;
                        c.V1 = c.V1 - 1028;
                        c.V1 = c.V1 + c.V0;
                        memory.WriteU32(c.S0 + 716, c.V1);
                        c.RA = 2148076160u;
                        /* jal func_800361B4 */
                        func_800361B4(c, m);
                        if (c.V0 != 0)
                        {
                            c.V0 = (uint)((int)((short)(memory.ReadU16(c.V0 + 16))));
                            c.V0 = c.V0 - 100;
                            memory.WriteU32(c.S0 + 712, c.V0);
                        }
                        c.RA = 2148076192u;
                        /* jal func_80091514 */
                        func_80091514(c, m);
                    }
                    // Both the rebuilt and the untouched paths finish with func_80090FFC, then
                    // func_80091BC8, and return 0.
                    c.RA = 2148076200u;
                    /* jal func_80090FFC */
                    func_80090FFC(c, m);
                    c.RA = 2148076208u;
                    /* jal func_80091BC8 */
                    func_80091BC8(c, m);
                    c.V0 = 0;
                }
            }
            c.RA = memory.ReadU32(c.SP + 20);
            c.S0 = memory.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }
        /// <summary>
        /// Checks the object pointed to by word 284 of S0 and measures its squared distance from
        /// the base structure's position at +36..+44. Returns 1 after func_80046D74 when the check
        /// fails or the object is near, or 0 after func_80090FFC and func_80091BC8 when it is far.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80090AC4(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            c.V0 = 528482304;
            c.V0 = memory.ReadU32(c.V0 + 164);
            c.SP = c.SP - 56;
            memory.WriteU32(c.SP + 52, c.RA);
            memory.WriteU32(c.SP + 48, c.S0);
            c.S0 = memory.ReadU32(c.V0 + 144);
            // The object's position is read only if the pointer at +284 is nonzero, its signed
            // byte at +54 is not negative, and bit 0 of its byte at +51 is set. Any failed test
            // keeps A0 = 2, giving func_80046D74(2, 1).
            c.V1 = memory.ReadU32(c.S0 + 284);
            bool follow = false;
            if (c.V1 == 0)
            {
                c.A0 = 2;
            }
            else
            {
                c.A0 = 2;
                c.V0 = (uint)((int)((sbyte)(memory.ReadU8(c.V1 + 54))));
                if ((int)c.V0 >= 0)
                {
                    c.V0 = memory.ReadU8(c.V1 + 51);
                    c.V0 = c.V0 & 1;
                    if (c.V0 != 0)
                    {
                        // func_800922C4 fills the three words at SP+32, SP+36 and SP+40, which the
                        // distance code and later copies read.
                        c.A0 = c.SP + 32;
                        c.RA = 2148076316u;
                        /* jal func_800922C4 */
                        func_800922C4(c, m);
                        c.A0 = 528482304;
                        c.A0 = memory.ReadU32(c.A0 + 164);
                        c.V0 = memory.ReadU32(c.SP + 32);
                        c.V1 = memory.ReadU32(c.A0 + 36);
                        c.V0 = c.V0 - c.V1;
                        // Each axis difference is squared as a 64-bit product, but only LO is
                        // kept. The sum of the three low words is compared unsigned, so very large
                        // differences wrap.
                        long dxSquared = (long)(int)c.V0 * (long)(int)c.V0;
                        c.LO = (uint)dxSquared;
                        c.HI = (uint)(dxSquared >> 32);
                        memory.WriteU32(c.SP + 16, c.V0);
                        c.V0 = memory.ReadU32(c.SP + 36);
                        c.V1 = memory.ReadU32(c.A0 + 40);
                        c.A2 = c.LO;
                        c.V0 = c.V0 - c.V1;
                        long dySquared = (long)(int)c.V0 * (long)(int)c.V0;
                        c.LO = (uint)dySquared;
                        c.HI = (uint)(dySquared >> 32);
                        memory.WriteU32(c.SP + 20, c.V0);
                        c.V1 = memory.ReadU32(c.A0 + 44);
                        c.V0 = memory.ReadU32(c.SP + 40);
                        c.A1 = c.LO;
                        c.V0 = c.V0 - c.V1;
                        long dzSquared = (long)(int)c.V0 * (long)(int)c.V0;
                        c.LO = (uint)dzSquared;
                        c.HI = (uint)(dzSquared >> 32);
                        // 196608 | 53391 is 249999. Far applies only when the squared sum exceeds
                        // it. dx = 500 gives 250000 (far); dx = 499 gives 249001 (near).
                        c.V1 = 196608;
                        c.V1 = c.V1 | 53391;
                        memory.WriteU32(c.SP + 24, c.V0);
                        c.V0 = c.A2 + c.A1;
                        c.T0 = c.LO;
                        c.V0 = c.V0 + c.T0;
                        c.V1 = c.V1 < c.V0 ? 1u : 0;
                        // A0 = 5 is set before the outcome is known, so the near case calls
                        // func_80046D74(5, 1) and func_80091514 also gets 5.
                        c.A0 = 5;
                        follow = c.V1 != 0;
                    }
                }
            }
            if (!follow)
            {
                c.A1 = 1;
                c.RA = 2148076444u;
                /* jal func_80046D74 */
                func_80046D74(c, m);
                c.V0 = 1;
            }
            else
            {
                c.RA = 2148076460u;
                /* jal func_80091514 */
                func_80091514(c, m);
                // A zero result from func_80091514 copies SP+32..40 into 708..716 with 712 lowered
                // by 100, then calls func_80091514 again.
                if (c.V0 == 0)
                {
                    c.V0 = memory.ReadU32(c.SP + 32);
                    memory.WriteU32(c.S0 + 708, c.V0);
                    c.V0 = memory.ReadU32(c.SP + 36);
                    memory.WriteU32(c.S0 + 712, c.V0);
                    c.V1 = memory.ReadU32(c.SP + 40);
                    c.V0 = c.V0 - 100;
                    memory.WriteU32(c.S0 + 712, c.V0);
                    memory.WriteU32(c.S0 + 716, c.V1);
                    c.RA = 2148076512u;
                    /* jal func_80091514 */
                    func_80091514(c, m);
                }
                // The far path always continues to func_80090FFC and func_80091BC8 and returns 0.
                c.RA = 2148076520u;
                /* jal func_80090FFC */
                func_80090FFC(c, m);
                c.RA = 2148076528u;
                /* jal func_80091BC8 */
                func_80091BC8(c, m);
                c.V0 = 0;
            }
            c.RA = memory.ReadU32(c.SP + 52);
            c.S0 = memory.ReadU32(c.SP + 48);
            c.SP = c.SP + 56;
            return;
        }
        /// <summary>
        /// Uses the same word 284 gate and distance measure as func_80090AC4 with a tighter
        /// threshold. When it gives up, it may move the pointer from word 284 to word 288.
        /// Otherwise it may append the position to a 12-entry ring inside S0 before calling
        /// func_80090FFC and func_80091BC8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80090C04(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            c.V0 = 528482304;
            c.V0 = memory.ReadU32(c.V0 + 164);
            c.SP = c.SP - 56;
            memory.WriteU32(c.SP + 52, c.RA);
            memory.WriteU32(c.SP + 48, c.S0);
            c.S0 = memory.ReadU32(c.V0 + 144);
            c.V1 = memory.ReadU32(c.S0 + 284);
            bool follow = false;
            if (c.V1 == 0)
            {
                c.A0 = 2;
            }
            else
            {
                c.A0 = 2;
                c.V0 = (uint)((int)((sbyte)(memory.ReadU8(c.V1 + 54))));
                if ((int)c.V0 >= 0)
                {
                    // A1 = 1 is loaded on both gate outcomes. It is the second argument when
                    // func_80046D74 runs.
                    c.A1 = 1;
                    c.V0 = memory.ReadU8(c.V1 + 51);
                    c.V0 = c.V0 & 1;
                    follow = c.V0 != 0;
                }
            }
            bool giveUp = true;
            if (!follow)
            {
                // Gate failed: giveUp stays true with A0 = 2, so func_80046D74(2, 1) runs and
                // words 284 and 288 are left alone.
                c.A1 = 1;
            }
            else
            {
                c.A0 = c.SP + 32;
                c.RA = 2148076644u;
                /* jal func_800922C4 */
                func_800922C4(c, m);
                c.A0 = 528482304;
                c.A0 = memory.ReadU32(c.A0 + 164);
                c.V0 = memory.ReadU32(c.SP + 32);
                c.V1 = memory.ReadU32(c.A0 + 36);
                c.V0 = c.V0 - c.V1;
                long dxSquared = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)dxSquared;
                c.HI = (uint)(dxSquared >> 32);
                memory.WriteU32(c.SP + 16, c.V0);
                c.V0 = memory.ReadU32(c.SP + 36);
                c.V1 = memory.ReadU32(c.A0 + 40);
                c.A2 = c.LO;
                c.V0 = c.V0 - c.V1;
                long dySquared = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)dySquared;
                c.HI = (uint)(dySquared >> 32);
                memory.WriteU32(c.SP + 20, c.V0);
                c.V1 = memory.ReadU32(c.A0 + 44);
                c.V0 = memory.ReadU32(c.SP + 40);
                c.A1 = c.LO;
                c.V0 = c.V0 - c.V1;
                long dzSquared = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)dzSquared;
                c.HI = (uint)(dzSquared >> 32);
                memory.WriteU32(c.SP + 24, c.V0);
                c.V0 = c.A2 + c.A1;
                c.V1 = c.LO;
                c.V0 = c.V0 + c.V1;
                // A squared distance under 10000 means within 100 units, and giveUp stays true. dx
                // = 60, dz = 80 gives exactly 10000, which is not under it, so that case goes on
                // to the word 704 check.
                c.V0 = c.V0 < 10000 ? 1u : 0;
                if (c.V0 != 0)
                {
                    c.A0 = 7;
                }
                else
                {
                    c.A0 = 7;
                    // When not close, giving up still happens if word 704 equals 1. func_800906BC
                    // clears this word.
                    c.V0 = memory.ReadU32(c.S0 + 704);
                    c.V1 = 1;
                    giveUp = c.V0 == c.V1;
                }
                if (giveUp)
                {
                    // Giving up after the distance check moves the pointer from 284 into 288 and
                    // clears 284, then calls func_80046D74(7, 1) and returns 1.
                    c.V0 = memory.ReadU32(c.S0 + 284);
                    c.A1 = 1;
                    memory.WriteU32(c.S0 + 284, 0);
                    memory.WriteU32(c.S0 + 288, c.V0);
                }
            }
            if (giveUp)
            {
                c.RA = 2148076796u;
                /* jal func_80046D74 */
                func_80046D74(c, m);
                c.V0 = 1;
            }
            else
            {
                c.V0 = memory.ReadU32(c.S0 + 328);
                // V1 still holds 1 from the word 704 comparison, so the ring is written only when
                // word 328 equals 1.
                if (c.V0 != c.V1)
                {
                    c.A1 = 715784192;
                }
                else
                {
                    c.A1 = 715784192;
                    c.V0 = memory.ReadU16(c.S0 + 96);
                    // A1 = 715784192 | 43691 is a multiplier. Taking HI, shifting right by 1 and
                    // correcting for sign gives the quotient by 12. Multiplying back by 12 and
                    // subtracting leaves the remainder. Example: 13 leaves 1, and 12 leaves 0.
                    c.A1 = c.A1 | 43691;
                    // Halfword 98 takes halfword 96, and halfword 100 becomes (halfword 96 + 1)
                    // mod 12, the slot written next.
                    memory.WriteU16(c.S0 + 98, (ushort)(c.V0));
                    c.A0 = c.V0 & 65535;
                    c.A0 = c.A0 + 1;
                    long firstProduct = (long)(int)c.A0 * (long)(int)c.A1;
                    c.LO = (uint)firstProduct;
                    c.HI = (uint)(firstProduct >> 32);
                    c.V0 = (uint)((int)c.A0 >> 31);
                    c.A3 = c.HI;
                    c.V1 = (uint)((int)c.A3 >> 1);
                    c.V1 = c.V1 - c.V0;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.A0 = c.A0 - c.V0;
                    memory.WriteU16(c.S0 + 100, (ushort)(c.A0));
                    // The position from func_800922C4 is copied to SP+16..24 with 712's slot
                    // lowered by 100. SP+20 is written twice, and the second write, minus 100, is
                    // the one kept.
                    c.V0 = memory.ReadU32(c.SP + 36);
                    c.V1 = memory.ReadU32(c.SP + 32);
                    c.A0 = memory.ReadU32(c.SP + 40);
                    memory.WriteU32(c.SP + 20, c.V0);
                    c.V0 = c.V0 - 100;
                    memory.WriteU32(c.SP + 16, c.V1);
                    memory.WriteU32(c.SP + 24, c.A0);
                    memory.WriteU32(c.SP + 20, c.V0);
                    // Each ring entry is 8 bytes at S0 + index * 8, holding three halfwords taken
                    // from the low 16 bits of each word. Twelve entries end at offset 96, where
                    // the halfword fields begin.
                    c.V0 = memory.ReadU16(c.S0 + 100);
                    c.V1 = memory.ReadU16(c.SP + 16);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.S0;
                    memory.WriteU16(c.V0 + 0, (ushort)(c.V1));
                    c.V0 = memory.ReadU16(c.S0 + 100);
                    c.V1 = memory.ReadU16(c.SP + 20);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.S0;
                    memory.WriteU16(c.V0 + 2, (ushort)(c.V1));
                    c.V0 = memory.ReadU16(c.S0 + 100);
                    c.V1 = memory.ReadU16(c.SP + 24);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.S0;
                    memory.WriteU16(c.V0 + 4, (ushort)(c.V1));
                    // After writing, 98 holds the slot just filled and 100 holds the next one mod
                    // 12. If halfword 96 is 11, entry 0 is written, 98 becomes 0 and 100 becomes
                    // 1.
                    c.A0 = memory.ReadU16(c.S0 + 100);
                    c.A0 = c.A0 + 1;
                    long secondProduct = (long)(int)c.A0 * (long)(int)c.A1;
                    c.LO = (uint)secondProduct;
                    c.HI = (uint)(secondProduct >> 32);
                    c.V0 = memory.ReadU16(c.S0 + 100);
                    memory.WriteU16(c.S0 + 98, (ushort)(c.V0));
                    c.V0 = (uint)((int)c.A0 >> 31);
                    c.A3 = c.HI;
                    c.V1 = (uint)((int)c.A3 >> 1);
                    c.V1 = c.V1 - c.V0;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.A0 = c.A0 - c.V0;
                    memory.WriteU16(c.S0 + 100, (ushort)(c.A0));
                }
                // Reached whether or not the ring was written. It calls func_80090FFC, then
                // func_80091BC8, and returns 0.
                c.RA = 2148077044u;
                /* jal func_80090FFC */
                func_80090FFC(c, m);
                c.RA = 2148077052u;
                /* jal func_80091BC8 */
                func_80091BC8(c, m);
                c.V0 = 0;
            }
            c.RA = memory.ReadU32(c.SP + 52);
            c.S0 = memory.ReadU32(c.SP + 48);
            c.SP = c.SP + 56;
            return;
        }
    }
}
