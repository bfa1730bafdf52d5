/*
 * Maintains and draws a ring of 40-byte entries. The ring descriptor holds the entry base pointer
 * at +32, the entry count at +24, a 16-bit write cursor at +52, flag bits at +2 and a per-step
 * increment at +20. The two spawning routines take the slot at the cursor, advance the cursor with
 * wrap-around to 0, and fill in position, velocity, a counter at +32 and a marker at +36, using
 * offsets derived from func_800A43B8. func_800147E0 then counts down active entries and adds
 * velocities to positions. func_8001494C_ac projects each active entry through the Gte and links a
 * four-corner screen record into a depth-indexed table.
 */
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled {
    public static partial class MediEvil_ac {
        /// <summary>
        /// Spawns one entry near a source object. It copies the three words at +36, +40 and +44 of
        /// the object found at +1328 of a global record, jitters X and Z by -1028..+1019, lowers Y
        /// by 2048, and fills the cursor slot only if func_800361B4 returns non-zero for that
        /// point.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80014550(CpuContext c, IMemory m) {
            // This is an explicit cast, so an IMemory that is not a PSMemory throws
            // InvalidCastException here.
            var a = (PSMemory)(m);
            // The 48-byte frame holds the working point at SP+16..+24 and the saved S0, S1 and RA
            // at SP+32..+40.
            c.SP = c.SP - 48;
            c.V0 =  2148466688u;
            c.A0 = a.ReadU32( (c.V0 - 9412));
            c.V0 =  2147614720u;
            a.WriteU32( (c.SP + 36), c.S1 );
            // S1 is the ring descriptor read from a fixed global. S1 and S0 are saved first
            // because both are overwritten here and restored at the end.
            c.S1 = a.ReadU32( (c.V0 - 13440));
            a.WriteU32( (c.SP + 40), c.RA );
            a.WriteU32( (c.SP + 32), c.S0 );
            c.V1 = a.ReadU32( (c.A0 + 1328));
            // A1 is the entry base and V1 the current cursor. The slot is chosen before any call,
            // so this cursor value decides which entry gets filled.
            c.A1 = a.ReadU32( (c.S1 + 32));
            c.V0 = a.ReadU32( (c.V1 + 36));
            c.V1 = a.ReadU16( (c.S1 + 52));
            a.WriteU32( (c.SP + 16), c.V0 );
            c.V0 = a.ReadU32( (c.A0 + 1328));
            c.V0 = a.ReadU32( (c.V0 + 40));
            a.WriteU32( (c.SP + 20), c.V0 );
            c.V0 = a.ReadU32( (c.A0 + 1328));
            c.V0 = a.ReadU32( (c.V0 + 44));
            a.WriteU32( (c.SP + 24), c.V0 );
            // The slot offset is cursor × 40, built from shifts: (idx<<2)+idx = 5·idx, then <<3
            // gives 40·idx. Cursor 3 gives byte offset 120.
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            c.S0 = c.A1 + c.V0;
            c.RA =  2147567040u;
            // Only the low 11 bits of the returned value are used, giving 0..2047.
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 2047;
            c.V1 = a.ReadU32( (c.SP + 16));
            c.A0 = a.ReadU32( (c.SP + 20));
            // X becomes X - 1028 + r, so with r in 0..2047 it lands between X-1028 and X+1019. For
            // example, X=5000 and r=1000 give 4972.
            c.V1 = c.V1 - 1028;
            c.V1 = c.V1 + c.V0;
            // Y moves by a fixed -2048 with no jitter.
            c.A0 = c.A0 - 2048;
            a.WriteU32( (c.SP + 16), c.V1 );
            a.WriteU32( (c.SP + 20), c.A0 );
            c.RA =  2147567076u;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 2047;
            // These are the arguments for func_800361B4: A1 points at the adjusted point on the
            // stack, and A0 and A2 are 0.
            c.A0 = 0;
            c.A1 =  (c.SP + 16);
            c.V1 = a.ReadU32( (c.SP + 24));
            c.A2 = c.A0;
            c.V1 = c.V1 - 1028;
            c.V1 = c.V1 + c.V0;
            a.WriteU32( (c.SP + 24), c.V1 );
            c.RA =  2147567112u;
            MediEvil_game.func_800361B4(c, m);
            // A zero return means no slot is written and the cursor is not advanced, so the same
            // slot is offered to the next spawn.
            if (c.V0 != 0) {
                // The signed 16-bit value at +16 of the returned record is shifted into the upper
                // half and kept as the entry's +36 field. func_800147E0 compares the entry's +4
                // against this value.
                c.V0 = (uint)(int)(short)(a.ReadU16( (c.V0 + 16)));
                c.V0 = c.V0 << 16;
                a.WriteU32( (c.S0 + 36), c.V0 );
                c.V0 = a.ReadU16( (c.S1 + 52));
                c.V1 = a.ReadU16( (c.S1 + 24));
                // The cursor is stored as 16 bits and compared masked, so it wraps to 0 exactly
                // when it reaches the count at +24. With count 8, cursor 7 becomes 8 and is reset
                // to 0.
                c.V0 = c.V0 + 1;
                a.WriteU16( (c.S1 + 52), (ushort)(c.V0));
                c.V0 = c.V0 & 65535;
                if (c.V0 != c.V1) {
                    c.V0 =  4294967295u;
                }
                else {
                    c.V0 =  4294967295u;
                    a.WriteU16( (c.S1 + 52), (ushort)(0));
                }
                // The counter at +32 is set to 4294967295 (all bits set), so func_800147E0 treats
                // the entry as active and decrements from there rather than from a small count.
                a.WriteU32( (c.S0 + 32), c.V0 );
                c.V0 = a.ReadU32( (c.SP + 16));
                // Position words are the integer point shifted left 16, so X=4972 is stored as
                // 4972·65536. These are the same units the velocity words receive in
                // func_80014690_ac.
                c.V0 = c.V0 << 16;
                a.WriteU32( (c.S0), c.V0 );
                c.V0 = a.ReadU32( (c.SP + 20));
                c.V0 = c.V0 << 16;
                a.WriteU32( (c.S0 + 4), c.V0 );
                c.V0 = a.ReadU32( (c.SP + 24));
                // For this kind of entry, the velocity words +16, +20 and +24 start at zero.
                a.WriteU32( (c.S0 + 16), 0 );
                a.WriteU32( (c.S0 + 20), 0 );
                a.WriteU32( (c.S0 + 24), 0 );
                c.V0 = c.V0 << 16;
                a.WriteU32( (c.S0 + 8), c.V0 );
            }
            // Restores the saved registers and releases the 48-byte frame.
            c.RA = a.ReadU32( (c.SP + 40));
            c.S1 = a.ReadU32( (c.SP + 36));
            c.S0 = a.ReadU32( (c.SP + 32));
            c.SP = c.SP + 48;
        }
        
        /// <summary>
        /// Runs the same body as func_80014550 from the slot-offset step onward, entered with no
        /// prologue. It expects V0 = 4·cursor, V1 = cursor, A1 = entry base, S1 = descriptor, the
        /// point already at SP+16..+24 and S0, S1, RA saved at SP+32..+40. It releases a 48-byte
        /// frame it did not allocate itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800145B0_ac(CpuContext c, IMemory m) {
            var a = (PSMemory)(m);
            // S0 depends entirely on the V0, V1 and A1 left by the caller: 4·cursor + cursor,
            // times 8.
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            c.S0 = c.A1 + c.V0;
            c.RA =  2147567040u;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 2047;
            c.V1 = a.ReadU32( (c.SP + 16));
            c.A0 = a.ReadU32( (c.SP + 20));
            c.V1 = c.V1 - 1028;
            c.V1 = c.V1 + c.V0;
            c.A0 = c.A0 - 2048;
            a.WriteU32( (c.SP + 16), c.V1 );
            a.WriteU32( (c.SP + 20), c.A0 );
            c.RA =  2147567076u;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 2047;
            c.A0 = 0;
            c.A1 =  (c.SP + 16);
            c.V1 = a.ReadU32( (c.SP + 24));
            c.A2 = c.A0;
            c.V1 = c.V1 - 1028;
            c.V1 = c.V1 + c.V0;
            a.WriteU32( (c.SP + 24), c.V1 );
            c.RA =  2147567112u;
            MediEvil_game.func_800361B4(c, m);
            // As in func_80014550, a zero return leaves the slot and the cursor untouched.
            if (c.V0 != 0) {
                c.V0 = (uint)(int)(short)(a.ReadU16( (c.V0 + 16)));
                c.V0 = c.V0 << 16;
                a.WriteU32( (c.S0 + 36), c.V0 );
                c.V0 = a.ReadU16( (c.S1 + 52));
                c.V1 = a.ReadU16( (c.S1 + 24));
                c.V0 = c.V0 + 1;
                a.WriteU16( (c.S1 + 52), (ushort)(c.V0));
                c.V0 = c.V0 & 65535;
                if (c.V0 != c.V1) {
                    c.V0 =  4294967295u;
                }
                else {
                    c.V0 =  4294967295u;
                    a.WriteU16( (c.S1 + 52), (ushort)(0));
                }
                a.WriteU32( (c.S0 + 32), c.V0 );
                c.V0 = a.ReadU32( (c.SP + 16));
                c.V0 = c.V0 << 16;
                a.WriteU32( (c.S0), c.V0 );
                c.V0 = a.ReadU32( (c.SP + 20));
                c.V0 = c.V0 << 16;
                a.WriteU32( (c.S0 + 4), c.V0 );
                c.V0 = a.ReadU32( (c.SP + 24));
                a.WriteU32( (c.S0 + 16), 0 );
                a.WriteU32( (c.S0 + 20), 0 );
                a.WriteU32( (c.S0 + 24), 0 );
                c.V0 = c.V0 << 16;
                a.WriteU32( (c.S0 + 8), c.V0 );
            }
            c.RA = a.ReadU32( (c.SP + 40));
            c.S1 = a.ReadU32( (c.SP + 36));
            c.S0 = a.ReadU32( (c.SP + 32));
            // Pops 48 bytes, matching the frame pushed before entry.
            c.SP = c.SP + 48;
        }
        
        /// <summary>
        /// Spawns three entries from an existing entry passed in A0. Each new entry copies that
        /// entry's +0, +36 and +8 words as its position and gets counter 30. Its X and Z velocities
        /// come from func_800A43B8 as ((r&amp;31)-16)&lt;&lt;16, and its Y velocity is minus
        /// one-eighth of the source's +20. Afterwards func_80066E28 is called once with A0 = 123 or
        /// 124 and the source point in integer units.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80014690_ac(CpuContext c, IMemory m) {
            var a = (PSMemory)(m);
            c.SP = c.SP - 64;
            c.V0 =  2147614720u;
            a.WriteU32( (c.SP + 44), c.S1 );
            // S1 is the ring descriptor, read from the same global as in func_80014550.
            c.S1 = a.ReadU32( (c.V0 - 13440));
            a.WriteU32( (c.SP + 52), c.S3 );
            // S3 keeps the source entry because A0 is reused as a call argument.
            c.S3 = c.A0;
            a.WriteU32( (c.SP + 56), c.RA );
            a.WriteU32( (c.SP + 48), c.S2 );
            a.WriteU32( (c.SP + 40), c.S0 );
            // The new position is source X (+0), the source's +36 in place of Y, and source Z
            // (+8). It is kept at SP+24..+32 for the loop and for the final call.
            c.V0 = a.ReadU32( (c.S3 + 0));
            a.WriteU32( (c.SP + 24), c.V0 );
            c.V0 = a.ReadU32( (c.S3 + 36));
            a.WriteU32( (c.SP + 28), c.V0 );
            c.V0 = a.ReadU32( (c.S3 + 8));
            // S2 counts down 2, 1, 0, and the loop exits when the pre-decrement value is 0, so it
            // runs three times.
            c.S2 =  2;
            a.WriteU32( (c.SP + 32), c.V0 );
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V1 = a.ReadU16( (c.S1 + 52));
                // Uses the same 40·cursor slot computation as func_80014550, but here the cursor
                // advances on every pass unconditionally and wraps to 0 at the count.
                c.A0 = c.V1 + 1;
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.V1 = a.ReadU32( (c.S1 + 32));
                c.V0 = c.V0 << 3;
                a.WriteU16( (c.S1 + 52), (ushort)(c.A0));
                c.S0 = c.V1 + c.V0;
                c.V0 = a.ReadU16( (c.S1 + 24));
                c.A0 = c.A0 & 65535;
                if (c.A0 != c.V0) {
                    c.V0 =  30;
                }
                else {
                    c.V0 =  30;
                    a.WriteU16( (c.S1 + 52), (ushort)(0));
                }
                // A counter of 30 makes func_800147E0 step this entry 30 times before it becomes
                // inactive, unless the limit test zeroes it first.
                a.WriteU32( (c.S0 + 32), c.V0 );
                c.V0 = a.ReadU32( (c.SP + 24));
                a.WriteU32( (c.S0 + 0), c.V0 );
                c.V0 = a.ReadU32( (c.SP + 28));
                a.WriteU32( (c.S0 + 4), c.V0 );
                c.V0 = a.ReadU32( (c.SP + 32));
                a.WriteU32( (c.S0 + 8), c.V0 );
                c.RA =  2147567416u;
                MediEvil_game.func_800A43B8(c, m);
                // (r & 31) - 16 gives -16..15, which is then shifted left 16. For example, r=5
                // yields -11·65536.
                c.V0 = c.V0 & 31;
                c.V0 = c.V0 - 16;
                c.V0 = c.V0 << 16;
                a.WriteU32( (c.S0 + 16), c.V0 );
                // The Y velocity is the source's +20, arithmetically shifted right 3 and negated,
                // so the sign is kept. A source value of 80000 gives -10000.
                c.V0 = a.ReadU32( (c.S3 + 20));
                c.V0 = (uint)((int)c.V0 >> 3);
                c.V0 = 0 - c.V0;
                a.WriteU32( (c.S0 + 20), c.V0 );
                c.RA =  2147567456u;
                MediEvil_game.func_800A43B8(c, m);
                // The pre-decrement count is tested after the slot is filled, so the last slot's
                // +36 is written after the loop rather than inside it.
                c.V1 = c.S2;
                c.S2 = c.S2 - 1;
                c.V0 = c.V0 & 31;
                c.V0 = c.V0 - 16;
                c.V0 = c.V0 << 16;
                a.WriteU32( (c.S0 + 24), c.V0 );
                // All three new entries get +36 = 65536. func_800147E0 and func_8001494C_ac test
                // this value to choose their second behaviour.
                c.V0 =  65536;
                if (c.V1 == 0) {
                    break;
                }
                a.WriteU32( (c.S0 + 36), c.V0 );
            }
            a.WriteU32( (c.S0 + 36), c.V0 );
            // Reads the sign-extended halfword at offset 2 of each position word. Given
            // little-endian storage, this recovers the upper 16 bits, so 4972·65536 becomes 4972.
            c.V0 = (uint)(int)(short)(a.ReadU16( (c.SP + 26)));
            c.V1 = (uint)(int)(short)(a.ReadU16( (c.SP + 30)));
            c.A0 = (uint)(int)(short)(a.ReadU16( (c.SP + 34)));
            a.WriteU32( (c.SP + 24), c.V0 );
            a.WriteU32( (c.SP + 28), c.V1 );
            a.WriteU32( (c.SP + 32), c.A0 );
            c.RA =  2147567520u;
            MediEvil_game.func_800A43B8(c, m);
            // When the low two bits of the result are 0, A0 becomes 124; otherwise it stays 123.
            c.V0 = c.V0 & 3;
            if (c.V0 != 0) {
                c.A0 = 123;
            }
            else {
                c.A0 = 123;
                c.A0 = 124;
            }
            // A1 and A3 are 0, A2 points at the integer point, and the stack word at SP+16 (the
            // fifth argument slot) is 0.
            c.A1 = 0;
            c.A2 =  (c.SP + 24);
            c.A3 = c.A1;
            a.WriteU32( (c.SP + 16), 0 );
            c.RA =  2147567556u;
            MediEvil_game.func_80066E28(c, m);
            c.RA = a.ReadU32( (c.SP + 56));
            c.S3 = a.ReadU32( (c.SP + 52));
            c.S2 = a.ReadU32( (c.SP + 48));
            c.S1 = a.ReadU32( (c.SP + 44));
            c.S0 = a.ReadU32( (c.SP + 40));
            c.SP = c.SP + 64;
        }
        
        /// <summary>
        /// Steps every entry of the ring once, unless bit 64 of the object's +10 halfword or bit 1
        /// of the descriptor flags is set, in which case it only sets descriptor flag 4. Otherwise
        /// flag 4 is set and then cleared by any entry with a non-zero counter, so afterwards it
        /// means no entry was active. func_8001494C_ac reads this flag to skip drawing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800147E0(CpuContext c, IMemory m) {
            var a = (PSMemory)(m);
            c.SP = c.SP - 40;
            a.WriteU32( (c.SP + 36), c.RA );
            a.WriteU32( (c.SP + 32), c.S4 );
            a.WriteU32( (c.SP + 28), c.S3 );
            a.WriteU32( (c.SP + 24), c.S2 );
            a.WriteU32( (c.SP + 20), c.S1 );
            a.WriteU32( (c.SP + 16), c.S0 );
            // S1 is the descriptor from the object's +44, S2 the first entry, and S3 the entry
            // count.
            c.V0 = a.ReadU16( (c.A0 + 10));
            c.S1 = a.ReadU32( (c.A0 + 44));
            c.V0 = c.V0 & 64;
            c.S2 = a.ReadU32( (c.S1 + 32));
            c.S3 = a.ReadU16( (c.S1 + 24));
            // update becomes true only when both flag tests pass. Every other path just sets flag
            // 4 and returns.
            bool update = false;
            if (c.V0 == 0) {
                c.V1 = a.ReadU16( (c.S1 + 2));
                c.V0 = c.V1 & 1;
                if (c.V0 == 0) {
                    c.V0 = c.V1 | 4;
                    update = true;
                }
                else {
                    c.V0 = c.V1 | 4;
                }
            }
            if (!update) {
                c.V0 = a.ReadU16( (c.S1 + 2));
                c.V0 = c.V0 | 4;
                a.WriteU16( (c.S1 + 2), (ushort)(c.V0));
            }
            else {
                a.WriteU16( (c.S1 + 2), (ushort)(c.V0));
                c.V0 = c.S3;
                // With count 0, nothing is stepped and flag 4 stays set.
                if (c.V0 == 0) {
                    c.S3 = c.S3 - 1;
                }
                else {
                    // S3 starts at count-1 and the loop stops after the pass where it was 0, so it
                    // visits exactly count entries. S0 = entry+8, so S0-4 is +4, S0+8 is +16,
                    // S0+12 is +20, S0+16 is +24, S0+24 is the counter +32, and S0+28 is the
                    // marker +36.
                    c.S3 = c.S3 - 1;
                    c.S4 =  65536;
                    c.S0 = c.S2 + 8;
                    while (true) {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V0 = a.ReadU32( (c.S0 + 24));
                        // Entries with counter 0 are inactive and left untouched.
                        if (c.V0 == 0) {
                            c.V0 = c.V0 - 1;
                        }
                        else {
                            // The counter decrements once per step, so 30 becomes 29.
                            c.V0 = c.V0 - 1;
                            a.WriteU32( (c.S0 + 24), c.V0 );
                            c.V0 = a.ReadU16( (c.S1 + 2));
                            // 65531 has every bit set except 4, so a single active entry clears
                            // flag 4.
                            c.V0 = c.V0 & 65531;
                            a.WriteU16( (c.S1 + 2), (ushort)(c.V0));
                            c.V1 = a.ReadU32( (c.S0 + 28));
                            // Entries whose +36 marker is 65536 skip the limit test below.
                            if (c.V1 != c.S4) {
                                c.V0 = a.ReadU32( (c.S0 - 4));
                                // This is a signed test. When Y (+4) is no longer below the +36
                                // value, the counter is zeroed and the entry is passed in A0 to
                                // the routine at the fixed dispatch address. For example, Y 327680
                                // against 262144 triggers it. The movement below still runs for
                                // this step.
                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                if (c.V0 == 0) {
                                    a.WriteU32( (c.S0 + 24), 0 );
                                    c.A0 = c.S2;
                                    c.RA =  2147567788u;
                                    Dispatcher.Call(c, m, 2147567248u);
                                }
                            }
                            // X (+0) += the X velocity (+16).
                            c.V0 = a.ReadU32( (c.S2 + 0));
                            c.V1 = a.ReadU32( (c.S0 + 8));
                            c.V0 = c.V0 + c.V1;
                            a.WriteU32( (c.S2 + 0), c.V0 );
                            // Y (+4) += +20 before +20 itself changes, so each step moves by the
                            // previous velocity.
                            c.V0 = a.ReadU32( (c.S0 - 4));
                            c.V1 = a.ReadU32( (c.S0 + 12));
                            c.A0 = a.ReadU32( (c.S0 + 28));
                            c.V0 = c.V0 + c.V1;
                            // +20 then grows by the descriptor's +20, doubled for entries whose
                            // +36 is 65536. With descriptor +20 = 4096, those entries gain 8192
                            // per step and the others gain 4096.
                            if (c.A0 == c.S4) {
                                a.WriteU32( (c.S0 - 4), c.V0 );
                                c.V0 = a.ReadU32( (c.S1 + 20));
                                c.V1 = a.ReadU32( (c.S0 + 12));
                                c.V0 = c.V0 << 1;
                                c.V1 = c.V1 + c.V0;
                                a.WriteU32( (c.S0 + 12), c.V1 );
                            }
                            else {
                                a.WriteU32( (c.S0 - 4), c.V0 );
                                c.V0 = c.V1;
                                c.V1 = a.ReadU32( (c.S1 + 20));
                                c.V0 = c.V0 + c.V1;
                                a.WriteU32( (c.S0 + 12), c.V0 );
                            }
                            // Z (+8) += +24.
                            c.V0 = a.ReadU32( (c.S0 + 0));
                            c.V1 = a.ReadU32( (c.S0 + 16));
                            c.V0 = c.V0 + c.V1;
                            a.WriteU32( (c.S0 + 0), c.V0 );
                        }
                        // Both pointers advance by one 40-byte entry.
                        c.S0 = c.S0 + 40;
                        c.S2 = c.S2 + 40;
                        c.V0 = c.S3;
                        if (c.V0 == 0) {
                            break;
                        }
                        c.S3 = c.S3 - 1;
                    }
                    c.S3 = c.S3 - 1;
                }
            }
            c.RA = a.ReadU32( (c.SP + 36));
            c.S4 = a.ReadU32( (c.SP + 32));
            c.S3 = a.ReadU32( (c.SP + 28));
            c.S2 = a.ReadU32( (c.SP + 24));
            c.S1 = a.ReadU32( (c.SP + 20));
            c.S0 = a.ReadU32( (c.SP + 16));
            c.SP = c.SP + 40;
        }
        
        /// <summary>
        /// Draws the active entries of the ring, unless bit 64 of the owner's +10 halfword or
        /// descriptor flag 4 is set. It loads five words from A1+160 and three derived words into
        /// Gte control registers 0..7. It then projects each active entry's integer position, sizes
        /// a screen rectangle by depth, and links one 40-byte output record per entry into a
        /// depth-indexed table.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001494C_ac(CpuContext c, IMemory m) {
            var a = (PSMemory)(m);
            // The word at +4 of the global block selects the output buffer: S2 = the word at A0 +
            // 12 + 4·index. For example, index 1 reads A0+16.
            c.V0 =  528482304u;
            c.V0 = a.ReadU32( (c.V0 + 4));
            c.SP = c.SP - 72;
            a.WriteU32( (c.SP + 44), c.S1 );
            a.WriteU32( (c.SP + 64), c.RA );
            a.WriteU32( (c.SP + 60), c.S5 );
            a.WriteU32( (c.SP + 56), c.S4 );
            a.WriteU32( (c.SP + 52), c.S3 );
            a.WriteU32( (c.SP + 48), c.S2 );
            a.WriteU32( (c.SP + 40), c.S0 );
            // V1 is the owner object at A0+8. S5 is its descriptor at +44, S4 the first entry, and
            // S3 the entry count.
            c.V1 = a.ReadU32( (c.A0 + 8));
            c.V0 = c.V0 << 2;
            c.A0 = c.A0 + c.V0;
            c.S5 = a.ReadU32( (c.V1 + 44));
            c.V0 = a.ReadU16( (c.V1 + 10));
            c.S2 = a.ReadU32( (c.A0 + 12));
            c.V0 = c.V0 & 64;
            c.S4 = a.ReadU32( (c.S5 + 32));
            c.S3 = a.ReadU16( (c.S5 + 24));
            if (c.V0 != 0) {
                c.S1 = c.A1;
            }
            else {
                c.S1 = c.A1;
                c.V0 = a.ReadU16( (c.S5 + 2));
                c.V0 = c.V0 & 4;
                // Flag 4, set by func_800147E0, means no entry had a non-zero counter, so nothing
                // is drawn.
                if (c.V0 != 0) {
                    c.S0 =  528482304u;
                }
                else {
                    c.S0 =  528482304u;
                    // The words at A1+180, +184 and +188 are negated into +20..+28 of the record
                    // at global +52. They are then passed to func_800A65F8, with A1+160 as A0 and
                    // that record as both A1 and A2.
                    c.V0 = a.ReadU32( (c.S1 + 180));
                    c.A1 = a.ReadU32( (c.S0 + 52));
                    c.V0 = 0 - c.V0;
                    a.WriteU32( (c.A1 + 20), c.V0 );
                    c.V0 = a.ReadU32( (c.S1 + 184));
                    c.S0 = c.S0 + 52;
                    c.V0 = 0 - c.V0;
                    a.WriteU32( (c.A1 + 24), c.V0 );
                    c.V0 = a.ReadU32( (c.S1 + 188));
                    c.S1 = c.S1 + 160;
                    c.A0 = c.S1;
                    c.V0 = 0 - c.V0;
                    a.WriteU32( (c.A1 + 28), c.V0 );
                    c.A1 = c.A1 + 20;
                    c.A2 = c.A1;
                    c.RA =  2147568116u;
                    MediEvil_game.func_800A65F8(c, m);
                    // The five words at A1+160, read after func_800A65F8 returns, go to control
                    // registers 0..4.
                    c.T4 = a.ReadU32( (c.S1 + 0));
                    c.T5 = a.ReadU32( (c.S1 + 4));
                    ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 2147568124u);
                    ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 2147568128u);
                    c.T4 = a.ReadU32( (c.S1 + 8));
                    c.T5 = a.ReadU32( (c.S1 + 12));
                    c.T6 = a.ReadU32( (c.S1 + 16));
                    ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 2147568144u);
                    ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 2147568148u);
                    ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 2147568152u);
                    // S0 is reloaded as the record pointer itself, and its +20..+28 words, read
                    // after the call, go to control registers 5..7.
                    c.S0 = a.ReadU32( (c.S0 + 0));
                    c.T4 = a.ReadU32( (c.S0 + 20));
                    c.T5 = a.ReadU32( (c.S0 + 24));
                    ZalriVel.Runtime.Gte.WriteControl(5, c.T4, 2147568172u);
                    c.T6 = a.ReadU32( (c.S0 + 28));
                    ZalriVel.Runtime.Gte.WriteControl(6, c.T5, 2147568180u);
                    ZalriVel.Runtime.Gte.WriteControl(7, c.T6, 2147568184u);
                    c.V0 = c.S3;
                    if (c.V0 == 0) {
                        c.S3 = c.S3 - 1;
                    }
                    else {
                        // The loop visits count entries, as in func_800147E0. T1 = 16711680 |
                        // 65535 = 16777215 (the low 24 bits), and T2 = 4278190080 (the top 8
                        // bits). T0 = entry+36 and A3 = output+36 serve as bases for negative
                        // offsets.
                        c.S3 = c.S3 - 1;
                        c.T3 =  2148466688u;
                        c.T1 =  16711680;
                        c.T1 = c.T1 | 65535;
                        c.T2 =  4278190080;
                        c.A3 = c.S2 + 36;
                        c.T0 = c.S4 + 36;
                        while (true) {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.V0 = a.ReadU32( (c.T0 - 4));
                            // Only entries with a non-zero counter (+32) are projected.
                            if (c.V0 != 0) {
                                // Builds a vector of shorts at SP+16 from the upper halfwords of
                                // +0, +4 and +8, which form the entry's integer position.
                                c.V0 = (uint)(int)(short)(a.ReadU16( (c.S4 + 2)));
                                a.WriteU16( (c.SP + 16), (ushort)(c.V0));
                                c.V0 = (uint)(int)(short)(a.ReadU16( (c.T0 - 30)));
                                a.WriteU16( (c.SP + 18), (ushort)(c.V0));
                                c.V0 = (uint)(int)(short)(a.ReadU16( (c.T0 - 26)));
                                a.WriteU16( (c.SP + 20), (ushort)(c.V0));
                                c.V0 = c.SP + 16;
                                uint vertexXY = a.ReadU32( (c.V0));
                                // The XY pair goes to Gte data register 0 and Z to register 1
                                // before Rtps. The result is read from data register 19 here, and
                                // later from register 14.
                                ZalriVel.Runtime.Gte.Write(0, vertexXY);
                                uint vertexZ = a.ReadU32( (c.V0 + 4));
                                ZalriVel.Runtime.Gte.Write(1, vertexZ);
                                ZalriVel.Runtime.Hle.NativeProjection.Rtps(12, false);
                                c.V0 = c.SP + 32;
                                uint depth = ZalriVel.Runtime.Gte.Read(19);
                                a.WriteU32( (c.V0), depth );
                                c.V0 =  528482304u;
                                c.V1 = a.ReadU16( (c.V0 + 140));
                                c.V0 = a.ReadU32( (c.SP + 32));
                                // The depth is arithmetically shifted right by the halfword at
                                // global +140. Results <= 0 or >= the halfword at +142 are
                                // skipped, so the table index stays within 1..limit-1.
                                c.V1 = (uint)((int)c.V0 >> (int)c.V1);
                                if ((int)c.V1 <= 0) {
                                    a.WriteU32( (c.SP + 32), c.V1 );
                                }
                                else {
                                    a.WriteU32( (c.SP + 32), c.V1 );
                                    c.V0 =  528482304u;
                                    c.V0 = a.ReadU16( (c.V0 + 142));
                                    c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                                    if (c.V0 == 0) {
                                        c.V0 =  65536;
                                    }
                                    else {
                                        c.V0 =  65536;
                                        // Entries with +36 = 65536 use the size descriptor at
                                        // +6084 of the record behind the fixed global; all others
                                        // use the one at +6088.
                                        c.V1 = a.ReadU32( (c.T0 + 0));
                                        if (c.V1 != c.V0) {
                                            c.V0 = a.ReadU32( (c.T3 - 8812));
                                            c.A1 = a.ReadU32( (c.V0 + 6088));
                                        }
                                        else {
                                            c.V0 = a.ReadU32( (c.T3 - 8812));
                                            c.A1 = a.ReadU32( (c.V0 + 6084));
                                        }
                                        // Half-width = (byte at +2 + 2) · descriptor +44 / depth,
                                        // using the low 32 bits of the product and unsigned
                                        // division. Depth is positive here, so the guard always
                                        // divides. Example: byte 14, scale 4096 and depth 1024
                                        // give 16·4096/1024 = 64.
                                        c.V0 = a.ReadU8( (c.A1 + 2));
                                        c.V1 = a.ReadU32( (c.S5 + 44));
                                        c.V0 = c.V0 + 2;
                                        long widthProduct = (long)(int)c.V0 * (long)(int)c.V1;
                                        c.LO = (uint)widthProduct;
                                        c.HI = (uint)(widthProduct >> 32);
                                        c.S0 = c.LO;
                                        c.A0 = a.ReadU32( (c.SP + 32));
                                        if (c.A0 != 0) {
                                            c.LO = c.S0 / c.A0;
                                            c.HI = c.S0 % c.A0;
                                        }
                                        c.A2 = c.LO;
                                        c.V0 = c.A2 << 16;
                                        c.V0 = (uint)((int)c.V0 >> 16);
                                        // The half-width, taken as a signed 16-bit value, must be
                                        // below 96. The example's 64 passes, but depth 512 would
                                        // give 128 and the entry would be skipped.
                                        c.V0 = (uint)((int)c.V0 < 96 ? 1 : 0);
                                        if (c.V0 != 0) {
                                            // Half-height = byte at +3 · scale / depth, computed
                                            // the same way.
                                            c.V0 = a.ReadU8( (c.A1 + 3));
                                            long heightProduct = (long)(int)c.V0 * (long)(int)c.V1;
                                            c.LO = (uint)heightProduct;
                                            c.HI = (uint)(heightProduct >> 32);
                                            c.V1 = c.LO;
                                            if (c.A0 != 0) {
                                                c.LO = c.V1 / c.A0;
                                                c.HI = c.V1 % c.A0;
                                            }
                                            c.V1 = c.LO;
                                            c.V0 = c.SP + 24;
                                            // Screen XY from data register 14 is stored at SP+24
                                            // (x at +24, y at +26) and also passed to
                                            // NativeProjection.Store.
                                            uint screenXY = ZalriVel.Runtime.Gte.Read(14);
                                            uint screenAddress = c.V0;
                                            a.WriteU32( (screenAddress), screenXY );
                                            ZalriVel.Runtime.Hle.NativeProjection.Store(14, screenAddress, screenXY, false);
                                            c.V0 = a.ReadU16( (c.SP + 24));
                                            // Writes the corners into output record B: (B+8,B+10)
                                            // = (x-w, y-h), (B+16,B+18) = (x+w, y-h), (B+24,B+26)
                                            // = (x-w, y+h) and (B+32,B+34) = (x+w, y+h). With
                                            // x=160 and w=64, the left edge is 96 and the right
                                            // edge 224.
                                            c.V0 = c.V0 - c.A2;
                                            a.WriteU16( (c.A3 - 28), (ushort)(c.V0));
                                            a.WriteU16( (c.A3 - 12), (ushort)(c.V0));
                                            c.V0 = a.ReadU16( (c.SP + 24));
                                            c.V0 = c.V0 + c.A2;
                                            a.WriteU16( (c.A3 - 20), (ushort)(c.V0));
                                            a.WriteU16( (c.A3 - 4), (ushort)(c.V0));
                                            c.V0 = a.ReadU16( (c.SP + 26));
                                            c.V0 = c.V0 - c.V1;
                                            a.WriteU16( (c.A3 - 26), (ushort)(c.V0));
                                            a.WriteU16( (c.A3 - 18), (ushort)(c.V0));
                                            c.V0 = a.ReadU16( (c.SP + 26));
                                            c.V0 = c.V0 + c.V1;
                                            a.WriteU16( (c.A3 - 2), (ushort)(c.V0));
                                            a.WriteU16( (c.A3 - 10), (ushort)(c.V0));
                                            // Words +4 and +8 and halfwords +12 and +14 of the
                                            // size descriptor are copied to B+12, B+20, B+28 and
                                            // B+36, between the corner pairs.
                                            c.V0 = a.ReadU32( (c.A1 + 4));
                                            a.WriteU32( (c.A3 - 24), c.V0 );
                                            c.V0 = a.ReadU32( (c.A1 + 8));
                                            a.WriteU32( (c.A3 - 16), c.V0 );
                                            c.V0 = a.ReadU16( (c.A1 + 12));
                                            a.WriteU16( (c.A3 - 8), (ushort)(c.V0));
                                            c.V0 = a.ReadU16( (c.A1 + 14));
                                            a.WriteU16( (c.A3 + 0), (ushort)(c.V0));
                                            // Links B at the head of the table slot for its depth.
                                            // The table is the word at global +156, and the slot
                                            // is table + depth·4. B keeps its top 8 bits and takes
                                            // the slot's old link in its low 24. The slot keeps
                                            // its top 8 bits, and its low 24 now hold B. Depth 300
                                            // uses table+1200.
                                            c.V0 =  528482304u;
                                            c.A0 = a.ReadU32( (c.SP + 32));
                                            c.V0 = a.ReadU32( (c.V0 + 156));
                                            c.V1 = a.ReadU32( (c.S2 + 0));
                                            c.A0 = c.A0 << 2;
                                            c.A0 = c.A0 + c.V0;
                                            c.V0 = a.ReadU32( (c.A0 + 0));
                                            c.V1 = c.V1 & c.T2;
                                            c.V0 = c.V0 & c.T1;
                                            c.V1 = c.V1 | c.V0;
                                            a.WriteU32( (c.S2 + 0), c.V1 );
                                            c.V0 = a.ReadU32( (c.A0 + 0));
                                            c.V1 = c.S2 & c.T1;
                                            c.V0 = c.V0 & c.T2;
                                            c.V0 = c.V0 | c.V1;
                                            a.WriteU32( (c.A0 + 0), c.V0 );
                                        }
                                    }
                                }
                            }
                            // Advances the entry, the output record and both offset bases by 40
                            // bytes, whether or not this entry was drawn.
                            c.T0 = c.T0 + 40;
                            c.S4 = c.S4 + 40;
                            c.A3 = c.A3 + 40;
                            c.S2 = c.S2 + 40;
                            c.V0 = c.S3;
                            if (c.V0 == 0) {
                                break;
                            }
                            c.S3 = c.S3 - 1;
                        }
                        c.S3 = c.S3 - 1;
                    }
                }
            }
            c.RA = a.ReadU32( (c.SP + 64));
            c.S5 = a.ReadU32( (c.SP + 60));
            c.S4 = a.ReadU32( (c.SP + 56));
            c.S3 = a.ReadU32( (c.SP + 52));
            c.S2 = a.ReadU32( (c.SP + 48));
            c.S1 = a.ReadU32( (c.SP + 44));
            c.S0 = a.ReadU32( (c.SP + 40));
            c.SP = c.SP + 72;
        }
        
        /// <summary>
        /// Sets bit 256 of the halfword at +10 of the object pointed to by a fixed global, leaving
        /// its other bits unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80014C80_ac(CpuContext c, IMemory m) {
            var a = (PSMemory)(m);
            c.V0 =  2147614720u;
            c.V1 = a.ReadU32( (c.V0 - 13464));
            c.V0 = a.ReadU16( (c.V1 + 10));
            c.V0 = c.V0 | 256;
            a.WriteU16( (c.V1 + 10), (ushort)(c.V0));
        }
        
    }
}
