/*
 * Builds, registers and tears down a 500-byte record that the other methods here fill with child
 * nodes. func_8009EFC4 places a new record into a list ordered by the halfword at +194. It sets up
 * seven empty sublists reached through pointers at +256 to +280, two word blocks of 1<<A2 entries
 * and a set of scale values, and may make the record current in the words at 528482304+8 and +12.
 * func_8009F530 then creates typed child nodes in those sublists, and func_8009F2F4 drains every
 * sublist, hands the blocks and the record to func_800A42B4 and unlinks it. The 16-bit counter at
 * GP+2028 rises by one per record created and falls by one per record released; results come back
 * in V0.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;

namespace Recompiled;

public static partial class MediEvil_game {
    /// <summary>
    /// func_8009EFC4 takes A0 as a pointer to four halfwords (+0, +2, +4, +6) or zero, A1 to pick
    /// the setup call, A2 as the shift for the block sizes and A3 as the ordering key, and returns
    /// the new record in V0. S1 starts as the word read from GP+2032, used as the address of the
    /// first link of the record list.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009EFC4(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.SP = c.SP - 56u;
        a.WriteU32(c.SP + 28u, c.S1);
        c.S1 = a.ReadU32(c.GP + 2032u);
        a.WriteU32(c.SP + 32u, c.S2);
        c.S2 = c.A0;
        a.WriteU32(c.SP + 44u, c.S5);
        c.S5 = c.A1;
        a.WriteU32(c.SP + 36u, c.S3);
        c.S3 = c.A2;
        a.WriteU32(c.SP + 40u, c.S4);
        c.S4 = c.A3;
        a.WriteU32(c.SP + 48u, c.RA);
        // When A0 is zero, a local four-halfword copy is built at SP+16: zeros first, then the
        // halfwords at +12 and +14 of the structure pointed to by GP+1004. S2 points there, so
        // later reads at S2+0..+6 work in both cases.
        if (c.S2 != 0u) {
            a.WriteU32(c.SP + 24u, c.S0);
        } else {
            a.WriteU32(c.SP + 24u, c.S0);
            c.V0 = a.ReadU32(c.GP + 1004u);
            a.WriteU16(c.SP + 16u, (ushort)0);
            a.WriteU16(c.SP + 18u, (ushort)0);
            c.V1 = a.ReadU16(c.V0 + 12u);
            a.WriteU16(c.SP + 20u, (ushort)c.V1);
            c.V0 = a.ReadU16(c.V0 + 14u);
            c.S2 = c.SP + 16u;
            a.WriteU16(c.SP + 22u, (ushort)c.V0);
        }
        // The value returned for 500 becomes the record base S0; 500 matches the last field range
        // used below, +368 plus 132.
        c.A0 = 500u;
        c.A1 = 0u;
        c.RA = 2148134956u;
        func_800A403C(c, m);
        // Finds the link to insert at by walking while a node's +194 key is not below the new key
        // (A3 low 16 bits), so equal keys keep arrival order. Example: keys 30, 20, 20, 10 and new
        // key 20 stop at the 10 node and insert before it. An empty list leaves S1 at the head;
        // all keys at or above the new one leave it at the last node, appending.
        c.V1 = a.ReadU32(c.S1);
        if (c.V1 == 0u) {
            c.S0 = c.V0;
        } else {
            c.S0 = c.V0;
            c.A0 = c.S4 & 65535u;
            while (true) {
                Interrupts.Poll(c, m);
                c.V1 = a.ReadU32(c.S1);
                c.V0 = a.ReadU16(c.V1 + 194u);
                c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                if (c.V0 != 0u) {
                    goto L_8009F098;
                }
                c.V0 = a.ReadU32(c.V1);
                if (c.V0 == 0u) {
                    break;
                }
                c.S1 = c.V1;
            }
            c.S1 = c.V1;
        }
L_8009F098:
        c.V0 = a.ReadU32(c.S1);
        a.WriteU32(c.S0 + 4u, c.S1);
        a.WriteU32(c.S0, c.V0);
        // Each pointer at +256..+280 is aimed at its own head word inside the record (+200..+248,
        // 8 bytes apart, paired as written here, e.g. +276 to +240) and every head is cleared, so
        // each sublist starts empty and is reached only through these pointers.
        c.V0 = c.S0 + 200u;
        a.WriteU32(c.S1, c.S0);
        a.WriteU32(c.S0 + 256u, c.V0);
        c.V0 = c.S0 + 208u;
        a.WriteU32(c.S0 + 260u, c.V0);
        c.V0 = c.S0 + 216u;
        a.WriteU32(c.S0 + 264u, c.V0);
        c.V0 = c.S0 + 240u;
        a.WriteU32(c.S0 + 276u, c.V0);
        c.V0 = c.S0 + 232u;
        a.WriteU32(c.S0 + 272u, c.V0);
        c.V0 = c.S0 + 224u;
        a.WriteU32(c.S0 + 268u, c.V0);
        c.V0 = c.S0 + 248u;
        a.WriteU32(c.S0 + 280u, c.V0);
        // The counter at GP+2028 is bumped as a 16-bit value, so it wraps; +16 and +18 take the
        // halfwords at S2+4 and S2+6.
        c.V0 = a.ReadU16(c.GP + 2028u);
        a.WriteU32(c.S0 + 200u, 0u);
        a.WriteU32(c.S0 + 208u, 0u);
        a.WriteU32(c.S0 + 216u, 0u);
        a.WriteU32(c.S0 + 240u, 0u);
        a.WriteU32(c.S0 + 232u, 0u);
        a.WriteU32(c.S0 + 224u, 0u);
        a.WriteU32(c.S0 + 248u, 0u);
        a.WriteU16(c.S0 + 10u, (ushort)0);
        c.V1 = a.ReadU16(c.S2 + 4u);
        c.A1 = 0u;
        a.WriteU16(c.S0 + 16u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.S2 + 6u);
        c.V0 = c.V0 + 1u;
        a.WriteU16(c.GP + 2028u, (ushort)c.V0);
        // +110 gets 16384, +104 holds 1<<A2, +106 A2 itself and +108 14-A2; A2 = 10 gives 1024, 10
        // and 4.
        c.V0 = 16384u;
        a.WriteU16(c.S0 + 110u, (ushort)c.V0);
        c.V0 = 1u;
        c.V0 = c.V0 << ((int)c.S3 & 31);
        a.WriteU16(c.S0 + 104u, (ushort)c.V0);
        c.V0 = 14u;
        c.A0 = a.ReadU16(c.S0 + 104u);
        c.V0 = c.V0 - c.S3;
        a.WriteU16(c.S0 + 106u, (ushort)c.S3);
        a.WriteU16(c.S0 + 108u, (ushort)c.V0);
        // Two blocks of (1<<A2)*4 bytes, one word per entry, are obtained and kept at +112 and
        // +116; with A2 = 10 each request is 4096.
        c.A0 = c.A0 << 2;
        a.WriteU16(c.S0 + 18u, (ushort)c.V1);
        c.RA = 2148135204u;
        func_800A403C(c, m);
        c.A0 = a.ReadU16(c.S0 + 104u);
        c.A1 = 0u;
        a.WriteU32(c.S0 + 112u, c.V0);
        c.A0 = c.A0 << 2;
        c.RA = 2148135224u;
        func_800A403C(c, m);
        c.A0 = a.ReadU32(c.S0 + 112u);
        c.A1 = a.ReadU16(c.S0 + 104u);
        // The word at 528482304+4 times 4 indexes from +112, so 0 copies the +112 block into +120
        // and 1 the +116 block.
        c.V1 = 528482304u;
        c.V1 = a.ReadU32(c.V1 + 4u);
        a.WriteU32(c.S0 + 116u, c.V0);
        c.V1 = c.V1 << 2;
        c.V1 = c.S0 + c.V1;
        c.V0 = a.ReadU32(c.V1 + 112u);
        a.WriteU32(c.S0 + 120u, c.V0);
        // Both blocks go to ClearOTagR_game with the entry count from +104.
        c.RA = 2148135264u;
        ClearOTagR_game(c, m);
        c.A0 = a.ReadU32(c.S0 + 116u);
        c.A1 = a.ReadU16(c.S0 + 104u);
        c.RA = 2148135280u;
        ClearOTagR_game(c, m);
        // +44 and +46 get half of the signed halfwords at S2+4 and S2+6: shifting left 16 then
        // arithmetic right 17 sign-extends and halves rounding down, so 320 gives 160 and -3 gives
        // -2.
        c.V0 = a.ReadU16(c.S2 + 4u);
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 17);
        a.WriteU16(c.S0 + 44u, (ushort)c.V0);
        c.V1 = a.ReadU16(c.S2 + 6u);
        c.V0 = 1000u;
        a.WriteU16(c.S0 + 192u, (ushort)c.V0);
        c.V0 = 100u;
        a.WriteU32(c.S0 + 124u, 0u);
        a.WriteU8(c.S0 + 288u, (byte)0);
        a.WriteU8(c.S0 + 289u, (byte)0);
        a.WriteU8(c.S0 + 290u, (byte)0);
        a.WriteU32(c.S0 + 292u, 0u);
        a.WriteU32(c.S0 + 296u, c.V0);
        a.WriteU8(c.S0 + 364u, (byte)0);
        a.WriteU8(c.S0 + 365u, (byte)0);
        a.WriteU8(c.S0 + 366u, (byte)0);
        a.WriteU32(c.S0 + 332u, 0u);
        a.WriteU32(c.S0 + 336u, 0u);
        a.WriteU32(c.S0 + 340u, 0u);
        a.WriteU32(c.S0 + 344u, 0u);
        a.WriteU16(c.S0 + 348u, (ushort)0);
        c.V1 = c.V1 << 16;
        c.V1 = (uint)((int)c.V1 >> 17);
        // A1 of zero sets +8 to 0 and calls func_8009E91C with the record and the sign-extended
        // halfwords at S2+0 and S2+2; any other A1 sets +8 to 8 and calls func_8009EBA4 with the
        // record, the halfword block and A1.
        if (c.S5 != 0u) {
            a.WriteU16(c.S0 + 46u, (ushort)c.V1);
        } else {
            a.WriteU16(c.S0 + 46u, (ushort)c.V1);
            a.WriteU16(c.S0 + 8u, (ushort)0);
            c.A1 = (uint)(short)a.ReadU16(c.S2);
            c.A2 = (uint)(short)a.ReadU16(c.S2 + 2u);
            c.A0 = c.S0;
            c.RA = 2148135408u;
            func_8009E91C(c, m);
            c.A0 = c.S0 + 368u;
            goto L_8009F320;
        }
        c.V0 = 8u;
        a.WriteU16(c.S0 + 8u, (ushort)c.V0);
        c.A0 = c.S0;
        c.A1 = c.S2;
        c.A2 = c.S5;
        c.RA = 2148135440u;
        func_8009EBA4(c, m);
        c.A0 = c.S0 + 368u;
L_8009F320:
        c.A1 = 0u;
        c.A2 = 132u;
        // The key stored at +194 is what later insertions compare against in the walk above.
        a.WriteU16(c.S0 + 194u, (ushort)c.S4);
        a.WriteU16(c.S0 + 286u, (ushort)0);
        // Called with record+368, 0 and 132, covering +368 up to +500, the end of the record.
        c.RA = 2148135464u;
        func_800AC6D0(c, m);
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 8u);
        // A record created while the word at 528482304+8 is zero becomes current: its address goes
        // to +8 and +136 there and its +120 block to +12. Otherwise that state is left alone;
        // func_8009F514 can switch it later.
        if (c.V0 != 0u) {
            a.WriteU32(c.S0 + 368u, 0u);
        } else {
            a.WriteU32(c.S0 + 368u, 0u);
            c.V0 = a.ReadU32(c.S0 + 120u);
            c.At = 528482304u;
            a.WriteU32(c.At + 8u, c.S0);
            c.At = 528482304u;
            a.WriteU32(c.At + 136u, c.S0);
            c.At = 528482304u;
            a.WriteU32(c.At + 12u, c.V0);
        }
        // Computes (halfword +16 << 12) / 320 as a signed division: the high word of the product
        // with 1717960704|26215, shifted right 7, minus the sign bit to round toward zero.
        // Example: 320 << 12 = 1310720, giving 4096.
        c.V0 = 1717960704u;
        c.V1 = (uint)(short)a.ReadU16(c.S0 + 16u);
        c.V0 = c.V0 | 26215u;
        c.V1 = c.V1 << 12;
        long b = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)b;
        c.HI = (uint)(b >> 32);
        c.V1 = (uint)((int)c.V1 >> 31);
        c.T0 = c.HI;
        c.V0 = (uint)((int)c.T0 >> 7);
        c.V0 = c.V0 - c.V1;
        c.V1 = (uint)(short)a.ReadU16(c.S0 + 18u);
        // +128..+144 are first set to 4096, 0, 4096, 0 and halfword 4096. Then the low halfwords
        // at +128 and +136 are overwritten with the quotient and with halfword +18 times 16.
        c.A0 = 4096u;
        a.WriteU32(c.S0 + 128u, c.A0);
        a.WriteU32(c.S0 + 132u, 0u);
        a.WriteU32(c.S0 + 136u, c.A0);
        a.WriteU32(c.S0 + 140u, 0u);
        a.WriteU16(c.S0 + 144u, (ushort)c.A0);
        a.WriteU16(c.S0 + 128u, (ushort)c.V0);
        c.A1 = (uint)(short)a.ReadU16(c.S0 + 128u);
        c.V0 = c.V1 << 4;
        // Flag 32 in +8 is set only when the quotient is 4096 and the low 12 bits of halfword +18,
        // signed and times 16, also equal 4096, e.g. halfwords 320 and 256 at +16 and +18. Both
        // paths return the record.
        if (c.A1 != c.A0) {
            a.WriteU16(c.S0 + 136u, (ushort)c.V0);
        } else {
            a.WriteU16(c.S0 + 136u, (ushort)c.V0);
            c.V0 = c.V1 << 20;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (c.V0 != c.A1) {
                c.V0 = c.S0;
                goto L_8009F59C;
            }
            c.V0 = c.S0;
            c.V0 = a.ReadU16(c.S0 + 8u);
            c.V0 = c.V0 | 32u;
            a.WriteU16(c.S0 + 8u, (ushort)c.V0);
        }
        c.V0 = c.S0;
L_8009F59C:
        c.RA = a.ReadU32(c.SP + 48u);
        c.S5 = a.ReadU32(c.SP + 44u);
        c.S4 = a.ReadU32(c.SP + 40u);
        c.S3 = a.ReadU32(c.SP + 36u);
        c.S2 = a.ReadU32(c.SP + 32u);
        c.S1 = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 56u;
    }

    /// <summary>
    /// func_8009F2F4 takes A0 as a record made by func_8009EFC4. PreHook.Run is consulted first;
    /// when it returns false the body does not run, so nothing is drained, unlinked or counted
    /// down.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009F2F4(CpuContext c, IMemory m) {
        if (!PreHook.Run(TerrainPatch.ReleaseViewport, c, m)) return;
        func_8009F2F4_Impl(c, m);
    }

    /// <summary>
    /// Releases the record in A0 in this order: calls func_8009C028 with it, passes the +112 and
    /// +116 blocks to func_800A42B4 and empties the sublists. It then clears the current-record
    /// words if they name it, unlinks the record, passes it to func_800A42B4 and decrements the
    /// counter at GP+2028, which is also left in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009F2F4_Impl(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        a.WriteU32(c.SP + 24u, c.RA);
        a.WriteU32(c.SP + 16u, c.S0);
        c.RA = 2148135692u;
        func_8009C028(c, m);
        c.A0 = a.ReadU32(c.S1 + 112u);
        c.RA = 2148135704u;
        func_800A42B4(c, m);
        c.A0 = a.ReadU32(c.S1 + 116u);
        c.RA = 2148135716u;
        func_800A42B4(c, m);
        // Each drain loop hands the first node and the record to its list's function until the
        // head word reads zero, so that function must take the node off the list or the loop never
        // ends. Lists are drained in the order +280, +260, +264, +272, +268, +276, +256.
        c.S0 = a.ReadU32(c.S1 + 280u);
        c.V0 = a.ReadU32(c.S0);
        if (c.V0 != 0u) {
            do {
                Interrupts.Poll(c, m);
                c.A0 = a.ReadU32(c.S0);
                c.A1 = c.S1;
                c.RA = 2148135752u;
                func_800A3864(c, m);
                c.V0 = a.ReadU32(c.S0);
            } while (c.V0 != 0u);
        }
        c.S0 = a.ReadU32(c.S1 + 260u);
        c.V0 = a.ReadU32(c.S0);
        if (c.V0 != 0u) {
            do {
                Interrupts.Poll(c, m);
                c.A0 = a.ReadU32(c.S0);
                c.A1 = c.S1;
                c.RA = 2148135804u;
                func_8009FAF4(c, m);
                c.V0 = a.ReadU32(c.S0);
            } while (c.V0 != 0u);
        }
        c.S0 = a.ReadU32(c.S1 + 264u);
        c.V0 = a.ReadU32(c.S0);
        if (c.V0 != 0u) {
            do {
                Interrupts.Poll(c, m);
                c.A0 = a.ReadU32(c.S0);
                c.A1 = c.S1;
                c.RA = 2148135856u;
                func_8009F9B4(c, m);
                c.V0 = a.ReadU32(c.S0);
            } while (c.V0 != 0u);
        }
        c.S0 = a.ReadU32(c.S1 + 272u);
        c.V0 = a.ReadU32(c.S0);
        if (c.V0 != 0u) {
            do {
                Interrupts.Poll(c, m);
                c.A0 = a.ReadU32(c.S0);
                c.A1 = c.S1;
                c.RA = 2148135908u;
                func_8009FBA4(c, m);
                c.V0 = a.ReadU32(c.S0);
            } while (c.V0 != 0u);
        }
        c.S0 = a.ReadU32(c.S1 + 268u);
        c.V0 = a.ReadU32(c.S0);
        if (c.V0 != 0u) {
            do {
                Interrupts.Poll(c, m);
                c.A0 = a.ReadU32(c.S0);
                c.A1 = c.S1;
                c.RA = 2148135960u;
                func_8009FC54(c, m);
                c.V0 = a.ReadU32(c.S0);
            } while (c.V0 != 0u);
        }
        c.S0 = a.ReadU32(c.S1 + 276u);
        c.V0 = a.ReadU32(c.S0);
        if (c.V0 != 0u) {
            do {
                Interrupts.Poll(c, m);
                c.A0 = a.ReadU32(c.S0);
                c.A1 = c.S1;
                c.RA = 2148136012u;
                func_8009FCE0(c, m);
                c.V0 = a.ReadU32(c.S0);
            } while (c.V0 != 0u);
        }
        c.S0 = a.ReadU32(c.S1 + 256u);
        c.V0 = a.ReadU32(c.S0);
        if (c.V0 != 0u) {
            do {
                Interrupts.Poll(c, m);
                c.A0 = a.ReadU32(c.S0);
                c.A1 = c.S1;
                c.RA = 2148136064u;
                func_8009FD2C(c, m);
                c.V0 = a.ReadU32(c.S0);
            } while (c.V0 != 0u);
        }
        // The word at 528482304+8 and the block pointer at +12 are cleared only when this record
        // is the current one; +136 there is not touched.
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 8u);
        if (c.S1 == c.V0) {
            c.At = 528482304u;
            a.WriteU32(c.At + 8u, 0u);
            c.At = 528482304u;
            a.WriteU32(c.At + 12u, 0u);
        }
        // The predecessor link gets this record's successor, and a non-zero successor gets its +4
        // pointed at that link, so back-links stay usable for later removals.
        c.V1 = a.ReadU32(c.S1 + 4u);
        c.V0 = a.ReadU32(c.S1);
        a.WriteU32(c.V1, c.V0);
        c.V1 = a.ReadU32(c.S1);
        if (c.V1 != 0u) {
            c.V0 = a.ReadU32(c.S1 + 4u);
            a.WriteU32(c.V1 + 4u, c.V0);
        }
        c.A0 = c.S1;
        c.RA = 2148136168u;
        func_800A42B4(c, m);
        c.V0 = a.ReadU16(c.GP + 2028u);
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.V0 = c.V0 - 1u;
        a.WriteU16(c.GP + 2028u, (ushort)c.V0);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// func_8009F508 stores A1 in the record's +124 word, which func_8009EFC4 zeroes, and returns
    /// 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009F508(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        a.WriteU32(c.A0 + 124u, c.A1);
        c.V0 = 1u;
    }

    /// <summary>
    /// func_8009F514 makes the record in A0 current by writing it to 528482304+8 and its +120 block
    /// to +12; unlike func_8009EFC4 it does not write +136.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009F514(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.V0 = a.ReadU32(c.A0 + 120u);
        c.At = 528482304u;
        a.WriteU32(c.At + 8u, c.A0);
        c.At = 528482304u;
        a.WriteU32(c.At + 12u, c.V0);
    }

    /// <summary>
    /// func_8009F530 creates one child node for the object in A0 under the record in A1, chosen by
    /// the halfword at A0+8 through a table of target addresses read at 2148270080+27812 + 4*type.
    /// Types 0 to 4 use the table; 5 or more create nothing and return 0 in V0. A created node is
    /// returned in V0 and bumps the count at A0+24.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009F530(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.SP = c.SP - 40u;
        a.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.A0;
        a.WriteU32(c.SP + 32u, c.RA);
        a.WriteU32(c.SP + 24u, c.S2);
        a.WriteU32(c.SP + 20u, c.S1);
        a.WriteU32(c.SP + 16u, c.S0);
        c.V1 = a.ReadU16(c.S3 + 8u);
        c.V0 = (uint)(c.V1 < 5u ? 1 : 0);
        if (c.V0 == 0u) {
            c.S2 = c.A1;
        } else {
            c.S2 = c.A1;
            c.V0 = 2148270080u;
            c.V0 = c.V0 + 27812u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.V1);
            // A table entry other than the four handled here is run with Dispatcher.Call and the
            // method returns at once. This leaves the 40-byte frame and saved registers for that
            // target to restore, as func_8009F580 does.
            switch (c.V0) {
                case 0x8009F580u: goto L_8009F580;
                case 0x8009F5DCu: goto L_8009F5DC;
                case 0x8009F6D4u: goto L_8009F6D4;
                case 0x8009F750u: goto L_8009F750;
                default: Dispatcher.Call(c, m, c.V0); return;
            }
// 40-byte node: its +32 and +36 words are cleared and it is pushed at the front of the list behind
// +260, with the old first node's +4 now pointing at it. +4 holds the head address, +8 the object,
// and +12, +14 and +30 are zeroed.
L_8009F580:
            c.A0 = 40u;
            c.A1 = 0u;
            c.RA = 2148136332u;
            func_800A403C(c, m);
            c.A0 = c.V0;
            a.WriteU32(c.A0 + 32u, 0u);
            a.WriteU32(c.A0 + 36u, 0u);
            c.A1 = a.ReadU32(c.S2 + 260u);
            c.V0 = a.ReadU32(c.A1);
            if (c.V0 == 0u) {
                a.WriteU32(c.A0, c.V0);
            } else {
                a.WriteU32(c.A0, c.V0);
                c.V0 = a.ReadU32(c.A1);
                a.WriteU32(c.V0 + 4u, c.A0);
            }
            a.WriteU32(c.A1, c.A0);
            a.WriteU32(c.A0 + 4u, c.A1);
            a.WriteU32(c.A0 + 8u, c.S3);
            a.WriteU16(c.A0 + 12u, (ushort)0);
            a.WriteU32(c.A0 + 32u, 0u);
            a.WriteU16(c.A0 + 14u, (ushort)0);
            a.WriteU16(c.A0 + 30u, (ushort)0);
            goto L_8009FA98;
// A 12-byte node is pushed at the front of the +264 list the same way; then the halfword at the
// start of the object's +44 descriptor decides a side effect on the record.
L_8009F5DC:
            c.A0 = 12u;
            c.A1 = 0u;
            c.RA = 2148136424u;
            func_800A403C(c, m);
            c.A0 = a.ReadU32(c.S2 + 264u);
            c.V1 = a.ReadU32(c.A0);
            c.A1 = c.V0;
            if (c.V1 == 0u) {
                a.WriteU32(c.A1, c.V1);
            } else {
                a.WriteU32(c.A1, c.V1);
                c.V0 = a.ReadU32(c.A0);
                a.WriteU32(c.V0 + 4u, c.A1);
            }
            a.WriteU32(c.A0, c.A1);
            a.WriteU32(c.A1 + 4u, c.A0);
            a.WriteU32(c.A1 + 8u, c.S3);
            // Kind 1 adds descriptor bytes +4..+6 to record bytes +364..+366 with 8-bit wrap, so
            // 200 plus 100 stores 44. Kind 2 sets 192 in the record's +8 flags, kind 4 sets 128
            // there and counts up the halfword at +286, and other kinds change nothing.
            c.A0 = a.ReadU32(c.S3 + 44u);
            c.V1 = a.ReadU16(c.A0);
            c.V0 = 2u;
            if (c.V1 == c.V0) {
                c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = 1u;
                } else {
                    c.V0 = 1u;
                    if (c.V1 != c.V0) {
                        goto L_8009FA50;
                    }
                    goto L_8009FA0C;
                }
                c.V0 = 4u;
                if (c.V1 != c.V0) {
                    goto L_8009FA50;
                }
                goto L_8009FA24;
L_8009FA0C:
                c.V0 = a.ReadU8(c.S2 + 364u);
                c.V1 = a.ReadU8(c.A0 + 4u);
                c.V0 = c.V0 + c.V1;
                a.WriteU8(c.S2 + 364u, (byte)c.V0);
                c.V0 = a.ReadU8(c.S2 + 365u);
                c.V1 = a.ReadU8(c.A0 + 5u);
                c.V0 = c.V0 + c.V1;
                a.WriteU8(c.S2 + 365u, (byte)c.V0);
                c.V0 = a.ReadU8(c.S2 + 366u);
                c.V1 = a.ReadU8(c.A0 + 6u);
                c.V0 = c.V0 + c.V1;
                a.WriteU8(c.S2 + 366u, (byte)c.V0);
                goto L_8009FA50;
            }
            c.V0 = a.ReadU16(c.S2 + 8u);
            c.V0 = c.V0 | 192u;
            a.WriteU16(c.S2 + 8u, (ushort)c.V0);
            goto L_8009FA50;
L_8009FA24:
            c.V0 = a.ReadU16(c.S2 + 8u);
            c.V1 = a.ReadU16(c.S2 + 286u);
            c.V0 = c.V0 | 128u;
            c.V1 = c.V1 + 1u;
            a.WriteU16(c.S2 + 8u, (ushort)c.V0);
            a.WriteU16(c.S2 + 286u, (ushort)c.V1);
L_8009FA50:
            c.V1 = a.ReadU32(c.S3 + 24u);
            c.V0 = c.A1;
            goto L_8009FAC0;
// 112-byte node: bytes +15 and +55 are set to 9 and +19 and +59 to 44, words +100 and +104 and
// halfwords +108 and +110 are zeroed, and it is pushed at the front of the +272 list.
L_8009F6D4:
            c.A0 = 112u;
            c.A1 = 0u;
            c.RA = 2148136672u;
            func_800A403C(c, m);
            c.A0 = c.V0;
            c.V1 = 9u;
            c.V0 = 44u;
            a.WriteU8(c.A0 + 15u, (byte)c.V1);
            a.WriteU8(c.A0 + 19u, (byte)c.V0);
            a.WriteU8(c.A0 + 55u, (byte)c.V1);
            a.WriteU8(c.A0 + 59u, (byte)c.V0);
            a.WriteU32(c.A0 + 100u, 0u);
            a.WriteU32(c.A0 + 104u, 0u);
            a.WriteU16(c.A0 + 110u, (ushort)0);
            c.A1 = a.ReadU32(c.S2 + 272u);
            c.V0 = a.ReadU32(c.A1);
            if (c.V0 == 0u) {
                a.WriteU32(c.A0, c.V0);
            } else {
                a.WriteU32(c.A0, c.V0);
                c.V0 = a.ReadU32(c.A1);
                a.WriteU32(c.V0 + 4u, c.A0);
            }
            a.WriteU32(c.A1, c.A0);
            a.WriteU32(c.A0 + 4u, c.A1);
            a.WriteU32(c.A0 + 8u, c.S3);
            a.WriteU16(c.A0 + 108u, (ushort)0);
// Shared tail: the object's +24 count goes up by one and the new node is returned.
L_8009FA98:
            c.V1 = a.ReadU32(c.S3 + 24u);
            c.V0 = c.A0;
L_8009FAC0:
            c.V1 = c.V1 + 1u;
            a.WriteU32(c.S3 + 24u, c.V1);
            goto L_8009FB88;
// Node size comes from the descriptor at object +44: 24 + 2 * (halfword +24 * halfword +54).
// Example: 4 and 8 give 24 + 64 = 88 bytes, with +12 pointing at node+24 and +16 at node+56,
// splitting the area after the 24-byte header into two equal halves.
L_8009F750:
            c.V0 = a.ReadU32(c.S3 + 44u);
            c.S0 = a.ReadU16(c.V0 + 24u);
            c.V0 = a.ReadU16(c.V0 + 54u);
            long e = (long)(int)c.S0 * (long)(int)c.V0;
            c.LO = (uint)e;
            c.HI = (uint)(e >> 32);
            c.A1 = 0u;
            c.S0 = c.LO;
            c.A0 = c.S0 << 1;
            c.A0 = c.A0 + 24u;
            c.RA = 2148136828u;
            func_800A403C(c, m);
            c.S1 = c.V0;
            c.V0 = c.S1 + 24u;
            c.S0 = c.S0 + 24u;
            c.S0 = c.S1 + c.S0;
            a.WriteU32(c.S1 + 12u, c.V0);
            a.WriteU32(c.S1 + 16u, c.S0);
            // The node is pushed at the front of the +268 list, and +20 is zeroed.
            c.A1 = a.ReadU32(c.S2 + 268u);
            c.V0 = a.ReadU32(c.A1);
            if (c.V0 == 0u) {
                a.WriteU32(c.S1, c.V0);
            } else {
                a.WriteU32(c.S1, c.V0);
                c.V0 = a.ReadU32(c.A1);
                a.WriteU32(c.V0 + 4u, c.S1);
            }
            a.WriteU32(c.A1, c.S1);
            a.WriteU32(c.S1 + 8u, c.S3);
            c.V0 = c.S3;
            a.WriteU32(c.S1 + 4u, c.A1);
            a.WriteU16(c.S1 + 20u, (ushort)0);
            // The descriptor's +8 word is called through Dispatcher.Call with the node in A0; V0
            // is reset to the node afterwards, so the callee's result is discarded.
            c.V0 = a.ReadU32(c.V0 + 44u);
            c.V0 = a.ReadU32(c.V0 + 8u);
            c.A0 = c.S1;
            c.RA = 2148136932u;
            Dispatcher.Call(c, m, c.V0);
            c.V1 = a.ReadU32(c.S3 + 24u);
            c.V0 = c.S1;
            c.V1 = c.V1 + 1u;
            a.WriteU32(c.S3 + 24u, c.V1);
        }
L_8009FB88:
        c.RA = a.ReadU32(c.SP + 32u);
        c.S3 = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// func_8009F580 repeats the 40-byte-node branch of func_8009F530 as a table target. It uses S2
    /// and S3 as set there and restores registers and the 40-byte frame from SP, so it is only
    /// correct when entered with that frame already in place.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009F580(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.A0 = 40u;
        c.A1 = 0u;
        c.RA = 2148136332u;
        func_800A403C(c, m);
        c.A0 = c.V0;
        a.WriteU32(c.A0 + 32u, 0u);
        a.WriteU32(c.A0 + 36u, 0u);
        c.A1 = a.ReadU32(c.S2 + 260u);
        c.V0 = a.ReadU32(c.A1);
        if (c.V0 == 0u) {
            a.WriteU32(c.A0, c.V0);
        } else {
            a.WriteU32(c.A0, c.V0);
            c.V0 = a.ReadU32(c.A1);
            a.WriteU32(c.V0 + 4u, c.A0);
        }
        a.WriteU32(c.A1, c.A0);
        a.WriteU32(c.A0 + 4u, c.A1);
        a.WriteU32(c.A0 + 8u, c.S3);
        a.WriteU16(c.A0 + 12u, (ushort)0);
        a.WriteU32(c.A0 + 32u, 0u);
        a.WriteU16(c.A0 + 14u, (ushort)0);
        a.WriteU16(c.A0 + 30u, (ushort)0);
        c.V1 = a.ReadU32(c.S3 + 24u);
        c.V0 = c.A0;
        c.V1 = c.V1 + 1u;
        a.WriteU32(c.S3 + 24u, c.V1);
        c.RA = a.ReadU32(c.SP + 32u);
        c.S3 = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }
}
