/*
 * Five handlers that start from the object pointer stored at 0x1F920000 + 0xA4. Four of them also
 * follow the sub-object that this object keeps at +0x90. func_80019828 copies signed 16-bit
 * triples from that sub-object into 32-bit fields of the records under its +0x34 and +0x38
 * pointers, then passes each owning object to func_8005605C. func_80019B9C fills a block at
 * 0x8037170C, may clear flag bit 0x800, and steps a counter at +0xDC whose scaled table lookup is
 * stored under +0xE0. func_80019CE0 and func_80019D44 gate or forward calls, and func_80019D80
 * picks one of two follow-ups from the result of func_8003B218. Arguments travel in A0 to A3 and
 * call results come back in V0; RA and any S register a function changes are spilled at SP and
 * restored before it returns.
 */
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class MediEvil_zl {
        /// <summary>
        /// Does nothing to the records unless the pointer at 0x1F920000 + 0xA4 and the +0x90,
        /// +0x34, +0x38 and (in states 0x18/0x1A) +0xD4 chains behind it point at valid memory;
        /// every field is reached by dereferencing them with no null checks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019828(CpuContext c, IMemory m) {
            // The IMemory argument is cast to PSMemory for its ReadU32/ReadU16/ReadU8 and WriteU32
            // accessors; any other IMemory implementation throws here.
            var a = (PSMemory)m;
                    // The 40-byte frame holds RA and S3..S0 at +0x20 down to +0x10, because S0..S3
                    // carry pointers and counters across the calls below.
                    c.SP = c.SP - 40;
                    c.A1 = 0x1F920000;               // lui $a1, $0x1f92
                    c.V1 = a.ReadU32(c.A1 + 0xA4);
                    c.V0 = 0x18;
                    a.WriteU32(c.SP + 0x20, c.RA);
                    a.WriteU32(c.SP + 0x1C, c.S3);
                    a.WriteU32(c.SP + 0x18, c.S2);
                    a.WriteU32(c.SP + 0x14, c.S1);
                    a.WriteU32(c.SP + 0x10, c.S0);
                    // The state byte is sign-extended, so a stored 0xE8 reads as -24 and matches
                    // neither 0x18 nor 0x1A.
                    c.A0 = (uint)(sbyte)a.ReadU8(c.V1 + 0x5C);
                    c.S0 = a.ReadU32(c.V1 + 0x90);
                    // The first loop runs only when the state equals 0x18 or 0x1A; any other state
                    // goes straight to the 12-entry copy.
                    bool loadParts = c.A0 == c.V0;
                    c.V0 = 0x1A;
                    if (!loadParts) {
                        loadParts = c.A0 == c.V0;
                        c.A2 = 0;
                    }
                    if (loadParts) {
                        // The entry count is the unsigned halfword at +0x12 of the object under
                        // +0x74; a count of zero skips the loop entirely.
                        c.V0 = a.ReadU32(c.V1 + 0x74);
                        c.V0 = a.ReadU16(c.V0 + 0x12);
                        c.S2 = 0;
                        if (c.V0 != 0) {
                            c.S3 = c.A1;
                            // S1 is the byte offset into the table at *(S0 + 0xD4), advancing 0x30
                            // per entry, while S2 is the entry index.
                            c.S1 = c.S2;
                            while (true) {
                                ZalriVel.Runtime.Interrupts.Poll(c, m);
                                c.A1 = c.S2 & 0xFFFF;
                                c.A0 = a.ReadU32(c.S3 + 0xA4);
                                c.A2 = 0;
                                c.RA = 0x80019894;
                                // func_8003B27C is called with the global object in A0, the index
                                // masked to 16 bits in A1 and 0 in A2, and the record pointer it
                                // returns in V0 is the destination of the three writes below.
                                MediEvil_game.func_8003B27C(c, m);
                                // Words +0x24, +0x28 and +0x2C of table entry S1 go to +0x14,
                                // +0x18 and +0x1C of the returned record; for index 2, S1 is 0x60,
                                // so the source words are at table + 0x84..0x8C.
                                c.V1 = a.ReadU32(c.S0 + 0xD4);
                                c.V1 = c.S1 + c.V1;
                                c.V1 = a.ReadU32(c.V1 + 0x24);
                                a.WriteU32(c.V0 + 0x14, c.V1);
                                c.V1 = a.ReadU32(c.S0 + 0xD4);
                                c.V1 = c.S1 + c.V1;
                                c.V1 = a.ReadU32(c.V1 + 0x28);
                                a.WriteU32(c.V0 + 0x18, c.V1);
                                c.V1 = a.ReadU32(c.S0 + 0xD4);
                                c.A0 = a.ReadU32(c.S3 + 0xA4);
                                c.V1 = c.S1 + c.V1;
                                c.V1 = a.ReadU32(c.V1 + 0x2C);
                                a.WriteU32(c.V0 + 0x1C, c.V1);
                                // The count is read again from the global object on every pass, so
                                // a count that changes during func_8003B27C changes the loop
                                // length; the signed compare stops once the index reaches it.
                                c.V0 = a.ReadU32(c.A0 + 0x74);
                                c.S2 = c.S2 + 1;
                                c.V0 = a.ReadU16(c.V0 + 0x12);
                                c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
                                if (c.V0 == 0) {
                                    break;
                                }
                                c.S1 = c.S1 + 0x30;
                            }
                            c.S1 = c.S1 + 0x30;
                        }
                    }
                    // A2 indexes twelve records spaced 0x68 bytes apart (A1 is the offset) in the
                    // array at *(*(S0 + 0x34) + 0x20), and that base is re-read before every
                    // write.
                    c.A2 = 0;
                    c.A1 = c.A2;
                    while (true) {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        // Records come in pairs: records 2k and 2k+1 both use the halfword triple
                        // at S0 + 0x74 + 8k, found by shifting A2 right once and multiplying by 8.
                        c.V0 = c.A2 & 1;
                        if (c.V0 == 0) {
                            // Even record: its +0x3C..+0x44 take the triple at S0 + 0x74 + 8k and
                            // its +0x5C..+0x64 take the triple at S0 + 0x44 + 8k; for A2 = 4 (k =
                            // 2) these are S0 + 0x84 and S0 + 0x54, written at offset 0x1A0.
                            c.A0 = (uint)((int)c.A2 >> 1);
                            c.A0 = c.A0 << 3;
                            c.V0 = a.ReadU32(c.S0 + 0x34);
                            c.A0 = c.A0 + c.S0;
                            c.V0 = a.ReadU32(c.V0 + 0x20);
                            c.V1 = (uint)(short)a.ReadU16(c.A0 + 0x74);
                            c.V0 = c.A1 + c.V0;
                            a.WriteU32(c.V0 + 0x3C, c.V1);
                            c.V0 = a.ReadU32(c.S0 + 0x34);
                            c.V0 = a.ReadU32(c.V0 + 0x20);
                            c.V1 = (uint)(short)a.ReadU16(c.A0 + 0x76);
                            c.V0 = c.A1 + c.V0;
                            a.WriteU32(c.V0 + 0x40, c.V1);
                            c.V0 = a.ReadU32(c.S0 + 0x34);
                            c.V0 = a.ReadU32(c.V0 + 0x20);
                            c.V1 = (uint)(short)a.ReadU16(c.A0 + 0x78);
                            c.V0 = c.A1 + c.V0;
                            a.WriteU32(c.V0 + 0x44, c.V1);
                            c.V0 = a.ReadU32(c.S0 + 0x34);
                            c.V0 = a.ReadU32(c.V0 + 0x20);
                            c.V1 = (uint)(short)a.ReadU16(c.A0 + 0x44);
                            c.V0 = c.A1 + c.V0;
                            a.WriteU32(c.V0 + 0x5C, c.V1);
                            c.V0 = a.ReadU32(c.S0 + 0x34);
                            c.V0 = a.ReadU32(c.V0 + 0x20);
                            c.V1 = (uint)(short)a.ReadU16(c.A0 + 0x46);
                            c.V0 = c.A1 + c.V0;
                            a.WriteU32(c.V0 + 0x60, c.V1);
                            c.V0 = a.ReadU32(c.S0 + 0x34);
                            c.V0 = a.ReadU32(c.V0 + 0x20);
                            c.V1 = (uint)(short)a.ReadU16(c.A0 + 0x48);
                            c.V0 = c.A1 + c.V0;
                        } else {
                            // Odd record: its +0x3C..+0x44 take the fixed triple at S0 + 0x3C,
                            // which is the same for every odd record, and its +0x5C..+0x64 take
                            // the indexed triple at S0 + 0x74 + 8k.
                            c.A0 = (uint)((int)c.A2 >> 1);
                            c.V0 = a.ReadU32(c.S0 + 0x34);
                            c.V0 = a.ReadU32(c.V0 + 0x20);
                            c.V1 = (uint)(short)a.ReadU16(c.S0 + 0x3C);
                            c.V0 = c.A1 + c.V0;
                            a.WriteU32(c.V0 + 0x3C, c.V1);
                            c.V0 = a.ReadU32(c.S0 + 0x34);
                            c.V0 = a.ReadU32(c.V0 + 0x20);
                            c.V1 = (uint)(short)a.ReadU16(c.S0 + 0x3E);
                            c.V0 = c.A1 + c.V0;
                            a.WriteU32(c.V0 + 0x40, c.V1);
                            c.V0 = a.ReadU32(c.S0 + 0x34);
                            c.V0 = a.ReadU32(c.V0 + 0x20);
                            c.V1 = (uint)(short)a.ReadU16(c.S0 + 0x40);
                            c.V0 = c.A1 + c.V0;
                            a.WriteU32(c.V0 + 0x44, c.V1);
                            c.V1 = (uint)((int)c.A2 >> 1);
                            c.V1 = c.V1 << 3;
                            c.V0 = a.ReadU32(c.S0 + 0x34);
                            c.V1 = c.V1 + c.S0;
                            c.V0 = a.ReadU32(c.V0 + 0x20);
                            c.A0 = (uint)(short)a.ReadU16(c.V1 + 0x74);
                            c.V0 = c.A1 + c.V0;
                            a.WriteU32(c.V0 + 0x5C, c.A0);
                            c.V0 = a.ReadU32(c.S0 + 0x34);
                            c.V0 = a.ReadU32(c.V0 + 0x20);
                            c.A0 = (uint)(short)a.ReadU16(c.V1 + 0x76);
                            c.V0 = c.A1 + c.V0;
                            a.WriteU32(c.V0 + 0x60, c.A0);
                            c.V0 = a.ReadU32(c.S0 + 0x34);
                            c.V0 = a.ReadU32(c.V0 + 0x20);
                            c.V1 = (uint)(short)a.ReadU16(c.V1 + 0x78);
                            c.V0 = c.A1 + c.V0;
                        }
                        // Both branches leave the third value of the second triple in V1 and the
                        // record address in V0, so this shared store completes +0x64 for either
                        // parity.
                        a.WriteU32(c.V0 + 0x64, c.V1);
                        c.A2 = c.A2 + 1;
                        // The signed compare against 0xC ends the loop after A2 = 11, giving
                        // records 0 through 11 at offsets 0 to 0x47C.
                        c.V0 = (uint)((int)c.A2 < 0xC ? 1 : 0);
                        if (c.V0 == 0) {
                            break;
                        }
                        c.A1 = c.A1 + 0x68;
                    }
                    c.A1 = c.A1 + 0x68;
                    // The owner of the record array, *(S0 + 0x34), is passed in A0 to
                    // func_8005605C only after all twelve records are filled.
                    c.A0 = a.ReadU32(c.S0 + 0x34);
                    c.RA = 0x80019A54;
                    MediEvil_game.func_8005605C(c, m);
                    // The single record at *(*(S0 + 0x38) + 0x20) gets four sign-extended triples:
                    // S0 + 0xB0 to +0x3C, S0 + 0xC0 to +0x5C, S0 + 0xB8 to +0xA4 and S0 + 0xC8 to
                    // +0xC4.
                    c.V0 = a.ReadU32(c.S0 + 0x38);
                    c.V1 = a.ReadU32(c.V0 + 0x20);
                    c.V0 = (uint)(short)a.ReadU16(c.S0 + 0xB0);
                    a.WriteU32(c.V1 + 0x3C, c.V0);
                    c.V0 = a.ReadU32(c.S0 + 0x38);
                    c.V1 = a.ReadU32(c.V0 + 0x20);
                    c.V0 = (uint)(short)a.ReadU16(c.S0 + 0xB2);
                    a.WriteU32(c.V1 + 0x40, c.V0);
                    c.V0 = a.ReadU32(c.S0 + 0x38);
                    c.V1 = a.ReadU32(c.V0 + 0x20);
                    c.V0 = (uint)(short)a.ReadU16(c.S0 + 0xB4);
                    a.WriteU32(c.V1 + 0x44, c.V0);
                    c.V0 = a.ReadU32(c.S0 + 0x38);
                    c.V1 = a.ReadU32(c.V0 + 0x20);
                    c.V0 = (uint)(short)a.ReadU16(c.S0 + 0xC0);
                    a.WriteU32(c.V1 + 0x5C, c.V0);
                    c.V0 = a.ReadU32(c.S0 + 0x38);
                    c.V1 = a.ReadU32(c.V0 + 0x20);
                    c.V0 = (uint)(short)a.ReadU16(c.S0 + 0xC2);
                    a.WriteU32(c.V1 + 0x60, c.V0);
                    c.V0 = a.ReadU32(c.S0 + 0x38);
                    c.V1 = a.ReadU32(c.V0 + 0x20);
                    c.V0 = (uint)(short)a.ReadU16(c.S0 + 0xC4);
                    a.WriteU32(c.V1 + 0x64, c.V0);
                    c.V0 = a.ReadU32(c.S0 + 0x38);
                    c.V1 = a.ReadU32(c.V0 + 0x20);
                    c.V0 = (uint)(short)a.ReadU16(c.S0 + 0xB8);
                    a.WriteU32(c.V1 + 0xA4, c.V0);
                    c.V0 = a.ReadU32(c.S0 + 0x38);
                    c.V1 = a.ReadU32(c.V0 + 0x20);
                    c.V0 = (uint)(short)a.ReadU16(c.S0 + 0xBA);
                    a.WriteU32(c.V1 + 0xA8, c.V0);
                    c.V0 = a.ReadU32(c.S0 + 0x38);
                    c.V1 = a.ReadU32(c.V0 + 0x20);
                    c.V0 = (uint)(short)a.ReadU16(c.S0 + 0xBC);
                    a.WriteU32(c.V1 + 0xAC, c.V0);
                    c.V0 = a.ReadU32(c.S0 + 0x38);
                    c.V1 = a.ReadU32(c.V0 + 0x20);
                    c.V0 = (uint)(short)a.ReadU16(c.S0 + 0xC8);
                    a.WriteU32(c.V1 + 0xC4, c.V0);
                    c.V0 = a.ReadU32(c.S0 + 0x38);
                    c.V1 = a.ReadU32(c.V0 + 0x20);
                    c.V0 = (uint)(short)a.ReadU16(c.S0 + 0xCA);
                    a.WriteU32(c.V1 + 0xC8, c.V0);
                    c.V0 = a.ReadU32(c.S0 + 0x38);
                    c.V1 = a.ReadU32(c.V0 + 0x20);
                    c.V0 = (uint)(short)a.ReadU16(c.S0 + 0xCC);
                    a.WriteU32(c.V1 + 0xCC, c.V0);
                    // The same follow-up call as for +0x34 is made for the +0x38 owner, after all
                    // its fields are written.
                    c.A0 = a.ReadU32(c.S0 + 0x38);
                    c.RA = 0x80019B80;
                    MediEvil_game.func_8005605C(c, m);
                    // The saved registers are reloaded from the same slots they were stored in,
                    // and the frame is popped by adding back 40.
                    c.RA = a.ReadU32(c.SP + 0x20);
                    c.S3 = a.ReadU32(c.SP + 0x1C);
                    c.S2 = a.ReadU32(c.SP + 0x18);
                    c.S1 = a.ReadU32(c.SP + 0x14);
                    c.S0 = a.ReadU32(c.SP + 0x10);
                    c.SP = c.SP + 40;
                    return; // ret
        }

        /// <summary>
        /// Runs three independent steps on the global object, then calls func_8003E638 in every
        /// case; each step re-reads the global pointer instead of trusting earlier registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019B9C(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
                    c.SP = c.SP - 24;
                    c.A2 = 0x1F920000;               // lui $a2, $0x1f92
                    c.A0 = a.ReadU32(c.A2 + 0xA4);
                    c.V1 = 0xB;
                    a.WriteU32(c.SP + 0x10, c.RA);
                    c.V0 = (uint)(sbyte)a.ReadU8(c.A0 + 0x5C);
                    c.A1 = a.ReadU32(c.A0 + 0x90);
                    // States other than 0xB write the block at 0x8037170C: word 1 at +0, the
                    // sign-extended halfword from +0x5A at +4, the word at *(obj + 0x8) + 0x24 at
                    // +0x10 and halfword 0x10FC at +0x14.
                    if (c.V0 == c.V1) {
                        c.V1 = 0x80370000;               // lui $v1, $0x8037
                    } else {
                        c.V1 = 0x80370000;               // lui $v1, $0x8037
                        c.V0 = 0x1;
                        a.WriteU32(c.V1 + 0x170C, c.V0);
                        c.V0 = (uint)(short)a.ReadU16(c.A0 + 0x5A);
                        c.V1 = c.V1 + 0x170C;
                        a.WriteU32(c.V1 + 0x4, c.V0);
                        c.V0 = a.ReadU32(c.A0 + 0x8);
                        c.A0 = a.ReadU32(c.V0 + 0x24);
                        c.V0 = 0x10FC;
                        a.WriteU16(c.V1 + 0x14, (ushort)c.V0);
                        a.WriteU32(c.V1 + 0x10, c.A0);
                    }
                    c.A0 = a.ReadU32(c.A2 + 0xA4);
                    c.V1 = a.ReadU32(c.A0 + 0x50);
                    // Bit 0x800 of the flags at +0x50 is cleared only when it is set and the word
                    // at 0x8036DC18 (0x80370000 - 0x23E8) is zero; otherwise the flags are left as
                    // they are.
                    c.V0 = c.V1 & 0x800;
                    if (c.V0 == 0) {
                        c.V0 = 0x80370000;               // lui $v0, $0x8037
                    } else {
                        c.V0 = 0x80370000;               // lui $v0, $0x8037
                        c.V0 = a.ReadU32(c.V0 - 0x23E8);
                        if (c.V0 == 0) {
                            c.V0 = 0xFFFFF7FF;
                            c.V0 = c.V1 & c.V0;
                            a.WriteU32(c.A0 + 0x50, c.V0);
                        }
                    }
                    c.V0 = 0x1F920000;               // lui $v0, $0x1f92
                    c.V0 = a.ReadU32(c.V0 + 0xA4);
                    c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 0x5C);
                    // The signed test also admits negative state bytes, so any state from -128 up
                    // to 0x17 updates the counter.
                    c.V0 = (uint)((int)c.V1 < 0x18 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.V0 = a.ReadU32(c.A1);
                        bool active = c.V0 != 0;
                        c.V0 = 0x11;
                        // With a zero first word and a state other than 0x11, the counter grows by
                        // 0x40 and wraps within 0..0x7FF; for example, 0x7F0 becomes 0x830 & 0x7FF
                        // = 0x030.
                        if (!active && c.V1 != c.V0) {
                            c.V0 = a.ReadU32(c.A1 + 0xDC);
                            c.V0 = c.V0 + 0x40;
                            c.V0 = c.V0 & 0x7FF;
                            a.WriteU32(c.A1 + 0xDC, c.V0);
                        } else {
                            // Otherwise the counter decays by 0x100 and is clamped at zero: 0x180
                            // becomes 0x080 on one pass and 0 on the next.
                            c.V1 = a.ReadU32(c.A1 + 0xDC);
                            c.V0 = (uint)((int)c.V1 < 0x100 ? 1 : 0);
                            if (c.V0 != 0) {
                                c.V0 = c.V1 - 0x100;
                                a.WriteU32(c.A1 + 0xDC, 0);
                            } else {
                                c.V0 = c.V1 - 0x100;
                                a.WriteU32(c.A1 + 0xDC, c.V0);
                            }
                        }
                        // The counter, masked to 12 bits and multiplied by 4, indexes the table at
                        // 0x803511E0, and only the signed low halfword of each 4-byte entry is
                        // used.
                        c.V1 = 0x80350000;               // lui $v1, $0x8035
                        c.V0 = a.ReadU32(c.A1 + 0xDC);
                        c.V1 = c.V1 + 0x11E0;
                        c.V0 = c.V0 & 0xFFF;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.V1 = (uint)(short)a.ReadU16(c.V0);
                        c.A0 = a.ReadU32(c.A1 + 0xE0);
                        // The table value is multiplied by 15 (shift left 4, minus itself) and
                        // arithmetically shifted right by 3; a value of 64 gives 960 >> 3 = 120,
                        // and -64 gives -120.
                        c.V0 = c.V1 << 4;
                        c.V0 = c.V0 - c.V1;
                        c.V1 = a.ReadU32(c.A0 + 0x2C);
                        c.V0 = (uint)((int)c.V0 >> 3);
                        // The scaled value is stored at +0x2C of the object pointed to by +0x2C of
                        // the +0xE0 object.
                        a.WriteU32(c.V1 + 0x2C, c.V0);
                    }
                    c.RA = 0x80019CD0;
                    MediEvil_game.func_8003E638(c, m);
                    c.RA = a.ReadU32(c.SP + 0x10);
                    c.SP = c.SP + 24;
                    return; // ret
        }

        /// <summary>
        /// func_80047210 is skipped only when the halfword at the pointer stored at 0x8036DB28
        /// equals 1, the first word of the +0x90 object is zero and the state byte is not 0x11; in
        /// every other case it is called with A0 = 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019CE0(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
                    c.SP = c.SP - 24;
                    c.V1 = 0x1F920000;               // lui $v1, $0x1f92
                    c.V0 = 0x80370000;               // lui $v0, $0x8037
                    c.V0 = a.ReadU32(c.V0 - 0x24D8);
                    c.A1 = a.ReadU32(c.V1 + 0xA4);
                    c.A0 = 1;
                    a.WriteU32(c.SP + 0x10, c.RA);
                    c.V0 = a.ReadU16(c.V0);
                    c.V1 = a.ReadU32(c.A1 + 0x90);
                    bool callHandler = true;
                    // When the halfword is anything but 1, the flag stays true and the call
                    // happens without looking at the object.
                    if (c.V0 == c.A0) {
                        c.V0 = a.ReadU32(c.V1);
                        if (c.V0 != 0) {
                            c.V0 = 0x11;
                        } else {
                            c.V0 = 0x11;
                            c.V1 = (uint)(sbyte)a.ReadU8(c.A1 + 0x5C);
                            if (c.V1 != c.V0) {
                                callHandler = false;
                            }
                        }
                    }
                    if (callHandler) {
                        c.RA = 0x80019D34;
                        MediEvil_game.func_80047210(c, m);
                    }
                    c.RA = a.ReadU32(c.SP + 0x10);
                    c.SP = c.SP + 24;
                    return; // ret
        }

        /// <summary>
        /// Loads the word at +0x8 of the +0x90 object into A0, calls func_800181F8 with it and then
        /// calls func_8003F4EC, which gets whatever registers func_800181F8 leaves behind.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019D44(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
                    c.V0 = 0x1F920000;               // lui $v0, $0x1f92
                    c.V0 = a.ReadU32(c.V0 + 0xA4);
                    c.SP = c.SP - 24;
                    a.WriteU32(c.SP + 0x10, c.RA);
                    c.V0 = a.ReadU32(c.V0 + 0x90);
                    c.A0 = a.ReadU32(c.V0 + 0x8);
                    c.RA = 0x80019D68;
                    func_800181F8(c, m);
                    c.RA = 0x80019D70;
                    MediEvil_game.func_8003F4EC(c, m);
                    c.RA = a.ReadU32(c.SP + 0x10);
                    c.SP = c.SP + 24;
                    return; // ret
        }

        /// <summary>
        /// Compares a result of func_8003B218 with 0x80 and chooses a follow-up; V0 is zeroed on
        /// return whichever branch runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019D80(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
                    c.SP = c.SP - 24;
                    a.WriteU32(c.SP + 0x10, c.S0);
                    // S0 keeps the 0x1F920000 base across the first call so the global object can
                    // be reloaded afterwards.
                    c.S0 = 0x1F920000;               // lui $s0, $0x1f92
                    c.V0 = a.ReadU32(c.S0 + 0xA4);
                    a.WriteU32(c.SP + 0x14, c.RA);
                    c.A1 = c.V0 + 0x24;
                    c.V1 = a.ReadU32(c.V0 + 0x8C);
                    c.V0 = a.ReadU32(c.V0 + 0x80);
                    c.A2 = a.ReadU32(c.V1);
                    // The arguments are the signed halfword at *(obj + 0x80) + 0x42 in A0, the
                    // address obj + 0x24 in A1 and the first word of *(obj + 0x8C) plus 0x24 in
                    // A2.
                    c.A0 = (uint)(short)a.ReadU16(c.V0 + 0x42);
                    c.A2 = c.A2 + 0x24;
                    c.RA = 0x80019DB0;
                    MediEvil_game.func_8003B218(c, m);
                    // The signed compare sends results up to 0x80 to the first branch; 0x80 goes
                    // there, while 0x81 and above take the second.
                    c.V0 = (uint)((int)c.V0 < 0x81 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.A0 = 0x5;
                        c.A1 = 0x1;
                        c.RA = 0x80019E0C;
                        // func_80046D74 is called with A0 = 5 and A1 = 1.
                        MediEvil_game.func_80046D74(c, m);
                    } else {
                        c.A0 = 0x5;
                        c.V0 = a.ReadU32(c.S0 + 0xA4);
                        c.A3 = 0;
                        // The arguments are rebuilt from a fresh read of the global object: obj +
                        // 0x24, the first word of *(obj + 0x8C) plus 0x24, *(obj + 0x80) + 8, and
                        // A3 = 0.
                        c.A0 = c.V0 + 0x24;
                        c.V1 = a.ReadU32(c.V0 + 0x8C);
                        c.A2 = a.ReadU32(c.V0 + 0x80);
                        c.A1 = a.ReadU32(c.V1);
                        c.A2 = c.A2 + 8;
                        c.A1 = c.A1 + 0x24;
                        c.RA = 0x80019DE0;
                        MediEvil_game.func_8003B088(c, m);
                        c.V0 = a.ReadU32(c.S0 + 0xA4);
                        c.V1 = a.ReadU32(c.V0 + 0x80);
                        c.V0 = a.ReadU32(c.V1);
                        // After func_8003B088 returns, bit 0x200 is set in the first word of the
                        // +0x80 object, leaving its other bits unchanged.
                        c.V0 = c.V0 | 0x200;
                        a.WriteU32(c.V1, c.V0);
                    }
                    c.RA = a.ReadU32(c.SP + 0x14);
                    c.S0 = a.ReadU32(c.SP + 0x10);
                    c.V0 = 0;
                    c.SP = c.SP + 24;
                    return; // ret
        }

    }
}
