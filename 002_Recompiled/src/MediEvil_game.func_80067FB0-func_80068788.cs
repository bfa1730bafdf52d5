/*
 * Handle-indexed 108-byte slots are looked up, unlinked, reconfigured and spawned here, and one
 * routine builds a combined data block. Each method works on a shared CpuContext register set and
 * a PSMemory image, and keeps stack-saved registers in memory below SP. func_80068458 turns a
 * handle into a slot address, and several methods go through it before touching slot fields.
 * func_8006820C releases one slot: it unlinks it from a doubly linked list and pushes it on a
 * stack reached through GP+1612. func_800682B4 applies that release to every node of a circular
 * list. func_800684B4 lays out a block of 16-byte group entries, 32-byte entries and a 512-byte
 * tail from a source returned by func_800A8648.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80067FB0(CpuContext c, IMemory m) {
        // The cast means m must be a PSMemory; any other IMemory throws InvalidCastException.
        ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - 48u;
        a.WriteU32(c.SP + 32u, c.S2);
        c.S2 = c.A0;
        // 4294836224 | 65535 gives a mask with only bit 16 clear, used below to clear bit 16 of
        // the object's word at +44.
        c.V1 = 4294836224u;
        c.V1 = c.V1 | 65535u;
        c.V0 = 2148466688u;
        a.WriteU32(c.SP + 28u, c.S1);
        // S1 is a fixed buffer; func_800234C4 gets this buffer, the record at object+16 and 32 as
        // arguments.
        c.S1 = c.V0 + 1732u;
        c.A0 = c.S1;
        c.A2 = 32u;
        a.WriteU32(c.SP + 44u, c.RA);
        a.WriteU32(c.SP + 40u, c.S4);
        a.WriteU32(c.SP + 36u, c.S3);
        a.WriteU32(c.SP + 24u, c.S0);
        c.S0 = a.ReadU32(c.S2 + 16u);
        c.V0 = a.ReadU32(c.S2 + 44u);
        c.A1 = c.S0;
        c.V0 = c.V0 & c.V1;
        a.WriteU32(c.S2 + 44u, c.V0);
        c.RA = 2147909632u;
        func_800234C4(c, m);
        c.V0 = a.ReadU16(c.S0 + 30u);
        if (c.V0 == 0u) {
            a.WriteU8(c.S1 + 28u, (byte)0);
        }
        // The pass count is 1 when the halfword at +102 is nonzero, otherwise the signed halfword
        // at +104.
        c.V0 = (uint)(short)a.ReadU16(c.S2 + 102u);
        c.S3 = 1u;
        if (c.V0 == 0u) {
            c.S3 = (uint)(short)a.ReadU16(c.S2 + 104u);
        }
        c.A1 = c.S2;
        c.V0 = 2148466688u;
        c.S4 = c.V0 + 1732u;
        // A1 starts as the object. Later passes have A1 holding the slot that func_80068458
        // returned in the previous pass. That slot's +104 was written as S1, so each pass reads
        // one less.
        do {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = (uint)(short)a.ReadU16(c.A1 + 104u);
            c.S1 = c.V0 - 1u;
            c.V0 = (uint)(sbyte)a.ReadU8(c.S0 + 28u);
            c.V1 = (uint)(sbyte)a.ReadU8(c.S0 + 5u);
            // The value is template byte +28 minus S1. Example: +28 = 3 and S1 = 1 give 2, and
            // with signed byte +5 = 4 the buffer byte +9 becomes template byte +9 plus 8.
            c.A0 = c.V0 - c.S1;
            long b = (long)(int)c.A0 * (long)(int)c.V1;
            c.LO = (uint)b;
            c.HI = (uint)(b >> 32);
            c.V0 = a.ReadU8(c.S0 + 9u);
            c.V1 = c.LO;
            c.V0 = c.V0 + c.V1;
            a.WriteU8(c.S4 + 9u, (byte)c.V0);
            c.V0 = (uint)(sbyte)a.ReadU8(c.S0 + 29u);
            // The same difference scales signed byte +29, and the result is added to byte +26. For
            // example, 2 × -10 = -20 on 100 gives 80.
            long e = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)e;
            c.HI = (uint)(e >> 32);
            c.A0 = c.LO;
            c.V0 = a.ReadU8(c.S0 + 26u);
            // A negative sum is floored at 0. A positive one is capped at 127, so 120 + 20 = 140
            // becomes 127.
            if ((int)c.A0 < 0) {
                c.V1 = c.V0 + c.A0;
                c.A0 = c.V1;
                if ((int)c.V1 < 0) {
                    c.V1 = 0u;
                    c.A0 = c.V1;
                }
            } else {
                c.A0 = c.V0 + c.A0;
                c.V0 = (uint)((int)c.A0 < 128 ? 1 : 0);
                c.V1 = 127u;
                if (c.V0 != 0u) {
                    c.V1 = c.A0;
                }
                c.A0 = c.V1;
            }
            // A result of 0 ends the loop at once, so no further slots are spawned and the
            // remaining count is ignored.
            if (c.A0 == 0u) {
                break;
            }
            a.WriteU8(c.S4 + 26u, (byte)c.A0);
            c.V0 = a.ReadU32(c.S0);
            c.V0 = c.V0 & 1u;
            // Bit 0 of the template's first word chooses 191 over 190 as the first argument to
            // func_80066E28. The other argument registers and the stack argument are zero, apart
            // from A2 from object+24.
            c.A0 = 190u;
            if (c.V0 != 0u) {
                c.A0 = 191u;
            }
            c.A1 = 0u;
            a.WriteU32(c.SP + 16u, 0u);
            c.A2 = a.ReadU32(c.S2 + 24u);
            c.A3 = c.A1;
            c.RA = 2147909868u;
            func_80066E28(c, m);
            c.A0 = c.V0;
            // A1 = 0 makes func_80068458 skip its handle check, so the slot is taken from the
            // index alone.
            c.A1 = 0u;
            c.RA = 2147909880u;
            func_80068458(c, m);
            c.A1 = c.V0;
            if (c.A1 != 0u) {
                c.V0 = a.ReadU32(c.S2 + 44u);
                c.V0 = c.V0 & 64u;
                // With bit 6 set in the object, three words at object+24's target are copied into
                // the slot at +28..+36. Slot+24 is pointed at slot+28, and bits 6 and 7 (192) are
                // set in slot+44.
                if (c.V0 != 0u) {
                    c.V0 = a.ReadU32(c.S2 + 24u);
                    c.V0 = a.ReadU32(c.V0);
                    a.WriteU32(c.A1 + 28u, c.V0);
                    c.V0 = a.ReadU32(c.S2 + 24u);
                    c.V1 = a.ReadU32(c.A1 + 44u);
                    c.V0 = a.ReadU32(c.V0 + 4u);
                    a.WriteU32(c.A1 + 32u, c.V0);
                    c.V0 = a.ReadU32(c.S2 + 24u);
                    c.V1 = c.V1 | 192u;
                    c.A0 = a.ReadU32(c.V0 + 8u);
                    c.V0 = c.A1 + 28u;
                    a.WriteU32(c.A1 + 24u, c.V0);
                    a.WriteU32(c.A1 + 44u, c.V1);
                    a.WriteU32(c.A1 + 36u, c.A0);
                }
                a.WriteU32(c.A1 + 16u, c.S0);
                // A positive remaining count is stored as the slot's count. At zero or below, bit
                // 16 is cleared in slot+44 instead.
                if ((int)c.S1 > 0) {
                    a.WriteU16(c.A1 + 104u, (ushort)c.S1);
                } else {
                    c.V1 = 4294836224u;
                    c.V0 = a.ReadU32(c.A1 + 44u);
                    c.V1 = c.V1 | 65535u;
                    c.V0 = c.V0 & c.V1;
                    a.WriteU32(c.A1 + 44u, c.V0);
                }
            }
            c.S3 = c.S3 - 1u;
        } while (c.S3 != 0u);
        // Saved registers are restored from the same offsets they were stored at, and SP is
        // returned to its entry value.
        c.RA = a.ReadU32(c.SP + 44u);
        c.S4 = a.ReadU32(c.SP + 40u);
        c.S3 = a.ReadU32(c.SP + 36u);
        c.S2 = a.ReadU32(c.SP + 32u);
        c.S1 = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 48u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800681AC(CpuContext c, IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 20u, c.RA);
        a.WriteU32(c.SP + 16u, c.S0);
        // A0 points at a 4-byte table entry. Its record is taken and the entry is cleared before
        // anything else.
        c.S0 = a.ReadU32(c.A0);
        a.WriteU32(c.A0, 0u);
        c.V0 = a.ReadU32(c.S0 + 44u);
        c.V1 = 4194304u;
        // Only bit 22 of the record's word at +44 survives this mask; every other flag is dropped.
        c.V0 = c.V0 & c.V1;
        a.WriteU32(c.S0 + 44u, c.V0);
        c.V0 = 2148466688u;
        c.V0 = c.V0 + 1476u;
        // Shifting left 14 then arithmetic right 16 equals the byte offset divided by 4,
        // sign-extended from 16 bits. An entry 12 bytes past the table base gives index 3.
        c.A0 = c.A0 - c.V0;
        c.A0 = c.A0 << 14;
        c.A0 = (uint)((int)c.A0 >> 16);
        c.RA = 2147910120u;
        func_800AE60C(c, m);
        // After func_800AE60C, the record's +12 link is cleared and bit 20 is set in +44.
        c.V0 = a.ReadU32(c.S0 + 44u);
        c.V1 = 1048576u;
        a.WriteU32(c.S0 + 12u, 0u);
        c.V0 = c.V0 | c.V1;
        a.WriteU32(c.S0 + 44u, c.V0);
        c.RA = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006820C(CpuContext c, IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 20u, c.S1);
        // -1 in A0 means no handle, and nothing is done. The same -1 is later written into the
        // slot's handle word.
        c.S1 = uint.MaxValue;
        a.WriteU32(c.SP + 24u, c.RA);
        a.WriteU32(c.SP + 16u, c.S0);
        if (c.A0 != c.S1) {
            c.RA = 2147910188u;
            // A1 is passed through from the caller. func_800682B4 sets it to 0, so the slot is
            // found without checking its stored handle.
            func_80068458(c, m);
            c.S0 = c.V0;
            if (c.S0 != 0u) {
                // A nonzero +12 is a table entry pointer, released through func_800681AC before
                // the slot is freed.
                c.A0 = a.ReadU32(c.S0 + 12u);
                if (c.A0 != 0u) {
                    c.RA = 2147910224u;
                    func_800681AC(c, m);
                }
                c.V0 = a.ReadU32(c.S0 + 20u);
                // If +20 holds a pointer, the word it points to is set to -1.
                if (c.V0 != 0u) {
                    a.WriteU32(c.V0, c.S1);
                }
                c.A0 = a.ReadU32(c.GP + 1612u);
                c.V1 = a.ReadU32(c.S0 + 4u);
                c.V0 = a.ReadU32(c.S0);
                // Writing -1 at +8 makes later checked lookups with the old handle fail.
                a.WriteU32(c.S0 + 8u, c.S1);
                // Unlinking: the previous node's next becomes this node's next, then the next
                // node's +4 becomes this node's previous.
                a.WriteU32(c.V1, c.V0);
                c.V1 = a.ReadU32(c.S0);
                c.V0 = a.ReadU32(c.S0 + 4u);
                a.WriteU32(c.V1 + 4u, c.V0);
                // The slot address is pushed on the stack at GP+1612, which then moves up by 4
                // bytes. The count at GP+1648 drops by one.
                a.WriteU32(c.A0, c.S0);
                c.V0 = a.ReadU32(c.GP + 1648u);
                c.A0 = c.A0 + 4u;
                a.WriteU32(c.GP + 1612u, c.A0);
                c.V0 = c.V0 - 1u;
                a.WriteU32(c.GP + 1648u, c.V0);
            }
        }
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800682B4(CpuContext c, IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - 32u;
        c.V0 = 2148466688u;
        a.WriteU32(c.SP + 16u, c.S0);
        // The word at this address is a circular list's sentinel; its first word is the first
        // node. An empty list points back to the sentinel.
        c.S0 = a.ReadU32(c.V0 - 3080u);
        c.V0 = c.V0 - 3080u;
        a.WriteU32(c.SP + 24u, c.RA);
        a.WriteU32(c.SP + 20u, c.S1);
        c.V1 = c.S0;
        if (c.S0 != c.V0) {
            c.S1 = c.V0;
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // The handle and the next pointer are read before func_8006820C runs, because that
                // call unlinks the node.
                c.A0 = a.ReadU32(c.V1 + 8u);
                c.S0 = a.ReadU32(c.V1);
                c.A1 = 0u;
                c.RA = 2147910380u;
                func_8006820C(c, m);
                if (c.S0 == c.S1) {
                    break;
                }
                c.V1 = c.S0;
            }
            c.V1 = c.S0;
        }
        c.RA = 2147910396u;
        // func_80067410 is called whether or not the list was empty.
        func_80067410(c, m);
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80068310(CpuContext c, IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - 48u;
        a.WriteU32(c.SP + 32u, c.S0);
        // The incoming A2 and A3 are kept in S0 and S1, because the lookup call uses the argument
        // registers.
        c.S0 = c.A2;
        a.WriteU32(c.SP + 36u, c.S1);
        a.WriteU32(c.SP + 40u, c.RA);
        c.S1 = c.A3;
        c.RA = 2147910444u;
        func_80068458(c, m);
        c.V1 = c.V0;
        if (c.V1 != 0u) {
            c.V0 = a.ReadU32(c.V1 + 12u);
            c.A0 = 2148466688u;
            // Nothing is called unless the slot has a table entry at +12; its index is computed as
            // in func_800681AC.
            if (c.V0 != 0u) {
                c.A0 = c.A0 + 1476u;
                c.A0 = c.V0 - c.A0;
                c.A0 = c.A0 << 14;
                c.A0 = (uint)((int)c.A0 >> 16);
                c.V0 = c.S0 << 16;
                // Signed halfwords at +84, +80 and +86 become A1..A3, and +88 goes in the first
                // stack argument. The caller's A2 and A3, sign-extended from 16 bits, go at SP+20
                // and SP+24 for func_800AED24.
                c.A1 = (uint)(short)a.ReadU16(c.V1 + 84u);
                c.A2 = (uint)(short)a.ReadU16(c.V1 + 80u);
                c.A3 = (uint)(short)a.ReadU16(c.V1 + 86u);
                c.V1 = (uint)(short)a.ReadU16(c.V1 + 88u);
                c.V0 = (uint)((int)c.V0 >> 16);
                a.WriteU32(c.SP + 20u, c.V0);
                c.V0 = c.S1 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                a.WriteU32(c.SP + 24u, c.V0);
                a.WriteU32(c.SP + 16u, c.V1);
                c.RA = 2147910536u;
                func_800AED24(c, m);
            }
        }
        c.RA = a.ReadU32(c.SP + 40u);
        c.S1 = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 48u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006839C(CpuContext c, IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.S0);
        a.WriteU32(c.SP + 20u, c.RA);
        c.S0 = c.A2;
        c.RA = 2147910576u;
        func_80068458(c, m);
        c.A0 = c.V0;
        c.V1 = 524288u;
        if (c.A0 != 0u) {
            c.V0 = a.ReadU32(c.A0 + 44u);
            // The low 16 bits of A2 are stored at +100, and bit 19 (524288) is set in +44.
            a.WriteU16(c.A0 + 100u, (ushort)c.S0);
            c.V0 = c.V0 | c.V1;
            a.WriteU32(c.A0 + 44u, c.V0);
        }
        c.RA = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800683DC(CpuContext c, IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.V0 = 2148401152u;
        c.V0 = c.V0 - 20284u;
        // A0 indexes 32-byte records: index 2 writes byte A1 at base + 64 + 26.
        c.A0 = c.A0 << 5;
        c.A0 = c.A0 + c.V0;
        a.WriteU8(c.A0 + 26u, (byte)c.A1);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800683F4(CpuContext c, IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 16u, c.S0);
        // The fifth argument is read from the caller's frame, 48 bytes above this method's SP.
        c.S0 = a.ReadU32(c.SP + 48u);
        a.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A2;
        a.WriteU32(c.SP + 24u, c.S2);
        a.WriteU32(c.SP + 28u, c.RA);
        c.S2 = c.A3;
        c.RA = 2147910680u;
        func_80068458(c, m);
        c.A0 = c.V0;
        // The span end minus start is scaled by 65536 and divided by the step count. Start 10, end
        // 30 and count 4 give (20 << 16) / 4 = 327680, which is 5 × 65536.
        c.V0 = c.S2 - c.S1;
        if (c.A0 != 0u) {
            c.V0 = c.V0 << 16;
            if (c.S0 != 0u) {
                // This pair is handled apart because int.MinValue / -1 overflows in C#. The fixed
                // results stand in for that one division.
                if (c.V0 == 2147483648u && c.S0 == uint.MaxValue) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.S0);
                    c.HI = (uint)((int)c.V0 % (int)c.S0);
                }
            }
            c.V0 = c.LO;
            c.V1 = c.S1 << 16;
            // The start, scaled by 65536, goes at +60, the step count at +68 and the per-step
            // value at +64.
            a.WriteU32(c.A0 + 60u, c.V1);
            a.WriteU16(c.A0 + 68u, (ushort)c.S0);
            a.WriteU32(c.A0 + 64u, c.V0);
        }
        c.RA = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80068458(CpuContext c, IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
        // The top byte of the handle is the slot index. The shifts and subtractions compute index
        // × 108, so handle 0x03000005 gives offset 324.
        c.V1 = c.A0 >> 24;
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 2;
        c.V1 = 2148466688u;
        c.V1 = c.V1 - 2972u;
        c.A2 = c.V0 + c.V1;
        c.V0 = 1u;
        // Only A1 == 1 checks the slot's stored word at +8 against the full handle, giving 0 on
        // mismatch. Any other A1 returns the slot unchecked.
        if (c.A1 != c.V0) {
            c.V0 = c.A2;
            return;
        }
        c.V1 = a.ReadU32(c.A2 + 8u);
        if (c.V1 != c.A0) {
            c.V0 = 0u;
            return;
        }
        c.V0 = c.A2;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800684A4(CpuContext c, IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
        // The two arguments are just stored in two GP-relative words; nothing else happens.
        a.WriteU32(c.GP + 1640u, c.A0);
        a.WriteU32(c.GP + 1624u, c.A1);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800684B4(CpuContext c, IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - 64u;
        a.WriteU32(c.SP + 48u, c.S6);
        c.S6 = c.A0;
        a.WriteU32(c.SP + 60u, c.RA);
        a.WriteU32(c.SP + 56u, c.FP);
        a.WriteU32(c.SP + 52u, c.S7);
        a.WriteU32(c.SP + 44u, c.S5);
        a.WriteU32(c.SP + 40u, c.S4);
        a.WriteU32(c.SP + 36u, c.S3);
        a.WriteU32(c.SP + 32u, c.S2);
        a.WriteU32(c.SP + 28u, c.S1);
        a.WriteU32(c.SP + 24u, c.S0);
        c.A0 = a.ReadU32(c.S6);
        c.S2 = 0u;
        c.RA = 2147910896u;
        // S7 is the source returned by func_800A8648. Its records start at +2080, spaced 512 bytes
        // apart, and the halfword at +18 gives their count n.
        func_800A8648(c, m);
        c.A1 = c.S2;
        c.S7 = c.V0;
        c.A3 = c.S7 + 2080u;
        c.S5 = c.A3;
        a.WriteU32(c.SP + 16u, c.A3);
        c.V0 = a.ReadU16(c.S7 + 18u);
        c.V1 = 4294967280u;
        // R = 2n rounded up to a multiple of 16, kept at SP+20. The block size is R × 32 + 2592,
        // so n = 10 gives R = 32 and 3616 bytes.
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + 15u;
        c.V0 = c.V0 & c.V1;
        a.WriteU32(c.SP + 20u, c.V0);
        c.V0 = c.V0 << 5;
        c.S0 = c.V0 + 2592u;
        c.A0 = c.S0;
        c.RA = 2147910956u;
        func_800A403C(c, m);
        c.A1 = c.S2;
        c.A2 = c.S0;
        // The block layout is: 32-byte header at +0, 128 group entries of 16 bytes at +32, R
        // entries of 32 bytes at +2080, then 512 bytes.
        a.WriteU32(c.S6 + 12u, c.V0);
        c.A0 = c.V0;
        c.V1 = c.V0 + 32u;
        c.V0 = c.V0 + 2080u;
        a.WriteU32(c.S6 + 16u, c.V1);
        a.WriteU32(c.S6 + 20u, c.V0);
        c.RA = 2147910992u;
        // func_8002348C gets the block, 0 and the size. func_800234C4 then gets the block, the
        // source and 32 for the header.
        func_8002348C(c, m);
        c.A1 = c.S7;
        c.A0 = a.ReadU32(c.S6 + 12u);
        c.A2 = 32u;
        c.RA = 2147911008u;
        func_800234C4(c, m);
        c.S1 = a.ReadU32(c.S6 + 20u);
        c.V1 = a.ReadU16(c.S7 + 18u);
        c.S3 = a.ReadU32(c.S6 + 16u);
        if (c.V1 != 0u) {
            c.FP = 127u;
            c.S4 = c.S7 + 2093u;
            c.S0 = c.S3 + 12u;
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // A new 16-byte group entry starts every 8 records. Its byte 0 is min(2 × (n − i),
                // 16), so n = 10 gives 16 for group 0 and 4 for group 1.
                c.V0 = c.S2 & 7u;
                if (c.V0 == 0u) {
                    c.V0 = c.V1 - c.S2;
                    c.V1 = c.V0 << 1;
                    c.V0 = (uint)((int)c.V1 < 17 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.V1 = 16u;
                    }
                    c.V0 = 224u;
                    a.WriteU8(c.S3, (byte)c.V1);
                    a.WriteU8(c.S0 - 9u, (byte)c.V0);
                    c.V0 = 64u;
                    a.WriteU8(c.S0 - 11u, (byte)c.FP);
                    a.WriteU8(c.S0 - 10u, (byte)0);
                    a.WriteU8(c.S0 - 8u, (byte)c.V0);
                    a.WriteU8(c.S0 - 7u, (byte)0);
                    a.WriteU16(c.S0 - 6u, (ushort)0);
                    a.WriteU32(c.S0 - 4u, 0u);
                    a.WriteU32(c.S0, 0u);
                    c.S0 = c.S0 + 16u;
                    c.S3 = c.S3 + 16u;
                }
                c.A0 = c.S1;
                c.A1 = c.S5;
                c.A2 = 32u;
                // Bytes +12 and +13 of the current source record are set to 127 before it is used.
                a.WriteU8(c.S4 - 1u, (byte)c.FP);
                a.WriteU8(c.S4, (byte)c.FP);
                c.RA = 2147911148u;
                func_800234C4(c, m);
                // Each record yields two consecutive 32-byte entries. Both carry group number i >>
                // 3 at +20, and the second also gets 255 at byte 1.
                c.V0 = (uint)((int)c.S2 >> 3);
                a.WriteU16(c.S1 + 20u, (ushort)c.V0);
                c.S1 = c.S1 + 32u;
                c.A0 = c.S1;
                c.A1 = c.S1 - 32u;
                c.A2 = 32u;
                c.RA = 2147911176u;
                func_800234C4(c, m);
                c.S2 = c.S2 + 1u;
                c.V0 = 255u;
                a.WriteU8(c.S1 + 1u, (byte)c.V0);
                c.S1 = c.S1 + 32u;
                c.S4 = c.S4 + 512u;
                c.V1 = a.ReadU16(c.S7 + 18u);
                c.V0 = (uint)((int)c.S2 < (int)c.V1 ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.S5 = c.S5 + 512u;
            }
            c.S5 = c.S5 + 512u;
        }
        c.V0 = a.ReadU16(c.S7 + 18u);
        c.A3 = a.ReadU32(c.SP + 20u);
        c.V0 = c.V0 << 1;
        // R − 2n padding entries are filled from the first 32-byte entry; n = 10 pads 12.
        c.S2 = c.A3 - c.V0;
        c.A0 = c.S1;
        if ((int)c.S2 > 0) {
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A1 = a.ReadU32(c.S6 + 20u);
                c.A2 = 32u;
                c.S2 = c.S2 - 1u;
                c.S1 = c.S1 + c.A2;
                c.RA = 2147911260u;
                func_800234C4(c, m);
                if ((int)c.S2 <= 0) {
                    break;
                }
                c.A0 = c.S1;
            }
            c.A0 = c.S1;
        }
        c.V0 = a.ReadU32(c.S6 + 16u);
        c.V1 = a.ReadU32(c.S6 + 12u);
        c.V0 = c.S3 - c.V0;
        c.V0 = (uint)((int)c.V0 >> 4);
        // Header +18 gets the number of group entries written, and +20 gets 2n.
        a.WriteU16(c.V1 + 18u, (ushort)c.V0);
        c.V0 = a.ReadU16(c.S7 + 18u);
        c.V1 = a.ReadU32(c.S6 + 12u);
        c.V0 = c.V0 << 1;
        a.WriteU16(c.V1 + 20u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.S6 + 12u);
        c.V1 = a.ReadU16(c.V0 + 18u);
        c.V0 = 128u;
        // The group slots left out of 128 are filled from the first group entry with 16 bytes
        // each, and their byte 0 is cleared.
        c.S2 = c.V0 - c.V1;
        c.A2 = 512u;
        if ((int)c.S2 > 0) {
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A0 = c.S3;
                c.A2 = 16u;
                c.A1 = a.ReadU32(c.S6 + 16u);
                c.S2 = c.S2 - 1u;
                c.RA = 2147911352u;
                func_800234C4(c, m);
                a.WriteU8(c.S3, (byte)0);
                if ((int)c.S2 <= 0) {
                    break;
                }
                c.S3 = c.S3 + 16u;
            }
            c.S3 = c.S3 + 16u;
            // A2 is reset to 512 because the padding loop left 16, and the final call below relies
            // on 512.
            c.A2 = 512u;
        }
        c.A0 = a.ReadU32(c.S6 + 12u);
        c.V0 = a.ReadU16(c.S7 + 18u);
        c.V1 = a.ReadU16(c.A0 + 20u);
        c.V0 = c.V0 << 4;
        // The header word at +12 is reduced by (16n − 2n) × 32. For n = 10 that is 4480.
        c.S0 = c.V0 - c.V1;
        c.V0 = a.ReadU32(c.A0 + 12u);
        c.V1 = c.S0 << 5;
        c.V0 = c.V0 - c.V1;
        a.WriteU32(c.A0 + 12u, c.V0);
        c.A3 = a.ReadU32(c.SP + 20u);
        c.A0 = a.ReadU32(c.S6 + 20u);
        c.A1 = a.ReadU16(c.S7 + 18u);
        c.V0 = c.A3 << 5;
        c.A0 = c.A0 + c.V0;
        c.A3 = a.ReadU32(c.SP + 16u);
        c.A1 = c.A1 << 9;
        c.A1 = c.A3 + c.A1;
        c.RA = 2147911440u;
        // This copy call gets the 512 source bytes after the n records, with the region after the
        // entry area as destination.
        func_800234C4(c, m);
        c.RA = a.ReadU32(c.SP + 60u);
        c.FP = a.ReadU32(c.SP + 56u);
        c.S7 = a.ReadU32(c.SP + 52u);
        c.S6 = a.ReadU32(c.SP + 48u);
        c.S5 = a.ReadU32(c.SP + 44u);
        c.S4 = a.ReadU32(c.SP + 40u);
        c.S3 = a.ReadU32(c.SP + 36u);
        c.S2 = a.ReadU32(c.SP + 32u);
        c.S1 = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 64u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80068740(CpuContext c, IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.V0 = 2148466688u;
        c.V0 = a.ReadU32(c.V0 - 4532u);
        c.SP = c.SP - 24u;
        // Bit 1 of the global word decides between func_800AE748 and func_800AE758. Either way,
        // the halfword at GP+1620 drops by one afterwards.
        c.V0 = c.V0 & 2u;
        a.WriteU32(c.SP + 16u, c.RA);
        if (c.V0 != 0u) {
            c.RA = 2147911520u;
            func_800AE748(c, m);
        } else {
            c.RA = 2147911536u;
            func_800AE758(c, m);
        }
        c.V0 = a.ReadU16(c.GP + 1620u);
        c.RA = a.ReadU32(c.SP + 16u);
        c.V0 = c.V0 - 1u;
        a.WriteU16(c.GP + 1620u, (ushort)c.V0);
        c.SP = c.SP + 24u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80068788(CpuContext c, IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A1;
        a.WriteU32(c.SP + 20u, c.RA);
        c.V0 = a.ReadU32(c.S0 + 8u);
        // The low 16 bits of A0 go at +0, and the halfwords at +2, +4 and +6 are zeroed.
        a.WriteU16(c.S0, (ushort)c.A0);
        a.WriteU16(c.S0 + 2u, (ushort)0u);
        a.WriteU16(c.S0 + 4u, (ushort)0u);
        a.WriteU16(c.S0 + 6u, (ushort)0u);
        // func_800A403C is called with A0 × 8 only when +8 is zero. An existing pointer at +8 is
        // kept, even if A0 has changed.
        if (c.V0 == 0u) {
            c.A0 = c.A0 & 65535u;
            c.A0 = c.A0 << 3;
            c.A1 = 0u;
            c.RA = 2147911616u;
            func_800A403C(c, m);
            a.WriteU32(c.S0 + 8u, c.V0);
        }
        c.RA = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
}
}
