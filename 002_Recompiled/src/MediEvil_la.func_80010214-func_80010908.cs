/*
 * Sets up, animates and tears down a block of state reached through a global pointer, and fills
 * per-entry values in a linked list of nodes. func_80010214 writes three angles, a word at +44,
 * four slots set to 0xFFFFFFFF and a flag at +64, at the same offsets the other methods read.
 * func_80010398 runs a state machine held in the word at +32: it fills empty slots, advances the
 * angles and passes a table-derived offset to func_80010AC0, then switches state on timers.
 * func_800102E8_la releases occupied slots back to empty. func_800107D8_la places a point on a
 * countdown, and func_80010908 walks a list of nodes.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using System.Runtime.CompilerServices;
namespace Recompiled;
public static partial class MediEvil_la {
    /// <summary>
    /// Continuation that expects a 40-byte frame already on the stack, with S0–S3 and RA at
    /// SP+16..32, S3 pointing at the block to initialize, and T0, T1, T2 carrying loop state. It
    /// either re-enters func_80010184 or finishes setup and releases that frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010214(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        // T0 and T2 advance by 64 on every pass, on both the loop-back path and the finishing
        // path.
        c.T0 = c.T0 + 64u;
        c.T2 = c.T2 + 64u;
        c.V0 = c.T1;
        // T1 is tested before it is decremented, so it counts the passes left. With T1 = 2 the
        // method re-enters func_80010184 with T1 = 1 and then with 0. Only a pass entered with T1
        // = 0 falls through, and it leaves T1 at 0xFFFFFFFF.
        if (c.V0 != 0u) { // bne
            c.T1 = c.T1 - 1u;
            func_80010184(c, m);
        }
        else {
        c.T1 = c.T1 - 1u;
        c.RA = 2147549744u; // jal
        MediEvil_game.func_800A43B8(c, m);
        // Each of the three results from func_800A43B8 is masked to 0..4095, the range
        // func_80010398 keeps these halfwords in as it advances them.
        c.V0 = c.V0 & 4095u;
        p.WriteU16(c.S3 + 38u, (ushort)c.V0); // sh
        c.RA = 2147549756u; // jal
        MediEvil_game.func_800A43B8(c, m);
        c.V0 = c.V0 & 4095u;
        p.WriteU16(c.S3 + 40u, (ushort)c.V0); // sh
        c.RA = 2147549768u; // jal
        MediEvil_game.func_800A43B8(c, m);
        // A0 is built as a fixed address from an upper half and a low offset. The word
        // func_80094F98 returns is stored at +44, the offset the methods below pass to
        // func_80010AC0 and func_80010C30.
        c.A0 = 2147549184u; // lui
        c.A0 = c.A0 + 26276u;
        c.V0 = c.V0 & 4095u;
        p.WriteU16(c.S3 + 42u, (ushort)c.V0); // sh
        c.RA = 2147549788u; // jal
        MediEvil_game.func_80094F98(c, m);
        p.WriteU32(c.S3 + 44u, c.V0); // sw
        // The four words at +48..+60 are slots in which 0xFFFFFFFF means empty. func_80010398
        // fills only a slot holding this value, and func_800102E8_la releases only a slot that
        // does not.
        c.V0 = 4294967295u; // addiu
        p.WriteU32(c.S3 + 48u, c.V0); // sw
        p.WriteU32(c.S3 + 52u, c.V0); // sw
        p.WriteU32(c.S3 + 56u, c.V0); // sw
        p.WriteU32(c.S3 + 60u, c.V0); // sw
        c.V0 = 2148466688u; // lui
        // +64 is a once-flag cleared here; func_80010398 sets it to 1 after its slot pass so that
        // pass is not repeated.
        p.WriteU32(c.S3 + 64u, 0u); // sw
        c.V0 = p.ReadU32(c.V0 - 4536u); // lw
        // Bit 0x20 of a global word gates the extra three-call sequence; with the bit clear,
        // execution goes straight to func_8004E730.
        c.V0 = c.V0 & 32u;
        if (!(c.V0 == 0u)) { // beqz
            c.V0 = 2148466688u; // lui
            c.V0 = p.ReadU32(c.V0 - 9412u); // lw
            // A0 comes from a two-step pointer chain (a global word, then +1328), the same chain
            // func_800107D8_la uses to find its anchor object.
            c.A0 = p.ReadU32(c.V0 + 1328u); // lw
            c.RA = 2147549860u; // jal
            MediEvil_game.func_80047F60(c, m);
            c.A0 = 4958u; // addiu
            // A1 is the 32-bit form of −57.
            c.A1 = 4294967239u; // addiu
            c.A2 = 4757u; // addiu
            c.RA = 2147549876u; // jal
            MediEvil_game.func_800486E4(c, m);
            c.RA = 2147549884u; // jal
            MediEvil_game.func_80047F98(c, m);
        }
        else {
        c.V0 = 2148466688u; // lui
        }
        // func_80010398 makes the same call with A2 = 1 when its scale runs out; here A2 is 0.
        c.A0 = 43749u; // addiu
        c.A1 = 16384u; // ori
        c.A2 = 0u; // move
        c.RA = 2147549900u; // jal
        MediEvil_game.func_8004E730(c, m);
        // Restores the caller's registers from the frame described above and releases its 40
        // bytes, so SP must still point at that frame.
        c.RA = p.ReadU32(c.SP + 32u); // lw
        c.S3 = p.ReadU32(c.SP + 28u); // lw
        c.S2 = p.ReadU32(c.SP + 24u); // lw
        c.S1 = p.ReadU32(c.SP + 20u); // lw
        c.S0 = p.ReadU32(c.SP + 16u); // lw
        c.SP = c.SP + 40u;
        }
    }

    /// <summary>
    /// Tears down the block at the global pointer. It hands the block's first five words to
    /// func_800A42B4 and sets a bit in the object at +44 before passing it to func_80010C30. It
    /// then releases every occupied slot at +48..+60 and resets it to empty.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800102E8_la(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        c.SP = c.SP - 40u;
        c.V0 = 2148466688u; // lui
        p.WriteU32(c.SP + 24u, c.S2); // sw
        c.S2 = p.ReadU32(c.V0 - 5768u); // lw
        p.WriteU32(c.SP + 20u, c.S1); // sw
        c.S1 = 0u; // move
        p.WriteU32(c.SP + 32u, c.RA); // sw
        p.WriteU32(c.SP + 28u, c.S3); // sw
        p.WriteU32(c.SP + 16u, c.S0); // sw
        c.S0 = c.S2; // move
        // Runs exactly five times (S1 = 1..5), passing the words at S2+0, +4, +8, +12 and +16 in
        // turn as A0. S0 is advanced before the call, so the next pass reads the following word.
        do {
            Interrupts.Poll(c, m);
            c.A0 = p.ReadU32(c.S0); // lw
            c.S0 = c.S0 + 4u; // addiu
            c.S1 = c.S1 + 1u; // addiu
            c.RA = 2147549984u; // jal
            MediEvil_game.func_800A42B4(c, m);
            c.V0 = (uint)((int)c.S1 < 5 ? 1 : 0); // slti
            if (c.V0 == 0u) break; // bnez
            c.S3 = 4294967295u; // addiu
        } while (true);
        // S3 holds the empty-slot value 0xFFFFFFFF that the second loop compares against and
        // writes back.
        c.S3 = 4294967295u; // addiu
        c.V1 = p.ReadU32(c.S2 + 44u); // lw
        c.S1 = 0u; // move
        // Sets bit 1 (value 2) in the word at +8 of the object whose address is stored at +44,
        // before that same address goes to func_80010C30.
        c.V0 = p.ReadU32(c.V1 + 8u); // lw
        c.V0 = c.V0 | 2u;
        p.WriteU32(c.V1 + 8u, c.V0); // sw
        c.A0 = p.ReadU32(c.S2 + 44u); // lw
        c.S0 = c.S2; // move
        c.RA = 2147550032u; // jal
        func_80010C30(c, m);
        // Makes four passes over the slots at +48..+60. A slot that is not 0xFFFFFFFF is passed to
        // func_8006820C with A1 = 1 and then overwritten with 0xFFFFFFFF, so after the loop every
        // slot reads empty and can be refilled by func_80010398.
        do {
            Interrupts.Poll(c, m);
            c.A0 = p.ReadU32(c.S0 + 48u); // lw
            if (!(c.A0 == c.S3)) { // beq
                c.A1 = 1u; // li
                c.RA = 2147550056u; // jal
                MediEvil_game.func_8006820C(c, m);
                p.WriteU32(c.S0 + 48u, c.S3); // sw
            }
            c.S1 = c.S1 + 1u; // addiu
            c.V0 = (uint)((int)c.S1 < 4 ? 1 : 0); // slti
            if (c.V0 == 0u) break; // beqz
            c.S0 = c.S0 + 4u; // addiu
        } while (true);
        c.S0 = c.S0 + 4u; // addiu
        c.RA = p.ReadU32(c.SP + 32u); // lw
        c.S3 = p.ReadU32(c.SP + 28u); // lw
        c.S2 = p.ReadU32(c.SP + 24u); // lw
        c.S1 = p.ReadU32(c.SP + 20u); // lw
        c.S0 = p.ReadU32(c.SP + 16u); // lw
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Runs a per-call update driven by the word at +32 of the global block. State 0 fills the
    /// slots and applies a constant-rate sway. State 1 applies the same sway scaled by a shrinking
    /// factor at +36, plus timed triggers. Any other value does nothing after the Dispatcher call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010398(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        c.SP = c.SP - 56u;
        c.V0 = 2148466688u; // lui
        p.WriteU32(c.SP + 32u, c.S2); // sw
        c.S2 = p.ReadU32(c.V0 - 5768u); // lw
        p.WriteU32(c.SP + 48u, c.RA); // sw
        p.WriteU32(c.SP + 44u, c.S5); // sw
        p.WriteU32(c.SP + 40u, c.S4); // sw
        p.WriteU32(c.SP + 36u, c.S3); // sw
        p.WriteU32(c.SP + 28u, c.S1); // sw
        p.WriteU32(c.SP + 24u, c.S0); // sw
        c.RA = 2147550148u; // jal
        // Calls through Dispatcher with a fixed code address. This happens on every call, before
        // the state is checked.
        Dispatcher.Call(c, m, 2147551192u);
        c.V1 = p.ReadU32(c.S2 + 32u); // lw
        c.V0 = 1u; // li
        // State 1 goes to the scaled path further down, state 0 continues here, and any other
        // nonzero state jumps straight to the epilogue.
        if (c.V1 == c.V0) {
            c.A1 = 2148401152u; // lui
        }
        else {
        c.A1 = 2148401152u; // lui
        if (c.V1 != 0u) { // bnez
            c.S1 = 0u; // move
            goto L1;
        }
        c.S1 = 0u; // move
        c.S5 = 4294967295u; // addiu
        c.S4 = 48u; // li
        c.V0 = 2147549184u; // lui
        c.S3 = c.V0 + 26212u;
        c.S0 = c.S2; // move
        // For each of the four slots still holding 0xFFFFFFFF, func_80066E28 is called with A0 =
        // 130. A2 points at a 16-byte record in a fixed table (S3 steps by 16), and A3 is the
        // slot's own address (S2 + 48 + 4·i). The returned value is stored in the slot, and
        // occupied slots are left alone.
        do {
            Interrupts.Poll(c, m);
            c.V0 = p.ReadU32(c.S0 + 48u); // lw
            if (!(c.V0 == c.S5)) { // beq
                c.A0 = 130u; // li
            }
            else {
            c.A0 = 130u; // li
            c.A1 = 0u; // move
            c.A2 = c.S3; // move
            c.A3 = c.S2 + c.S4;
            p.WriteU32(c.SP + 16u, 0u); // sw
            c.RA = 2147550228u; // jal
            MediEvil_game.func_80066E28(c, m);
            p.WriteU32(c.S0 + 48u, c.V0); // sw
            }
            c.S4 = c.S4 + 4u; // addiu
            c.S3 = c.S3 + 16u; // addiu
            c.S1 = c.S1 + 1u; // addiu
            c.V0 = (uint)((int)c.S1 < 4 ? 1 : 0); // slti
            if (c.V0 == 0u) break; // beqz
            c.S0 = c.S0 + 4u; // addiu
        } while (true);
        c.S0 = c.S0 + 4u; // addiu
        // Three bytes at +9, +10 and +11 of a global record are checked. Only when all three are
        // nonzero does the state switch to 1 with the scale at +36 set to 4096, and this pass
        // still finishes with the unscaled sway.
        c.V0 = 2148466688u; // lui
        c.V1 = c.V0 - 5844u;
        c.V0 = p.ReadU8(c.V1 + 9u); // lbu
        if (c.V0 == 0u) { // beqz
            c.A3 = 0u; // li
        }
        else {
        c.A3 = 0u; // li
        c.V0 = p.ReadU8(c.V1 + 10u); // lbu
        if (c.V0 == 0u) { // beqz
            c.T0 = 2148401152u; // lui
            goto L0;
        }
        c.T0 = 2148401152u; // lui
        c.V0 = p.ReadU8(c.V1 + 11u); // lbu
        if (c.V0 == 0u) { // beqz
            c.V0 = 1u; // li
            goto L0;
        }
        c.V0 = 1u; // li
        p.WriteU32(c.S2 + 32u, c.V0); // sw
        c.V0 = 4096u; // li
        p.WriteU16(c.S2 + 36u, (ushort)c.V0); // sh
        c.A3 = 0u; // li
        }
        c.T0 = 2148401152u; // lui
        L0: ;
        // T0 is the base of a table with 4-byte entries whose first halfword is read as a signed
        // sample. The angles index it directly, so the 0..4095 mask keeps every index inside the
        // table.
        c.T0 = c.T0 + 4576u;
        c.V0 = p.ReadU16(c.S2 + 38u); // lhu
        c.A0 = p.ReadU32(c.S2 + 44u); // lw
        c.V1 = p.ReadU16(c.S2 + 40u); // lhu
        c.A1 = p.ReadU16(c.S2 + 42u); // lhu
        // The three angles advance by 68, 27 and 15 per call and wrap at 4096: for example, 4090 +
        // 68 = 4158, which masks to 62.
        c.V0 = c.V0 + 68u;
        c.V0 = c.V0 & 4095u;
        c.V1 = c.V1 + 27u;
        c.V1 = c.V1 & 4095u;
        c.A1 = c.A1 + 15u;
        c.A1 = c.A1 & 4095u;
        p.WriteU16(c.S2 + 38u, (ushort)c.V0); // sh
        p.WriteU16(c.S2 + 40u, (ushort)c.V1); // sh
        c.V0 = c.V1;
        c.V0 = c.V0 & 4095u;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.T0;
        p.WriteU16(c.S2 + 42u, (ushort)c.A1); // sh
        c.A1 = c.A1 << 2;
        c.A1 = c.A1 + c.T0;
        // A2 is the negated angle at +38, read back as a signed halfword.
        c.A2 = (uint)(short)p.ReadU16(c.S2 + 38u); // lh
        c.V1 = (uint)(short)p.ReadU16(c.V0); // lh
        c.A2 = 0u - c.A2;
        // Each sample is centered by subtracting 2048, then multiplied by 175 through shifts and
        // subtractions: 3x, then 12x, 11x, 176x and finally 175x.
        c.V1 = c.V1 - 2048u;
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 - c.V1;
        c.V1 = (uint)(short)p.ReadU16(c.A1); // lh
        // The +40 term is shifted right by 13 and the +42 term by 12, so the second carries twice
        // the weight. A sample of 4096 gives 2048·175 = 358400, which is 43 after >>13 and 87
        // after >>12.
        c.V0 = (uint)((int)c.V0 >> 13);
        c.V1 = c.V1 - 2048u;
        c.A1 = c.V1 << 1;
        c.A1 = c.A1 + c.V1;
        c.A1 = c.A1 << 2;
        c.A1 = c.A1 - c.V1;
        c.A1 = c.A1 << 4;
        c.A1 = c.A1 - c.V1;
        c.A1 = (uint)((int)c.A1 >> 12);
        // A1 is the sum of the two terms, A0 is the word at +44 and A3 is 0 for this call to
        // func_80010AC0.
        c.A1 = c.V0 + c.A1;
        c.RA = 2147550500u; // jal
        func_80010AC0(c, m);
        goto L1;
        }
        // State 1. With +36 = 4096, the +38 step is (4096·17)>>10 = 68 and the scaling
        // (sum·4096)>>12 leaves the sum unchanged. Entering this state therefore continues the
        // state-0 motion, and both the step and the offset shrink as +36 does.
        c.A1 = c.A1 + 4576u;
        c.V1 = (uint)(short)p.ReadU16(c.S2 + 36u); // lh
        c.A0 = p.ReadU16(c.S2 + 42u); // lhu
        c.A3 = (uint)(short)p.ReadU16(c.S2 + 36u); // lh
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 >> 10);
        // The +40 and +42 angles still step by 27 and 15 each call; only the +38 step depends on
        // +36.
        c.A0 = c.A0 + 15u;
        c.A0 = c.A0 & 4095u;
        p.WriteU16(c.S2 + 42u, (ushort)c.A0); // sh
        c.A0 = c.A0 << 2;
        c.V1 = p.ReadU16(c.S2 + 38u); // lhu
        c.A0 = c.A0 + c.A1;
        c.V1 = c.V1 + c.V0;
        c.V0 = p.ReadU16(c.S2 + 40u); // lhu
        c.V1 = c.V1 & 4095u;
        p.WriteU16(c.S2 + 38u, (ushort)c.V1); // sh
        c.V0 = c.V0 + 27u;
        c.V0 = c.V0 & 4095u;
        p.WriteU16(c.S2 + 40u, (ushort)c.V0); // sh
        c.V0 = c.V0 & 4095u;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A1;
        c.V0 = (uint)(short)p.ReadU16(c.V0); // lh
        c.A0 = (uint)(short)p.ReadU16(c.A0); // lh
        c.V0 = c.V0 - 2048u;
        c.V1 = c.V0 << 1;
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 - c.V0;
        c.V1 = c.V1 << 4;
        c.V1 = c.V1 - c.V0;
        c.V1 = (uint)((int)c.V1 >> 13);
        c.A0 = c.A0 - 2048u;
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.A0;
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 - c.A0;
        c.V0 = (uint)((int)c.V0 >> 12);
        c.V1 = c.V1 + c.V0;
        {
            // Only the low 32 bits of the product of the summed term and +36 are kept, shifted
            // right by 12 to give A1.
            long tmp = (long)(int)c.V1 * (long)(int)c.A3;
            c.LO = (uint)tmp;
            c.HI = (uint)(tmp >> 32);
        }
        c.A2 = (uint)(short)p.ReadU16(c.S2 + 38u); // lh
        c.A2 = 0u - c.A2;
        c.A0 = p.ReadU32(c.S2 + 44u); // lw
        c.T1 = c.LO; // mflo
        c.A1 = (uint)((int)c.T1 >> 12);
        c.RA = 2147550708u; // jal
        func_80010AC0(c, m);
        // +36 falls by 11 per call. From 4096 it stays non-negative for 372 calls (4096 − 372·11 =
        // 4) and goes negative on the 373rd. That call sets state 2, so later calls stop after the
        // Dispatcher call.
        c.V0 = p.ReadU16(c.S2 + 36u); // lhu
        c.V0 = c.V0 - 11u;
        p.WriteU16(c.S2 + 36u, (ushort)c.V0); // sh
        c.V0 = c.V0 << 16;
        if ((int)c.V0 >= 0) { // bgez
            c.A0 = 43749u; // addiu
        }
        else {
        c.A0 = 43749u; // addiu
        c.V0 = 2148466688u; // lui
        // Entering state 2 also masks the halfword reached through the global at −8812 and then
        // +9308 with 61439, and calls func_8004E730 with A2 = 1.
        c.V1 = p.ReadU32(c.V0 - 8812u); // lw
        c.V0 = 2u; // li
        p.WriteU32(c.S2 + 32u, c.V0); // sw
        c.V1 = p.ReadU32(c.V1 + 9308u); // lw
        c.A1 = 16384u; // li
        c.V0 = p.ReadU16(c.V1); // lhu
        c.A2 = 1u; // li
        c.V0 = c.V0 & 61439u;
        p.WriteU16(c.V1, (ushort)c.V0); // sh
        c.RA = 2147550780u; // jal
        MediEvil_game.func_8004E730(c, m);
        }
        // While the scale is below 1024, a record at a fixed address is checked: its halfword at
        // +8 indexes a word array whose base is stored at +20. An entry equal to 7 triggers
        // func_8007A5D4 with A0 = 12.
        c.V0 = (uint)(short)p.ReadU16(c.S2 + 36u); // lh
        c.V0 = (uint)((int)c.V0 < 1024 ? 1 : 0); // slti
        if (c.V0 == 0u) { // beqz
            c.V0 = 2147549184u; // lui
        }
        else {
        c.V0 = 2147549184u; // lui
        c.V1 = c.V0 + 24900u;
        c.V0 = (uint)(short)p.ReadU16(c.V1 + 8u); // lh
        c.V1 = p.ReadU32(c.V1 + 20u); // lw
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.V1 = p.ReadU32(c.V0); // lw
        c.V0 = 7u; // li
        if (!(c.V1 == c.V0)) { // bne
            c.V0 = 2147549184u; // lui
        }
        else {
        c.V0 = 2147549184u; // lui
        c.A0 = 12u; // li
        c.A1 = 2147549184u; // lui
        c.A1 = c.A1 + 24136u;
        c.RA = 2147550852u; // jal
        MediEvil_game.func_8007A5D4(c, m);
        // The +64 flag, cleared by func_80010214, lets the slot pass below run once. It is set to
        // 1 after the loop, so later triggers skip the pass.
        c.V0 = p.ReadU32(c.S2 + 64u); // lw
        if (!(c.V0 == 0u)) { // bnez
            c.V0 = 2147549184u; // lui
        }
        else {
        c.V0 = 2147549184u; // lui
        c.S1 = 0u; // move
        c.S4 = 4294967295u; // addiu
        c.S3 = 90u; // li
        c.S0 = c.S2; // move
        // Each occupied slot is passed to func_800683F4 with A1 = 1, A2 = 127, A3 = 0 and 90 as
        // the stack argument. +64 is re-read after that call, and while it is still 0,
        // func_80066E28 is called with A0 = 131 and zero arguments, so that call can happen once
        // per occupied slot.
        do {
            Interrupts.Poll(c, m);
            c.V0 = p.ReadU32(c.S0 + 48u); // lw
            if (c.V0 == c.S4) { // beq
                c.A1 = 1u; // li
            }
            else {
            c.A1 = 1u; // li
            c.A2 = 127u; // li
            p.WriteU32(c.SP + 16u, c.S3); // sw
            c.A0 = p.ReadU32(c.S0 + 48u); // lw
            c.A3 = 0u; // li
            c.RA = 2147550920u; // jal
            MediEvil_game.func_800683F4(c, m);
            c.V0 = p.ReadU32(c.S2 + 64u); // lw
            if (c.V0 != 0u) { // beqz
                c.A0 = 131u; // li
            }
            else {
                c.A0 = 131u; // li
                p.WriteU32(c.SP + 16u, 0u); // sw
                c.A1 = 0u; // move
                c.A2 = c.A1; // move
                c.A3 = c.A1; // move
                c.RA = 2147550956u; // jal
                MediEvil_game.func_80066E28(c, m);
            }
            }
            c.S1 = c.S1 + 1u; // addiu
            c.V0 = (uint)((int)c.S1 < 4 ? 1 : 0); // slti
            if (c.V0 == 0u) break; // beqz
            c.S0 = c.S0 + 4u; // addiu
        } while (true);
        c.S0 = c.S0 + 4u; // addiu
        c.V0 = 1u; // li
        p.WriteU32(c.S2 + 64u, c.V0); // sw
        c.V0 = 2147549184u; // lui
        }
        }
        // Runs on every state-1 call, whether or not +36 is below 1024. A second record with the
        // same layout triggers func_8007A5D4 with A0 = 13, followed by the same slot pass unless
        // +64 is already set.
        c.V1 = c.V0 + 24928u;
        c.V0 = (uint)(short)p.ReadU16(c.V1 + 8u); // lh
        c.V1 = p.ReadU32(c.V1 + 20u); // lw
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.V1 = p.ReadU32(c.V0); // lw
        c.V0 = 7u; // li
        if (!(c.V1 == c.V0)) { // bne
            c.A0 = 13u; // li
        }
        else {
        c.A0 = 13u; // li
        c.A1 = 2147549184u; // lui
        c.A1 = c.A1 + 24364u;
        c.RA = 2147551032u; // jal
        MediEvil_game.func_8007A5D4(c, m);
        c.V0 = p.ReadU32(c.S2 + 64u); // lw
        if (c.V0 != 0u) { // beqz
            c.S1 = 0u; // move
        }
        else {
            c.S1 = 0u; // move
            c.S4 = 4294967295u; // addiu
            c.S3 = 90u; // li
            c.S0 = c.S2; // move
            do {
                Interrupts.Poll(c, m);
                c.V0 = p.ReadU32(c.S0 + 48u); // lw
                if (c.V0 == c.S4) { // beq
                    c.A1 = 1u; // li
                }
                else {
                c.A1 = 1u; // li
                c.A2 = 127u; // li
                p.WriteU32(c.SP + 16u, c.S3); // sw
                c.A0 = p.ReadU32(c.S0 + 48u); // lw
                c.A3 = 0u; // li
                c.RA = 2147551096u; // jal
                MediEvil_game.func_800683F4(c, m);
                c.V0 = p.ReadU32(c.S2 + 64u); // lw
                if (c.V0 != 0u) { // beqz
                    c.A0 = 131u; // li
                }
                else {
                    c.A0 = 131u; // li
                    p.WriteU32(c.SP + 16u, 0u); // sw
                    c.A1 = 0u; // move
                    c.A2 = c.A1; // move
                    c.A3 = c.A1; // move
                    c.RA = 2147551132u; // jal
                    MediEvil_game.func_80066E28(c, m);
                }
                }
                c.S1 = c.S1 + 1u; // addiu
                c.V0 = (uint)((int)c.S1 < 4 ? 1 : 0); // slti
                if (c.V0 == 0u) break; // beqz
                c.S0 = c.S0 + 4u; // addiu
            } while (true);
            c.S0 = c.S0 + 4u; // addiu
            c.V0 = 1u; // li
            p.WriteU32(c.S2 + 64u, c.V0); // sw
        }
        }
        }
        // Common exit: restores the six saved registers and RA and releases the 56-byte frame.
        L1: ;
        c.RA = p.ReadU32(c.SP + 48u); // lw
        c.S5 = p.ReadU32(c.SP + 44u); // lw
        c.S4 = p.ReadU32(c.SP + 40u); // lw
        c.S3 = p.ReadU32(c.SP + 36u); // lw
        c.S2 = p.ReadU32(c.SP + 32u); // lw
        c.S1 = p.ReadU32(c.SP + 28u); // lw
        c.S0 = p.ReadU32(c.SP + 24u); // lw
        c.SP = c.SP + 56u;
    }

    /// <summary>
    /// Places a point on a countdown held in the word at +20 of the global block. Once the count
    /// drops below zero, it picks a point around an anchor object. The point is rejected if it is
    /// too near a fixed record or if func_800342B0 reports it; otherwise it goes to func_8002BAEC
    /// and the countdown restarts.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800107D8_la(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        c.SP = c.SP - 64u;
        c.V0 = 2148466688u; // lui
        p.WriteU32(c.SP + 52u, c.S1); // sw
        c.S1 = p.ReadU32(c.V0 - 5768u); // lw
        p.WriteU32(c.SP + 56u, c.RA); // sw
        p.WriteU32(c.SP + 48u, c.S0); // sw
        // The decremented count is stored on both branches, and while it is 0 or above the method
        // returns at once.
        c.V0 = p.ReadU32(c.S1 + 20u); // lw
        c.V0 = c.V0 - 1u;
        if ((int)c.V0 >= 0) { // bgez
            p.WriteU32(c.S1 + 20u, c.V0); // sw
        }
        else {
        p.WriteU32(c.S1 + 20u, c.V0); // sw
        c.V0 = 2148466688u; // lui
        c.V0 = p.ReadU32(c.V0 - 9412u); // lw
        c.S0 = p.ReadU32(c.V0 + 1328u); // lw
        c.RA = 2147551260u; // jal
        MediEvil_game.func_800A43B8(c, m);
        // Adding a value masked to 0..2047 to the anchor halfword at +36 and subtracting 1023
        // gives a position from 1023 below to 1024 above the anchor: an anchor of 500 with a value
        // of 0 gives −523.
        c.V1 = p.ReadU16(c.S0 + 36u); // lhu
        c.V0 = c.V0 & 2047u;
        // The middle halfword at +26 is always written as 0.
        p.WriteU16(c.S1 + 26u, (ushort)0); // sh
        c.V1 = c.V1 - 1023u;
        c.V1 = c.V1 + c.V0;
        p.WriteU16(c.S1 + 24u, (ushort)c.V1); // sh
        c.RA = 2147551288u; // jal
        MediEvil_game.func_800A43B8(c, m);
        c.S0 = c.S0 + 36u;
        // S0 was advanced by 36, so +8 here reads the anchor's halfword at +44, which becomes the
        // third coordinate at +28.
        c.V1 = p.ReadU16(c.S0 + 8u); // lhu
        c.V0 = c.V0 & 2047u;
        c.V1 = c.V1 - 1023u;
        c.V1 = c.V1 + c.V0;
        c.V0 = (uint)(short)p.ReadU16(c.S1 + 24u); // lh
        c.A0 = 2147549184u; // lui
        p.WriteU16(c.S1 + 28u, (ushort)c.V1); // sh
        // Differences from the words at +0 and +8 of a fixed record are squared with 64-bit
        // products, keeping the low 32 bits, and summed into A0. Each difference is also saved on
        // the stack.
        c.V1 = p.ReadU32(c.A0 + 26196u); // lw
        c.V0 = c.V0 - c.V1;
        {
            long tmp = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)tmp;
            c.HI = (uint)(tmp >> 32);
        }
        c.A0 = c.A0 + 26196u;
        p.WriteU32(c.SP + 16u, c.V0); // sw
        c.V0 = (uint)(short)p.ReadU16(c.S1 + 28u); // lh
        c.V1 = p.ReadU32(c.A0 + 8u); // lw
        c.A1 = c.LO; // mflo
        c.V0 = c.V0 - c.V1;
        {
            long tmp = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)tmp;
            c.HI = (uint)(tmp >> 32);
        }
        p.WriteU32(c.SP + 24u, c.V0); // sw
        c.V1 = c.LO; // mflo
        c.A0 = c.A1 + c.V1;
        c.RA = 2147551384u; // jal
        MediEvil_game.func_8009B1AC(c, m);
        // A result of 2000 or less from func_8009B1AC rejects the point and leaves +20 negative.
        // The next call then decrements it further, still below zero, and tries a new point.
        c.V0 = (uint)((int)c.V0 < 2001 ? 1 : 0); // slti
        if (c.V0 != 0u) { // bnez
            c.A0 = c.S1 + 24u; // addiu
        }
        else {
        c.A0 = c.S1 + 24u; // addiu
        c.A1 = 1u; // li
        c.RA = 2147551404u; // jal
        MediEvil_game.func_800342B0(c, m);
        c.V0 = c.V0 & 65535u;
        // A nonzero low halfword from func_800342B0 on the candidate at +24 also rejects it,
        // without resetting the counter.
        if (c.V0 != 0u) { // beqz
            c.A0 = c.SP + 32u; // addiu
        }
        else {
            c.A0 = c.SP + 32u; // addiu
            // The three signed halfwords are widened into a three-int vector at SP+32 for
            // func_8002BAEC, called with A1 = 0, A2 = 1 and A3 = 0.
            c.V0 = (uint)(short)p.ReadU16(c.S1 + 24u); // lh
            c.A1 = 0u; // li
            p.WriteU32(c.SP + 32u, c.V0); // sw
            c.V0 = (uint)(short)p.ReadU16(c.S1 + 26u); // lh
            c.A2 = 1u; // li
            p.WriteU32(c.SP + 36u, c.V0); // sw
            c.V0 = (uint)(short)p.ReadU16(c.S1 + 28u); // lh
            c.A3 = c.A1; // move
            p.WriteU32(c.SP + 40u, c.V0); // sw
            c.RA = 2147551456u; // jal
            MediEvil_game.func_8002BAEC(c, m);
            c.RA = 2147551464u; // jal
            MediEvil_game.func_800A43B8(c, m);
            // The new countdown is (value & 31) + 15, so the next attempt comes after 15 to 46
            // calls.
            c.V0 = c.V0 & 31u;
            c.V0 = c.V0 + 15u;
            p.WriteU32(c.S1 + 20u, c.V0); // sw
        }
        }
        }
        c.RA = p.ReadU32(c.SP + 56u); // lw
        c.S1 = p.ReadU32(c.SP + 52u); // lw
        c.S0 = p.ReadU32(c.SP + 48u); // lw
        c.SP = c.SP + 64u;
    }

    /// <summary>
    /// Walks a linked list of nodes hanging off a global record. For every entry in each node, it
    /// derives a value from the distance between the entry's point and a reference point, then
    /// fills the entry's fields.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010908(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        c.V0 = 2148466688u; // lui
        c.V1 = p.ReadU32(c.V0 - 8820u); // lw
        c.SP = c.SP - 96u;
        p.WriteU32(c.SP + 88u, c.RA); // sw
        p.WriteU32(c.SP + 84u, c.S3); // sw
        p.WriteU32(c.SP + 80u, c.S2); // sw
        p.WriteU32(c.SP + 76u, c.S1); // sw
        p.WriteU32(c.SP + 72u, c.S0); // sw
        // The reference point is three signed halfwords at +16, +18 and +20 of the object at +12
        // of the global record, copied to SP+40..48 as ints so they can be passed on as a vector.
        c.V0 = p.ReadU32(c.V1 + 12u); // lw
        c.S3 = p.ReadU32(c.V1 + 20u); // lw
        c.V0 = (uint)(short)p.ReadU16(c.V0 + 16u); // lh
        p.WriteU32(c.SP + 40u, c.V0); // sw
        c.V0 = p.ReadU32(c.V1 + 12u); // lw
        c.V0 = (uint)(short)p.ReadU16(c.V0 + 18u); // lh
        p.WriteU32(c.SP + 44u, c.V0); // sw
        c.V0 = p.ReadU32(c.V1 + 12u); // lw
        c.V0 = (uint)(short)p.ReadU16(c.V0 + 20u); // lh
        p.WriteU32(c.SP + 48u, c.V0); // sw
        // The list starts at the word at +20 and follows the word at +0 of each node until it
        // reads 0. That link is tested only after each node has been processed.
        do {
            Interrupts.Poll(c, m);
            c.S2 = p.ReadU32(c.S3 + 8u); // lw
            // +8 holds the node's entry count; a count of zero or less skips to the next node.
            if ((int)c.S2 <= 0) { // blez
                c.S0 = c.S3 + 12u; // addiu
            }
            else {
            // Entries start at +12 with a 16-byte stride. S0 points at the entry and S1 at
            // entry+14, so writes at S1−10, −6, −4, −2 and S1 land on entry +4, +8, +10, +12 and
            // +14.
            c.S0 = c.S3 + 12u; // addiu
            c.S1 = c.S3 + 26u; // addiu
            do {
                Interrupts.Poll(c, m);
                // The entry's first word points at three signed halfwords. Their differences from
                // the reference are squared, keeping the low 32 bits, and summed as the argument
                // to func_8009B1AC.
                c.V0 = p.ReadU32(c.S0); // lw
                c.V1 = p.ReadU32(c.SP + 40u); // lw
                c.V0 = (uint)(short)p.ReadU16(c.V0); // lh
                c.V0 = c.V0 - c.V1;
                {
                    long tmp = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)tmp;
                    c.HI = (uint)(tmp >> 32);
                }
                p.WriteU32(c.SP + 24u, c.V0); // sw
                c.V0 = p.ReadU32(c.S0); // lw
                c.V1 = p.ReadU32(c.SP + 44u); // lw
                c.V0 = (uint)(short)p.ReadU16(c.V0 + 2u); // lh
                c.A1 = c.LO; // mflo
                c.V0 = c.V0 - c.V1;
                {
                    long tmp = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)tmp;
                    c.HI = (uint)(tmp >> 32);
                }
                p.WriteU32(c.SP + 28u, c.V0); // sw
                c.V0 = p.ReadU32(c.S0); // lw
                c.V1 = p.ReadU32(c.SP + 48u); // lw
                c.V0 = (uint)(short)p.ReadU16(c.V0 + 4u); // lh
                c.A0 = c.LO; // mflo
                c.V0 = c.V0 - c.V1;
                {
                    long tmp = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)tmp;
                    c.HI = (uint)(tmp >> 32);
                }
                p.WriteU32(c.SP + 32u, c.V0); // sw
                c.A0 = c.A1 + c.A0;
                c.V1 = c.LO; // mflo
                c.A0 = c.A0 + c.V1;
                c.RA = 2147551716u; // jal
                MediEvil_game.func_8009B1AC(c, m);
                c.V1 = 1691549696u; // lui
                c.V1 = c.V1 | 6655u;
                // The result is shifted up 16 and multiplied by a constant. The high word of the
                // product is shifted right 10, with 1 added when the shifted result is negative,
                // then subtracted from 65536 and stored at entry+4. A result of 0 stores 65536.
                c.V0 = c.V0 << 16;
                {
                    long tmp = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)tmp;
                    c.HI = (uint)(tmp >> 32);
                }
                c.V0 = (uint)((int)c.V0 >> 31);
                c.V1 = c.HI; // mfhi
                c.V1 = (uint)((int)c.V1 >> 10);
                c.V1 = c.V1 - c.V0;
                c.V0 = 65536u; // lui
                c.V0 = c.V0 - c.V1;
                p.WriteU32(c.S1 - 10u, c.V0); // sw
                c.V0 = p.ReadU32(c.S0); // lw
                // The point's second halfword is copied unchanged to entry+10.
                c.V0 = p.ReadU16(c.V0 + 2u); // lhu
                p.WriteU16(c.S1 - 4u, (ushort)c.V0); // sh
                c.V0 = p.ReadU32(c.S0); // lw
                c.V0 = (uint)(short)p.ReadU16(c.V0); // lh
                // S2 counts the entries left, and the loop ends after the entry that brings it to
                // 0.
                c.S2 = c.S2 - 1u;
                p.WriteU32(c.SP + 56u, c.V0); // sw
                c.V0 = p.ReadU32(c.S0); // lw
                // func_8003B088 receives the reference vector, the point as three ints at SP+56,
                // an output area at SP+16 and A3 = 0. The halfword at SP+18 of that output is
                // stored at entry+8.
                c.A0 = c.SP + 40u; // addiu
                c.V0 = (uint)(short)p.ReadU16(c.V0 + 2u); // lh
                c.A1 = c.SP + 56u; // addiu
                p.WriteU32(c.SP + 60u, c.V0); // sw
                c.V0 = p.ReadU32(c.S0); // lw
                c.A2 = c.SP + 16u; // addiu
                c.V0 = (uint)(short)p.ReadU16(c.V0 + 4u); // lh
                c.A3 = 0u; // li
                p.WriteU32(c.SP + 64u, c.V0); // sw
                c.RA = 2147551844u; // jal
                MediEvil_game.func_8003B088(c, m);
                c.V0 = p.ReadU16(c.SP + 18u); // lhu
                c.S0 = c.S0 + 16u;
                p.WriteU16(c.S1 - 6u, (ushort)c.V0); // sh
                c.RA = 2147551860u; // jal
                MediEvil_game.func_800A43B8(c, m);
                // entry+12 gets a value masked to 0..4095, and entry+14 gets (value & 127) + 127,
                // in the range 127..254.
                c.V0 = c.V0 & 4095u;
                p.WriteU16(c.S1 - 2u, (ushort)c.V0); // sh
                c.RA = 2147551872u; // jal
                MediEvil_game.func_800A43B8(c, m);
                c.V0 = c.V0 & 127u;
                c.V0 = c.V0 + 127u;
                p.WriteU16(c.S1, (ushort)c.V0); // sh
                if (!((int)c.S2 > 0)) break; // blez
                c.S1 = c.S1 + 16u; // addiu
            } while (true);
            c.S1 = c.S1 + 16u; // addiu
            }
            c.S3 = p.ReadU32(c.S3); // lw
        } while (!(c.S3 == 0u));
        c.RA = p.ReadU32(c.SP + 88u); // lw
        c.S3 = p.ReadU32(c.SP + 84u); // lw
        c.S2 = p.ReadU32(c.SP + 80u); // lw
        c.S1 = p.ReadU32(c.SP + 76u); // lw
        c.S0 = p.ReadU32(c.SP + 72u); // lw
        c.SP = c.SP + 96u;
    }
}
