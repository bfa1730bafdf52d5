/*
 * Builds, updates and tears down a group of objects kept in one record R. R is found through the
 * pointer at fixed address 528482304 + 164 (called G below) and then at G + 144, and every method
 * reaches it that way. func_80013750 fills R: it marks handle slots 104, 108 and 112 empty with
 * uint.MaxValue, stores seven chained nodes at R + 0..24 and keeps the object returned by
 * func_80055BA0 at R + 80. func_80013BC4 acts on the signed state byte at G + 92, and
 * func_80013DB4 advances the counter at R + 84 and derives R + 88 from it. func_80013A40 undoes
 * setup, copying four bytes back into P, the record read from 2148466688 - 5768.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_td
    {
        /// <summary>
        /// Fills R from P and G. It reads P + 12 twice to choose branches and expects G + 60 to
        /// head a chain of seven nodes linked through offset 4. It leaves R + 80 holding the object
        /// that func_80013A40, func_80013B74 and func_80013BC4 later read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80013750(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            // Opens a 48-byte frame. RA and S0–S2 go to SP + 32..44, and SP + 16..27 holds the
            // argument block built for func_80055BA0; the registers are restored and the frame
            // popped at the end.
            c.SP = c.SP - 48;
            a.WriteU32(c.SP + 32, c.S0);
            c.S0 = 528482304;
            c.V0 = 2148466688;
            a.WriteU32(c.SP + 40, c.S2);
            // S2 keeps P, whose word at 12 and bytes at 16..19 steer the rest of setup; S1 keeps R
            // once loaded from (G + 144).
            c.S2 = a.ReadU32((uint)(int)((c.V0 - 5768)));
            c.V0 = a.ReadU32((uint)(int)((c.S0 + 164)));
            a.WriteU32(c.SP + 44, c.RA);
            a.WriteU32(c.SP + 36, c.S1);
            c.V1 = a.ReadU32((uint)(int)((c.S2 + 12)));
            c.S1 = a.ReadU32((uint)(int)((c.V0 + 144)));
            // The call path runs only when P + 12 is zero; both paths leave uint.MaxValue in V0
            // for the three slot stores that follow.
            if (c.V1 != 0)
            {
                c.V0 = uint.MaxValue;
            }
            else
            {
                c.V0 = uint.MaxValue;
                c.RA = 2147563404;
                MediEvil_game.func_80047FC8(c, m);
                // G is reloaded through S0 after func_80047FC8. Bit 16 is then set in the halfword
                // at offset 14 of the object at (G + 112)[1], and in the word at offset 0 of the
                // object whose pointer sits at ((G + 112)[0]) + 44.
                c.A0 = a.ReadU32((uint)(int)((c.S0 + 164)));
                c.V0 = a.ReadU32((uint)(int)((c.A0 + 112)));
                c.V1 = a.ReadU32((uint)(int)((c.V0 + 4)));
                c.V0 = a.ReadU16((uint)(int)((c.V1 + 14)));
                c.V0 = c.V0 | 16;
                a.WriteU16((uint)(int)((c.V1 + 14)), (ushort)c.V0);
                c.V0 = a.ReadU32((uint)(int)((c.A0 + 112)));
                c.V0 = a.ReadU32((uint)(int)((c.V0 + 0)));
                c.V1 = a.ReadU32((uint)(int)((c.V0 + 44)));
                c.V0 = a.ReadU32((uint)(int)((c.V1 + 0)));
                c.V0 = c.V0 | 16;
                a.WriteU32((uint)(int)((c.V1 + 0)), c.V0);
                c.V0 = uint.MaxValue;
            }
            // Marks the three handle slots empty; func_80013A40 and state 3 of func_80013BC4 pass
            // a slot to func_8006820C only when it differs from uint.MaxValue.
            a.WriteU32((uint)(int)((c.S1 + 104)), c.V0);
            a.WriteU32((uint)(int)((c.S1 + 108)), c.V0);
            a.WriteU32((uint)(int)((c.S1 + 112)), c.V0);
            c.V0 = a.ReadU32((uint)(int)((c.S2 + 12)));
            // The first argument to func_80046D74 is 1 when P + 12 is zero and 4 otherwise; in the
            // else path the 1 loaded first is replaced by 4.
            if (c.V0 == 0)
            {
                c.A0 = 1;
            }
            else
            {
                c.A0 = 1;
                c.A0 = 4;
            }
            c.A1 = 1;
            c.RA = 2147563528;
            MediEvil_game.func_80046D74(c, m);
            // A1 becomes the loop counter i from 0, and V1 walks R in 12-byte steps.
            c.A1 = c.A1 & 0;
            c.V0 = 528482304;
            c.V0 = a.ReadU32((uint)(int)((c.V0 + 164)));
            c.A0 = 1;
            c.V0 = a.ReadU32((uint)(int)((c.V0 + 12)));
            c.V1 = c.S1;
            c.V0 = c.V0 + 48;
            // R + 100 points 48 bytes into the object whose pointer is at G + 12.
            a.WriteU32((uint)(int)((c.S1 + 100)), c.V0);
            // Fills the 12-byte entry at R + 12i for i = 0..3: halfword 0 at +32, word 1 at +36,
            // byte P[16 + i] sign-extended at +28, and that value times 1024 plus 512 at +30. A
            // byte of 2 gives 2 and 2560; 0xFF gives 0xFFFF and -512, stored as 0xFE00.
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = c.S2 + c.A1;
                c.V0 = a.ReadU8((uint)(int)((c.V0 + 16)));
                c.A1 = c.A1 + 1;
                a.WriteU16((uint)(int)((c.V1 + 32)), (ushort)0);
                a.WriteU32((uint)(int)((c.V1 + 36)), c.A0);
                c.V0 = c.V0 << 24;
                c.V0 = (uint)((int)((int)(c.V0) >> 24));
                a.WriteU16((uint)(int)((c.V1 + 28)), (ushort)c.V0);
                c.V0 = c.V0 << 10;
                c.V0 = c.V0 + 512;
                a.WriteU16((uint)(int)((c.V1 + 30)), (ushort)c.V0);
                // The test follows the stores and the increment, so the body runs exactly four
                // times and V1 steps only between passes.
                c.V0 = (uint)((c.A1 < 4) ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                c.V1 = c.V1 + 12;
            }
            c.V1 = c.V1 + 12;
            c.A0 = 7;
            c.A1 = 2147614720;
            c.A1 = c.A1 - 16460;
            c.A2 = c.A2 & 0;
            c.RA = 2147563636;
            // Called with A0 = 7, A1 = 2147614720 - 16460 and A2 = 0 before the node walk.
            MediEvil_game.func_800472F8(c, m);
            c.A3 = c.S1;
            c.A1 = c.A1 & 0;
            // T0 becomes 0x00FFFFFF (255 shifted up 16, OR 65535), masking the low 24 bits of the
            // word compared with 123 below.
            c.T0 = 255 | 0;
            c.T0 = c.T0 << 16;
            c.T0 = c.T0 | 65535;
            c.T1 = 123 | 0;
            c.V0 = 528482304;
            c.V0 = a.ReadU32((uint)(int)((c.V0 + 164)));
            c.A2 = 28;
            // A0 starts at the node stored at G + 60, and each pass follows the link at node + 4.
            c.A0 = a.ReadU32((uint)(int)((c.V0 + 60)));
            // For node i (0..6): stores the node at R + 4i, sets bit 4096 at node + 80 and bit 64
            // at node + 76. When the low 24 bits of the word at offset 4 of (node + 12) equal 123,
            // it writes R + 28 + 12i into the word node + 144 points to; for i = 2 that is R + 52.
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                a.WriteU32((uint)(int)((c.A3 + 0)), c.A0);
                c.V0 = a.ReadU32((uint)(int)((c.A0 + 80)));
                c.V0 = c.V0 | 4096;
                a.WriteU32((uint)(int)((c.A0 + 80)), c.V0);
                c.V0 = a.ReadU32((uint)(int)((c.A0 + 76)));
                c.V1 = a.ReadU32((uint)(int)((c.A0 + 12)));
                c.V0 = c.V0 | 64;
                a.WriteU32((uint)(int)((c.A0 + 76)), c.V0);
                c.V0 = a.ReadU32((uint)(int)((c.V1 + 4)));
                c.V0 = c.V0 & c.T0;
                if (c.V0 != c.T1)
                {
                    c.A3 = c.A3 + 4;
                }
                else
                {
                    c.A3 = c.A3 + 4;
                    c.V1 = a.ReadU32((uint)(int)((c.A0 + 144)));
                    c.V0 = c.S1 + c.A2;
                    a.WriteU32((uint)(int)((c.V1 + 0)), c.V0);
                }
                c.A0 = a.ReadU32((uint)(int)((c.A0 + 4)));
                c.A1 = c.A1 + 1;
                c.V0 = (uint)((c.A1 < 7) ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                c.A2 = c.A2 + 12;
            }
            c.A2 = c.A2 + 12;
            c.RA = 2147563772;
            // func_80047D68 runs only after all seven nodes are flagged.
            MediEvil_game.func_80047D68(c, m);
            c.V0 = a.ReadU32((uint)(int)((c.S1 + 24)));
            c.V0 = a.ReadU32((uint)(int)((c.V0 + 12)));
            c.V0 = a.ReadU32((uint)(int)((c.V0 + 0)));
            // R + 24 holds the seventh node stored above. The word at offset 0 of the object at (R
            // + 24) + 12 is copied into P + 0.
            a.WriteU32((uint)(int)((c.S2 + 0)), c.V0);
            c.A0 = a.ReadU32((uint)(int)((c.S1 + 24)));
            c.V0 = 2148466688;
            c.S0 = a.ReadU32((uint)(int)((c.A0 + 12)));
            // S0 keeps that object and S2 points 48 bytes into it. A nonzero byte at 2148466688 -
            // 5826 first runs func_80047F60, func_80046D74(2, 1) and func_80047F98, in that order.
            c.V0 = a.ReadU8((uint)(int)((c.V0 - 5826)));
            if (c.V0 == 0)
            {
                c.S2 = c.S0 + 48;
            }
            else
            {
                c.S2 = c.S0 + 48;
                c.RA = 2147563836;
                MediEvil_game.func_80047F60(c, m);
                c.A0 = 2;
                c.A1 = 1;
                c.RA = 2147563848;
                MediEvil_game.func_80046D74(c, m);
                c.RA = 2147563856;
                MediEvil_game.func_80047F98(c, m);
            }
            c.V1 = 1;
            c.V0 = 10;
            // Sets bytes 0, 1 and 10 at offsets 48, 49 and 50 of the object; S2 + 1 and S2 + 2 are
            // the same addresses as S0 + 49 and S0 + 50.
            a.WriteU8((uint)(int)((c.S0 + 48)), (byte)0);
            a.WriteU8((uint)(int)((c.S2 + 2)), (byte)c.V0);
            c.V0 = 6;
            a.WriteU8((uint)(int)((c.S2 + 1)), (byte)c.V1);
            // Builds the block passed to func_80055BA0 with A1 = 24. Bytes 6, 1 and 8 go to SP +
            // 16..18. The words at offsets 1180 and 17544 of the object pointed to from 2148466688
            // - 8812 go to SP + 20 and SP + 24.
            a.WriteU8((uint)(int)((c.SP + 16)), (byte)c.V0);
            c.V0 = 2148466688;
            a.WriteU8((uint)(int)((c.SP + 17)), (byte)c.V1);
            c.V1 = a.ReadU32((uint)(int)((c.V0 - 8812)));
            c.S0 = 8;
            a.WriteU8((uint)(int)((c.SP + 18)), (byte)c.S0);
            c.V0 = a.ReadU32((uint)(int)((c.V1 + 1180)));
            c.A0 = c.SP + 16;
            a.WriteU32((uint)(int)((c.SP + 20)), c.V0);
            c.V0 = a.ReadU32((uint)(int)((c.V1 + 17544)));
            c.A1 = 24;
            a.WriteU32((uint)(int)((c.SP + 24)), c.V0);
            c.RA = 2147563932;
            MediEvil_game.func_80055BA0(c, m);
            c.V1 = 512;
            // The returned pointer is kept at R + 80, and halfword 512 goes to its offset 22. The
            // four bytes at the buffer pointed to from its offset 8 become 255, 8, 8 and 46, and
            // each store rereads R + 80 and offset 8.
            a.WriteU32((uint)(int)((c.S1 + 80)), c.V0);
            a.WriteU16((uint)(int)((c.V0 + 22)), (ushort)c.V1);
            c.V0 = a.ReadU32((uint)(int)((c.S1 + 80)));
            c.V1 = a.ReadU32((uint)(int)((c.V0 + 8)));
            c.V0 = 255;
            a.WriteU8((uint)(int)((c.V1 + 0)), (byte)c.V0);
            c.V0 = a.ReadU32((uint)(int)((c.S1 + 80)));
            c.V0 = a.ReadU32((uint)(int)((c.V0 + 8)));
            a.WriteU8((uint)(int)((c.V0 + 1)), (byte)c.S0);
            c.V0 = a.ReadU32((uint)(int)((c.S1 + 80)));
            c.V0 = a.ReadU32((uint)(int)((c.V0 + 8)));
            c.A1 = c.A1 & 0;
            a.WriteU8((uint)(int)((c.V0 + 2)), (byte)c.S0);
            c.V0 = a.ReadU32((uint)(int)((c.S1 + 80)));
            c.A0 = c.A1;
            c.V1 = a.ReadU32((uint)(int)((c.V0 + 8)));
            c.V0 = 46;
            a.WriteU8((uint)(int)((c.V1 + 3)), (byte)c.V0);
            // Sets bits 1 and 2 (value 6) in the halfword at offset 28 of each of six 104-byte
            // entries in the array whose address is at (R + 80) + 32. The last entry starts at
            // array + 520.
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = a.ReadU32((uint)(int)((c.S1 + 80)));
                c.V1 = a.ReadU32((uint)(int)((c.V0 + 32)));
                c.A1 = c.A1 + 1;
                c.V1 = c.A0 + c.V1;
                c.V0 = a.ReadU16((uint)(int)((c.V1 + 28)));
                c.V0 = c.V0 | 6;
                a.WriteU16((uint)(int)((c.V1 + 28)), (ushort)c.V0);
                c.V0 = (uint)((c.A1 < 6) ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                c.A0 = c.A0 + 104;
            }
            c.A0 = c.A0 + 104;
            // Restores RA and S0–S2 from the frame and pops its 48 bytes.
            c.RA = a.ReadU32((uint)(int)((c.SP + 44)));
            c.S2 = a.ReadU32((uint)(int)((c.SP + 40)));
            c.S1 = a.ReadU32((uint)(int)((c.SP + 36)));
            c.S0 = a.ReadU32((uint)(int)((c.SP + 32)));
            c.SP = c.SP + 48;
        }
        /// <summary>
        /// Undoes setup. It passes R + 80 to func_80057104, handles the optional object at R + 96
        /// and copies four bytes back into P. It then runs func_8004847C on each of the seven nodes
        /// at R + 0..24 and empties the three handle slots.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80013A40(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V0 = 528482304;
            c.V0 = a.ReadU32((uint)(int)((c.V0 + 164)));
            c.SP = c.SP - 32;
            a.WriteU32(c.SP + 28, c.RA);
            a.WriteU32(c.SP + 24, c.S2);
            a.WriteU32(c.SP + 20, c.S1);
            a.WriteU32(c.SP + 16, c.S0);
            // S2 holds R and S0 holds P for the rest of the method.
            c.S2 = a.ReadU32((uint)(int)((c.V0 + 144)));
            c.V0 = 2148466688;
            c.A0 = a.ReadU32((uint)(int)((c.S2 + 80)));
            c.S0 = a.ReadU32((uint)(int)((c.V0 - 5768)));
            c.RA = 2147564148;
            MediEvil_game.func_80057104(c, m);
            c.V0 = a.ReadU32((uint)(int)((c.S2 + 96)));
            // Only when R + 96 is nonzero, P + 12 is set to 1 and func_80058688 receives R + 96; P
            // + 12 then reads nonzero in func_80013750's test.
            if (c.V0 == 0)
            {
                c.V0 = 1;
            }
            else
            {
                c.V0 = 1;
                a.WriteU32((uint)(int)((c.S0 + 12)), c.V0);
                c.A0 = a.ReadU32((uint)(int)((c.S2 + 96)));
                c.RA = 2147564180;
                MediEvil_game.func_80058688(c, m);
            }
            c.A1 = c.A1 & 0;
            // Copies the low byte at R + 28 + 12i into P + 16 + i for i = 0..3, reversing the
            // setup loop. The counter is kept as a sign-extended byte. On the last pass the exit
            // test runs before the store, so the store after the loop writes i = 3 (R + 64 into P
            // + 19).
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V1 = c.A1 << 24;
                c.A0 = c.A1 + 1;
                c.A1 = c.A0;
                c.V1 = (uint)((int)((int)(c.V1) >> 24));
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.S2 + c.V0;
                c.V1 = c.S0 + c.V1;
                c.A0 = c.A0 << 24;
                c.A0 = (uint)((int)((int)(c.A0) >> 24));
                c.V0 = a.ReadU8((uint)(int)((c.V0 + 28)));
                c.A0 = (uint)(((int)(c.A0) < (int)(4)) ? 1 : 0);
                if (c.A0 == 0)
                {
                    break;
                }
                a.WriteU8((uint)(int)((c.V1 + 16)), (byte)c.V0);
            }
            a.WriteU8((uint)(int)((c.V1 + 16)), (byte)c.V0);
            c.S0 = c.S2;
            c.S1 = c.S1 & 0;
            // Passes each node at R + 4i (i = 0..6) to func_8004847C with A1 = 3. The do-while
            // runs the body before testing, so all seven calls happen.
            do
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A0 = a.ReadU32((uint)(int)((c.S0 + 0)));
                c.S0 = c.S0 + 4;
                c.A1 = 3;
                c.RA = 2147564268;
                MediEvil_game.func_8004847C(c, m);
                c.V0 = c.S1 + 1;
                c.S1 = c.V0;
                c.V0 = c.V0 << 24;
                c.V0 = (uint)((int)((int)(c.V0) >> 24));
                c.V0 = (uint)(((int)(c.V0) < (int)(7)) ? 1 : 0);
            } while (c.V0 != 0);
            // Any slot at R + 104, 108 or 112 other than uint.MaxValue goes to func_8006820C with
            // A1 = 1 and is reset to uint.MaxValue, so a repeated call skips it.
            c.A0 = a.ReadU32((uint)(int)((c.S2 + 104)));
            c.S0 = uint.MaxValue;
            if (c.A0 != c.S0)
            {
                c.A1 = 1;
                c.RA = 2147564320;
                MediEvil_game.func_8006820C(c, m);
                a.WriteU32((uint)(int)((c.S2 + 104)), c.S0);
            }
            c.A0 = a.ReadU32((uint)(int)((c.S2 + 108)));
            if (c.A0 != c.S0)
            {
                c.A1 = 1;
                c.RA = 2147564348;
                MediEvil_game.func_8006820C(c, m);
                a.WriteU32((uint)(int)((c.S2 + 108)), c.S0);
            }
            c.A0 = a.ReadU32((uint)(int)((c.S2 + 112)));
            if (c.A0 != c.S0)
            {
                c.A1 = 1;
                c.RA = 2147564376;
                MediEvil_game.func_8006820C(c, m);
                a.WriteU32((uint)(int)((c.S2 + 112)), c.S0);
            }
            c.RA = a.ReadU32((uint)(int)((c.SP + 28)));
            c.S2 = a.ReadU32((uint)(int)((c.SP + 24)));
            c.S1 = a.ReadU32((uint)(int)((c.SP + 20)));
            c.S0 = a.ReadU32((uint)(int)((c.SP + 16)));
            c.SP = c.SP + 32;
        }
        /// <summary>
        /// func_80056A18 always gets the word at R + 80. func_80058E2C gets R + 96 only when that
        /// word is nonzero, the same test func_80013A40 uses.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80013B74(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V0 = 528482304;
            c.V0 = a.ReadU32((uint)(int)((c.V0 + 164)));
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 20, c.RA);
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = a.ReadU32((uint)(int)((c.V0 + 144)));
            c.A0 = a.ReadU32((uint)(int)((c.S0 + 80)));
            c.RA = 2147564444;
            MediEvil_game.func_80056A18(c, m);
            c.A0 = a.ReadU32((uint)(int)((c.S0 + 96)));
            if (c.A0 != 0)
            {
                c.RA = 2147564468;
                MediEvil_game.func_80058E2C(c, m);
            }
            c.RA = a.ReadU32((uint)(int)((c.SP + 20)));
            c.S0 = a.ReadU32((uint)(int)((c.SP + 16)));
            c.SP = c.SP + 24;
        }
        /// <summary>
        /// Acts on the state byte at G + 92. States 2 and 3 each run their own sequence, and any
        /// other value only saves and restores registers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80013BC4(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.SP = c.SP - 40;
            a.WriteU32(c.SP + 24, c.S0);
            c.S0 = 528482304;
            c.V1 = a.ReadU32((uint)(int)((c.S0 + 164)));
            c.V0 = 2 | 0;
            a.WriteU32(c.SP + 36, c.RA);
            a.WriteU32(c.SP + 32, c.S2);
            a.WriteU32(c.SP + 28, c.S1);
            // The byte is sign-extended before comparing with 2 and 3, so values such as 0xFE
            // never match.
            c.A0 = (uint)(sbyte)a.ReadU8((uint)(int)((c.V1 + 92)));
            c.S1 = a.ReadU32((uint)(int)((c.V1 + 144)));
            if (c.A0 == c.V0)
            {
                c.V0 = 3 | 0;
                c.A1 = 2147614720;
                c.A1 = c.A1 - 18100;
                // State 2 sets the counter at R + 84 to -90 (stored as 4294967206) and clears R +
                // 88. func_80013DB4 then uses its negative-counter path, raising the counter by
                // one per call while its flag bit is clear.
                c.V0 = 4294967206 | 0;
                a.WriteU32((uint)(int)((c.S1 + 84)), c.V0);
                a.WriteU32((uint)(int)((c.S1 + 88)), 0);
                c.V0 = a.ReadU32((uint)(int)((c.V1 + 112)));
                c.A2 = 2;
                c.A0 = a.ReadU32((uint)(int)((c.V0 + 0)));
                c.A3 = c.A3 & 0;
                c.RA = 2147564904;
                // func_80010190 gets the object at (G + 112)[0], an address from 2147614720 -
                // 18100, 2 and 0. Its result goes to R + 92, the object func_80013DB4 later reads.
                func_80010190(c, m);
                c.A0 = 2147614720;
                c.A0 = c.A0 - 17828;
                c.A1 = c.A1 & 0;
                a.WriteU32((uint)(int)((c.S1 + 92)), c.V0);
                c.RA = 2147564924;
                MediEvil_game.func_80064148(c, m);
                c.A0 = 137;
                c.A1 = c.A1 & 0;
                c.A2 = 2147614720;
                c.A2 = c.A2 - 25376;
                c.A3 = c.S1 + 104;
                a.WriteU32((uint)(int)((c.SP + 16)), 0);
                c.RA = 2147564952;
                // func_80066E28 gets 137, 0, an address from 2147614720 - 25376, the address R +
                // 104, and a zero fifth argument at SP + 16. Its return value is stored into R +
                // 104.
                MediEvil_game.func_80066E28(c, m);
                a.WriteU32((uint)(int)((c.S1 + 104)), c.V0);
            }
            else
            {
                c.V0 = 3 | 0;
                if (c.A0 != c.V0)
                {
                    c.A0 = 46113;
                }
                else
                {
                    // State 3 first calls func_8004E730(46113, 49152, 0). The object func_80058614
                    // returns for (G + 112)[1] is kept at R + 96 and passed to func_80058BB8 with
                    // 90, 10 and 0.
                    c.A0 = 46113;
                    c.A1 = 49152 | 0;
                    c.A2 = c.A2 & 0;
                    c.RA = 2147564552;
                    MediEvil_game.func_8004E730(c, m);
                    c.V0 = a.ReadU32((uint)(int)((c.S0 + 164)));
                    c.V0 = a.ReadU32((uint)(int)((c.V0 + 112)));
                    c.A0 = a.ReadU32((uint)(int)((c.V0 + 4)));
                    c.S0 = uint.MaxValue;
                    c.RA = 2147564580;
                    MediEvil_game.func_80058614(c, m);
                    c.A0 = c.V0;
                    c.A1 = 90;
                    c.A2 = 10;
                    c.A3 = c.A3 & 0;
                    a.WriteU32((uint)(int)((c.S1 + 96)), c.A0);
                    c.RA = 2147564604;
                    MediEvil_game.func_80058BB8(c, m);
                    // Empties the slots as func_80013A40 does: non-sentinel handles go to
                    // func_8006820C with A1 = 1 and are reset to uint.MaxValue held in S0.
                    c.A0 = a.ReadU32((uint)(int)((c.S1 + 104)));
                    if (c.A0 != c.S0)
                    {
                        c.A1 = 1;
                        c.RA = 2147564628;
                        MediEvil_game.func_8006820C(c, m);
                        a.WriteU32((uint)(int)((c.S1 + 104)), c.S0);
                    }
                    c.A0 = a.ReadU32((uint)(int)((c.S1 + 108)));
                    if (c.A0 != c.S0)
                    {
                        c.A1 = 1;
                        c.RA = 2147564656;
                        MediEvil_game.func_8006820C(c, m);
                        a.WriteU32((uint)(int)((c.S1 + 108)), c.S0);
                    }
                    c.A0 = a.ReadU32((uint)(int)((c.S1 + 112)));
                    if (c.A0 != c.S0)
                    {
                        c.A1 = 1;
                        c.RA = 2147564684;
                        MediEvil_game.func_8006820C(c, m);
                        a.WriteU32((uint)(int)((c.S1 + 112)), c.S0);
                    }
                    // Three func_80066E28 calls take 157, 158 and 49 as first argument, with every
                    // other argument zero.
                    c.A0 = 157;
                    c.A1 = c.A1 & 0;
                    c.A2 = c.A1;
                    c.A3 = c.A1;
                    a.WriteU32((uint)(int)((c.SP + 16)), 0);
                    c.RA = 2147564712;
                    MediEvil_game.func_80066E28(c, m);
                    c.A0 = 158;
                    c.A1 = c.A1 & 0;
                    c.A2 = c.A1;
                    c.A3 = c.A1;
                    a.WriteU32((uint)(int)((c.SP + 16)), 0);
                    c.RA = 2147564736;
                    MediEvil_game.func_80066E28(c, m);
                    c.A0 = 49;
                    c.A1 = c.A1 & 0;
                    c.A2 = c.A1;
                    c.A3 = c.A1;
                    a.WriteU32((uint)(int)((c.SP + 16)), 0);
                    c.RA = 2147564760;
                    MediEvil_game.func_80066E28(c, m);
                    // S0 starts at 41248 + 2431 = 43679 and S2 at 43685. The loop calls
                    // func_8004E730(S0 & 0xFFFF, 49152, 0) and stops once the incremented S0
                    // exceeds S2, giving seven calls for 43679 through 43685.
                    c.S0 = 41248 | 0;
                    c.S0 = c.S0 + 2431;
                    c.S2 = c.S0 + 6;
                    while (true)
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.A0 = c.S0 & 65535;
                        c.A1 = 49152 | 0;
                        c.A2 = c.A2 & 0;
                        c.RA = 2147564784;
                        MediEvil_game.func_8004E730(c, m);
                        c.S0 = c.S0 + 1;
                        c.V0 = c.S0 & 65535;
                        c.V0 = (uint)(((uint)(c.S2) < (uint)(c.V0)) ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            break;
                        }
                        c.A1 = c.A1 & 0;
                    }
                    c.A1 = c.A1 & 0;
                    c.A0 = c.A1;
                    // Clears bit 0 of the halfword at offset 28 in the six 104-byte entries of the
                    // array at (R + 80) + 32, the entries func_80013750 flagged.
                    while (true)
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V0 = a.ReadU32((uint)(int)((c.S1 + 80)));
                        c.V1 = a.ReadU32((uint)(int)((c.V0 + 32)));
                        c.A1 = c.A1 + 1;
                        c.V1 = c.A0 + c.V1;
                        c.V0 = a.ReadU16((uint)(int)((c.V1 + 28)));
                        c.V0 = c.V0 & 65534;
                        a.WriteU16((uint)(int)((c.V1 + 28)), (ushort)c.V0);
                        c.V0 = (uint)((c.A1 < 6) ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.A0 = c.A0 + 104;
                    }
                    c.A0 = c.A0 + 104;
                }
            }
            c.RA = a.ReadU32((uint)(int)((c.SP + 36)));
            c.S2 = a.ReadU32((uint)(int)((c.SP + 32)));
            c.S1 = a.ReadU32((uint)(int)((c.SP + 28)));
            c.S0 = a.ReadU32((uint)(int)((c.SP + 24)));
            c.SP = c.SP + 40;
        }
        /// <summary>
        /// Works only inside a 40-byte frame laid out as in func_80013BC4, with S1 = R and A1 the
        /// starting counter. A1 also serves as the first byte offset. With A1 = 0 it clears bit 0
        /// in all six entries like the end of state 3, then restores S0–S2 and RA from SP + 24..36
        /// and pops the frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80013D04_td(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.A0 = c.A1;
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = a.ReadU32((uint)(int)((c.S1 + 80)));
                c.V1 = a.ReadU32((uint)(int)((c.V0 + 32)));
                c.A1 = c.A1 + 1;
                c.V1 = c.A0 + c.V1;
                c.V0 = a.ReadU16((uint)(int)((c.V1 + 28)));
                c.V0 = c.V0 & 65534;
                a.WriteU16((uint)(int)((c.V1 + 28)), (ushort)c.V0);
                c.V0 = (uint)((c.A1 < 6) ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                c.A0 = c.A0 + 104;
            }
            c.A0 = c.A0 + 104;
            c.RA = a.ReadU32((uint)(int)((c.SP + 36)));
            c.S2 = a.ReadU32((uint)(int)((c.SP + 32)));
            c.S1 = a.ReadU32((uint)(int)((c.SP + 28)));
            c.S0 = a.ReadU32((uint)(int)((c.SP + 24)));
            c.SP = c.SP + 40;
        }
        /// <summary>
        /// Advances the counter n at R + 84 and derives the word at R + 88 from it. The upper
        /// halfword then drives offset 44 of the object whose pointer sits at (R + 92) + 44.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80013DB4(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V0 = 528482304;
            c.V0 = a.ReadU32((uint)(int)((c.V0 + 164)));
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 20, c.RA);
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = a.ReadU32((uint)(int)((c.V0 + 144)));
            // A zero counter also resets R + 88, so the 0..14 phase below accumulates from zero.
            c.V0 = a.ReadU32((uint)(int)((c.S0 + 84)));
            if (c.V0 == 0)
            {
                a.WriteU32((uint)(int)((c.S0 + 88)), 0);
            }
            c.A3 = a.ReadU32((uint)(int)((c.S0 + 84)));
            // For n in 0..14, R + 88 grows by func_8005AF44(0, 7168, 15, n). From 15 on it shrinks
            // by func_8005AF44(0, 7168, 7, n - 15); at n = 22 that last argument is 7.
            if ((int)c.A3 >= 0)
            {
                c.V0 = (uint)(((int)(c.A3) < (int)(15)) ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.A0 = 0;
                    c.A1 = 7168;
                    c.A2 = 7;
                    c.A3 = c.A3 - 15;
                    c.RA = 2147565232;
                    MediEvil_game.func_8005AF44(c, m);
                    c.V1 = a.ReadU32((uint)(int)((c.S0 + 88)));
                    c.V1 = c.V1 - c.V0;
                }
                else
                {
                    c.A0 = 0;
                    c.A1 = 7168;
                    c.A2 = 15;
                    c.RA = 2147565204;
                    MediEvil_game.func_8005AF44(c, m);
                    c.V1 = a.ReadU32((uint)(int)((c.S0 + 88)));
                    c.V1 = c.V1 + c.V0;
                }
                a.WriteU32((uint)(int)((c.S0 + 88)), c.V1);
            }
            else
            {
                c.V0 = (uint)(((int)(c.A3) < (int)(15)) ? 1 : 0);
                c.A1 = 3054174208;
                c.A1 = c.A1 | 24759;
                // A0 = -n. The high word of A0 times the constant built in A1, plus A0, shifted
                // right 5 and sign-corrected, gives q, and q·3·15 is subtracted, leaving r. For n
                // = -90: q = 2 and r = 0; for n = -60: q = 1 and r = 15.
                c.A0 = 0u - c.A3;
                {
                long p = (long)(int)c.A0 * (long)(int)c.A1;
                c.LO = (uint)(p & 0xffffffff);
                c.HI = (uint)(p >> 32);
                }
                c.V1 = (uint)((int)c.A0 >> 31);
                c.T0 = c.HI;
                c.V0 = c.T0 + c.A0;
                c.V0 = (uint)((int)c.V0 >> 5);
                c.V0 = c.V0 - c.V1;
                c.V1 = c.V0 << 1;
                c.V1 = c.V1 + c.V0;
                c.V0 = c.V1 << 4;
                c.V0 = c.V0 - c.V1;
                c.A0 = c.A0 - c.V0;
                // r << 11 goes through the same quotient steps; r = 15 gives 30720 and then 682.
                // The result is masked to 0..4095 and indexes 4-byte entries of the table at
                // 2148401152 + 4576.
                c.A0 = c.A0 << 11;
                {
                long p = (long)(int)c.A0 * (long)(int)c.A1;
                c.LO = (uint)(p & 0xffffffff);
                c.HI = (uint)(p >> 32);
                }
                c.V1 = 2148401152;
                c.V1 = c.V1 + 4576;
                c.T0 = c.HI;
                c.V0 = c.T0 + c.A0;
                c.V0 = (uint)((int)c.V0 >> 5);
                c.A0 = (uint)((int)c.A0 >> 31);
                c.V0 = c.V0 - c.A0;
                c.V0 = c.V0 & 4095;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                // The entry is read as a signed halfword and multiplied by 125 (31·4 + 1), then by
                // 256, so by 32000 in all; an entry of 1 gives R + 88 = 32000.
                c.V1 = (uint)(short)a.ReadU16((uint)(int)((c.V0 + 0)));
                c.V0 = c.V1 << 5;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 8;
                a.WriteU32((uint)(int)((c.S0 + 88)), c.V0);
            }
            // The counter advances by one only while bit 256 of the word at 2148466688 - 4572 is
            // clear.
            c.V0 = 2148466688;
            c.V0 = a.ReadU32((uint)(int)((c.V0 - 4572)));
            c.V0 = c.V0 & 256;
            if (c.V0 == 0)
            {
                c.V0 = a.ReadU32((uint)(int)((c.S0 + 84)));
                c.V0 = c.V0 + 1;
                a.WriteU32((uint)(int)((c.S0 + 84)), c.V0);
            }
            c.V1 = a.ReadU32((uint)(int)((c.S0 + 84)));
            c.V0 = 22 | 0;
            // Unless n is exactly 22, the signed halfword at R + 90 times 125, shifted right
            // arithmetically by 6, goes to offset 44 of the object at (R + 92) + 44. A halfword of
            // 64 gives 125.
            if (c.V1 != c.V0)
            {
                c.A0 = 3 | 0;
                c.V1 = (uint)(short)a.ReadU16((uint)(int)((c.S0 + 90)));
                c.A0 = a.ReadU32((uint)(int)((c.S0 + 92)));
                c.V0 = c.V1 << 5;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V1 = a.ReadU32((uint)(int)((c.A0 + 44)));
                c.V0 = (uint)((int)c.V0 >> 6);
                a.WriteU32((uint)(int)((c.V1 + 44)), c.V0);
            }
            else
            {
                // At n = 22 it instead calls func_80046D74(3, 1) and sets bit 256 in the halfword
                // at offset 10 of the R + 92 object.
                c.A0 = 3 | 0;
                c.A1 = 1;
                c.RA = 2147565312;
                MediEvil_game.func_80046D74(c, m);
                c.V1 = a.ReadU32((uint)(int)((c.S0 + 92)));
                c.V0 = a.ReadU16((uint)(int)((c.V1 + 10)));
                c.V0 = c.V0 | 256;
                a.WriteU16((uint)(int)((c.V1 + 10)), (ushort)c.V0);
            }
            // Restores RA and S0 and pops the 24-byte frame.
            c.RA = a.ReadU32((uint)(int)((c.SP + 20)));
            c.S0 = a.ReadU32((uint)(int)((c.SP + 16)));
            c.SP = c.SP + 24;
        }
    }
}
