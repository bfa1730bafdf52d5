/*
 * Two routines that work on guest memory through a CpuContext whose fields act as registers.
 * func_800B1128 expands a byte-coded stream at the fixed address 0x800EB734 into the buffer at A0,
 * then XOR-decodes that buffer in place. StCdInterrupt_game runs one step of a state machine: it
 * calls CdReady_game, reads a header into a ring of 32-byte slots, checks it against words held
 * near 0x800F69A4 to 0x800F6A00, starts a body transfer through func_800B1B60 or func_800B1B34,
 * and leaves a code at 0x800EC58C. Every loop in both methods polls Interrupts.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>Stage I Runtime L2: direct original MIPS translation.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800B1128(CpuContext c, IMemory m)
    {
        var psx = (PSMemory)m;
// V1 holds the current back-reference distance, and zero means counts start literal runs. A3 =
// 0x800F0000 - 0x48CC = 0x800EB734 is the source cursor. A2 is the output cursor, so A0 stays at
// the buffer start for the XOR pass.
c.V1 = 0;
c.A3 = 0x800F0000;
c.A3 -= 0x48CC;
c.A2 = c.A0;
c.T2 = 0xF0;
// T0 = 0xFFFF0F01, so adding it subtracts 0xF0FF; T1 = 0xF00 is the distance that ends decoding.
c.T0 = 0xFFFF0000;
c.T0 |= 0xF01;
c.T1 = 0xF00;
    while (true)
    {
    Interrupts.Poll(c, m);
c.V0 = psx.ReadU8(c.A3);
c.A1 = c.V0 & 0xFF;
// Bytes 0x00 to 0xEF are counts meaning count+1 bytes; bytes 0xF0 and above are control bytes,
// handled after the else.
c.V0 = (c.A1 < 0xF0 ? 1U : 0U);
        if (c.V0 == 0) { c.A3 += 1; }
        else
        {
c.A3 += 1;
    // With a distance set, each byte is copied from A2 - V1 in the output, one at a time, so a
    // distance shorter than the run repeats recent output (distance 1, count 3 writes the previous
    // byte four more times).
    if (c.V1 != 0)
    {
        if ((int)c.A1 < 0) { goto L0; }
        for (; ; )
        {
    Interrupts.Poll(c, m);
c.V0 = c.A2 - c.V1;
c.V0 = psx.ReadU8(c.V0);
c.A1 -= 1;
psx.WriteU8(c.A2, (byte)c.V0);
            if ((int)c.A1 < 0) { break; }
            c.A2 += 1;
        }
// The copy loop leaves A2 on its last written byte, so it is stepped here to the next free
// position.
c.A2 += 1;
        goto L0;
    }
        if ((int)c.A1 < 0) { goto L0; }
        // With no distance set, count+1 bytes are copied straight from the source stream.
        for (; ; )
        {
    Interrupts.Poll(c, m);
c.V0 = psx.ReadU8(c.A3);
c.A3 += 1;
c.A1 -= 1;
psx.WriteU8(c.A2, (byte)c.V0);
            if ((int)c.A1 < 0) { break; }
            c.A2 += 1;
        }
c.A2 += 1;
goto L0;
}
    // 0xF0 clears the distance, so following counts are literal runs again.
    if (c.A1 == c.T2)
    {
c.V1 = 0;
    }
    else
    {
// Other control bytes take one more source byte: distance = ((b << 8) | next) - 0xF0FF, so F1 00
// gives 1 and FF FF gives 0xF00.
c.V1 = 0;
c.V1 = psx.ReadU8(c.A3);
c.A3 += 1;
c.V0 = c.A1 << 8;
c.V0 |= c.V1;
c.V1 = c.V0 + c.T0;
    }
        L0: ;
    // V1 is not cleared after a copy, so later counts keep copying from the same distance until a
    // control byte changes it. Only the FF FF pair gives 0xF00 and ends the loop.
    if (c.V1 == c.T1) { break; }
c.A1 = 4;
    }
// From 8 bytes into the buffer, each halfword is XORed with the halfword 8 bytes earlier, which is
// already decoded. A1 runs 5 to 0x8800, i.e. 0x87FC halfwords, covering 8 + 0x10FF8 = 0x11000
// bytes.
c.A1 = 4;
c.A2 = 0x87FF;
c.A0 += 8;
    while (true)
    {
    Interrupts.Poll(c, m);
c.V0 = psx.ReadU16(c.A0);
c.V1 = psx.ReadU16(c.A0 - 8);
c.A1 += 1;
c.V0 ^= c.V1;
psx.WriteU16(c.A0, (ushort)c.V0);
c.V0 = ((int)c.A2 < (int)c.A1 ? 1U : 0U);
        if (c.V0 != 0) { break; }
c.A0 += 2;
    }
c.A0 += 2;
    }

    /// <summary>Stage I Runtime L2: direct original MIPS translation.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void StCdInterrupt_game(CpuContext c, IMemory m)
    {
        var psx = (PSMemory)m;
// The 64-byte frame keeps RA at SP+0x38, CdReady_game's result bytes at SP+48, four saved bytes at
// SP+40..43, and func_800B1B60's stack arguments at SP+0x10..0x18.
c.SP -= 64;
c.V0 = 0x800F0000;
// While 0x800F69E4 is 1 the method does nothing. It is set to 1 below when the last part of a
// group is started.
c.V0 = psx.ReadU32(c.V0 + 0x69E4);
c.A0 = 1;
        if (c.V0 == c.A0)
        {
psx.WriteU32(c.SP + 0x38, c.RA);
        }
        else
        {
psx.WriteU32(c.SP + 0x38, c.RA);
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 + 0x69D0);
        // If 0x800F69D0 is nonzero and bit 24 of the word behind the pointer at 0x800EC564 is set,
        // the call ends with code 1 and 0x800F69C0 set to 1.
        if (c.V0 != 0)
        {
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 - 0x3A9C);
c.V0 = psx.ReadU32(c.V0);
c.V1 = 0x1000000;
c.V0 &= c.V1;
            if (c.V0 != 0)
            {
c.V0 = 0x800F0000;
// When 0x800F69BC is nonzero, this and the matching blocks below also bump the step counter at
// 0x800F69DC.
c.V0 = psx.ReadU32(c.V0 + 0x69BC);
c.At = 0x800F0000;
                if (c.V0 == 0)
                {
psx.WriteU32(c.At + 0x69C0, c.A0);
                }
                else
                {
psx.WriteU32(c.At + 0x69C0, c.A0);
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 + 0x69DC);
c.V0 += 1;
c.At = 0x800F0000;
psx.WriteU32(c.At + 0x69DC, c.V0);
                }
c.At = 0x800F0000;
psx.WriteU32(c.At - 0x3A74, c.A0);
goto L6;
            }
        }
// A return of 5 from CdReady_game ends the call with no code written.
c.A1 = c.SP + 48;
c.RA = 0x800B12A4;
CdReady_game(c, m);
c.V1 = 5;
        if (c.V0 != c.V1)
        {
c.V0 = psx.ReadU8(c.SP + 48);
c.V1 = psx.ReadU8(c.SP + 49);
psx.WriteU16(c.SP + 34, (ushort)c.V0);
psx.WriteU16(c.SP + 36, (ushort)c.V1);
c.V0 = psx.ReadU16(c.SP + 34);
// A set bit of value 4 in the first result byte ends the call with code 3.
c.V0 &= 4;
            if (c.V0 == 0)
            {
c.V0 = 3;
            }
            else
            {
c.V0 = 3;
c.At = 0x800F0000;
psx.WriteU32(c.At - 0x3A74, c.V0);
goto L6;
            }
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 + 0x69F0);
c.V1 = 0x800F0000;
c.V1 = psx.ReadU32(c.V1 + 0x69EC);
// Slot address = base at 0x800F69EC + index at 0x800F69F0 * 32, e.g. index 3 gives base + 0x60. It
// is kept at 0x800F69A4 for the rest of the call.
c.V0 = c.V0 << 5;
c.V1 += c.V0;
c.At = 0x800F0000;
psx.WriteU32(c.At + 0x69A4, c.V1);
c.V0 = psx.ReadU16(c.V1);
            // A slot whose first halfword is nonzero is left untouched and the call ends with code
            // 4.
            if (c.V0 != 0)
            {
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 + 0x69BC);
                if (c.V0 == 0)
                {
c.V0 = 4;
                }
                else
                {
c.V0 = 4;
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 + 0x69DC);
c.V0 += 1;
c.At = 0x800F0000;
psx.WriteU32(c.At + 0x69DC, c.V0);
c.V0 = 4;
                }
c.At = 0x800F0000;
psx.WriteU32(c.At - 0x3A74, c.V0);
            }
            else
            {
// Stores go through pointers held at 0x800EC544 and 0x800EC550 (bytes) and 0x800EC554 and
// 0x800EC558 (words): 0x20943 and 0x1323 now, 0x20843 and 0x1325 after the header arrives.
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 - 0x3ABC);
psx.WriteU8(c.V0, 0);
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 - 0x3AB0);
psx.WriteU8(c.V0, 0);
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 - 0x3ABC);
c.A0 = 0x20000;
psx.WriteU8(c.V0, 0);
c.V1 = 0x800F0000;
c.V1 = psx.ReadU32(c.V1 - 0x3AB0);
c.V0 = 0x80;
psx.WriteU8(c.V1, (byte)c.V0);
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 - 0x3AAC);
c.A0 |= 0x943;
psx.WriteU32(c.V0, c.A0);
c.V1 = 0x800F0000;
c.V1 = psx.ReadU32(c.V1 - 0x3AA8);
c.V0 = 0x1323;
psx.WriteU32(c.V1, c.V0);
c.V0 = 0x800F0000;
// Unless 0x800F45A0 is set, four bytes are read into SP+40..43 from the address held at
// 0x800EC54C, then eight more reads are discarded.
c.V0 = psx.ReadU32(c.V0 + 0x45A0);
                if (c.V0 != 0)
                {
c.A0 = 0;
                }
                else
                {
c.A0 = 0;
c.A1 = c.SP + 40;
                    do
                    {
    Interrupts.Poll(c, m);
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 - 0x3AB4);
c.V1 = c.A1 + c.A0;
c.V0 = psx.ReadU8(c.V0);
c.A0 += 1;
psx.WriteU8(c.V1, (byte)c.V0);
c.V0 = (c.A0 < 4 ? 1U : 0U);
                    } while (c.V0 != 0);
c.A0 = 0;
c.V1 = 0x800F0000;
c.V1 = psx.ReadU32(c.V1 - 0x3AB4);
                    do
                    {
    Interrupts.Poll(c, m);
c.V0 = psx.ReadU8(c.V1);
c.A0 += 1;
c.V0 = (c.A0 < 8 ? 1U : 0U);
                    } while (c.V0 != 0);
                }
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 + 0x69BC);
                // Both calls get the slot address and length 8. In the 0x800F69BC mode,
                // func_800B1B34 reads from 0x800F69BC + counter * 2048, so counter 3 gives
                // +0x1800.
                if (c.V0 == 0)
                {
c.T0 = 0x11000000;
                }
                else
                {
c.T0 = 0x11000000;
c.A2 = 8;
c.A3 = 0;
c.A1 = 0x800F0000;
c.A1 = psx.ReadU32(c.A1 + 0x69DC);
c.A0 = 0x800F0000;
c.A0 = psx.ReadU32(c.A0 + 0x69A4);
c.A1 = c.A1 << 11;
c.A1 = c.V0 + c.A1;
c.RA = 0x800B1444;
func_800B1B34(c, m);
goto L0;
                }
c.A0 = 3;
c.A2 = 0;
c.A1 = 0x800F0000;
c.A1 = psx.ReadU32(c.A1 + 0x69A4);
c.A3 = 8;
psx.WriteU32(c.SP + 0x10, c.T0);
psx.WriteU32(c.SP + 0x14, 0);
psx.WriteU32(c.SP + 0x18, 0);
c.RA = 0x800B1470;
func_800B1B60(c, m);
L0: ;
// Waits until bit 24 of the word behind the pointer at 0x800EC574 clears before the slot is read.
c.A0 = 0x800F0000;
c.A0 = psx.ReadU32(c.A0 - 0x3A8C);
c.V0 = psx.ReadU32(c.A0);
c.V1 = 0x1000000;
c.V0 &= c.V1;
                if (c.V0 == 0)
                {
c.V1 = c.A0;
                }
                else
                {
c.V1 = c.A0;
c.A0 = 0x1000000;
                    do
                    {
    Interrupts.Poll(c, m);
c.V0 = psx.ReadU32(c.V1);
c.V0 &= c.A0;
                    } while (c.V0 != 0);
                }
c.A0 = 0x20000;
c.A0 |= 0x843;
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 + 0x69A4);
c.V1 = 0x800F0000;
c.V1 = psx.ReadU32(c.V1 - 0x3AAC);
// The left/right pair copies SP+40..43 into slot+0x1C..0x1F with no alignment requirement.
c.A1 = psx.ReadWordLeft(c.A1, c.SP + 43);
c.A1 = psx.ReadWordRight(c.A1, c.SP + 40);
psx.WriteWordLeft(c.V0 + 0x1F, c.A1);
psx.WriteWordRight(c.V0 + 0x1C, c.A1);
psx.WriteU32(c.V1, c.A0);
c.V1 = 0x800F0000;
c.V1 = psx.ReadU32(c.V1 - 0x3AA8);
c.V0 = 0x1325;
psx.WriteU32(c.V1, c.V0);
c.V1 = 0x800F0000;
c.V1 = psx.ReadU32(c.V1 + 0x69D8);
c.V0 = 1;
                // If 0x800F69D8 is 1 and 0x800F6A00 is nonzero, slot+8 must equal 0x800F6A00. A
                // mismatch frees the slot and returns without a code; a match clears 0x800F69D8.
                if (c.V1 == c.V0)
                {
c.A0 = 0x800F0000;
c.A0 = psx.ReadU32(c.A0 + 0x6A00);
                    if (c.A0 != 0)
                    {
c.V1 = 0x800F0000;
c.V1 = psx.ReadU32(c.V1 + 0x69A4);
c.V0 = psx.ReadU16(c.V1 + 8);
                        if (c.A0 != c.V0)
                        {
psx.WriteU16(c.V1, 0);
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 + 0x69BC);
                            if (c.V0 != 0)
                            {
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 + 0x69DC);
c.V0 += 1;
c.At = 0x800F0000;
psx.WriteU32(c.At + 0x69DC, c.V0);
                            }
goto L6;
                        }
c.At = 0x800F0000;
psx.WriteU32(c.At + 0x69D8, 0);
                    }
                }
c.A0 = 0x800F0000;
c.A0 = psx.ReadU32(c.A0 + 0x69A4);
// A header is accepted only with 0x160 at slot+0 and bits 10..14 of slot+2 equal to 0x800F69C4;
// e.g. 0x1400 gives 5. Otherwise the slot is freed and the call returns code 5.
c.V1 = psx.ReadU16(c.A0);
c.V0 = 0x160;
                if (c.V1 == c.V0)
                {
c.V0 = psx.ReadU16(c.A0 + 2);
c.V1 = 0x800F0000;
c.V1 = psx.ReadU32(c.V1 + 0x69C4);
c.V0 = c.V0 >> 10;
c.V0 &= 0x1F;
                    if (c.V0 == c.V1)
                    {
goto L1;
                    }
                }
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 + 0x69BC);
                if (c.V0 != 0)
                {
c.At = 0x800F0000;
psx.WriteU32(c.At + 0x69DC, 0);
                }
                else
                {
c.V0 = psx.ReadU16(c.A0);
                }
c.V1 = 0x800F0000;
c.V1 = psx.ReadU32(c.V1 + 0x69A4);
c.V0 = 5;
c.At = 0x800F0000;
psx.WriteU32(c.At - 0x3A74, c.V0);
psx.WriteU16(c.V1, 0);
goto L6;
L1: ;
c.V1 = 0x800F0000;
// The expected part number is sign-extended while slot+4 is zero-extended, so stored values of
// 0x8000 or more never match. A nonzero 0x800F69CC must also equal slot+8.
c.V1 = (uint)(short)psx.ReadU16(c.V1 + 0x69E0);
c.V0 = psx.ReadU16(c.A0 + 4);
                if (c.V1 == c.V0)
                {
c.V1 = 0x800F0000;
c.V1 = psx.ReadU32(c.V1 + 0x69CC);
                    if (c.V1 == 0)
                    {
goto L2;
                    }
c.V0 = psx.ReadU16(c.A0 + 8);
                    if (c.V1 == c.V0)
                    {
goto L2;
                    }
                }
// On a sequence break the expected values are cleared and init_ring_status_game gets A0 = group
// start and A1 = index - start. The index is rewound to 0x800F69F4, the slot freed, and the call
// returns code 6.
c.A0 = 0x800F0000;
c.A0 = psx.ReadU32(c.A0 + 0x69F4);
c.A1 = 0x800F0000;
c.A1 = psx.ReadU32(c.A1 + 0x69F0);
c.At = 0x800F0000;
psx.WriteU32(c.At + 0x69CC, 0);
c.At = 0x800F0000;
psx.WriteU16(c.At + 0x69E0, 0);
c.A1 -= c.A0;
c.RA = 0x800B1644;
init_ring_status_game(c, m);
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 + 0x69F4);
c.V1 = 0x800F0000;
c.V1 = psx.ReadU32(c.V1 + 0x69A4);
c.At = 0x800F0000;
psx.WriteU32(c.At + 0x69F0, c.V0);
psx.WriteU16(c.V1, 0);
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 + 0x69BC);
                if (c.V0 == 0)
                {
c.V0 = 6;
                }
                else
                {
c.V0 = 6;
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 + 0x69DC);
c.V0 += 1;
c.At = 0x800F0000;
psx.WriteU32(c.At + 0x69DC, c.V0);
c.V0 = 6;
                }
c.At = 0x800F0000;
psx.WriteU32(c.At - 0x3A74, c.V0);
goto L6;
L2: ;
c.V1 = 0x800F0000;
c.V1 = psx.ReadU32(c.V1 + 0x69A4);
c.V0 = psx.ReadU16(c.V1 + 4);
                // Part 0 starts a group: its slot+8 becomes the value later parts must match, and
                // 0x800F69F4 records the start index.
                if (c.V0 != 0)
                {
c.V0 = 0xA;
                }
                else
                {
c.V0 = 0xA;
c.V0 = psx.ReadU16(c.V1 + 8);
c.V1 = 0x800F0000;
c.V1 = psx.ReadU32(c.V1 + 0x69D4);
c.At = 0x800F0000;
psx.WriteU16(c.At + 0x69E0, 0);
c.V0 &= 0xFFFF;
c.At = 0x800F0000;
psx.WriteU32(c.At + 0x69CC, c.V0);
                    if (c.V1 == 0) { c.V0 = (c.V0 < c.V1 ? 1U : 0U); }
                    else
                    {
// A slot+8 at or above a nonzero limit in 0x800F69D4 resets the ring as above. It also sets
// 0x800F69D8, calls the routine at 0x800F69B8 if any, and returns code 7.
c.V0 = (c.V0 < c.V1 ? 1U : 0U);
                        if (c.V0 == 0)
                        {
c.A0 = 0x800F0000;
c.A0 = psx.ReadU32(c.A0 + 0x69F4);
c.A1 = 0x800F0000;
c.A1 = psx.ReadU32(c.A1 + 0x69F0);
c.At = 0x800F0000;
psx.WriteU32(c.At + 0x69CC, 0);
c.At = 0x800F0000;
psx.WriteU16(c.At + 0x69E0, 0);
c.A1 -= c.A0;
c.RA = 0x800B1710;
init_ring_status_game(c, m);
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 + 0x69F4);
c.V1 = 0x800F0000;
c.V1 = psx.ReadU32(c.V1 + 0x69A4);
c.At = 0x800F0000;
psx.WriteU32(c.At + 0x69F0, c.V0);
psx.WriteU16(c.V1, 0);
c.V1 = 0x800F0000;
c.V1 = psx.ReadU32(c.V1 + 0x69B8);
c.V0 = 1;
c.At = 0x800F0000;
                            if (c.V1 == 0)
                            {
psx.WriteU32(c.At + 0x69D8, c.V0);
                            }
                            else
                            {
psx.WriteU32(c.At + 0x69D8, c.V0);
c.RA = 0x800B174C;
ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V1);
                            }
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 + 0x69BC);
                            if (c.V0 == 0)
                            {
c.V0 = 7;
                            }
                            else
                            {
c.V0 = 7;
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 + 0x69DC);
c.V0 += 1;
c.At = 0x800F0000;
psx.WriteU32(c.At + 0x69DC, c.V0);
c.V0 = 7;
                            }
c.At = 0x800F0000;
psx.WriteU32(c.At - 0x3A74, c.V0);
goto L6;
                        }
                    }
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 + 0x69FC);
c.V1 = 0x800F0000;
c.V1 = psx.ReadU32(c.V1 + 0x69F0);
c.A0 = 0x800F0000;
c.A0 = psx.ReadU32(c.A0 + 0x69A4);
// Free slots = 0x800F69FC - index - 1, compared unsigned with the part count at slot+6. For
// example, 16 - 10 - 1 = 5 < 8 means the group does not fit.
c.V0 -= c.V1;
c.V1 = psx.ReadU16(c.A0 + 6);
c.V0 -= 1;
c.V0 = (c.V0 < c.V1 ? 1U : 0U);
                    if (c.V0 != 0)
                    {
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 + 0x69D4);
                        // With no limit, a group that does not fit gives code 8 after marking the
                        // slot 1. With a limit, it wraps to slot 0 if that slot is free, else
                        // returns code 9.
                        if (c.V0 != 0)
                        {
c.V0 = 1;
                        }
                        else
                        {
c.V0 = 1;
psx.WriteU16(c.A0, (ushort)c.V0);
c.V1 = 0x800F0000;
c.V1 = psx.ReadU32(c.V1 + 0x69B8);
c.V0 = 1;
c.At = 0x800F0000;
                            if (c.V1 == 0)
                            {
psx.WriteU32(c.At + 0x69D8, c.V0);
                            }
                            else
                            {
psx.WriteU32(c.At + 0x69D8, c.V0);
c.RA = 0x800B17F0;
ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V1);
                            }
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 + 0x69BC);
                            if (c.V0 == 0)
                            {
c.V0 = 8;
                            }
                            else
                            {
c.V0 = 8;
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 + 0x69DC);
c.V0 += 1;
c.At = 0x800F0000;
psx.WriteU32(c.At + 0x69DC, c.V0);
c.V0 = 8;
                            }
c.At = 0x800F0000;
psx.WriteU32(c.At - 0x3A74, c.V0);
goto L6;
                        }
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 + 0x69EC);
c.V0 = (uint)(short)psx.ReadU16(c.V0);
                        if (c.V0 == 0)
                        {
c.V0 = 1;
                        }
                        else
                        {
c.V0 = 1;
psx.WriteU16(c.A0, (ushort)0);
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 + 0x69BC);
                            if (c.V0 == 0)
                            {
c.V0 = 9;
                            }
                            else
                            {
c.V0 = 9;
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 + 0x69DC);
c.V0 += 1;
c.At = 0x800F0000;
psx.WriteU32(c.At + 0x69DC, c.V0);
c.V0 = 9;
                            }
c.At = 0x800F0000;
psx.WriteU32(c.At - 0x3A74, c.V0);
goto L6;
                        }
// On wrap, the 32-byte header is copied into slot 0, the index becomes 0, and 0x800F69A4 points at
// slot 0.
psx.WriteU16(c.A0, (ushort)c.V0);
c.A1 = 0x800F0000;
c.A1 = psx.ReadU32(c.A1 + 0x69EC);
c.V1 = 0x800F0000;
c.V1 = psx.ReadU32(c.V1 + 0x69A4);
c.A0 = 0;
c.At = 0x800F0000;
psx.WriteU32(c.At + 0x69F0, 0);
                        while (true)
                        {
    Interrupts.Poll(c, m);
c.V0 = psx.ReadU32(c.V1);
c.V1 += 4;
c.A0 += 1;
psx.WriteU32(c.A1, c.V0);
c.V0 = (c.A0 < 8 ? 1U : 0U);
                            if (c.V0 == 0) { break; }
c.A1 += 4;
                        }
c.A1 += 4;
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 + 0x69EC);
c.At = 0x800F0000;
psx.WriteU32(c.At + 0x69A4, c.V0);
                    }
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 + 0x69F0);
c.At = 0x800F0000;
psx.WriteU32(c.At + 0x69F4, c.V0);
c.V0 = 0xA;
                }
// Code 0xA marks an accepted part, and the expected part number is advanced.
c.At = 0x800F0000;
psx.WriteU32(c.At - 0x3A74, c.V0);
c.V0 = 0x800F0000;
c.V0 = psx.ReadU16(c.V0 + 0x69E0);
c.A0 = 0x800F0000;
c.A0 = psx.ReadU32(c.A0 + 0x69FC);
c.V1 = 0x800F0000;
c.V1 = psx.ReadU32(c.V1 + 0x69EC);
c.A1 = 0x800F0000;
c.A1 = psx.ReadU32(c.A1 + 0x69F0);
c.V0 += 1;
c.A0 = c.A0 << 5;
c.V1 += c.A0;
c.At = 0x800F0000;
psx.WriteU16(c.At + 0x69E0, (ushort)c.V0);
// Body address = base + slot count * 32 + index * 2016, since ((i << 6) - i) << 5 = 2016i. With 16
// slots and index 2 this is base + 512 + 4032, and 2016 = 0x1F8 * 4.
c.V0 = c.A1 << 6;
c.V0 -= c.A1;
c.V0 = c.V0 << 5;
c.A0 = 0x800F0000;
c.A0 = psx.ReadU32(c.A0 + 0x69D0);
c.V1 += c.V0;
c.At = 0x800F0000;
psx.WriteU32(c.At + 0x69E8, c.V1);
            // 0x800F69D0 selects the device words and T0: 0x20943 and 0x1323 with 0x11000000, or
            // 0x21020843 with 0x11400100.
            if (c.A0 == 0)
            {
c.T0 = 0x11000000;
            }
            else
            {
c.T0 = 0x11000000;
c.V1 = 0x20000;
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 - 0x3AAC);
c.V1 |= 0x943;
psx.WriteU32(c.V0, c.V1);
c.V1 = 0x800F0000;
c.V1 = psx.ReadU32(c.V1 - 0x3AA8);
c.V0 = 0x1323;
psx.WriteU32(c.V1, c.V0);
goto L3;
            }
c.V1 = 0x21020000;
c.V1 |= 0x843;
c.T0 = 0x11400000;
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 - 0x3AAC);
c.T0 |= 0x100;
psx.WriteU32(c.V0, c.V1);
L3: ;
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 + 0x69A4);
c.V1 = psx.ReadU16(c.V0 + 6);
c.V0 = psx.ReadU16(c.V0 + 4);
c.V1 -= 1;
            // slot+4 equal to slot+6 - 1 marks the last part. It sets 0x800F69E4, passes flag 1 to
            // the transfer, then clears the expected values and copies 0x800F69C8 into 0x800F69C4.
            if (c.V1 != c.V0)
            {
c.V1 = 1;
            }
            else
            {
c.V1 = 1;
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 + 0x69BC);
c.At = 0x800F0000;
psx.WriteU32(c.At + 0x69E4, c.V1);
                if (c.V0 == 0)
                {
c.A2 = 0x1F8;
                }
                else
                {
c.A2 = 0x1F8;
c.A3 = 1;
c.A1 = 0x800F0000;
c.A1 = psx.ReadU32(c.A1 + 0x69DC);
c.A0 = 0x800F0000;
c.A0 = psx.ReadU32(c.A0 + 0x69E8);
c.A1 = c.A1 << 11;
c.A1 = c.V0 + c.A1;
// The body offset skips 0x20 bytes, one slot's size, past the header step.
c.A1 += 0x20;
c.RA = 0x800B19EC;
func_800B1B34(c, m);
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 + 0x69DC);
c.V0 += 1;
c.At = 0x800F0000;
psx.WriteU32(c.At + 0x69DC, c.V0);
goto L4;
                }
c.A0 = 3;
c.A2 = 0;
c.A1 = 0x800F0000;
c.A1 = psx.ReadU32(c.A1 + 0x69E8);
c.A3 = 0x1F8;
psx.WriteU32(c.SP + 0x10, c.T0);
psx.WriteU32(c.SP + 0x14, c.V1);
psx.WriteU32(c.SP + 0x18, 0);
c.RA = 0x800B1A2C;
func_800B1B60(c, m);
L4: ;
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 + 0x69C8);
c.At = 0x800F0000;
psx.WriteU16(c.At + 0x69E0, 0);
c.At = 0x800F0000;
psx.WriteU32(c.At + 0x69CC, 0);
c.At = 0x800F0000;
psx.WriteU32(c.At + 0x69C4, c.V0);
goto L5;
            }
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 + 0x69BC);
            if (c.V0 == 0)
            {
c.A2 = 0x1F8;
            }
            else
            {
c.A2 = 0x1F8;
c.A3 = 0;
c.A1 = 0x800F0000;
c.A1 = psx.ReadU32(c.A1 + 0x69DC);
c.A0 = 0x800F0000;
c.A0 = psx.ReadU32(c.A0 + 0x69E8);
c.A1 = c.A1 << 11;
c.A1 = c.V0 + c.A1;
c.A1 += 0x20;
c.RA = 0x800B1A88;
func_800B1B34(c, m);
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 + 0x69DC);
c.V0 += 1;
c.At = 0x800F0000;
psx.WriteU32(c.At + 0x69DC, c.V0);
goto L5;
            }
c.A0 = 3;
c.A2 = 0;
c.A1 = 0x800F0000;
c.A1 = psx.ReadU32(c.A1 + 0x69E8);
c.A3 = 0x1F8;
psx.WriteU32(c.SP + 0x10, c.T0);
psx.WriteU32(c.SP + 0x14, 0);
psx.WriteU32(c.SP + 0x18, 0);
c.RA = 0x800B1AC8;
func_800B1B60(c, m);
// Every accepted part ends here: 0x1325 is written, the slot is marked 3, and the index advances.
// In the 0x800F69BC mode func_800BFC44 runs once 0x800F69E4 is set.
L5: ;
c.V1 = 0x800F0000;
c.V1 = psx.ReadU32(c.V1 - 0x3AA8);
c.V0 = 0x1325;
psx.WriteU32(c.V1, c.V0);
c.V1 = 0x800F0000;
c.V1 = psx.ReadU32(c.V1 + 0x69A4);
c.V0 = 3;
psx.WriteU16(c.V1, (ushort)c.V0);
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 + 0x69F0);
c.V1 = 0x800F0000;
c.V1 = psx.ReadU32(c.V1 + 0x69BC);
c.V0 += 1;
c.At = 0x800F0000;
                if (c.V1 == 0)
                {
psx.WriteU32(c.At + 0x69F0, c.V0);
                }
                else
                {
psx.WriteU32(c.At + 0x69F0, c.V0);
c.V0 = 0x800F0000;
c.V0 = psx.ReadU32(c.V0 + 0x69E4);
                    if (c.V0 != 0)
                    {
c.RA = 0x800B1B24;
func_800BFC44(c, m);
                    }
                }
            }
        }
        }
L6: ;
// All paths leave through here, restoring RA and releasing the 64-byte frame.
c.RA = psx.ReadU32(c.SP + 0x38);
c.SP += 64;
    }
}
