/*
 * Four routines that update game objects by working on emulated registers (CpuContext) and memory
 * (PSMemory). They pass arguments in registers and on a stack at c.SP, the way the MediEvil_game
 * routines they call expect. func_800143D4_dc advances a 16-bit counter on an object reached
 * through a pointer chain, may count down and detach a linked record, resets a matrix and passes
 * it with the counter to func_800A4F4C. func_800144D0 compares two 16-bit values on a 4096-step
 * circle and, when they are under 512 apart, builds a stack descriptor and passes it to
 * func_800168A4, keeping a handle at object offset 284. Both can end by clearing word 20 and
 * calling func_80046D74 with 5 and 1, while func_80014468_dc and func_800145B0_dc run their tails
 * on registers and a frame set up by code entered earlier.
 */
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using System.Runtime.CompilerServices;
namespace Recompiled
{
    public static partial class MediEvil_dc
    {
        /// <summary>
        /// Works on the object whose pointer sits at offset 144 of the record pointed to by the
        /// word at 528482304+164, kept in S0; S0 and RA are saved in a 24-byte frame and restored
        /// before return, and V0 is 0 on exit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800143D4_dc(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException when m is any other IMemory implementation.
            PSMemory mem = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = mem.ReadU32(c.V0 + 164u);
            // RA goes to SP+20 and S0 to SP+16 so the calls below may overwrite both registers.
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 20u, c.RA);
            mem.WriteU32(c.SP + 16u, c.S0);
            c.S0 = mem.ReadU32(c.V0 + 144u);
            c.V0 = mem.ReadU16(c.S0 + 292u);
            c.V1 = mem.ReadU32(c.S0 + 296u);
            // The halfword at 292 grows by 256 per call and wraps in 16 bits, so 65280 becomes 0
            // and the value repeats every 256 calls.
            c.V0 = c.V0 + 256u;
            mem.WriteU16(c.S0 + 292u, (ushort)c.V0);
            c.V0 = 1u;
            // The countdown runs only when the word at 296 equals 1; any other value goes straight
            // to the matrix reset with V0 = 4096.
            if (c.V1 != c.V0)
            {
                c.V0 = 4096u;
            }
            else
            {
                c.V0 = 4096u;
                c.A1 = mem.ReadU32(c.S0 + 288u);
                c.V0 = mem.ReadU16(c.A1 + 8u);
                // Takes 100 off the halfword at offset 8 of the record that 288 points to and
                // clamps at zero by testing the low 16 bits as signed: 250 gives 150, while 80
                // gives -20, whose shifted value is negative, so 0 is stored.
                c.V1 = c.V0 - 100u;
                c.V0 = c.V1 << 16;
                if ((int)c.V0 <= 0)
                {
                    c.A0 = 0u;
                }
                else
                {
                    c.A0 = 0u;
                    c.A0 = c.V1;
                }
                mem.WriteU16(c.A1 + 8u, (ushort)c.A0);
                c.V1 = mem.ReadU32(c.S0 + 288u);
                c.V0 = 2u;
                // Offset 10 of the same record is set to 2 each time the countdown runs, whatever
                // the count.
                mem.WriteU16(c.V1 + 10u, (ushort)c.V0);
                c.V0 = mem.ReadU32(c.S0 + 288u);
                c.V0 = mem.ReadU16(c.V0 + 8u);
                // A count that has reached zero detaches the record: word 20 of the object is
                // cleared, the 16 bit is set in the record's word 4, pointer 288 is zeroed and
                // func_80046D74 gets A0 = 5, A1 = 1.
                if (c.V0 != 0u)
                {
                    c.V0 = 4096u;
                }
                else
                {
                    c.V0 = 4096u;
                    // The record pointer is read into V1 before 288 is zeroed, because the flag
                    // write still goes through it afterwards.
                    c.V1 = mem.ReadU32(c.S0 + 288u);
                    c.A0 = 5u;
                    mem.WriteU32(c.S0 + 20u, 0u);
                    c.V0 = mem.ReadU32(c.V1 + 4u);
                    c.A1 = 1u;
                    c.V0 = c.V0 | 16u;
                    mem.WriteU32(c.V1 + 4u, c.V0);
                    mem.WriteU32(c.S0 + 288u, 0u);
                    // RA is loaded before each call so the callee sees a return address; the C#
                    // call itself returns to the next line.
                    c.RA = 2147566716u;
                    MediEvil_game.func_80046D74(c, m);
                    // V0 is set to 4096 again so the reset below does not use whatever
                    // func_80046D74 left in it.
                    c.V0 = 4096u;
                }
            }
            // Every path arrives here with V0 = 4096: words 24 and 32 get 4096, words 28 and 36
            // get 0 and halfword 40 gets 4096; read as nine halfwords from 24 to 40 with each
            // word's low half first, that is 4096 on the diagonal of a 3x3 matrix and 0 elsewhere.
            mem.WriteU32(c.S0 + 24u, c.V0);
            mem.WriteU32(c.S0 + 32u, c.V0);
            mem.WriteU16(c.S0 + 40u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S0 + 292u);
            c.A0 = 2148466688u;
            mem.WriteU32(c.S0 + 28u, 0u);
            mem.WriteU32(c.S0 + 36u, 0u);
            // Copies the counter from 292 into halfwords 0, 8 and 16 of the block at
            // 2148466688+14788.
            mem.WriteU16(c.A0 + 14788u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S0 + 292u);
            c.A0 = c.A0 + 14788u;
            mem.WriteU16(c.A0 + 8u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S0 + 292u);
            // func_800A4F4C receives the block in A0 and the matrix at S0+24 in A1, and is called
            // only after both are filled.
            c.A1 = c.S0 + 24u;
            mem.WriteU16(c.A0 + 16u, (ushort)c.V0);
            c.RA = 2147566780u;
            MediEvil_game.func_800A4F4C(c, m);
            // Restores RA and S0, returns 0 in V0 and pops the 24 bytes.
            c.RA = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.V0 = 0u;
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Runs the tail of func_800143D4_dc from where the record is detached, setting up nothing
        /// itself: S0 must be the object, V1 the record from 288, V0 the word read from the
        /// record's offset 4, A0 the first argument for func_80046D74 (5 on the path in
        /// func_800143D4_dc), and RA and S0 must already sit at SP+20 and SP+16 of a 24-byte frame,
        /// which it pops.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014468_dc(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.A1 = 1u;
            // Sets the 16 bit in the record's word 4 and clears pointer 288, as the full routine
            // does when the count reaches zero.
            c.V0 = c.V0 | 16u;
            mem.WriteU32(c.V1 + 4u, c.V0);
            mem.WriteU32(c.S0 + 288u, 0u);
            c.RA = 2147566716u;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 4096u;
            // Same matrix reset, counter copies and func_800A4F4C call as the end of
            // func_800143D4_dc.
            mem.WriteU32(c.S0 + 24u, c.V0);
            mem.WriteU32(c.S0 + 32u, c.V0);
            mem.WriteU16(c.S0 + 40u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S0 + 292u);
            c.A0 = 2148466688u;
            mem.WriteU32(c.S0 + 28u, 0u);
            mem.WriteU32(c.S0 + 36u, 0u);
            mem.WriteU16(c.A0 + 14788u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S0 + 292u);
            c.A0 = c.A0 + 14788u;
            mem.WriteU16(c.A0 + 8u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S0 + 292u);
            c.A1 = c.S0 + 24u;
            mem.WriteU16(c.A0 + 16u, (ushort)c.V0);
            c.RA = 2147566780u;
            MediEvil_game.func_800A4F4C(c, m);
            c.RA = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.V0 = 0u;
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Works on the object S1 found through 528482304+164 then offset 144, and on S5, the word
        /// at offset 1328 of the record pointed to by 2148466688-9412; RA and S0 to S5 are saved in
        /// a 136-byte frame whose lower part holds argument and result blocks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800144D0(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 136u;
            c.A2 = c.SP + 96u;
            mem.WriteU32(c.SP + 112u, c.S2);
            c.S2 = 528482304u;
            mem.WriteU32(c.SP + 120u, c.S4);
            c.S4 = 2148466688u;
            c.V0 = mem.ReadU32(c.S2 + 164u);
            c.V1 = mem.ReadU32(c.S4 - 9412u);
            c.A3 = 0u;
            mem.WriteU32(c.SP + 128u, c.RA);
            mem.WriteU32(c.SP + 124u, c.S5);
            mem.WriteU32(c.SP + 116u, c.S3);
            mem.WriteU32(c.SP + 108u, c.S1);
            mem.WriteU32(c.SP + 104u, c.S0);
            // S0 below is not the object but the pointer at offset 144 of the record that the
            // object's first word points to.
            c.S1 = mem.ReadU32(c.V0 + 144u);
            c.S5 = mem.ReadU32(c.V1 + 1328u);
            c.V0 = mem.ReadU32(c.S1);
            c.A1 = c.S5 + 36u;
            c.S0 = mem.ReadU32(c.V0 + 144u);
            c.A0 = c.V0 + 36u;
            c.RA = 2147566884u;
            // func_8003B088 gets A0 = offset 36 of that first-word record, A1 = S5+36, A2 = SP+96
            // and A3 = 0; the halfword at SP+98 is then taken as filled by it.
            MediEvil_game.func_8003B088(c, m);
            c.V0 = mem.ReadU16(c.SP + 98u);
            c.S3 = 1u;
            // Stores that halfword at offset 4 of S0 and 1 at offset 6; S3 keeps the 1 for the
            // descriptor below.
            mem.WriteU16(c.S0 + 4u, (ushort)c.V0);
            mem.WriteU16(c.S0 + 6u, (ushort)c.S3);
            c.V0 = mem.ReadU32(c.S1);
            c.V1 = mem.ReadU32(c.V0 + 128u);
            c.V0 = mem.ReadU16(c.SP + 98u);
            c.V1 = mem.ReadU16(c.V1 + 66u);
            // Absolute difference between the SP+98 halfword and halfword 66 of the record at
            // offset 128 of the first-word record: the mask from the signed 16-bit difference is
            // all ones or zero, and xor then subtract negates only negative results, so 100
            // against 300 gives -200, then 200.
            c.A0 = c.V0 - c.V1;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.V0 - c.V1;
            c.V0 = (uint)((int)c.V0 >> 31);
            c.A0 = c.A0 ^ c.V0;
            c.A0 = c.A0 - c.V0;
            c.V0 = c.A0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            // Folds the difference onto a 4096-step circle: up to 2048 it stays, above that it
            // becomes 4096 minus it, so 100 against 4000 gives 3900 and then 196.
            c.V0 = (uint)((int)c.V0 < 2049 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V1 = c.A0;
            }
            else
            {
                c.V1 = c.A0;
                c.V0 = 4096u;
                c.V1 = c.V0 - c.A0;
            }
            c.V0 = c.V1 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            // Only a folded difference under 512 builds the descriptor; otherwise control goes
            // straight to the keep-or-release check.
            c.V0 = (uint)((int)c.V0 < 512 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = 90u;
            }
            else
            {
                c.V0 = 90u;
                // Starts the descriptor at SP+16 with 90 at 16 and zeros at 20 to 30;
                // func_800145B0_dc enters after the writes at 16 to 24.
                mem.WriteU16(c.SP + 16u, (ushort)c.V0);
                mem.WriteU16(c.SP + 20u, (ushort)0);
                mem.WriteU16(c.SP + 22u, (ushort)0);
                mem.WriteU16(c.SP + 24u, (ushort)0);
                mem.WriteU16(c.SP + 28u, (ushort)0);
                mem.WriteU16(c.SP + 30u, (ushort)0);
                c.RA = 2147567036u;
                MediEvil_game.func_800A43B8(c, m);
                // Keeps the low 7 bits of func_800A43B8's result and adds 256, so SP+32 gets 256
                // to 383.
                c.V0 = c.V0 & 127u;
                c.V0 = c.V0 + 256u;
                c.V1 = mem.ReadU32(c.S4 - 9412u);
                c.A0 = c.SP + 72u;
                mem.WriteU16(c.SP + 32u, (ushort)c.V0);
                c.V0 = mem.ReadU32(c.S2 + 164u);
                c.S0 = c.SP + 56u;
                mem.WriteU16(c.SP + 36u, (ushort)0);
                mem.WriteU16(c.SP + 38u, (ushort)0);
                mem.WriteU16(c.SP + 40u, (ushort)0);
                // Block at SP+72 for func_8003B578: 1 at 72, offset 36 of the record at
                // 528482304+164 at 76, the word at 1328 read afresh at 80, 0 at 84, 60 at 86, and
                // at 92 the address SP+56 where three words are expected back.
                mem.WriteU16(c.SP + 72u, (ushort)c.S3);
                c.V1 = mem.ReadU32(c.V1 + 1328u);
                c.V0 = c.V0 + 36u;
                mem.WriteU32(c.SP + 76u, c.V0);
                c.V0 = 60u;
                mem.WriteU16(c.SP + 84u, (ushort)0);
                mem.WriteU32(c.SP + 92u, c.S0);
                mem.WriteU16(c.SP + 86u, (ushort)c.V0);
                mem.WriteU32(c.SP + 80u, c.V1);
                c.RA = 2147567116u;
                MediEvil_game.func_8003B578(c, m);
                c.RA = 2147567124u;
                MediEvil_game.func_800A43B8(c, m);
                // Each of the words at SP+56, 60 and 64 moves by (r & 127) - 64 for a fresh
                // func_800A43B8 result r, a shift of -64 to 63; r = 10 moves a word by -54.
                c.V1 = mem.ReadU32(c.SP + 56u);
                c.V0 = c.V0 & 127u;
                c.V1 = c.V1 - 64u;
                c.V1 = c.V1 + c.V0;
                mem.WriteU32(c.SP + 56u, c.V1);
                c.RA = 2147567148u;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = mem.ReadU32(c.SP + 60u);
                c.V0 = c.V0 & 127u;
                c.V1 = c.V1 - 64u;
                c.V1 = c.V1 + c.V0;
                mem.WriteU32(c.SP + 60u, c.V1);
                c.RA = 2147567172u;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 = c.V0 & 127u;
                c.A2 = mem.ReadU32(c.SP + 64u);
                c.A1 = mem.ReadU32(c.S2 + 164u);
                c.A2 = c.A2 - 64u;
                c.A2 = c.A2 + c.V0;
                // Words 36, 40 and 44 of the record at 528482304+164 are then subtracted, making
                // the triple relative to that record; func_800A4B9C gets it as both A0 and A1, so
                // it works in place.
                c.V0 = mem.ReadU32(c.SP + 56u);
                mem.WriteU32(c.SP + 64u, c.A2);
                c.V1 = mem.ReadU32(c.A1 + 36u);
                c.V0 = c.V0 - c.V1;
                mem.WriteU32(c.SP + 56u, c.V0);
                c.V0 = mem.ReadU32(c.SP + 60u);
                c.V1 = mem.ReadU32(c.A1 + 40u);
                c.A0 = c.S0;
                c.V0 = c.V0 - c.V1;
                mem.WriteU32(c.SP + 60u, c.V0);
                c.V0 = mem.ReadU32(c.A1 + 44u);
                c.A1 = c.A0;
                c.A2 = c.A2 - c.V0;
                mem.WriteU32(c.SP + 64u, c.A2);
                c.RA = 2147567256u;
                MediEvil_game.func_800A4B9C(c, m);
                // Scales each word by 15/1024: times 16 minus once, then an unsigned shift right
                // by 10, so 4096 gives 61440 and then 60; the low halves land at SP+44, 46 and 48.
                c.V1 = mem.ReadU32(c.SP + 56u);
                c.V0 = c.V1 << 4;
                c.V0 = c.V0 - c.V1;
                c.V1 = mem.ReadU32(c.SP + 60u);
                c.V0 = c.V0 >> 10;
                mem.WriteU16(c.SP + 44u, (ushort)c.V0);
                c.V0 = c.V1 << 4;
                c.V0 = c.V0 - c.V1;
                c.V1 = mem.ReadU32(c.SP + 64u);
                c.V0 = c.V0 >> 10;
                mem.WriteU16(c.SP + 46u, (ushort)c.V0);
                c.V0 = c.V1 << 4;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 >> 10;
                mem.WriteU16(c.SP + 48u, (ushort)c.V0);
                c.RA = 2147567324u;
                MediEvil_game.func_800A43B8(c, m);
                // Computes r mod 5 for a new result r: the high word of r times 1717986919,
                // shifted right once and corrected by r's sign, is r / 5, and r - 5*(r/5) is the
                // remainder; r = 12 gives high word 4, quotient 2, remainder 2.
                c.V1 = 1717960704u;
                c.V1 = c.V1 | 26215u;
                long product = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.A0 = c.S1 + 300u;
                c.A1 = c.SP + 16u;
                c.V1 = (uint)((int)c.V0 >> 31);
                c.T0 = c.HI;
                c.A2 = (uint)((int)c.T0 >> 1);
                c.A2 = c.A2 - c.V1;
                c.V1 = c.A2 << 2;
                c.V1 = c.V1 + c.A2;
                c.V0 = c.V0 - c.V1;
                // The remainder times 4 indexes a word table at 2147614720-15660; the chosen word
                // fills SP+52, the descriptor's last field.
                c.V1 = 2147614720u;
                c.V1 = c.V1 - 15660u;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = mem.ReadU32(c.V0);
                c.A2 = 1u;
                mem.WriteU32(c.SP + 52u, c.V0);
                c.RA = 2147567404u;
                // func_800168A4 gets the object's offset 300 in A0, the descriptor at SP+16 in A1
                // and 1 in A2.
                func_800168A4(c, m);
                c.V1 = mem.ReadU32(c.S1 + 284u);
                c.V0 = uint.MaxValue;
                // Offset 284 holds a handle where all ones means none; when empty, func_80048548
                // is called with 166 and 1 and its V0 is stored there, so later calls reuse it.
                if (c.V1 != c.V0)
                {
                    c.V0 = 2148466688u;
                }
                else
                {
                    c.V0 = 2148466688u;
                    c.A0 = 166u;
                    c.A1 = 1u;
                    c.RA = 2147567432u;
                    MediEvil_game.func_80048548(c, m);
                    mem.WriteU32(c.S1 + 284u, c.V0);
                    c.V0 = 2148466688u;
                }
                // func_80023058 with A0 = 1, A1 = 0 runs only when the low two bits of the word at
                // 2148466688-4580 are zero, e.g. for 8 but not 9.
                c.V0 = mem.ReadU32(c.V0 - 4580u);
                c.V0 = c.V0 & 3u;
                if (c.V0 != 0u)
                {
                    c.V0 = 528482304u;
                }
                else
                {
                    c.V0 = 528482304u;
                    c.A0 = 1u;
                    c.A1 = 0u;
                    c.RA = 2147567472u;
                    MediEvil_game.func_80023058(c, m);
                }
            }
            // Reached on every path: the object is kept only if the signed halfword at 98 of the
            // record at 528482304+164 is above zero and the signed byte at S5+54 is not negative;
            // a halfword of zero or less skips the byte read.
            c.V0 = 528482304u;
            c.V0 = mem.ReadU32(c.V0 + 164u);
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 98u);
            bool keepObject = false;
            if ((int)c.V0 > 0)
            {
                c.V0 = (uint)(sbyte)mem.ReadU8(c.S5 + 54u);
                keepObject = (int)c.V0 >= 0;
            }
            if (!keepObject)
            {
                // Otherwise a held handle goes to func_8006820C with A1 = 1 and 284 is reset to
                // all ones; either way word 20 is cleared and func_80046D74 gets 5 and 1.
                c.A0 = mem.ReadU32(c.S1 + 284u);
                c.S0 = uint.MaxValue;
                if (c.A0 == c.S0)
                {
                    mem.WriteU32(c.S1 + 20u, 0u);
                }
                else
                {
                    mem.WriteU32(c.S1 + 20u, 0u);
                    c.A1 = 1u;
                    c.RA = 2147567540u;
                    MediEvil_game.func_8006820C(c, m);
                    mem.WriteU32(c.S1 + 284u, c.S0);
                }
                c.A0 = 5u;
                c.A1 = 1u;
                c.RA = 2147567556u;
                MediEvil_game.func_80046D74(c, m);
            }
            // Restores S0 to S5 and RA, returns 0 in V0 and pops 136 bytes.
            c.RA = mem.ReadU32(c.SP + 128u);
            c.S5 = mem.ReadU32(c.SP + 124u);
            c.S4 = mem.ReadU32(c.SP + 120u);
            c.S3 = mem.ReadU32(c.SP + 116u);
            c.S2 = mem.ReadU32(c.SP + 112u);
            c.S1 = mem.ReadU32(c.SP + 108u);
            c.S0 = mem.ReadU32(c.SP + 104u);
            c.V0 = 0u;
            c.SP = c.SP + 136u;
        }
        /// <summary>
        /// Runs func_800144D0 from inside its descriptor setup with no frame of its own: the
        /// 136-byte frame must already hold RA and S0 to S5, SP+16 to SP+24 must be written, S1
        /// must be the object, S2 = 528482304, S4 = 2148466688, S3 the value for SP+72 (1 in
        /// func_800144D0) and S5 the record from offset 1328.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800145B0_dc(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            mem.WriteU16(c.SP + 28u, (ushort)0);
            mem.WriteU16(c.SP + 30u, (ushort)0);
            c.RA = 2147567036u;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 127u;
            c.V0 = c.V0 + 256u;
            c.V1 = mem.ReadU32(c.S4 - 9412u);
            c.A0 = c.SP + 72u;
            mem.WriteU16(c.SP + 32u, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.S2 + 164u);
            c.S0 = c.SP + 56u;
            mem.WriteU16(c.SP + 36u, (ushort)0);
            mem.WriteU16(c.SP + 38u, (ushort)0);
            mem.WriteU16(c.SP + 40u, (ushort)0);
            mem.WriteU16(c.SP + 72u, (ushort)c.S3);
            c.V1 = mem.ReadU32(c.V1 + 1328u);
            c.V0 = c.V0 + 36u;
            mem.WriteU32(c.SP + 76u, c.V0);
            c.V0 = 60u;
            mem.WriteU16(c.SP + 84u, (ushort)0);
            mem.WriteU32(c.SP + 92u, c.S0);
            mem.WriteU16(c.SP + 86u, (ushort)c.V0);
            mem.WriteU32(c.SP + 80u, c.V1);
            c.RA = 2147567116u;
            MediEvil_game.func_8003B578(c, m);
            c.RA = 2147567124u;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = mem.ReadU32(c.SP + 56u);
            c.V0 = c.V0 & 127u;
            c.V1 = c.V1 - 64u;
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.SP + 56u, c.V1);
            c.RA = 2147567148u;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = mem.ReadU32(c.SP + 60u);
            c.V0 = c.V0 & 127u;
            c.V1 = c.V1 - 64u;
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.SP + 60u, c.V1);
            c.RA = 2147567172u;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 127u;
            c.A2 = mem.ReadU32(c.SP + 64u);
            c.A1 = mem.ReadU32(c.S2 + 164u);
            c.A2 = c.A2 - 64u;
            c.A2 = c.A2 + c.V0;
            c.V0 = mem.ReadU32(c.SP + 56u);
            mem.WriteU32(c.SP + 64u, c.A2);
            c.V1 = mem.ReadU32(c.A1 + 36u);
            c.V0 = c.V0 - c.V1;
            mem.WriteU32(c.SP + 56u, c.V0);
            c.V0 = mem.ReadU32(c.SP + 60u);
            c.V1 = mem.ReadU32(c.A1 + 40u);
            c.A0 = c.S0;
            c.V0 = c.V0 - c.V1;
            mem.WriteU32(c.SP + 60u, c.V0);
            c.V0 = mem.ReadU32(c.A1 + 44u);
            c.A1 = c.A0;
            c.A2 = c.A2 - c.V0;
            mem.WriteU32(c.SP + 64u, c.A2);
            c.RA = 2147567256u;
            MediEvil_game.func_800A4B9C(c, m);
            c.V1 = mem.ReadU32(c.SP + 56u);
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V1 = mem.ReadU32(c.SP + 60u);
            c.V0 = c.V0 >> 10;
            mem.WriteU16(c.SP + 44u, (ushort)c.V0);
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V1 = mem.ReadU32(c.SP + 64u);
            c.V0 = c.V0 >> 10;
            mem.WriteU16(c.SP + 46u, (ushort)c.V0);
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 >> 10;
            mem.WriteU16(c.SP + 48u, (ushort)c.V0);
            c.RA = 2147567324u;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = 1717960704u;
            c.V1 = c.V1 | 26215u;
            long product = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.A0 = c.S1 + 300u;
            c.A1 = c.SP + 16u;
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T0 = c.HI;
            c.A2 = (uint)((int)c.T0 >> 1);
            c.A2 = c.A2 - c.V1;
            c.V1 = c.A2 << 2;
            c.V1 = c.V1 + c.A2;
            c.V0 = c.V0 - c.V1;
            c.V1 = 2147614720u;
            c.V1 = c.V1 - 15660u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = mem.ReadU32(c.V0);
            c.A2 = 1u;
            mem.WriteU32(c.SP + 52u, c.V0);
            c.RA = 2147567404u;
            func_800168A4(c, m);
            // Same lazy creation of the handle at 284 as in func_800144D0.
            c.V1 = mem.ReadU32(c.S1 + 284u);
            c.V0 = uint.MaxValue;
            if (c.V1 != c.V0)
            {
                c.V0 = 2148466688u;
            }
            else
            {
                c.V0 = 2148466688u;
                c.A0 = 166u;
                c.A1 = 1u;
                c.RA = 2147567432u;
                MediEvil_game.func_80048548(c, m);
                mem.WriteU32(c.S1 + 284u, c.V0);
                c.V0 = 2148466688u;
            }
            c.V0 = mem.ReadU32(c.V0 - 4580u);
            c.V0 = c.V0 & 3u;
            if (c.V0 != 0u)
            {
                c.V0 = 528482304u;
            }
            else
            {
                c.V0 = 528482304u;
                c.A0 = 1u;
                c.A1 = 0u;
                c.RA = 2147567472u;
                MediEvil_game.func_80023058(c, m);
                // V0 is set back to 528482304 after the call so the check below reads through
                // 528482304+164 on both branches.
                c.V0 = 528482304u;
            }
            // The keep-or-release check and the restores that pop the 136-byte frame match the end
            // of func_800144D0.
            c.V0 = mem.ReadU32(c.V0 + 164u);
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 98u);
            bool keepObject = false;
            if ((int)c.V0 > 0)
            {
                c.V0 = (uint)(sbyte)mem.ReadU8(c.S5 + 54u);
                keepObject = (int)c.V0 >= 0;
            }
            if (!keepObject)
            {
                c.A0 = mem.ReadU32(c.S1 + 284u);
                c.S0 = uint.MaxValue;
                if (c.A0 == c.S0)
                {
                    mem.WriteU32(c.S1 + 20u, 0u);
                }
                else
                {
                    mem.WriteU32(c.S1 + 20u, 0u);
                    c.A1 = 1u;
                    c.RA = 2147567540u;
                    MediEvil_game.func_8006820C(c, m);
                    mem.WriteU32(c.S1 + 284u, c.S0);
                }
                c.A0 = 5u;
                c.A1 = 1u;
                c.RA = 2147567556u;
                MediEvil_game.func_80046D74(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 128u);
            c.S5 = mem.ReadU32(c.SP + 124u);
            c.S4 = mem.ReadU32(c.SP + 120u);
            c.S3 = mem.ReadU32(c.SP + 116u);
            c.S2 = mem.ReadU32(c.SP + 112u);
            c.S1 = mem.ReadU32(c.SP + 108u);
            c.S0 = mem.ReadU32(c.SP + 104u);
            c.V0 = 0u;
            c.SP = c.SP + 136u;
        }
    }
}
