/*
 * Routines that work on MIPS register state held in CpuContext and on PSMemory, passing arguments
 * in A0–A3 and SP+16 upward and restoring saved registers from their stack frames before
 * returning. func_8001203C_ag loads a GTE transform from an object, then walks 40-byte source
 * records, projects each one with RTPS and writes a screen-space quad into a matching 40-byte
 * output record, which it links into a list chosen by depth. The other three share the object
 * whose address is the word at offset 164 of the fixed base 528482304, and the block addressed by
 * that object's word at offset 144. func_8001245C clears the word at offset 56 of that block,
 * func_800125F8 stores a call result there when the object's signed byte at offset 92 is 11, and
 * func_800125B8 passes it to func_800A65F8's neighbour func_80058E2C only while it is nonzero.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_ag
    {
        /// <summary>
        /// Has no prologue: it reads S1, S3, S5, S6, FP and LO as inputs and ends by reloading
        /// S0–S7, FP and RA from SP+40 through SP+76 and releasing 80 bytes. It must therefore be
        /// entered with that 80-byte frame already built and those registers loaded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001203C_ag(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // S2 points at three words that seed the table indices T5, T3 and T2 used for every
            // record.
            c.S2 = mem.ReadU32(c.A3 + 60);
            // V0 becomes a word index, so S4 is the word at A0+12+4×V0; with V0 = 3 that is the
            // word at A0+24. S4 is the first 40-byte output record.
            c.V0 = c.V0 << 2;
            c.A0 = c.A0 + c.V0;
            c.V0 = mem.ReadU16(c.A2 + 10);
            c.S4 = mem.ReadU32(c.A0 + 12);
            c.V0 = c.V0 & 64;
            // LO must be captured before the multiplies below overwrite it; it is the numerator
            // for every quad's half-height.
            c.S7 = c.LO;
            // Bit 64 of the halfword at A2+10, or bit 4 of the halfword at A3+2, skips all work
            // and goes straight to the register restore.
            if (c.V0 == 0) {
                c.V0 = mem.ReadU16(c.A3 + 2);
                c.V0 = c.V0 & 4;
                if (c.V0 != 0) {
                    c.S0 = 528482304u;
                }
                else {
                    c.S0 = 528482304u;
                    // The three words at S1+180..188 are negated into offsets 20, 24 and 28 of the
                    // block whose address is the word at base+52; 100 is stored as 0xFFFFFF9C.
                    c.V0 = mem.ReadU32(c.S1 + 180);
                    c.A1 = mem.ReadU32(c.S0 + 52);
                    c.V0 = 0 - c.V0;
                    mem.WriteU32(c.A1 + 20, c.V0);
                    c.V0 = mem.ReadU32(c.S1 + 184);
                    c.S0 = c.S0 + 52;
                    c.V0 = 0 - c.V0;
                    mem.WriteU32(c.A1 + 24, c.V0);
                    c.V0 = mem.ReadU32(c.S1 + 188);
                    // A1 and A2 both point at the negated vector, so func_800A65F8's output
                    // overwrites its input; A0 is S1+160.
                    c.S1 = c.S1 + 160;
                    c.A0 = c.S1;
                    c.V0 = 0 - c.V0;
                    mem.WriteU32(c.A1 + 28, c.V0);
                    c.A1 = c.A1 + 20;
                    c.A2 = c.A1;
                    c.RA = 2147557556u;
                    MediEvil_game.func_800A65F8(c, m);
                    // The five words at S1+160 are read after the call, so anything the call wrote
                    // there reaches GTE control registers 0 to 4.
                    c.T4 = mem.ReadU32(c.S1);
                    c.T5 = mem.ReadU32(c.S1 + 4);
                    Gte.WriteControl(0, c.T4, 2147557564u);
                    Gte.WriteControl(1, c.T5, 2147557568u);
                    c.T4 = mem.ReadU32(c.S1 + 8);
                    c.T5 = mem.ReadU32(c.S1 + 12);
                    c.T6 = mem.ReadU32(c.S1 + 16);
                    Gte.WriteControl(2, c.T4, 2147557584u);
                    Gte.WriteControl(3, c.T5, 2147557588u);
                    Gte.WriteControl(4, c.T6, 2147557592u);
                    // S0 holds the address of the pointer at base+52, not the pointer, so it is
                    // dereferenced again after the call before the three words at offsets 20–28 go
                    // into control registers 5 to 7.
                    c.S0 = mem.ReadU32(c.S0);
                    c.T4 = mem.ReadU32(c.S0 + 20);
                    c.T5 = mem.ReadU32(c.S0 + 24);
                    Gte.WriteControl(5, c.T4, 2147557612u);
                    c.T6 = mem.ReadU32(c.S0 + 28);
                    Gte.WriteControl(6, c.T5, 2147557620u);
                    Gte.WriteControl(7, c.T6, 2147557624u);
                    // S5 is the record count and zero skips the loop. Because the count is
                    // decremented once before the loop and the exit test comes before each later
                    // decrement, the body runs exactly S5 times: S5 = 2 becomes 1, first pass,
                    // becomes 0, second pass, exit.
                    c.V0 = c.S5;
                    c.T5 = mem.ReadU32(c.S2);
                    c.T3 = mem.ReadU32(c.S2 + 4);
                    c.T2 = mem.ReadU32(c.S2 + 8);
                    if (c.V0 == 0) {
                        c.S5 = c.S5 - 1;
                    }
                    else {
                        c.S5 = c.S5 - 1;
                        // T6 is the base of a table of 32-bit entries indexed by 4×index; T4 =
                        // 0x00FFFFFF and T7 = 0xFF000000 split a link word into its low 24 bits
                        // and top byte.
                        c.V0 = 2148401152u;
                        c.T6 = c.V0 - 11048;
                        c.T4 = 16711680u;
                        c.T4 = c.T4 | 65535;
                        c.T7 = 4278190080u;
                        // A3 = S6+32 and S6 address the same source record, and A2 = S4+26 and S4
                        // the same output record; all four step by 40 per pass so they stay
                        // paired.
                        c.A2 = c.S4 + 26;
                        c.A3 = c.S6 + 32;
                        while (true)
                        {
                            // Polls interrupts once per record.
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU32(c.A3);
                            // When the unsigned word at record+32 is 97 or more, the three words
                            // at record+16, +20 and +24 are each scaled by 27/32.
                            c.V0 = (uint)(c.V0 < 97 ? 1 : 0);
                            if (c.V0 == 0) {
                                c.V1 = mem.ReadU32(c.A3 - 16);
                                // The shifts and subtractions form 7×, 28×, 27× and then 216× the
                                // word; the arithmetic shift by 8 keeps the sign and floors, so
                                // 1000 becomes 843 and -1000 becomes -844.
                                c.V0 = c.V1 << 3;
                                c.V0 = c.V0 - c.V1;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 - c.V1;
                                c.V0 = c.V0 << 3;
                                c.V1 = mem.ReadU32(c.A3 - 12);
                                c.V0 = (uint)((int)c.V0 >> 8);
                                mem.WriteU32(c.A3 - 16, c.V0);
                                c.V0 = c.V1 << 3;
                                c.V0 = c.V0 - c.V1;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 - c.V1;
                                c.V0 = c.V0 << 3;
                                c.V1 = mem.ReadU32(c.A3 - 8);
                                c.V0 = (uint)((int)c.V0 >> 8);
                                mem.WriteU32(c.A3 - 12, c.V0);
                                c.V0 = c.V1 << 3;
                                c.V0 = c.V0 - c.V1;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 - c.V1;
                                c.V0 = c.V0 << 3;
                                c.V0 = (uint)((int)c.V0 >> 8);
                                mem.WriteU32(c.A3 - 8, c.V0);
                            }
                            c.V0 = mem.ReadU32(c.A3);
                            // A zero counter at record+32 writes no quad, but the pointers and
                            // indices still advance.
                            if (c.V0 == 0) {
                                c.V0 = c.T5 << 2;
                            }
                            else {
                                c.V0 = c.T5 << 2;
                                // The sign-extended halfwords at record+2, +6 and +10 form a short
                                // vector at SP+16..21 that receives the offsets below.
                                c.A0 = (uint)(short)mem.ReadU16(c.S6 + 2);
                                mem.WriteU16(c.SP + 16, (ushort)c.A0);
                                c.V1 = (uint)(short)mem.ReadU16(c.A3 - 26);
                                mem.WriteU16(c.SP + 18, (ushort)c.V1);
                                c.A1 = (uint)(short)mem.ReadU16(c.A3 - 22);
                                // Y offset is table[T5] shifted right by 12, added to the record+6
                                // value.
                                c.V0 = c.V0 + c.T6;
                                mem.WriteU16(c.SP + 20, (ushort)c.A1);
                                c.V0 = mem.ReadU32(c.V0);
                                c.V0 = (uint)((int)c.V0 >> 12);
                                c.V1 = c.V1 + c.V0;
                                // X offset is (table[T3] >> 10) × table[T2], keeping only the low
                                // 32 bits of the product (LO) and shifting right by 16, then added
                                // to the record+2 value.
                                c.V0 = c.T3 << 2;
                                c.T0 = c.V0 + c.T6;
                                c.V0 = c.T2 << 2;
                                c.V0 = c.V0 + c.T6;
                                mem.WriteU16(c.SP + 18, (ushort)c.V1);
                                c.V1 = mem.ReadU32(c.T0);
                                c.V0 = mem.ReadU32(c.V0);
                                c.V1 = (uint)((int)c.V1 >> 10);
                                long product = (long)(int)c.V1 * (long)(int)c.V0;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                c.T8 = c.LO;
                                c.V0 = (uint)((int)c.T8 >> 16);
                                c.A0 = c.A0 + c.V0;
                                // Z offset repeats that with table[(T2+16) & 63], the entry 16
                                // places further around a 64-entry cycle; T2 = 50 uses index 2.
                                c.V0 = c.T2 + 16;
                                c.V0 = c.V0 & 63;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.T6;
                                mem.WriteU16(c.SP + 16, (ushort)c.A0);
                                c.V1 = mem.ReadU32(c.T0);
                                c.V0 = mem.ReadU32(c.V0);
                                c.V1 = (uint)((int)c.V1 >> 10);
                                long product2 = (long)(int)c.V1 * (long)(int)c.V0;
                                c.LO = (uint)product2;
                                c.HI = (uint)(product2 >> 32);
                                c.T8 = c.LO;
                                c.V0 = (uint)((int)c.T8 >> 16);
                                c.A1 = c.A1 + c.V0;
                                c.V0 = c.SP + 16;
                                mem.WriteU16(c.SP + 20, (ushort)c.A1);
                                // The vector at SP+16..23 is loaded into GTE data registers 0 and
                                // 1 and projected with RTPS. The halfword at SP+22 is never
                                // written here.
                                Gte.Write(0, mem.ReadU32(c.V0));
                                Gte.Write(1, mem.ReadU32(c.V0 + 4));
                                Gte.Rtps(12, false);
                                c.V0 = c.SP + 32;
                                // Data register 19 is the projected depth, saved at SP+32 and used
                                // both as divisor and as list slot index.
                                mem.WriteU32(c.V0, Gte.Read(19));
                                c.V1 = mem.ReadU32(c.SP + 32);
                                // Depths below 3, or not below the halfword at base+142, drop the
                                // record; the lower bound also keeps both divisions away from
                                // zero.
                                c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                                if (c.V0 != 0) {
                                    c.V0 = 528482304u;
                                }
                                else {
                                    c.V0 = 528482304u;
                                    c.V0 = mem.ReadU16(c.V0 + 142);
                                    c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                                    if (c.V0 != 0) {
                                        // A1 = FP / depth is the half-width. The int.MinValue / -1
                                        // case is handled separately because C# throws on it; a
                                        // zero divisor would leave LO unchanged, but depth is at
                                        // least 3 here.
                                        if (c.V1 != 0) {
                                            if (c.FP == 0x80000000 && c.V1 == 0xFFFFFFFF) {
                                                c.LO = 0x80000000;
                                                c.HI = 0;
                                            }
                                            else
                                            {
                                                c.LO = (uint)((int)c.FP / (int)c.V1);
                                                c.HI = (uint)((int)c.FP % (int)c.V1);
                                            }
                                        }
                                        c.A1 = c.LO;
                                        // The low 16 bits of the half-width, sign-extended, must
                                        // be below 96: FP = 8000 with depth 100 gives 80 and is
                                        // kept, while depth 50 gives 160 and drops the record.
                                        c.V0 = c.A1 << 16;
                                        c.V0 = (uint)((int)c.V0 >> 16);
                                        c.V0 = (uint)((int)c.V0 < 96 ? 1 : 0);
                                        if (c.V0 == 0) {
                                            c.V0 = c.SP + 24;
                                        }
                                        else {
                                            c.V0 = c.SP + 24;
                                            if (c.V1 != 0) {
                                                if (c.S7 == 0x80000000 && c.V1 == 0xFFFFFFFF) {
                                                    c.LO = 0x80000000;
                                                    c.HI = 0;
                                                }
                                                else
                                                {
                                                    // T1 = S7 / depth is the half-height; unlike the
                                                    // half-width it has no range check.
                                                    c.LO = (uint)((int)c.S7 / (int)c.V1);
                                                    c.HI = (uint)((int)c.S7 % (int)c.V1);
                                                }
                                            }
                                            c.T1 = c.LO;
                                            // Data register 14 holds the projected screen X and Y
                                            // as two halfwords, saved at SP+24 and SP+26 as the
                                            // quad centre.
                                            mem.WriteU32(c.V0, Gte.Read(14));
                                            mem.WriteU8(c.A2 - 22, (byte)0);
                                            // table[T3] shifted right by 8 is clamped to 64..160
                                            // and stored at S4+5: 200 gives 160, 30 gives 64 and
                                            // 100 stays 100.
                                            c.V0 = mem.ReadU32(c.T0);
                                            c.V1 = (uint)((int)c.V0 >> 8);
                                            c.V0 = (uint)((int)c.V1 < 161 ? 1 : 0);
                                            if (c.V0 != 0) {
                                                c.V0 = (uint)((int)c.V1 < 64 ? 1 : 0);
                                            }
                                            else {
                                                c.V0 = (uint)((int)c.V1 < 64 ? 1 : 0);
                                                c.V1 = 160u;
                                                c.V0 = (uint)((int)c.V1 < 64 ? 1 : 0);
                                            }
                                            if (c.V0 != 0) {
                                                c.V1 = 64u;
                                            }
                                            mem.WriteU8(c.A2 - 21, (byte)c.V1);
                                            // S4+6 gets twice the record+32 counter, capped at 8
                                            // by an unsigned compare: 3 gives 6 and 5 gives 8.
                                            c.V0 = mem.ReadU32(c.A3);
                                            c.V1 = c.V0 << 1;
                                            c.V0 = (uint)(c.V1 < 9 ? 1 : 0);
                                            if (c.V0 != 0) {
                                                c.A0 = c.T3 >> 3;
                                            }
                                            else {
                                                // (T3 >> 3) & 3 selects a step from 0 to 3 for the
                                                // byte offsets below.
                                                c.A0 = c.T3 >> 3;
                                                c.V1 = 8u;
                                            }
                                            mem.WriteU8(c.A2 - 20, (byte)c.V1);
                                            // The words at S3+4 and S3+8 are copied to S4+12 and
                                            // S4+20 first, so the byte writes that follow replace
                                            // only their low bytes.
                                            c.V0 = mem.ReadU32(c.S3 + 4);
                                            c.A0 = c.A0 & 3;
                                            mem.WriteU32(c.A2 - 14, c.V0);
                                            c.V0 = mem.ReadU32(c.S3 + 8);
                                            c.V1 = c.A0 << 3;
                                            mem.WriteU32(c.A2 - 6, c.V0);
                                            // The low byte at S3+4 plus 9 × step goes to S4+28 and
                                            // S4+12, and that plus 8 goes to S4+36 and S4+20; a
                                            // base of 10 with step 2 gives 28 and 36.
                                            c.V0 = mem.ReadU8(c.S3 + 4);
                                            c.V1 = c.V1 + c.A0;
                                            c.V0 = c.V0 + c.V1;
                                            mem.WriteU8(c.A2 + 2, (byte)c.V0);
                                            mem.WriteU8(c.A2 - 14, (byte)c.V0);
                                            c.V0 = c.V0 + 8;
                                            mem.WriteU8(c.A2 + 10, (byte)c.V0);
                                            mem.WriteU8(c.A2 - 6, (byte)c.V0);
                                            c.V0 = mem.ReadU8(c.S3 + 13);
                                            mem.WriteU8(c.A2 + 3, (byte)c.V0);
                                            c.V0 = mem.ReadU8(c.S3 + 15);
                                            mem.WriteU8(c.A2 + 11, (byte)c.V0);
                                            // The four corners are written as centre ± half-width
                                            // and ± half-height, truncated to 16 bits: (x−w, y−h)
                                            // at S4+8/10, (x+w, y−h) at +16/+18, (x−w, y+h) at
                                            // +24/+26 and (x+w, y+h) at +32/+34. With x = 160 and
                                            // w = 20 the X values are 140 and 180.
                                            c.V0 = mem.ReadU16(c.SP + 24);
                                            c.V0 = c.V0 - c.A1;
                                            mem.WriteU16(c.A2 - 18, (ushort)c.V0);
                                            mem.WriteU16(c.A2 - 2, (ushort)c.V0);
                                            c.V0 = mem.ReadU16(c.SP + 24);
                                            c.V0 = c.V0 + c.A1;
                                            mem.WriteU16(c.A2 - 10, (ushort)c.V0);
                                            mem.WriteU16(c.A2 + 6, (ushort)c.V0);
                                            c.V0 = mem.ReadU16(c.SP + 26);
                                            c.V0 = c.V0 - c.T1;
                                            mem.WriteU16(c.A2 - 16, (ushort)c.V0);
                                            mem.WriteU16(c.A2 - 8, (ushort)c.V0);
                                            c.V0 = mem.ReadU16(c.SP + 26);
                                            c.V0 = c.V0 + c.T1;
                                            mem.WriteU16(c.A2 + 8, (ushort)c.V0);
                                            mem.WriteU16(c.A2, (ushort)c.V0);
                                            // Slot = word at base+156 plus 4 × depth. The record's
                                            // low 24 bits take the slot's old link and the slot's
                                            // low 24 bits take the record's address, with both top
                                            // bytes kept, so a later record at the same depth goes
                                            // in front of an earlier one.
                                            c.V0 = 528482304u;
                                            c.A0 = mem.ReadU32(c.SP + 32);
                                            c.V0 = mem.ReadU32(c.V0 + 156);
                                            c.V1 = mem.ReadU32(c.S4);
                                            c.A0 = c.A0 << 2;
                                            c.A0 = c.A0 + c.V0;
                                            c.V0 = mem.ReadU32(c.A0);
                                            c.V1 = c.V1 & c.T7;
                                            c.V0 = c.V0 & c.T4;
                                            c.V1 = c.V1 | c.V0;
                                            mem.WriteU32(c.S4, c.V1);
                                            c.V0 = mem.ReadU32(c.A0);
                                            c.V1 = c.S4 & c.T4;
                                            c.V0 = c.V0 & c.T7;
                                            c.V0 = c.V0 | c.V1;
                                            mem.WriteU32(c.A0, c.V0);
                                        }
                                    }
                                }
                            }
                            // Indices wrap to 0..63 after each record: T5 and T3 advance by 7 and
                            // T2 by 4, so T5 = 60 becomes 3.
                            c.A3 = c.A3 + 40;
                            c.S6 = c.S6 + 40;
                            c.A2 = c.A2 + 40;
                            c.S4 = c.S4 + 40;
                            c.V0 = c.T5 + 7;
                            c.T5 = c.V0 & 63;
                            c.V0 = c.T3 + 7;
                            c.T3 = c.V0 & 63;
                            c.V0 = c.T2 + 4;
                            c.T2 = c.V0 & 63;
                            c.V0 = c.S5;
                            if (c.V0 == 0) {
                                break;
                            }
                            c.S5 = c.S5 - 1;
                        }

                        c.S5 = c.S5 - 1;
                    }
                }
            }
            // Reloads the registers saved in the enclosing 80-byte frame, including the S5 counter
            // and the S0–S2 and S4 values changed above.
            c.RA = mem.ReadU32(c.SP + 76);
            c.FP = mem.ReadU32(c.SP + 72);
            c.S7 = mem.ReadU32(c.SP + 68);
            c.S6 = mem.ReadU32(c.SP + 64);
            c.S5 = mem.ReadU32(c.SP + 60);
            c.S4 = mem.ReadU32(c.SP + 56);
            c.S3 = mem.ReadU32(c.SP + 52);
            c.S2 = mem.ReadU32(c.SP + 48);
            c.S1 = mem.ReadU32(c.SP + 44);
            c.S0 = mem.ReadU32(c.SP + 40);
            c.SP = c.SP + 80;
        }

        /// <summary>
        /// Prepares the object at base+164: it fills fields of its block at offset 144 from two
        /// tables indexed by the byte at offset 6 of the object's sub-block at offset 12. It then
        /// calls func_8003C344 with eight arguments and, for index values of 3 or more, adjusts the
        /// object's flags.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001245C(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Builds a 64-byte frame saving S0–S4 and RA; every call below may change temporaries,
            // so lasting values are kept in S registers.
            c.SP = c.SP - 64;
            mem.WriteU32(c.SP + 56, c.S4);
            c.S4 = 528482304u;
            c.A0 = 1u;
            c.V1 = mem.ReadU32(c.S4 + 164);
            c.A1 = c.A0;
            mem.WriteU32(c.SP + 60, c.RA);
            mem.WriteU32(c.SP + 52, c.S3);
            mem.WriteU32(c.SP + 48, c.S2);
            mem.WriteU32(c.SP + 44, c.S1);
            mem.WriteU32(c.SP + 40, c.S0);
            // S2, S1 and S3 are the object's words at offsets 12, 144 and 8. S0 addresses a
            // 24-byte table entry: (v << 1) + v = 3v and << 3 gives 24v, so a byte value of 2
            // selects offset 48.
            c.S2 = mem.ReadU32(c.V1 + 12);
            c.S1 = mem.ReadU32(c.V1 + 144);
            c.V0 = mem.ReadU8(c.S2 + 6);
            c.S3 = mem.ReadU32(c.V1 + 8);
            c.S0 = c.V0 << ((int)c.A0 & 0x1F);
            c.S0 = c.S0 + c.V0;
            c.S0 = c.S0 << 3;
            c.V0 = 2147614720u;
            c.V0 = c.V0 - 32268;
            c.S0 = c.S0 + c.V0;
            c.RA = 2147558580u;
            // func_80046D74 is called with A0 = A1 = 1.
            MediEvil_game.func_80046D74(c, m);
            // The bytes at S2+16 and S2+17 are multiplied by 16 into halfwords at S1+44 and S1+46
            // (5 becomes 80), and the halfwords at S1+48 and S1+52 are zeroed.
            c.V0 = mem.ReadU8(c.S2 + 16);
            c.V0 = c.V0 << 4;
            mem.WriteU16(c.S1 + 44, (ushort)c.V0);
            c.V0 = mem.ReadU8(c.S2 + 17);
            c.V1 = 2147614720u;
            mem.WriteU16(c.S1 + 48, (ushort)0);
            mem.WriteU16(c.S1 + 52, (ushort)0);
            c.V0 = c.V0 << 4;
            mem.WriteU16(c.S1 + 46, (ushort)c.V0);
            // S1+54 gets the first byte of the 8-byte entry selected by byte S0+6 in a second
            // table 32 bytes below the first.
            c.V0 = mem.ReadU8(c.S0 + 6);
            c.V1 = c.V1 - 32300;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = mem.ReadU8(c.V0);
            mem.WriteU16(c.S1 + 54, (ushort)c.V0);
            c.RA = 2147558648u;
            MediEvil_game.func_80047FC8(c, m);
            c.RA = 2147558656u;
            MediEvil_game.func_8004BABC(c, m);
            c.A0 = 4u;
            // Clears the word at S1+56, which func_800125B8 tests before calling func_80058E2C.
            mem.WriteU32(c.S1 + 56, 0u);
            // func_8003C344 gets A0 = 4 and A1–A3 = 0, with stack arguments at SP+16..36: the word
            // at S3+100, the halfwords at S0 and S0+2, the signed halfword at S3+98, the value 1
            // and S1.
            c.V0 = mem.ReadU32(c.S3 + 100);
            c.A1 = 0u;
            mem.WriteU32(c.SP + 16, c.V0);
            c.V0 = mem.ReadU16(c.S0);
            c.A2 = c.A1;
            // Shifting left 17 and then arithmetically right 16 doubles the halfword and
            // sign-extends the low 16 bits of the result: 100 gives 200 and 0x4000 gives -32768.
            c.V0 = c.V0 << 17;
            c.V0 = (uint)((int)c.V0 >> 16);
            mem.WriteU32(c.SP + 20, c.V0);
            c.V0 = mem.ReadU16(c.S0 + 2);
            c.A3 = c.A1;
            c.V0 = c.V0 << 17;
            c.V0 = (uint)((int)c.V0 >> 16);
            mem.WriteU32(c.SP + 24, c.V0);
            c.V1 = (uint)(short)mem.ReadU16(c.S3 + 98);
            c.V0 = 1u;
            mem.WriteU32(c.SP + 32, c.V0);
            mem.WriteU32(c.SP + 36, c.S1);
            mem.WriteU32(c.SP + 28, c.V1);
            c.RA = 2147558740u;
            MediEvil_game.func_8003C344(c, m);
            // For a byte at S2+6 of 3 or more, bits 2 and 3 of the object's byte at offset 52 are
            // cleared (mask 243) and bit 1 of its word at offset 80 is set. The object is re-read
            // from base+164 because the calls may have changed registers.
            c.V0 = mem.ReadU8(c.S2 + 6);
            c.V0 = (uint)(c.V0 < 3 ? 1 : 0);
            if (c.V0 == 0) {
                c.V1 = mem.ReadU32(c.S4 + 164);
                c.V0 = mem.ReadU8(c.V1 + 52);
                c.V0 = c.V0 & 243;
                mem.WriteU8(c.V1 + 52, (byte)c.V0);
                c.V1 = mem.ReadU32(c.S4 + 164);
                c.V0 = mem.ReadU32(c.V1 + 80);
                c.V0 = c.V0 | 2;
                mem.WriteU32(c.V1 + 80, c.V0);
            }
            c.RA = mem.ReadU32(c.SP + 60);
            c.S4 = mem.ReadU32(c.SP + 56);
            c.S3 = mem.ReadU32(c.SP + 52);
            c.S2 = mem.ReadU32(c.SP + 48);
            c.S1 = mem.ReadU32(c.SP + 44);
            c.S0 = mem.ReadU32(c.SP + 40);
            c.SP = c.SP + 64;
        }

        /// <summary>
        /// Calls func_80058E2C with the word at offset 56 of the object's block at offset 144, only
        /// when that word is nonzero; it saves and restores only RA.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800125B8(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.SP = c.SP - 24;
            mem.WriteU32(c.SP + 16, c.RA);
            c.V0 = mem.ReadU32(c.V0 + 144);
            c.A0 = mem.ReadU32(c.V0 + 56);
            if (c.A0 != 0) {
                c.RA = 2147558888u;
                MediEvil_game.func_80058E2C(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Branches on the object's signed byte at offset 92. Value 6 runs three passes of
        /// func_8003AEE0 and func_80011D6C with A2 = 2 and A3 = 1, then calls func_80046F04. Value
        /// 11 stores a func_80058614 result at block offset 56, runs four passes with A2 = 4 and A3
        /// = 0, then makes a final call chosen by the sub-block byte. Any other value returns
        /// without calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800125F8(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 48;
            mem.WriteU32(c.SP + 36, c.S1);
            c.S1 = 528482304u;
            c.A0 = mem.ReadU32(c.S1 + 164);
            c.V1 = 2148466688u;
            mem.WriteU32(c.SP + 40, c.S2);
            // S2 holds an address, and the word it points to is re-read on every pass as A0 for
            // func_80011D6C, so changes made between passes take effect.
            c.S2 = mem.ReadU32(c.V1 - 5768);
            c.V0 = 6u;
            mem.WriteU32(c.SP + 44, c.RA);
            mem.WriteU32(c.SP + 32, c.S0);
            // The byte is sign-extended, so a stored 0xFF compares as -1 and matches neither case.
            c.A1 = (uint)(sbyte)mem.ReadU8(c.A0 + 92);
            c.S0 = mem.ReadU32(c.A0 + 144);
            if (c.A1 == c.V0) {
                c.V0 = 11u;
            }
            else {
                c.V0 = 11u;
                if (c.A1 != c.V0) {
                    goto restoreRegisters;
                }
                // Clears bits 2 and 3 of the object's byte at offset 52 with the same 243 mask
                // used by func_8001245C.
                c.V0 = mem.ReadU8(c.A0 + 52);
                c.V0 = c.V0 & 243;
                mem.WriteU8(c.A0 + 52, (byte)c.V0);
                // func_80058614 receives the word at offset 4 of the block addressed by the
                // object's word at offset 112. Its result is kept at S0+56, the word func_800125B8
                // later passes on, and is also passed to func_80058BB8 with 0x1E, 9 and 0.
                c.V0 = mem.ReadU32(c.S1 + 164);
                c.V0 = mem.ReadU32(c.V0 + 112);
                c.A0 = mem.ReadU32(c.V0 + 4);
                c.RA = 2147559012u;
                MediEvil_game.func_80058614(c, m);
                c.A0 = c.V0;
                c.A1 = 0x1Eu;
                c.A2 = 9u;
                c.A3 = 0u;
                mem.WriteU32(c.S0 + 56, c.A0);
                c.RA = 2147559036u;
                MediEvil_game.func_80058BB8(c, m);
                c.V1 = mem.ReadU32(c.S1 + 164);
                c.V0 = mem.ReadU32(c.V1 + 80);
                c.S0 = 4u;
                // Sets bit 0x10 in the object's word at offset 80.
                c.V0 = c.V0 | 0x10;
                mem.WriteU32(c.V1 + 80, c.V0);
                c.A1 = 0u;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.A0 = mem.ReadU32(c.S1 + 164);
                    // Each pass gives func_8003AEE0 the object, A1 = 0 and the 16-byte-offset
                    // stack buffer at SP+16, then passes that same buffer to func_80011D6C as A1.
                    c.A2 = c.SP + 16;
                    c.RA = 2147559076u;
                    MediEvil_game.func_8003AEE0(c, m);
                    c.A1 = c.SP + 16;
                    c.A2 = 4u;
                    c.A0 = mem.ReadU32(c.S2);
                    c.A3 = 0u;
                    c.RA = 2147559096u;
                    func_80011D6C(c, m);
                    // The counter test uses only its low 16 bits as a signed value; starting from
                    // 4 it reaches 3, 2, 1 and then 0, so there are four passes.
                    c.V0 = c.S0 - 1;
                    c.S0 = c.V0;
                    c.V0 = c.V0 << 16;
                    if ((int)c.V0 <= 0) {
                        break;
                    }
                    c.A1 = 0u;
                }
                c.A1 = 0u;
                // The byte at offset 6 of the object's sub-block picks the final call: 0 or 1
                // gives A0 = 0x8D, 2 or 3 gives A0 = 0x8F, and any other value returns without
                // calling func_80048548. A1 is always 1.
                c.V0 = 528482304u;
                c.V0 = mem.ReadU32(c.V0 + 164);
                c.V0 = mem.ReadU32(c.V0 + 12);
                c.V1 = mem.ReadU8(c.V0 + 6);
                c.V0 = 1u;
                if (c.V1 == c.V0) {
                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                }
                else {
                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                    if (c.V0 != 0) {
                        if (c.V1 == 0) {
                            c.A0 = 0x8Du;
                            goto playSound;
                        }
                        c.A0 = 0x8Du;
                        goto restoreRegisters;
                    }
                    c.V0 = 2u;
                    if (c.V1 == c.V0) {
                        c.V0 = 3u;
                        goto pickSecondSound;
                    }
                    c.V0 = 3u;
                    if (c.V1 == c.V0) {
                        c.A0 = 0x8Fu;
                        goto playSound;
                    }
                    c.A0 = 0x8Fu;
                    goto restoreRegisters;
                }
                c.A0 = 0x8Du;
                goto playSound;
                pickSecondSound: ;
                c.A0 = 0x8Fu;
                playSound: ;
                c.A1 = 1u;
                c.RA = 2147559224u;
                MediEvil_game.func_80048548(c, m);
                goto restoreRegisters;
            }
            // Same loop shape as above but with three passes, A2 = 2 and A3 = 1.
            c.S0 = 3u;
            c.A1 = 0u;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A0 = mem.ReadU32(c.S1 + 164);
                c.A2 = c.SP + 16;
                c.RA = 2147559252u;
                MediEvil_game.func_8003AEE0(c, m);
                c.A1 = c.SP + 16;
                c.A2 = 2u;
                c.A0 = mem.ReadU32(c.S2);
                c.A3 = 1u;
                c.RA = 2147559272u;
                func_80011D6C(c, m);
                c.V0 = c.S0 - 1;
                c.S0 = c.V0;
                c.V0 = c.V0 << 16;
                if ((int)c.V0 <= 0) {
                    break;
                }
                c.A1 = 0u;
            }
            c.A1 = 0u;
            // func_80046F04 runs once after the three passes, with A1 = 0.
            c.RA = 2147559300u;
            MediEvil_game.func_80046F04(c, m);
            // Every path, including the early return for other byte values, joins here to reload
            // RA and S0–S2 and release the 48-byte frame.
            restoreRegisters: ;
            c.RA = mem.ReadU32(c.SP + 44);
            c.S2 = mem.ReadU32(c.SP + 40);
            c.S1 = mem.ReadU32(c.SP + 36);
            c.S0 = mem.ReadU32(c.SP + 32);
            c.SP = c.SP + 48;
        }
    }
}
