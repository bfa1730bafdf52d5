/*
 * Three routines share one record: the pointer stored at offset 164 of a fixed base address, its
 * object at +144, and a second object reached through that object's +56 slot. func_80013064_ps
 * allocates the second object with func_800A403C, sets flags and a value at +90, stamps a byte per
 * entry into a 48-byte-stride table via func_800966E8, and puts the object in state 2 with +12 at
 * 256. func_800131F8_ps acts on a signed mode byte at +92. func_8001326C turns the clamped value
 * at +90 into per-entry levels, then runs a small state machine that eases the object's two
 * halfword coordinates and winds +12 back toward 256.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;


namespace Recompiled
{
    public static partial class MediEvil_ps
    {
        /// <summary>
        /// Builds the object that func_8001326C later drives. Emulated registers carry arguments
        /// and results, and the 48-byte stack frame mirrors the saved-register layout, so it must
        /// be popped by exactly the same amount at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013064_ps(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP -= 48u;
            c.A0 = 16u;
            // Callee-saved S0–S5 and RA are spilled here and reloaded before returning, because
            // callers rely on them surviving the calls below.
            a.WriteU32((uint)(c.SP + 20), (uint)c.S1);
            c.S1 = 528482304u;
            // V0 is the record pointer held at offset 164; S1 keeps the base so the pointer can be
            // re-read after each call, which may change it.
            c.V0 = a.ReadU32((uint)(c.S1 + 164));
            a.WriteU32((uint)(c.SP + 40), (uint)c.RA);
            a.WriteU32((uint)(c.SP + 36), (uint)c.S5);
            a.WriteU32((uint)(c.SP + 32), (uint)c.S4);
            a.WriteU32((uint)(c.SP + 28), (uint)c.S3);
            a.WriteU32((uint)(c.SP + 24), (uint)c.S2);
            a.WriteU32((uint)(c.SP + 16), (uint)c.S0);
            // S2 is the record's object at +144 and S0 the structure at +12, read before the call
            // clobbers V0.
            c.S2 = a.ReadU32((uint)(c.V0 + 144));
            c.S0 = a.ReadU32((uint)(c.V0 + 12));
            c.A1 = 0u;
            c.RA = 2147561632u;
            // func_800A403C is called with A0 = 16 and A1 = 0; its result in V0 is saved in the
            // +144 object's slot 56 and in S4 for the field writes at the end.
            MediEvil_game.func_800A403C(c, m);
            c.A1 = a.ReadU32((uint)(c.S1 + 164));
            a.WriteU32((uint)(c.S2 + 56), (uint)c.V0);
            c.V1 = a.ReadU32((uint)(c.A1 + 80));
            c.A0 = 131072u;
            // Sets bit 0x20000 of the word at +80 and bit 0x8000000 of the word at +84 with
            // read-modify-write, so other bits are kept.
            c.V1 |= c.A0;
            a.WriteU32((uint)(c.A1 + 80), (uint)c.V1);
            c.V1 = a.ReadU32((uint)(c.A1 + 84));
            c.A0 = 134217728u;
            c.V1 |= c.A0;
            a.WriteU32((uint)(c.A1 + 84), (uint)c.V1);
            c.V1 = a.ReadU32((uint)(c.S0 + 48));
            // When the word at +48 of the +12 structure is nonzero, its low halfword is copied to
            // +90, the value that func_8001326C later clamps to at least 500; on zero, +90 is left
            // as it was.
            if (c.V1 == 0u) {
                c.S4 = c.V0;
            } else
            {
                c.S4 = c.V0;
                c.V0 = a.ReadU16((uint)(c.S0 + 48));
                a.WriteU16((uint)(c.A1 + 90), (ushort)c.V0);
            }
            c.S0 = 0u;
            c.RA = 2147561708u;
            MediEvil_game.func_800A43B8(c, m);
            // The result of func_800A43B8 keeps its low 15 bits and gets 0xC000 added (0x1234
            // becomes 0xD234); that sum goes to +4 of the object at *S2.
            c.V0 &= 32767u;
            c.A1 = 49152u;
            c.S3 = (uint)(c.V0 + c.A1);
            c.V0 = a.ReadU32((uint)(c.S2));
            c.V1 = a.ReadU32((uint)(c.S1 + 164));
            a.WriteU32((uint)(c.V0 + 4), (uint)c.S3);
            c.V0 = 127u;
            // 127 is stored at +48 of the +144 object.
            a.WriteU32((uint)(c.S2 + 48), (uint)c.V0);
            c.V0 = a.ReadU32((uint)(c.V1 + 12));
            c.A0 = a.ReadU32((uint)(c.S2));
            c.V1 = a.ReadU32((uint)(c.V0));
            c.S1 = a.ReadU32((uint)(c.A0 + 44));
            c.V0 = a.ReadU32((uint)(c.A0 + 8));
            // The first word of the +12 structure goes through the same mask-and-add, then an
            // arithmetic shift right by 8; S3 is the level passed to every func_800966E8 call in
            // the loop.
            c.V1 &= 32767u;
            c.V1 += c.A1;
            c.V0 = a.ReadU8((uint)(c.V0 + 3));
            c.V0 += 1u;
            // A byte plus one can never be zero, so the else branch is the path that runs.
            if (c.V0 == 0u) {
                c.S3 = (uint)((int)c.V1 >> 8);
            } else
            {
                c.S3 = (uint)((int)c.V1 >> 8);
                c.V0 = 2147614720u;
                // S5 points to a fixed byte table indexed by entry number.
                c.S5 = (uint)(int)((uint)c.V0 - 16328u);
                while (true)
                {
                    // Polls interrupts once per pass so pending emulated interrupts are serviced
                    // during the loop.
                    Interrupts.Poll(c, m);
                    c.V0 = (uint)(int)((uint)c.S0 + c.S5);
                    c.V0 = a.ReadU8((uint)(c.V0));
                    c.A1 = c.S0;
                    // Each entry's byte at +40 is taken from the table at the same index before
                    // func_800966E8 is called with the object at *S2, the index and the level.
                    a.WriteU8((uint)(c.S1 + 40), (byte)c.V0);
                    c.A0 = a.ReadU32((uint)(c.S2));
                    c.A2 = c.S3;
                    c.RA = 2147561824u;
                    MediEvil_game.func_800966E8(c, m);
                    c.V0 = a.ReadU32((uint)(c.S2));
                    c.V0 = a.ReadU32((uint)(c.V0 + 8));
                    c.S0 += 1u;
                    c.V0 = a.ReadU8((uint)(c.V0 + 3));
                    c.V0 += 1u;
                    // The bound is the byte at +3 of the descriptor at +8, plus one, so indices 0
                    // through that byte are visited; a byte of 2 gives three passes, 0, 1 and 2.
                    c.V0 = c.S0 < c.V0 ? 1u : 0u;
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    // Entries are 48 bytes apart, starting at the pointer read from +44 of the
                    // object at *S2.
                    c.S1 += 48u;
                }
                c.S1 += 48u;
            }
            c.V0 = 528482304u;
            c.V1 = a.ReadU32((uint)(c.V0 + 164));
            c.V0 = a.ReadU32((uint)(c.V1 + 12));
            c.V0 = a.ReadU8((uint)(c.V0 + 16));
            c.V0 = (uint)((int)c.V0 << 4);
            // The new object gets its coordinates from bytes 16 and 17 of the +12 structure, each
            // times 16 (byte 5 gives 80), plus +4 = 0, state +10 = 2 and +12 = 256. func_8001326C
            // treats state 2 as the idle case.
            a.WriteU16((uint)(c.S4 + 0), (ushort)c.V0);
            c.V0 = a.ReadU32((uint)(c.V1 + 12));
            c.V1 = a.ReadU8((uint)(c.V0 + 17));
            c.V0 = 2u;
            a.WriteU16((uint)(c.S4 + 10), (ushort)c.V0);
            c.V0 = 256u;
            a.WriteU16((uint)(c.S4 + 4), (ushort)0);
            a.WriteU32((uint)(c.S4 + 12), (uint)c.V0);
            c.V1 = (uint)((int)c.V1 << 4);
            a.WriteU16((uint)(c.S4 + 2), (ushort)c.V1);
            // Restores the spilled registers and pops the frame in the reverse of the prologue.
            c.RA = a.ReadU32((uint)(c.SP + 40));
            c.S5 = a.ReadU32((uint)(c.SP + 36));
            c.S4 = a.ReadU32((uint)(c.SP + 32));
            c.S3 = a.ReadU32((uint)(c.SP + 28));
            c.S2 = a.ReadU32((uint)(c.SP + 24));
            c.S1 = a.ReadU32((uint)(c.SP + 20));
            c.S0 = a.ReadU32((uint)(c.SP + 16));
            c.SP += 48u;
        }
        
        
        
        /// <summary>
        /// Acts on the signed mode byte at +92 of the record. Mode 4 zeroes the object's halfword
        /// at +8 (its countdown) and the record's +98. Mode 6 raises +90 to at least 500, leaving
        /// it unchanged if already there, then calls func_80046F04. Any other mode only zeroes +98.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800131F8_ps(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP -= 24u;
            c.V0 = 528482304u;
            c.A0 = a.ReadU32((uint)(c.V0 + 164));
            c.V1 = 4u;
            a.WriteU32((uint)(c.SP + 16), (uint)c.RA);
            c.V0 = a.ReadU32((uint)(c.A0 + 144));
            // The byte is sign-extended, so values 128 to 255 are negative and fall into the
            // default branch.
            c.A1 = (uint)(sbyte)a.ReadU8((uint)(c.A0 + 92));
            c.V0 = a.ReadU32((uint)(c.V0 + 56));
            if (c.A1 != c.V1) {
                c.V0 = 6u;
                if (c.A1 != c.V0)
                {
                    a.WriteU16((uint)(c.A0 + 98), (ushort)0);
                } else
                {
                    c.V0 = (uint)(short)a.ReadU16((uint)(c.A0 + 90));
                    // Only values below 500 are overwritten: 420 becomes 500 and 730 stays 730.
                    c.V0 = (int)c.V0 < 500 ? 1u : 0u;
                    if (c.V0 == 0u)
                    {
                        c.V0 = 500u;
                    } else
                    {
                        c.V0 = 500u;
                        a.WriteU16((uint)(c.A0 + 90), (ushort)c.V0);
                    }
                    c.RA = 2147562060u;
                    MediEvil_game.func_80046F04(c, m);
                }
            } else
            {
                a.WriteU16((uint)(c.V0 + 8), (ushort)0);
                a.WriteU16((uint)(c.A0 + 98), (ushort)0);
            }
            c.RA = a.ReadU32((uint)(c.SP + 16));
            c.SP += 24u;
        }
        
        
        
        /// <summary>
        /// Runs the object built by func_80013064_ps. Unless +90 is at least 650 and the object's
        /// +12 is exactly 256, it splits +90 into whole and partial steps of 37 and writes
        /// per-entry levels through func_800966E8. It then advances the object's state machine in
        /// +10: 0 counts down toward a computed target, 1 eases back to the home coordinates, 2
        /// idles, and each path except state 0 lowers +12 toward 256.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001326C(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.A3 = 528482304u;
            c.A0 = a.ReadU32((uint)(c.A3 + 164));
            c.SP -= 88u;
            a.WriteU32((uint)(c.SP + 84), (uint)c.RA);
            a.WriteU32((uint)(c.SP + 80), (uint)c.FP);
            a.WriteU32((uint)(c.SP + 76), (uint)c.S7);
            a.WriteU32((uint)(c.SP + 72), (uint)c.S6);
            a.WriteU32((uint)(c.SP + 68), (uint)c.S5);
            a.WriteU32((uint)(c.SP + 64), (uint)c.S4);
            a.WriteU32((uint)(c.SP + 60), (uint)c.S3);
            a.WriteU32((uint)(c.SP + 56), (uint)c.S2);
            a.WriteU32((uint)(c.SP + 52), (uint)c.S1);
            a.WriteU32((uint)(c.SP + 48), (uint)c.S0);
            // S5 is the record's +144 object and S3 its +56 object, read once and used throughout.
            c.A1 = (uint)(short)a.ReadU16((uint)(c.A0 + 90));
            c.S5 = a.ReadU32((uint)(c.A0 + 144));
            c.V0 = (int)c.A1 < 650 ? 1u : 0u;
            c.S3 = a.ReadU32((uint)(c.S5 + 56));
            bool settled = false;
            if (c.V0 != 0u) {
                c.V0 = (int)c.A1 < 500 ? 1u : 0u;
            } else
            {
                c.V0 = (int)c.A1 < 500 ? 1u : 0u;
                c.V1 = a.ReadU32((uint)(c.S3 + 12));
                c.V0 = 256u;
                // Setting settled skips the level work and the flag compare; both conditions must
                // hold, so 700 with +12 = 264 still runs it.
                if (c.V1 == c.V0)
                {
                    c.V0 = (int)c.A1 < 500 ? 1u : 0u;
                    settled = true;
                } else
                {
                    c.V0 = (int)c.A1 < 500 ? 1u : 0u;
                }
            }
            if (!settled)
            {
                // Raises +90 to at least 500 before the division below, so the quotient is never
                // negative.
                if (c.V0 == 0u)
                {
                    c.V0 = 500u;
                } else
                {
                    c.V0 = 500u;
                    a.WriteU16((uint)(c.A0 + 90), (ushort)c.V0);
                }
                c.A0 = a.ReadU32((uint)(c.S5));
                c.V0 = a.ReadU32((uint)(c.S3 + 12));
                c.A2 = a.ReadU32((uint)(c.A0 + 4));
                // A2 = (word at +4 of the object at *S5 × +12) >> 8, unsigned; with +12 = 256 this
                // is just the +4 word.
                long _tp8 = (long)(int)c.A2 * (long)(int)c.V0;
                c.LO = (uint)_tp8;
                c.HI = (uint)(_tp8 >> 32);
                c.A1 = a.ReadU32((uint)(c.A3 + 164));
                c.V1 = 3714514944u;
                c.V0 = (uint)(short)a.ReadU16((uint)(c.A1 + 90));
                c.T0 = c.LO;
                c.V1 |= 51367u;
                c.V0 -= 500u;
                // Multiply-high by 0xDD67C8A7, add, shift by 5 and subtract the sign bit: a
                // truncating signed divide by 37, the same factor rebuilt below as S4 × 37. With
                // +90 = 600, (600 − 500) / 37 = 2.
                long _tp9 = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)_tp9;
                c.HI = (uint)(_tp9 >> 32);
                c.A0 = a.ReadU32((uint)(c.A0 + 8));
                c.A2 = c.T0 >> 8;
                c.T0 = a.ReadU8((uint)(c.A0 + 2));
                c.V1 = c.HI;
                c.V1 += c.V0;
                c.V1 = (uint)((int)c.V1 >> 5);
                c.V0 = (uint)((int)c.V0 >> 31);
                c.S4 = (uint)(int)((uint)c.V1 - c.V0);
                // A quotient of zero becomes 1, so at least one entry is full.
                if (c.S4 != 0u) {
                    c.V0 = c.S4 < 2u ? 1u : 0u;
                } else
                {
                    c.V0 = c.S4 < 2u ? 1u : 0u;
                    c.S4 = 1u;
                    c.V0 = c.S4 < 2u ? 1u : 0u;
                }
                // With two or more steps, bits 0x0C of the byte at +52 are set and bit 0x10 of the
                // word at +80 cleared; with exactly one step it is the reverse.
                if (c.V0 == 0u) {
                    c.V1 = 4294967279u;
                    c.V0 = a.ReadU8((uint)(c.A1 + 52));
                    c.V0 |= 12u;
                    a.WriteU8((uint)(c.A1 + 52), (byte)c.V0);
                    c.A0 = a.ReadU32((uint)(c.A3 + 164));
                    c.V0 = a.ReadU32((uint)(c.A0 + 80));
                    c.V0 &= c.V1;
                    a.WriteU32((uint)(c.A0 + 80), (uint)c.V0);
                } else
                {
                    c.V1 = 4294967279u;
                    c.V0 = a.ReadU8((uint)(c.A1 + 52));
                    c.V0 &= 243u;
                    a.WriteU8((uint)(c.A1 + 52), (byte)c.V0);
                    c.V1 = a.ReadU32((uint)(c.A3 + 164));
                    c.V0 = a.ReadU32((uint)(c.V1 + 80));
                    c.V0 |= 16u;
                    a.WriteU32((uint)(c.V1 + 80), (uint)c.V0);
                }
                c.V1 = 528482304u;
                // (S4 × 8 + S4) × 4 + S4 = 37 × S4, so S2 is what is left of +90 above 500 + 37 ×
                // S4; for 600 that is 600 − 574 = 26.
                c.V0 = c.S4 << 3;
                c.V0 += c.S4;
                c.V0 <<= 2;
                c.V0 += c.S4;
                c.V1 = a.ReadU32((uint)(c.V1 + 164));
                c.V0 += 500u;
                c.A1 = (uint)(short)a.ReadU16((uint)(c.V1 + 90));
                c.A0 = a.ReadU32((uint)(c.V1 + 12));
                c.S2 = (uint)(int)((uint)c.A1 - c.V0);
                c.V1 = a.ReadU32((uint)(c.A0));
                c.V0 = 49152u;
                c.V1 &= 32767u;
                c.V1 += c.V0;
                // A remainder of zero is raised to 1, so the partial entry always gets a nonzero
                // fraction.
                if ((int)c.S2 > 0) {
                    c.FP = (uint)((int)c.V1 >> 8);
                } else
                {
                    // FP is the same masked, biased and shifted value that func_80013064_ps
                    // computed from the +12 structure's first word.
                    c.FP = (uint)((int)c.V1 >> 8);
                    c.S2 = 1u;
                }
                c.V0 = 3714514944u;
                c.V0 |= 51367u;
                // (remainder << 16) / 37 gives a 16.16 fraction of one step: 26 × 65536 / 37 =
                // 46052, about 0.70.
                c.V1 = (uint)((int)c.S2 << 16);
                long _tp10 = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)_tp10;
                c.HI = (uint)(_tp10 >> 32);
                c.A1 = a.ReadU32((uint)(c.S5));
                c.A0 = a.ReadU32((uint)(c.A1 + 8));
                c.S7 = a.ReadU8((uint)(c.A0 + 3));
                c.T1 = c.HI;
                c.V0 = c.T1 + c.V1;
                c.V0 = (uint)((int)c.V0 >> 5);
                c.V1 = (uint)((int)c.V1 >> 31);
                c.S2 = (uint)(int)((uint)c.V0 - c.V1);
                c.V0 = c.S7 + 1u;
                c.V1 = a.ReadU32((uint)(c.A1 + 44));
                if (c.V0 == 0u) {
                    c.S0 = 0u;
                } else
                {
                    c.S0 = 0u;
                    // S6 = (byte +2 of the descriptor × A2) >> 16 is the full-entry byte; the
                    // partial-entry byte (S6 × fraction) >> 16 is parked at SP+40 and only its low
                    // byte is used later.
                    long _tp12 = (long)(int)c.T0 * (long)(int)c.A2;
                    c.LO = (uint)_tp12;
                    c.HI = (uint)(_tp12 >> 32);
                    c.T1 = c.LO;
                    c.S6 = c.T1 >> 16;
                    long _tp14 = (long)(int)c.S6 * (long)(int)c.S2;
                    c.LO = (uint)_tp14;
                    c.HI = (uint)(_tp14 >> 32);
                    c.S1 = (uint)(c.V1 + 41u);
                    c.T1 = c.LO;
                    c.T1 >>= 16;
                    a.WriteU32((uint)(c.SP + 40), (uint)c.T1);
                    // S1 walks the +41 byte of each 48-byte entry, and S0 runs from 0 through byte
                    // +3 of the descriptor, as in func_80013064_ps.
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = c.S0 < c.S4 ? 1u : 0u;
                        if (c.V0 == 0u)
                        {
                            c.A1 = c.S0;
                            // Entries beyond the full count get level 0, and their +41 byte is
                            // cleared after the call.
                            if (c.S0 != c.S4) {
                                long _tp13 = (long)(int)c.FP * (long)(int)c.S2;
                                c.LO = (uint)_tp13;
                                c.HI = (uint)(_tp13 >> 32);
                                c.A0 = a.ReadU32((uint)(c.S5));
                                c.A2 = 0u;
                                c.RA = 2147562656u;
                                MediEvil_game.func_800966E8(c, m);
                                a.WriteU8((uint)(c.S1), (byte)0);
                                c.S0 += 1u;
                            } else
                            {
                                // The entry at index S4 gets (FP × fraction) >> 16 and the partial
                                // byte. With S4 = 2 and fraction 46052, entries 0 and 1 are full,
                                // entry 2 is about 70%, and the rest are zero.
                                long _tp11 = (long)(int)c.FP * (long)(int)c.S2;
                                c.LO = (uint)_tp11;
                                c.HI = (uint)(_tp11 >> 32);
                                c.A1 = c.S0;
                                c.T1 = a.ReadU8((uint)(c.SP + 40));
                                a.WriteU8((uint)(c.S1), (byte)c.T1);
                                c.A0 = a.ReadU32((uint)(c.S5));
                                c.T1 = c.LO;
                                c.A2 = c.T1 >> 16;
                                c.RA = 2147562636u;
                                MediEvil_game.func_800966E8(c, m);
                                c.S0 += 1u;
                            }
                        } else
                        {
                            // Entries below S4 get the full level FP and byte S6.
                            c.A1 = c.S0;
                            a.WriteU8((uint)(c.S1), (byte)c.S6);
                            c.A0 = a.ReadU32((uint)(c.S5));
                            c.A2 = c.FP;
                            c.RA = 2147562588u;
                            MediEvil_game.func_800966E8(c, m);
                            c.S0 += 1u;
                        }
                        c.V0 = c.S7 + 1u;
                        c.V0 = c.S0 < c.V0 ? 1u : 0u;
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        c.S1 += 48u;
                    }
                    c.S1 += 48u;
                }
                c.V0 = 528482304u;
                c.A2 = a.ReadU32((uint)(c.V0 + 164));
                // func_80096AF4 runs only when bit 16 of the record's +72 word equals bit 0 of a
                // global word shifted into bit 16, whether both are set or both clear.
                c.V0 = 2148466688u;
                c.V0 = a.ReadU32((uint)(c.V0 - 4580));
                c.A0 = 65536u;
                c.V0 &= 1u;
                c.V1 = a.ReadU32((uint)(c.A2 + 72));
                c.V0 = (uint)((int)c.V0 << 16);
                c.V1 &= c.A0;
                if (c.V1 == c.V0) {
                    c.A1 = a.ReadU32((uint)(c.S5));
                    c.A0 = c.A2;
                    c.RA = 2147562736u;
                    MediEvil_game.func_80096AF4(c, m);
                }
            }
            // The signed state in +10 picks the branch. stepDown marks the paths that lower +12 by
            // 8 at the end.
            c.V1 = (uint)(short)a.ReadU16((uint)(c.S3 + 10));
            bool stepDown = false;
            if (c.V1 != 0u) {
                c.V0 = 1u;
                if (c.V1 != c.V0)
                {
                    // Any state other than 0 or 1 lowers +12 only while it is positive; a value of
                    // zero or below is left alone.
                    c.V0 = 528482304u;
                    c.V0 = a.ReadU32((uint)(c.S3 + 12));
                    if ((int)c.V0 <= 0)
                    {
                        c.A0 = 256u;
                    } else
                    {
                        c.A0 = 256u;
                        stepDown = true;
                    }
                } else
                {
                    // Compares both coordinates with the home values, the +12 structure's bytes 16
                    // and 17 times 16, the same values func_80013064_ps stored.
                    c.V0 = 528482304u;
                    c.V0 = a.ReadU32((uint)(c.V0 + 164));
                    c.A0 = a.ReadU32((uint)(c.V0 + 12));
                    c.V0 = a.ReadU8((uint)(c.A0 + 16));
                    c.V1 = (uint)(short)a.ReadU16((uint)(c.S3 + 0));
                    c.V0 = (uint)((int)c.V0 << 4);
                    bool approach = true;
                    if (c.V1 != c.V0)
                    {
                        c.S0 = 528482304u;
                    } else
                    {
                        c.S0 = 528482304u;
                        c.V0 = a.ReadU8((uint)(c.A0 + 17));
                        c.V1 = (uint)(short)a.ReadU16((uint)(c.S3 + 2));
                        c.V0 = (uint)((int)c.V0 << 4);
                        if (c.V1 != c.V0)
                        {
                            c.V0 = 2u;
                        } else
                        {
                            // Once both coordinates match, the state becomes 2 with a 60 in the +8
                            // counter, and +12 is not lowered on this call.
                            c.V0 = 2u;
                            a.WriteU16((uint)(c.S3 + 10), (ushort)c.V0);
                            c.V0 = 60u;
                            a.WriteU16((uint)(c.S3 + 8), (ushort)c.V0);
                            approach = false;
                        }
                    }
                    if (approach)
                    {
                        // Otherwise each coordinate is moved toward home by func_8003BC2C with a
                        // factor of 25; the result is written back before the next call reads the
                        // record again. func_800A7C4C then gets the coordinates and the record's
                        // +16 area.
                        c.V0 = a.ReadU32((uint)(c.S0 + 164));
                        c.V0 = a.ReadU32((uint)(c.V0 + 12));
                        c.A2 = 25u;
                        c.A1 = a.ReadU8((uint)(c.V0 + 16));
                        c.A0 = (uint)(short)a.ReadU16((uint)(c.S3 + 0));
                        c.A1 = (uint)((int)c.A1 << 4);
                        c.RA = 2147563072u;
                        MediEvil_game.func_8003BC2C(c, m);
                        c.V1 = a.ReadU32((uint)(c.S0 + 164));
                        a.WriteU16((uint)(c.S3 + 0), (ushort)c.V0);
                        c.V0 = a.ReadU32((uint)(c.V1 + 12));
                        c.A2 = 25u;
                        c.A1 = a.ReadU8((uint)(c.V0 + 17));
                        c.A0 = (uint)(short)a.ReadU16((uint)(c.S3 + 2));
                        c.A1 = (uint)((int)c.A1 << 4);
                        c.RA = 2147563104u;
                        MediEvil_game.func_8003BC2C(c, m);
                        c.A1 = a.ReadU32((uint)(c.S0 + 164));
                        c.A0 = (uint)(c.S3 + 0);
                        a.WriteU16((uint)(c.S3 + 2), (ushort)c.V0);
                        c.A1 += 16u;
                        c.RA = 2147563124u;
                        MediEvil_game.func_800A7C4C(c, m);
                        c.V0 = a.ReadU32((uint)(c.S3 + 12));
                        c.A0 = 256u;
                        stepDown = true;
                    }
                }
            } else
            {
                // State 0 decrements the 16-bit counter at +8; the shift left by 16 tests the new
                // value's sign, so the branch runs while it is 0 or more and switches to state 1
                // once it wraps below zero.
                c.V0 = 1u;
                c.V0 = a.ReadU16((uint)(c.S3 + 8));
                c.V0 -= 1u;
                a.WriteU16((uint)(c.S3 + 8), (ushort)c.V0);
                c.V0 = (uint)((int)c.V0 << 16);
                if ((int)c.V0 >= 0) {
                    c.V0 = 2148466688u;
                    c.A3 = a.ReadU32((uint)(c.V0 - 9412));
                    c.V0 = a.ReadU32((uint)(c.A3 + 1328));
                    c.V0 = a.ReadU32((uint)(c.V0 + 36));
                    // Builds three words at SP+16 from an object reached through two global
                    // pointers; the middle one is its +40 word minus a signed halfword.
                    // func_8003B088 takes them with the record's +36 area and A3 = 1, and leaves
                    // two halfwords at SP+32 and SP+34.
                    a.WriteU32((uint)(c.SP + 16), (uint)c.V0);
                    c.V1 = a.ReadU32((uint)(c.A3 + 1328));
                    c.A1 = (uint)(c.SP + 16);
                    c.V0 = a.ReadU32((uint)(c.V1 + 8));
                    c.A2 = (uint)(c.SP + 32);
                    c.A0 = (uint)(short)a.ReadU16((uint)(c.V0 + 88));
                    c.V0 = a.ReadU32((uint)(c.V1 + 40));
                    c.S0 = 528482304u;
                    c.V0 -= c.A0;
                    a.WriteU32((uint)(c.SP + 20), (uint)c.V0);
                    c.V0 = a.ReadU32((uint)(c.A3 + 1328));
                    c.A3 = 1u;
                    c.A0 = a.ReadU32((uint)(c.S0 + 164));
                    c.V0 = a.ReadU32((uint)(c.V0 + 44));
                    c.A0 += 36u;
                    a.WriteU32((uint)(c.SP + 24), (uint)c.V0);
                    c.RA = 2147562884u;
                    MediEvil_game.func_8003B088(c, m);
                    c.A0 = (uint)(short)a.ReadU16((uint)(c.S3 + 0));
                    c.A1 = (uint)(short)a.ReadU16((uint)(c.SP + 32));
                    c.A2 = 60u;
                    c.RA = 2147562900u;
                    // The coordinates move toward those halfwords with factor 60, rather than 25
                    // as on the way home, and go through func_800A7C4C the same way.
                    MediEvil_game.func_8003BC2C(c, m);
                    c.A0 = (uint)(short)a.ReadU16((uint)(c.S3 + 2));
                    a.WriteU16((uint)(c.S3 + 0), (ushort)c.V0);
                    c.A1 = (uint)(short)a.ReadU16((uint)(c.SP + 34));
                    c.A2 = 60u;
                    c.RA = 2147562920u;
                    MediEvil_game.func_8003BC2C(c, m);
                    c.A1 = a.ReadU32((uint)(c.S0 + 164));
                    c.A0 = (uint)(c.S3 + 0);
                    a.WriteU16((uint)(c.S3 + 2), (ushort)c.V0);
                    c.A1 += 16u;
                    c.RA = 2147562940u;
                    MediEvil_game.func_800A7C4C(c, m);
                    // In state 0, +12 grows by 8 each call with no upper bound here.
                    c.V0 = a.ReadU32((uint)(c.S3 + 12));
                    c.V0 += 8u;
                    a.WriteU32((uint)(c.S3 + 12), (uint)c.V0);
                } else
                {
                    c.V0 = 2148466688u;
                    c.V0 = 1u;
                    a.WriteU16((uint)(c.S3 + 10), (ushort)c.V0);
                }
            }
            // Lowers +12 by 8 but not below 256: 300 becomes 292, and 260 would give 252, so 256
            // is written instead.
            if (stepDown)
            {
                c.V1 = c.V0 - 8u;
                c.V0 = (int)c.V1 < (int)c.A0 ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    c.A0 = c.V1;
                }
                a.WriteU32((uint)(c.S3 + 12), (uint)c.A0);
            }
            // Restores the ten spilled registers and pops the 88-byte frame.
            c.RA = a.ReadU32((uint)(c.SP + 84));
            c.FP = a.ReadU32((uint)(c.SP + 80));
            c.S7 = a.ReadU32((uint)(c.SP + 76));
            c.S6 = a.ReadU32((uint)(c.SP + 72));
            c.S5 = a.ReadU32((uint)(c.SP + 68));
            c.S4 = a.ReadU32((uint)(c.SP + 64));
            c.S3 = a.ReadU32((uint)(c.SP + 60));
            c.S2 = a.ReadU32((uint)(c.SP + 56));
            c.S1 = a.ReadU32((uint)(c.SP + 52));
            c.S0 = a.ReadU32((uint)(c.SP + 48));
            c.SP += 88u;
        }
    
    
    }
}
