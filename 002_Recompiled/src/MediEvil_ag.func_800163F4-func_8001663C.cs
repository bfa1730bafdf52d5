/*
 * Runs one step of a small state machine for the object whose pointer is read from a global into
 * S2, plus five entry points that each run one of its steps alone. The state word at S2+84 picks a
 * jump target from a table in emulated memory; each step reads game globals, calls routines in
 * MediEvil_game, may move the state forward, and keeps a per-state counter at S2+216. The 13-step
 * and 20-step states also update the halfwords at S2+92 and S2+94 and then build a shared block at
 * 528482304+96 for three follow-up calls. The five separate methods only restore registers from
 * SP+24..SP+44, so each one needs the 48-byte frame and the S2 value that func_800163F4 sets up.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_ag
    {
        /// <summary>
        /// Reads state index V1 from S2+84. For indices 0..5 it loads a target address from the
        /// table at 2147549184+256 and runs the matching case. Any other index, including 6 (stored
        /// by the last case), skips straight to the epilogue, so the object then stays idle. A
        /// target that matches no case label goes to Dispatcher.Call.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800163F4(CpuContext c, IMemory m)
        {
            // All memory access below goes through the PSMemory cast, so m must be a PSMemory or
            // this throws InvalidCastException.
            PSMemory a = (PSMemory)m;
            // Reserves 48 bytes. SP+16 is the fifth-argument slot for calls that take five
            // arguments, and SP+24..SP+44 hold the saved S0–S4 and RA that the epilogue restores.
            c.SP = c.SP - 48u;
            c.V0 = 2148466688u;
            a.WriteU32(c.SP + 32u, c.S2);
            // S2 becomes the object pointer. It is saved first because every case and the sibling
            // entry points read S2 and only restore it at the end.
            c.S2 = a.ReadU32(c.V0 - 5768u);
            a.WriteU32(c.SP + 44u, c.RA);
            a.WriteU32(c.SP + 40u, c.S4);
            a.WriteU32(c.SP + 36u, c.S3);
            a.WriteU32(c.SP + 28u, c.S1);
            a.WriteU32(c.SP + 24u, c.S0);
            c.V1 = a.ReadU32(c.S2 + 84u);
            // The unsigned compare also sends negative values, seen as large unsigned numbers,
            // past the table, so only indices 0..5 are looked up.
            c.V0 = c.V1 < 6u ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.V0 = 2147549184u;
            }
            else
            {
                c.V0 = 2147549184u;
                c.V0 = c.V0 + 256u;
                // Each table entry is a 4-byte address: index 3 reads the word at base+256+12.
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = a.ReadU32(c.V1);
                bool drawModel = false;
                // The first five case labels match the entry addresses in the names of the sibling
                // methods below, and each of those methods repeats that case's body. The sixth
                // case has no separate method here.
                switch (c.V0)
                {
                    case 2147574856u:
                        // func_80049B64 is called with 44636 and 1, and its V0 result is treated
                        // as a pointer to another object. A null result leaves the state
                        // unchanged, so this check runs again on the next call.
                        c.A0 = 44636u;
                        c.A1 = 1u;
                        c.RA = 2147574868u;
                        MediEvil_game.func_80049B64(c, m);
                        c.A1 = c.V0;
                        if (c.A1 == 0u)
                        {
                            c.V0 = 528482304u;
                            break;
                        }
                        c.V0 = 528482304u;
                        // A0 becomes a pointer stored at 528482304+164. The words at +36 and +44
                        // of both objects are subtracted to give two signed differences.
                        c.A0 = a.ReadU32(c.V0 + 164u);
                        c.V0 = a.ReadU32(c.A1 + 36u);
                        c.V1 = a.ReadU32(c.A0 + 36u);
                        c.V0 = c.V0 - c.V1;
                        // Each difference is squared as a 64-bit product into HI/LO, but only LO
                        // is used. The sum is therefore the low 32 bits of dx²+dz².
                        long d = (long)(int)c.V0 * (long)(int)c.V0;
                        c.LO = (uint)d;
                        c.HI = (uint)(d >> 32);
                        c.V0 = a.ReadU32(c.A1 + 44u);
                        c.V1 = a.ReadU32(c.A0 + 44u);
                        c.A2 = c.LO;
                        c.V0 = c.V0 - c.V1;
                        long e = (long)(int)c.V0 * (long)(int)c.V0;
                        c.LO = (uint)e;
                        c.HI = (uint)(e >> 32);
                        c.V0 = 786432u;
                        // The threshold is 786432|16383 = 802815. Example: dx=800, dz=300 gives
                        // 640000+90000 = 730000, which is not greater, so the state advances.
                        // dx=900, dz=0 gives 810000, which exits with no change.
                        c.V0 = c.V0 | 16383u;
                        c.V1 = c.LO;
                        c.V1 = c.A2 + c.V1;
                        // The compare is signed, so a sum that wraps to a negative value counts as
                        // within range.
                        c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                        if (c.V0 != 0u)
                        {
                            c.V0 = 1u;
                            break;
                        }
                        c.V0 = 1u;
                        // Moves to state 1 and calls func_80064148 with address 2147549184+31308
                        // and 0.
                        a.WriteU32(c.S2 + 84u, c.V0);
                        c.A0 = 2147549184u;
                        c.A0 = c.A0 + 31308u;
                        c.A1 = 0u;
                        c.RA = 2147574976u;
                        MediEvil_game.func_80064148(c, m);
                        break;
                    case 2147574984u:
                        c.V0 = 2148466688u;
                        // Waits until the byte at 2148466688-5816 equals 1. Until then each call
                        // does nothing.
                        c.V1 = a.ReadU8(c.V0 - 5816u);
                        c.V0 = 1u;
                        if (c.V1 != c.V0)
                        {
                            c.V0 = 2u;
                            break;
                        }
                        c.V0 = 2u;
                        // Moves to state 2 and clears the counter at S2+216 so the next state
                        // starts counting from zero.
                        a.WriteU32(c.S2 + 84u, c.V0);
                        a.WriteU32(c.S2 + 216u, 0u);
                        break;
                    case 2147575016u:
                        c.A0 = 3u;
                        c.A1 = 64u;
                        c.A3 = a.ReadU32(c.S2 + 216u);
                        c.A2 = 1u;
                        c.RA = 2147575036u;
                        MediEvil_game.func_8005AF44(c, m);
                        // The logical shift keeps the upper 16 bits of func_8005AF44(3, 64, 1,
                        // counter) as this step's amount in A2.
                        c.A2 = c.V0 >> 16;
                        c.V0 = a.ReadU32(c.S2 + 212u);
                        // S2+212 holds a signed count of entries. A count of zero or less skips
                        // the loop entirely.
                        if ((int)c.V0 <= 0)
                        {
                            c.A1 = 0u;
                        }
                        else
                        {
                            c.A1 = 0u;
                            // Index i is kept in the upper half of V0 so that the arithmetic shift
                            // by 13 gives i*8. Entry i's pointer is therefore read from
                            // S2+132+8*i, e.g. i=2 reads S2+148.
                            c.V0 = c.A1 << 16;
                            while (true)
                            {
                                // Polls interrupts once per entry, so pending interrupt handling
                                // is not delayed for the whole loop.
                                ZalriVel.Runtime.Interrupts.Poll(c, m);
                                c.V0 = (uint)((int)c.V0 >> 13);
                                c.V0 = c.S2 + c.V0;
                                c.A0 = a.ReadU32(c.V0 + 132u);
                                c.V0 = c.A1 + 1u;
                                c.A1 = c.V0;
                                c.V1 = a.ReadU16(c.A0 + 2u);
                                c.V0 = c.V0 << 16;
                                // Subtracts the step from the halfword at offset 2 of each entry,
                                // wrapping modulo 65536.
                                c.V1 = c.V1 - c.A2;
                                a.WriteU16(c.A0 + 2u, (ushort)c.V1);
                                c.V1 = a.ReadU32(c.S2 + 212u);
                                c.V0 = (uint)((int)c.V0 >> 16);
                                // The next index is sign-extended from 16 bits before the signed
                                // compare with the count, which is re-read from S2+212 on every
                                // pass.
                                c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                                if (c.V0 == 0u)
                                {
                                    break;
                                }
                                c.V0 = c.A1 << 16;
                            }
                            c.V0 = c.A1 << 16;
                        }
                        c.V0 = a.ReadU32(c.S2 + 216u);
                        c.V0 = c.V0 + 1u;
                        // With the counter cleared by state 1's transition, 0+1 = 1 is positive,
                        // so the normal path leaves this state on its first pass. Only a counter
                        // whose increment is zero or negative stays here.
                        if ((int)c.V0 <= 0)
                        {
                            a.WriteU32(c.S2 + 216u, c.V0);
                            break;
                        }
                        a.WriteU32(c.S2 + 216u, c.V0);
                        c.A0 = 3u;
                        c.A1 = 43095u;
                        c.A2 = c.S2 + 96u;
                        // Moves to state 3, clears the counter and the halfword at S2+94, and then
                        // calls func_8009582C(3, 43095, S2+96).
                        c.V0 = c.A0;
                        a.WriteU32(c.S2 + 84u, c.V0);
                        a.WriteU32(c.S2 + 216u, 0u);
                        a.WriteU16(c.S2 + 94u, (ushort)0);
                        c.RA = 2147575168u;
                        MediEvil_game.func_8009582C(c, m);
                        c.A0 = 142u;
                        c.A1 = 0u;
                        c.A2 = c.A1;
                        c.A3 = c.A1;
                        // The result of func_8009582C is stored at S2+128 before func_80066E28 is
                        // called.
                        a.WriteU32(c.S2 + 128u, c.V0);
                        // The zero at SP+16 is the fifth argument to func_80066E28, after A0=142
                        // and A1..A3=0.
                        a.WriteU32(c.SP + 16u, 0u);
                        c.RA = 2147575196u;
                        MediEvil_game.func_80066E28(c, m);
                        break;
                    case 2147575204u:
                        c.A0 = 1u;
                        c.A1 = 850u;
                        c.A3 = a.ReadU32(c.S2 + 216u);
                        c.A2 = 13u;
                        c.RA = 2147575224u;
                        MediEvil_game.func_8005AF44(c, m);
                        c.A0 = 2u;
                        c.A1 = 260u;
                        c.A2 = 13u;
                        // The arithmetic shift keeps the sign of func_8005AF44's upper half, so a
                        // negative result adds to S2+92 instead of subtracting from it.
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V1 = a.ReadU16(c.S2 + 92u);
                        c.A3 = a.ReadU32(c.S2 + 216u);
                        c.V1 = c.V1 - c.V0;
                        a.WriteU16(c.S2 + 92u, (ushort)c.V1);
                        c.RA = 2147575260u;
                        // Second curve call with (2, 260, 13, counter). Its signed upper half is
                        // added to the halfword at S2+94.
                        MediEvil_game.func_8005AF44(c, m);
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V1 = a.ReadU16(c.S2 + 94u);
                        c.A0 = a.ReadU16(c.S2 + 92u);
                        c.V1 = c.V1 + c.V0;
                        c.V0 = a.ReadU32(c.S2 + 216u);
                        // Both halfwords are masked to 0..4095: 4100 becomes 4, and -10 (65526)
                        // becomes 4086.
                        c.A0 = c.A0 & 4095u;
                        a.WriteU16(c.S2 + 94u, (ushort)c.V1);
                        c.V1 = c.V1 & 4095u;
                        a.WriteU16(c.S2 + 92u, (ushort)c.A0);
                        // S2+94 is written unmasked and then masked. The second write is what
                        // remains.
                        a.WriteU16(c.S2 + 94u, (ushort)c.V1);
                        c.V0 = c.V0 + 1u;
                        a.WriteU32(c.S2 + 216u, c.V0);
                        // After the counter reaches 13 (steps 0..12), the object moves to state 4,
                        // the counter is cleared, and the global halfwords at 2147614720-27448 and
                        // -27446 are set to 520 and 0 for the next state.
                        c.V0 = ((int)c.V0 < 13) ? 1u : 0u;
                        if (c.V0 != 0u)
                        {
                            // A0 = S2+88 is set on both branches because it is the first argument
                            // to func_800A7A3C in the shared block below.
                            c.A0 = c.S2 + 88u;
                        }
                        else
                        {
                            c.A0 = c.S2 + 88u;
                            c.V0 = 4u;
                            c.V1 = 2147614720u;
                            a.WriteU32(c.S2 + 84u, c.V0);
                            c.V0 = 520u;
                            a.WriteU16(c.V1 - 27448u, (ushort)c.V0);
                            c.V0 = 2147614720u;
                            a.WriteU32(c.S2 + 216u, 0u);
                            a.WriteU16(c.V0 - 27446u, (ushort)0);
                        }
                        drawModel = true;
                        break;
                    case 2147575356u:
                        c.A0 = 2u;
                        c.S3 = 2147614720u;
                        c.S1 = 2147614720u;
                        // Both globals are read as signed halfwords. S3 and S1 keep their base
                        // across the calls below, which relies on the MIPS rule that callees
                        // preserve S registers.
                        c.A1 = (uint)(short)a.ReadU16(c.S3 - 27448u);
                        c.A3 = (uint)(short)a.ReadU16(c.S1 - 27446u);
                        c.A2 = 10u;
                        c.RA = 2147575384u;
                        // func_8005AF44(2, P, 10, Q) gives a signed step, where P is the halfword
                        // at -27448 and Q the one at -27446. The step is subtracted from S2+94,
                        // and the result is wrapped to 0..4095.
                        MediEvil_game.func_8005AF44(c, m);
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V1 = a.ReadU16(c.S2 + 94u);
                        c.S4 = 5u;
                        c.V1 = c.V1 - c.V0;
                        c.V0 = a.ReadU32(c.S2 + 216u);
                        c.V1 = c.V1 & 4095u;
                        // S4 = 5 is used both for this test and as the next state value. The extra
                        // calls below run only on the pass where the counter equals 5.
                        if (c.V0 != c.S4)
                        {
                            a.WriteU16(c.S2 + 94u, (ushort)c.V1);
                        }
                        else
                        {
                            a.WriteU16(c.S2 + 94u, (ushort)c.V1);
                            c.A0 = 44687u;
                            c.A1 = 1u;
                            c.RA = 2147575428u;
                            MediEvil_game.func_80049B64(c, m);
                            c.S0 = c.V0;
                            // 4294967293 has every bit set except value 2, so this clears only
                            // that bit in the word at +80 of the object returned by
                            // func_80049B64(44687, 1).
                            c.A0 = 4294967293u;
                            c.V1 = 2148466688u;
                            c.V0 = a.ReadU32(c.S0 + 80u);
                            // A0 for func_80047F60 is the word at +1328 of the structure whose
                            // pointer is stored at 2148466688-9412.
                            c.V1 = a.ReadU32(c.V1 - 9412u);
                            c.V0 = c.V0 & c.A0;
                            a.WriteU32(c.S0 + 80u, c.V0);
                            c.A0 = a.ReadU32(c.V1 + 1328u);
                            c.RA = 2147575468u;
                            MediEvil_game.func_80047F60(c, m);
                            c.A0 = c.S0;
                            c.A1 = 16u;
                            c.A2 = 0u;
                            c.A3 = c.A2;
                            // Fifth argument 0 for func_800483F8(object, 16, 0, 0). func_80047F98
                            // and then func_80023058(11, 0) follow it.
                            a.WriteU32(c.SP + 16u, 0u);
                            c.RA = 2147575492u;
                            MediEvil_game.func_800483F8(c, m);
                            c.RA = 2147575500u;
                            MediEvil_game.func_80047F98(c, m);
                            c.A0 = 11u;
                            c.A1 = 0u;
                            c.RA = 2147575512u;
                            MediEvil_game.func_80023058(c, m);
                        }
                        // Q counts 0..9. When the increment reaches 10, Q resets and P is negated.
                        // Starting from 520, P stays 520 for ten passes, then becomes -520 for the
                        // next ten.
                        c.V0 = a.ReadU16(c.S1 - 27446u);
                        c.V0 = c.V0 + 1u;
                        a.WriteU16(c.S1 - 27446u, (ushort)c.V0);
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V0 = ((int)c.V0 < 10) ? 1u : 0u;
                        // The compare uses Q sign-extended from 16 bits, so it matches the
                        // halfword that was stored.
                        if (c.V0 == 0u)
                        {
                            c.V0 = a.ReadU16(c.S3 - 27448u);
                            a.WriteU16(c.S1 - 27446u, (ushort)0);
                            c.V0 = 0u - c.V0;
                            a.WriteU16(c.S3 - 27448u, (ushort)c.V0);
                        }
                        c.V0 = a.ReadU32(c.S2 + 216u);
                        c.V0 = c.V0 + 1u;
                        a.WriteU32(c.S2 + 216u, c.V0);
                        // After 20 passes the object moves to state 5 (from S4) and the counter is
                        // cleared.
                        c.V0 = ((int)c.V0 < 20) ? 1u : 0u;
                        if (c.V0 != 0u)
                        {
                            c.A0 = c.S2 + 88u;
                        }
                        else
                        {
                            c.A0 = c.S2 + 88u;
                            a.WriteU32(c.S2 + 84u, c.S4);
                            a.WriteU32(c.S2 + 216u, 0u);
                        }
                        drawModel = true;
                        break;
                    case 2147575604u:
                        c.A0 = 0u;
                        c.A1 = 850u;
                        c.A3 = a.ReadU32(c.S2 + 216u);
                        c.A2 = 13u;
                        c.RA = 2147575624u;
                        MediEvil_game.func_8005AF44(c, m);
                        c.A0 = 2u;
                        c.A1 = 260u;
                        c.A2 = 13u;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V1 = a.ReadU16(c.S2 + 92u);
                        c.A3 = a.ReadU32(c.S2 + 216u);
                        // Mirror of the 13-step state: the first curve call uses 0 instead of 1,
                        // S2+92 is increased by its step, and S2+94 is decreased by the second
                        // step.
                        c.V1 = c.V1 + c.V0;
                        a.WriteU16(c.S2 + 92u, (ushort)c.V1);
                        c.RA = 2147575660u;
                        MediEvil_game.func_8005AF44(c, m);
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V1 = a.ReadU16(c.S2 + 94u);
                        c.A0 = a.ReadU16(c.S2 + 92u);
                        c.V1 = c.V1 - c.V0;
                        c.V0 = a.ReadU32(c.S2 + 216u);
                        c.A0 = c.A0 & 4095u;
                        a.WriteU16(c.S2 + 94u, (ushort)c.V1);
                        c.V1 = c.V1 & 4095u;
                        a.WriteU16(c.S2 + 92u, (ushort)c.A0);
                        a.WriteU16(c.S2 + 94u, (ushort)c.V1);
                        c.V0 = c.V0 + 1u;
                        a.WriteU32(c.S2 + 216u, c.V0);
                        c.V0 = ((int)c.V0 < 13) ? 1u : 0u;
                        if (c.V0 != 0u)
                        {
                            c.A0 = c.S2 + 88u;
                        }
                        else
                        {
                            c.A0 = c.S2 + 88u;
                            c.V0 = 2148466688u;
                            c.V1 = 1u;
                            // At the end of 13 passes, the byte at 2148466688-5819 is set to 1 and
                            // the state becomes 6. That index is outside the table, so later calls
                            // make no change.
                            a.WriteU8(c.V0 - 5819u, (byte)c.V1);
                            c.V0 = 6u;
                            a.WriteU32(c.S2 + 84u, c.V0);
                        }
                        drawModel = true;
                        break;
                    default:
                        // Control goes to the looked-up address through the dispatcher and this
                        // method returns at once, without running the register-restore sequence
                        // below.
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
                if (drawModel)
                {
                    // Only the three states that set drawModel reach this. func_800A7A3C receives
                    // A0 = S2+88 from the case and A1 = S2+96.
                    c.S0 = c.S2 + 96u;
                    c.A1 = c.S0;
                    c.RA = 2147575752u;
                    MediEvil_game.func_800A7A3C(c, m);
                    c.S1 = 528482304u;
                    c.V0 = 4096u;
                    // Fills the block at 528482304+96 with words 4096, 0, 4096, 0 and a halfword
                    // 4096 at +16. This overwrites the block on every pass before func_800B29C8
                    // uses it.
                    a.WriteU32(c.S1 + 96u, c.V0);
                    c.S1 = c.S1 + 96u;
                    a.WriteU32(c.S1 + 4u, 0u);
                    a.WriteU32(c.S1 + 8u, c.V0);
                    a.WriteU32(c.S1 + 12u, 0u);
                    a.WriteU16(c.S1 + 16u, (ushort)c.V0);
                    c.A0 = (uint)(short)a.ReadU16(c.S2 + 94u);
                    c.A1 = c.S1;
                    c.RA = 2147575796u;
                    // func_800B29C8 receives the sign-extended halfword at S2+94 and the block.
                    // func_800A4CFC then receives S2+96 and the same block, in that order.
                    MediEvil_game.func_800B29C8(c, m);
                    c.A0 = c.S0;
                    c.A1 = c.S1;
                    c.RA = 2147575808u;
                    MediEvil_game.func_800A4CFC(c, m);
                }
            }
            // Restores the caller's saved registers and releases the 48-byte frame. The default
            // case returns before reaching this.
            c.RA = a.ReadU32(c.SP + 44u);
            c.S4 = a.ReadU32(c.SP + 40u);
            c.S3 = a.ReadU32(c.SP + 36u);
            c.S2 = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 48u;
            return;
        }

        /// <summary>
        /// Runs the distance check of the first case on its own. It has no prologue, so it needs SP
        /// to point at a frame laid out as func_800163F4's, with S2 already set to the object.
        /// Otherwise the epilogue restores values that were never saved there.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80016448(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A0 = 44636u;
            c.A1 = 1u;
            c.RA = 2147574868u;
            MediEvil_game.func_80049B64(c, m);
            c.A1 = c.V0;
            // A null object from func_80049B64 skips the check but still runs the epilogue.
            if (c.A1 == 0u)
            {
                c.V0 = 528482304u;
            }
            else
            {
                c.V0 = 528482304u;
                c.A0 = a.ReadU32(c.V0 + 164u);
                c.V0 = a.ReadU32(c.A1 + 36u);
                c.V1 = a.ReadU32(c.A0 + 36u);
                c.V0 = c.V0 - c.V1;
                long d = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)d;
                c.HI = (uint)(d >> 32);
                c.V0 = a.ReadU32(c.A1 + 44u);
                c.V1 = a.ReadU32(c.A0 + 44u);
                c.A2 = c.LO;
                c.V0 = c.V0 - c.V1;
                long e = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)e;
                c.HI = (uint)(e >> 32);
                c.V0 = 786432u;
                c.V0 = c.V0 | 16383u;
                c.V1 = c.LO;
                c.V1 = c.A2 + c.V1;
                // The same 802815 threshold on the low 32 bits of dx²+dz², compared signed,
                // decides whether the state becomes 1.
                c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                if (c.V0 != 0u)
                {
                    c.V0 = 1u;
                }
                else
                {
                    c.V0 = 1u;
                    a.WriteU32(c.S2 + 84u, c.V0);
                    c.A0 = 2147549184u;
                    c.A0 = c.A0 + 31308u;
                    c.A1 = 0u;
                    c.RA = 2147574976u;
                    MediEvil_game.func_80064148(c, m);
                }
            }
            // Restores from the frame that func_800163F4 filled, then pops its 48 bytes.
            c.RA = a.ReadU32(c.SP + 44u);
            c.S4 = a.ReadU32(c.SP + 40u);
            c.S3 = a.ReadU32(c.SP + 36u);
            c.S2 = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 48u;
            return;
        }

        /// <summary>
        /// Runs the wait on the byte at 2148466688-5816 on its own. It has the same frame and S2
        /// preconditions and stores state 2 with a cleared counter only when the byte is 1.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800164C8(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 2148466688u;
            c.V1 = a.ReadU8(c.V0 - 5816u);
            c.V0 = 1u;
            if (c.V1 != c.V0)
            {
                c.V0 = 2u;
            }
            else
            {
                c.V0 = 2u;
                a.WriteU32(c.S2 + 84u, c.V0);
                a.WriteU32(c.S2 + 216u, 0u);
            }
            c.RA = a.ReadU32(c.SP + 44u);
            c.S4 = a.ReadU32(c.SP + 40u);
            c.S3 = a.ReadU32(c.SP + 36u);
            c.S2 = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 48u;
            return;
        }

        /// <summary>
        /// Runs the per-entry subtraction over the S2+212 entries and the counter check on its own,
        /// with the same frame and S2 preconditions. A positive incremented counter moves to state
        /// 3 and calls func_8009582C and func_80066E28.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800164E8(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A0 = 3u;
            c.A1 = 64u;
            c.A3 = a.ReadU32(c.S2 + 216u);
            c.A2 = 1u;
            c.RA = 2147575036u;
            MediEvil_game.func_8005AF44(c, m);
            c.A2 = c.V0 >> 16;
            c.V0 = a.ReadU32(c.S2 + 212u);
            if ((int)c.V0 <= 0)
            {
                c.A1 = 0u;
            }
            else
            {
                c.A1 = 0u;
                c.V0 = c.A1 << 16;
                while (true)
                {
                    // Polls interrupts once per entry, as the loop in func_800163F4 does.
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = (uint)((int)c.V0 >> 13);
                    c.V0 = c.S2 + c.V0;
                    c.A0 = a.ReadU32(c.V0 + 132u);
                    c.V0 = c.A1 + 1u;
                    c.A1 = c.V0;
                    c.V1 = a.ReadU16(c.A0 + 2u);
                    c.V0 = c.V0 << 16;
                    c.V1 = c.V1 - c.A2;
                    a.WriteU16(c.A0 + 2u, (ushort)c.V1);
                    c.V1 = a.ReadU32(c.S2 + 212u);
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.V0 = c.A1 << 16;
                }
                c.V0 = c.A1 << 16;
            }
            c.V0 = a.ReadU32(c.S2 + 216u);
            c.V0 = c.V0 + 1u;
            if ((int)c.V0 <= 0)
            {
                a.WriteU32(c.S2 + 216u, c.V0);
            }
            else
            {
                a.WriteU32(c.S2 + 216u, c.V0);
                c.A0 = 3u;
                c.A1 = 43095u;
                c.A2 = c.S2 + 96u;
                c.V0 = c.A0;
                a.WriteU32(c.S2 + 84u, c.V0);
                a.WriteU32(c.S2 + 216u, 0u);
                a.WriteU16(c.S2 + 94u, (ushort)0);
                c.RA = 2147575168u;
                MediEvil_game.func_8009582C(c, m);
                c.A0 = 142u;
                c.A1 = 0u;
                c.A2 = c.A1;
                c.A3 = c.A1;
                a.WriteU32(c.S2 + 128u, c.V0);
                // Fifth-argument slot for func_80066E28, inside the frame that the caller of this
                // entry point must already have built.
                a.WriteU32(c.SP + 16u, 0u);
                c.RA = 2147575196u;
                MediEvil_game.func_80066E28(c, m);
            }
            c.RA = a.ReadU32(c.SP + 44u);
            c.S4 = a.ReadU32(c.SP + 40u);
            c.S3 = a.ReadU32(c.SP + 36u);
            c.S2 = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 48u;
            return;
        }

        /// <summary>
        /// Runs the 13-step state on its own, with the same frame and S2 preconditions. It always
        /// ends with the func_800A7A3C, func_800B29C8 and func_800A4CFC sequence.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800165A4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A0 = 1u;
            c.A1 = 850u;
            c.A3 = a.ReadU32(c.S2 + 216u);
            c.A2 = 13u;
            c.RA = 2147575224u;
            MediEvil_game.func_8005AF44(c, m);
            c.A0 = 2u;
            c.A1 = 260u;
            c.A2 = 13u;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V1 = a.ReadU16(c.S2 + 92u);
            c.A3 = a.ReadU32(c.S2 + 216u);
            c.V1 = c.V1 - c.V0;
            a.WriteU16(c.S2 + 92u, (ushort)c.V1);
            c.RA = 2147575260u;
            MediEvil_game.func_8005AF44(c, m);
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V1 = a.ReadU16(c.S2 + 94u);
            c.A0 = a.ReadU16(c.S2 + 92u);
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.S2 + 216u);
            c.A0 = c.A0 & 4095u;
            a.WriteU16(c.S2 + 94u, (ushort)c.V1);
            c.V1 = c.V1 & 4095u;
            a.WriteU16(c.S2 + 92u, (ushort)c.A0);
            a.WriteU16(c.S2 + 94u, (ushort)c.V1);
            c.V0 = c.V0 + 1u;
            a.WriteU32(c.S2 + 216u, c.V0);
            // At 13 passes it sets state 4 and seeds the globals with P = 520 and Q = 0 for
            // func_8001663C.
            c.V0 = ((int)c.V0 < 13) ? 1u : 0u;
            if (c.V0 != 0u)
            {
                c.A0 = c.S2 + 88u;
            }
            else
            {
                c.A0 = c.S2 + 88u;
                c.V0 = 4u;
                c.V1 = 2147614720u;
                a.WriteU32(c.S2 + 84u, c.V0);
                c.V0 = 520u;
                a.WriteU16(c.V1 - 27448u, (ushort)c.V0);
                c.V0 = 2147614720u;
                a.WriteU32(c.S2 + 216u, 0u);
                a.WriteU16(c.V0 - 27446u, (ushort)0);
            }
            c.S0 = c.S2 + 96u;
            c.A1 = c.S0;
            c.RA = 2147575752u;
            MediEvil_game.func_800A7A3C(c, m);
            // Rebuilds the 4096/0/4096/0/4096 block at 528482304+96 before it is passed on.
            c.S1 = 528482304u;
            c.V0 = 4096u;
            a.WriteU32(c.S1 + 96u, c.V0);
            c.S1 = c.S1 + 96u;
            a.WriteU32(c.S1 + 4u, 0u);
            a.WriteU32(c.S1 + 8u, c.V0);
            a.WriteU32(c.S1 + 12u, 0u);
            a.WriteU16(c.S1 + 16u, (ushort)c.V0);
            c.A0 = (uint)(short)a.ReadU16(c.S2 + 94u);
            c.A1 = c.S1;
            c.RA = 2147575796u;
            MediEvil_game.func_800B29C8(c, m);
            c.A0 = c.S0;
            c.A1 = c.S1;
            c.RA = 2147575808u;
            MediEvil_game.func_800A4CFC(c, m);
            c.RA = a.ReadU32(c.SP + 44u);
            c.S4 = a.ReadU32(c.SP + 40u);
            c.S3 = a.ReadU32(c.SP + 36u);
            c.S2 = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 48u;
            return;
        }

        /// <summary>
        /// Runs the 20-step state on its own, with the same frame and S2 preconditions. It relies
        /// on P and Q having been seeded by the 13-step state, because it only flips P's sign and
        /// never sets its size.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001663C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A0 = 2u;
            c.S3 = 2147614720u;
            c.S1 = 2147614720u;
            c.A1 = (uint)(short)a.ReadU16(c.S3 - 27448u);
            c.A3 = (uint)(short)a.ReadU16(c.S1 - 27446u);
            c.A2 = 10u;
            c.RA = 2147575384u;
            MediEvil_game.func_8005AF44(c, m);
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V1 = a.ReadU16(c.S2 + 94u);
            c.S4 = 5u;
            c.V1 = c.V1 - c.V0;
            c.V0 = a.ReadU32(c.S2 + 216u);
            c.V1 = c.V1 & 4095u;
            // The extra object update and the func_80023058(11, 0) call happen only on the pass
            // where the counter equals 5.
            if (c.V0 != c.S4)
            {
                a.WriteU16(c.S2 + 94u, (ushort)c.V1);
            }
            else
            {
                a.WriteU16(c.S2 + 94u, (ushort)c.V1);
                c.A0 = 44687u;
                c.A1 = 1u;
                c.RA = 2147575428u;
                MediEvil_game.func_80049B64(c, m);
                c.S0 = c.V0;
                c.A0 = 4294967293u;
                c.V1 = 2148466688u;
                c.V0 = a.ReadU32(c.S0 + 80u);
                c.V1 = a.ReadU32(c.V1 - 9412u);
                c.V0 = c.V0 & c.A0;
                a.WriteU32(c.S0 + 80u, c.V0);
                c.A0 = a.ReadU32(c.V1 + 1328u);
                c.RA = 2147575468u;
                MediEvil_game.func_80047F60(c, m);
                c.A0 = c.S0;
                c.A1 = 16u;
                c.A2 = 0u;
                c.A3 = c.A2;
                a.WriteU32(c.SP + 16u, 0u);
                c.RA = 2147575492u;
                MediEvil_game.func_800483F8(c, m);
                c.RA = 2147575500u;
                MediEvil_game.func_80047F98(c, m);
                c.A0 = 11u;
                c.A1 = 0u;
                c.RA = 2147575512u;
                MediEvil_game.func_80023058(c, m);
            }
            c.V0 = a.ReadU16(c.S1 - 27446u);
            c.V0 = c.V0 + 1u;
            a.WriteU16(c.S1 - 27446u, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = ((int)c.V0 < 10) ? 1u : 0u;
            // Resets Q and negates P every ten passes, so the step from func_8005AF44 changes
            // direction.
            if (c.V0 == 0u)
            {
                c.V0 = a.ReadU16(c.S3 - 27448u);
                a.WriteU16(c.S1 - 27446u, (ushort)0);
                c.V0 = 0u - c.V0;
                a.WriteU16(c.S3 - 27448u, (ushort)c.V0);
            }
            c.V0 = a.ReadU32(c.S2 + 216u);
            c.V0 = c.V0 + 1u;
            a.WriteU32(c.S2 + 216u, c.V0);
            c.V0 = ((int)c.V0 < 20) ? 1u : 0u;
            // The twentieth pass stores state 5 from S4. This value stays valid because S4 is
            // preserved across the calls in between.
            if (c.V0 != 0u)
            {
                c.A0 = c.S2 + 88u;
            }
            else
            {
                c.A0 = c.S2 + 88u;
                a.WriteU32(c.S2 + 84u, c.S4);
                a.WriteU32(c.S2 + 216u, 0u);
            }
            c.S0 = c.S2 + 96u;
            c.A1 = c.S0;
            c.RA = 2147575752u;
            MediEvil_game.func_800A7A3C(c, m);
            c.S1 = 528482304u;
            c.V0 = 4096u;
            a.WriteU32(c.S1 + 96u, c.V0);
            c.S1 = c.S1 + 96u;
            a.WriteU32(c.S1 + 4u, 0u);
            a.WriteU32(c.S1 + 8u, c.V0);
            a.WriteU32(c.S1 + 12u, 0u);
            a.WriteU16(c.S1 + 16u, (ushort)c.V0);
            // The value passed to func_800B29C8 is the masked halfword at S2+94, sign-extended, so
            // it lies in 0..4095.
            c.A0 = (uint)(short)a.ReadU16(c.S2 + 94u);
            c.A1 = c.S1;
            c.RA = 2147575796u;
            MediEvil_game.func_800B29C8(c, m);
            c.A0 = c.S0;
            c.A1 = c.S1;
            c.RA = 2147575808u;
            MediEvil_game.func_800A4CFC(c, m);
            // Restores from the frame that func_800163F4 filled, then pops its 48 bytes.
            c.RA = a.ReadU32(c.SP + 44u);
            c.S4 = a.ReadU32(c.SP + 40u);
            c.S3 = a.ReadU32(c.SP + 36u);
            c.S2 = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 48u;
            return;
        }
    }
}
