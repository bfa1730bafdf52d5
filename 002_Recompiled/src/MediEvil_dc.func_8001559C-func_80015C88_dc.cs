/*
 * Runs a staged sequence for an object whose pointer is in S2, using the word at S2+232 as a stage
 * number. func_8001559C writes 1, func_80015848 writes 2, func_800159B4 writes 3, func_80015A58
 * writes 4, and func_80015B18 writes 5 once func_80015D34 returns zero. State lives at fixed
 * offsets from S2: an angle halfword at +220 that is copied into three halfwords of a global
 * block, and handles at +228, +276 (empty is 0), +280 and +284 (empty is -1). The S2-based
 * routines never reserve stack. They end by restoring S0–S4 and RA from a 56-byte frame, so they
 * must be entered on a frame with that layout and with S2 already set. func_80015C3C and
 * func_80015C88_dc open and close their own small frames.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_dc
    {
        /// <summary>
        /// For each of four records this either lowers a per-slot halfword by 25 or respawns the
        /// slot from the source object plus a table offset. It then copies data into the records,
        /// eases S2+56 toward S2+222, may toggle S2+272, and sets stage 1 once the countdown at
        /// offset 98 is not positive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001559C(CpuContext c, IMemory m)
        {
            // Every memory access goes through this cast, so m must be a PSMemory or the cast
            // throws InvalidCastException.
            PSMemory a = (PSMemory)m;
            c.S3 = 0u;
            c.V0 = 2148401152u;
            // S4 is the base of a table of 4-byte entries, each holding two signed halfwords. It
            // is indexed further down by a 12-bit value, so 4096 entries are reachable.
            c.S4 = c.V0 + 4576u;
            // S0 walks 8-byte slots starting at S2, whose fields sit at +240/+242/+244. S1 is the
            // byte offset of the matching 104-byte record, and S3 counts passes 0..3.
            c.S0 = c.S2;
            c.S1 = c.S3;
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.S2);
                c.V0 = a.ReadU32(c.V0 + 40u);
                c.V1 = (uint)(short)a.ReadU16(c.S0 + 242u);
                c.V0 = c.V0 - 800u;
                // Compares the sign-extended slot+242 with [S2]+40 minus 800. For example, a
                // source value of 1000 gives a limit of 200, so a slot value of 500 is not below
                // it and drops to 475.
                c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                c.V0 = a.ReadU16(c.S0 + 242u);
                if (c.V1 == 0u) {
                    c.V0 = c.V0 - 25u;
                    a.WriteU16(c.S0 + 242u, (ushort)c.V0);
                } else {
                    c.V0 = c.V0 - 25u;
                    c.RA = 2147571164u;
                    // Only the low 12 bits of what this call leaves in V0 are used further down,
                    // to pick a table entry.
                    MediEvil_game.func_800A43B8(c, m);
                    c.V1 = a.ReadU32(c.S2);
                    c.V1 = a.ReadU16(c.V1 + 36u);
                    // The respawn first resets all three slot halfwords to the source's fields
                    // +36, +40 and +44.
                    a.WriteU16(c.S0 + 240u, (ushort)c.V1);
                    c.V1 = a.ReadU32(c.S2);
                    c.V1 = a.ReadU16(c.V1 + 40u);
                    c.V0 = c.V0 & 4095u;
                    a.WriteU16(c.S0 + 242u, (ushort)c.V1);
                    c.V1 = a.ReadU32(c.S2);
                    // Each entry is 4 bytes wide, so index 5 addresses S4+20.
                    c.V0 = c.V0 << 2;
                    c.V1 = a.ReadU16(c.V1 + 44u);
                    c.V0 = c.V0 + c.S4;
                    a.WriteU16(c.S0 + 244u, (ushort)c.V1);
                    c.A1 = (uint)(short)a.ReadU16(c.V0);
                    c.A0 = 168u;
                    // Multiplies the first entry halfword by 125 as (32a−a)·4+a, then shifts it
                    // right arithmetically by 9, scaling by 125/512. An entry of 4096 becomes
                    // 512000 and then 1000, which is added to slot+240.
                    c.V1 = c.A1 << 5;
                    c.V1 = c.V1 - c.A1;
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 + c.A1;
                    c.A1 = a.ReadU16(c.S0 + 240u);
                    c.V1 = (uint)((int)c.V1 >> 9);
                    c.A1 = c.A1 + c.V1;
                    a.WriteU16(c.S0 + 240u, (ushort)c.A1);
                    // The second entry halfword goes through the same 125/512 scaling and is added
                    // to slot+244. Slot+242 gets no offset.
                    c.V1 = (uint)(short)a.ReadU16(c.V0 + 2u);
                    c.A1 = 1u;
                    c.V0 = c.V1 << 5;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V1 = a.ReadU16(c.S0 + 244u);
                    c.V0 = (uint)((int)c.V0 >> 9);
                    c.V1 = c.V1 + c.V0;
                    a.WriteU16(c.S0 + 244u, (ushort)c.V1);
                    c.RA = 2147571308u;
                    // Runs once per respawned slot, with A0=168 and A1=1.
                    MediEvil_game.func_80048548(c, m);
                }
                c.V0 = 528482304u;
                c.V1 = a.ReadU32(c.S2 + 236u);
                // A0 holds the pointer at global+164, whose fields +36/+40/+44 are copied into
                // every record at +60/+64/+68.
                c.A0 = a.ReadU32(c.V0 + 164u);
                c.V0 = a.ReadU32(c.V1 + 32u);
                c.V1 = a.ReadU32(c.A0 + 36u);
                // The record address is [[S2+236]+32]+S1, and the list pointer is reloaded before
                // each store.
                c.V0 = c.S1 + c.V0;
                a.WriteU32(c.V0 + 60u, c.V1);
                c.V0 = a.ReadU32(c.S2 + 236u);
                c.V0 = a.ReadU32(c.V0 + 32u);
                c.V1 = a.ReadU32(c.A0 + 40u);
                c.V0 = c.S1 + c.V0;
                a.WriteU32(c.V0 + 64u, c.V1);
                c.V0 = a.ReadU32(c.S2 + 236u);
                c.V0 = a.ReadU32(c.V0 + 32u);
                c.V1 = a.ReadU32(c.A0 + 44u);
                c.V0 = c.S1 + c.V0;
                a.WriteU32(c.V0 + 68u, c.V1);
                c.V0 = a.ReadU32(c.S2 + 236u);
                c.V0 = a.ReadU32(c.V0 + 32u);
                // The slot halfwords are sign-extended before being stored as full words at record
                // +92/+96/+100.
                c.V1 = (uint)(short)a.ReadU16(c.S0 + 240u);
                c.V0 = c.S1 + c.V0;
                a.WriteU32(c.V0 + 92u, c.V1);
                c.V0 = a.ReadU32(c.S2 + 236u);
                c.S3 = c.S3 + 1u;
                c.V0 = a.ReadU32(c.V0 + 32u);
                c.V1 = (uint)(short)a.ReadU16(c.S0 + 242u);
                c.V0 = c.S1 + c.V0;
                a.WriteU32(c.V0 + 96u, c.V1);
                c.V0 = a.ReadU32(c.S2 + 236u);
                c.V1 = (uint)(short)a.ReadU16(c.S0 + 244u);
                c.V0 = a.ReadU32(c.V0 + 32u);
                c.S0 = c.S0 + 8u;
                c.V0 = c.S1 + c.V0;
                a.WriteU32(c.V0 + 100u, c.V1);
                // The loop ends after S3 reaches 4, so exactly four slots and four records are
                // processed.
                c.V0 = (uint)((int)c.S3 < 4 ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.S1 = c.S1 + 104u;
            }
            c.S1 = c.S1 + 104u;
            c.V1 = (uint)(short)a.ReadU16(c.S2 + 56u);
            c.V0 = (uint)(short)a.ReadU16(c.S2 + 222u);
            // A new target for S2+222 is drawn only when the current value at S2+56 has reached
            // it, so stepping toward the old target is never interrupted.
            if (c.V1 == c.V0) {
                c.RA = 2147571508u;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = 715784192u;
                c.V1 = c.V1 | 43691u;
                {
                    // Multiply-high by 0x2AAAAAAB, then >>10 with a sign correction, gives x/6144
                    // truncated toward zero. Subtracting 3·2048·quotient leaves x mod 6144. For
                    // example, 20000 gives quotient 3, remainder 1568, and a stored target of
                    // 7712.
                    long tmp_1 = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)tmp_1;
                    c.HI = (uint)(tmp_1 >> 32);
                }
                c.V1 = (uint)((int)c.V0 >> 31);
                c.T0 = c.HI;
                c.A0 = (uint)((int)c.T0 >> 10);
                c.A0 = c.A0 - c.V1;
                c.V1 = c.A0 << 1;
                c.V1 = c.V1 + c.A0;
                c.V1 = c.V1 << 11;
                c.V0 = c.V0 - c.V1;
                // For a non-negative input the stored target lies in 6144..12287.
                c.V0 = c.V0 + 6144u;
                a.WriteU16(c.S2 + 222u, (ushort)c.V0);
            }
            c.A0 = (uint)(short)a.ReadU16(c.S2 + 56u);
            c.V1 = (uint)(short)a.ReadU16(c.S2 + 222u);
            c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
            // Nothing is stored only when current and target are already equal.
            bool store = true;
            if (c.V0 == 0u) {
                c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.A0 = c.A0 - 256u;
                    store = false;
                } else {
                    // When the current value is above the target it steps down 256, but it stores
                    // the target instead if that step would reach or pass it. For example, 6300
                    // toward 6100 gives 6100.
                    c.A0 = c.A0 - 256u;
                    c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
                }
            } else {
                c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
                // When the current value is below the target it steps up 256, clamped the same
                // way. For example, 6000 toward 6100 gives 6100, and 5000 gives 5256.
                c.A0 = c.A0 + 256u;
                c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
            }
            if (store) {
                if (c.V0 != 0u) {
                    c.V1 = c.A0;
                }
                a.WriteU16(c.S2 + 56u, (ushort)c.V1);
            }
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.V0 + 132u);
            c.V1 = a.ReadU8(c.V0);
            c.V0 = 3u;
            // The toggle below runs only when the byte at [[global+164]+132] equals 3.
            if (c.V1 != c.V0) {
                c.V0 = 528482304u;
            } else {
                c.V0 = 528482304u;
                c.V0 = a.ReadU32(c.S2 + 272u);
                c.S0 = 1u;
                // S2+272 alternates between 0 and 1. Each value selects an A1 address 4 bytes
                // apart for func_8004B54C, called with A0=2 and A2=10.
                if (c.V0 != c.S0) {
                    c.A0 = 2u;
                    c.A1 = 2147614720u;
                    c.A1 = c.A1 - 15572u;
                    c.A2 = 10u;
                    c.RA = 2147571716u;
                    MediEvil_game.func_8004B54C(c, m);
                    a.WriteU32(c.S2 + 272u, c.S0);
                } else {
                    c.A0 = 2u;
                    c.A1 = 2147614720u;
                    c.A1 = c.A1 - 15568u;
                    c.A2 = 10u;
                    c.RA = 2147571692u;
                    MediEvil_game.func_8004B54C(c, m);
                    a.WriteU32(c.S2 + 272u, 0u);
                }
                c.V0 = 528482304u;
            }
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 98u);
            // While the signed halfword at [global+164]+98 is positive, nothing more happens this
            // call.
            if ((int)c.V0 > 0) {
                c.S0 = 4294967295u;
            } else {
                c.S0 = 4294967295u;
                c.A0 = a.ReadU32(c.S2 + 284u);
                // A handle of -1 at S2+284 means none, so func_8006820C is called with A1=1 only
                // for a live handle, which is then cleared to -1.
                if (c.A0 == c.S0) {
                    c.V0 = 1u;
                } else {
                    c.V0 = 1u;
                    c.A1 = 1u;
                    c.RA = 2147571772u;
                    MediEvil_game.func_8006820C(c, m);
                    a.WriteU32(c.S2 + 284u, c.S0);
                    c.V0 = 1u;
                }
                a.WriteU32(c.S2 + 232u, c.V0);
            }
            // S0–S4 and RA come back from the caller-provided 56-byte frame.
            c.RA = a.ReadU32(c.SP + 52);
            c.S4 = a.ReadU32(c.SP + 48);
            c.S3 = a.ReadU32(c.SP + 44);
            c.S2 = a.ReadU32(c.SP + 40);
            c.S1 = a.ReadU32(c.SP + 36);
            c.S0 = a.ReadU32(c.SP + 32);
            c.V0 = 0;
            c.SP = c.SP + 56;
            return;
        }

        /// <summary>
        /// Sets up stage 2. It creates the object at S2+228 and the object at S2+276, resets the
        /// S2+24 block and the angle at S2+220 to zero, captures source fields, stores a handle at
        /// S2+280, and clears bit 0 of flag halfword +28 in the four records.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015848(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.S1 = 528482304u;
            c.V0 = a.ReadU32(c.S1 + 164u);
            c.V0 = a.ReadU32(c.V0 + 112u);
            c.A0 = a.ReadU32(c.V0 + 4u);
            c.S3 = 0u;
            c.RA = 2147571816u;
            // The argument is [[[global+164]+112]+4]. The result is kept at S2+228, where the
            // later stages read it.
            MediEvil_game.func_80058614(c, m);
            c.A0 = c.V0;
            c.A1 = 120u;
            c.A2 = 4u;
            c.A3 = 2148466688u;
            c.A3 = c.A3 - 9788u;
            a.WriteU32(c.S2 + 228u, c.A0);
            c.RA = 2147571844u;
            MediEvil_game.func_80058BB8(c, m);
            c.A0 = 96u;
            c.A1 = c.S3;
            c.V1 = a.ReadU32(c.S1 + 164u);
            c.V0 = 2u;
            a.WriteU32(c.S2 + 232u, c.V0);
            c.V0 = 50u;
            // Sets the countdown halfword that func_8001559C and func_800159B4 test for being
            // positive to 50.
            a.WriteU16(c.V1 + 98u, (ushort)c.V0);
            c.RA = 2147571876u;
            MediEvil_game.func_800A403C(c, m);
            c.A0 = 2147614720u;
            c.A0 = c.A0 - 12008u;
            // S0 keeps the result of func_800A403C(96, 0) across the next three calls.
            c.S0 = c.V0;
            c.A1 = c.S0;
            c.A2 = 12u;
            c.A3 = 400u;
            c.V0 = c.A3;
            // Stack arguments at SP+16..28 are 400, 0, 0, 0.
            a.WriteU32(c.SP + 16, c.V0);
            a.WriteU32(c.SP + 20, 0u);
            a.WriteU32(c.SP + 24, 0u);
            a.WriteU32(c.SP + 28, 0u);
            c.RA = 2147571924u;
            MediEvil_game.func_8005C354(c, m);
            c.A0 = c.S0;
            c.A1 = 12u;
            c.A2 = 2147614720u;
            c.A2 = c.A2 - 12036u;
            c.RA = 2147571944u;
            MediEvil_game.func_80025BD8(c, m);
            c.A0 = c.S0;
            a.WriteU32(c.S2 + 276u, c.V0);
            c.RA = 2147571956u;
            MediEvil_game.func_800A42B4(c, m);
            c.V0 = a.ReadU32(c.S2 + 276u);
            c.A1 = c.S2 + 24u;
            // Field +12 of the object stored at S2+276 is pointed at the block starting at S2+24.
            a.WriteU32(c.V0 + 12u, c.A1);
            c.V0 = 4096u;
            // The angle at S2+220 starts at 0 and is copied into global+14788, +14796 and +14804.
            // The stages 3 and 5 routines re-broadcast it the same way.
            a.WriteU16(c.S2 + 220u, (ushort)0);
            a.WriteU32(c.S2 + 24u, c.V0);
            a.WriteU32(c.S2 + 32u, c.V0);
            a.WriteU16(c.S2 + 40u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S2 + 220u);
            c.A0 = 2148466688u;
            a.WriteU32(c.S2 + 28u, 0u);
            a.WriteU32(c.S2 + 36u, 0u);
            a.WriteU16(c.A0 + 14788u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S2 + 220u);
            c.A0 = c.A0 + 14788u;
            a.WriteU16(c.A0 + 8u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S2 + 220u);
            a.WriteU16(c.A0 + 16u, (ushort)c.V0);
            c.RA = 2147572032u;
            // A0 is the global block and A1 is still S2+24 from above.
            MediEvil_game.func_800A4F4C(c, m);
            c.V0 = a.ReadU32(c.S1 + 164u);
            c.A0 = 169u;
            c.V1 = a.ReadU32(c.V0 + 36u);
            c.A1 = c.S3;
            // Source fields +36/+40/+44 are saved at S2+44/+48/+52.
            a.WriteU32(c.S2 + 44u, c.V1);
            c.V1 = a.ReadU32(c.V0 + 40u);
            c.A2 = c.S3;
            a.WriteU32(c.S2 + 48u, c.V1);
            c.V0 = a.ReadU32(c.V0 + 44u);
            c.A3 = c.S3;
            a.WriteU32(c.S2 + 52u, c.V0);
            a.WriteU32(c.SP + 16u, 0u);
            c.RA = 2147572084u;
            MediEvil_game.func_80066E28(c, m);
            c.A0 = c.S3;
            // A handle of -1 at S2+280 is treated as empty by func_800159B4.
            a.WriteU32(c.S2 + 280u, c.V0);
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.S2 + 236u);
                c.V1 = a.ReadU32(c.V0 + 32u);
                c.S3 = c.S3 + 1u;
                c.V1 = c.A0 + c.V1;
                c.V0 = a.ReadU16(c.V1 + 28u);
                // Masking with 65534 clears only bit 0 of each record's halfword +28.
                c.V0 = c.V0 & 65534u;
                a.WriteU16(c.V1 + 28u, (ushort)c.V0);
                c.V0 = (uint)((int)c.S3 < 4 ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.A0 = c.A0 + 104u;
            }
            c.A0 = c.A0 + 104u;
            c.RA = a.ReadU32(c.SP + 52);
            c.S4 = a.ReadU32(c.SP + 48);
            c.S3 = a.ReadU32(c.SP + 44);
            c.S2 = a.ReadU32(c.SP + 40);
            c.S1 = a.ReadU32(c.SP + 36);
            c.S0 = a.ReadU32(c.SP + 32);
            c.V0 = 0;
            c.SP = c.SP + 56;
            return;
        }

        /// <summary>
        /// Stage 3 step. It calls func_80015D34 on S2+228 with A1=0, resets the S2+24 block, raises
        /// the angle by 16, re-broadcasts it, and toggles bit 3 of the S2+276 object's flags. Once
        /// the countdown is not positive it releases S2+280 and sets stage 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800159B4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A0 = a.ReadU32(c.S2 + 228u);
            c.A1 = 0u;
            c.RA = 2147572160u;
            func_80015D34(c, m);
            c.V0 = 4096u;
            c.V1 = a.ReadU16(c.S2 + 220u);
            c.A0 = 2148466688u;
            a.WriteU32(c.S2 + 24u, c.V0);
            a.WriteU32(c.S2 + 28u, 0u);
            a.WriteU32(c.S2 + 32u, c.V0);
            a.WriteU32(c.S2 + 36u, 0u);
            a.WriteU16(c.S2 + 40u, (ushort)c.V0);
            // The angle is stored as 16 bits, so it wraps. Starting from 0, five calls give 80.
            c.V1 = c.V1 + 16u;
            a.WriteU16(c.S2 + 220u, (ushort)c.V1);
            c.V0 = c.V1;
            a.WriteU16(c.A0 + 14788u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S2 + 220u);
            c.A0 = c.A0 + 14788u;
            a.WriteU16(c.A0 + 8u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S2 + 220u);
            c.A1 = c.S2 + 24u;
            a.WriteU16(c.A0 + 16u, (ushort)c.V0);
            c.RA = 2147572236u;
            MediEvil_game.func_800A4F4C(c, m);
            c.A0 = a.ReadU32(c.S2 + 276u);
            c.V1 = 528482304u;
            c.V0 = a.ReadU32(c.A0 + 4u);
            c.V1 = a.ReadU32(c.V1 + 164u);
            // XOR with 8 flips bit 3 on every call, so the flag alternates.
            c.V0 = c.V0 ^ 8u;
            a.WriteU32(c.A0 + 4u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 98u);
            if ((int)c.V0 > 0) {
                c.S0 = 4294967295u;
            } else {
                c.S0 = 4294967295u;
                c.A0 = a.ReadU32(c.S2 + 280u);
                // The release runs only when the handle is not -1, and the handle is then set to
                // -1.
                if (c.A0 == c.S0) {
                    c.V0 = 3u;
                } else {
                    c.V0 = 3u;
                    c.A1 = 1u;
                    c.RA = 2147572300u;
                    MediEvil_game.func_8006820C(c, m);
                    a.WriteU32(c.S2 + 280u, c.S0);
                    c.V0 = 3u;
                }
                a.WriteU32(c.S2 + 232u, c.V0);
            }
            c.RA = a.ReadU32(c.SP + 52);
            c.S4 = a.ReadU32(c.SP + 48);
            c.S3 = a.ReadU32(c.SP + 44);
            c.S2 = a.ReadU32(c.SP + 40);
            c.S1 = a.ReadU32(c.SP + 36);
            c.S0 = a.ReadU32(c.SP + 32);
            c.V0 = 0;
            c.SP = c.SP + 56;
            return;
        }

        /// <summary>
        /// Stage 4 entry. It multiplies three words per entry of the S2+228 object by 32, clears
        /// bit 3 of the S2+276 object's flags and sets its +10 to 2, makes several calls, and sets
        /// stage 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015A58(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU32(c.S2 + 228u);
            // S3 is the entry count at object+12, and entries start at the pointer at object+40.
            c.S3 = a.ReadU32(c.V0 + 12u);
            c.V0 = a.ReadU32(c.V0 + 40u);
            c.V1 = c.S3;
            // A count of zero skips the loop entirely.
            if (c.V1 == 0u) {
                c.S3 = c.S3 - 1u;
            } else {
                c.S3 = c.S3 - 1u;
                c.A1 = c.V0 + 80u;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // The loop stops after processing the entry where the old S3 was 0, so it runs
                    // exactly count times. A count of 2 touches entries 0 and 1.
                    c.A0 = c.S3;
                    c.S3 = c.S3 - 1u;
                    c.V0 = a.ReadU32(c.A1 - 8u);
                    c.V1 = a.ReadU32(c.A1);
                    // The words at entry +72, +76 and +80 are shifted left 5, so their top 5 bits
                    // are lost. Entries are 88 bytes apart.
                    c.V0 = c.V0 << 5;
                    a.WriteU32(c.A1 - 8u, c.V0);
                    c.V0 = a.ReadU32(c.A1 - 4u);
                    c.V1 = c.V1 << 5;
                    a.WriteU32(c.A1, c.V1);
                    c.V0 = c.V0 << 5;
                    a.WriteU32(c.A1 - 4u, c.V0);
                    if (c.A0 == 0u) {
                        break;
                    }
                    c.A1 = c.A1 + 88u;
                }
                c.A1 = c.A1 + 88u;
            }
            c.A0 = a.ReadU32(c.S2 + 276u);
            c.V0 = a.ReadU32(c.A0 + 4u);
            c.V1 = 4294967287u;
            // 4294967287 has every bit set except bit 3, so only that flag is cleared.
            c.V0 = c.V0 & c.V1;
            a.WriteU32(c.A0 + 4u, c.V0);
            c.V1 = a.ReadU32(c.S2 + 276u);
            c.V0 = 2u;
            a.WriteU16(c.V1 + 10u, (ushort)c.V0);
            c.A0 = a.ReadU32(c.S2);
            c.RA = 2147572444u;
            // func_80047F60 takes [S2], and is followed by func_80046D74(23,1) and func_80047F98.
            MediEvil_game.func_80047F60(c, m);
            c.A0 = 23u;
            c.A1 = 1u;
            c.RA = 2147572456u;
            MediEvil_game.func_80046D74(c, m);
            c.RA = 2147572464u;
            MediEvil_game.func_80047F98(c, m);
            c.A0 = 123u;
            c.A1 = 1u;
            c.V0 = 4u;
            a.WriteU32(c.S2 + 232u, c.V0);
            c.RA = 2147572484u;
            // func_80048548 runs twice, with A0=123 and then A0=167, both with A1=1.
            MediEvil_game.func_80048548(c, m);
            c.A0 = 167u;
            c.A1 = 1u;
            c.RA = 2147572496u;
            MediEvil_game.func_80048548(c, m);
            c.RA = a.ReadU32(c.SP + 52);
            c.S4 = a.ReadU32(c.SP + 48);
            c.S3 = a.ReadU32(c.SP + 44);
            c.S2 = a.ReadU32(c.SP + 40);
            c.S1 = a.ReadU32(c.SP + 36);
            c.S0 = a.ReadU32(c.SP + 32);
            c.V0 = 0;
            c.SP = c.SP + 56;
            return;
        }

        /// <summary>
        /// Stage 5 step. While S2+276 is live it raises the angle by 512 per call and re-broadcasts
        /// it. It then asks func_80015D34 about S2+228 with A1=1, and a zero result finishes the
        /// sequence.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015B18(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V1 = a.ReadU32(c.S2 + 276u);
            if (c.V1 != 0u) {
                c.V0 = (uint)(short)a.ReadU16(c.S2 + 220u);
                // The test uses the angle before this call's increase. An old value of 16385 or
                // more sets bit 4 of the object's flags and clears S2+276, but this call still
                // applies its own +512.
                c.V0 = (uint)((int)c.V0 < 16385 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = 4096u;
                } else {
                    c.V0 = 4096u;
                    c.V0 = a.ReadU32(c.V1 + 4u);
                    c.V0 = c.V0 | 16u;
                    a.WriteU32(c.V1 + 4u, c.V0);
                    a.WriteU32(c.S2 + 276u, 0u);
                    c.V0 = 4096u;
                }
                c.V1 = a.ReadU16(c.S2 + 220u);
                c.A0 = 2148466688u;
                a.WriteU32(c.S2 + 24u, c.V0);
                a.WriteU32(c.S2 + 28u, 0u);
                a.WriteU32(c.S2 + 32u, c.V0);
                a.WriteU32(c.S2 + 36u, 0u);
                a.WriteU16(c.S2 + 40u, (ushort)c.V0);
                // For example, 16000 becomes 16512. Since 16000 is not yet above the threshold,
                // the release happens on the next call.
                c.V1 = c.V1 + 512u;
                a.WriteU16(c.S2 + 220u, (ushort)c.V1);
                c.V0 = c.V1;
                a.WriteU16(c.A0 + 14788u, (ushort)c.V0);
                c.V0 = a.ReadU16(c.S2 + 220u);
                c.A0 = c.A0 + 14788u;
                a.WriteU16(c.A0 + 8u, (ushort)c.V0);
                c.V0 = a.ReadU16(c.S2 + 220u);
                c.A1 = c.S2 + 24u;
                a.WriteU16(c.A0 + 16u, (ushort)c.V0);
                c.RA = 2147572636u;
                MediEvil_game.func_800A4F4C(c, m);
            }
            c.A0 = a.ReadU32(c.S2 + 228u);
            c.A1 = 1u;
            c.RA = 2147572648u;
            func_80015D34(c, m);
            if (c.V0 == 0u) {
                c.V1 = a.ReadU32(c.S2 + 276u);
                // S2+276 may already be cleared by the threshold above, so bit 4 is set only while
                // it is still non-zero.
                if (c.V1 != 0u) {
                    c.V0 = a.ReadU32(c.V1 + 4u);
                    c.V0 = c.V0 | 16u;
                    a.WriteU32(c.V1 + 4u, c.V0);
                    a.WriteU32(c.S2 + 276u, 0u);
                }
                c.A0 = a.ReadU32(c.S2 + 228u);
                c.RA = 2147572704u;
                // The S2+228 object goes to func_80058688 and S2+228 is then zeroed.
                MediEvil_game.func_80058688(c, m);
                c.A0 = a.ReadU32(c.S2);
                a.WriteU32(c.S2 + 228u, 0u);
                c.RA = 2147572716u;
                MediEvil_game.func_80047F60(c, m);
                c.A0 = 11u;
                c.A1 = 1u;
                c.RA = 2147572728u;
                MediEvil_game.func_80046D74(c, m);
                c.RA = 2147572736u;
                MediEvil_game.func_80047F98(c, m);
                c.V0 = 528482304u;
                c.A0 = a.ReadU32(c.V0 + 164u);
                c.A1 = 1u;
                c.RA = 2147572752u;
                // The call receives [global+164] with A1=1, and stage 5 is then stored.
                MediEvil_game.func_8004C4EC(c, m);
                c.V0 = 5u;
                a.WriteU32(c.S2 + 232u, c.V0);
            }
            c.RA = a.ReadU32(c.SP + 52);
            c.S4 = a.ReadU32(c.SP + 48);
            c.S3 = a.ReadU32(c.SP + 44);
            c.S2 = a.ReadU32(c.SP + 40);
            c.S1 = a.ReadU32(c.SP + 36);
            c.S0 = a.ReadU32(c.SP + 32);
            c.V0 = 0;
            c.SP = c.SP + 56;
            return;
        }

        /// <summary>
        /// Calls func_8007A25C with A0 = 4095 when the incoming A0 is 1 and 0 otherwise. A1 is
        /// 4095, A2/A3 come from halfwords global+6098 and +6102, and 60 is passed as the stack
        /// argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015C3C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // Unlike the S2-based routines, this one reserves its own 32-byte frame and saves RA
            // at SP+24.
            c.SP = c.SP - 32;
            a.WriteU32(c.SP + 24, c.RA);
            c.V0 = 1u;
            if (c.A0 != c.V0) {
                c.V1 = 0u;
            } else {
                c.V1 = 0u;
                c.V1 = 4095u;
            }
            c.V0 = 60u;
            a.WriteU32(c.SP + 16, c.V0);
            c.V0 = 2148466688u;
            c.V0 = c.V0 + 6072u;
            c.A0 = c.V1;
            c.A2 = a.ReadU16(c.V0 + 26u);
            c.A3 = a.ReadU16(c.V0 + 30u);
            c.A1 = 4095u;
            c.RA = 2147572856u;
            MediEvil_game.func_8007A25C(c, m);
            c.RA = a.ReadU32(c.SP + 24);
            c.SP = c.SP + 32;
            return;
        }

        /// <summary>
        /// Looks up an object with func_8005BBE0(43515) and sets bit 2 of its word +40. It sets
        /// bits 12 and 6 of the object returned by func_80042358, then calls func_80047F60 and
        /// func_800485EC. Finally it sets halfword +66 to 2048 and bit 17 in the object at
        /// [global+164]+128, and calls func_80047F98.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015C88_dc(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 16, c.RA);
            c.A0 = 43515u;
            c.RA = 2147572888u;
            MediEvil_game.func_8005BBE0(c, m);
            c.A0 = c.V0;
            c.V0 = a.ReadU32(c.A0 + 40u);
            c.A1 = 0u;
            c.V0 = c.V0 | 4u;
            a.WriteU32(c.A0 + 40u, c.V0);
            c.RA = 2147572912u;
            // A0 still holds the looked-up object and A1 is 0. The returned pointer gets bit 12 of
            // +80 and bit 6 of +76.
            MediEvil_game.func_80042358(c, m);
            c.V1 = a.ReadU32(c.V0 + 80u);
            c.A0 = 2148466688u;
            c.V1 = c.V1 | 4096u;
            a.WriteU32(c.V0 + 80u, c.V1);
            c.V1 = a.ReadU32(c.V0 + 76u);
            c.A0 = a.ReadU32(c.A0 - 9412u);
            c.V1 = c.V1 | 64u;
            a.WriteU32(c.V0 + 76u, c.V1);
            // A0 becomes [[global−9412]+1328] through two loads.
            c.A0 = a.ReadU32(c.A0 + 1328u);
            c.RA = 2147572956u;
            MediEvil_game.func_80047F60(c, m);
            // As signed 32-bit values, A0 is −21244 and A1 is −40, while A2=21065 and A3=1.
            c.A0 = 4294946052u;
            c.A1 = 4294967256u;
            c.A2 = 21065u;
            c.A3 = 1u;
            c.RA = 2147572976u;
            MediEvil_game.func_800485EC(c, m);
            c.V0 = 528482304u;
            c.A0 = a.ReadU32(c.V0 + 164u);
            c.V1 = a.ReadU32(c.A0 + 128u);
            c.V0 = 2048u;
            a.WriteU16(c.V1 + 66u, (ushort)c.V0);
            c.A0 = a.ReadU32(c.A0 + 128u);
            c.V0 = a.ReadU32(c.A0);
            c.V1 = 131072u;
            // 131072 is bit 17, and OR leaves the other flag bits intact.
            c.V0 = c.V0 | c.V1;
            a.WriteU32(c.A0, c.V0);
            c.RA = 2147573028u;
            MediEvil_game.func_80047F98(c, m);
            c.RA = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }
    }

}
