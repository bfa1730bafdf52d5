/*
 * Appends fixed-size records at a write position held in the word at 0x1f800000 + 0x10, and links
 * records into lists whose links are the low 24 bits of a word, with the top byte kept.
 * func_80078C74 writes one or two 0x28-byte records from its six arguments and returns the
 * advanced position. func_80078E4C advances the position by a span after a helper call, then walks
 * that span record by record, choosing a stride and patch from a code-address table by each
 * record's 16-bit type. func_80078EA8 through func_80078F80 re-enter that walk and need its
 * registers and frame. The last two methods add a bit-selected fraction of A2 to A1.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;


namespace Recompiled;

public static partial class MediEvil_game {
    /// <summary>
    /// Takes A0 to A3 plus two stack words, the caller's SP+0x10 and SP+0x14, which are read here
    /// at SP+0x60 and SP+0x64 after the 0x50-byte frame is pushed. Returns in V0 the new write
    /// position, which is also stored back at 0x1f800010.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80078C74(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP -= 0x50;
        mem.WriteU32(c.SP + 0x44, c.S7);
        c.S7 = c.A0;
        mem.WriteU32(c.SP + 0x40, c.S6);
        c.S6 = c.A1;
        c.T1 = c.A2;
        c.T0 = c.A3;
        mem.WriteU32(c.SP + 0x34, c.S3);
        // S3 and S2 hold the far edges A0+A2 and A1+A3; with S7 and S6 as near edges they become
        // the 16-bit fields written after the call.
        c.S3 = (uint)(c.A0 + c.A2);
        mem.WriteU32(c.SP + 0x30, c.S2);
        c.S2 = (uint)(c.A1 + c.A3);
        c.A0 = 0x3f0000;
        c.A0 |= 0x3f3f;
        c.A3 = (uint)(c.A3 << 16);
        c.V0 = 0x10000;
        mem.WriteU32(c.SP + 0x3c, c.S5);
        // S5 is 1 only when the low half of A3, read as a signed 16-bit value, exceeds 1, because
        // the shift discards the upper half. The loop then writes two records, otherwise one.
        // Example: A3 = 30 gives 0x1E0000 > 0x10000, so two records; A3 = 1 gives one.
        c.S5 = ((int)c.V0 < (int)c.A3) ? 1u : 0;
        mem.WriteU32(c.SP + 0x38, c.S4);
        c.S4 = 0xff0000;
        c.S4 |= 0xffff;
        c.A3 = 0xff000000;
        c.T2 = mem.ReadU32(c.SP + 0x60);
        c.A2 = mem.ReadU32(c.SP + 0x64);
        c.V1 = 0x1f800000;
        c.V1 = mem.ReadU32(c.V1 + 0x10);
        c.V0 = 0x4;
        mem.WriteU32(c.SP + 0x4c, c.RA);
        mem.WriteU32(c.SP + 0x48, c.FP);
        mem.WriteU32(c.SP + 0x2c, c.S1);
        mem.WriteU32(c.SP + 0x28, c.S0);
        mem.WriteU32(c.SP + 0x10, c.T2);
        // The word at the current write position is set to 4 before the position is moved 4 bytes
        // past it.
        mem.WriteU32(c.V1 + 0x0, c.V0);
        c.V0 = c.T2 >> 2;
        c.V1 = 0x1f800000;
        c.V1 = mem.ReadU32(c.V1 + 0x10);
        // FP is the fifth argument shifted right by 2 and masked with 0x3f3f3f, which divides each
        // of its three low bytes by 4; e.g. 0x00FF8040 gives 0x003F2010.
        c.FP = c.V0 & c.A0;
        c.V0 = (uint)(c.V1 + 0x4);
        c.S1 = c.V0;
        // S1 is the record start and S0 points 0x22 bytes in, so the S0-relative writes below land
        // at record offsets such as S0 - 0x16 = 0xC and S0 + 2 = 0x24.
        c.S0 = (uint)(c.V1 + 0x26);
        c.At = 0x1f800000;
        mem.WriteU32(c.At + 0x10, c.S1);
        // Each pass fills one 0x28-byte record; S0 and S1 both advance by 0x28 at the bottom, and
        // the write position is only stored after the loop.
        while (true) {
            Interrupts.Poll(c, m);
            c.V1 = 0xe1000000;
            c.V1 |= 0x200;
            c.A0 = 0x55550000;
            c.A0 |= 0x5555;
            mem.WriteU32(c.S0 - 0x16, c.FP);
            c.T2 = mem.ReadU32(c.SP + 0x10);
            c.V0 = 0x1;
            mem.WriteU8(c.S0 - 0x1f, (byte)c.V0);
            c.V0 = 0x7;
            mem.WriteU8(c.S0 - 0x17, (byte)c.V0);
            c.V0 = 0x58;
            mem.WriteU32(c.S0 + 0x2, c.A0);
            c.A0 = c.S1;
            c.A1 = (uint)(c.S1 + 0x8);
            mem.WriteU32(c.S0 - 0x6, c.FP);
            mem.WriteU32(c.S0 - 0x1e, c.V1);
            mem.WriteU8(c.S0 - 0x13, (byte)c.V0);
            mem.WriteU8(c.S0 - 0x3, (byte)0x0);
            mem.WriteU32(c.S0 - 0xe, c.T2);
            // A2, A3, T0 and T1 are parked in the frame around the call and reloaded after it,
            // since the loop needs them again.
            mem.WriteU32(c.SP + 0x18, c.A2);
            mem.WriteU32(c.SP + 0x1c, c.A3);
            mem.WriteU32(c.SP + 0x20, c.T0);
            mem.WriteU32(c.SP + 0x24, c.T1);
            c.RA = 0x80078d78;
            // Called with A0 = record start and A1 = record + 8. The record's word at offset 4 is
            // written with 0xe1000200 before this call and with 0xe1000220 after it.
            func_800A4CBC(c, m);
            c.V1 = 0xe1000000;
            c.V1 |= 0x220;
            c.A1 = c.S5;
            // Offsets 0x20, 0x10 and 0x18 get the near and far edges S7 and S3; offsets 0x12, 0x1A
            // and 0x22 get S6 and S2. Only the low 16 bits are stored.
            mem.WriteU16(c.S0 - 0x2, (ushort)c.S7);
            c.T1 = mem.ReadU32(c.SP + 0x24);
            c.S5 = (uint)(c.S5 - 0x1);
            mem.WriteU16(c.S0 - 0x12, (ushort)c.S3);
            mem.WriteU16(c.S0 - 0xa, (ushort)c.S3);
            mem.WriteU16(c.S0 - 0x10, (ushort)c.S6);
            c.T0 = mem.ReadU32(c.SP + 0x20);
            c.V0 = mem.ReadU8(c.S0 - 0x13);
            c.A0 = c.S1 & c.S4;
            mem.WriteU16(c.S0 - 0x8, (ushort)c.S2);
            mem.WriteU16(c.S0 + 0x0, (ushort)c.S2);
            mem.WriteU32(c.S0 - 0x1e, c.V1);
            // Stepping swaps near and far for the second record. Example: A0=10, A2=20, A1=5,
            // A3=30 gives record one 10 at 0x20, 30 at 0x10/0x18, 5 at 0x12 and 35 at 0x1A/0x22;
            // record two holds 30, 10, 35 and 5 there.
            c.S7 = (uint)(c.S7 + c.T1);
            c.S3 = (uint)(c.S3 - c.T1);
            c.S6 = (uint)(c.S6 + c.T0);
            c.S2 = (uint)(c.S2 - c.T0);
            // Sets bit 1 of the byte at record offset 0xF, which was written as 0x58 before the
            // call; the byte is re-read, so it keeps whatever the call left in it.
            c.V0 |= 0x2;
            mem.WriteU8(c.S0 - 0x13, (byte)c.V0);
            c.A2 = mem.ReadU32(c.SP + 0x18);
            // Prepends the record to a list: its first word keeps its top byte and takes the low
            // 24 bits of the head word at offset 4 of the object at offset 0x78 of the sixth
            // argument. The head then takes the low 24 bits of the record's address.
            c.V1 = mem.ReadU32(c.S1 + 0x0);
            c.V0 = mem.ReadU32(c.A2 + 0x78);
            c.A3 = mem.ReadU32(c.SP + 0x1c);
            c.V0 = mem.ReadU32(c.V0 + 0x4);
            c.V1 &= c.A3;
            c.V0 &= c.S4;
            c.V1 |= c.V0;
            mem.WriteU32(c.S1 + 0x0, c.V1);
            c.V1 = mem.ReadU32(c.A2 + 0x78);
            c.S0 = (uint)(c.S0 + 0x28);
            c.V0 = mem.ReadU32(c.V1 + 0x4);
            c.S1 = (uint)(c.S1 + 0x28);
            c.V0 &= c.A3;
            c.V0 |= c.A0;
            // A1 holds S5 from before its decrement, so the loop ends after the pass where that
            // value was 0 or less. The head update is written on both paths.
            if ((int)c.A1 <= 0) break;
            mem.WriteU32(c.V1 + 0x4, c.V0);
        }
        mem.WriteU32(c.V1 + 0x4, c.V0);
        // V0 is the position just past the last record: the old position + 4 + 0x28 per record,
        // e.g. 0x54 more after two records.
        c.V0 = c.S1;
        c.RA = mem.ReadU32(c.SP + 0x4c);
        c.FP = mem.ReadU32(c.SP + 0x48);
        c.S7 = mem.ReadU32(c.SP + 0x44);
        c.S6 = mem.ReadU32(c.SP + 0x40);
        c.S5 = mem.ReadU32(c.SP + 0x3c);
        c.S4 = mem.ReadU32(c.SP + 0x38);
        c.S3 = mem.ReadU32(c.SP + 0x34);
        c.S2 = mem.ReadU32(c.SP + 0x30);
        c.S1 = mem.ReadU32(c.SP + 0x2c);
        c.S0 = mem.ReadU32(c.SP + 0x28);
        c.At = 0x1f800000;
        mem.WriteU32(c.At + 0x10, c.V0);
        c.SP += 0x50;
    }
    /// <summary>
    /// S0 is the current write position minus A0. It is passed to func_800234C4 along with the
    /// current position and A0, and then the write position is advanced by S0. The records in that
    /// new span are then walked one by one.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80078E4C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.A1 = c.A0;
        c.A0 = 0x1f800000;
        c.A0 = mem.ReadU32(c.A0 + 0x10);
        c.SP -= 0x18;
        mem.WriteU32(c.SP + 0x14, c.RA);
        mem.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = (uint)(c.A0 - c.A1);
        c.A2 = c.S0;
        c.RA = 0x80078e70;
        func_800234C4(c, m);
        // The base object is reached through GP+0x7c0 and then offset 0x3a7c. Its 16-bit value at
        // offset 6 goes into T2, which the patching cases copy into each record.
        c.V0 = mem.ReadU32(c.GP + 0x7c0);
        c.A1 = 0x1f800000;
        c.A1 = mem.ReadU32(c.A1 + 0x10);
        c.V1 = mem.ReadU32(c.V0 + 0x3a7c);
        c.V0 = (uint)(c.A1 + c.S0);
        c.At = 0x1f800000;
        mem.WriteU32(c.At + 0x10, c.V0);
        c.T2 = mem.ReadU16(c.V1 + 0x6);
        // An empty span, where A0 equals the write position, skips the walk.
        if (c.A1 == c.V0) {
            c.V0 = 0x800c0000;
        } else {
            c.V0 = 0x800c0000;
            // T3 is the base of a table of code addresses at 0x800c66ec, indexed by record type.
            // T1 and T0 are the top-byte and low-24-bit masks. func_80078EA8 and the case methods
            // use T3, T1, T0, T2 and S0 as they are left here.
            c.T3 = (uint)(c.V0 + 0x66ec);
            c.T1 = 0xff000000;
            c.T0 = 0xff0000;
            c.T0 |= 0xffff;
            do {
                Interrupts.Poll(c, m);
                c.A2 = mem.ReadU32(c.A1 + 0x0);
                // The header word splits into a 16-bit type in A0 and a signed 16-bit value in A2.
                c.A0 = c.A2 & 0xffff;
                c.A2 = (uint)(c.A2 >> 16);
                // A2 becomes (value squared × 520) >> 16, with its low byte copied into the next
                // two bytes. Example: value 100 gives 10000 × 520 = 5200000, and >> 16 gives 79,
                // so A2 = 0x4F4F4F.
                long _m0 = (long)((int)c.A2) * (long)((int)c.A2); c.LO = (uint)_m0; c.HI = (uint)(_m0 >> 32);
                c.V1 = c.LO;
                c.V0 = (uint)(c.V1 << 6);
                c.V0 = (uint)(c.V0 + c.V1);
                c.V0 = (uint)(c.V0 << 3);
                c.A2 = (uint)(c.V0 >> 16);
                c.V0 = (uint)(c.A2 << 16);
                c.V1 = (uint)(c.A2 << 8);
                c.V0 |= c.V1;
                c.A2 |= c.V0;
                c.V0 = ((uint)c.A0 < 5) ? 1u : 0;
                // Types of 5 or more use no table entry: A3 is cleared so nothing is linked, and
                // the stride in S0 is left as it was.
                if (c.V0 == 0u) {
                    c.A1 = (uint)(c.A1 + 0x4);
                    c.A3 = 0x0;
                } else {
                    c.A1 = (uint)(c.A1 + 0x4);
                    c.V0 = (uint)(c.A0 << 2);
                    c.V0 += c.T3;
                    c.V0 = mem.ReadU32(c.V0 + 0x0);
                    // The table entry is matched against the five case addresses; any other
                    // address is handed to Dispatcher.Call and the walk ends here.
                    switch (c.V0) {
                        // Stride 0x1C. A1 already points 4 past the header. The word at A1+4 keeps
                        // bits 0x19F and gains 0xe1000240, the word at A1+0xC keeps its top byte
                        // and takes A2, T2 goes to A1+0x16, and A3 = 1 links the record.
                        case 0x80078f04:
                            c.A0 = 0xe1000000;
                            c.A0 |= 0x240;
                            c.S0 = 0x1c;
                            c.V1 = mem.ReadU32(c.A1 + 0x4);
                            c.V0 = mem.ReadU32(c.A1 + 0xc);
                            c.A3 = 0x1;
                            mem.WriteU16(c.A1 + 0x16, (ushort)c.T2);
                            c.V1 &= 0x19f;
                            c.V1 |= c.A0;
                            c.V0 &= c.T1;
                            c.V0 |= c.A2;
                            mem.WriteU32(c.A1 + 0x4, c.V1);
                            mem.WriteU32(c.A1 + 0xc, c.V0);
                            break;
                        // Stride 0x28. The halfword at A1+0x16 keeps bits 0x19F and gains 0x40,
                        // the word at A1+4 keeps its top byte and takes A2, T2 goes to A1+0xE, and
                        // the record is linked.
                        case 0x80078f3c:
                            c.S0 = 0x28;
                            c.V1 = mem.ReadU16(c.A1 + 0x16);
                            c.V0 = mem.ReadU32(c.A1 + 0x4);
                            c.A3 = 0x1;
                            mem.WriteU16(c.A1 + 0xe, (ushort)c.T2);
                            c.V1 &= 0x19f;
                            c.V1 |= 0x40;
                            c.V0 &= c.T1;
                            c.V0 |= c.A2;
                            mem.WriteU16(c.A1 + 0x16, (ushort)c.V1);
                            mem.WriteU32(c.A1 + 0x4, c.V0);
                            break;
                        // The other three cases only set a stride of 0x24, 0x2C or 0x28 and do not
                        // link.
                        case 0x80078f6c:
                            c.S0 = 0x24;
                            c.A3 = 0x0;
                            break;
                        case 0x80078f74:
                            c.S0 = 0x2c;
                            c.A3 = 0x0;
                            break;
                        case 0x80078f7c:
                            c.S0 = 0x28;
                            c.A3 = 0x0;
                            break;
                        default:
                            Dispatcher.Call(c, m, c.V0);
                            return;
                    }
                }
                c.V0 = 0x1;
                // Same prepend as in func_80078C74, but into the head word at offset 0xC of the
                // object reached through GP+0x5e0 and offset 0x78, using the word at A1, which is
                // 4 bytes past the header.
                if (c.A3 == c.V0) {
                    c.A0 = mem.ReadU32(c.GP + 0x5e0);
                    c.V0 = mem.ReadU32(c.A0 + 0x78);
                    c.V1 = mem.ReadU32(c.A1 + 0x0);
                    c.V0 = mem.ReadU32(c.V0 + 0xc);
                    c.V1 &= c.T1;
                    c.V0 &= c.T0;
                    c.V1 |= c.V0;
                    mem.WriteU32(c.A1 + 0x0, c.V1);
                    c.A0 = mem.ReadU32(c.A0 + 0x78);
                    c.V0 = mem.ReadU32(c.A0 + 0xc);
                    c.V1 = (uint)(c.A1 & c.T0);
                    c.V0 &= c.T1;
                    c.V0 |= c.V1;
                    mem.WriteU32(c.A0 + 0xc, c.V0);
                }
                // The end is re-read from 0x1f800010 on each pass. The test is equality, so the
                // strides of the records in the span must add up exactly to its length.
                c.V0 = 0x1f800000;
                c.V0 = mem.ReadU32(c.V0 + 0x10);
                c.A1 += c.S0;
            } while (c.A1 != c.V0);
        }
        c.RA = mem.ReadU32(c.SP + 0x14);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
    }
    /// <summary>
    /// Enters the walk at the header read and expects the registers and frame set up by
    /// func_80078E4C. A type of 5 or more steps on through func_80078F80. Otherwise a table entry
    /// equal to this method's own address restarts the read at A1, and any other entry except
    /// 0x80078eec goes to Dispatcher.Call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80078EA8(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        while (true) {
            // Same type split and (value² × 520) >> 16 byte replication as in func_80078E4C.
            c.A2 = mem.ReadU32(c.A1 + 0x0);
            c.A0 = c.A2 & 0xffff;
            c.A2 = (uint)(c.A2 >> 16);
            long _m0 = (long)((int)c.A2) * (long)((int)c.A2); c.LO = (uint)_m0; c.HI = (uint)(_m0 >> 32);
            c.V1 = c.LO;
            c.V0 = (uint)(c.V1 << 6);
            c.V0 = (uint)(c.V0 + c.V1);
            c.V0 = (uint)(c.V0 << 3);
            c.A2 = (uint)(c.V0 >> 16);
            c.V0 = (uint)(c.A2 << 16);
            c.V1 = (uint)(c.A2 << 8);
            c.V0 |= c.V1;
            c.A2 |= c.V0;
            c.V0 = ((uint)c.A0 < 5) ? 1u : 0;
            if (c.V0 == 0u) {
                c.A1 = (uint)(c.A1 + 0x4);
                func_80078F80(c, m);
                return;
            }
            c.A1 = (uint)(c.A1 + 0x4);
            do {
                c.V0 = (uint)(c.A0 << 2);
                c.V0 += c.T3;
                c.V0 = mem.ReadU32(c.V0 + 0x0);
            } while (c.V0 == 0x80078eec);
            if (c.V0 != 0x80078ea8) break;
        }
        Dispatcher.Call(c, m, c.V0);
    }
    /// <summary>
    /// Stride-0x1C case as its own entry point. It patches and links exactly like the matching case
    /// in func_80078E4C. It then continues through func_80078EA8 until A1 reaches the write
    /// position, and at that point pops the 0x18-byte frame func_80078E4C pushed. Each further
    /// record nests one more call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80078F04(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.A0 = 0xe1000000;
        c.A0 |= 0x240;
        c.S0 = 0x1c;
        c.V1 = mem.ReadU32(c.A1 + 0x4);
        c.V0 = mem.ReadU32(c.A1 + 0xc);
        c.A3 = 0x1;
        mem.WriteU16(c.A1 + 0x16, (ushort)c.T2);
        c.V1 &= 0x19f;
        c.V1 |= c.A0;
        c.V0 &= c.T1;
        c.V0 |= c.A2;
        mem.WriteU32(c.A1 + 0x4, c.V1);
        mem.WriteU32(c.A1 + 0xc, c.V0);
        c.V0 = 0x1;
        // A3 was just set to 1, so the link block always runs here.
        if (c.A3 == c.V0) {
            c.A0 = mem.ReadU32(c.GP + 0x5e0);
            c.V0 = mem.ReadU32(c.A0 + 0x78);
            c.V1 = mem.ReadU32(c.A1 + 0x0);
            c.V0 = mem.ReadU32(c.V0 + 0xc);
            c.V1 &= c.T1;
            c.V0 &= c.T0;
            c.V1 |= c.V0;
            mem.WriteU32(c.A1 + 0x0, c.V1);
            c.A0 = mem.ReadU32(c.A0 + 0x78);
            c.V0 = mem.ReadU32(c.A0 + 0xc);
            c.V1 = (uint)(c.A1 & c.T0);
            c.V0 &= c.T1;
            c.V0 |= c.V1;
            mem.WriteU32(c.A0 + 0xc, c.V0);
        }
        c.V0 = 0x1f800000;
        c.V0 = mem.ReadU32(c.V0 + 0x10);
        c.A1 += c.S0;
        if (c.A1 != c.V0) {
            func_80078EA8(c, m);
            return;
        }
        c.RA = mem.ReadU32(c.SP + 0x14);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
    }
    /// <summary>
    /// Stride-0x28 case with the halfword and word patches; it links the record and continues like
    /// func_80078F04.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80078F3C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.S0 = 0x28;
        c.V1 = mem.ReadU16(c.A1 + 0x16);
        c.V0 = mem.ReadU32(c.A1 + 0x4);
        c.A3 = 0x1;
        mem.WriteU16(c.A1 + 0xe, (ushort)c.T2);
        c.V1 &= 0x19f;
        c.V1 |= 0x40;
        c.V0 &= c.T1;
        c.V0 |= c.A2;
        mem.WriteU16(c.A1 + 0x16, (ushort)c.V1);
        mem.WriteU32(c.A1 + 0x4, c.V0);
        c.V0 = 0x1;
        if (c.A3 == c.V0) {
            c.A0 = mem.ReadU32(c.GP + 0x5e0);
            c.V0 = mem.ReadU32(c.A0 + 0x78);
            c.V1 = mem.ReadU32(c.A1 + 0x0);
            c.V0 = mem.ReadU32(c.V0 + 0xc);
            c.V1 &= c.T1;
            c.V0 &= c.T0;
            c.V1 |= c.V0;
            mem.WriteU32(c.A1 + 0x0, c.V1);
            c.A0 = mem.ReadU32(c.A0 + 0x78);
            c.V0 = mem.ReadU32(c.A0 + 0xc);
            c.V1 = (uint)(c.A1 & c.T0);
            c.V0 &= c.T1;
            c.V0 |= c.V1;
            mem.WriteU32(c.A0 + 0xc, c.V0);
        }
        c.V0 = 0x1f800000;
        c.V0 = mem.ReadU32(c.V0 + 0x10);
        c.A1 += c.S0;
        if (c.A1 != c.V0) {
            func_80078EA8(c, m);
            return;
        }
        c.RA = mem.ReadU32(c.SP + 0x14);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
    }
    /// <summary>
    /// Stride 0x24 with A3 = 0, so the link block never runs; only the step and the end test take
    /// effect.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80078F6C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.S0 = 0x24;
        c.A3 = 0x0;
        c.V0 = 0x1;
        if (c.A3 == c.V0) {
            c.A0 = mem.ReadU32(c.GP + 0x5e0);
            c.V0 = mem.ReadU32(c.A0 + 0x78);
            c.V1 = mem.ReadU32(c.A1 + 0x0);
            c.V0 = mem.ReadU32(c.V0 + 0xc);
            c.V1 &= c.T1;
            c.V0 &= c.T0;
            c.V1 |= c.V0;
            mem.WriteU32(c.A1 + 0x0, c.V1);
            c.A0 = mem.ReadU32(c.A0 + 0x78);
            c.V0 = mem.ReadU32(c.A0 + 0xc);
            c.V1 = (uint)(c.A1 & c.T0);
            c.V0 &= c.T1;
            c.V0 |= c.V1;
            mem.WriteU32(c.A0 + 0xc, c.V0);
        }
        c.V0 = 0x1f800000;
        c.V0 = mem.ReadU32(c.V0 + 0x10);
        c.A1 += c.S0;
        if (c.A1 != c.V0) {
            func_80078EA8(c, m);
            return;
        }
        c.RA = mem.ReadU32(c.SP + 0x14);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
    }
    /// <summary>
    /// Same as func_80078F6C with stride 0x2C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80078F74(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.S0 = 0x2c;
        c.A3 = 0x0;
        c.V0 = 0x1;
        if (c.A3 == c.V0) {
            c.A0 = mem.ReadU32(c.GP + 0x5e0);
            c.V0 = mem.ReadU32(c.A0 + 0x78);
            c.V1 = mem.ReadU32(c.A1 + 0x0);
            c.V0 = mem.ReadU32(c.V0 + 0xc);
            c.V1 &= c.T1;
            c.V0 &= c.T0;
            c.V1 |= c.V0;
            mem.WriteU32(c.A1 + 0x0, c.V1);
            c.A0 = mem.ReadU32(c.A0 + 0x78);
            c.V0 = mem.ReadU32(c.A0 + 0xc);
            c.V1 = (uint)(c.A1 & c.T0);
            c.V0 &= c.T1;
            c.V0 |= c.V1;
            mem.WriteU32(c.A0 + 0xc, c.V0);
        }
        c.V0 = 0x1f800000;
        c.V0 = mem.ReadU32(c.V0 + 0x10);
        c.A1 += c.S0;
        if (c.A1 != c.V0) {
            func_80078EA8(c, m);
            return;
        }
        c.RA = mem.ReadU32(c.SP + 0x14);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
    }
    /// <summary>
    /// Same as func_80078F6C with stride 0x28.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80078F7C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.S0 = 0x28;
        c.A3 = 0x0;
        c.V0 = 0x1;
        if (c.A3 == c.V0) {
            c.A0 = mem.ReadU32(c.GP + 0x5e0);
            c.V0 = mem.ReadU32(c.A0 + 0x78);
            c.V1 = mem.ReadU32(c.A1 + 0x0);
            c.V0 = mem.ReadU32(c.V0 + 0xc);
            c.V1 &= c.T1;
            c.V0 &= c.T0;
            c.V1 |= c.V0;
            mem.WriteU32(c.A1 + 0x0, c.V1);
            c.A0 = mem.ReadU32(c.A0 + 0x78);
            c.V0 = mem.ReadU32(c.A0 + 0xc);
            c.V1 = (uint)(c.A1 & c.T0);
            c.V0 &= c.T1;
            c.V0 |= c.V1;
            mem.WriteU32(c.A0 + 0xc, c.V0);
        }
        c.V0 = 0x1f800000;
        c.V0 = mem.ReadU32(c.V0 + 0x10);
        c.A1 += c.S0;
        if (c.A1 != c.V0) {
            func_80078EA8(c, m);
            return;
        }
        c.RA = mem.ReadU32(c.SP + 0x14);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
    }
    /// <summary>
    /// Reached from func_80078EA8 for types of 5 or more. It steps by whatever S0 already holds and
    /// links nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80078F80(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.A3 = 0x0;
        c.V0 = 0x1;
        if (c.A3 == c.V0) {
            c.A0 = mem.ReadU32(c.GP + 0x5e0);
            c.V0 = mem.ReadU32(c.A0 + 0x78);
            c.V1 = mem.ReadU32(c.A1 + 0x0);
            c.V0 = mem.ReadU32(c.V0 + 0xc);
            c.V1 &= c.T1;
            c.V0 &= c.T0;
            c.V1 |= c.V0;
            mem.WriteU32(c.A1 + 0x0, c.V1);
            c.A0 = mem.ReadU32(c.A0 + 0x78);
            c.V0 = mem.ReadU32(c.A0 + 0xc);
            c.V1 = (uint)(c.A1 & c.T0);
            c.V0 &= c.T1;
            c.V0 |= c.V1;
            mem.WriteU32(c.A0 + 0xc, c.V0);
        }
        c.V0 = 0x1f800000;
        c.V0 = mem.ReadU32(c.V0 + 0x10);
        c.A1 += c.S0;
        if (c.A1 != c.V0) {
            func_80078EA8(c, m);
            return;
        }
        c.RA = mem.ReadU32(c.SP + 0x14);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
    }
    /// <summary>
    /// Returns V0 = A1 plus a fraction of A2 chosen by bits 6–7 of A0: 0x00 gives half, 0x40 a
    /// quarter, 0x80 three quarters (A2 − A2&gt;&gt;2), and 0xC0 all of it. Shifts are arithmetic,
    /// and A2 is left holding the fraction. Example with A1=100, A2=64: 132, 116, 148, 164.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80078FF4(CpuContext c, IMemory m) {
        c.A0 = (uint)(c.A0 & 0xc0);
        c.V0 = 0x40;
        if (c.A0 == c.V0) {
            // This V0 is overwritten at the end; only A2 carries the quarter into the sum.
            c.V0 = ((int)c.A0 < 0x41) ? 1u : 0;
            c.A2 = (uint)((int)c.A2 >> 2);
        } else {
            c.V0 = ((int)c.A0 < 0x41) ? 1u : 0;
            if (c.V0 == 0u) {
                c.V0 = 0x80;
                if (c.A0 != c.V0) {
                    c.V0 = (uint)(c.A1 + c.A2);
                    return;
                }
                c.V0 = (uint)(c.A1 + c.A2);
                // V0 briefly holds A2 >> 2, and A2 becomes three quarters, e.g. 64 − 16 = 48.
                c.V0 = (uint)((int)c.A2 >> 2);
                c.A2 = (uint)(c.A2 - c.V0);
            } else {
                c.V0 = 0x80;
                if (c.A0 != 0u) {
                    c.V0 = (uint)(c.A1 + c.A2);
                    return;
                }
                c.V0 = (uint)(c.A1 + c.A2);
                c.A2 = (uint)((int)c.A2 >> 1);
            }
        }
        c.V0 = (uint)(c.A1 + c.A2);
    }
    /// <summary>
    /// Same scheme on bits 8–9: 0x000 gives half, 0x100 an eighth, 0x200 seven eighths, and 0x300
    /// all. Example with A1=100, A2=64: 132, 108, 156, 164.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80079050(CpuContext c, IMemory m) {
        c.A0 = (uint)(c.A0 & 0x300);
        c.V0 = 0x100;
        if (c.A0 == c.V0) {
            c.V0 = ((int)c.A0 < 0x101) ? 1u : 0;
            c.A2 = (uint)((int)c.A2 >> 3);
        } else {
            c.V0 = ((int)c.A0 < 0x101) ? 1u : 0;
            if (c.V0 == 0u) {
                c.V0 = 0x200;
                if (c.A0 != c.V0) {
                    c.V0 = (uint)(c.A1 + c.A2);
                    return;
                }
                c.V0 = (uint)(c.A1 + c.A2);
                // V0 briefly holds A2 >> 3, and A2 becomes seven eighths, e.g. 64 − 8 = 56.
                c.V0 = (uint)((int)c.A2 >> 3);
                c.A2 = (uint)(c.A2 - c.V0);
            } else {
                c.V0 = 0x200;
                if (c.A0 != 0u) {
                    c.V0 = (uint)(c.A1 + c.A2);
                    return;
                }
                c.V0 = (uint)(c.A1 + c.A2);
                c.A2 = (uint)((int)c.A2 >> 1);
            }
        }
        c.V0 = (uint)(c.A1 + c.A2);
    }
}
