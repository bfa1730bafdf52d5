/*
 * Two entry points that each finish one step of a 24-step loop. Each step packs fields of a source
 * record at S0 into four 16-bit slots of a table. The table is reached through a pointer stored at
 * 2148466688 - 13884, and S3 picks the slot group. The bits of S1 choose which fields are written,
 * and a nonzero S2 makes every field be written. The two methods differ only in the top nibble
 * they place in the first slot, 0xC000 or 0xD000. After each step they advance S4 and S5 and hand
 * control to func_800C24C0 until S4 reaches 24; after that they run a two-pass loop on stack
 * words, restore S0–S5 and RA, and pop the 56-byte frame.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using System;
using System.Runtime.CompilerServices;

namespace Recompiled {

    public static partial class MediEvil_game {
        /// <summary>
        /// Expects S0 to address the source record, S3 to hold a halfword index into the table, S1
        /// to hold field-select bits and SP to address a frame whose words at 24..48 hold saved
        /// registers. A1 as it arrives is kept for the first slot when the halfword at S0+8 lies in
        /// 0..127. This method pops the 56-byte frame itself even though it never pushed it, so it
        /// must only be entered with that frame in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800C25E4(CpuContext c, IMemory m) {
            // The IMemory passed in must be a PSMemory; any other implementation makes this cast
            // throw InvalidCastException.
            PSMemory ps = (PSMemory)m;
            // This constant is the only thing that sets this entry point apart from func_800C25EC,
            // which uses 0xD000.
            c.A0 = UInt32.MaxValue & 0xC000;
            // As a 16-bit value 0xC000 is -16384, which is nonzero, so this clamp block always
            // runs.
            if ((int)(short)c.A0 != (int)0) {
                // Reads the halfword at S0+8 sign-extended. Values of 128 or more set A1 to 0x7F
                // and negative values set it to 0; for example, 200 gives 0x7F.
                c.V1 = (UInt32)(Int32)((Int16)(ps.ReadU16((UInt32)(c.S0 + 8))));
                c.V0 = (UInt32)((int)c.V1 < (int)128 ? 1 : 0);
                if ((int)c.V0 == 0) {
                    c.A1 = UInt32.MaxValue & 0x7F;
                } else if ((int)c.V1 < (int)0) {
                    c.A1 = UInt32.MaxValue & 0x0;
                }
            }
            // Loads the table base pointer. Every slot written below is found the same way, by
            // reloading this pointer and adding S3 * 2.
            c.V0 = (UInt32)2148466688;
            c.V0 = (UInt32)ps.ReadU32((UInt32)(c.V0 - 13884));
            // S3 is a halfword index, so it is doubled into a byte offset; for example, S3 = 5
            // gives offset 10.
            c.V1 = (UInt32)(c.S3 << (int)1);
            c.V1 = (UInt32)(c.V1 + c.V0);
            // The first slot gets the clamped value in its low bits and the constant in its top
            // bits; A1 = 0x7F gives 0xC07F.
            c.V0 = (UInt32)(c.A1 | c.A0);
            ps.WriteU16((UInt32)c.V1, (UInt16)c.V0);
            // Every gate below follows this pattern. A nonzero S2 skips the S1 test, so the
            // section always runs; otherwise the section runs only if its S1 bit, here 2, is set.
            if ((int)c.S2 != (int)0) {
                c.V0 = (UInt32)(c.S1 & 2);
            } else {
                c.V0 = (UInt32)(c.S1 & 2);
                if ((int)c.V0 == 0) {
                    goto L8;
                }
            }
            // The default for the second slot is the low 15 bits of the halfword at S0+10 with a
            // top field of zero. This pair is kept when the S1 bit 8 gate below fails.
            c.V0 = (UInt32)ps.ReadU16((UInt32)(c.S0 + 10));
            c.A0 = UInt32.MaxValue & 0x0;
            if ((int)c.S2 != (int)0) {
                c.A1 = (UInt32)(c.V0 & 32767);
            } else {
                c.A1 = (UInt32)(c.V0 & 32767);
                c.V0 = (UInt32)(c.S1 & 8);
                if ((int)c.V0 == 0) {
                    goto L7;
                }
            }
            // Turns the halfword at S0+14 into a table index by subtracting 1 and sign-extending.
            // For example, 3 gives index 2. A value of 0 gives -1, which as unsigned fails the < 7
            // test, so A0 stays 0; a value of 8 gives 7 and also fails. Only the values 1..7 reach
            // the table.
            c.V0 = (UInt32)ps.ReadU16((UInt32)(c.S0 + 14));
            c.V0 = (UInt32)(c.V0 - 1);
            c.V0 = (UInt32)(c.V0 << (int)16);
            c.V1 = (UInt32)((Int32)c.V0 >> (int)16);
            c.V0 = (UInt32)(c.V1 < 7u ? 1 : 0);
            if ((int)c.V0 == 0) {
                c.V0 = (UInt32)(c.V1 << (int)2);
            } else {
                c.V0 = (UInt32)(c.V1 << (int)2);
                // Each entry of the seven-entry word table at 2148270080 + 31792 is four bytes,
                // hence the index shifted left by 2.
                c.At = (UInt32)2148270080;
                c.At = (UInt32)(c.At + c.V0);
                c.V0 = (UInt32)ps.ReadU32((UInt32)(c.At + 31792));
                // The loaded word is compared against seven known code addresses. Each match jumps
                // to a label that sets the top field A0 to one of 0x8000 through 0xE000, in steps
                // of 0x1000.
                UInt32 jumpAddr = c.V0;
                if (jumpAddr <= 2148279988u) {
                    if (jumpAddr == 2148279972u) goto L_800C26B0;
                    if (jumpAddr == 2148279980u) goto L_800C26C0;
                    if (jumpAddr == 2148279988u) goto L_800C26D0;
                } else {
                    if (jumpAddr <= 2148280004u) {
                        if (jumpAddr == 2148279996u) goto L_800C26E0;
                        if (jumpAddr == 2148280004u) goto L_800C26F0;
                    } else {
                        if (jumpAddr == 2148280012u) goto L_800C2700;
                        if (jumpAddr == 2148280020u) goto L_800C2710;
                    }
                }
                // A word matching none of the seven addresses goes to Dispatcher.Call, and the
                // method then returns at once. All later slot writes, the loop step and the frame
                // pop are skipped on this path.
                Dispatcher.Call(c, m, c.V0);
                return;
                L_800C26B0:
                c.A0 = UInt32.MaxValue & 0x8000;
                goto L7;
                L_800C26C0:
                c.A0 = UInt32.MaxValue & 0x9000;
                goto L7;
                L_800C26D0:
                c.A0 = UInt32.MaxValue & 0xA000;
                goto L7;
                L_800C26E0:
                c.A0 = UInt32.MaxValue & 0xB000;
                goto L7;
                L_800C26F0:
                c.A0 = UInt32.MaxValue & 0xC000;
                goto L7;
                L_800C2700:
                c.A0 = UInt32.MaxValue & 0xD000;
                goto L7;
                L_800C2710:
                c.A0 = UInt32.MaxValue & 0xE000;
            }
            // Reached with A0 = 0 when the table was skipped, and then A1 keeps its unclamped
            // 15-bit value. With a nonzero A0 the value is clamped to 0..127 as for the first
            // slot; values in range keep the masked read, which is equal to them.
            L7:
            if ((int)c.A0 != (int)0) {
                c.V1 = (UInt32)(Int32)((Int16)(ps.ReadU16((UInt32)(c.S0 + 10))));
                c.V0 = (UInt32)((int)c.V1 < (int)128 ? 1 : 0);
                if ((int)c.V0 == 0) {
                    c.A1 = UInt32.MaxValue & 0x7F;
                } else if ((int)c.V1 < (int)0) {
                    c.A1 = UInt32.MaxValue & 0x0;
                }
            }
            // Writes the second slot, two bytes after the first, as A1 | A0. For example, A0 =
            // 0xA000 and A1 = 0x30 give 0xA030.
            c.V0 = (UInt32)2148466688;
            c.V0 = (UInt32)ps.ReadU32((UInt32)(c.V0 - 13884));
            c.V1 = (UInt32)(c.S3 << (int)1);
            c.V1 = (UInt32)(c.V1 + c.V0);
            c.V0 = (UInt32)(c.A1 | c.A0);
            ps.WriteU16((UInt32)(c.V1 + 2), (UInt16)c.V0);
            L8:
            if ((int)c.S2 != (int)0) {
                c.V0 = (UInt32)(c.S1 & 128);
            } else {
                c.V0 = (UInt32)(c.S1 & 128);
                if ((int)c.V0 == 0) {
                    goto L9;
                }
            }
            c.A1 = (UInt32)ps.ReadU32((UInt32)(c.S0 + 28));
            c.A0 = (UInt32)(c.S3 | 3);
            // RA is loaded with the resume address before the call, as a callee reading c.RA as
            // its return address would expect.
            c.RA = UInt32.MaxValue & 0x800C273C;
            func_800BC41C(c, m);
            L9:
            if ((int)c.S2 != (int)0) {
                c.V0 = UInt32.MaxValue & 0x10000;
            } else {
                c.V0 = UInt32.MaxValue & 0x10000;
                c.V0 = (UInt32)(c.S1 & c.V0);
                if ((int)c.V0 == 0) {
                    goto L10;
                }
            }
            c.A1 = (UInt32)ps.ReadU32((UInt32)(c.S0 + 32));
            c.A0 = (UInt32)(c.S3 | 7);
            c.RA = UInt32.MaxValue & 0x800C275C;
            func_800BC41C(c, m);
            L10:
            if ((int)c.S2 != (int)0) {
                c.V0 = (UInt32)(c.S3 << (int)1);
            } else {
                c.V0 = (UInt32)(c.S3 << (int)1);
                c.V0 = UInt32.MaxValue & 0x20000;
                c.V0 = (UInt32)(c.S1 & c.V0);
                if ((int)c.V0 == 0) {
                    c.V0 = (UInt32)(c.S3 << (int)1);
                    goto L11;
                }
                c.V0 = (UInt32)(c.S3 << (int)1);
            }
            // Copies the halfword at S0+58 whole into slot +8. It runs before the bit-field merges
            // into slot +8 further down, so those merges land on top of it rather than being
            // erased.
            c.V1 = (UInt32)2148466688;
            c.V1 = (UInt32)ps.ReadU32((UInt32)(c.V1 - 13884));
            c.A0 = (UInt32)ps.ReadU16((UInt32)(c.S0 + 58));
            c.V0 = (UInt32)(c.V0 + c.V1);
            ps.WriteU16((UInt32)(c.V0 + 8), (UInt16)c.A0);
            L11:
            if ((int)c.S2 != (int)0) {
                c.V0 = (UInt32)(c.S3 << (int)1);
            } else {
                c.V0 = (UInt32)(c.S3 << (int)1);
                c.V0 = UInt32.MaxValue & 0x40000;
                c.V0 = (UInt32)(c.S1 & c.V0);
                if ((int)c.V0 == 0) {
                    c.V0 = (UInt32)(c.S3 << (int)1);
                    goto L12;
                }
                c.V0 = (UInt32)(c.S3 << (int)1);
            }
            c.V1 = (UInt32)2148466688;
            c.V1 = (UInt32)ps.ReadU32((UInt32)(c.V1 - 13884));
            c.A0 = (UInt32)ps.ReadU16((UInt32)(c.S0 + 60));
            c.V0 = (UInt32)(c.V0 + c.V1);
            ps.WriteU16((UInt32)(c.V0 + 10), (UInt16)c.A0);
            L12:
            if ((int)c.S2 != (int)0) {
                c.V0 = (UInt32)(c.S1 & 2048);
            } else {
                c.V0 = (UInt32)(c.S1 & 2048);
                if ((int)c.V0 == 0) {
                    goto L14;
                }
            }
            // This value is read unsigned, so only values of 128 or more need clamping, and they
            // become 0x7F.
            c.A1 = (UInt32)ps.ReadU16((UInt32)(c.S0 + 48));
            c.V0 = (UInt32)(c.A1 < 128u ? 1 : 0);
            if ((int)c.V0 == 0) {
                c.A1 = UInt32.MaxValue & 0x7F;
            }
            // A2 supplies bit 7 of the high byte. It stays 0 unless S2 is nonzero or S1 bit 0x100
            // is set and the word at S0+36 equals 5, in which case it becomes 0x80.
            if ((int)c.S2 != (int)0) {
                c.A2 = UInt32.MaxValue & 0x0;
            } else {
                c.A2 = UInt32.MaxValue & 0x0;
                c.V0 = (UInt32)(c.S1 & 256);
                if ((int)c.V0 == 0) {
                    goto L13;
                }
            }
            c.V1 = (UInt32)ps.ReadU32((UInt32)(c.S0 + 36));
            c.V0 = UInt32.MaxValue & 0x5;
            if ((int)c.V1 == (int)c.V0) {
                c.A2 = UInt32.MaxValue & 0x80;
            }
            L13:
            c.V0 = (UInt32)2148466688;
            c.V0 = (UInt32)ps.ReadU32((UInt32)(c.V0 - 13884));
            c.A0 = (UInt32)(c.S3 << (int)1);
            c.A0 = (UInt32)(c.A0 + c.V0);
            c.V0 = (UInt32)ps.ReadU16((UInt32)(c.A0 + 8));
            c.V1 = (UInt32)(c.V0 & 255);
            c.V0 = (UInt32)(c.A1 | c.A2);
            c.V0 = (UInt32)(c.V0 << (int)8);
            c.V1 = (UInt32)(c.V1 | c.V0);
            ps.WriteU16((UInt32)(c.A0 + 8), (UInt16)c.V1);
            L14:
            if ((int)c.S2 != (int)0) {
                c.V0 = (UInt32)(c.S1 & 4096);
            } else {
                c.V0 = (UInt32)(c.S1 & 4096);
                if ((int)c.V0 == 0) {
                    goto L15;
                }
            }
            // Clamped to 15 so it fits four bits. For example, slot 0xC034 with A1 = 9 is masked
            // to 0xC004 and becomes 0xC094.
            c.A1 = (UInt32)ps.ReadU16((UInt32)(c.S0 + 50));
            c.V0 = (UInt32)(c.A1 < 16u ? 1 : 0);
            if ((int)c.V0 == 0) {
                c.A1 = UInt32.MaxValue & 0xF;
            }
            c.V0 = (UInt32)2148466688;
            c.V0 = (UInt32)ps.ReadU32((UInt32)(c.V0 - 13884));
            c.A0 = (UInt32)(c.S3 << (int)1);
            c.A0 = (UInt32)(c.A0 + c.V0);
            c.V0 = (UInt32)ps.ReadU16((UInt32)(c.A0 + 8));
            c.V1 = (UInt32)(c.A1 << (int)4);
            c.V0 = (UInt32)(c.V0 & 0xFF0F);
            c.V0 = (UInt32)(c.V0 | c.V1);
            ps.WriteU16((UInt32)(c.A0 + 8), (UInt16)c.V0);
            L15:
            if ((int)c.S2 != (int)0) {
                c.V0 = (UInt32)(c.S1 & 8192);
            } else {
                c.V0 = (UInt32)(c.S1 & 8192);
                if ((int)c.V0 == 0) {
                    goto L19;
                }
            }
            c.A1 = (UInt32)ps.ReadU16((UInt32)(c.S0 + 52));
            c.V0 = (UInt32)(c.A1 < 128u ? 1 : 0);
            if ((int)c.V0 == 0) {
                c.A1 = UInt32.MaxValue & 0x7F;
            }
            // A2 defaults to 0x100 and is replaced only when S2 is nonzero or S1 bit 0x200 is set.
            if ((int)c.S2 != (int)0) {
                c.A2 = UInt32.MaxValue & 0x100;
            } else {
                c.A2 = UInt32.MaxValue & 0x100;
                c.V0 = (UInt32)(c.S1 & 512);
                if ((int)c.V0 == 0) {
                    goto L18;
                }
            }
            // Maps the word at S0+40 to A2: 5 gives 0x200, 7 gives 0x300, 1 gives 0, and every
            // other value, negatives included, keeps 0x100.
            c.V1 = (UInt32)ps.ReadU32((UInt32)(c.S0 + 40));
            c.V0 = UInt32.MaxValue & 0x5;
            if ((int)c.V1 == (int)c.V0) {
                c.V0 = (UInt32)((int)c.V1 < (int)6 ? 1 : 0);
            } else {
                c.V0 = (UInt32)((int)c.V1 < (int)6 ? 1 : 0);
                if ((int)c.V0 == 0) {
                    c.V0 = UInt32.MaxValue & 0x1;
                } else {
                    c.V0 = UInt32.MaxValue & 0x1;
                    if ((int)c.V1 != (int)c.V0) {
                        goto L18;
                    }
                    goto L16;
                }
                c.V0 = UInt32.MaxValue & 0x7;
                if ((int)c.V1 != (int)c.V0) {
                    goto L18;
                }
                goto L17;
                L16:
                c.A2 = UInt32.MaxValue & 0x0;
                goto L18;
            }
            // This is the target for a word of 5: the equality branch above falls through to here.
            c.A2 = UInt32.MaxValue & 0x200;
            goto L18;
            L17:
            c.A2 = UInt32.MaxValue & 0x300;
            L18:
            c.V0 = (UInt32)2148466688;
            c.V0 = (UInt32)ps.ReadU32((UInt32)(c.V0 - 13884));
            c.A0 = (UInt32)(c.S3 << (int)1);
            c.A0 = (UInt32)(c.A0 + c.V0);
            c.V0 = (UInt32)ps.ReadU16((UInt32)(c.A0 + 10));
            c.V1 = (UInt32)(c.V0 & 63);
            c.V0 = (UInt32)(c.A1 | c.A2);
            c.V0 = (UInt32)(c.V0 << (int)6);
            c.V1 = (UInt32)(c.V1 | c.V0);
            ps.WriteU16((UInt32)(c.A0 + 10), (UInt16)c.V1);
            L19:
            if ((int)c.S2 != (int)0) {
                c.V0 = (UInt32)(c.S1 & 16384);
            } else {
                c.V0 = (UInt32)(c.S1 & 16384);
                if ((int)c.V0 == 0) {
                    goto L21;
                }
            }
            c.A1 = (UInt32)ps.ReadU16((UInt32)(c.S0 + 54));
            c.V0 = (UInt32)(c.A1 < 32u ? 1 : 0);
            if ((int)c.V0 == 0) {
                c.A1 = UInt32.MaxValue & 0x1F;
            }
            if ((int)c.S2 != (int)0) {
                c.A2 = UInt32.MaxValue & 0x0;
            } else {
                c.A2 = UInt32.MaxValue & 0x0;
                c.V0 = (UInt32)(c.S1 & 1024);
                if ((int)c.V0 == 0) {
                    goto L20;
                }
            }
            // A2 becomes 0x20 only when the word at S0+44 is 7; a value of 3 and all other values
            // leave it 0. This test runs only when S2 is nonzero or S1 bit 0x400 is set.
            c.V1 = (UInt32)ps.ReadU32((UInt32)(c.S0 + 44));
            c.V0 = UInt32.MaxValue & 0x3;
            if ((int)c.V1 == (int)c.V0) {
                c.V0 = UInt32.MaxValue & 0x7;
            } else {
                c.V0 = UInt32.MaxValue & 0x7;
                if ((int)c.V1 == (int)c.V0) {
                    c.A2 = UInt32.MaxValue & 0x20;
                }
            }
            L20:
            c.V0 = (UInt32)2148466688;
            c.V0 = (UInt32)ps.ReadU32((UInt32)(c.V0 - 13884));
            c.A0 = (UInt32)(c.S3 << (int)1);
            c.A0 = (UInt32)(c.A0 + c.V0);
            c.V0 = (UInt32)ps.ReadU16((UInt32)(c.A0 + 10));
            c.V1 = (UInt32)(c.A1 | c.A2);
            c.V0 = (UInt32)(c.V0 & 65472);
            c.V0 = (UInt32)(c.V0 | c.V1);
            ps.WriteU16((UInt32)(c.A0 + 10), (UInt16)c.V0);
            L21:
            if ((int)c.S2 != (int)0) {
                c.V0 = (UInt32)(c.S1 & 32768);
            } else {
                c.V0 = (UInt32)(c.S1 & 32768);
                if ((int)c.V0 == 0) {
                    goto L22;
                }
            }
            c.A1 = (UInt32)ps.ReadU16((UInt32)(c.S0 + 56));
            c.V0 = (UInt32)(c.A1 < 16u ? 1 : 0);
            if ((int)c.V0 == 0) {
                c.A1 = UInt32.MaxValue & 0xF;
            }
            // Replaces only bits 0–3 of slot +8. For example, 0xC094 with A1 = 15 becomes 0xC09F.
            c.V0 = (UInt32)2148466688;
            c.V0 = (UInt32)ps.ReadU32((UInt32)(c.V0 - 13884));
            c.V1 = (UInt32)(c.S3 << (int)1);
            c.V1 = (UInt32)(c.V1 + c.V0);
            c.V0 = (UInt32)ps.ReadU16((UInt32)(c.V1 + 8));
            c.V0 = (UInt32)(c.V0 & 0xFFF0);
            c.V0 = (UInt32)(c.V0 | c.A1);
            ps.WriteU16((UInt32)(c.V1 + 8), (UInt16)c.V0);
            L22:
            c.S4 = (UInt32)(c.S4 + 1);
            c.V0 = (UInt32)((int)c.S4 < (int)24 ? 1 : 0);
            if ((int)c.V0 != (int)0) {
                c.S5 = (UInt32)(c.S5 + 2);
                func_800C24C0(c, m);
                return;
            }
            // On the final step, S5 is still advanced, and two stack words are set up: a value at
            // SP+20 starting at 1 and a counter at SP+16 starting at 0.
            c.S5 = (UInt32)(c.S5 + 2);
            c.V0 = UInt32.MaxValue & 0x1;
            ps.WriteU32((UInt32)(c.SP + 20), (UInt32)c.V0);
            ps.WriteU32((UInt32)(c.SP + 16), (UInt32)UInt32.MaxValue & 0x0);
            goto L24;
            L23:
            Interrupts.Poll(c, m);
            c.V1 = (UInt32)ps.ReadU32((UInt32)(c.SP + 20));
            c.V0 = (UInt32)(c.V1 << (int)1);
            c.V0 = (UInt32)(c.V0 + c.V1);
            c.V0 = (UInt32)(c.V0 << (int)2);
            c.V0 = (UInt32)(c.V0 + c.V1);
            ps.WriteU32((UInt32)(c.SP + 20), (UInt32)c.V0);
            c.V0 = (UInt32)ps.ReadU32((UInt32)(c.SP + 16));
            c.V0 = (UInt32)(c.V0 + 1);
            ps.WriteU32((UInt32)(c.SP + 16), (UInt32)c.V0);
            L24:
            c.V0 = (UInt32)ps.ReadU32((UInt32)(c.SP + 16));
            c.V0 = (UInt32)((int)c.V0 < (int)2 ? 1 : 0);
            if ((int)c.V0 != (int)0) {
                goto L23;
            }
            // Restores RA and S5 down to S0 from the frame words at 48 down to 24, then drops the
            // 56-byte frame.
            c.RA = (UInt32)ps.ReadU32((UInt32)(c.SP + 48));
            c.S5 = (UInt32)ps.ReadU32((UInt32)(c.SP + 44));
            c.S4 = (UInt32)ps.ReadU32((UInt32)(c.SP + 40));
            c.S3 = (UInt32)ps.ReadU32((UInt32)(c.SP + 36));
            c.S2 = (UInt32)ps.ReadU32((UInt32)(c.SP + 32));
            c.S1 = (UInt32)ps.ReadU32((UInt32)(c.SP + 28));
            c.S0 = (UInt32)ps.ReadU32((UInt32)(c.SP + 24));
            c.SP = (UInt32)(c.SP + 56);
        }

        /// <summary>
        /// Same steps as func_800C25E4, with 0xD000 as the top field of the first slot. It shares
        /// the same frame, register inputs and early return through Dispatcher.Call, so any change
        /// to one method needs the matching change in the other.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800C25EC(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            // As a 16-bit value 0xD000 is -12288, which is nonzero, so the clamp block below
            // always runs here too.
            c.A0 = UInt32.MaxValue & 0xD000;
            if ((int)(short)c.A0 != (int)0) {
                c.V1 = (UInt32)(Int32)((Int16)(ps.ReadU16((UInt32)(c.S0 + 8))));
                c.V0 = (UInt32)((int)c.V1 < (int)128 ? 1 : 0);
                if ((int)c.V0 == 0) {
                    c.A1 = UInt32.MaxValue & 0x7F;
                } else if ((int)c.V1 < (int)0) {
                    c.A1 = UInt32.MaxValue & 0x0;
                }
            }
            // The first slot receives 0xD000 | A1; for example, A1 = 0x7F gives 0xD07F.
            c.V0 = (UInt32)2148466688;
            c.V0 = (UInt32)ps.ReadU32((UInt32)(c.V0 - 13884));
            c.V1 = (UInt32)(c.S3 << (int)1);
            c.V1 = (UInt32)(c.V1 + c.V0);
            c.V0 = (UInt32)(c.A1 | c.A0);
            ps.WriteU16((UInt32)c.V1, (UInt16)c.V0);
            if ((int)c.S2 != (int)0) {
                c.V0 = (UInt32)(c.S1 & 2);
            } else {
                c.V0 = (UInt32)(c.S1 & 2);
                if ((int)c.V0 == 0) {
                    goto L8;
                }
            }
            c.V0 = (UInt32)ps.ReadU16((UInt32)(c.S0 + 10));
            c.A0 = UInt32.MaxValue & 0x0;
            if ((int)c.S2 != (int)0) {
                c.A1 = (UInt32)(c.V0 & 32767);
            } else {
                c.A1 = (UInt32)(c.V0 & 32767);
                c.V0 = (UInt32)(c.S1 & 8);
                if ((int)c.V0 == 0) {
                    goto L7;
                }
            }
            // The index is again the halfword at S0+14 minus 1; only the values 1..7 select a
            // table entry.
            c.V0 = (UInt32)ps.ReadU16((UInt32)(c.S0 + 14));
            c.V0 = (UInt32)(c.V0 - 1);
            c.V0 = (UInt32)(c.V0 << (int)16);
            c.V1 = (UInt32)((Int32)c.V0 >> (int)16);
            c.V0 = (UInt32)(c.V1 < 7u ? 1 : 0);
            if ((int)c.V0 == 0) {
                c.V0 = (UInt32)(c.V1 << (int)2);
            } else {
                c.V0 = (UInt32)(c.V1 << (int)2);
                c.At = (UInt32)2148270080;
                c.At = (UInt32)(c.At + c.V0);
                c.V0 = (UInt32)ps.ReadU32((UInt32)(c.At + 31792));
                UInt32 jumpAddr = c.V0;
                if (jumpAddr <= 2148279988u) {
                    if (jumpAddr == 2148279972u) goto L_800C26B0;
                    if (jumpAddr == 2148279980u) goto L_800C26C0;
                    if (jumpAddr == 2148279988u) goto L_800C26D0;
                } else {
                    if (jumpAddr <= 2148280004u) {
                        if (jumpAddr == 2148279996u) goto L_800C26E0;
                        if (jumpAddr == 2148280004u) goto L_800C26F0;
                    } else {
                        if (jumpAddr == 2148280012u) goto L_800C2700;
                        if (jumpAddr == 2148280020u) goto L_800C2710;
                    }
                }
                // A table word outside the seven known addresses leaves the table slots partly
                // written and S4 not advanced.
                Dispatcher.Call(c, m, c.V0);
                return;
                L_800C26B0:
                c.A0 = UInt32.MaxValue & 0x8000;
                goto L7;
                L_800C26C0:
                c.A0 = UInt32.MaxValue & 0x9000;
                goto L7;
                L_800C26D0:
                c.A0 = UInt32.MaxValue & 0xA000;
                goto L7;
                L_800C26E0:
                c.A0 = UInt32.MaxValue & 0xB000;
                goto L7;
                L_800C26F0:
                c.A0 = UInt32.MaxValue & 0xC000;
                goto L7;
                L_800C2700:
                c.A0 = UInt32.MaxValue & 0xD000;
                goto L7;
                L_800C2710:
                c.A0 = UInt32.MaxValue & 0xE000;
            }
            // With A0 = 0 the second slot takes the unclamped low 15 bits of the halfword at
            // S0+10.
            L7:
            if ((int)c.A0 != (int)0) {
                c.V1 = (UInt32)(Int32)((Int16)(ps.ReadU16((UInt32)(c.S0 + 10))));
                c.V0 = (UInt32)((int)c.V1 < (int)128 ? 1 : 0);
                if ((int)c.V0 == 0) {
                    c.A1 = UInt32.MaxValue & 0x7F;
                } else if ((int)c.V1 < (int)0) {
                    c.A1 = UInt32.MaxValue & 0x0;
                }
            }
            c.V0 = (UInt32)2148466688;
            c.V0 = (UInt32)ps.ReadU32((UInt32)(c.V0 - 13884));
            c.V1 = (UInt32)(c.S3 << (int)1);
            c.V1 = (UInt32)(c.V1 + c.V0);
            c.V0 = (UInt32)(c.A1 | c.A0);
            ps.WriteU16((UInt32)(c.V1 + 2), (UInt16)c.V0);
            L8:
            if ((int)c.S2 != (int)0) {
                c.V0 = (UInt32)(c.S1 & 128);
            } else {
                c.V0 = (UInt32)(c.S1 & 128);
                if ((int)c.V0 == 0) {
                    goto L9;
                }
            }
            c.A1 = (UInt32)ps.ReadU32((UInt32)(c.S0 + 28));
            c.A0 = (UInt32)(c.S3 | 3);
            c.RA = UInt32.MaxValue & 0x800C273C;
            // func_800BC41C receives A0 = S3 | 3 and A1 = the word at S0+28.
            func_800BC41C(c, m);
            L9:
            if ((int)c.S2 != (int)0) {
                c.V0 = UInt32.MaxValue & 0x10000;
            } else {
                c.V0 = UInt32.MaxValue & 0x10000;
                c.V0 = (UInt32)(c.S1 & c.V0);
                if ((int)c.V0 == 0) {
                    goto L10;
                }
            }
            c.A1 = (UInt32)ps.ReadU32((UInt32)(c.S0 + 32));
            c.A0 = (UInt32)(c.S3 | 7);
            c.RA = UInt32.MaxValue & 0x800C275C;
            func_800BC41C(c, m);
            L10:
            if ((int)c.S2 != (int)0) {
                c.V0 = (UInt32)(c.S3 << (int)1);
            } else {
                c.V0 = (UInt32)(c.S3 << (int)1);
                c.V0 = UInt32.MaxValue & 0x20000;
                c.V0 = (UInt32)(c.S1 & c.V0);
                if ((int)c.V0 == 0) {
                    c.V0 = (UInt32)(c.S3 << (int)1);
                    goto L11;
                }
                c.V0 = (UInt32)(c.S3 << (int)1);
            }
            c.V1 = (UInt32)2148466688;
            c.V1 = (UInt32)ps.ReadU32((UInt32)(c.V1 - 13884));
            // The whole-halfword copies into slots +8 and +10 come before the field merges, so the
            // merges override the matching bits.
            c.A0 = (UInt32)ps.ReadU16((UInt32)(c.S0 + 58));
            c.V0 = (UInt32)(c.V0 + c.V1);
            ps.WriteU16((UInt32)(c.V0 + 8), (UInt16)c.A0);
            L11:
            if ((int)c.S2 != (int)0) {
                c.V0 = (UInt32)(c.S3 << (int)1);
            } else {
                c.V0 = (UInt32)(c.S3 << (int)1);
                c.V0 = UInt32.MaxValue & 0x40000;
                c.V0 = (UInt32)(c.S1 & c.V0);
                if ((int)c.V0 == 0) {
                    c.V0 = (UInt32)(c.S3 << (int)1);
                    goto L12;
                }
                c.V0 = (UInt32)(c.S3 << (int)1);
            }
            c.V1 = (UInt32)2148466688;
            c.V1 = (UInt32)ps.ReadU32((UInt32)(c.V1 - 13884));
            c.A0 = (UInt32)ps.ReadU16((UInt32)(c.S0 + 60));
            c.V0 = (UInt32)(c.V0 + c.V1);
            ps.WriteU16((UInt32)(c.V0 + 10), (UInt16)c.A0);
            L12:
            if ((int)c.S2 != (int)0) {
                c.V0 = (UInt32)(c.S1 & 2048);
            } else {
                c.V0 = (UInt32)(c.S1 & 2048);
                if ((int)c.V0 == 0) {
                    goto L14;
                }
            }
            c.A1 = (UInt32)ps.ReadU16((UInt32)(c.S0 + 48));
            c.V0 = (UInt32)(c.A1 < 128u ? 1 : 0);
            if ((int)c.V0 == 0) {
                c.A1 = UInt32.MaxValue & 0x7F;
            }
            if ((int)c.S2 != (int)0) {
                c.A2 = UInt32.MaxValue & 0x0;
            } else {
                c.A2 = UInt32.MaxValue & 0x0;
                c.V0 = (UInt32)(c.S1 & 256);
                if ((int)c.V0 == 0) {
                    goto L13;
                }
            }
            c.V1 = (UInt32)ps.ReadU32((UInt32)(c.S0 + 36));
            c.V0 = UInt32.MaxValue & 0x5;
            if ((int)c.V1 == (int)c.V0) {
                c.A2 = UInt32.MaxValue & 0x80;
            }
            L13:
            c.V0 = (UInt32)2148466688;
            c.V0 = (UInt32)ps.ReadU32((UInt32)(c.V0 - 13884));
            c.A0 = (UInt32)(c.S3 << (int)1);
            c.A0 = (UInt32)(c.A0 + c.V0);
            c.V0 = (UInt32)ps.ReadU16((UInt32)(c.A0 + 8));
            c.V1 = (UInt32)(c.V0 & 255);
            c.V0 = (UInt32)(c.A1 | c.A2);
            c.V0 = (UInt32)(c.V0 << (int)8);
            c.V1 = (UInt32)(c.V1 | c.V0);
            // The high byte of slot +8 is set to A1 | A2, with the low byte kept.
            ps.WriteU16((UInt32)(c.A0 + 8), (UInt16)c.V1);
            L14:
            if ((int)c.S2 != (int)0) {
                c.V0 = (UInt32)(c.S1 & 4096);
            } else {
                c.V0 = (UInt32)(c.S1 & 4096);
                if ((int)c.V0 == 0) {
                    goto L15;
                }
            }
            c.A1 = (UInt32)ps.ReadU16((UInt32)(c.S0 + 50));
            c.V0 = (UInt32)(c.A1 < 16u ? 1 : 0);
            if ((int)c.V0 == 0) {
                c.A1 = UInt32.MaxValue & 0xF;
            }
            c.V0 = (UInt32)2148466688;
            c.V0 = (UInt32)ps.ReadU32((UInt32)(c.V0 - 13884));
            c.A0 = (UInt32)(c.S3 << (int)1);
            c.A0 = (UInt32)(c.A0 + c.V0);
            c.V0 = (UInt32)ps.ReadU16((UInt32)(c.A0 + 8));
            c.V1 = (UInt32)(c.A1 << (int)4);
            c.V0 = (UInt32)(c.V0 & 0xFF0F);
            c.V0 = (UInt32)(c.V0 | c.V1);
            // Bits 4–7 of slot +8 are replaced by the 4-bit clamp of the halfword at S0+50.
            ps.WriteU16((UInt32)(c.A0 + 8), (UInt16)c.V0);
            L15:
            if ((int)c.S2 != (int)0) {
                c.V0 = (UInt32)(c.S1 & 8192);
            } else {
                c.V0 = (UInt32)(c.S1 & 8192);
                if ((int)c.V0 == 0) {
                    goto L19;
                }
            }
            c.A1 = (UInt32)ps.ReadU16((UInt32)(c.S0 + 52));
            c.V0 = (UInt32)(c.A1 < 128u ? 1 : 0);
            if ((int)c.V0 == 0) {
                c.A1 = UInt32.MaxValue & 0x7F;
            }
            if ((int)c.S2 != (int)0) {
                c.A2 = UInt32.MaxValue & 0x100;
            } else {
                c.A2 = UInt32.MaxValue & 0x100;
                c.V0 = (UInt32)(c.S1 & 512);
                if ((int)c.V0 == 0) {
                    goto L18;
                }
            }
            // As in func_800C25E4, the word values 5, 7 and 1 pick A2 = 0x200, 0x300 and 0, and
            // anything else keeps 0x100.
            c.V1 = (UInt32)ps.ReadU32((UInt32)(c.S0 + 40));
            c.V0 = UInt32.MaxValue & 0x5;
            if ((int)c.V1 == (int)c.V0) {
                c.V0 = (UInt32)((int)c.V1 < (int)6 ? 1 : 0);
            } else {
                c.V0 = (UInt32)((int)c.V1 < (int)6 ? 1 : 0);
                if ((int)c.V0 == 0) {
                    c.V0 = UInt32.MaxValue & 0x1;
                } else {
                    c.V0 = UInt32.MaxValue & 0x1;
                    if ((int)c.V1 != (int)c.V0) {
                        goto L18;
                    }
                    goto L16;
                }
                c.V0 = UInt32.MaxValue & 0x7;
                if ((int)c.V1 != (int)c.V0) {
                    goto L18;
                }
                goto L17;
                L16:
                c.A2 = UInt32.MaxValue & 0x0;
                goto L18;
            }
            c.A2 = UInt32.MaxValue & 0x200;
            goto L18;
            L17:
            c.A2 = UInt32.MaxValue & 0x300;
            L18:
            c.V0 = (UInt32)2148466688;
            c.V0 = (UInt32)ps.ReadU32((UInt32)(c.V0 - 13884));
            c.A0 = (UInt32)(c.S3 << (int)1);
            c.A0 = (UInt32)(c.A0 + c.V0);
            c.V0 = (UInt32)ps.ReadU16((UInt32)(c.A0 + 10));
            c.V1 = (UInt32)(c.V0 & 63);
            c.V0 = (UInt32)(c.A1 | c.A2);
            c.V0 = (UInt32)(c.V0 << (int)6);
            c.V1 = (UInt32)(c.V1 | c.V0);
            // The top ten bits of slot +10 are replaced, with bits 0–5 kept.
            ps.WriteU16((UInt32)(c.A0 + 10), (UInt16)c.V1);
            L19:
            if ((int)c.S2 != (int)0) {
                c.V0 = (UInt32)(c.S1 & 16384);
            } else {
                c.V0 = (UInt32)(c.S1 & 16384);
                if ((int)c.V0 == 0) {
                    goto L21;
                }
            }
            c.A1 = (UInt32)ps.ReadU16((UInt32)(c.S0 + 54));
            c.V0 = (UInt32)(c.A1 < 32u ? 1 : 0);
            if ((int)c.V0 == 0) {
                c.A1 = UInt32.MaxValue & 0x1F;
            }
            if ((int)c.S2 != (int)0) {
                c.A2 = UInt32.MaxValue & 0x0;
            } else {
                c.A2 = UInt32.MaxValue & 0x0;
                c.V0 = (UInt32)(c.S1 & 1024);
                if ((int)c.V0 == 0) {
                    goto L20;
                }
            }
            c.V1 = (UInt32)ps.ReadU32((UInt32)(c.S0 + 44));
            c.V0 = UInt32.MaxValue & 0x3;
            if ((int)c.V1 == (int)c.V0) {
                c.V0 = UInt32.MaxValue & 0x7;
            } else {
                c.V0 = UInt32.MaxValue & 0x7;
                if ((int)c.V1 == (int)c.V0) {
                    c.A2 = UInt32.MaxValue & 0x20;
                }
            }
            L20:
            c.V0 = (UInt32)2148466688;
            c.V0 = (UInt32)ps.ReadU32((UInt32)(c.V0 - 13884));
            c.A0 = (UInt32)(c.S3 << (int)1);
            c.A0 = (UInt32)(c.A0 + c.V0);
            c.V0 = (UInt32)ps.ReadU16((UInt32)(c.A0 + 10));
            c.V1 = (UInt32)(c.A1 | c.A2);
            c.V0 = (UInt32)(c.V0 & 65472);
            c.V0 = (UInt32)(c.V0 | c.V1);
            // The low 6 bits of slot +10 are replaced, with bits 6–15 kept.
            ps.WriteU16((UInt32)(c.A0 + 10), (UInt16)c.V0);
            L21:
            if ((int)c.S2 != (int)0) {
                c.V0 = (UInt32)(c.S1 & 32768);
            } else {
                c.V0 = (UInt32)(c.S1 & 32768);
                if ((int)c.V0 == 0) {
                    goto L22;
                }
            }
            c.A1 = (UInt32)ps.ReadU16((UInt32)(c.S0 + 56));
            c.V0 = (UInt32)(c.A1 < 16u ? 1 : 0);
            if ((int)c.V0 == 0) {
                c.A1 = UInt32.MaxValue & 0xF;
            }
            c.V0 = (UInt32)2148466688;
            c.V0 = (UInt32)ps.ReadU32((UInt32)(c.V0 - 13884));
            c.V1 = (UInt32)(c.S3 << (int)1);
            c.V1 = (UInt32)(c.V1 + c.V0);
            c.V0 = (UInt32)ps.ReadU16((UInt32)(c.V1 + 8));
            c.V0 = (UInt32)(c.V0 & 0xFFF0);
            c.V0 = (UInt32)(c.V0 | c.A1);
            // The low nibble of slot +8 is replaced, with bits 4–15 kept.
            ps.WriteU16((UInt32)(c.V1 + 8), (UInt16)c.V0);
            L22:
            c.S4 = (UInt32)(c.S4 + 1);
            c.V0 = (UInt32)((int)c.S4 < (int)24 ? 1 : 0);
            if ((int)c.V0 != (int)0) {
                c.S5 = (UInt32)(c.S5 + 2);
                func_800C24C0(c, m);
                return;
            }
            c.S5 = (UInt32)(c.S5 + 2);
            c.V0 = UInt32.MaxValue & 0x1;
            ps.WriteU32((UInt32)(c.SP + 20), (UInt32)c.V0);
            ps.WriteU32((UInt32)(c.SP + 16), (UInt32)UInt32.MaxValue & 0x0);
            goto L24;
            L23:
            Interrupts.Poll(c, m);
            c.V1 = (UInt32)ps.ReadU32((UInt32)(c.SP + 20));
            c.V0 = (UInt32)(c.V1 << (int)1);
            c.V0 = (UInt32)(c.V0 + c.V1);
            c.V0 = (UInt32)(c.V0 << (int)2);
            c.V0 = (UInt32)(c.V0 + c.V1);
            ps.WriteU32((UInt32)(c.SP + 20), (UInt32)c.V0);
            c.V0 = (UInt32)ps.ReadU32((UInt32)(c.SP + 16));
            c.V0 = (UInt32)(c.V0 + 1);
            ps.WriteU32((UInt32)(c.SP + 16), (UInt32)c.V0);
            L24:
            c.V0 = (UInt32)ps.ReadU32((UInt32)(c.SP + 16));
            c.V0 = (UInt32)((int)c.V0 < (int)2 ? 1 : 0);
            if ((int)c.V0 != (int)0) {
                goto L23;
            }
            // The frame is unwound here because this method, not its caller, ends the loop.
            c.RA = (UInt32)ps.ReadU32((UInt32)(c.SP + 48));
            c.S5 = (UInt32)ps.ReadU32((UInt32)(c.SP + 44));
            c.S4 = (UInt32)ps.ReadU32((UInt32)(c.SP + 40));
            c.S3 = (UInt32)ps.ReadU32((UInt32)(c.SP + 36));
            c.S2 = (UInt32)ps.ReadU32((UInt32)(c.SP + 32));
            c.S1 = (UInt32)ps.ReadU32((UInt32)(c.SP + 28));
            c.S0 = (UInt32)ps.ReadU32((UInt32)(c.SP + 24));
            c.SP = (UInt32)(c.SP + 56);
        }
    }
}
