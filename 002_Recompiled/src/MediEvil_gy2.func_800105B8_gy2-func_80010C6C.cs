/*
 * Five methods act on emulated CPU registers in c and memory in m: each passes arguments in A0–A3,
 * loads RA before every call and reads results from V0. func_800105B8_gy2 runs once per call on
 * two things: a global block at 2148466688 minus 5844, and a record whose pointer sits at offset
 * 76 of that block. It services flag bytes in the block, steps a 20-call sequence while record
 * +952 is set, and advances counters. func_80010B34_gy2, func_80010C2C and func_80010C6C share a
 * record reached through the pointer at 528482304+164 and that object's field at +144.
 * func_80010B34_gy2 fills the record and sets its +60 to -1, func_80010C2C acts on +60 unless it
 * is -1, and func_80010C6C reads the +44 pointer that func_80010B34_gy2 stores.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using System.Numerics;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

#pragma warning disable CS0164 // This label has not been referenced

public static unsafe partial class MediEvil_gy2
{
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800105B8_gy2(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        // Reserves a 40-byte frame and saves RA and S0–S3, all of which this method overwrites, so
        // callers get them back unchanged at the end.
        c.SP = c.SP - 40u;
        c.V0 = 2148466688u;
        c.V0 = c.V0 - 5844u;
        c.A0 = 1u;
        a.WriteU32(c.SP + 32u, c.RA);
        a.WriteU32(c.SP + 28u, c.S3);
        a.WriteU32(c.SP + 24u, c.S2);
        a.WriteU32(c.SP + 20u, c.S1);
        a.WriteU32(c.SP + 16u, c.S0);
        // V1 is block byte 29. S1 is the record pointer at block offset 76; S1 stays fixed for the
        // rest of the method and is used for every record access.
        c.V1 = a.ReadU8(c.V0 + 29u);
        c.S1 = a.ReadU32(c.V0 + 76u);
        if (c.V1 != c.A0) {
            c.V0 = 2148466688u;
        }
        else {
            c.V0 = 2148466688u;
            c.A0 = 45654u;
            c.A1 = 1u;
            c.RA = 2147550712u;
            // Looks up id 45654 with A1 = 1. A nonzero V0 is treated as an object whose word at
            // +76 gets bit 64 cleared (mask 4294967231 keeps every other bit).
            MediEvil_game.func_80049B64(c, m);
            c.A0 = c.V0;
            // When this first lookup returns 0, the loop over ids 45656..45660 is skipped
            // entirely.
            if (c.A0 == 0u) {
                c.S0 = 45656u;
            }
            else {
                c.S0 = 45656u;
                c.S3 = 4294967231u;
                c.S2 = 45660u;
                c.V0 = a.ReadU32(c.A0 + 76u);
                c.V1 = c.S3;
                c.V0 = c.V0 & c.V1;
                a.WriteU32(c.A0 + 76u, c.V0);
                c.A0 = c.S0 & 65535u;
                // S0 is incremented after each call, and the loop exits once its low 16 bits
                // exceed 45660 (at 45661). This makes five lookups, 45656 through 45660, each
                // clearing bit 64 on a nonzero result.
                while (true) {
                    Interrupts.Poll(c, m);
                    c.A1 = 1u;
                    c.RA = 2147550760u;
                    MediEvil_game.func_80049B64(c, m);
                    c.A0 = c.V0;
                    if (c.A0 != 0u) {
                        c.V0 = a.ReadU32(c.A0 + 76u);
                        c.V0 = c.V0 & c.S3;
                        a.WriteU32(c.A0 + 76u, c.V0);
                    }
                    c.S0 = c.S0 + 1u;
                    c.V0 = c.S0 & 65535u;
                    c.V0 = (uint)(c.S2 < c.V0 ? 1 : 0);
                    if (c.V0 != 0u) {
                        break;
                    }
                    c.A0 = c.S0 & 65535u;
                }
                c.A0 = c.S0 & 65535u;
            }
            c.V0 = 2148466688u;
        }
        // S2 now points at the block itself; every path reaching here left V0 at 2148466688.
        c.S2 = c.V0 - 5844u;
        c.S0 = a.ReadU8(c.S2 + 9u);
        c.V0 = 1u;
        // The following part runs only when block byte 9 equals 1. S0 keeps that 1 and is later
        // stored as the record's state value.
        if (c.S0 != c.V0) {
            c.V0 = 2148466688u;
        }
        else {
            c.V0 = 2148466688u;
            c.V0 = 2148466688u;
            // Bit 0 of the word at base minus 4572 gates the three setup calls; when it is set
            // they are skipped.
            c.V0 = a.ReadU32(c.V0 - 4572u);
            c.V0 = c.V0 & 1u;
            if (c.V0 != 0u) {
                c.V0 = 2148466688u;
            }
            else {
                c.V0 = 2148466688u;
                c.A0 = 2147614720u;
                c.A0 = c.A0 - 30456u;
                c.RA = 2147550868u;
                MediEvil_game.func_80031B6C(c, m);
                c.RA = 2147550876u;
                MediEvil_game.func_8003226C(c, m);
                c.A0 = 2147614720u;
                c.A0 = c.A0 - 30752u;
                c.A1 = 0u;
                c.RA = 2147550892u;
                MediEvil_game.func_80064148(c, m);
                c.V0 = 2148466688u;
            }
            c.V1 = a.ReadU32(c.V0 - 4360u);
            c.V0 = 8u;
            // The countdown below runs only when the word at base minus 4360 equals 8.
            if (c.V1 != c.V0) {
                c.V0 = 2148466688u;
            }
            else {
                c.V0 = 2148466688u;
                c.V0 = a.ReadU32(c.S1 + 8u);
                // Record +8 acts as a state: 0 starts the countdown, 1 runs it, and any other
                // value leaves it alone.
                if (c.V0 != 0u) {
                    c.A0 = 2147614720u;
                }
                else {
                    c.A0 = 2147614720u;
                    c.A0 = c.A0 - 30436u;
                    c.RA = 2147550936u;
                    MediEvil_game.func_80031A94(c, m);
                    c.V0 = 90u;
                    // Stores 1 (from S0) as the state and 90 as the countdown, then skips to the
                    // shared flag handling.
                    a.WriteU32(c.S1 + 8u, c.S0);
                    a.WriteU16(c.S1 + 12u, (ushort)c.V0);
                    goto void_label_0; // L0
                }
                if (c.V0 != c.S0) {
                    c.V0 = 2148466688u;
                    goto void_label_1; // L1
                }
                c.V0 = 2148466688u;
                // Decrements the 16-bit counter and clears block byte 9 once it sign-extends to
                // -1. Starting from 90, this happens on the 91st later call, after the values 89
                // down to 0.
                c.V0 = a.ReadU16(c.S1 + 12u);
                c.V1 = 4294967295u;
                c.V0 = c.V0 - 1u;
                a.WriteU16(c.S1 + 12u, (ushort)c.V0);
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (c.V0 != c.V1) {
                    c.V0 = 2148466688u;
                    goto void_label_1; // L1
                }
                c.V0 = 2148466688u;
                a.WriteU8(c.S2 + 9u, (byte)0);
            void_label_0: // L0
                c.V0 = 2148466688u;
            }
        }
    void_label_1: // L1
        c.S0 = c.V0 - 5844u;
        c.V0 = a.ReadU8(c.S0 + 15u);
        if (c.V0 == 0u) {
            c.A0 = 44209u;
        }
        else {
            c.A0 = 44209u;
            c.A1 = 49152u;
            c.A2 = 1u;
            c.RA = 2147551032u;
            // Byte 15 calls func_8004E730 with 44209, 49152 and 1, then is cleared, and byte 19 is
            // set to 1.
            MediEvil_game.func_8004E730(c, m);
            c.V0 = 1u;
            a.WriteU8(c.S0 + 15u, (byte)0);
            a.WriteU8(c.S0 + 19u, (byte)c.V0);
            goto void_label_2; // L2
        }
        c.V0 = a.ReadU8(c.S0 + 14u);
        if (c.V0 == 0u) {
            c.A1 = 49152u;
        }
        else {
            c.A1 = 49152u;
            c.A2 = 0u;
            c.RA = 2147551072u;
            // Byte 14 makes the same call with A2 = 0; A0 still holds 44209 from the load before
            // the test.
            MediEvil_game.func_8004E730(c, m);
            a.WriteU8(c.S0 + 14u, (byte)0);
            goto void_label_2; // L2
        }
        c.V0 = a.ReadU8(c.S0 + 13u);
        if (c.V0 == 0u) {
            c.V0 = 2148466688u;
        }
        else {
            c.V0 = 2148466688u;
            // Byte 13 starts sequence 1. A0 is the pointer at base minus 9412, record +952
            // receives the mode, and +948 is the step counter reset to 0.
            c.A0 = a.ReadU32(c.V0 - 9412u);
            c.V0 = 1u;
            a.WriteU32(c.S1 + 952u, c.V0);
            a.WriteU16(c.S1 + 948u, (ushort)0);
            // Copies the words at +36, +40 and +44 of the object at pointer+1328 into +924, +928
            // and +932, shifted left 16, giving accumulators whose upper 16 bits hold the whole
            // part.
            c.V0 = a.ReadU32(c.A0 + 1328u);
            c.V0 = a.ReadU32(c.V0 + 36u);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S1 + 924u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 1328u);
            c.V0 = a.ReadU32(c.V0 + 40u);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S1 + 928u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 1328u);
            c.V0 = a.ReadU32(c.V0 + 44u);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S1 + 932u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 1328u);
            // Each delta is a constant minus the low halfword of the matching source value, kept
            // as 16 bits. For example, a source of 12000 at +36 gives 12056 - 12000 = 56 at +940.
            // 4294966174 is -1122 as a signed 32-bit value.
            c.V1 = a.ReadU16(c.V0 + 36u);
            c.V0 = 12056u;
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.S1 + 940u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.A0 + 1328u);
            c.V1 = a.ReadU16(c.V0 + 40u);
            c.V0 = 4294966174u;
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.S1 + 942u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.A0 + 1328u);
            c.V1 = a.ReadU16(c.V0 + 44u);
            c.V0 = 12809u;
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.S1 + 944u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.A0 + 1328u);
            c.V1 = a.ReadU32(c.V0 + 128u);
            c.V0 = 2100u;
            // Writes 2100 to the halfword at +66 of the sub-object at +128, then ORs 131072 into
            // that sub-object's first word.
            a.WriteU16(c.V1 + 66u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.A0 + 1328u);
            c.A0 = a.ReadU32(c.V0 + 128u);
            c.V0 = a.ReadU32(c.A0);
            c.V1 = 131072u;
            c.V0 = c.V0 | c.V1;
            a.WriteU32(c.A0, c.V0);
            a.WriteU8(c.S0 + 13u, (byte)0);
        }
    void_label_2: // L2
        c.V0 = 2148466688u;
        // Bytes 18, 17 and 16 repeat the same pattern with id 44213 and sequence 2. Unlike byte
        // 15, byte 18 does not set byte 19.
        c.S0 = c.V0 - 5844u;
        c.V0 = a.ReadU8(c.S0 + 18u);
        if (c.V0 == 0u) {
            c.A0 = 44213u;
        }
        else {
            c.A0 = 44213u;
            c.A1 = 49152u;
            c.A2 = 1u;
            c.RA = 2147551348u;
            MediEvil_game.func_8004E730(c, m);
            a.WriteU8(c.S0 + 18u, (byte)0);
            goto void_label_3; // L3
        }
        c.V0 = a.ReadU8(c.S0 + 17u);
        if (c.V0 == 0u) {
            c.A1 = 49152u;
        }
        else {
            c.A1 = 49152u;
            c.A2 = 0u;
            c.RA = 2147551380u;
            MediEvil_game.func_8004E730(c, m);
            a.WriteU8(c.S0 + 17u, (byte)0);
            goto void_label_3; // L3
        }
        c.V0 = a.ReadU8(c.S0 + 16u);
        if (c.V0 == 0u) {
            c.V0 = 2148466688u;
        }
        else {
            c.V0 = 2148466688u;
            c.A0 = a.ReadU32(c.V0 - 9412u);
            c.V0 = 2u;
            a.WriteU32(c.S1 + 952u, c.V0);
            a.WriteU16(c.S1 + 948u, (ushort)0);
            c.V0 = a.ReadU32(c.A0 + 1328u);
            c.V0 = a.ReadU32(c.V0 + 36u);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S1 + 924u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 1328u);
            c.V0 = a.ReadU32(c.V0 + 40u);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S1 + 928u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 1328u);
            c.V0 = a.ReadU32(c.V0 + 44u);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S1 + 932u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 1328u);
            c.V1 = a.ReadU16(c.V0 + 36u);
            // Sequence 2 uses the constants 12144, -1572 (4294965724) and 5658, and writes 3785 at
            // +66.
            c.V0 = 12144u;
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.S1 + 940u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.A0 + 1328u);
            c.V1 = a.ReadU16(c.V0 + 40u);
            c.V0 = 4294965724u;
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.S1 + 942u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.A0 + 1328u);
            c.V1 = a.ReadU16(c.V0 + 44u);
            c.V0 = 5658u;
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.S1 + 944u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.A0 + 1328u);
            c.V1 = a.ReadU32(c.V0 + 128u);
            c.V0 = 3785u;
            a.WriteU16(c.V1 + 66u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.A0 + 1328u);
            c.A0 = a.ReadU32(c.V0 + 128u);
            c.V0 = a.ReadU32(c.A0);
            c.V1 = 131072u;
            c.V0 = c.V0 | c.V1;
            a.WriteU32(c.A0, c.V0);
            a.WriteU8(c.S0 + 16u, (byte)0);
        }
    void_label_3: // L3
        c.V0 = a.ReadU32(c.S1 + 952u);
        if (c.V0 == 0u) {
            c.A0 = 3u;
        }
        else {
            c.A0 = 3u;
            c.A1 = (uint)(short)a.ReadU16(c.S1 + 940u);
            c.A3 = (uint)(short)a.ReadU16(c.S1 + 948u);
            c.A2 = 20u;
            c.RA = 2147551652u;
            // func_8005AF44 gets A0 = 3, the delta at +940, A2 = 20 and the step; its V0 result is
            // added to the +924 accumulator.
            MediEvil_game.func_8005AF44(c, m);
            c.V1 = a.ReadU32(c.S1 + 924u);
            c.A3 = (uint)(short)a.ReadU16(c.S1 + 948u);
            c.V1 = c.V1 + c.V0;
            // The +928 value is driven in two halves. Steps 0–9 pass A0 = 1, A2 = 10 and the step;
            // steps 10–19 pass A0 = 0, A2 = 10 and the step minus 10, so step 13 passes 3.
            c.V0 = (uint)((int)c.A3 < 10 ? 1 : 0);
            if (c.V0 == 0u) {
                a.WriteU32(c.S1 + 924u, c.V1);
            }
            else {
                a.WriteU32(c.S1 + 924u, c.V1);
                c.A0 = 1u;
                c.A1 = (uint)(short)a.ReadU16(c.S1 + 942u);
                c.A2 = 10u;
                goto void_label_4; // L4
            }
            c.A0 = 0u;
            c.A2 = 10u;
            c.A1 = (uint)(short)a.ReadU16(c.S1 + 942u);
            c.A3 = c.A3 - 10u;
        void_label_4: // L4
            c.RA = 2147551716u;
            MediEvil_game.func_8005AF44(c, m);
            c.V1 = a.ReadU32(c.S1 + 928u);
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.S1 + 928u, c.V1);
            c.A0 = 3u;
            c.A1 = (uint)(short)a.ReadU16(c.S1 + 944u);
            c.A3 = (uint)(short)a.ReadU16(c.S1 + 948u);
            c.A2 = 20u;
            c.RA = 2147551752u;
            MediEvil_game.func_8005AF44(c, m);
            c.A0 = 2148466688u;
            c.V1 = a.ReadU32(c.S1 + 932u);
            c.A0 = a.ReadU32(c.A0 - 9412u);
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.S1 + 932u, c.V1);
            c.A0 = a.ReadU32(c.A0 + 1328u);
            c.RA = 2147551784u;
            // With the object at pointer+1328 in A0, func_80047F60 and func_80047F98 surround
            // func_800485EC. That call gets the halfwords at +926, +930 and +934, two bytes into
            // each accumulator, and A3 = 1.
            MediEvil_game.func_80047F60(c, m);
            c.A0 = (uint)(short)a.ReadU16(c.S1 + 926u);
            c.A1 = (uint)(short)a.ReadU16(c.S1 + 930u);
            c.A2 = (uint)(short)a.ReadU16(c.S1 + 934u);
            c.A3 = 1u;
            c.RA = 2147551804u;
            MediEvil_game.func_800485EC(c, m);
            c.RA = 2147551812u;
            MediEvil_game.func_80047F98(c, m);
            // After the increment, step 10 replaces the +942 delta with 249 for the second half,
            // and step 20 clears the mode, so a sequence lasts 20 calls.
            c.V0 = a.ReadU16(c.S1 + 948u);
            c.V0 = c.V0 + 1u;
            a.WriteU16(c.S1 + 948u, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            c.V1 = (uint)((int)c.V0 >> 16);
            c.V0 = 10u;
            if (c.V1 != c.V0) {
                c.V0 = 20u;
            }
            else {
                c.V0 = 20u;
                c.V0 = 249u;
                a.WriteU16(c.S1 + 942u, (ushort)c.V0);
                goto void_label_5; // L5
            }
            if (c.V1 == c.V0) {
                a.WriteU32(c.S1 + 952u, 0u);
            }
        }
    void_label_5: // L5
        c.V0 = a.ReadU16(c.S1);
        c.V0 = c.V0 - 1u;
        a.WriteU16(c.S1, (ushort)c.V0);
        c.V0 = 2148466688u;
        c.A0 = c.V0 - 5844u;
        // Block byte 31 drives a counter at record +16. Value 1 zeroes the counter and moves byte
        // 31 to 2, value 2 increments it on each call, and other values leave both unchanged.
        c.V1 = a.ReadU8(c.A0 + 31u);
        c.V0 = 1u;
        if (c.V1 == c.V0) {
            c.V0 = 2u;
        }
        else {
            c.V0 = 2u;
            if (c.V1 != c.V0) {
                goto void_label_7; // L7
            }
            goto void_label_6; // L6
        }
        c.V0 = 2u;
        a.WriteU32(c.S1 + 16u, 0u);
        a.WriteU8(c.A0 + 31u, (byte)c.V0);
        goto void_label_7; // L7
    void_label_6: // L6
        c.V0 = a.ReadU32(c.S1 + 16u);
        c.V0 = c.V0 + 1u;
        a.WriteU32(c.S1 + 16u, c.V0);
    void_label_7: // L7
        c.RA = a.ReadU32(c.SP + 32u);
        c.S3 = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
        return;
    }
    /// <summary>
    /// Sets bit 0 of the word at +24 of the object pointed to from base minus 9412, then calls
    /// func_8005E37C with A0 = 368, A1 = 1 and A2 = A3 = 30.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80010AF4(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.SP = c.SP - 24u;
        c.V0 = 2148466688u;
        c.A0 = 368u;
        c.A1 = 1u;
        c.V1 = a.ReadU32(c.V0 - 9412u);
        c.A2 = 30u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.V0 = a.ReadU32(c.V1 + 24u);
        c.A3 = c.A2;
        c.V0 = c.V0 | 1u;
        a.WriteU32(c.V1 + 24u, c.V0);
        c.RA = 2147552036u;
        MediEvil_game.func_8005E37C(c, m);
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
        return;
    }
    /// <summary>
    /// After calling func_80047FC8 and func_80046D74(1, 1), prepares the record at +144 of the
    /// object pointed to from 528482304+164, choosing entries by the type word that the object's
    /// +12 pointer leads to.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80010B34_gy2(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 20u, c.RA);
        a.WriteU32(c.SP + 16u, c.S0);
        c.RA = 2147552068u;
        MediEvil_game.func_80047FC8(c, m);
        c.A0 = 1u;
        c.A1 = c.A0;
        c.RA = 2147552080u;
        MediEvil_game.func_80046D74(c, m);
        c.A0 = 2148466688u;
        // V1 is that object and S0 its record; A0 is the base pointer at 2148466688 minus 5768,
        // used for the entries below.
        c.V0 = 528482304u;
        c.V1 = a.ReadU32(c.V0 + 164u);
        c.A0 = a.ReadU32(c.A0 - 5768u);
        c.V0 = a.ReadU32(c.V1 + 12u);
        c.S0 = a.ReadU32(c.V1 + 144u);
        // Record +56 points 48 bytes past the object's +12 pointer, and +48 is zeroed.
        c.V0 = c.V0 + 48u;
        a.WriteU32(c.S0 + 56u, c.V0);
        a.WriteU32(c.S0 + 48u, 0u);
        c.V0 = a.ReadU32(c.V1 + 12u);
        c.V1 = a.ReadU32(c.V0);
        c.V0 = 44057u;
        // Dispatches on the type word. 44057 sets +52 to 2147614720-30220 and +0 to A0+716; 44058
        // uses -30196 and +820; 44054 uses -30208 and +612. Any other value writes neither, so +0
        // and +52 keep their earlier contents.
        if (c.V1 != c.V0) {
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = 44058u;
            }
            else {
                c.V0 = 44058u;
                c.V0 = 44054u;
                if (c.V1 == c.V0) {
                    c.V0 = 2147614720u;
                    goto void_label_0; // L0
                }
                c.V0 = 2147614720u;
                goto void_label_3; // L3
            }
            if (c.V1 == c.V0) {
                c.V0 = 2147614720u;
                goto void_label_1; // L1
            }
            c.V0 = 2147614720u;
            goto void_label_3; // L3
        }
        c.V0 = 2147614720u;
        c.V0 = c.V0 - 30220u;
        a.WriteU32(c.S0 + 52u, c.V0);
        c.V0 = c.A0 + 716u;
        goto void_label_2; // L2
    void_label_0: // L0
        c.V0 = c.V0 - 30208u;
        a.WriteU32(c.S0 + 52u, c.V0);
        c.V0 = c.A0 + 612u;
        goto void_label_2; // L2
    void_label_1: // L1
        c.V0 = c.V0 - 30196u;
        a.WriteU32(c.S0 + 52u, c.V0);
        c.V0 = c.A0 + 820u;
    void_label_2: // L2
        a.WriteU32(c.S0, c.V0);
    void_label_3: // L3
        c.A0 = a.ReadU32(c.S0);
        c.RA = 2147552252u;
        // func_80013268 gets the +0 pointer. Then the halfword 2 bytes into the +52 entry goes to
        // func_8005BBE0, whose result is stored at +44.
        func_80013268(c, m);
        c.V0 = a.ReadU32(c.S0 + 52u);
        c.A0 = a.ReadU16(c.V0 + 2u);
        c.RA = 2147552272u;
        MediEvil_game.func_8005BBE0(c, m);
        a.WriteU32(c.S0 + 44u, c.V0);
        // +60 is set to -1, which func_80010C2C treats as nothing to act on.
        c.V0 = 4294967295u;
        a.WriteU32(c.S0 + 60u, c.V0);
        c.RA = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
        return;
    }
    /// <summary>
    /// Calls func_8006820C with the record's +60 value and A1 = 1 unless that value is -1
    /// (4294967295), the state left by func_80010B34_gy2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80010C2C(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.V0 = a.ReadU32(c.V0 + 144u);
        c.A0 = a.ReadU32(c.V0 + 60u);
        c.V0 = 4294967295u;
        if (c.A0 != c.V0) {
            c.A1 = 1u;
            c.RA = 2147552348u;
            MediEvil_game.func_8006820C(c, m);
        }
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
        return;
    }
    /// <summary>
    /// Fills the shared record from its parent object only when the parent's signed byte at +92
    /// equals 2; otherwise it changes nothing. It makes no calls, so it sets up no stack frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80010C6C(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.V0 = 528482304u;
        c.A2 = a.ReadU32(c.V0 + 164u);
        c.V1 = 2u;
        c.V0 = (uint)(sbyte)a.ReadU8(c.A2 + 92u);
        c.A1 = a.ReadU32(c.A2 + 144u);
        if (c.V0 == c.V1) {
            // +4 receives the signed halfword at +66 of the parent's +128 sub-object, shifted left
            // 16. +12, +16 and +20 receive the parent's words at +36, +40 and +44, shifted the
            // same way.
            c.V0 = a.ReadU32(c.A2 + 128u);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 66u);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.A1 + 4u, c.V0);
            c.V0 = a.ReadU32(c.A2 + 36u);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.A1 + 12u, c.V0);
            c.V0 = a.ReadU32(c.A2 + 40u);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.A1 + 16u, c.V0);
            c.V0 = a.ReadU32(c.A2 + 44u);
            c.V1 = a.ReadU32(c.A1 + 44u);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.A1 + 20u, c.V0);
            // Uses the pointer at record +44, which func_80010B34_gy2 stores from func_8005BBE0.
            // +8 becomes its byte at +17 times 16 minus the +66 halfword; for example, byte 8 and
            // halfword 100 give 128 - 100 = 28.
            c.V0 = a.ReadU8(c.V1 + 17u);
            c.V1 = a.ReadU32(c.A2 + 128u);
            c.A0 = a.ReadU32(c.A1 + 44u);
            c.V1 = a.ReadU16(c.V1 + 66u);
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.A1 + 8u, (ushort)c.V0);
            // +28 and +32 become the pointer's halfwords at +20 and +24 minus the parent's
            // halfwords at +36 and +44, truncated to 16 bits; +10, +30 and +36 are zeroed.
            c.V0 = a.ReadU16(c.A0 + 20u);
            c.V1 = a.ReadU16(c.A2 + 36u);
            a.WriteU16(c.A1 + 30u, (ushort)0);
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.A1 + 28u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.A0 + 24u);
            c.V1 = a.ReadU16(c.A2 + 44u);
            a.WriteU16(c.A1 + 10u, (ushort)0);
            a.WriteU32(c.A1 + 36u, 0u);
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.A1 + 32u, (ushort)c.V0);
            // Finally ORs 16512 into the parent's word at +80, keeping its other bits.
            c.V0 = a.ReadU32(c.A2 + 80u);
            c.V0 = c.V0 | 16512u;
            a.WriteU32(c.A2 + 80u, c.V0);
        }
    }
    
}
