/*
 * Game-state routines that operate on a shared CpuContext and PlayStation memory. Each routine
 * reserves a frame below SP and saves the S registers and RA it uses. It then calls MediEvil_game
 * routines by loading A0–A3, a fifth argument at SP+0x10 and a return address in RA, and restores
 * the saved registers and SP before leaving. The first three routines work on the record whose
 * pointer is stored at 0x1f800000+0xa4 and on that record's sub-record at +0x90, stepping words in
 * it by fixed amounts. Callers see their effects only through memory and V0. The last group passes
 * control to the runtime dispatcher with target 0.
 */
namespace Recompiled {
    public static unsafe partial class MediEvil_zl {
        /// <summary>
        /// Runs one step on the sub-record. It always advances its +0x4 word, may make a second
        /// positioning call and pick a mode for func_80046D74, and plays call 0x2d while the
        /// record's +0x62 halfword is zero.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001C384 (ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory mem) {
            // The cast requires mem to be a PSMemory; any other IMemory throws
            // InvalidCastException here, before any register or memory changes.
            var m = (ZalriVel.Runtime.Memory.PSMemory)mem;
            // The 0x28-byte frame holds S0 at +0x18, S1 at +0x1c and RA at +0x20, and the epilogue
            // reads back from exactly these offsets.
            c.SP -= 0x28;
            m.WriteU32(c.SP + 0x1c, c.S1);
            // S1 keeps the base 0x1f800000 across the calls, so the record pointer at +0xa4 is
            // read again after each call instead of reusing the earlier value.
            c.S1 = 0x1f800000;
            c.V0 = m.ReadU32(c.S1 + 0xa4);
            c.A3 = 0x1;
            m.WriteU32(c.SP + 0x20, c.RA);
            m.WriteU32(c.SP + 0x18, c.S0);
            c.S0 = m.ReadU32(c.V0 + 0x90);
            c.A0 = m.ReadU32(c.V0 + 0x24);
            c.A1 = m.ReadU32(c.V0 + 0x28);
            // The halfword at S0+0x6 is sign-extended before the add. With record+0x28 = 100 and
            // halfword 0xFFF0, A1 becomes 100 + (-16) = 84, not 100 + 65520.
            c.V1 = (uint)(short)m.ReadU16(c.S0 + 0x6);
            c.A2 = m.ReadU32(c.V0 + 0x2c);
            c.A1 = (uint)((int)c.A1 + (int)c.V1);
            c.RA = 0x8001c3bc;
            MediEvil_game.func_800485EC(c, mem);
            c.V1 = 0x40000;
            c.V0 = m.ReadU32(c.S0 + 0x4);
            c.A1 = (uint)(short)m.ReadU16(c.S0 + 0x0);
            // The word at S0+0x4 grows by 0x40000 on every call, wrapping in unchecked int
            // arithmetic. For example, 0x7FFE0000 becomes 0x80020000.
            c.V0 = (uint)((int)c.V0 + (int)c.V1);
            c.V1 = m.ReadU32(c.S1 + 0xa4);
            m.WriteU32(c.S0 + 0x4, c.V0);
            c.V0 = m.ReadU32(c.V1 + 0x28);
            // The comparison is signed against the sign-extended halfword at S0+0x0. With
            // record+0x28 = 5 and halfword 0xFFFF (-1), 5 < -1 is false, so the else branch runs.
            c.V0 = (int)c.V0 < (int)c.A1 ? 1u : 0u;
            if (c.V0 != 0u) {
                c.V0 = 0x1f800000;
            }
            else {
                c.V0 = 0x1f800000;
                // The second positioning call reuses record+0x24 and +0x2c with A3 = 1. A1 still
                // holds the sign-extended halfword from S0+0x0.
                c.A0 = m.ReadU32(c.V1 + 0x24);
                c.A2 = m.ReadU32(c.V1 + 0x2c);
                c.A3 = 0x1;
                c.RA = 0x8001c3f8;
                MediEvil_game.func_800485EC(c, mem);
                c.V0 = m.ReadU32(c.S1 + 0xa4);
                c.V0 = m.ReadU32(c.V0 + 0xc);
                // The byte at +0x6 of the object at record+0xc picks the mode for func_80046D74. A
                // value of 0 first calls func_800482FC(0) and then uses mode 2, 1 uses mode 3, and
                // any other value uses mode 4. A1 is 1 in every case.
                c.V1 = m.ReadU8(c.V0 + 0x6);
                if (c.V1 != 0u) {
                    c.V0 = 0x1;
                    if (c.V1 != c.V0) {
                        c.A0 = 0x4;
                    }
                    else {
                        c.A0 = 0x4;
                        c.A0 = 0x3;
                    }
                }
                else {
                    c.V0 = 0x1;
                    c.A0 = 0x0;
                    c.RA = 0x8001c420;
                    MediEvil_game.func_800482FC(c, mem);
                    c.A0 = 0x2;
                }
                c.A1 = 0x1;
                c.RA = 0x8001c43c;
                MediEvil_game.func_80046D74(c, mem);
                c.V0 = 0x1f800000;
            }
            // Both branches leave V0 = 0x1f800000, so the record pointer is read again here.
            c.V0 = m.ReadU32(c.V0 + 0xa4);
            c.V0 = (uint)(short)m.ReadU16(c.V0 + 0x62);
            // func_80066E28 runs only while the signed halfword at record+0x62 is zero. It gets A0
            // = 0x2d, A1–A3 = 0 and a zero fifth argument at SP+0x10.
            if (c.V0 != 0u) {
                c.A0 = 0x2d;
            }
            else {
                c.A0 = 0x2d;
                m.WriteU32(c.SP + 0x10, 0x0);
                c.A1 = 0x0;
                c.A2 = c.A1;
                c.A3 = c.A1;
                c.RA = 0x8001c46c;
                MediEvil_game.func_80066E28(c, mem);
            }
            c.RA = m.ReadU32(c.SP + 0x20);
            c.S1 = m.ReadU32(c.SP + 0x1c);
            c.S0 = m.ReadU32(c.SP + 0x18);
            c.V0 = 0x0;
            c.SP += 0x28;
        }
        /// <summary>
        /// Asks func_80058344 about the word at +0xc of the sub-record, and calls func_80046D74(4,
        /// 1) only when that answer in V0 is zero.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001C484 (ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory mem) {
            var m = (ZalriVel.Runtime.Memory.PSMemory)mem;
            c.V0 = 0x1f800000;
            c.V0 = m.ReadU32(c.V0 + 0xa4);
            // Only RA is saved, because no S register is used.
            c.SP -= 0x18;
            m.WriteU32(c.SP + 0x10, c.RA);
            c.V0 = m.ReadU32(c.V0 + 0x90);
            c.A0 = m.ReadU32(c.V0 + 0xc);
            c.RA = 0x8001c4a8;
            MediEvil_game.func_80058344(c, mem);
            if (c.V0 != 0u) {
                c.A0 = 0x4;
            }
            else {
                c.A0 = 0x4;
                c.A1 = 0x1;
                c.RA = 0x8001c4b8;
                MediEvil_game.func_80046D74(c, mem);
            }
            c.RA = m.ReadU32(c.SP + 0x10);
            c.V0 = 0x0;
            c.SP += 0x18;
        }
        /// <summary>
        /// Runs the two-phase step that uses the sub-record S0 and the object S1 at record+0x80.
        /// The flag at S0+0x10 marks the first phase as done, and the flag at S0+0x14 marks the
        /// reversal as done.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001C4C8 (ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory mem) {
            var m = (ZalriVel.Runtime.Memory.PSMemory)mem;
            c.V0 = 0x1f800000;
            c.V1 = m.ReadU32(c.V0 + 0xa4);
            c.SP -= 0x28;
            m.WriteU32(c.SP + 0x24, c.RA);
            m.WriteU32(c.SP + 0x20, c.S2);
            m.WriteU32(c.SP + 0x1c, c.S1);
            m.WriteU32(c.SP + 0x18, c.S0);
            // S0 and S1 are held across every call in this routine; the field offsets below are
            // relative to them.
            c.S0 = m.ReadU32(c.V1 + 0x90);
            c.V0 = m.ReadU32(c.S0 + 0x10);
            c.S1 = m.ReadU32(c.V1 + 0x80);
            // While S0+0x10 is zero, this repeats the positioning call and the +0x4 advance of
            // func_8001C384; after the flag is set further down, both are skipped.
            if (c.V0 != 0u) {
                c.A3 = 0x1;
            }
            else {
                c.A3 = 0x1;
                c.A0 = m.ReadU32(c.V1 + 0x24);
                c.V0 = (uint)(short)m.ReadU16(c.S0 + 0x6);
                c.A1 = m.ReadU32(c.V1 + 0x28);
                c.A2 = m.ReadU32(c.V1 + 0x2c);
                c.A1 = (uint)((int)c.A1 + (int)c.V0);
                c.RA = 0x8001c514;
                MediEvil_game.func_800485EC(c, mem);
                c.V0 = m.ReadU32(c.S0 + 0x4);
                c.V1 = 0x40000;
                c.V0 = (uint)((int)c.V0 + (int)c.V1);
                m.WriteU32(c.S0 + 0x4, c.V0);
            }
            // The 16-bit counter at S1+0x44 gains the signed halfword at S0+0xa and is truncated
            // on store. For example, 0x7FF0 + 0x20 stores 0x8010, which reads back as negative at
            // the later check.
            c.V1 = (uint)(short)m.ReadU16(c.S0 + 0xa);
            c.V0 = m.ReadU16(c.S1 + 0x44);
            c.V0 = (uint)((int)c.V0 + (int)c.V1);
            m.WriteU16(c.S1 + 0x44, (ushort)c.V0);
            c.V0 = m.ReadU32(c.S1 + 0x0);
            c.V1 = 0x20000;
            // OR keeps the other bits of S1's first word while setting 0x20000, the same bit
            // func_8001C67C sets.
            c.V0 = c.V0 | c.V1;
            m.WriteU32(c.S1 + 0x0, c.V0);
            c.V1 = m.ReadU32(c.S0 + 0x10);
            c.V0 = 0x1;
            // The step added to S0+0x8 is 0x40000 only when +0x10 is 1 and +0x14 is 0, and 0x20000
            // otherwise. +0x10 is read before it is set below, so the call that first sets it
            // still adds 0x20000.
            if (c.V1 == c.V0 && m.ReadU32(c.S0 + 0x14) == 0u) {
                c.V1 = 0x40000;
            }
            else {
                c.V1 = 0x20000;
            }
            c.V0 = m.ReadU32(c.S0 + 0x8);
            c.V0 = (uint)((int)c.V0 + (int)c.V1);
            m.WriteU32(c.S0 + 0x8, c.V0);
            c.S2 = 0x1f800000;
            c.V0 = m.ReadU32(c.S2 + 0xa4);
            c.V1 = (uint)(short)m.ReadU16(c.S0 + 0x0);
            c.V0 = m.ReadU32(c.V0 + 0x28);
            // This uses the same signed test as func_8001C384. Call 0x88 plays only on the first
            // pass, while +0x10 is 0; every pass that gets here then sets +0x10 to 1 and
            // repositions with A1 = the halfword at S0+0x0.
            c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
            if (c.V0 == 0u) {
                c.V0 = m.ReadU32(c.S0 + 0x10);
                if (c.V0 != 0u) {
                    c.A0 = 0x88;
                }
                else {
                    c.A0 = 0x88;
                    m.WriteU32(c.SP + 0x10, 0x0);
                    c.A1 = 0x0;
                    c.A2 = c.A1;
                    c.A3 = c.A1;
                    c.RA = 0x8001c5c8;
                    MediEvil_game.func_80066E28(c, mem);
                }
                c.A1 = (uint)(short)m.ReadU16(c.S0 + 0x0);
                c.V1 = m.ReadU32(c.S2 + 0xa4);
                c.V0 = 0x1;
                m.WriteU32(c.S0 + 0x10, c.V0);
                c.A0 = m.ReadU32(c.V1 + 0x24);
                c.A2 = m.ReadU32(c.V1 + 0x2c);
                c.A3 = c.V0;
                c.RA = 0x8001c5e8;
                MediEvil_game.func_800485EC(c, mem);
            }
            c.V0 = (uint)(short)m.ReadU16(c.S1 + 0x44);
            // A counter of zero or above fires this block and is reset to 0. If +0x14 is already
            // set, the routine calls func_80046D74(4, 1) and then func_80066E28(0x83). Otherwise
            // it sets +0x14 and reverses +0x8 before call 0x88.
            if ((int)c.V0 >= 0) {
                m.WriteU16(c.S1 + 0x44, (ushort)0);
                c.V0 = m.ReadU32(c.S0 + 0x14);
                if (c.V0 != 0u) {
                    c.A0 = 0x4;
                    c.A1 = 0x1;
                    c.RA = 0x8001c644;
                    MediEvil_game.func_80046D74(c, mem);
                    m.WriteU32(c.SP + 0x10, 0x0);
                    c.A0 = 0x83;
                    c.A1 = 0x0;
                    c.A2 = c.A1;
                    c.A3 = c.A1;
                }
                else {
                    c.A0 = 0x4;
                    c.A0 = 0x88;
                    c.A1 = 0x0;
                    c.A2 = c.A1;
                    c.A3 = c.A1;
                    c.V0 = m.ReadU32(c.S0 + 0x8);
                    c.V1 = 0x1;
                    m.WriteU32(c.S0 + 0x14, c.V1);
                    // The arithmetic shift and negation turn +0x8 into minus a quarter of itself.
                    // For example, 0x80000 becomes -0x20000, and -5 becomes 2 because -5 >> 2 is
                    // -2.
                    c.V0 = (uint)((int)c.V0 >> 2);
                    c.V0 = 0x0 - c.V0;
                    m.WriteU32(c.S0 + 0x8, c.V0);
                    m.WriteU32(c.SP + 0x10, 0x0);
                }
                c.RA = 0x8001c660;
                MediEvil_game.func_80066E28(c, mem);
            }
            c.RA = m.ReadU32(c.SP + 0x24);
            c.S2 = m.ReadU32(c.SP + 0x20);
            c.S1 = m.ReadU32(c.SP + 0x1c);
            c.S0 = m.ReadU32(c.SP + 0x18);
            c.V0 = 0x0;
            c.SP += 0x28;
        }
        /// <summary>
        /// Runs a fixed call sequence and stores the handle returned by call 0x7c. It then visits
        /// every node of the circular list headed at 0x800EE884.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001C67C (ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory mem) {
            var m = (ZalriVel.Runtime.Memory.PSMemory)mem;
            c.V0 = 0x800f0000;
            // 0x800f0000 - 0x24c4 gives 0x800EDB3C, the address of a pointer whose +0x530 word
            // becomes A0. S0 is read from 0x800EE978 before any call.
            c.V0 = m.ReadU32(c.V0 - 0x24c4);
            c.SP -= 0x30;
            m.WriteU32(c.SP + 0x28, c.RA);
            m.WriteU32(c.SP + 0x24, c.S3);
            m.WriteU32(c.SP + 0x20, c.S2);
            m.WriteU32(c.SP + 0x1c, c.S1);
            m.WriteU32(c.SP + 0x18, c.S0);
            c.A0 = m.ReadU32(c.V0 + 0x530);
            c.V0 = 0x800f0000;
            c.S0 = m.ReadU32(c.V0 - 0x1688);
            c.RA = 0x8001c6b0;
            MediEvil_game.func_80047F60(c, mem);
            c.A0 = 0x0;
            c.A1 = c.A0;
            c.A2 = c.A0;
            c.A3 = 0x1;
            c.RA = 0x8001c6c4;
            MediEvil_game.func_800485EC(c, mem);
            c.V0 = 0x1f800000;
            c.A0 = m.ReadU32(c.V0 + 0xa4);
            c.V1 = m.ReadU32(c.A0 + 0x80);
            c.V0 = 0x6ff;
            // The object at record+0x80 gets 0x6ff in its halfword at +0x42 and bit 0x20000 in
            // word 0. A0 still points at that object when func_80047F98 is called.
            m.WriteU16(c.V1 + 0x42, (ushort)c.V0);
            c.A0 = m.ReadU32(c.A0 + 0x80);
            c.V0 = m.ReadU32(c.A0 + 0x0);
            c.V1 = 0x20000;
            c.V0 = c.V0 | c.V1;
            m.WriteU32(c.A0 + 0x0, c.V0);
            c.RA = 0x8001c6f8;
            MediEvil_game.func_80047F98(c, mem);
            c.A0 = 0x1;
            c.A1 = c.A0;
            c.A2 = 0xffffffff;
            c.RA = 0x8001c708;
            MediEvil_game.func_8002EB88(c, mem);
            c.A0 = 0x7c;
            c.A1 = 0x0;
            c.A2 = c.A1;
            c.A3 = c.A1;
            m.WriteU32(c.SP + 0x10, 0x0);
            c.RA = 0x8001c720;
            MediEvil_game.func_80066E28(c, mem);
            c.V1 = 0x800f0000;
            c.S1 = c.V1 - 0x177c;
            // V0 from func_80066E28 is stored in S0+0xc; S0 is the pointer read before the calls.
            m.WriteU32(c.S0 + 0xc, c.V0);
            c.S1 = m.ReadU32(c.S1 + 0x4);
            c.V1 = c.V1 - 0x177c;
            // The walk starts from the head's +0x4 link and stops when a link leads back to the
            // head, so a head linked to itself skips the loop.
            if (c.S1 == c.V1) {
                c.S3 = 0x10f;
            }
            else {
                c.S3 = 0x10f;
                c.S2 = 0x120;
                c.S0 = c.V1;
                do {
                    // Interrupts.Poll runs once per node, before the node is read.
                    ZalriVel.Runtime.Interrupts.Poll(c, mem);
                    c.V0 = m.ReadU32(c.S1 + 0xc);
                    c.V0 = m.ReadU16(c.V0 + 0x4);
                    c.A0 = c.S1;
                    // A node whose +0xc object has halfword +0x4 equal to 0x10f or 0x120 gets
                    // func_8004847C(node, 3). The next link is read only after that call returns.
                    if (c.V0 == c.S3 || c.V0 == c.S2) {
                        c.A1 = 0x3;
                        c.RA = 0x8001c76c;
                        MediEvil_game.func_8004847C(c, mem);
                    }
                    c.S1 = m.ReadU32(c.S1 + 0x4);
                } while (c.S1 != c.S0);
            }
            c.RA = m.ReadU32(c.SP + 0x28);
            c.S3 = m.ReadU32(c.SP + 0x24);
            c.S2 = m.ReadU32(c.SP + 0x20);
            c.S1 = m.ReadU32(c.SP + 0x1c);
            c.S0 = m.ReadU32(c.SP + 0x18);
            c.SP += 0x30;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001C798(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory mem) {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001C7A0 (ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory mem) {
        }

        /// <summary>
        /// Clears bit 0 of the +0x28 word in up to two objects from func_8005BBE0, depending on the
        /// signed word at [0x800EDB3C]+0x4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001C7A8 (ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory mem) {
            var m = (ZalriVel.Runtime.Memory.PSMemory)mem;
            c.SP -= 0x18;
            m.WriteU32(c.SP + 0x10, c.S0);
            c.S0 = 0x800f0000;
            c.V0 = m.ReadU32(c.S0 - 0x24c4);
            m.WriteU32(c.SP + 0x14, c.RA);
            c.V0 = m.ReadU32(c.V0 + 0x4);
            // The two thresholds are independent. A value of 700 is below 0x4b0 (1200) but not
            // below 0x258 (600), so only the 0xb3c2 object is changed; a value of 500 changes
            // both.
            c.V0 = (int)c.V0 < 0x4b0 ? 1u : 0u;
            if (c.V0 != 0u) {
                c.A0 = 0xb3c2;
                c.RA = 0x8001c7d8;
                MediEvil_game.func_8005BBE0(c, mem);
                // The object pointer returned in V0 is used directly as the base for the +0x28
                // word.
                c.A0 = c.V0;
                c.V0 = m.ReadU32(c.A0 + 0x28);
                c.V1 = 0xfffffffe;
                c.V0 = c.V0 & c.V1;
                m.WriteU32(c.A0 + 0x28, c.V0);
            }
            // The word is read again from memory rather than reusing the first read.
            c.V0 = m.ReadU32(c.S0 - 0x24c4);
            c.V0 = m.ReadU32(c.V0 + 0x4);
            c.V0 = (int)c.V0 < 0x258 ? 1u : 0u;
            if (c.V0 != 0u) {
                c.A0 = 0xb3c1;
                c.RA = 0x8001c810;
                MediEvil_game.func_8005BBE0(c, mem);
                c.A0 = c.V0;
                c.V0 = m.ReadU32(c.A0 + 0x28);
                c.V1 = 0xfffffffe;
                c.V0 = c.V0 & c.V1;
                m.WriteU32(c.A0 + 0x28, c.V0);
            }
            c.RA = m.ReadU32(c.SP + 0x14);
            c.S0 = m.ReadU32(c.SP + 0x10);
            c.SP += 0x18;
        }
        /// <summary>
        /// Loads a signed byte into At and then dispatches twice with target 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001D57C (ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory mem) {
            var m = (ZalriVel.Runtime.Memory.PSMemory)mem;
            c.V0 = 0x0;
            c.At = 0x0;
            // The byte at 0xffffc7a8 is sign-extended, so 0x80 gives At = 0xFFFFFF80 at both
            // dispatches.
            c.At = (uint)(sbyte)m.ReadU8(0xffffc7a8);
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, mem, 0x0);
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, mem, 0x0);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001DBE4 (ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory mem) {
            // V0 and At are both zero when the dispatcher is entered.
            c.V0 = 0x0;
            c.At = 0x0;
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, mem, 0x0);
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, mem, 0x0);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001DBF8 (ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory mem) {
            // No register is set first, so the dispatcher sees the registers exactly as the caller
            // left them.
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, mem, 0x0);
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, mem, 0x0);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001DD50 (ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory mem) {
            c.V0 = 0x0;
            c.At = 0x0;
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, mem, 0x0);
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, mem, 0x0);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001DD64 (ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory mem) {
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, mem, 0x0);
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, mem, 0x0);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001DF60 (ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory mem) {
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, mem, 0x0);
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, mem, 0x0);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001E4A4 (ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory mem) {
            // This is a single dispatch with target 0 and the caller's registers unchanged.
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, mem, 0x0);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001E73C (ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory mem) {
            c.V0 = 0x0;
            c.At = 0x0;
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, mem, 0x0);
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, mem, 0x0);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001E750 (ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory mem) {
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, mem, 0x0);
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, mem, 0x0);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001F738 (ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory mem) {
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, mem, 0x0);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800203E8 (ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory mem) {
            var m = (ZalriVel.Runtime.Memory.PSMemory)mem;
            // V0 carries the sign-extended byte at address 0x3bc into the dispatch; for example,
            // 0xFF becomes 0xFFFFFFFF.
            c.V0 = (uint)(sbyte)m.ReadU8(0x3bc);
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, mem, 0x0);
        }
    }
}
