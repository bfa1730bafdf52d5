/*
 * Works on game state reached through the pointer stored at 528482304+164, called the main block
 * below. It copies a block of values into matching list entries, releases resources an object
 * holds, and fills free 32-byte slots with values built from func_800A43B8 results. It also reacts
 * to a change of a stored state value, switches between two setups, and sets or clears bit 0 of
 * flag bytes by comparing a threshold with two fixed tables. Every method takes the register
 * context and memory, with arguments in A0–A3 or on the stack. Methods that call others save
 * callee-saved registers and RA in a stack frame and restore them before returning, and loops call
 * Interrupts.Poll once per pass.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Walks the singly linked list whose head is at offset 60 of the main block, following the
    /// next pointer at +4. For each node whose record (pointer at +12) has halfword 13 at +4, it
    /// copies a fixed set of fields from the block whose pointer sits at GP+1948 into the node. A1
    /// holds 13 on both exits.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80080ADC(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = mem.ReadU32(c.V0 + 164u);
        c.V1 = mem.ReadU32(c.V0 + 60u);
        // An empty list returns at once; the do-while below reads node fields before testing, so
        // it relies on this check for a non-null first node.
        if (c.V1 == 0u) {
            c.A1 = 13u;
            return;
        }
        c.A1 = 13u;
        // The source pointer is read once, so every matching node gets the same values.
        c.A0 = mem.ReadU32(c.GP + 1948u);
        do {
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.V1 + 12u);
            c.V0 = mem.ReadU16(c.V0 + 4u);
            if (c.V0 == c.A1) {
                // Copies source +28..+40 to node +16..+28 as words, +44 to +32 as a halfword, and
                // +48..+56 to +36..+44 as words; each node offset is the source offset minus 12.
                c.V0 = mem.ReadU32(c.A0 + 28u);
                mem.WriteU32(c.V1 + 16u, c.V0);
                c.V0 = mem.ReadU32(c.A0 + 32u);
                mem.WriteU32(c.V1 + 20u, c.V0);
                c.V0 = mem.ReadU32(c.A0 + 36u);
                mem.WriteU32(c.V1 + 24u, c.V0);
                c.V0 = mem.ReadU32(c.A0 + 40u);
                mem.WriteU32(c.V1 + 28u, c.V0);
                c.V0 = mem.ReadU16(c.A0 + 44u);
                mem.WriteU16(c.V1 + 32u, (ushort)c.V0);
                c.V0 = mem.ReadU32(c.A0 + 48u);
                mem.WriteU32(c.V1 + 36u, c.V0);
                c.V0 = mem.ReadU32(c.A0 + 52u);
                mem.WriteU32(c.V1 + 40u, c.V0);
                c.V0 = mem.ReadU32(c.A0 + 56u);
                mem.WriteU32(c.V1 + 44u, c.V0);
            }
            // The loop ends when the next pointer is zero.
            c.V1 = mem.ReadU32(c.V1 + 4u);
        } while (c.V1 != 0u);
    }
    /// <summary>
    /// Releases up to three resources held by the object in A0, in this order: the pointers at +456
    /// and +460 go to func_800A4B5C, and the one at +452 goes to func_80053A48. A zero field is
    /// skipped, and each field is zeroed right after its call, so a repeat call does nothing for
    /// fields already released.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80080B8C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // S0 keeps the object across the calls, so S0 and RA are saved in the 24-byte frame and
        // restored at the end.
        c.SP = c.SP - 24u;
        mem.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        mem.WriteU32(c.SP + 20u, c.RA);
        c.A0 = mem.ReadU32(c.S0 + 456u);
        if (c.A0 != 0u) {
            c.RA = 2148010932u;
            func_800A4B5C(c, m);
            mem.WriteU32(c.S0 + 456u, 0u);
        }
        c.A0 = mem.ReadU32(c.S0 + 460u);
        if (c.A0 != 0u) {
            c.RA = 2148010960u;
            func_800A4B5C(c, m);
            mem.WriteU32(c.S0 + 460u, 0u);
        }
        c.A0 = mem.ReadU32(c.S0 + 452u);
        if (c.A0 != 0u) {
            c.RA = 2148010988u;
            func_80053A48(c, m);
            mem.WriteU32(c.S0 + 452u, 0u);
        }
        c.RA = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// Fills up to N slots of an array of 32-byte records. N is the fifth argument, at SP+88 after
    /// the 72-byte frame (the caller's SP+16). In the owner record in A0, +4 is the array base, +12
    /// the signed 16-bit current index, byte +20 the slot count and byte +39 a value copied into
    /// each new slot. A1 and A2 are a base and mask for a per-slot scale, and A3 points to a word
    /// copied into each slot. N of zero or less does nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80080C00(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 72u;
        mem.WriteU32(c.SP + 40u, c.S2);
        c.S2 = mem.ReadU32(c.SP + 88u);
        mem.WriteU32(c.SP + 44u, c.S3);
        c.S3 = c.A0;
        mem.WriteU32(c.SP + 52u, c.S5);
        c.S5 = c.A1;
        mem.WriteU32(c.SP + 56u, c.S6);
        c.S6 = c.A2;
        mem.WriteU32(c.SP + 60u, c.S7);
        c.S7 = c.A3;
        mem.WriteU32(c.SP + 48u, c.S4);
        c.S4 = c.S3 + 20u;
        mem.WriteU32(c.SP + 64u, c.RA);
        mem.WriteU32(c.SP + 36u, c.S1);
        // S0 is saved on both branches because the loop body overwrites it.
        if ((int)c.S2 <= 0) {
            mem.WriteU32(c.SP + 32u, c.S0);
        } else {
            mem.WriteU32(c.SP + 32u, c.S0);
            do {
                Interrupts.Poll(c, m);
                c.V0 = (uint)(short)(mem.ReadU16(c.S3 + 12u));
                c.V1 = mem.ReadU32(c.S3 + 4u);
                c.V0 = c.V0 << 5;
                // Slot address = array base + index*32; for example, index 3 gives base+96.
                c.S1 = c.V1 + c.V0;
                c.V0 = (uint)(short)(mem.ReadU16(c.S1 + 24u));
                // Only a slot whose halfword at +24 is zero is written. A busy slot still uses up
                // one of the N passes and leaves the index unchanged, so the loop can end with
                // fewer than N slots filled.
                if (c.V0 == 0u) {
                    c.RA = 2148011116u;
                    func_800A43B8(c, m);
                    // Scale = A1 + (result & A2); for example, result 0x1234, mask 15 and base 10
                    // give 14.
                    c.S0 = c.V0 & c.S6;
                    c.S0 = c.S5 + c.S0;
                    c.RA = 2148011128u;
                    func_800A43B8(c, m);
                    // Each of the next three results is cut to 0..4095 and shifted to -2048..2047,
                    // building a three-word vector at SP+16..SP+24.
                    c.V0 = c.V0 & 4095u;
                    c.V0 = c.V0 - 2048u;
                    mem.WriteU32(c.SP + 16u, c.V0);
                    c.RA = 2148011144u;
                    func_800A43B8(c, m);
                    c.V0 = c.V0 & 4095u;
                    c.V0 = c.V0 - 2048u;
                    mem.WriteU32(c.SP + 20u, c.V0);
                    c.RA = 2148011160u;
                    func_800A43B8(c, m);
                    c.V0 = c.V0 & 4095u;
                    c.V0 = c.V0 - 2048u;
                    // func_800A4B9C gets the same address in A0 and A1, so it reads and writes the
                    // vector in place.
                    c.A0 = c.SP + 16u;
                    c.A1 = c.A0;
                    mem.WriteU32(c.SP + 24u, c.V0);
                    c.RA = 2148011184u;
                    func_800A4B9C(c, m);
                    c.V1 = 300u;
                    // V1 becomes the signed quotient 300 / scale; scale 50 gives 6. A scale above
                    // 300 gives 0, which leaves the slot's +24 halfword zero. With scale 0 no
                    // divide runs, and V1 takes whatever LO already held.
                    if (c.S0 != 0u) {
                        if (c.V1 == 2147483648u && c.S0 == uint.MaxValue) {
                            c.LO = 2147483648u;
                            c.HI = 0u;
                        } else {
                            int _ds = (int)c.V1 / (int)c.S0;
                            c.LO = (uint)_ds;
                            c.HI = (uint)((int)c.V1 % (int)c.S0);
                        }
                    }
                    c.V1 = c.LO;
                    c.V0 = mem.ReadU32(c.SP + 16u);
                    long _mult1 = (long)(int)c.V0 * (long)(int)c.S0;
                    c.LO = (uint)_mult1;
                    c.HI = (uint)(_mult1 >> 32);
                    c.T1 = c.LO;
                    // Bytes +16..+18 get -(component*scale >> 12). For example, component 2048 and
                    // scale 50 give 102400 >> 12 = 25, stored as byte 231.
                    c.V0 = (uint)((int)c.T1 >> 12);
                    c.V0 = 0u - c.V0;
                    mem.WriteU8(c.S1 + 16u, (byte)c.V0);
                    c.V0 = mem.ReadU32(c.SP + 20u);
                    long _mult2 = (long)(int)c.V0 * (long)(int)c.S0;
                    c.LO = (uint)_mult2;
                    c.HI = (uint)(_mult2 >> 32);
                    c.T1 = c.LO;
                    c.V0 = (uint)((int)c.T1 >> 12);
                    c.V0 = 0u - c.V0;
                    mem.WriteU8(c.S1 + 17u, (byte)c.V0);
                    c.V0 = mem.ReadU32(c.SP + 24u);
                    long _mult3 = (long)(int)c.V0 * (long)(int)c.S0;
                    c.LO = (uint)_mult3;
                    c.HI = (uint)(_mult3 >> 32);
                    // Word +28 is cleared, and the quotient goes to halfword +24, where later
                    // passes and calls test it.
                    mem.WriteU32(c.S1 + 28u, 0u);
                    mem.WriteU16(c.S1 + 24u, (ushort)c.V1);
                    c.T1 = c.LO;
                    c.V0 = (uint)((int)c.T1 >> 12);
                    c.V0 = 0u - c.V0;
                    mem.WriteU8(c.S1 + 18u, (byte)c.V0);
                    c.V0 = mem.ReadU32(c.SP + 16u);
                    // The shifts and adds form component*75 (4x+x = 5x, then 16*5x - 5x = 75x),
                    // then shift right logically by 10. The 16 bits stored match an arithmetic
                    // shift, so 1024 gives 75 and -1024 gives 0xFFB5 (-75).
                    c.V1 = c.V0 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = c.V1 << 4;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 >> 10;
                    mem.WriteU16(c.S1 + 0u, (ushort)c.V0);
                    c.V0 = mem.ReadU32(c.SP + 20u);
                    c.V1 = c.V0 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = c.V1 << 4;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 >> 10;
                    mem.WriteU16(c.S1 + 2u, (ushort)c.V0);
                    c.V0 = mem.ReadU32(c.SP + 24u);
                    c.V1 = c.V0 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = c.V1 << 4;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 >> 10;
                    mem.WriteU16(c.S1 + 4u, (ushort)c.V0);
                    c.A0 = c.V0;
                    // The word at +0 now holds the two halfwords just written at +0 and +2 and is
                    // copied to +8. The third halfword goes to +12, and +26 is set to 0xFFFF.
                    c.V1 = mem.ReadU32(c.S1 + 0u);
                    c.V0 = 4294967295u;
                    mem.WriteU16(c.S1 + 26u, (ushort)c.V0);
                    mem.WriteU16(c.S1 + 12u, (ushort)c.A0);
                    mem.WriteU32(c.S1 + 8u, c.V1);
                    c.V0 = mem.ReadU32(c.S7 + 0u);
                    mem.WriteU32(c.S1 + 20u, c.V0);
                    c.V0 = mem.ReadU8(c.S3 + 39u);
                    mem.WriteU8(c.S1 + 23u, (byte)c.V0);
                    // Advances the index and resets it to 0 once it is not below the count at
                    // owner+20 (signed compare); with count 8, index 7 becomes 8 and then 0.
                    c.V0 = mem.ReadU16(c.S3 + 12u);
                    c.V0 = c.V0 + 1u;
                    mem.WriteU16(c.S3 + 12u, (ushort)c.V0);
                    c.V0 = c.V0 << 16;
                    c.V1 = mem.ReadU8(c.S4 + 0u);
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 == 0u) {
                        mem.WriteU16(c.S3 + 12u, (ushort)0);
                    }
                }
                // The pass count drops on every pass, whether or not a slot was filled.
                c.S2 = c.S2 - 1u;
            } while ((int)c.S2 > 0);
        }
        c.RA = mem.ReadU32(c.SP + 64u);
        c.S7 = mem.ReadU32(c.SP + 60u);
        c.S6 = mem.ReadU32(c.SP + 56u);
        c.S5 = mem.ReadU32(c.SP + 52u);
        c.S4 = mem.ReadU32(c.SP + 48u);
        c.S3 = mem.ReadU32(c.SP + 44u);
        c.S2 = mem.ReadU32(c.SP + 40u);
        c.S1 = mem.ReadU32(c.SP + 36u);
        c.S0 = mem.ReadU32(c.SP + 32u);
        c.SP = c.SP + 72u;
    }
    /// <summary>
    /// If the object in A0 holds a nonzero pointer at +448, passes it to func_8008D56C and then to
    /// func_800A42B4, and zeroes the field. A zero field leaves the object untouched.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80080E0C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 24u;
        mem.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        mem.WriteU32(c.SP + 20u, c.RA);
        c.A0 = mem.ReadU32(c.S0 + 448u);
        if (c.A0 != 0u) {
            c.RA = 2148011572u;
            func_8008D56C(c, m);
            // The field is read again because A0 is not kept across the first call.
            c.A0 = mem.ReadU32(c.S0 + 448u);
            c.RA = 2148011584u;
            func_800A42B4(c, m);
            mem.WriteU32(c.S0 + 448u, 0u);
        }
        c.RA = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// Compares a current value at +8 with a previous value at +12 of the block whose pointer is at
    /// main block +144, and makes calls that depend on the pair. At the end it copies current into
    /// previous, so the next call treats this call's value as the previous one.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80080E54(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = mem.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        mem.WriteU32(c.SP + 20u, c.RA);
        mem.WriteU32(c.SP + 16u, c.S0);
        c.S0 = mem.ReadU32(c.V0 + 144u);
        c.V0 = mem.ReadU32(c.S0 + 8u);
        // When current is nonzero, a previous value of 0 or 4 skips the call pair. Any other
        // previous value first runs func_80047CF4(6, 255) and passes its result with -3 to
        // func_80042A34.
        if (c.V0 != 0u) {
            c.V0 = 4u;
            c.V1 = mem.ReadU32(c.S0 + 12u);
            if (c.V1 == 0u) {
                c.A0 = 1u;
            } else {
                c.A0 = 1u;
                if (c.V1 == c.V0) {
                    c.A0 = 6u;
                } else {
                    c.A0 = 6u;
                    c.A1 = 255u;
                    c.RA = 2148011824u;
                    func_80047CF4(c, m);
                    c.A0 = c.V0;
                    c.A1 = 4294967293u;
                    c.RA = 2148011836u;
                    func_80042A34(c, m);
                }
                c.A0 = 1u;
            }
            // 2148401152 + 4294958664 wraps to 2148401152 - 8632, the base A1 is then set to.
            // Halfword 6 goes to base+0 and the low byte of the current value to base+2, before
            // func_800472F8(1, base, 0).
            c.A1 = 2148401152u;
            c.V0 = 6u;
            mem.WriteU16(c.A1 + 4294958664u, (ushort)c.V0);
            c.A1 = c.A1 - 8632u;
            c.V0 = mem.ReadU8(c.S0 + 8u);
            c.A2 = 0u;
            mem.WriteU8(c.A1 + 2u, (byte)c.V0);
            c.RA = 2148011872u;
            func_800472F8(c, m);
        } else {
            // When current is zero, a previous value of 4 does nothing. Otherwise the word at
            // previous*4 bytes into the table at 2148401152+2564 goes to func_8005E1DC.
            c.V0 = 4u;
            c.V1 = mem.ReadU32(c.S0 + 12u);
            if (c.V1 == c.V0) {
                c.V0 = 2148401152u;
            } else {
                c.V0 = 2148401152u;
                c.V0 = c.V0 + 2564u;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.A0 = mem.ReadU32(c.V1 + 0u);
                c.RA = 2148011688u;
                func_8005E1DC(c, m);
                c.V1 = 1u;
                // A result of 1, or a previous value of 3, runs the same func_80047CF4 and
                // func_80042A34 pair as above. Any other case passes the func_80047CF4 result to
                // func_80047F60, then calls func_80046D74(2, 1) and func_80047F98.
                if (c.V0 == c.V1) {
                    c.V0 = 3u;
                    c.A0 = 6u;
                    c.A1 = 255u;
                    c.RA = 2148011772u;
                    func_80047CF4(c, m);
                    c.A0 = c.V0;
                    c.A1 = 4294967293u;
                    c.RA = 2148011784u;
                    func_80042A34(c, m);
                } else {
                    c.V0 = 3u;
                    c.V1 = mem.ReadU32(c.S0 + 12u);
                    if (c.V1 == c.V0) {
                        c.A0 = 6u;
                        c.A0 = 6u;
                        c.A1 = 255u;
                        c.RA = 2148011772u;
                        func_80047CF4(c, m);
                        c.A0 = c.V0;
                        c.A1 = 4294967293u;
                        c.RA = 2148011784u;
                        func_80042A34(c, m);
                    } else {
                        c.A0 = 6u;
                        c.A1 = 255u;
                        c.RA = 2148011724u;
                        func_80047CF4(c, m);
                        c.A0 = c.V0;
                        c.RA = 2148011732u;
                        func_80047F60(c, m);
                        c.A0 = 2u;
                        c.A1 = 1u;
                        c.RA = 2148011744u;
                        func_80046D74(c, m);
                        c.RA = 2148011752u;
                        func_80047F98(c, m);
                    }
                }
            }
        }
        // Runs on every path, after all calls.
        c.V0 = mem.ReadU32(c.S0 + 8u);
        mem.WriteU32(c.S0 + 12u, c.V0);
        c.RA = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// Switches between two setups chosen by A0, and A1 = 1 adds extra steps before and after. S1
    /// is the block at main block +144, S3 keeps A0 and S4 keeps A1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80080F7C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 40u;
        mem.WriteU32(c.SP + 28u, c.S3);
        mem.WriteU32(c.SP + 32u, c.S4);
        c.S4 = c.A1;
        c.V1 = 528482304u;
        c.V1 = mem.ReadU32(c.V1 + 164u);
        c.V0 = 1u;
        mem.WriteU32(c.SP + 36u, c.RA);
        mem.WriteU32(c.SP + 24u, c.S2);
        mem.WriteU32(c.SP + 20u, c.S1);
        mem.WriteU32(c.SP + 16u, c.S0);
        c.S1 = mem.ReadU32(c.V1 + 144u);
        // Only A1 == 1 walks the list from main block +116 (next pointer at +96). Each nonzero
        // function word at +72 is run through the dispatcher with the word at +76 as A0 and then
        // cleared, so it runs at most once. func_80048214 is called after the walk.
        if (c.S4 != c.V0) {
            c.S3 = c.A0;
        } else {
            c.S3 = c.A0;
            c.S0 = mem.ReadU32(c.V1 + 116u);
            if (c.S0 != 0u) {
                do {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.S0 + 72u);
                    if (c.V0 != 0u) {
                        c.A0 = mem.ReadU32(c.S0 + 76u);
                        c.RA = 2148012000u;
                        Dispatcher.Call(c, m, c.V0);
                        mem.WriteU32(c.S0 + 72u, 0u);
                    }
                    c.S0 = mem.ReadU32(c.S0 + 96u);
                } while (c.S0 != 0u);
            }
            c.RA = 2148012028u;
            func_80048214(c, m);
        }
        // The main block is read again after the calls. V0 is the first list node, and its
        // halfword +12 is cleared on both branches.
        c.V1 = 528482304u;
        c.V1 = mem.ReadU32(c.V1 + 164u);
        c.V0 = mem.ReadU32(c.V1 + 116u);
        c.S2 = 1u;
        // For A0 other than 1, writes block offsets 20520 and 20568 as addresses at +72 and +180
        // of the block at 2148335616+20656. It then calls func_8003C534 with the word at +176 of
        // the record at main block +8 and with 2148401152-8736. Last, it sets S1+248 to 0, S1+250
        // to 1 and block byte +134 to 16.
        if (c.S3 != c.S2) {
            mem.WriteU16(c.V0 + 12u, (ushort)0);
            c.S0 = 2148335616u;
            c.S0 = c.S0 + 20656u;
            c.V0 = 2148335616u;
            c.V0 = c.V0 + 20520u;
            mem.WriteU32(c.S0 + 72u, c.V0);
            c.V0 = 2148335616u;
            c.V0 = c.V0 + 20568u;
            mem.WriteU32(c.S0 + 180u, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 8u);
            c.A1 = 2148401152u;
            c.A0 = mem.ReadU32(c.V0 + 176u);
            c.A1 = c.A1 - 8736u;
            c.RA = 2148012180u;
            func_8003C534(c, m);
            c.V0 = 16u;
            mem.WriteU16(c.S1 + 248u, (ushort)0);
            mem.WriteU16(c.S1 + 250u, (ushort)c.S2);
            mem.WriteU8(c.S0 + 134u, (byte)c.V0);
        } else {
            // For A0 == 1, uses offsets 20588 and 20636 and 2148401152-8712, then sets S1+248 to
            // 15, S1+250 to 1 and byte +134 to 0.
            mem.WriteU16(c.V0 + 12u, (ushort)0);
            c.S0 = 2148335616u;
            c.S0 = c.S0 + 20656u;
            c.V0 = 2148335616u;
            c.V0 = c.V0 + 20588u;
            mem.WriteU32(c.S0 + 72u, c.V0);
            c.V0 = 2148335616u;
            c.V0 = c.V0 + 20636u;
            mem.WriteU32(c.S0 + 180u, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 8u);
            c.A1 = 2148401152u;
            c.A0 = mem.ReadU32(c.V0 + 176u);
            c.A1 = c.A1 - 8712u;
            c.RA = 2148012108u;
            func_8003C534(c, m);
            c.V0 = 15u;
            mem.WriteU16(c.S1 + 248u, (ushort)c.V0);
            mem.WriteU16(c.S1 + 250u, (ushort)c.S3);
            mem.WriteU8(c.S0 + 134u, (byte)0);
        }
        c.V0 = 1u;
        // A1 == 1 also runs func_80047FC8 and then func_8007E214 after the setup.
        if (c.S4 == c.V0) {
            c.RA = 2148012216u;
            func_80047FC8(c, m);
            c.RA = 2148012224u;
            func_8007E214(c, m);
        }
        c.V0 = 528482304u;
        c.V0 = mem.ReadU32(c.V0 + 164u);
        c.V1 = mem.ReadU32(c.V0 + 120u);
        // Word +324 of the record at main block +120 takes 327680 | 32848 = 360528 for any nonzero
        // A0 and 4689 for zero. So A0 = 2 takes the first setup above together with the value
        // 360528.
        if (c.S3 != 0u) {
            c.V0 = 327680u;
            c.V0 = c.V0 | 32848u;
        } else {
            c.V0 = 327680u;
            c.V0 = 4689u;
        }
        mem.WriteU32(c.V1 + 324u, c.V0);
        c.V0 = 528482304u;
        c.V0 = mem.ReadU32(c.V0 + 164u);
        c.A0 = mem.ReadU32(c.V0 + 8u);
        c.V0 = mem.ReadU32(c.A0 + 24u);
        // Sets bit 29 (536870912) of word +24 in the record at main block +8 and keeps its other
        // bits.
        c.V1 = 536870912u;
        c.V0 = c.V0 | c.V1;
        mem.WriteU32(c.A0 + 24u, c.V0);
        c.RA = mem.ReadU32(c.SP + 36u);
        c.S4 = mem.ReadU32(c.SP + 32u);
        c.S3 = mem.ReadU32(c.SP + 28u);
        c.S2 = mem.ReadU32(c.SP + 24u);
        c.S1 = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }
    /// <summary>
    /// Sets or clears bit 0 of flag bytes in the byte arrays of the first two list nodes (head at
    /// main block +116, next at +96); each array is found through node +4, then +32, then +20.
    /// Entries of two adjacent tables give each byte's offset (halfword +0) and a limit (halfword
    /// +2). The first table at 2148401152-2364 has 7 four-byte entries, and the second starts 28 =
    /// 7*4 bytes later with 8 entries.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008112C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.A0 = 528482304u;
        c.A0 = mem.ReadU32(c.A0 + 164u);
        // Only when bit 20 (1048576) of main block +80 is clear is the object at main block +128
        // checked; every other path reads the threshold from halfword +96 of the main block.
        c.V1 = 1048576u;
        c.V0 = mem.ReadU32(c.A0 + 80u);
        c.T2 = mem.ReadU32(c.A0 + 144u);
        c.V0 = c.V0 & c.V1;
        bool limitSet = false;
        if (c.V0 == 0u) {
            c.A0 = mem.ReadU32(c.A0 + 128u);
            c.V0 = mem.ReadU32(c.A0 + 128u);
            if (c.V0 != 0u) {
                // The halfword at +8 of the record that the object points to at its own +128
                // indexes the pointer table at GP+1984. Bits 12..14 of the halfword found there
                // ((v & 28672) >> 12, range 0..7) index a byte table. Bit 4 of that byte sets bit
                // 0 of the object's byte +164 and fixes the threshold at 120.
                c.V0 = mem.ReadU16(c.V0 + 8u);
                c.V1 = mem.ReadU32(c.GP + 1984u);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = mem.ReadU32(c.V0 + 0u);
                c.V0 = mem.ReadU16(c.V0 + 0u);
                c.V1 = 2148466688u;
                c.V1 = c.V1 - 10300u;
                c.V0 = c.V0 & 28672u;
                c.V0 = c.V0 >> 12;
                c.V0 = c.V0 + c.V1;
                c.V0 = mem.ReadU8(c.V0 + 0u);
                c.V0 = c.V0 & 16u;
                if (c.V0 == 0u) {
                    c.T0 = 120u;
                } else {
                    c.T0 = 120u;
                    c.V0 = mem.ReadU8(c.A0 + 164u);
                    c.V0 = c.V0 | 1u;
                    mem.WriteU8(c.A0 + 164u, (byte)c.V0);
                    limitSet = true;
                }
            }
        }
        if (!limitSet) {
            c.V0 = 528482304u;
            c.V0 = mem.ReadU32(c.V0 + 164u);
            c.T0 = mem.ReadU16(c.V0 + 96u);
        }
        c.V0 = c.T0 & 65535u;
        // A threshold of 0 sets bit 0 in every listed byte of both nodes and sets bit 4 of main
        // block +84.
        if (c.V0 == 0u) {
            c.A2 = 0u;
            c.A1 = 6u;
            c.V0 = 2148401152u;
            c.V0 = c.V0 - 2364u;
            c.V1 = 528482304u;
            c.V1 = mem.ReadU32(c.V1 + 164u);
            c.A2 = c.V0 + 24u;
            c.A3 = mem.ReadU32(c.V1 + 116u);
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.A3 + 4u);
                c.V0 = mem.ReadU32(c.V0 + 32u);
                c.A0 = mem.ReadU16(c.A2 + 0u);
                c.V1 = mem.ReadU32(c.V0 + 20u);
                // Walks entries from the last (+24) back to the first. The test breaks before the
                // write, so the write after the loop covers the first entry: 6 writes in the loop
                // plus 1 after it make 7.
                c.A2 = c.A2 - 4u;
                c.V1 = c.V1 + c.A0;
                c.V0 = mem.ReadU8(c.V1 + 0u);
                c.A1 = c.A1 - 1u;
                c.V0 = c.V0 | 1u;
                if ((int)c.A1 < 0) {
                    break;
                }
                mem.WriteU8(c.V1 + 0u, (byte)c.V0);
            }
            mem.WriteU8(c.V1 + 0u, (byte)c.V0);
            // The second node uses the 8 entries of the second table, offsets +28 down to +0, with
            // the same extra write after the loop.
            c.A3 = mem.ReadU32(c.A3 + 96u);
            c.A1 = 7u;
            c.V0 = 2148401152u;
            c.V0 = c.V0 - 2336u;
            c.A2 = c.V0 + 28u;
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.A3 + 4u);
                c.V0 = mem.ReadU32(c.V0 + 32u);
                c.A0 = mem.ReadU16(c.A2 + 0u);
                c.V1 = mem.ReadU32(c.V0 + 20u);
                c.A2 = c.A2 - 4u;
                c.V1 = c.V1 + c.A0;
                c.V0 = mem.ReadU8(c.V1 + 0u);
                c.A1 = c.A1 - 1u;
                c.V0 = c.V0 | 1u;
                if ((int)c.A1 < 0) {
                    break;
                }
                mem.WriteU8(c.V1 + 0u, (byte)c.V0);
            }
            mem.WriteU8(c.V1 + 0u, (byte)c.V0);
            c.V1 = 528482304u;
            c.V1 = mem.ReadU32(c.V1 + 164u);
            c.V0 = mem.ReadU32(c.V1 + 84u);
            c.V0 = c.V0 | 16u;
            mem.WriteU32(c.V1 + 84u, c.V0);
        } else {
            // A nonzero threshold walks each table forward. Bit 0 is set when threshold < entry
            // limit and cleared otherwise; threshold 120 clears it for limit 100 and sets it for
            // limit 200.
            c.A2 = 0u;
            c.T1 = c.V0;
            c.V0 = 2148401152u;
            c.V1 = 528482304u;
            c.V1 = mem.ReadU32(c.V1 + 164u);
            c.A1 = c.V0 - 2364u;
            c.A3 = mem.ReadU32(c.V1 + 116u);
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU16(c.A1 + 2u);
                c.V0 = (uint)(c.T1 < c.V0 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = mem.ReadU32(c.A3 + 4u);
                    c.V0 = mem.ReadU32(c.V0 + 32u);
                    c.A0 = mem.ReadU16(c.A1 + 0u);
                    c.V1 = mem.ReadU32(c.V0 + 20u);
                    c.V1 = c.V1 + c.A0;
                    c.V0 = mem.ReadU8(c.V1 + 0u);
                    c.V0 = c.V0 & 254u;
                } else {
                    c.V0 = mem.ReadU32(c.A3 + 4u);
                    c.V0 = mem.ReadU32(c.V0 + 32u);
                    c.A0 = mem.ReadU16(c.A1 + 0u);
                    c.V1 = mem.ReadU32(c.V0 + 20u);
                    c.V1 = c.V1 + c.A0;
                    c.V0 = mem.ReadU8(c.V1 + 0u);
                    c.V0 = c.V0 | 1u;
                }
                mem.WriteU8(c.V1 + 0u, (byte)c.V0);
                c.A2 = c.A2 + 1u;
                // Stops after 7 entries for the first node; the second loop below stops after 8.
                c.V0 = (uint)(c.A2 < 7u ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.A1 = c.A1 + 4u;
            }
            c.A1 = c.A1 + 4u;
            c.A3 = mem.ReadU32(c.A3 + 96u);
            c.A2 = 0u;
            c.T0 = c.T0 & 65535u;
            c.V0 = 2148401152u;
            c.A1 = c.V0 - 2336u;
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU16(c.A1 + 2u);
                c.V0 = (uint)(c.T0 < c.V0 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = mem.ReadU32(c.A3 + 4u);
                    c.V0 = mem.ReadU32(c.V0 + 32u);
                    c.A0 = mem.ReadU16(c.A1 + 0u);
                    c.V1 = mem.ReadU32(c.V0 + 20u);
                    c.V1 = c.V1 + c.A0;
                    c.V0 = mem.ReadU8(c.V1 + 0u);
                    c.V0 = c.V0 & 254u;
                } else {
                    c.V0 = mem.ReadU32(c.A3 + 4u);
                    c.V0 = mem.ReadU32(c.V0 + 32u);
                    c.A0 = mem.ReadU16(c.A1 + 0u);
                    c.V1 = mem.ReadU32(c.V0 + 20u);
                    c.V1 = c.V1 + c.A0;
                    c.V0 = mem.ReadU8(c.V1 + 0u);
                    c.V0 = c.V0 | 1u;
                }
                mem.WriteU8(c.V1 + 0u, (byte)c.V0);
                c.A2 = c.A2 + 1u;
                c.V0 = (uint)(c.A2 < 8u ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.A1 = c.A1 + 4u;
            }
            c.A1 = c.A1 + 4u;
            c.V0 = 528482304u;
            c.V0 = mem.ReadU32(c.V0 + 164u);
            c.V1 = mem.ReadU32(c.V0 + 84u);
            // Clears bit 4 of main block +84 (mask 4294967279 = ~16).
            c.A0 = 4294967279u;
            c.V1 = c.V1 & c.A0;
            mem.WriteU32(c.V0 + 84u, c.V1);
        }
        // When the word at offset 0 of the block at main block +144 equals 8, bit 0 of bytes 6 and
        // 7 of the second node's array is cleared after the loops, overriding either branch.
        c.V1 = mem.ReadU32(c.T2 + 0u);
        c.V0 = 8u;
        if (c.V1 == c.V0) {
            c.V0 = 528482304u;
            c.V0 = mem.ReadU32(c.V0 + 164u);
            c.V0 = mem.ReadU32(c.V0 + 116u);
            c.A3 = mem.ReadU32(c.V0 + 96u);
            c.V0 = mem.ReadU32(c.A3 + 4u);
            c.V0 = mem.ReadU32(c.V0 + 32u);
            c.V1 = mem.ReadU32(c.V0 + 20u);
            c.V0 = mem.ReadU8(c.V1 + 6u);
            c.V0 = c.V0 & 254u;
            mem.WriteU8(c.V1 + 6u, (byte)c.V0);
            c.V0 = mem.ReadU32(c.A3 + 4u);
            c.V0 = mem.ReadU32(c.V0 + 32u);
            c.V1 = mem.ReadU32(c.V0 + 20u);
            c.V0 = mem.ReadU8(c.V1 + 7u);
            c.V0 = c.V0 & 254u;
            mem.WriteU8(c.V1 + 7u, (byte)c.V0);
        }
    }
}
