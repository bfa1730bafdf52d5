/*
 * Every function here works on the active object, whose pointer sits at offset 0xA4 of the
 * scratchpad at 0x1F800000. func_80012B68_ch resets the object's sub-record at offset 0x8C from
 * the setup record at offset 0x8. func_80012CD0 picks a random delay and then branches on the
 * object's type byte through a table of handler addresses. The func_80012E0C to func_80013018
 * entries repeat single branches of that switch. Each entry expects S0, S1, S3 and SP to be left
 * as func_80012CD0 set them, and each ends by restoring the registers saved in its 64-byte frame.
 */
using System;
using System.Runtime.CompilerServices;
using System.Numerics;

namespace Recompiled {
    public static partial class MediEvil_ch {
        /// <summary>
        /// Resets the active object's sub-record. It stores a random delay below 300,
        /// clears the position fields and copies range, lookup and type values from the setup data.
        /// </summary>
        /// <param name="c">The CpuContext instance containing MIPS registers (PC, RA, SP, etc.).</param>
        /// <param name="m">The IMemory instance for memory-mapped I/O reads and writes.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012B68_ch(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            var gmem = (ZalriVel.Runtime.Memory.PSMemory)m;

            // The 32-byte frame holds S0, S1, S2 and RA at offsets 16 to 28, and the epilogue
            // reads them back from the same offsets.
            c.SP -= 32;
            gmem.WriteU32(c.SP + 16, c.S0);

            // S0 keeps the scratchpad base so the active-object pointer at 0xA4 can be read again
            // after each call.
            c.S0 = 0x1F800000;
            c.V0 = gmem.ReadU32(c.S0 + 0xa4);
            
            gmem.WriteU32(c.SP + 28, c.RA);
            gmem.WriteU32(c.SP + 24, c.S2);
            gmem.WriteU32(c.SP + 20, c.S1);

            // S2 points at the record at object+0x90, whose first halfword is cleared further
            // down. S1 holds the setup record at object+0x8, which supplies every copied value.
            c.S2 = gmem.ReadU32(c.V0 + 0x90);

            c.S1 = gmem.ReadU32(c.V0 + 0x8);

            c.RA = 0x80012B94;
            MediEvil_game.func_80047FC8(c, m);

            // Both arguments of func_80046D74 are 1.
            c.A0 = 0x1;
            c.A1 = c.A0;

            c.RA = 0x80012BA0;
            MediEvil_game.func_80046D74(c, m);

            c.RA = 0x80012BA8;
            MediEvil_game.func_800A43B8(c, m); // PSYQrand

            // The random value is reduced mod 300. The high word of the product, shifted right by
            // 5 and corrected by the sign bit, gives the quotient q. The shifts then rebuild 5q,
            // 75q and 300q, and 300q is subtracted. For example, rand 1000 gives q 3, and 1000 -
            // 900 stores 100.
            c.V1 = 0x1B4E0000;
            c.V1 = c.V1 | 0x81B5;
            long r0 = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)r0;
            c.HI = (uint)(r0 >> 32);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.A3 = c.HI;
            c.A0 = (uint)((int)c.A3 >> 0x5);
            c.A0 -= c.V1;
            c.V1 = c.A0 << 0x2;
            c.V1 += c.A0;
            c.A0 = c.V1 << 0x4;
            c.A0 -= c.V1;
            c.V1 = gmem.ReadU32(c.S0 + 0xa4);
            c.A0 = c.A0 << 0x2;
            c.A1 = gmem.ReadU32(c.V1 + 0x8c);
            c.V0 -= c.A0;
            // Only the low 16 bits of the remainder are kept as the delay at object+0x62.
            gmem.WriteU16(c.V1 + 0x62, (ushort)c.V0);
            // A1 is the sub-record at object+0x8C. Its words at 0x18, 0x0 and 0x4 are zeroed.
            gmem.WriteU32(c.A1 + 0x18, 0);

            c.V0 = gmem.ReadU32(c.V1 + 0x8c);
            gmem.WriteU32(c.V0, 0);
            
            c.V0 = gmem.ReadU32(c.V1 + 0x8c);
            gmem.WriteU32(c.V0 + 0x4, 0);

            // func_80068788 receives the setup byte at 0x5B in A0 and the sub-record address plus
            // 0x1C in A1.
            c.A1 = gmem.ReadU32(c.V1 + 0x8c);
            c.A0 = gmem.ReadU8(c.S1 + 0x5b);
            c.A1 += 0x1c;
            
            c.RA = 0x80012C14;
            MediEvil_game.func_80068788(c, m);

            // The object pointer is fetched again from the scratchpad after the call. A2 then
            // serves as the object base for every remaining write.
            c.A2 = gmem.ReadU32(c.S0 + 0xa4);
            gmem.WriteU16(c.S2, 0);
            c.V0 = gmem.ReadU32(c.A2 + 0x8c);

            gmem.WriteU32(c.V0 + 0x28, 0);
            c.V0 = gmem.ReadU32(c.A2 + 0x8c);

            c.A1 = 0x800E0000;
            gmem.WriteU32(c.V0 + 0x2c, 0);
            c.V1 = gmem.ReadU32(c.A2 + 0x8c);

