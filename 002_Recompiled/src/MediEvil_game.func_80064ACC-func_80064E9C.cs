/*
 * Each method reads its inputs from words at S1, updates shared state, and then runs the same
 * ending. The shared state is reached through the block pointer stored at GP+1604 and through the
 * pointer word at scratch address 0x1F8000A4 (0x1F800000 + 164). In the block, 44-byte entries are
 * computed from an index at offsets 56 or 188, a table of words indexed by four bytes starts at
 * offset 496, and a flags word sits at offset 32. Callers must set S1, S3, S4, S6, SP and GP
 * before entry, because these methods use those registers without loading them. Results pass only
 * through memory and through the CpuContext registers, never through return values. In the ending,
 * a set 0x2000 flag hands off to func_80064988. Otherwise the pointer at S3+40 is advanced,
 * func_80065424 is called, the pointer is cleared if that call returns zero, and control finishes
 * in func_80064A2C.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
    /// <summary>
    /// Fills the 16-byte entry at block offset 56 + index*44, where the index is the word at S1+0.
    /// It first calls func_80064194 with A0 holding the address S1+4, not the value stored there.
    /// After that call it reads S6 and S4.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80064ACC(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.V1 = memory.ReadU32(c.S1 + 0);
        c.A0 = c.S1 + 0x4;
        // The shifts and adds compute ((V1*2 + V1)*4 - V1)*4 = V1*44 without a multiply. For
        // example, index 3 gives 132, and adding 56 gives block offset 188.
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 2;
        c.V1 = memory.ReadU32(c.GP + 1604);
        c.V0 = c.V0 + 56;
        c.S0 = c.V1 + c.V0;
        // RA is loaded with a fixed return address before each call that expects one. The final
        // calls to func_80064988 and func_80064A2C leave RA as it already is.
        c.RA = 0x80064AF8;
        func_80064194(c, m);
        // Adding 0xFFFFF3E8 wraps in 32-bit arithmetic to S6 - 3096. That word is shifted left 16
        // and written back, so the source itself is changed, and A0 keeps the shifted copy.
        c.A0 = memory.ReadU32(c.S6 + 0xFFFFF3E8);
        c.A0 = c.A0 << 16;
        memory.WriteU32((uint)(c.S6 + 0xFFFFF3E8), c.A0);
        // The words at S4+4 and S4+8 are shifted left 16 in place in the same way. They are then
        // read back below to fill the entry.
        c.V0 = memory.ReadU32(c.S4 + 0x4);
        c.V1 = memory.ReadU32(c.S4 + 0x8);
        c.V0 = c.V0 << 16;
        c.V1 = c.V1 << 16;
        memory.WriteU32((uint)(c.S4 + 0x4), c.V0);
        memory.WriteU32((uint)(c.S4 + 0x8), c.V1);
        // Entry layout: +0 comes from S6-3096, +4 from S4+4, +8 from S4+8 (all three already
        // shifted), and +12 is the word at S1+16, copied unshifted.
        memory.WriteU32((uint)(c.S0 + 0), c.A0);
        c.V0 = memory.ReadU32(c.S4 + 0x4);
        memory.WriteU32((uint)(c.S0 + 4), c.V0);
        c.V0 = memory.ReadU32(c.S4 + 0x8);
        memory.WriteU32((uint)(c.S0 + 8), c.V0);
        c.V0 = memory.ReadU32(c.S1 + 16);
        memory.WriteU32((uint)(c.S0 + 12), c.V0);
        // This ending is the same in every method here. If bit 0x2000 of the flags word at offset
        // 32 of the GP+1604 block is set, func_80064988 runs with A0 = S3 and the pointer at S3+40
        // is left untouched.
        c.V0 = memory.ReadU32(c.GP + 1604);
        c.V0 = memory.ReadU32(c.V0 + 32);
        c.V0 = c.V0 & 0x2000;
        if (c.V0 != 0) {
            c.A0 = c.S3;
            func_80064988(c, m);
            return;
        }
        c.A0 = c.S3;
        // Otherwise the pointer at S3+40 advances by the halfword at offset 10 of what it points
        // to. The (short) cast sign-extends, so 0x0014 moves it forward 20 bytes and 0xFFF8 wraps
        // the sum to move it back 8.
        c.V0 = memory.ReadU32(c.S3 + 40);
        c.V1 = (uint)(short)memory.ReadU16(c.V0 + 10);
        c.V0 = c.V0 + c.V1;
        memory.WriteU32((uint)(c.S3 + 40), c.V0);
        c.RA = 0x800650FC;
        // When func_80065424 returns nonzero in V0, the advanced pointer is kept. When it returns
        // zero, S3+40 is cleared first. Both paths end in func_80064A2C.
        func_80065424(c, m);
        if (c.V0 != 0) {
            func_80064A2C(c, m);
            return;
        }
        memory.WriteU32((uint)(c.S3 + 40), 0x0);
        func_80064A2C(c, m);
    }
    
    /// <summary>
    /// Fills the same 56-based entry as func_80064ACC. The difference is that the four words at
    /// S1+4, S1+8, S1+12 and S1+16 are copied straight into +0..+12, with no helper call and no
    /// shifting of S4 or S6 data.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80064B3C(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.V1 = memory.ReadU32(c.S1 + 0);
        c.A0 = memory.ReadU32(c.S1 + 0x4);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 2;
        c.V1 = memory.ReadU32(c.GP + 1604);
        c.V0 = c.V0 + 56;
        c.S0 = c.V1 + c.V0;
        memory.WriteU32((uint)(c.S0 + 0), c.A0);
        c.V0 = memory.ReadU32(c.S1 + 0x8);
        memory.WriteU32((uint)(c.S0 + 4), c.V0);
        c.V0 = memory.ReadU32(c.S1 + 0xC);
        memory.WriteU32((uint)(c.S0 + 8), c.V0);
        c.V0 = memory.ReadU32(c.S1 + 16);
        memory.WriteU32((uint)(c.S0 + 12), c.V0);
        c.V0 = memory.ReadU32(c.GP + 1604);
        c.V0 = memory.ReadU32(c.V0 + 32);
        c.V0 = c.V0 & 0x2000;
        if (c.V0 != 0) {
            c.A0 = c.S3;
            func_80064988(c, m);
            return;
        }
        c.A0 = c.S3;
        c.V0 = memory.ReadU32(c.S3 + 40);
        c.V1 = (uint)(short)memory.ReadU16(c.V0 + 10);
        c.V0 = c.V0 + c.V1;
        memory.WriteU32((uint)(c.S3 + 40), c.V0);
        c.RA = 0x800650FC;
        func_80065424(c, m);
        if (c.V0 != 0) {
            func_80064A2C(c, m);
            return;
        }
        memory.WriteU32((uint)(c.S3 + 40), 0x0);
        func_80064A2C(c, m);
    }
    
    /// <summary>
    /// Calls func_80043434 and then func_800434EC. The pointer returned by func_800434EC becomes
    /// the scratch pointer. The method then fills the 188-based entry for the index at S1+0 from
    /// that pointer's object and records the pointer in the table slot for the same index.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80064B8C(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        // The index is read into S2 before any call and used after the calls. This relies on
        // callees keeping S-registers, as the MIPS calling convention requires.
        c.S2 = memory.ReadU32(c.S1 + 0);
        c.A0 = c.S1 + 12;
        c.RA = 0x80064B98;
        func_80064194(c, m);
        // Arguments are set as follows: A0 is the halfword at S1+4, A1 the byte at S1+8, A2 the
        // low halfword at S6-3096 and A3 the halfword at S4+4. The fifth and sixth arguments go to
        // SP+16 and SP+20: the halfword at S4+8 and the one at S1+24.
        c.V0 = memory.ReadU16(c.S4 + 8);
        c.A0 = memory.ReadU16(c.S1 + 4);
        c.A1 = memory.ReadU8(c.S1 + 8);
        c.A2 = memory.ReadU16(c.S6 + 0xFFFFF3E8);
        memory.WriteU32((uint)(c.SP + 16), c.V0);
        c.V0 = memory.ReadU16(c.S1 + 24);
        c.A3 = memory.ReadU16(c.S4 + 4);
        memory.WriteU32((uint)(c.SP + 20), c.V0);
        c.RA = 0x80064BBC;
        func_80043434(c, m);
        // 0x800F0000 - 5744 = 0x800EE990. Bit 0x4 of the word at +40 and bit 0x40 of the word at
        // +44 are set there, and all other bits are kept.
        c.V0 = 0x800F0000;
        c.V0 = c.V0 - 5744;
        c.V1 = memory.ReadU32(c.V0 + 40);
        c.A0 = memory.ReadU32(c.V0 + 44);
        c.V1 = c.V1 | 4;
        c.A0 = c.A0 | 0x40;
        memory.WriteU32((uint)(c.V0 + 40), c.V1);
        memory.WriteU32((uint)(c.V0 + 44), c.A0);
        c.RA = 0x80064BE0;
        func_800434EC(c, m);
        // The V0 returned by func_800434EC is stored at 0x1F8000A4. This method and later ones
        // read that word back as the scratch pointer.
        c.At = 0x1F800000;
        memory.WriteU32((uint)(c.At + 164), c.V0);
        c.V0 = c.S2 << 1;
        c.V0 = c.V0 + c.S2;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.S2;
        c.V0 = c.V0 << 2;
        c.A0 = memory.ReadU32(c.GP + 1604);
        c.V1 = memory.ReadU32(c.S1 + 24);
        // Here the base is 188 rather than 56. Since 188 = 56 + 3*44, index i lands where index
        // i+3 of the 56-based computation would.
        c.V0 = c.V0 + 188;
        c.S0 = c.A0 + c.V0;
        // Entry +12 is the full word at S1+24 shifted left 16. Only its low halfword was passed to
        // func_80043434.
        c.V1 = c.V1 << 16;
        memory.WriteU32((uint)(c.S0 + 12), c.V1);
        c.A0 = 0x1F800000;
        c.A0 = memory.ReadU32(c.A0 + 164);
        // Entry +0, +4 and +8 are the words at offsets 36, 40 and 44 of the scratch pointer's
        // object, each shifted left 16.
        c.V0 = memory.ReadU32(c.A0 + 36);
        c.V0 = c.V0 << 16;
        memory.WriteU32((uint)(c.S0 + 0), c.V0);
        c.V0 = memory.ReadU32(c.A0 + 40);
        c.V0 = c.V0 << 16;
        memory.WriteU32((uint)(c.S0 + 4), c.V0);
        c.V0 = memory.ReadU32(c.A0 + 44);
        c.V0 = c.V0 << 16;
        memory.WriteU32((uint)(c.S0 + 8), c.V0);
        // The table slot at 496 + index*4 receives the scratch pointer. For example, index 2
        // writes block offset 504, and func_80064E9C reads such slots back.
        c.V0 = memory.ReadU32(c.GP + 1604);
        c.V1 = c.S2 << 2;
        c.V0 = c.V0 + c.V1;
        memory.WriteU32((uint)(c.V0 + 496), c.A0);
        c.V0 = memory.ReadU32(c.GP + 1604);
        c.V0 = memory.ReadU32(c.V0 + 32);
        c.V0 = c.V0 & 0x2000;
        if (c.V0 != 0) {
            c.A0 = c.S3;
            func_80064988(c, m);
            return;
        }
        c.A0 = c.S3;
        c.V0 = memory.ReadU32(c.S3 + 40);
        c.V1 = (uint)(short)memory.ReadU16(c.V0 + 10);
        c.V0 = c.V0 + c.V1;
        memory.WriteU32((uint)(c.S3 + 40), c.V0);
        c.RA = 0x800650FC;
        func_80065424(c, m);
        if (c.V0 != 0) {
            func_80064A2C(c, m);
            return;
        }
        memory.WriteU32((uint)(c.S3 + 40), 0x0);
        func_80064A2C(c, m);
    }
    
    /// <summary>
    /// Sets the scratch pointer to the word at offset 1328 of the object pointed to by GP+1384. It
    /// then fills the 188-based entry and the 496 table slot for the index at S1+0, as
    /// func_80064B8C does.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80064C0C(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.V0 = memory.ReadU32(c.GP + 1384);
        c.V0 = memory.ReadU32(c.V0 + 1328);
        c.At = 0x1F800000;
        memory.WriteU32((uint)(c.At + 164), c.V0);
        c.S2 = memory.ReadU32(c.S1 + 0);
        c.V1 = 0x1F800000;
        // The scratch word is read straight back, so V1 equals the value just stored. From it the
        // object at offset 128 is reached.
        c.V1 = memory.ReadU32(c.V1 + 164);
        c.A0 = memory.ReadU32(c.GP + 1604);
        c.V0 = c.S2 << 1;
        c.V0 = c.V0 + c.S2;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.S2;
        c.V0 = c.V0 << 2;
        c.V1 = memory.ReadU32(c.V1 + 128);
        c.V0 = c.V0 + 188;
        // Entry +12 comes from the signed halfword at offset 66 of that object, shifted left 16.
        // For example, 0xFFFE (-2) becomes 0xFFFE0000.
        c.V1 = (uint)(short)memory.ReadU16(c.V1 + 66);
        c.S0 = c.A0 + c.V0;
        c.V1 = c.V1 << 16;
        memory.WriteU32((uint)(c.S0 + 12), c.V1);
        c.A0 = 0x1F800000;
        c.A0 = memory.ReadU32(c.A0 + 164);
        c.V0 = memory.ReadU32(c.A0 + 36);
        c.V0 = c.V0 << 16;
        memory.WriteU32((uint)(c.S0 + 0), c.V0);
        c.V0 = memory.ReadU32(c.A0 + 40);
        c.V0 = c.V0 << 16;
        memory.WriteU32((uint)(c.S0 + 4), c.V0);
        c.V0 = memory.ReadU32(c.A0 + 44);
        c.V0 = c.V0 << 16;
        memory.WriteU32((uint)(c.S0 + 8), c.V0);
        c.V0 = memory.ReadU32(c.GP + 1604);
        c.V1 = c.S2 << 2;
        c.V0 = c.V0 + c.V1;
        memory.WriteU32((uint)(c.V0 + 496), c.A0);
        c.V0 = memory.ReadU32(c.GP + 1604);
        c.V0 = memory.ReadU32(c.V0 + 32);
        c.V0 = c.V0 & 0x2000;
        if (c.V0 != 0) {
            c.A0 = c.S3;
            func_80064988(c, m);
            return;
        }
        c.A0 = c.S3;
        c.V0 = memory.ReadU32(c.S3 + 40);
        c.V1 = (uint)(short)memory.ReadU16(c.V0 + 10);
        c.V0 = c.V0 + c.V1;
        memory.WriteU32((uint)(c.S3 + 40), c.V0);
        c.RA = 0x800650FC;
        func_80065424(c, m);
        if (c.V0 != 0) {
            func_80064A2C(c, m);
            return;
        }
        memory.WriteU32((uint)(c.S3 + 40), 0x0);
        func_80064A2C(c, m);
    }
    
    /// <summary>
    /// Same steps as func_80064C0C, except that the scratch pointer is the word at GP+1376 itself,
    /// with one less dereference.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80064C20(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.V0 = memory.ReadU32(c.GP + 1376);
        c.At = 0x1F800000;
        memory.WriteU32((uint)(c.At + 164), c.V0);
        c.S2 = memory.ReadU32(c.S1 + 0);
        c.V1 = 0x1F800000;
        c.V1 = memory.ReadU32(c.V1 + 164);
        c.A0 = memory.ReadU32(c.GP + 1604);
        c.V0 = c.S2 << 1;
        c.V0 = c.V0 + c.S2;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.S2;
        c.V0 = c.V0 << 2;
        c.V1 = memory.ReadU32(c.V1 + 128);
        c.V0 = c.V0 + 188;
        c.V1 = (uint)(short)memory.ReadU16(c.V1 + 66);
        c.S0 = c.A0 + c.V0;
        c.V1 = c.V1 << 16;
        memory.WriteU32((uint)(c.S0 + 12), c.V1);
        c.A0 = 0x1F800000;
        c.A0 = memory.ReadU32(c.A0 + 164);
        c.V0 = memory.ReadU32(c.A0 + 36);
        c.V0 = c.V0 << 16;
        memory.WriteU32((uint)(c.S0 + 0), c.V0);
        c.V0 = memory.ReadU32(c.A0 + 40);
        c.V0 = c.V0 << 16;
        memory.WriteU32((uint)(c.S0 + 4), c.V0);
        c.V0 = memory.ReadU32(c.A0 + 44);
        c.V0 = c.V0 << 16;
        memory.WriteU32((uint)(c.S0 + 8), c.V0);
        c.V0 = memory.ReadU32(c.GP + 1604);
        c.V1 = c.S2 << 2;
        c.V0 = c.V0 + c.V1;
        memory.WriteU32((uint)(c.V0 + 496), c.A0);
        c.V0 = memory.ReadU32(c.GP + 1604);
        c.V0 = memory.ReadU32(c.V0 + 32);
        c.V0 = c.V0 & 0x2000;
        if (c.V0 != 0) {
            c.A0 = c.S3;
            func_80064988(c, m);
            return;
        }
        c.A0 = c.S3;
        c.V0 = memory.ReadU32(c.S3 + 40);
        c.V1 = (uint)(short)memory.ReadU16(c.V0 + 10);
        c.V0 = c.V0 + c.V1;
        memory.WriteU32((uint)(c.S3 + 40), c.V0);
        c.RA = 0x800650FC;
        func_80065424(c, m);
        if (c.V0 != 0) {
            func_80064A2C(c, m);
            return;
        }
        memory.WriteU32((uint)(c.S3 + 40), 0x0);
        func_80064A2C(c, m);
    }
    
    /// <summary>
    /// Calls func_80049B64 with A0 = the word at S1+4 and A1 = 10. The returned V0 becomes the
    /// scratch pointer. The method then fills the 188-based entry and the table slot for the index
    /// at S1+0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80064C6C(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.A0 = memory.ReadU32(c.S1 + 0x4);
        c.S2 = memory.ReadU32(c.S1 + 0);
        c.A1 = 10;
        c.RA = 0x80064C7C;
        func_80049B64(c, m);
        c.V1 = c.S2 << 1;
        c.V1 = c.V1 + c.S2;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 - c.S2;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + 188;
        c.At = 0x1F800000;
        memory.WriteU32((uint)(c.At + 164), c.V0);
        // Entry +12 is the byte at offset 17 of the object at V0+12, shifted left 20 rather than
        // 16. For example, byte 3 gives 0x300000, which is 48 << 16.
        c.V0 = memory.ReadU32(c.V0 + 12);
        c.A0 = memory.ReadU32(c.GP + 1604);
        c.V0 = memory.ReadU8(c.V0 + 17);
        c.S0 = c.A0 + c.V1;
        c.V0 = c.V0 << 20;
        memory.WriteU32((uint)(c.S0 + 12), c.V0);
        // Entry +0, +4 and +8 are filled the same way as in func_80064B8C, from offsets 36, 40 and
        // 44 of the scratch pointer's object.
        c.A0 = 0x1F800000;
        c.A0 = memory.ReadU32(c.A0 + 164);
        c.V0 = memory.ReadU32(c.A0 + 36);
        c.V0 = c.V0 << 16;
        memory.WriteU32((uint)(c.S0 + 0), c.V0);
        c.V0 = memory.ReadU32(c.A0 + 40);
        c.V0 = c.V0 << 16;
        memory.WriteU32((uint)(c.S0 + 4), c.V0);
        c.V0 = memory.ReadU32(c.A0 + 44);
        c.V0 = c.V0 << 16;
        memory.WriteU32((uint)(c.S0 + 8), c.V0);
        c.V0 = memory.ReadU32(c.GP + 1604);
        c.V1 = c.S2 << 2;
        c.V0 = c.V0 + c.V1;
        memory.WriteU32((uint)(c.V0 + 496), c.A0);
        c.V0 = memory.ReadU32(c.GP + 1604);
        c.V0 = memory.ReadU32(c.V0 + 32);
        c.V0 = c.V0 & 0x2000;
        if (c.V0 != 0) {
            c.A0 = c.S3;
            func_80064988(c, m);
            return;
        }
        c.A0 = c.S3;
        c.V0 = memory.ReadU32(c.S3 + 40);
        c.V1 = (uint)(short)memory.ReadU16(c.V0 + 10);
        c.V0 = c.V0 + c.V1;
        memory.WriteU32((uint)(c.S3 + 40), c.V0);
        c.RA = 0x800650FC;
        func_80065424(c, m);
        if (c.V0 != 0) {
            func_80064A2C(c, m);
            return;
        }
        memory.WriteU32((uint)(c.S3 + 40), 0x0);
        func_80064A2C(c, m);
    }
    
    /// <summary>
    /// Calls func_800653CC with A0 = the word at S1+0, then calls func_800653EC with whatever
    /// registers the first call left. Afterwards it zeroes the table slot for that index.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80064D04(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.A0 = memory.ReadU32(c.S1 + 0);
        c.RA = 0x80064D10;
        func_800653CC(c, m);
        c.RA = 0x80064D18;
        func_800653EC(c, m);
        // The index is read again from S1+0 because the calls may have changed A0 and V0. For
        // example, index 5 clears block offset 516.
        c.V0 = memory.ReadU32(c.S1 + 0);
        c.V1 = memory.ReadU32(c.GP + 1604);
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        memory.WriteU32((uint)(c.V1 + 496), 0x0);
        c.V0 = memory.ReadU32(c.GP + 1604);
        c.V0 = memory.ReadU32(c.V0 + 32);
        c.V0 = c.V0 & 0x2000;
        if (c.V0 != 0) {
            c.A0 = c.S3;
            func_80064988(c, m);
            return;
        }
        c.A0 = c.S3;
        c.V0 = memory.ReadU32(c.S3 + 40);
        c.V1 = (uint)(short)memory.ReadU16(c.V0 + 10);
        c.V0 = c.V0 + c.V1;
        memory.WriteU32((uint)(c.S3 + 40), c.V0);
        c.RA = 0x800650FC;
        func_80065424(c, m);
        if (c.V0 != 0) {
            func_80064A2C(c, m);
            return;
        }
        memory.WriteU32((uint)(c.S3 + 40), 0x0);
        func_80064A2C(c, m);
    }
    
    /// <summary>
    /// After func_800653CC, stores the scratch pointer at offset 44 of the GP+1604 block and clears
    /// one flag bit in the word at offset 32.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80064D30(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.A0 = memory.ReadU32(c.S1 + 0);
        c.RA = 0x80064D3C;
        func_800653CC(c, m);
        c.A0 = memory.ReadU32(c.GP + 1604);
        c.V0 = 0x1F800000;
        c.V0 = memory.ReadU32(c.V0 + 164);
        memory.WriteU32((uint)(c.A0 + 44), c.V0);
        c.V0 = memory.ReadU32(c.A0 + 32);
        // The mask 0xFFFFFDFF clears only bit 0x200. For example, 0x2201 becomes 0x2001, so bit
        // 0x2000 survives for the test below.
        c.V1 = 0xFFFFFDFF;
        c.V0 = c.V0 & c.V1;
        memory.WriteU32((uint)(c.A0 + 32), c.V0);
        c.V0 = memory.ReadU32(c.GP + 1604);
        c.V0 = memory.ReadU32(c.V0 + 32);
        c.V0 = c.V0 & 0x2000;
        if (c.V0 != 0) {
            c.A0 = c.S3;
            func_80064988(c, m);
            return;
        }
        c.A0 = c.S3;
        c.V0 = memory.ReadU32(c.S3 + 40);
        c.V1 = (uint)(short)memory.ReadU16(c.V0 + 10);
        c.V0 = c.V0 + c.V1;
        memory.WriteU32((uint)(c.S3 + 40), c.V0);
        c.RA = 0x800650FC;
        func_80065424(c, m);
        if (c.V0 != 0) {
            func_80064A2C(c, m);
            return;
        }
        memory.WriteU32((uint)(c.S3 + 40), 0x0);
        func_80064A2C(c, m);
    }
    
    /// <summary>
    /// After func_800653CC, calls func_80043C44 and then func_8002348C. The first gets A0 = the
    /// scratch pointer, two constant addresses, A3 = 0xFFFFFFFF and a fifth argument of 12 at
    /// SP+16. The second gets A0 = word 16 of the object at the scratch pointer's offset 108, A1 =
    /// 0 and A2 = 12.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80064D64(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.A0 = memory.ReadU32(c.S1 + 0);
        c.RA = 0x80064D70;
        func_800653CC(c, m);
        // These add up to A1 = 0x800654BC and A2 = 0x80043E10.
        c.A1 = 0x80060000;
        c.A1 = c.A1 + 21692;
        c.A2 = 0x80040000;
        c.A2 = c.A2 + 15888;
        c.A3 = 0xFFFFFFFF;
        c.A0 = 0x1F800000;
        c.A0 = memory.ReadU32(c.A0 + 164);
        c.V0 = 12;
        memory.WriteU32((uint)(c.SP + 16), c.V0);
        c.RA = 0x80064D98;
        func_80043C44(c, m);
        // The scratch pointer is read again after func_80043C44 instead of being kept in a
        // register.
        c.V0 = 0x1F800000;
        c.V0 = memory.ReadU32(c.V0 + 164);
        c.V0 = memory.ReadU32(c.V0 + 108);
        c.A1 = 0;
        c.A0 = memory.ReadU32(c.V0 + 16);
        c.A2 = 12;
        c.RA = 0x80064DB8;
        func_8002348C(c, m);
        c.V0 = memory.ReadU32(c.GP + 1604);
        c.V0 = memory.ReadU32(c.V0 + 32);
        c.V0 = c.V0 & 0x2000;
        if (c.V0 != 0) {
            c.A0 = c.S3;
            func_80064988(c, m);
            return;
        }
        c.A0 = c.S3;
        c.V0 = memory.ReadU32(c.S3 + 40);
        c.V1 = (uint)(short)memory.ReadU16(c.V0 + 10);
        c.V0 = c.V0 + c.V1;
        memory.WriteU32((uint)(c.S3 + 40), c.V0);
        c.RA = 0x800650FC;
        func_80065424(c, m);
        if (c.V0 != 0) {
            func_80064A2C(c, m);
            return;
        }
        memory.WriteU32((uint)(c.S3 + 40), 0x0);
        func_80064A2C(c, m);
    }
    
    /// <summary>
    /// After func_800653CC, passes the scratch pointer to func_80065618. The word at offset 16 of
    /// the returned object gives a target, and the word at S1+4 is written to the target's offset
    /// 4.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80064DC0(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.A0 = memory.ReadU32(c.S1 + 0x0);
        c.RA = 0x80064DCC;
        func_800653CC(c, m);
        c.A0 = 0x1F800000;
        c.A0 = memory.ReadU32(c.A0 + 164);
        c.RA = 0x80064DDC;
        func_80065618(c, m);
        c.A0 = memory.ReadU32(c.V0 + 16);
        c.V0 = memory.ReadU32(c.S1 + 4);
        memory.WriteU32((uint)(c.A0 + 4), c.V0);
        c.V0 = memory.ReadU32(c.GP + 1604);
        c.V0 = memory.ReadU32(c.V0 + 32);
        c.V0 = c.V0 & 0x2000;
        if (c.V0 != 0) {
            c.A0 = c.S3;
            func_80064988(c, m);
            return;
        }
        c.A0 = c.S3;
        c.V0 = memory.ReadU32(c.S3 + 40);
        c.V1 = (uint)(short)memory.ReadU16(c.V0 + 10);
        c.V0 = c.V0 + c.V1;
        memory.WriteU32((uint)(c.S3 + 40), c.V0);
        c.RA = 0x800650FC;
        func_80065424(c, m);
        if (c.V0 != 0) {
            func_80064A2C(c, m);
            return;
        }
        memory.WriteU32((uint)(c.S3 + 40), 0x0);
        func_80064A2C(c, m);
    }
    
    /// <summary>
    /// Same steps as func_80064DC0, but the word at S1+4 goes to the target's offset 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80064DEC(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.A0 = memory.ReadU32(c.S1 + 0);
        c.RA = 0x80064DF8;
        func_800653CC(c, m);
        c.A0 = 0x1F800000;
        c.A0 = memory.ReadU32(c.A0 + 164);
        c.RA = 0x80064E08;
        func_80065618(c, m);
        c.A0 = memory.ReadU32(c.V0 + 16);
        c.V0 = memory.ReadU32(c.S1 + 4);
        memory.WriteU32((uint)(c.A0 + 0), c.V0);
        c.V0 = memory.ReadU32(c.GP + 1604);
        c.V0 = memory.ReadU32(c.V0 + 32);
        c.V0 = c.V0 & 0x2000;
        if (c.V0 != 0) {
            c.A0 = c.S3;
            func_80064988(c, m);
            return;
        }
        c.A0 = c.S3;
        c.V0 = memory.ReadU32(c.S3 + 40);
        c.V1 = (uint)(short)memory.ReadU16(c.V0 + 10);
        c.V0 = c.V0 + c.V1;
        memory.WriteU32((uint)(c.S3 + 40), c.V0);
        c.RA = 0x800650FC;
        func_80065424(c, m);
        if (c.V0 != 0) {
            func_80064A2C(c, m);
            return;
        }
        memory.WriteU32((uint)(c.S3 + 40), 0x0);
        func_80064A2C(c, m);
    }
    
    /// <summary>
    /// Combines the two stores: the word at S1+4 goes to target offset 4 and the word at S1+8 to
    /// offset 0. The target is again word 16 of func_80065618's result.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80064E18(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.A0 = memory.ReadU32(c.S1 + 0);
        c.RA = 0x80064E24;
        func_800653CC(c, m);
        c.A0 = 0x1F800000;
        c.A0 = memory.ReadU32(c.A0 + 164);
        c.RA = 0x80064E34;
        func_80065618(c, m);
        c.A0 = memory.ReadU32(c.V0 + 16);
        c.V0 = memory.ReadU32(c.S1 + 4);
        memory.WriteU32((uint)(c.A0 + 4), c.V0);
        c.V0 = memory.ReadU32(c.S1 + 8);
        memory.WriteU32((uint)(c.A0 + 0), c.V0);
        c.V0 = memory.ReadU32(c.GP + 1604);
        c.V0 = memory.ReadU32(c.V0 + 32);
        c.V0 = c.V0 & 0x2000;
        if (c.V0 != 0) {
            c.A0 = c.S3;
            func_80064988(c, m);
            return;
        }
        c.A0 = c.S3;
        c.V0 = memory.ReadU32(c.S3 + 40);
        c.V1 = (uint)(short)memory.ReadU16(c.V0 + 10);
        c.V0 = c.V0 + c.V1;
        memory.WriteU32((uint)(c.S3 + 40), c.V0);
        c.RA = 0x800650FC;
        func_80065424(c, m);
        if (c.V0 != 0) {
            func_80064A2C(c, m);
            return;
        }
        memory.WriteU32((uint)(c.S3 + 40), 0x0);
        func_80064A2C(c, m);
    }
    
    /// <summary>
    /// After func_800653CC, calls func_80064194 with A0 holding the address S1+4. It then copies
    /// the low halfwords at S6-3096, S4+4 and S4+8 into halfwords 8, 10 and 12 of the object at the
    /// scratch pointer's offset 128. Unlike func_80064ACC, the sources are not shifted or
    /// rewritten.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80064E50(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.A0 = memory.ReadU32(c.S1 + 0);
        c.RA = 0x80064E5C;
        func_800653CC(c, m);
        c.A0 = c.S1 + 4;
        c.RA = 0x80064E64;
        func_80064194(c, m);
        c.A0 = 0x1F800000;
        c.A0 = memory.ReadU32(c.A0 + 164);
        c.V0 = memory.ReadU16(c.S6 + 0xFFFFF3E8);
        // The pointer at offset 128 is loaded again before each halfword store, so each store uses
        // the value present at that moment.
        c.V1 = memory.ReadU32(c.A0 + 128);
        memory.WriteU16((uint)(c.V1 + 8), (ushort)c.V0);
        c.V1 = memory.ReadU32(c.A0 + 128);
        c.V0 = memory.ReadU16(c.S4 + 4);
        memory.WriteU16((uint)(c.V1 + 10), (ushort)c.V0);
        c.V1 = memory.ReadU32(c.A0 + 128);
        c.V0 = memory.ReadU16(c.S4 + 8);
        memory.WriteU16((uint)(c.V1 + 12), (ushort)c.V0);
        c.V0 = memory.ReadU32(c.GP + 1604);
        c.V0 = memory.ReadU32(c.V0 + 32);
        c.V0 = c.V0 & 0x2000;
        if (c.V0 != 0) {
            c.A0 = c.S3;
            func_80064988(c, m);
            return;
        }
        c.A0 = c.S3;
        c.V0 = memory.ReadU32(c.S3 + 40);
        c.V1 = (uint)(short)memory.ReadU16(c.V0 + 10);
        c.V0 = c.V0 + c.V1;
        memory.WriteU32((uint)(c.S3 + 40), c.V0);
        c.RA = 0x800650FC;
        func_80065424(c, m);
        if (c.V0 != 0) {
            func_80064A2C(c, m);
            return;
        }
        memory.WriteU32((uint)(c.S3 + 40), 0x0);
        func_80064A2C(c, m);
    }
    
    /// <summary>
    /// After func_800653CC and func_80065618, reads the table slot for the index at S1+4 and writes
    /// it to offset 8 of the object at word 16 of the result. For example, index 1 reads block
    /// offset 500, which func_80064B8C and the methods after it fill.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80064E9C(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.A0 = memory.ReadU32(c.S1 + 0);
        c.RA = 0x80064EA8;
        func_800653CC(c, m);
        c.A0 = 0x1F800000;
        c.A0 = memory.ReadU32(c.A0 + 164);
        c.RA = 0x80064EB8;
        func_80065618(c, m);
        c.A0 = memory.ReadU32(c.V0 + 16);
        c.S2 = memory.ReadU32(c.S1 + 4);
        c.V0 = memory.ReadU32(c.GP + 1604);
        c.V1 = c.S2 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = memory.ReadU32(c.V0 + 496);
        memory.WriteU32((uint)(c.A0 + 8), c.V0);
        c.V0 = memory.ReadU32(c.GP + 1604);
        c.V0 = memory.ReadU32(c.V0 + 32);
        c.V0 = c.V0 & 0x2000;
        if (c.V0 != 0) {
            c.A0 = c.S3;
            func_80064988(c, m);
            return;
        }
        c.A0 = c.S3;
        c.V0 = memory.ReadU32(c.S3 + 40);
        c.V1 = (uint)(short)memory.ReadU16(c.V0 + 10);
        c.V0 = c.V0 + c.V1;
        memory.WriteU32((uint)(c.S3 + 40), c.V0);
        c.RA = 0x800650FC;
        func_80065424(c, m);
        if (c.V0 != 0) {
            func_80064A2C(c, m);
            return;
        }
        memory.WriteU32((uint)(c.S3 + 40), 0x0);
        func_80064A2C(c, m);
    }
}
