/*
 * Runs per-object update and setup routines over a CpuContext `c` and memory `m`, which is read
 * through the `PSMemory` cast `a`. Arguments arrive in A0..A3 and results in V0, and non-leaf
 * routines save RA and S registers in a frame cut from SP and restore them before leaving.
 * func_80012350_hh fills two record pointers at A0+92 and A0+96. func_800124F4_hh and
 * func_800123C4 later walk those same pointers. func_80012524 seeds the per-element phase and step
 * halfwords that func_800123C4 advances, and both that routine and func_8001206C index one
 * 4096-entry table of paired signed halfwords at 2148401152+4576.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using static ZalriVel.Runtime.Interrupts;

namespace Recompiled;

public static partial class MediEvil_hh {
    /// <summary>
    /// Increments S2 and uses it as a loop counter. While S2 is still below 2 (signed), it advances
    /// S0 by 16 and hands control to the fixed dispatcher target. Once S2 reaches 2, it advances S0
    /// the same way, reloads RA and S0..S4 from a 40-byte frame at SP (saved at SP+16..SP+36), and
    /// pops that frame. It therefore expects that frame to have been laid out before it runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001203C_hh(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.S2 = c.S2 + 1u;
        c.V0 = (uint)((int)c.S2 < 2 ? 1 : 0);
        if (c.V0 != 0u) {
            c.S0 = c.S0 + 16u;
            Dispatcher.Call(c, m, 2147557412u);
        } else {
            c.S0 = c.S0 + 16u;
            c.RA = a.ReadU32(c.SP + 36u);
            c.S4 = a.ReadU32(c.SP + 32u);
            c.S3 = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }
    }

    /// <summary>
    /// Takes a record in A0 and a source in A1. It advances two phases in the record and derives
    /// two halfword coordinates into an 8-byte scratch area on the stack. It then fills two 16-byte
    /// slots at A0+16 and A0+32. The vertical value for the first slot is built with a &gt;&gt;13
    /// term and for the second with a &gt;&gt;14 term.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001206C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.A3 = c.A0;
        c.A0 = 2148401152u;
        c.A0 = c.A0 + 4576u;
        c.V0 = a.ReadU32(c.A3 + 12u);
        c.V1 = a.ReadU32(c.A3 + 8u);
        // The phase at +12 steps by 204 and the one at +8 by 27, both wrapped to 0..4095. For
        // example, 4000+204 = 4204, and 4204 & 4095 = 108.
        c.V0 = c.V0 + 204u;
        c.V0 = c.V0 & 4095u;
        c.V1 = c.V1 + 27u;
        c.V1 = c.V1 & 4095u;
        a.WriteU32(c.A3 + 12u, c.V0);
        c.V0 = c.V0 & 4095u;
        // Each table entry is 4 bytes (two signed halfwords), so the index is shifted left by 2.
        // The first halfword is multiplied by the word at +4, and the product is shifted right by
        // 12 before being added to the u16 at A1.
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        a.WriteU32(c.A3 + 8u, c.V1);
        c.V1 = (uint)(short)a.ReadU16(c.V0);
        c.V0 = a.ReadU32(c.A3 + 4u);
        long i_qword = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)i_qword;
        c.HI = (uint)(i_qword >> 32);
        c.SP = c.SP - 8u;
        c.V0 = a.ReadU16(c.A1);
        c.T3 = c.LO;
        c.V1 = (uint)((int)c.T3 >> 12);
        c.V0 = c.V0 + c.V1;
        a.WriteU16(c.SP, (ushort)c.V0);
        c.V0 = a.ReadU32(c.A3 + 12u);
        c.V0 = c.V0 & 4095u;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        // The second halfword of the same entry, scaled by the same word at +4, offsets the u16 at
        // A1+8. The result is stored at SP+2.
        c.V1 = (uint)(short)a.ReadU16(c.V0 + 2u);
        c.V0 = a.ReadU32(c.A3 + 4u);
        long i_qword4 = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)i_qword4;
        c.HI = (uint)(i_qword4 >> 32);
        c.T0 = c.A0;
        c.A2 = c.A3;
        c.T2 = c.A2;
        // A2 runs from A3 to A3+32 in steps of 16, so the loop body runs exactly twice. T2 keeps
        // A3 so the first pass can be told apart from the second.
        c.T1 = c.A2 + 32u;
        c.V0 = a.ReadU16(c.A1 + 8u);
        c.T3 = c.LO;
        c.V1 = (uint)((int)c.T3 >> 12);
        c.V0 = c.V0 + c.V1;
        a.WriteU16(c.SP + 2u, (ushort)c.V0);
        do {
        Poll(c, m);
        if (c.A2 == c.T2) {
            c.V0 = a.ReadU32(c.A3 + 8u);
            c.A0 = a.ReadU32(c.A3);
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.T0;
            c.V0 = (uint)(short)a.ReadU16(c.V0);
            long i_qword15 = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)i_qword15;
            c.HI = (uint)(i_qword15 >> 32);
            c.V1 = a.ReadU16(c.A1 + 4u);
            c.A0 = (uint)((int)c.A0 >> 1);
            c.V1 = c.V1 - c.A0;
            c.T3 = c.LO;
            c.V0 = (uint)((int)c.T3 >> 13);
            c.V1 = c.V1 - c.V0;
            a.WriteU16(c.A3 + 18u, (ushort)c.V1);
        } else {
            c.V0 = a.ReadU32(c.A3 + 8u);
            c.A0 = a.ReadU32(c.A3);
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.T0;
            c.V0 = (uint)(short)a.ReadU16(c.V0);
            long i_qword25 = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)i_qword25;
            c.HI = (uint)(i_qword25 >> 32);
            c.V1 = a.ReadU16(c.A1 + 4u);
            c.A0 = (uint)((int)c.A0 >> 1);
            c.V1 = c.V1 - c.A0;
            c.T3 = c.LO;
            // On the second pass the table term is shifted right by 14 and added instead of
            // subtracted, and the result lands at A3+34.
            c.V0 = (uint)((int)c.T3 >> 14);
            c.V1 = c.V1 + c.V0;
            a.WriteU16(c.A2 + 18u, (ushort)c.V1);
        }
        // Every slot ends up with +26 = +18 plus 20, with +16 and +24 both set to the first
        // scratch halfword, and with +20 and +28 both set to the second.
        c.V0 = a.ReadU16(c.A2 + 18u);
        c.V0 = c.V0 + 20u;
        a.WriteU16(c.A2 + 26u, (ushort)c.V0);
        c.V0 = a.ReadU16(c.SP);
        a.WriteU16(c.A2 + 24u, (ushort)c.V0);
        a.WriteU16(c.A2 + 16u, (ushort)c.V0);
        c.V0 = a.ReadU16(c.SP + 2u);
        a.WriteU16(c.A2 + 28u, (ushort)c.V0);
        a.WriteU16(c.A2 + 20u, (ushort)c.V0);
        c.A2 = c.A2 + 16u;
        c.V0 = (uint)((int)c.A2 < (int)c.T1 ? 1 : 0);
        } while (c.V0 != 0u);
        c.SP = c.SP + 8u;
    }

    /// <summary>
    /// Skips all work when bit 0 of the word at 2148466688-4580 is set. Otherwise it builds a
    /// three-word position at SP+16 from the record in A0 (offsets 16, 20 and 24) plus
    /// random-looking offsets taken from func_800A43B8. It then passes that position to
    /// func_80029338.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800121E0(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 2148466688u;
        c.V0 = a.ReadU32(c.V0 - 4580u);
        c.SP = c.SP - 40u;
        a.WriteU32(c.SP + 32u, c.S0);
        c.S0 = c.A0;
        c.V0 = c.V0 & 1u;
        if (c.V0 != 0u) {
            a.WriteU32(c.SP + 36u, c.RA);
        } else {
            a.WriteU32(c.SP + 36u, c.RA);
            c.RA = 2147557896u;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = a.ReadU32(c.S0 + 16u);
            // (V0 & 127) - 63 spans -63..64. For example, a base of 1000 with V0&127 = 10 gives
            // 947.
            c.V0 = c.V0 & 127u;
            c.V1 = c.V1 - 63u;
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.SP + 16u, c.V1);
            c.RA = 2147557920u;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = a.ReadU32(c.S0 + 20u);
            // The Y offset is subtracted only: V0&255 lowers the base by 0..255 and never raises
            // it.
            c.V0 = c.V0 & 255u;
            c.V1 = c.V1 - c.V0;
            a.WriteU32(c.SP + 20u, c.V1);
            c.RA = 2147557940u;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 127u;
            c.A1 = 2148401152u;
            c.A2 = 2147614720u;
            // func_80029338 receives a pointer to the position at SP+16, two fixed addresses in A1
            // and A2, and zero in A3. S0 keeps the record across the three func_800A43B8 calls.
            c.A0 = c.SP + 16u;
            c.A1 = c.A1 + 4144u;
            c.A2 = c.A2 - 26820u;
            c.V1 = a.ReadU32(c.S0 + 24u);
            c.A3 = 0u;
            c.V1 = c.V1 - 63u;
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.SP + 24u, c.V1);
            c.RA = 2147557988u;
            MediEvil_game.func_80029338(c, m);
        }
        c.RA = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Reads a record pointer from 2148466688-5768 and calls func_80029338 32 times, with S0
    /// counting from 31 down to 0. Each call gets a position at SP+16 jittered like in
    /// func_800121E0 and a second vector at SP+32 built from further func_800A43B8 results.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012274(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 64u;
        c.V0 = 2148466688u;
        a.WriteU32(c.SP + 52u, c.S1);
        c.S1 = a.ReadU32(c.V0 - 5768u);
        a.WriteU32(c.SP + 48u, c.S0);
        c.S0 = 31u;
        a.WriteU32(c.SP + 56u, c.RA);
        do {
        Poll(c, m);
        c.RA = 2147558040u;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = a.ReadU32(c.S1 + 16u);
        c.V0 = c.V0 & 127u;
        c.V1 = c.V1 - 63u;
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.SP + 16u, c.V1);
        c.RA = 2147558064u;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = a.ReadU32(c.S1 + 20u);
        c.V0 = c.V0 & 255u;
        c.V1 = c.V1 - c.V0;
        a.WriteU32(c.SP + 20u, c.V1);
        c.RA = 2147558084u;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = a.ReadU32(c.S1 + 24u);
        c.V0 = c.V0 & 127u;
        c.V1 = c.V1 - 63u;
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.SP + 24u, c.V1);
        c.RA = 2147558108u;
        MediEvil_game.func_800A43B8(c, m);
        // X and Z velocity are ((V0&4095)-2047)<<7. This gives -2047..2048 scaled by 128, so
        // -262016..262144.
        c.V0 = c.V0 & 4095u;
        c.V0 = c.V0 - 2047u;
        c.V0 = c.V0 << 7;
        a.WriteU32(c.SP + 32u, c.V0);
        c.RA = 2147558128u;
        MediEvil_game.func_800A43B8(c, m);
        // Y is -(((V0&255)+48)<<8). It is always negative and runs from -12288 (0+48) to -77568
        // (255+48).
        c.V0 = c.V0 & 255u;
        c.V0 = c.V0 + 48u;
        c.V0 = c.V0 << 8;
        c.V0 = 0u - c.V0;
        a.WriteU32(c.SP + 36u, c.V0);
        c.RA = 2147558152u;
        MediEvil_game.func_800A43B8(c, m);
        c.V0 = c.V0 & 4095u;
        c.V0 = c.V0 - 2047u;
        c.V0 = c.V0 << 7;
        c.A2 = 2147614720u;
        c.A0 = c.SP + 16u;
        c.A1 = c.SP + 32u;
        c.A2 = c.A2 - 26820u;
        c.A3 = 0u;
        a.WriteU32(c.SP + 40u, c.V0);
        c.RA = 2147558192u;
        MediEvil_game.func_80029338(c, m);
        // The break test happens after the call, so the count of 0 still produces a call. That
        // makes 32 calls in total.
        c.V0 = c.S0;
        if (c.V0 == 0u) {
            break;
        }
        c.S0 = c.S0 - 1u;
        } while (true);
        c.S0 = c.S0 - 1u;
        c.RA = a.ReadU32(c.SP + 56u);
        c.S1 = a.ReadU32(c.SP + 52u);
        c.S0 = a.ReadU32(c.SP + 48u);
        c.SP = c.SP + 64u;
    }

    /// <summary>
    /// Writes two record pointers into the object in A0, at +92 and +96. Each one comes from
    /// func_80094F98 called on the same record (2147614720-25660), after putting the next u16 from
    /// the table at 2147614720-26848 into that record's +8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012350_hh(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 40u;
        a.WriteU32(c.SP + 24u, c.S2);
        c.S2 = 0u;
        c.V0 = 2147614720u;
        a.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.V0 - 25660u;
        a.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        c.V0 = 2147614720u;
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.V0 - 26848u;
        a.WriteU32(c.SP + 32u, c.RA);
        do {
        Poll(c, m);
        c.V0 = a.ReadU16(c.S0);
        c.S0 = c.S0 + 2u;
        c.S2 = c.S2 + 1u;
        c.A0 = c.S3;
        // The shared record at S3 is reused for both calls, so its +8 value is overwritten before
        // the second call. Each call must read it before returning.
        a.WriteU16(c.S3 + 8u, (ushort)c.V0);
        c.RA = 2147558296u;
        MediEvil_game.func_80094F98(c, m);
        a.WriteU32(c.S1 + 92u, c.V0);
        c.V0 = (uint)((int)c.S2 < 2 ? 1 : 0);
        if (c.V0 == 0u) {
            break;
        }
        c.S1 = c.S1 + 4u;
        } while (true);
        c.S1 = c.S1 + 4u;
        c.RA = a.ReadU32(c.SP + 32u);
        c.S3 = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Advances a global phase at A0+88 by 31 (mod 4096). Then, for each of the two records at
    /// A0+92 and A0+96, it walks the linked list headed at record+20, where a node's first word is
    /// its next pointer and 0 ends the list. It animates only the nodes whose flag halfword, found
    /// through the pointer at node+4, has bit 15 set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800123C4(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.T6 = c.A0;
        c.T4 = 0u;
        c.V0 = 2148401152u;
        c.T5 = c.V0 + 4576u;
        c.V0 = a.ReadU32(c.T6 + 88u);
        c.T3 = c.T6;
        c.V0 = c.V0 + 31u;
        c.V0 = c.V0 & 4095u;
        a.WriteU32(c.T6 + 88u, c.V0);
        do {
        Poll(c, m);
        c.V0 = a.ReadU32(c.T3 + 92u);
        c.T0 = a.ReadU32(c.V0 + 20u);
        do {
            Poll(c, m);
            c.V0 = a.ReadU32(c.T0 + 4u);
            c.V0 = a.ReadU16(c.V0);
            c.V0 = c.V0 & 32768u;
            if (c.V0 != 0u) {
                // Each node holds a signed count at +8 and 24-byte elements from +12. A count of 0
                // or less skips the node. A3 = element+14 addresses the element's base, phase (+6)
                // and step (+8) halfwords, which func_80012524 seeds.
                c.T2 = a.ReadU32(c.T0 + 8u);
                if ((int)c.T2 <= 0) {
                    c.T1 = c.T0 + 12u;
                } else {
                    c.T1 = c.T0 + 12u;
                    c.A3 = c.T0 + 26u;
                    do {
                    Poll(c, m);
                    c.V0 = a.ReadU16(c.A3 + 6u);
                    c.V1 = a.ReadU16(c.A3 + 8u);
                    c.T2 = c.T2 - 1u;
                    c.V0 = c.V0 + c.V1;
                    // The phase advances by its step, wrapped to 0..4095. The table value >>10
                    // then offsets the base, and the result is written to offset 2 of the object
                    // the element points to.
                    c.V0 = c.V0 & 4095u;
                    a.WriteU16(c.A3 + 6u, (ushort)c.V0);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.T5;
                    c.V1 = (uint)(short)a.ReadU16(c.V0);
                    c.V0 = a.ReadU16(c.A3);
                    c.A0 = a.ReadU32(c.T1);
                    c.V1 = (uint)((int)c.V1 >> 10);
                    c.V0 = c.V0 + c.V1;
                    a.WriteU16(c.A0 + 2u, (ushort)c.V0);
                    c.A0 = (uint)(short)a.ReadU16(c.A3 + 6u);
                    c.V1 = (uint)(short)a.ReadU16(c.A3);
                    c.A3 = c.A3 + 24u;
                    c.V0 = a.ReadU32(c.T6 + 88u);
                    c.A2 = a.ReadU32(c.T1);
                    // The colour index sums the global phase, the element phase and the base,
                    // masked to 4095. The shift pair <<16 then >>23 sign-extends the table
                    // halfword and divides it by 128, giving a value v in -256..255.
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 & 4095u;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.T5;
                    c.V1 = a.ReadU16(c.V0);
                    c.T1 = c.T1 + 24u;
                    c.V1 = c.V1 << 16;
                    c.V1 = (uint)((int)c.V1 >> 23);
                    // The halfword combines (v+64)&248 in two places, ((v+85)&224)<<3 and
                    // ((v+85)&24)>>3. For v=0 this is 16384|512|2|64, which equals 16962.
                    c.A1 = c.V1 + 64u;
                    c.V1 = c.V1 + 85u;
                    c.A1 = c.A1 & 248u;
                    c.A0 = c.A1 << 8;
                    c.V0 = c.V1 & 224u;
                    c.V0 = c.V0 << 3;
                    c.A0 = c.A0 | c.V0;
                    c.V1 = c.V1 & 24u;
                    c.V1 = (uint)((int)c.V1 >> 3);
                    c.A0 = c.A0 | c.V1;
                    c.A0 = c.A0 | c.A1;
                    // The counter drops before this test. As a result, the last element exits here
                    // and is written by the store after the loop, so each element is written once.
                    if ((int)c.T2 <= 0) {
                        break;
                    }
                    a.WriteU16(c.A2 + 6u, (ushort)c.A0);
                    } while (true);
                    a.WriteU16(c.A2 + 6u, (ushort)c.A0);
                }
            }
            c.T0 = a.ReadU32(c.T0);
        } while (c.T0 != 0u);
        c.T4 = c.T4 + 1u;
        c.V0 = (uint)((int)c.T4 < 2 ? 1 : 0);
        if (c.V0 == 0u) {
            break;
        }
        c.T3 = c.T3 + 4u;
        } while (true);
        c.T3 = c.T3 + 4u;
    }

    /// <summary>
    /// Sets bit 1 (value 2) in the word at +8 of each of the two records pointed to from A0+92 and
    /// A0+96.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800124F4_hh(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.A1 = 0u;
        do {
        Poll(c, m);
        c.V0 = a.ReadU32(c.A0 + 92u);
        c.V1 = a.ReadU32(c.V0 + 8u);
        c.A1 = c.A1 + 1u;
        c.V1 = c.V1 | 2u;
        a.WriteU32(c.V0 + 8u, c.V1);
        c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0);
        if (c.V0 == 0u) {
            break;
        }
        c.A0 = c.A0 + 4u;
        } while (true);
        c.A0 = c.A0 + 4u;
    }

    /// <summary>
    /// Walks the linked list at +20 of the record pointed to by the word at 2148466688-8820. For
    /// every element of every node (count at +8, 24-byte stride from +12), it calls
    /// func_800234C4(element+12, first word of element, 8). It then seeds the phase and step
    /// halfwords that func_800123C4 advances.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012524(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 2148466688u;
        c.V1 = a.ReadU32(c.V0 - 8820u);
        c.SP = c.SP - 56u;
        a.WriteU32(c.SP + 48u, c.RA);
        a.WriteU32(c.SP + 44u, c.S3);
        a.WriteU32(c.SP + 40u, c.S2);
        a.WriteU32(c.SP + 36u, c.S1);
        a.WriteU32(c.SP + 32u, c.S0);
        c.V0 = a.ReadU32(c.V1 + 12u);
        c.S3 = a.ReadU32(c.V1 + 20u);
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 16u);
        a.WriteU32(c.SP + 16u, c.V0);
        c.V0 = a.ReadU32(c.V1 + 12u);
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 18u);
        a.WriteU32(c.SP + 20u, c.V0);
        c.V0 = a.ReadU32(c.V1 + 12u);
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 20u);
        a.WriteU32(c.SP + 24u, c.V0);
        do {
        Poll(c, m);
        c.S2 = a.ReadU32(c.S3 + 8u);
        if ((int)c.S2 <= 0) {
            c.S1 = c.S3 + 12u;
        } else {
            c.S1 = c.S3 + 12u;
            c.S0 = c.S3 + 34u;
            do {
            Poll(c, m);
            c.S2 = c.S2 - 1u;
            c.A0 = c.S1 + 12u;
            c.A1 = a.ReadU32(c.S1);
            c.S1 = c.S1 + 24u;
            c.A2 = 8u;
            c.RA = 2147558828u;
            MediEvil_game.func_800234C4(c, m);
            c.RA = 2147558836u;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 4095u;
            // S0 sits at element+22, so S0-2 is the phase. The phase is set to V0&4095, which is
            // 0..4095.
            a.WriteU16(c.S0 - 2u, (ushort)c.V0);
            c.RA = 2147558848u;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 63u;
            // The step is (V0&63)+63, which is 63..126, so each element advances at its own rate.
            c.V0 = c.V0 + 63u;
            a.WriteU16(c.S0, (ushort)c.V0);
            if ((int)c.S2 <= 0) {
                break;
            }
            c.S0 = c.S0 + 24u;
            } while (true);
            c.S0 = c.S0 + 24u;
        }
        c.S3 = a.ReadU32(c.S3);
        } while (c.S3 != 0u);
        c.RA = a.ReadU32(c.SP + 48u);
        c.S3 = a.ReadU32(c.SP + 44u);
        c.S2 = a.ReadU32(c.SP + 40u);
        c.S1 = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 56u;
    }

    /// <summary>
    /// Treats A0 as a mode: 1 turns effects on, and any other value turns them off. For two query
    /// keys, it fills a 400-byte pointer buffer from func_800A403C through func_8005B078, then sets
    /// or clears bit 512 at +10 of every returned record. Afterwards it updates three records that
    /// it selects by index.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012600_hh(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 64u;
        a.WriteU32(c.SP + 56u, c.S4);
        c.S4 = c.A0;
        c.A0 = 400u;
        c.A1 = 0u;
        a.WriteU32(c.SP + 60u, c.RA);
        a.WriteU32(c.SP + 52u, c.S3);
        a.WriteU32(c.SP + 48u, c.S2);
        a.WriteU32(c.SP + 44u, c.S1);
        a.WriteU32(c.SP + 40u, c.S0);
        c.RA = 2147558956u;
        MediEvil_game.func_800A403C(c, m);
        c.S2 = c.V0;
        c.S1 = 0u;
        c.S3 = 1u;
        c.V0 = 2147614720u;
        c.S0 = c.V0 - 26848u;
        do {
        Poll(c, m);
        c.A0 = 34u;
        c.A1 = 0u;
        c.A2 = a.ReadU16(c.S0);
        // The five stack arguments are 1024, the buffer, 100, 0 and 0. The buffer is 400 bytes,
        // which holds 100 four-byte entries, matching the 100.
        c.V0 = 1024u;
        a.WriteU32(c.SP + 16u, c.V0);
        c.V0 = 100u;
        c.A3 = c.A1;
        a.WriteU32(c.SP + 20u, c.S2);
        a.WriteU32(c.SP + 24u, c.V0);
        a.WriteU32(c.SP + 28u, 0u);
        a.WriteU32(c.SP + 32u, 0u);
        c.RA = 2147559024u;
        MediEvil_game.func_8005B078(c, m);
        c.A2 = c.V0;
        // V0 is taken as the count of entries written. A count of 0 or less leaves every record
        // untouched.
        if ((int)c.A2 <= 0) {
            c.A1 = 0u;
        } else {
            c.A1 = 0u;
            c.A0 = c.S2;
            do {
            Poll(c, m);
            if (c.S4 == c.S3) {
                c.V1 = a.ReadU32(c.A0);
                c.V0 = a.ReadU16(c.V1 + 10u);
                c.V0 = c.V0 | 512u;
            } else {
                c.V1 = a.ReadU32(c.A0);
                c.V0 = a.ReadU16(c.V1 + 10u);
                // 65023 keeps every bit of the halfword except 512.
                c.V0 = c.V0 & 65023u;
            }
            a.WriteU16(c.V1 + 10u, (ushort)c.V0);
            c.A1 = c.A1 + 1u;
            c.V0 = (uint)((int)c.A1 < (int)c.A2 ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.A0 = c.A0 + 4u;
            } while (true);
            c.A0 = c.A0 + 4u;
        }
        c.S1 = c.S1 + 1u;
        c.V0 = (uint)((int)c.S1 < 2 ? 1 : 0);
        if (c.V0 == 0u) {
            break;
        }
        c.S0 = c.S0 + 2u;
        } while (true);
        c.S0 = c.S0 + 2u;
        c.A0 = c.S2;
        c.RA = 2147559132u;
        MediEvil_game.func_800A42B4(c, m);
        c.A3 = 1u;
        c.V0 = 2148466688u;
        // The three u16 indices at 2147614720-26844 (up to A0+6) select pointers from the table
        // read at 2148466688-8812. With mode 1 the halfword at +10 keeps only the bits in 415 and
        // gains 32. Otherwise the halfword at +0 is masked with 36863.
        c.A1 = a.ReadU32(c.V0 - 8812u);
        c.V0 = 2147614720u;
        c.A0 = c.V0 - 26844u;
        c.A2 = c.A0 + 6u;
        do {
        Poll(c, m);
        if (c.S4 == c.A3) {
            c.V0 = a.ReadU16(c.A0);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A1;
            c.V1 = a.ReadU32(c.V0);
            c.V0 = a.ReadU16(c.V1 + 10u);
            c.V0 = c.V0 & 415u;
            c.V0 = c.V0 | 32u;
            a.WriteU16(c.V1 + 10u, (ushort)c.V0);
        } else {
            c.V0 = a.ReadU16(c.A0);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A1;
            c.V1 = a.ReadU32(c.V0);
            c.V0 = a.ReadU16(c.V1);
            c.V0 = c.V0 & 36863u;
            a.WriteU16(c.V1, (ushort)c.V0);
        }
        c.A0 = c.A0 + 2u;
        c.V0 = (uint)((int)c.A0 < (int)c.A2 ? 1 : 0);
        } while (c.V0 != 0u);
        c.RA = a.ReadU32(c.SP + 60u);
        c.S4 = a.ReadU32(c.SP + 56u);
        c.S3 = a.ReadU32(c.SP + 52u);
        c.S2 = a.ReadU32(c.SP + 48u);
        c.S1 = a.ReadU32(c.SP + 44u);
        c.S0 = a.ReadU32(c.SP + 40u);
        c.SP = c.SP + 64u;
    }

    /// <summary>
    /// Follows the same scheme as func_80012600_hh, but with a single query (key 46562) into a
    /// 2000-byte buffer passed with the limit 500. It then applies the second pass to eight indices
    /// at 2147614720-26836 and sets 96 rather than 32 in mode 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012784(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 56u;
        a.WriteU32(c.SP + 44u, c.S1);
        c.S1 = c.A0;
        c.A0 = 2000u;
        c.A1 = 0u;
        a.WriteU32(c.SP + 48u, c.RA);
        a.WriteU32(c.SP + 40u, c.S0);
        c.RA = 2147559332u;
        MediEvil_game.func_800A403C(c, m);
        c.A0 = 34u;
        c.A1 = 0u;
        c.V1 = 1024u;
        c.S0 = c.V0;
        c.V0 = 500u;
        c.A2 = 46562u;
        c.A3 = c.A1;
        a.WriteU32(c.SP + 16u, c.V1);
        a.WriteU32(c.SP + 20u, c.S0);
        a.WriteU32(c.SP + 24u, c.V0);
        a.WriteU32(c.SP + 28u, 0u);
        a.WriteU32(c.SP + 32u, 0u);
        c.RA = 2147559384u;
        MediEvil_game.func_8005B078(c, m);
        c.A2 = c.V0;
        if ((int)c.A2 <= 0) {
            c.A1 = 0u;
        } else {
            c.A1 = 0u;
            c.A3 = 1u;
            c.A0 = c.S0;
            do {
            Poll(c, m);
            if (c.S1 == c.A3) {
                c.V1 = a.ReadU32(c.A0);
                c.V0 = a.ReadU16(c.V1 + 10u);
                c.V0 = c.V0 | 512u;
            } else {
                c.V1 = a.ReadU32(c.A0);
                c.V0 = a.ReadU16(c.V1 + 10u);
                c.V0 = c.V0 & 65023u;
            }
            a.WriteU16(c.V1 + 10u, (ushort)c.V0);
            c.A1 = c.A1 + 1u;
            c.V0 = (uint)((int)c.A1 < (int)c.A2 ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.A0 = c.A0 + 4u;
            } while (true);
            c.A0 = c.A0 + 4u;
        }
        c.A0 = c.S0;
        c.RA = 2147559480u;
        MediEvil_game.func_800A42B4(c, m);
        c.A3 = 1u;
        c.V0 = 2148466688u;
        c.A1 = a.ReadU32(c.V0 - 8812u);
        c.V0 = 2147614720u;
        c.A0 = c.V0 - 26836u;
        c.A2 = c.A0 + 16u;
        do {
        Poll(c, m);
        if (c.S1 == c.A3) {
            c.V0 = a.ReadU16(c.A0);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A1;
            c.V1 = a.ReadU32(c.V0);
            c.V0 = a.ReadU16(c.V1 + 10u);
            c.V0 = c.V0 & 415u;
            c.V0 = c.V0 | 96u;
            a.WriteU16(c.V1 + 10u, (ushort)c.V0);
        } else {
            c.V0 = a.ReadU16(c.A0);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A1;
            c.V1 = a.ReadU32(c.V0);
            c.V0 = a.ReadU16(c.V1);
            c.V0 = c.V0 & 36863u;
            a.WriteU16(c.V1, (ushort)c.V0);
        }
        c.A0 = c.A0 + 2u;
        c.V0 = (uint)((int)c.A0 < (int)c.A2 ? 1 : 0);
        } while (c.V0 != 0u);
        c.RA = a.ReadU32(c.SP + 48u);
        c.S1 = a.ReadU32(c.SP + 44u);
        c.S0 = a.ReadU32(c.SP + 40u);
        c.SP = c.SP + 56u;
    }

    /// <summary>
    /// Releases a 56-byte stack frame and then continues in func_800128D4 with the same context.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800128D0_hh(CpuContext c, IMemory m) {
        // SP is restored before the call, so func_800128D4 runs with the caller's stack pointer
        // rather than inside the released frame.
        c.SP = c.SP + 56u;
        func_800128D4(c, m);
    }
}
