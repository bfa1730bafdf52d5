/*
 * Runs a timed effect kept in a record whose handle sits at +180, plus a ring of 32-byte slots
 * that func_80016E20 fills. The record is the one stored at field 144 of the object whose pointer
 * lies at a fixed address (the object below). func_80016BB0 replaces the handle and seeds the
 * block at +148..+176. func_80016C54 then raises a level at +136 on each call, fills slots with
 * level-scaled values and spins the block until the level stops at 131072, and func_8001702C
 * releases the handle. func_80016B28 and the saturation step both write the byte at a fixed
 * address minus 5825, while func_800170B4 and func_800172D0 share record+4 and record+56.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_ee {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016B28(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // V0 is the object, and its byte at +92 is read as a signed state.
        c.V0 = mem.ReadU32(528482304u + 164u);
        c.V1 = (uint)(sbyte)mem.ReadU8(c.V0 + 92u);
        int state = (int)c.V1;
        // V1 is loaded before the switch, so it holds the base on every path, including the early
        // return.
        c.V1 = 2148466688u;
        // Mapping is 14→1, 15→3, 16→2, 17→4, so 15 and 16 are not in ascending order.
        switch (state) {
            case 14:
                c.V0 = 1u;
                break;
            case 15:
                c.V0 = 3u;
                break;
            case 16:
                c.V0 = 2u;
                break;
            case 17:
                c.V0 = 4u;
                break;
            default:
                // Any other state writes nothing but leaves V0 at 14 below 16 and at 17 otherwise,
                // e.g. state 3 gives 14 and state 40 gives 17.
                c.V0 = state < 16 ? 14u : 17u;
                return;
        }
        // func_80016C54 also stores code 5 in this shared byte.
        mem.WriteU8(c.V1 - 5825u, (byte)c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016BB0(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // S0 and RA are saved because the calls below overwrite them; S0 holds the record passed
        // in A0 for the whole function.
        c.SP -= 24u;
        mem.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        mem.WriteU32(c.SP + 20u, c.RA);

        // Release the effect that is still attached.
        c.A0 = mem.ReadU32(c.S0 + 180u);
        // Releasing before creating means +180 holds at most one handle; the same two calls and
        // clear appear in func_8001702C.
        if (c.A0 != 0u) {
            c.RA = 2147576792u;
            MediEvil_game.func_8008D56C(c, m);
            // The field is re-read because func_8008D56C may change A0.
            c.A0 = mem.ReadU32(c.S0 + 180u);
            c.RA = 2147576804u;
            MediEvil_game.func_800A42B4(c, m);
            mem.WriteU32(c.S0 + 180u, 0u);
        }

        // The new handle comes back in V0, is stored at +180 and stays in A1 for func_8008D480.
        c.A0 = 60u;
        c.A1 = 0u;
        c.RA = 2147576820u;
        MediEvil_game.func_800A403C(c, m);
        mem.WriteU32(c.S0 + 180u, c.V0);
        c.A1 = c.V0;

        c.V1 = mem.ReadU32(528482304u + 164u);
        // Written as words on little-endian memory, these stores put 4096 into halfwords +148,
        // +156 and +164 and 0 into the six halfwords between them, laid out like a 3x3 identity
        // with 4096 on the diagonal.
        c.V0 = 4096u;
        mem.WriteU32(c.S0 + 148u, c.V0);
        mem.WriteU32(c.S0 + 152u, 0u);
        mem.WriteU32(c.S0 + 156u, c.V0);
        mem.WriteU32(c.S0 + 160u, 0u);
        mem.WriteU16(c.S0 + 164u, (ushort)c.V0);
        // The object's words +36, +40 and +44 complete the block at +148, and func_80016C54
        // refreshes these same three words.
        c.V0 = mem.ReadU32(c.V1 + 36u);
        mem.WriteU32(c.S0 + 168u, c.V0);
        c.V0 = mem.ReadU32(c.V1 + 40u);
        mem.WriteU32(c.S0 + 172u, c.V0);
        c.V0 = mem.ReadU32(c.V1 + 44u);
        mem.WriteU32(c.S0 + 176u, c.V0);

        // A0 is a fixed address, A1 still holds the new handle and A2 points at the seeded block.
        c.A0 = 2148401152u - 316u;
        c.A2 = c.S0 + 148u;
        c.RA = 2147576900u;
        MediEvil_game.func_8008D480(c, m);

        c.RA = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016C54(CpuContext c, IMemory m) {
        // Signed 32x32 multiply split across LO and HI; callers use only LO, so the upper half of
        // large products is dropped.
        static void Multiply(CpuContext ctx, uint x, uint y) {
            long product = (long)(int)x * (int)y;
            ctx.LO = (uint)product;
            ctx.HI = (uint)(product >> 32);
        }

        var mem = (PSMemory)m;
        c.V0 = 528482304u;
        c.A1 = mem.ReadU32(c.V0 + 164u);
        c.SP -= 40u;
        mem.WriteU32(c.SP + 36u, c.RA);
        mem.WriteU32(c.SP + 32u, c.S0);
        // S0 is the record; A1 keeps the object for its flag word at +84.
        c.S0 = mem.ReadU32(c.A1 + 144u);
        c.V0 = mem.ReadU32(c.S0 + 180u);
        c.V1 = 4294836224u;
        // Nothing happens while +180 holds no handle.
        if (c.V0 != 0u) {
            c.A0 = mem.ReadU32(c.S0 + 136u);
            // V1 becomes level minus 65537 with wraparound, and it is at most 65534 only for
            // levels 65537..131071. So growth, colour and emission run only in that range: a level
            // of 65536 or less never grows, and 131072 stays put.
            c.V1 |= 65535u;
            c.V1 = c.A0 + c.V1;
            c.V0 = (uint)(65534u < c.V1 ? 1 : 0);
            bool fading = c.V0 == 0u;
            // Each call adds 1092, e.g. 130500 becomes 131592.
            c.V0 = c.A0 + 1092u;
            if (fading) {
                mem.WriteU32(c.S0 + 136u, c.V0);
                c.V1 = 131072u;
                c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                // Overshoot is clamped to 131072; 131592 above becomes 131072, bit 131072 is set
                // in the object's word at +84 and code 5 goes to the shared byte.
                if (c.V0 != 0u) {
                    mem.WriteU32(c.S0 + 136u, c.V1);
                    c.V0 = mem.ReadU32(c.A1 + 84u) | c.V1;
                    c.V1 = 2148466688u;
                    mem.WriteU32(c.A1 + 84u, c.V0);
                    c.V0 = 5u;
                    mem.WriteU8(c.V1 - 5825u, (byte)c.V0);
                }

                // Pick one of three colours and scale it by the current level.
                c.RA = 2147577048u;
                MediEvil_game.func_800A43B8(c, m);
                // The remainder times 4 is the byte offset into the table at a fixed address,
                // since entries are 4 bytes apart.
                c.V0 = (uint)((int)c.V0 % 3);
                c.V1 = 2147614720u - 10580u;
                c.V0 = (c.V0 << 2) + c.V1;

                c.A0 = mem.ReadU8(c.V0);
                c.V1 = mem.ReadU32(c.S0 + 136u);
                // Each colour byte times the level, shifted right 16, treats the level as a 16.16
                // factor: component 100 at level 98304 becomes 150. Results go to SP+24..+26.
                Multiply(c, c.A0, c.V1);
                c.V1 = (uint)((int)c.LO >> 16);
                mem.WriteU8(c.SP + 24u, (byte)c.V1);

                c.A0 = mem.ReadU8(c.V0 + 1u);
                c.V1 = mem.ReadU32(c.S0 + 136u);
                Multiply(c, c.A0, c.V1);
                c.V1 = (uint)((int)c.LO >> 16);
                mem.WriteU8(c.SP + 25u, (byte)c.V1);

                c.V1 = mem.ReadU8(c.V0 + 2u);
                c.V0 = mem.ReadU32(c.S0 + 136u);
                Multiply(c, c.V1, c.V0);
                c.A3 = c.SP + 24u;
                c.V1 = c.LO;
                c.V0 = (uint)((int)c.V1 >> 16);
                mem.WriteU8(c.SP + 26u, (byte)c.V0);

                c.V1 = mem.ReadU32(c.S0 + 136u);
                c.V0 = 1u;
                // SP+16 is the fifth argument, the attempt count, which func_80016E20 reads at its
                // own SP+88 after lowering SP by 72; one attempt per call here.
                mem.WriteU32(c.SP + 16u, c.V0);
                c.A0 = mem.ReadU32(c.S0 + 180u);
                // Base speed is level*15 >> 16 and the random mask is level*3 >> 16, so 30 and 6
                // at 131072, 15 and 3 at 65537; A3 points at the scaled colour.
                c.A1 = (uint)((int)(c.V1 * 15u) >> 16);
                c.A2 = (uint)((int)(c.V1 * 3u) >> 16);
                c.RA = 2147577232u;
                func_80016E20(c, m);
            }

            c.V0 = mem.ReadU32(c.S0 + 180u);
            // Bit 512 of the effect's halfword at +44 suppresses spinning and the position
            // refresh.
            c.V0 = mem.ReadU16(c.V0 + 44u) & 512u;
            c.A0 = c.S0 + 140u;
            if (c.V0 == 0u) {
                c.V1 = mem.ReadU32(c.S0 + 136u);
                c.A1 = c.S0 + 148u;
                // Angle step is level*63 >> 16, which is 126 at 131072; it is added to the
                // halfword at +142 and masked to 0..4095, so it wraps.
                c.V0 = (uint)((int)(c.V1 * 63u) >> 16);
                c.V1 = (mem.ReadU16(c.S0 + 142u) + c.V0) & 4095u;
                mem.WriteU16(c.S0 + 142u, (ushort)c.V1);
                c.RA = 2147577300u;
                // func_800A7A3C receives record+140, which covers the angle at +142, and the block
                // at +148.
                MediEvil_game.func_800A7A3C(c, m);

                // The position words at +168..+176 follow the object each call, as in
                // func_80016BB0.
                c.V1 = mem.ReadU32(528482304u + 164u);
                c.V0 = mem.ReadU32(c.V1 + 36u);
                mem.WriteU32(c.S0 + 168u, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 40u);
                mem.WriteU32(c.S0 + 172u, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 44u);
                mem.WriteU32(c.S0 + 176u, c.V0);
            }

            c.A0 = mem.ReadU32(c.S0 + 180u);
            c.RA = 2147577360u;
            // Runs whenever a handle exists, even after the level has stopped growing.
            MediEvil_game.func_8008D5B8(c, m);
        }
        c.RA = mem.ReadU32(c.SP + 36u);
        c.S0 = mem.ReadU32(c.SP + 32u);
        c.SP += 40u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016E20(CpuContext c, IMemory m) {
        // Same signed multiply as in func_80016C54; only LO is used below.
        static void Multiply(CpuContext ctx, uint x, uint y) {
            long product = (long)(int)x * (int)y;
            ctx.LO = (uint)product;
            ctx.HI = (uint)(product >> 32);
        }

        var mem = (PSMemory)m;
        c.SP -= 72u;
        mem.WriteU32(c.SP + 40u, c.S2);
        // S2 is the fifth argument, taken from the caller's frame.
        c.S2 = mem.ReadU32(c.SP + 88u);
        mem.WriteU32(c.SP + 44u, c.S3);
        // Arguments move to saved registers because the calls below overwrite A0–A3: S3 emitter,
        // S5 base speed, S6 mask, S7 colour pointer.
        c.S3 = c.A0;
        mem.WriteU32(c.SP + 52u, c.S5);
        c.S5 = c.A1;
        mem.WriteU32(c.SP + 56u, c.S6);
        c.S6 = c.A2;
        mem.WriteU32(c.SP + 60u, c.S7);
        c.S7 = c.A3;
        mem.WriteU32(c.SP + 48u, c.S4);
        // S4 points at the pool-size byte at emitter+20.
        c.S4 = c.S3 + 20u;
        mem.WriteU32(c.SP + 64u, c.RA);
        mem.WriteU32(c.SP + 36u, c.S1);
        mem.WriteU32(c.SP + 32u, c.S0);

        // Signed test: a zero or negative count fills nothing.
        while ((int)c.S2 > 0) {
            Interrupts.Poll(c, m);
            c.V1 = mem.ReadU32(c.S3 + 4u);
            // Signed slot index at +12 times 32 is the slot's offset in the pool at emitter+4.
            c.V0 = (uint)(short)mem.ReadU16(c.S3 + 12u) << 5;
            c.S1 = c.V1 + c.V0;
            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 24u);
            // A non-zero halfword at +24 marks a busy slot; it is skipped without advancing the
            // index, yet the attempt still uses up one count.
            if (c.V0 == 0u) {
                // Random speed and a random direction.
                c.RA = 2147577484u;
                MediEvil_game.func_800A43B8(c, m);
                // With base 30 and mask 6 the speed is 30, 32, 34 or 36.
                c.S0 = c.S5 + (c.V0 & c.S6);
                for (uint axis = 0u; axis < 3u; axis++) {
                    c.RA = 2147577496u + axis * 16u;
                    MediEvil_game.func_800A43B8(c, m);
                    // Each component is reduced to -2048..2047 and stored at SP+16..+24.
                    c.V0 = (c.V0 & 4095u) - 2048u;
                    mem.WriteU32(c.SP + 16u + axis * 4u, c.V0);
                }
                c.A0 = c.SP + 16u;
                c.A1 = c.A0;
                c.RA = 2147577552u;
                // A0 and A1 are the same vector, so func_800A4B9C rewrites it in place before use.
                MediEvil_game.func_800A4B9C(c, m);

                // A zero speed yields an all-ones quotient and remainder 300 instead of throwing;
                // otherwise the quotient is the lifetime, e.g. speed 30 gives 10 and 15 gives 20.
                if (c.S0 != 0u) {
                    c.LO = (uint)(300 / (int)c.S0);
                    c.HI = (uint)(300 % (int)c.S0);
                } else {
                    c.LO = uint.MaxValue;
                    c.HI = 300u;
                }
                c.V1 = c.LO;

                for (uint axis = 0u; axis < 3u; axis++) {
                    c.V0 = mem.ReadU32(c.SP + 16u + axis * 4u);
                    Multiply(c, c.V0, c.S0);
                    c.T1 = c.LO;
                    // Byte = -(component*speed >> 12), e.g. 512 at speed 30 gives -3.
                    c.V0 = 0u - (uint)((int)c.T1 >> 12);
                    mem.WriteU8(c.S1 + 16u + axis, (byte)c.V0);
                }
                mem.WriteU32(c.S1 + 28u, 0u);
                // Writing the lifetime to +24 marks the slot busy; only its low 16 bits are kept.
                mem.WriteU16(c.S1 + 24u, (ushort)c.V1);

                for (uint axis = 0u; axis < 3u; axis++) {
                    c.V0 = mem.ReadU32(c.SP + 16u + axis * 4u);
                    c.V1 = c.V0 * 5u;
                    // component*75 >> 10 is a logical shift, but only bits 10..25 reach the 16-bit
                    // store, so negatives match a signed shift: -1024 gives -75.
                    c.V0 = (c.V1 * 15u) >> 10;
                    mem.WriteU16(c.S1 + axis * 2u, (ushort)c.V0);
                }

                // A0 keeps the third scaled value, so +8..+13 repeat +0..+5 via the word copy and
                // the halfword at +12.
                c.A0 = c.V0;
                c.V1 = mem.ReadU32(c.S1);
                c.V0 = uint.MaxValue;
                mem.WriteU16(c.S1 + 26u, (ushort)c.V0);
                mem.WriteU16(c.S1 + 12u, (ushort)c.A0);
                mem.WriteU32(c.S1 + 8u, c.V1);
                c.V0 = mem.ReadU32(c.S7);
                // The colour word goes to +20, then its top byte at +23 is replaced by the
                // emitter's byte at +39.
                mem.WriteU32(c.S1 + 20u, c.V0);
                c.V0 = mem.ReadU8(c.S3 + 39u);
                mem.WriteU8(c.S1 + 23u, (byte)c.V0);

                // Advance to the next slot, wrapping at the pool size.
                c.V0 = mem.ReadU16(c.S3 + 12u) + 1u;
                mem.WriteU16(c.S3 + 12u, (ushort)c.V0);
                c.V1 = mem.ReadU8(c.S4);
                c.V0 = (uint)(short)c.V0;
                // The signed index is compared with the unsigned pool size; reaching it resets to
                // 0, so size 16 cycles 0..15.
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 == 0u) {
                    mem.WriteU16(c.S3 + 12u, 0);
                }
            }
            // Counted per attempt, whether or not a slot was filled.
            c.S2 -= 1u;
        }

        c.RA = mem.ReadU32(c.SP + 64u);
        c.S7 = mem.ReadU32(c.SP + 60u);
        c.S6 = mem.ReadU32(c.SP + 56u);
        c.S5 = mem.ReadU32(c.SP + 52u);
        c.S4 = mem.ReadU32(c.SP + 48u);
        c.S3 = mem.ReadU32(c.SP + 44u);
        c.S2 = mem.ReadU32(c.SP + 40u);
        c.S1 = mem.ReadU32(c.SP + 36u);
        c.S0 = mem.ReadU32(c.SP + 32u);
        c.SP += 72u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001702C(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP -= 24u;
        mem.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        mem.WriteU32(c.SP + 20u, c.RA);
        // Clearing +180 after the two release calls makes a repeat call do nothing and stops
        // func_80016C54.
        c.A0 = mem.ReadU32(c.S0 + 180u);
        if (c.A0 != 0u) {
            c.RA = 2147577940u;
            MediEvil_game.func_8008D56C(c, m);
            c.A0 = mem.ReadU32(c.S0 + 180u);
            c.RA = 2147577952u;
            MediEvil_game.func_800A42B4(c, m);
            mem.WriteU32(c.S0 + 180u, 0u);
        }
        c.RA = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017074(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU32(2148466688u - 9432u);
        c.SP -= 24u;
        mem.WriteU32(c.SP + 16u, c.RA);
        c.V1 = mem.ReadU16(c.V0);
        c.V0 = 1u;
        // A0 = 139 is set before the test. func_80048548 runs with A1 = 1 only when the halfword
        // behind the fixed pointer equals 1, and func_80047210 then gets 139 or whatever A0 that
        // call left.
        c.A0 = 139u;
        if (c.V1 == c.V0) {
            c.A1 = c.V0;
            c.RA = 2147578012u;
            MediEvil_game.func_80048548(c, m);
        }
        c.RA = 2147578020u;
        MediEvil_game.func_80047210(c, m);
        c.RA = mem.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800170B4(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // A3 is the object. Its pointer at +12 leads to a mode record whose byte at +6 is the mode
        // and whose data at +48 becomes S1; S2 is the record at +144.
        c.A3 = mem.ReadU32(528482304u + 164u);
        c.SP -= 32u;
        mem.WriteU32(c.SP + 28u, c.RA);
        mem.WriteU32(c.SP + 24u, c.S2);
        mem.WriteU32(c.SP + 20u, c.S1);
        mem.WriteU32(c.SP + 16u, c.S0);
        c.V0 = mem.ReadU32(c.A3 + 12u);
        c.S1 = c.V0 + 48u;
        c.V0 = mem.ReadU8(c.V0 + 6u);
        c.S2 = mem.ReadU32(c.A3 + 144u);
        // T0 stays 0 unless the search finds an entry.
        c.T0 = 0u;

        if (c.V0 == 0u) {
            c.V1 = 2147614720u - 10012u;
            c.A0 = mem.ReadU32(2148466688u - 4484u);
            // Sets the low two bits of a fixed table's halfword at +20, the bits mode 1 sets and
            // mode 2 clears below.
            c.V0 = mem.ReadU16(c.V1 + 20u) | 3u;
            mem.WriteU16(c.V1 + 20u, (ushort)c.V0);

            // Look for the matching entry in the list.
            c.V0 = mem.ReadU32(c.A0 + 84u);
            c.V1 = 65535u;
            c.A2 = mem.ReadU16(c.V0 + 8u);
            c.A1 = mem.ReadU32(c.V0 + 12u);
            // The count at +8 minus one, kept to 16 bits, drives the loop; a count of 0 gives
            // 65535 and skips the search. Entries are 64 bytes apart from the pointer at +12.
            c.V0 = c.A2 - 1u;
            c.A2 = c.V0;
            c.V0 &= 65535u;
            c.T2 = 16711680u;
            if (c.V0 != c.V1) {
                c.T2 |= c.V1;
                c.T1 = 1245184u | 118u;
                c.T3 = c.V1;
                c.A0 = c.A1 + 48u;
                // With a count of 3, entries 0, 1 and 2 are checked, then the counter wraps from 0
                // to 65535 and the loop ends.
                while (true) {
                    Interrupts.Poll(c, m);
                    // A match needs the entry's word at +4 with its top byte masked off to equal
                    // T1, and its word at +48 to equal the mode record's first word.
                    c.V0 = mem.ReadU32(c.A0 - 44u) & c.T2;
                    if (c.V0 == c.T1) {
                        c.V0 = mem.ReadU32(c.A3 + 12u);
                        c.V1 = mem.ReadU32(c.A0);
                        c.V0 = mem.ReadU32(c.V0);
                        if (c.V1 == c.V0) {
                            c.T0 = c.A1;
                            break;
                        }
                    }
                    c.A0 += 64u;
                    c.V0 = c.A2 - 1u;
                    c.A2 = c.V0;
                    c.V0 &= 65535u;
                    c.A1 += 64u;
                    if (c.V0 == c.T3) {
                        break;
                    }
                }
            }

            Interrupts.Poll(c, m);
            c.A0 = 1u;
            c.S0 = 528482304u;
            c.A3 = mem.ReadU32(c.S0 + 164u);
            c.V1 = 2147614720u - 9976u;
            // The entry's halfwords +20/+22/+24 minus the low halves of the object's words
            // +36/+40/+44 go to three halfwords at a fixed address, wrapping in 16 bits.
            c.V0 = mem.ReadU16(c.T0 + 20u);
            c.A1 = mem.ReadU16(c.A3 + 36u);
            c.V0 -= c.A1;
            mem.WriteU16(c.V1, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.T0 + 22u);
            c.A2 = mem.ReadU16(c.A3 + 40u);
            c.V0 -= c.A2;
            mem.WriteU16(c.V1 + 2u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.T0 + 24u);
            c.A3 = mem.ReadU16(c.A3 + 44u);
            c.V0 -= c.A3;
            mem.WriteU16(c.V1 + 4u, (ushort)c.V0);
            // func_800472F8 gets A0 = 1, A2 = 1 and A1 four bytes before those halfwords.
            c.A1 = c.V1 - 4u;
            c.A2 = c.A0;
            c.RA = 2147578324u;
            MediEvil_game.func_800472F8(c, m);

            // S1's two words go to +48/+52 of the record reached through object+60 then +12, and
            // S1's halfword at +4 goes to +98 of the object+60 record.
            c.A0 = mem.ReadU32(c.S0 + 164u);
            c.V0 = mem.ReadU32(c.A0 + 60u);
            c.V1 = mem.ReadU32(c.V0 + 12u);
            c.V0 = mem.ReadU32(c.S1);
            mem.WriteU32(c.V1 + 48u, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 60u);
            c.V1 = mem.ReadU32(c.V0 + 12u);
            c.V0 = mem.ReadU32(c.S1 + 4u);
            mem.WriteU32(c.V1 + 52u, c.V0);
            c.V1 = mem.ReadU32(c.A0 + 60u);
            c.V0 = mem.ReadU16(c.S1 + 4u);
            mem.WriteU16(c.V1 + 98u, (ushort)c.V0);
        }

        c.V0 = mem.ReadU32(528482304u + 164u);
        c.V0 = mem.ReadU32(c.V0 + 12u);
        c.V1 = mem.ReadU8(c.V0 + 6u);
        c.V0 = 1u;
        // Mode 1 sets the two bits and mode 2 clears them; other modes leave them, and mode 0 has
        // already set them.
        if (c.V1 == c.V0) {
            c.V1 = 2147614720u - 10012u;
            c.V0 = mem.ReadU16(c.V1 + 20u) | 3u;
            mem.WriteU16(c.V1 + 20u, (ushort)c.V0);
        } else {
            c.V0 = 2u;
            if (c.V1 == c.V0) {
                c.V1 = 2147614720u - 10012u;
                c.V0 = mem.ReadU16(c.V1 + 20u) & 65532u;
                mem.WriteU16(c.V1 + 20u, (ushort)c.V0);
            }
        }

        c.A0 = 2147614720u - 10012u;
        c.S0 = 528482304u;
        c.A2 = mem.ReadU32(c.S0 + 164u);
        c.A1 = c.S2 + 4u;
        c.A2 += 16u;
        c.RA = 2147578524u;
        // func_8008C700 gets the fixed table, record+4 and object+16; func_800172D0 later passes
        // the same record+4 to func_8008C7E4.
        MediEvil_game.func_8008C700(c, m);
        // After the object is re-read, the record's first halfword is cleared, object+98 takes
        // S1's halfword at +4 and record+56 becomes all-ones, which makes func_800172D0 skip its
        // second call.
        c.V1 = mem.ReadU32(c.S0 + 164u);
        mem.WriteU16(c.S2, 0);
        c.V0 = mem.ReadU16(c.S1 + 4u);
        mem.WriteU16(c.V1 + 98u, (ushort)c.V0);
        c.V0 = uint.MaxValue;
        mem.WriteU32(c.S2 + 56u, c.V0);

        c.RA = mem.ReadU32(c.SP + 28u);
        c.S2 = mem.ReadU32(c.SP + 24u);
        c.S1 = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP += 32u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800172D0(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU32(528482304u + 164u);
        c.SP -= 24u;
        mem.WriteU32(c.SP + 20u, c.RA);
        mem.WriteU32(c.SP + 16u, c.S0);
        // S0 is the same record func_800170B4 prepares.
        c.S0 = mem.ReadU32(c.V0 + 144u);
        c.A0 = c.S0 + 4u;
        c.RA = 2147578608u;
        MediEvil_game.func_8008C7E4(c, m);
        c.A0 = mem.ReadU32(c.S0 + 56u);
        c.V0 = uint.MaxValue;
        // All-ones at +56 means no value to pass; any other value goes to func_8006820C with A1 =
        // 1.
        if (c.A0 != c.V0) {
            c.A1 = 1u;
            c.RA = 2147578632u;
            MediEvil_game.func_8006820C(c, m);
        }
        c.RA = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }
}
