/*
 * Advances a timed state machine whose state word is at +4 and counter at +8 of a record, acting
 * on the object at +1328 of the global record at 0x800F0000-0x24C4. State 0 counts to 30, then
 * sets flags, calls func_80066E28 and moves to state 1. State 1 runs thirty steps of func_800485EC
 * driven by func_8005AF44, waits until the counter reaches 37, stores fixed values and moves to
 * state 2. State 2 moves to state 3 once bit 0x100000 of the object's word at +80 clears. While
 * the state is 1 or 2, each call also passes two jittered points near the object to func_80029338.
 */
using System;
using ZalriVel.Runtime.Context;
using MediEvil_game = Recompiled.MediEvil_game;
namespace Recompiled {
    public static partial class MediEvil_ee {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80019638(CpuContext c, ZalriVel.Runtime.Memory.IMemory memory) {
            ZalriVel.Runtime.Memory.PSMemory m = (ZalriVel.Runtime.Memory.PSMemory)memory;
            c.SP = c.SP - 88;
            c.V0 = 0x800F0000;
            m.WriteU32(c.SP + 76, c.S3);
            // S3 is a global block. Its word at +76 is the state record, and its byte at +17 is
            // set to 1 when entering state 1 and to 0 when entering state 2.
            c.S3 = c.V0 - 0x16D4;
            c.V0 = 0x800F0000;
            // T0 = 1 is both the state-1 value compared below and the value stored when entering
            // state 1.
            c.T0 = 1;
            m.WriteU32(c.SP + 80, c.RA);
            m.WriteU32(c.SP + 72, c.S2);
            m.WriteU32(c.SP + 68, c.S1);
            m.WriteU32(c.SP + 64, c.S0);
            c.S1 = m.ReadU32(c.S3 + 76);
            c.V0 = m.ReadU32(c.V0 - 0x24C4);
            c.S2 = m.ReadU32(c.S1 + 4);
            c.S0 = m.ReadU32(c.V0 + 1328);
            if (c.S2 == c.T0) {
                c.V1 = m.ReadU32(c.S1 + 8);
                // The compare is signed. Counters 0..29 run the step below, which increments the
                // counter, so thirty calls cover this phase.
                c.V0 = ((int)c.V1 < 30) ? 1u : 0u;
                if (c.V0 != 0) {
                    c.V0 = 37;
                    c.A0 = c.S0;
                    c.RA = 0x80019708;
                    MediEvil_game.func_80047F60(c, memory);
                    c.A0 = 0;
                    // func_8005AF44 gets 0, 0x4C0, 30 and the counter's value before the
                    // increment. Its result is arithmetic-shifted right 16 bits and subtracted
                    // from the object's word at +40, while +36 and +44 are passed unchanged with
                    // A3 = 1.
                    c.A1 = 0x4C0;
                    c.V0 = m.ReadU32(c.S1 + 8);
                    c.A2 = 30;
                    c.A3 = c.V0;
                    c.V0 = c.V0 + 1;
                    m.WriteU32(c.S1 + 8, c.V0);
                    c.RA = 0x80019728;
                    MediEvil_game.func_8005AF44(c, memory);
                    c.A3 = 1;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.A0 = m.ReadU32(c.S0 + 36);
                    c.A1 = m.ReadU32(c.S0 + 40);
                    c.A2 = m.ReadU32(c.S0 + 44);
                    c.A1 = c.A1 - c.V0;
                    c.RA = 0x80019744;
                    MediEvil_game.func_800485EC(c, memory);
                    c.RA = 0x8001974C;
                    MediEvil_game.func_80047F98(c, memory);
                } else {
                    c.V0 = 37;
                    // Counters 30..36 only increment, so after the thirtieth step seven calls pass
                    // before the call at 37 acts. That call resets the counter to 0 below instead
                    // of incrementing it.
                    if (c.V1 != c.V0) {
                        c.V0 = c.V1 + 1;
                        m.WriteU32(c.S1 + 8, c.V0);
                    } else {
                        c.V0 = c.V1 + 1;
                        c.A0 = c.S0;
                        c.RA = 0x80019764;
                        MediEvil_game.func_80047F60(c, memory);
                        // Fixed arguments for func_800485EC, bracketed by func_80047F60 and
                        // func_80047F98 as in the counting step. As signed words, 0xFFFFF66A is
                        // -2454 and 0xFFFFFEE3 is -285.
                        c.A0 = 0xFFFFF66A;
                        c.A1 = 0xFFFFFEE3;
                        c.A2 = 4049;
                        c.A3 = 1;
                        c.RA = 0x80019778;
                        MediEvil_game.func_800485EC(c, memory);
                        c.RA = 0x80019780;
                        MediEvil_game.func_80047F98(c, memory);
                        // The object's pointer at +128 leads to a record that gets the halfword
                        // 1924 at +66 and has bit 0x20000 ORed into its first word.
                        c.V1 = m.ReadU32(c.S0 + 128);
                        c.V0 = 1924;
                        m.WriteU16(c.V1 + 66, (ushort)(c.V0 & 0xFFFF));
                        c.A1 = m.ReadU32(c.S0 + 128);
                        c.A0 = 1;
                        c.V0 = m.ReadU32(c.A1);
                        c.V1 = 0x00020000;
                        c.V0 = c.V0 | c.V1;
                        m.WriteU32(c.A1, c.V0);
                        c.V0 = 2;
                        m.WriteU32(c.S1 + 4, c.V0);
                        m.WriteU32(c.S1 + 8, 0);
                        c.V0 = m.ReadU32(c.S0 + 80);
                        // The mask 0xFFFFFF3F clears exactly the bits 0xC0 that the state-0
                        // transition set at +80.
                        c.V1 = 0xFFFFFF3F;
                        c.V0 = c.V0 & c.V1;
                        m.WriteU32(c.S0 + 80, c.V0);
                        c.RA = 0x800197C4;
                        MediEvil_game.func_80026E20(c, memory);
                        c.A0 = c.S0;
                        c.A1 = 0;
                        c.A2 = 0xFFFFD300;
                        c.A3 = c.A1;
                        c.V0 = 0x800F0000;
                        // S2 is 1 on this path, so the global word becomes 1 and both stack
                        // arguments for func_8003C74C, at SP+16 and SP+20, are 1. A2 is
                        // 0xFFFFD300, which is -11520 as a signed word.
                        m.WriteU32(c.V0 - 0x23F0, c.S2);
                        m.WriteU8(c.S3 + 17, (byte)0);
                        m.WriteU32(c.SP + 16, c.S2);
                        m.WriteU32(c.SP + 20, c.S2);
                        c.RA = 0x800197EC;
                        MediEvil_game.func_8003C74C(c, memory);
                    }
                }
            } else if (c.S2 == 0) {
                c.V0 = 2;
                // In state 0 the counter is incremented before the compare, so the transition
                // happens on the call that raises it to 30.
                c.V0 = m.ReadU32(c.S1 + 8);
                c.V0 = c.V0 + 1;
                m.WriteU32(c.S1 + 8, c.V0);
                c.V0 = ((int)c.V0 < 30) ? 1u : 0u;
                if (c.V0 != 0) {
                    c.A0 = 83;
                } else {
                    c.A0 = 83;
                    c.A1 = 0;
                    c.A2 = c.A1;
                    c.A3 = c.A1;
                    c.V0 = m.ReadU32(c.S0 + 80);
                    c.V1 = m.ReadU32(c.S0 + 84);
                    // Sets bits 0xC0 at +80 and bit 0x8 at +84; the state 1 and state 2
                    // transitions clear them again.
                    c.V0 = c.V0 | 0xC0;
                    c.V1 = c.V1 | 0x8;
                    m.WriteU32(c.S0 + 80, c.V0);
                    m.WriteU32(c.S0 + 84, c.V1);
                    m.WriteU32(c.S1 + 4, c.T0);
                    m.WriteU32(c.S1 + 8, 0);
                    // Since T0 is 1, the state becomes 1 and S3's byte at +17 becomes 1.
                    m.WriteU8(c.S3 + 17, (byte)c.T0);
                    m.WriteU32(c.SP + 16, 0);
                    c.RA = 0x800196E4;
                    MediEvil_game.func_80066E28(c, memory);
                }
            } else {
                c.V0 = 2;
                if (c.S2 == c.V0) {
                    c.V1 = 0x00100000;
                    c.V0 = m.ReadU32(c.S0 + 80);
                    c.V0 = c.V0 & c.V1;
                    // State 2 waits while bit 0x100000 is set. Once it is clear, the state becomes
                    // 3 and bit 0x8 at +84 is cleared before the two calls.
                    if (c.V0 != 0) {
                        c.A0 = 3;
                    } else {
                        c.A0 = 3;
                        c.A1 = 0x80020000;
                        c.A1 = c.A1 - 0x33F4;
                        c.V0 = c.A0;
                        m.WriteU32(c.S1 + 4, c.V0);
                        c.V0 = m.ReadU32(c.S0 + 84);
                        c.V1 = 0xFFFFFFF7;
                        c.V0 = c.V0 & c.V1;
                        m.WriteU32(c.S0 + 84, c.V0);
                        c.RA = 0x80019834;
                        MediEvil_game.func_8007A5D4(c, memory);
                        c.A0 = 3;
                        c.A1 = 0;
                        c.RA = 0x80019840;
                        MediEvil_game.func_8007A578(c, memory);
                    }
                } else {
                    // Any state other than 0, 1 or 2 changes nothing here.
                    c.V1 = 0x00100000;
                }
            }
            // The state is re-read after any transition above. A call that moves to state 3
            // therefore skips the loop, while a call that enters state 1 runs it. The unsigned
            // compare below 3, together with the zero test, limits the loop to states 1 and 2.
            c.V1 = m.ReadU32(c.S1 + 4);
            c.V0 = (c.V1 < 3) ? 1u : 0u;
            if (c.V0 != 0) {
                if (c.V1 == 0) {
                    c.S1 = 0;
                } else {
                    c.S1 = 0;
                    // S1 is no longer needed as the record pointer, so it now counts passes. It is
                    // compared as a signed 16-bit value, so the loop runs twice.
                    do {
                        ZalriVel.Runtime.Interrupts.Poll(c, memory);
                        c.RA = 0x80019864;
                        MediEvil_game.func_800A43B8(c, memory);
                        // Masking to 6 bits and subtracting 0x1F gives -31..32 around each of the
                        // object's words at +36, +40 and +44. For example, a returned 0x45 gives 5
                        // - 31 = -26.
                        c.V0 = c.V0 & 0x3F;
                        c.V1 = m.ReadU32(c.S0 + 36);
                        c.V0 = c.V0 - 0x1F;
                        c.V1 = c.V1 + c.V0;
                        m.WriteU32(c.SP + 24, c.V1);
                        c.RA = 0x8001987C;
                        MediEvil_game.func_800A43B8(c, memory);
                        c.V0 = c.V0 & 0x3F;
                        c.V1 = m.ReadU32(c.S0 + 40);
                        c.V0 = c.V0 - 0x1F;
                        c.V1 = c.V1 + c.V0;
                        m.WriteU32(c.SP + 28, c.V1);
                        c.RA = 0x80019894;
                        MediEvil_game.func_800A43B8(c, memory);
                        c.V0 = c.V0 & 0x3F;
                        c.V1 = m.ReadU32(c.S0 + 44);
                        c.V0 = c.V0 - 0x1F;
                        m.WriteU32(c.SP + 40, 0);
                        c.V1 = c.V1 + c.V0;
                        m.WriteU32(c.SP + 32, c.V1);
                        c.RA = 0x800198B0;
                        MediEvil_game.func_800A43B8(c, memory);
                        // The record at SP+40 holds 0, ((v & 7) + 5) << 16 and 0, so its middle
                        // word ranges from 5 << 16 to 12 << 16.
                        c.V0 = c.V0 & 7;
                        c.V0 = c.V0 + 5;
                        c.V0 = c.V0 << 16;
                        m.WriteU32(c.SP + 44, c.V0);
                        m.WriteU32(c.SP + 48, 0);
                        c.RA = 0x800198C8;
                        MediEvil_game.func_800A43B8(c, memory);
                        // The bytes at SP+56 and SP+57 are each (v & 0x3F) + 0x40, giving 64..127,
                        // and SP+58 is 10. func_80029338 receives the three records and A3 = 1.
                        c.V0 = c.V0 & 0x3F;
                        c.V0 = c.V0 + 0x40;
                        m.WriteU8(c.SP + 56, (byte)c.V0);
                        c.RA = 0x800198D8;
                        MediEvil_game.func_800A43B8(c, memory);
                        c.A0 = c.SP + 24;
                        c.A1 = c.SP + 40;
                        c.A2 = c.SP + 56;
                        c.A3 = 1;
                        c.V0 = c.V0 & 0x3F;
                        c.V0 = c.V0 + 0x40;
                        m.WriteU8(c.SP + 57, (byte)c.V0);
                        c.V0 = 0xA;
                        m.WriteU8(c.SP + 58, (byte)c.V0);
                        c.RA = 0x80019900;
                        MediEvil_game.func_80029338(c, memory);
                        c.V0 = c.S1 + 1;
                        c.S1 = c.V0;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V0 = ((int)c.V0 < 2) ? 1u : 0u;
                    } while (c.V0 != 0);
                }
            }
            c.RA = m.ReadU32(c.SP + 80);
            c.S3 = m.ReadU32(c.SP + 76);
            c.S2 = m.ReadU32(c.SP + 72);
            c.S1 = m.ReadU32(c.SP + 68);
            c.S0 = m.ReadU32(c.SP + 64);
            c.SP = c.SP + 88;
            return;
        }
    }
}
