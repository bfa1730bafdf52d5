/*
 * Copies per-node data from a singly linked list into small fixed slot tables and loads vectors
 * and a matrix into the Gte unit. func_800AB800 and func_800AB8E0 walk the list reached through
 * the word at A0+0x108 and copy data from up to three nodes of kind 2 or 4 into slots inside the
 * A0 block. func_800AB9BC walks a list the same way and fills up to three 6-byte slots at the
 * pointer stored at 0x1F800000+0x5C. It then builds two three-component vectors and writes them, a
 * diagonal matrix and other state to Gte registers. It reads +0x12C of the block at
 * 0x1F800000+0x88, the range func_800AB8E0 fills on its A0, and passes +0x14C, the range
 * func_800AB800 fills, to func_800AFF78, so when that block is their A0 both should run first.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled {
    public static partial class MediEvil_game { 

/// <summary>
/// Nodes link through the word at offset 0, and the word at A0+0x108 holds the address of that link
/// holder, so one dereference yields the first node or 0 for an empty list. T0 counts the slots
/// filled so far, and the loop calls Interrupts.Poll on every pass.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800AB800(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.A3 = a.ReadU32(c.A0 + 0x108);
    c.A3 = a.ReadU32(c.A3);
    // Empty list: nothing is copied and the zero-fill below clears all three slots.
    if(c.A3 == 0) {
        c.T0 = 0;
    } else {
        c.T0 = 0;
        c.T2 = 0x2;
        c.T1 = 0x4;
        c.V1 = c.T0 & 0xFFFF;
        SHORT2:
        Interrupts.Poll(c, m);
        // At most three slots exist, so once three nodes have matched the method returns without
        // the zero-fill, which would have nothing left to clear.
        c.V0 = (c.V1 < 0x3) ? 1u : 0;
        if(c.V0 == 0) {
            return;
        }
        c.V0 = a.ReadU32(c.A3 + 0x8);
        c.A2 = a.ReadU32(c.V0 + 0x2C);
        c.A1 = a.ReadU16(c.A2);
        // Only kind 2 or kind 4 is accepted. Any other value, including 3 and values below 2, goes
        // straight to the next node.
        if(c.A1 != c.T2) {
            c.V0 = ((int)c.A1 < 0x3) ? 1u : 0;
            if(c.V0 != 0 || c.A1 != c.T1) {
                goto SHORT3;
            }
        }
        // Slot i sits 2*i bytes into three parallel halfword arrays at 0x14C, 0x152 and 0x158. The
        // bytes at +4, +5 and +6 of the record are each shifted left by 4, so byte 0x80 is stored
        // as 0x800.
        c.V1 = c.V1 << 1;
        c.V0 = a.ReadU8(c.A2 + 0x4);
        c.V1 = c.A0 + c.V1;
        c.V0 = c.V0 << 4;
        a.WriteU16(c.V1 + 0x14C, (UInt16)c.V0);
        c.V0 = a.ReadU8(c.A2 + 0x5);
        c.V0 = c.V0 << 4;
        a.WriteU16(c.V1 + 0x152, (UInt16)c.V0);
        c.V0 = a.ReadU8(c.A2 + 0x6);
        c.T0 = c.T0 + 1;
        c.V0 = c.V0 << 4;
        a.WriteU16(c.V1 + 0x158, (UInt16)c.V0);
        SHORT3:
        c.A3 = a.ReadU32(c.A3);
        if(c.A3 != 0) {
            c.V1 = c.T0 & 0xFFFF;
            goto SHORT2;
        }
        c.V1 = c.T0 & 0xFFFF;
    }
    // Clears the slots from the current count up to index 2. With one match, slots 1 and 2 get
    // zero in all three arrays.
    c.V1 = c.T0 & 0xFFFF;
    c.V0 = (c.V1 < 0x3) ? 1u : 0;
    if(c.V0 != 0) {
        c.T0 = c.T0 + 1;
        SHORT5:
        Interrupts.Poll(c, m);
        c.V0 = c.V1 << 1;
        c.V1 = c.T0 & 0xFFFF;
        c.V0 = c.A0 + c.V0;
        a.WriteU16(c.V0 + 0x14C, (UInt16)0x0);
        a.WriteU16(c.V0 + 0x152, (UInt16)0x0);
        a.WriteU16(c.V0 + 0x158, (UInt16)0x0);
        c.V0 = (c.V1 < 0x3) ? 1u : 0;
        if(c.V0 != 0) {
            c.T0 = c.T0 + 1;
            goto SHORT5;
        }
    }
    c.T0 = c.T0 + 1;
    return;
}

/// <summary>
/// Walks the same list as func_800AB800 but writes three halfwords per kind-2 node into 6-byte
/// slots at A0+0x12C. It does not clear unused slots, so slots past the count keep their earlier
/// contents.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800AB8E0(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.A2 = a.ReadU32(c.A0 + 0x108);
    c.A2 = a.ReadU32(c.A2);
    if(c.A2 == 0) {
        c.T0 = 0;
        return;
    }
    c.T0 = 0;
    c.T2 = 0x2;
    c.T1 = 0x4;
    c.A1 = c.T0 & 0xFFFF;
    SHORT7:
    Interrupts.Poll(c, m);
    c.V0 = (c.A1 < 0x3) ? 1u : 0;
    if(c.V0 == 0) {
        return;
    }
    c.A3 = a.ReadU32(c.A2 + 0x8);
    c.V0 = a.ReadU32(c.A3 + 0x2C);
    c.V1 = a.ReadU16(c.V0);
    // Kind 4 takes a slot index without writing it, because SHORT9 only increments T0. For
    // example, a list of kind 4 then kind 2 puts the kind-2 data in slot 1 at A0+0x132.
    if(c.V1 != c.T2) {
        c.V0 = ((int)c.V1 < 0x3) ? 1u : 0;
        if(c.V0 != 0 || c.V1 != c.T1) {
            goto SHORT8;
        }
        goto SHORT9;
    }
    // The slot offset is 6*index, built as (i*2+i)*2. The halfwords come from +0x64, +0x6A and
    // +0x70 of the record at node data +0xC, which is re-read through the node for each field.
    c.V1 = c.A1 << 1;
    c.V1 = c.V1 + c.A1;
    c.V0 = a.ReadU32(c.A3 + 0xC);
    c.V1 = c.V1 << 1;
    c.V0 = a.ReadU16(c.V0 + 0x64);
    c.V1 = c.A0 + c.V1;
    a.WriteU16(c.V1 + 0x12C, (UInt16)c.V0);
    c.V0 = a.ReadU32(c.A2 + 0x8);
    c.V0 = a.ReadU32(c.V0 + 0xC);
    c.V0 = a.ReadU16(c.V0 + 0x6A);
    a.WriteU16(c.V1 + 0x12E, (UInt16)c.V0);
    c.V0 = a.ReadU32(c.A2 + 0x8);
    c.V0 = a.ReadU32(c.V0 + 0xC);
    c.V0 = a.ReadU16(c.V0 + 0x70);
    c.T0 = c.T0 + 1;
    a.WriteU16(c.V1 + 0x130, (UInt16)c.V0);
    goto SHORT8;
    SHORT9:
    c.T0 = c.T0 + 1;
    SHORT8:
    c.A2 = a.ReadU32(c.A2);
    if(c.A2 != 0) {
        c.A1 = c.T0 & 0xFFFF;
        goto SHORT7;
    }
    c.A1 = c.T0 & 0xFFFF;
    return;
}

/// <summary>
/// A0 is the object block, A1 a bit mask, and A2 and A3 addresses of three-byte sets. A1 and A2 are
/// kept at SP+0x5C and SP+0x60 so they survive the calls. The returned mask has bit 1 set when
/// control registers 13–15 are written at the end, and bit 0 set by the Gpf step or the matrix
/// load.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800AB9BC(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.V0 = 0x1F800000;
    c.V0 = a.ReadU32(c.V0 + 0x88);
    c.SP = c.SP - 0x58;
    a.WriteU32(c.SP + 0x48, c.S6);
    c.S6 = c.A0;
    a.WriteU32(c.SP + 0x50, c.FP);
    c.FP = c.A3;
    a.WriteU32(c.SP + 0x44, c.S5);
    c.S5 = 0;
    a.WriteU32(c.SP + 0x38, c.S2);
    a.WriteU32(c.SP + 0x54, c.RA);
    a.WriteU32(c.SP + 0x4C, c.S7);
    a.WriteU32(c.SP + 0x40, c.S4);
    a.WriteU32(c.SP + 0x3C, c.S3);
    a.WriteU32(c.SP + 0x34, c.S1);
    a.WriteU32(c.SP + 0x30, c.S0);
    a.WriteU32(c.SP + 0x5C, c.A1);
    a.WriteU32(c.SP + 0x60, c.A2);
    c.S3 = a.ReadU32(c.V0 + 0x108);
    c.V0 = a.ReadU16(c.V0 + 0x11E);
    c.S7 = 0x1F800000;
    c.S7 = a.ReadU32(c.S7 + 0x5C);
    // The loop runs when the halfword at +0x11E is nonzero and object flag 4 is set. Otherwise
    // flag 2 selects the plain slot copy at SHORT12, and with neither flag the loop still runs.
    if(c.V0 == 0) {
        c.S2 = c.S5;
    } else {
        c.S2 = c.S5;
        c.V0 = a.ReadU16(c.S6 + 0xA);
        c.V0 = c.V0 & 0x4;
        if(c.V0 != 0) {
            goto SHORT11;
        }
    }
    c.V0 = a.ReadU16(c.S6 + 0xA);
    c.V0 = c.V0 & 0x2;
    if(c.V0 != 0) {
        c.V0 = 0x1F800000;
        goto SHORT12;
    }
    c.V0 = 0x1F800000;
    SHORT11:
    c.V0 = a.ReadU16(c.S6 + 0xA);
    c.V0 = c.V0 & 0x80;
    if(c.V0 != 0) {
        c.S4 = a.ReadU32(c.S6 + 0xC);
    } else {
        c.V0 = a.ReadU32(c.S6 + 0xC);
        c.S4 = c.V0 + 0x60;
    }
    SHORT13:
    Interrupts.Poll(c, m);
    // S3 starts at the link holder, so the first dereference gives the first node. The loop stops
    // at the end of the list or after three slots.
    c.S3 = a.ReadU32(c.S3);
    if(c.S3 == 0) {
        c.A1 = c.S2 & 0xFFFF;
        goto SHORT14;
    }
    c.A1 = c.S2 & 0xFFFF;
    c.V0 = (c.A1 < 0x3) ? 1u : 0;
    if(c.V0 == 0) {
        goto SHORT14;
    }
    c.A0 = a.ReadU32(c.S3 + 0x8);
    c.S1 = a.ReadU32(c.A0 + 0x2C);
    c.V0 = a.ReadU16(c.S6 + 0xA);
    c.V1 = a.ReadU16(c.S1);
    // A node is used only if its kind shares a bit with the object flags. Otherwise kinds with bit
    // 0x2 or 0x4 still take a slot filled with zeros (the block after this one), and other kinds
    // are skipped.
    c.V0 = c.V0 & c.V1;
    if(c.V0 == 0) {
        c.V0 = 0x2;
    } else {
        c.V0 = 0x2;
        c.V1 = c.V1 & 0xFFFF;
        if(c.V1 == c.V0) {
            c.V0 = ((int)c.V1 < 0x3) ? 1u : 0;
        } else {
            c.V0 = ((int)c.V1 < 0x3) ? 1u : 0;
            if(c.V0 != 0) {
                c.V0 = 0x4;
                goto SHORT13;
            }
            c.V0 = 0x4;
            if(c.V1 != c.V0) {
                goto SHORT13;
            }
            goto SHORT15;
        }
        // Kind 2 copies the halfwords at +4, +0xA and +0x10 of the node's transform record into
        // slot S2 at S7+6*S2.
        c.V0 = a.ReadU16(c.A0 + 0xA);
        c.V0 = c.V0 & 0x80;
        if(c.V0 == 0) {
            c.V1 = c.S2 & 0xFFFF;
            goto SHORT16;
        }
        c.V1 = c.S2 & 0xFFFF;
        c.S0 = a.ReadU32(c.A0 + 0xC);
        c.V0 = c.V1 << 1;
        goto SHORT17;
        SHORT16:
        c.V0 = a.ReadU32(c.A0 + 0xC);
        c.S0 = c.V0 + 0x60;
        c.V0 = c.V1 << 1;
        SHORT17:
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 1;
        c.V1 = a.ReadU16(c.S0 + 0x4);
        c.V0 = c.S7 + c.V0;
        a.WriteU16(c.V0, (UInt16)c.V1);
        c.V1 = a.ReadU16(c.S0 + 0xA);
        a.WriteU16(c.V0 + 0x2, (UInt16)c.V1);
        c.V1 = a.ReadU16(c.S0 + 0x10);
        c.S2 = c.S2 + 1;
        a.WriteU16(c.V0 + 0x4, (UInt16)c.V1);
        goto SHORT13;
        SHORT15:
        c.V0 = a.ReadU16(c.A0 + 0xA);
        c.V0 = c.V0 & 0x80;
        if(c.V0 == 0) {
            c.A1 = c.S6 + 0x10;
        } else {
            c.A1 = c.S6 + 0x10;
            c.S0 = a.ReadU32(c.A0 + 0xC);
            goto SHORT18;
        }
        c.V0 = a.ReadU32(c.A0 + 0xC);
        c.S0 = c.V0 + 0x60;
        SHORT18:
        c.A0 = a.ReadU32(c.S6 + 0xC);
        c.A2 = c.SP + 0x10;
        c.A0 = c.A0 + 0x60;
        c.RA = 0x800ABB70;
        func_800A4880(c, m);
        // Each component becomes (buffer + S4 field − node field) >> 4, using fields +0x14, +0x18
        // and +0x1C. It is stored back into the buffer and squared, and the three squares are
        // summed into S0.
        c.V0 = a.ReadU32(c.SP + 0x10);
        c.V1 = a.ReadU32(c.S4 + 0x14);
        c.A0 = a.ReadU32(c.S0 + 0x14);
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 - c.A0;
        c.V0 = (UInt32)((int)c.V0 >> 4);
        {
            Int64 n = (Int64)((int)c.V0)*((int)c.V0);
            c.LO = (UInt32)n;
            c.HI = (UInt32)(n>>32);
        };
        a.WriteU32(c.SP + 0x10, (UInt32)c.V0);
        c.V0 = a.ReadU32(c.SP + 0x14);
        c.V1 = a.ReadU32(c.S4 + 0x18);
        c.A0 = a.ReadU32(c.S0 + 0x18);
        c.V0 = c.V0 + c.V1;
        c.A2 = c.LO;
        c.V0 = c.V0 - c.A0;
        c.V0 = (UInt32)((int)c.V0 >> 4);
        {
            Int64 n = (Int64)((int)c.V0)*((int)c.V0);
            c.LO = (UInt32)n;
            c.HI = (UInt32)(n>>32);
        };
        a.WriteU32(c.SP + 0x14, (UInt32)c.V0);
        c.V1 = a.ReadU32(c.S4 + 0x1C);
        c.V0 = a.ReadU32(c.SP + 0x18);
        c.A0 = a.ReadU32(c.S0 + 0x1C);
        c.V0 = c.V0 + c.V1;
        c.A1 = c.LO;
        c.V0 = c.V0 - c.A0;
        c.V0 = (UInt32)((int)c.V0 >> 4);
        {
            Int64 n = (Int64)((int)c.V0)*((int)c.V0);
            c.LO = (UInt32)n;
            c.HI = (UInt32)(n>>32);
        };
        a.WriteU32(c.SP + 0x18, (UInt32)c.V0);
        c.A0 = a.ReadU32(c.S1 + 0x8);
        c.V0 = c.A2 + c.A1;
        c.V1 = c.LO;
        c.S0 = c.V0 + c.V1;
        // With w8 and wC the words at +8 and +0xC of the kind record, the quotient is ((sum −
        // (w8>>8)) << 8) / ((wC − w8) >> 8), and the factor is 0x1000 − (quotient << 4). Example:
        // w8=0x1000, wC=0x11000 and sum=0x90 give 0x8000/0x100 = 0x80, so the factor is
        // 0x1000−0x800 = 0x800.
        c.V0 = a.ReadU32(c.S1 + 0xC);
        c.V1 = c.A0 >> 8;
        c.V0 = c.V0 - c.A0;
        c.V0 = c.V0 >> 8;
        c.V1 = c.S0 - c.V1;
        c.S0 = c.V1 << 8;
        if(c.V0 != 0) {
            if(c.S0 == 0x80000000 && c.V0 == 0xFFFFFFFF)
            {
                c.LO = 0x80000000;
                c.HI = 0x0;
            }
            else
            {
                c.LO = (UInt32)((Int32)c.S0 / (Int32)c.V0);
                c.HI = (UInt32)((Int32)c.S0 % (Int32)c.V0);
            }
        }
        c.S0 = c.LO;
        c.V0 = 0x1000;
        c.V1 = c.S0 << 4;
        c.S0 = c.V0 - c.V1;
        // The factor is clamped to 0..0x1000: negative results become 0 and anything above 0x1000
        // becomes 0x1000.
        if((Int32)c.S0 < 0) {
            c.V0 = ((Int32)c.S0 < 0x1001) ? 1u : 0;
        } else {
            c.V0 = ((Int32)c.S0 < 0x1001) ? 1u : 0;
            if(c.V0 == 0) {
                c.V0 = 0x1000;
                goto SHORT19;
            }
            c.V0 = 0x1000;
        }
        if((Int32)c.S0 >= 0) {
            c.V0 = c.S0;
        } else {
            c.V0 = c.S0;
            c.V0 = 0x0;
        }
        SHORT19:
        c.S0 = c.V0;
        c.A0 = c.SP + 0x10;
        c.A1 = c.A0;
        c.RA = 0x800ABC40;
        // func_800A4B9C gets SP+0x10 as both source and destination, so it rewrites the vector in
        // place before scaling.
        func_800A4B9C(c, m);
        c.V0 = a.ReadU32(c.SP + 0x10);
        {
            // Each component is multiplied by the factor and shifted right by 12, so factor 0x800
            // halves it. The results land in slot S2.
            Int64 n = (Int64)((int)c.V0)*((int)c.S0);
            c.LO = (UInt32)n;
            c.HI = (UInt32)(n>>32);
        };
        c.V0 = c.S2 & 0xFFFF;
        c.V1 = c.V0 << 1;
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 << 1;
        c.V1 = c.S7 + c.V1;
        c.T0 = c.LO;
        c.V0 = (UInt32)((int)c.T0 >> 12);
        a.WriteU16(c.V1, (UInt16)c.V0);
        c.V0 = a.ReadU32(c.SP + 0x14);
        {
            Int64 n = (Int64)((int)c.V0)*((int)c.S0);
            c.LO = (UInt32)n;
            c.HI = (UInt32)(n>>32);
        };
        c.T0 = c.LO;
        c.V0 = (UInt32)((int)c.T0 >> 12);
        a.WriteU16(c.V1 + 0x2, (UInt16)c.V0);
        c.V0 = a.ReadU32(c.SP + 0x18);
        {
            Int64 n = (Int64)((int)c.V0)*((int)c.S0);
            c.LO = (UInt32)n;
            c.HI = (UInt32)(n>>32);
        };
        c.S2 = c.S2 + 1;
        c.T0 = c.LO;
        c.V0 = (UInt32)((int)c.T0 >> 12);
        a.WriteU16(c.V1 + 0x4, (UInt16)c.V0);
        goto SHORT13;
    }
    // A zeroed slot still advances S2, so later nodes land in later slots.
    c.V0 = c.V1 & 0x6;
    if(c.V0 == 0) {
        c.V0 = c.A1 << 1;
    } else {
        c.V0 = c.A1 << 1;
        c.S2 = c.S2 + 1;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 1;
        c.V0 = c.S7 + c.V0;
        a.WriteU16(c.V0, (UInt16)0x0);
        a.WriteU16(c.V0 + 0x2, (UInt16)0x0);
        a.WriteU16(c.V0 + 0x4, (UInt16)0x0);
    }
    goto SHORT13;
    SHORT12:
    c.A0 = 0x1F800000;
    c.A0 = a.ReadU32(c.A0 + 0x88);
    c.V1 = a.ReadU32(c.A0 + 0x12C);
    a.WriteU32(c.V0 + 0x3C, c.V1);
    c.V1 = a.ReadU32(c.A0 + 0x130);
    c.V0 = c.V0 + 0x3C;
    a.WriteU32(c.V0 + 0x4, c.V1);
    c.V1 = a.ReadU32(c.A0 + 0x134);
    a.WriteU32(c.V0 + 0x8, c.V1);
    c.V1 = a.ReadU32(c.A0 + 0x138);
    a.WriteU32(c.V0 + 0xC, c.V1);
    c.V1 = a.ReadU16(c.A0 + 0x13C);
    a.WriteU16(c.V0 + 0x10, (UInt16)c.V1);
    SHORT14:
    c.V0 = a.ReadU16(c.S6 + 0xA);
    c.V0 = c.V0 & 0x1;
    if(c.V0 == 0) {
        c.S5 = c.S5 | 0x2;
        a.WriteU16(c.SP + 0x28, (UInt16)0x0);
        a.WriteU16(c.SP + 0x2A, (UInt16)0x0);
        a.WriteU16(c.SP + 0x2C, (UInt16)0x0);
    } else {
        c.T0 = a.ReadU32(c.SP + 0x5C);
        c.V0 = c.T0 & 0x1;
        if(c.V0 != 0) {
            c.V0 = a.ReadU8(c.FP);
            c.V0 = c.V0 << 4;
            a.WriteU16(c.SP + 0x28, (UInt16)c.V0);
            c.V0 = a.ReadU8(c.FP + 0x1);
            c.V0 = c.V0 << 4;
            a.WriteU16(c.SP + 0x2A, (UInt16)c.V0);
            c.V0 = a.ReadU8(c.FP + 0x2);
            c.S5 = c.S5 | 0x2;
        } else {
            c.V1 = 0x1F800000;
            c.V1 = a.ReadU32(c.V1 + 0x88);
            c.V0 = a.ReadU8(c.V1 + 0x16C);
            c.V0 = c.V0 << 4;
            a.WriteU16(c.SP + 0x28, (UInt16)c.V0);
            c.V0 = a.ReadU8(c.V1 + 0x16D);
            c.V0 = c.V0 << 4;
            a.WriteU16(c.SP + 0x2A, (UInt16)c.V0);
            c.V0 = a.ReadU8(c.V1 + 0x16E);
        }
        c.V0 = c.V0 << 4;
        a.WriteU16(c.SP + 0x2C, (UInt16)c.V0);
    }
    // The SP+0x20 vector takes the three bytes at A2 shifted left by 5 when A1 bit 1 is set, so
    // 0xFF gives 0x1FE0. Otherwise each component is 0x1000.
    c.T0 = a.ReadU32(c.SP + 0x5C);
    c.V0 = c.T0 & 0x2;
    if(c.V0 != 0) {
        c.T0 = a.ReadU32(c.SP + 0x60);
        c.V0 = a.ReadU8(c.T0);
        c.V0 = c.V0 << 5;
        a.WriteU16(c.SP + 0x20, (UInt16)c.V0);
        c.V0 = a.ReadU8(c.T0 + 0x1);
        c.V0 = c.V0 << 5;
        a.WriteU16(c.SP + 0x22, (UInt16)c.V0);
        c.V0 = a.ReadU8(c.T0 + 0x2);
        c.V0 = c.V0 << 5;
    } else {
        c.V0 = 0x1000;
        a.WriteU16(c.SP + 0x20, (UInt16)c.V0);
        a.WriteU16(c.SP + 0x22, (UInt16)c.V0);
    }
    a.WriteU16(c.SP + 0x24, (UInt16)c.V0);
    c.V0 = 0x800F0000;
    c.A0 = c.V0 - 0x11B4;
    // When the signed halfword at 0x800EEE58 is not 0x1000, it goes to Gte data register 8. Both
    // vectors then pass through Gte.Gpf via registers 9–11 with the results written back in place,
    // and S5 gains bits 0 and 1.
    c.V1 = (UInt32)(Int16)a.ReadU16(c.A0 + 0xC);
    c.V0 = 0x1000;
    if(c.V1 != c.V0) {
        c.A0 = a.ReadU16(c.A0 + 0xC);
        Gte.Write(8, c.A0);
        c.V0 = c.SP + 0x28;
        c.T4 = a.ReadU16(c.V0);
        c.T5 = a.ReadU16(c.V0 + 0x2);
        c.T6 = a.ReadU16(c.V0 + 0x4);
        Gte.Write(9, c.T4);
        Gte.Write(10, c.T5);
        Gte.Write(11, c.T6);
        Gte.Gpf(12,   false);
        c.T4 = Gte.Read(9);
        c.T5 = Gte.Read(10);
        c.T6 = Gte.Read(11);
        a.WriteU16(c.V0, (UInt16)c.T4);
        a.WriteU16(c.V0 + 0x2, (UInt16)c.T5);
        a.WriteU16(c.V0 + 0x4, (UInt16)c.T6);
        c.V0 = c.SP + 0x20;
        c.T4 = a.ReadU16(c.V0);
        c.T5 = a.ReadU16(c.V0 + 0x2);
        c.T6 = a.ReadU16(c.V0 + 0x4);
        Gte.Write(9, c.T4);
        Gte.Write(10, c.T5);
        Gte.Write(11, c.T6);
        Gte.Gpf(12,   false);
        c.T4 = Gte.Read(9);
        c.T5 = Gte.Read(10);
        c.T6 = Gte.Read(11);
        a.WriteU16(c.V0, (UInt16)c.T4);
        a.WriteU16(c.V0 + 0x2, (UInt16)c.T5);
        a.WriteU16(c.V0 + 0x4, (UInt16)c.T6);
        c.S5 = c.S5 | 0x3;
    }
    // The matrix step runs when A1 bit 1 is set or the Gpf step set S5 bit 0. Otherwise control
    // jumps to the final check.
    c.T0 = a.ReadU32(c.SP + 0x5C);
    c.V0 = c.T0 & 0x2;
    if(c.V0 != 0) {
        c.A1 = 0x1F800000;
    } else {
        c.A1 = 0x1F800000;
        c.V0 = c.S5 & 0x1;
        if(c.V0 == 0) {
            c.V0 = c.S5 & 0x2;
            goto SHORT20;
        }
        c.V0 = c.S5 & 0x2;
    }
    // Clears the 18 bytes at 0x1F800000+0x60 before func_800AFF78 runs; this block is later loaded
    // into control registers 16–20.
    a.WriteU32(c.A1 + 0x60, (UInt32)0x0);
    c.A1 = c.A1 + 0x60;
    a.WriteU32(c.A1 + 0x4, (UInt32)0x0);
    a.WriteU32(c.A1 + 0x8, (UInt32)0x0);
    a.WriteU32(c.A1 + 0xC, (UInt32)0x0);
    a.WriteU16(c.A1 + 0x10, (UInt16)0x0);
    // Stores the SP+0x20 components at halfword positions 0, 4 and 8 of the block at 0x800F39C4,
    // the diagonal of a 3×3 layout. It then loads that block's five words into control registers
    // 0–4.
    c.V1 = a.ReadU16(c.SP + 0x20);
    c.A0 = a.ReadU16(c.SP + 0x24);
    c.V0 = 0x800F0000;
    a.WriteU16(c.V0 + 0x39C4, (UInt16)c.V1);
    c.V1 = a.ReadU16(c.SP + 0x22);
    c.V0 = c.V0 + 0x39C4;
    a.WriteU16(c.V0 + 0x10, (UInt16)c.A0);
    a.WriteU16(c.V0 + 0x8, (UInt16)c.V1);
    c.T4 = a.ReadU32(c.V0);
    c.T5 = a.ReadU32(c.V0 + 0x4);
    Gte.WriteControl(0, c.T4, 0x800ABF1C);
    Gte.WriteControl(1, c.T5, 0x800ABF20);
    c.T4 = a.ReadU32(c.V0 + 0x8);
    c.T5 = a.ReadU32(c.V0 + 0xC);
    c.T6 = a.ReadU32(c.V0 + 0x10);
    Gte.WriteControl(2, c.T4, 0x800ABF30);
    Gte.WriteControl(3, c.T5, 0x800ABF34);
    Gte.WriteControl(4, c.T6, 0x800ABF38);
    c.A0 = 0x1F800000;
    c.A0 = a.ReadU32(c.A0 + 0x88);
    // func_800AFF78 gets +0x14C of the shared block, the offset where func_800AB800 writes its
    // three halfword arrays.
    c.A0 = c.A0 + 0x14C;
    c.RA = 0x800ABF4C;
    func_800AFF78(c, m);
    c.T0 = 0x1F800000;
    c.T0 = c.T0 + 0x60;
    c.T4 = a.ReadU32(c.T0);
    c.T5 = a.ReadU32(c.T0 + 0x4);
    Gte.WriteControl(16,  c.T4);
    Gte.WriteControl(17,  c.T5);
    c.T4 = a.ReadU32(c.T0 + 0x8);
    c.T5 = a.ReadU32(c.T0 + 0xC);
    c.T6 = a.ReadU32(c.T0 + 0x10);
    Gte.WriteControl(18,  c.T4);
    Gte.WriteControl(19,  c.T5);
    Gte.WriteControl(20,  c.T6);
    c.S5 = c.S5 | 0x1;
    // The SP+0x28 vector goes into data registers 0–1 as two words and is run through Gte.MvmvaOp.
    // The values read from registers 9–11 replace it.
    c.V0 = c.SP + 0x28;
    c.T4 = a.ReadU32(c.V0) & 0xFFFFFFFF;
    Gte.Write(0,   c.T4);
    c.T5 = a.ReadU32(c.V0 + 0x4) & 0xFFFFFFFF;
    Gte.Write(1,   c.T5);
    Gte.MvmvaOp(12,   false, 0, 0, 3);
    c.T4 = Gte.Read(9);
    c.T5 = Gte.Read(10);
    c.T6 = Gte.Read(11);
    a.WriteU16(c.V0, (UInt16)c.T4);
    a.WriteU16(c.V0 + 0x2, (UInt16)c.T5);
    a.WriteU16(c.V0 + 0x4, (UInt16)c.T6);
    c.S5 = c.S5 | 0x2;
    c.V0 = c.S5 & 0x2;
    SHORT20:
    if(c.V0 == 0) {
        c.V0 = c.SP + 0x28;
    } else {
        c.V0 = c.SP + 0x28;
        c.T4 = (UInt32)(Int32)(Int16)a.ReadU16(c.V0);
        c.T5 = (UInt32)(Int32)(Int16)a.ReadU16(c.V0 + 0x2);
        c.T6 = (UInt32)(Int32)(Int16)a.ReadU16(c.V0 + 0x4);
        Gte.WriteControl(13,   c.T4);
        Gte.WriteControl(14,   c.T5);
        Gte.WriteControl(15,   c.T6);
    }
    c.V0 = c.S5;
    c.RA = a.ReadU32(c.SP + 0x54);
    c.FP = a.ReadU32(c.SP + 0x50);
    c.S7 = a.ReadU32(c.SP + 0x4C);
    c.S6 = a.ReadU32(c.SP + 0x48);
    c.S5 = a.ReadU32(c.SP + 0x44);
    c.S4 = a.ReadU32(c.SP + 0x40);
    c.S3 = a.ReadU32(c.SP + 0x3C);
    c.S2 = a.ReadU32(c.SP + 0x38);
    c.S1 = a.ReadU32(c.SP + 0x34);
    c.S0 = a.ReadU32(c.SP + 0x30);
    c.SP = c.SP + 0x58;
    return;
}

    }
}
