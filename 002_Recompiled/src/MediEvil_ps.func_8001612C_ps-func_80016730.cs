/*
 * Updates linked lists of entries by scaling stored offsets and rebuilding a packed halfword from
 * three byte channels. func_80016560 and func_80016730 walk the list hung off an object's +0x14
 * field and set each entry's three coordinates to base plus (offset × A1) >> 16; func_80016560
 * skips nodes whose flag bit 0x8000 is clear. func_8001612C_ps, func_80016180_ps, func_80016214
 * and func_80016300_ps work out A1 and A2 from object fields and a halfword table, then call a
 * walker; func_80016214 also gates extra calls on the word at 0x800EEE1C. func_80016374 fills the
 * offset and byte fields that the walkers read. Values pass through CpuContext registers and
 * IMemory, so the register contents on entry are part of each method's contract.
 */
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_ps {
    
    /// <summary>
    /// Stores A0's low half at S0+4 and advances the halfword counter at S0+6 by a step taken from
    /// the object at [0x1F8000A4]. It then works out the walker arguments, calls func_80016560, and
    /// calls func_80066E28 while the counter is below 0x40. It has no prologue. It pops a 0x28-byte
    /// frame whose saved RA, S1 and S0 sit at +0x20, +0x1C and +0x18, so that frame must already be
    /// on the stack on entry. It returns 0 in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001612C_ps(ZalriVel.Runtime.Context.CpuContext c, IMemory m) {
        PSMemory ps = (PSMemory)m;
        ps.WriteU16(c.S0 + 0x00000004u, (ushort)(c.A0));
        c.V1 = (uint)((short)(ps.ReadU16(c.A1 + 0x0000005Au)));
        c.V0 = ps.ReadU32(c.S0);
        { long _r = (long)((int)c.V1) * (long)((int)c.V0); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
        c.T0 = c.LO;
        // [S0+8] becomes (signed halfword at A1+0x5A × word at S0) >> 16, a 16.16 product; for
        // example 0x100 × 0x20000 gives 0x200.
        c.V0 = ((uint)((int)c.T0 >> 16));
        ps.WriteU32(c.S0 + 0x00000008u, (uint)(c.V0));
        // S1 is used here as it stands on entry, so it must already hold 0x1F800000; it is only
        // set explicitly further down.
        c.V0 = ps.ReadU32(c.S1 + 0x000000A4u);
        c.V0 = (uint)((ps.ReadU16(c.V0 + 0x0000005Au)));
        c.V1 = (uint)((short)(ps.ReadU16(c.S0 + 0x00000006u)));
        c.V0 = c.V0 << 16;
        // Shifting left 16 and then arithmetic right 18 sign-extends the halfword and divides it
        // by 4, rounding down: 0x0009 gives 2 and 0xFFF8 gives -2.
        c.A0 = ((uint)((int)c.V0 >> 18));
        // The step is A0 when A0 is at least 2 and 1 otherwise, so the counter moves forward by at
        // least one even when A0 is 0 or negative.
        c.V0 = (uint)(((int)c.A0 < 2) ? 1 : 0);
        if (c.V0 != 0) {
        c.V0 = c.V1 + 1u;
        } else {
            c.V0 = c.V1 + 1u;
            c.V0 = c.V1 + c.A0;
        }
        // Masking with 0x7FF wraps the counter into 0..2047; for example 0x7FE plus a step of 3
        // gives 0x001.
        c.V1 = c.V0 & 0x000007FFu;
        c.V0 = 0x800E0000u;
        c.V0 = c.V0 + 0x000011E0u;
        ps.WriteU16(c.S0 + 0x00000006u, (ushort)(c.V1));
        // Index × 4 plus 0x800E11E0 selects a 4-byte entry of the table there, and only the
        // entry's first signed halfword is read.
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.S1 = 0x1F800000u /* 528482304 */;
        c.V0 = ps.ReadU32(c.S1 + 0x000000A4u);
        c.V1 = (uint)((short)(ps.ReadU16(c.V1)));
        c.V0 = (uint)((short)(ps.ReadU16(c.V0 + 0x0000005Au)));
        { long _r = (long)((int)c.V1) * (long)((int)c.V0); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
        // func_80016560 expects in A0 the object whose +0x14 field heads its node list.
        c.A0 = ps.ReadU32(c.S0 + 0x0000003Cu);
        c.A1 = ps.ReadU32(c.S0 + 0x00000008u);
        c.T0 = c.LO;
        // The table halfword times the signed halfword at +0x5A of the [0x1F8000A4] object,
        // shifted right 7, is used both as A2 and as an addition to [S0+8] that forms A1; for
        // example 0x40 × 0x100 >> 7 = 0x80.
        c.A2 = ((uint)((int)c.T0 >> 7));
        c.A1 = c.A1 + c.A2;
        c.RA = 0x800161C0u;
        func_80016560(c, m);
        c.V0 = ps.ReadU16(c.S0 + 0x00000006u);
        c.V1 = c.V0 << 16;
        c.V0 = ((uint)((int)c.V1 >> 16));
        // The counter is re-read as a signed halfword, and values below 0x40 take the call below.
        c.V0 = (uint)(((int)c.V0 < 0x0040) ? 1 : 0);
        if (c.V0 == 0) {
        c.A0 = 0x8Eu;
        } else {
            c.A0 = 0x8Eu;
            c.A1 = 0u;
            // V1 still holds the counter shifted left 16, so >> 21 equals counter >> 5: counters
            // 0x00..0x1F give 0x37 and 0x20..0x3F give 0x38 as the stacked fifth argument.
            c.V0 = ((uint)((int)c.V1 >> 21));
            c.V0 = c.V0 + 0x37u;
            c.A2 = ps.ReadU32(c.S1 + 0x000000A4u);
            c.A3 = c.A1;
            // Arguments beyond A0..A3 go on the stack at SP+0x10, inside the inherited frame that
            // this method pops at the end.
            ps.WriteU32(c.SP + 0x00000010u, (uint)(c.V0));
            c.A2 = c.A2 + 0x24u;
            c.RA = 0x800161FCu;
            MediEvil_game.func_80066E28(c, m);
        }
        c.RA = ps.ReadU32(c.SP + 0x00000020u);
        c.S1 = ps.ReadU32(c.SP + 0x0000001Cu);
        c.S0 = ps.ReadU32(c.SP + 0x00000018u);
        c.V0 = 0u;
        c.SP = c.SP + 0x00000028u;
    }

    /// <summary>
    /// Entry partway through the same sequence as func_8001612C_ps, starting at the counter store.
    /// It expects V1 to hold the already wrapped counter, V0 the upper half 0x800E0000 of the table
    /// address, S0 the object, and the same 0x28-byte frame on the stack. From there it makes the
    /// same walker call and the same conditional func_80066E28 call, restores the same registers
    /// and returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016180_ps(ZalriVel.Runtime.Context.CpuContext c, IMemory m) {
        PSMemory ps = (PSMemory)m;
        // Completes the table base 0x800E11E0 from the upper half that the caller left in V0.
        c.V0 = c.V0 + 0x000011E0u;
        ps.WriteU16(c.S0 + 0x00000006u, (ushort)(c.V1));
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.S1 = 0x1F800000u /* 528482304 */;
        c.V0 = ps.ReadU32(c.S1 + 0x000000A4u);
        c.V1 = (uint)((short)(ps.ReadU16(c.V1)));
        c.V0 = (uint)((short)(ps.ReadU16(c.V0 + 0x0000005Au)));
        { long _r = (long)((int)c.V1) * (long)((int)c.V0); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
        c.A0 = ps.ReadU32(c.S0 + 0x0000003Cu);
        c.A1 = ps.ReadU32(c.S0 + 0x00000008u);
        c.T0 = c.LO;
        c.A2 = ((uint)((int)c.T0 >> 7));
        c.A1 = c.A1 + c.A2;
        c.RA = 0x800161C0u;
        func_80016560(c, m);
        c.V0 = ps.ReadU16(c.S0 + 0x00000006u);
        c.V1 = c.V0 << 16;
        c.V0 = ((uint)((int)c.V1 >> 16));
        c.V0 = (uint)(((int)c.V0 < 0x0040) ? 1 : 0);
        if (c.V0 == 0) {
        c.A0 = 0x8Eu;
        } else {
            c.A0 = 0x8Eu;
            c.A1 = 0u;
            c.V0 = ((uint)((int)c.V1 >> 21));
            c.V0 = c.V0 + 0x37u;
            c.A2 = ps.ReadU32(c.S1 + 0x000000A4u);
            c.A3 = c.A1;
            ps.WriteU32(c.SP + 0x00000010u, (uint)(c.V0));
            c.A2 = c.A2 + 0x24u;
            c.RA = 0x800161FCu;
            MediEvil_game.func_80066E28(c, m);
        }
        c.RA = ps.ReadU32(c.SP + 0x00000020u);
        c.S1 = ps.ReadU32(c.SP + 0x0000001Cu);
        c.S0 = ps.ReadU32(c.SP + 0x00000018u);
        c.V0 = 0u;
        c.SP = c.SP + 0x00000028u;
    }

    /// <summary>
    /// Calls func_800482FC with A0 = 0, then branches on the signed halfword at +0x62 of the object
    /// at [0x1F8000A4]. A negative value sets bit 0x8000 of that object's word at +0x4C and calls
    /// func_8004847C with A1 = 3. Zero does nothing more. A positive value runs calls gated on the
    /// word at 0x800EEE1C, then lowers the word at +8 of the +0x90 object by 0x16C and passes it to
    /// func_80016560. S0, S1, S2 and RA are kept in its own 0x20-byte frame, and it returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016214(ZalriVel.Runtime.Context.CpuContext c, IMemory m) {
        PSMemory ps = (PSMemory)m;
        c.SP = c.SP - 0x00000020u;
        ps.WriteU32(c.SP + 0x00000010u, c.S0);
        c.S0 = 0x1F800000u /* 528482304 */;
        c.V0 = ps.ReadU32(c.S0 + 0x000000A4u);
        c.V1 = 0x800F0000u /* -2146500608 */;
        ps.WriteU32(c.SP + 0x00000018u, c.S2);
        // 0x800F0000 + 0xFFFFE978 wraps to 0x800EE978. S2 keeps the word there as a pointer, and
        // the first word it points to is later passed to func_800182C8.
        c.S2 = ps.ReadU32(c.V1 + 0xFFFFE978);
        ps.WriteU32(c.SP + 0x0000001Cu, c.RA);
        ps.WriteU32(c.SP + 0x00000014u, c.S1);
        // S1 keeps the +0x90 object across the calls below, while the [0x1F8000A4] pointer itself
        // is read again after func_800482FC.
        c.S1 = ps.ReadU32(c.V0 + 0x00000090u);
        c.A0 = 0x00000000u /* 0 */;
        c.RA = 0x80016244u;
        MediEvil_game.func_800482FC(c, m);
        c.A1 = ps.ReadU32(c.S0 + 0x000000A4u);
        // The halfword is sign-extended, so values 0x8000..0xFFFF take the negative branch.
        c.V0 = (uint)((short)(ps.ReadU16(c.A1 + 0x00000062u)));
        if ((int)c.V0 >= 0) {
            c.A0 = c.A1;
            if ((int)c.V0 <= 0) {
            c.S0 = 0x800F0000u /* -2146500608 */;
            } else {
                c.S0 = 0x800F0000u /* -2146500608 */;
                c.V0 = ps.ReadU32(c.S0 + 0xFFFFEE1C);
                // func_800182C8 runs only when the low three bits of the word at 0x800EEE1C are
                // zero, that is when the word is a multiple of 8; 0x48 runs it and 0x4A does not.
                c.V0 = c.V0 & 0x00000007u;
                if (c.V0 != 0) {
                c.A1 = c.A1 + 0x10u;
                } else {
                    c.A1 = c.A1 + 0x10u;
                    c.A0 = ps.ReadU32(c.S2);
                    c.A2 = 0u;
                    c.RA = 0x800162A0u;
                    func_800182C8(c, m);
                }
                c.V0 = ps.ReadU32(c.S0 + 0xFFFFEE1C);
                // A multiple of 32 gates the second pair of calls, so 0x40 runs both gated blocks
                // and 0x48 runs only the first.
                c.V0 = c.V0 & 0x0000001Fu;
                if (c.V0 == 0) {
                c.RA = 0x800162BCu;
                MediEvil_game.func_800A43B8(c, m);
                // Bit 0 of func_800A43B8's result chooses A0 = 0x9A or 0x9B for func_80048548.
                c.V0 = c.V0 & 0x00000001u;
                c.A0 = c.V0 | 0x0000009Au;
                c.A1 = 1u;
                c.RA = 0x800162CCu;
                MediEvil_game.func_80048548(c, m);
                }
                c.A1 = ps.ReadU32(c.S1 + 0x00000008u);
                c.A0 = ps.ReadU32(c.S1 + 0x0000003Cu);
                // The lowered value is written back before the call, so the next pass starts from
                // it. A1 is that value and A2 is its arithmetic >> 7; for example 0x200 - 0x16C =
                // 0x94 gives A2 = 1.
                c.A1 = c.A1 - 0x16Cu;
                c.A2 = ((uint)((int)c.A1 >> 7));
                ps.WriteU32(c.S1 + 0x00000008u, (uint)(c.A1));
                c.RA = 0x800162E4u;
                func_80016560(c, m);
            }
        } else {
            c.A0 = c.A1;
            c.V0 = ps.ReadU32(c.A0 + 0x0000004Cu);
            c.A1 = 3u;
            // Only bit 0x8000 is set, and the word's other bits are kept.
            c.V0 = c.V0 | 0x00008000u;
            ps.WriteU32(c.A0 + 0x0000004Cu, c.V0);
            c.RA = 0x80016270u;
            MediEvil_game.func_8004847C(c, m);
        }
        c.RA = ps.ReadU32(c.SP + 0x0000001Cu);
        c.S2 = ps.ReadU32(c.SP + 0x00000018u);
        c.S1 = ps.ReadU32(c.SP + 0x00000014u);
        c.S0 = ps.ReadU32(c.SP + 0x00000010u);
        c.V0 = 0u;
        c.SP = c.SP + 0x00000020u;
    }

    /// <summary>
    /// Sets the 0x2 bit in the word at +8 of the structure that +0x3C of the +0x90 object of
    /// [0x1F8000A4] points to. If the signed byte at +0x5C of [0x1F8000A4] is 0x0B, it then calls
    /// func_80016730 with that structure, A1 = the +0x90 object's word at +8 and A2 = A1 &gt;&gt;
    /// 7. For any other byte it calls the routine at 0x800168E4 through the dispatcher with A0
    /// only. Only RA is saved, in a 0x18-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016300_ps(ZalriVel.Runtime.Context.CpuContext c, IMemory m) {
        PSMemory ps = (PSMemory)m;
        c.V0 = 0x1F800000u /* 528482304 */;
        c.A0 = ps.ReadU32(c.V0 + 0x000000A4u);
        c.SP = c.SP - 0x00000018u;
        ps.WriteU32(c.SP + 0x00000010u, c.RA);
        c.A2 = ps.ReadU32(c.A0 + 0x00000090u);
        c.V1 = ps.ReadU32(c.A2 + 0x0000003Cu);
        c.V0 = ps.ReadU32(c.V1 + 0x00000008u);
        c.V0 = c.V0 | 0x00000002u;
        ps.WriteU32(c.V1 + 0x00000008u, (uint)(c.V0));
        // The byte is sign-extended before the compare, so only the exact value 0x0B selects
        // func_80016730.
        c.V1 = (uint)((sbyte)(ps.ReadU8(c.A0 + 0x0000005Cu)));
        c.V0 = 0x0Bu;
        if (c.V1 != c.V0) {
        c.A0 = ps.ReadU32(c.A2 + 0x0000003Cu);
        c.RA = 0x8001634Cu;
        // Dispatcher.Call reaches the routine by its address instead of by a direct method call.
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800168E4u);
        } else {
            c.A1 = ps.ReadU32(c.A2 + 0x00000008u);
            c.A0 = ps.ReadU32(c.A2 + 0x0000003Cu);
            // A2 is overwritten last because it still holds the +0x90 object pointer for the two
            // reads above. A1 values from -128 to -1 give A2 = 0xFFFFFFFF, which makes
            // func_80016730 skip its packed-halfword updates.
            c.A2 = ((uint)((int)c.A1 >> 7));
            c.RA = 0x80016364u;
            func_80016730(c, m);
        }
        c.RA = ps.ReadU32(c.SP + 0x00000010u);
        c.SP = c.SP + 0x00000018u;
    }

    /// <summary>
    /// Picks a reference record from the array of 0x2C-byte records at [[0x800EEE7C]+0x50]+0xC: the
    /// first one whose halfword at +0x12 equals the halfword at +8 of [[0x800EDD8C]+0xC]. It then
    /// walks the list starting at [[0x800EDD8C]+0x14], following each node's first word until it is
    /// zero. For every 0x1C-byte entry it stores the entry's offset from the reference, a value
    /// derived from the squared distance, and three bytes repacked from entry+0xE. The entries have
    /// the layout that func_80016560 and func_80016730 read. S0..S5 and RA are kept in a 0x40-byte
    /// frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016374(ZalriVel.Runtime.Context.CpuContext c, IMemory m) {
        PSMemory ps = (PSMemory)m;
        c.V1 = 0x800F0000u /* -2146500608 */;
        c.V0 = 0x800F0000u /* -2146500608 */;
        c.V0 = ps.ReadU32(c.V0 + 0xFFFFEE7C);
        c.V1 = ps.ReadU32(c.V1 + 0xFFFFDD8C);
        c.SP = c.SP - 0x00000040u;
        ps.WriteU32(c.SP + 0x00000038u, c.RA);
        ps.WriteU32(c.SP + 0x00000034u, c.S5);
        ps.WriteU32(c.SP + 0x00000030u, c.S4);
        ps.WriteU32(c.SP + 0x0000002Cu, c.S3);
        ps.WriteU32(c.SP + 0x00000028u, c.S2);
        ps.WriteU32(c.SP + 0x00000024u, c.S1);
        ps.WriteU32(c.SP + 0x00000020u, c.S0);
        c.V0 = ps.ReadU32(c.V0 + 0x00000050u);
        c.S4 = ps.ReadU32(c.V1 + 0x00000014u);
        c.S2 = ps.ReadU16(c.V0 + 0x00000008u);
        c.S3 = ps.ReadU32(c.V0 + 0x0000000Cu);
        // With a count of 0 or less the search is skipped, and S3 stays at the start of the array.
        if ((int)c.S2 <= 0) {
        c.S5 = 0xFFFFFFF8u;
        } else {
            c.S5 = 0xFFFFFFF8u;
            c.V0 = ps.ReadU32(c.V1 + 0x0000000Cu);
            c.V1 = ps.ReadU16(c.V0 + 0x00000008u);
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = ps.ReadU16(c.S3 + 0x00000012u);
                // S3 stays on the matching record; if no record matches, the loop ends with S3 one
                // record past the last.
                if (c.V1 == c.V0) {
                c.S2 = c.S2 - 0x0001u;
                break;
                }
                c.S2 = c.S2 - 0x0001u;
                if ((int)c.S2 <= 0) {
                    c.S3 = c.S3 + 0x002Cu;
                    break;
                }
                c.S3 = c.S3 + 0x002Cu;
            }
            // S5 holds 0xFFFFFFF8 as a mask that clears the low three bits of a byte.
            c.S5 = 0xFFFFFFF8u;
        }
        // This is a do-while, so the first node is dereferenced before any zero check and the list
        // head must not be zero.
        do {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.S2 = ps.ReadU32(c.S4 + 0x00000008u);
            if ((int)c.S2 <= 0) {
            // Entries start at node+0xC with a stride of 0x1C. S0 tracks node+0x26, which is
            // entry+0x1A, so its negative offsets address fields of the current entry.
            c.S1 = c.S4 + 0x0000000Cu;
            } else {
                c.S1 = c.S4 + 0x0000000Cu;
                c.S0 = c.S4 + 0x00000026u;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = ps.ReadU32(c.S1);
                    c.V1 = ps.ReadU32(c.S3 + 0x00000014u);
                    c.V0 = (uint)((short)(ps.ReadU16(c.V0)));
                    // Each delta is a signed halfword of the entry's pointed-to coordinates minus
                    // the reference record's word at +0x14, +0x18 or +0x1C. The full words go to
                    // stack slots and their low halves to entry+0x10, +0x12 and +0x14, the offset
                    // fields the walkers scale.
                    c.V0 = c.V0 - c.V1;
                    ps.WriteU32(c.SP + 0x00000010u, (uint)(c.V0));
                    c.V0 = ps.ReadU32(c.S1);
                    c.V1 = ps.ReadU32(c.S3 + 0x00000018u);
                    c.V0 = (uint)((short)(ps.ReadU16(c.V0 + 0x00000002u)));
                    c.V0 = c.V0 - c.V1;
                    ps.WriteU32(c.SP + 0x00000014u, (uint)(c.V0));
                    c.V0 = ps.ReadU32(c.S1);
                    c.V1 = ps.ReadU32(c.S3 + 0x0000001Cu);
                    c.V0 = (uint)((short)(ps.ReadU16(c.V0 + 0x00000004u)));
                    c.A0 = (uint)(ps.ReadU16(c.SP + 0x00000010u));
                    c.V0 = c.V0 - c.V1;
                    ps.WriteU32(c.SP + 0x00000018u, (uint)(c.V0));
                    ps.WriteU16(c.S0 + 0xFFFFFFF6u, (ushort)(c.A0));
                    c.V0 = (uint)(ps.ReadU16(c.SP + 0x00000014u));
                    ps.WriteU16(c.S0 + 0xFFFFFFF8u, (ushort)(c.V0));
                    c.V0 = (uint)(ps.ReadU16(c.SP + 0x00000018u));
                    ps.WriteU16(c.S0 + 0xFFFFFFFAu, (ushort)(c.V0));
                    c.V0 = ps.ReadU32(c.SP + 0x00000010u);
                    { long _r = (long)((int)c.V0) * (long)((int)c.V0); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
                    // Only the low 32 bits of each square are kept and summed, so the total wraps
                    // once it passes 32 bits.
                    c.A0 = c.LO;
                    c.V0 = ps.ReadU32(c.SP + 0x00000014u);
                    { long _r = (long)((int)c.V0) * (long)((int)c.V0); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
                    c.V1 = c.LO;
                    c.V0 = ps.ReadU32(c.SP + 0x00000018u);
                    { long _r = (long)((int)c.V0) * (long)((int)c.V0); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
                    c.A0 = c.A0 + c.V1;
                    c.T0 = c.LO;
                    c.A0 = c.A0 + c.T0;
                    c.RA = 0x80016498u;
                    // A0 holds dx² + dy² + dz²; for example deltas 3, 4 and 0 give 25.
                    MediEvil_game.func_8009B1AC(c, m);
                    c.A1 = c.V0;
                    // Multiplying by 0x51EB851F, taking HI >> 5 and subtracting the sign bit
                    // divides the result by 100, rounding toward zero; for example 250 gives HI =
                    // 80, and 80 >> 5 = 2.
                    c.V0 = 0x51EB0000u;
                    c.V0 = c.V0 | 0x0000851Fu;
                    { long _r = (long)((int)c.A1) * (long)((int)c.V0); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
                    c.S2 = c.S2 - 1u;
                    c.A0 = c.S1 + 0x00000008u;
                    c.V0 = ((uint)((int)c.A1 >> 31));
                    c.V1 = c.HI;
                    c.V1 = ((uint)((int)c.V1 >> 5));
                    c.V1 = c.V1 - c.V0;
                    c.V0 = ps.ReadU32(c.S1);
                    c.A1 = 0xDu;
                    c.V0 = (uint)((short)(ps.ReadU16(c.V0)));
                    // The word stored at entry+4 has the first signed coordinate halfword in its
                    // upper 16 bits and 13 minus the quotient in its lower bits; a quotient of 2
                    // gives 11.
                    c.A1 = c.A1 - c.V1;
                    c.V0 = c.V0 << 16;
                    c.V0 = c.V0 | c.A1;
                    ps.WriteU32(c.S0 + 0xFFFFFFEAu, (uint)(c.V0));
                    c.A1 = ps.ReadU32(c.S1);
                    // func_800234C4 gets A0 = entry+8, the base field the walkers add scaled
                    // offsets to, A1 = the entry's coordinate pointer and A2 = 8.
                    c.A2 = 8u;
                    c.RA = 0x800164E8u;
                    MediEvil_game.func_800234C4(c, m);
                    c.S1 = c.S1 + 0x0000001Cu;
                    // The halfword at entry+0xE feeds three bytes. Its low byte with the low three
                    // bits cleared goes to entry+0x18 and entry+0x19. Entry+0x1A gets bits 8-10
                    // shifted down by 3 plus bits 0-1 shifted up by 3. For example 0x0523 gives
                    // 0x20, 0x20 and 0xB8.
                    c.V0 = ps.ReadU8(c.S0 + 0xFFFFFFF4u);
                    c.V1 = ps.ReadU16(c.S0 + 0xFFFFFFF4u);
                    c.V0 = c.V0 & c.S5;
                    ps.WriteU8(c.S0 + 0xFFFFFFFEu, (byte)(c.V0));
                    c.V0 = ps.ReadU8(c.S0 + 0xFFFFFFF4u);
                    c.V1 = c.V1 & 0x00000700u;
                    c.V0 = c.V0 & c.S5;
                    ps.WriteU8(c.S0 + 0xFFFFFFFFu, (byte)(c.V0));
                    c.V0 = ps.ReadU8(c.S0 + 0xFFFFFFF4u);
                    c.V1 = ((uint)((int)c.V1 >> 3));
                    c.V0 = c.V0 & 0x00000003u;
                    c.V0 = c.V0 << 3;
                    c.V1 = c.V1 + c.V0;
                    ps.WriteU8(c.S0 + 0x00000000u, (byte)(c.V1));
                    // S2 is decremented before this test, so a count of 1 processes exactly one
                    // entry.
                    if ((int)c.S2 <= 0) {
                        break;
                    }
                    c.S0 = c.S0 + 0x0000001Cu;
                }
                c.S0 = c.S0 + 0x0000001Cu;
            }
            // The next node comes from the current node's first word, and zero ends the walk.
            c.S4 = ps.ReadU32(c.S4 + 0x00000000u);
        } while (c.S4 != 0);
        c.RA = ps.ReadU32(c.SP + 0x00000038u);
        c.S5 = ps.ReadU32(c.SP + 0x00000034u);
        c.S4 = ps.ReadU32(c.SP + 0x00000030u);
        c.S3 = ps.ReadU32(c.SP + 0x0000002Cu);
        c.S2 = ps.ReadU32(c.SP + 0x00000028u);
        c.S1 = ps.ReadU32(c.SP + 0x00000024u);
        c.S0 = ps.ReadU32(c.SP + 0x00000020u);
        c.SP = c.SP + 0x00000040u;
    }

    /// <summary>
    /// Walks the node list headed at [A0+0x14], which must not be zero because the head is read
    /// before any check. For each node whose flag halfword, the first halfword at [node+4], has bit
    /// 0x8000 set, it updates all [node+8] entries. Each entry's target, [entry], receives three
    /// coordinates equal to base (entry+8..+0xC) plus (A1 × signed offset at entry+0x10..+0x14)
    /// &gt;&gt; 16, so A1 is a 16.16 scale. Unless A2 is 0xFFFFFFFF, it also rebuilds target+6 from
    /// the bytes at entry+0x18..+0x1A. A0, V0, V1 and T0..T4 are overwritten.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016560(ZalriVel.Runtime.Context.CpuContext c, IMemory m) {
        PSMemory ps = (PSMemory)m;
        c.SP = c.SP - 0x00000010u;
        c.T2 = ps.ReadU32(c.A0 + 0x00000014u);
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = ps.ReadU32(c.T2 + 0x00000004u);
            c.V0 = (uint)(ps.ReadU16(c.V0));
            c.V0 = c.V0 & 0x00008000u;
            if (c.V0 != 0) {
                c.T3 = ps.ReadU32(c.T2 + 0x00000008u);
                // A count of 0 or less leaves the node untouched.
                if ((int)c.T3 <= 0) {
                    c.T0 = c.T2 + 0x0000000Cu;
                } else {
                    c.T0 = c.T2 + 0x0000000Cu;
                    c.A3 = c.T2 + 0x00000018u;
                    while (true) {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V0 = 0xFFFFFFFFu;
                        // A2 = 0xFFFFFFFF skips the packed-halfword rebuild, but the coordinates
                        // are still updated.
                        if (c.A2 != c.V0) {
                            c.V0 = (uint)(ps.ReadU8(c.A3 + 0x0000000Cu));
                            { long _r = (long)((int)c.V0) * (long)((int)c.A2); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
                            c.T1 = ps.ReadU32(c.T0);
                            c.T4 = c.LO;
                            // Each channel is byte × A2 >> 12, so A2 acts as a 4.12 factor and
                            // 0x1000 leaves the byte unchanged. Results of 0x80 or more are
                            // clamped to 0x7F, while negative results are not clamped. For example
                            // byte 0x40 with A2 = 0x4000 gives 0x100, which is clamped to 0x7F.
                            c.V1 = ((uint)((int)c.T4 >> 12));
                            c.V0 = (uint)(((int)c.V1 < 0x0080) ? 1 : 0);
                            if (c.V0 == 0) {
                                c.V1 = 0x0000007Fu;
                            }
                            ps.WriteU32(c.SP + 0x00000000u, (uint)(c.V1));
                            c.V0 = (uint)(ps.ReadU8(c.A3 + 0x0000000Du));
                            { long _r = (long)((int)c.V0) * (long)((int)c.A2); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
                            c.T4 = c.LO;
                            c.V1 = ((uint)((int)c.T4 >> 12));
                            c.V0 = (uint)(((int)c.V1 < 0x0080) ? 1 : 0);
                            if (c.V0 == 0) {
                                c.V1 = 0x0000007Fu;
                            }
                            ps.WriteU32(c.SP + 0x00000004u, (uint)(c.V1));
                            c.V0 = (uint)(ps.ReadU8(c.A3 + 0x0000000Eu));
                            { long _r = (long)((int)c.V0) * (long)((int)c.A2); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
                            c.T4 = c.LO;
                            c.V1 = ((uint)((int)c.T4 >> 12));
                            c.V0 = (uint)(((int)c.V1 < 0x0080) ? 1 : 0);
                            if (c.V0 == 0) {
                                c.V1 = 0x0000007Fu;
                            }
                            ps.WriteU32(c.SP + 0x00000008u, (uint)(c.V1));
                            c.A0 = (uint)(ps.ReadU8(c.A3 + 0x0000000Du));
                            c.V0 = (uint)(ps.ReadU16(c.SP + 0x00000004u));
                            c.A0 = c.A0 + c.V0;
                            // Bits are OR-ed into target+6 step by step. (byte1 + channel1) & 0xF8
                            // goes into bits 11-15, (byte2 + channel2) & 0xE0 into bits 8-10, bits
                            // 3-4 of that same sum into bits 0-1, and (byte0 + channel0) & 0xF8
                            // into bits 3-7. The halfword is stored after each step, and only the
                            // last store holds the full value.
                            c.A0 = c.A0 & 0x000000F8u;
                            c.A0 = c.A0 << 8;
                            ps.WriteU16(c.T1 + 0x00000006u, (ushort)(c.A0));
                            c.V0 = (uint)(ps.ReadU8(c.A3 + 0x0000000Eu));
                            c.V1 = (uint)(ps.ReadU16(c.SP + 0x00000008u));
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 & 0x000000E0u;
                            c.V0 = c.V0 << 3;
                            c.A0 = c.A0 | c.V0;
                            ps.WriteU16(c.T1 + 0x00000006u, (ushort)(c.A0));
                            c.V0 = (uint)(ps.ReadU8(c.A3 + 0x0000000Eu));
                            c.V1 = ps.ReadU32(c.SP + 0x00000008u);
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 & 0x00000018u;
                            c.V0 = ((uint)((int)c.V0 >> 3));
                            c.A0 = c.A0 | c.V0;
                            ps.WriteU16(c.T1 + 0x00000006u, (ushort)(c.A0));
                            c.V0 = (uint)(ps.ReadU8(c.A3 + 0x0000000Cu));
                            c.V1 = (uint)(ps.ReadU16(c.SP + 0x00000000u));
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 & 0x000000F8u;
                            c.A0 = c.A0 | c.V0;
                            ps.WriteU16(c.T1 + 0x00000006u, (ushort)(c.A0));
                        }
                        c.V0 = (uint)((short)(ps.ReadU16(c.A3 + 0x00000004u)));
                        { long _r = (long)((int)c.A1) * (long)((int)c.V0); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
                        c.V1 = ps.ReadU32(c.T0);
                        c.V0 = ps.ReadU16(c.A3 + 0xFFFFFFFCu);
                        c.T4 = c.LO;
                        // Each coordinate is the base halfword plus (A1 × signed offset) >> 16;
                        // for example base 100, offset 0x40 and A1 = 0x20000 give 100 + 0x80 =
                        // 228.
                        c.A0 = ((uint)((int)c.T4 >> 16));
                        c.V0 = c.V0 + c.A0;
                        ps.WriteU16(c.V1 + 0x00000000u, (ushort)(c.V0));
                        c.V0 = (uint)((short)(ps.ReadU16(c.A3 + 0x00000006u)));
                        { long _r = (long)((int)c.A1) * (long)((int)c.V0); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
                        c.V1 = ps.ReadU32(c.T0);
                        c.V0 = ps.ReadU16(c.A3 + 0xFFFFFFFEu);
                        c.T4 = c.LO;
                        c.A0 = ((uint)((int)c.T4 >> 16));
                        c.V0 = c.V0 + c.A0;
                        ps.WriteU16(c.V1 + 0x00000002u, (ushort)(c.V0));
                        c.V0 = (uint)((short)(ps.ReadU16(c.A3 + 0x00000008u)));
                        { long _r = (long)((int)c.A1) * (long)((int)c.V0); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
                        // The count and both entry pointers advance before the third coordinate is
                        // written. That store therefore uses the previous entry's A0 and V1:
                        // inside the loop when more entries follow, and after the break for the
                        // last entry.
                        c.T3 = c.T3 - 0x0001u;
                        c.V1 = ps.ReadU16(c.A3 + 0x00000000u);
                        c.A3 = c.A3 + 0x0000001Cu;
                        c.A0 = ps.ReadU32(c.T0);
                        c.T0 = c.T0 + 0x0000001Cu;
                        c.T4 = c.LO;
                        c.V0 = ((uint)((int)c.T4 >> 16));
                        c.V1 = c.V1 + c.V0;
                        if ((int)c.T3 <= 0) {
                            break;
                        }
                        ps.WriteU16(c.A0 + 0x00000004u, (ushort)(c.V1));
                    }
                    ps.WriteU16(c.A0 + 0x00000004u, (ushort)(c.V1));
                }
            }
            // The next node is the current node's first word, and the link is followed even for
            // nodes whose flag bit is clear.
            c.T2 = ps.ReadU32(c.T2 + 0x00000000u);
            if (c.T2 == 0) break;
        }
        c.SP = c.SP + 0x00000010u;
    }

    /// <summary>
    /// Makes the same per-entry coordinate and packed-halfword updates as func_80016560, with the
    /// same meanings for A0, A1 and A2, but applies them to every node of the list because there is
    /// no flag-bit check. Here T3 holds the node and T2 the remaining count, the reverse of
    /// func_80016560.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016730(ZalriVel.Runtime.Context.CpuContext c, IMemory m) {
        PSMemory ps = (PSMemory)m;
        c.SP = c.SP - 0x00000010u;
        c.T3 = ps.ReadU32(c.A0 + 0x00000014u);
        while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.T2 = ps.ReadU32(c.T3 + 0x00000008u);
                if ((int)c.T2 <= 0) {
                    c.T0 = c.T3 + 0x0000000Cu;
                } else {
                    c.T0 = c.T3 + 0x0000000Cu;
                    c.A3 = c.T3 + 0x00000018u;
                    while (true) {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V0 = 0xFFFFFFFFu;
                        // A2 uses the same 0xFFFFFFFF sentinel as in func_80016560;
                        // func_80016300_ps passes that value when its A1 is between -128 and -1.
                        if (c.A2 != c.V0) {
                            c.V0 = (uint)(ps.ReadU8(c.A3 + 0x0000000Cu));
                            { long _r = (long)((int)c.V0) * (long)((int)c.A2); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
                            c.T1 = ps.ReadU32(c.T0);
                            c.T4 = c.LO;
                            c.V1 = ((uint)((int)c.T4 >> 12));
                            c.V0 = (uint)(((int)c.V1 < 0x0080) ? 1 : 0);
                            if (c.V0 == 0) {
                                c.V1 = 0x0000007Fu;
                            }
                            ps.WriteU32(c.SP + 0x00000000u, (uint)(c.V1));
                            c.V0 = (uint)(ps.ReadU8(c.A3 + 0x0000000Du));
                            { long _r = (long)((int)c.V0) * (long)((int)c.A2); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
                            c.T4 = c.LO;
                            c.V1 = ((uint)((int)c.T4 >> 12));
                            c.V0 = (uint)(((int)c.V1 < 0x0080) ? 1 : 0);
                            if (c.V0 == 0) {
                                c.V1 = 0x0000007Fu;
                            }
                            ps.WriteU32(c.SP + 0x00000004u, (uint)(c.V1));
                            c.V0 = (uint)(ps.ReadU8(c.A3 + 0x0000000Eu));
                            { long _r = (long)((int)c.V0) * (long)((int)c.A2); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
                            c.T4 = c.LO;
                            c.V1 = ((uint)((int)c.T4 >> 12));
                            c.V0 = (uint)(((int)c.V1 < 0x0080) ? 1 : 0);
                            if (c.V0 == 0) {
                                c.V1 = 0x0000007Fu;
                            }
                            ps.WriteU32(c.SP + 0x00000008u, (uint)(c.V1));
                            c.A0 = (uint)(ps.ReadU8(c.A3 + 0x0000000Du));
                            c.V0 = (uint)(ps.ReadU16(c.SP + 0x00000004u));
                            c.A0 = c.A0 + c.V0;
                            c.A0 = c.A0 & 0x000000F8u;
                            c.A0 = c.A0 << 8;
                            ps.WriteU16(c.T1 + 0x00000006u, (ushort)(c.A0));
                            c.V0 = (uint)(ps.ReadU8(c.A3 + 0x0000000Eu));
                            c.V1 = (uint)(ps.ReadU16(c.SP + 0x00000008u));
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 & 0x000000E0u;
                            c.V0 = c.V0 << 3;
                            c.A0 = c.A0 | c.V0;
                            ps.WriteU16(c.T1 + 0x00000006u, (ushort)(c.A0));
                            c.V0 = (uint)(ps.ReadU8(c.A3 + 0x0000000Eu));
                            c.V1 = ps.ReadU32(c.SP + 0x00000008u);
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 & 0x00000018u;
                            c.V0 = ((uint)((int)c.V0 >> 3));
                            c.A0 = c.A0 | c.V0;
                            ps.WriteU16(c.T1 + 0x00000006u, (ushort)(c.A0));
                            c.V0 = (uint)(ps.ReadU8(c.A3 + 0x0000000Cu));
                            c.V1 = (uint)(ps.ReadU16(c.SP + 0x00000000u));
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 & 0x000000F8u;
                            c.A0 = c.A0 | c.V0;
                            ps.WriteU16(c.T1 + 0x00000006u, (ushort)(c.A0));
                        }
                        c.V0 = (uint)((short)(ps.ReadU16(c.A3 + 0x00000004u)));
                        { long _r = (long)((int)c.A1) * (long)((int)c.V0); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
                        c.V1 = ps.ReadU32(c.T0);
                        c.V0 = ps.ReadU16(c.A3 + 0xFFFFFFFCu);
                        c.T4 = c.LO;
                        c.A0 = ((uint)((int)c.T4 >> 16));
                        c.V0 = c.V0 + c.A0;
                        ps.WriteU16(c.V1 + 0x00000000u, (ushort)(c.V0));
                        c.V0 = (uint)((short)(ps.ReadU16(c.A3 + 0x00000006u)));
                        { long _r = (long)((int)c.A1) * (long)((int)c.V0); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
                        c.V1 = ps.ReadU32(c.T0);
                        c.V0 = ps.ReadU16(c.A3 + 0xFFFFFFFEu);
                        c.T4 = c.LO;
                        c.A0 = ((uint)((int)c.T4 >> 16));
                        c.V0 = c.V0 + c.A0;
                        ps.WriteU16(c.V1 + 0x00000002u, (ushort)(c.V0));
                        c.V0 = (uint)((short)(ps.ReadU16(c.A3 + 0x00000008u)));
                        { long _r = (long)((int)c.A1) * (long)((int)c.V0); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
                        c.T2 = c.T2 - 0x0001u;
                        c.V1 = ps.ReadU16(c.A3 + 0x00000000u);
                        c.A3 = c.A3 + 0x0000001Cu;
                        c.A0 = ps.ReadU32(c.T0);
                        c.T0 = c.T0 + 0x0000001Cu;
                        c.T4 = c.LO;
                        c.V0 = ((uint)((int)c.T4 >> 16));
                        c.V1 = c.V1 + c.V0;
                        if ((int)c.T2 <= 0) {
                            break;
                        }
                        ps.WriteU16(c.A0 + 0x00000004u, (ushort)(c.V1));
                    }
                    ps.WriteU16(c.A0 + 0x00000004u, (ushort)(c.V1));
                }
            // The walk ends when a node's first word is zero, and the head node is processed
            // before any check.
            c.T3 = ps.ReadU32(c.T3 + 0x00000000u);
            if (c.T3 == 0) break;
        }
        c.SP = c.SP + 0x00000010u;
    }
}
