/*
 * These methods act on an object whose address is stored at 164 bytes past the fixed base
 * 528482304. Each switches on the byte at object+92, takes an index byte from offset 6 of the
 * record whose pointer is at object+12, and uses the block whose pointer is at object+144. They
 * share a table pointer, the word at 2148466688−5768, which is also reached as 2148466688−5844
 * plus 76. The word at index*4 + 64 of that table holds a copy of the block's +2 value.
 * func_80013984 stores block+2 into that slot, while func_80013AFC and func_80013C24 read the slot
 * back, add one modulo 4 and write it to block+2. func_80013DFC_ag seeds the block's accumulator
 * and counter for func_80013F14 to advance, and func_80014004 fills three lists in the shared
 * table. Each method saves the S registers it uses in its own stack frame and restores them on
 * exit, so S values survive MediEvil_game calls, while A and V values still needed afterwards are
 * read again.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled {
    public static partial class MediEvil_ag {
        /// <summary>
        /// For +92 byte values 1 and 2, clears bit 4096 of the word at object+80 and bit 64 of the
        /// word at object+76, then copies block+2 into the slot chosen by the index byte; value 2
        /// also copies a table halfword into object+98. Values 3 and 4 set both bits and call
        /// func_80048548 with A0 139 and A1 1; value 4 then does the slot copy. Any other value
        /// only restores registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013984(CpuContext c, IMemory m) {
            PSMemory pm = (PSMemory)m;
            c.SP = c.SP - 32;
            pm.WriteU32(c.SP + 24, c.S2);
            c.S2 = 528482304u;
            c.A2 = pm.ReadU32(c.S2 + 164);
            c.V1 = 2148466688u;
            pm.WriteU32(c.SP + 20, c.S1);
            // S1 keeps the shared table pointer for the slot address S1 + index*4 + 64; being
            // callee-saved it is still valid after the call made for value 4.
            c.S1 = pm.ReadU32(c.V1 - 5768);
            c.V0 = 2;
            pm.WriteU32(c.SP + 28, c.RA);
            pm.WriteU32(c.SP + 16, c.S0);
            // Sign extension turns a byte of 255 into −1, which takes the less-than-3 branch and,
            // not being 1, leaves without changes.
            c.A0 = (uint)(sbyte)pm.ReadU8(c.A2 + 92);
            c.S0 = pm.ReadU32(c.A2 + 144);
            if (c.A0 == c.V0) {
                c.V0 = (uint)(((int) c.A0 < 3) ? 1 : 0);
            } else {
                c.V0 = (uint)(((int) c.A0 < 3) ? 1 : 0);
                if ((int) c.V0 == 0) {
                    c.V0 = 1;
                } else {
                    c.V0 = 1;
                    if (c.A0 == c.V0) {
                        // 4294963199 is the complement of 4096, so the AND clears exactly the bit
                        // that values 3 and 4 set with OR 4096.
                        c.V1 = 4294963199u;
                        goto L0;
                    }
                    c.V1 = 4294963199u;
                    goto L2;
                }
                c.V0 = 3;
                if (c.A0 == c.V0) {
                    c.V0 = 4;
                } else {
                    c.V0 = 4;
                    if (c.A0 != c.V0) {
                        c.A0 = 139;
                        goto L2;
                    }
                    c.A0 = 139;
                    c.A1 = 1u;
                    c.V0 = pm.ReadU32(c.A2 + 80);
                    c.V1 = pm.ReadU32(c.A2 + 76);
                    c.V0 = c.V0 | 4096;
                    c.V1 = c.V1 | 64;
                    pm.WriteU32(c.A2 + 80, c.V0);
                    pm.WriteU32(c.A2 + 76, c.V1);
                    c.RA = 2147564040;
                    MediEvil_game.func_80048548(c, m);
                    // The object pointer is read again from base+164 because the call may have
                    // changed A2.
                    c.V0 = pm.ReadU32(c.S2 + 164);
                    c.V0 = pm.ReadU32(c.V0 + 12);
                    c.V0 = pm.ReadU8(c.V0 + 6);
                    goto L1;
                }
                c.A0 = 139;
                c.A1 = 1u;
                c.V0 = pm.ReadU32(c.A2 + 80);
                c.V1 = pm.ReadU32(c.A2 + 76);
                c.V0 = c.V0 | 4096;
                c.V1 = c.V1 | 64;
                pm.WriteU32(c.A2 + 80, c.V0);
                pm.WriteU32(c.A2 + 76, c.V1);
                c.RA = 2147564104;
                MediEvil_game.func_80048548(c, m);
                goto L2;
                L0:
                c.V0 = pm.ReadU32(c.A2 + 80);
                c.A0 = pm.ReadU32(c.A2 + 12);
                c.V0 = c.V0 & c.V1;
                pm.WriteU32(c.A2 + 80, c.V0);
                c.V0 = pm.ReadU32(c.A2 + 76);
                // 4294967231 is the complement of 64, undoing the OR 64 done for values 3 and 4.
                c.V1 = 4294967231u;
                c.V0 = c.V0 & c.V1;
                pm.WriteU32(c.A2 + 76, c.V0);
                c.V0 = pm.ReadU8(c.A0 + 6);
                L1:
                c.V1 = (uint)(short)pm.ReadU16(c.S0 + 2);
                // Example: index byte 3 gives offset 12, so the sign-extended block+2 halfword
                // lands at S1+76.
                c.V0 = c.V0 << 2;
                c.V0 = c.S1 + c.V0;
                pm.WriteU32(c.V0 + 64, c.V1);
                goto L2;
            }
            // Value 2 path: the same flag clearing and slot copy as value 1, followed by the
            // object+98 update.
            c.V1 = 4294963199u;
            c.V0 = pm.ReadU32(c.A2 + 80);
            c.A0 = pm.ReadU32(c.A2 + 12);
            c.V0 = c.V0 & c.V1;
            pm.WriteU32(c.A2 + 80, c.V0);
            c.V0 = pm.ReadU32(c.A2 + 76);
            c.V1 = 4294967231u;
            c.V0 = c.V0 & c.V1;
            pm.WriteU32(c.A2 + 76, c.V0);
            c.V0 = pm.ReadU8(c.A0 + 6);
            c.V1 = (uint)(short)pm.ReadU16(c.S0 + 2);
            c.V0 = c.V0 << 2;
            c.V0 = c.S1 + c.V0;
            pm.WriteU32(c.V0 + 64, c.V1);
            c.V0 = pm.ReadU32(c.A2 + 12);
            // The table at 2147614720−30904 has 4-byte entries per index; the first halfword of
            // the entry goes to object+98, which func_80013C24 tests for a negative value.
            c.V1 = 2147614720u;
            c.V0 = pm.ReadU8(c.V0 + 6);
            c.V1 = c.V1 - 30904;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = pm.ReadU16(c.V0);
            pm.WriteU16(c.A2 + 98, (ushort)c.V0);
            L2:
            c.RA = pm.ReadU32(c.SP + 28);
            c.S2 = pm.ReadU32(c.SP + 24);
            c.S1 = pm.ReadU32(c.SP + 20);
            c.S0 = pm.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// When the halfword at the address held in 2148466688−9432 is 1, this may step block+2 and
        /// then calls func_80048548 with a byte looked up in a fixed table; otherwise it calls
        /// func_80047210 with the registers as loaded here, A0 being 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013AFC(CpuContext c, IMemory m) {
            PSMemory pm = (PSMemory)m;
            c.SP = c.SP - 24;
            c.V1 = 528482304u;
            c.V0 = 2148466688u;
            // A2 points at a fixed structure whose word at +76 is the shared table pointer; A3
            // keeps that pointer for the slot read.
            c.A2 = c.V0 - 5844;
            c.V0 = 2148466688u;
            c.A1 = pm.ReadU32(c.V1 + 164);
            c.V0 = pm.ReadU32(c.V0 - 9432);
            c.A0 = 1;
            pm.WriteU32(c.SP + 16, c.RA);
            c.A3 = pm.ReadU32(c.A2 + 76);
            c.V0 = pm.ReadU16(c.V0);
            c.T0 = pm.ReadU32(c.A1 + 144);
            if (c.V0 == c.A0) {
                c.V0 = pm.ReadU8(c.A1 + 92);
                // Subtracting 1 and comparing unsigned accepts only +92 bytes 1 and 2: a byte of 0
                // becomes 4294967295 and fails. The byte is read unsigned here.
                c.V0 = c.V0 - 1;
                c.V0 = (uint)((c.V0 < 2) ? 1 : 0);
                if (c.V0 != 0) {
                    // A nonzero byte at structure+20 skips the stepping; func_80013C24 tests the
                    // same byte.
                    c.V0 = pm.ReadU8(c.A2 + 20);
                    if (c.V0 != 0) {
                        c.V0 = 2148466688u;
                    } else {
                        c.V0 = 2148466688u;
                        c.V0 = pm.ReadU32(c.V0 - 9412);
                        c.V1 = 2148401152u;
                        c.A0 = pm.ReadU32(c.V0 + 12);
                        c.V1 = c.V1 - 3324;
                        // Multiplying by 3 and shifting left by 4 gives a 48-byte stride: a word
                        // of 2 selects the entry at 2148401152−3324 + 96, whose bit 0 decides
                        // whether the stepping runs.
                        c.V0 = c.A0 << 1; c.V0 = c.V0 + c.A0;
                        c.V0 = c.V0 << 4; c.V0 = c.V0 + c.V1;
                        c.V0 = pm.ReadU32(c.V0);
                        c.V0 = c.V0 & 1;
                        if (c.V0 == 0) {
                            c.A0 = 3;
                        } else {
                            c.A0 = 3; c.V0 = pm.ReadU32(c.A1 + 12); c.V0 = pm.ReadU8(c.V0 + 6);
                            c.V0 = c.V0 << 2; c.V0 = c.A3 + c.V0; c.V0 = pm.ReadU16(c.V0 + 64); c.A1 = 1;
                            // The slot is read back as a halfword and stepped modulo 4, so 3
                            // becomes (3+1)&3 = 0 and 1 becomes 2; the result goes to block+2.
                            c.V0 = c.V0 + c.A1; c.V0 = c.V0 & c.A0; pm.WriteU16(c.T0 + 2, (ushort)c.V0);
                            c.RA = 2147564480; MediEvil_game.func_80046D74(c, m);
                        }
                    }
                }
                c.A1 = 2148401152u;
                c.A1 = c.A1 - 32664;
                c.V0 = 2148466688u;
                c.V0 = pm.ReadU32(c.V0 - 9412);
                c.V1 = 528482304u;
                c.A0 = pm.ReadU32(c.V0 + 12);
                // The object pointer is read again because the call in the stepping branch may
                // have replaced A1.
                c.V0 = pm.ReadU32(c.V1 + 164);
                c.V1 = c.A0 << 1;
                c.V0 = pm.ReadU32(c.V0 + 8);
                c.V1 = c.V1 + c.A0;
                c.V0 = pm.ReadU8(c.V0 + 66);
                c.V1 = c.V1 << 1;
                // The lookup index is byte 66 of the record at object+8 plus six times the word
                // used for the stride; for example, byte 2 with word 1 reads offset 8 from
                // 2148401152−32664.
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 + c.A1;
                c.A0 = pm.ReadU8(c.V0);
                c.A1 = 1;
                c.RA = 2147564548;
                MediEvil_game.func_80048548(c, m);
            } else {
                c.RA = 2147564564;
                MediEvil_game.func_80047210(c, m);
            }
            c.RA = pm.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Only when the structure+20 byte is zero and the signed halfword at object+98 is negative
        /// does this step block+2 modulo 4 and call func_80046D74 with A0 4 and A1 1. V0 is 0 on
        /// every path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013C24(CpuContext c, IMemory m) {
            PSMemory pm = (PSMemory)m;
            c.SP = c.SP - 24;
            c.V0 = 528482304u;
            c.V1 = 2148466688u;
            c.A0 = pm.ReadU32(c.V0 + 164);
            c.V1 = c.V1 - 5844;
            pm.WriteU32(c.SP + 16, c.RA);
            c.V0 = pm.ReadU8(c.V1 + 20);
            c.V1 = pm.ReadU32(c.V1 + 76);
            c.A1 = pm.ReadU32(c.A0 + 144);
            if (c.V0 != 0) {
                c.V0 = 0;
            } else {
                c.V0 = 0;
                // object+98 comes from a table halfword, so a stored value of 32768 or more reads
                // as negative here and triggers the step.
                c.V0 = (uint)(short)pm.ReadU16(c.A0 + 98);
                if ((int) c.V0 >= 0) {
                    c.V0 = 0;
                } else {
                    c.V0 = 0;
                    c.V0 = pm.ReadU32(c.A0 + 12);
                    c.V0 = pm.ReadU8(c.V0 + 6);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V1 + c.V0;
                    // This reads the same slot as func_80013AFC, so a slot value of 2 writes 3 to
                    // block+2.
                    c.V0 = pm.ReadU16(c.V0 + 64);
                    c.A0 = 4;
                    c.V0 = c.V0 + 1;
                    c.V0 = c.V0 & 3;
                    pm.WriteU16(c.A1 + 2, (ushort)c.V0);
                    c.A1 = 1;
                    c.RA = 2147564692;
                    MediEvil_game.func_80046D74(c, m);
                    c.V0 = 0;
                }
            }
            c.RA = pm.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Moves the block+0 halfword by 64 toward a target and copies it to offset 66 of the
        /// record whose pointer is at object+128. Returns 0 in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013CA8(CpuContext c, IMemory m) {
            PSMemory pm = (PSMemory)m;
            c.V0 = 528482304u;
            c.A1 = pm.ReadU32(c.V0 + 164);
            c.SP = c.SP - 32;
            pm.WriteU32(c.SP + 28, c.RA);
            pm.WriteU32(c.SP + 24, c.S0);
            c.V0 = pm.ReadU32(c.A1 + 12);
            c.S0 = pm.ReadU32(c.A1 + 144);
            c.V0 = pm.ReadU8(c.V0 + 17);
            c.A0 = (uint)(short)pm.ReadU16(c.S0 + 2);
            c.A2 = pm.ReadU16(c.S0);
            // The target is (byte 17 × 16) + (block+2 × 1024), masked with 4080. For example, byte
            // 0 with a block+2 value of 2 gives 2048.
            c.V0 = c.V0 << 4;
            c.V1 = c.A0 << 10;
            c.V0 = c.V0 + c.V1;
            c.V1 = (uint)(short)pm.ReadU16(c.S0);
            c.V0 = c.V0 & 4080;
            // On an exact match the halfword is left alone, and func_80046D74 gets A1 1 and A0 2
            // when block+2 is 2, else 1.
            if (c.V1 == c.V0) {
                c.V0 = c.A2 + 64;
            } else {
                c.V0 = c.A2 + 64;
                c.A0 = c.SP + 16;
                // The step wraps modulo 4096, so 4032 + 64 becomes 0.
                c.V0 = c.V0 & 4095;
                pm.WriteU16(c.S0, (ushort)c.V0);
                // The three halfwords at SP+16 are 0, the new value and 0; A0 points at them and
                // A1 at object+16 for func_800A7A3C.
                pm.WriteU16(c.SP + 16, (ushort)0);
                c.V0 = pm.ReadU16(c.S0);
                c.A1 = c.A1 + 16;
                pm.WriteU16(c.SP + 20, (ushort)0);
                pm.WriteU16(c.SP + 18, (ushort)c.V0);
                c.RA = 2147564816;
                MediEvil_game.func_800A7A3C(c, m);
                c.V0 = 528482304u;
                goto l0;
            }
            c.V0 = 2;
            if (c.A0 != c.V0) {
                c.A0 = 1;
            } else {
                c.A0 = 1;
                c.A0 = c.V0;
            }
            c.A1 = 1;
            c.RA = 2147564848;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 528482304u;
            l0:
            c.V0 = pm.ReadU32(c.V0 + 164);
            c.V1 = pm.ReadU16(c.S0);
            c.A0 = pm.ReadU32(c.V0 + 128);
            pm.WriteU16(c.A0 + 66, (ushort)c.V1);
            c.RA = pm.ReadU32(c.SP + 28);
            c.S0 = pm.ReadU32(c.SP + 24);
            c.V0 = 0;
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Second entry into the stepping branch of func_80013CA8. It needs the caller to have
        /// built that 32-byte frame with RA at SP+28 and S0 at SP+24, put the new value in V0,
        /// written SP+16, and set A0 and A1 for func_800A7A3C. It then finishes the same way and
        /// pops the frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013D04_ag(CpuContext c, IMemory m) {
            PSMemory pm = (PSMemory)m;
            pm.WriteU16(c.SP + 20, (ushort)0);
            pm.WriteU16(c.SP + 18, (ushort)c.V0);
            c.RA = 2147564816;
            MediEvil_game.func_800A7A3C(c, m);
            c.V0 = 528482304u;
            c.V0 = pm.ReadU32(c.V0 + 164);
            c.V1 = pm.ReadU16(c.S0);
            c.A0 = pm.ReadU32(c.V0 + 128);
            pm.WriteU16(c.A0 + 66, (ushort)c.V1);
            c.RA = pm.ReadU32(c.SP + 28);
            c.S0 = pm.ReadU32(c.SP + 24);
            c.V0 = 0;
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Picks A0 for func_80046D74 (A1 1) and then calls func_80047FC8. A0 is 1 in two cases:
        /// the index is 0, the table halfword at +4 is 4 and the table word at +752 is 0; or the
        /// index is 1 and the byte at 2148466688−5823 is nonzero. Otherwise A0 is 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013D5C(CpuContext c, IMemory m) {
            PSMemory pm = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = pm.ReadU32(c.V0 + 164);
            c.SP = c.SP - 24;
            pm.WriteU32(c.SP + 16, c.RA);
            c.V0 = pm.ReadU32(c.V0 + 12);
            c.V1 = 2148466688u;
            c.V0 = pm.ReadU8(c.V0 + 6);
            c.A0 = pm.ReadU32(c.V1 - 5768);
            if (c.V0 != 0) {
                c.V0 = 528482304u;
            } else {
                c.V0 = 528482304u;
                c.V1 = pm.ReadU16(c.A0 + 4);
                c.V0 = 4;
                if (c.V1 != c.V0) {
                    c.V0 = 528482304u;
                } else {
                    c.V0 = 528482304u;
                    c.V0 = pm.ReadU32(c.A0 + 752);
                    if (c.V0 == 0) {
                        c.V0 = 528482304u;
                        goto l0;
                    }
                    c.V0 = 528482304u;
                }
            }
            // The index is read again here, so an index 0 that failed the first test gets 2
            // because it is not 1.
            c.V0 = pm.ReadU32(c.V0 + 164);
            c.V0 = pm.ReadU32(c.V0 + 12);
            c.V1 = pm.ReadU8(c.V0 + 6);
            c.V0 = 1;
            if (c.V1 != c.V0) {
                c.A0 = 2;
                goto l1;
            }
            c.A0 = 2;
            c.V0 = 2148466688u;
            // This byte lies one past the structure+20 byte tested by func_80013AFC.
            c.V0 = pm.ReadU8(c.V0 - 5823);
            if (c.V0 == 0) {
                goto l1;
            }
            l0:
            c.A0 = 1;
            l1:
            c.A1 = 1;
            c.RA = 2147565028;
            MediEvil_game.func_80046D74(c, m);
            c.RA = 2147565036;
            MediEvil_game.func_80047FC8(c, m);
            c.RA = pm.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// For +92 values 1 and 2, passes func_800A7C4C three halfwords (record bytes 16, 17 and
        /// 18, each times 16) along with object+16; value 1 adds 950 to the first. Values 3 and 4
        /// call func_80048548 with A1 1 and A0 132 or 133, and seed block+0 to +7 for
        /// func_80013F14.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013DFC_ag(CpuContext c, IMemory m) {
            PSMemory pm = (PSMemory)m;
            c.SP = c.SP - 32;
            c.V0 = 528482304u;
            c.A1 = pm.ReadU32(c.V0 + 164);
            c.V0 = 2;
            pm.WriteU32(c.SP + 28, c.RA);
            pm.WriteU32(c.SP + 24, c.S0);
            c.V1 = (uint)(sbyte)pm.ReadU8(c.A1 + 92);
            c.S0 = pm.ReadU32(c.A1 + 144);
            if (c.V1 == c.V0) {
                c.V0 = (uint)(((int) c.V1 < 3) ? 1 : 0);
            } else {
                c.V0 = (uint)(((int) c.V1 < 3) ? 1 : 0);
                if ((int) c.V0 == 0) {
                    c.V0 = 1;
                } else {
                    c.V0 = 1;
                    if (c.V1 != c.V0) {
                        goto l4;
                    }
                    goto l0;
                }
                c.V0 = 3;
                if (c.V1 == c.V0) {
                    c.V0 = 4;
                    goto l2;
                }
                c.V0 = 4;
                if (c.V1 == c.V0) {
                    c.A0 = 133;
                    goto l3;
                }
                c.A0 = 133;
                goto l4;
                l0:
                c.V0 = pm.ReadU32(c.A1 + 12);
                c.V0 = pm.ReadU8(c.V0 + 16);
                // Example: a record byte 16 of 5 gives 80, or 1030 for value 1.
                c.V0 = c.V0 << 4;
                c.V0 = c.V0 + 950;
                goto l1;
            }
            c.V0 = pm.ReadU32(c.A1 + 12);
            c.V0 = pm.ReadU8(c.V0 + 16);
            c.V0 = c.V0 << 4;
            l1:
            pm.WriteU16(c.SP + 16, (ushort)c.V0);
            c.V0 = pm.ReadU32(c.A1 + 12);
            c.V0 = pm.ReadU8(c.V0 + 17);
            c.V0 = c.V0 << 4;
            pm.WriteU16(c.SP + 18, (ushort)c.V0);
            c.V0 = pm.ReadU32(c.A1 + 12);
            c.A0 = c.SP + 16;
            c.V0 = pm.ReadU8(c.V0 + 18);
            c.A1 = c.A1 + 16;
            c.V0 = c.V0 << 4;
            pm.WriteU16(c.SP + 20, (ushort)c.V0);
            c.RA = 2147565248;
            MediEvil_game.func_800A7C4C(c, m);
            goto l4;
            l2:
            c.A0 = 132;
            c.A1 = 1;
            c.RA = 2147565268;
            MediEvil_game.func_80048548(c, m);
            // Value 3 seeds the accumulator word with 0, block+4 with 950 and the counter at
            // block+6 with 0.
            c.V0 = 950;
            pm.WriteU32(c.S0, 0);
            pm.WriteU16(c.S0 + 4, (ushort)c.V0);
            pm.WriteU16(c.S0 + 6, (ushort)0);
            goto l4;
            l3:
            c.A1 = 1;
            // Value 4 seeds the word with 62259200, which is 950 × 65536, so its high half is 950.
            // Block+4 gets the low half of 4294966346, which reads as −950 once sign-extended.
            c.V0 = 62259200;
            pm.WriteU32(c.S0, c.V0);
            c.V0 = 4294966346u;
            pm.WriteU16(c.S0 + 4, (ushort)c.V0);
            pm.WriteU16(c.S0 + 6, (ushort)0);
            c.RA = 2147565316;
            MediEvil_game.func_80048548(c, m);
            l4:
            c.RA = pm.ReadU32(c.SP + 28);
            c.S0 = pm.ReadU32(c.SP + 24);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Adds to the block+0 word the result of func_8005AF44, called with 0, signed block+4, 15
        /// and signed block+6. It then sends func_800A7C4C a vector whose first member is byte 16 ×
        /// 16 plus the word's high half, masked to 0..4095. Next it increments the counter, and at
        /// 15 it calls func_80046D74 with A1 1 and A0 1 for +92 value 3, else 2. Returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013F14(CpuContext c, IMemory m) {
            PSMemory pm = (PSMemory)m;
            c.SP = c.SP - 40;
            pm.WriteU32(c.SP + 28, c.S1);
            c.S1 = 528482304u;
            c.V0 = pm.ReadU32(c.S1 + 164);
            pm.WriteU32(c.SP + 32, c.RA);
            pm.WriteU32(c.SP + 24, c.S0);
            c.S0 = pm.ReadU32(c.V0 + 144);
            c.A0 = 0;
            c.A1 = (uint)(short)pm.ReadU16(c.S0 + 4);
            c.A3 = (uint)(short)pm.ReadU16(c.S0 + 6);
            c.A2 = 15;
            c.RA = 2147565380;
            MediEvil_game.func_8005AF44(c, m);
            c.V1 = pm.ReadU32(c.S0);
            // A1 is read again because the call may change it; S0 and S1 are callee-saved.
            c.A1 = pm.ReadU32(c.S1 + 164);
            c.V1 = c.V1 + c.V0;
            pm.WriteU32(c.S0, c.V1);
            c.V0 = pm.ReadU32(c.A1 + 12);
            c.V0 = pm.ReadU8(c.V0 + 16);
            // The arithmetic shift keeps the sign. For example, a word of 62259200 with byte 16 of
            // 10 gives (160 + 950) & 4095 = 1110.
            c.V1 = (uint)((int) c.V1 >> (16));
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 & 4095;
            pm.WriteU16(c.SP + 16, (ushort)c.V0);
            c.V0 = pm.ReadU32(c.A1 + 12);
            c.V0 = pm.ReadU8(c.V0 + 17);
            c.V0 = c.V0 << 4;
            pm.WriteU16(c.SP + 18, (ushort)c.V0);
            c.V0 = pm.ReadU32(c.A1 + 12);
            c.A0 = c.SP + 16;
            c.V0 = pm.ReadU8(c.V0 + 18);
            c.A1 = c.A1 + 16;
            c.V0 = c.V0 << 4;
            pm.WriteU16(c.SP + 20, (ushort)c.V0);
            c.RA = 2147565480;
            MediEvil_game.func_800A7C4C(c, m);
            c.V0 = pm.ReadU16(c.S0 + 6);
            c.V1 = 15;
            c.V0 = c.V0 + 1;
            pm.WriteU16(c.S0 + 6, (ushort)c.V0);
            // The counter is compared as signed 16 bits. Starting from the seeded 0 it fires on
            // the fifteenth call; later calls move past 15 and do not fire again unless it is
            // reseeded.
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int) c.V0 >> (16));
            if (c.V0 == c.V1) {
                c.V0 = pm.ReadU32(c.S1 + 164);
                c.V1 = (uint)(sbyte)pm.ReadU8(c.V0 + 92);
                c.V0 = 3;
                if (c.V1 != c.V0) {
                    c.A0 = 2;
                } else {
                    c.A0 = 2;
                    c.A0 = 1;
                }
                c.A1 = 1;
                c.RA = 2147565548;
                MediEvil_game.func_80046D74(c, m);
            }
            c.RA = pm.ReadU32(c.SP + 32);
            c.S1 = pm.ReadU32(c.SP + 28);
            c.S0 = pm.ReadU32(c.SP + 24);
            c.V0 = 0;
            c.SP = c.SP + 40;
        }

        /// <summary>
        /// For groups i = 0, 1 and 2, fills a word list at table + 168*i + 244 through two
        /// func_8005B078 calls with a combined capacity argument of 50. It stores the total count
        /// at table + 4*i + 232 and sets bit 4 of the halfword at +10 of every listed pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014004(CpuContext c, IMemory m) {
            PSMemory pm = (PSMemory)m;
            c.SP = c.SP - 80;
            c.V0 = 2148466688u;
            pm.WriteU32(c.SP + 60, c.S5);
            c.S5 = 0;
            pm.WriteU32(c.SP + 52, c.S3);
            c.S3 = pm.ReadU32(c.V0 - 5768);
            c.V0 = 2147614720u;
            pm.WriteU32(c.SP + 68, c.S7);
            // S7 is a fixed table with one word per group, passed as A2 to both calls.
            c.S7 = c.V0 - 30772;
            pm.WriteU32(c.SP + 64, c.S6);
            c.S6 = 50;
            pm.WriteU32(c.SP + 72, c.RA);
            pm.WriteU32(c.SP + 56, c.S4);
            pm.WriteU32(c.SP + 48, c.S2);
            pm.WriteU32(c.SP + 44, c.S1);
            pm.WriteU32(c.SP + 40, c.S0);
            c.A0 = 18;
            while (true) {
                // Interrupts are polled once per pass of each loop.
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A1 = 0;
                // i*4 goes into S1, and ((i*4 + i)*4 + i)*8 = 168*i goes into S4. For example, i =
                // 2 puts the list at +580 and the count at +240.
                c.V1 = c.S5 << 16;
                c.V1 = (uint)((int) c.V1 >> (16));
                c.S1 = c.V1 << 2;
                c.V0 = c.S1 + c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.S4 = c.V0 << 3;
                c.S0 = c.S4 + 244;
                c.S0 = c.S3 + c.S0;
                c.S2 = c.S1 + c.S7;
                // The stack words at SP+16 to SP+32 are the arguments beyond A0–A3: 0, the list
                // start, the capacity, 0 and 0.
                pm.WriteU32(c.SP + 16, 0);
                pm.WriteU32(c.SP + 20, c.S0);
                pm.WriteU32(c.SP + 24, c.S6);
                pm.WriteU32(c.SP + 28, 0);
                pm.WriteU32(c.SP + 32, 0);
                c.A2 = pm.ReadU32(c.S2);
                c.A3 = 3317;
                c.RA = 2147565716;
                MediEvil_game.func_8005B078(c, m);
                c.S1 = c.S3 + c.S1;
                // Only the low 16 bits of each result are kept.
                c.V0 = c.V0 & 65535;
                pm.WriteU32(c.S1 + 232, c.V0);
                pm.WriteU32(c.SP + 16, 0);
                c.V0 = pm.ReadU32(c.S1 + 232);
                c.A0 = 18;
                c.V0 = c.V0 << 2;
                // The second call appends to the list: its start moves past the first call's
                // entries, its capacity becomes 50 minus that count, and A3 changes from 3317 to
                // 3318.
                c.S0 = c.S0 + c.V0;
                pm.WriteU32(c.SP + 20, c.S0);
                c.V0 = pm.ReadU32(c.S1 + 232);
                c.A1 = 0;
                pm.WriteU32(c.SP + 28, 0);
                pm.WriteU32(c.SP + 32, 0);
                c.V0 = c.S6 - c.V0;
                pm.WriteU32(c.SP + 24, c.V0);
                c.A2 = pm.ReadU32(c.S2);
                c.A3 = 3318;
                c.RA = 2147565788;
                MediEvil_game.func_8005B078(c, m);
                c.A1 = 0;
                c.V1 = pm.ReadU32(c.S1 + 232);
                c.V0 = c.V0 & 65535;
                c.V1 = c.V1 + c.V0;
                // A total of zero or less is still stored, but the marking loop is skipped.
                if ((int) c.V1 <= 0) {
                    pm.WriteU32(c.S1 + 232, c.V1);
                } else {
                    pm.WriteU32(c.S1 + 232, c.V1);
                    c.S0 = c.S4;
                    c.A2 = c.S1;
                    c.V0 = c.A1 << 16;
                    while (true) {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        // (j<<16)>>14 gives j*4, with j taken as a signed 16-bit value, which
                        // selects the j-th pointer in group i's list.
                        c.V0 = (uint)((int) c.V0 >> (14));
                        c.V0 = c.V0 + c.S0;
                        c.V0 = c.S3 + c.V0;
                        c.A0 = pm.ReadU32(c.V0 + 244);
                        c.V0 = c.A1 + 1;
                        c.A1 = c.V0;
                        c.V1 = pm.ReadU16(c.A0 + 10);
                        c.V0 = c.V0 << 16;
                        c.V1 = c.V1 | 4;
                        pm.WriteU16(c.A0 + 10, (ushort)c.V1);
                        // The count is read from memory again on every pass.
                        c.V1 = pm.ReadU32(c.A2 + 232);
                        c.V0 = (uint)((int) c.V0 >> (16));
                        c.V0 = (uint)((int) c.V0 < (int) c.V1 ? 1 : 0);
                        if (c.V0 == 0) {
                            break;
                        }
                        c.V0 = c.A1 << 16;
                    }
                    c.V0 = c.A1 << 16;
                }
                // S5 acts as a signed 16-bit counter, and the outer loop ends after i = 2.
                c.V0 = c.S5 + 1;
                c.S5 = c.V0;
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int) c.V0 >> (16));
                c.V0 = (uint)((int) c.V0 < 3 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.A0 = 18;
            }
            c.A0 = 18;
            c.RA = pm.ReadU32(c.SP + 72);
            c.S7 = pm.ReadU32(c.SP + 68);
            c.S6 = pm.ReadU32(c.SP + 64);
            c.S5 = pm.ReadU32(c.SP + 60);
            c.S4 = pm.ReadU32(c.SP + 56);
            c.S3 = pm.ReadU32(c.SP + 52);
            c.S2 = pm.ReadU32(c.SP + 48);
            c.S1 = pm.ReadU32(c.SP + 44);
            c.S0 = pm.ReadU32(c.SP + 40);
            c.SP = c.SP + 80;
        }
    }
}