            // The setup word at 0x64 is copied unchanged into sub-record offset 0x30.
            c.V0 = gmem.ReadU32(c.S1 + 0x64);
            c.A1 += 0x11e0;
            gmem.WriteU32(c.V1 + 0x30, c.V0);
            c.V1 = gmem.ReadU32(c.A2 + 0x8c);

            // The constant 0xF424 is written as is to offset 0x34.
            c.V0 = 0xf424;
            gmem.WriteU32(c.V1 + 0x34, c.V0);

            // The setup halfwords at 0x5E and 0x60 index a halfword table at 0x800E11E0. Shifting
            // left by 1 and masking with 0x3FFC gives a byte offset of 4 * ((v >> 1) & 0xFFF). For
            // example, v = 0x0B gives offset 0x14, the sixth 4-byte entry.
            c.V1 = gmem.ReadU16(c.S1 + 0x5e); 
            c.V0 = gmem.ReadU16(c.S1 + 0x60);
            c.V1 = (uint)((uint)c.V1 << 0x1);
            c.V1 &= 0x3ffc; 
            c.V0 = (uint)((uint)c.V0 << 0x1);
            c.V0 = (uint)((uint)c.V0 & 0x3ffc);
            c.V0 += c.A1;
            c.V1 += c.A1;
            c.A0 = gmem.ReadU16(c.V0);
            c.V0 = gmem.ReadU16(c.V1);

            c.V1 = gmem.ReadU32(c.A2 + 0x8c);
            // The 0x60 lookup fills the high half and the 0x5E lookup fills the low half of the
            // word at offset 0x38.
            c.A0 = c.A0 << 0x10;
            c.V0 = c.V0 | c.A0;
            c.A0 = 0x40000;
            gmem.WriteU32(c.V1 + 0x38, c.V0);

            // Offset 0x3C receives the setup halfword at 0x62 with bit 0x40000 set. For example,
            // 0x0123 becomes 0x40123.
            c.V0 = gmem.ReadU16(c.S1 + 0x62);
            c.V1 = gmem.ReadU32(c.A2 + 0x8c);
            c.V0 = c.V0 | c.A0;
            gmem.WriteU32(c.V1 + 0x3C, c.V0);

            c.V1 = gmem.ReadU32(c.A2 + 0x8c);
            // The setup byte at 0x5A is zero-extended into offset 0x40, and offset 0x44 is
            // cleared.
            c.V0 = gmem.ReadU8(c.S1 + 0x5a);
            gmem.WriteU32(c.V1 + 0x40, c.V0);

