/*
 * Nine routines read and update a shared record reached through the word at 0x1F800000+0xa4, using
 * a CpuContext register set and an IMemory view. All of them follow one calling style: arguments
 * go in A0–A3, with a fifth on the stack at SP+0x10, and results come back in V0. S registers and
 * RA are spilled to a stack frame and restored before return. Most branch on the same record
 * fields: the byte at +0x5c, the flag byte at +6 of the object at +0xc, and the objects at +0x80
 * and +0x90. Work is handed to MediEvil_game routines; RA is set before each call and V0 is read
 * afterwards as that callee's result. Several routines release a handle word by calling
 * func_8006820C and then storing -1 in it.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_td{
        /// <summary>
        /// For the +0x90 object of the record, kept in S1, the main body runs only when the flag
        /// byte at +6 of the +0xc object is 1. It builds and hands off three words, tests a squared
        /// distance, then adjusts the +0x80 objects of both the record and the object returned by
        /// func_80049B64.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800176EC(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException when m is not a PSMemory, so callers must pass
            // that concrete type.
            var memory = (PSMemory)m;
            // The 0x28-byte frame keeps S0–S4 and RA at slots 0x10–0x24, and the epilogue reloads
            // the same layout, so the offsets must stay matched.
            c.SP -= 0x28;
            memory.WriteU32(c.SP + 0x18, c.S2);
            c.S2 = 0x1F800000;
            c.V0 = memory.ReadU32(c.S2 + 0xa4);
            c.V1 = 0x800F0000;
            memory.WriteU32(c.SP + 0x24, c.RA);
            memory.WriteU32(c.SP + 0x20, c.S4);
            memory.WriteU32(c.SP + 0x1c, c.S3);
            memory.WriteU32(c.SP + 0x14, c.S1);
            memory.WriteU32(c.SP + 0x10, c.S0);
            // S1, S4 and S3 stay fixed for the whole method: S1 is the +0x90 object, S4 is the
            // word at 0x800EE968, and S3 is the word at S1+0x58, whose first word is later the
            // argument to func_80049B64.
            c.S1 = memory.ReadU32(c.V0 + 0x90);
            c.S4 = memory.ReadU32(c.V1 - 0x1698/*0x800EE968*/);
            c.S3 = memory.ReadU32(c.S1 + 0x58);
            // S0 = 1 is the comparison constant for the next two tests, until S0 is reloaded with
            // the record base below.
            c.S0 = 0x1;
            c.RA = 0x80017728;
            MediEvil_game.func_800A43B8(c, m);
            // Only the low two bits of func_800A43B8's result matter. Results 1, 5, 9 and so on
            // send 0x11 with A1 = 0 to func_80023058; results 0, 2 and 3 skip the call.
            c.V0 &= 0x3;
            if (c.V0 != c.S0)
            {
                c.A0 = 0x11;
            }
            else
            {
                c.A0 = 0x11;
                c.A1 = 0x0;
                c.RA = 0x8001773C;
                MediEvil_game.func_80023058(c, m);
            }

            c.V0 = memory.ReadU32(c.S2 + 0xa4);
            c.V0 = memory.ReadU32(c.V0 + 0xc);
            c.V0 = memory.ReadU8(c.V0 + 0x6);
            // The rest of the body runs only when this flag byte is exactly 1; any other value
            // goes straight to the epilogue.
            if (c.V0 == c.S0)
            {
                // S1+0x64 is a countdown. A non-zero count is decremented. At zero, if bit
                // 0x200000 of the word at 0x800F1928 is set, func_80048548(0x81, 1) is called and
                // the count reloads to 4, so while the bit stays set the call repeats every fifth
                // pass (4, 3, 2, 1, 0, call). With the bit clear the count stays 0 and is tested
                // again each pass.
                c.V0 = memory.ReadU32(c.S1 + 0x64);
                if (c.V0 != 0)
                {
                    c.V0 -= 0x1;
                    memory.WriteU32(c.S1 + 0x64, c.V0);
                }
                else
                {
                    c.V0 -= 0x1;
                    c.V0 = 0x800F0000;
                    c.V0 = memory.ReadU32(c.V0 + 0x1928/*0x800F1928*/);
                    c.V1 = 0x200000;
                    c.V0 &= c.V1;
                    if (c.V0 == 0)
                    {
                        c.A0 = 0x81;
                    }
                    else
                    {
                        c.A0 = 0x81;
                        c.A1 = 0x1;
                        c.RA = 0x8001778C;
                        MediEvil_game.func_80048548(c, m);
                        c.V0 = 0x4;
                        memory.WriteU32(c.S1 + 0x64, c.V0);
                    }
                }

                // Record words +0x24/+0x28/+0x2c plus S1 words +0xc/+0x10/+0x14 are stored at
                // +0x24.. of the object found at the word 0x800EDB1C, offset +0x530. For example,
                // 1000 plus 50 stores 1050. That object pointer is re-read before each store and
                // again as the func_80047F60 argument.
                c.V0 = 0x800F0000;
                c.S0 = 0x1F800000;
                c.A1 = memory.ReadU32(c.S0 + 0xa4);
                c.A2 = memory.ReadU32(c.V0 - 0x24e4/*0x800EDB1C*/);
                c.V1 = memory.ReadU32(c.S1 + 0xc);
                c.V0 = memory.ReadU32(c.A1 + 0x24);
                c.A0 = memory.ReadU32(c.A2 + 0x530);
                c.V0 += c.V1;
                memory.WriteU32(c.A0 + 0x24, c.V0);
                c.V0 = memory.ReadU32(c.A1 + 0x28);
                c.V1 = memory.ReadU32(c.S1 + 0x10);
                c.A0 = memory.ReadU32(c.A2 + 0x530);
                c.V0 += c.V1;
                memory.WriteU32(c.A0 + 0x28, c.V0);
                c.V0 = memory.ReadU32(c.A1 + 0x2c);
                c.V1 = memory.ReadU32(c.S1 + 0x14);
                c.A0 = memory.ReadU32(c.A2 + 0x530);
                c.V0 += c.V1;
                memory.WriteU32(c.A0 + 0x2c, c.V0);
                c.A0 = memory.ReadU32(c.A2 + 0x530);
                c.RA = 0x800177EC;
                // In this method, every func_80047F60 call is later followed by a func_80047F98
                // call, here after func_800485EC; the later blocks keep the same pairing.
                MediEvil_game.func_80047F60(c, m);
                c.V0 = memory.ReadU32(c.S0 + 0xa4);
                c.A0 = memory.ReadU32(c.V0 + 0x24);
                c.A1 = memory.ReadU32(c.V0 + 0x28);
                c.A2 = memory.ReadU32(c.V0 + 0x2c);
                c.A3 = 0x1;
                c.RA = 0x80017808;
                // func_800485EC receives the record's three words at +0x24/+0x28/+0x2c, with A3 =
                // 1.
                MediEvil_game.func_800485EC(c, m);
                c.RA = 0x80017810;
                MediEvil_game.func_80047F98(c, m);
                c.A0 = memory.ReadU32(c.S3 + 0x0);
                c.A1 = 0x0;
                c.RA = 0x8001781C;
                // func_80049B64 is given the first word of S3 and 0. Its V0 result replaces the
                // record base in S2 and is the S2 object used for the rest of the body.
                MediEvil_game.func_80049B64(c, m);
                c.V1 = memory.ReadU32(c.S0 + 0xa4);
                c.S2 = c.V0;
                c.V1 = (uint)(sbyte)memory.ReadU8(c.V1 + 0x5c);
                c.V0 = 0x4;
                // The argument for func_8005BBE0 is the constant 0xb335 when the sign-extended
                // +0x5c byte is 4. Otherwise it is a halfword from the table at 0x8001C5DC,
                // indexed by the signed halfword at S4+0x22 times two bytes; for example, index 3
                // reads 0x8001C5E2.
                if (c.V1 == c.V0)
                {
                    c.V1 = 0x80020000;
                    c.A0 = 0xb335;
                }
                else
                {
                    c.V1 = 0x80020000;
                    c.V0 = (uint)(short)memory.ReadU16(c.S4 + 0x22);
                    c.V1 = c.V1 - 0x3a24;
                    c.V0 = c.V0 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.A0 = memory.ReadU16(c.V0);
                }

                c.RA = 0x8001785C;
                MediEvil_game.func_8005BBE0(c, m);
                // The record pointer is re-read into A1 after the call, and that A1 is used
                // throughout the nested branches below.
                c.V1 = 0x1F800000;
                c.A1 = memory.ReadU32(c.V1 + 0xa4);
                // dx is record +0x24 minus the signed halfword at +0x14 of func_8005BBE0's result,
                // and dz is record +0x2c minus the signed halfword at +0x18. Each is squared as a
                // signed 64-bit product, and only the low 32 bits (LO) are kept.
                c.A0 = (uint)(short)memory.ReadU16(c.V0 + 0x14);
                c.V1 = memory.ReadU32(c.A1 + 0x24);
                c.V1 = c.V1 - c.A0;
                var num11211 = (long)(int)c.V1 * (long)(int)c.V1;
                c.LO = (uint)num11211;
                c.HI = (uint)(num11211 >> 32);
                c.V1 = (uint)(short)memory.ReadU16(c.V0 + 0x18);
                c.V0 = memory.ReadU32(c.A1 + 0x2c);
                c.A0 = c.LO;
                c.V0 = c.V0 - c.V1;
                var num11212 = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)num11212;
                c.HI = (uint)(num11212 >> 32);
                // 0x120000 | 0x768f = 1209999 = 1100² − 1, so the nested block runs when dx² + dz²
                // ≤ 1209999 by signed compare. For example, dx = 600 and dz = 900 give 1170000 and
                // enter; dx = 800 and dz = 800 give 1280000 and skip.
                c.V0 = 0x120000;
                c.V0 |= 0x768f;
                c.V1 = c.LO;
                c.V1 = c.A0 + c.V1;
                c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                if (c.V0 == 0)
                {
                    // This tests the word at +0x6c of the record's +0x80 object. At 2001 or more,
                    // 2000 is taken off it and off the same field of S2's +0x80 object, with S2's
                    // updated first. At 2000 or less, the block below runs instead.
                    c.V0 = memory.ReadU32(c.A1 + 0x80);
                    c.V0 = memory.ReadU32(c.V0 + 0x6c);
                    c.V0 = (c.V0 < 0x7d1) ? 1u : 0;
                    if (c.V0 == 0)
                    {
                        c.V0 = 0x4;
                        c.V1 = memory.ReadU32(c.S2 + 0x80);
                        c.V0 = memory.ReadU32(c.V1 + 0x6c);
                        c.V0 -= 0x7d0;
                        memory.WriteU32(c.V1 + 0x6c, c.V0);
                        c.V1 = memory.ReadU32(c.A1 + 0x80);
                        c.V0 = memory.ReadU32(c.V1 + 0x6c);
                        c.V0 -= 0x7d0;
                        memory.WriteU32(c.V1 + 0x6c, c.V0);
                    }
                    else
                    {
                        c.V0 = 0x4;
                        // A +0x5c byte of 4 selects 1 as the first argument to func_80046D74, with
                        // func_80047F60(S2) called between; any other value selects 2.
                        // func_80046D74 is then called a second time with the same argument and A1
                        // = 1.
                        c.V1 = (uint)(sbyte)memory.ReadU8(c.A1 + 0x5c);
                        if (c.V1 == c.V0)
                        {
                            c.A0 = 0x1;
                            c.A1 = c.A0;
                            c.RA = 0x80017918;
                            MediEvil_game.func_80046D74(c, m);
                            c.A0 = c.S2;
                            c.RA = 0x80017920;
                            MediEvil_game.func_80047F60(c, m);
                            c.A0 = 0x1;
                        }
                        else
                        {
                            c.A0 = 0x2;
                            c.A1 = 0x1;
                            c.RA = 0x80017934;
                            MediEvil_game.func_80046D74(c, m);
                            c.A0 = c.S2;
                            c.RA = 0x8001793C;
                            MediEvil_game.func_80047F60(c, m);
                            c.A0 = 0x2;
                        }

                        c.A1 = 0x1;
                        c.RA = 0x80017948;
                        MediEvil_game.func_80046D74(c, m);
                        // S0 now holds -1 as the empty-handle value for the check on S1+0x5c
                        // below.
                        c.S0 = 0xffffffff;
                        c.RA = 0x80017950;
                        MediEvil_game.func_80047F98(c, m);
                        c.A0 = 0x0;
                        c.RA = 0x80017958;
                        MediEvil_game.func_8006CED0(c, m);
                        c.V0 = 0x800F0000;
                        c.V0 = memory.ReadU32(c.V0 - 0x24e4/*0x800EDB1C*/);
                        c.A0 = memory.ReadU32(c.V0 + 0x530);
                        c.V0 = memory.ReadU32(c.A0 + 0x50);
                        // The mask 0xffffffef clears only bit 0x10 in word +0x50 of the object at
                        // word 0x800EDB1C +0x530 and leaves every other bit as it was.
                        c.V1 = 0xffffffef;
                        c.V0 &= c.V1;
                        memory.WriteU32(c.A0 + 0x50, c.V0);
                        // A handle other than -1 is passed with A1 = 1 to func_8006820C and then
                        // overwritten with -1, so later passes skip the call until another value
                        // is stored there.
                        c.A0 = memory.ReadU32(c.S1 + 0x5c);
                        if (c.A0 != c.S0)
                        {
                            c.A1 = 0x1;
                            c.RA = 0x80017994;
                            MediEvil_game.func_8006820C(c, m);
                            memory.WriteU32(c.S1 + 0x5c, c.S0);
                        }

                        // Two func_80048548 calls follow in order, 0x99 then 0x81, both with A1 =
                        // 1.
                        c.A0 = 0x99;
                        c.A1 = 0x1;
                        c.RA = 0x800179A4;
                        MediEvil_game.func_80048548(c, m);
                        c.A0 = 0x81;
                        c.A1 = 0x1;
                        c.RA = 0x800179B0;
                        MediEvil_game.func_80048548(c, m);
                    }
                }

                // func_8003D838 is given the address S1+0x20, not a value read from it.
                c.A0 = c.S1 + 0x20;
                c.RA = 0x800179B8;
                MediEvil_game.func_8003D838(c, m);
                c.V0 = 0x1F800000;
                c.A0 = memory.ReadU32(c.V0 + 0xa4);
                // When the +0x5c byte is 4 or 1, halfword +0x46 of the +0x80 object is set to its
                // +0x42 plus 0x800, truncated to 16 bits (0x0300 gives 0x0B00, 0xF900 gives
                // 0x0100). Bit 0x40000 is also set in that object's first word.
                c.V1 = (uint)(sbyte)memory.ReadU8(c.A0 + 0x5c);
                c.V0 = 0x4;
                var isStateFour = c.V1 == c.V0;
                c.V0 = 0x1;
                if (isStateFour || c.V1 == c.V0)
                {
                    c.V1 = memory.ReadU32(c.A0 + 0x80);
                    c.V0 = memory.ReadU16(c.V1 + 0x42);
                    c.V0 += 0x800;
                    memory.WriteU16(c.V1 + 0x46, (ushort)c.V0);
                    c.A0 = memory.ReadU32(c.A0 + 0x80);
                    c.V0 = memory.ReadU32(c.A0 + 0x0);
                    c.V1 = 0x40000;
                    c.V0 |= c.V1;
                    memory.WriteU32(c.A0 + 0x0, c.V0);
                }

                // The same steps repeat for S2: func_8003D838 gets S2's +0x90 word plus 0x20, the
                // +0x5c byte is re-read from the record, and the +0x80 object edited is S2's.
                c.A0 = c.S2;
                c.RA = 0x80017A14;
                MediEvil_game.func_80047F60(c, m);
                c.A0 = memory.ReadU32(c.S2 + 0x90);
                c.A0 = c.A0 + 0x20;
                c.RA = 0x80017A20;
                MediEvil_game.func_8003D838(c, m);
                c.V0 = 0x1F800000;
                c.V0 = memory.ReadU32(c.V0 + 0xa4);
                c.V1 = (uint)(sbyte)memory.ReadU8(c.V0 + 0x5c);
                c.V0 = 0x4;
                isStateFour = c.V1 == c.V0;
                c.V0 = 0x1;
                if (isStateFour || c.V1 == c.V0)
                {
                    c.V1 = memory.ReadU32(c.S2 + 0x80);
                    c.V0 = memory.ReadU16(c.V1 + 0x42);
                    c.V0 += 0x800;
                    memory.WriteU16(c.V1 + 0x46, (ushort)c.V0);
                    c.A0 = memory.ReadU32(c.S2 + 0x80);
                    c.V0 = memory.ReadU32(c.A0 + 0x0);
                    c.V1 = 0x40000;
                    c.V0 |= c.V1;
                    memory.WriteU32(c.A0 + 0x0, c.V0);
                }

                c.RA = 0x80017A7C;
                MediEvil_game.func_80047F98(c, m);
            }

            // The epilogue restores S0–S4 and RA from the frame and returns 0 in V0.
            c.RA = memory.ReadU32(c.SP + 0x24);
            c.S4 = memory.ReadU32(c.SP + 0x20);
            c.S3 = memory.ReadU32(c.SP + 0x1c);
            c.S2 = memory.ReadU32(c.SP + 0x18);
            c.S1 = memory.ReadU32(c.SP + 0x14);
            c.S0 = memory.ReadU32(c.SP + 0x10);
            c.V0 = 0x0;
            c.SP += 0x28;
        }

        /// <summary>
        /// This runs only when the flag byte at +6 of the +0xc object is 0; any non-zero flag skips
        /// everything. func_8003B27C is called with A0 = record and A1 = A2 = 0 to fetch an object.
        /// func_800A4880 then fills three words at SP+0x18 from that object and the address
        /// 0x8001C5E4, the words are offset by the object's own words, and the buffer goes to
        /// func_80053CC0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80017AA0(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            // The 0x38-byte frame holds the fifth-argument slot at SP+0x10, a three-word buffer at
            // SP+0x18..0x20, and saved S0–S2 and RA at 0x28..0x34.
            c.SP -= 0x38;
            memory.WriteU32(c.SP + 0x30, c.S2);
            c.S2 = 0x1F800000;
            c.A0 = memory.ReadU32(c.S2 + 0xa4);
            memory.WriteU32(c.SP + 0x34, c.RA);
            memory.WriteU32(c.SP + 0x2c, c.S1);
            memory.WriteU32(c.SP + 0x28, c.S0);
            c.V0 = memory.ReadU32(c.A0 + 0xc);
            c.V0 = memory.ReadU8(c.V0 + 0x6);
            if (c.V0 != 0)
            {
                c.A1 = 0x0;
            }
            else
            {
                c.A1 = 0x0;
                c.S1 = memory.ReadU32(c.A0 + 0x90);
                c.A2 = c.A1;
                c.RA = 0x80017AE0;
                MediEvil_game.func_8003B27C(c, m);
                c.S0 = c.V0;
                c.A0 = c.S0;
                c.A1 = 0x80020000;
                c.A1 = c.A1 - 0x3a1c/*0x8001C5E4*/;
                c.A2 = c.SP + 0x18;
                c.RA = 0x80017AF8;
                MediEvil_game.func_800A4880(c, m);
                // Each buffer word gains the matching word at +0x14/+0x18/+0x1c of the fetched
                // object; for example, 100 plus 20 gives 120 at SP+0x18.
                c.V0 = memory.ReadU32(c.SP + 0x18);
                c.V1 = memory.ReadU32(c.S0 + 0x14);
                c.V0 += c.V1;
                memory.WriteU32(c.SP + 0x18, c.V0);
                c.V0 = memory.ReadU32(c.SP + 0x1c);
                c.V1 = memory.ReadU32(c.S0 + 0x18);
                c.V0 += c.V1;
                memory.WriteU32(c.SP + 0x1c, c.V0);
                c.V0 = memory.ReadU32(c.SP + 0x20);
                c.V1 = memory.ReadU32(c.S0 + 0x1c);
                c.A0 = memory.ReadU32(c.S2 + 0xa4);
                c.V0 += c.V1;
                memory.WriteU32(c.SP + 0x20, c.V0);
                // The unsigned test (byte − 1) < 2 holds only for bytes 1 and 2; byte 0 wraps to
                // 0xFFFFFFFF and fails. Bytes 1 and 2 give 1 as the stack argument, and any other
                // value gives 3.
                c.V0 = memory.ReadU8(c.A0 + 0x5c);
                c.V0 -= 0x1;
                c.V0 = (c.V0 < 0x2) ? 1u : 0;
                if (c.V0 == 0)
                {
                    c.V1 = 0x3;
                }
                else
                {
                    c.V1 = 0x3;
                    c.V1 = 0x1;
                }

                // func_80053CC0 receives the +0x90 object's word at +0x1c, the buffer address, A2
                // = A3 = 0, and the chosen 1 or 3 at SP+0x10.
                c.A1 = c.SP + 0x18;
                c.A2 = 0x0;
                memory.WriteU32(c.SP + 0x10, c.V1);
                c.A0 = memory.ReadU32(c.S1 + 0x1c);
                c.A3 = c.A2;
                c.RA = 0x80017B68;
                MediEvil_game.func_80053CC0(c, m);
            }

            c.RA = memory.ReadU32(c.SP + 0x34);
            c.S2 = memory.ReadU32(c.SP + 0x30);
            c.S1 = memory.ReadU32(c.SP + 0x2c);
            c.S0 = memory.ReadU32(c.SP + 0x28);
            c.SP += 0x38;
        }

        /// <summary>
        /// Three independent steps run on the record's +0x90 object, held in S0. func_8003D808 gets
        /// its +0x20 address when its word +4 is 1. func_80053A48 gets its +0x1c word when the flag
        /// byte at +6 is 0. Finally, the handle at +0x5c is released.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80017B80_td(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            c.SP -= 0x20;
            memory.WriteU32(c.SP + 0x14, c.S1);
            c.S1 = 0x1F800000;
            c.V0 = memory.ReadU32(c.S1 + 0xa4);
            memory.WriteU32(c.SP + 0x18, c.RA);
            memory.WriteU32(c.SP + 0x10, c.S0);
            c.S0 = memory.ReadU32(c.V0 + 0x90);
            c.V1 = memory.ReadU32(c.S0 + 0x4);
            c.V0 = 0x1;
            if (c.V1 == c.V0)
            {
                c.A0 = c.S0 + 0x20;
                c.RA = 0x80017BB8;
                MediEvil_game.func_8003D808(c, m);
            }

            c.V0 = memory.ReadU32(c.S1 + 0xa4);
            c.V0 = memory.ReadU32(c.V0 + 0xc);
            c.V0 = memory.ReadU8(c.V0 + 0x6);
            if (c.V0 == 0)
            {
                c.A0 = memory.ReadU32(c.S0 + 0x1c);
                c.RA = 0x80017BE4;
                MediEvil_game.func_80053A48(c, m);
            }

            // This is the same -1 guard as in func_800176EC: func_8006820C(handle, 1) runs only
            // for a value other than -1, and the word is reset to -1 afterwards, so a repeated
            // call does nothing here.
            c.A0 = memory.ReadU32(c.S0 + 0x5c);
            c.S1 = 0xffffffff;
            if (c.A0 != c.S1)
            {
                c.A1 = 0x1;
                c.RA = 0x80017BFC;
                MediEvil_game.func_8006820C(c, m);
                memory.WriteU32(c.S0 + 0x5c, c.S1);
            }

            c.RA = memory.ReadU32(c.SP + 0x18);
            c.S1 = memory.ReadU32(c.SP + 0x14);
            c.S0 = memory.ReadU32(c.SP + 0x10);
            c.SP += 0x20;
        }

        /// <summary>
        /// After calling func_80047FC8, a mode for func_80046D74 (A1 = 1) is picked from the +0xc
        /// object. Byte +7 of 0 gives 1. Otherwise byte +6 of 1 gives 5, else word +0x30 of 0 gives
        /// 3 and a non-zero word gives 4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80017C14(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            c.SP -= 0x18;
            memory.WriteU32(c.SP + 0x10, c.RA);
            c.RA = 0x80017C24;
            MediEvil_game.func_80047FC8(c, m);
            c.V0 = 0x1F800000;
            c.V0 = memory.ReadU32(c.V0 + 0xa4);
            c.A0 = memory.ReadU32(c.V0 + 0xc);
            c.V0 = memory.ReadU8(c.A0 + 0x7);
            if (c.V0 == 0)
            {
                c.V0 = 0x1;
                c.A0 = 0x1;
            }
            else
            {
                c.V0 = 0x1;
                c.V1 = memory.ReadU8(c.A0 + 0x6);
                if (c.V1 == c.V0)
                {
                    c.A0 = 0x5;
                }
                else
                {
                    c.V0 = memory.ReadU32(c.A0 + 0x30);
                    if (c.V0 == 0)
                    {
                        c.A0 = 0x3;
                    }
                    else
                    {
                        c.A0 = 0x3;
                        c.A0 = 0x4;
                    }
                }
            }

            c.A1 = 0x1;
            c.RA = 0x80017C84;
            MediEvil_game.func_80046D74(c, m);
            c.RA = memory.ReadU32(c.SP + 0x10);
            c.SP += 0x18;
        }

        /// <summary>
        /// This acts only when the record's +0x5c byte is 1 and the halfword at the start of the
        /// object at word 0x800EDB28 is also 1. It then proceeds if bit 0 of a 48-byte table entry
        /// is set, or, failing that, if bit 0x20 of byte +0x34 is set in the object at that
        /// object's +4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80017C94_td(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            c.V0 = 0x1F800000;
            c.A2 = memory.ReadU32(c.V0 + 0xa4);
            c.SP -= 0x18;
            memory.WriteU32(c.SP + 0x10, c.RA);
            c.V1 = (uint)(sbyte)memory.ReadU8(c.A2 + 0x5c);
            c.V0 = 0x1;
            if (c.V1 != c.V0)
            {
                c.V0 = 0x800F0000;
            }
            else
            {
                c.V0 = 0x800F0000;
                c.A1 = memory.ReadU32(c.V0 - 0x24d8/*0x800EDB28*/);
                c.A3 = memory.ReadU16(c.A1 + 0x0);
                if (c.A3 != c.V1)
                {
                    c.V0 = 0x800F0000;
                }
                else
                {
                    c.V0 = 0x800F0000;
                    c.V0 = memory.ReadU32(c.V0 - 0x24e4/*0x800EDB1C*/);
                    c.V1 = 0x800E0000;
                    c.A0 = memory.ReadU32(c.V0 + 0xc);
                    c.V1 = c.V1 - 0xcfc/*0x800DF304*/;
                    // The index i is word +0xc of the object at 0x800EDB1C, and (i·2 + i)·16 =
                    // 48·i selects an entry from 0x800DF304; for example, i = 2 reads 0x800DF364.
                    c.V0 = c.A0 << 1;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 4;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = memory.ReadU32(c.V0 + 0x0);
                    c.V0 &= 0x1;
                    if (c.V0 != 0)
                    {
                        // A set bit 0 leaves V0 non-zero, so the block below runs without looking
                        // at byte +0x34; only when bit 0 is clear does the 0x20 test decide.
                        c.A0 = 0x2;
                    }
                    else
                    {
                        c.A0 = 0x2;
                        c.V0 = memory.ReadU32(c.A1 + 0x4);
                        c.V0 = memory.ReadU8(c.V0 + 0x34);
                        c.V0 &= 0x20;
                    }

                    if (c.V0 != 0)
                    {
                        // Halfword +0x24 of the +8 object is copied to record +0x5a, and the value
                        // 1 from A3 is written to byte +7 of the +0xc object. Then
                        // func_80046D74(2, 1), func_8004B54C(1, 0x800ED6C0, 3) and
                        // func_80048548(0x86, 1) are called in that order.
                        c.V0 = memory.ReadU32(c.A2 + 0x8);
                        c.V1 = memory.ReadU32(c.A2 + 0xc);
                        c.V0 = memory.ReadU16(c.V0 + 0x24);
                        c.A1 = 0x1;
                        memory.WriteU16(c.A2 + 0x5a, (ushort)c.V0);
                        memory.WriteU8(c.V1 + 0x7, (byte)c.A3);
                        c.RA = 0x80017D38;
                        MediEvil_game.func_80046D74(c, m);
                        c.A0 = 0x1;
                        c.A1 = 0x800F0000;
                        c.A1 = c.A1 - 0x2940/*0x800ED6C0*/;
                        c.A2 = 0x3;
                        c.RA = 0x80017D4C;
                        MediEvil_game.func_8004B54C(c, m);
                        c.A0 = 0x86;
                        c.A1 = 0x1;
                        c.RA = 0x80017D58;
                        MediEvil_game.func_80048548(c, m);
                    }
                }
            }

            c.RA = memory.ReadU32(c.SP + 0x10);
            c.SP += 0x18;
        }

        /// <summary>
        /// When the record's +0x5c byte is 5, the byte at 0x800EE92C + (word +0x30 of the +0xc
        /// object) + 8 is set to 1. The offset is a raw byte count with no scaling; for example,
        /// 0x10 writes 0x800EE944. Any other byte returns without a write.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80017D68(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            c.V0 = 0x1F800000;
            c.A0 = memory.ReadU32(c.V0 + 0xa4);
            c.V1 = (uint)(sbyte)memory.ReadU8(c.A0 + 0x5c);
            c.V0 = 0x5;
            if (c.V1 != c.V0)
            {
                c.V0 = 0x800F0000;
                return;
            }

            c.V0 = 0x800F0000;
            c.V1 = memory.ReadU32(c.A0 + 0xc);
            c.V1 = memory.ReadU32(c.V1 + 0x30);
            c.V0 = c.V0 - 0x16d4/*0x800EE92C*/;
            c.V1 = c.V1 + c.V0;
            c.V0 = 0x1;
            memory.WriteU8(c.V1 + 0x8, (byte)c.V0);
        }

        /// <summary>
        /// V0 is 1 when byte +0x5c of the object at record +0x74 equals 0x10; in that case
        /// func_80046D74 is first called with A1 = 1. Its mode is 5 when byte +6 of the +0xc object
        /// is 1, otherwise 4 for a non-zero +0x30 word and 3 for zero. Any other byte returns 0 and
        /// calls nothing. The mode choice matches func_80017C14 but lacks its byte +7 test.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80017DA8(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            c.V0 = 0x1F800000;
            c.A0 = memory.ReadU32(c.V0 + 0xa4);
            c.SP -= 0x18;
            memory.WriteU32(c.SP + 0x10, c.RA);
            c.V0 = memory.ReadU32(c.A0 + 0x74);
            c.V1 = (uint)(sbyte)memory.ReadU8(c.V0 + 0x5c);
            c.V0 = 0x10;
            if (c.V1 != c.V0)
            {
                c.V0 = 0x0;
            }
            else
            {
                c.V0 = 0x0;
                c.A0 = memory.ReadU32(c.A0 + 0xc);
                c.V1 = memory.ReadU8(c.A0 + 0x6);
                c.V0 = 0x1;
                if (c.V1 == c.V0)
                {
                    c.A0 = 0x5;
                }
                else
                {
                    c.V0 = memory.ReadU32(c.A0 + 0x30);
                    if (c.V0 != 0)
                    {
                        c.A0 = 0x4;
                    }
                    else
                    {
                        c.A0 = 0x4;
                        c.A0 = 0x3;
                    }
                }

                c.A1 = 0x1;
                c.RA = 0x80017E0C;
                MediEvil_game.func_80046D74(c, m);
                c.V0 = 0x1;
            }

            c.RA = memory.ReadU32(c.SP + 0x10);
            c.SP += 0x18;
        }

        /// <summary>
        /// This calls func_80047FC8, zeroes the halfword at +0x44 of the record's +0x80 object,
        /// then calls func_80048548(0xa0, 0).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80017E20(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            c.SP -= 0x18;
            memory.WriteU32(c.SP + 0x10, c.RA);
            c.RA = 0x80017E30;
            MediEvil_game.func_80047FC8(c, m);
            c.V0 = 0x1F800000;
            c.V0 = memory.ReadU32(c.V0 + 0xa4);
            c.A0 = 0xa0;
            c.V0 = memory.ReadU32(c.V0 + 0x80);
            c.A1 = 0x0;
            memory.WriteU16(c.V0 + 0x44, (ushort)0x0);
            c.RA = 0x80017E4C;
            MediEvil_game.func_80048548(c, m);
            c.RA = memory.ReadU32(c.SP + 0x10);
            c.SP += 0x18;
        }

        /// <summary>
        /// A 12-bit index selects a table entry, and three words built from the base block at
        /// 0x8001C874 and that entry go to func_800485EC. The +0x40/+0x42 halfwords of the +0x80
        /// object are then updated, and a three-word buffer goes to func_80053CC0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80017E5C(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            c.SP -= 0x38;
            c.A3 = 0x1;
            memory.WriteU32(c.SP + 0x30, c.S2);
            c.S2 = 0x1F800000;
            c.V1 = 0x800F0000;
            memory.WriteU32(c.SP + 0x2c, c.S1);
            c.S1 = memory.ReadU32(c.V1 - 0x1698/*0x800EE968*/);
            c.V1 = 0x80020000;
            c.V0 = memory.ReadU32(c.S2 + 0xa4);
            c.T0 = c.V1 - 0x378c;
            memory.WriteU32(c.SP + 0x34, c.RA);
            memory.WriteU32(c.SP + 0x28, c.S0);
            c.A1 = memory.ReadU32(c.T0 + 0x4);
            c.V0 = memory.ReadU32(c.V0 + 0xc);
            c.V1 = memory.ReadU32(c.V1 - 0x378c);
            c.V0 = memory.ReadU8(c.V0 + 0x6);
            // Index = (halfword at S1+0x104 + flag byte << 10) & 0xfff, where S1 is the word at
            // 0x800EE968; for example, 0xFF0 with flag 1 gives 0x3F0. Each index selects a 4-byte
            // entry of two signed halfwords at 0x800E11E0.
            c.S0 = memory.ReadU16(c.S1 + 0x104);
            c.V0 = c.V0 << 10;
            c.S0 = c.S0 + c.V0;
            c.S0 = c.S0 & 0xfff;
            c.V0 = 0x800E0000;
            c.V0 = c.V0 + 0x11e0;
            c.A2 = c.S0 << 2;
            c.A2 = c.A2 + c.V0;
            c.V0 = (uint)(short)memory.ReadU16(c.A2 + 0x0);
            c.A1 = c.A1 - 0xf0;
            // With A3 = 1, the shift chain gives (((v·2 + v)·8 − v)·32) − v = 735·v, followed by
            // an arithmetic shift right by 12. For example, v = 4096 gives 735 and v = −4096 gives
            // −735.
            c.A0 = c.V0 << ((int)c.A3 & 31);
            c.A0 = c.A0 + c.V0;
            c.A0 = c.A0 << 3;
            c.A0 = c.A0 - c.V0;
            c.A0 = c.A0 << 5;
            c.A0 = c.A0 - c.V0;
            c.A0 = (uint)((int)c.A0 >> 12);
            c.V0 = (uint)(short)memory.ReadU16(c.A2 + 0x2);
            // A0 is the base word plus the scaled first halfword, A1 is the base+4 word minus 0xf0
            // (240), and A2 is the base+8 word plus the scaled second halfword. The base is
            // 0x80020000 − 0x378c = 0x8001C874.
            c.A0 = c.V1 + c.A0;
            c.A2 = c.V0 << ((int)c.A3 & 31);
            c.A2 = c.A2 + c.V0;
            c.A2 = c.A2 << 3;
            c.A2 = c.A2 - c.V0;
            c.A2 = c.A2 << 5;
            c.A2 = c.A2 - c.V0;
            c.V0 = memory.ReadU32(c.T0 + 0x8);
            c.A2 = (uint)((int)c.A2 >> 12);
            c.A2 = c.V0 + c.A2;
            c.RA = 0x80017F10;
            MediEvil_game.func_800485EC(c, m);
            c.A1 = memory.ReadU32(c.S2 + 0xa4);
            // The index plus 0x400, wrapped to 12 bits, is stored in +0x42; for example, 0xD00
            // becomes 0x100.
            c.S0 = c.S0 + 0x400;
            c.V0 = memory.ReadU32(c.A1 + 0x80);
            c.S0 = c.S0 & 0xfff;
            memory.WriteU16(c.V0 + 0x42, (ushort)c.S0);
            c.V1 = memory.ReadU32(c.A1 + 0x80);
            c.V0 = memory.ReadU16(c.V1 + 0x40);
            // +0x40 loses 0x62 (98) and is then masked to 12 bits so it wraps: 0x050 gives 0xFFEE,
            // then 0xFEE.
            c.V0 -= 0x62;
            memory.WriteU16(c.V1 + 0x40, (ushort)c.V0);
            c.V1 = memory.ReadU32(c.A1 + 0x80);
            c.V0 = memory.ReadU16(c.V1 + 0x40);
            c.V0 = c.V0 & 0xfff;
            memory.WriteU16(c.V1 + 0x40, (ushort)c.V0);
            c.A0 = memory.ReadU32(c.A1 + 0x80);
            // func_800A7C4C gets the address of the +0x40 field and the record address plus 0x10.
            c.A1 = c.A1 + 0x10;
            c.A0 = c.A0 + 0x40;
            c.RA = 0x80017F64;
            MediEvil_game.func_800A7C4C(c, m);
            c.V1 = memory.ReadU32(c.S2 + 0xa4);
            c.V0 = memory.ReadU32(c.V1 + 0x80);
            // Halfwords +0x9c/+0x9e/+0xa0 of the +0x80 object are sign-extended into the buffer at
            // SP+0x18. The buffer goes to func_80053CC0 with the word at S1+0x108, A2 = A3 = 0 and
            // 0 at SP+0x10.
            c.V0 = (uint)(short)memory.ReadU16(c.V0 + 0x9c);
            memory.WriteU32(c.SP + 0x18, c.V0);
            c.V0 = memory.ReadU32(c.V1 + 0x80);
            c.V0 = (uint)(short)memory.ReadU16(c.V0 + 0x9e);
            memory.WriteU32(c.SP + 0x1c, c.V0);
            c.V0 = memory.ReadU32(c.V1 + 0x80);
            c.A1 = c.SP + 0x18;
            c.V0 = (uint)(short)memory.ReadU16(c.V0 + 0xa0);
            c.A2 = 0x0;
            memory.WriteU32(c.SP + 0x20, c.V0);
            memory.WriteU32(c.SP + 0x10, 0x0);
            c.A0 = memory.ReadU32(c.S1 + 0x108);
            c.A3 = c.A2;
            c.RA = 0x80017FB8;
            MediEvil_game.func_80053CC0(c, m);
            c.RA = 0x80017FC0;
            // This is the same low-two-bit test as in func_800176EC, but func_80023058 gets A0 = 1
            // and A1 = record address + 0x24.
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 0x3;
            c.V1 = 0x1;
            if (c.V0 != c.V1)
            {
                c.A0 = c.V1;
            }
            else
            {
                c.A0 = c.V1;
                c.A1 = memory.ReadU32(c.S2 + 0xa4);
                c.A1 = c.A1 + 0x24;
                c.RA = 0x80017FDC;
                MediEvil_game.func_80023058(c, m);
            }

            c.RA = memory.ReadU32(c.SP + 0x34);
            c.S2 = memory.ReadU32(c.SP + 0x30);
            c.S1 = memory.ReadU32(c.SP + 0x2c);
            c.S0 = memory.ReadU32(c.SP + 0x28);
            c.SP += 0x38;
        }
    }

}
