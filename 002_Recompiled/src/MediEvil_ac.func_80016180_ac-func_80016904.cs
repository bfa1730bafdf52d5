/*
 * Routines here take a CpuContext register set and a memory object, and move game state along
 * pointer chains. Most chains start at the word stored at 0x1F800000+164, called the root object
 * below; a few start at words near 0x80100000. Callees get their arguments in A0–A3 with RA set
 * first, and results come back in V0. Most routines that call others save RA and the S registers
 * they use in a frame cut from SP and restore them before returning. Several share the object
 * whose address is at root+144: its word at offset 0 is filled by func_80016744, read by
 * func_800165B4, func_800165F4_ac and func_800168B4_ac, and released and zeroed by func_800166FC.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static Recompiled.MediEvil_game;
namespace Recompiled;

public static partial class MediEvil_ac {
    /// <summary>
    /// Takes A0, A1, A2, T0 and S0 from the caller but never lowers SP. It ends by reloading RA, S1
    /// and S0 from SP+112, SP+108 and SP+104 and adding 120 to SP, so it must be entered with SP
    /// already at the base of a 120-byte frame holding those saved values and the SP+16/32/64/96
    /// buffers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] 
    public static void func_80016180_ac(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        // Signed 32×32 multiply with the 64-bit product split into LO (low word) and HI (high
        // word); only LO is read afterwards, so every square here wraps modulo 2^32.
        long product_lo_hi = (long)(int)c.A0 * (long)(int)c.A0;
        c.LO = (uint)product_lo_hi; c.HI = (uint)(product_lo_hi >> 32);
        ram.WriteU32((uint)(c.SP + 84), c.A0);
        // A2 becomes A2 minus the word at A1+44. For example, A2=100 and 40 there gives 60, and
        // the square stored in T2 is 3600.
        c.V0 = ram.ReadU32((uint)(c.A1 + 44));
        c.V1 = c.LO;
        c.A2 = c.A2 - c.V0;
        product_lo_hi = (long)(int)c.A2 * (long)(int)c.A2;
        c.LO = (uint)product_lo_hi; c.HI = (uint)(product_lo_hi >> 32);
        ram.WriteU32((uint)(c.SP + 88), c.A2);
        // Builds T0 + A0² + (A2−[A1+44])² as the argument to func_8009B1AC. With T0=0, A0=30 and
        // the example above: 900 + 3600 = 4500.
        c.A0 = c.T0 + c.V1;
        c.T2 = c.LO;
        c.A0 = c.A0 + c.T2;
        c.RA = 0x800161B4;
        func_8009B1AC(c, m);
        // Bit 0 of byte S0+11 only swaps which stack buffer, SP+16 or SP+32, goes in A0 and which
        // in A1; func_8009B1AC's result is kept in S1 on both paths.
        c.V1 = ram.ReadU8((uint)(c.S0 + 11));
        c.V1 = c.V1 & 0x1;
        if (c.V1 == 0) {
            c.S1 = c.V0;
            c.A0 = c.SP + 16;
            c.A1 = c.SP + 32;
        } else {
            c.S1 = c.V0;
            c.A0 = c.SP + 32;
            c.A1 = c.SP + 16;
        }
        // func_8003B088 writes into the SP+96 buffer; the halfword at SP+98 is copied to S0+50
        // below.
        c.A2 = c.SP + 96;
        c.A3 = 0;
        c.RA = 0x800161E8;
        func_8003B088(c, m);
        c.A0 = c.S0 + 48;
        c.V0 = ram.ReadU16((uint)(c.S0 + 48));
        // Subtracts S1×4 from the halfword at S0+48 and masks to 12 bits, keeping it in 0..4095.
        // Example: 100 − 4×50 = −100, which masks to 3996.
        c.V1 = c.S1 << 2;
        c.V0 = c.V0 - c.V1;
        c.V0 = (ushort)(c.V0 & 0xFFF);
        ram.WriteU16((uint)(c.S0 + 48), (ushort)c.V0);
        c.V0 = ram.ReadU16((uint)(c.SP + 98));
        c.A1 = c.S0 + 16;
        ram.WriteU16((uint)(c.S0 + 50), (ushort)c.V0);
        c.RA = 0x80016210;
        func_800A7C4C(c, m);
        // These three stack words become the arguments to func_800485EC, read after func_800A7C4C
        // has run.
        c.A0 = ram.ReadU32((uint)(c.SP + 64));
        c.A1 = ram.ReadU32((uint)(c.SP + 68));
        c.A2 = ram.ReadU32((uint)(c.SP + 72));
        c.A3 = 0;
        c.RA = 0x80016224;
        func_800485EC(c, m);
        // S1 is reused from here on as the fixed base 0x1F800000; its earlier value is no longer
        // needed.
        c.S1 = 0x1F800000;
        c.V1 = ram.ReadU32((uint)(c.S1 + 164));
        // Copies the root's words at offsets 36, 40 and 44 into S0+36..44. The first store to
        // S0+40 is overwritten by the same value minus 96.
        c.V0 = ram.ReadU32((uint)(c.V1 + 36));
        ram.WriteU32((uint)(c.S0 + 36), c.V0);
        c.V0 = ram.ReadU32((uint)(c.V1 + 40));
        ram.WriteU32((uint)(c.S0 + 40), c.V0);
        c.A0 = ram.ReadU32((uint)(c.V1 + 44));
        c.V0 = c.V0 - 96;
        ram.WriteU32((uint)(c.S0 + 40), c.V0);
        ram.WriteU32((uint)(c.S0 + 44), c.A0);
        c.V1 = ram.ReadU32((uint)(c.V1 + 64));
        // 4294967295u is all bits set, so func_80048548(142, 0) runs only when the root's word at
        // +64 equals −1; A0 is 142 on both paths.
        c.V0 = 4294967295u;
        if (c.V1 != c.V0) {
            c.A0 = 142;
        } else {
            c.A0 = 142;
            c.A1 = 0;
            c.RA = 0x80016270;
            func_80048548(c, m);
        }
        c.RA = 0x80016278;
        func_800A43B8(c, m);
        // Only the low two bits of func_800A43B8's result matter. Just the value 1 calls
        // func_80023058 with A0=9 and A1 pointing at root+36.
        c.V0 = c.V0 & 0x3;
        c.V1 = 1;
        if (c.V0 != c.V1) {
            c.A0 = 9;
        } else {
            c.A0 = 9;
            c.A1 = ram.ReadU32((uint)(c.S1 + 164));
            c.A1 = c.A1 + 36;
            c.RA = 0x80016294;
            func_80023058(c, m);
        }
        c.RA = ram.ReadU32((uint)(c.SP + 112));
        c.S1 = ram.ReadU32((uint)(c.SP + 108));
        c.S0 = ram.ReadU32((uint)(c.SP + 104));
        // Always returns 0 in V0.
        c.V0 = 0;
        c.SP = c.SP + 120;
    }


    /// <summary>
    /// Walks a table of 8-byte records using the halfword index at S0+4 and the base address at
    /// S0+60; record i is at base + i×8, so index 3 reads base+24. The record's first byte picks
    /// the action.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] 
    public static void func_800162AC(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.V0 = 0x1F800000;
        c.V0 = ram.ReadU32((uint)(c.V0 + 164));
        c.SP = c.SP - 24;
        ram.WriteU32((uint)(c.SP + 20), c.RA);
        ram.WriteU32((uint)(c.SP + 16), c.S0);
        c.S0 = ram.ReadU32((uint)(c.V0 + 144));
        c.V0 = ram.ReadU16((uint)(c.S0 + 4));
        c.V1 = ram.ReadU32((uint)(c.S0 + 60));
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V1 = ram.ReadU8((uint)(c.V0 + 0));
        // Tag 0 loads the record into S0 and moves to the next record. Tag 2 calls
        // func_80046D74(2,1) and moves on. Any other tag leaves the index unchanged, so later
        // calls read the same record.
        if (c.V1 == 0) {
            c.V0 = 2;
            c.A0 = 1;
            c.A1 = c.A0;
            c.RA = 0x80016304;
            func_80046D74(c, m);
            c.V0 = ram.ReadU16((uint)(c.S0 + 4));
            c.V1 = ram.ReadU32((uint)(c.S0 + 60));
            c.V0 = c.V0 << 3;
            c.V1 = c.V1 + c.V0;
            // The record's word at +4 is stored at S0+0. The byte it points to, minus 2, goes to
            // S0+10; this wraps, so 1 becomes 255. S0+9 is cleared.
            c.V0 = ram.ReadU32((uint)(c.V1 + 4));
            ram.WriteU8((uint)(c.S0 + 9), (byte)0);
            ram.WriteU32((uint)(c.S0 + 0), c.V0);
            c.V0 = ram.ReadU8((uint)(c.V0 + 0));
            c.V0 = c.V0 - 2;
            ram.WriteU8((uint)(c.S0 + 10), (byte)c.V0);
            // Bit 0 of the record's byte 1 decides the rest. If clear: S0+6=0, bit 0 of S0+11 is
            // cleared, and S0+8 takes S0+9, which was just zeroed. If set: S0+6=5, the bit is set,
            // and S0+8 takes S0+10.
            c.V0 = ram.ReadU8((uint)(c.V1 + 1));
            c.V0 = c.V0 & 0x1;
            if (c.V0 == 0) {
                c.V0 = 5;
                c.V0 = ram.ReadU8((uint)(c.S0 + 11));
                c.V1 = ram.ReadU8((uint)(c.S0 + 9));
                ram.WriteU16((uint)(c.S0 + 6), (ushort)0);
                c.V0 = c.V0 & 0xFE;
            } else {
                c.V0 = 5;
                ram.WriteU16((uint)(c.S0 + 6), (ushort)c.V0);
                c.V0 = ram.ReadU8((uint)(c.S0 + 11));
                c.V1 = ram.ReadU8((uint)(c.S0 + 10));
                c.V0 = c.V0 | 0x1;
            }
            ram.WriteU8((uint)(c.S0 + 11), (byte)c.V0);
            ram.WriteU8((uint)(c.S0 + 8), (byte)c.V1);
            // Advancing the 16-bit index means the next call reads the following record; the index
            // wraps at 65536.
            c.V0 = ram.ReadU16((uint)(c.S0 + 4));
            c.V0 = c.V0 + 1;
            ram.WriteU16((uint)(c.S0 + 4), (ushort)c.V0);
        } else {
            c.V0 = 2;
            if (c.V1 == c.V0) {
                c.A0 = 2;
                c.A1 = 1;
                c.RA = 0x8001637C;
                func_80046D74(c, m);
                c.V0 = ram.ReadU16((uint)(c.S0 + 4));
                c.V0 = c.V0 + 1;
                ram.WriteU16((uint)(c.S0 + 4), (ushort)c.V0);
            } else {
                c.A0 = 2;
            }
        }
        c.RA = ram.ReadU32((uint)(c.SP + 20));
        c.S0 = ram.ReadU32((uint)(c.SP + 16));
        c.SP = c.SP + 24;
    }


    /// <summary>
    /// Reads the structure whose address is at 0x80100000−9432. If its halfword at +0 is 1, it
    /// follows +4 then +12 and calls func_80046D74(2,1) only when the halfword at +4 there is 11.
    /// Any other value at +0 calls func_80047210 instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] 
    public static void func_8001639C_ac(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.V0 = 0x80100000;
        c.A0 = ram.ReadU32((uint)(c.V0 - 9432));
        c.SP = c.SP - 24;
        ram.WriteU32((uint)(c.SP + 16), c.RA);
        c.V1 = ram.ReadU16((uint)(c.A0 + 0));
        c.V0 = 1;
        if (c.V1 == c.V0) {
            c.V0 = ram.ReadU32((uint)(c.A0 + 4));
            c.V0 = ram.ReadU32((uint)(c.V0 + 12));
            c.V1 = ram.ReadU16((uint)(c.V0 + 4));
            c.V0 = 11;
            if (c.V1 != c.V0) {
                c.A0 = 2;
            } else {
                c.A0 = 2;
                c.A1 = 1;
                c.RA = 0x800163E4;
                func_80046D74(c, m);
            }
        } else {
            c.RA = 0x800163F4;
            func_80047210(c, m);
        }
        c.RA = ram.ReadU32((uint)(c.SP + 16));
        c.SP = c.SP + 24;
    }


    /// <summary>
    /// Passes the word at offset 68 of the root+144 object to DestroyFragments, skipping the call
    /// when that word is zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] 
    public static void func_80016404(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.V0 = 0x1F800000;
        c.V0 = ram.ReadU32((uint)(c.V0 + 164));
        c.SP = c.SP - 24;
        ram.WriteU32((uint)(c.SP + 16), c.RA);
        c.V0 = ram.ReadU32((uint)(c.V0 + 144));
        c.A0 = ram.ReadU32((uint)(c.V0 + 68));
        if (c.A0 != 0) {
            c.RA = 0x80016434;
            DestroyFragments(c, m);
        }
        c.RA = ram.ReadU32((uint)(c.SP + 16));
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Unlike func_80016404, this passes the offset-68 word to func_80058344 even when it is zero.
    /// A zero result calls func_8004847C(root, 3). It always returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] 
    public static void func_80016444_ac(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.SP = c.SP - 24;
        ram.WriteU32((uint)(c.SP + 16), c.S0);
        c.S0 = 0x1F800000;
        c.V0 = ram.ReadU32((uint)(c.S0 + 164));
        ram.WriteU32((uint)(c.SP + 20), c.RA);
        c.V0 = ram.ReadU32((uint)(c.V0 + 144));
        c.A0 = ram.ReadU32((uint)(c.V0 + 68));
        c.RA = 0x8001646C;
        func_80058344(c, m);
        if (c.V0 == 0) {
            c.A0 = ram.ReadU32((uint)(c.S0 + 164));
            c.A1 = 3;
            c.RA = 0x80016480;
            func_8004847C(c, m);
        }
        c.RA = ram.ReadU32((uint)(c.SP + 20));
        c.S0 = ram.ReadU32((uint)(c.SP + 16));
        c.V0 = 0;
        c.SP = c.SP + 24;
    }


    /// <summary>
    /// S2 keeps the root+144 object across calls. S0 holds the address of its field at offset 4,
    /// which func_800234C4 (with func_800361B4's result and 20) and then func_8004B808 both
    /// receive.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] 
    public static void func_80016494(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.SP = c.SP - 32;
        ram.WriteU32((uint)(c.SP + 20), c.S1);
        c.S1 = 0x1F800000;
        c.V0 = ram.ReadU32((uint)(c.S1 + 164));
        ram.WriteU32((uint)(c.SP + 28), c.RA);
        ram.WriteU32((uint)(c.SP + 24), c.S2);
        ram.WriteU32((uint)(c.SP + 16), c.S0);
        c.S2 = ram.ReadU32((uint)(c.V0 + 144));
        c.S0 = c.S2 + 4;
        c.RA = 0x800164BC;
        func_80047FC8(c, m);
        c.A1 = 0;
        c.A0 = ram.ReadU32((uint)(c.S1 + 164));
        c.A2 = c.A1;
        c.RA = 0x800164CC;
        func_800361B4(c, m);
        c.A0 = c.S0;
        c.A1 = c.V0;
        c.A2 = 20;
        c.RA = 0x800164DC;
        func_800234C4(c, m);
        c.A0 = c.S0;
        c.RA = 0x800164E4;
        func_8004B808(c, m);
        // The root is reloaded from 0x1F800000+164 after each call, because A0 and V0 do not
        // survive a call. Masking with 0xFFFD clears bit 1 of the halfword at +10 of the object at
        // [root+112]+0.
        c.A0 = ram.ReadU32((uint)(c.S1 + 164));
        c.V0 = ram.ReadU32((uint)(c.A0 + 112));
        c.V1 = ram.ReadU32((uint)(c.V0 + 0));
        c.V0 = ram.ReadU16((uint)(c.V1 + 10));
        c.V0 = c.V0 & 0xFFFD;
        ram.WriteU16((uint)(c.V1 + 10), (ushort)c.V0);
        c.V0 = ram.ReadU32((uint)(c.A0 + 112));
        c.V0 = ram.ReadU32((uint)(c.V0 + 4));
        // V1 keeps 164 across three byte stores at offsets 20, 21 and 22 of the object at
        // [root+112]+4.
        c.V1 = 164;
        ram.WriteU8((uint)(c.V0 + 20), (byte)c.V1);
        c.V0 = ram.ReadU32((uint)(c.S1 + 164));
        c.V0 = ram.ReadU32((uint)(c.V0 + 112));
        c.V0 = ram.ReadU32((uint)(c.V0 + 4));
        ram.WriteU8((uint)(c.V0 + 21), (byte)c.V1);
        c.V0 = ram.ReadU32((uint)(c.S1 + 164));
        c.V0 = ram.ReadU32((uint)(c.V0 + 112));
        c.A0 = 1;
        c.V0 = ram.ReadU32((uint)(c.V0 + 4));
        c.A1 = c.A0;
        ram.WriteU8((uint)(c.V0 + 22), (byte)c.V1);
        c.RA = 0x8001655C;
        func_80046D74(c, m);
        c.A0 = ram.ReadU32((uint)(c.S1 + 164));
        // The object's word at 0 is zeroed only after func_80046D74(1,1) returns.
        ram.WriteU32((uint)(c.S2 + 0), 0);
        c.V0 = ram.ReadU32((uint)(c.A0 + 12));
        c.V1 = ram.ReadU8((uint)(c.V0 + 6));
        c.V0 = 1;
        // Only when byte 6 of the object at root+12 is 1 does it OR 0xA (bits 1 and 3) into the
        // halfword at +14 of [root+112]+4.
        if (c.V1 == c.V0) {
            c.V0 = ram.ReadU32((uint)(c.A0 + 112));
            c.V1 = ram.ReadU32((uint)(c.V0 + 4));
            c.V0 = ram.ReadU16((uint)(c.V1 + 14));
            c.V0 = c.V0 | 0xA;
            ram.WriteU16((uint)(c.V1 + 14), (ushort)c.V0);
        }
        c.RA = ram.ReadU32((uint)(c.SP + 28));
        c.S2 = ram.ReadU32((uint)(c.SP + 24));
        c.S1 = ram.ReadU32((uint)(c.SP + 20));
        c.S0 = ram.ReadU32((uint)(c.SP + 16));
        c.SP = c.SP + 32;
    }


    /// <summary>
    /// Calls func_80058E2C with the word at offset 0 of the root+144 object, only when that word is
    /// nonzero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] 
    public static void func_800165B4(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.V0 = 0x1F800000;
        c.V0 = ram.ReadU32((uint)(c.V0 + 164));
        c.SP = c.SP - 24;
        ram.WriteU32((uint)(c.SP + 16), c.RA);
        c.V0 = ram.ReadU32((uint)(c.V0 + 144));
        c.A0 = ram.ReadU32((uint)(c.V0 + 0));
        if (c.A0 != 0) {
            c.RA = 0x800165E4;
            func_80058E2C(c, m);
        }
        c.RA = ram.ReadU32((uint)(c.SP + 16));
        c.SP = c.SP + 24;
    }


    /// <summary>
    /// This has no stack frame and makes no calls. It changes only A1, V0 and V1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] 
    public static void func_800165F4_ac(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.V0 = 0x1F800000;
        c.A1 = ram.ReadU32((uint)(c.V0 + 164));
        c.V0 = 1;
        c.V1 = ram.ReadU32((uint)(c.A1 + 144));
        // It acts only when the caller passed A0=1 and the word at 0 of the root+144 object is
        // nonzero. It then sets bit 0x40 in the halfword at +10 of [root+112]+0.
        if (c.A0 == c.V0) {
            c.V0 = ram.ReadU32((uint)(c.V1 + 0));
            if (c.V0 != 0) {
                c.V0 = ram.ReadU32((uint)(c.A1 + 112));
                c.V1 = ram.ReadU32((uint)(c.V0 + 0));
                c.V0 = ram.ReadU16((uint)(c.V1 + 10));
                c.V0 = c.V0 | 0x40;
                ram.WriteU16((uint)(c.V1 + 10), (ushort)c.V0);
            }
        }
    }


    /// <summary>
    /// Uses the same gate as func_8001639C_ac. If the gate fails, it calls func_80047210. If the
    /// gate passes, A0 holds the object found at +4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] 
    public static void func_80016644(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.V0 = 0x80100000;
        c.A0 = ram.ReadU32((uint)(c.V0 - 9432));
        c.SP = c.SP - 32;
        ram.WriteU32((uint)(c.SP + 24), c.RA);
        c.V1 = ram.ReadU16((uint)(c.A0 + 0));
        c.V0 = 1;
        if (c.V1 == c.V0) {
            c.A0 = ram.ReadU32((uint)(c.A0 + 4));
            c.V0 = ram.ReadU32((uint)(c.A0 + 12));
            c.V1 = ram.ReadU16((uint)(c.V0 + 4));
            c.V0 = 11;
            // A halfword of 11 at +4 of that object's +12 target goes straight to func_80016904.
            if (c.V1 == c.V0) {
                c.V0 = 0x80100000;
                c.RA = 0x800166A4;
                func_80016904(c, m);
            } else {
                c.V0 = 0x80100000;
                c.A1 = ram.ReadU32((uint)(c.V0 - 9412));
                c.V0 = ram.ReadU32((uint)(c.A1 + 1328));
                // Otherwise A0 is compared with the word at +1328 of the structure pointed to from
                // 0x80100000−9412. If they are equal, func_80016904 runs; if not, func_80066E28 is
                // called.
                if (c.A0 != c.V0) {
                    c.V1 = 0x800F0000;
                    c.V1 = c.V1 - 32664;
                    c.A0 = ram.ReadU32((uint)(c.A1 + 12));
                    c.A1 = 0;
                    c.A2 = c.A1;
                    // Scales the word at +12 by 6 using shifts and an add: x<<1, +x, <<1. Index 4
                    // gives 8, then 12, then 24. The byte at that offset from 0x800F0000−32664
                    // becomes A0.
                    c.V0 = c.A0 << 1;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.A0 = ram.ReadU8((uint)(c.V0 + 0));
                    c.A3 = c.A1;
                    // func_80066E28 receives A1..A3 as 0, and the frame's SP+16 word is also set
                    // to 0.
                    ram.WriteU32((uint)(c.SP + 16), 0);
                    c.RA = 0x800166DC;
                    func_80066E28(c, m);
                } else {
                    c.V1 = 0x800F0000;
                    c.RA = 0x800166A4;
                    func_80016904(c, m);
                }
            }
        } else {
            c.RA = 0x800166EC;
            func_80047210(c, m);
        }
        c.RA = ram.ReadU32((uint)(c.SP + 24));
        c.SP = c.SP + 32;
    }


    /// <summary>
    /// Hands the word at 0 of the root+144 object to func_80058688, then zeroes it. A second call
    /// then does nothing, and func_800165B4 and func_800165F4_ac see zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] 
    public static void func_800166FC(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.V0 = 0x1F800000;
        c.V0 = ram.ReadU32((uint)(c.V0 + 164));
        c.SP = c.SP - 24;
        ram.WriteU32((uint)(c.SP + 20), c.RA);
        ram.WriteU32((uint)(c.SP + 16), c.S0);
        c.S0 = ram.ReadU32((uint)(c.V0 + 144));
        c.A0 = ram.ReadU32((uint)(c.S0 + 0));
        if (c.A0 != 0) {
            c.RA = 0x80016730;
            func_80058688(c, m);
            ram.WriteU32((uint)(c.S0 + 0), 0);
        }
        c.RA = ram.ReadU32((uint)(c.SP + 20));
        c.S0 = ram.ReadU32((uint)(c.SP + 16));
        c.SP = c.SP + 24;
    }


    /// <summary>
    /// Does nothing unless the sign-extended byte at root+92 equals 2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] 
    public static void func_80016744(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.SP = c.SP - 32;
        ram.WriteU32((uint)(c.SP + 20), c.S1);
        c.S1 = 0x1F800000;
        c.A0 = ram.ReadU32((uint)(c.S1 + 164));
        c.V1 = 2;
        ram.WriteU32((uint)(c.SP + 24), c.RA);
        ram.WriteU32((uint)(c.SP + 16), c.S0);
        c.V0 = (uint)(sbyte)ram.ReadU8((uint)(c.A0 + 92));
        c.S0 = ram.ReadU32((uint)(c.A0 + 144));
        if (c.V0 == c.V1) {
            c.V0 = ram.ReadU32((uint)(c.A0 + 112));
            c.A0 = ram.ReadU32((uint)(c.V0 + 4));
            c.RA = 0x80016784;
            // func_80058614's result, computed from [root+112]+4, is stored in the shared word at
            // 0 of the root+144 object. It is also passed to func_800169AC with A1=60 and A2 = 36
            // plus the word at +1328 of the structure pointed to from 0x80100000−9412.
            func_80058614(c, m);
            c.V1 = 0x80100000;
            c.V1 = ram.ReadU32((uint)(c.V1 - 9412));
            c.A0 = c.V0;
            ram.WriteU32((uint)(c.S0 + 0), c.V0);
            c.A2 = ram.ReadU32((uint)(c.V1 + 1328));
            c.A1 = 60;
            c.A2 = c.A2 + 36;
            c.RA = 0x800167A4;
            func_800169AC(c, m);
            c.V1 = ram.ReadU32((uint)(c.S1 + 164));
            c.V0 = ram.ReadU32((uint)(c.V1 + 80));
            // Sets bit 0x10 in the root's word at +80 and bit 0x8000 in its word at +76.
            c.V0 = c.V0 | 0x10;
            ram.WriteU32((uint)(c.V1 + 80), c.V0);
            c.V0 = ram.ReadU32((uint)(c.V1 + 76));
            c.A0 = ram.ReadU32((uint)(c.V1 + 12));
            c.V0 = c.V0 | 0x8000;
            ram.WriteU32((uint)(c.V1 + 76), c.V0);
            c.A0 = ram.ReadU32((uint)(c.A0 + 48));
            // S0 no longer holds the object pointer; from here it is the constant 1 used by both
            // byte-6 tests below.
            c.S0 = 1;
            c.RA = 0x800167D8;
            func_8005BB9C(c, m);
            c.V1 = ram.ReadU16((uint)(c.V0 + 32));
            c.A0 = ram.ReadU32((uint)(c.S1 + 164));
            // 0xFAFF clears bits 8 and 10 of the halfword at +32 of func_8005BB9C's result.
            c.V1 = c.V1 & 0xFAFF;
            ram.WriteU16((uint)(c.V0 + 32), (ushort)c.V1);
            c.V1 = ram.ReadU32((uint)(c.A0 + 12));
            c.V0 = ram.ReadU8((uint)(c.V1 + 6));
            // When byte 6 of [root+12] is 1, func_80049B64 is called with that object's +52 word
            // and 0. Then 0x200 is ORed into the word at +40 of the object at its result's +12.
            if (c.V0 == c.S0) {
                c.A0 = ram.ReadU32((uint)(c.V1 + 52));
                c.A1 = 0;
                c.RA = 0x8001680C;
                func_80049B64(c, m);
                c.V1 = ram.ReadU32((uint)(c.V0 + 12));
                c.V0 = ram.ReadU32((uint)(c.V1 + 40));
                c.V0 = c.V0 | 0x200;
                ram.WriteU32((uint)(c.V1 + 40), c.V0);
            }
            c.V0 = ram.ReadU32((uint)(c.S1 + 164));
            c.V0 = ram.ReadU32((uint)(c.V0 + 8));
            // Calls func_80048548 with the byte at offset 67 of [root+8] and 1.
            c.A0 = ram.ReadU8((uint)(c.V0 + 67));
            c.A1 = 1;
            c.RA = 0x80016840;
            func_80048548(c, m);
            c.V1 = ram.ReadU32((uint)(c.S1 + 164));
            c.V0 = ram.ReadU32((uint)(c.V1 + 12));
            c.V0 = ram.ReadU8((uint)(c.V0 + 6));
            if (c.V0 != c.S0) {
                c.V0 = 0x80018000;
            } else {
                c.V0 = 0x80018000;
                c.A1 = 0;
                c.A2 = c.V1;
                c.A3 = 1;
                c.A0 = c.V0 - 19004;
                // Scans up to 6 entries of 16 bytes from 0x80018000−19004, calling Interrupts.Poll
                // on each pass. Each entry's halfword at +8 is compared with the 32-bit word at
                // [root+12]+0, so values above 65535 never match.
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = ram.ReadU32((uint)(c.A2 + 12));
                    c.V1 = ram.ReadU16((uint)(c.A0 + 8));
                    c.V0 = ram.ReadU32((uint)(c.V0 + 0));
                    if (c.V1 == c.V0) {
                        // The first matching entry gets 1 at its +12 halfword, and the scan stops.
                        // For example, a match at entry 2 writes base+44. With no match after 6
                        // entries, nothing is written.
                        ram.WriteU16((uint)(c.A0 + 12), (ushort)c.A3);
                        break;
                    }
                    c.A1 = c.A1 + 1;
                    c.V0 = ((int)c.A1 < 6) ? 1u : 0u;
                    c.A0 = c.A0 + 16;
                    if (c.V0 == 0) break;
                }
            }
        }
        c.RA = ram.ReadU32((uint)(c.SP + 24));
        c.S1 = ram.ReadU32((uint)(c.SP + 20));
        c.S0 = ram.ReadU32((uint)(c.SP + 16));
        c.SP = c.SP + 32;
    }


    /// <summary>
    /// Calls func_80058D3C with the word at 0 of the root+144 object, with no zero check. A zero
    /// result calls func_8004847C(root, 3). It always returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] 
    public static void func_800168B4_ac(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.SP = c.SP - 24;
        ram.WriteU32((uint)(c.SP + 16), c.S0);
        c.S0 = 0x1F800000;
        c.V0 = ram.ReadU32((uint)(c.S0 + 164));
        ram.WriteU32((uint)(c.SP + 20), c.RA);
        c.V0 = ram.ReadU32((uint)(c.V0 + 144));
        c.A0 = ram.ReadU32((uint)(c.V0 + 0));
        c.RA = 0x800168DC;
        func_80058D3C(c, m);
        if (c.V0 == 0) {
            c.A0 = ram.ReadU32((uint)(c.S0 + 164));
            c.A1 = 3;
            c.RA = 0x800168F0;
            func_8004847C(c, m);
        }
        c.RA = ram.ReadU32((uint)(c.SP + 20));
        c.S0 = ram.ReadU32((uint)(c.SP + 16));
        c.V0 = 0;
        c.SP = c.SP + 24;
    }


    /// <summary>
    /// Acts only when the signed byte at root+92 is not 2 and the signed halfword at root+88 is 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] 
    public static void func_80016904(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.SP = c.SP - 24;
        ram.WriteU32((uint)(c.SP + 16), c.S0);
        c.S0 = 0x1F800000;
        c.A0 = ram.ReadU32((uint)(c.S0 + 164));
        ram.WriteU32((uint)(c.SP + 20), c.RA);
        c.V1 = (uint)(sbyte)ram.ReadU8((uint)(c.A0 + 92));
        c.V0 = 2;
        if (c.V1 != c.V0) {
            c.V0 = (uint)(short)ram.ReadU16((uint)(c.A0 + 88));
            if (c.V0 == 0) {
                c.V0 = ram.ReadU32((uint)(c.A0 + 8));
                // Calls func_80048548 with the byte at offset 66 of [root+8] and 1, then
                // func_8004B54C(1, 0x80100000−10560, 3).
                c.A0 = ram.ReadU8((uint)(c.V0 + 66));
                c.A1 = 1;
                c.RA = 0x8001694C;
                func_80048548(c, m);
                c.A0 = 1;
                c.A1 = 0x80100000;
                c.A1 = c.A1 - 10560;
                c.A2 = 3;
                c.RA = 0x80016960;
                func_8004B54C(c, m);
                c.V1 = ram.ReadU32((uint)(c.S0 + 164));
                // Decrements the halfword counter at root+90. Shifting left 16 before the signed
                // test checks the 16-bit result as signed.
                c.V0 = ram.ReadU16((uint)(c.V1 + 90));
                c.V0 = c.V0 - 1;
                ram.WriteU16((uint)(c.V1 + 90), (ushort)c.V0);
                c.V0 = c.V0 << 16;
                // A positive count sets root+88 to 1, which blocks later calls until it is cleared
                // again. Otherwise func_80046D74(2,1) runs. Example: 3 becomes 2, which sets
                // root+88. 1 becomes 0, which calls. 0 becomes 0xFFFF, tested as −1, which calls.
                if ((int)c.V0 > 0) {
                    c.V0 = 1;
                    ram.WriteU16((uint)(c.V1 + 88), (ushort)c.V0);
                } else {
                    c.V0 = 1;
                    c.A0 = 2;
                    c.A1 = 1;
                    c.RA = 0x80016990;
                    func_80046D74(c, m);
                }
            }
        }
        c.RA = ram.ReadU32((uint)(c.SP + 20));
        c.S0 = ram.ReadU32((uint)(c.SP + 16));
        c.SP = c.SP + 24;
    }
}
