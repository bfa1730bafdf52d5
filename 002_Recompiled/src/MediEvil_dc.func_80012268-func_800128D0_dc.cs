/*
 * Functions that act on a shared CpuContext register set and on guest memory through PSMemory,
 * passing arguments and results in the context registers and nested calls. Most read the record
 * pointer stored at 0x1f890000+164 and the pointer at offset 144 inside it. Each function that
 * builds a frame lowers SP, saves RA and the S registers it uses, and restores them all before
 * returning, so callers see S0–S5 unchanged. Several run a check and only then call func_80046D74
 * with a code and 1. Two build a record on the stack and pass it repeatedly to func_800168A4,
 * while func_80012600_dc and func_800128D0_dc run inside a frame a caller has already set up.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static Recompiled.MediEvil_game;

namespace Recompiled
{
    public static partial class MediEvil_dc
    {
        /// <summary>
        /// Reads two byte flags on the object at offset 116 of the current record. A positive flag
        /// at +93 is cleared and, if the other object is close enough in the first and third
        /// coordinates, leads to func_8003C74C. A flag at +92 equal to 16 is cleared and leads to
        /// func_80046D74. Uses a 56-byte frame and returns 0 in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012268(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory) m;
            c.A1 = 0x1f890000;
            c.V0 = a.ReadU32(c.A1 + 164);
            c.SP = (c.SP - 56);
            a.WriteU32(c.SP + 48, c.RA);
            a.WriteU32(c.SP + 44, c.S1);
            a.WriteU32(c.SP + 40, c.S0);
            c.A0 = a.ReadU32(c.V0 + 116);
            // The byte is sign-extended, so values 0x80..0xFF count as negative and skip the block
            // just like zero does.
            c.V1 = (uint)(sbyte)a.ReadU8(c.A0 + 93);
            // S1 keeps the pointer at offset 144 across the calls below because it is
            // callee-saved, and its byte at +0x1df is read at the end.
            c.S1 = a.ReadU32(c.V0 + 144);
            if ((int) c.V1 <= 0)
            {
                c.S0 = 0x801F0000;
            }
            else
            {
                c.S0 = 0x801F0000;
                // The flag is cleared before the distance test, so the work below runs once per
                // setting of the flag whether or not the test passes.
                a.WriteU8(c.A0 + 93, ((byte)(0)));
                c.A0 = a.ReadU32(c.S0 - 0x24c4);
                c.A1 = a.ReadU32(c.A1 + 164);
                c.V0 = a.ReadU32(c.A0 + 0x530);
                c.V1 = a.ReadU32(c.A1 + 0x24);
                c.V0 = a.ReadU32(c.V0 + 0x24);
                // The words at +0x24, +0x28 and +0x2c of the object at +0x530 minus those of the
                // current record form a three-word vector at SP+0x18..0x20. Only the first and
                // third differences are squared.
                c.V0 = c.V0 - c.V1;
                { ulong prod_result = (ulong)((long)(int)c.V0 * (int)c.V0); c.LO = (uint) prod_result; c.HI = (uint) (prod_result >> 32); }
                a.WriteU32(c.SP + 0x18, c.V0);
                c.V1 = a.ReadU32(c.A0 + 0x530);
                c.V0 = a.ReadU32(c.V1 + 0x28);
                c.V1 = a.ReadU32(c.A1 + 0x28);
                c.V0 = c.V0 - c.V1;
                a.WriteU32(c.SP + 0x1c, c.V0);
                c.V0 = a.ReadU32(c.A0 + 0x530);
                c.V1 = a.ReadU32(c.A1 + 44);
                c.V0 = a.ReadU32(c.V0 + 0x2c);
                c.A2 = c.LO;
                c.V0 = c.V0 - c.V1;
                { ulong prod_result = (ulong)((long)(int)c.V0 * (int)c.V0); c.LO = (uint) prod_result; c.HI = (uint) (prod_result >> 32); }
                // The branch runs when dx*dx + dz*dz is at most 0x270FF (159999). For example,
                // differences 300 and 200 give 130000 and pass, while 400 and 0 give 160000 and
                // skip. Only the low 32 bits of each signed product are kept and summed.
                c.V1 = (131072 | 28927);
                a.WriteU32(c.SP + 0x20, c.V0);
                c.T1 = c.LO;
                c.V0 = c.A2 + c.T1;
                c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                if (c.V1 == 0)
                {
                    c.V0 = 0x1f890000;
                    c.A0 = c.SP + 0x18;
                    c.A1 = c.A0;
                    // The middle component is zeroed before func_800A4B9C, which gets the same
                    // address in A0 and A1 and works on the vector in place.
                    a.WriteU32(c.SP + 0x1c, 0);
                    c.RA = 0x80012328;
                    func_800A4B9C(c, m);
                    c.A1 = a.ReadU32(c.SP + 0x18);
                    c.A3 = a.ReadU32(c.SP + 0x20);
                    c.V0 = 5;
                    a.WriteU32(c.SP + 0x10, c.V0);
                    c.V0 = 1;
                    c.A2 = 0;
                    a.WriteU32(c.SP + 0x14, c.V0);
                    c.V0 = a.ReadU32(c.S0 - 0x24c4);
                    // The first and third results are multiplied by 4 and go in A1 and A3, with A2
                    // = 0 and stack arguments 5 at SP+0x10 and 1 at SP+0x14.
                    c.A1 = (uint)(c.A1 << 2);
                    c.A0 = a.ReadU32(c.V0 + 0x530);
                    c.A3 = (uint)(c.A3 << 2);
                    c.RA = 0x80012358;
                    func_8003C74C(c, m);
                }
            }
            // The record pointer is read again because the calls above may have changed V0 and A0.
            c.V0 = 0x1f890000;
            c.V0 = a.ReadU32(c.V0 + 164);
            c.A0 = a.ReadU32(c.V0 + 116);
            c.V1 = (uint)(sbyte)a.ReadU8(c.A0 + 92);
            c.V0 = 16;
            if (c.V1 == c.V0)
            {
                a.WriteU8(c.A0 + 92, ((byte)(0)));
                // func_80046D74 gets the sign-extended byte at +0x1df of the pointer kept in S1,
                // with A1 = 1.
                c.A0 = (uint)(sbyte)a.ReadU8(c.S1 + 0x1df);
                c.A1 = 1;
                c.RA = 0x8001238c;
                func_80046D74(c, m);
            }
            c.RA = a.ReadU32(c.SP + 0x30);
            c.S1 = a.ReadU32(c.SP + 0x2c);
            c.S0 = a.ReadU32(c.SP + 0x28);
            c.V0 = 0;
            c.SP = (c.SP + 0x38);
            return;
        }

        /// <summary>
        /// Calls func_80012D0C with the address 0x24 into the current record. Only a zero result
        /// leads to func_80046D74(4, 1), after which the halfword at offset 2 of the record at +144
        /// is copied to its offset 0. A nonzero result changes nothing except A0. Returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800123A4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory) m;
            c.V0 = 0x1f890000;
            c.V0 = a.ReadU32(c.V0 + 164);
            c.SP = (c.SP - 24);
            a.WriteU32(c.SP + 20, c.RA);
            a.WriteU32(c.SP + 16, c.S0);
            // S0 is loaded before the call so the pointer survives it, and the frame saves S0's
            // earlier value.
            c.S0 = a.ReadU32(c.V0 + 144);
            c.A0 = (uint)(c.V0 + 0x24);
            c.RA = 0x800123c4;
            func_80012D0C(c, m);
            if (c.V0 != 0)
            {
                c.A0 = 4;
            }
            else
            {
                c.A0 = 4;
                c.A1 = 1;
                c.RA = 0x800123d4;
                func_80046D74(c, m);
                c.V0 = a.ReadU16(c.S0 + 2);
                a.WriteU16(c.S0, ((ushort)(c.V0)));
            }
            c.RA = a.ReadU32(c.SP + 0x14);
            c.S0 = a.ReadU32(c.SP + 16);
            c.V0 = 0;
            c.SP = (c.SP + 0x18);
            return;
        }

        /// <summary>
        /// Uses the same zero test on func_80012D0C as func_800123A4, but the only follow-up is
        /// func_80046D74(0x13, 1). No S register is used, so only RA is saved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800123F4_dc(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory) m;
            c.V0 = 0x1f890000;
            c.A0 = a.ReadU32(c.V0 + 164);
            c.SP = (c.SP - 24);
            a.WriteU32(c.SP + 16, c.RA);
            c.A0 = (uint)(c.A0 + 0x24);
            c.RA = 0x8001240c;
            func_80012D0C(c, m);
            if (c.V0 != 0)
            {
                c.A0 = 0x13;
            }
            else
            {
                c.A0 = 0x13;
                c.A1 = 1;
                c.RA = 0x8001241c;
                func_80046D74(c, m);
            }
            c.RA = a.ReadU32(c.SP + 16);
            c.V0 = 0;
            c.SP = (c.SP + 0x18);
            return;
        }

        /// <summary>
        /// Follows a chain of pointers: the current record, its +144, that +0x1e0, that +144, and
        /// then reads the word at +0x14. Only a zero word leads to func_80046D74(0x15, 1).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001242C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory) m;
            c.V0 = 0x1f890000;
            c.V0 = a.ReadU32(c.V0 + 164);
            c.SP = (c.SP - 24);
            a.WriteU32(c.SP + 16, c.RA);
            c.V0 = a.ReadU32(c.V0 + 144);
            c.V0 = a.ReadU32(c.V0 + 0x1e0);
            c.V0 = a.ReadU32(c.V0 + 144);
            c.V0 = a.ReadU32(c.V0 + 0x14);
            if (c.V0 != 0)
            {
                c.A0 = 0x15;
            }
            else
            {
                c.A0 = 0x15;
                c.A1 = 1;
                c.RA = 0x8001246c;
                func_80046D74(c, m);
            }
            c.RA = a.ReadU32(c.SP + 16);
            c.V0 = 0;
            c.SP = (c.SP + 0x18);
            return;
        }

        /// <summary>
        /// The low 12 bits of the halfword at offset 0 of the record at +144 select a two-halfword
        /// entry in the table at 0x800E11E0. Both halves are scaled by 45/256 and offset, then
        /// passed with the word at +0x28 of the current record to func_800485EC. Afterwards it
        /// stores 3 at +6 and the 12-bit value turned by 2048 at +4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001247C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory) m;
            c.V0 = 0x1f890000;
            c.A3 = a.ReadU32(c.V0 + 164);
            c.SP = (c.SP - 40);
            a.WriteU32(c.SP + 36, c.RA);
            a.WriteU32(c.SP + 32, c.S0);
            c.S0 = a.ReadU32(c.A3 + 144);
            c.A1 = 0x800e0000;
            c.V0 = a.ReadU16(c.S0);
            c.A1 = c.A1 + 0x11e0;
            // The index is the value & 4095 and each entry is 4 bytes. For example, 0x1005 selects
            // entry 5 at 0x800E11F4.
            c.V0 = (uint)(c.V0 & 4095);
            c.V0 = (uint)(c.V0 << 2);
            c.V0 = c.V0 + c.A1;
            c.V1 = (uint)(short)a.ReadU16(c.V0);
            // (v*2+v)*16 - 3v = 45v, then an arithmetic shift by 8. An entry of 4096 gives
            // 184320>>8 = 720, and 720 - 0x5309 (21257) = -20537.
            c.V0 = (uint)(c.V1 << 1);
            c.V0 = c.V0 + c.V1;
            c.A0 = (uint)(c.V0 << 4);
            c.A0 = (uint)(c.A0 - c.V0);
            c.A0 = (uint)((int)c.A0 >> 8);
            c.A0 = (uint)(c.A0 - 0x5309);
            // The result goes to SP+16, a stack-argument slot, as well as into A0.
            a.WriteU32(c.SP + 16, c.A0);
            c.V0 = a.ReadU16(c.S0);
            c.V0 = (uint)(c.V0 & 4095);
            c.V0 = (uint)(c.V0 << 2);
            c.V0 = c.V0 + c.A1;
            // The second halfword of the same entry gets the same 45/256 scaling plus 0x4fa3, and
            // is kept in A2 and at SP+24.
            c.V1 = (uint)(short)a.ReadU16(c.V0 + 2);
            c.V0 = (uint)(c.V1 << 1);
            c.V0 = c.V0 + c.V1;
            c.A2 = (uint)(c.V0 << 4);
            c.A2 = (uint)(c.A2 - c.V0);
            c.A2 = (uint)((int)c.A2 >> 8);
            c.A2 = c.A2 + 0x4fa3;
            a.WriteU32(c.SP + 24, c.A2);
            // A3 still holds the current record here, so A1 takes its word at +0x28 before A3 is
            // set to 0.
            c.A1 = a.ReadU32(c.A3 + 0x28);
            c.A3 = 0;
            c.RA = 0x80012514;
            func_800485EC(c, m);
            c.V0 = a.ReadU16(c.S0);
            c.V1 = 3;
            a.WriteU16(c.S0 + 6, ((ushort)(c.V1)));
            // Computes (v+2048)&4095 on the halfword read again after the call. For example, 3000
            // becomes 952 and 1000 becomes 3048.
            c.V0 = c.V0 + 2048;
            c.V0 = (uint)(c.V0 & 4095);
            a.WriteU16(c.S0 + 4, ((ushort)(c.V0)));
            c.RA = a.ReadU32(c.SP + 0x24);
            c.S0 = a.ReadU32(c.SP + 32);
            c.SP = (c.SP + 0x28);
            return;
        }

        /// <summary>
        /// Calls func_8003B088 for +0x24 of the current record and +0x24 of the object at +0x530 of
        /// [0x801F0000-0x24c4], with output at SP+0x38. The signed halfword at SP+0x3a minus the
        /// 12-bit value turned by 2048 is wrapped into ±2048 and clamped to ±512. It then sweeps 21
        /// table samples, 51 apart and centred on the result, each passed to func_800168A4. Ends
        /// with func_80048548(0x78, 1).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001253C_dc(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory) m;
            c.SP = (c.SP - 96);
            c.V0 = 0x1f890000;
            c.A2 = c.SP + 0x38;
            c.A0 = a.ReadU32(c.V0 + 164);
            c.V0 = 150;
            a.WriteU32(c.SP + 88, c.RA);
            a.WriteU32(c.SP + 84, c.S5);
            a.WriteU32(c.SP + 0x50, c.S4);
            a.WriteU32(c.SP + 0x4c, c.S3);
            a.WriteU32(c.SP + 0x48, c.S2);
            a.WriteU32(c.SP + 0x44, c.S1);
            a.WriteU32(c.SP + 0x40, c.S0);
            // S2 is the record at +144. Its halfword at offset 0 is the 12-bit value used below,
            // and S2+164 is the first argument to func_800168A4.
            c.S2 = a.ReadU32(c.A0 + 144);
            c.A3 = 0;
            // Sets the fixed fields of the record at SP+0x10 given to func_800168A4: 150 at +0,
            // zero at +4, +6, +8, +0xC, +0xE and +0x1E, and 0xFF6A (-150) at +0x16. The loop fills
            // the remaining fields.
            a.WriteU16(c.SP + 16, ((ushort)(c.V0)));
            c.V0 = 0x801f0000;
            c.V1 = a.ReadU32(c.V0 - 0x24c4);
            c.V0 = (uint)(4294967146);
            a.WriteU16(c.SP + 0x14, ((ushort)(0)));
            a.WriteU16(c.SP + 0x16, ((ushort)(0)));
            a.WriteU16(c.SP + 0x18, ((ushort)(0)));
            a.WriteU16(c.SP + 28, ((ushort)(0)));
            a.WriteU16(c.SP + 30, ((ushort)(0)));
            a.WriteU16(c.SP + 38, ((ushort)(c.V0)));
            a.WriteU16(c.SP + 0x2e, ((ushort)(0)));
            c.A1 = a.ReadU32(c.V1 + 0x530);
            c.A0 = (uint)(c.A0 + 0x24);
            c.A1 = (uint)(c.A1 + 0x24);
            c.RA = 0x800125b0;
            func_8003B088(c, m);
            c.V0 = a.ReadU16(c.S2);
            c.V1 = (uint)(short)a.ReadU16(c.SP + 0x3a);
            c.V0 = c.V0 + 2048;
            c.A0 = (uint)(c.V0 & 4095);
            // A signed compare of the output halfword with the 12-bit value chooses which wrap
            // test applies. S3 = 51 is set on both paths and is the sweep step.
            c.V1 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
            c.V0 = a.ReadU16(c.SP + 0x3a);
            if (c.V1 != 0)
            {
                c.S3 = 0x33;
                c.V1 = (uint)(c.V0 - c.A0);
                c.V0 = (uint)(c.V1 << 16);
                c.V0 = (uint)((int)c.V0 >> 16);
                // A difference below -2048, taken as signed 16 bits, gets 4096 added. For example,
                // 100 - 3000 = -2900 becomes 1196.
                c.V0 = (uint)((int)c.V0 < -2048 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.S0 = c.V1;
                }
                else
                {
                    c.S0 = c.V1;
                    c.S0 = (uint)(c.V1 + 4096);
                }
            }
            else
            {
                c.S3 = 0x33;
                c.V1 = (uint)(c.V0 - c.A0);
                c.V0 = (uint)(c.V1 << 16);
                c.V0 = (uint)((int)c.V0 >> 16);
                // A difference of 2049 or more gets 4096 subtracted. For example, 3500 - 200 =
                // 3300 becomes -796.
                c.V0 = (uint)((int)c.V0 < 2049 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.S0 = c.V1;
                }
                else
                {
                    c.S0 = c.V1;
                    c.S0 = (uint)(c.V1 - 4096);
                }
            }
            // Clamps the sign-extended difference to [-512, 512]. For example, 700 becomes 512,
            // -600 becomes -512, and 100 stays 100.
            bool clampHigh = false;
            c.V0 = (uint)(c.S0 << 16);
            c.V1 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V1 < -511 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = (uint)((int)c.V1 < -512 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.V1 < -512 ? 1 : 0);
                c.V0 = (uint)((int)c.V1 < 513 ? 1 : 0);
                if (c.V0 == 0)
                {
                    clampHigh = true;
                }
                c.V0 = (uint)((int)c.V1 < -512 ? 1 : 0);
            }
            if (clampHigh)
            {
                c.A0 = 512;
            }
            else if (c.V0 == 0)
            {
                c.A0 = c.S0;
            }
            else
            {
                c.A0 = c.S0;
                // 4294966784 is -512 as a 32-bit value.
                c.A0 = (uint)(4294966784);
            }
            c.S1 = 0;
            // S5 points to the two-halfword table at 0x800E11E0. S4 points to a word table at
            // 0x8001C2D4, read by a remainder mod 5.
            c.V0 = 0x800e0000;
            c.S5 = c.V0 + 0x11e0;
            c.V0 = 0x80020000;
            c.S4 = c.V0 - 0x3d2c;
            c.V1 = a.ReadU16(c.S2);
            c.V0 = c.A0 + 2048;
            c.V1 = c.V1 + c.V0;
            // (51*4 | 51)*2 = 510, which is ten steps of 51, so the first sample sits 510 below
            // the centre and the 21st sits 510 above it. For example, value 0 and clamp 100 give
            // samples 1638, 1689, …, 2658.
            c.V0 = (uint)(c.S3 << 2);
            c.V0 = (uint)(c.V0 | c.S3);
            c.V0 = (uint)(c.V0 << 1);
            c.V1 = (uint)(c.V1 - c.V0);
            c.S0 = (uint)((int)c.V1 & 4095);
            c.V1 = (uint)(c.S0 & 4095);
            // Makes 21 passes: S1 counts 1..21 and the loop exits once it reaches 21.
            // Interrupts.Poll runs at the start of every pass.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V1 = (uint)(c.V1 << 2);
                c.V1 = c.V1 + c.S5;
                c.A0 = (uint)(short)a.ReadU16(c.V1);
                c.V1 = a.ReadU16(c.V1 + 2);
                // For each entry's halfwords a and b, (a*32-a)*4+a = 125a, shifted right by 11; an
                // entry of 4096 gives 250. The results are stored at record +0x14 and +0x18.
                c.V0 = (uint)(c.A0 << 5);
                c.V0 = c.V0 - c.A0;
                c.V0 = (uint)(c.V0 << 2);
                c.V0 = c.V0 + c.A0;
                c.V0 = (uint)((int)c.V0 >> 11);
                c.V1 = (uint)(c.V1 << 16);
                c.V1 = (uint)((int)c.V1 >> 16);
                a.WriteU16(c.SP + 36, ((ushort)(c.V0)));
                c.V0 = (uint)(c.V1 << 5);
                c.V0 = c.V0 - c.V1;
                c.V0 = (uint)(c.V0 << 2);
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)((int)c.V0 >> 11);
                a.WriteU16(c.SP + 40, ((ushort)(c.V0)));
                // Computes a*5>>9 and b*5>>9; an entry of 4096 gives 40. The results are stored at
                // +0x1C and +0x20.
                c.V0 = (uint)(c.A0 << 2);
                c.V0 = c.V0 + c.A0;
                c.V0 = (uint)((int)c.V0 >> 9);
                a.WriteU16(c.SP + 44, ((ushort)(c.V0)));
                c.V0 = (uint)(c.V1 << 2);
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)((int)c.V0 >> 9);
                a.WriteU16(c.SP + 48, ((ushort)(c.V0)));
                c.RA = 0x800126e4;
                func_800A43B8(c, m);
                // Multiplying by 0x66666667 and taking HI>>1 minus the sign bit gives the value
                // divided by 5, truncated. Value minus 5×quotient is the remainder, so 13 gives
                // quotient 2 and remainder 3. The remainder takes the sign of the value.
                c.V1 = 0x66660000;
                c.V1 = c.V1 | 26215;
                { ulong prod_result = (ulong)((long)(int)c.V0 * (int)c.V1); c.LO = (uint) prod_result; c.HI = (uint) (prod_result >> 32); }
                c.S1 = c.S1 + 1;
                c.V1 = (uint)((int)c.V0 >> 31);
                c.T0 = c.HI;
                c.A0 = (uint)((int)c.T0 >> 1);
                c.A0 = (uint)(c.A0 - c.V1);
                c.V1 = (uint)(c.A0 << 2);
                c.V1 = c.V1 + c.A0;
                c.V0 = (uint)(c.V0 - c.V1);
                c.V0 = (uint)(c.V0 << 2);
                c.V0 = c.V0 + c.S4;
                c.V0 = a.ReadU32(c.V0);
                // S0 advances by 51 without a mask, and only the table index is masked with 4095
                // at the end of the pass.
                c.S0 = c.S0 + c.S3;
                a.WriteU32(c.SP + 52, c.V0);
                c.RA = 0x80012728;
                func_800A43B8(c, m);
                c.A0 = c.S2 + 164;
                c.A1 = c.SP + 0x10;
                c.A2 = 1;
                // The second func_800A43B8 result becomes (v & 127) + 256, in the range 256..383,
                // stored at record +0x10.
                c.V0 = c.V0 & 127;
                c.V0 = c.V0 + 256;
                a.WriteU16(c.SP + 0x20, ((ushort)(c.V0)));
                c.RA = 0x80012744;
                // Calls func_800168A4(S2+164, record, 1). The same stack record is reused on every
                // pass, so fields written before the loop keep their values.
                func_800168A4(c, m);
                c.V0 = (uint)(c.S1 < 21 ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                c.V1 = c.S0 & 4095;
            }

            c.V1 = (uint)(c.S0 & 4095);
            c.A0 = 0x78;
            c.A1 = 1;
            c.RA = 0x8001275c;
            // After the sweep it calls func_80048548(0x78, 1), then restores RA and S0–S5 from the
            // 96-byte frame.
            func_80048548(c, m);
            c.RA = a.ReadU32(c.SP + 88);
            c.S5 = a.ReadU32(c.SP + 84);
            c.S4 = a.ReadU32(c.SP + 0x50);
            c.S3 = a.ReadU32(c.SP + 0x4c);
            c.S2 = a.ReadU32(c.SP + 0x48);
            c.S1 = a.ReadU32(c.SP + 0x44);
            c.S0 = a.ReadU32(c.SP + 0x40);
            c.SP = (c.SP + 0x60);
            return;
        }

        /// <summary>
        /// Continues the sweep of func_8001253C_dc from its negative-wrap step: a nonzero V0 adds
        /// 4096 to the difference in V1. It allocates no frame and relies on S2, S3 and a 96-byte
        /// frame already set up as func_8001253C_dc leaves them, including the fixed record fields
        /// at SP+0x10 and the saved registers at SP+0x40..0x58.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012600_dc(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory) m;
            if (c.V0 == 0)
            {
                c.S0 = c.V1;
            }
            else
            {
                c.S0 = c.V1;
                c.S0 = (uint)(c.V1 + 4096);
            }
            bool clampHigh = false;
            c.V0 = (uint)(c.S0 << 16);
            c.V1 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V1 < -511 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = (uint)((int)c.V1 < -512 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.V1 < -512 ? 1 : 0);
                c.V0 = (uint)((int)c.V1 < 513 ? 1 : 0);
                if (c.V0 == 0)
                {
                    clampHigh = true;
                }
                c.V0 = (uint)((int)c.V1 < -512 ? 1 : 0);
            }
            if (clampHigh)
            {
                c.A0 = 512;
            }
            else if (c.V0 == 0)
            {
                c.A0 = c.S0;
            }
            else
            {
                c.A0 = c.S0;
                c.A0 = (uint)(4294966784);
            }
            c.S1 = 0;
            c.V0 = 0x800e0000;
            c.S5 = c.V0 + 0x11e0;
            c.V0 = 0x80020000;
            c.S4 = c.V0 - 0x3d2c;
            c.V1 = a.ReadU16(c.S2);
            c.V0 = c.A0 + 2048;
            c.V1 = c.V1 + c.V0;
            c.V0 = (uint)(c.S3 << 2);
            c.V0 = (uint)(c.V0 | c.S3);
            c.V0 = (uint)(c.V0 << 1);
            c.V1 = (uint)(c.V1 - c.V0);
            c.S0 = (uint)((int)c.V1 & 4095);
            c.V1 = (uint)(c.S0 & 4095);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V1 = (uint)(c.V1 << 2);
                c.V1 = c.V1 + c.S5;
                c.A0 = (uint)(short)a.ReadU16(c.V1);
                c.V1 = a.ReadU16(c.V1 + 2);
                c.V0 = (uint)(c.A0 << 5);
                c.V0 = c.V0 - c.A0;
                c.V0 = (uint)(c.V0 << 2);
                c.V0 = c.V0 + c.A0;
                c.V0 = (uint)((int)c.V0 >> 11);
                c.V1 = (uint)(c.V1 << 16);
                c.V1 = (uint)((int)c.V1 >> 16);
                a.WriteU16(c.SP + 36, ((ushort)(c.V0)));
                c.V0 = (uint)(c.V1 << 5);
                c.V0 = c.V0 - c.V1;
                c.V0 = (uint)(c.V0 << 2);
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)((int)c.V0 >> 11);
                a.WriteU16(c.SP + 40, ((ushort)(c.V0)));
                c.V0 = (uint)(c.A0 << 2);
                c.V0 = c.V0 + c.A0;
                c.V0 = (uint)((int)c.V0 >> 9);
                a.WriteU16(c.SP + 44, ((ushort)(c.V0)));
                c.V0 = (uint)(c.V1 << 2);
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)((int)c.V0 >> 9);
                a.WriteU16(c.SP + 48, ((ushort)(c.V0)));
                c.RA = 0x800126e4;
                func_800A43B8(c, m);
                c.V1 = 0x66660000;
                c.V1 = c.V1 | 26215;
                { ulong prod_result = (ulong)((long)(int)c.V0 * (int)c.V1); c.LO = (uint) prod_result; c.HI = (uint) (prod_result >> 32); }
                c.S1 = c.S1 + 1;
                c.V1 = (uint)((int)c.V0 >> 31);
                c.T0 = c.HI;
                c.A0 = (uint)((int)c.T0 >> 1);
                c.A0 = (uint)(c.A0 - c.V1);
                c.V1 = (uint)(c.A0 << 2);
                c.V1 = c.V1 + c.A0;
                c.V0 = (uint)(c.V0 - c.V1);
                c.V0 = (uint)(c.V0 << 2);
                c.V0 = c.V0 + c.S4;
                c.V0 = a.ReadU32(c.V0);
                c.S0 = c.S0 + c.S3;
                a.WriteU32(c.SP + 52, c.V0);
                c.RA = 0x80012728;
                func_800A43B8(c, m);
                c.A0 = c.S2 + 164;
                c.A1 = c.SP + 0x10;
                c.A2 = 1;
                c.V0 = c.V0 & 127;
                c.V0 = c.V0 + 256;
                a.WriteU16(c.SP + 0x20, ((ushort)(c.V0)));
                c.RA = 0x80012744;
                func_800168A4(c, m);
                c.V0 = (uint)(c.S1 < 21 ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                c.V1 = c.S0 & 4095;
            }
            
            c.V1 = (uint)(c.S0 & 4095);
            c.A0 = 0x78;
            c.A1 = 1;
            c.RA = 0x8001275c;
            func_80048548(c, m);
            // Offsets 0x58 and 0x54 are the same slots that func_8001253C_dc writes as 88 and 84.
            c.RA = a.ReadU32(c.SP + 0x58);
            c.S5 = a.ReadU32(c.SP + 0x54);
            c.S4 = a.ReadU32(c.SP + 0x50);
            c.S3 = a.ReadU32(c.SP + 0x4c);
            c.S2 = a.ReadU32(c.SP + 0x48);
            c.S1 = a.ReadU32(c.SP + 0x44);
            c.S0 = a.ReadU32(c.SP + 0x40);
            c.SP = (c.SP + 0x60);
            return;
        }

        /// <summary>
        /// Makes 20 passes, each filling a record at SP+0x18 from func_800A43B8 results and passing
        /// it to func_800168A4 with S2+8 and 1. It then calls func_80066E28 with 0x79 and with
        /// 0x31, other arguments zero, and finally func_8007A578(1, 0). A 104-byte frame saves
        /// S0–S3 and RA.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012780_dc(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory) m;
            c.SP = (c.SP - 0x68);
            a.WriteU32(c.SP + 0x54, c.S1);
            c.S1 = 0;
            c.V0 = 0x1f890000;
            c.V0 = a.ReadU32(c.V0 + 164);
            c.V1 = 0x80020000;
            a.WriteU32(c.SP + 0x5c, c.S3);
            // S3 points to the same word table at 0x8001C2D4 as func_8001253C_dc, again read by a
            // remainder mod 5.
            c.S3 = c.V1 - 0x3d2c;
            a.WriteU32(c.SP + 0x60, c.RA);
            a.WriteU32(c.SP + 0x58, c.S2);
            a.WriteU32(c.SP + 0x50, c.S0);
            c.S2 = a.ReadU32(c.V0 + 144);
            c.V0 = 150;
            // Uses the record layout of func_8001253C_dc: 150 at +0 and 0 at +0x18 are set once.
            // The fields +0x14, +0x16, +0x1C..+0x20 and +0x24 are refilled on every pass.
            a.WriteU16(c.SP + 0x18, ((ushort)(c.V0)));
            a.WriteU16(c.SP + 0x30, ((ushort)(0)));
            while (true)
            {
                Interrupts.Poll(c, m);
                // S1 is incremented first and the loop exits when it reaches 20, giving 20 passes.
                c.S1 = c.S1 + 1;
                c.RA = 0x800127c4;
                func_800A43B8(c, m);
                // Computes (v & 511) - 256, in the range -256..255. The next field uses (v & 511)
                // - 406, in the range -406..105.
                c.V0 = c.V0 & 511;
                c.V0 = c.V0 - 256;
                a.WriteU16(c.SP + 0x2c, ((ushort)(c.V0)));
                c.RA = 0x800127d4;
                func_800A43B8(c, m);
                c.V0 = c.V0 & 511;
                c.V0 = c.V0 - 406;
                a.WriteU16(c.SP + 0x2e, ((ushort)(c.V0)));
                c.RA = 0x800127e4;
                func_800A43B8(c, m);
                // S0 is set to 20..51 and scales the vector below.
                c.S0 = c.V0 & 31;
                c.S0 = c.S0 + 20;
                c.RA = 0x800127f0;
                func_800A43B8(c, m);
                // Builds the vector (x, y, 4096) at SP+0x40 with x and y each in -1024..1023, then
                // passes it to func_800A4B9C as both input and output.
                c.V0 = c.V0 & 2047;
                c.V0 = c.V0 - 1024;
                a.WriteU32(c.SP + 0x40, c.V0);
                c.RA = 0x80012800;
                func_800A43B8(c, m);
                c.A0 = c.SP + 0x40;
                c.A1 = c.A0;
                c.V0 = c.V0 & 2047;
                c.V0 = c.V0 - 1024;
                a.WriteU32(c.SP + 0x44, c.V0);
                c.V0 = 4096;
                a.WriteU32(c.SP + 0x48, c.V0);
                c.RA = 0x80012820;
                func_800A4B9C(c, m);
                c.V0 = a.ReadU32(c.SP + 0x40);
                { ulong prod_result = (ulong)((long)(int)c.S0 * (int)c.V0); c.LO = (uint) prod_result; c.HI = (uint) (prod_result >> 32); }
                c.T1 = c.LO;
                c.V0 = a.ReadU32(c.SP + 0x44);
                { ulong prod_result = (ulong)((long)(int)c.S0 * (int)c.V0); c.LO = (uint) prod_result; c.HI = (uint) (prod_result >> 32); }
                c.V1 = c.LO;
                c.V0 = a.ReadU32(c.SP + 0x48);
                { ulong prod_result = (ulong)((long)(int)c.S0 * (int)c.V0); c.LO = (uint) prod_result; c.HI = (uint) (prod_result >> 32); }
                c.V0 = (uint)(c.T1 >> 12);
                a.WriteU16(c.SP + 0x34, ((ushort)(c.V0)));
                c.V0 = (uint)(c.V1 >> 12);
                a.WriteU16(c.SP + 0x36, ((ushort)(c.V0)));
                c.A0 = c.LO;
                c.V0 = (uint)(c.A0 >> 12);
                a.WriteU16(c.SP + 0x38, ((ushort)(c.V0)));
                c.RA = 0x8001286c;
                func_800A43B8(c, m);
                // Uses the same mod-5 pick as func_8001253C_dc, and the chosen word goes to record
                // +0x24.
                c.V1 = 0x66660000;
                c.V1 = c.V1 | 26215;
                { ulong prod_result = (ulong)((long)(int)c.V0 * (int)c.V1); c.LO = (uint) prod_result; c.HI = (uint) (prod_result >> 32); }
                c.A0 = c.S2 + 8;
                c.A1 = c.SP + 0x18;
                c.V1 = c.HI;
                c.A2 = (uint)((int)c.V1 >> 1);
                c.V1 = (uint)((int)c.V0 >> 31);
                c.A2 = (uint)(c.A2 - c.V1);
                c.V1 = (uint)(c.A2 << 2);
                c.V1 = c.V1 + c.A2;
                c.V0 = (uint)(c.V0 - c.V1);
                c.V0 = (uint)(c.V0 << 2);
                c.V0 = c.V0 + c.S3;
                c.V0 = a.ReadU32(c.V0);
                c.A2 = 1;
                a.WriteU32(c.SP + 0x3c, c.V0);
                c.RA = 0x800128b4;
                func_800168A4(c, m);
                c.V0 = (uint)(c.S1 < 20 ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                c.A0 = 0x79;
            }
            
            c.A0 = 0x79;
            c.A1 = 0;
            c.A2 = c.A1;
            c.A3 = c.A1;
            // The stack-argument slot at SP+0x10 is zeroed before each func_80066E28 call.
            a.WriteU32(c.SP + 0x10, 0);
            c.RA = 0x800128d4;
            func_80066E28(c, m);
            c.A0 = 0x31;
            c.A1 = 0;
            c.A2 = c.A1;
            c.A3 = c.A1;
            a.WriteU32(c.SP + 0x10, 0);
            c.RA = 0x800128ec;
            func_80066E28(c, m);
            c.A0 = 1;
            c.A1 = 0;
            c.RA = 0x800128f8;
            func_8007A578(c, m);
            c.RA = a.ReadU32(c.SP + 0x60);
            c.S3 = a.ReadU32(c.SP + 0x5c);
            c.S2 = a.ReadU32(c.SP + 0x58);
            c.S1 = a.ReadU32(c.SP + 0x54);
            c.S0 = a.ReadU32(c.SP + 0x50);
            c.SP = (c.SP + 0x68);
            return;
        }

        /// <summary>
        /// Runs the last steps of func_80012780_dc: func_80066E28 with 0x31 and zeros, then
        /// func_8007A578(1, 0). It allocates no frame and restores RA and S0–S3 from a 104-byte
        /// frame laid out as func_80012780_dc builds it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800128D0_dc(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory) m;
            a.WriteU32(c.SP + 0x10, 0);
            c.A0 = 0x31;
            c.A1 = 0;
            c.A2 = c.A1;
            c.A3 = c.A1;
            a.WriteU32(c.SP + 0x10, 0);
            c.RA = 0x800128ec;
            func_80066E28(c, m);
            c.A0 = 1;
            c.A1 = 0;
            c.RA = 0x800128f8;
            func_8007A578(c, m);
            c.RA = a.ReadU32(c.SP + 0x60);
            c.S3 = a.ReadU32(c.SP + 0x5c);
            c.S2 = a.ReadU32(c.SP + 0x58);
            c.S1 = a.ReadU32(c.SP + 0x54);
            c.S0 = a.ReadU32(c.SP + 0x50);
            c.SP = (c.SP + 0x68);
            return;
        }
    }
}
