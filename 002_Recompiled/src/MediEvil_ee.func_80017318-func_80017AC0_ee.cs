/*
 * Handles per-call updates and setup for one object whose pointer is at the fixed base address
 * plus 164. All methods but func_80017434 follow that pointer to a state block stored at offset
 * 144 of the object and read or write its fields. Each method works on the CpuContext registers
 * and PSMemory directly: it opens a stack frame, saves RA and the S registers it uses, sets RA
 * before each call and restores them on exit. The state word at +8 holds a handle that
 * func_80017688 stores, func_80017904 tests, func_80017648 passes to DestroyFragments and
 * func_800175C0 zeroes. The words at +52 and +56 hold handles where all-ones means none, and the
 * object's halfword at offset 98 is a countdown that func_80017318 ticks and func_80017688 sets.
 */
namespace Recompiled;

public static partial class MediEvil_ee
{
    /// <summary>
    /// Ticks the countdown at object offset 98. When it reaches zero, it flips the state block's
    /// halfword flag between 0 and 1, reloads the countdown for the new phase, and acquires or
    /// releases the handle at state offset 56. It then makes the per-call calls on state+4.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017318(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        ZalriVel.Runtime.Memory.PSMemory ram = (ZalriVel.Runtime.Memory.PSMemory)m;

        c.V0 = 528482304u;
        c.A0 = ram.ReadU32(c.V0 + 164u);
        // Opens a 32-byte frame and saves RA, S1 and S0; the epilogue reloads them from the same
        // slots, so these offsets must stay in step.
        c.SP = c.SP - 32u;
        ram.WriteU32(c.SP + 24u, c.RA);
        ram.WriteU32(c.SP + 20u, (uint)c.S1);
        ram.WriteU32(c.SP + 16u, (uint)c.S0);
        c.V0 = ram.ReadU16(c.A0 + 98u);
        c.A1 = ram.ReadU32(c.A0 + 12);
        // S0 is the state block that the rest of this method reads and writes.
        c.S0 = ram.ReadU32(c.A0 + 144);
        c.V0 -= 1u;
        ram.WriteU16(c.A0 + 98u, (ushort)c.V0);
        // Shifting left by 16 tests only the low 16 bits, matching the halfword just stored. A
        // stored 0 after falling from 1 takes the else path, while 0 decremented wraps to 65535
        // and does not.
        c.V0 = c.V0 << 16;
        if (c.V0 != 0)
        {
            c.A2 = c.A1 + 48u;
        }
        else
        {
            c.A2 = c.A1 + 48u;
            // The flag is read sign-extended, so any value other than 1, not only 0, takes the
            // branch that sets it to 1.
            c.V0 = (uint)(short)ram.ReadU16(c.S0);
            c.V1 = 1u;
            if (c.V0 != c.V1)
            {
                c.S1 = uint.MaxValue;
                ram.WriteU16(c.S0, (ushort)c.V1);
                c.V1 = ram.ReadU32(c.A1 + 48u);
                // x<<4 minus x, then <<1, is x times 30, so a word of 4 at A1+48 reloads the
                // countdown with 120. The product is truncated to 16 bits when stored.
                c.V0 = c.V1 << 4;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 1;
                ram.WriteU16(c.A0 + 98u, (ushort)c.V0);
                c.V1 = ram.ReadU32(c.S0 + 56u);
                c.V0 = uint.MaxValue;
                // All-ones at state+56 marks no handle; only then is a new one requested, so a
                // live handle is not overwritten here.
                if (c.V1 != c.V0)
                {
                    c.A0 = 159u;
                }
                else
                {
                    c.A0 = 159u;
                    c.A1 = 0u;
                    c.RA = 0x800173D0u;
                    MediEvil_game.func_80048548(c, m);
                    // V0 is the result of func_80048548, kept as the handle.
                    ram.WriteU32(c.S0 + 56u, c.V0);
                }
            }
            else
            {
                c.S1 = uint.MaxValue;
                ram.WriteU16(c.S0, (ushort)0);
                // A2+4 is A1+52, so the phase with flag 0 takes its length from the word after the
                // one used for flag 1, again times 30.
                c.V1 = ram.ReadU32(c.A2 + 4u);
                c.V0 = c.V1 << 4;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 1;
                ram.WriteU16(c.A0 + 98u, (ushort)c.V0);
                c.A0 = ram.ReadU32(c.S0 + 56u);
                // S1 holds all-ones here, so the release runs only for a live handle and then
                // marks the slot empty, which stops a second release.
                if (c.A0 != c.S1)
                {
                    c.A1 = 1u;
                    c.RA = 0x80017394u;
                    MediEvil_game.func_8006820C(c, m);
                    ram.WriteU32(c.S0 + 56u, c.S1);
                }
            }
        }