            c.V0 = gmem.ReadU32(c.A2 + 0x8c);
            gmem.WriteU32(c.V0 + 0x44, 0);
            // The saved registers are restored in the reverse order of the prologue before SP is
            // released.
            c.RA = gmem.ReadU32(c.SP + 28);
            c.S2 = gmem.ReadU32(c.SP + 24);
            c.S1 = gmem.ReadU32(c.SP + 20);
            c.S0 = gmem.ReadU32(c.SP + 16);
            c.SP += 32;
        }

        /// <summary>
        /// Sets a random delay for the active object, with a different range for type 8.
        /// It then dispatches on the object's type through the jump table to choose a target,
        /// a facing or an animation.
        /// </summary>
        /// <param name="c">The CpuContext instance containing MIPS registers (PC, RA, SP, etc.).</param>
        /// <param name="m">The IMemory instance for memory-mapped I/O reads and writes.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012CD0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            var gmem = (ZalriVel.Runtime.Memory.PSMemory)m;

            // The 64-byte frame keeps S0 to S3 and RA at 0x28 to 0x38. Every entry function below
            // restores them from these same offsets.
            c.SP -= 64;
            gmem.WriteU32(c.SP + 48, c.S2);
            c.S2 = 0x1F800000;
            c.V1 = gmem.ReadU32(c.S2 + 0xA4);
            gmem.WriteU32(c.SP + 56, c.RA);
            gmem.WriteU32(c.SP + 52, c.S3);
            gmem.WriteU32(c.SP + 44, c.S1);
            gmem.WriteU32(c.SP + 40, c.S0);

            // S1 points at the 16-bit flag word at 0x4E within the record addressed by the word at
            // offset 4 of object+0x7C. Bit 0x4 of this word is cleared below and set again only by
            // the 0x80012E3C branch.
            c.V0 = gmem.ReadU32(c.V1 + 0x7C);
            c.A0 = 8;

            c.V0 = gmem.ReadU32(c.V0 + 4);

            // S0 is the record at object+0x90, where the switch cases store a facing halfword and
            // target words at 4, 8 and 0xC. S3 is the record at object+0x80.
            c.S0 = gmem.ReadU32(c.V1 + 0x90);
            c.S1 = c.V0 + 0x4e;

            // The type byte at 0x5C is sign-extended, so only a value of exactly 8 takes the first
            // branch.
            c.V0 = (uint)(sbyte)gmem.ReadU8(c.V1 + 0x5c);

            c.S3 = gmem.ReadU32(c.V1 + 0x80);

            if (c.V0 == c.A0)
            {
                c.RA = 0x80012D1C;
                MediEvil_game.func_800A43B8(c, m); // PSYQrand

                // For type 8 the random value is reduced mod 37. The multiplier is negative, so V0
                // is added back before the shift by 5. The shifts then build 9q, 36q and 37q. For
                // example, rand 1000 gives q 27 and a delay of 1000 - 999 = 1.
                c.V1 = 0xDD670000;
                c.V1 = c.V1 | 0xC8A7;
                long r1 = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)r1;
                c.HI = (uint)(r1 >> 32);
                c.V1 = (uint)((int)c.V0 >> 31);
                c.T0 = c.HI;
                c.A0 = c.T0 + c.V0;
                c.A0 = (uint)((int)c.A0 >> 0x5);
                c.A0 -= c.V1;
                c.V1 = c.A0 << 0x3;
                c.V1 += c.A0;
                c.V1 = c.V1 << 0x2;
                c.V1 += c.A0;
                c.A0 = gmem.ReadU32(c.S2 + 0xA4);
                c.V0 -= c.V1;
                gmem.WriteU16(c.A0 + 0x62, (ushort)c.V0);

            }
            else
            {
                c.RA = 0x80012D64;
                MediEvil_game.func_800A43B8(c, m); // PSYQrand

                // Every other type gets a delay mod 300, traced the same way as in
                // func_80012B68_ch.
                c.V1 = 0x1B4E0000;
                c.V1 = c.V1 | 0x81B5;
                long r2 = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)r2;
                c.HI = (uint)(r2 >> 32);
                c.V1 = (uint)((int)c.V0 >> 31);
                c.T0 = c.HI;
                c.A0 = (uint)((int)c.T0 >> 0x5);
                c.A0 -= c.V1;
                c.V1 = c.A0 << 0x2;
                c.V1 += c.A0;
                c.A0 = c.V1 << 0x4;
                c.A0 -= c.V1;
                c.A0 = c.A0 << 0x2;
                c.V1 = gmem.ReadU32(c.S2 + 0xA4);
                c.V0 -= c.A0;
                gmem.WriteU16(c.V1 + 0x62, (ushort)c.V0);

            }
            // Bit 0x4 of the flag word is cleared before the switch, so it stays set only when the
            // 0x80012E3C branch runs.
            c.V0 = gmem.ReadU16(c.S1);

            c.V0 = c.V0 & 0xfffb;

            gmem.WriteU16(c.S1, (ushort)c.V0);
            c.V0 = 0x1F800000;

            // The setup word at 0x34 is copied into S3+0x68 for every type. The 0x80012E3C branch
            // overwrites it with an eighth of that value.
            c.V1 = gmem.ReadU32(c.V0 + 0xa4);

            c.V0 = gmem.ReadU32(c.V1 + 0x8);
            c.V0 = gmem.ReadU32(c.V0 + 0x34);

            gmem.WriteU32(c.S3 + 0x68, c.V0);

            // The index is (type - 1) as a signed byte, and the unsigned test against 16 accepts
            // only types 1 to 16. Type 0 becomes -1, fails the test, and skips the switch
            // entirely.
            c.V0 = gmem.ReadU8(c.V1 + 0x5c);

            c.V0 = c.V0 - 0x1;
            c.V0 = c.V0 << 0x18;

            c.V1 =  (uint)(((int)c.V0) >> 0x18);
            c.V0 = (uint)(c.V1 < 0x10 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = 0x80010000;
            } else
            {
                c.V0 = 0x80010000;

                // Entries are 4 bytes each starting at 0x80010058. For example, type 3 gives index
                // 2 and reads the address stored at 0x80010060.
                c.V0 = c.V0 + 0x58;
                c.V1 = c.V1 << 0x2;
                c.V1 = c.V1 + c.V0;
                c.V0 = gmem.ReadU32(c.V1);

                bool setAnim = true;
                // The table word is a handler address. Cases that pick an animation leave its
                // number in A0 and fall through to the shared func_80048548 call. Cases that set a
                // facing clear setAnim instead.
                switch (c.V0)
                {
                    // Animation 219.
                    case 0x80012E0C:
                        c.A0 = 0xdb;
                        break;

                    // func_8003B088 gets object+0x24 in A0, the target words at S0+4 in A1, an
                    // output buffer at SP+0x10 in A2, and 0 in A3.
                    case 0x80012E14:
                        c.A1 = c.S0 + 0x4;
                        c.A2 = c.SP + 0x10;
                        c.V0 = 0x1F800000;
                        c.A0 = gmem.ReadU32(c.V0 + 0xa4);
                        c.A3 = 0;
                        c.A0 = c.A0 + 0x24;
                        c.RA = 0x80012E30;
                        MediEvil_game.func_8003B088(c, m);

                        // The halfword at offset 2 of that output buffer becomes the facing stored
                        // at S0.
                        c.V0 = gmem.ReadU16(c.SP + 0x12);

                        gmem.WriteU16(c.S0, (ushort)c.V0);

                        setAnim = false;
                        break;

                    // The new interval is the setup word at 0x34 shifted right by 3. For example,
                    // 800 becomes 100.
                    case 0x80012E3C:
                        c.S0 = 0x1F800000;

                        c.V0 = gmem.ReadU32(c.S0 + 0xa4);

                        c.V0 = gmem.ReadU32(c.V0 + 0x8);
                        c.V0 = gmem.ReadU32(c.V0 + 0x34);

                        c.V0 = (uint)((uint)c.V0 >> 0x3);

                        gmem.WriteU32(c.S3 + 0x68, c.V0);

                        c.RA = 0x80012E64;
                        MediEvil_game.func_800A43B8(c, m); // PSYQrand

                        c.V1 = 0xDD670000;
                        c.V1 = c.V1 | 0xC8A7;
                        long r3 = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)r3;
                        c.HI = (uint)(r3 >> 32);
                        c.V1 = (uint)((int)c.V0 >> 31);
                        c.T0 = c.HI;
                        c.A0 = c.T0 + c.V0;
                        c.A0 = (uint)((int)c.A0 >> 0x5);
                        c.A0 -= c.V1;
                        c.V1 = c.A0 << 0x3;
                        c.V1 += c.A0;
                        c.V1 = c.V1 << 0x2;
                        c.V1 += c.A0;
                        c.V0 -= c.V1;
                        c.V1 = gmem.ReadU32(c.S0 + 0xA4);
                        // Adding 150 to the mod-37 remainder gives a delay from 150 to 186. For
                        // example, rand 1000 gives 1 + 150 = 151.
                        c.V0 += 0x96;

                        gmem.WriteU16(c.V1 + 0x62, (ushort)c.V0);


                        // This branch sets bit 0x4 again after the common code cleared it.
                        c.V0 = gmem.ReadU16(c.S1);

                        c.V0 = c.V0 | 4;
                        gmem.WriteU16(c.S1, (ushort)c.V0);
                        c.RA = 0x80012EB8;
                        MediEvil_game.func_800A43B8(c, m); // PSYQrand

                        // The low bit of a second random value selects animation 213 or 214.
                        c.V0 &= 1;
                        c.A0 = c.V0 + 0xd5;
                        break;

                    // The word at sub-record offset 0x18 is cleared first. It is later written
                    // with the result of func_8004A62C.
                    case 0x80012EC4:
                        c.S1 = 0x1F800000;
                        c.A0 = gmem.ReadU32(c.S1 + 0xa4);
                        c.V0 = gmem.ReadU32(c.A0 + 0x8c);
                        gmem.WriteU32(c.V0 + 0x18, 0);
                        c.V1 = gmem.ReadU32(c.A0 + 0xc);
                        c.V0 = gmem.ReadU32(c.A0 + 0x24);
                        // The squared distance uses only two axes: object+0x24 against the signed
                        // halfword at 0x14, and object+0x2C against the one at 0x18. Both squares
                        // keep only their low 32 bits.
                        c.A2 = (uint)(short)gmem.ReadU16(c.V1 + 0x14);

                        c.V0 = c.V0 - c.A2;
                        long r4 = (long)(int)c.V0 * (long)(int)c.V0;
                        c.LO = (uint)r4;
                        c.HI = (uint)(r4 >> 32);
                        c.V1 = (uint)(short)gmem.ReadU16(c.V1 + 0x18);
                        c.V0 = gmem.ReadU32(c.A0 + 0x2c);
                        c.A1 = c.LO;
                        c.V0 = c.V0 - c.V1;
                        long r5 = (long)(int)c.V0 * (long)(int)c.V0;
                        c.LO = (uint)r5;
                        c.HI = (uint)(r5 >> 32);
                        c.V0 = gmem.ReadU32(c.A0 + 0x8);
                        c.V0 = gmem.ReadU32(c.V0 + 0x74);
                        c.V1 = c.LO;
                        c.V1 = c.A1 + c.V1;
                        // The sum is compared unsigned with the setup word at 0x74. For example,
                        // dx 30 and dz 40 give 2500, which exceeds a range of 2000, so the target
                        // is copied.
                        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            // All three halfwords at 0x14, 0x16 and 0x18 are sign-extended into
                            // the target words at S0+4, +8 and +0xC.
                            gmem.WriteU32(c.S0 + 0x4, c.A2);

                            c.V0 = gmem.ReadU32(c.A0 + 0xc);
                            c.V0 = (uint)(short)gmem.ReadU16(c.V0 + 0x16);

                            gmem.WriteU32(c.S0 + 0x8, c.V0);

                            c.V0 = gmem.ReadU32(c.A0 + 0xc);
                            c.V0 = (uint)(short)gmem.ReadU16(c.V0 + 0x18);

                            gmem.WriteU32(c.S0 + 0xc, c.V0);
                        }
                        // The S3 halfword at 0x42 is turned by 0x800, half of the 0x1000 range
                        // kept by the mask. For example, 0x300 becomes 0xB00.
                        c.A1 = gmem.ReadU16(c.S3 + 0x42);
                        c.V0 = gmem.ReadU32(c.S1 + 0xa4);
                        c.A1 = c.A1 - 0x800;
                        c.A1 = c.A1 & 0xfff;
                        c.V1 = gmem.ReadU32(c.V0 + 0x8);
                        c.A2 = gmem.ReadU32(c.V0 + 0x8c);
                        c.A0 = gmem.ReadU8(c.V1 + 0x5b);
                        c.A2 = c.A2 + 0x1c;
                        c.RA = 0x80012F7C;
                        // func_8004A62C gets the setup byte at 0x5B, that angle and sub-record
                        // address plus 0x1C. Its V0 result is stored at sub-record offset 0x18.
                        MediEvil_game.func_8004A62C(c, m);

                        c.V1 = gmem.ReadU32(c.S1 + 0xa4);
                        c.V1 = gmem.ReadU32(c.V1 + 0x8c);

                        gmem.WriteU32(c.V1 + 0x18, c.V0);

                        setAnim = false;
                        break;

                    // The three signed halfwords at 0x28, 0x2A and 0x2C of the object+0x7C record
                    // are widened into words at SP+0x18, 0x1C and 0x20. These serve as the point
                    // passed to func_8003B088.
                    case 0x80012F90:
                        c.V0 = 0x1F800000;
                        c.A0 = gmem.ReadU32(c.V0 + 0xa4);

                        c.V0 = gmem.ReadU32(c.A0 + 0x7c);

                        c.V0 = (uint)(short)gmem.ReadU16(c.V0 + 0x28);

                        gmem.WriteU32(c.SP + 0x18, c.V0);
                        
                        c.V0 = gmem.ReadU32(c.A0 + 0x7c);
                        c.A1 = c.SP + 0x18;
                        c.V0 = (uint)(short)gmem.ReadU16(c.V0 + 0x2a);
                        c.A2 = c.SP + 0x10;

                        gmem.WriteU32(c.SP + 0x1c, c.V0);
                        
                        c.V0 = gmem.ReadU32(c.A0 + 0x7c);

                        c.A3 = 0;
                        c.V0 = (uint)(short)gmem.ReadU16(c.V0 + 0x2c);
                        c.A0 = c.A0 + 0x24;

                        gmem.WriteU32(c.SP + 0x20, c.V0);
                        
                        c.RA = 0x80012FDC;
                        MediEvil_game.func_8003B088(c, m);

                        c.RA = 0x80012FE4;
                        MediEvil_game.func_800A43B8(c, m); // PSYQrand

                        // Adding (rand & 0xFF) and subtracting 0x880 is the same as turning by
                        // 0x800 plus an offset from -128 to 127. For example, 0x100 with rand 0x80
                        // gives (0x100 + 0x80 - 0x880) & 0xFFF = 0x900.
                        c.V1 = gmem.ReadU16(c.SP + 0x12);
                        c.V0 = c.V0 & 0xff;
                        c.V1 = c.V1 + c.V0;
                        c.V1 = c.V1 - 0x880;
                        c.V1 = c.V1 & 0xfff;

                        gmem.WriteU16(c.S0, (ushort)c.V1);

                        setAnim = false;
                        break;

                    // Animation 216.
                    case 0x80013000:
                        c.A0 = 0xd8;
                        break;

                    // Since 0xDA is even, the OR adds the random low bit, giving 218 or 219.
                    case 0x80013008:
                        c.RA = 0x80013010;
                        MediEvil_game.func_800A43B8(c, m); // PSYQrand

                        c.V0 = c.V0 & 1;
                        c.A0 = c.V0 | 0xda;
                        break;

                    // 0x80013020 is the return address used after the animation call, so this
                    // entry does nothing beyond the epilogue.
                    case 0x80013020:
                        setAnim = false;
                        break;

                    // An address with no case goes to the dispatcher, and this method returns at
                    // once without popping its frame. The code reached there must restore the
                    // registers from the 0x28 to 0x38 offsets, as the entry functions below do.
                    default:
                        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                        return;
                }

                // A1 = 1 is passed with the animation number chosen in A0.
                if (setAnim)
                {
                    c.A1 = 1;
                    c.RA = 0x80013020;
                    MediEvil_game.func_80048548(c, m);
                }
            }
            // This epilogue runs after every case except the dispatcher path.
            c.RA = gmem.ReadU32(c.SP + 0x38);
            c.S3 = gmem.ReadU32(c.SP + 0x34);
            c.S2 = gmem.ReadU32(c.SP + 0x30);
            c.S1 = gmem.ReadU32(c.SP + 0x2c);
            c.S0 = gmem.ReadU32(c.SP + 0x28);
            c.SP += 0x40;
        }

        /// <summary>
        /// Jump-table entry of func_80012CD0 that starts animation 219 and returns from the shared frame.
        /// </summary>
        /// <param name="c">The CpuContext instance containing MIPS registers (PC, RA, SP, etc.).</param>
        /// <param name="m">The IMemory instance for memory-mapped I/O reads and writes.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012E0C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            var gmem = (ZalriVel.Runtime.Memory.PSMemory)m;

            // This entry assumes SP still points at func_80012CD0's 64-byte frame, since it pops
            // that frame without pushing one.
            c.A0 = 0xdb;
            c.A1 = 1;
            c.RA = 0x80013020;
            MediEvil_game.func_80048548(c, m);
            c.RA = gmem.ReadU32(c.SP + 0x38);
            c.S3 = gmem.ReadU32(c.SP + 0x34);
            c.S2 = gmem.ReadU32(c.SP + 0x30);
            c.S1 = gmem.ReadU32(c.SP + 0x2c);
            c.S0 = gmem.ReadU32(c.SP + 0x28);
            c.SP += 0x40;
        }

        /// <summary>
        /// Jump-table entry of func_80012CD0 that reads the timed frame value into the
        /// target record and returns from the shared frame.
        /// </summary>
        /// <param name="c">The CpuContext instance containing MIPS registers (PC, RA, SP, etc.).</param>
        /// <param name="m">The IMemory instance for memory-mapped I/O reads and writes.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012E14_ch(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            var gmem = (ZalriVel.Runtime.Memory.PSMemory)m;

            // S0 must still hold the object+0x90 record set by func_80012CD0, because its target
            // words at offset 4 are the input here.
            c.A1 = c.S0 + 0x4;
            c.A2 = c.SP + 0x10;
            c.V0 = 0x1F800000;
            c.A0 = gmem.ReadU32(c.V0 + 0xa4);
            c.A3 = 0;
            c.A0 = c.A0 + 0x24;
            c.RA = 0x80012E30;
            MediEvil_game.func_8003B088(c, m);

            c.V0 = gmem.ReadU16(c.SP + 0x12);

            gmem.WriteU16(c.S0, (ushort)c.V0);

            c.RA = gmem.ReadU32(c.SP + 0x38);
            c.S3 = gmem.ReadU32(c.SP + 0x34);
            c.S2 = gmem.ReadU32(c.SP + 0x30);
            c.S1 = gmem.ReadU32(c.SP + 0x2c);
            c.S0 = gmem.ReadU32(c.SP + 0x28);
            c.SP += 0x40;
        }

        /// <summary>
        /// Jump-table entry of func_80012CD0 that sets a shortened interval and a random delay
        /// from 150 to 186. It raises flag 0x4 and starts animation 213 or 214.
        /// </summary>
        /// <param name="c">The CpuContext instance containing MIPS registers (PC, RA, SP, etc.).</param>
        /// <param name="m">The IMemory instance for memory-mapped I/O reads and writes.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012E3C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            var gmem = (ZalriVel.Runtime.Memory.PSMemory)m;

            // S0 is reused for the scratchpad base, which is safe because the caller's S0 is
            // reloaded from the frame at the end. S3 and S1 must still be the object+0x80 record
            // and the flag word.
            c.S0 = 0x1F800000;

            c.V0 = gmem.ReadU32(c.S0 + 0xa4);

            c.V0 = gmem.ReadU32(c.V0 + 0x8);
            c.V0 = gmem.ReadU32(c.V0 + 0x34);

            // The interval is one eighth of the setup word at 0x34. For example, 64 gives 8.
            c.V0 = (uint)((uint)c.V0 >> 0x3);

            gmem.WriteU32(c.S3 + 0x68, c.V0);

            c.RA = 0x80012E64;
            MediEvil_game.func_800A43B8(c, m); // PSYQrand

            c.V1 = 0xDD670000;
            c.V1 = c.V1 | 0xC8A7;
            long r0 = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)r0;
            c.HI = (uint)(r0 >> 32);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T0 = c.HI;
            c.A0 = c.T0 + c.V0;
            c.A0 = (uint)((int)c.A0 >> 0x5);
            c.A0 -= c.V1;
            c.V1 = c.A0 << 0x3;
            c.V1 += c.A0;
            c.V1 = c.V1 << 0x2;
            c.V1 += c.A0;
            c.V0 -= c.V1;
            c.V1 = gmem.ReadU32(c.S0 + 0xa4);
            // 150 is added to the mod-37 remainder, so rand 74 gives 0 + 150 = 150.
            c.V0 += 0x96;

            gmem.WriteU16(c.V1 + 0x62, (ushort)c.V0);


            c.V0 = gmem.ReadU16(c.S1);

            c.V0 = c.V0 | 4;
            gmem.WriteU16(c.S1, (ushort)c.V0);
            c.RA = 0x80012EB8;
            MediEvil_game.func_800A43B8(c, m); // PSYQrand

            // The low bit picks 213 or 214.
            c.V0 &= 1;
            c.A0 = c.V0 + 0xd5;

            c.A1 = 0x1;
            c.RA = 0x80013020;
            MediEvil_game.func_80048548(c, m);

            c.RA = gmem.ReadU32(c.SP + 0x38);
            c.S3 = gmem.ReadU32(c.SP + 0x34);
            c.S2 = gmem.ReadU32(c.SP + 0x30);
            c.S1 = gmem.ReadU32(c.SP + 0x2c);
            c.S0 = gmem.ReadU32(c.SP + 0x28);
            c.SP += 0x40;
        }

        /// <summary>
        /// Tail of func_80012E3C that finishes the random delay, raises flag 0x4 and
        /// starts animation 213 or 214.
        /// </summary>
        /// <param name="c">The CpuContext instance containing MIPS registers (PC, RA, SP, etc.).</param>
        /// <param name="m">The IMemory instance for memory-mapped I/O reads and writes.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012E90_ch(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            var gmem = (ZalriVel.Runtime.Memory.PSMemory)m;

            // This entry starts mid-computation and needs V1 = 36q, A0 = q and V0 = the random
            // value from the mod-37 step. It also needs S0 = scratchpad base and S1 = the flag
            // word. For example, V0 1000 with q 27 gives a delay of 1 + 150.
            c.V1 += c.A0;
            c.V0 -= c.V1;
            c.V1 = gmem.ReadU32(c.S0 + 0xa4);
            c.V0 += 0x96;

            gmem.WriteU16(c.V1 + 0x62, (ushort)c.V0);

            c.V0 = gmem.ReadU16(c.S1);

            c.V0 = c.V0 | 4;
            gmem.WriteU16(c.S1, (ushort)c.V0);
            c.RA = 0x80012EB8;
            MediEvil_game.func_800A43B8(c, m); // PSYQrand

            c.V0 &= 1;
            c.A0 = c.V0 + 0xd5;

            // func_80013018 starts the animation in A0 and pops the shared frame, so nothing may
            // follow this call.
            func_80013018(c, m);
        }

        /// <summary>
        /// Jump-table entry of func_80012CD0. It takes the position from the setup data as the
        /// target when the object is farther away than its range, then stores a new facing
        /// and returns from the shared frame.
        /// </summary>
        /// <param name="c">The CpuContext instance containing MIPS registers (PC, RA, SP, etc.).</param>
        /// <param name="m">The IMemory instance for memory-mapped I/O reads and writes.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012EC4(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            var gmem = (ZalriVel.Runtime.Memory.PSMemory)m;

            // S1 is reused for the scratchpad base, while S0 and S3 must still be the records set
            // by func_80012CD0.
            c.S1 = 0x1F800000;
            c.A0 = gmem.ReadU32(c.S1 + 0xa4);
            c.V0 = gmem.ReadU32(c.A0 + 0x8c);
            gmem.WriteU32(c.V0 + 0x18, 0);
            c.V1 = gmem.ReadU32(c.A0 + 0xc);
            c.V0 = gmem.ReadU32(c.A0 + 0x24);
            c.A2 = (uint)(short)gmem.ReadU16(c.V1 + 0x14);

            // Only the two axes at halfwords 0x14 and 0x18 enter the distance. The copy below
            // still takes all three axes, including the one at 0x16.
            c.V0 = c.V0 - c.A2;
            long r0 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)r0;
            c.HI = (uint)(r0 >> 32);
            c.V1 = (uint)(short)gmem.ReadU16(c.V1 + 0x18);
            c.V0 = gmem.ReadU32(c.A0 + 0x2c);
            c.A1 = c.LO;
            c.V0 = c.V0 - c.V1;
            long r1 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)r1;
            c.HI = (uint)(r1 >> 32);
            c.V0 = gmem.ReadU32(c.A0 + 0x8);
            c.V0 = gmem.ReadU32(c.V0 + 0x74);
            c.V1 = c.LO;
            c.V1 = c.A1 + c.V1;
            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
            // The target changes only when the squared distance is strictly greater than the
            // range, so equal values keep the old target.
            if (c.V0 != 0)
            {
                gmem.WriteU32(c.S0 + 0x4, c.A2);

                c.V0 = gmem.ReadU32(c.A0 + 0xc);
                c.V0 = (uint)(short)gmem.ReadU16(c.V0 + 0x16);

                gmem.WriteU32(c.S0 + 0x8, c.V0);

                c.V0 = gmem.ReadU32(c.A0 + 0xc);
                c.V0 = (uint)(short)gmem.ReadU16(c.V0 + 0x18);

                gmem.WriteU32(c.S0 + 0xc, c.V0);
            }
            c.A1 = gmem.ReadU16(c.S3 + 0x42);
            c.V0 = gmem.ReadU32(c.S1 + 0xa4);
            // The halfword at S3+0x42 is reversed by 0x800 inside the 0xFFF mask. For example,
            // 0x900 becomes 0x100.
            c.A1 = c.A1 - 0x800;
            c.A1 = c.A1 & 0xfff;
            c.V1 = gmem.ReadU32(c.V0 + 0x8);
            c.A2 = gmem.ReadU32(c.V0 + 0x8c);
            c.A0 = gmem.ReadU8(c.V1 + 0x5b);
            c.A2 = c.A2 + 0x1c;
            c.RA = 0x80012F7C;
            MediEvil_game.func_8004A62C(c, m);

            c.V1 = gmem.ReadU32(c.S1 + 0xa4);
            c.V1 = gmem.ReadU32(c.V1 + 0x8c);

            // The result is stored at sub-record offset 0x18, which was zeroed at the start of
            // this entry.
            gmem.WriteU32(c.V1 + 0x18, c.V0);

            c.RA = gmem.ReadU32(c.SP + 0x38);
            c.S3 = gmem.ReadU32(c.SP + 0x34);
            c.S2 = gmem.ReadU32(c.SP + 0x30);
            c.S1 = gmem.ReadU32(c.SP + 0x2c);
            c.S0 = gmem.ReadU32(c.SP + 0x28);
            c.SP += 0x40;
        }

        /// <summary>
        /// Jump-table entry of func_80012CD0. It reads a timed frame toward the stored point,
        /// stores that angle with a small random offset and returns from the shared frame.
        /// </summary>
        /// <param name="c">The CpuContext instance containing MIPS registers (PC, RA, SP, etc.).</param>
        /// <param name="m">The IMemory instance for memory-mapped I/O reads and writes.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012F90_ch(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            var gmem = (ZalriVel.Runtime.Memory.PSMemory)m;

            c.V0 = 0x1F800000;
            c.A0 = gmem.ReadU32(c.V0 + 0xa4);

            c.V0 = gmem.ReadU32(c.A0 + 0x7c);

            // The point is built on the stack at SP+0x18 to 0x20, and func_8003B088 writes its
            // output at SP+0x10.
            c.V0 = (uint)(short)gmem.ReadU16(c.V0 + 0x28);

            gmem.WriteU32(c.SP + 0x18, c.V0);

            c.V0 = gmem.ReadU32(c.A0 + 0x7c);
            c.A1 = c.SP + 0x18;
            c.V0 = (uint)(short)gmem.ReadU16(c.V0 + 0x2a);
            c.A2 = c.SP + 0x10;

            gmem.WriteU32(c.SP + 0x1c, c.V0);

            c.V0 = gmem.ReadU32(c.A0 + 0x7c);

            c.A3 = 0;
            c.V0 = (uint)(short)gmem.ReadU16(c.V0 + 0x2c);
            c.A0 = c.A0 + 0x24;

            gmem.WriteU32(c.SP + 0x20, c.V0);

            c.RA = 0x80012FDC;
            MediEvil_game.func_8003B088(c, m);

            c.RA = 0x80012FE4;
            MediEvil_game.func_800A43B8(c, m); // PSYQrand

            c.V1 = gmem.ReadU16(c.SP + 0x12);
            c.V0 = c.V0 & 0xff;
            c.V1 = c.V1 + c.V0;
            // Subtracting 0x880 after the random add keeps the result within 128 of the reversed
            // angle. For example, 0x000 with rand 0xFF gives 0x87F.
            c.V1 = c.V1 - 0x880;
            c.V1 = c.V1 & 0xfff;

            gmem.WriteU16(c.S0, (ushort)c.V1);

            c.RA = gmem.ReadU32(c.SP + 0x38);
            c.S3 = gmem.ReadU32(c.SP + 0x34);
            c.S2 = gmem.ReadU32(c.SP + 0x30);
            c.S1 = gmem.ReadU32(c.SP + 0x2c);
            c.S0 = gmem.ReadU32(c.SP + 0x28);
            c.SP += 0x40;
        }

        /// <summary>
        /// Jump-table entry of func_80012CD0 that starts animation 216 and returns from the shared frame.
        /// </summary>
        /// <param name="c">The CpuContext instance containing MIPS registers (PC, RA, SP, etc.).</param>
        /// <param name="m">The IMemory instance for memory-mapped I/O reads and writes.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013000_ch(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            var gmem = (ZalriVel.Runtime.Memory.PSMemory)m;

            // Animation 216 with A1 = 1.
            c.A0 = 0xd8;
            c.A1 = 1;
            c.RA = 0x80013020;
            MediEvil_game.func_80048548(c, m);
            c.RA = gmem.ReadU32(c.SP + 0x38);
            c.S3 = gmem.ReadU32(c.SP + 0x34);
            c.S2 = gmem.ReadU32(c.SP + 0x30);
            c.S1 = gmem.ReadU32(c.SP + 0x2c);
            c.S0 = gmem.ReadU32(c.SP + 0x28);
            c.SP += 0x40;
        }

        /// <summary>
        /// Jump-table entry of func_80012CD0 that starts animation 218 or 219 at random
        /// and returns from the shared frame.
        /// </summary>
        /// <param name="c">The CpuContext instance containing MIPS registers (PC, RA, SP, etc.).</param>
        /// <param name="m">The IMemory instance for memory-mapped I/O reads and writes.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013008_ch(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            var gmem = (ZalriVel.Runtime.Memory.PSMemory)m;

            c.RA = 0x80013010;
            MediEvil_game.func_800A43B8(c, m); // PSYQrand

            // 0xDA | (rand & 1) gives 218 or 219.
            c.V0 = c.V0 & 1;
            c.A0 = c.V0 | 0xda;

            c.A1 = 1;
            c.RA = 0x80013020;
            MediEvil_game.func_80048548(c, m);
            c.RA = gmem.ReadU32(c.SP + 0x38);
            c.S3 = gmem.ReadU32(c.SP + 0x34);
            c.S2 = gmem.ReadU32(c.SP + 0x30);
            c.S1 = gmem.ReadU32(c.SP + 0x2c);
            c.S0 = gmem.ReadU32(c.SP + 0x28);
            c.SP += 0x40;
        }

        /// <summary>
        /// Starts the animation held in A0 and returns from the shared frame of func_80012CD0.
        /// </summary>
        /// <param name="c">The CpuContext instance containing MIPS registers (PC, RA, SP, etc.).</param>
        /// <param name="m">The IMemory instance for memory-mapped I/O reads and writes.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013018(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            var gmem = (ZalriVel.Runtime.Memory.PSMemory)m;

            // A0 must already hold the animation number. This is the shared tail of the animation
            // branches, and it pops the 64-byte frame.
            c.A1 = 1;
            c.RA = 0x80013020;
            MediEvil_game.func_80048548(c, m);
            c.RA = gmem.ReadU32(c.SP + 0x38);
            c.S3 = gmem.ReadU32(c.SP + 0x34);
            c.S2 = gmem.ReadU32(c.SP + 0x30);
            c.S1 = gmem.ReadU32(c.SP + 0x2c);
            c.S0 = gmem.ReadU32(c.SP + 0x28);
            c.SP += 0x40;
        }
    }
}
