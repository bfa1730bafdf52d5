/*
 * Runs a pool of 64-byte slots belonging to an object record whose address arrives in A0. In that
 * record, the halfword at +0 holds flags, +2 holds the slot count and the word at +120 holds the
 * slot array base. func_8001682C resets the pool: it zeroes the spawn cursor at +110 and each
 * slot's +2 halfword, and sets each slot's byte +1 from the result of func_800A43B8. func_800168A4
 * claims slots in turn through that cursor, wrapping at the count. It fills each slot from a
 * template record and from a shared random state, with the object flags choosing, field by field,
 * random or template values. func_80016D28 steps every slot whose +2 halfword is nonzero: it
 * counts that halfword down, moves the slot and retires it on the tests the flags enable.
 * Arguments pass in A0..A3 and results in V0; each function saves RA and the S registers it uses
 * on the emulated stack and restores them before returning.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_dc
    {
        /// <summary>
        /// Resets the slot pool of the object in A0. The slot count comes from the halfword at A0+2
        /// and the array base from the word at A0+120; slots are 64 bytes apart.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001682C(CpuContext c, IMemory m)
        {
            PSMemory pSMemory = (PSMemory)m;
            // Reserves a 32-byte frame and saves RA, S1 and S0, so the caller's values survive the
            // call to func_800A43B8 below.
            c.SP = c.SP - 32u;
            pSMemory.WriteU32(c.SP + 24, c.RA);
            pSMemory.WriteU32(c.SP + 20, c.S1);
            pSMemory.WriteU32(c.SP + 16, c.S0);
            // S1 holds the slot count. As an unsigned halfword it is 0..65535, and the zero case
            // is routed around the loop so count-1 never wraps into a huge iteration count.
            c.S1 = pSMemory.ReadU16(c.A0 + 2);
            c.V1 = pSMemory.ReadU32(c.A0 + 120);
            // Resets the spawn cursor that func_800168A4 reads and advances, so the next spawn
            // starts at slot 0.
            pSMemory.WriteU16(c.A0 + 110, 0);
            c.V0 = c.S1;
            if (c.V0 == 0)
            {
                c.S1 = c.S1 - 1;
            }
            else
            {
                // S1 becomes count-1, and the loop breaks when S1 is already zero before
                // decrementing, so the body runs exactly count times. For a count of 3, S1 goes 2,
                // 1, 0 and the third pass exits.
                c.S1 = c.S1 - 1;
                // S0 walks byte +1 of each slot, so S0+1 is the slot's +2 halfword.
                c.S0 = c.V1 + 1;
                while (true)
                {
                    // Lets pending interrupts be serviced on every pass of this loop.
                    Interrupts.Poll(c, m);
                    // Zeroing the +2 halfword marks the slot empty, because func_80016D28 skips
                    // any slot whose signed +2 halfword is zero.
                    pSMemory.WriteU16(c.S0 + 1, 0);
                    c.RA = 2147575904u;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V1 = c.V0;
                    // Computes V1 % 4 with truncation toward zero: a negative value gets 3 added
                    // before the arithmetic shift so the quotient rounds toward zero. For 7:
                    // 7>>2=1 and 7-4=3. For -7: (-7+3)>>2=-1 and -7-(-4)=-3. The result always
                    // lies in -3..3.
                    if ((int)c.V1 >= 0)
                    {
                        c.V0 = (uint)((int)c.V0 >> 2);
                    }
                    else
                    {
                        c.V0 = (uint)((int)c.V0 >> 2);
                        c.V0 = c.V1 + 3;
                        c.V0 = (uint)((int)c.V0 >> 2);
                    }
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V1 - c.V0;
                    // Only the low byte is stored, so a remainder of -3 lands as 253 in the slot's
                    // byte +1.
                    pSMemory.WriteU8(c.S0, (byte)c.V0);
                    c.S0 = c.S0 + 64;
                    c.V0 = c.S1;
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.S1 = c.S1 - 1;
                }
                c.S1 = c.S1 - 1;
            }
            // Restores the saved registers and releases the frame in reverse order of the
            // prologue.
            c.RA = pSMemory.ReadU32(c.SP + 24);
            c.S1 = pSMemory.ReadU32(c.SP + 20);
            c.S0 = pSMemory.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Claims and fills slots for the object in A0 from the template record in A1. The low 16
        /// bits of A2 give how many slots to fill. S4 keeps the object, S5 the template and FP the
        /// remaining count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800168A4(CpuContext c, IMemory m)
        {
            PSMemory pSMemory = (PSMemory)m;
            // Uses an 88-byte frame. S0..S7, FP and RA are saved at +48..+84. SP+16..+24 hold a
            // temporary three-word vector, and SP+32..+40 a three-word block used when both the
            // +36 and +40 halfwords of the slot are zero.
            c.SP = c.SP - 88u;
            pSMemory.WriteU32(c.SP + 64, c.S4);
            c.S4 = c.A0;
            pSMemory.WriteU32(c.SP + 68, c.S5);
            c.S5 = c.A1;
            c.A2 = c.A2 - 1;
            pSMemory.WriteU32(c.SP + 80, c.FP);
            c.FP = c.A2;
            // Sign-extends count-1 from 16 bits, so a count of 0 gives -1 and skips the loop
            // entirely. A count of 0x10000 is treated the same way because only the low 16 bits
            // count.
            c.A2 = c.A2 << 16;
            c.A2 = (uint)((int)c.A2 >> 16);
            c.V0 = 4294967295u;
            pSMemory.WriteU32(c.SP + 84, c.RA);
            pSMemory.WriteU32(c.SP + 76, c.S7);
            pSMemory.WriteU32(c.SP + 72, c.S6);
            pSMemory.WriteU32(c.SP + 60, c.S3);
            pSMemory.WriteU32(c.SP + 56, c.S2);
            pSMemory.WriteU32(c.SP + 52, c.S1);
            if (c.A2 == c.V0)
            {
                pSMemory.WriteU32(c.SP + 48, c.S0);
            }
            else
            {
                pSMemory.WriteU32(c.SP + 48, c.S0);
                // Loop invariants: the word at S2-9776 is the random state, S3 is its multiplier
                // and S7 is 4096. S6 points at a five-field block at a fixed address, which is
                // rebuilt before each func_800A43E8 call.
                c.S2 = 2148466688u;
                c.S3 = 1103495168u;
                c.S3 = c.S3 | 20077;
                c.S7 = 4096u;
                c.V0 = 528482304u;
                c.S6 = c.V0 + 96;
                do
                {
                    Interrupts.Poll(c, m);
                    // Round-robin cursor: the slot to fill is S0 = base + cursor*64. The stored
                    // cursor is incremented and reset to 0 once it reaches the count at object+2.
                    // With a count of 4 and cursor 3, slot 3 is filled and the cursor becomes 0,
                    // so a full pool overwrites its oldest slots.
                    c.V0 = pSMemory.ReadU16(c.S4 + 110);
                    c.A0 = pSMemory.ReadU32(c.S4 + 120);
                    c.V1 = c.V0 + 1;
                    c.V0 = c.V0 & 65535u;
                    c.V0 = c.V0 << 6;
                    c.S0 = c.A0 + c.V0;
                    c.V0 = pSMemory.ReadU16(c.S4 + 2);
                    pSMemory.WriteU16(c.S4 + 110, (ushort)c.V1);
                    c.V1 = c.V1 & 65535u;
                    c.V1 = (uint)(c.V1 < c.V0 ? 1 : 0);
                    if (c.V1 == 0)
                    {
                        pSMemory.WriteU16(c.S4 + 110, 0);
                    }
                    // Byte 0 is cleared so the new slot takes the full-move path of func_80016D28.
                    // The +2 halfword gets the template's first halfword, which func_80016D28
                    // counts down as the slot's lifetime.
                    c.V0 = pSMemory.ReadU16(c.S5);
                    pSMemory.WriteU8(c.S0, 0);
                    pSMemory.WriteU16(c.S0 + 2, (ushort)c.V0);
                    c.V0 = pSMemory.ReadU16(c.S4);
                    // Flag value 4 on the object chooses random offsets instead of the template's
                    // signed halfwords at +20, +22 and +24.
                    c.V0 = c.V0 & 4;
                    if (c.V0 != 0)
                    {
                        // Each draw advances the state as state*S3 + 12345, keeping the low 32
                        // bits from LO. It then takes bits 16..21 of the new state minus 32,
                        // giving an offset in -32..31; bits 16..21 equal to 5 give -27. Three
                        // draws fill +24, +28 and +32.
                        c.V0 = pSMemory.ReadU32(c.S2 - 9776);
                        long num0 = (long)(int)c.V0 * (long)(int)c.S3;
                        c.LO = (uint)num0;
                        c.HI = (uint)(num0 >> 32);
                        c.A3 = c.LO;
                        c.V0 = c.A3 + 12345;
                        pSMemory.WriteU32(c.S2 - 9776, c.V0);
                        c.V1 = pSMemory.ReadU32(c.S2 - 9776);
                        c.V0 = pSMemory.ReadU32(c.S2 - 9776);
                        long num1 = (long)(int)c.V0 * (long)(int)c.S3;
                        c.LO = (uint)num1;
                        c.HI = (uint)(num1 >> 32);
                        c.A3 = c.LO;
                        c.V0 = c.A3 + 12345;
                        pSMemory.WriteU32(c.S2 - 9776, c.V0);
                        c.A0 = pSMemory.ReadU32(c.S2 - 9776);
                        c.V0 = pSMemory.ReadU32(c.S2 - 9776);
                        long num2 = (long)(int)c.V0 * (long)(int)c.S3;
                        c.LO = (uint)num2;
                        c.HI = (uint)(num2 >> 32);
                        c.V1 = (uint)((int)c.V1 >> 16);
                        c.V1 = c.V1 & 63u;
                        c.V1 = c.V1 - 32;
                        pSMemory.WriteU32(c.S0 + 24, c.V1);
                        c.A0 = (uint)((int)c.A0 >> 16);
                        c.A0 = c.A0 & 63u;
                        c.A3 = c.LO;
                        c.V0 = c.A3 + 12345;
                        pSMemory.WriteU32(c.S2 - 9776, c.V0);
                        c.V0 = pSMemory.ReadU32(c.S2 - 9776);
                        c.A0 = c.A0 - 32;
                        pSMemory.WriteU32(c.S0 + 28, c.A0);
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V0 = c.V0 & 63u;
                        c.V0 = c.V0 - 32;
                    }
                    else
                    {
                        // Template halfwords are sign-extended, so negative offsets stay negative
                        // in the 32-bit slot words.
                        c.V0 = (uint)(short)pSMemory.ReadU16(c.S5 + 20);
                        pSMemory.WriteU32(c.S0 + 24, c.V0);
                        c.V0 = (uint)(short)pSMemory.ReadU16(c.S5 + 22);
                        pSMemory.WriteU32(c.S0 + 28, c.V0);
                        c.V0 = (uint)(short)pSMemory.ReadU16(c.S5 + 24);
                    }
                    pSMemory.WriteU32(c.S0 + 32, c.V0);
                    // The word at object+104 points at a three-word base vector that is added to
                    // the offsets, making +24, +28 and +32 absolute. func_80016D28 later adds the
                    // slot's +36, +38 and +40 halfwords to these words.
                    c.V1 = pSMemory.ReadU32(c.S4 + 104);
                    c.V0 = pSMemory.ReadU32(c.S0 + 24);
                    c.V1 = pSMemory.ReadU32(c.V1);
                    c.V0 = c.V0 + c.V1;
                    pSMemory.WriteU32(c.S0 + 24, c.V0);
                    c.V1 = pSMemory.ReadU32(c.S4 + 104);
                    c.V0 = pSMemory.ReadU32(c.S0 + 28);
                    c.V1 = pSMemory.ReadU32(c.V1 + 4);
                    c.V0 = c.V0 + c.V1;
                    pSMemory.WriteU32(c.S0 + 28, c.V0);
                    c.V1 = pSMemory.ReadU32(c.S4 + 104);
                    c.V0 = pSMemory.ReadU32(c.S0 + 32);
                    c.V1 = pSMemory.ReadU32(c.V1 + 8);
                    c.V0 = c.V0 + c.V1;
                    pSMemory.WriteU32(c.S0 + 32, c.V0);
                    // The template's word at +28 fills slot halfwords +36 and +38, and its
                    // halfword at +32 fills +40. func_80016D28 treats these three as signed
                    // per-step increments of +24, +28 and +32.
                    c.V0 = pSMemory.ReadU32(c.S5 + 28);
                    pSMemory.WriteU32(c.S0 + 36, c.V0);
                    c.V0 = pSMemory.ReadU16(c.S5 + 32);
                    pSMemory.WriteU16(c.S0 + 40, (ushort)c.V0);
                    // Flag value 1 draws +44, +46 and +48 at random, each in 0..4095 from bits
                    // 16..27 of a fresh state. If flag 256 is also set, only +48 is drawn and
                    // +44/+46 are not written here. Without flag 1, the template's +4 word fills
                    // +44/+46 and its +8 halfword fills +48.
                    c.V1 = pSMemory.ReadU16(c.S4);
                    c.V0 = c.V1 & 1;
                    if (c.V0 == 0)
                    {
                        c.V0 = c.V1 & 256;
                    }
                    else
                    {
                        c.V0 = c.V1 & 256;
                        if (c.V0 == 0)
                        {
                            c.V0 = pSMemory.ReadU32(c.S2 - 9776);
                            long num3 = (long)(int)c.V0 * (long)(int)c.S3;
                            c.LO = (uint)num3;
                            c.HI = (uint)(num3 >> 32);
                            c.A3 = c.LO;
                            c.V0 = c.A3 + 12345;
                            pSMemory.WriteU32(c.S2 - 9776, c.V0);
                            c.V1 = pSMemory.ReadU32(c.S2 - 9776);
                            c.V0 = pSMemory.ReadU32(c.S2 - 9776);
                            long num4 = (long)(int)c.V0 * (long)(int)c.S3;
                            c.LO = (uint)num4;
                            c.HI = (uint)(num4 >> 32);
                            c.V1 = (uint)((int)c.V1 >> 16);
                            c.A3 = c.LO;
                            c.V0 = c.A3 + 12345;
                            pSMemory.WriteU32(c.S2 - 9776, c.V0);
                            c.V0 = pSMemory.ReadU32(c.S2 - 9776);
                            c.V1 = c.V1 & 4095u;
                            pSMemory.WriteU16(c.S0 + 44, (ushort)c.V1);
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.V0 = c.V0 & 4095u;
                            pSMemory.WriteU16(c.S0 + 46, (ushort)c.V0);
                        }
                        c.V0 = pSMemory.ReadU32(c.S2 - 9776);
                        long num5 = (long)(int)c.V0 * (long)(int)c.S3;
                        c.LO = (uint)num5;
                        c.HI = (uint)(num5 >> 32);
                        c.A3 = c.LO;
                        c.V0 = c.A3 + 12345;
                        pSMemory.WriteU32(c.S2 - 9776, c.V0);
                        c.V0 = pSMemory.ReadU32(c.S2 - 9776);
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V0 = c.V0 & 4095u;
                        // Both branches meet at the store below with the +48 value in V0.
                        goto after_0x42BC;
                    }
                    c.V0 = pSMemory.ReadU32(c.S5 + 4);
                    pSMemory.WriteU32(c.S0 + 44, c.V0);
                    c.V0 = pSMemory.ReadU16(c.S5 + 8);
                    after_0x42BC:
                    pSMemory.WriteU16(c.S0 + 48, (ushort)c.V0);
                    c.V0 = pSMemory.ReadU16(c.S4);
                    c.V0 = c.V0 & 256;
                    // Flag 256 chooses how slot+4 is derived. When it is clear, func_800A7A3C gets
                    // slot+44 in A0 and slot+4 in A1.
                    if (c.V0 == 0)
                    {
                        c.A0 = c.S0 + 44;
                    }
                    else
                    {
                        c.A0 = c.S0 + 44;
                        // With flag 256, SP+16..24 receives the position words plus the signed
                        // +36, +38 and +40 halfwords, that is, the position after one step.
                        c.V1 = (uint)(short)pSMemory.ReadU16(c.S0 + 36);
                        c.V0 = pSMemory.ReadU32(c.S0 + 24);
                        c.V0 = c.V0 + c.V1;
                        pSMemory.WriteU32(c.SP + 16, c.V0);
                        c.V1 = (uint)(short)pSMemory.ReadU16(c.S0 + 38);
                        c.V0 = pSMemory.ReadU32(c.S0 + 28);
                        c.V0 = c.V0 + c.V1;
                        pSMemory.WriteU32(c.SP + 20, c.V0);
                        c.V1 = (uint)(short)pSMemory.ReadU16(c.S0 + 40);
                        c.V0 = pSMemory.ReadU32(c.S0 + 32);
                        c.V0 = c.V0 + c.V1;
                        pSMemory.WriteU32(c.SP + 24, c.V0);
                        // If either the +36 or the +40 halfword is nonzero, A2 points at a fixed
                        // block. Only when both are zero does A2 point at the stack block 4096, 0,
                        // 0. The +38 halfword takes no part in this test.
                        c.V0 = (uint)(short)pSMemory.ReadU16(c.S0 + 36);
                        if (c.V0 != 0)
                        {
                            c.V0 = 2148401152u;
                        }
                        else
                        {
                            c.V0 = 2148401152u;
                            c.V0 = (uint)(short)pSMemory.ReadU16(c.S0 + 40);
                            if (c.V0 != 0)
                            {
                                c.V0 = 2148401152u;
                            }
                            else
                            {
                                c.V0 = 2148401152u;
                                c.A2 = c.SP + 32;
                                pSMemory.WriteU32(c.SP + 32, c.S7);
                                pSMemory.WriteU32(c.SP + 36, 0u);
                                pSMemory.WriteU32(c.SP + 40, 0u);
                                goto label_0x41A0;
                            }
                        }
                        c.A2 = c.V0 - 30900;
                        label_0x41A0:
                        c.S1 = c.S0 + 4;
                        c.A0 = c.S1;
                        c.A1 = c.SP + 16;
                        c.RA = 2147576748u;
                        // func_800A0C3C receives slot+44 in A0, the stepped position in A1 and the
                        // chosen block in A2. S1 keeps slot+4 for the calls that follow.
                        MediEvil_game.func_800A0C3C(c, m);
                        // A nonzero signed +48 halfword triggers a second stage. The S6 block is
                        // set to 4096, 0, 4096, 0, 4096, func_800A43E8 gets the +48 value with
                        // that block, and func_800A4CFC then applies the block to slot+4. A zero
                        // +48 skips both calls.
                        c.V0 = (uint)(short)pSMemory.ReadU16(c.S0 + 48);
                        if (c.V0 == 0)
                        {
                            c.V0 = 528482304u;
                            goto label_0x437C;
                        }
                        c.V0 = 528482304u;
                        pSMemory.WriteU32(c.V0 + 96, c.S7);
                        pSMemory.WriteU32(c.S6 + 4, 0u);
                        pSMemory.WriteU32(c.S6 + 8, c.S7);
                        pSMemory.WriteU32(c.S6 + 12, 0u);
                        pSMemory.WriteU16(c.S6 + 16, (ushort)c.S7);
                        c.A0 = (uint)(short)pSMemory.ReadU16(c.S0 + 48);
                        c.A1 = c.S6;
                        c.RA = 2147576796u;
                        MediEvil_game.func_800A43E8(c, m);
                        c.A0 = c.S1;
                        c.A1 = c.S6;
                        c.RA = 2147576808u;
                        MediEvil_game.func_800A4CFC(c, m);
                        goto label_0x437C;
                    }
                    c.A1 = c.S0 + 4;
                    c.RA = 2147576824u;
                    MediEvil_game.func_800A7A3C(c, m);
                    label_0x437C:
                    c.V1 = pSMemory.ReadU16(c.S4);
                    c.V0 = c.V1 & 2;
                    if (c.V0 == 0)
                    {
                        c.V0 = c.V1 & 256;
                    }
                    else
                    {
                        c.V0 = c.V1 & 256;
                        if (c.V0 == 0)
                        {
                            c.V0 = pSMemory.ReadU32(c.S2 - 9776);
                            long num6 = (long)(int)c.V0 * (long)(int)c.S3;
                            c.LO = (uint)num6;
                            c.HI = (uint)(num6 >> 32);
                            c.A3 = c.LO;
                            c.V0 = c.A3 + 12345;
                            pSMemory.WriteU32(c.S2 - 9776, c.V0);
                            c.V1 = pSMemory.ReadU32(c.S2 - 9776);
                            c.V0 = pSMemory.ReadU32(c.S2 - 9776);
                            long num7 = (long)(int)c.V0 * (long)(int)c.S3;
                            c.LO = (uint)num7;
                            c.HI = (uint)(num7 >> 32);
                            c.V1 = (uint)((int)c.V1 >> 16);
                            c.A3 = c.LO;
                            c.V0 = c.A3 + 12345;
                            pSMemory.WriteU32(c.S2 - 9776, c.V0);
                            c.V0 = pSMemory.ReadU32(c.S2 - 9776);
                            c.V1 = c.V1 & 255u;
                            pSMemory.WriteU16(c.S0 + 52, (ushort)c.V1);
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.V0 = c.V0 & 255u;
                            pSMemory.WriteU16(c.S0 + 54, (ushort)c.V0);
                        }
                        c.V0 = pSMemory.ReadU32(c.S2 - 9776);
                        long num8 = (long)(int)c.V0 * (long)(int)c.S3;
                        c.LO = (uint)num8;
                        c.HI = (uint)(num8 >> 32);
                        c.A3 = c.LO;
                        c.V0 = c.A3 + 12345;
                        pSMemory.WriteU32(c.S2 - 9776, c.V0);
                        c.V0 = pSMemory.ReadU32(c.S2 - 9776);
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V0 = c.V0 & 255u;
                        goto after_0x4404;
                    }
                    c.V0 = pSMemory.ReadU32(c.S5 + 12);
                    pSMemory.WriteU32(c.S0 + 52, c.V0);
                    c.V0 = pSMemory.ReadU16(c.S5 + 16);
                    after_0x4404:
                    pSMemory.WriteU16(c.S0 + 56, (ushort)c.V0);
                    // Flag value 8 takes the +60 word from object+100 rather than from
                    // template+36.
                    c.V0 = pSMemory.ReadU16(c.S4);
                    c.V0 = c.V0 & 8;
                    if (c.V0 != 0)
                    {
                        c.V0 = pSMemory.ReadU32(c.S4 + 100);
                        pSMemory.WriteU32(c.S0 + 60, c.V0);
                    }
                    else
                    {
                        c.V0 = pSMemory.ReadU32(c.S5 + 36);
                        pSMemory.WriteU32(c.S0 + 60, c.V0);
                    }
                    // This byte is +63, the last byte of the word just written at +60.
                    // func_80016D28 fades the bytes at +60..+62 and leaves +63 alone.
                    c.V0 = 38;
                    pSMemory.WriteU8(c.S0 + 63, (byte)c.V0);
                    // Counts FP down with 16-bit sign extension and stops at -1. For a count of 3,
                    // FP goes 2, 1, 0, -1, so three slots are filled.
                    c.V0 = c.FP - 1;
                    c.FP = c.V0;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V1 = 4294967295u;
                }
                while (c.V0 != c.V1);
            }
            // Restores every saved register, then releases the 88-byte frame.
            c.RA = pSMemory.ReadU32(c.SP + 84);
            c.FP = pSMemory.ReadU32(c.SP + 80);
            c.S7 = pSMemory.ReadU32(c.SP + 76);
            c.S6 = pSMemory.ReadU32(c.SP + 72);
            c.S5 = pSMemory.ReadU32(c.SP + 68);
            c.S4 = pSMemory.ReadU32(c.SP + 64);
            c.S3 = pSMemory.ReadU32(c.SP + 60);
            c.S2 = pSMemory.ReadU32(c.SP + 56);
            c.S1 = pSMemory.ReadU32(c.SP + 52);
            c.S0 = pSMemory.ReadU32(c.SP + 48);
            c.SP = c.SP + 88;
        }

        /// <summary>
        /// Steps every live slot of the object in A0 once, and does nothing when flag 2048 is set.
        /// Otherwise it clears flag 4096 and sets it again if any slot is live, so afterwards flag
        /// 4096 tells whether the pool still holds live slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016D28(CpuContext c, IMemory m)
        {
            PSMemory pSMemory = (PSMemory)m;
            // Uses a 96-byte frame with registers saved at +56..+88. SP+16 carries the fifth
            // argument for func_800483F8, and SP+24 receives an output word from func_80039AAC.
            c.SP = c.SP - 96u;
            pSMemory.WriteU32(c.SP + 64, c.S2);
            c.S2 = c.A0;
            pSMemory.WriteU32(c.SP + 88, c.RA);
            pSMemory.WriteU32(c.SP + 84, c.S7);
            pSMemory.WriteU32(c.SP + 80, c.S6);
            pSMemory.WriteU32(c.SP + 76, c.S5);
            pSMemory.WriteU32(c.SP + 72, c.S4);
            pSMemory.WriteU32(c.SP + 68, c.S3);
            pSMemory.WriteU32(c.SP + 60, c.S1);
            pSMemory.WriteU32(c.SP + 56, c.S0);
            c.V1 = pSMemory.ReadU16(c.S2);
            c.V0 = c.V1 & 2048;
            if (c.V0 != 0)
            {
                // 61439 clears only the 4096 bit of the 16-bit flags. The cleared value is written
                // back only in the branch that steps slots.
                c.V0 = c.V1 & 61439;
            }
            else
            {
                c.V0 = c.V1 & 61439;
                c.S4 = pSMemory.ReadU16(c.S2 + 2);
                c.S1 = pSMemory.ReadU32(c.S2 + 120);
                pSMemory.WriteU16(c.S2, (ushort)c.V0);
                c.V0 = c.S4;
                if (c.V0 == 0)
                {
                    // A zero count skips the loop. Otherwise the loop runs count times, using the
                    // same count-1 scheme as func_8001682C.
                    c.S4 = c.S4 - 1;
                }
                else
                {
                    c.S4 = c.S4 - 1;
                    // S7 is -1 for comparisons. S0, S3, S5 and S1 point at slot+2, slot+4, slot+44
                    // and slot+0, and all advance 64 per slot. Offsets from S0 are therefore 2
                    // less than slot offsets: S0+26 is slot+28.
                    c.S7 = 4294967295u;
                    c.V0 = 528482304u;
                    c.S6 = c.V0 + 96;
                    c.S0 = c.S1 + 2;
                    c.S3 = c.S1 + 4;
                    c.S5 = c.S1 + 44;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        // A slot is live when its signed +2 halfword is nonzero; dead slots go
                        // straight to the pointer advance.
                        c.V0 = (uint)(short)pSMemory.ReadU16(c.S0);
                        if (c.V0 != 0)
                        {
                            c.V0 = pSMemory.ReadU16(c.S2);
                            c.V0 = c.V0 | 4096;
                            pSMemory.WriteU16(c.S2, (ushort)c.V0);
                            c.V0 = (uint)(short)pSMemory.ReadU16(c.S0);
                            c.V1 = pSMemory.ReadU16(c.S0);
                            // A lifetime of -1 is never decremented, so such a slot stays live
                            // until a retire test zeroes it. Any other value drops by one, e.g. 5
                            // becomes 4. A slot that reaches 0 is still processed this step and
                            // skipped on the next call.
                            if (c.V0 == c.S7)
                            {
                                c.V0 = c.V1 - 1;
                            }
                            else
                            {
                                c.V0 = c.V1 - 1;
                                pSMemory.WriteU16(c.S0, (ushort)c.V0);
                            }
                            c.V0 = pSMemory.ReadU16(c.S2);
                            c.V0 = c.V0 & 1024;
                            // With flag 1024, once the lifetime is below 17, bytes slot+60, +61
                            // and +62 each lose 16 per step, clamped at 0: 40 becomes 24 and 10
                            // becomes 0.
                            if (c.V0 != 0)
                            {
                                c.V0 = (uint)(short)pSMemory.ReadU16(c.S0);
                                c.V0 = (uint)((int)c.V0 < 17 ? 1 : 0);
                                if (c.V0 != 0)
                                {
                                    c.V0 = pSMemory.ReadU8(c.S0 + 58);
                                    c.V0 = c.V0 - 16;
                                    if ((int)c.V0 < 0)
                                    {
                                        c.V1 = 0u;
                                    }
                                    else
                                    {
                                        c.V1 = 0u;
                                        c.V1 = c.V0;
                                    }
                                    c.V0 = pSMemory.ReadU8(c.S0 + 59);
                                    c.A0 = 0u;
                                    c.V0 = c.V0 - 16;
                                    if ((int)c.V0 < 0)
                                    {
                                        pSMemory.WriteU8(c.S0 + 58, (byte)c.V1);
                                    }
                                    else
                                    {
                                        pSMemory.WriteU8(c.S0 + 58, (byte)c.V1);
                                        c.A0 = c.V0;
                                    }
                                    c.V0 = pSMemory.ReadU8(c.S0 + 60);
                                    c.V1 = 0u;
                                    c.V0 = c.V0 - 16;
                                    if ((int)c.V0 < 0)
                                    {
                                        pSMemory.WriteU8(c.S0 + 59, (byte)c.A0);
                                    }
                                    else
                                    {
                                        pSMemory.WriteU8(c.S0 + 59, (byte)c.A0);
                                        c.V1 = c.V0;
                                    }
                                    pSMemory.WriteU8(c.S0 + 60, (byte)c.V1);
                                }
                            }
                            // Slot byte 0 with value 1 set selects a reduced step. Only +24 and
                            // +32 move, by the signed +36 and +40 halfwords, and the slot then
                            // skips the flag 32, 64 and 512 tests.
                            c.V0 = pSMemory.ReadU8(c.S1);
                            c.V0 = c.V0 & 1;
                            if (c.V0 == 0)
                            {
                                c.V0 = 528482304u;
                            }
                            else
                            {
                                c.V0 = 528482304u;
                                // When the word at the fixed address +4 is zero, +36 and +40 are
                                // halved by an arithmetic shift (v<<16>>17 equals the
                                // sign-extended halfword >>1). So 10 becomes 5 and -10 becomes -5.
                                // Because -1 would stay -1 under the shift, it is set to 0
                                // instead, which lets the value reach rest.
                                c.V0 = pSMemory.ReadU32(c.V0 + 4);
                                if (c.V0 == 0)
                                {
                                    c.V0 = pSMemory.ReadU16(c.S0 + 34);
                                    c.V1 = c.V0 << 16;
                                    c.V0 = (uint)((int)c.V1 >> 16);
                                    if (c.V0 != c.S7)
                                    {
                                        c.V0 = (uint)((int)c.V1 >> 17);
                                    }
                                    else
                                    {
                                        c.V0 = (uint)((int)c.V1 >> 17);
                                        pSMemory.WriteU16(c.S0 + 34, 0);
                                        goto label_0x53F8;
                                    }
                                    pSMemory.WriteU16(c.S0 + 34, (ushort)c.V0);
                                    label_0x53F8:
                                    c.V0 = pSMemory.ReadU16(c.S0 + 38);
                                    c.V1 = c.V0 << 16;
                                    c.V0 = (uint)((int)c.V1 >> 16);
                                    if (c.V0 != c.S7)
                                    {
                                        c.V0 = (uint)((int)c.V1 >> 17);
                                    }
                                    else
                                    {
                                        c.V0 = (uint)((int)c.V1 >> 17);
                                        pSMemory.WriteU16(c.S0 + 38, 0);
                                        goto label_0x5458;
                                    }
                                    pSMemory.WriteU16(c.S0 + 38, (ushort)c.V0);
                                }
                                label_0x5458:
                                c.A0 = (uint)(short)pSMemory.ReadU16(c.S0 + 34);
                                c.V0 = pSMemory.ReadU32(c.S0 + 22);
                                c.A1 = (uint)(short)pSMemory.ReadU16(c.S0 + 38);
                                c.V1 = pSMemory.ReadU32(c.S0 + 30);
                                c.V0 = c.V0 + c.A0;
                                c.V1 = c.V1 + c.A1;
                                pSMemory.WriteU32(c.S0 + 22, c.V0);
                                pSMemory.WriteU32(c.S0 + 30, c.V1);
                                goto label_0x5828;
                            }
                            // Flag value 16 adds 6 to the +38 halfword before the move, so the +28
                            // word changes by a growing amount each step.
                            c.V0 = pSMemory.ReadU16(c.S2);
                            c.V0 = c.V0 & 16;
                            if (c.V0 != 0)
                            {
                                c.V0 = pSMemory.ReadU16(c.S0 + 36);
                                c.V0 = c.V0 + 6;
                                pSMemory.WriteU16(c.S0 + 36, (ushort)c.V0);
                            }
                            // Full move: +24, +28 and +32 each gain the matching signed halfword
                            // at +36, +38 and +40.
                            c.V1 = (uint)(short)pSMemory.ReadU16(c.S0 + 34);
                            c.V0 = pSMemory.ReadU32(c.S0 + 22);
                            c.A0 = (uint)(short)pSMemory.ReadU16(c.S0 + 36);
                            c.A1 = (uint)(short)pSMemory.ReadU16(c.S0 + 38);
                            c.V0 = c.V0 + c.V1;
                            pSMemory.WriteU32(c.S0 + 22, c.V0);
                            c.V0 = pSMemory.ReadU32(c.S0 + 26);
                            c.V1 = pSMemory.ReadU32(c.S0 + 30);
                            c.V0 = c.V0 + c.A0;
                            c.V1 = c.V1 + c.A1;
                            pSMemory.WriteU32(c.S0 + 26, c.V0);
                            pSMemory.WriteU32(c.S0 + 30, c.V1);
                            // With flag 256, flag 16 also adds 10 to the halfword at slot+14. A
                            // nonzero +56 halfword rebuilds the S6 block and runs func_800A43E8
                            // then func_800A4CFC on slot+4, as at spawn. The +44 accumulation
                            // below is skipped in this case.
                            c.V1 = pSMemory.ReadU16(c.S2);
                            c.V0 = c.V1 & 256;
                            if (c.V0 == 0)
                            {
                                c.V0 = c.V1 & 16;
                            }
                            else
                            {
                                c.V0 = c.V1 & 16;
                                if (c.V0 != 0)
                                {
                                    c.V0 = pSMemory.ReadU16(c.S0 + 12);
                                    c.V0 = c.V0 + 10;
                                    pSMemory.WriteU16(c.S0 + 12, (ushort)c.V0);
                                }
                                c.V0 = (uint)(short)pSMemory.ReadU16(c.S0 + 54);
                                if (c.V0 == 0)
                                {
                                    c.V1 = 528482304u;
                                    goto label_0x5820;
                                }
                                c.V1 = 528482304u;
                                c.V0 = 4096u;
                                pSMemory.WriteU32(c.V1 + 96, c.V0);
                                pSMemory.WriteU32(c.S6 + 4, 0u);
                                pSMemory.WriteU32(c.S6 + 8, c.V0);
                                pSMemory.WriteU32(c.S6 + 12, 0u);
                                pSMemory.WriteU16(c.S6 + 16, (ushort)c.V0);
                                c.A0 = (uint)(short)pSMemory.ReadU16(c.S0 + 54);
                                c.A1 = c.S6;
                                c.RA = 2147577732u;
                                MediEvil_game.func_800A43E8(c, m);
                                c.A0 = c.S3;
                                c.A1 = c.S6;
                                c.RA = 2147577744u;
                                MediEvil_game.func_800A4CFC(c, m);
                                goto label_0x5820;
                            }
                            // Without flag 256, the values at +44, +46 and +48 advance when the
                            // +52 word (halfwords +52 and +54) or the +56 halfword is nonzero.
                            // Each adds its rate at +52, +54 or +56 and wraps into 0..4095, so
                            // 4090 plus 10 gives 4. func_800A7A3C then rebuilds slot+4 from +44.
                            // If all three rates are zero, nothing is recomputed.
                            c.V0 = pSMemory.ReadU32(c.S0 + 50);
                            if (c.V0 != 0)
                            {
                                c.A0 = c.S5;
                            }
                            else
                            {
                                c.A0 = c.S5;
                                c.V0 = (uint)(short)pSMemory.ReadU16(c.S0 + 54);
                                if (c.V0 == 0)
                                {
                                    goto label_0x5820;
                                }
                            }
                            c.A1 = c.S3;
                            c.V0 = pSMemory.ReadU16(c.S0 + 42);
                            c.V1 = pSMemory.ReadU16(c.S0 + 50);
                            c.A2 = pSMemory.ReadU16(c.S0 + 52);
                            c.V0 = c.V0 + c.V1;
                            c.V1 = pSMemory.ReadU16(c.S0 + 44);
                            c.V0 = c.V0 & 4095u;
                            pSMemory.WriteU16(c.S0 + 42, (ushort)c.V0);
                            c.V0 = pSMemory.ReadU16(c.S0 + 46);
                            c.V1 = c.V1 + c.A2;
                            c.A2 = pSMemory.ReadU16(c.S0 + 54);
                            c.V1 = c.V1 & 4095u;
                            pSMemory.WriteU16(c.S0 + 44, (ushort)c.V1);
                            c.V0 = c.V0 + c.A2;
                            c.V0 = c.V0 & 4095u;
                            pSMemory.WriteU16(c.S0 + 46, (ushort)c.V0);
                            c.RA = 2147577852u;
                            MediEvil_game.func_800A7A3C(c, m);
                            label_0x5820:
                            c.V0 = pSMemory.ReadU16(c.S2);
                            c.V0 = c.V0 & 32;
                            if (c.V0 != 0)
                            {
                                c.V1 = (uint)(short)pSMemory.ReadU16(c.S2 + 108);
                                c.V0 = pSMemory.ReadU32(c.S0 + 26);
                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                if (c.V0 == 0)
                                {
                                    pSMemory.WriteU16(c.S0, 0);
                                }
                            }
                            c.V0 = pSMemory.ReadU16(c.S2);
                            c.V0 = c.V0 & 64;
                            // Flag value 64 uses the same comparison but does not retire the slot.
                            // It sets value 1 in slot byte 0, zeroes +44 and +48, and rebuilds
                            // slot+4 with func_800A7A3C. From the next step on, the slot takes the
                            // reduced path.
                            if (c.V0 != 0)
                            {
                                c.V1 = (uint)(short)pSMemory.ReadU16(c.S2 + 108);
                                c.V0 = pSMemory.ReadU32(c.S0 + 26);
                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                if (c.V0 != 0)
                                {
                                    c.A0 = c.S5;
                                }
                                else
                                {
                                    c.A0 = c.S5;
                                    c.V0 = pSMemory.ReadU8(c.S1);
                                    c.A1 = c.S3;
                                    c.V0 = c.V0 | 1;
                                    pSMemory.WriteU8(c.S1, (byte)c.V0);
                                    pSMemory.WriteU16(c.S0 + 42, 0);
                                    pSMemory.WriteU16(c.S0 + 46, 0);
                                    c.RA = 2147577972u;
                                    MediEvil_game.func_800A7A3C(c, m);
                                }
                            }
                            // Flag value 512 calls func_80039AAC with 1, slot+24, the output slot
                            // SP+24 and 0. If that call returns nonzero and the word it wrote
                            // differs from the word at the fixed address +164, the slot is
                            // retired. Before retiring it, func_800483F8 gets that word, the word
                            // at another fixed address, and zeros in A2, A3 and the stack
                            // argument.
                            c.V0 = pSMemory.ReadU16(c.S2);
                            c.V0 = c.V0 & 512;
                            if (c.V0 == 0)
                            {
                                c.A0 = 1u;
                            }
                            else
                            {
                                c.A0 = 1u;
                                c.A1 = c.S1 + 24;
                                c.A2 = c.SP + 24;
                                c.A3 = 0u;
                                c.RA = 2147578008u;
                                MediEvil_game.func_80039AAC(c, m);
                                if (c.V0 == 0)
                                {
                                    c.V0 = 528482304u;
                                }
                                else
                                {
                                    c.V0 = 528482304u;
                                    c.V1 = pSMemory.ReadU32(c.SP + 24);
                                    c.V0 = pSMemory.ReadU32(c.V0 + 164);
                                    if (c.V1 == c.V0)
                                    {
                                        c.A2 = 0u;
                                    }
                                    else
                                    {
                                        c.A2 = 0u;
                                        pSMemory.WriteU32(c.SP + 16, 0u);
                                        c.A0 = c.V1;
                                        c.V0 = 2147614720u;
                                        c.A1 = pSMemory.ReadU32(c.V0 - 11656);
                                        c.A3 = c.A2;
                                        c.RA = 2147578060u;
                                        MediEvil_game.func_800483F8(c, m);
                                        pSMemory.WriteU16(c.S0, 0);
                                    }
                                }
                            }
                        }
                        label_0x5828:
                        c.S0 = c.S0 + 64;
                        c.S3 = c.S3 + 64;
                        c.S5 = c.S5 + 64;
                        c.S1 = c.S1 + 64;
                        c.V0 = c.S4;
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.S4 = c.S4 - 1;
                    }
                    c.S4 = c.S4 - 1;
                }
            }
            // Restores the saved registers and releases the 96-byte frame.
            c.RA = pSMemory.ReadU32(c.SP + 88);
            c.S7 = pSMemory.ReadU32(c.SP + 84);
            c.S6 = pSMemory.ReadU32(c.SP + 80);
            c.S5 = pSMemory.ReadU32(c.SP + 76);
            c.S4 = pSMemory.ReadU32(c.SP + 72);
            c.S3 = pSMemory.ReadU32(c.SP + 68);
            c.S2 = pSMemory.ReadU32(c.SP + 64);
            c.S1 = pSMemory.ReadU32(c.SP + 60);
            c.S0 = pSMemory.ReadU32(c.SP + 56);
            c.SP = c.SP + 96;
        }
    }
}
