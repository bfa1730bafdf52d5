/*
 * Runs one update pass. Globals sit at offsets from a low base 2147549184 and a high base
 * 2148466688, and P is the block whose address is the word at low base + 20376. After the sync and
 * update calls, it looks up an index for P+24, steps a level L at P+32768+10620 by 8 toward 0 or
 * 111, and copies L into object bytes. The word at P+16 then picks a handler that waits, collects
 * linked entries, starts a move from bit-mask matches, advances that move, or sets the return
 * value. A shared tail derives, clamps and stores P+0 and P+4, then runs the closing calls.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_landmap {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800101D8_landmap(CpuContext c, IMemory m) {
            // Every read and write goes through this PSMemory view, and the explicit cast throws
            // InvalidCastException when m is another IMemory implementation. The result is left in
            // c.V0, read back from the stack slot at SP+32 just before the frame is released; that
            // slot stays 0 unless the handler at L_80010C0C finds all its conditions on R and
            // writes 1.
            PSMemory a = (PSMemory)m;
            // Opens an 80-byte frame. RA, FP and S7 down to S0 are saved in the ten words from
            // SP+76 down to SP+40, and SP+32 holds the return value. SP+16 carries a fifth
            // argument to func_80066E28, and SP+24 receives two halfwords from func_80012590. The
            // restore block at the end reads the same offsets, so both must change together.
            c.SP = c.SP - 80u;
            // DrawSync_game is entered with A0 = 0 and VSync_game with A0 = 2, and both run before
            // any global below is read or changed.
            c.A0 = 0u;
            a.WriteU32(c.SP + 76u, c.RA);
            a.WriteU32(c.SP + 72u, c.FP);
            a.WriteU32(c.SP + 68u, c.S7);
            a.WriteU32(c.SP + 64u, c.S6);
            a.WriteU32(c.SP + 60u, c.S5);
            a.WriteU32(c.SP + 56u, c.S4);
            a.WriteU32(c.SP + 52u, c.S3);
            a.WriteU32(c.SP + 48u, c.S2);
            a.WriteU32(c.SP + 44u, c.S1);
            a.WriteU32(c.SP + 40u, c.S0);
            // Before each call RA is loaded with a fixed value that the callee receives in the
            // context; this method does not read RA again until the restore at the end.
            c.RA = 2147549708u;
            MediEvil_game.DrawSync_game(c, m);
            c.A0 = 2u;
            c.RA = 2147549716u;
            MediEvil_game.VSync_game(c, m);
            // Increments the pass counter 4580 bytes below the high base. The target test further
            // down needs this counter to be at least 61, so when it starts from 0 the first 60
            // passes can never raise L.
            c.V1 = 2148466688u;
            c.V0 = a.ReadU32(c.V1 - 4580u);
            // The return value defaults to 0 here; the only other write to this slot stores 1.
            a.WriteU32(c.SP + 32u, 0u);
            c.V0 = c.V0 + 1u;
            a.WriteU32(c.V1 - 4580u, c.V0);
            c.RA = 2147549740u;
            MediEvil_game.func_8009BC64(c, m);
            c.S4 = 0u;
            c.RA = 2147549748u;
            MediEvil_game.func_8009C194(c, m);
            c.RA = 2147549756u;
            MediEvil_game.func_80022BBC(c, m);
            c.RA = 2147549764u;
            MediEvil_game.func_80067410(c, m);
            c.RA = 2147549772u;
            MediEvil_game.func_8006D060(c, m);
            c.RA = 2147549780u;
            MediEvil_game.func_8005E540(c, m);
            c.RA = 2147549788u;
            MediEvil_game.func_800793D0(c, m);
            // The table search below runs with S1 = 20 whichever branch is taken; func_800703B0 is
            // called only when the word 8948 below the high base is nonzero.
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 8948u);
            if (c.V0 == 0u) {
                c.S1 = 20u;
            } else {
                c.S1 = 20u;
                c.RA = 2147549816u;
                MediEvil_game.func_800703B0(c, m);
            }
            // Searches 21 two-byte pairs at low base + 19464, from offset 40 back to offset 0 in
            // steps of 2, for a first byte equal to the word at P+24. The byte is sign-extended
            // before the compare, so a key above 127 never equals a nonnegative id. Because the
            // scan runs downward, a key stored twice resolves to the pair at the higher offset.
            c.V0 = 2147549184u;
            c.V0 = c.V0 + 19464u;
            c.V1 = 2147549184u;
            c.V1 = a.ReadU32(c.V1 + 20376u);
            c.A0 = c.V0 + 40u;
            c.A1 = a.ReadU32(c.V1 + 24u);
            L_800102B8:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V1 = c.A0;
            c.V0 = (uint)(sbyte)a.ReadU8(c.V1);
            if (c.V0 == c.A1) {
                c.S1 = c.S1 - 1u;
                goto L_80010528;
            }
            c.S1 = c.S1 - 1u;
            // After the 21st compare S1 turns negative and the scan ends without a match; the
            // index word 8940 below the high base then keeps whatever value an earlier pass left
            // there.
            if ((int)c.S1 < 0) {
                goto L_80010300;
            }
            c.A0 = c.V1 - 2u;
            goto L_800102B8;
            L_80010300:
            c.A0 = c.V1 - 2u;
            L_80010304:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            // On every path Q, the pointer 9412 below the high base, gets P+24 copied to its
            // offset 44. R is the pointer 9356 below the high base. When R is nonnull and bit 0 of
            // its first word is clear, the target stays 0 with no further test.
            c.V1 = 2148466688u;
            c.V0 = 2147549184u;
            c.A0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 + 20376u);
            c.V1 = a.ReadU32(c.V1 - 9412u);
            c.A0 = a.ReadU32(c.A0 - 9356u);
            c.V0 = a.ReadU32(c.V0 + 24u);
            c.S0 = 0u;
            if (c.A0 == 0u) {
                a.WriteU32(c.V1 + 44u, c.V0);
            } else {
                a.WriteU32(c.V1 + 44u, c.V0);
                c.V0 = a.ReadU32(c.A0);
                c.V0 = c.V0 & 1u;
                if (c.V0 == 0u) {
                    c.V0 = c.S0 << 16;
                    goto L_80010498;
                }
                c.V0 = c.S0 << 16;
            }
            // Every remaining test must pass for the target to become 111. The words at low base +
            // 20360, 20344 and 20272 must be zero, and so must the halfword 9240 below the high
            // base. The value 2048 bit of the word 8 bytes past the pass counter must be clear,
            // the counter must be at least 61, and the word at low base + 20320 must equal exactly
            // 1. The first failing test jumps with V0 = 0.
            c.V0 = 2147549184u;
            c.V0 = a.ReadU32(c.V0 + 20360u);
            if (c.V0 != 0u) {
                c.V0 = c.S0 << 16;
                goto L_80010498;
            }
            c.V0 = c.S0 << 16;
            c.V0 = 2147549184u;
            c.V0 = a.ReadU32(c.V0 + 20344u);
            if (c.V0 != 0u) {
                c.V0 = c.S0 << 16;
                goto L_80010498;
            }
            c.V0 = c.S0 << 16;
            c.V0 = 2147549184u;
            c.V0 = a.ReadU32(c.V0 + 20272u);
            if (c.V0 != 0u) {
                c.V0 = c.S0 << 16;
                goto L_80010498;
            }
            c.V0 = c.S0 << 16;
            c.V0 = 2148466688u;
            c.V0 = (uint)(short)a.ReadU16(c.V0 - 9240u);
            if (c.V0 != 0u) {
                c.V0 = c.S0 << 16;
                goto L_80010498;
            }
            c.V0 = c.S0 << 16;
            c.V1 = 2148466688u;
            c.V0 = c.V1 - 4580u;
            c.V0 = a.ReadU32(c.V0 + 8u);
            c.V0 = c.V0 & 2048u;
            if (c.V0 != 0u) {
                c.V0 = c.S0 << 16;
                goto L_80010498;
            }
            c.V0 = c.S0 << 16;
            c.V0 = a.ReadU32(c.V1 - 4580u);
            c.V0 = (uint)(c.V0 < 61u ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = c.S0 << 16;
                goto L_80010498;
            }
            c.V0 = c.S0 << 16;
            c.V0 = 2147549184u;
            c.V1 = a.ReadU32(c.V0 + 20320u);
            c.V0 = 1u;
            if (c.V1 != c.V0) {
                c.V0 = c.S0 << 16;
                goto L_80010498;
            }
            c.V0 = c.S0 << 16;
            // The target is kept in the upper 16 bits of V0, so the label below extracts it with
            // an arithmetic shift right by 16, giving 0 or 111.
            c.S0 = 111u;
            c.V0 = c.S0 << 16;
            L_80010498:
            c.A1 = (uint)((int)c.V0 >> 16);
            // A nonzero target raises L at P+32768+10620, and a zero target lowers it.
            if (c.A1 != 0u) {
                c.V0 = 2147549184u;
                goto L_80010590;
            }
            c.V0 = 2147549184u;
            // Lowering path: L drops by 8 and a signed test clamps the result at 0. L = 5 gives -3
            // and stores 0, while L = 20 stores 12.
            c.V1 = a.ReadU32(c.V0 + 20376u);
            c.V0 = 32768u;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.V1 + 10620u);
            c.V0 = c.V0 - 8u;
            if ((int)c.V0 < 0) {
                c.V0 = 0u;
            }
            a.WriteU32(c.V1 + 10620u, c.V0);
            goto L_80010598;
            L_80010528:
            c.V1 = (uint)(sbyte)a.ReadU8(c.A0 + 1u);
            // On a match the sign-extended second byte of the pair becomes the index word 8940
            // below the high base. Example: a key matching at table offset 36 stores the byte at
            // offset 37. The index later selects a flag byte at Q + index + 52.
            c.V0 = 2148466688u;
            a.WriteU32(c.V0 - 8940u, c.V1);
            goto L_80010304;
            L_80010590:
            c.V1 = a.ReadU32(c.V0 + 20376u);
            c.V0 = 32768u;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.V1 + 10620u);
            // Raising path: L becomes L+8, but a signed compare caps it at the target. L = 104
            // gives 112 and stores 111, and an L already above 111 is pulled down to 111 in one
            // step.
            c.A0 = c.V0 + 8u;
            c.V0 = (uint)((int)c.A1 < (int)c.A0 ? 1 : 0);
            if (c.V0 != 0u) {
                c.A0 = c.A1;
            }
            a.WriteU32(c.V1 + 10620u, c.A0);
            L_80010598:
            c.S0 = 2147549184u;
            c.A3 = a.ReadU32(c.S0 + 20376u);
            c.S1 = 32768u;
            c.A0 = c.A3 + c.S1;
            c.V0 = a.ReadU32(c.A0 + 10620u);
            // L = 0 goes to L_80010670, which clears the flag word at low base + 20352. Any other
            // L sets that flag to 1 and refreshes the objects below with L.
            if (c.V0 == 0u) {
                c.A1 = 2147549184u;
                goto L_80010670;
            }
            c.A1 = 2147549184u;
            c.A1 = c.A1 + 20084u;
            c.A2 = 0u;
            c.V1 = 2147549184u;
            c.V0 = 1u;
            a.WriteU32(c.V1 + 20352u, c.V0);
            c.V1 = 2147549184u;
            c.V1 = c.V1 + 18708u;
            // P+24 selects a 36-byte entry in the array at low base + 18708, with the offset built
            // as ((i << 3) + i) << 2 = 36i; for i = 3 the entry starts at 18816. The entry's first
            // word goes to low base + 20296. func_800A6A3C then runs with A0 = the pointer at
            // P+32768+10612, A1 = low base + 20084 and A2 = 0.
            c.A3 = a.ReadU32(c.A3 + 24u);
            c.A0 = a.ReadU32(c.A0 + 10612u);
            c.V0 = c.A3 << 3;
            c.V0 = c.V0 + c.A3;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU32(c.V0);
            c.V0 = 2147549184u;
            a.WriteU32(c.V0 + 20296u, c.V1);
            c.RA = 2147550300u;
            MediEvil_game.func_800A6A3C(c, m);
            // The value 2 bit of the flag byte at Q + index + 52 decides bit 0 of the halfword at
            // offset 12 of the object pointed to from P+32768+11032. A set flag clears that bit
            // through mask 65534, and a clear flag sets it.
            c.V0 = 2148466688u;
            c.V1 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 9412u);
            c.V1 = a.ReadU32(c.V1 - 8940u);
            c.V0 = c.V0 + c.V1;
            c.V0 = a.ReadU8(c.V0 + 52u);
            c.V0 = c.V0 & 2u;
            if (c.V0 != 0u) {
                c.V0 = a.ReadU32(c.S0 + 20376u);
                c.V0 = c.V0 + c.S1;
                c.V1 = a.ReadU32(c.V0 + 11032u);
                c.V0 = a.ReadU16(c.V1 + 12u);
                c.V0 = c.V0 & 65534u;
            } else {
                c.V0 = a.ReadU32(c.S0 + 20376u);
                c.V0 = c.V0 + c.S1;
                c.V1 = a.ReadU32(c.V0 + 11032u);
                c.V0 = a.ReadU16(c.V1 + 12u);
                c.V0 = c.V0 | 1u;
            }
            a.WriteU16(c.V1 + 12u, (ushort)c.V0);
            // The same rule is applied to the object pointed to from P+32768+11036, this time
            // driven by the value 4 bit of word 28 in the 36-byte entry for P+24.
            c.V0 = 2147549184u;
            c.A1 = a.ReadU32(c.V0 + 20376u);
            c.V1 = 2147549184u;
            c.A0 = a.ReadU32(c.A1 + 24u);
            c.V1 = c.V1 + 18708u;
            c.V0 = c.A0 << 3;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = a.ReadU32(c.V0 + 28u);
            c.V0 = c.V0 & 4u;
            if (c.V0 == 0u) {
                c.V0 = 32768u;
                goto L_80010668;
            }
            c.V0 = 32768u;
            c.V0 = c.A1 + c.V0;
            c.V1 = a.ReadU32(c.V0 + 11036u);
            c.V0 = a.ReadU16(c.V1 + 12u);
            c.V0 = c.V0 & 65534u;
            goto L_80010698;
            L_80010668:
            c.V0 = c.A1 + c.V0;
            c.V1 = a.ReadU32(c.V0 + 11036u);
            c.V0 = a.ReadU16(c.V1 + 12u);
            c.V0 = c.V0 | 1u;
            L_80010698:
            a.WriteU16(c.V1 + 12u, (ushort)c.V0);
            // func_800A7928 receives the halfword at fixed address 528482304 + 4 in A1, the
            // pointer at P+32768+10612 in A0 and L in A2.
            c.S2 = 528482304u;
            c.S1 = 2147549184u;
            c.S0 = 32768u;
            c.V0 = a.ReadU32(c.S1 + 20376u);
            c.A1 = a.ReadU16(c.S2 + 4u);
            c.V0 = c.V0 + c.S0;
            c.A0 = a.ReadU32(c.V0 + 10612u);
            c.A2 = a.ReadU32(c.V0 + 10620u);
            c.RA = 2147550560u;
            MediEvil_game.func_800A7928(c, m);
            // The full word at that same address, n, picks two groups inside P. One is a 24-byte
            // group at P+43456+24n, with 24n built as ((n << 1) + n) << 3. The other is a 144-byte
            // group at P+43504+144n, made of four 36-byte parts. Only L's low byte is written, the
            // same value into every triple. For n = 1 the groups start at P+43480 and P+43648.
            c.V0 = 43456u;
            c.A1 = a.ReadU32(c.S2 + 4u);
            c.A0 = a.ReadU32(c.S1 + 20376u);
            c.V1 = c.A1 << 1;
            c.V1 = c.V1 + c.A1;
            c.V1 = c.V1 << 3;
            c.V1 = c.V1 + c.V0;
            c.V0 = c.A0 + c.S0;
            c.V0 = a.ReadU8(c.V0 + 10620u);
            c.V1 = c.A0 + c.V1;
            a.WriteU8(c.V1 + 4u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S1 + 20376u);
            c.V0 = c.V0 + c.S0;
            c.V0 = a.ReadU8(c.V0 + 10620u);
            a.WriteU8(c.V1 + 5u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S1 + 20376u);
            c.V0 = c.V0 + c.S0;
            c.V0 = a.ReadU8(c.V0 + 10620u);
            a.WriteU8(c.V1 + 6u, (byte)c.V0);
            c.V0 = c.A1 << 3;
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 << 4;
            c.A1 = 43504u;
            c.V1 = a.ReadU32(c.S1 + 20376u);
            c.V0 = c.V0 + c.A1;
            c.V1 = c.V1 + c.S0;
            c.V1 = a.ReadU8(c.V1 + 10620u);
            c.A0 = c.A0 + c.V0;
            // A0 advances by 36 between the parts, which receive L at offsets 20-22 and 28-30,
            // then 4-6 and 20-22, then 4-6 and 12-14, then 12-14 and 28-30, each relative to its
            // own part.
            a.WriteU8(c.A0 + 20u, (byte)c.V1);
            c.V0 = a.ReadU32(c.S1 + 20376u);
            c.V0 = c.V0 + c.S0;
            c.V0 = a.ReadU8(c.V0 + 10620u);
            a.WriteU8(c.A0 + 21u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S1 + 20376u);
            c.V0 = c.V0 + c.S0;
            c.V0 = a.ReadU8(c.V0 + 10620u);
            a.WriteU8(c.A0 + 22u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S1 + 20376u);
            c.V0 = c.V0 + c.S0;
            c.V0 = a.ReadU8(c.V0 + 10620u);
            a.WriteU8(c.A0 + 28u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S1 + 20376u);
            c.V0 = c.V0 + c.S0;
            c.V0 = a.ReadU8(c.V0 + 10620u);
            a.WriteU8(c.A0 + 29u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S1 + 20376u);
            c.V0 = c.V0 + c.S0;
            c.V0 = a.ReadU8(c.V0 + 10620u);
            a.WriteU8(c.A0 + 30u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S1 + 20376u);
            c.V0 = c.V0 + c.S0;
            c.V0 = a.ReadU8(c.V0 + 10620u);
            c.A0 = c.A0 + 36u;
            a.WriteU8(c.A0 + 4u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S1 + 20376u);
            c.V0 = c.V0 + c.S0;
            c.V0 = a.ReadU8(c.V0 + 10620u);
            a.WriteU8(c.A0 + 5u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S1 + 20376u);
            c.V0 = c.V0 + c.S0;
            c.V0 = a.ReadU8(c.V0 + 10620u);
            a.WriteU8(c.A0 + 6u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S1 + 20376u);
            c.V0 = c.V0 + c.S0;
            c.V0 = a.ReadU8(c.V0 + 10620u);
            a.WriteU8(c.A0 + 20u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S1 + 20376u);
            c.V0 = c.V0 + c.S0;
            c.V0 = a.ReadU8(c.V0 + 10620u);
            a.WriteU8(c.A0 + 21u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S1 + 20376u);
            c.V0 = c.V0 + c.S0;
            c.V0 = a.ReadU8(c.V0 + 10620u);
            a.WriteU8(c.A0 + 22u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S1 + 20376u);
            c.V0 = c.V0 + c.S0;
            c.V0 = a.ReadU8(c.V0 + 10620u);
            c.A0 = c.A0 + 36u;
            a.WriteU8(c.A0 + 4u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S1 + 20376u);
            c.V0 = c.V0 + c.S0;
            c.V0 = a.ReadU8(c.V0 + 10620u);
            a.WriteU8(c.A0 + 5u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S1 + 20376u);
            c.V0 = c.V0 + c.S0;
            c.V0 = a.ReadU8(c.V0 + 10620u);
            a.WriteU8(c.A0 + 6u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S1 + 20376u);
            c.V0 = c.V0 + c.S0;
            c.V0 = a.ReadU8(c.V0 + 10620u);
            a.WriteU8(c.A0 + 12u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S1 + 20376u);
            c.V0 = c.V0 + c.S0;
            c.V0 = a.ReadU8(c.V0 + 10620u);
            a.WriteU8(c.A0 + 13u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S1 + 20376u);
            c.V0 = c.V0 + c.S0;
            c.V0 = a.ReadU8(c.V0 + 10620u);
            a.WriteU8(c.A0 + 14u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S1 + 20376u);
            c.V0 = c.V0 + c.S0;
            c.V0 = a.ReadU8(c.V0 + 10620u);
            c.A0 = c.A0 + 36u;
            a.WriteU8(c.A0 + 12u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S1 + 20376u);
            c.V0 = c.V0 + c.S0;
            c.V0 = a.ReadU8(c.V0 + 10620u);
            a.WriteU8(c.A0 + 13u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S1 + 20376u);
            c.V0 = c.V0 + c.S0;
            c.V0 = a.ReadU8(c.V0 + 10620u);
            a.WriteU8(c.A0 + 14u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S1 + 20376u);
            c.V0 = c.V0 + c.S0;
            c.V0 = a.ReadU8(c.V0 + 10620u);
            a.WriteU8(c.A0 + 28u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S1 + 20376u);
            c.V0 = c.V0 + c.S0;
            c.V0 = a.ReadU8(c.V0 + 10620u);
            a.WriteU8(c.A0 + 29u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S1 + 20376u);
            c.V0 = c.V0 + c.S0;
            c.V0 = a.ReadU8(c.V0 + 10620u);
            a.WriteU8(c.A0 + 30u, (byte)c.V0);
            // Bytes 16 to 18 of both objects used above also get L, and word 16 of the object
            // pointed to from P+32768+10612 is set to 1; the L = 0 branch writes 0 there instead.
            c.V0 = a.ReadU32(c.S1 + 20376u);
            c.V0 = c.V0 + c.S0;
            c.V1 = a.ReadU32(c.V0 + 11032u);
            c.V0 = a.ReadU8(c.V0 + 10620u);
            a.WriteU8(c.V1 + 16u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S1 + 20376u);
            c.V0 = c.V0 + c.S0;
            c.V1 = a.ReadU32(c.V0 + 11032u);
            c.V0 = a.ReadU8(c.V0 + 10620u);
            a.WriteU8(c.V1 + 17u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S1 + 20376u);
            c.V0 = c.V0 + c.S0;
            c.V1 = a.ReadU32(c.V0 + 11032u);
            c.V0 = a.ReadU8(c.V0 + 10620u);
            a.WriteU8(c.V1 + 18u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S1 + 20376u);
            c.V0 = c.V0 + c.S0;
            c.V1 = a.ReadU32(c.V0 + 11036u);
            c.V0 = a.ReadU8(c.V0 + 10620u);
            a.WriteU8(c.V1 + 16u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S1 + 20376u);
            c.V0 = c.V0 + c.S0;
            c.V1 = a.ReadU32(c.V0 + 11036u);
            c.V0 = a.ReadU8(c.V0 + 10620u);
            a.WriteU8(c.V1 + 17u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S1 + 20376u);
            c.V0 = c.V0 + c.S0;
            c.V1 = a.ReadU32(c.V0 + 11036u);
            c.V0 = a.ReadU8(c.V0 + 10620u);
            a.WriteU8(c.V1 + 18u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S1 + 20376u);
            c.V0 = c.V0 + c.S0;
            c.V1 = a.ReadU32(c.V0 + 10612u);
            c.V0 = 1u;
            a.WriteU32(c.V1 + 16u, c.V0);
            goto L6;
            // L = 0 branch: clears word 16 of the object from P+32768+10612. It sets bit 0 of
            // halfword 12 in both objects from 11032 and 11036, whatever the entry and flag bits
            // say, and clears the flag at low base + 20352.
            L_80010670:
            c.V0 = a.ReadU32(c.A0 + 10612u);
            a.WriteU32(c.V0 + 16u, 0u);
            c.V1 = a.ReadU32(c.A0 + 11032u);
            c.V0 = a.ReadU16(c.V1 + 12u);
            c.V0 = c.V0 | 1u;
            a.WriteU16(c.V1 + 12u, (ushort)c.V0);
            c.A0 = a.ReadU32(c.A0 + 11036u);
            c.V0 = a.ReadU16(c.A0 + 12u);
            c.V1 = 2147549184u;
            a.WriteU32(c.V1 + 20352u, 0u);
            c.V0 = c.V0 | 1u;
            a.WriteU16(c.A0 + 12u, (ushort)c.V0);
            L6:
            c.V0 = 2147549184u;
            // State dispatch. The word at P+16 must be below 5 as an unsigned value; otherwise no
            // handler runs and control goes straight to the common tail. A valid state s reads its
            // handler address from low base + 448 + 4s, so s = 2 reads low base + 456.
            c.V0 = a.ReadU32(c.V0 + 20376u);
            c.V1 = a.ReadU32(c.V0 + 16u);
            c.V0 = (uint)(c.V1 < 5u ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = 2147549184u;
                goto L_80010CE0;
            }
            c.V0 = 2147549184u;
            c.V0 = c.V0 + 448u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.V1);
            uint b = c.V0;
            // The address read from the table is matched against the five handler labels. Which
            // state reaches which handler depends on the table contents in memory, while the
            // handlers themselves store 1, 2, 3 or 4 into P+16.
            if (b <= 2147551608u) {
                if (b == 2147551564u) {
                    goto L_800107B4;
                }
                if (b == 2147551608u) {
                    goto L_800107CC;
                }
            } else {
                if (b == 2147551968u) {
                    goto L_8001090C;
                }
                if (b == 2147553524u) {
                    goto L_80010BCC;
                }
                if (b == 2147553892u) {
                    goto L_80010C0C;
                }
            }
            // An address matching no label is run through Dispatcher.Call, after which this method
            // returns at once without reaching the tail below.
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            return;
            L_800107B4:
            c.V0 = 2147549184u;
            // Counts calls in P+20. While the incremented value is not 30, it is stored and the
            // handler exits. On reaching 30 the state becomes 1 and the counter is reset to 0.
            // Control then falls into the next handler within the same call, which finds P+20 = 0
            // and runs its setup.
            c.A0 = a.ReadU32(c.V0 + 20376u);
            c.V0 = a.ReadU32(c.A0 + 20u);
            c.V1 = 30u;
            c.V0 = c.V0 + 1u;
            if (c.V0 != c.V1) {
                a.WriteU32(c.A0 + 20u, c.V0);
                goto L_80010CE0;
            }
            a.WriteU32(c.A0 + 20u, c.V0);
            c.V0 = 1u;
            a.WriteU32(c.A0 + 16u, c.V0);
            a.WriteU32(c.A0 + 20u, 0u);
            L_800107CC:
            c.S0 = 2147549184u;
            // Runs only when P+20 is 0; otherwise it exits to the tail with no changes. It calls
            // func_800143FC, then func_80014394 with A0 = P+27468 and A1 = the word at P+24, and
            // resets the entry count at P+52 before the scan.
            c.V0 = a.ReadU32(c.S0 + 20376u);
            c.V0 = a.ReadU32(c.V0 + 20u);
            if (c.V0 != 0u) {
                c.V0 = 2147549184u;
                goto L_80010CE0;
            }
            c.V0 = 2147549184u;
            c.S3 = 0u;
            c.RA = 2147551644u;
            func_800143FC(c, m);
            c.A0 = a.ReadU32(c.S0 + 20376u);
            c.S6 = c.S0;
            c.A1 = a.ReadU32(c.A0 + 24u);
            c.A0 = c.A0 + 27468u;
            c.RA = 2147551664u;
            func_80014394(c, m);
            c.V0 = 2147549184u;
            // Scans 24 records of 24 bytes at low base + 19508, with S2 at a record's start and S0
            // at its offset 12. Record i is considered only if bit 0 of the byte at Q + 104 + i is
            // set.
            c.S2 = c.V0 + 19508u;
            c.V0 = a.ReadU32(c.S6 + 20376u);
            c.S0 = c.S2 + 12u;
            c.S5 = c.V0 + 208u;
            a.WriteU32(c.V0 + 52u, 0u);
            L_80010828:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 9412u);
            c.V0 = c.V0 + c.S3;
            c.V0 = a.ReadU8(c.V0 + 104u);
            c.V0 = c.V0 & 1u;
            if (c.V0 == 0u) {
                goto L_800108D0;
            }
            // A record links two indices, at offsets 0 and 4. If P+24 equals the first, S1 takes
            // the second and S4 the word at offset 8. If it equals the second, S1 takes the first
            // and S4 the word at offset 12. Otherwise S1 stays -1. Example: P+24 = 5 and a record
            // of (2, 5, x, y) give S1 = 2 and S4 = y.
            c.V0 = a.ReadU32(c.S6 + 20376u);
            c.A0 = a.ReadU32(c.S2);
            c.V1 = a.ReadU32(c.V0 + 24u);
            if (c.A0 != c.V1) {
                c.S1 = uint.MaxValue;
                goto L_80010864;
            }
            c.S1 = uint.MaxValue;
            c.S1 = a.ReadU32(c.S0 - 8u);
            c.S4 = a.ReadU32(c.S0 - 4u);
            goto L_80010898;
            L_80010864:
            c.V0 = a.ReadU32(c.S0 - 8u);
            if (c.V0 != c.V1) {
                goto L_80010898;
            }
            c.S1 = c.A0;
            c.S4 = a.ReadU32(c.S0);
            // A negative S1 skips the record; this covers both no link and a stored index with its
            // top bit set. Otherwise func_80014394 is called with A1 = the linked index and A0 =
            // S5, a buffer that starts at P+208 and advances 5452 bytes for each appended entry.
            L_80010898:
            if ((int)c.S1 < 0) {
                c.A0 = c.S5;
                goto L_800108D0;
            }
            c.A0 = c.S5;
            c.A1 = c.S1;
            c.RA = 2147551804u;
            func_80014394(c, m);
            // Appends entry n = P+52. The linked index goes to P+12n+56, the record's address to
            // P+12n+60 and S4 to P+12n+64, which the next handler treats as a bit mask. For n = 2
            // the entry fills P+80 to P+91. The count is incremented afterwards.
            c.A0 = a.ReadU32(c.S6 + 20376u);
            c.V1 = a.ReadU32(c.A0 + 52u);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.A0 + c.V0;
            a.WriteU32(c.V0 + 60u, c.S2);
            c.V1 = a.ReadU32(c.A0 + 52u);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.A0 + c.V0;
            a.WriteU32(c.V0 + 56u, c.S1);
            c.V1 = a.ReadU32(c.A0 + 52u);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.A0 + c.V0;
            a.WriteU32(c.V0 + 64u, c.S4);
            c.V0 = a.ReadU32(c.A0 + 52u);
            c.S5 = c.S5 + 5452u;
            c.V0 = c.V0 + 1u;
            a.WriteU32(c.A0 + 52u, c.V0);
            L_800108D0:
            c.S3 = c.S3 + 1u;
            c.S0 = c.S0 + 24u;
            c.V0 = (uint)(c.S3 < 24u ? 1 : 0);
            if (c.V0 == 0u) {
                goto L_80010904;
            }
            c.S2 = c.S2 + 24u;
            goto L_80010828;
            L_80010904:
            c.S2 = c.S2 + 24u;
            // After all 24 records the state becomes 2, and both P+20 and the move counter at
            // P+32768+3228 are reset to 0.
            c.V0 = 2147549184u;
            c.V0 = a.ReadU32(c.V0 + 20376u);
            c.V1 = 2u;
            a.WriteU32(c.V0 + 16u, c.V1);
            c.V1 = 32768u;
            a.WriteU32(c.V0 + 20u, 0u);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.V0 + 3228u, 0u);
            goto L_80010CE0;
            L_8001090C:
            c.V1 = 2147549184u;
            // The timer at low base + 20368 is decremented once per pass while it is nonzero. FP
            // starts at 0 and records whether any entry matches in this pass.
            c.V0 = a.ReadU32(c.V1 + 20368u);
            if (c.V0 == 0u) {
                c.FP = 0u;
            } else {
                c.FP = 0u;
                c.V0 = c.V0 - 1u;
                a.WriteU32(c.V1 + 20368u, c.V0);
            }
            // A nonzero halfword 9240 below the high base reloads the timer with 10 and skips the
            // rest of this handler.
            c.V0 = 2148466688u;
            c.V0 = (uint)(short)a.ReadU16(c.V0 - 9240u);
            if (c.V0 != 0u) {
                c.V1 = 2147549184u;
                goto L_800109F4;
            }
            c.V1 = 2147549184u;
            // The handler also ends if the words at low base + 20360, 20344 or 20272 are nonzero,
            // or if the value 2048 bit is set in the word 4572 below the high base, which is the
            // word 8 bytes past the pass counter. Their target re-tests the halfword at 9240 and,
            // finding it still 0, leaves the timer alone.
            c.V0 = 2147549184u;
            c.V0 = a.ReadU32(c.V0 + 20360u);
            if (c.V0 != 0u) {
                c.V0 = 2148466688u;
                goto L_800109E8;
            }
            c.V0 = 2148466688u;
            c.V0 = 2147549184u;
            c.V0 = a.ReadU32(c.V0 + 20344u);
            if (c.V0 != 0u) {
                c.V0 = 2148466688u;
                goto L_800109E8;
            }
            c.V0 = 2148466688u;
            c.V0 = 2147549184u;
            c.V0 = a.ReadU32(c.V0 + 20272u);
            if (c.V0 != 0u) {
                c.V0 = 2148466688u;
                goto L_800109E8;
            }
            c.V0 = 2148466688u;
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 4572u);
            c.V0 = c.V0 & 2048u;
            if (c.V0 != 0u) {
                c.V0 = 2148466688u;
                goto L_800109E8;
            }
            c.V0 = 2148466688u;
            c.V1 = 2147549184u;
            c.V0 = a.ReadU32(c.V1 + 20376u);
            // S0 collects one chosen bit per entry. With P+52 at 0 or less the first mask pass is
            // skipped, and every bit number then gets the 0 call below.
            c.S0 = 0u;
            c.V0 = a.ReadU32(c.V0 + 52u);
            if ((int)c.V0 > 0) {
                goto L_800109A8;
            }
            c.S1 = 0u;
            goto L_80010B14;
            L_800109A8:
            c.S1 = 0u;
            c.S3 = c.V1;
            c.S2 = c.S1;
            L_800109B4:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            // First mask pass: bits 0 up to 7 of the entry's mask at P+12n+64 are tried, and only
            // the lowest set bit counts. That bit is ORed into S0, and the routine at a fixed
            // address is dispatched with A0 = the bit number and A1 = 1. Example: mask 6 sets the
            // value 2 bit in S0 and dispatches (1, 1); the value 4 bit is ignored for that entry.
            c.S4 = 0u;
            c.A0 = c.S2;
            L_800109C0:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = a.ReadU32(c.S3 + 20376u);
            c.V1 = 1u;
            c.V0 = c.V0 + c.A0;
            c.V0 = a.ReadU32(c.V0 + 64u);
            c.V1 = c.V1 << ((int)c.S4 & 31);
            c.V0 = c.V0 & c.V1;
            if (c.V0 != 0u) {
                c.S0 = c.S0 | c.V1;
                c.A0 = c.S4;
                c.A1 = 1u;
                c.RA = 2147552192u;
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 2147554796u);
                goto L_80010A5C;
            }
            c.S4 = c.S4 + 1u;
            c.V0 = (uint)(c.S4 < 8u ? 1 : 0);
            if (c.V0 != 0u) {
                goto L_800109C0;
            }
            L_80010A5C:
            c.V0 = a.ReadU32(c.S3 + 20376u);
            c.V0 = a.ReadU32(c.V0 + 52u);
            c.S1 = c.S1 + 1u;
            c.V0 = (uint)((int)c.S1 < (int)c.V0 ? 1 : 0);
            if (c.V0 != 0u) {
                c.S2 = c.S2 + 12u;
                goto L_800109B4;
            }
            c.S2 = c.S2 + 12u;
            L_80010B14:
            c.S1 = 7u;
            // Second mask pass: S0 is sign-extended from 16 bits, and each bit number from 7 down
            // to 0 left clear gets one dispatch to the same address with A1 = 0. So a bit is
            // reported with 1 once per entry that chose it, or otherwise once with 0.
            c.V0 = c.S0 << 16;
            c.S0 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.S0 >> ((int)c.S1 & 31));
            L_80010B24:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = c.V0 & 1u;
            if (c.V0 != 0u) {
                c.A0 = c.S1;
                goto L_80010B54;
            }
            c.A0 = c.S1;
            c.A1 = 0u;
            c.RA = 2147552280u;
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 2147554796u);
            L_80010B54:
            c.S1 = c.S1 - 1u;
            if ((int)c.S1 < 0) {
                goto L_80010B7C;
            }
            c.V0 = (uint)((int)c.S0 >> ((int)c.S1 & 31));
            goto L_80010B24;
            L_80010B7C:
            c.V0 = (uint)((int)c.S0 >> ((int)c.S1 & 31));
            // When P+52 is 0 or less the matching pass below is skipped, and FP keeps its earlier
            // value.
            c.V1 = 2147549184u;
            c.V0 = a.ReadU32(c.V1 + 20376u);
            c.V0 = a.ReadU32(c.V0 + 52u);
            if ((int)c.V0 > 0) {
                goto L_80010BB4;
            }
            c.S1 = 0u;
            goto L_80010CB0;
            L_80010BB4:
            c.S1 = 0u;
            // Matching pass over the same entries. S2 is 12n, S5 = 2148335616 - 8852 is the base
            // of 32-byte records, S7 = 32768 reaches the move fields, and S6 keeps the low base
            // for reloading P.
            c.S7 = 32768u;
            c.S6 = c.V1;
            c.V0 = 2148335616u;
            c.S5 = c.V0 - 8852u;
            c.S2 = c.S1;
            L_80010BC8:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            // FP becomes 1 when the move counter at P+32768+3228 is nonzero and the destination
            // stored at P+32768+3236 equals this entry's linked index. In every case the record
            // search below starts from slot 3.
            c.V1 = a.ReadU32(c.V1 + 20376u);
            c.A0 = c.V1 + c.S7;
            c.V0 = a.ReadU32(c.A0 + 3228u);
            if (c.V0 == 0u) {
                c.V0 = c.V1 + c.S2;
            } else {
                c.V0 = c.V1 + c.S2;
                c.V1 = a.ReadU32(c.A0 + 3236u);
                c.V0 = a.ReadU32(c.V0 + 56u);
                if (c.V1 != c.V0) {
                    c.S0 = 3u;
                    goto L_80010C28;
                }
                c.S0 = 3u;
                c.FP = 1u;
            }
            c.S0 = 3u;
            L_80010C28:
            c.V0 = 2147549184u;
            // Builds the pattern word P+44, cleared first. Slots 3 down to 0 of the four-word
            // table at low base + 20144 each name a record r at S5 + 32r. The signed halfword at
            // r+28 selects a word at r+12+4k, which is compared with A2, the word 9712 below the
            // high base.
            c.A3 = c.V0 + 20144u;
            c.T1 = 2148466688u;
            c.V0 = a.ReadU32(c.S6 + 20376u);
            c.A2 = a.ReadU32(c.T1 - 9712u);
            c.A1 = c.V0;
            a.WriteU32(c.A1 + 44u, 0u);
            c.V0 = c.S0 << 16;
            L_80010C48:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            // The slot s becomes the byte offset 4s through (s << 16) >> 14. Example: slot 2 reads
            // low base + 20152; a record number of 3 gives S5 + 96, and a halfword of 1 at S5+124
            // selects the word at S5+112.
            c.V0 = (uint)((int)c.V0 >> 14);
            c.V0 = c.V0 + c.A3;
            c.V1 = a.ReadU32(c.V0);
            c.V1 = c.V1 << 5;
            c.A0 = c.V1 + c.S5;
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 28u);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 + c.S5;
            c.V1 = a.ReadU32(c.V0 + 12u);
            // The first slot, counting down, whose value equals A2 - 3 exactly stores its record's
            // first word in P+44 and restarts at slot 3 in the second loop. If none matches, P+44
            // stays 0, and the loop ends when the 16-bit slot counter turns negative.
            c.V0 = c.A2 - 3u;
            if (c.V1 != c.V0) {
                c.V0 = c.S0 - 1u;
                goto L_80010CA8;
            }
            c.V0 = c.S0 - 1u;
            c.V0 = a.ReadU32(c.A0);
            c.S0 = 3u;
            a.WriteU32(c.A1 + 44u, c.V0);
            c.V0 = c.S0 << 16;
            L_80010C8C:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = (uint)((int)c.V0 >> 14);
            c.V0 = c.V0 + c.A3;
            c.V1 = a.ReadU32(c.V0);
            c.V1 = c.V1 << 5;
            c.A0 = c.V1 + c.S5;
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 28u);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 + c.S5;
            c.V0 = a.ReadU32(c.V0 + 12u);
            // Second loop: every slot whose value v gives A2 - v < 4 as unsigned numbers, meaning
            // v from A2 - 3 to A2, ORs its record's first word into P+44. Example: A2 = 100
            // accepts 97 to 100, while v = 101 wraps to a huge difference and is rejected.
            c.V0 = c.A2 - c.V0;
            c.V0 = (uint)(c.V0 < 4u ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = c.S0 - 1u;
                goto L_80010CB8;
            }
            c.V0 = c.S0 - 1u;
            c.V1 = a.ReadU32(c.A1 + 44u);
            c.V0 = a.ReadU32(c.A0);
            c.V1 = c.V1 | c.V0;
            a.WriteU32(c.A1 + 44u, c.V1);
            c.V0 = c.S0 - 1u;
            L_80010CB8:
            c.S0 = c.V0;
            c.V0 = c.V0 << 16;
            if ((int)c.V0 < 0) {
                goto L_80010CC0;
            }
            c.V0 = c.S0 << 16;
            goto L_80010C8C;
            L_80010CA8:
            c.S0 = c.V0;
            c.V0 = c.V0 << 16;
            if ((int)c.V0 < 0) {
                goto L_80010CC0;
            }
            c.V0 = c.S0 << 16;
            goto L_80010C48;
            L_80010CC0:
            c.V0 = c.S0 << 16;
            // For each bit 0 to 7 set in the entry's mask, P+44 is compared with word k of the
            // eight-word table at low base + 20112, with S0 advancing 4 bytes per bit. A match
            // sets FP to 1.
            c.S4 = 0u;
            c.S3 = c.S2;
            c.V0 = 2147549184u;
            c.S0 = c.V0 + 20112u;
            L_80010CD0:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.A1 = a.ReadU32(c.S6 + 20376u);
            c.V0 = 1u;
            c.A2 = c.A1 + c.S3;
            c.V1 = a.ReadU32(c.A2 + 64u);
            c.V0 = c.V0 << ((int)c.S4 & 31);
            c.V1 = c.V1 & c.V0;
            if (c.V1 == 0u) {
                goto L_80010DD0;
            }
            c.V1 = a.ReadU32(c.A1 + 44u);
            c.V0 = a.ReadU32(c.S0);
            if (c.V1 != c.V0) {
                c.A0 = c.A1 + c.S7;
                goto L_80010DD0;
            }
            // If the move counter is nonzero and the stored destination already equals this
            // entry's linked index, the restart steps are skipped and only the state setup below
            // runs again.
            c.A0 = c.A1 + c.S7;
            c.V0 = a.ReadU32(c.A0 + 3228u);
            if (c.V0 == 0u) {
                c.FP = 1u;
            } else {
                c.FP = 1u;
                c.V1 = a.ReadU32(c.A0 + 3236u);
                c.V0 = a.ReadU32(c.A2 + 56u);
                if (c.V1 == c.V0) {
                    goto L_80010D68;
                }
            }
            // Starts a move. The move counter is reset, 3232 takes the current index P+24 as
            // source, and 3236 takes the entry's linked index as destination. A fixed dispatch
            // target runs next, then func_80066E28 with A0 = 107, A1 to A3 = 0 and 0 in the slot
            // at SP+16.
            a.WriteU32(c.A0 + 3228u, 0u);
            c.V0 = a.ReadU32(c.A1 + 24u);
            a.WriteU32(c.A0 + 3232u, c.V0);
            c.V0 = a.ReadU32(c.A2 + 56u);
            a.WriteU32(c.A0 + 3236u, c.V0);
            c.RA = 2147552768u;
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 2147559296u);
            c.A0 = 107u;
            c.A1 = 0u;
            c.A2 = c.A1;
            c.A3 = c.A1;
            a.WriteU32(c.SP + 16u, 0u);
            c.RA = 2147552792u;
            MediEvil_game.func_80066E28(c, m);
            L_80010D68:
            c.A0 = a.ReadU32(c.S6 + 20376u);
            // Sets state 3 and clears P+40, the progress P+32, P+44, P+48 and the word at low base
            // + 20320. The duration P+36 is d*60/32 rounded toward zero, where d is the word at
            // P+32768+3240 and 60d = ((d << 4) - d) << 2. Example: d = 8 gives 15; d = -1 gives
            // -60, then -29, then -1. Later bits in this pass compare the cleared P+44.
            c.V0 = 3u;
            a.WriteU32(c.A0 + 16u, c.V0);
            c.V0 = c.A0 + c.S7;
            a.WriteU32(c.A0 + 40u, 0u);
            a.WriteU32(c.A0 + 32u, 0u);
            c.V1 = a.ReadU32(c.V0 + 3240u);
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            if ((int)c.V0 < 0) {
                c.V0 = c.V0 + 31u;
            }
            c.V0 = (uint)((int)c.V0 >> 5);
            a.WriteU32(c.A0 + 36u, c.V0);
            c.V0 = 2147549184u;
            a.WriteU32(c.A0 + 44u, 0u);
            a.WriteU32(c.A0 + 48u, 0u);
            a.WriteU32(c.V0 + 20320u, 0u);
            L_80010DD0:
            c.S4 = c.S4 + 1u;
            c.V0 = (uint)(c.S4 < 8u ? 1 : 0);
            if (c.V0 == 0u) {
                goto L_80010DF8;
            }
            c.S0 = c.S0 + 4u;
            goto L_80010CD0;
            L_80010DF8:
            c.S0 = c.S0 + 4u;
            c.V1 = 2147549184u;
            c.V0 = a.ReadU32(c.V1 + 20376u);
            c.V0 = a.ReadU32(c.V0 + 52u);
            c.S1 = c.S1 + 1u;
            c.V0 = (uint)((int)c.S1 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0u) {
                goto L_80010E2C;
            }
            c.S2 = c.S2 + 12u;
            goto L_80010BC8;
            L_80010E2C:
            c.S2 = c.S2 + 12u;
            L_80010CB0:
            c.V0 = 2147549184u;
            // P+20 counts passes in this handler. Any match (FP = 1) goes to L_80011398; otherwise
            // the move counter at P+32768+3228 is cleared.
            c.A0 = a.ReadU32(c.V0 + 20376u);
            c.V0 = a.ReadU32(c.A0 + 20u);
            c.V0 = c.V0 + 1u;
            if (c.FP != 0u) {
                a.WriteU32(c.A0 + 20u, c.V0);
                goto L_80011398;
            }
            a.WriteU32(c.A0 + 20u, c.V0);
            c.V0 = 32768u;
            c.V1 = 2148466688u;
            c.V1 = a.ReadU32(c.V1 - 9244u);
            c.V0 = c.A0 + c.V0;
            if (c.V1 != 0u) {
                a.WriteU32(c.V0 + 3228u, 0u);
            } else {
                a.WriteU32(c.V0 + 3228u, 0u);
                c.V0 = 2147549184u;
                c.V0 = a.ReadU32(c.V0 + 20368u);
                if (c.V0 != 0u) {
                    c.V0 = 2148335616u;
                    goto L_80010F04;
                }
                c.V0 = 2148335616u;
                // When the word 9244 below the high base and the timer are both zero, several
                // writes follow. The words at 3120 below the high base and 8 past it get low base
                // + 432 and low base + 420. The word 9260 below the high base is written twice,
                // ending as its old value with the value 1 and 4 bits set.
                c.A1 = 2148466688u;
                c.V1 = c.A1 - 3120u;
                c.V0 = 2147549184u;
                c.V0 = c.V0 + 420u;
                c.A0 = 2148466688u;
                a.WriteU32(c.V1 + 8u, c.V0);
                c.V0 = 2147549184u;
                c.V1 = a.ReadU32(c.A0 - 9260u);
                c.V0 = c.V0 + 432u;
                a.WriteU32(c.A1 - 3120u, c.V0);
                c.V0 = c.V1 | 4u;
                c.V1 = c.V1 | 5u;
                a.WriteU32(c.A0 - 9260u, c.V0);
                a.WriteU32(c.A0 - 9260u, c.V1);
            }
            c.V0 = 2148335616u;
            L_80010F04:
            c.A0 = c.V0 - 8852u;
            // Reached only when FP = 0. The records use the same 32-byte layout at 2148335616 -
            // 8852: offsets 172/188/190 belong to record 5, 396/412/414 to record 12 and
            // 204/220/222 to record 6. Record 5 or record 12 qualifies when its selected word
            // equals the word 9712 below the high base and its halfword at 30 is 0.
            c.V1 = 2148466688u;
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 188u);
            c.V1 = a.ReadU32(c.V1 - 9712u);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = a.ReadU32(c.V0 + 172u);
            if (c.V1 == c.V0) {
                c.V0 = (uint)(short)a.ReadU16(c.A0 + 190u);
                if (c.V0 == 0u) {
                    c.V0 = 2148466688u;
                    goto L_80010F54;
                }
                c.V0 = 2148466688u;
            }
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 412u);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = a.ReadU32(c.V0 + 396u);
            if (c.V1 != c.V0) {
                c.V0 = 2147549184u;
                goto L_80010FC0;
            }
            c.V0 = 2147549184u;
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 414u);
            if (c.V0 != 0u) {
                c.V0 = 2147549184u;
                goto L_80010FC0;
            }
            c.V0 = 2147549184u;
            c.V0 = 2148466688u;
            L_80010F54:
            c.V0 = a.ReadU32(c.V0 - 9356u);
            // A qualifying record leads on only if R is null and the halfword 9240 below the high
            // base is 0; otherwise control drops to the record 6 route.
            if (c.V0 != 0u) {
                c.V0 = 2147549184u;
                goto L_80010FC0;
            }
            c.V0 = 2147549184u;
            c.V0 = 2148466688u;
            c.V0 = (uint)(short)a.ReadU16(c.V0 - 9240u);
            if (c.V0 != 0u) {
                c.V0 = 2147549184u;
                goto L_80010FC0;
            }
            c.V0 = 2147549184u;
            c.V0 = 2148466688u;
            c.V1 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 9412u);
            c.V1 = a.ReadU32(c.V1 - 8940u);
            c.V0 = c.V0 + c.V1;
            // Bit 0 of the flag byte at Q + index + 52 picks the outcome. If it is set,
            // func_8005E37C is called with A0 = 516. If it is clear, the state switches to 4 with
            // P+20 = 0, and the code calls func_8004E7B0 (1, 1, 40) and func_80066E28 with A0 =
            // 73, then clears the word 9260 below the high base.
            c.V0 = a.ReadU8(c.V0 + 52u);
            c.V0 = c.V0 & 1u;
            if (c.V0 != 0u) {
                c.A0 = 516u;
                goto L_80010FB4;
            }
            c.A0 = 516u;
            c.A0 = 1u;
            c.A1 = c.A0;
            c.A2 = 40u;
            c.V0 = 2147549184u;
            c.V1 = a.ReadU32(c.V0 + 20376u);
            c.V0 = 4u;
            a.WriteU32(c.V1 + 16u, c.V0);
            a.WriteU32(c.V1 + 20u, 0u);
            c.RA = 2147553280u;
            MediEvil_game.func_8004E7B0(c, m);
            c.A0 = 73u;
            c.A1 = 0u;
            c.A2 = c.A1;
            c.A3 = c.A1;
            a.WriteU32(c.SP + 16u, 0u);
            c.RA = 2147553304u;
            MediEvil_game.func_80066E28(c, m);
            c.V0 = 2148466688u;
            a.WriteU32(c.V0 - 9260u, 0u);
            goto L_80010CE0;
            L_80010FC0:
            c.V0 = a.ReadU32(c.V0 + 20368u);
            // Record 6 route: taken only when the timer and the word 9244 below the high base are
            // both 0 and record 6 passes the same test; it calls func_8005E37C with A0 = 502.
            if (c.V0 != 0u) {
                c.V0 = 2147549184u;
                goto L_80010CE4;
            }
            c.V0 = 2147549184u;
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 9244u);
            if (c.V0 != 0u) {
                c.V0 = 2147549184u;
                goto L_80010CE4;
            }
            c.V0 = 2147549184u;
            c.V0 = 2148335616u;
            c.A0 = c.V0 - 8852u;
            c.V1 = 2148466688u;
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 220u);
            c.V1 = a.ReadU32(c.V1 - 9712u);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = a.ReadU32(c.V0 + 204u);
            if (c.V1 != c.V0) {
                c.V0 = 2147549184u;
                goto L_80010CE4;
            }
            c.V0 = 2147549184u;
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 222u);
            if (c.V0 != 0u) {
                c.V0 = 2147549184u;
                goto L_80010CE4;
            }
            c.V0 = 2147549184u;
            c.A0 = 502u;
            L_80010FB4:
            c.A1 = 0u;
            // Shared call for both codes, with A1 and A2 set to 0 and A3 to 32767.
            c.A2 = c.A1;
            c.A3 = 32767u;
            c.RA = 2147553432u;
            MediEvil_game.func_8005E37C(c, m);
            c.V0 = 2147549184u;
            goto L_80010CE4;
            L_80011398:
            c.A1 = 32767u;
            // Match path: clears the word 9260 below the high base and increments the move
            // counter, held at 32767 by a signed compare, so 4 becomes 5 and 32767 stays 32767.
            c.V0 = 32768u;
            c.A0 = c.A0 + c.V0;
            c.V1 = a.ReadU32(c.A0 + 3228u);
            c.V0 = 2148466688u;
            a.WriteU32(c.V0 - 9260u, 0u);
            c.V0 = c.A1;
            c.V1 = c.V1 + 1u;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0u) {
                c.A1 = c.V1;
            }
            a.WriteU32(c.A0 + 3228u, c.A1);
            goto L_80010CE0;
            L_800109E8:
            c.V0 = (uint)(short)a.ReadU16(c.V0 - 9240u);
            if (c.V0 == 0u) {
                c.V1 = 2147549184u;
                goto L_80010CE0;
            }
            c.V1 = 2147549184u;
            L_800109F4:
            c.V0 = 10u;
            a.WriteU32(c.V1 + 20368u, c.V0);
            goto L_80010CE0;
            L_80010BCC:
            c.S2 = 2147549184u;
            // Advances a move by one pass. The move counter is incremented with the same 32767
            // cap, then the progress P+32 is incremented and scaled as (P+32 << 12) / P+36.
            // Example: a duration of 15 gives 273 after the first step and 4096 at step 15. The
            // int.MinValue by -1 case is set directly, avoiding the OverflowException C# division
            // would throw.
            c.A1 = a.ReadU32(c.S2 + 20376u);
            c.S3 = 32768u;
            c.A2 = c.A1 + c.S3;
            c.V0 = a.ReadU32(c.A2 + 3228u);
            c.A0 = 32767u;
            c.V1 = c.V0 + 1u;
            c.V0 = c.A0;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0u) {
                c.A0 = c.V1;
            }
            a.WriteU32(c.A2 + 3228u, c.A0);
            c.V1 = a.ReadU32(c.A1 + 32u);
            c.A0 = a.ReadU32(c.A1 + 36u);
            c.V1 = c.V1 + 1u;
            c.V0 = c.V1 << 12;
            if (c.A0 != 0u) {
                if (c.V0 == 2147483648u && c.A0 == uint.MaxValue) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.A0);
                    c.HI = (uint)((int)c.V0 % (int)c.A0);
                }
            }
            c.S1 = c.LO;
            // func_80012590 gets the source (3232) in A0, the destination (3236) in A1, the scaled
            // progress in A2 and SP+24 in A3. It leaves two signed halfwords at SP+24 and SP+26,
            // and each is shifted into the upper 16 bits and stored at P+32768+10604 and 10608.
            c.A3 = c.SP + 24u;
            a.WriteU32(c.A1 + 32u, c.V1);
            c.A0 = a.ReadU32(c.A2 + 3232u);
            c.A1 = a.ReadU32(c.A2 + 3236u);
            c.A2 = c.S1;
            c.RA = 2147553624u;
            func_80012590(c, m);
            c.V0 = c.S2;
            c.V1 = 32768u;
            c.A0 = a.ReadU32(c.V0 + 20376u);
            c.V0 = (uint)(short)a.ReadU16(c.SP + 24u);
            c.V1 = c.A0 + c.V1;
            c.V0 = c.V0 << 16;
            a.WriteU32(c.V1 + 10604u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.SP + 26u);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.V1 + 10608u, c.V0);
            // func_80066E28 with A0 = 69 runs when the low three bits of the progress equal 1,
            // that is on steps 1, 9, 17 and so on.
            c.V0 = a.ReadU32(c.A0 + 32u);
            c.S0 = 1u;
            c.V0 = c.V0 & 7u;
            if (c.V0 != c.S0) {
                c.A0 = 69u;
            } else {
                c.A0 = 69u;
                a.WriteU32(c.SP + 16u, 0u);
                c.A1 = 0u;
                c.A2 = c.A1;
                c.A3 = c.A1;
                c.RA = 2147553708u;
                MediEvil_game.func_80066E28(c, m);
            }
            // Once the progress reaches the duration under a signed compare, the move ends. P+0
            // and P+4 take the destination entry's words 4 and 8 minus 256 and 120, P+24 becomes
            // the destination, and the word at low base + 20320 and the state are set to 1. P+20
            // and the move counter are cleared, and mask 4294967291 clears the value 4 bit of
            // P+12.
            c.A2 = a.ReadU32(c.S2 + 20376u);
            c.V0 = a.ReadU32(c.A2 + 32u);
            c.V1 = a.ReadU32(c.A2 + 36u);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = 2147549184u;
                goto L_80010CE4;
            }
            c.V0 = 2147549184u;
            c.A0 = 2147549184u;
            c.A1 = c.A2 + c.S3;
            c.V1 = a.ReadU32(c.A1 + 3236u);
            c.A0 = c.A0 + 18708u;
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = a.ReadU32(c.V0 + 4u);
            a.WriteU32(c.A2, c.V0);
            c.V1 = a.ReadU32(c.A1 + 3236u);
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = a.ReadU32(c.V0 + 8u);
            a.WriteU32(c.A2 + 4u, c.V0);
            c.V0 = a.ReadU32(c.A2);
            c.V1 = a.ReadU32(c.A2 + 4u);
            c.V0 = c.V0 - 256u;
            c.V1 = c.V1 - 120u;
            a.WriteU32(c.A2, c.V0);
            a.WriteU32(c.A2 + 4u, c.V1);
            c.V1 = a.ReadU32(c.A1 + 3236u);
            c.V0 = 2147549184u;
            a.WriteU32(c.V0 + 20320u, c.S0);
            a.WriteU32(c.A2 + 24u, c.V1);
            a.WriteU32(c.A1 + 3228u, 0u);
            c.V0 = a.ReadU32(c.A2 + 12u);
            c.V1 = 4294967291u;
            a.WriteU32(c.A2 + 16u, c.S0);
            a.WriteU32(c.A2 + 20u, 0u);
            c.V0 = c.V0 & c.V1;
            a.WriteU32(c.A2 + 12u, c.V0);
            goto L_80010CE0;
            L_80010C0C:
            c.A0 = 2147549184u;
            // Clears the move counter on this handler's first pass, when P+20 = 0, then counts
            // passes in P+20. The rest needs R to be nonnull, the value 2 bit of R's first word
            // set, and the words at R+8 and R+20 both equal to 1. When they are, DrawSync_game(0)
            // runs and the index 8940 below the high base is copied to 4560 below it.
            c.V1 = a.ReadU32(c.A0 + 20376u);
            c.V0 = a.ReadU32(c.V1 + 20u);
            if (c.V0 != 0u) {
                c.V0 = 32768u;
            } else {
                c.V0 = 32768u;
                c.V0 = c.V1 + c.V0;
                a.WriteU32(c.V0 + 3228u, 0u);
            }
            c.A0 = a.ReadU32(c.A0 + 20376u);
            c.V1 = 2148466688u;
            c.V0 = a.ReadU32(c.A0 + 20u);
            c.V1 = a.ReadU32(c.V1 - 9356u);
            c.V0 = c.V0 + 1u;
            if (c.V1 == 0u) {
                a.WriteU32(c.A0 + 20u, c.V0);
                goto L_80010CE0;
            }
            a.WriteU32(c.A0 + 20u, c.V0);
            c.V0 = a.ReadU32(c.V1);
            c.V0 = c.V0 & 2u;
            if (c.V0 == 0u) {
                c.V0 = 1u;
                goto L_80010CE0;
            }
            c.V0 = 1u;
            c.A0 = a.ReadU32(c.V1 + 8u);
            if (c.A0 != c.V0) {
                c.V0 = 2147549184u;
                goto L_80010CE4;
            }
            c.V0 = 2147549184u;
            c.V0 = a.ReadU32(c.V1 + 20u);
            if (c.V0 != c.A0) {
                c.V0 = 2147549184u;
                goto L_80010CE4;
            }
            c.V0 = 2147549184u;
            c.A0 = 0u;
            c.RA = 2147554016u;
            MediEvil_game.DrawSync_game(c, m);
            c.T1 = 1u;
            c.V0 = 2148466688u;
            c.V1 = a.ReadU32(c.V0 - 8940u);
            c.V0 = 2148466688u;
            // This 1 becomes the method's return value.
            a.WriteU32(c.SP + 32u, c.T1);
            a.WriteU32(c.V0 - 4560u, c.V1);
            L_80010CE0:
            c.V0 = 2147549184u;
            L_80010CE4:
            c.A1 = a.ReadU32(c.V0 + 20376u);
            // Common tail. In state 3 the pair P+0/P+4 is interpolated between the source and
            // destination entries; otherwise L_80012584 takes the current entry's halfwords at
            // offsets 4 and 8 directly.
            c.V1 = a.ReadU32(c.A1 + 16u);
            c.V0 = 3u;
            if (c.V1 != c.V0) {
                c.V0 = 2147549184u;
                goto L_80012584;
            }
            c.V0 = 2147549184u;
            c.V1 = a.ReadU32(c.A1 + 32u);
            c.V0 = a.ReadU32(c.A1 + 36u);
            // Progress is rescaled to (P+32 << 11) / P+36, which is 0 when a move starts and stays
            // below 2048 while state 3 holds, with the same divisor guards as before.
            c.V1 = c.V1 << 11;
            if (c.V0 != 0u) {
                if (c.V1 == 2147483648u && c.V0 == uint.MaxValue) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)c.V1 / (int)c.V0);
                    c.HI = (uint)((int)c.V1 % (int)c.V0);
                }
            }
            c.V1 = c.LO;
            c.A2 = 2147549184u;
            c.A0 = 32768u;
            c.A0 = c.A1 + c.A0;
            c.A2 = c.A2 + 18708u;
            c.A1 = a.ReadU32(c.A0 + 3236u);
            c.A0 = a.ReadU32(c.A0 + 3232u);
            c.V0 = 2148401152u;
            c.V0 = c.V0 + 4576u;
            // The rescaled value minus 1024, masked to 0..4095, indexes 4-byte steps of a table at
            // 2148401152 + 4576, from which a signed halfword is read. Example: 0 gives index
            // 3072, and the mask wraps the negative difference; values near 2048 give indices near
            // 1024.
            c.V1 = c.V1 - 1024u;
            c.V1 = c.V1 & 4095u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = c.A1 << 3;
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 << 2;
            c.A3 = c.V0 + c.A2;
            c.V0 = c.A0 << 3;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.A2 = c.V0 + c.A2;
            c.A0 = (uint)(short)a.ReadU16(c.V1);
            c.V0 = a.ReadU32(c.A3 + 4u);
            c.V1 = a.ReadU32(c.A2 + 4u);
            // The weight w is that halfword plus 4096. Each axis moves by w * (destination -
            // source) / 8192, using only the low 32 bits of the product, and adds 8191 to a
            // negative product before the shift by 13 so it rounds toward zero. Example: w = 4096
            // and a difference of 100 give 50.
            c.A0 = c.A0 + 4096u;
            c.V0 = c.V0 - c.V1;
            long ej = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)ej;
            c.HI = (uint)(ej >> 32);
            c.A1 = c.LO;
            if ((int)c.A1 < 0) {
                c.A1 = c.A1 + 8191u;
            }
            c.V0 = a.ReadU32(c.A3 + 8u);
            c.V1 = a.ReadU32(c.A2 + 8u);
            c.V0 = c.V0 - c.V1;
            long r00 = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)r00;
            c.HI = (uint)(r00 >> 32);
            // The source's halfwords at offsets 4 and 8 are read unsigned, and the interpolated
            // amounts are added to give S0 and A1 for the shared step below.
            c.V0 = a.ReadU16(c.A2 + 4u);
            c.S1 = (uint)((int)c.A1 >> 13);
            c.A0 = c.LO;
            if ((int)c.A0 >= 0) {
                c.S0 = c.V0 + c.S1;
                goto L_800124A8;
            }
            c.S0 = c.V0 + c.S1;
            c.A0 = c.A0 + 8191u;
            L_800124A8:
            c.V0 = a.ReadU16(c.A2 + 8u);
            c.S1 = (uint)((int)c.A0 >> 13);
            c.A1 = c.V0 + c.S1;
            goto L_800124B4;
            L_80012584:
            c.A0 = a.ReadU32(c.A1 + 24u);
            // Outside state 3, the entry for P+24 supplies its halfwords at offsets 4 and 8
            // unchanged.
            c.V0 = c.V0 + 18708u;
            c.V1 = c.A0 << 3;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.S0 = a.ReadU16(c.V1 + 4u);
            c.A1 = a.ReadU16(c.V1 + 8u);
            L_800124B4:
            c.V0 = 2147549184u;
            // Adds the offset pair at low base + 20280/20284, shifted right by 12 with sign. Each
            // sum is truncated to a signed 16-bit value, then 256 and 120 are subtracted. Example:
            // halfword 300 with an offset of 8192 gives 302 - 256 = 46.
            c.V1 = a.ReadU32(c.V0 + 20280u);
            c.V0 = c.V0 + 20280u;
            c.A0 = 2147549184u;
            c.V0 = a.ReadU32(c.V0 + 4u);
            c.A0 = a.ReadU32(c.A0 + 20376u);
            c.V1 = (uint)((int)c.V1 >> 12);
            c.V1 = c.S0 + c.V1;
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V1 = c.V1 - 256u;
            c.V0 = (uint)((int)c.V0 >> 12);
            c.V0 = c.A1 + c.V0;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V0 - 120u;
            a.WriteU32(c.A0, c.V1);
            a.WriteU32(c.A0 + 4u, c.V0);
            c.V0 = c.V1;
            // P+0 is clamped to 0..650: values of 651 and up store 650, negatives store 0, and the
            // rest are kept.
            c.A1 = (uint)((int)c.V0 < 651 ? 1 : 0);
            if (c.A1 != 0u) {
                if ((int)c.V0 < 0) {
                    goto L_80012510;
                }
                if (c.A1 != 0u) {
                    c.V0 = 2147549184u;
                    goto L_80012550;
                }
                c.V0 = 2147549184u;
            }
            c.V1 = 650u;
            goto L_8001251C;
            L_80012510:
            c.V1 = 0u;
            L_8001251C:
            c.V0 = 2147549184u;
            L_80012550:
            c.A1 = a.ReadU32(c.V0 + 20376u);
            a.WriteU32(c.A0, c.V1);
            c.V0 = a.ReadU32(c.A1 + 4u);
            // P+4 is clamped to 0..350 in the same way.
            c.A0 = (uint)((int)c.V0 < 351 ? 1 : 0);
            if (c.A0 != 0u) {
                if ((int)c.V0 < 0) {
                    c.V1 = 0u;
                    goto L_80012578;
                }
                c.V1 = 0u;
                if (c.A0 != 0u) {
                    c.V1 = c.V0;
                    goto L_80012578;
                }
                c.V1 = c.V0;
            }
            c.V1 = 350u;
            L_80012578:
            c.V0 = 2147549184u;
            // When the word at low base + 20360 is zero and the count at 20272 is nonzero, the
            // count is decremented and the offset pair is reduced by the step pair at 20304/20308.
            // When the count reaches 0, the offset pair is reset to 0, so a count of 1 subtracts
            // once and then zeroes the offsets.
            c.V0 = a.ReadU32(c.V0 + 20360u);
            if (c.V0 != 0u) {
                a.WriteU32(c.A1 + 4u, c.V1);
                goto L_800125f4;
            }
            a.WriteU32(c.A1 + 4u, c.V1);
            c.V0 = 2147549184u;
            c.A2 = a.ReadU32(c.V0 + 20272u);
            if (c.A2 == 0u) {
                c.A2 = c.A2 - 1u;
                goto L_800125f4;
            }
            c.A2 = c.A2 - 1u;
            c.A3 = 2147549184u;
            c.T0 = c.A3 + 20280u;
            c.V1 = 2147549184u;
            c.A1 = c.V1 + 20304u;
            a.WriteU32(c.V0 + 20272u, c.A2);
            c.V0 = a.ReadU32(c.A3 + 20280u);
            c.A0 = a.ReadU32(c.V1 + 20304u);
            c.V1 = a.ReadU32(c.T0 + 4u);
            c.A1 = a.ReadU32(c.A1 + 4u);
            c.V0 = c.V0 - c.A0;
            c.V1 = c.V1 - c.A1;
            a.WriteU32(c.A3 + 20280u, c.V0);
            if (c.A2 != 0u) {
                a.WriteU32(c.T0 + 4u, c.V1);
                goto L_800125f4;
            }
            a.WriteU32(c.T0 + 4u, c.V1);
            a.WriteU32(c.A3 + 20280u, 0u);
            a.WriteU32(c.T0 + 4u, 0u);
            L_800125f4:
            c.A1 = 2147549184u;
            // Fires once when the word at low base + 20344 is exactly 1 while R is null and the
            // count at 20272 is 0. The word is cleared, and if the value 16 bit of the flag byte
            // at Q + index + 52 is clear, that bit is set and func_8005E37C is called with A0 =
            // 502 and A3 = 32767; an already marked byte skips the call.
            c.V1 = a.ReadU32(c.A1 + 20344u);
            c.V0 = 1u;
            if (c.V1 != c.V0) {
                c.V0 = 2148466688u;
            } else {
                c.V0 = 2148466688u;
                c.V0 = a.ReadU32(c.V0 - 9356u);
                if (c.V0 != 0u) {
                    c.V0 = 2147549184u;
                } else {
                    c.V0 = 2147549184u;
                    c.V0 = a.ReadU32(c.V0 + 20272u);
                    if (c.V0 != 0u) {
                        c.V0 = 2148466688u;
                    } else {
                        c.V0 = 2148466688u;
                        c.V1 = 2148466688u;
                        c.A0 = a.ReadU32(c.V0 - 9412u);
                        c.V0 = a.ReadU32(c.V1 - 8940u);
                        a.WriteU32(c.A1 + 20344u, 0u);
                        c.A0 = c.A0 + c.V0;
                        c.V1 = a.ReadU8(c.A0 + 52u);
                        c.V0 = c.V1 & 16u;
                        if (c.V0 == 0u) {
                            c.V0 = c.V1 | 16u;
                            a.WriteU8(c.A0 + 52u, (byte)c.V0);
                            c.A0 = 502u;
                            c.A1 = 0u;
                            c.A2 = c.A1;
                            c.A3 = 32767u;
                            c.RA = 2147554688u;
                            MediEvil_game.func_8005E37C(c, m);
                        } else {
                            c.V0 = c.V1 | 16u;
                        }
                    }
                }
            }
            // The closing calls run in this order on every path that reaches the tail; the last
            // one gets A0 = the word 9292 below the high base.
            c.RA = 2147554696u;
            MediEvil_game.func_8004E974(c, m);
            c.RA = 2147554704u;
            func_80014460(c, m);
            c.RA = 2147554712u;
            MediEvil_game.func_800610C4(c, m);
            c.RA = 2147554720u;
            MediEvil_game.func_800246C0(c, m);
            c.RA = 2147554728u;
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 2147560040u);
            c.V0 = 2148466688u;
            c.A0 = a.ReadU32(c.V0 - 9292u);
            c.RA = 2147554744u;
            MediEvil_game.func_8009FD78(c, m);
            // Restores the saved registers from the slots written at entry and releases the
            // 80-byte frame, with V0 holding the value from SP+32.
            c.V0 = a.ReadU32(c.SP + 32u);
            c.RA = a.ReadU32(c.SP + 76u);
            c.FP = a.ReadU32(c.SP + 72u);
            c.S7 = a.ReadU32(c.SP + 68u);
            c.S6 = a.ReadU32(c.SP + 64u);
            c.S5 = a.ReadU32(c.SP + 60u);
            c.S4 = a.ReadU32(c.SP + 56u);
            c.S3 = a.ReadU32(c.SP + 52u);
            c.S2 = a.ReadU32(c.SP + 48u);
            c.S1 = a.ReadU32(c.SP + 44u);
            c.S0 = a.ReadU32(c.SP + 40u);
            c.SP = c.SP + 80u;
        }
    }
}
