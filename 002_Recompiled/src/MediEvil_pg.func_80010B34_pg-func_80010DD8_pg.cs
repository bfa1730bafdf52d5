/*
 * Three entry points each pick a value for the word at S1+4, and sometimes also adjust a counter
 * or store a call result. They then run the same tail. The tail reads the object whose pointer
 * sits at 0x1F8000A4 (called "the object" below) and fills the record at S1 from it and from a
 * 64-word table at 0x800DD4D8. func_80010DB0_pg pushes a 0x30-byte frame saving RA and S0–S2 at
 * SP+0x20..0x2C. It then picks a case from a jump table at 0x80010068 using the object's byte at
 * +0x5C, and func_80010DD8_pg repeats only that table dispatch. The methods that end by restoring
 * S0–S2 and RA from SP+0x20..0x2C and adding 0x30 to SP need that frame already in place, with S1
 * pointing at the record.
 */
using System.Runtime;
using System.Runtime.CompilerServices;

using ZalriVel.Runtime;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_pg {
    /// <summary>
    /// Calls func_80046D74(0xE, 1), sets the record's word +4 to 14, and adds 0xFFCE0000 to the
    /// word at +0x4C of the structure the object holds at +0x80. It then runs the shared tail and
    /// pops the caller's frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010B34_pg(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.A0 = 0xE;
        c.A1 = 1;
        // RA gets this call site's return address, so a callee that reads or saves RA sees the
        // expected value.
        c.RA = 0x80010B40;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 0x1F800000;
        c.V1 = mem.ReadU32(c.V0+0xA4);
        c.V0 = 0xE;
        mem.WriteU32(c.S1+0x4, c.V0);
        c.A0 = mem.ReadU32(c.V1+0x80);
        c.V0 = mem.ReadU32(c.A0+0x4C);
        // Adding 0xFFCE0000 wraps modulo 2^32, so the net effect is subtracting 0x320000.
        c.V1 = 0xFFCE0000;
        c.V0 = c.V0+c.V1;
        mem.WriteU32(c.A0+0x4C, c.V0);
        c.S2 = 0x1F800000;
        c.V0 = mem.ReadU32(c.S2+0xA4);
        c.V1 = mem.ReadU32(c.V0+0xC);
        // Zeroing +0x62 here means the later reads of +0x62 see 0, because nothing runs in
        // between. The three table indices are then fixed at 0, 17 and 33.
        mem.WriteU16(c.V0+0x62, 0);
        c.V0 = mem.ReadU32(c.V1+0x28);
        c.V0 = c.V0&0x200;
        // When bit 0x200 of the word at +0x28 is set, the value at S1+4 is tripled as (v<<1)+v.
        // For example, 14 becomes 42.
        if (c.V0 != 0) {
            c.V1 = mem.ReadU32(c.S1+0x4);
            c.V0 = c.V1<<1;
            c.V0 = c.V0+c.V1;
            mem.WriteU32(c.S1+0x4, c.V0);
        }
        c.A1 = mem.ReadU32(c.S2+0xA4);
        c.V0 = 0x400;
        // 0x400 is the base that each table value is added to below, and the final adjustment is
        // derived from it.
        mem.WriteU32(c.S1, c.V0);
        c.V0 = mem.ReadU32(c.A1+0xC);
        c.V0 = mem.ReadU8(c.V0+0x10);
        // Each byte at +0x10..+0x12 of the structure at +0xC is scaled by 16 into a halfword at
        // S1+0x28..+0x2C. For example, 3 becomes 48.
        c.V0 <<= 4;
        mem.WriteU16(c.S1+0x28, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.A1+0xC);
        c.V0 = mem.ReadU8(c.V0+0x11);
        c.V0 <<= 4;
        mem.WriteU16(c.S1+0x2A, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.A1+0xC);
        c.A2 = 0x800E0000;
        c.V0 = mem.ReadU8(c.V0+0x12);
        // 0x800E0000 - 0x2B28 gives the table base 0x800DD4D8.
        c.A2 = c.A2-0x2B28;
        c.V0 <<= 4;
        mem.WriteU16(c.S1+0x2C, (ushort)c.V0);
        // With h the signed halfword at +0x62, the index is ((-h*4) & 0x3F), built as (-h<<4)&0xF0
        // so it is already a byte offset. With h = 0 this is entry 0.
        c.V0 = (uint)(short)mem.ReadU16(c.A1+0x62);
        c.A0 = c.S1+0x28;
        c.V0 = 0-c.V0;
        c.V0 <<= 4;
        c.V0 = c.V0&0xF0;
        c.V0 = c.V0+c.A2;
        c.V0 = mem.ReadU32(c.V0);
        c.V1 = mem.ReadU32(c.S1);
        // The arithmetic shift divides the signed table word by 32, rounding toward minus
        // infinity. The result plus the word at S1 goes to SP+0x10.
        c.V0 = (uint)((int)c.V0>>5);
        c.V1 = c.V1+c.V0;
        mem.WriteU32(c.SP+0x10, c.V1);
        c.V0 = (uint)(short)mem.ReadU16(c.A1+0x62);
        c.S0 = c.S1+0x8;
        c.V0 = 0-c.V0;
        c.V0 <<= 2;
        // The second index is (-h*4 + 17) & 63, so for h = 0 the word at byte offset 0x44 (entry
        // 17) is used. The third uses +33 (offset 0x84), and the mask keeps every index within the
        // 64 entries.
        c.V0 = c.V0+0x11;
        c.V0 = c.V0&0x3F;
        c.V0 <<= 2;
        c.V0 = c.V0+c.A2;
        c.V0 = mem.ReadU32(c.V0);
        c.V1 = mem.ReadU32(c.S1);
        c.V0 = (uint)((int)c.V0>>5);
        c.V1 = c.V1+c.V0;
        mem.WriteU32(c.SP+0x14, c.V1);
        c.V0 = (uint)(short)mem.ReadU16(c.A1+0x62);
        c.A1 = c.S0;
        c.V0 = 0-c.V0;
        c.V0 <<= 2;
        c.V0 = c.V0+0x21;
        c.V0 = c.V0&0x3F;
        c.V0 <<= 2;
        c.V0 = c.V0+c.A2;
        c.V0 = mem.ReadU32(c.V0);
        c.V1 = mem.ReadU32(c.S1);
        c.V0 = (uint)((int)c.V0>>5);
        c.V1 = c.V1+c.V0;
        // The three sums sit contiguously at SP+0x10..0x18, the area passed as the second argument
        // to func_800A8C80.
        mem.WriteU32(c.SP+0x18, c.V1);
        c.RA = 0x80010D40;
        // Arguments are A0 = S1+0x28 (the three scaled halfwords) and A1 = S1+8. S1+8 is kept in
        // S0 so it survives the call.
        MediEvil_game.func_800A7C4C(c, m);
        c.A0 = c.S0;
        c.A1 = c.SP+0x10;
        c.RA = 0x80010D4C;
        MediEvil_game.func_800A8C80(c, m);
        // The three words at +0x24, +0x28 and +0x2C of the object are copied into S1+0x1C..+0x24.
        c.V1 = mem.ReadU32(c.S2+0xA4);
        c.V0 = mem.ReadU32(c.V1+0x24);
        mem.WriteU32(c.S1+0x1C, c.V0);
        c.V0 = mem.ReadU32(c.V1+0x28);
        mem.WriteU32(c.S1+0x20, c.V0);
        c.V0 = mem.ReadU32(c.V1+0x2C);
        c.V1 = mem.ReadU32(c.S1);
        mem.WriteU32(c.S1+0x24, c.V0);
        // ((v<<3)+v)<<2 - v equals 35*v. If v is still 0x400, this gives 35840, and >>11 gives 17,
        // which is subtracted from S1+0x20.
        c.V0 = c.V1<<3;
        c.V0 = c.V0+c.V1;
        c.V0 <<= 2;
        c.V0 = c.V0-c.V1;
        c.V1 = mem.ReadU32(c.S1+0x20);
        c.V0 = (uint)((int)c.V0>>11);
        c.V1 = c.V1-c.V0;
        mem.WriteU32(c.S1+0x20, c.V1);
        // S0–S2 and RA are restored from the caller's frame before SP drops it.
        c.RA = mem.ReadU32(c.SP+0x2C);
        c.S2 = mem.ReadU32(c.SP+0x28);
        c.S1 = mem.ReadU32(c.SP+0x24);
        c.S0 = mem.ReadU32(c.SP+0x20);
        c.SP = c.SP+0x30;
    }
    /// <summary>
    /// Calls func_8004A62C with A0 = byte +0x5B of the record in S2, A1 = signed halfword +0x42 of
    /// the structure at object+0x80, and A2 = word object+0x8C plus 0x1C. The result is stored at
    /// that word's target +0x18. It then calls func_80046D74(0xF, 1), derives S1+4 from
    /// func_800A43B8 and runs the shared tail.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010B6C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.S0 = 0x1F800000;
        c.V0 = mem.ReadU32(c.S0+0xA4);
        c.A0 = mem.ReadU8(c.S2+0x5B);
        c.V1 = mem.ReadU32(c.V0+0x80);
        c.A2 = mem.ReadU32(c.V0+0x8C);
        c.A1 = (uint)(short)mem.ReadU16(c.V1+0x42);
        c.A2 = c.A2+0x1C;
        c.RA = 0x80010B8C;
        MediEvil_game.func_8004A62C(c, m);
        c.V1 = mem.ReadU32(c.S0+0xA4);
        c.A0 = 0xF;
        c.V1 = mem.ReadU32(c.V1+0x8C);
        c.A1 = 1;
        mem.WriteU32(c.V1+0x18, c.V0);
        c.RA = 0x80010BA4;
        MediEvil_game.func_80046D74(c, m);
        // S2 must hold 0x1F800000 before the shared tail, which reads the object pointer through
        // it.
        c.S2 = 0x1F800000;
        c.RA = 0x80010BAC;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = 0x80800000;
        c.V1 = c.V1|0x8081;
        // Multiplying by 0x80808081, adding the input to HI and shifting by 7 gives the quotient
        // truncated toward zero. Subtracting the sign bit corrects negatives. The magic constant
        // works out to division by 255.
        long t0 = (long)((int)c.V0)*((int)c.V1);
        c.LO = (uint)(t0);
        c.HI = (uint)(t0>>32);
        c.V1 = (uint)((int)c.V0>>31);
        c.A3 = c.HI;
        c.A0 = c.A3+c.V0;
        c.A0 = (uint)((int)c.A0>>7);
        c.A0 = c.A0-c.V1;
        c.V1 = c.A0<<8;
        c.V1 = c.V1-c.A0;
        // v - q*255 is the remainder, so 1000 gives q = 3 and r = 235.
        c.V0 = c.V0-c.V1;
        c.V1 = c.V0<<9;
        c.V0 <<= 12;
        c.V0 = c.V0-c.V1;
        c.V0 <<= 1;
        // r*(4096-512)*2 >> 16 is r*7168/65536, about r*7/64. For r = 235 that is 25, and a
        // non-negative r gives 0..27.
        c.V0 = (uint)((int)c.V0>>16);
        mem.WriteU32(c.S1+0x4, c.V0);
        c.V0 = mem.ReadU32(c.S2+0xA4);
        c.V1 = mem.ReadU32(c.V0+0xC);
        mem.WriteU16(c.V0+0x62, 0);
        c.V0 = mem.ReadU32(c.V1+0x28);
        c.V0 = c.V0&0x200;
        if (c.V0 != 0) {
            c.V1 = mem.ReadU32(c.S1+0x4);
            c.V0 = c.V1<<1;
            c.V0 = c.V0+c.V1;
            mem.WriteU32(c.S1+0x4, c.V0);
        }
        c.A1 = mem.ReadU32(c.S2+0xA4);
        c.V0 = 0x400;
        mem.WriteU32(c.S1, c.V0);
        c.V0 = mem.ReadU32(c.A1+0xC);
        c.V0 = mem.ReadU8(c.V0+0x10);
        c.V0 <<= 4;
        mem.WriteU16(c.S1+0x28, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.A1+0xC);
        c.V0 = mem.ReadU8(c.V0+0x11);
        c.V0 <<= 4;
        mem.WriteU16(c.S1+0x2A, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.A1+0xC);
        c.A2 = 0x800E0000;
        c.V0 = mem.ReadU8(c.V0+0x12);
        c.A2 = c.A2-0x2B28;
        c.V0 <<= 4;
        mem.WriteU16(c.S1+0x2C, (ushort)c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.A1+0x62);
        c.A0 = c.S1+0x28;
        c.V0 = 0-c.V0;
        c.V0 <<= 4;
        c.V0 = c.V0&0xF0;
        c.V0 = c.V0+c.A2;
        c.V0 = mem.ReadU32(c.V0);
        c.V1 = mem.ReadU32(c.S1);
        c.V0 = (uint)((int)c.V0>>5);
        c.V1 = c.V1+c.V0;
        mem.WriteU32(c.SP+0x10, c.V1);
        c.V0 = (uint)(short)mem.ReadU16(c.A1+0x62);
        c.S0 = c.S1+0x8;
        c.V0 = 0-c.V0;
        c.V0 <<= 2;
        c.V0 = c.V0+0x11;
        c.V0 = c.V0&0x3F;
        c.V0 <<= 2;
        c.V0 = c.V0+c.A2;
        c.V0 = mem.ReadU32(c.V0);
        c.V1 = mem.ReadU32(c.S1);
        c.V0 = (uint)((int)c.V0>>5);
        c.V1 = c.V1+c.V0;
        mem.WriteU32(c.SP+0x14, c.V1);
        c.V0 = (uint)(short)mem.ReadU16(c.A1+0x62);
        c.A1 = c.S0;
        c.V0 = 0-c.V0;
        c.V0 <<= 2;
        c.V0 = c.V0+0x21;
        c.V0 = c.V0&0x3F;
        c.V0 <<= 2;
        c.V0 = c.V0+c.A2;
        c.V0 = mem.ReadU32(c.V0);
        c.V1 = mem.ReadU32(c.S1);
        c.V0 = (uint)((int)c.V0>>5);
        c.V1 = c.V1+c.V0;
        mem.WriteU32(c.SP+0x18, c.V1);
        c.RA = 0x80010D40;
        MediEvil_game.func_800A7C4C(c, m);
        c.A0 = c.S0;
        c.A1 = c.SP+0x10;
        c.RA = 0x80010D4C;
        MediEvil_game.func_800A8C80(c, m);
        c.V1 = mem.ReadU32(c.S2+0xA4);
        c.V0 = mem.ReadU32(c.V1+0x24);
        mem.WriteU32(c.S1+0x1C, c.V0);
        c.V0 = mem.ReadU32(c.V1+0x28);
        mem.WriteU32(c.S1+0x20, c.V0);
        c.V0 = mem.ReadU32(c.V1+0x2C);
        c.V1 = mem.ReadU32(c.S1);
        mem.WriteU32(c.S1+0x24, c.V0);
        c.V0 = c.V1<<3;
        c.V0 = c.V0+c.V1;
        c.V0 <<= 2;
        c.V0 = c.V0-c.V1;
        c.V1 = mem.ReadU32(c.S1+0x20);
        c.V0 = (uint)((int)c.V0>>11);
        c.V1 = c.V1-c.V0;
        mem.WriteU32(c.S1+0x20, c.V1);
        c.RA = mem.ReadU32(c.SP+0x2C);
        c.S2 = mem.ReadU32(c.SP+0x28);
        c.S1 = mem.ReadU32(c.SP+0x24);
        c.S0 = mem.ReadU32(c.SP+0x20);
        c.SP = c.SP+0x30;
    }
    /// <summary>
    /// Calls func_80046D74(1, 1), sets S1+4 to 0x38 and runs the shared tail.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010BF4_pg(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.A0 = 1;
        c.A1 = c.A0;
        c.RA = 0x80010C00;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 0x38;
        mem.WriteU32(c.S1+0x4, c.V0);
        c.S2 = 0x1F800000;
        c.V0 = mem.ReadU32(c.S2+0xA4);
        c.V1 = mem.ReadU32(c.V0+0xC);
        mem.WriteU16(c.V0+0x62, 0);
        c.V0 = mem.ReadU32(c.V1+0x28);
        c.V0 = c.V0&0x200;
        if (c.V0 != 0) {
            c.V1 = mem.ReadU32(c.S1+0x4);
            c.V0 = c.V1<<1;
            c.V0 = c.V0+c.V1;
            mem.WriteU32(c.S1+0x4, c.V0);
        }
        c.A1 = mem.ReadU32(c.S2+0xA4);
        c.V0 = 0x400;
        mem.WriteU32(c.S1, c.V0);
        c.V0 = mem.ReadU32(c.A1+0xC);
        c.V0 = mem.ReadU8(c.V0+0x10);
        c.V0 <<= 4;
        mem.WriteU16(c.S1+0x28, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.A1+0xC);
        c.V0 = mem.ReadU8(c.V0+0x11);
        c.V0 <<= 4;
        mem.WriteU16(c.S1+0x2A, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.A1+0xC);
        c.A2 = 0x800E0000;
        c.V0 = mem.ReadU8(c.V0+0x12);
        c.A2 = c.A2-0x2B28;
        c.V0 <<= 4;
        mem.WriteU16(c.S1+0x2C, (ushort)c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.A1+0x62);
        c.A0 = c.S1+0x28;
        c.V0 = 0-c.V0;
        c.V0 <<= 4;
        c.V0 = c.V0&0xF0;
        c.V0 = c.V0+c.A2;
        c.V0 = mem.ReadU32(c.V0);
        c.V1 = mem.ReadU32(c.S1);
        c.V0 = (uint)((int)c.V0>>5);
        c.V1 = c.V1+c.V0;
        mem.WriteU32(c.SP+0x10, c.V1);
        c.V0 = (uint)(short)mem.ReadU16(c.A1+0x62);
        c.S0 = c.S1+0x8;
        c.V0 = 0-c.V0;
        c.V0 <<= 2;
        c.V0 = c.V0+0x11;
        c.V0 = c.V0&0x3F;
        c.V0 <<= 2;
        c.V0 = c.V0+c.A2;
        c.V0 = mem.ReadU32(c.V0);
        c.V1 = mem.ReadU32(c.S1);
        c.V0 = (uint)((int)c.V0>>5);
        c.V1 = c.V1+c.V0;
        mem.WriteU32(c.SP+0x14, c.V1);
        c.V0 = (uint)(short)mem.ReadU16(c.A1+0x62);
        c.A1 = c.S0;
        c.V0 = 0-c.V0;
        c.V0 <<= 2;
        c.V0 = c.V0+0x21;
        c.V0 = c.V0&0x3F;
        c.V0 <<= 2;
        c.V0 = c.V0+c.A2;
        c.V0 = mem.ReadU32(c.V0);
        c.V1 = mem.ReadU32(c.S1);
        c.V0 = (uint)((int)c.V0>>5);
        c.V1 = c.V1+c.V0;
        mem.WriteU32(c.SP+0x18, c.V1);
        c.RA = 0x80010D40;
        MediEvil_game.func_800A7C4C(c, m);
        c.A0 = c.S0;
        c.A1 = c.SP+0x10;
        c.RA = 0x80010D4C;
        MediEvil_game.func_800A8C80(c, m);
        c.V1 = mem.ReadU32(c.S2+0xA4);
        c.V0 = mem.ReadU32(c.V1+0x24);
        mem.WriteU32(c.S1+0x1C, c.V0);
        c.V0 = mem.ReadU32(c.V1+0x28);
        mem.WriteU32(c.S1+0x20, c.V0);
        c.V0 = mem.ReadU32(c.V1+0x2C);
        c.V1 = mem.ReadU32(c.S1);
        mem.WriteU32(c.S1+0x24, c.V0);
        c.V0 = c.V1<<3;
        c.V0 = c.V0+c.V1;
        c.V0 <<= 2;
        c.V0 = c.V0-c.V1;
        c.V1 = mem.ReadU32(c.S1+0x20);
        c.V0 = (uint)((int)c.V0>>11);
        c.V1 = c.V1-c.V0;
        mem.WriteU32(c.S1+0x20, c.V1);
        c.RA = mem.ReadU32(c.SP+0x2C);
        c.S2 = mem.ReadU32(c.SP+0x28);
        c.S1 = mem.ReadU32(c.SP+0x24);
        c.S0 = mem.ReadU32(c.SP+0x20);
        c.SP = c.SP+0x30;
    }
    /// <summary>
    /// A0 is loaded from the word at 0x800EE978 before the frame is pushed, and case 0x80010EF8
    /// dereferences it again.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010DB0_pg(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 0x1F800000;
        c.A0 = 0x800F0000;
        c.V1 = mem.ReadU32(c.V0+0xA4);
        c.A0 = mem.ReadU32(c.A0-0x1688);
        c.SP = c.SP-0x30;
        mem.WriteU32(c.SP+0x2C, c.RA);
        mem.WriteU32(c.SP+0x28, c.S2);
        mem.WriteU32(c.SP+0x24, c.S1);
        mem.WriteU32(c.SP+0x20, c.S0);
        c.V0 = mem.ReadU8(c.V1+0x5C);
        c.S0 = mem.ReadU32(c.V1+0x90);
        // The byte at +0x5C minus 4 is sign-extended from 8 bits. The test is unsigned, so bytes
        // below 4 become huge and, like bytes above 11, go to func_80011010.
        c.V0 = c.V0-4;
        c.V0 <<= 24;
        c.A1 = (uint)((int)c.V0>>24);
        c.V0 = (uint)(c.A1<8 ? 1 : 0);
        if (c.V0 == 0) {
            c.V0 = 0x80010000;
            func_80011010(c, m);
            return;
        }
        c.V0 = 0x80010000;
        c.V0 = c.V0+0x68;
        // The table at 0x80010068 holds one word per index. Cases that call another method return
        // at once and leave the frame for that method to pop.
        c.V1 = c.A1<<2;
        c.V1 = c.V1+c.V0;
        c.V0 = mem.ReadU32(c.V1);
        switch (c.V0) {
            case 0x80010E10:
                func_80010E10(c, m);
                return;
            case 0x80010E38:
                func_80010E38(c, m);
                return;
            case 0x80011010:
                func_80011010(c, m);
                return;
            case 0x80010E48:
                c.V0 = 0x1F800000;
                c.A0 = mem.ReadU32(c.V0+0xA4);
                c.V1 = mem.ReadU32(c.A0+0x80);
                mem.WriteU16(c.A0+0x62, 0);
                // The words at +0x48, +0x4C and +0x50 of the structure at +0x80 are negated, and
                // bit 1 of its first word is set.
                c.V0 = mem.ReadU32(c.V1+0x48);
                c.V0 = 0-c.V0;
                mem.WriteU32(c.V1+0x48, c.V0);
                c.V1 = mem.ReadU32(c.A0+0x80);
                c.V0 = mem.ReadU32(c.V1+0x4C);
                c.V0 = 0-c.V0;
                mem.WriteU32(c.V1+0x4C, c.V0);
                c.V1 = mem.ReadU32(c.A0+0x80);
                c.V0 = mem.ReadU32(c.V1+0x50);
                c.V0 = 0-c.V0;
                mem.WriteU32(c.V1+0x50, c.V0);
                c.V1 = mem.ReadU32(c.A0+0x80);
                c.V0 = mem.ReadU32(c.V1);
                c.V0 = c.V0|2;
                mem.WriteU32(c.V1, c.V0);
                c.RA = 0x80010EB8;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = c.V0;
                c.V0 = mem.ReadU16(c.S0+0x28);
                c.A0 = c.V1;
                c.A1 = c.V0-0x100;
                // Adding 0x1FF to a negative value before >>9 makes the division truncate toward
                // zero. The remainder therefore keeps the input's sign: 1300 gives 276, and -700
                // gives -188.
                if ((int)c.V1 < 0) {
                    c.A0 = c.V1+0x1FF;
                }
                c.V0 = (uint)((int)c.A0>>9);
                c.V0 <<= 9;
                c.V0 = c.V1-c.V0;
                // The halfword at S0+0x28 becomes old - 0x100 + remainder. For example, 512 with
                // 276 gives 532.
                c.V0 = c.A1+c.V0;
                mem.WriteU16(c.S0+0x28, (ushort)c.V0);
                break;
            case 0x80010EE8:
                c.V0 = 0x1F800000;
                c.V0 = mem.ReadU32(c.V0+0xA4);
                mem.WriteU16(c.V0+0x62, 0);
                break;
            case 0x80010EF8:
                c.S0 = 0x1F800000;
                c.V0 = mem.ReadU32(c.S0+0xA4);
                c.A2 = mem.ReadU32(c.V0+0x4C);
                c.A1 = c.V0+0x10;
                mem.WriteU16(c.V0+0x62, 0);
                c.A0 = mem.ReadU32(c.A0);
                // A2 becomes 1 when bit 5 of the word at +0x4C is clear and 0 when it is set. It
                // is passed with A1 = object+0x10 to func_8001655C.
                c.A2 = c.A2>>5;
                c.A2 = c.A2^1;
                c.A2 = c.A2&1;
                c.RA = 0x80010F24;
                func_8001655C(c, m);
                c.A1 = mem.ReadU32(c.S0+0xA4);
                c.V0 = mem.ReadU32(c.A1+0x7C);
                c.V1 = mem.ReadU32(c.V0+0x4);
                c.V0 = mem.ReadU16(c.V1+0x4E);
                c.A0 = 0;
                // Clears bit 0 of a halfword reached through +0x7C and then +4, and bit 4 of the
                // word at +0x50.
                c.V0 = c.V0&0xFFFE;
                mem.WriteU16(c.V1+0x4E, (ushort)c.V0);
                c.V0 = mem.ReadU32(c.A1+0x50);
                c.V1 = 0xFFFFFFEF;
                c.V0 = c.V0&c.V1;
                mem.WriteU32(c.A1+0x50, c.V0);
                c.RA = 0x80010F60;
                MediEvil_game.func_800482FC(c, m);
                c.A0 = 0xD5;
                c.A1 = 1;
                c.RA = 0x80010F6C;
                MediEvil_game.func_80048548(c, m);
                c.V0 = mem.ReadU32(c.S0+0xA4);
                c.V0 = mem.ReadU32(c.V0+0x4C);
                c.V0 = c.V0&0x20;
                c.S1 = 0;
                // The three-pass loop below runs only when bit 5 of +0x4C is clear. That bit is
                // re-read here after the calls above.
                if (c.V0 != 0) {
                    break;
                }
                // S2 keeps 0x1F800000 because func_800434EC's result replaces S0 in each pass.
                c.S2 = c.S0;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.A0 = 0x2F;
                    c.V0 = mem.ReadU32(c.S2+0xA4);
                    c.A1 = 2;
                    c.A2 = mem.ReadU16(c.V0+0x24);
                    c.A3 = mem.ReadU16(c.V0+0x28);
                    c.V0 = mem.ReadU16(c.V0+0x2C);
                    c.S1 = c.S1+1;
                    // func_80043434 gets 0x2F, 2 and the halfwords at +0x24 and +0x28 in
                    // registers, plus the halfword at +0x2C and 0 in the stack slots SP+0x10 and
                    // SP+0x14.
                    mem.WriteU32(c.SP+0x14, 0);
                    mem.WriteU32(c.SP+0x10, c.V0);
                    c.RA = 0x80010FB4;
                    MediEvil_game.func_80043434(c, m);
                    c.RA = 0x80010FBC;
                    MediEvil_game.func_800434EC(c, m);
                    c.S0 = c.V0;
                    c.RA = 0x80010FC4;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0&0x1FF;
                    // The halfwords at SP+0x18..0x1C become (r1 & 0x1FF) + 0x100, in the range
                    // 0x100..0x2FF, then r2 & 0xFFF, then 0. They go with the result's +0x10 to
                    // func_800A7C4C.
                    c.V0 = c.V0+0x100;
                    mem.WriteU16(c.SP+0x18, (ushort)c.V0);
                    c.RA = 0x80010FD4;
                    MediEvil_game.func_800A43B8(c, m);
                    c.A0 = c.SP+0x18;
                    c.A1 = c.S0+0x10;
                    c.V0 = c.V0&0xFFF;
                    mem.WriteU16(c.SP+0x1A, (ushort)c.V0);
                    mem.WriteU16(c.SP+0x1C, 0);
                    c.RA = 0x80010FEC;
                    MediEvil_game.func_800A7C4C(c, m);
                    c.V1 = mem.ReadU32(c.S0+0x90);
                    c.A0 = mem.ReadU32(c.S2+0xA4);
                    c.V0 = 2;
                    // The structure at the result's +0x90 gets halfword 2 at +4 and the object
                    // pointer at +0.
                    mem.WriteU16(c.V1+0x4, (ushort)c.V0);
                    // S1 counts from 0 and is incremented before this test, so the loop body runs
                    // exactly three times.
                    c.V0 = (uint)(c.S1<3 ? 1 : 0);
                    mem.WriteU32(c.V1, c.A0);
                    if (c.V0 == 0) {
                        break;
                    }
                }
                break;
            default:
                // An unmatched table word is called through Dispatcher. The frame is not popped
                // here.
                Dispatcher.Call(c, m, c.V0);
                return;
        }
        c.RA = mem.ReadU32(c.SP+0x2C);
        c.S2 = mem.ReadU32(c.SP+0x28);
        c.S1 = mem.ReadU32(c.SP+0x24);
        c.S0 = mem.ReadU32(c.SP+0x20);
        c.SP = c.SP+0x30;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010E10(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 0x1F800000;
        c.V0 = mem.ReadU32(c.V0+0xA4);
        c.A0 = mem.ReadU32(c.V0+0x80);
        c.V0 = mem.ReadU32(c.A0+0x4C);
        c.V1 = 0xFFF10000;
        c.V0 = c.V0+c.V1;
        mem.WriteU32(c.A0+0x4C, c.V0);
        c.RA = 0x80011018;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = 0x1B4E0000;
        c.V1 = c.V1|0x81B5;
        // The magic 0x1B4E81B5 with HI>>5 and a sign correction divides by 300, truncating toward
        // zero.
        long t0 = (long)((int)c.V0)*((int)c.V1);
        c.LO = (uint)(t0);
        c.HI = (uint)(t0>>32);
        c.A1 = 0x1F800000;
        c.V1 = (uint)((int)c.V0>>31);
        c.T0 = c.HI;
        c.A0 = (uint)((int)c.T0>>5);
        c.A0 = c.A0-c.V1;
        c.V1 = c.A0<<2;
        c.V1 = c.V1+c.A0;
        c.A0 = c.V1<<4;
        // ((q*5)*16 - q*5)*4 is 300*q, so 1000 leaves 100, and the stored value keeps the input's
        // sign.
        c.A0 = c.A0-c.V1;
        c.A0 <<= 2;
        c.V1 = mem.ReadU32(c.A1+0xA4);
        c.V0 = c.V0-c.A0;
        mem.WriteU16(c.V1+0x62, (ushort)c.V0);
        c.RA = mem.ReadU32(c.SP+0x2C);
        c.S2 = mem.ReadU32(c.SP+0x28);
        c.S1 = mem.ReadU32(c.SP+0x24);
        c.S0 = mem.ReadU32(c.SP+0x20);
        c.SP = c.SP+0x30;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010E38(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 0x1F800000;
        c.V1 = mem.ReadU32(c.V0+0xA4);
        c.V0 = 5;
        mem.WriteU16(c.V1+0x62, (ushort)c.V0);
        c.RA = mem.ReadU32(c.SP+0x2C);
        c.S2 = mem.ReadU32(c.SP+0x28);
        c.S1 = mem.ReadU32(c.SP+0x24);
        c.S0 = mem.ReadU32(c.SP+0x20);
        c.SP = c.SP+0x30;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010DD8_pg(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.S0 = mem.ReadU32(c.V1+0x90);
        c.V0 = c.V0-4;
        c.V0 <<= 24;
        c.A1 = (uint)((int)c.V0>>24);
        c.V0 = (uint)(c.A1<8 ? 1 : 0);
        if (c.V0 == 0) {
            c.V0 = 0x80010000;
            func_80011010(c, m);
            return;
        }
        c.V0 = 0x80010000;
        c.V0 = c.V0+0x68;
        c.V1 = c.A1<<2;
        c.V1 = c.V1+c.V0;
        c.V0 = mem.ReadU32(c.V1);
        Dispatcher.Call(c, m, c.V0);
    }
}