        // Runs on every call, not only when the countdown expires. func_8008D474 is applied only
        // while the flag is 1, and func_8008C830 always follows; both are applied to the block at
        // state+4.
        c.V1 = (uint)(short)ram.ReadU16(c.S0);
        c.V0 = 1u;
        if (c.V1 == c.V0)
        {
            c.A0 = c.S0 + 4u;
            c.RA = 0x800173ECu;
            MediEvil_game.func_8008D474(c, m);
        }

        c.A0 = c.S0 + 4u;
        c.RA = 0x800173F4u;
        MediEvil_game.func_8008C830(c, m);

        c.RA = ram.ReadU32(c.SP + 24u);
        c.S1 = ram.ReadU32(c.SP + 20u);
        c.S0 = ram.ReadU32(c.SP + 16u);
        c.SP += 32u;
    }

    /// <summary>
    /// Passes the block at offset 4 of the state block to func_8008CFE0 and does nothing else.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017408(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        ZalriVel.Runtime.Memory.PSMemory ram = (ZalriVel.Runtime.Memory.PSMemory)m;

        c.V0 = 528482304u;
        c.V0 = ram.ReadU32(c.V0 + 164u);
        c.SP -= 24u;
        ram.WriteU32(c.SP + 16u, c.RA);
        c.A0 = ram.ReadU32(c.V0 + 144);
        c.A0 = c.A0 + 4u;
        c.RA = 0x80017424u;
        MediEvil_game.func_8008CFE0(c, m);
        c.RA = ram.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// Walks a table of 64-byte records reached through a word at a fixed address, setting or
    /// clearing bit 0 of each record's word at +40 by the record's type fields. It then sets bit 0
    /// on 9 pointers and clears it on 7 pointers returned by func_8005BBE0 for halfwords from two
    /// fixed tables, and calls func_8004E730 for 2 more halfwords.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017434(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        ZalriVel.Runtime.Memory.PSMemory ram = (ZalriVel.Runtime.Memory.PSMemory)m;

        c.V0 = 2148466688u;
        c.V0 = ram.ReadU32(c.V0 - 4484u);
        c.SP -= 32u;
        ram.WriteU32(c.SP + 28u, c.RA);
        ram.WriteU32(c.SP + 24u, (uint)c.S2);
        ram.WriteU32(c.SP + 20u, c.S1);
        ram.WriteU32(c.SP + 16u, (uint)c.S0);
        c.V0 = ram.ReadU32(c.V0 + 84u);
        // S0 is the record count from the halfword at +8, and V1 is the first record from the word
        // at +12; a count of 0 skips the record loop.
        c.S0 = ram.ReadU16(c.V0 + 8u);
        c.V1 = ram.ReadU32(c.V0 + 12u);
        c.V0 = c.S0;
        if (c.V0 == 0)
        {
            c.S0 -= 1u;
        }
        else
        {
            // Pre-decrementing, then breaking when S0 is 0 before decrementing, runs the loop
            // exactly count times: with 3 records, S0 goes 2, 1, 0 and the loop breaks after the
            // third record.
            c.S0 -= 1u;
            c.T0 = 239u;
            c.A1 = 172u;
            // A0 is all ones except bit 0 and serves as the mask that clears that bit; A2 is
            // 16711680 or 65535, which keeps the low 24 bits.
            c.A0 = 4294967294u;
            c.A2 = 16711680u;
            c.A2 |= 65535u;
            c.A3 = 8u;
            // V1 points at the +40 word of the current record, so V1-36 is the record's +4 field
            // and V1+18 is its byte at +58.
            c.V1 += 40u;
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = ram.ReadU16(c.V1 - 36u);
                if (c.V0 == c.T0)
                {
                    c.V0 = ram.ReadU32(c.V1);
                    c.V0 |= 1u;
                    ram.WriteU32(c.V1, c.V0);
                    // The re-read returns 239 again, so a record that matched 239 never also
                    // matches 172.
                    c.V0 = ram.ReadU16(c.V1 - 36u);
                }
                if (c.V0 == c.A1)
                {
                    c.V0 = ram.ReadU32(c.V1);
                    c.V0 &= c.A0;
                    ram.WriteU32(c.V1, c.V0);
                }
                // Records whose +4 word, limited to its low 24 bits, equals 8 have bit 0 cleared
                // only when their byte at +58 is 172.
                c.V0 = ram.ReadU32(c.V1 - 36u);
                c.V0 &= c.A2;
                if (c.V0 == c.A3)
                {
                    c.V0 = ram.ReadU8(c.V1 + 18u);
                    if (c.V0 == c.A1)
                    {
                        c.V0 = ram.ReadU32(c.V1);
                        c.V0 &= c.A0;
                        ram.WriteU32(c.V1, c.V0);
                    }
                }
                c.V1 += 64u;
                c.V0 = c.S0;
                if (c.V0 == 0)
                {
                    break;
                }
                c.S0 -= 1u;
            }
            c.S0 -= 1u;
        }
        // Each of the three loops walks a halfword table 2 bytes at a time with S0 as the counter.
        // The loop tests S0 after incrementing, so the limits 9, 7 and 2 are the exact entry
        // counts.
        c.S0 = 0u;
        c.V0 = 2147614720u;
        c.S1 = c.V0 - 9960u;
        while (true)
        {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.A0 = ram.ReadU16(c.S1);
            c.S1 += 2u;
            c.RA = 0x80017524u;
            // func_8005BBE0 receives each halfword in A0, and bit 0 of the word at +40 of its
            // returned pointer is set.
            MediEvil_game.func_8005BBE0(c, m);
            c.V1 = c.V0;
            c.V0 = ram.ReadU32(c.V1 + 40u);
            c.S0 += 1u;
            c.V0 |= 1u;
            ram.WriteU32(c.V1 + 40u, c.V0);
            c.V0 = c.S0 < 9u ? 1u : 0u;
            if (c.V0 == 0) break;
            c.S2 = 4294967294u;
        }
        // S2 holds the clear-bit-0 mask for the second table.
        c.S2 = 4294967294u;
        c.S0 = 0u;
        c.V0 = 2147614720u;
        c.S1 = (c.V0 - 9940u);
        while (true)
        {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.A0 = ram.ReadU16(c.S1);
            c.S1 += 2u;
            c.RA = 0x8001755Cu;
            MediEvil_game.func_8005BBE0(c, m);
            c.V1 = c.V0;
            c.V0 = ram.ReadU32(c.V1 + 40u);
            c.S0 += 1u;
            c.V0 &= c.S2;
            ram.WriteU32(c.V1 + 40u, c.V0);
            c.V0 = c.S0 < 7u ? 1u : 0u;
            if (c.V0 == 0) break;
            c.V0 = 2147614720u;
        }
        c.V0 = 2147614720u;
        c.S0 = 0u;
        c.S1 = (c.V0 - 9924u);
        do
        {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.A0 = ram.ReadU16(c.S1);
            c.S1 += 2u;
            c.S0 += 1u;
            // func_8004E730 gets each halfword with a fixed A1 of 49152 and A2 of 0; its result is
            // not used.
            c.A1 = 49152u;
            c.A2 = 0u;
            c.RA = 0x8001759Cu;
            MediEvil_game.func_8004E730(c, m);
            c.V0 = c.S0 < 2u ? 1u : 0u;
        } while (c.V0 != 0);
        c.RA = ram.ReadU32(c.SP + 28u);
        c.S2 = ram.ReadU32(c.SP + 24u);
        c.S1 = ram.ReadU32(c.SP + 20u);
        c.S0 = ram.ReadU32(c.SP + 16u);
        c.SP += 32u;
    }

    /// <summary>
    /// Prepares the state block. After func_80047FC8, it gets a record from func_800361B4 for the
    /// object, stores the record's halfword at +16 in state offset 0 and zeroes the handle at
    /// state+8. It then calls func_80046D74(1, 1), and calls func_800485EC with the object's words
    /// at +36 and +44 and a middle argument 1500 below that halfword.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800175C0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        ZalriVel.Runtime.Memory.PSMemory ram = (ZalriVel.Runtime.Memory.PSMemory)m;

        c.SP -= 32u;
        ram.WriteU32(c.SP + 16u, (uint)c.S0);
        c.S0 = 528482304u;
        c.V0 = ram.ReadU32(c.S0 + 164u);
        ram.WriteU32(c.SP + 28u, c.RA);
        ram.WriteU32(c.SP + 24u, (uint)c.S2);
        ram.WriteU32(c.SP + 20u, c.S1);
        c.S2 = ram.ReadU32(c.V0 + 144);
        c.RA = 0x800175E8u;
        // A0 still holds whatever the caller passed, since nothing before this call sets it.
        MediEvil_game.func_80047FC8(c, m);
        c.A1 = 0u;
        c.A0 = ram.ReadU32(c.S0 + 164);
        c.A2 = c.A1;
        c.RA = 0x800175F8u;
        MediEvil_game.func_800361B4(c, m);
        c.A0 = 1u;
        c.S1 = c.V0;
        c.V0 = ram.ReadU16(c.S1 + 16u);
        c.A1 = c.A0;
        // Zeroing state+8 leaves func_80017648 with no handle to pass on.
        ram.WriteU32(c.S2 + 8u, 0u);
        ram.WriteU16(c.S2, (ushort)c.V0);
        c.RA = 0x80017614u;
        MediEvil_game.func_80046D74(c, m);
        c.A3 = 1u;
        c.V0 = ram.ReadU32(c.S0 + 164);
        // The halfword is sign-extended; with 2000 at +16, A1 becomes 500. func_80017844_ee later
        // compares against this same stored value minus 100.
        c.A1 = (uint)(short)ram.ReadU16(c.S1 + 16u);
        c.A0 = ram.ReadU32(c.V0 + 36u);
        c.A2 = ram.ReadU32(c.V0 + 44u);
        c.A1 -= 1500u;
        c.RA = 0x80017630u;
        MediEvil_game.func_800485EC(c, m);
        c.RA = ram.ReadU32(c.SP + 28u);
        c.S2 = ram.ReadU32(c.SP + 24u);
        c.S1 = ram.ReadU32(c.SP + 20u);
        c.S0 = ram.ReadU32(c.SP + 16u);
        c.SP += 32u;
    }

    /// <summary>
    /// Passes the handle at state+8 to DestroyFragments when it is nonzero; the word itself is left
    /// as it was.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017648(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        ZalriVel.Runtime.Memory.PSMemory ram = (ZalriVel.Runtime.Memory.PSMemory)m;

        c.V0 = 528482304u;
        c.V0 = ram.ReadU32(c.V0 + 164u);
        c.SP -= 24u;
        ram.WriteU32(c.SP + 16u, c.RA);
        c.V0 = ram.ReadU32(c.V0 + 144);
        c.A0 = ram.ReadU32(c.V0 + 8u);
        if (c.A0 != 0)
        {
            c.RA = 0x80017678u;
            MediEvil_game.DestroyFragments(c, m);
        }
        c.RA = ram.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// Chooses between two actions by the signed byte at object offset 92. For 1, it resets the
    /// sub-record at object+128 with two 12-bit values from func_800A43B8 and sets the countdown to
    /// 24. For 2, it builds two parameter blocks on the stack, stores the handle from func_800580B8
    /// at state+8 and makes further calls. Any other value does nothing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017688(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        ZalriVel.Runtime.Memory.PSMemory ram = (ZalriVel.Runtime.Memory.PSMemory)m;

        c.SP -= 80u;
        ram.WriteU32(c.SP + 68u, c.S1);
        c.S1 = 528482304u;
        c.V0 = ram.ReadU32(c.S1 + 164u);
        c.A1 = ram.ReadU32(c.S1 + 164u);
        ram.WriteU32(c.SP + 72u, c.S2);
        ram.WriteU32(c.SP + 76u, c.RA);
        ram.WriteU32(c.SP + 64u, c.S0);
        c.S0 = ram.ReadU32(c.V0 + 144);
        c.V0 = 2147549184u;
        c.T4 = c.V0 + 296u;
        // Copies 8 bytes from the fixed address plus 296 into the frame at SP+56 using left/right
        // word pairs, which need no alignment; the second case passes this copy to func_80053CC0.
        c.T1 = ram.ReadWordLeft(c.T1, c.T4 + 3u);
        c.T1 = ram.ReadWordRight(c.T1, c.T4);
        c.T2 = ram.ReadWordLeft(c.T2, c.T4 + 7u);
        c.T2 = ram.ReadWordRight(c.T2, c.T4 + 4u);
        ram.WriteWordLeft(c.SP + 59u, c.T1);
        ram.WriteWordRight(c.SP + 56u, c.T1);
        ram.WriteWordLeft(c.SP + 63u, c.T2);
        ram.WriteWordRight(c.SP + 60u, c.T2);
        c.V1 = (uint)(sbyte)ram.ReadU8(c.A1 + 92u);
        c.V0 = 1u;
        if (c.V1 == c.V0)
        {
            c.S2 = c.SP + 56u;
            ram.WriteU32(c.S0 + 4u, 0u);
            c.V0 = ram.ReadU32(c.A1 + 128);
            ram.WriteU16(c.V0 + 64u, (ushort)0);
            c.RA = 0x80017708u;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = ram.ReadU32(c.S1 + 164);
            c.V1 = ram.ReadU32(c.V1 + 128);
            // Each func_800A43B8 result is masked to 0..4095 before being stored, so 5000 would
            // become 904.
            c.V0 &= 4095u;
            ram.WriteU16(c.V1 + 66u, (ushort)c.V0);
            c.RA = 0x80017720u;
            MediEvil_game.func_800A43B8(c, m);
            c.A1 = 2147811328u;
            c.A1 -= 13872u;
            c.A2 = 2147745792u;
            c.A0 = ram.ReadU32(c.S1 + 164);
            c.A2 += 15888u;
            c.V1 = ram.ReadU32(c.A0 + 128);
            c.V0 &= 4095u;
            ram.WriteU16(c.V1 + 68u, (ushort)c.V0);
            c.T0 = ram.ReadU32(c.A0 + 128);
            c.A3 = 24u;
            c.V0 = ram.ReadU32(c.T0);
            // 131072 is bit 17, set in the first word of the sub-record at object+128.
            c.V1 = 131072u;
            c.V0 |= c.V1;
            ram.WriteU32(c.T0, c.V0);
            ram.WriteU32(c.SP + 16u, 0u);
            c.RA = 0x80017760u;
            MediEvil_game.func_80043C44(c, m);
            c.V1 = ram.ReadU32(c.S1 + 164);
            c.V0 = 24u;
            // 24 goes into the countdown at object offset 98 that func_80017318 decrements.
            ram.WriteU16(c.V1 + 98u, (ushort)c.V0);
        }
        else
        {
            c.S2 = c.SP + 56u;
            c.V0 = 2u;
            if (c.V1 == c.V0)
            {
                // SP+24..39 is a parameter block whose address goes to func_800580B8 in A0. It
                // holds halfword 2 at +0 (V1 still holds the case value), bytes 50, 4 and 60 at
                // +2, +4 and +5, the state's first halfword at +6, word 537 at +8, and the object
                // pointer at +12.
                c.A0 = c.SP + 24u;
                c.V0 = ram.ReadU32(c.A1 + 80u);
                c.V0 |= 16u;
                ram.WriteU32(c.A1 + 80u, c.V0);
                c.V0 = 50u;
                ram.WriteU8(c.SP + 26u, (byte)c.V0);
                c.V0 = 4u;
                ram.WriteU8(c.SP + 28u, (byte)c.V0);
                c.V0 = 60u;
                ram.WriteU16(c.SP + 24u, (ushort)c.V1);
                ram.WriteU8(c.SP + 29u, (byte)c.V0);
                c.V1 = ram.ReadU16(c.S0);
                c.V0 = 537u;
                ram.WriteU32(c.SP + 32u, c.V0);
                ram.WriteU32(c.SP + 36u, c.A1);
                ram.WriteU16(c.SP + 30u, (ushort)c.V1);
                c.RA = 0x800177B4u;
                MediEvil_game.func_800580B8(c, m);
                c.A0 = c.SP + 40u;
                // func_800580B8's result becomes the handle at state+8 that func_80017904 and
                // func_80017648 use later.
                ram.WriteU32(c.S0 + 8u, c.V0);
                c.V0 = 2u;
                // A second block at SP+40 holds bytes 2, 5, 0 and 0, an all-ones word at +4, and
                // three bytes of 64 at +8 to +10; its address goes to func_8002B980.
                ram.WriteU8(c.SP + 40u, (byte)c.V0);
                c.V0 = 5u;
                ram.WriteU8(c.SP + 41u, (byte)c.V0);
                c.V0 = uint.MaxValue;
                ram.WriteU32(c.SP + 44u, c.V0);
                c.V0 = 64u;
                ram.WriteU8(c.SP + 42u, (byte)0);
                ram.WriteU8(c.SP + 43u, (byte)0);
                ram.WriteU8(c.SP + 48u, (byte)c.V0);
                ram.WriteU8(c.SP + 49u, (byte)c.V0);
                ram.WriteU8(c.SP + 50u, (byte)c.V0);
                c.RA = 0x800177F0u;
                MediEvil_game.func_8002B980(c, m);
                // S0 now keeps func_8002B980's result for the next two calls; the caller's S0 is
                // still restored from the frame.
                c.S0 = c.V0;
                c.A0 = c.S0;
                c.A2 = 2148401152u;
                c.A2 += 4144u;
                c.A3 = c.S2;
                c.A1 = ram.ReadU32(c.S1 + 164);
                c.V0 = 10u;
                // The fifth argument, 10, goes in the stack slot at SP+16, with A1 pointing at
                // object offset 36 and A3 at the 8-byte copy.
                ram.WriteU32(c.SP + 16u, c.V0);
                c.A1 += 36u;
                c.RA = 0x80017818u;
                MediEvil_game.func_80053CC0(c, m);
                c.A0 = c.S0;
                c.RA = 0x80017820u;
                MediEvil_game.func_8002BA9C(c, m);
                c.A0 = 128u;
                c.A1 = 1u;
                c.RA = 0x8001782Cu;
                MediEvil_game.func_80048548(c, m);
            }
            else
            {
                c.A0 = c.SP + 24u;
            }
        }
        c.RA = ram.ReadU32(c.SP + 76u);
        c.S2 = ram.ReadU32(c.SP + 72u);
        c.S1 = ram.ReadU32(c.SP + 68u);
        c.S0 = ram.ReadU32(c.SP + 64u);
        c.SP += 80u;
    }

    /// <summary>
    /// Passes the object's words at +36, +40 plus the signed halfword at state+6, and +44 to
    /// func_800485EC, and grows the word at state+4 by 327680. Once the object's +40 word reaches
    /// 100 below the state's first halfword, it calls func_800485EC again with that limit, then
    /// func_800482FC(0) and func_80046D74(2, 1). It also calls func_80048548(129, 1) when the
    /// countdown equals 12, and returns 0 in V0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017844_ee(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        ZalriVel.Runtime.Memory.PSMemory ram = (ZalriVel.Runtime.Memory.PSMemory)m;

        c.SP -= 32u;
        ram.WriteU32(c.SP + 20u, c.S1);
        c.S1 = 528482304u;
        c.V0 = ram.ReadU32(c.S1 + 164u);
        c.A3 = 1u;
        ram.WriteU32(c.SP + 24u, c.RA);
        ram.WriteU32(c.SP + 16u, c.S0);
        c.S0 = ram.ReadU32(c.V0 + 144);
        c.A0 = ram.ReadU32(c.V0 + 36);
        c.A1 = ram.ReadU32(c.V0 + 40);
        c.V1 = (uint)(short)ram.ReadU16(c.S0 + 6u);
        c.A2 = ram.ReadU32(c.V0 + 44);
        c.A1 += c.V1;
        c.RA = 0x8001787Cu;
        MediEvil_game.func_800485EC(c, m);
        c.V1 = 327680u;
        c.V0 = ram.ReadU32(c.S0 + 4u);
        c.A2 = ram.ReadU32(c.S1 + 164);
        // In the little-endian layout that the unaligned loads in func_80017688 assume, the
        // halfword at state+6 is the high half of the word at +4. Adding 327680 therefore adds 5
        // to it per call: starting from 0, the offsets passed are 0, 5, 10 and so on.
        c.V0 += c.V1;
        c.V1 = (uint)(short)ram.ReadU16(c.S0);
        ram.WriteU32(c.S0 + 4u, c.V0);
        c.V0 = ram.ReadU32(c.A2 + 40);
        c.A1 = c.V1 - 100u;
        // Signed compare: with 2000 in the state's first halfword the limit is 1900, and the
        // branch runs when the +40 word, read again after the call, is 1900 or more.
        c.V0 = (int)c.V0 < (int)c.A1 ? 1u : 0u;
        if (c.V0 == 0)
        {
            c.A0 = ram.ReadU32(c.A2 + 36);
            c.A2 = ram.ReadU32(c.A2 + 44);
            c.A3 = 1u;
            c.RA = 0x800178B8u;
            MediEvil_game.func_800485EC(c, m);
            c.A0 = 0u;
            c.RA = 0x800178C0u;
            MediEvil_game.func_800482FC(c, m);
            c.A0 = 2u;
            c.A1 = 1u;
            c.RA = 0x800178CCu;
            MediEvil_game.func_80046D74(c, m);
        }
        c.V0 = ram.ReadU32(c.S1 + 164);
        c.V1 = (uint)(short)ram.ReadU16(c.V0 + 98u);
        c.V0 = 12u;
        // Reads the countdown at offset 98 sign-extended; only the value 12 triggers the call.
        if (c.V1 != c.V0)
        {
            c.A0 = 129u;
        }
        else
        {
            c.A0 = 129u;
            c.A1 = 1u;
            c.RA = 0x800178ECu;
            MediEvil_game.func_80048548(c, m);
        }
        c.RA = ram.ReadU32(c.SP + 24u);
        c.S1 = ram.ReadU32(c.SP + 20u);
        c.S0 = ram.ReadU32(c.SP + 16u);
        c.V0 = 0u;
        c.SP += 32u;
    }

    /// <summary>
    /// Passes the handle at state+8 to func_80058344; when that returns 0, it calls func_8004847C
    /// with the object and 3. V0 is 0 on return either way.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017904(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        ZalriVel.Runtime.Memory.PSMemory ram = (ZalriVel.Runtime.Memory.PSMemory)m;

        c.SP -= 24u;
        ram.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 528482304u;
        c.V0 = ram.ReadU32(c.S0 + 164u);
        ram.WriteU32(c.SP + 20u, c.RA);
        c.V0 = ram.ReadU32(c.V0 + 144);
        c.A0 = ram.ReadU32(c.V0 + 8u);
        c.RA = 0x8001792Cu;
        MediEvil_game.func_80058344(c, m);
        if (c.V0 == 0)
        {
            c.A0 = ram.ReadU32(c.S0 + 164);
            c.A1 = 3u;
            c.RA = 0x80017940u;
            MediEvil_game.func_8004847C(c, m);
        }
        c.RA = ram.ReadU32(c.SP + 20u);
        c.S0 = ram.ReadU32(c.SP + 16u);
        c.V0 = 0u;
        c.SP += 24u;
    }

    /// <summary>
    /// Unless bit 9 of the object's +72 word is set, sets up the state block: it stores 16 times a
    /// byte reached through object+12 in the state's first halfword, clears state+4, and fills four
    /// 40-byte blocks from state+516 through func_8005B078. Both paths then mark the handle at
    /// state+52 as none and clear bit 0 of a halfword reached through a chain of pointers from
    /// object+116.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017954(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        ZalriVel.Runtime.Memory.PSMemory ram = (ZalriVel.Runtime.Memory.PSMemory)m;

        c.SP -= 64u;
        ram.WriteU32(c.SP + 40u, c.S0);
        c.S0 = 528482304u;
        c.V0 = ram.ReadU32(c.S0 + 164u);
        ram.WriteU32(c.SP + 60u, c.RA);
        ram.WriteU32(c.SP + 56u, c.S4);
        ram.WriteU32(c.SP + 52u, c.S3);
        ram.WriteU32(c.SP + 48u, c.S2);
        ram.WriteU32(c.SP + 44u, c.S1);
        c.S4 = ram.ReadU32(c.V0 + 144);
        c.RA = 0x80017984u;
        MediEvil_game.func_80047FC8(c, m);
        c.V0 = ram.ReadU32(c.S0 + 164);
        c.V0 = ram.ReadU32(c.V0 + 72u);
        c.V0 &= 512u;
        if (c.V0 == 0)
        {
            c.A0 = 7u;
            c.A0 = 1u;
            c.A1 = c.A0;
            c.RA = 0x800179BCu;
            MediEvil_game.func_80046D74(c, m);
            c.S3 = 0u;
            // Block k spans state+516+40k to state+555+40k. S2 walks each block's first word, S0
            // walks its entries from +4, and S1 walks a fixed table 8 bytes per block.
            c.S2 = c.S4 + 516u;
            c.V0 = ram.ReadU32(c.S0 + 164);
            c.S0 = c.S4 + 520u;
            c.V0 = ram.ReadU32(c.V0 + 12);
            c.V1 = 2147614720u;
            c.V0 = ram.ReadU8(c.V0 + 17u);
            c.S1 = c.V1 - 21204u;
            ram.WriteU32(c.S4 + 4u, 0u);
            c.V0 = c.V0 << 4;
            // A byte of 3 stores 48.
            ram.WriteU16(c.S4, (ushort)c.V0);
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A0 = 73u;
                c.A1 = c.S1;
                c.V0 = 4u;
                c.A2 = 25u;
                c.A3 = 0u;
                ram.WriteU32(c.SP + 16u, 0u);
                ram.WriteU32(c.SP + 20u, 0u);
                ram.WriteU32(c.SP + 24u, 0u);
                ram.WriteU32(c.SP + 28u, c.S0);
                ram.WriteU32(c.SP + 32u, c.V0);
                c.RA = 0x80017A14u;
                // func_8005B078 takes 73, the table entry, 25 and 0 in registers, plus five stack
                // words: 0, 0, 0, the block's entry area and 4.
                MediEvil_game.func_8005B078(c, m);
                c.A0 = 0u;
                c.V1 = c.S0;
                // Handles four 8-byte entries per block. Each entry's first word is a pointer, and
                // the sign-extended halfword at its +2 is copied into the entry's second word.
                // These pointers are read after func_8005B078 has run.
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = ram.ReadU32(c.V1);
                    c.V0 = (uint)(short)ram.ReadU16(c.V0 + 2u);
                    c.A0 = c.A0 + 1u;
                    ram.WriteU32(c.V1 + 4u, c.V0);
                    c.V0 = c.A0 < 4u ? 1u : 0u;
                    if (c.V0 == 0) break;
                    c.V1 = c.V1 + 8u;
                }
                c.V1 = c.V1 + 8u;
                c.S1 = c.S1 + 8u;
                c.S3 = c.S3 + 1u;
                ram.WriteU32(c.S2, 0u);
                // After the entries, the halfword at +32 of the entry area and the block's first
                // word are zeroed before S0 and S2 advance by 40.
                ram.WriteU16(c.S0 + 32u, (ushort)0);
                c.S0 = c.S0 + 40u;
                c.V0 = c.S3 < 4u ? 1u : 0u;
                if (c.V0 == 0) break;
                c.S2 = c.S2 + 40u;
            }
            c.S2 = c.S2 + 40u;
            ram.WriteU16(c.S4 + 2u, (ushort)0);
            c.V0 = 528482304u;
        }
        else
        {
            c.A0 = 7u;
            c.A1 = 1u;
            c.RA = 0x800179A8u;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 528482304u;
        }
        c.V1 = ram.ReadU32(c.V0 + 164);
        c.V0 = uint.MaxValue;
        // All-ones marks no handle at state+52, the value func_80017AC0_ee checks before
        // releasing.
        ram.WriteU32(c.S4 + 52u, c.V0);
        c.V0 = ram.ReadU32(c.V1 + 116);
        c.V0 = ram.ReadU32(c.V0 + 4);
        c.V0 = ram.ReadU32(c.V0 + 24);
        c.V1 = ram.ReadU32(c.V0 + 8);
        c.V0 = ram.ReadU16(c.V1 + 2u);
        // 65534 clears only bit 0 of the halfword at +2 reached through object+116, then +4, +24
        // and +8.
        c.V0 = c.V0 & 65534u;
        ram.WriteU16(c.V1 + 2u, (ushort)c.V0);
        c.RA = ram.ReadU32(c.SP + 60u);
        c.S4 = ram.ReadU32(c.SP + 56u);
        c.S3 = ram.ReadU32(c.SP + 52u);
        c.S2 = ram.ReadU32(c.SP + 48u);
        c.S1 = ram.ReadU32(c.SP + 44u);
        c.S0 = ram.ReadU32(c.SP + 40u);
        c.SP += 64u;
    }

    /// <summary>
    /// When the handle at state+52 is not all-ones, releases it through func_8006820C with A1 of 1
    /// and then marks it none, so repeated calls release it only once.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017AC0_ee(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        ZalriVel.Runtime.Memory.PSMemory ram = (ZalriVel.Runtime.Memory.PSMemory)m;

        c.V0 = 528482304u;
        c.V0 = ram.ReadU32(c.V0 + 164u);
        c.SP -= 32u;
        ram.WriteU32(c.SP + 24u, c.RA);
        ram.WriteU32(c.SP + 20u, c.S1);
        ram.WriteU32(c.SP + 16u, c.S0);
        c.S0 = ram.ReadU32(c.V0 + 144);
        c.A0 = ram.ReadU32(c.S0 + 52u);
        c.S1 = uint.MaxValue;
        if (c.A0 != c.S1)
        {
            c.A1 = 1u;
            c.RA = 0x80017AF8u;
            MediEvil_game.func_8006820C(c, m);
            ram.WriteU32(c.S0 + 52u, c.S1);
        }
        c.RA = ram.ReadU32(c.SP + 24u);
        c.S1 = ram.ReadU32(c.SP + 20u);
        c.S0 = ram.ReadU32(c.SP + 16u);
        c.SP += 32u;
    }
}
