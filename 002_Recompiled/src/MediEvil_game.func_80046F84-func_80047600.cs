/*
 * These methods act on the object whose address sits in the word at 528482304 + 164, called the
 * current object here. Some keep its bookkeeping: four index slots at +100, a list at +56 linked
 * through +20, and an index choice in the record at +116. Others manage children: a parent holds
 * its first child at +60, and each child links prev at +0, next at +4 and parent at +60.
 * func_800472F8 builds children and func_8004759C unlinks one. func_8004752C and func_80047600
 * walk the children by pointing the current-object word at each one in turn, then restore the
 * parent from GP+1388.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
namespace Recompiled {
public static partial class MediEvil_game {
/// <summary>
/// Adds the signed byte index A0 to the current object's slots at +100 to +103, where -1 marks an
/// empty slot. It leaves the slots untouched if the table at [[P+8]+120] is zero or A0 is already
/// in a slot, and an empty slot 0 simply takes A0. Otherwise slots are scanned from 0, and any slot
/// whose 8-byte entry has a lower byte 6 than A0's entry is replaced with A0. The scan stops at the
/// first empty slot without filling it.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80046F84(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory) m;
    c.V1 = 528482304u;
    c.V1 = a.ReadU32(c.V1 + 164u);
    c.V0 = a.ReadU32(c.V1 + 8u);
    c.A3 = a.ReadU32(c.V0 + 120u);
    if (c.A3 == 0u) { 
        c.V0 = 4294967295u;
        return;
    }
    c.V0 = 4294967295u;
    // Slots are sign-extended, so an empty byte of 255 reads as 4294967295 and equals V0.
    c.A1 = (uint)(sbyte)a.ReadU8(c.V1 + 100u);
    if (c.A1 == c.V0) { 
        a.WriteU8(c.V1 + 100u, (byte)c.A0);
        return;
    }
    if (c.A1 != c.A0) { 
        c.V0 = (uint)(sbyte)a.ReadU8(c.V1 + 101u);
        if (c.V0 != c.A0) { 
            c.V0 = (uint)(sbyte)a.ReadU8(c.V1 + 102u);
            if (c.V0 != c.A0) { 
                c.V0 = (uint)(sbyte)a.ReadU8(c.V1 + 103u);
                if (c.V0 == c.A0) { 
                    c.A1 = 0u;
                    return;
                }
                c.A1 = 0u;
                c.T1 = 4294967295u;
                c.T0 = c.A0 << 3;
                do {
                    Interrupts.Poll(c, m);
                    c.V0 = 528482304u;
                    c.V0 = a.ReadU32(c.V0 + 164u);
                    c.A2 = c.V0 + c.A1;
                    c.V0 = (uint)(sbyte)a.ReadU8(c.A2 + 100u);
                    if (c.V0 == c.T1) { 
                        c.V0 = c.V0 << 3;
                        return;
                    }
                    c.V0 = c.V0 << 3;
                    c.V1 = a.ReadU32(c.A3 + 12u);
                    c.V0 = c.V0 + c.V1;
                    c.V1 = c.T0 + c.V1;
                    // Example: slot 0 holds 2, entry 2 has byte 3 and entry 7 has byte 9. With A0
                    // = 7, 3 < 9, so slot 0 becomes 7, and the scan still goes on to slot 1.
                    c.V0 = a.ReadU8(c.V0 + 6u);
                    c.V1 = a.ReadU8(c.V1 + 6u);
                    c.V0 = c.V0 < c.V1 ? 1u : 0u;
                    if (c.V0 != 0) { 
                        a.WriteU8(c.A2 + 100u, (byte)c.A0);
                    }
                    c.A1 = c.A1 + 1u;
                    c.V0 = (uint)(c.A1 < 4u ? 1 : 0);
                } while (c.V0 != 0);
            }
        }
    }
}

/// <summary>
/// With A0 = 1, passes each node of the list at current object +56 whose first halfword is 1 to
/// func_80043590 and unlinks it, keeping the other nodes. With any other A0, passes every node to
/// func_80043590 and then clears the list head.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80047064(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory) m;
    c.V0 = 528482304u;
    c.V0 = a.ReadU32(c.V0 + 164u);
    c.SP = c.SP - 32u;
    a.WriteU32(c.SP + 28u, c.RA);
    a.WriteU32(c.SP + 24u, c.S2);
    a.WriteU32(c.SP + 20u, c.S1);
    a.WriteU32(c.SP + 16u, c.S0);
    // S1 is the address of the link that points at the visited node, either the head or a kept
    // node's +20, so unlinking takes a single store.
    c.S1 = c.V0 + 56u;
    c.S0 = a.ReadU32(c.V0 + 56u);
    c.V0 = 1u;
    if (c.A0 == c.V0) { 
        if (c.S0 == 0u) { 
            c.S2 = c.V0;
        } else
        {
            c.S2 = c.V0;
            do {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU16(c.S0);
                if (c.V0 == c.S2) { 
                    c.A0 = c.S0;
                    c.RA = 2147774644u;
                    func_80043590(c, m);
                    // The walk continues from the +20 field as it reads after func_80043590
                    // returns.
                    c.V0 = a.ReadU32(c.S0 + 20u);
                    a.WriteU32(c.S1, c.V0);
                } else
                {
                    c.S1 = c.S0 + 20u;
                }
                c.S0 = a.ReadU32(c.S0 + 20u);
            } while (c.S0 != 0u);
        }
    } else
    {
        if (c.S0 != 0u) { 
            do {
                Interrupts.Poll(c, m);
                c.A0 = c.S0;
                c.RA = 2147774700u;
                func_80043590(c, m);
                c.S0 = a.ReadU32(c.S0 + 20u);
            } while (c.S0 != 0u);
        }
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        a.WriteU32(c.V0 + 56u, 0u);
    }
    c.RA = a.ReadU32(c.SP + 28u);
    c.S2 = a.ReadU32(c.SP + 24u);
    c.S1 = a.ReadU32(c.SP + 20u);
    c.S0 = a.ReadU32(c.SP + 16u);
    c.SP = c.SP + 32u;
}

/// <summary>
/// Sets R+33, where R is the record at current object +116, to whichever index has the larger byte
/// 3 in the pointer table at [[P+8]+76]. The two choices are the present R+33 and the low 7 bits of
/// R+32; ties go to the latter, and that choice also sets bit 7 of R+32. It then calls
/// func_800328BC. Example: candidate 5 with byte 12 against present 3 with byte 10 stores 5 and
/// sets bit 7; if the candidate's byte were 7 instead, 3 would stay.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80047124(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory) m;
    c.A0 = 528482304u;
    c.A0 = a.ReadU32(c.A0 + 164u);
    c.SP = c.SP - 24u;
    a.WriteU32(c.SP + 16u, c.RA);
    c.A1 = a.ReadU32(c.A0 + 116u);
    c.V0 = a.ReadU8(c.A1 + 32u);
    c.V1 = a.ReadU8(c.A1 + 32u);
    c.V0 = c.V0 >> 7;
    c.T0 = c.V0 ^ 1u;
    c.A2 = c.V1 & 127u;
    c.V0 = a.ReadU16(c.A1 + 36u);
    c.V1 = a.ReadU32(c.A0 + 8u);
    c.V0 = c.V0 & 8u;
    c.A3 = a.ReadU32(c.V1 + 76u);
    if (c.V0 == 0u) { 
        c.A0 = 0u;
        c.A0 = a.ReadU8(c.A1 + 33u);
        c.V0 = c.A0 << 2;
        c.V0 = c.V0 + c.A3;
        c.V0 = a.ReadU32(c.V0);
        c.V1 = a.ReadU8(c.V0 + 3u);
    } else
    {
        // With flag 8 set, the present index counts as byte 0, so the candidate always wins.
        c.A0 = 0u;
        c.V1 = c.A0;
    }
    c.V0 = c.A2 << 2;
    c.V0 = c.V0 + c.A3;
    c.V0 = a.ReadU32(c.V0);
    c.V0 = a.ReadU8(c.V0 + 3u);
    c.V0 = c.V0 < c.V1 ? 1u : 0u;
    if (c.V0 == 0u) { 
        c.A0 = c.A2;
    }
    c.V1 = a.ReadU16(c.A1 + 36u);
    c.V0 = c.V1 & 8u;
    if (c.V0 == 0u) { 
        c.V0 = c.V1 & 4u;
    } else
    {
        c.V0 = c.V1 & 4u;
        bool noFlag = c.V0 == 0u;
        c.V0 = 1u;
        // With flag 8 set, R+35 becomes 255 unless flag 4 is set and bit 7 of R+32 was already set
        // on entry.
        if (noFlag || c.T0 == c.V0) { 
            c.V0 = 255u;
            a.WriteU8(c.A1 + 35u, (byte)c.V0);
        }
    }
    if (c.A0 != c.A2) { 
        a.WriteU8(c.A1 + 33u, (byte)c.A0);
    } else
    {
        a.WriteU8(c.A1 + 33u, (byte)c.A0);
        c.V0 = a.ReadU8(c.A1 + 32u);
        c.V0 = c.V0 | 128u;
        a.WriteU8(c.A1 + 32u, (byte)c.V0);
    }
    c.RA = 2147774976u;
    func_800328BC(c, m);
    c.RA = a.ReadU32(c.SP + 16u);
    c.SP = c.SP + 24u;
}

/// <summary>
/// Runs the action for the halfword code at [GP+1364]. Codes 1 to 6 select a word from the jump
/// table at 2148270080 + 22672, and any other code does nothing. The targets shown either call
/// func_800458E8, call func_80042A34 with -2 or -3, run three calls on the current object and copy
/// a byte to its +53, or do nothing.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80047210(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory) m;
    c.V0 = a.ReadU32(c.GP + 1364u);
    c.SP = c.SP - 24u;
    a.WriteU32(c.SP + 16u, c.RA);
    c.V0 = a.ReadU16(c.V0);
    // Code 0 wraps to 4294967295 here, so one unsigned test rejects it along with every code above
    // 6.
    c.V1 = c.V0 - 1u;
    c.V0 = (uint)(c.V1 < 6u ? 1 : 0);
    if (c.V0 == 0u) { 
        c.V0 = 2148270080u;
    } else
    {
        c.V0 = 2148270080u;
        c.V0 = c.V0 + 22672u;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = a.ReadU32(c.V1);
        uint target = c.V0;
        switch (target) {
            case 2147775056u:
                c.V0 = a.ReadU32(c.GP + 1364u);
                c.A0 = a.ReadU32(c.V0 + 4u);
                c.A1 = a.ReadU32(c.V0 + 8u);
                c.RA = 2147775080u;
                func_800458E8(c, m);
                break;
            case 2147775088u:
                c.A0 = 528482304u;
                c.A0 = a.ReadU32(c.A0 + 164u);
                c.A1 = 4294967294u;
                c.RA = 2147775104u;
                func_80042A34(c, m);
                break;
            case 2147775112u:
                c.A0 = 528482304u;
                c.A0 = a.ReadU32(c.A0 + 164u);
                c.A1 = 4294967293u;
                c.RA = 2147775128u;
                func_80042A34(c, m);
                break;
            case 2147775136u:
                c.A0 = 528482304u;
                c.A0 = a.ReadU32(c.A0 + 164u);
                c.RA = 2147775152u;
                func_800429A0(c, m);
                c.A0 = 528482304u;
                c.A0 = a.ReadU32(c.A0 + 164u);
                c.A1 = 0u;
                c.RA = 2147775168u;
                func_800428B0(c, m);
                c.A0 = 528482304u;
                c.A0 = a.ReadU32(c.A0 + 164u);
                c.RA = 2147775184u;
                func_80043A98(c, m);
                c.V0 = a.ReadU32(c.GP + 1364u);
                c.V1 = 528482304u;
                c.V1 = a.ReadU32(c.V1 + 164u);
                c.V0 = a.ReadU8(c.V0 + 8u);
                a.WriteU8(c.V1 + 53u, (byte)c.V0);
                break;
            case 2147775208u:
                break;
            default:
                // Any other target is left to pop this 24-byte frame itself, as the next four
                // methods do.
                Dispatcher.Call(c, m, c.V0);
                return;
        }
    }
    c.RA = a.ReadU32(c.SP + 16u);
    c.SP = c.SP + 24u;
}

/// <summary>
/// Same as a case of func_80047210 but entered directly. It pops a 24-byte frame it never pushed,
/// so func_80047210's frame must still be on the stack.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80047250(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory) m;
    c.V0 = a.ReadU32(c.GP + 1364u);
    c.A0 = a.ReadU32(c.V0 + 4u);
    c.A1 = a.ReadU32(c.V0 + 8u);
    c.RA = 2147775080u;
    func_800458E8(c, m);
    c.RA = a.ReadU32(c.SP + 16u);
    c.SP = c.SP + 24u;
}

/// <summary>
/// The -2 case of func_80047210, with the same need for that method's frame.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80047270(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory) m;
    c.A0 = 528482304u;
    c.A0 = a.ReadU32(c.A0 + 164u);
    c.A1 = 4294967294u;
    c.RA = 2147775104u;
    func_80042A34(c, m);
    c.RA = a.ReadU32(c.SP + 16u);
    c.SP = c.SP + 24u;
}

/// <summary>
/// The -3 case of func_80047210, with the same need for that method's frame.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80047288(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory) m;
    c.A0 = 528482304u;
    c.A0 = a.ReadU32(c.A0 + 164u);
    c.A1 = 4294967293u;
    c.RA = 2147775128u;
    func_80042A34(c, m);
    c.RA = a.ReadU32(c.SP + 16u);
    c.SP = c.SP + 24u;
}

/// <summary>
/// The four-step case of func_80047210, with the same need for that method's frame.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_800472A0(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory) m;
    c.A0 = 528482304u;
    c.A0 = a.ReadU32(c.A0 + 164u);
    c.RA = 2147775152u;
    func_800429A0(c, m);
    c.A0 = 528482304u;
    c.A0 = a.ReadU32(c.A0 + 164u);
    c.A1 = 0u;
    c.RA = 2147775168u;
    func_800428B0(c, m);
    c.A0 = 528482304u;
    c.A0 = a.ReadU32(c.A0 + 164u);
    c.RA = 2147775184u;
    func_80043A98(c, m);
    c.V0 = a.ReadU32(c.GP + 1364u);
    c.V1 = 528482304u;
    c.V1 = a.ReadU32(c.V1 + 164u);
    c.V0 = a.ReadU8(c.V0 + 8u);
    a.WriteU8(c.V1 + 53u, (byte)c.V0);
    c.RA = a.ReadU32(c.SP + 16u);
    c.SP = c.SP + 24u;
}

/// <summary>
/// Builds A0 children of the current object P from 20-byte records at A1, using only the first
/// record for every child when A2 is nonzero. It appends the children to P's child list and returns
/// P in V0, with P current again. Each child is made by filling the 64-byte template at 2148466688
/// - 5744 and passing it to func_8004334C and func_80042F2C. func_80043880 then runs with the new
/// child as the current object.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_800472F8(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory) m;
    c.V0 = 528482304u;
    c.V0 = a.ReadU32(c.V0 + 164u);
    c.SP = c.SP - 48u;
    a.WriteU32(c.SP + 28u, c.S3);
    c.S3 = c.A0;
    a.WriteU32(c.SP + 32u, c.S4);
    c.S4 = c.A1;
    a.WriteU32(c.SP + 40u, c.RA);
    a.WriteU32(c.SP + 36u, c.S5);
    a.WriteU32(c.SP + 24u, c.S2);
    a.WriteU32(c.SP + 20u, c.S1);
    a.WriteU32(c.SP + 16u, c.S0);
    c.S2 = a.ReadU32(c.V0 + 60u);
    a.WriteU32(c.GP + 1388u, c.V0);
    if (c.S2 == 0u) { 
        c.S5 = c.A2;
    } else
    {
        c.S5 = c.A2;
        c.V0 = a.ReadU32(c.S2 + 4u);
        c.S0 = 2148466688u;
        if (c.V0 != 0u) { 
            do {
                Interrupts.Poll(c, m);
                c.S2 = a.ReadU32(c.S2 + 4u);
                c.V0 = a.ReadU32(c.S2 + 4u);
            } while (c.V0 != 0u);
        }
    }
    c.S0 = 2148466688u;
    c.S1 = c.S0 - 5744u;
    c.A0 = c.S1;
    c.A1 = 0u;
    c.A2 = 64u;
    c.RA = 2147775352u;
    func_8002348C(c, m);
    c.V0 = a.ReadU32(c.GP + 1356u);
    c.V1 = a.ReadU32(c.GP + 1388u);
    // The template gets the counter at GP+1356 before it is decremented: a value of 10 is stored
    // and 9 is left behind.
    a.WriteU32(c.S0 - 5744u, c.V0);
    c.A0 = a.ReadU32(c.V1 + 128u);
    c.V0 = c.V0 - 1u;
    a.WriteU32(c.GP + 1356u, c.V0);
    // Bytes 16 to 18 come from the halfwords at [P+128]+64 to +68 shifted right by 4 (4080 gives
    // 255). When that pointer is zero, they come from bytes 16 to 18 of [P+12] instead.
    if (c.A0 != 0u) { 
        c.V0 = a.ReadU16(c.A0 + 64u);
        c.V0 = c.V0 >> 4;
        a.WriteU8(c.S1 + 16u, (byte)c.V0);
        c.V0 = a.ReadU32(c.V1 + 128u);
        c.V0 = a.ReadU16(c.V0 + 66u);
        c.V0 = c.V0 >> 4;
        a.WriteU8(c.S1 + 17u, (byte)c.V0);
        c.V0 = a.ReadU32(c.V1 + 128u);
        c.V0 = a.ReadU16(c.V0 + 68u);
        c.V0 = c.V0 >> 4;
    } else
    {
        c.V0 = a.ReadU32(c.V1 + 12u);
        c.V0 = a.ReadU8(c.V0 + 16u);
        a.WriteU8(c.S1 + 16u, (byte)c.V0);
        c.V0 = a.ReadU32(c.V1 + 12u);
        c.V0 = a.ReadU8(c.V0 + 17u);
        a.WriteU8(c.S1 + 17u, (byte)c.V0);
        c.V0 = a.ReadU32(c.V1 + 12u);
        c.V0 = a.ReadU8(c.V0 + 18u);
    }
    a.WriteU8(c.S1 + 18u, (byte)c.V0);
    // A0 = 3 gives S3 = 2, 1, 0 at the end-of-pass checks, so three children are built; A0 = 0
    // builds none.
    c.V0 = c.S3;
    if (c.V0 == 0u) { 
        c.S3 = c.S3 - 1u;
    } else
    {
        c.S3 = c.S3 - 1u;
        c.V0 = 2148466688u;
        c.S1 = c.V0 - 5744u;
        c.S0 = c.S4 + 16u;
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = a.ReadU16(c.S4);
            a.WriteU16(c.S1 + 4u, (ushort)c.V0);
            c.V0 = a.ReadU8(c.S0 - 14u);
            a.WriteU8(c.S1 + 6u, (byte)c.V0);
            c.V0 = a.ReadU32(c.GP + 1388u);
            // The signed record values at +4, +6 and +8 are added to P's words at +36, +40 and
            // +44. Each sum's low 16 bits go to two template fields.
            c.A1 = (uint)(short)a.ReadU16(c.S0 - 12u);
            c.A2 = (uint)(short)a.ReadU16(c.S0 - 10u);
            c.A3 = (uint)(short)a.ReadU16(c.S0 - 8u);
            c.A0 = a.ReadU32(c.V0 + 36u);
            c.V1 = a.ReadU32(c.V0 + 40u);
            c.V0 = a.ReadU32(c.V0 + 44u);
            c.A0 = c.A0 + c.A1;
            c.V1 = c.V1 + c.A2;
            c.V0 = c.V0 + c.A3;
            a.WriteU16(c.S1 + 20u, (ushort)c.A0);
            a.WriteU16(c.S1 + 22u, (ushort)c.V1);
            a.WriteU16(c.S1 + 24u, (ushort)c.V0);
            a.WriteU16(c.S1 + 28u, (ushort)c.A0);
            a.WriteU16(c.S1 + 30u, (ushort)c.V1);
            a.WriteU16(c.S1 + 32u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.S0 - 4u);
            a.WriteU32(c.S1 + 40u, c.V0);
            c.V0 = a.ReadU32(c.S0);
            c.A0 = c.S1;
            a.WriteU32(c.S1 + 44u, c.V0);
            c.RA = 2147775644u;
            func_8004334C(c, m);
            c.A0 = c.S1;
            c.A1 = 1u;
            c.RA = 2147775656u;
            func_80042F2C(c, m);
            // The new child becomes current and gets P as its parent. It follows the old tail, or
            // becomes P's first child when P had none.
            c.V1 = a.ReadU32(c.GP + 1388u);
            c.At = 528482304u;
            a.WriteU32(c.At + 164u, c.V0);
            if (c.S2 != 0u) { 
                a.WriteU32(c.V0 + 60u, c.V1);
                a.WriteU32(c.S2 + 4u, c.V0);
            } else
            {
                a.WriteU32(c.V0 + 60u, c.V1);
                a.WriteU32(c.V1 + 60u, c.V0);
            }
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            // The new child's prev is the old tail and its next is zero; it becomes the tail for
            // the next pass.
            a.WriteU32(c.V0, c.S2);
            c.S2 = c.V0;
            a.WriteU32(c.S2 + 4u, 0u);
            c.RA = 2147775716u;
            func_80043880(c, m);
            if (c.S5 != 0u) { 
                c.V0 = c.S3;
            } else
            {
                c.V0 = c.S3;
                c.S0 = c.S0 + 20u;
                c.S4 = c.S4 + 20u;
            }
            if (c.V0 == 0u) { 
                break;
            }
            c.S3 = c.S3 - 1u;
        }
        c.S3 = c.S3 - 1u;
    }
    c.V0 = a.ReadU32(c.GP + 1388u);
    c.RA = a.ReadU32(c.SP + 40u);
    c.S5 = a.ReadU32(c.SP + 36u);
    c.S4 = a.ReadU32(c.SP + 32u);
    c.S3 = a.ReadU32(c.SP + 28u);
    c.S2 = a.ReadU32(c.SP + 24u);
    c.S1 = a.ReadU32(c.SP + 20u);
    c.S0 = a.ReadU32(c.SP + 16u);
    c.At = 528482304u;
    a.WriteU32(c.At + 164u, c.V0);
    c.SP = c.SP + 48u;
}

/// <summary>
/// Calls func_80042A34 with -3 on each child of the current object, making each child current in
/// turn, then restores the parent. Each child's next link is read before the call.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8004752C(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory) m;
    c.V0 = 528482304u;
    c.V0 = a.ReadU32(c.V0 + 164u);
    c.SP = c.SP - 24u;
    a.WriteU32(c.SP + 20u, c.RA);
    a.WriteU32(c.SP + 16u, c.S0);
    c.S0 = a.ReadU32(c.V0 + 60u);
    a.WriteU32(c.GP + 1388u, c.V0);
    c.At = 528482304u;
    a.WriteU32(c.At + 164u, c.S0);
    if (c.S0 != 0u) { 
        do {
            Interrupts.Poll(c, m);
            c.A0 = 528482304u;
            c.A0 = a.ReadU32(c.A0 + 164u);
            c.S0 = a.ReadU32(c.A0 + 4u);
            c.A1 = 4294967293u;
            c.RA = 2147775856u;
            func_80042A34(c, m);
            c.At = 528482304u;
            a.WriteU32(c.At + 164u, c.S0);
        } while (c.S0 != 0u);
    }
    c.V0 = a.ReadU32(c.GP + 1388u);
    c.RA = a.ReadU32(c.SP + 20u);
    c.S0 = a.ReadU32(c.SP + 16u);
    c.At = 528482304u;
    a.WriteU32(c.At + 164u, c.V0);
    c.SP = c.SP + 24u;
}

/// <summary>
/// Unlinks child A0: its neighbours' prev and next links skip over it, and the parent's first-child
/// word moves to A0's next if it pointed at A0. A0's parent word is cleared, but its own links
/// stay. The parent is read without a zero check, so A0 must have a parent.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8004759C(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory) m;
    c.V1 = a.ReadU32(c.A0 + 4u);
    if (c.V1 != 0u) { 
        c.V0 = a.ReadU32(c.A0);
        a.WriteU32(c.V1, c.V0);
    }
    c.V1 = a.ReadU32(c.A0);
    if (c.V1 != 0u) { 
        c.V0 = a.ReadU32(c.A0 + 4u);
        a.WriteU32(c.V1 + 4u, c.V0);
    }
    c.V1 = a.ReadU32(c.A0 + 60u);
    c.V0 = a.ReadU32(c.V1 + 60u);
    if (c.V0 == c.A0) { 
        c.V0 = a.ReadU32(c.A0 + 4u);
        a.WriteU32(c.V1 + 60u, c.V0);
    }
    a.WriteU32(c.A0 + 60u, 0u);
}

/// <summary>
/// Updates each child of the current object, making each one current in turn and skipping those
/// with flag 524288 set in the word at +80. Other children get func_800435AC when the halfword at
/// +88 is nonzero, and func_80041924 when the list at +56 is not empty. If flag 4 in byte +51 is
/// then set, that child's turn ends. Otherwise the record at +108 has its countdown at +12
/// advanced, and its function word at +4 is called if nonzero.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80047600(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory) m;
    c.V0 = 528482304u;
    c.V0 = a.ReadU32(c.V0 + 164u);
    c.SP = c.SP - 32u;
    a.WriteU32(c.SP + 24u, c.RA);
    a.WriteU32(c.SP + 20u, c.S1);
    a.WriteU32(c.SP + 16u, c.S0);
    c.S0 = a.ReadU32(c.V0 + 60u);
    a.WriteU32(c.GP + 1388u, c.V0);
    c.At = 528482304u;
    a.WriteU32(c.At + 164u, c.S0);
    if (c.S0 == 0u) { 
        c.V0 = 2148466688u;
    } else
    {
        c.V0 = 2148466688u;
        c.S1 = c.V0 - 4508u;
        do {
            Interrupts.Poll(c, m);
            c.A0 = 528482304u;
            c.A0 = a.ReadU32(c.A0 + 164u);
            c.V1 = 524288u;
            c.V0 = a.ReadU32(c.A0 + 80u);
            // The next child is read before the calls, so the walk does not rely on this child's
            // links afterwards.
            c.S0 = a.ReadU32(c.A0 + 4u);
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0u) { 
                bool skip = false;
                c.V0 = (uint)(short)a.ReadU16(c.A0 + 88u);
                if (c.V0 != 0u) { 
                    c.RA = 2147776108u;
                    func_800435AC(c, m);
                }
                c.V0 = 528482304u;
                c.V0 = a.ReadU32(c.V0 + 164u);
                c.V0 = a.ReadU32(c.V0 + 56u);
                if (c.V0 != 0u) { 
                    c.RA = 2147776144u;
                    func_80041924(c, m);
                    c.V0 = 528482304u;
                    c.V0 = a.ReadU32(c.V0 + 164u);
                    c.V0 = a.ReadU8(c.V0 + 51u);
                    c.V0 = c.V0 & 4u;
                    skip = c.V0 != 0u;
                }
                if (!skip) { 
                    c.A0 = 528482304u;
                    c.A0 = a.ReadU32(c.A0 + 164u);
                    c.V1 = a.ReadU32(c.A0 + 108u);
                    a.WriteU32(c.GP + 1392u, c.V1);
                    if (c.V1 == 0u) { 
                        c.V0 = 4294967295u;
                    } else
                    {
                        c.V0 = 4294967295u;
                        c.A1 = a.ReadU32(c.V1 + 12u);
                        // A count of -1 never changes. Other counts drop only while the word at
                        // 2148466688 - 4508 + 12 is zero, and the function runs either way.
                        if (c.A1 != c.V0) { 
                            c.V0 = a.ReadU32(c.S1 + 12u);
                            if (c.V0 != 0u) { 
                                c.V0 = c.A1 - 1u;
                            } else
                            {
                                // Example: a count of 3 becomes 2 and the function runs. A count
                                // of 1 becomes 0, func_80043D40 runs and +108 is read again; if
                                // that record is zero, the child's turn ends.
                                c.V0 = c.A1 - 1u;
                                if (c.V0 != 0u) { 
                                    a.WriteU32(c.V1 + 12u, c.V0);
                                } else
                                {
                                    a.WriteU32(c.V1 + 12u, c.V0);
                                    c.RA = 2147776256u;
                                    func_80043D40(c, m);
                                    c.V0 = 528482304u;
                                    c.V0 = a.ReadU32(c.V0 + 164u);
                                    c.V0 = a.ReadU32(c.V0 + 108u);
                                    a.WriteU32(c.GP + 1392u, c.V0);
                                    skip = c.V0 == 0u;
                                }
                            }
                        }
                        if (!skip) { 
                            c.V0 = a.ReadU32(c.GP + 1392u);
                            c.V0 = a.ReadU32(c.V0 + 4u);
                            if (c.V0 != 0u) { 
                                c.RA = 2147776320u;
                                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                            }
                        }
                    }
                }
            }
            c.At = 528482304u;
            a.WriteU32(c.At + 164u, c.S0);
        } while (c.S0 != 0u);
    }
    c.V0 = a.ReadU32(c.GP + 1388u);
    c.RA = a.ReadU32(c.SP + 24u);
    c.S1 = a.ReadU32(c.SP + 20u);
    c.S0 = a.ReadU32(c.SP + 16u);
    c.At = 528482304u;
    a.WriteU32(c.At + 164u, c.V0);
    c.SP = c.SP + 32u;
}

}
}
