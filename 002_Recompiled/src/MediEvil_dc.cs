/*
 * Drives a group of eight 76-byte records that follow a one-word header at a base address, working
 * entirely through emulated CPU registers in CpuContext and PSMemory. func_800101B0 (and
 * func_800101D8_dc, which repeats its body) fills the header and each record's leading pointer,
 * then resets the per-record fields. func_800102D8_dc advances every record once per call, and
 * func_80010630_dc hands the header and record pointers back to other routines. Both of those read
 * pointers that the setup stores, so setup must run first on the same base. func_80010700 prepares
 * a shared block and runs the setup on a base inside it, and func_80010684 fills fields reached
 * through global pointers. Each method saves the registers it uses in its own stack frame and
 * restores them before returning.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;
using System.Runtime.CompilerServices;
using static Recompiled.MediEvil_game;

namespace Recompiled;

public static partial class MediEvil_dc {
    /// <summary>
    /// Sets up the block whose base arrives in A0. It builds a parameter block on the stack and
    /// stores func_8002B980's result at base+0. Each record's pointer slot is filled by
    /// func_800A8DC0 and passed to func_8009F530. A second pass then resets each record's movement,
    /// state and countdown fields.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800101B0(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // Uses a 56-byte frame: RA and S0–S4 are saved at SP+32..52, and SP+16..26 is scratch
        // space for the parameter block.
        c.SP = c.SP - 56u;
        a.WriteU32(c.SP + 44u, c.S3);
        // S3 keeps the base for the whole call, because A0 is reused as an argument register.
        c.S3 = c.A0;
        // The parameter block is byte 1 at +16, zero bytes at +17..19, word 0xffffffff at +20, and
        // bytes 0x40, 0x40, 0x20 at +24..26; only its address is passed.
        c.A0 = c.SP + 16u;
        c.V0 = 1u;
        a.WriteU8(c.SP + 16u, (byte)c.V0);
        c.V0 = 0xffffffffu;
        a.WriteU32(c.SP + 20u, c.V0);
        c.V0 = 0x40u;
        a.WriteU8(c.SP + 24u, (byte)c.V0);
        a.WriteU8(c.SP + 25u, (byte)c.V0);
        c.V0 = 0x20u;
        a.WriteU32(c.SP + 52u, c.RA);
        a.WriteU32(c.SP + 48u, c.S4);
        a.WriteU32(c.SP + 40u, c.S2);
        a.WriteU32(c.SP + 36u, c.S1);
        a.WriteU32(c.SP + 32u, c.S0);
        a.WriteU8(c.SP + 17u, (byte)0u);
        a.WriteU8(c.SP + 18u, (byte)0u);
        a.WriteU8(c.SP + 19u, (byte)0u);
        a.WriteU8(c.SP + 26u, (byte)c.V0);
        c.RA = 0x80010208u;
        func_8002B980(c, m);
        c.A0 = 0xf7u;
        // The header word at base+0 is later passed to func_8002BA9C by func_80010630_dc and to
        // func_80053CC0 by func_800102D8_dc.
        a.WriteU32(c.S3 + 0x0u, c.V0);
        c.RA = 0x80010214u;
        func_800A8648(c, m);
        // The func_800A8648(0xf7) result stays in S2 as the first argument of every func_800A8DC0
        // call in the loop.
        c.S2 = c.V0;
        c.S1 = 0u;
        // S0 walks the pointer slots: record i starts at base+4+76*i, and its first word is the
        // pointer returned by func_800A8DC0.
        c.S0 = c.S3 + 0x4u;
        c.S4 = 0x800fu << 16;
        while (true) {
            Interrupts.Poll(c, m);
            c.A0 = c.S2;
            c.A1 = c.S0 + 0x4u;
            c.A2 = 0xa0u;
            c.A3 = 0x0u;
            c.RA = 0x80010238u;
            func_800A8DC0(c, m);
            // func_8009F530 receives A2 = 0. The 0xffff set at the end of each pass is replaced by
            // 0xa0 at the top of the next pass.
            c.A2 = 0x0u;
            c.S1 = c.S1 + 1u;
            a.WriteU32(c.S0 + 0x0u, c.V0);
            c.V1 = a.ReadU16(c.V0 + 10u);
            c.A1 = a.ReadU32(c.S4 - 9292u);
            // Setting bit 0x40 at pointer+10 makes func_800102D8_dc skip the record, and the
            // second loop clears it again.
            c.V1 = c.V1 | 0x40u;
            a.WriteU16(c.V0 + 10u, (ushort)(c.V1 & 0xffffu));
            c.A0 = a.ReadU32(c.S0 + 0x0u);
            c.S0 = c.S0 + 0x4cu;
            c.RA = 0x80010260u;
            func_8009F530(c, m);
            // Both loops stop after exactly eight records.
            c.V0 = c.S1 < 8 ? 1u : 0u;
            if (c.V0 == 0u) {
                break;
            }
            c.A2 = 0xffffu;
        }
        c.A2 = 0xffffu;
        c.S1 = 0u;
        c.S0 = c.S3 + 0x4u;
        c.A1 = 0x8001u;
        // A0 points at record+74, so the offsets below mean: -46 → +28, -14 → +60, -10 → +64, -6 →
        // +68, -2 → +72, 0 → +74.
        c.A0 = c.S3 + 78u;
        while (true) {
            Interrupts.Poll(c, m);
            // The word at r+28 becomes 0xffff and the threshold at r+74 becomes 0x8001, while
            // state r+68 and countdown r+72 become 0. With state 0, the first update that finds
            // r+28 at or above r+74 takes the reseed branch of func_800102D8_dc.
            a.WriteU32(c.A0 - 46u, c.A2);
            a.WriteU32(c.A0 - 6u, 0u);
            // The word write at r+60 clears the halfword deltas at r+60 and r+62; r+64 is cleared
            // separately below.
            a.WriteU32(c.A0 - 14u, 0u);
            a.WriteU16(c.A0 - 10u, (ushort)(0u & 0xffffu));
            c.V0 = a.ReadU32(c.S0 + 0x0u);
            c.S1 = c.S1 + 1u;
            c.V1 = a.ReadU16(c.V0 + 10u);
            c.S0 = c.S0 + 0x4cu;
            // Clearing bit 0x40 makes every record eligible for func_800102D8_dc's update.
            c.V1 = c.V1 & 0xffbfu;
            a.WriteU16(c.V0 + 10u, (ushort)(c.V1 & 0xffffu));
            a.WriteU16(c.A0 - 2u, (ushort)(0u & 0xffffu));
            a.WriteU16(c.A0 + 0x0u, (ushort)(c.A1 & 0xffffu));
            c.V0 = c.S1 < 8 ? 1u : 0u;
            if (c.V0 == 0u) {
                break;
            }
            c.A0 = c.A0 + 0x4cu;
        }
        c.A0 = c.A0 + 0x4cu;
        // Function epilogue
        c.RA = a.ReadU32(c.SP + 52u);
        c.S4 = a.ReadU32(c.SP + 48u);
        c.S3 = a.ReadU32(c.SP + 44u);
        c.S2 = a.ReadU32(c.SP + 40u);
        c.S1 = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 56u;
        return;
    }

    /// <summary>
    /// Repeats func_800101B0 from the byte store at SP+25 onward without reserving a frame. It
    /// still reloads S3 from SP+44 and adds 56 to SP, so the caller must already have lowered SP by
    /// 56, filled SP+16..24, saved S3 at SP+44, and set V0 and S3 as func_800101B0 does at that
    /// point.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800101D8_dc(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        a.WriteU8(c.SP + 25u, (byte)c.V0);
        c.V0 = 0x20u;
        a.WriteU32(c.SP + 52u, c.RA);
        a.WriteU32(c.SP + 48u, c.S4);
        a.WriteU32(c.SP + 40u, c.S2);
        a.WriteU32(c.SP + 36u, c.S1);
        a.WriteU32(c.SP + 32u, c.S0);
        a.WriteU8(c.SP + 17u, (byte)0u);
        a.WriteU8(c.SP + 18u, (byte)0u);
        a.WriteU8(c.SP + 19u, (byte)0u);
        a.WriteU8(c.SP + 26u, (byte)c.V0);
        c.RA = 0x80010208u;
        func_8002B980(c, m);
        c.A0 = 0xf7u;
        a.WriteU32(c.S3 + 0x0u, c.V0);
        c.RA = 0x80010214u;
        func_800A8648(c, m);
        c.S2 = c.V0;
        c.S1 = 0u;
        c.S0 = c.S3 + 0x4u;
        c.S4 = 0x800fu << 16;
        while (true) {
            Interrupts.Poll(c, m);
            c.A0 = c.S2;
            c.A1 = c.S0 + 0x4u;
            c.A2 = 0xa0u;
            c.A3 = 0x0u;
            c.RA = 0x80010238u;
            func_800A8DC0(c, m);
            c.A2 = 0x0u;
            c.S1 = c.S1 + 1u;
            a.WriteU32(c.S0 + 0x0u, c.V0);
            c.V1 = a.ReadU16(c.V0 + 10u);
            c.A1 = a.ReadU32(c.S4 - 9292u);
            c.V1 = c.V1 | 0x40u;
            a.WriteU16(c.V0 + 10u, (ushort)(c.V1 & 0xffffu));
            c.A0 = a.ReadU32(c.S0 + 0x0u);
            c.S0 = c.S0 + 0x4cu;
            c.RA = 0x80010260u;
            func_8009F530(c, m);
            c.V0 = c.S1 < 8 ? 1u : 0u;
            if (c.V0 == 0u) {
                break;
            }
            c.A2 = 0xffffu;
        }
        c.A2 = 0xffffu;
        c.S1 = 0u;
        c.S0 = c.S3 + 0x4u;
        c.A1 = 0x8001u;
        c.A0 = c.S3 + 78u;
        while (true) {
            Interrupts.Poll(c, m);
            a.WriteU32(c.A0 - 46u, c.A2);
            a.WriteU32(c.A0 - 6u, 0u);
            a.WriteU32(c.A0 - 14u, 0u);
            a.WriteU16(c.A0 - 10u, (ushort)(0u & 0xffffu));
            c.V0 = a.ReadU32(c.S0 + 0x0u);
            c.S1 = c.S1 + 1u;
            c.V1 = a.ReadU16(c.V0 + 10u);
            c.S0 = c.S0 + 0x4cu;
            c.V1 = c.V1 & 0xffbfu;
            a.WriteU16(c.V0 + 10u, (ushort)(c.V1 & 0xffffu));
            a.WriteU16(c.A0 - 2u, (ushort)(0u & 0xffffu));
            a.WriteU16(c.A0 + 0x0u, (ushort)(c.A1 & 0xffffu));
            c.V0 = c.S1 < 8 ? 1u : 0u;
            if (c.V0 == 0u) {
                break;
            }
            c.A0 = c.A0 + 0x4cu;
        }
        c.A0 = c.A0 + 0x4cu;
        // Function epilogue
        c.RA = a.ReadU32(c.SP + 52u);
        c.S4 = a.ReadU32(c.SP + 48u);
        c.S3 = a.ReadU32(c.SP + 44u);
        c.S2 = a.ReadU32(c.SP + 40u);
        c.S1 = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 56u;
        return;
    }

    /// <summary>
    /// Updates the eight records of the block whose base is in A0. Each record either counts down,
    /// stays hidden, or moves and spins. When its height word reaches a threshold, it is either
    /// relaunched with table-driven velocity (state 1) or reseeded near an origin stored in the
    /// block (other states).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800102D8_dc(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 64u;
        a.WriteU32(c.SP + 32u, c.S2);
        c.S2 = c.A0;
        a.WriteU32(c.SP + 28u, c.S1);
        c.S1 = 0u;
        a.WriteU32(c.SP + 40u, c.S4);
        // Pointers into record 0 are set up as follows: S4 is the pointer slot r+0, S6 is r+4, S3
        // is r+24, S5 is r+52 and S0 is r+72. All of them advance by 76 per record.
        c.S4 = c.S2 + 4u;
        a.WriteU32(c.SP + 52u, c.S7);
        // S7 holds 1, the state value compared with the word at r+68.
        c.S7 = 1u;
        c.V0 = 0x800eu << 16;
        a.WriteU32(c.SP + 56u, c.FP);
        // FP addresses a table at 0x800E0000+4576 of 4-byte entries, each holding two signed
        // halfwords.
        c.FP = c.V0 + 4576u;
        a.WriteU32(c.SP + 24u, c.S0);
        c.S0 = c.S2 + 76u;
        a.WriteU32(c.SP + 36u, c.S3);
        c.S3 = c.S2 + 28u;
        a.WriteU32(c.SP + 48u, c.S6);
        c.S6 = c.S2 + 8u;
        a.WriteU32(c.SP + 44u, c.S5);
        c.S5 = c.S2 + 56u;
        a.WriteU32(c.SP + 60u, c.RA);
        while (true) {
            Interrupts.Poll(c, m);
            // A nonzero signed countdown at r+72 is only decremented; movement resumes once it
            // reaches 0.
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 0x0u);
            c.V1 = a.ReadU16(c.S0 + 0x0u);
            if (c.V0 != 0u) {
                c.V0 = c.V1 - 1u;
                a.WriteU16(c.S0 + 0x0u, (ushort)(c.V0 & 0xffffu));
                c.S1 = c.S1 + 1u;
            } else {
                c.V0 = c.V1 - 1u;
                c.V0 = a.ReadU32(c.S4 + 0x0u);
                c.V0 = a.ReadU16(c.V0 + 10u);
                // A record whose pointer+10 has bit 0x40 set is skipped entirely.
                c.V0 = c.V0 & 0x40u;
                if (c.V0 != 0u) {
                    c.A0 = c.S5;
                    c.S1 = c.S1 + 1u;
                } else {
                    c.A0 = c.S5;
                    c.A1 = c.S6;
                    // Adds the signed halfwords at r+38, r+42 and r+46 to the position words at
                    // r+24, r+28 and r+32. These halfwords lie inside the words written at r+36,
                    // r+40 and r+44.
                    c.V1 = (uint)(short)a.ReadU16(c.S0 - 34u);
                    c.V0 = a.ReadU32(c.S0 - 48u);
                    c.A2 = (uint)(short)a.ReadU16(c.S0 - 30u);
                    c.A3 = (uint)(short)a.ReadU16(c.S0 - 26u);
                    c.V0 = c.V0 + c.V1;
                    a.WriteU32(c.S0 - 48u, c.V0);
                    c.V0 = a.ReadU32(c.S0 - 44u);
                    c.V1 = a.ReadU32(c.S0 - 40u);
                    c.V0 = c.V0 + c.A2;
                    c.V1 = c.V1 + c.A3;
                    a.WriteU32(c.S0 - 40u, c.V1);
                    c.V1 = a.ReadU16(c.S0 - 20u);
                    c.A2 = a.ReadU16(c.S0 - 12u);
                    // Every moving update also adds 0x50000 to the word at r+40.
                    c.A3 = 0x50000u;
                    a.WriteU32(c.S0 - 44u, c.V0);
                    c.V0 = a.ReadU32(c.S0 - 32u);
                    c.V1 = c.V1 + c.A2;
                    c.A2 = a.ReadU16(c.S0 - 18u);
                    c.V0 = c.V0 + c.A3;
                    a.WriteU32(c.S0 - 32u, c.V0);
                    c.V0 = a.ReadU16(c.S0 - 10u);
                    // The three angles at r+52, r+54 and r+56 advance by the deltas at r+60, r+62
                    // and r+64, wrapping to 0..4095.
                    c.V1 = c.V1 & 0xfffu;
                    a.WriteU16(c.S0 - 20u, (ushort)(c.V1 & 0xffffu));
                    c.V1 = a.ReadU16(c.S0 - 8u);
                    c.A2 = c.A2 + c.V0;
                    c.V0 = a.ReadU16(c.S0 - 16u);
                    c.A2 = c.A2 & 0xfffu;
                    a.WriteU16(c.S0 - 18u, (ushort)(c.A2 & 0xffffu));
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 & 0xfffu;
                    a.WriteU16(c.S0 - 16u, (ushort)(c.V0 & 0xffffu));
                    c.RA = 0x800103dcu;
                    // func_800A7A3C receives the angles at r+52 and r+4.
                    func_800A7A3C(c, m);
                    c.V1 = a.ReadU16(c.S0 + 2u);
                    c.V0 = a.ReadU32(c.S0 - 44u);
                    // The threshold at r+74 is read unsigned but compared signed against r+28;
                    // below it, nothing else changes this pass.
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.V0 = a.ReadU32(c.S0 - 4u);
                        // State 1 clamps r+28 to the threshold, sets new velocity and spin, drops
                        // to state 0, and calls func_80066E28.
                        if (c.V0 == c.S7) {
                            a.WriteU32(c.S0 - 44u, c.V1);
                            c.RA = 0x8001040cu;
                            func_800A43B8(c, m);
                            c.V0 = c.V0 & 0xfffu;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.FP;
                            // The func_800A43B8 result, masked to 12 bits, picks a table entry,
                            // and each of its halves is multiplied by 160 via (x<<2 + x)<<5.
                            // Example: result 5 reads FP+20, and a half of 10 gives 1600.
                            c.A0 = (uint)(short)a.ReadU16(c.V0 + 0x0u);
                            c.V1 = c.A0 << 2;
                            c.V1 = c.V1 + c.A0;
                            c.V1 = c.V1 << 5;
                            a.WriteU32(c.S0 - 36u, c.V1);
                            c.V1 = (uint)(short)a.ReadU16(c.V0 + 2u);
                            // The word at r+40 becomes 0xffec0000, and the r+60 delta is zeroed.
                            c.V0 = 0xffec0000u;
                            a.WriteU32(c.S0 - 32u, c.V0);
                            a.WriteU16(c.S0 - 12u, (ushort)(0u & 0xffffu));
                            c.V0 = c.V1 << 2;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 << 5;
                            a.WriteU32(c.S0 - 28u, c.V0);
                            c.RA = 0x80010454u;
                            func_800A43B8(c, m);
                            c.V0 = c.V0 & 0x1ffu;
                            // (v & 0x1ff) - 256 gives a spin delta from -256 to 255.
                            c.V0 = c.V0 - 256u;
                            a.WriteU16(c.S0 - 10u, (ushort)(c.V0 & 0xffffu));
                            c.RA = 0x80010464u;
                            func_800A43B8(c, m);
                            c.A0 = 0xadu;
                            c.A1 = 0x0u;
                            c.A2 = c.S3;
                            c.A3 = c.A1;
                            c.V0 = c.V0 & 0x1ffu;
                            c.V0 = c.V0 - 256u;
                            a.WriteU16(c.S0 - 8u, (ushort)(c.V0 & 0xffffu));
                            a.WriteU32(c.S0 - 4u, 0u);
                            a.WriteU32(c.SP + 16u, 0u);
                            c.RA = 0x8001048cu;
                            // func_80066E28 receives 0xad, 0, the position at r+24, 0, and a zero
                            // stack argument.
                            func_80066E28(c, m);
                        } else {
                            // In any state other than 1, the record is made visible and its
                            // position is copied from base+612..620.
                            c.V1 = a.ReadU32(c.S4 + 0x0u);
                            c.V0 = a.ReadU16(c.V1 + 10u);
                            c.V0 = c.V0 & 0xffbfu;
                            a.WriteU16(c.V1 + 10u, (ushort)(c.V0 & 0xffffu));
                            c.V0 = a.ReadU32(c.S2 + 612u);
                            a.WriteU32(c.S0 - 48u, c.V0);
                            c.V0 = a.ReadU32(c.S2 + 616u);
                            a.WriteU32(c.S0 - 44u, c.V0);
                            c.V0 = a.ReadU32(c.S2 + 620u);
                            a.WriteU32(c.S0 - 40u, c.V0);
                            c.RA = 0x800104d0u;
                            func_800A43B8(c, m);
                            c.V1 = a.ReadU32(c.S0 - 48u);
                            c.V0 = c.V0 & 0x1ffu;
                            // (v & 0x1ff) - 255 jitters the coordinate by -255..256; the same
                            // jitter is applied to r+32 below.
                            c.V1 = c.V1 - 255u;
                            c.V1 = c.V1 + c.V0;
                            a.WriteU32(c.S0 - 48u, c.V1);
                            c.RA = 0x800104e8u;
                            func_800A43B8(c, m);
                            c.V1 = a.ReadU32(c.S0 - 40u);
                            c.V0 = c.V0 & 0x1ffu;
                            c.V1 = c.V1 - 255u;
                            c.V1 = c.V1 + c.V0;
                            a.WriteU32(c.S0 - 40u, c.V1);
                            // The record is hidden again if r+24 lies below the signed limit at
                            // base+628 or above the one at base+630. The upper test runs only when
                            // the lower one passes.
                            c.V0 = (uint)(short)a.ReadU16(c.S2 + 628u);
                            c.V1 = a.ReadU32(c.S0 - 48u);
                            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                            if (c.V0 == 0u) {
                                c.V0 = (uint)(short)a.ReadU16(c.S2 + 630u);
                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                            }
                            if (c.V0 != 0u) {
                                c.V1 = a.ReadU32(c.S4 + 0x0u);
                                c.V0 = a.ReadU16(c.V1 + 10u);
                                c.V0 = c.V0 | 0x40u;
                                a.WriteU16(c.V1 + 10u, (ushort)(c.V0 & 0xffffu));
                            }
                            c.A0 = 0x0u;
                            c.A1 = c.S3;
                            c.A2 = c.A0;
                            c.RA = 0x80010550u;
                            // The halfword at offset 16 of func_800361B4(0, r+24, 0)'s result
                            // becomes the new threshold at r+74.
                            func_800361B4(c, m);
                            c.V0 = a.ReadU16(c.V0 + 16u);
                            a.WriteU32(c.S0 - 36u, 0u);
                            a.WriteU32(c.S0 - 32u, 0u);
                            a.WriteU32(c.S0 - 28u, 0u);
                            a.WriteU32(c.S0 - 4u, c.S7);
                            a.WriteU16(c.S0 - 20u, (ushort)(0u & 0xffffu));
                            a.WriteU16(c.S0 + 2u, (ushort)(c.V0 & 0xffffu));
                            c.RA = 0x80010570u;
                            func_800A43B8(c, m);
                            c.V0 = c.V0 & 0xfffu;
                            a.WriteU16(c.S0 - 18u, (ushort)(c.V0 & 0xffffu));
                            c.RA = 0x8001057cu;
                            func_800A43B8(c, m);
                            c.A0 = c.S5;
                            c.A1 = c.S6;
                            c.V0 = c.V0 & 0xfffu;
                            a.WriteU16(c.S0 - 16u, (ushort)(c.V0 & 0xffffu));
                            c.RA = 0x80010590u;
                            func_800A7A3C(c, m);
                            // The countdown becomes record index × 10, so record 3 waits 30 calls
                            // before moving; velocity is zeroed and the state is set to 1.
                            c.V0 = c.S1 << 2;
                            c.V0 = c.V0 + c.S1;
                            c.V0 = c.V0 << 1;
                            a.WriteU32(c.S0 - 12u, 0u);
                            a.WriteU16(c.S0 - 8u, (ushort)(0u & 0xffffu));
                            a.WriteU16(c.S0 + 0x0u, (ushort)(c.V0 & 0xffffu));
                        }
                    }
                    // Only record 0, and only when its state is 1 at this point, calls
                    // func_80053CC0 with the header word from base+0 and its position.
                    c.V0 = a.ReadU32(c.S0 - 4u);
                    if (c.V0 != c.S7) {
                        c.S1 = c.S1 + 1u;
                    } else if (c.S1 != 0u) {
                        c.A1 = c.S3;
                        c.S1 = c.S1 + 1u;
                    } else {
                        c.A1 = c.S3;
                        c.A2 = 0u;
                        a.WriteU32(c.SP + 16u, 0u);
                        c.A0 = a.ReadU32(c.S2 + 0x0u);
                        c.A3 = c.A2;
                        c.RA = 0x800105d4u;
                        func_80053CC0(c, m);
                        c.S1 = c.S1 + 1u;
                    }
                }
            }
            // Every path increments S1 exactly once, so each pass handles one record and all
            // pointers stay in step.
            c.S0 = c.S0 + 0x4cu;
            c.S3 = c.S3 + 0x4cu;
            c.S6 = c.S6 + 0x4cu;
            c.S5 = c.S5 + 0x4cu;
            c.V0 = c.S1 < 8 ? 1u : 0u;
            if (c.V0 == 0u) {
                break;
            }
            c.S4 = c.S4 + 0x4cu;
        }
        c.S4 = c.S4 + 0x4cu;
        // Function epilogue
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
        return;
    }

    /// <summary>
    /// Passes the header word at base+0 to func_8002BA9C, then passes each of the eight record
    /// pointers stored by the setup to func_800A8EB4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010630_dc(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        a.WriteU32(c.SP + 24u, c.RA);
        a.WriteU32(c.SP + 20u, c.S1);
        c.A0 = a.ReadU32(c.S0 + 0x0u);
        c.S1 = 0u;
        c.RA = 0x80010650u;
        func_8002BA9C(c, m);
        c.S0 = c.S0 + 0x4u;
        do {
            Interrupts.Poll(c, m);
            c.A0 = a.ReadU32(c.S0 + 0x0u);
            c.S1 = c.S1 + 1u;
            c.S0 = c.S0 + 0x4cu;
            c.RA = 0x80010664u;
            func_800A8EB4(c, m);
            c.V0 = c.S1 < 8 ? 1u : 0u;
        } while (c.V0 != 0u);
        // Function epilogue
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
        return;
    }

    /// <summary>
    /// Calls func_8004E730(0xb70f, 0xc000, 1), writes four halfwords into the block reached through
    /// the word at 0x800F0000-9412, and stores func_80094F98's result. It then calls
    /// func_8005E37C(0x21, 1, 0, 0x7fff).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010684(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 24u;
        c.A0 = 0xb70fu;
        c.A1 = 0xc000u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.A2 = 0x1u;
        c.RA = 0x8001069cu;
        func_8004E730(c, m);
        c.A0 = 0x80020000u;
        // A0 evaluates to 0x8001CA30, the argument passed to func_80094F98.
        c.A0 = c.A0 - (ushort)(13776);
        c.V0 = 0x800f0000u;
        c.V1 = a.ReadU32(c.V0 - 9412u);
        c.V0 = 0x1u;
        a.WriteU16(c.V1 + 1618u, (ushort)(c.V0 & 0xffffu));
        c.V0 = 0x4eu;
        a.WriteU16(c.V1 + 1754u, (ushort)(c.V0 & 0xffffu));
        c.V0 = 0x2a9u;
        a.WriteU16(c.V1 + 1756u, (ushort)(c.V0 & 0xffffu));
        // Only the low half, 0xba7a, is stored.
        c.V0 = 0xffffba7au;
        a.WriteU16(c.V1 + 1758u, (ushort)(c.V0 & 0xffffu));
        c.RA = 0x800106d0u;
        func_80094F98(c, m);
        c.A0 = 0x21u;
        c.A1 = 0x1u;
        c.V1 = 0x800f0000u;
        c.A2 = 0x0u;
        c.V1 = a.ReadU32(c.V1 - 5768u);
        c.A3 = 0x7fffu;
        // The result lands at +20 of the block pointed to by the word at 0x800F0000-5768, the same
        // block func_80010700 prepares.
        a.WriteU32(c.V1 + 20u, c.V0);
        c.RA = 0x800106f0u;
        func_8005E37C(c, m);
        // Function epilogue
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
        return;
    }

    /// <summary>
    /// Walks a linked list of nodes and rewrites a value in each entry. It then calls
    /// func_8002EB88, stores two func_80066E28 results, and sets two halfwords in the block pointed
    /// to by the word at 0x800F0000-5768. Finally it runs func_800101B0 on that block at offset 84.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010700(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 0x800f0000u;
        c.V0 = a.ReadU32(c.V0 - 8820u);
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 28u, c.RA);
        a.WriteU32(c.SP + 24u, c.S0);
        // The list head is the word at +20 of the object pointed to by the word at
        // 0x800F0000-8820.
        c.A1 = a.ReadU32(c.V0 + 20u);
        c.V0 = 0x800f0000u;
        c.S0 = a.ReadU32(c.V0 - 5768u);
        c.A2 = 0x2332u;
        a.WriteU32(c.S0 + 4u, 0u);
        while (true) {
            Interrupts.Poll(c, m);
            c.A0 = a.ReadU32(c.A1 + 0x8u);
            // Each node holds a count at +8 and 8-byte entries from +12. A count of zero or less
            // skips the entries.
            if ((int)c.A0 <= 0) {
                c.V1 = c.A1 + 12u;
            } else {
                c.V1 = c.A1 + 12u;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.V1 + 0x0u);
                    c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x0u);
                    c.A0 = c.A0 - 1u;
                    // Each entry's second word becomes 0x2332 minus the signed halfword its first
                    // word points to; for example, 0x100 gives 0x2232.
                    c.V0 = c.A2 - c.V0;
                    a.WriteU32(c.V1 + 4u, c.V0);
                    if ((int)c.A0 <= 0) {
                        break;
                    }
                    c.V1 = c.V1 + 8u;
                }
                c.V1 = c.V1 + 8u;
            }
            // Each node's first word links to the next node, and a zero link ends the walk.
            c.A1 = a.ReadU32(c.A1 + 0x0u);
            if (c.A1 == 0u) {
                break;
            }
            c.A0 = 0x1u;
        }
        c.A0 = 0x1u;
        c.A1 = 0x2u;
        c.A2 = 0xffffffffu;
        c.RA = 0x80010774u;
        func_8002EB88(c, m);
        c.A0 = 0xa2u;
        c.A1 = 0x0u;
        c.A2 = c.A1;
        c.A3 = c.A1;
        a.WriteU32(c.SP + 16u, 0u);
        c.RA = 0x8001078cu;
        func_80066E28(c, m);
        c.A0 = 0xa1u;
        c.A1 = 0x0u;
        c.A2 = c.A1;
        c.A3 = c.A1;
        // The results for 0xa2 and 0xa1 are kept at +28 and +32 of the block.
        a.WriteU32(c.S0 + 28u, c.V0);
        a.WriteU32(c.SP + 16u, 0u);
        c.RA = 0x800107a8u;
        func_80066E28(c, m);
        // Base S0+84 puts the header word at S0+84 and record i at S0+88+76*i.
        c.A0 = c.S0 + 84u;
        a.WriteU32(c.S0 + 32u, c.V0);
        c.V0 = 0x401u;
        a.WriteU16(c.S0 + 712u, (ushort)(c.V0 & 0xffffu));
        c.V0 = 0x3fffu;
        a.WriteU16(c.S0 + 714u, (ushort)(c.V0 & 0xffffu));
        c.RA = 0x800107c4u;
        func_800101B0(c, m);
        // Function epilogue
        c.RA = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 32u;
        return;
    }
}
