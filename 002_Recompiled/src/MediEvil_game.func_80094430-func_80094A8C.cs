/*
 * Guest routines that run on a record whose address comes in A0, plus three helpers. Every
 * function reads and writes guest memory through PSMemory and passes arguments and results in
 * CpuContext registers, following MIPS calling conventions. func_80094430 fills the record: five
 * handles from func_80057190 at offsets 40 to 56, an object from func_80025BD8 at 36 and a value
 * from func_80066E28 at 60. func_800946B8 sets the active count at offset 0 from the signed
 * halfword at +276 of the object that GP+1384 points to, then updates the entries; func_800948BC
 * calls func_800576A8 on each active entry, and func_80094920 releases all five entries and the
 * value at 60. The other helpers test a scaled ratio, copy a mode value into a flag bit, and
 * branch on a type byte.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
    /// <summary>
    /// Builds the record at A0, kept in S2. The 168-byte frame holds saved registers at 136 to 160
    /// and a parameter block at SP+56 to SP+80. Fields of that block not rewritten in the loop are
    /// written once before it; the loop rewrites those at 62, 64, 68 and 72 for each entry. The
    /// count halfword at offset 0 is set to zero, so no entry counts as active until func_800946B8
    /// computes the count.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80094430(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 168u;
        c.V0 = 2148401152u;
        a.WriteU32(c.SP + 152u, c.S4);
        // S4 points at a table of 8-byte rows at 0x800E0000+1092, each with a word at row+0 and a
        // halfword at row+4; S5 is the +4 base.
        c.S4 = c.V0 + 1092u;
        c.V0 = 6u;
        a.WriteU8(c.SP + 57u, (byte)c.V0);
        c.V0 = 19u;
        a.WriteU8(c.SP + 58u, (byte)c.V0);
        c.V0 = 16u;
        a.WriteU16(c.SP + 60u, (ushort)c.V0);
        c.V0 = 256u;
        a.WriteU16(c.SP + 62u, (ushort)c.V0);
        c.V0 = 24u;
        a.WriteU16(c.SP + 64u, (ushort)c.V0);
        c.V0 = 32768u;
        a.WriteU32(c.SP + 76u, c.V0);
        c.V0 = a.ReadU32((uint)(c.GP + 1984));
        c.V1 = 2u;
        a.WriteU8(c.SP + 56u, (byte)c.V1);
        a.WriteU8(c.SP + 59u, (byte)c.V1);
        // The word at scratchpad 0x1F800000+164 points to an object whose three words from +36,
        // kept in S1, give the reference point for every offset computed below.
        c.V1 = 528482304u;
        c.V1 = a.ReadU32(c.V1 + 164u);
        a.WriteU32(c.SP + 144u, c.S2);
        c.S2 = c.A0;
        a.WriteU32(c.SP + 136u, c.S0);
        c.S0 = 0u;
        a.WriteU32(c.SP + 156u, c.S5);
        c.S5 = c.S4 + 4u;
        a.WriteU32(c.SP + 148u, c.S3);
        c.S3 = c.SP + 40u;
        a.WriteU32(c.SP + 160u, c.RA);
        a.WriteU32(c.SP + 140u, c.S1);
        c.V0 = a.ReadU32(c.V0 + 17540u);
        c.S1 = c.V1 + 36u;
        a.WriteU32(c.SP + 80u, c.V0);
        a.WriteU16(c.S2 + 0u, (ushort)0);
        c.V0 = 1717960704u;
        while (true) {
            Interrupts.Poll(c, m);
            // Multiplying by 0x66666667, shifting the high half right once and subtracting the
            // sign gives S0/5, so the lines up to 62 compute S0 % 5. For S0=3: HI=1, 1>>1=0,
            // 3-0=3. Because S0 only runs from 0 to 4, the row index equals S0.
            c.V0 = c.V0 | 26215u;
            long b = (long)(int)c.S0 * (long)(int)c.V0;
            c.LO = (uint)b;
            c.HI = (uint)(b >> 32);
            c.V0 = (uint)((int)c.S0 >> 31);
            c.T0 = c.HI;
            c.V1 = (uint)((int)c.T0 >> 1);
            c.V1 = c.V1 - c.V0;
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.S0 - c.V0;
            // The row index times 8 selects a table row. Its word goes to SP+68 and its halfword
            // to SP+72.
            c.V0 = c.V0 << 3;
            c.V1 = c.V0 + c.S4;
            c.V1 = a.ReadU32(c.V1 + 0u);
            c.V0 = c.V0 + c.S5;
            a.WriteU32(c.SP + 68u, c.V1);
            c.V1 = a.ReadU16(c.V0 + 0u);
            c.V0 = 3u;
            // Replaces the 24 stored before the loop, so func_80057190 always sees 3 in this
            // field.
            a.WriteU16(c.SP + 64u, (ushort)c.V0);
            a.WriteU16(c.SP + 72u, (ushort)c.V1);
            c.RA = 2148091152u;
            // Each func_800A43B8 result is masked to a small range. Here &15 gives 0 to 15, so the
            // halfword at SP+62 falls between 180 and 195.
            func_800A43B8(c, m);
            c.V0 = c.V0 & 15u;
            c.V0 = c.V0 + 180u;
            a.WriteU16(c.SP + 62u, (ushort)c.V0);
            c.RA = 2148091168u;
            func_800A43B8(c, m);
            // Two values masked with &4095 (0 to 4095) go to SP+32 and SP+34, and SP+36 is set to
            // zero. Together they form the block passed as A2.
            c.V0 = c.V0 & 4095u;
            a.WriteU16(c.SP + 32u, (ushort)c.V0);
            c.RA = 2148091180u;
            func_800A43B8(c, m);
            c.V0 = c.V0 & 4095u;
            a.WriteU16(c.SP + 34u, (ushort)c.V0);
            a.WriteU16(c.SP + 36u, (ushort)0);
            c.RA = 2148091196u;
            func_800A43B8(c, m);
            c.V1 = a.ReadU32(c.S1 + 0u);
            c.V0 = c.V0 & 15u;
            // The first and third reference words each get (0..15)-7 added, an offset from -7 to
            // +8.
            c.V1 = c.V1 - 7u;
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.SP + 40u, c.V1);
            c.RA = 2148091220u;
            func_800A43B8(c, m);
            c.V0 = c.V0 & 15u;
            c.V1 = a.ReadU32(c.S1 + 4u);
            // The second reference word gets (0..15)-267 added, an offset from -267 to -252.
            c.V0 = c.V0 - 267u;
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.SP + 44u, c.V1);
            c.RA = 2148091244u;
            func_800A43B8(c, m);
            // A0 is the parameter block, A1 and A3 are both the three offset words at SP+40, and
            // A2 is the block at SP+32.
            c.A0 = c.SP + 56u;
            c.A1 = c.S3;
            c.A2 = c.SP + 32u;
            c.A3 = c.S3;
            c.V1 = a.ReadU32(c.S1 + 8u);
            c.V0 = c.V0 & 15u;
            c.V1 = c.V1 - 7u;
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.SP + 48u, c.V1);
            c.RA = 2148091284u;
            func_80057190(c, m);
            // The returned handle goes to record offset 40 + 4*index, which fills offsets 40, 44,
            // 48, 52 and 56.
            c.V1 = c.S0 << 2;
            c.S0 = c.S0 + 1u;
            c.V1 = c.S2 + c.V1;
            a.WriteU32(c.V1 + 40u, c.V0);
            c.V0 = (uint)((int)c.S0 < 5 ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.V0 = 1717960704u;
        }
        c.V0 = 1717960704u;
        // func_8005C354 gets A0 = 0x80110000-9788, A1 the buffer at SP+88, A2=6, A3=70 and stack
        // arguments 70, 2048, 0 and 0. The same buffer and 6 are then passed to func_80025BD8.
        c.A0 = 2148466688u;
        c.A0 = c.A0 - 9788u;
        c.S0 = c.SP + 88u;
        c.A1 = c.S0;
        c.A2 = 6u;
        c.A3 = 70u;
        c.V0 = c.A3;
        a.WriteU32(c.SP + 16u, c.V0);
        c.V0 = 2048u;
        a.WriteU32(c.SP + 20u, c.V0);
        a.WriteU32(c.SP + 24u, 0u);
        a.WriteU32(c.SP + 28u, 0u);
        c.RA = 2148091364u;
        func_8005C354(c, m);
        c.A0 = c.S0;
        c.A1 = 6u;
        c.A2 = 2148401152u;
        c.A2 = c.A2 + 1064u;
        c.RA = 2148091384u;
        func_80025BD8(c, m);
        c.V1 = c.S2 + 4u;
        // The object returned by func_80025BD8 is stored at offset 36. Its word at +12 gets a
        // pointer to record offset 4, so the values written next at offsets 4 to 20 can be reached
        // from it.
        a.WriteU32(c.S2 + 36u, c.V0);
        a.WriteU32(c.V0 + 12u, c.V1);
        c.V0 = 4096u;
        a.WriteU32(c.S2 + 4u, c.V0);
        a.WriteU32(c.S2 + 8u, 0u);
        a.WriteU32(c.S2 + 12u, c.V0);
        a.WriteU32(c.S2 + 16u, 0u);
        a.WriteU16(c.S2 + 20u, (ushort)c.V0);
        // Offsets 24 to 32 copy the reference point, with 130 subtracted from the second word.
        // func_800946B8 rewrites them the same way.
        c.V0 = a.ReadU32(c.S1 + 0u);
        a.WriteU32(c.S2 + 24u, c.V0);
        c.V0 = a.ReadU32(c.S1 + 4u);
        c.V1 = 528482304u;
        c.V1 = a.ReadU32(c.V1 + 164u);
        c.V0 = c.V0 - 130u;
        a.WriteU32(c.S2 + 28u, c.V0);
        c.V0 = a.ReadU32(c.S1 + 8u);
        c.A0 = 90u;
        a.WriteU32(c.S2 + 32u, c.V0);
        // Following scratchpad+164, then +112, then +4 reaches an object; the two low bits of its
        // halfword at +30 are set.
        c.V0 = a.ReadU32(c.V1 + 112u);
        c.A1 = 0u;
        c.A3 = a.ReadU32(c.V0 + 4u);
        c.A2 = c.S1;
        c.V0 = a.ReadU16(c.A3 + 30u);
        c.V1 = a.ReadU32((uint)(c.GP + 1384));
        c.V0 = c.V0 | 3u;
        a.WriteU16(c.A3 + 30u, (ushort)c.V0);
        // The signed level v sets the last stack argument as ((v*5)>>12 & 0xFFFF)*2 + 55. For
        // example, v=4096 gives 5*2+55 = 65, and v=0 gives 55.
        c.V1 = (uint)(short)a.ReadU16(c.V1 + 276u);
        c.A3 = c.S2 + 60u;
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 >> 12;
        c.V0 = c.V0 & 65535u;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + 55u;
        a.WriteU32(c.SP + 16u, c.V0);
        c.RA = 2148091536u;
        // Called with A0=90, A1=0, A2 the reference point and A3 = record+60. The return value
        // overwrites offset 60, which func_80094920 later releases.
        func_80066E28(c, m);
        a.WriteU32(c.S2 + 60u, c.V0);
        c.RA = a.ReadU32(c.SP + 160u);
        c.S5 = a.ReadU32(c.SP + 156u);
        c.S4 = a.ReadU32(c.SP + 152u);
        c.S3 = a.ReadU32(c.SP + 148u);
        c.S2 = a.ReadU32(c.SP + 144u);
        c.S1 = a.ReadU32(c.SP + 140u);
        c.S0 = a.ReadU32(c.SP + 136u);
        c.SP = c.SP + 168u;
    }

    /// <summary>
    /// Updates the record at A0, kept in S4. It recomputes the active count, may move each active
    /// entry near the reference point, calls func_800574F0 on each, refreshes offsets 24 to 32 and
    /// two halfwords of the object at offset 36, and passes three equal bytes to func_8004B54C
    /// while setting or clearing bit 0x10 of a halfword reached through the scratchpad.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800946B8(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = a.ReadU32((uint)(c.GP + 1384));
        c.SP = c.SP - 48u;
        a.WriteU32(c.SP + 40u, c.S4);
        c.S4 = c.A0;
        a.WriteU32(c.SP + 44u, c.RA);
        a.WriteU32(c.SP + 36u, c.S3);
        a.WriteU32(c.SP + 32u, c.S2);
        a.WriteU32(c.SP + 28u, c.S1);
        a.WriteU32(c.SP + 24u, c.S0);
        // Count = (v*5)>>12 using an arithmetic shift; for example, v=4096 gives 5 and v=2048
        // gives 2. It is stored as a halfword and bounds the loop below.
        c.V1 = (uint)(short)a.ReadU16(c.V0 + 276u);
        c.S2 = 0u;
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 >> 12);
        a.WriteU16(c.S4 + 0u, (ushort)c.V0);
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.V1 = a.ReadU16(c.S4 + 0u);
        if (c.V1 == 0u) {
            c.S1 = c.V0 + 36u;
        } else {
            c.S1 = c.V0 + 36u;
            c.S3 = c.S4;
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = 2148466688u;
                // An entry gets new coordinates only when the low four bits of the word at
                // 0x80110000-4580 are zero.
                c.V0 = a.ReadU32(c.V0 - 4580u);
                c.S0 = a.ReadU32(c.S3 + 40u);
                c.V0 = c.V0 & 15u;
                if (c.V0 == 0u) {
                    c.RA = 2148091696u;
                    func_800A43B8(c, m);
                    // The first and third coordinates are the reference words plus (r&31)-15, an
                    // offset from -15 to +16. The second uses (r&31)-145, from -145 to -114. They
                    // are stored at entry +76, +80 and +84.
                    c.V1 = a.ReadU32(c.S1 + 0u);
                    c.V0 = c.V0 & 31u;
                    c.V1 = c.V1 - 15u;
                    c.V1 = c.V1 + c.V0;
                    a.WriteU32(c.S0 + 76u, c.V1);
                    c.RA = 2148091720u;
                    func_800A43B8(c, m);
                    c.V0 = c.V0 & 31u;
                    c.V1 = a.ReadU32(c.S1 + 4u);
                    c.V0 = c.V0 - 145u;
                    c.V1 = c.V1 + c.V0;
                    a.WriteU32(c.S0 + 80u, c.V1);
                    c.RA = 2148091744u;
                    func_800A43B8(c, m);
                    c.V1 = a.ReadU32(c.S1 + 8u);
                    c.V0 = c.V0 & 31u;
                    c.V1 = c.V1 - 15u;
                    c.V1 = c.V1 + c.V0;
                    a.WriteU32(c.S0 + 84u, c.V1);
                }
                c.A0 = c.S0;
                c.RA = 2148091772u;
                func_800574F0(c, m);
                // The count is read again from the record on each pass, so the loop bound follows
                // the stored halfword.
                c.V0 = a.ReadU16(c.S4 + 0u);
                c.S2 = c.S2 + 1u;
                c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.S3 = c.S3 + 4u;
            }
            c.S3 = c.S3 + 4u;
        }
        c.V0 = a.ReadU32(c.S1 + 0u);
        a.WriteU32(c.S4 + 24u, c.V0);
        c.V0 = a.ReadU32(c.S1 + 4u);
        c.A0 = a.ReadU32((uint)(c.GP + 1384));
        c.V0 = c.V0 - 130u;
        a.WriteU32(c.S4 + 28u, c.V0);
        c.V0 = a.ReadU32(c.S1 + 8u);
        a.WriteU32(c.S4 + 32u, c.V0);
        c.V1 = (uint)(short)a.ReadU16(c.A0 + 276u);
        // (v*127)>>12 plus 127 goes to halfword +8 of the object at offset 36; for example, v=4096
        // gives 254 and v=0 gives 127. Halfword +10 is set to 2.
        c.V0 = c.V1 << 7;
        c.V0 = c.V0 - c.V1;
        c.V0 = (uint)((int)c.V0 >> 12);
        c.V1 = a.ReadU32(c.S4 + 36u);
        c.V0 = c.V0 + 127u;
        a.WriteU16(c.V1 + 8u, (ushort)c.V0);
        c.V1 = a.ReadU32(c.S4 + 36u);
        c.V0 = 2u;
        a.WriteU16(c.V1 + 10u, (ushort)c.V0);
        c.V1 = (uint)(short)a.ReadU16(c.A0 + 276u);
        // For v of 4096 or more, all three bytes at SP+16 are 232 and bit 0x10 is cleared. Below
        // 4096, the bytes are (53*v)>>10 and the bit is set.
        c.V0 = (uint)((int)c.V1 < 4096 ? 1 : 0);
        if (c.V0 == 0u) {
            c.A0 = 0u;
            c.A1 = c.SP + 16u;
            c.A2 = c.A0;
            c.V0 = 232u;
            a.WriteU8(c.SP + 18u, (byte)c.V0);
            a.WriteU8(c.SP + 17u, (byte)c.V0);
            a.WriteU8(c.SP + 16u, (byte)c.V0);
            c.RA = 2148092016u;
            // func_8004B54C gets A0=0, A1 the three-byte block and A2=0.
            func_8004B54C(c, m);
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.V0 + 112u);
            c.V1 = a.ReadU32(c.V0 + 4u);
            c.V0 = a.ReadU16(c.V1 + 14u);
            c.V0 = c.V0 & 65519u;
        } else {
            c.A0 = 0u;
            c.A1 = c.SP + 16u;
            c.A2 = c.A0;
            // The shifts and adds build 53*v through 3v, 12v, 13v and 52v. For v=2048 this gives
            // 108544>>10 = 106.
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)((int)c.V0 >> 10);
            a.WriteU8(c.SP + 18u, (byte)c.V0);
            a.WriteU8(c.SP + 17u, (byte)c.V0);
            a.WriteU8(c.SP + 16u, (byte)c.V0);
            c.RA = 2148091948u;
            func_8004B54C(c, m);
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.V0 + 112u);
            c.V1 = a.ReadU32(c.V0 + 4u);
            c.V0 = a.ReadU16(c.V1 + 14u);
            c.V0 = c.V0 | 16u;
        }
        // Both branches end with this store of the updated halfword at +14.
        a.WriteU16(c.V1 + 14u, (ushort)c.V0);
        c.RA = a.ReadU32(c.SP + 44u);
        c.S4 = a.ReadU32(c.SP + 40u);
        c.S3 = a.ReadU32(c.SP + 36u);
        c.S2 = a.ReadU32(c.SP + 32u);
        c.S1 = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 48u;
    }

    /// <summary>
    /// Calls func_800576A8 once per active entry, passing the handles at record offsets 40, 44 and
    /// so on in order. The count halfword at offset 0 is read again on each pass, and a zero count
    /// skips the loop.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800948BC(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A0;
        a.WriteU32(c.SP + 28u, c.RA);
        a.WriteU32(c.SP + 20u, c.S1);
        a.WriteU32(c.SP + 16u, c.S0);
        c.V0 = a.ReadU16(c.S2 + 0u);
        if (c.V0 == 0u) {
            c.S0 = 0u;
        } else {
            c.S0 = 0u;
            c.S1 = c.S2;
            do {
                Interrupts.Poll(c, m);
                c.A0 = a.ReadU32(c.S1 + 40u);
                c.S1 = c.S1 + 4u;
                c.RA = 2148092148u;
                func_800576A8(c, m);
                c.V0 = a.ReadU16(c.S2 + 0u);
                c.S0 = c.S0 + 1u;
                c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
            } while (c.V0 != 0u);
        }
        c.RA = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Tears down the record at A0. It calls func_80057BAC on all five entry handles whatever the
    /// active count, sets bit 0x10 in the word at +4 of the object at offset 36, and passes the
    /// value at offset 60 to func_8006820C with A1=1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80094920(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A0;
        a.WriteU32(c.SP + 20u, c.S1);
        c.S1 = 0u;
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.S2;
        a.WriteU32(c.SP + 28u, c.RA);
        do {
            Interrupts.Poll(c, m);
            c.A0 = a.ReadU32(c.S0 + 40u);
            c.S0 = c.S0 + 4u;
            c.S1 = c.S1 + 1u;
            c.RA = 2148092240u;
            func_80057BAC(c, m);
            c.V0 = (uint)((int)c.S1 < 5 ? 1 : 0);
        } while (c.V0 != 0u);
        c.V1 = a.ReadU32(c.S2 + 36u);
        c.V0 = a.ReadU32(c.V1 + 4u);
        c.V0 = c.V0 | 16u;
        a.WriteU32(c.V1 + 4u, c.V0);
        c.A0 = a.ReadU32(c.S2 + 60u);
        // 0xFFFFFFFF marks offset 60 as empty. Writing it after the call means a repeated teardown
        // skips func_8006820C.
        c.S0 = uint.MaxValue;
        if (c.A0 != c.S0) {
            c.A1 = 1u;
            c.RA = 2148092300u;
            func_8006820C(c, m);
            a.WriteU32(c.S2 + 60u, c.S0);
        }
        c.RA = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Scales A0 and the word at +80 of the block at 0x80110000-5844 by 4096 and divides each by
    /// that block's word at +84. It calls func_80066E28 with A0=88, then func_80078208, only when
    /// the first quotient is below 4096 and the second is 4096 or more.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800949A8(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32u;
        c.V0 = 2148466688u;
        c.A2 = c.V0 - 5844u;
        a.WriteU32(c.SP + 24u, c.RA);
        c.A1 = a.ReadU32(c.A2 + 84u);
        // A zero divisor skips everything, so no division by zero happens.
        if (c.A1 == 0u) {
            c.V1 = c.A0 << 12;
        } else {
            c.V1 = c.A0 << 12;
            if (c.A1 != 0u) {
                // Both quotients are unsigned (x<<12)/d, and the shift wraps for x of 1048576 or
                // more. For example, d=200 and A0=100 give 2048, and a +80 word of 250 gives 5120,
                // which triggers the calls.
                c.LO = c.V1 / c.A1;
                c.HI = c.V1 % c.A1;
            }
            c.V1 = c.LO;
            c.V0 = a.ReadU32(c.A2 + 80u);
            c.V0 = c.V0 << 12;
            if (c.A1 != 0u) {
                c.LO = c.V0 / c.A1;
                c.HI = c.V0 % c.A1;
            }
            c.A0 = c.LO;
            c.V1 = (uint)(c.V1 < 4096u ? 1 : 0);
            if (c.V1 == 0u) {
                c.V0 = (uint)(c.A0 < 4096u ? 1 : 0);
            } else {
                c.V0 = (uint)(c.A0 < 4096u ? 1 : 0);
                if (c.V0 != 0u) {
                    c.A0 = 88u;
                } else {
                    c.A0 = 88u;
                    c.A1 = 0u;
                    c.A2 = c.A1;
                    c.A3 = c.A1;
                    a.WriteU32(c.SP + 16u, 0u);
                    c.RA = 2148092428u;
                    func_80066E28(c, m);
                    c.A1 = 0u;
                    c.A2 = c.A1;
                    c.A3 = 1048576u;
                    c.V0 = 2148401152u;
                    // func_80078208 takes A0 from the word at 0x800E0000-25044, zero in A1 and A2,
                    // and two zero stack arguments.
                    c.A0 = a.ReadU32(c.V0 - 25044u);
                    c.A3 = c.A3 | 24800u;
                    a.WriteU32(c.SP + 16u, 0u);
                    a.WriteU32(c.SP + 20u, 0u);
                    c.RA = 2148092464u;
                    func_80078208(c, m);
                }
            }
        }
        c.RA = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Stores A0 at 0x80110000-5756 and copies it into bit 0x200000 of the word at
    /// 0x800E0000-24760+740. An A0 of exactly 1 sets the bit; any other value clears it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80094A40(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 2148466688u;
        a.WriteU32(c.V0 - 5756u, c.A0);
        c.V0 = 1u;
        if (c.A0 != c.V0) {
            c.A0 = 4292804608u;
        } else {
            c.A0 = 4292804608u;
            c.V0 = 2148401152u;
            c.V0 = c.V0 - 24760u;
            c.V1 = a.ReadU32(c.V0 + 740u);
            c.A0 = 2097152u;
            c.V1 = c.V1 | c.A0;
            a.WriteU32(c.V0 + 740u, c.V1);
            return;
        }
        c.V1 = 2148401152u;
        c.V1 = c.V1 - 24760u;
        c.V0 = a.ReadU32(c.V1 + 740u);
        // 0xFFDF0000|0xFFFF makes the mask 0xFFDFFFFF, which clears only bit 0x200000.
        c.A0 = c.A0 | 65535u;
        c.V0 = c.V0 & c.A0;
        a.WriteU32(c.V1 + 740u, c.V0);
    }

    /// <summary>
    /// Calls func_80047FC8, then checks the byte at +6 of the object that word +12 of the
    /// scratchpad-held object points to. If the byte is 36, the object at +112 then +4 goes to
    /// func_8003BAF0 and gets the word at GP+236 stored at its +20. Otherwise func_8004BABC is
    /// called.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80094A8C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.RA = 2148092572u;
        func_80047FC8(c, m);
        c.A0 = 528482304u;
        c.A0 = a.ReadU32(c.A0 + 164u);
        c.V0 = a.ReadU32(c.A0 + 12u);
        c.V1 = a.ReadU8(c.V0 + 6u);
        c.V0 = 36u;
        if (c.V1 != c.V0) {
            c.RA = 2148092616u;
            func_8004BABC(c, m);
        } else {
            c.V0 = a.ReadU32(c.A0 + 112u);
            c.A0 = a.ReadU32(c.V0 + 4u);
            c.RA = 2148092644u;
            func_8003BAF0(c, m);
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.V0 + 112u);
            c.V1 = a.ReadU32(c.V0 + 4u);
            c.V0 = a.ReadU32((uint)(c.GP + 236));
            a.WriteU32(c.V1 + 20u, c.V0);
        }
        // The pointer and byte are read again after the calls, so this second test sees any change
        // they made. A value of 1 sets bit 0x1000 at +80 and bit 0x40 at +76.
        c.A0 = 528482304u;
        c.A0 = a.ReadU32(c.A0 + 164u);
        c.V0 = a.ReadU32(c.A0 + 12u);
        c.V1 = a.ReadU8(c.V0 + 6u);
        c.V0 = 1u;
        if (c.V1 == c.V0) {
            c.V0 = a.ReadU32(c.A0 + 80u);
            c.V1 = a.ReadU32(c.A0 + 76u);
            c.V0 = c.V0 | 4096u;
            c.V1 = c.V1 | 64u;
            a.WriteU32(c.A0 + 80u, c.V0);
            a.WriteU32(c.A0 + 76u, c.V1);
        }
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
}
