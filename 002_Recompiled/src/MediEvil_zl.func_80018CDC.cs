/*
 * Runs one update step for an object reached through the word at a fixed base plus 164. It first
 * stores a remainder by 300 of a func_800A43B8 result at object+98 and measures the object's
 * offset from a second record. It then branches on the object's sign-extended type byte at +92 and
 * on a state word at the start of a block whose pointer sits at object+144. Most outcomes call
 * func_80046D74 with a code in A0 and 1 in A1; some paths also copy a table byte, push along a
 * vector or refill the block. Each path ends at label11, which restores RA and S0–S3 from the
 * 80-byte frame set up on entry.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static ZalriVel.Runtime.Interrupts;
using static Recompiled.MediEvil_game;

namespace Recompiled
{
    public static partial class MediEvil_zl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80018CDC(CpuContext c, IMemory m) {
            // The cast requires m to be a PSMemory; any other IMemory implementation makes it
            // throw InvalidCastException.
            var mem = (PSMemory) m;
            // Frame layout: saved registers at SP+56..72, outgoing stack arguments at SP+16/20,
            // and two three-word vectors at SP+24..32 and SP+40..48.
            c.SP -= 80;
            mem.WriteU32(c.SP + 56, c.S0);
            // S0 keeps this base so the object pointer at base+164 can be re-read after calls
            // instead of being held in a register.
            c.S0 = 528482304;
            c.V0 = mem.ReadU32(c.S0 + 164);
            mem.WriteU32(c.SP + 72, c.RA);
            mem.WriteU32(c.SP + 68, c.S3);
            mem.WriteU32(c.SP + 64, c.S2);
            mem.WriteU32(c.SP + 60, c.S1);
            // S2 points at the block whose first word is the state value and whose later fields
            // the type-5 paths fill.
            c.S2 = mem.ReadU32(c.V0 + 144);
            // S1 is a second base; the word at S1-9412 leads to a record whose +1328 field points
            // at the object used for comparison.
            c.S1 = 2148466688;
            // RA is set to the address after each call before the call is made.
            c.RA = 0x80018D08;
            func_800A43B8(c, m);
            // V1 becomes 458129845, close to 2^37/300. Multiplying by it, keeping HI and shifting
            // right by 5 divides by 300; for V0 = 1000 this yields 3.
            c.V1 = 458096640;
            c.V1 = c.V1 | 33205;
            long tmp_int_mult_local_mem_0x08 = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = unchecked((uint)tmp_int_mult_local_mem_0x08);
            c.HI = unchecked((uint)(tmp_int_mult_local_mem_0x08 >> 32));
            // V1 holds the sign of V0 (-1 or 0). Subtracting it makes the quotient truncate toward
            // zero, so a negative V0 leaves a remainder between -299 and 0.
            c.V1 = unchecked((uint)((int)c.V0 >> 31));
            c.A2 = mem.ReadU32(c.S0 + 164);
            c.A1 = mem.ReadU32(c.S1 - 9412);
            c.T1 = c.HI;
            c.A0 = unchecked((uint)((int)c.T1 >> 5));
            c.A0 = c.A0 - c.V1;
            // These shifts build quotient*300 as ((q*5)*15)*4. For V0 = 1000 the remainder is
            // 1000-900 = 100, stored as 16 bits at object+98.
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.A0;
            c.A0 = c.V1 << 4;
            c.A0 = c.A0 - c.V1;
            c.A0 = c.A0 << 2;
            c.V0 = c.V0 - c.A0;
            mem.WriteU16(c.A2 + 98, unchecked((ushort)c.V0));
            // Each component is the object's word at +36, +40 or +44 minus the same word of the
            // comparison object. The result goes to SP+24..32 and also stays in T0, A3 and V1 for
            // the state-1 distance test.
            c.V0 = mem.ReadU32(c.A1 + 1328);
            c.V1 = mem.ReadU32(c.A2 + 36);
            c.V0 = mem.ReadU32(c.V0 + 36);
            c.T0 = c.V1 - c.V0;
            mem.WriteU32(c.SP + 24, c.T0);
            c.V0 = mem.ReadU32(c.A1 + 1328);
            c.V1 = mem.ReadU32(c.A2 + 40);
            c.V0 = mem.ReadU32(c.V0 + 40);
            c.A3 = c.V1 - c.V0;
            mem.WriteU32(c.SP + 28, c.A3);
            c.V0 = mem.ReadU32(c.A1 + 1328);
            c.V1 = mem.ReadU32(c.A2 + 44);
            c.V0 = mem.ReadU32(c.V0 + 44);
            c.V1 = c.V1 - c.V0;
            mem.WriteU32(c.SP + 32, c.V1);
            // The type byte is read signed, so values of 128 and above compare as negative.
            c.A1 = unchecked((uint)(sbyte)mem.ReadU8(c.A2 + 92));
            c.V0 = 11;
            if (c.A1 != c.V0) {
                c.S3 = 1;
            }
            else {
                // Type 11: a nonzero word at S2+216 ends the call at once. Otherwise the code
                // sends code 25, calls func_8001B1E8, sets bit 256 in the halfword at +10 of the
                // record at S2+224, and calls func_80066E28 with 185, three zeros and a zero stack
                // argument.
                c.S3 = 1;
                c.V0 = mem.ReadU32(c.S2 + 216);
                if (c.V0 != 0) {
                    c.A0 = 25;
                    goto label11;
                }
                c.A0 = 25;
                c.A1 = 1;
                c.RA = 0x80018DB8;
                func_80046D74(c, m);
                c.RA = 0x80018DC0;
                func_8001B1E8(c, m);
                c.A0 = 185;
                c.A1 = 0;
                c.V1 = mem.ReadU32(c.S2 + 224);
                c.A2 = c.A1;
                c.V0 = mem.ReadU16(c.V1 + 10);
                c.A3 = c.A1;
                c.V0 = c.V0 | 256;
                mem.WriteU16(c.V1 + 10, unchecked((ushort)c.V0));
                mem.WriteU32(c.SP + 16, 0);
                c.RA = 0x80018DE8;
                func_80066E28(c, m);
                goto label11;
            }
            // The state word decides the branch. State 1 jumps ahead to the type tests at the end.
            // State 0 with type 5 runs the block below. Any other state or type goes through
            // label9 to label10.
            c.A0 = mem.ReadU32(c.S2);
            if (c.A0 == c.S3) {
                c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
            }
            else {
                c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
                if (c.V0 == 0) {
                    goto label9;
                }
                if (c.A0 != 0) {
                    c.V0 = 5;
                    goto label9;
                }
                c.V0 = 5;
                if (c.A1 != c.V0) {
                    c.A1 = c.A2 + 36;
                    goto label9;
                }
                // For type 5 in state 0, func_8003B218 receives the signed halfword at +66 of the
                // record at object+128, the address object+36, and the first word of the record at
                // object+140 plus 36. A signed result of 129 or more sends code 18 and returns.
                c.A1 = c.A2 + 36;
                c.V0 = mem.ReadU32(c.A2 + 140);
                c.V1 = mem.ReadU32(c.A2 + 128);
                c.A2 = mem.ReadU32(c.V0);
                c.A0 = unchecked((uint)(short)mem.ReadU16(c.V1 + 66));
                c.A2 = c.A2 + 36;
                c.RA = 0x80018E30;
                func_8003B218(c, m);
                c.V0 = (uint)((int)c.V0 < 129 ? 1 : 0);
                if (c.V0 != 0) {
                    c.A0 = 18;
                }
                else {
                    c.A0 = 18;
                    c.A1 = c.S3;
                    c.RA = 0x80018E44;
                    func_80046D74(c, m);
                    goto label11;
                }
                c.RA = 0x80018E54;
                func_800A43B8(c, m);
                // When the low two bits of the next func_800A43B8 result are both zero, the state
                // becomes 1, code 15 is sent and label7 copies the table byte.
                c.V0 = c.V0 & 3;
                if (c.V0 != 0) {
                    c.A1 = 1;
                }
                else {
                    c.A1 = 1;
                    c.A0 = 15;
                    mem.WriteU32(c.S2, c.S3);
                    c.RA = 0x80018E6C;
                    func_80046D74(c, m);
                    c.A0 = mem.ReadU32(c.S0 + 164);
                    c.V1 = 2147614720;
                    goto label7;
                }
                // Sums the squares of the three stored offsets, keeping only the low 32 bits of
                // each product, so very large offsets wrap. The sum goes to func_8009B1AC in A0.
                c.V0 = mem.ReadU32(c.SP + 24);
                long tmp_int_mult_local_mem_0x18 = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = unchecked((uint)tmp_int_mult_local_mem_0x18);
                c.HI = unchecked((uint)(tmp_int_mult_local_mem_0x18 >> 32));
                c.A0 = c.LO;
                c.V0 = mem.ReadU32(c.SP + 28);
                long tmp_int_mult_local_mem_0x34 = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = unchecked((uint)tmp_int_mult_local_mem_0x34);
                c.HI = unchecked((uint)(tmp_int_mult_local_mem_0x34 >> 32));
                c.V1 = c.LO;
                c.V0 = mem.ReadU32(c.SP + 32);
                long tmp_int_mult_local_mem_0x50 = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = unchecked((uint)tmp_int_mult_local_mem_0x50);
                c.HI = unchecked((uint)(tmp_int_mult_local_mem_0x50 >> 32));
                c.A0 = c.A0 + c.V1;
                c.T0 = c.LO;
                c.A0 = c.A0 + c.T0;
                c.RA = 0x80018EB4;
                func_8009B1AC(c, m);
                c.V1 = c.V0;
                // The result R is sorted into bands with unsigned compares. R-384 < 576 selects
                // 384..959; an R below 384 wraps to a huge unsigned value and fails this test.
                c.V0 = c.V1 - 384;
                c.V0 = (uint)(c.V0 < 576 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = c.V1 - 960;
                }
                else {
                    // For R in 384..959, an odd func_800A43B8 result sends code 13 and then
                    // label7. An even one goes to label0, which replaces the 13 with 14 before
                    // label1.
                    c.V0 = c.V1 - 960;
                    c.RA = 0x80018ED0;
                    func_800A43B8(c, m);
                    c.V0 = c.V0 & 1;
                    if (c.V0 == 0) {
                        c.A0 = 13;
                        goto label0;
                    }
                    c.A0 = 13;
                    c.A1 = 1;
                    c.RA = 0x80018EE4;
                    func_80046D74(c, m);
                    c.A0 = mem.ReadU32(c.S0 + 164);
                    c.V1 = 2147614720;
                    goto label7;
                }
                // For R in 960..1599, a fresh result byte b gives (3b)>>8. That is 0 for b =
                // 0..85, 1 for 86..170 and 2 for 171..255; for example b = 100 gives 300>>8 = 1.
                // Results 0, 1 and 2 go to label1 (code 14), label2 (code 13) and label4 (code 23)
                // respectively.
                c.V0 = (uint)(c.V0 < 640 ? 1 : 0);
                if (c.V0 == 0) {
                    // Outside both bands, label3 sends R of 1600 or more straight to label10. R
                    // below 384 (signed less than 1600) goes through label4 first.
                    c.V0 = (uint)((int)c.V1 < 1600 ? 1 : 0);
                    goto label3;
                }
                c.V0 = (uint)((int)c.V1 < 1600 ? 1 : 0);
                c.RA = 0x80018F04;
                func_800A43B8(c, m);
                c.V0 = c.V0 & 255;
                c.V1 = c.V0 << 1;
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 >> 8;
                c.V0 = 1;
                if (c.V1 == c.V0) {
                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                    goto label2;
                }
                c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = 2;
                }
                else {
                    c.V0 = 2;
                    if (c.V1 == 0) {
                        c.A0 = 14;
                        goto label1;
                    }
                    c.A0 = 14;
                    // S0 is set to the same base again because label10 reads the object pointer
                    // through S0.
                    c.S0 = 528482304;
                    goto label10;
                }
                if (c.V1 == c.V0) {
                    c.S0 = 528482304;
                    goto label4;
                }
                c.S0 = 528482304;
                goto label10;
                label0:
                c.A0 = 14;
                label1:
                c.A1 = 1;
                c.RA = 0x80018F54;
                func_80046D74(c, m);
                // Same table copy as label7: the type byte times 8 indexes 8-byte entries in the
                // table addressed by the word at 2147614720+1332. Byte +4 of that entry goes to
                // byte +32 of the record at object+116; type 5, for example, reads table+44.
                c.A0 = mem.ReadU32(c.S0 + 164);
                c.V1 = 2147614720;
                c.V0 = unchecked((uint)(sbyte)mem.ReadU8(c.A0 + 92));
                c.V1 = mem.ReadU32(c.V1 + 1332);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V1 = mem.ReadU32(c.A0 + 116);
                c.V0 = mem.ReadU8(c.V0 + 4);
                mem.WriteU8(c.V1 + 32, unchecked((byte)c.V0));
                // This vector points the other way, comparison object minus object, and is stored
                // at SP+40..48.
                c.A1 = mem.ReadU32(c.S1 - 9412);
                c.A2 = mem.ReadU32(c.S0 + 164);
                c.V0 = mem.ReadU32(c.A1 + 1328);
                c.V1 = mem.ReadU32(c.A2 + 36);
                c.V0 = mem.ReadU32(c.V0 + 36);
                c.V0 = c.V0 - c.V1;
                mem.WriteU32(c.SP + 40, c.V0);
                c.V0 = mem.ReadU32(c.A1 + 1328);
                c.V1 = mem.ReadU32(c.A2 + 40);
                c.V0 = mem.ReadU32(c.V0 + 40);
                c.A0 = c.SP + 40;
                c.V0 = c.V0 - c.V1;
                mem.WriteU32(c.SP + 44, c.V0);
                c.V0 = mem.ReadU32(c.A1 + 1328);
                c.V1 = mem.ReadU32(c.A2 + 44);
                c.V0 = mem.ReadU32(c.V0 + 44);
                // func_800A4B9C gets SP+40 as both A0 and A1, so it reads and writes the same
                // three words, which are then read back.
                c.A1 = c.A0;
                c.V0 = c.V0 - c.V1;
                mem.WriteU32(c.SP + 48, c.V0);
                c.RA = 0x80018FD0;
                func_800A4B9C(c, m);
                // func_8003C74C receives the object and the three adjusted components each
                // multiplied by 4 (<<2), with 1 (S3) at SP+16 and 0 at SP+20 as stack arguments.
                c.A0 = mem.ReadU32(c.S0 + 164);
                c.A1 = mem.ReadU32(c.SP + 40);
                c.A2 = mem.ReadU32(c.SP + 44);
                c.A3 = mem.ReadU32(c.SP + 48);
                mem.WriteU32(c.SP + 16, c.S3);
                mem.WriteU32(c.SP + 20, 0);
                c.A1 = c.A1 << 2;
                c.A2 = c.A2 << 2;
                c.A3 = c.A3 << 2;
                c.RA = 0x80018FF8;
                func_8003C74C(c, m);
                // Sets bit 4096 in the first word of the record at object+128 after the push.
                c.V0 = mem.ReadU32(c.S0 + 164);
                c.V1 = mem.ReadU32(c.V0 + 128);
                c.V0 = mem.ReadU32(c.V1);
                c.V0 = c.V0 | 4096;
                mem.WriteU32(c.V1, c.V0);
                goto label11;
                label2:
                c.A0 = 13;
                c.A1 = 1;
                c.RA = 0x80019028;
                func_80046D74(c, m);
                c.A0 = mem.ReadU32(c.S0 + 164);
                c.V1 = 2147614720;
                goto label7;
                label3:
                if (c.V0 == 0) {
                    c.S0 = 528482304;
                    goto label10;
                }
                c.S0 = 528482304;
                label4:
                c.A0 = 23;
                c.A1 = 1;
                c.RA = 0x80019048;
                func_80046D74(c, m);
                c.S0 = 528482304;
                goto label10;
            }
            c.V0 = 5;
            // State 1: type 5 runs the distance test, type 17 clears the state to 0 at label8, and
            // anything else goes to label10.
            if (c.A1 == c.V0) {
                c.V0 = 17;
            }
            else {
                c.V0 = 17;
                if (c.A1 == c.V0) {
                    c.S0 = 528482304;
                    goto label8;
                }
                c.S0 = 528482304;
                goto label10;
            }
            // The squared length is taken from the registers still holding the offsets and
            // compared, signed, against 147456 (131072|16384). Offsets (300, 200, 200) give
            // 170000, which exceeds it; a sum of 147456 or less sends code 16 through label6.
            long tmp_int_mult_local_mem_0x80 = (long)(int)c.T0 * (long)(int)c.T0;
            c.LO = unchecked((uint)tmp_int_mult_local_mem_0x80);
            c.HI = unchecked((uint)(tmp_int_mult_local_mem_0x80 >> 32));
            c.V0 = c.LO;
            long tmp_int_mult_local_mem_0x8c = (long)(int)c.A3 * (long)(int)c.A3;
            c.LO = unchecked((uint)tmp_int_mult_local_mem_0x8c);
            c.HI = unchecked((uint)(tmp_int_mult_local_mem_0x8c >> 32));
            c.T0 = c.LO;
            long tmp_int_mult_local_mem_0x98 = (long)(int)c.V1 * (long)(int)c.V1;
            c.LO = unchecked((uint)tmp_int_mult_local_mem_0x98);
            c.HI = unchecked((uint)(tmp_int_mult_local_mem_0x98 >> 32));
            c.V1 = 131072;
            c.V1 = c.V1 | 16384;
            c.V0 = c.V0 + c.T0;
            c.A0 = c.LO;
            c.V0 = c.V0 + c.A0;
            c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            if (c.V1 != 0) {
                // The signed halfword at object+90 must be below 750 to continue; otherwise code
                // 16 is sent.
                c.V0 = unchecked((uint)(short)mem.ReadU16(c.A2 + 90));
                c.V0 = (uint)((int)c.V0 < 750 ? 1 : 0);
                if (c.V0 == 0) {
                    c.A0 = 16;
                    goto label6;
                }
                c.A0 = 16;
                // The counter at S2+244 is incremented on every pass through here, and only an odd
                // old value goes on. For example, 4 is stored as 5 and sends code 16; on the next
                // pass 5 becomes 6 and the code continues.
                c.V0 = mem.ReadU32(c.S2 + 244);
                c.V1 = c.V0 & 1;
                c.V0 = c.V0 + 1;
                if (c.V1 == 0) {
                    mem.WriteU32(c.S2 + 244, c.V0);
                    goto label6;
                }
                mem.WriteU32(c.S2 + 244, c.V0);
                // Sends code 19 and ORs 18 (bits 2 and 16) into the word at object+80.
                c.A0 = 19;
                c.A1 = 1;
                c.RA = 0x800190E8;
                func_80046D74(c, m);
                c.A2 = mem.ReadU32(c.S0 + 164);
                c.V0 = mem.ReadU32(c.A2 + 80);
                c.V0 = c.V0 | 18;
                mem.WriteU32(c.A2 + 80, c.V0);
                // The handle at S2+232 is created only while it holds -1. func_80066E28 gets 146,
                // 0, the address object+36, the address of S2+232 and a zero stack argument, and
                // its result is stored back there.
                c.V1 = mem.ReadU32(c.S2 + 232);
                c.V0 = unchecked((uint)-1);
                if (c.V1 != c.V0) {
                    c.A0 = 146;
                }
                else {
                    c.A0 = 146;
                    c.A1 = 0;
                    c.A2 = c.A2 + 36;
                    c.A3 = c.S2 + 232;
                    mem.WriteU32(c.SP + 16, 0);
                    c.RA = 0x80019124;
                    func_80066E28(c, m);
                    mem.WriteU32(c.S2 + 232, c.V0);
                }
                c.V1 = mem.ReadU32(c.S0 + 164);
                // From here on S0 holds 4096, not the base, so later reads of the object pointer
                // go through V0 loaded with the base.
                c.S0 = 4096;
                mem.WriteU32(c.S2 + 12, c.S0);
                mem.WriteU32(c.S2 + 16, 0);
                mem.WriteU32(c.S2 + 20, c.S0);
                mem.WriteU32(c.S2 + 24, 0);
                mem.WriteU16(c.S2 + 28, unchecked((ushort)c.S0));
                c.V0 = mem.ReadU32(c.V1 + 36);
                c.S1 = 2147614720;
                // The object's three position words are copied to S2+32..40.
                mem.WriteU32(c.S2 + 32, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 40);
                // S1 becomes the second base plus 964 and is passed to func_80026408. The returned
                // pointer is kept at S2+44, and its +12 field is pointed at S2+12.
                c.S1 = c.S1 + 964;
                mem.WriteU32(c.S2 + 36, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 44);
                c.A0 = c.S1;
                mem.WriteU32(c.S2 + 40, c.V0);
                c.RA = 0x8001916C;
                func_80026408(c, m);
                c.V1 = c.S2 + 12;
                mem.WriteU32(c.S2 + 44, c.V0);
                mem.WriteU32(c.V0 + 12, c.V1);
                c.V0 = mem.ReadU32(c.S2 + 44);
                // Through the pointer at +12, the nine halfwords at offsets 0..16 are written:
                // 4096 (read back from S2+48) at 0, 8 and 16, and 0 elsewhere. Each write re-reads
                // the chain S2+44 → +12.
                mem.WriteU32(c.S2 + 48, c.S0);
                c.V1 = mem.ReadU32(c.V0 + 12);
                c.V0 = mem.ReadU16(c.S2 + 48);
                mem.WriteU16(c.V1, unchecked((ushort)c.V0));
                c.V0 = mem.ReadU32(c.S2 + 44);
                c.V0 = mem.ReadU32(c.V0 + 12);
                mem.WriteU16(c.V0 + 2, unchecked((ushort)0));
                c.V0 = mem.ReadU32(c.S2 + 44);
                c.V0 = mem.ReadU32(c.V0 + 12);
                mem.WriteU16(c.V0 + 4, unchecked((ushort)0));
                c.V0 = mem.ReadU32(c.S2 + 44);
                c.V0 = mem.ReadU32(c.V0 + 12);
                mem.WriteU16(c.V0 + 6, unchecked((ushort)0));
                c.V0 = mem.ReadU32(c.S2 + 44);
                c.V1 = mem.ReadU32(c.V0 + 12);
                c.V0 = mem.ReadU16(c.S2 + 48);
                mem.WriteU16(c.V1 + 8, unchecked((ushort)c.V0));
                c.V0 = mem.ReadU32(c.S2 + 44);
                c.V0 = mem.ReadU32(c.V0 + 12);
                mem.WriteU16(c.V0 + 10, unchecked((ushort)0));
                c.V0 = mem.ReadU32(c.S2 + 44);
                c.V0 = mem.ReadU32(c.V0 + 12);
                mem.WriteU16(c.V0 + 12, unchecked((ushort)0));
                c.V0 = mem.ReadU32(c.S2 + 44);
                c.V0 = mem.ReadU32(c.V0 + 12);
                mem.WriteU16(c.V0 + 14, unchecked((ushort)0));
                c.V0 = mem.ReadU32(c.S2 + 44);
                c.S0 = 0;
                c.V1 = mem.ReadU32(c.V0 + 12);
                c.V0 = mem.ReadU16(c.S2 + 48);
                c.S3 = c.S0;
                mem.WriteU16(c.V1 + 16, unchecked((ushort)c.V0));
                // Clears three bytes at S1+34..36.
                mem.WriteU8(c.S1 + 34, unchecked((byte)0));
                mem.WriteU8(c.S1 + 35, unchecked((byte)0));
                mem.WriteU8(c.S1 + 36, unchecked((byte)0));
                // Runs 12 times with S0 = 0..11 and S3 stepping by 104 through the array whose
                // pointer is at +32 of the record at S2+52. Each element's halfword at +28 gets
                // bit 1, and Poll runs on every pass.
                while (true) {
                    Poll(c, m);
                    c.V0 = mem.ReadU32(c.S2 + 52);
                    c.V1 = mem.ReadU32(c.V0 + 32);
                    c.V1 = c.S3 + c.V1;
                    c.V0 = mem.ReadU16(c.V1 + 28);
                    c.V0 = c.V0 | 1;
                    mem.WriteU16(c.V1 + 28, unchecked((ushort)c.V0));
                    c.RA = 0x8001926C;
                    func_800A43B8(c, m);
                    // The result shifted right by 5 (arithmetic) and multiplied by 8 picks an
                    // 8-byte entry in the table whose pointer is at +24 of the S2+44 record; three
                    // halfwords of that entry are copied.
                    c.A0 = unchecked((uint)((int)c.V0 >> 5));
                    c.V0 = c.S0 & 1;
                    // An odd S0 fills slot S0>>1 at S2+68+8*slot, an even S0 fills S2+116+8*slot,
                    // giving six slots each. For example, S0 = 3 writes S2+76..80 and S0 = 4
                    // writes S2+132..136.
                    if (c.V0 == 0) {
                        c.V1 = unchecked((uint)((int)c.S0 >> 1));
                    }
                    else {
                        c.V1 = unchecked((uint)((int)c.S0 >> 1));
                        c.V0 = mem.ReadU32(c.S2 + 44);
                        c.V1 = c.V1 << 3;
                        c.V0 = mem.ReadU32(c.V0 + 24);
                        c.A0 = c.A0 << 3;
                        c.V0 = c.A0 + c.V0;
                        c.V0 = mem.ReadU16(c.V0);
                        c.V1 = c.S2 + c.V1;
                        mem.WriteU16(c.V1 + 68, unchecked((ushort)c.V0));
                        c.V0 = mem.ReadU32(c.S2 + 44);
                        c.V0 = mem.ReadU32(c.V0 + 24);
                        c.V0 = c.A0 + c.V0;
                        c.V0 = mem.ReadU16(c.V0 + 2);
                        mem.WriteU16(c.V1 + 70, unchecked((ushort)c.V0));
                        c.V0 = mem.ReadU32(c.S2 + 44);
                        c.V0 = mem.ReadU32(c.V0 + 24);
                        c.A0 = c.A0 + c.V0;
                        c.V0 = mem.ReadU16(c.A0 + 4);
                        mem.WriteU16(c.V1 + 72, unchecked((ushort)c.V0));
                        goto label5;
                    }
                    c.V0 = mem.ReadU32(c.S2 + 44);
                    c.V1 = c.V1 << 3;
                    c.V0 = mem.ReadU32(c.V0 + 24);
                    c.A0 = c.A0 << 3;
                    c.V0 = c.A0 + c.V0;
                    c.V0 = mem.ReadU16(c.V0);
                    c.V1 = c.S2 + c.V1;
                    mem.WriteU16(c.V1 + 116, unchecked((ushort)c.V0));
                    c.V0 = mem.ReadU32(c.S2 + 44);
                    c.V0 = mem.ReadU32(c.V0 + 24);
                    c.V0 = c.A0 + c.V0;
                    c.V0 = mem.ReadU16(c.V0 + 2);
                    mem.WriteU16(c.V1 + 118, unchecked((ushort)c.V0));
                    c.V0 = mem.ReadU32(c.S2 + 44);
                    c.V0 = mem.ReadU32(c.V0 + 24);
                    c.A0 = c.A0 + c.V0;
                    c.V0 = mem.ReadU16(c.A0 + 4);
                    mem.WriteU16(c.V1 + 120, unchecked((ushort)c.V0));
                    label5:
                    c.S0 = c.S0 + 1;
                    // The loop leaves once S0 reaches 12; the final S3 step is not read
                    // afterwards.
                    c.V0 = (uint)((int)c.S0 < 12 ? 1 : 0);
                    if (c.V0 == 0) {
                        break;
                    }
                    c.S3 = c.S3 + 104;
                }
                c.S3 = c.S3 + 104;
                // Bytes 0–2 and 4–6 of the buffer at +8 of the S2+52 record take the low bytes of
                // six results, and bytes 3 and 7 are set to 46.
                c.S0 = 46;
                c.RA = 0x80019354;
                func_800A43B8(c, m);
                c.V1 = mem.ReadU32(c.S2 + 52);
                c.V1 = mem.ReadU32(c.V1 + 8);
                mem.WriteU8(c.V1, unchecked((byte)c.V0));
                c.RA = 0x80019368;
                func_800A43B8(c, m);
                c.V1 = mem.ReadU32(c.S2 + 52);
                c.V1 = mem.ReadU32(c.V1 + 8);
                mem.WriteU8(c.V1 + 1, unchecked((byte)c.V0));
                c.RA = 0x8001937C;
                func_800A43B8(c, m);
                c.V1 = mem.ReadU32(c.S2 + 52);
                c.V1 = mem.ReadU32(c.V1 + 8);
                mem.WriteU8(c.V1 + 2, unchecked((byte)c.V0));
                c.V0 = mem.ReadU32(c.S2 + 52);
                c.V0 = mem.ReadU32(c.V0 + 8);
                mem.WriteU8(c.V0 + 3, unchecked((byte)c.S0));
                c.RA = 0x800193A4;
                func_800A43B8(c, m);
                c.V1 = mem.ReadU32(c.S2 + 52);
                c.V1 = mem.ReadU32(c.V1 + 8);
                mem.WriteU8(c.V1 + 4, unchecked((byte)c.V0));
                c.RA = 0x800193B8;
                func_800A43B8(c, m);
                c.V1 = mem.ReadU32(c.S2 + 52);
                c.V1 = mem.ReadU32(c.V1 + 8);
                mem.WriteU8(c.V1 + 5, unchecked((byte)c.V0));
                c.RA = 0x800193CC;
                func_800A43B8(c, m);
                c.V1 = mem.ReadU32(c.S2 + 52);
                c.V1 = mem.ReadU32(c.V1 + 8);
                mem.WriteU8(c.V1 + 6, unchecked((byte)c.V0));
                c.V0 = mem.ReadU32(c.S2 + 52);
                c.V0 = mem.ReadU32(c.V0 + 8);
                mem.WriteU8(c.V0 + 7, unchecked((byte)c.S0));
                // The base is reloaded into V0 because S0 now holds 46.
                c.V0 = 528482304;
                c.A0 = mem.ReadU32(c.V0 + 164);
                // S2+60..64 get the object's position as halfwords, with y lowered by 256; +62 is
                // written first and then overwritten. S2+164 is cleared.
                c.V0 = mem.ReadU16(c.A0 + 36);
                mem.WriteU16(c.S2 + 60, unchecked((ushort)c.V0));
                c.V0 = mem.ReadU16(c.A0 + 40);
                mem.WriteU16(c.S2 + 62, unchecked((ushort)c.V0));
                c.V1 = mem.ReadU16(c.A0 + 44);
                c.V0 = c.V0 - 256;
                mem.WriteU32(c.S2 + 164, 0);
                mem.WriteU16(c.S2 + 62, unchecked((ushort)c.V0));
                mem.WriteU16(c.S2 + 64, unchecked((ushort)c.V1));
                // Two more plain copies of the position go to S2+176..180 and S2+184..188.
                c.V0 = mem.ReadU16(c.A0 + 36);
                mem.WriteU16(c.S2 + 176, unchecked((ushort)c.V0));
                c.V0 = mem.ReadU16(c.A0 + 40);
                mem.WriteU16(c.S2 + 178, unchecked((ushort)c.V0));
                c.V0 = mem.ReadU16(c.A0 + 44);
                mem.WriteU16(c.S2 + 180, unchecked((ushort)c.V0));
                c.V0 = mem.ReadU16(c.A0 + 36);
                mem.WriteU16(c.S2 + 184, unchecked((ushort)c.V0));
                c.V0 = mem.ReadU16(c.A0 + 40);
                mem.WriteU16(c.S2 + 186, unchecked((ushort)c.V0));
                c.V0 = mem.ReadU16(c.A0 + 44);
                mem.WriteU16(c.S2 + 188, unchecked((ushort)c.V0));
                // S2+192..196 is x + (5a>>6) - (5b>>6), y - 320, and z with the same terms from
                // the halfwords at +32 and +28. Here a and b are the signed halfwords at +20 and
                // +16. With a = 640 and b = 128 the terms are 50 and 10, so x+40.
                c.V1 = unchecked((uint)(short)mem.ReadU16(c.A0 + 20));
                c.A1 = unchecked((uint)(short)mem.ReadU16(c.A0 + 16));
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.V1 = mem.ReadU16(c.A0 + 36);
                c.V0 = unchecked((uint)((int)c.V0 >> 6));
                c.V1 = c.V1 + c.V0;
                c.V0 = c.A1 << 2;
                c.V0 = c.V0 + c.A1;
                c.V0 = unchecked((uint)((int)c.V0 >> 6));
                c.V1 = c.V1 - c.V0;
                mem.WriteU16(c.S2 + 192, unchecked((ushort)c.V1));
                c.V0 = mem.ReadU16(c.A0 + 40);
                c.V0 = c.V0 - 320;
                mem.WriteU16(c.S2 + 194, unchecked((ushort)c.V0));
                c.V1 = unchecked((uint)(short)mem.ReadU16(c.A0 + 32));
                c.A1 = unchecked((uint)(short)mem.ReadU16(c.A0 + 28));
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.V1 = mem.ReadU16(c.A0 + 44);
                c.V0 = unchecked((uint)((int)c.V0 >> 6));
                c.V1 = c.V1 + c.V0;
                c.V0 = c.A1 << 2;
                c.V0 = c.V0 + c.A1;
                c.V0 = unchecked((uint)((int)c.V0 >> 6));
                c.V1 = c.V1 - c.V0;
                mem.WriteU16(c.S2 + 196, unchecked((ushort)c.V1));
                // S2+200..204 repeats this with both terms added: x+60 in the same example, and
                // again y - 320.
                c.V1 = unchecked((uint)(short)mem.ReadU16(c.A0 + 20));
                c.A1 = unchecked((uint)(short)mem.ReadU16(c.A0 + 16));
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.V1 = mem.ReadU16(c.A0 + 36);
                c.V0 = unchecked((uint)((int)c.V0 >> 6));
                c.V1 = c.V1 + c.V0;
                c.V0 = c.A1 << 2;
                c.V0 = c.V0 + c.A1;
                c.V0 = unchecked((uint)((int)c.V0 >> 6));
                c.V1 = c.V1 + c.V0;
                mem.WriteU16(c.S2 + 200, unchecked((ushort)c.V1));
                c.V0 = mem.ReadU16(c.A0 + 40);
                c.V0 = c.V0 - 320;
                mem.WriteU16(c.S2 + 202, unchecked((ushort)c.V0));
                c.V1 = unchecked((uint)(short)mem.ReadU16(c.A0 + 32));
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = unchecked((uint)((int)c.V0 >> 6));
                c.V1 = mem.ReadU16(c.A0 + 44);
                c.A0 = unchecked((uint)(short)mem.ReadU16(c.A0 + 28));
                c.V1 = c.V1 + c.V0;
                c.V0 = c.A0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V0 = unchecked((uint)((int)c.V0 >> 6));
                c.V1 = c.V1 + c.V0;
                mem.WriteU16(c.S2 + 204, unchecked((ushort)c.V1));
                c.RA = 0x8001955C;
                func_800A43B8(c, m);
                // Fills 12 bytes of the buffer at +8 of the S2+56 record. Bytes 0–2 and 6 are
                // results ORed with 192 (192–255). Byte 4 is (r&63)+48 (48–111), bytes 5 and 10
                // are (r&63)-128 (stored as 128–191), bytes 8 and 9 are (r&63)+16 (16–79), and
                // bytes 3, 7 and 11 are 46.
                c.V1 = mem.ReadU32(c.S2 + 56);
                c.V1 = mem.ReadU32(c.V1 + 8);
                c.V0 = c.V0 | 192;
                mem.WriteU8(c.V1, unchecked((byte)c.V0));
                c.RA = 0x80019574;
                func_800A43B8(c, m);
                c.V1 = mem.ReadU32(c.S2 + 56);
                c.V1 = mem.ReadU32(c.V1 + 8);
                c.V0 = c.V0 | 192;
                mem.WriteU8(c.V1 + 1, unchecked((byte)c.V0));
                c.RA = 0x8001958C;
                func_800A43B8(c, m);
                c.V1 = mem.ReadU32(c.S2 + 56);
                c.V1 = mem.ReadU32(c.V1 + 8);
                c.V0 = c.V0 | 192;
                mem.WriteU8(c.V1 + 2, unchecked((byte)c.V0));
                c.V0 = mem.ReadU32(c.S2 + 56);
                c.V0 = mem.ReadU32(c.V0 + 8);
                mem.WriteU8(c.V0 + 3, unchecked((byte)c.S0));
                c.RA = 0x800195B4;
                func_800A43B8(c, m);
                c.V1 = mem.ReadU32(c.S2 + 56);
                c.V0 = c.V0 & 63;
                c.V1 = mem.ReadU32(c.V1 + 8);
                c.V0 = c.V0 + 48;
                mem.WriteU8(c.V1 + 4, unchecked((byte)c.V0));
                c.RA = 0x800195CC;
                func_800A43B8(c, m);
                c.V1 = mem.ReadU32(c.S2 + 56);
                c.V0 = c.V0 & 63;
                c.V1 = mem.ReadU32(c.V1 + 8);
                c.V0 = c.V0 - 128;
                mem.WriteU8(c.V1 + 5, unchecked((byte)c.V0));
                c.RA = 0x800195E4;
                func_800A43B8(c, m);
                c.V1 = mem.ReadU32(c.S2 + 56);
                c.V1 = mem.ReadU32(c.V1 + 8);
                c.V0 = c.V0 | 192;
                mem.WriteU8(c.V1 + 6, unchecked((byte)c.V0));
                c.V0 = mem.ReadU32(c.S2 + 56);
                c.V0 = mem.ReadU32(c.V0 + 8);
                mem.WriteU8(c.V0 + 7, unchecked((byte)c.S0));
                c.RA = 0x8001960C;
                func_800A43B8(c, m);
                c.V1 = mem.ReadU32(c.S2 + 56);
                c.V0 = c.V0 & 63;
                c.V1 = mem.ReadU32(c.V1 + 8);
                c.V0 = c.V0 + 16;
                mem.WriteU8(c.V1 + 8, unchecked((byte)c.V0));
                c.RA = 0x80019624;
                func_800A43B8(c, m);
                c.V1 = mem.ReadU32(c.S2 + 56);
                c.V0 = c.V0 & 63;
                c.V1 = mem.ReadU32(c.V1 + 8);
                c.V0 = c.V0 + 16;
                mem.WriteU8(c.V1 + 9, unchecked((byte)c.V0));
                c.RA = 0x8001963C;
                func_800A43B8(c, m);
                c.V1 = mem.ReadU32(c.S2 + 56);
                c.V0 = c.V0 & 63;
                c.V1 = mem.ReadU32(c.V1 + 8);
                c.V0 = c.V0 - 128;
                mem.WriteU8(c.V1 + 10, unchecked((byte)c.V0));
                c.V0 = mem.ReadU32(c.S2 + 56);
                c.V0 = mem.ReadU32(c.V0 + 8);
                mem.WriteU8(c.V0 + 11, unchecked((byte)c.S0));
                // Clears the halfword at S2+228, then returns.
                mem.WriteU16(c.S2 + 228, unchecked((ushort)0));
                goto label11;
            }
            c.A0 = 16;
            label6:
            c.A1 = 1;
            c.RA = 0x80019678;
            func_80046D74(c, m);
            c.V0 = 528482304;
            c.A0 = mem.ReadU32(c.V0 + 164);
            c.V1 = 2147614720;
            label7:
            c.V0 = unchecked((uint)(sbyte)mem.ReadU8(c.A0 + 92));
            c.V1 = mem.ReadU32(c.V1 + 1332);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.V1 = mem.ReadU32(c.A0 + 116);
            c.V0 = mem.ReadU8(c.V0 + 4);
            mem.WriteU8(c.V1 + 32, unchecked((byte)c.V0));
            goto label11;
            label8:
            mem.WriteU32(c.S2, 0);
            goto label11;
            label9:
            c.S0 = 528482304;
            label10:
            c.A2 = mem.ReadU32(c.S0 + 164);
            c.V1 = unchecked((uint)(sbyte)mem.ReadU8(c.A2 + 92));
            c.V0 = 25;
            if (c.V1 != c.V0) {
                c.A1 = 0;
            }
            else {
                c.A1 = 0;
                // func_800485EC is called with the object's words at +36 and +44, 0 in A1 and 1 in
                // A3. func_80064148 then gets the address second base minus 4684 and object+16.
                c.A0 = mem.ReadU32(c.A2 + 36);
                c.A2 = mem.ReadU32(c.A2 + 44);
                c.A3 = 1;
                c.RA = 0x800196D8;
                func_800485EC(c, m);
                c.A0 = 2147614720;
                c.A1 = mem.ReadU32(c.S0 + 164);
                c.A0 = c.A0 - 4684;
                c.A1 = c.A1 + 16;
                c.RA = 0x800196EC;
                func_80064148(c, m);
                c.V1 = mem.ReadU32(c.S0 + 164);
                c.V0 = mem.ReadU32(c.V1 + 36);
                // The position is saved to SP+40..48 so it is still available for the second
                // func_800485EC call after the two calls in between.
                mem.WriteU32(c.SP + 40, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 40);
                // The result of func_80049B64(46021, 1) is passed straight to func_80047F60 as A0.
                c.A0 = 46021;
                mem.WriteU32(c.SP + 44, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 44);
                c.A1 = 1;
                mem.WriteU32(c.SP + 48, c.V0);
                c.RA = 0x8001971C;
                func_80049B64(c, m);
                c.A0 = c.V0;
                c.RA = 0x80019724;
                func_80047F60(c, m);
                c.A0 = mem.ReadU32(c.SP + 40);
                c.A1 = mem.ReadU32(c.SP + 44);
                c.A2 = mem.ReadU32(c.SP + 48);
                c.A3 = 1;
                c.RA = 0x80019738;
                func_800485EC(c, m);
                // Sends code 6, then calls func_80047F98.
                c.A0 = 6;
                c.A1 = 1;
                c.RA = 0x80019744;
                func_80046D74(c, m);
                c.RA = 0x8001974C;
                func_80047F98(c, m);
            }
            label11:
            c.RA = mem.ReadU32(c.SP + 72);
            c.S3 = mem.ReadU32(c.SP + 68);
            c.S2 = mem.ReadU32(c.SP + 64);
            c.S1 = mem.ReadU32(c.SP + 60);
            c.S0 = mem.ReadU32(c.SP + 56);
            c.SP = c.SP + 80;
        }
    }
}
