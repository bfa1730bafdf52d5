/*
 * Routines that work on the object whose pointer sits at offset 164 from a fixed base address, and
 * on the state block that object holds at offset 144. func_80010D8C_cc fills 20 records of a ring
 * buffer with the block's position plus values taken from func_800A43B8. func_80010F80 and
 * func_80011160 seed the block's fixed-point position, counter, limit and handle fields, and
 * func_800112F4_cc then advances the counter toward the limit on each call. The handle at block
 * offset 28 holds 0xFFFFFFFF when empty, and both stop paths check for that value before passing
 * the handle on. func_80010DB8, func_80010DD8_cc, func_80011260_cc and func_80011298_cc start
 * partway through a routine, so they depend on registers and a stack frame that an earlier routine
 * already set up.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_cc
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010D8C_cc(CpuContext c, IMemory m)
    {
        // The memory interface is cast to PSMemory for its sized reads and writes; a different
        // implementation would make the cast throw.
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        // Opens a 40-byte frame and saves RA and S0 to S3 in it, because the called routines may
        // change those registers; the same offsets are read back before returning.
        c.SP -= 40u;
        a.WriteU32(c.SP + 28u, c.S3);
        // S3 counts down from 19, and the loop ends once its low 16 bits wrap to 0xFFFF, so the
        // body runs 20 times (19, 18, ..., 0).
        c.S3 = 19u;
        a.WriteU32(c.SP + 32u, c.RA);
        a.WriteU32(c.SP + 24u, c.S2);
        a.WriteU32(c.SP + 20u, c.S1);
        a.WriteU32(c.SP + 16u, c.S0);
        // S1 is the ring descriptor: the word at +32 points to 40-byte records, the halfword at
        // +52 is the write index, and the halfword at +24 is the record count.
        c.S1 = a.ReadU32(c.A0 + 44u);
        c.S2 = a.ReadU32(c.V0 + 144u);
        do
        {
            // Interrupts are polled on each pass so a long loop does not hold up pending events.
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            // The record offset is index*5*8, i.e. index*40; index 3 selects the record 120 bytes
            // past the start. The old index is used for the address even though the stored index
            // is incremented first.
            c.V1 = a.ReadU16(c.S1 + 52u);
            c.A0 = c.V1 + 1u;
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU32(c.S1 + 32u);
            c.V0 = c.V0 << 3;
            a.WriteU16(c.S1 + 52u, (ushort)c.A0);
            c.S0 = c.V1 + c.V0;
            c.V0 = a.ReadU16(c.S1 + 24u);
            c.A0 = c.A0 & 65535u;
            // Wraps the index to 0 when it reaches the count, so with a count of 20 the index runs
            // 0 through 19.
            if (c.A0 == c.V0)
            {
                a.WriteU16(c.S1 + 52u, (ushort)0);
            }
            c.RA = 2147552760u;
            MediEvil_game.func_800A43B8(c, m);
            // The low 5 bits of the result give a value from 0 to 31, which is then clamped
            // between the halfword minimum at +28 and the halfword maximum at +30.
            c.V1 = c.V0 & 31u;
            a.WriteU32(c.S0 + 32u, c.V1);
            c.A0 = a.ReadU16(c.S1 + 28u);
            c.V0 = c.V1 < c.A0 ? 1u : 0u;
            // Only when the value is not below the minimum is A0 reloaded with the maximum, so the
            // single write below stores whichever bound was crossed; with minimum 4, maximum 20
            // and value 25, 20 is stored.
            if (c.V0 == 0u)
            {
                c.A0 = a.ReadU16(c.S1 + 30u);
                c.V0 = c.A0 < c.V1 ? 1u : 0u;
            }
            if (c.V0 != 0u)
            {
                a.WriteU32(c.S0 + 32u, c.A0);
            }
            // The block's three signed 16-bit coordinates become 16.16 fixed point by shifting
            // left 16; coordinate -2 becomes 0xFFFE0000.
            c.V0 = (uint)(short)a.ReadU16(c.S2 + 4u);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S0, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.S2 + 6u);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S0 + 4u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.S2 + 8u);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S0 + 8u, c.V0);
            c.RA = 2147552864u;
            MediEvil_game.func_800A43B8(c, m);
            // Masking to 13 bits and subtracting 4096 centres the value on zero (-4096..4095)
            // before scaling by 1024; a raw 5000 gives 904 and then 925696.
            c.V0 = c.V0 & 8191u;
            c.V0 = c.V0 - 4096u;
            c.V0 = c.V0 << 10;
            a.WriteU32(c.S0 + 16u, c.V0);
            c.RA = 2147552884u;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 8191u;
            // This component stays at or below zero: the 13-bit value is scaled by 16 and negated,
            // so a raw 100 stores -1600.
            c.V0 = c.V0 << 4;
            c.V0 = 0u - c.V0;
            a.WriteU32(c.S0 + 20u, c.V0);
            c.RA = 2147552904u;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = c.S3 - 1u;
            c.S3 = c.V1;
            c.V0 = c.V0 & 8191u;
            c.V0 = c.V0 - 4096u;
            c.V0 = c.V0 << 10;
            c.V1 = c.V1 & 65535u;
            a.WriteU32(c.S0 + 24u, c.V0);
            c.V0 = 65535u;
        } while (c.V1 != c.V0);
        c.RA = a.ReadU32(c.SP + 32u);
        c.S3 = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP += 40u;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010DB8(CpuContext c, IMemory m)
    {
        // Performs the head of one loop pass: bumps the write index and computes the 40-byte
        // record offset into V0 with the base in V1, then dispatches to the continuation, which
        // adds them.
        PSMemory a = (PSMemory)m;
        c.V1 = a.ReadU16(c.S1 + 52u);
        c.A0 = c.V1 + 1u;
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V1 = a.ReadU32(c.S1 + 32u);
        c.V0 = c.V0 << 3;
        a.WriteU16(c.S1 + 52u, (ushort)c.A0);
        Dispatcher.Call(c, m, 2147552728u);
        return;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010DD8_cc(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // Continues a loop pass with V1 as the record base, V0 as the offset and A0 as the
        // incremented index, exactly as func_80010DB8 leaves them, and expects S1, S2, S3 and the
        // 40-byte frame laid out as in func_80010D8C_cc.
        c.S0 = c.V1 + c.V0;
        c.V0 = a.ReadU16(c.S1 + 24u);
        c.A0 = c.A0 & 65535u;
        if (c.A0 == c.V0)
        {
            a.WriteU16(c.S1 + 52u, (ushort)0);
        }
        c.RA = 2147552760u;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = c.V0 & 31u;
        a.WriteU32(c.S0 + 32u, c.V1);
        c.A0 = a.ReadU16(c.S1 + 28u);
        c.V0 = c.V1 < c.A0 ? 1u : 0u;
        if (c.V0 == 0u)
        {
            c.A0 = a.ReadU16(c.S1 + 30u);
            c.V0 = c.A0 < c.V1 ? 1u : 0u;
        }
        if (c.V0 != 0u)
        {
            a.WriteU32(c.S0 + 32u, c.A0);
        }
        c.V0 = (uint)(short)a.ReadU16(c.S2 + 4u);
        c.V0 = c.V0 << 16;
        a.WriteU32(c.S0, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.S2 + 6u);
        c.V0 = c.V0 << 16;
        a.WriteU32(c.S0 + 4u, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.S2 + 8u);
        c.V0 = c.V0 << 16;
        a.WriteU32(c.S0 + 8u, c.V0);
        c.RA = 2147552864u;
        MediEvil_game.func_800A43B8(c, m);
        c.V0 = c.V0 & 8191u;
        c.V0 = c.V0 - 4096u;
        c.V0 = c.V0 << 10;
        a.WriteU32(c.S0 + 16u, c.V0);
        c.RA = 2147552884u;
        MediEvil_game.func_800A43B8(c, m);
        c.V0 = c.V0 & 8191u;
        c.V0 = c.V0 << 4;
        c.V0 = 0u - c.V0;
        a.WriteU32(c.S0 + 20u, c.V0);
        c.RA = 2147552904u;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = c.S3 - 1u;
        c.S3 = c.V1;
        c.V0 = c.V0 & 8191u;
        c.V0 = c.V0 - 4096u;
        c.V0 = c.V0 << 10;
        c.V1 = c.V1 & 65535u;
        a.WriteU32(c.S0 + 24u, c.V0);
        c.V0 = 65535u;
        // While the counter has not wrapped, the next pass starts through func_80010DB8 and this
        // call returns without touching the frame, since the final pass restores it.
        if (c.V1 != c.V0)
        {
            func_80010DB8(c, m);
            return;
        }
        c.RA = a.ReadU32(c.SP + 32u);
        c.S3 = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP += 40u;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010ECC(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP -= 32u;
        // func_8002EB88 is called with A0=2, A1=0 and A2=0.
        c.A0 = 2u;
        c.V0 = 528482304u;
        c.A1 = 0u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.A2 = c.A1;
        a.WriteU32(c.SP + 24u, c.RA);
        a.WriteU32(c.SP + 20u, c.S1);
        a.WriteU32(c.SP + 16u, c.S0);
        c.S1 = a.ReadU32(c.V0 + 144u);
        // S0 points 16 bytes into the object at offset 164; the signed halfwords at +4, +10 and
        // +16 there are scaled and added to the halfwords at +20, +24 and +28.
        c.S0 = c.V0 + 16u;
        c.RA = 2147553020u;
        MediEvil_game.func_8002EB88(c, m);
        c.V1 = (uint)(short)a.ReadU16(c.S0 + 4u);
        // Each axis computes base + (value*5 >> 6) with an arithmetic shift so negatives keep
        // their sign: 128 adds 10, and -128 adds -10.
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V1 = a.ReadU16(c.S0 + 20u);
        c.V0 = (uint)((int)c.V0 >> 6);
        c.V1 = c.V1 + c.V0;
        a.WriteU16(c.S1 + 4u, (ushort)c.V1);
        c.V1 = (uint)(short)a.ReadU16(c.S0 + 10u);
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V1 = a.ReadU16(c.S0 + 24u);
        c.V0 = (uint)((int)c.V0 >> 6);
        c.V1 = c.V1 + c.V0;
        a.WriteU16(c.S1 + 6u, (ushort)c.V1);
        c.V1 = (uint)(short)a.ReadU16(c.S0 + 16u);
        // The dispatched routine receives the block's first word in A0.
        c.A0 = a.ReadU32(c.S1);
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V1 = a.ReadU16(c.S0 + 28u);
        c.V0 = (uint)((int)c.V0 >> 6);
        c.V1 = c.V1 + c.V0;
        a.WriteU16(c.S1 + 8u, (ushort)c.V1);
        c.RA = 2147553120u;
        Dispatcher.Call(c, m, 2147552652u);
        // Finishes by calling func_80048548 with A0=146 and A1=1.
        c.A0 = 146u;
        c.A1 = 1u;
        c.RA = 2147553132u;
        MediEvil_game.func_80048548(c, m);
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP += 32u;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010F80(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP -= 32u;
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 528482304u;
        c.V0 = a.ReadU32(c.S0 + 164u);
        a.WriteU32(c.SP + 24u, c.RA);
        a.WriteU32(c.SP + 20u, c.S1);
        c.S1 = a.ReadU32(c.V0 + 144u);
        c.RA = 2147553188u;
        MediEvil_game.func_80047FC8(c, m);
        c.V1 = a.ReadU32(c.S0 + 164u);
        // Copies the object's words at +36, +40 and +44 into the block at +12, +16 and +20 as
        // 16.16 fixed point; func_800112F4_cc later subtracts from the +16 value and passes its
        // upper 16 bits on.
        c.V0 = a.ReadU32(c.V1 + 36u);
        c.V0 = c.V0 << 16;
        a.WriteU32(c.S1 + 12u, c.V0);
        c.V0 = a.ReadU32(c.V1 + 40u);
        c.V0 = c.V0 << 16;
        a.WriteU32(c.S1 + 16u, c.V0);
        c.V0 = a.ReadU32(c.V1 + 44u);
        c.V0 = c.V0 << 16;
        a.WriteU32(c.S1 + 20u, c.V0);
        c.V0 = a.ReadU32(c.V1 + 12u);
        c.V0 = a.ReadU32(c.V0 + 40u);
        // Bit 512 of the word at +40 of the object held at +12 chooses A0: 3 when set, 1 when
        // clear. func_80011160 sets this bit in its mode-3 path.
        c.V0 = c.V0 & 512u;
        if (c.V0 == 0u)
        {
            c.A0 = 1u;
        }
        else
        {
            c.A0 = 1u;
            c.A0 = 3u;
        }
        c.A1 = 1u;
        c.RA = 2147553284u;
        MediEvil_game.func_80046D74(c, m);
        c.A0 = 528482304u;
        c.V1 = a.ReadU32(c.A0 + 164u);
        c.V0 = 4294967295u;
        // Marks the handle slot as empty, so a later stop through func_80011110 or func_80011160
        // does nothing until a new handle is stored.
        a.WriteU32(c.S1 + 28u, c.V0);
        c.V0 = a.ReadU32(c.V1 + 116u);
        c.V0 = a.ReadU32(c.V0 + 4u);
        c.V0 = a.ReadU32(c.V0 + 32u);
        c.V1 = a.ReadU32(c.V0 + 20u);
        c.V0 = a.ReadU8(c.V1);
        // Clears bit 0 in the bytes at +0, +2 and +1 of the same record; the pointer chain is
        // walked again from the fixed base before each byte rather than kept in a register.
        c.V0 = c.V0 & 254u;
        a.WriteU8(c.V1, (byte)c.V0);
        c.V0 = a.ReadU32(c.A0 + 164u);
        c.V0 = a.ReadU32(c.V0 + 116u);
        c.V0 = a.ReadU32(c.V0 + 4u);
        c.V0 = a.ReadU32(c.V0 + 32u);
        c.V1 = a.ReadU32(c.V0 + 20u);
        c.V0 = a.ReadU8(c.V1 + 2u);
        c.V0 = c.V0 & 254u;
        a.WriteU8(c.V1 + 2u, (byte)c.V0);
        c.V0 = a.ReadU32(c.A0 + 164u);
        c.V0 = a.ReadU32(c.V0 + 116u);
        c.V0 = a.ReadU32(c.V0 + 4u);
        c.V0 = a.ReadU32(c.V0 + 32u);
        c.V1 = a.ReadU32(c.V0 + 20u);
        c.V0 = a.ReadU8(c.V1 + 1u);
        c.V0 = c.V0 & 254u;
        a.WriteU8(c.V1 + 1u, (byte)c.V0);
        c.V0 = a.ReadU32(c.A0 + 164u);
        c.V0 = a.ReadU32(c.V0 + 116u);
        c.V0 = a.ReadU32(c.V0 + 8u);
        c.V0 = a.ReadU32(c.V0 + 20u);
        c.V0 = a.ReadU32(c.V0);
        c.V0 = a.ReadU32(c.V0 + 8u);
        c.V1 = a.ReadU32(c.V0 + 44u);
        c.V0 = a.ReadU32(c.V1);
        // Sets bit 3 (value 8) in the first word of an object reached through a longer pointer
        // chain.
        c.V0 = c.V0 | 8u;
        a.WriteU32(c.V1, c.V0);
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP += 32u;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011110(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.SP -= 32u;
        a.WriteU32(c.SP + 24u, c.RA);
        a.WriteU32(c.SP + 20u, c.S1);
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = a.ReadU32(c.V0 + 144u);
        c.A0 = a.ReadU32(c.S0 + 28u);
        c.S1 = 4294967295u;
        // Stops the handle only if the slot is not empty, then empties it, so repeated calls are
        // harmless.
        if (c.A0 != c.S1)
        {
            c.A1 = 1u;
            c.RA = 2147553608u;
            MediEvil_game.func_8006820C(c, m);
            a.WriteU32(c.S0 + 28u, c.S1);
        }
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP += 32u;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011160(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.T0 = a.ReadU32(c.V0 + 164u);
        c.SP -= 40u;
        a.WriteU32(c.SP + 32u, c.RA);
        a.WriteU32(c.SP + 28u, c.S1);
        a.WriteU32(c.SP + 24u, c.S0);
        c.V0 = a.ReadU32(c.T0 + 12u);
        // The signed byte at +92 selects the mode: 2 starts, 3 stops, and any other value changes
        // nothing.
        c.A0 = (uint)(sbyte)a.ReadU8(c.T0 + 92u);
        c.V0 = a.ReadU8(c.V0 + 6u);
        c.S0 = a.ReadU32(c.T0 + 144u);
        // Builds a pointer into a table of 12-byte entries indexed by the byte at +6 of the object
        // held at +12; index 2 lands 24 bytes past the table start.
        c.V1 = c.V0 << 1;
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 << 2;
        c.V0 = 2147614720u;
        c.V0 = c.V0 - 29628u;
        c.V1 = c.V1 + c.V0;
        c.V0 = 2u;
        if (c.A0 == c.V0)
        {
            c.V0 = 3u;
            c.A0 = 154u;
            c.A1 = 0u;
            c.V0 = a.ReadU32(c.V1 + 4u);
            c.A2 = c.A1;
            // Resets the counter at +0 to zero and copies the entry's words at +4 and +8 into the
            // block's limit and argument fields, which func_800112F4_cc reads.
            a.WriteU32(c.S0 + 4u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 8u);
            c.A3 = c.A1;
            a.WriteU32(c.S0, 0u);
            a.WriteU32(c.S0 + 8u, c.V0);
            c.V0 = a.ReadU32(c.T0 + 80u);
            c.V1 = a.ReadU32(c.T0 + 76u);
            // Sets bit 4096 in the word at +80 and bit 64 in the word at +76; mode 3 clears both
            // using their complement masks.
            c.V0 = c.V0 | 4096u;
            c.V1 = c.V1 | 64u;
            a.WriteU32(c.T0 + 80u, c.V0);
            a.WriteU32(c.T0 + 76u, c.V1);
            // The fifth argument for func_80066E28 goes in the stack slot at SP+16, after A0=154
            // and A1 to A3=0; its return value is kept as the handle.
            a.WriteU32(c.SP + 16u, 0u);
            c.RA = 2147553792u;
            MediEvil_game.func_80066E28(c, m);
            a.WriteU32(c.S0 + 28u, c.V0);
        }
        else
        {
            c.V0 = 3u;
            if (c.A0 == c.V0)
            {
                c.V1 = 4294963199u;
                c.V0 = a.ReadU32(c.T0 + 80u);
                c.A0 = a.ReadU32(c.T0 + 12u);
                c.V0 = c.V0 & c.V1;
                a.WriteU32(c.T0 + 80u, c.V0);
                c.V0 = a.ReadU32(c.T0 + 76u);
                c.V1 = 4294967231u;
                c.V0 = c.V0 & c.V1;
                a.WriteU32(c.T0 + 76u, c.V0);
                c.V0 = a.ReadU32(c.A0 + 40u);
                // Sets bit 512 on the object at +12, so the next func_80010F80 passes 3 instead of
                // 1.
                c.V0 = c.V0 | 512u;
                a.WriteU32(c.A0 + 40u, c.V0);
                c.V0 = a.ReadU32(c.S0 + 28u);
                c.S1 = 4294967295u;
                // If the handle slot is already empty, nothing is stopped and the slot is left as
                // it is.
                if (c.V0 == c.S1)
                {
                    c.A1 = 1u;
                }
                else
                {
                    c.A1 = 1u;
                    // func_800683F4 receives the handle, A1=1, A2=127, A3=0, and 30 in the stack
                    // slot; afterwards the slot is emptied.
                    c.A2 = 127u;
                    c.V0 = 30u;
                    a.WriteU32(c.SP + 16u, c.V0);
                    c.A0 = a.ReadU32(c.S0 + 28u);
                    c.A3 = 0u;
                    c.RA = 2147553888u;
                    MediEvil_game.func_800683F4(c, m);
                    a.WriteU32(c.S0 + 28u, c.S1);
                }
            }
            else
            {
                c.V1 = 4294963199u;
            }
        }
        c.RA = a.ReadU32(c.SP + 32u);
        c.S1 = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP += 40u;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011260_cc(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // Writes S1 into the handle slot and closes a 40-byte frame; it expects S0 to be the block
        // and the frame laid out as in func_80011160.
        a.WriteU32(c.S0 + 28u, c.S1);
        c.RA = a.ReadU32(c.SP + 32u);
        c.S1 = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP += 40u;
        return;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011278(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.SP -= 24u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.V0 = a.ReadU32(c.V0 + 12u);
        c.V0 = a.ReadU8(c.V0 + 6u);
        // Same 12-byte table index as func_80011160; the entry's first word is then added to a
        // second fixed address, and the byte 8 past that decides the result.
        c.V1 = c.V0 << 1;
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 << 2;
        c.V0 = 2147614720u;
        c.V0 = c.V0 - 29628u;
        c.V1 = c.V1 + c.V0;
        c.V0 = 2148466688u;
        c.V1 = a.ReadU32(c.V1);
        c.V0 = c.V0 - 5844u;
        c.V1 = c.V1 + c.V0;
        c.V0 = a.ReadU8(c.V1 + 8u);
        // Returns 1 in V0 after calling func_80046D74(2, 1) when that byte is nonzero, and 0
        // without a call otherwise.
        if (c.V0 != 0u)
        {
            c.A0 = 2u;
            c.A1 = 1u;
            c.RA = 2147554016u;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 1u;
        }
        else
        {
            c.A0 = 2u;
            c.V0 = 0u;
        }
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011298_cc(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // Starts with V0 already holding the table index and relies on a 24-byte frame with RA
        // saved at SP+16, as set up by func_80011278.
        c.V1 = c.V0 << 1;
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 << 2;
        c.V0 = 2147614720u;
        c.V0 = c.V0 - 29628u;
        c.V1 = c.V1 + c.V0;
        c.V0 = 2148466688u;
        c.V1 = a.ReadU32(c.V1);
        c.V0 = c.V0 - 5844u;
        c.V1 = c.V1 + c.V0;
        c.V0 = a.ReadU8(c.V1 + 8u);
        if (c.V0 != 0u)
        {
            c.A0 = 2u;
            c.A1 = 1u;
            c.RA = 2147554016u;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 1u;
        }
        else
        {
            c.A0 = 2u;
            c.V0 = 0u;
        }
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800112F4_cc(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP -= 32u;
        a.WriteU32(c.SP + 20u, c.S1);
        c.S1 = 528482304u;
        c.V0 = a.ReadU32(c.S1 + 164u);
        a.WriteU32(c.SP + 24u, c.RA);
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = a.ReadU32(c.V0 + 144u);
        c.A3 = a.ReadU32(c.S0);
        c.V0 = a.ReadU32(c.S0 + 4u);
        // Signed compare of the counter at +0 with the limit at +4; with limit 4, four calls
        // return 0 and the fifth returns 1.
        c.V0 = (int)c.A3 < (int)c.V0 ? 1u : 0u;
        if (c.V0 != 0u)
        {
            c.A0 = 2u;
            c.A1 = a.ReadU32(c.S0 + 8u);
            c.A2 = a.ReadU32(c.S0 + 4u);
            // The counter is stored incremented, while A3 passes its old value to func_8005AF44
            // along with A0=2, the word at +8 and the limit.
            c.V0 = c.A3 + 1u;
            a.WriteU32(c.S0, c.V0);
            c.RA = 2147554132u;
            MediEvil_game.func_8005AF44(c, m);
            c.A3 = 1u;
            c.A1 = a.ReadU32(c.S0 + 16u);
            c.V1 = a.ReadU32(c.S1 + 164u);
            // The value returned by func_8005AF44 is subtracted from the 16.16 value at +16, and
            // its upper 16 bits, kept signed by the arithmetic shift, go to func_800485EC together
            // with the object's words at +36 and +44 and A3=1.
            c.A1 = c.A1 - c.V0;
            a.WriteU32(c.S0 + 16u, c.A1);
            c.A0 = a.ReadU32(c.V1 + 36u);
            c.A2 = a.ReadU32(c.V1 + 44u);
            c.A1 = (uint)((int)c.A1 >> 16);
            c.RA = 2147554168u;
            MediEvil_game.func_800485EC(c, m);
            c.V0 = 0u;
        }
        else
        {
            c.A0 = 2u;
            c.A0 = 3u;
            c.A1 = 1u;
            c.RA = 2147554104u;
            // Once the limit is reached, func_80046D74 is called with A0=3 and A1=1 and the method
            // returns 1.
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 1u;
        }
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP += 32u;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011390(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP -= 56u;
        c.A0 = 1u;
        a.WriteU32(c.SP + 40u, c.S0);
        c.S0 = 528482304u;
        c.V0 = a.ReadU32(c.S0 + 164u);
        a.WriteU32(c.SP + 52u, c.RA);
        a.WriteU32(c.SP + 48u, c.S2);
        a.WriteU32(c.SP + 44u, c.S1);
        c.S2 = a.ReadU32(c.V0 + 144u);
        // S1 is the object pointer at +8 of the object at offset 164; its fields supply the
        // arguments when the larger branch is taken.
        c.S1 = a.ReadU32(c.V0 + 8u);
        c.A1 = c.A0;
        c.RA = 2147554240u;
        MediEvil_game.func_80046D74(c, m);
        c.RA = 2147554248u;
        MediEvil_game.func_80047FC8(c, m);
        c.V0 = a.ReadU32(c.S0 + 164u);
        c.V0 = a.ReadU32(c.V0 + 112u);
        c.V1 = a.ReadU32(c.V0 + 4u);
        c.V0 = a.ReadU16(c.V1 + 14u);
        // Sets bit 4 (value 16) in a halfword reached through the object's pointer at +112.
        c.V0 = c.V0 | 16u;
        a.WriteU16(c.V1 + 14u, (ushort)c.V0);
        c.RA = 2147554292u;
        MediEvil_game.func_8004BABC(c, m);
        // Clears the block's first word before the dispatched call.
        a.WriteU32(c.S2, 0u);
        c.RA = 2147554300u;
        Dispatcher.Call(c, m, 2147554464u);
        c.V0 = a.ReadU32(c.S0 + 164u);
        c.V0 = a.ReadU32(c.V0 + 12u);
        c.V0 = a.ReadU8(c.V0 + 6u);
        // Table indices below 5 store 0 at block +40 and skip func_8003C344; index 5 and above
        // store 1 and make the call.
        c.V0 = c.V0 < 5u ? 1u : 0u;
        if (c.V0 != 0u)
        {
            c.A0 = 0u;
            a.WriteU32(c.S2 + 40u, 0u);
        }
        else
        {
            c.A0 = 0u;
            c.V0 = 1u;
            a.WriteU32(c.S2 + 40u, c.V0);
            c.V0 = a.ReadU32(c.S1 + 100u);
            // Besides A0=36, A1=32, A2=0 and A3=0, func_8003C344 gets six stack arguments: the
            // word at +100, the signed halfwords at +94, +96 and +98, the byte at +90, and a
            // pointer to block +4.
            c.A0 = 36u;
            a.WriteU32(c.SP + 16u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.S1 + 94u);
            c.A1 = 32u;
            a.WriteU32(c.SP + 20u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.S1 + 96u);
            c.A2 = 0u;
            a.WriteU32(c.SP + 24u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.S1 + 98u);
            c.A3 = c.A2;
            a.WriteU32(c.SP + 28u, c.V0);
            c.V1 = a.ReadU8(c.S1 + 90u);
            c.V0 = c.S2 + 4u;
            a.WriteU32(c.SP + 36u, c.V0);
            a.WriteU32(c.SP + 32u, c.V1);
            c.RA = 2147554412u;
            MediEvil_game.func_8003C344(c, m);
            // Both branches leave A0 at 0, so func_8004B54C receives A0=0, a fixed address in A1
            // and A2=0.
            c.A0 = 0u;
        }
        c.A1 = 2148466688u;
        c.A1 = c.A1 - 10560u;
        c.A2 = c.A0;
        c.RA = 2147554440u;
        MediEvil_game.func_8004B54C(c, m);
        c.RA = a.ReadU32(c.SP + 52u);
        c.S2 = a.ReadU32(c.SP + 48u);
        c.S1 = a.ReadU32(c.SP + 44u);
        c.S0 = a.ReadU32(c.SP + 40u);
        c.SP += 56u;
    }
}
