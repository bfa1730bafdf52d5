/*
 * Builds and fills one layout block from the records and group entries that earlier code left in
 * this shared stack frame. The routine first closes the current record and raises the running
 * maxima and totals. It then measures the 24-byte records and 12-byte group entries to get widths,
 * line counts and spacing. From these it works out a size, obtains a block whose pointer is kept
 * in the word at GP+1552, and lays out sub-arrays inside it. Next it creates items through helper
 * calls, positions each flagged record and moves the records into the block. Finally it runs some
 * finishing helpers and restores the saved registers, unless a nonzero S4 sends control to
 * func_8005F7B4 first.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;

namespace Recompiled {
    public static partial class MediEvil_game {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8005F9DC(CpuContext c, IMemory m) {
            // The cast assumes m is a PSMemory; every read and write here goes through it, while m
            // itself is only passed on to the callees.
            var memory = (PSMemory)m;
            long product;
            ulong unsignedProduct;
            c.S2 = 32768u;
            // The word at S5+8 decides what is stored at S5+108. Three constants are checked in
            // turn, and each match copies one of three consecutive words, at offsets 1400, 1404
            // and 1408 from one fixed base. S1 is cleared on every path.
            c.V1 = memory.ReadU32(c.S5 + 8u);
            c.V0 = 2148401152u;
            c.V0 = c.V0 - 11076u;
            if (c.V1 != c.V0) {
                c.S1 = 0u;
            } else {
                c.S1 = 0u;
                c.T2 = 2148401152u;
                c.T2 = c.T2 - 26436u;
                c.V0 = memory.ReadU32(c.T2 + 1400u);
                memory.WriteU32(c.S5 + 108u, c.V0);
                goto L_8005f000;
            }
            c.V0 = 2148401152u;
            c.V0 = c.V0 - 23720u;
            if (c.V1 != c.V0) {
                c.V0 = 2148401152u;
            } else {
                c.V0 = 2148401152u;
                c.T3 = 2148401152u;
                c.T3 = c.T3 - 26436u;
                c.V0 = memory.ReadU32(c.T3 + 1404u);
                memory.WriteU32(c.S5 + 108u, c.V0);
                goto L_8005f000;
            }
            c.V0 = c.V0 - 23524u;
            if (c.V1 != c.V0) {
                c.V0 = 2148466688u;
            } else {
                c.V0 = 2148466688u;
                c.T2 = 2148401152u;
                c.T2 = c.T2 - 26436u;
                c.V0 = memory.ReadU32(c.T2 + 1408u);
                memory.WriteU32(c.S5 + 108u, c.V0);
                goto L_8005f000;
            }
            // Reached only when none of the three constants matched; a fixed value goes to S5+108
            // instead of a table word.
            c.V0 = c.V0 - 10360u;
            memory.WriteU32(c.S5 + 108u, c.V0);
        L_8005f000:
            memory.WriteU16(c.S5 + 116u, (ushort)(0u));
            c.A0 = memory.ReadU32(c.SP + 224u);
            // S0 = S1*2 is the byte offset of a halfword slot in the arrays at SP+32 and S5+104.
            // With S1 zero, both offsets point at the first slot.
            c.S0 = c.S1 << 1;
            c.RA = 2147875472u;
            // func_80060D48 is called twice with the word at SP+224 in A0. The first result, with
            // bit 15 from S2 added, goes to the halfword at SP+32+S0. The second result goes to
            // S5+104+S0 and is then scaled.
            func_80060D48(c, m);
            c.A1 = c.SP + c.S0;
            c.A0 = memory.ReadU32(c.SP + 224u);
            c.V1 = memory.ReadU32(c.SP + 72u);
            c.V0 = c.V0 | c.S2;
            memory.WriteU16(c.A1 + 32u, (ushort)(c.V0));
            c.V1 = c.V1 + 1u;
            memory.WriteU32(c.SP + 72u, c.V1);
            c.RA = 2147875504u;
            func_80060D48(c, m);
            c.V1 = c.S5 + c.S0;
            memory.WriteU16(c.V1 + 104u, (ushort)(c.V0));
            c.V0 = c.V0 << 16;
            // The second result is sign-extended and multiplied by an unsigned byte, and only the
            // low 16 bits of LO are stored back. A nonzero S2 reads the byte at base-6908; a zero
            // S2 reads base-6928+8. Example: result 10 and byte 3 store 30.
            if (c.S2 != 0u) {
                c.A0 = (uint)((int)c.V0 >> 16);
            } else {
                c.A0 = (uint)((int)c.V0 >> 16);
                c.T3 = 2148335616u;
                c.T3 = c.T3 - 6928u;
                c.V0 = memory.ReadU8(c.T3 + 8u);
                product = (long)(int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                goto Lm_8005fa80;
            }
            c.V0 = 2148335616u;
            c.V0 = memory.ReadU8(c.V0 - 6908u);
            product = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            Lm_8005fa80:
            c.T2 = c.LO;
            memory.WriteU16(c.V1 + 104u, (ushort)(c.T2));
            c.V0 = memory.ReadU16(c.S5 + 68u);
            // A zero S1 sets bit 3 (value 8) of the halfword at S5+68, and any other value sets
            // bit 4 (value 16). All other bits are kept.
            if (c.S1 == 0u) {
                c.V0 = c.V0 | 8u;
                memory.WriteU16(c.S5 + 68u, (ushort)(c.V0));
            } else {
                c.V0 = c.V0 | 16u;
                memory.WriteU16(c.S5 + 68u, (ushort)(c.V0));
            }
            // Three outcomes. If SP+112 is not 1, the totals update is skipped and control jumps
            // to the record-closing check with T2 = 1. If SP+112 and SP+116 are both 1, the byte
            // 64 is stored at the address held in SP+72. If only SP+112 is 1, SP+72 is moved back
            // by 2.
            c.T2 = memory.ReadU32(c.SP + 112u);
            c.T3 = 1u;
            if (c.T2 != c.T3) {
                c.T2 = 1u;
                goto L_8005fac0;
            } else {
                c.T2 = memory.ReadU32(c.SP + 116u);
                if (c.T2 != c.T3) {
                    c.V0 = 64u;
                } else {
                    c.V0 = 64u;
                    c.V1 = memory.ReadU32(c.SP + 72u);
                    memory.WriteU8(c.V1, (byte)(c.V0));
                    goto L_8005fae4;
                }
                c.V0 = memory.ReadU32(c.SP + 72u);
                c.V0 = c.V0 - 2u;
                memory.WriteU32(c.SP + 72u, c.V0);
            }
        L_8005fae4:
            c.V1 = c.S6 << 16;
            c.T2 = memory.ReadU16(c.SP + 136u);
            c.T3 = memory.ReadU32(c.SP + 72u);
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0u) {
                memory.WriteU32(c.SP + 100u, c.T3);
            } else {
                memory.WriteU32(c.SP + 100u, c.T3);
                memory.WriteU16(c.SP + 136u, (ushort)(c.S6));
            }
            c.T3 = memory.ReadU16(c.SP + 152u);
            c.V1 = c.S3 << 16;
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u) {
                memory.WriteU16(c.SP + 152u, (ushort)(c.S3));
            }
            // SP+128 accumulates the updated SP+152 as a running 16-bit sum.
            c.T2 = memory.ReadU16(c.SP + 128u);
            c.T3 = memory.ReadU16(c.SP + 152u);
            c.T2 = c.T2 + c.T3;
            memory.WriteU16(c.SP + 128u, (ushort)(c.T2));
            c.T2 = memory.ReadU16(c.SP + 144u);
            // FP counts lines. SP+144 keeps the largest FP seen, compared after sign-extending
            // SP+144.
            c.FP = c.FP + 1u;
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 < (int)c.FP ? 1 : 0);
            if (c.V0 == 0u) {
                c.S6 = 0u;
            } else {
                c.S6 = 0u;
                memory.WriteU16(c.SP + 144u, (ushort)(c.FP));
            }
            // Starts the next line: S6, S3, SP+160 and SP+112 are zeroed and SP+80 is set to 1.
            c.S3 = c.S6;
            c.T3 = 1u;
            memory.WriteU16(c.SP + 160u, (ushort)(0u));
            memory.WriteU32(c.SP + 80u, c.T3);
            memory.WriteU32(c.SP + 112u, 0u);
            goto L_8005fb44;
        L_8005fa6c:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.T2 = memory.ReadU32(c.SP + 120u);
            c.V0 = c.A0 | c.T2;
            memory.WriteU16(c.V1 + 2u, (ushort)(c.V0));
            goto L_8005fb88;
        L_8005fac0:
            c.T3 = memory.ReadU32(c.SP + 108u);
            if (c.T3 == c.T2) {
                c.T3 = memory.ReadU16(c.SP + 168u);
                c.V0 = memory.ReadU32(c.SP + 76u);
                c.V1 = memory.ReadU32(c.SP + 72u);
                memory.WriteU32(c.SP + 104u, 0u);
                memory.WriteU32(c.SP + 108u, 0u);
                c.T3 = c.T3 + c.T2;
                c.T2 = 2u;
                memory.WriteU16(c.SP + 168u, (ushort)(c.T3));
                memory.WriteU32(c.SP + 80u, c.T2);
                memory.WriteU16(c.V0, (ushort)(c.FP));
                memory.WriteU16(c.V0 + 2u, (ushort)(0u));
                memory.WriteU16(c.V0 + 4u, (ushort)(0u));
                memory.WriteU16(c.V0 + 6u, (ushort)(0u));
                memory.WriteU32(c.V0 + 8u, c.V1);
                // The shift by 16 then 14 turns the signed halfword at SP+160 into a word offset.
                // Example: 3 becomes 12, so the word at record+24 is cleared.
                c.T3 = memory.ReadU16(c.SP + 160u);
                c.V1 = c.T3 << 16;
                c.V1 = (uint)((int)c.V1 >> 14);
                c.V1 = c.V1 + c.V0;
                // Advances SP+76 to the next 24-byte record and clears that record's halfword +2,
                // so its bit 0 reads as clear.
                c.V0 = c.V0 + 24u;
                memory.WriteU32(c.V1 + 12u, 0u);
                memory.WriteU32(c.SP + 76u, c.V0);
                memory.WriteU16(c.V0 + 2u, (ushort)(0u));
            }
        L_8005fb44:
            c.T2 = memory.ReadU32(c.SP + 120u);
            if (c.T2 == 0u) {
                goto L_8005fb8c;
            }
            c.V1 = memory.ReadU32(c.SP + 76u);
            c.T3 = memory.ReadU32(c.SP + 84u);
            c.V1 = c.V1 - 24u;
            c.V0 = c.V1 < c.T3 ? 1u : 0u;
            if (c.V0 == 0u) {
                do {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.A0 = memory.ReadU16(c.V1 + 2u);
                    c.V0 = c.A0 & 1u;
                    if (c.V0 == 0u) {
                        goto L_8005fa6c;
                    }
                    c.T2 = memory.ReadU32(c.SP + 84u);
                    c.V1 = c.V1 - 24u;
                    c.V0 = c.V1 < c.T2 ? 1u : 0u;
                } while (c.V0 == 0u);
            }
        L_8005fb88:
            memory.WriteU32(c.SP + 120u, 0u);
        L_8005fb8c:
            if (c.S4 != 0u) {
                func_8005F7B4(c, m);
                return;
            }
            c.A0 = memory.ReadU32(c.SP + 76u);
            c.T3 = memory.ReadU32(c.SP + 84u);
            // Divides the byte distance by 24 exactly. d*5, then *17, *257 and *65537 gives
            // d*0x55555555; negating that equals d*0xAAAAAAAB, and 3*0xAAAAAAAB wraps to
            // 0x200000001. So for d = 24k the value is 8k, and shifting right by 3 gives k.
            // Example: d = 48 gives 2, and the +1 stores 3.
            c.V1 = c.A0 - c.T3;
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V1 = c.V0 << 8;
            c.V0 = c.V0 + c.V1;
            c.V1 = c.V0 << 16;
            c.V0 = c.V0 + c.V1;
            c.V0 = 0u - c.V0;
            c.V0 = (uint)((int)c.V0 >> 3);
            c.V0 = c.V0 + 1u;
            memory.WriteU16(c.SP + 184u, (ushort)(c.V0));
            // The record at the current SP+76 becomes the end marker, with halfword 0xFFFF at +0
            // and 0 at +2. The count stored just above includes it.
            c.V0 = 4294967295u;
            memory.WriteU16(c.A0, (ushort)(c.V0));
            memory.WriteU16(c.A0 + 2u, (ushort)(0u));
            // If SP+152 is below SP+208 (both signed 16-bit), it is raised to SP+208 and SP+136 is
            // set to 13 times that value, computed as ((a*2+a)<<2)+a. Example: 10 gives 130.
            c.T2 = memory.ReadU16(c.SP + 152u);
            c.T3 = memory.ReadU16(c.SP + 208u);
            c.V0 = c.T2 << 16;
            c.V1 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0u) {
                c.A0 = (uint)((int)c.V1 >> 16);
            } else {
                c.A0 = (uint)((int)c.V1 >> 16);
                c.T2 = c.T3;
                memory.WriteU16(c.SP + 152u, (ushort)(c.T2));
                c.V0 = c.A0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A0;
                memory.WriteU16(c.SP + 136u, (ushort)(c.V0));
            }
            // The group pass runs only when the signed count at (SP+96)+4 is positive. A1, which
            // will hold the largest item count, starts at 0.
            c.T3 = memory.ReadU32(c.SP + 96u);
            c.V0 = memory.ReadU32(c.T3 + 4u);
            if ((int)c.V0 <= 0) {
                c.A1 = 0u;
            } else {
                c.A1 = 0u;
                c.V0 = memory.ReadU32(c.SP + 92u);
                c.T3 = memory.ReadU32(c.SP + 88u);
                c.T2 = c.V0;
                c.T2 = c.T2 - 12u;
                if (c.V0 == c.T3) {
                    memory.WriteU32(c.SP + 92u, c.T2);
                } else {
                    memory.WriteU32(c.SP + 92u, c.T2);
                    c.A0 = c.T2;
                    Lm_8005fc7c:
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // A1 keeps the largest signed item count, taken from halfword +8 of the
                    // entries. The compare is signed but the raw halfword is stored.
                    c.V0 = c.A1 << 16;
                    c.V1 = (uint)(short)memory.ReadU16(c.A0 + 8u);
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    c.V1 = memory.ReadU16(c.A0 + 8u);
                    if (c.V0 != 0u) {
                        c.A1 = c.V1;
                    }
                    // Halfword +8 is the item count and +10 the index of the first record, and the
                    // record address is base SP+84 plus index*24. The inner loop goes from the
                    // last item down to the first. It raises the word at (SP+96)+8 to the largest
                    // byte +2 of the object that each record's word +16 points to.
                    c.V0 = (uint)(short)memory.ReadU16(c.A0 + 8u);
                    c.V1 = (uint)(short)memory.ReadU16(c.A0 + 10u);
                    c.T2 = memory.ReadU32(c.SP + 84u);
                    c.S3 = c.V0 - 1u;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V1 = c.T2 + c.V0;
                    if ((int)c.S3 < 0) {
                        memory.WriteU32(c.SP + 76u, c.V1);
                    } else {
                        memory.WriteU32(c.SP + 76u, c.V1);
                        c.V0 = c.S3 << 1;
                        c.V0 = c.V0 + c.S3;
                        c.V0 = c.V0 << 3;
                        c.V1 = c.V0 + c.V1;
                        do {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.V0 = memory.ReadU32(c.V1 + 16u);
                            c.T3 = memory.ReadU32(c.SP + 96u);
                            c.S1 = memory.ReadU8(c.V0 + 2u);
                            c.V0 = memory.ReadU32(c.T3 + 8u);
                            c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0);
                            if (c.V0 != 0u) {
                                memory.WriteU32(c.T3 + 8u, c.S1);
                            }
                            c.S3 = c.S3 - 1u;
                            if ((int)c.S3 < 0) {
                                goto L_8005fd30;
                            }
                            c.V1 = c.V1 - 24u;
                        } while (true);
                    L_8005fd30:
                        c.V1 = c.V1 - 24u;
                    }
                    // The entry just processed is compared with SP+88 before the step back, so the
                    // entry at SP+88 itself is the last one handled.
                    c.V0 = c.A0;
                    c.A0 = c.A0 - 12u;
                    c.T2 = memory.ReadU32(c.SP + 92u);
                    c.T3 = memory.ReadU32(c.SP + 88u);
                    c.T2 = c.T2 - 12u;
                    if (c.V0 == c.T3) {
                        goto L_8005fdb0;
                    }
                    memory.WriteU32(c.SP + 92u, c.T2);
                    goto Lm_8005fc7c;
                L_8005fdb0:
                    memory.WriteU32(c.SP + 92u, c.T2);
                }
                // S1 = largest width (SP+96)+8 times largest count A1. This becomes SP+136
                // whenever SP+136 is smaller.
                c.T2 = memory.ReadU32(c.SP + 96u);
                c.V0 = c.A1 << 16;
                c.A0 = memory.ReadU32(c.T2 + 8u);
                c.V0 = (uint)((int)c.V0 >> 16);
                product = (long)(int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.T2 = memory.ReadU16(c.SP + 136u);
                c.V0 = c.T2 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.S1 = c.LO;
                c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V1 = c.S1 << 16;
                } else {
                    // If SP+192 is also below S1, SP+192 is rounded up to an odd multiple of the
                    // width: ((width halfword + SP+192 - 1) / width | 1) * width. Examples with
                    // width 8: 20 gives 27/8 = 3, so 24; 30 gives 37/8 = 4, which becomes 5, so
                    // 40.
                    c.V1 = c.S1 << 16;
                    c.T3 = memory.ReadU16(c.SP + 192u);
                    c.V0 = c.T3 << 16;
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 == 0u) {
                        memory.WriteU16(c.SP + 136u, (ushort)(c.S1));
                    } else {
                        memory.WriteU16(c.SP + 136u, (ushort)(c.S1));
                        c.T2 = memory.ReadU32(c.SP + 96u);
                        c.V0 = memory.ReadU16(c.T2 + 8u);
                        c.V1 = c.T3 - 1u;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        if (c.A0 != 0u) {
                            if (c.V0 == 2147483648u && c.A0 == 4294967295u) {
                                c.LO = 2147483648u;
                                c.HI = 0u;
                            } else {
                                c.LO = (uint)((int)c.V0 / (int)c.A0);
                                c.HI = (uint)((int)c.V0 % (int)c.A0);
                            }
                        }
                        c.V0 = c.LO;
                        c.S1 = c.V0 | 1u;
                        product = (long)(int)c.S1 * (long)(int)c.A0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.T2 = c.LO;
                        memory.WriteU16(c.SP + 192u, (ushort)(c.T2));
                    }
                }
                // SP+200 starts at the height halfword S5+72 plus 15, but only inside the group
                // pass.
                c.V0 = memory.ReadU16(c.S5 + 72u);
                c.V0 = c.V0 + 15u;
                memory.WriteU16(c.SP + 200u, (ushort)(c.V0));
            }
            // A0 = SP+144 (largest line count) times S5+72. SP+192 then becomes the smaller of
            // itself and SP+136 (signed 16-bit compare).
            c.T2 = memory.ReadU16(c.SP + 136u);
            c.A2 = memory.ReadU16(c.S5 + 72u);
            c.V0 = c.T2 << 16;
            c.T2 = memory.ReadU16(c.SP + 144u);
            product = (long)(int)c.T2 * (long)(int)c.A2;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.T3 = memory.ReadU16(c.SP + 192u);
            c.V1 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            c.A0 = c.LO;
            if (c.V0 != 0u) {
                c.T3 = memory.ReadU16(c.SP + 136u);
                memory.WriteU16(c.SP + 192u, (ushort)(c.T3));
            }
            // SP+200 is lowered to the 16-bit product if that is smaller. A1 keeps the
            // sign-extended product for the S5+90 update below.
            c.T2 = memory.ReadU16(c.SP + 200u);
            c.V0 = c.A0 << 16;
            c.A1 = (uint)((int)c.V0 >> 16);
            c.V1 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V1 = c.A2 << 16;
            } else {
                c.V1 = c.A2 << 16;
                memory.WriteU16(c.SP + 200u, (ushort)(c.A0));
            }
            // Ceiling division of SP+200 by the signed height gives the row count in S6. Example:
            // SP+200 = 50 and height 12 give (49+12)/12 = 5.
            c.T3 = memory.ReadU16(c.SP + 200u);
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V0 - 1u;
            c.V0 = c.V0 + c.V1;
            if (c.V1 != 0u) {
                if (c.V0 == 2147483648u && c.V1 == 4294967295u) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.V0 = c.LO;
            // S5+90 is recomputed only when bit 0 of S5+68 is set; otherwise it is left untouched.
            c.V1 = memory.ReadU16(c.S5 + 68u);
            c.V1 = c.V1 & 1u;
            if (c.V1 == 0u) {
                c.S6 = c.V0;
            } else {
                c.S6 = c.V0;
                // A nonzero S5+90 becomes (A1<<12) / ((old*15)>>6). Example: old 64 gives a
                // divisor of 15.
                c.A0 = (uint)(short)memory.ReadU16(c.S5 + 90u);
                if (c.A0 == 0u) {
                    c.V1 = c.A1 << 12;
                } else {
                    c.V1 = c.A1 << 12;
                    c.V0 = c.A0 << 4;
                    c.V0 = c.V0 - c.A0;
                    c.V0 = (uint)((int)c.V0 >> 6);
                    if (c.V0 != 0u) {
                        if (c.V1 == 2147483648u && c.V0 == 4294967295u) {
                            c.LO = 2147483648u;
                            c.HI = 0u;
                        } else {
                            c.LO = (uint)((int)c.V1 / (int)c.V0);
                            c.HI = (uint)((int)c.V1 % (int)c.V0);
                        }
                    }
                    c.V1 = c.LO;
                    memory.WriteU16(c.S5 + 90u, (ushort)(c.V1));
                    goto L_8005ffc8;
                }
                // A zero S5+90 uses the sum in SP+128 instead. The divisor is ((v*75)>>10)*60,
                // computed as v*5, then *15, >>10, *15 and *4. Example: v = 1024 gives 75*60 =
                // 4500.
                c.T2 = memory.ReadU16(c.SP + 128u);
                c.A1 = c.A1 << 12;
                c.V0 = c.T2 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.A0 = c.V0 << 2;
                c.A0 = c.A0 + c.V0;
                c.V1 = c.A0 << 4;
                c.V1 = c.V1 - c.A0;
                c.V1 = (uint)((int)c.V1 >> 10);
                c.V0 = c.V1 << 4;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 2;
                if (c.V0 != 0u) {
                    if (c.A1 == 2147483648u && c.V0 == 4294967295u) {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    } else {
                        c.LO = (uint)((int)c.A1 / (int)c.V0);
                        c.HI = (uint)((int)c.A1 % (int)c.V0);
                    }
                }
                c.A1 = c.LO;
                memory.WriteU16(c.S5 + 90u, (ushort)(c.A1));
            }
        L_8005ffc8:
            c.T2 = memory.ReadU16(c.SP + 184u);
            c.T3 = memory.ReadU16(c.SP + 176u);
            c.V1 = c.T2 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.S4 = c.V0 << 3;
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V1 = c.V0 << 1;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 - c.V1;
            c.S3 = c.V0 << 2;
            c.V1 = c.S3 + 196u;
            c.V1 = c.S4 + c.V1;
            c.V0 = c.S6 << 16;
            c.S2 = (uint)((int)c.V0 >> 16);
            c.V0 = c.S2 + 3u;
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.T2 = memory.ReadU16(c.SP + 168u);
            c.T3 = memory.ReadU32(c.SP + 96u);
            c.V0 = c.T2 << 16;
            c.S0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.S0 + 1u;
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            // The tail adds 64 bytes, or 80 plus 12 per group entry when groups exist. Example: 2
            // entries add 104.
            c.A0 = memory.ReadU32(c.T3 + 4u);
            if ((int)c.A0 <= 0) {
                c.S1 = c.V1 + 64u;
            } else {
                c.S1 = c.V1 + 64u;
                c.V1 = c.V1 + 80u;
                c.V0 = c.A0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.S1 = c.V1 + c.V0;
            }
            // func_800A403C gets the computed size in A0 and zero in A1. Its result is used as the
            // base of the block filled below.
            c.A0 = c.S1;
            c.A1 = 0u;
            c.RA = 2147878320u;
            func_800A403C(c, m);
            c.A0 = c.V0;
            c.A1 = c.S5;
            // The block pointer is kept in the word at GP+1552, and every later step reads it back
            // from there rather than keeping it in a register.
            memory.WriteU32(c.GP + 1552u, c.A0);
            c.A2 = 196u;
            c.RA = 2147878340u;
            func_800234C4(c, m);
            // Sub-array pointers are laid out back to back from offset 196: +32 records (S4
            // bytes), +44 (S3 bytes), +36 (4*S6+12), +40 (4*SP+168+4), and +24 the tail. This is
            // the same order as the size sum above.
            c.A1 = 0u;
            c.A2 = 2u;
            c.V0 = c.S2 << ((int)c.A2 & 31);
            c.T0 = memory.ReadU32(c.GP + 1552u);
            c.V0 = c.V0 + 12u;
            c.V1 = c.T0 + 196u;
            memory.WriteU32(c.T0 + 32u, c.V1);
            c.V1 = c.V1 + c.S4;
            memory.WriteU32(c.T0 + 44u, c.V1);
            c.V1 = c.V1 + c.S3;
            memory.WriteU32(c.T0 + 36u, c.V1);
            c.V1 = c.V1 + c.V0;
            c.V0 = c.S0 << ((int)c.A2 & 31);
            c.V0 = c.V0 + 4u;
            memory.WriteU32(c.T0 + 40u, c.V1);
            c.V1 = c.V1 + c.V0;
            memory.WriteU32(c.T0 + 24u, c.V1);
            // Offsets +84 and +86 receive SP+192 and SP+200. func_8009EFC4 is then called with
            // block+80, A1 = 0, A2 = 2 and A3 = 0, and its result goes to +28.
            c.T2 = memory.ReadU16(c.SP + 192u);
            c.A3 = c.A1;
            memory.WriteU16(c.T0 + 84u, (ushort)(c.T2));
            c.T3 = memory.ReadU16(c.SP + 200u);
            c.A0 = c.T0 + 80u;
            memory.WriteU16(c.T0 + 86u, (ushort)(c.T3));
            c.RA = 2147878436u;
            func_8009EFC4(c, m);
            // +86 grows by 4 plus both halfwords at S5+104 and S5+106. It grows by 40 more when
            // the word at block+8 equals the third constant tested at the top.
            c.A1 = memory.ReadU32(c.GP + 1552u);
            c.A0 = memory.ReadU16(c.A1 + 86u);
            memory.WriteU32(c.A1 + 28u, c.V0);
            c.A0 = c.A0 + 4u;
            memory.WriteU16(c.A1 + 86u, (ushort)(c.A0));
            c.V0 = memory.ReadU16(c.S5 + 104u);
            c.V1 = memory.ReadU16(c.S5 + 106u);
            c.V0 = c.V0 + c.V1;
            c.A0 = c.A0 + c.V0;
            c.V0 = 2148401152u;
            c.V1 = memory.ReadU32(c.A1 + 8u);
            c.V0 = c.V0 - 23524u;
            if (c.V1 != c.V0) {
                memory.WriteU16(c.A1 + 86u, (ushort)(c.A0));
            } else {
                memory.WriteU16(c.A1 + 86u, (ushort)(c.A0));
                c.V0 = c.A0 + 40u;
                memory.WriteU16(c.A1 + 86u, (ushort)(c.V0));
            }
            // +80 = 256 minus half of SP+192 (arithmetic shift). Example: 100 gives 206.
            c.V0 = 256u;
            c.T2 = memory.ReadU16(c.SP + 192u);
            c.A0 = memory.ReadU32(c.GP + 1552u);
            c.V1 = c.T2 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
            c.V0 = c.V0 - c.V1;
            memory.WriteU16(c.A0 + 80u, (ushort)(c.V0));
            // +82 depends on SP+216. If it is nonzero, the value is 120 minus half of +86; if it
            // is zero, the value is 208 minus the full halfword at +86.
            c.T3 = memory.ReadU32(c.SP + 216u);
            if (c.T3 != 0u) {
                c.V0 = 120u;
            } else {
                c.V0 = 120u;
                c.V1 = memory.ReadU16(c.A0 + 86u);
                c.V0 = 208u;
                goto L_80060258;
            }
            c.V1 = memory.ReadU16(c.A0 + 86u);
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
        L_80060258:
            c.V0 = c.V0 - c.V1;
            memory.WriteU16(c.A0 + 82u, (ushort)(c.V0));
            c.T2 = memory.ReadU32(c.SP + 96u);
            c.V0 = memory.ReadU32(c.T2 + 4u);
            // (SP+96)+12 receives SP+192 divided by the largest width. Each group entry is then
            // handled in turn, with S3 as the entry index and A3 walking the entries' halfword +8
            // in steps of 12.
            if ((int)c.V0 > 0) {
                c.T3 = memory.ReadU16(c.SP + 192u);
                c.V0 = memory.ReadU32(c.T2 + 8u);
                c.V1 = c.T3 << 16;
                c.A0 = (uint)((int)c.V1 >> 16);
                if (c.V0 != 0u) {
                    if (c.A0 == 2147483648u && c.V0 == 4294967295u) {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    } else {
                        c.LO = (uint)((int)c.A0 / (int)c.V0);
                        c.HI = (uint)((int)c.A0 % (int)c.V0);
                    }
                }
                c.V0 = c.LO;
                c.V1 = memory.ReadU32(c.T2 + 4u);
                c.S3 = 0u;
                if ((int)c.V1 <= 0) {
                    memory.WriteU32(c.T2 + 12u, c.V0);
                } else {
                    memory.WriteU32(c.T2 + 12u, c.V0);
                    c.T2 = memory.ReadU32(c.SP + 92u);
                    c.T1 = c.A0;
                    c.A3 = c.T2 + 8u;
                    c.A3 = c.A3 + 12u;
                    c.T3 = memory.ReadU32(c.SP + 96u);
                    Lm_800602f8:
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // Offset for the entry = (SP+192 - count*width) >> 1 when that difference is
                    // not negative, and 0 otherwise. Example: 100 - 3*20 gives 20.
                    c.V1 = (uint)(short)memory.ReadU16(c.A3);
                    c.V0 = memory.ReadU32(c.T3 + 8u);
                    product = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.T2 = c.LO;
                    c.V0 = c.T2 << 16;
                    c.V1 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)((int)c.T1 < (int)c.V1 ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.V0 = c.T1 - c.V1;
                    } else {
                        c.V0 = c.T1 - c.V1;
                        c.V0 = c.V0 >> 1;
                        goto L_80060370;
                    }
                    c.V0 = 0u;
                L_80060370:
                    memory.WriteU16(c.SP + 136u, (ushort)(c.V0));
                    c.V0 = (uint)(short)memory.ReadU16(c.A3);
                    c.V1 = (uint)(short)memory.ReadU16(c.A3 + 2u);
                    c.T3 = memory.ReadU32(c.SP + 84u);
                    c.A1 = c.V0 - 1u;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.T3 + c.V0;
                    if ((int)c.A1 < 0) {
                        memory.WriteU32(c.SP + 76u, c.V0);
                        goto L_8006045c;
                    } else {
                        memory.WriteU32(c.SP + 76u, c.V0);
                        c.T2 = memory.ReadU16(c.SP + 136u);
                        c.V0 = c.T2 << 16;
                        c.T0 = (uint)((int)c.V0 >> 16);
                        c.V0 = c.A1 << 1;
                        c.V0 = c.V0 + c.A1;
                        c.A2 = c.V0 << 3;
                        // Each record of the entry gets its entry index in byte +11. Halfwords +4
                        // and +8 get i*width + (width - item byte)/2 + offset. Example: width 32,
                        // item byte 20, i = 1, offset 8 gives 32 + 6 + 8 = 46.
                        do {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.T3 = memory.ReadU32(c.SP + 96u);
                            c.A0 = memory.ReadU32(c.T3 + 8u);
                            product = (long)(int)c.A1 * (long)(int)c.A0;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            c.V1 = memory.ReadU32(c.SP + 76u);
                            c.V1 = c.A2 + c.V1;
                            c.V0 = memory.ReadU32(c.V1 + 16u);
                            c.A2 = c.A2 - 24u;
                            c.V0 = memory.ReadU8(c.V0 + 2u);
                            c.A1 = c.A1 - 1u;
                            memory.WriteU8(c.V1 + 11u, (byte)(c.S3));
                            c.A0 = c.A0 - c.V0;
                            c.S1 = (uint)((int)c.A0 >> 1);
                            c.T2 = c.LO;
                            c.V0 = c.T2 + c.S1;
                            c.S1 = c.V0 + c.T0;
                            memory.WriteU16(c.V1 + 4u, (ushort)(c.S1));
                            if ((int)c.A1 < 0) {
                                goto L_80060458;
                            } else {
                                memory.WriteU16(c.V1 + 8u, (ushort)(c.S1));
                            }
                        } while (true);
                    L_80060458:
                        memory.WriteU16(c.V1 + 8u, (ushort)(c.S1));
                    }
                L_8006045c:
                    c.T3 = memory.ReadU32(c.SP + 96u);
                    c.V0 = memory.ReadU32(c.T3 + 4u);
                    c.S3 = c.S3 + 1u;
                    c.V0 = (uint)((int)c.S3 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        goto L_8006055c;
                    }
                    c.A3 = c.A3 + 12u;
                    goto Lm_800602f8;
                L_8006055c:
                    c.A3 = c.A3 + 12u;
                }
                // Tail pointers: +48 points at tail+64 and +52 at tail+80. func_800234C4 is called
                // for them with SP+96 and 16, then with SP+88 and 12 bytes per entry, which fits
                // the space reserved in the size sum.
                c.A3 = memory.ReadU32(c.GP + 1552u);
                c.A2 = 16u;
                c.V1 = memory.ReadU32(c.A3 + 24u);
                c.A1 = memory.ReadU32(c.SP + 96u);
                c.V0 = c.V1 + 64u;
                memory.WriteU32(c.A3 + 48u, c.V0);
                c.A0 = c.V0;
                c.V1 = c.V1 + 80u;
                memory.WriteU32(c.A3 + 52u, c.V1);
                c.RA = 2147878948u;
                func_800234C4(c, m);
                c.A1 = memory.ReadU32(c.SP + 88u);
                c.T2 = memory.ReadU32(c.SP + 96u);
                c.V0 = memory.ReadU32(c.GP + 1552u);
                c.V1 = memory.ReadU32(c.T2 + 4u);
                c.A0 = memory.ReadU32(c.V0 + 52u);
                c.A2 = c.V1 << 1;
                c.A2 = c.A2 + c.V1;
                c.A2 = c.A2 << 2;
                c.RA = 2147878984u;
                func_800234C4(c, m);
            }
            // +134 receives the row count S6 and +136 receives SP+168.
            c.V1 = memory.ReadU32(c.GP + 1552u);
            memory.WriteU16(c.V1 + 134u, (ushort)(c.S6));
            c.T3 = memory.ReadU16(c.SP + 168u);
            c.V0 = 2148401152u;
            memory.WriteU16(c.V1 + 136u, (ushort)(c.T3));
            // If the pointer in SP+220 differs from the fixed address, its first three bytes set
            // +128..+130. Each byte b becomes min(2*(255-b), 255). Example: b = 200 gives 110, and
            // b = 50 gives 410, clamped to 255.
            c.T2 = memory.ReadU32(c.SP + 220u);
            c.V0 = c.V0 + 21032u;
            if (c.T2 == c.V0) {
                c.A0 = c.V1;
            } else {
                c.A0 = c.V1;
                c.V0 = memory.ReadU8(c.T2);
                c.V1 = ~(0u | c.V0);
                c.V0 = c.V1 & 255u;
                c.V0 = c.V0 << 1;
                c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = c.V1 << 1;
                } else {
                    c.V0 = c.V1 << 1;
                    c.V0 = 255u;
                }
                memory.WriteU8(c.A0 + 128u, (byte)(c.V0));
                c.T3 = memory.ReadU32(c.SP + 220u);
                c.V0 = memory.ReadU8(c.T3 + 1u);
                c.A0 = memory.ReadU32(c.GP + 1552u);
                c.V1 = ~(0u | c.V0);
                c.V0 = c.V1 & 255u;
                c.V0 = c.V0 << 1;
                c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = c.V1 << 1;
                } else {
                    c.V0 = c.V1 << 1;
                    c.V0 = 255u;
                }
                memory.WriteU8(c.A0 + 129u, (byte)(c.V0));
                c.T2 = memory.ReadU32(c.SP + 220u);
                c.V0 = memory.ReadU8(c.T2 + 2u);
                c.A0 = memory.ReadU32(c.GP + 1552u);
                c.V1 = ~(0u | c.V0);
                c.V0 = c.V1 & 255u;
                c.V0 = c.V0 << 1;
                c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = c.V1 << 1;
                } else {
                    c.V0 = c.V1 << 1;
                    c.V0 = 255u;
                }
                memory.WriteU8(c.A0 + 130u, (byte)(c.V0));
            }
            // Fixed fields are set: +124 = 128, +180 = 6, +96 = the word at GP+2008, and +100 = a
            // global word masked to bits 18–19. The loop runs S6+1 times when S6 is not negative.
            c.V0 = c.S6 << 16;
            c.S3 = (uint)((int)c.V0 >> 16);
            c.A0 = memory.ReadU32(c.GP + 1552u);
            c.V1 = memory.ReadU32(c.GP + 2008u);
            c.V0 = 128u;
            memory.WriteU16(c.A0 + 124u, (ushort)(c.V0));
            c.V0 = 6u;
            memory.WriteU32(c.A0 + 180u, c.V0);
            c.V0 = 2148466688u;
            memory.WriteU32(c.A0 + 96u, c.V1);
            c.V1 = 786432u;
            c.V0 = memory.ReadU32(c.V0 + 6444u);
            c.S0 = memory.ReadU32(c.A0 + 36u);
            c.V0 = c.V0 & c.V1;
            if ((int)c.S3 < 0) {
                memory.WriteU32(c.A0 + 100u, c.V0);
            } else {
                memory.WriteU32(c.A0 + 100u, c.V0);
                c.A0 = 0u;
                Lm_800606c0:
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // Each pass calls func_800A6758 with stack arguments 0, 0, signed +84 and signed
                // height, and with A2 = +28 and A3 = SP+152. The result is stored in the array at
                // +36, its halfword +22 is cleared, and func_800A78C0 is called on it with (0,1)
                // and then (1,1).
                c.A1 = 2148335616u;
                c.V1 = memory.ReadU32(c.GP + 1552u);
                c.T3 = memory.ReadU16(c.SP + 152u);
                c.A1 = c.A1 - 6928u;
                memory.WriteU32(c.SP + 16u, 0u);
                memory.WriteU32(c.SP + 20u, 0u);
                c.V0 = (uint)(short)memory.ReadU16(c.V1 + 84u);
                c.S3 = c.S3 - 1u;
                memory.WriteU32(c.SP + 24u, c.V0);
                c.V0 = (uint)(short)memory.ReadU16(c.S5 + 72u);
                c.A3 = c.T3 << 16;
                memory.WriteU32(c.SP + 28u, c.V0);
                c.A2 = memory.ReadU32(c.V1 + 28u);
                c.A3 = (uint)((int)c.A3 >> 16);
                c.RA = 2147879288u;
                func_800A6758(c, m);
                c.A1 = 0u;
                memory.WriteU32(c.S0, c.V0);
                memory.WriteU16(c.V0 + 22u, (ushort)(0u));
                c.A0 = memory.ReadU32(c.S0);
                c.A2 = 1u;
                c.RA = 2147879312u;
                func_800A78C0(c, m);
                c.A1 = 1u;
                c.A2 = c.A1;
                c.A0 = memory.ReadU32(c.S0);
                c.S0 = c.S0 + 4u;
                c.RA = 2147879332u;
                func_800A78C0(c, m);
                if ((int)c.S3 >= 0) {
                    c.A0 = 0u;
                    goto Lm_800606c0;
                }
                c.A0 = 0u;
            }
            // Two more passes read the halfwords SP+34 then SP+32, paired with S5+106 then S5+104,
            // and +120 counts created items starting from S6+1. A zero halfword is skipped.
            // Otherwise bit 15 chooses the base-6916 or base-6928 argument, and the low 15 bits go
            // in A3.
            c.S3 = 1u;
            c.S2 = c.S5 + 2u;
            c.S1 = c.SP + 34u;
            c.V1 = memory.ReadU32(c.GP + 1552u);
            c.V0 = c.S6 + c.S3;
            memory.WriteU16(c.V1 + 120u, (ushort)(c.V0));
            Lm_800607b8:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = (uint)(short)memory.ReadU16(c.S1);
            if (c.V0 == 0u) {
                c.V0 = c.V0 & 32768u;
            } else {
                c.V0 = c.V0 & 32768u;
                if (c.V0 == 0u) {
                    c.V0 = 2148335616u;
                } else {
                    c.V0 = 2148335616u;
                    c.A1 = c.V0 - 6916u;
                    goto L_80060878;
                }
                c.V0 = 2148335616u;
                c.A1 = c.V0 - 6928u;
            L_80060878:
                c.A3 = memory.ReadU16(c.S1);
                c.V0 = memory.ReadU32(c.GP + 1552u);
                memory.WriteU32(c.SP + 16u, 0u);
                memory.WriteU32(c.SP + 20u, 0u);
                c.V0 = (uint)(short)memory.ReadU16(c.V0 + 84u);
                memory.WriteU32(c.SP + 24u, c.V0);
                c.V1 = memory.ReadU16(c.S5 + 72u);
                c.V0 = memory.ReadU16(c.S2 + 104u);
                product = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.A0 = 0u;
                c.A2 = memory.ReadU32(c.GP + 1504u);
                c.A3 = c.A3 & 32767u;
                c.T2 = c.LO;
                c.V0 = c.T2 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                memory.WriteU32(c.SP + 28u, c.V0);
                c.RA = 2147879480u;
                func_800A6758(c, m);
                c.A0 = c.V0;
                c.A1 = 0u;
                c.A2 = 1u;
                memory.WriteU32(c.S0, c.A0);
                c.RA = 2147879500u;
                func_800A78C0(c, m);
                c.A1 = 1u;
                c.A0 = memory.ReadU32(c.S0);
                c.A2 = c.A1;
                c.RA = 2147879516u;
                func_800A78C0(c, m);
                c.V1 = memory.ReadU32(c.GP + 1552u);
                c.V0 = memory.ReadU16(c.V1 + 120u);
                c.S0 = c.S0 + 4u;
                c.V0 = c.V0 + 1u;
                memory.WriteU16(c.V1 + 120u, (ushort)(c.V0));
            }
            c.S2 = c.S2 - 2u;
            c.S3 = c.S3 - 1u;
            if ((int)c.S3 >= 0) {
                c.S1 = c.S1 - 2u;
                goto Lm_800607b8;
            }
            c.S1 = c.S1 - 2u;
            // Each record up to and including the end marker is visited. Only records with bit 0
            // of halfword +2 set are positioned, and each one uses 56 bytes (two 28-byte items)
            // from the array at +44, whose address goes into record+12.
            c.T3 = memory.ReadU16(c.SP + 184u);
            c.V1 = memory.ReadU32(c.GP + 1552u);
            c.T2 = memory.ReadU32(c.SP + 84u);
            c.V0 = c.T3 << 16;
            c.S3 = (uint)((int)c.V0 >> 16);
            memory.WriteU32(c.SP + 76u, c.T2);
            c.S4 = memory.ReadU32(c.V1 + 44u);
            if ((int)c.S3 <= 0) {
                c.S6 = 0u;
            } else {
                c.S6 = 0u;
                c.T3 = memory.ReadU16(c.SP + 192u);
                c.V0 = c.T3 << 16;
                c.V0 = (uint)((int)c.V0 >> 17);
                memory.WriteU32(c.SP + 228u, c.V0);
                c.FP = 1u;
                c.S7 = 3774873600u;
                c.S7 = c.S7 | 512u;
                Lm_80060944:
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.S1 = memory.ReadU32(c.SP + 76u);
                c.V0 = memory.ReadU16(c.S1 + 2u);
                c.V0 = c.V0 & 1u;
                if (c.V0 != 0u) {
                    c.V0 = memory.ReadU32(c.S1 + 16u);
                    // +6 = S5+74 minus half of byte +3 of the record's object. For +4: flag bit 1
                    // uses half of SP+192 minus half of byte +2, and flag bit 2 uses SP+192 minus
                    // byte +2.
                    c.V1 = memory.ReadU16(c.S5 + 74u);
                    c.A0 = memory.ReadU16(c.S1 + 2u);
                    c.V0 = memory.ReadU8(c.V0 + 3u);
                    memory.WriteU32(c.S1 + 12u, c.S4);
                    c.V0 = c.V0 >> 1;
                    c.V1 = c.V1 - c.V0;
                    c.V0 = c.A0 & 2u;
                    if (c.V0 == 0u) {
                        memory.WriteU16(c.S1 + 6u, (ushort)(c.V1));
                    } else {
                        memory.WriteU16(c.S1 + 6u, (ushort)(c.V1));
                        c.V0 = memory.ReadU32(c.S1 + 16u);
                        c.V0 = memory.ReadU8(c.V0 + 2u);
                        c.T2 = memory.ReadU32(c.SP + 228u);
                        c.V0 = c.V0 >> 1;
                        c.V0 = c.T2 - c.V0;
                        goto L_80060A0C;
                    }
                    c.V0 = c.A0 & 4u;
                    if (c.V0 == 0u) {
                        goto L_80060A38;
                    }
                    c.V0 = memory.ReadU32(c.S1 + 16u);
                    c.T3 = memory.ReadU16(c.SP + 192u);
                    c.V0 = memory.ReadU8(c.V0 + 2u);
                    c.V0 = c.T3 - c.V0;
                L_80060A0C:
                    c.V0 = c.S6 + c.V0;
                    memory.WriteU16(c.S1 + 4u, (ushort)(c.V0));
                    goto L_80060A8C;
                L_80060A38:
                    c.V0 = memory.ReadU32(c.S1 + 16u);
                    c.V1 = memory.ReadU8(c.V0 + 2u);
                    c.V0 = 3435921408u;
                    c.V0 = c.V0 | 52429u;
                    unsignedProduct = (ulong)c.V1 * (ulong)c.V0;
                    c.LO = (uint)unsignedProduct;
                    c.HI = (uint)(unsignedProduct >> 32);
                    c.T2 = c.HI;
                    c.A0 = c.T2 >> 3;
                    c.V0 = c.A0 << 2;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 1;
                    c.V1 = c.V1 - c.V0;
                    c.V1 = c.V1 & 255u;
                    c.V0 = memory.ReadU16(c.S1 + 4u);
                    c.V1 = c.V1 >> 1;
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.S6 + c.V1;
                    memory.WriteU16(c.S1 + 4u, (ushort)(c.V1));
                L_80060A8C:
                    c.S2 = 0u;
                    c.S0 = c.S4 + 16u;
                    Lm_80060A94:
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.A0 = c.S4;
                    c.A1 = c.S4 + 8u;
                    c.V0 = 4u;
                    memory.WriteU8(c.S0 - 5u, (byte)(c.V0));
                    c.V0 = 100u;
                    memory.WriteU8(c.S0 - 13u, (byte)(c.FP));
                    memory.WriteU32(c.S0 - 12u, c.S7);
                    memory.WriteU8(c.S0 - 1u, (byte)(c.V0));
                    c.RA = 2147879880u;
                    func_800A4CBC(c, m);
                    c.V0 = memory.ReadU8(c.S0 - 1u);
                    c.S4 = c.S4 + 28u;
                    c.V0 = c.V0 | 2u;
                    memory.WriteU8(c.S0 - 1u, (byte)(c.V0));
                    c.V0 = c.S2 + 1u;
                    c.S2 = c.V0;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V1 = memory.ReadU16(c.S1 + 4u);
                    c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                    memory.WriteU16(c.S0, (ushort)(c.V1));
                    if (c.V0 == 0u) {
                        goto L_80060B2C;
                    }
                    c.S0 = c.S0 + 28u;
                    goto Lm_80060A94;
                L_80060B2C:
                    c.S0 = c.S0 + 28u;
                    c.A1 = memory.ReadU32(c.S1 + 16u);
                    c.A0 = c.S1;
                    c.RA = 2147879944u;
                    // After its two items are set, each flagged record is passed to func_80062178
                    // together with its object pointer from +16.
                    func_80062178(c, m);
                }
                c.V0 = memory.ReadU32(c.SP + 76u);
                c.S3 = c.S3 - 1u;
                c.V0 = c.V0 + 24u;
                if ((int)c.S3 <= 0) {
                    goto L_80060B60;
                } else {
                    memory.WriteU32(c.SP + 76u, c.V0);
                    goto Lm_80060944;
                }
            L_80060B60:
                memory.WriteU32(c.SP + 76u, c.V0);
            }
            // The records from SP+84, 24 bytes each including the end marker, are passed to
            // func_800234C4 along with the records region at +32. Then func_80062040 and
            // func_80060DB8 (block+80, SP+40) run.
            c.V0 = memory.ReadU32(c.GP + 1552u);
            c.A1 = memory.ReadU32(c.SP + 84u);
            c.T3 = memory.ReadU16(c.SP + 184u);
            c.A0 = memory.ReadU32(c.V0 + 32u);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.A2 = c.V0 << 1;
            c.A2 = c.A2 + c.V0;
            c.A2 = c.A2 << 3;
            c.RA = 2147880004u;
            func_800234C4(c, m);
            c.RA = 2147880012u;
            func_80062040(c, m);
            c.S0 = c.SP + 40u;
            c.A0 = memory.ReadU32(c.GP + 1552u);
            c.A1 = c.S0;
            c.A0 = c.A0 + 80u;
            c.RA = 2147880032u;
            func_80060DB8(c, m);
            c.A0 = c.S0;
            c.A1 = 4u;
            c.V1 = 2148401152u;
            c.V0 = memory.ReadU32(c.GP + 1552u);
            c.A2 = c.V1 - 23488u;
            c.V0 = memory.ReadU32(c.V0 + 128u);
            c.A2 = c.A2 - 8u;
            // Word +128 of the block goes to a fixed global. func_80025BD8(SP+40, 4, that address
            // minus 8) then returns a pointer kept at +60, and +88 = its halfword +26 minus +82.
            memory.WriteU32(c.V1 - 23488u, c.V0);
            c.RA = 2147880068u;
            func_80025BD8(c, m);
            c.A0 = memory.ReadU32(c.GP + 1552u);
            memory.WriteU32(c.A0 + 60u, c.V0);
            c.V0 = memory.ReadU16(c.V0 + 26u);
            c.V1 = memory.ReadU16(c.A0 + 82u);
            c.V0 = c.V0 - c.V1;
            memory.WriteU16(c.A0 + 88u, (ushort)(c.V0));
            // A zero word at S5+8 only clears +56. Otherwise func_80062798 and func_80062A98 run.
            // func_800A42B4(S5) is called on both paths.
            c.V0 = memory.ReadU32(c.S5 + 8u);
            if (c.V0 == 0u) {
                memory.WriteU32(c.A0 + 56u, 0u);
            } else {
                c.RA = 2147880132u;
                func_80062798(c, m);
                c.RA = 2147880140u;
                func_80062A98(c, m);
            }
            c.A0 = c.S5;
            c.RA = 2147880148u;
            func_800A42B4(c, m);
            // Restores the registers saved by the frame's owner and pops its 272 bytes, so this
            // exit has to be the last use of that frame.
            c.RA = memory.ReadU32(c.SP + 268u);
            c.FP = memory.ReadU32(c.SP + 264u);
            c.S7 = memory.ReadU32(c.SP + 260u);
            c.S6 = memory.ReadU32(c.SP + 256u);
            c.S5 = memory.ReadU32(c.SP + 252u);
            c.S4 = memory.ReadU32(c.SP + 248u);
            c.S3 = memory.ReadU32(c.SP + 244u);
            c.S2 = memory.ReadU32(c.SP + 240u);
            c.S1 = memory.ReadU32(c.SP + 236u);
            c.S0 = memory.ReadU32(c.SP + 232u);
            c.SP = c.SP + 272u;
        }
    }
}
