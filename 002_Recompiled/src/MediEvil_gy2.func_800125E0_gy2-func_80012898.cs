/*
 * Drives scripted positioning for one level through an emulated MIPS register set: each method
 * takes the register context c and memory m, moves SP to make a stack frame, saves RA and any S
 * registers it uses, passes arguments in A0–A3 (extra ones at SP+16 and up) and leaves results in
 * V0. func_8001273C builds a state record whose address is kept at offset 12 of the object pointed
 * to by the word 9640 bytes below the fixed base 2148466688. func_80012898 later finds that record
 * the same way and advances it on each call. It also writes positions into the objects pointed to
 * by the words 9656 and 9660 below that base. func_80012630_gy2 spawns a randomised effect every
 * fourth value of a global word. The remaining methods are short helpers.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_gy2
    {
        /// <summary>
        /// Calls func_80046D74 with A0 = A1 = 1, then looks up the structure whose address is at
        /// offset 164 of the fixed block at 528482304. It stores that structure's +12 word plus 48
        /// into the word addressed by its +144 field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800125E0_gy2(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException when m is not a PSMemory; every method that
            // touches memory relies on it.
            var op = (PSMemory)m;
            // The 24-byte frame keeps RA at SP+16 across the call, because the call overwrites RA
            // with the return address.
            c.SP = c.SP - 24u;
            c.A0 = 1u;
            op.WriteU32(c.SP + 16u, c.RA);
            c.A1 = c.A0;
            // RA is loaded with a fixed return address before each call, as the callee's register
            // state expects.
            c.RA = (uint)2147558900; MediEvil_game.func_80046D74(c, m);;
            c.V0 = (uint)528482304;
            c.V1 = op.ReadU32(c.V0 + 164u);
            c.V0 = op.ReadU32(c.V1 + 12u);
            c.V1 = op.ReadU32(c.V1 + 144u);
            c.V0 = c.V0 + 48u;
            // For example, if the +12 word is 0x1000, then 0x1030 is written to the address held
            // at +144.
            op.WriteU32(c.V1, c.V0);
            c.RA = op.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Runs the tail of func_800125E0_gy2 on its own. It needs V1 to already hold the structure
        /// pointer and SP to point at a 24-byte frame with RA saved at SP+16, and it pops that
        /// frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012600_gy2(CpuContext c, IMemory m)
        {
            var op = (PSMemory)m;
            c.V0 = op.ReadU32(c.V1 + 12u);
            c.V1 = op.ReadU32(c.V1 + 144u);
            c.V0 = c.V0 + 48u;
            op.WriteU32(c.V1, c.V0);
            c.RA = op.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Does nothing; callers get the registers back unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012620(CpuContext c, IMemory m)
        {
            return;
        }

        /// <summary>
        /// Reports zero in V0 and touches nothing else.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012628(CpuContext c, IMemory m)
        {
            c.V0 = 0u;
            return;
        }

        /// <summary>
        /// Spawns one randomised effect near a base position, and only when the low two bits of a
        /// global word are zero; V0 is returned as 0 on both paths.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012630_gy2(CpuContext c, IMemory m)
        {
            var op = (PSMemory)m;
            c.SP = c.SP - 64u;
            op.WriteU32(c.SP + 52u, c.S1);
            // S1 keeps the fixed block base across the three random calls, which rely on the
            // callee preserving S1.
            c.S1 = (uint)528482304;
            c.V0 = (uint)2148466688;
            c.V1 = op.ReadU32(c.S1 + 164u);
            c.V0 = op.ReadU32(c.V0 - 4580u);
            op.WriteU32(c.SP + 56u, c.RA);
            op.WriteU32(c.SP + 48u, c.S0);
            c.V1 = op.ReadU32(c.V1 + 144u);
            // Any nonzero low two bits skip the whole spawn, so a counter stepping by one fires on
            // one value in four.
            c.V0 = c.V0 & 3u;
            // S0 points at a record whose first signed halfword selects direction and table entry
            // below.
            c.S0 = op.ReadU32(c.V1 + 0u);
            if (c.V0 == 0u) {
                // SP+16..24 holds a three-word vector {0, ±655360, 0} that is passed as A1 to
                // func_80029338.
                op.WriteU32(c.SP + 16u, 0u);
                c.V0 = (uint)(short)op.ReadU16(c.S0 + 0u);
                // A halfword below 2 picks +655360; otherwise 4294311936, which is −655360 as a
                // signed int.
                c.V0 = ((int)c.V0 < 2) ? 1u : 0u;
                if (c.V0 == 0u) {
                    c.V1 = 4294311936u;
                } else {
                    c.V1 = 4294311936u;
                    // This second assignment overrides the first, so the small-halfword case ends
                    // with 655360.
                    c.V1 = 655360u;
                }
                op.WriteU32(c.SP + 20u, c.V1);
                op.WriteU32(c.SP + 24u, 0u);
                c.RA = (uint)2147559052; MediEvil_game.func_800A43B8(c, m);;
                c.V1 = op.ReadU32(c.S1 + 164u);
                // Keeping 7 bits and subtracting 63 gives an offset from −63 to 64; a random value
                // of 200 gives 200&127=72, so +9 is added to the base +36 coordinate.
                c.V0 = c.V0 & 127u;
                c.V1 = op.ReadU32(c.V1 + 36u);
                c.V0 = c.V0 - 63u;
                c.V1 = c.V1 + c.V0;
                op.WriteU32(c.SP + 32u, c.V1);
                c.RA = (uint)2147559080; MediEvil_game.func_800A43B8(c, m);;
                // Keeps 6 bits plus 48, giving 48..111. This is added to the +40 coordinate when
                // the halfword is below 2 and subtracted otherwise.
                c.V0 = c.V0 & 63u;
                c.A0 = c.V0 + 48u;
                c.V0 = (uint)(short)op.ReadU16(c.S0 + 0u);
                c.V1 = op.ReadU32(c.S1 + 164u);
                c.V0 = ((int)c.V0 < 2) ? 1u : 0u;
                c.V1 = op.ReadU32(c.V1 + 40u);
                if (c.V0 != 0u) {
                    c.V0 = c.V1 + c.A0;
                } else {
                    c.V0 = c.V1 + c.A0;
                    c.V0 = c.V1 - c.A0;
                }
                op.WriteU32(c.SP + 36u, c.V0);
                c.RA = (uint)2147559124; MediEvil_game.func_800A43B8(c, m);;
                c.V1 = (uint)528482304;
                // Keeps 6 bits minus 31, giving an offset of −31..32 on the +44 coordinate.
                // SP+32..40 is then a complete position.
                c.V0 = c.V0 & 63u;
                c.V0 = c.V0 - 31u;
                c.A2 = (uint)2147614720;
                c.A2 = c.A2 - 29472u;
                c.V1 = op.ReadU32(c.V1 + 164u);
                c.A0 = c.SP + 32u;
                c.V1 = op.ReadU32(c.V1 + 44u);
                c.A1 = c.SP + 16u;
                c.V1 = c.V1 + c.V0;
                op.WriteU32(c.SP + 40u, c.V1);
                c.V0 = (uint)(short)op.ReadU16(c.S0 + 0u);
                c.A3 = 0u;
                // The halfword times 4 picks a 4-byte entry from the table at 2147614720−29472;
                // the halfword is not range-checked here.
                c.V0 = c.V0 << 2;
                c.A2 = c.V0 + c.A2;
                // The arguments are A0 = the position at SP+32, A1 = the vector at SP+16, A2 = the
                // table entry and A3 = 0.
                c.RA = (uint)2147559188; MediEvil_game.func_80029338(c, m);;
            }
            c.RA = op.ReadU32(c.SP + 56u);
            c.S1 = op.ReadU32(c.SP + 52u);
            c.S0 = op.ReadU32(c.SP + 48u);
            c.V0 = 0u;
            c.SP = c.SP + 64u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001272C(CpuContext c, IMemory m)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012734(CpuContext c, IMemory m)
        {
            return;
        }

        /// <summary>
        /// Builds the state record advanced by func_80012898. It sets three object pointers, a
        /// current point, start accumulators, per-step offsets, a step counter (+48 = 0), a second
        /// counter (+52 = 100) and an accumulator (+56).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001273C(CpuContext c, IMemory m)
        {
            var op = (PSMemory)m;
            c.SP = c.SP - 32u;
            c.V0 = (uint)2148466688;
            c.V1 = (uint)2148466688;
            c.V0 = op.ReadU32(c.V0 - 9640u);
            c.V1 = op.ReadU32(c.V1 - 9412u);
            c.A0 = 44050u;
            op.WriteU32(c.SP + 28u, c.RA);
            op.WriteU32(c.SP + 24u, c.S0);
            // S0 is the record, held across all calls below. Its address comes from the same
            // global pointer func_80012898 reads.
            c.S0 = op.ReadU32(c.V0 + 12u);
            c.V0 = op.ReadU32(c.V1 + 1328u);
            c.A1 = 1u;
            // Record +0 is the reference object whose +36/+40/+44 words serve as coordinates here
            // and in func_80012898.
            op.WriteU32(c.S0 + 0u, c.V0);
            // The two func_80049B64 results, for 44050 and 44051, become record +4 and +8, the two
            // other points func_80012898 measures against.
            c.RA = (uint)2147559280; MediEvil_game.func_80049B64(c, m);;
            c.A0 = 44051u;
            c.A1 = 1u;
            op.WriteU32(c.S0 + 4u, c.V0);
            c.RA = (uint)2147559296; MediEvil_game.func_80049B64(c, m);;
            c.V1 = op.ReadU32(c.S0 + 0u);
            op.WriteU32(c.S0 + 8u, c.V0);
            c.V0 = op.ReadU16(c.V1 + 36u);
            c.A0 = 118u;
            // The current point at +16/+18/+20 starts at the reference coordinates, with 128 added
            // to the middle one, the same offset func_80012898 uses for its target.
            op.WriteU16(c.S0 + 16u, (ushort)c.V0);
            c.V0 = op.ReadU16(c.V1 + 40u);
            c.A2 = op.ReadU16(c.S0 + 16u);
            c.V0 = c.V0 + 128u;
            op.WriteU16(c.S0 + 18u, (ushort)c.V0);
            c.V0 = op.ReadU16(c.V1 + 44u);
            c.A3 = op.ReadU16(c.S0 + 18u);
            c.A1 = 0u;
            op.WriteU16(c.S0 + 20u, (ushort)c.V0);
            c.V0 = c.V0 & 65535u;
            op.WriteU32(c.SP + 20u, 0u);
            op.WriteU32(c.SP + 16u, c.V0);
            // Besides A0–A3 (118, 0, and the first two coordinates), the third coordinate goes at
            // SP+16 and 0 at SP+20, the stack slots for extra arguments.
            c.RA = (uint)2147559364; MediEvil_game.func_80043434(c, m);;
            c.V1 = (uint)2148466688;
            c.V1 = c.V1 - 5744u;
            c.V0 = op.ReadU32(c.V1 + 40u);
            c.A0 = op.ReadU32(c.V1 + 44u);
            // Sets bit 4 and bit 64 in two words of the global block 5744 below the base before
            // func_800434EC runs.
            c.V0 = c.V0 | 4u;
            c.A0 = c.A0 | 64u;
            op.WriteU32(c.V1 + 40u, c.V0);
            op.WriteU32(c.V1 + 44u, c.A0);
            c.RA = (uint)2147559400; MediEvil_game.func_800434EC(c, m);;
            // Record +12 holds the object returned by func_800434EC. Bit 4096 is set in its +80
            // word, and func_80012898 writes the current point into its +36..+44 each call.
            op.WriteU32(c.S0 + 12u, c.V0);
            c.V1 = op.ReadU32(c.V0 + 80u);
            c.V1 = c.V1 | 4096u;
            op.WriteU32(c.V0 + 80u, c.V1);
            c.A0 = op.ReadU32(c.S0 + 12u);
            c.RA = (uint)2147559432; MediEvil_game.func_8002D0F4(c, m);;
            c.V0 = (uint)2148466688;
            c.A0 = op.ReadU32(c.V0 - 9656u);
            // The start coordinates of the object at global −9656 are stored shifted left 16 into
            // +24/+28/+32, which func_80012898 then accumulates into.
            c.V0 = op.ReadU32(c.A0 + 36u);
            c.V0 = c.V0 << 16;
            op.WriteU32(c.S0 + 24u, c.V0);
            c.V0 = op.ReadU32(c.A0 + 40u);
            c.V0 = c.V0 << 16;
            op.WriteU32(c.S0 + 28u, c.V0);
            c.V0 = op.ReadU32(c.A0 + 44u);
            c.V0 = c.V0 << 16;
            op.WriteU32(c.S0 + 32u, c.V0);
            c.V1 = op.ReadU16(c.A0 + 36u);
            c.V0 = (uint)16931;
            c.V0 = c.V0 - c.V1;
            // The three per-step offsets are fixed constants minus the start coordinates,
            // truncated to 16 bits. The middle one uses 4294963917 (−3379); for a start x of 931,
            // +40 gets 16931−931 = 16000.
            op.WriteU16(c.S0 + 40u, (ushort)c.V0);
            c.V1 = op.ReadU16(c.A0 + 40u);
            c.V0 = 4294963917u;
            c.V0 = c.V0 - c.V1;
            op.WriteU16(c.S0 + 42u, (ushort)c.V0);
            c.V1 = op.ReadU16(c.A0 + 44u);
            c.V0 = (uint)225247232;
            // This value of +56 is also the one func_80012898 restores when the +4 object's byte
            // at +92 is 11 or 12.
            op.WriteU32(c.S0 + 56u, c.V0);
            c.V0 = 100u;
            op.WriteU32(c.S0 + 52u, c.V0);
            c.V0 = 7563u;
            op.WriteU32(c.S0 + 48u, 0u);
            c.V0 = c.V0 - c.V1;
            op.WriteU16(c.S0 + 44u, (ushort)c.V0);
            c.RA = op.ReadU32(c.SP + 28u);
            c.S0 = op.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Advances the record built by func_8001273C once per call. It runs an easing step of up
        /// to 45 steps, moves a current point toward a target placed between the three tracked
        /// objects, and places the object at global −9656 around the current point. The distance
        /// comes from how far apart the objects are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012898(CpuContext c, IMemory m)
        {
            var op = (PSMemory)m;
            c.V0 = (uint)2148466688;
            c.V0 = op.ReadU32(c.V0 - 9640u);
            c.SP = c.SP - 112u;
            op.WriteU32(c.SP + 108u, c.RA);
            op.WriteU32(c.SP + 104u, c.S2);
            op.WriteU32(c.SP + 100u, c.S1);
            op.WriteU32(c.SP + 96u, c.S0);
            c.S1 = op.ReadU32(c.V0 + 12u);
            // The block runs only while the step counter at +48 is below 45. Once it reaches 45,
            // the accumulators at +24..+32 stop changing.
            c.A3 = op.ReadU32(c.S1 + 48u);
            c.V0 = ((int)c.A3 < 45) ? 1u : 0u;
            if (c.V0 == 0u) {
                c.A0 = 1u;
            } else {
                c.A0 = 1u;
                // Each axis calls func_8005AF44 with A0 = 1, the signed offset for that axis, a
                // length of 45 and the current step, then adds the result to that axis
                // accumulator.
                c.A1 = (uint)(short)op.ReadU16(c.S1 + 40u);
                c.A2 = 45u;
                c.RA = (uint)2147559644; MediEvil_game.func_8005AF44(c, m);;
                c.A0 = 1u;
                c.A2 = 45u;
                c.A1 = (uint)(short)op.ReadU16(c.S1 + 42u);
                c.V1 = op.ReadU32(c.S1 + 24u);
                c.A3 = op.ReadU32(c.S1 + 48u);
                c.V1 = c.V1 + c.V0;
                op.WriteU32(c.S1 + 24u, c.V1);
                c.RA = (uint)2147559676; MediEvil_game.func_8005AF44(c, m);;
                c.A0 = 1u;
                c.A2 = 45u;
                c.A1 = (uint)(short)op.ReadU16(c.S1 + 44u);
                c.V1 = op.ReadU32(c.S1 + 28u);
                c.A3 = op.ReadU32(c.S1 + 48u);
                c.V1 = c.V1 + c.V0;
                op.WriteU32(c.S1 + 28u, c.V1);
                c.RA = (uint)2147559708; MediEvil_game.func_8005AF44(c, m);;
                c.V1 = op.ReadU32(c.S1 + 32u);
                c.A0 = op.ReadU32(c.S1 + 48u);
                c.V1 = c.V1 + c.V0;
                c.A0 = c.A0 + 1u;
                op.WriteU32(c.S1 + 32u, c.V1);
                // The counter advances by one only after all three axes have used the same step
                // value.
                op.WriteU32(c.S1 + 48u, c.A0);
            }
            c.V0 = (uint)2148466688;
            c.V1 = op.ReadU32(c.V0 - 9656u);
            // The signed halfwords at +26, +30 and +34, inside the accumulator words, are written
            // to the object at global −9656.
            c.V0 = (uint)(short)op.ReadU16(c.S1 + 26u);
            op.WriteU32(c.V1 + 36u, c.V0);
            c.V0 = (uint)(short)op.ReadU16(c.S1 + 30u);
            op.WriteU32(c.V1 + 40u, c.V0);
            c.V0 = (uint)(short)op.ReadU16(c.S1 + 34u);
            op.WriteU32(c.V1 + 44u, c.V0);
            c.V0 = op.ReadU32(c.S1 + 4u);
            c.V1 = op.ReadU32(c.S1 + 0u);
            c.A0 = op.ReadU32(c.V0 + 36u);
            c.V0 = op.ReadU32(c.V1 + 36u);
            // SP+16..24 gets the +4 object's coordinates minus the +0 object's coordinates.
            // SP+32..40 gets the +8 object's minus the +0 object's. Both vectors are reused for
            // the length tests below.
            c.A0 = c.A0 - c.V0;
            op.WriteU32(c.SP + 16u, c.A0);
            c.V0 = op.ReadU32(c.S1 + 4u);
            c.V1 = op.ReadU32(c.S1 + 0u);
            c.V0 = op.ReadU32(c.V0 + 40u);
            c.V1 = op.ReadU32(c.V1 + 40u);
            c.V0 = c.V0 - c.V1;
            op.WriteU32(c.SP + 20u, c.V0);
            c.V0 = op.ReadU32(c.S1 + 4u);
            c.V1 = op.ReadU32(c.S1 + 0u);
            c.V0 = op.ReadU32(c.V0 + 44u);
            c.V1 = op.ReadU32(c.V1 + 44u);
            c.V0 = c.V0 - c.V1;
            op.WriteU32(c.SP + 24u, c.V0);
            c.V0 = op.ReadU32(c.S1 + 8u);
            c.V1 = op.ReadU32(c.S1 + 0u);
            c.V0 = op.ReadU32(c.V0 + 36u);
            c.V1 = op.ReadU32(c.V1 + 36u);
            c.V0 = c.V0 - c.V1;
            op.WriteU32(c.SP + 32u, c.V0);
            c.V0 = op.ReadU32(c.S1 + 8u);
            c.V1 = op.ReadU32(c.S1 + 0u);
            c.V0 = op.ReadU32(c.V0 + 40u);
            c.V1 = op.ReadU32(c.V1 + 40u);
            c.T0 = (uint)1431633920;
            c.V0 = c.V0 - c.V1;
            op.WriteU32(c.SP + 36u, c.V0);
            c.V0 = op.ReadU32(c.S1 + 8u);
            c.V1 = op.ReadU32(c.S1 + 0u);
            c.V0 = op.ReadU32(c.V0 + 44u);
            c.V1 = op.ReadU32(c.V1 + 44u);
            c.T0 = c.T0 | 21846u;
            c.V0 = c.V0 - c.V1;
            op.WriteU32(c.SP + 40u, c.V0);
            c.V0 = c.A0 >> 31;
            c.V1 = op.ReadU32(c.S1 + 0u);
            // Adding the sign bit before the arithmetic shift halves toward zero: −7 gives
            // (−7+1)>>1 = −3. The target starts at the reference x plus half the first difference.
            c.A0 = c.A0 + c.V0;
            c.A2 = op.ReadU16(c.V1 + 36u);
            c.A0 = (uint)((int)c.A0 >> 1);
            c.A2 = c.A2 + c.A0;
            op.WriteU16(c.SP + 64u, (ushort)c.A2);
            c.V0 = op.ReadU32(c.S1 + 0u);
            c.A3 = c.S1 + 4u;
            c.V0 = op.ReadU16(c.V0 + 40u);
            c.V1 = op.ReadU32(c.SP + 24u);
            // The target's middle coordinate is the reference value plus 128, matching how
            // func_8001273C set +18. It is never blended.
            c.V0 = c.V0 + 128u;
            op.WriteU16(c.SP + 66u, (ushort)c.V0);
            c.V0 = c.V1 >> 31;
            c.A0 = op.ReadU32(c.S1 + 0u);
            c.V1 = c.V1 + c.V0;
            c.A1 = op.ReadU16(c.A0 + 44u);
            c.V1 = (uint)((int)c.V1 >> 1);
            c.A1 = c.A1 + c.V1;
            op.WriteU16(c.SP + 68u, (ushort)c.A1);
            c.V1 = op.ReadU32(c.A3 + 4u);
            c.V0 = c.A2 << 16;
            c.A0 = op.ReadU32(c.V1 + 36u);
            c.V0 = (uint)((int)c.V0 >> 16);
            // For x and z, the target then moves from the midpoint toward the +8 object. The high
            // word of the product with T0, minus the sign of the difference, adds a third of it; a
            // difference of 30 adds 10.
            c.A0 = c.A0 - c.V0;
            {
                long prod_0 = (long)((int)c.A0) * (long)((int)c.T0);
                c.LO = (uint)prod_0;
                c.HI = (uint)(prod_0 >> 32);
            }
            op.WriteU32(c.SP + 52u, 0u);
            op.WriteU32(c.SP + 48u, c.A0);
            c.V0 = op.ReadU32(c.A3 + 4u);
            c.V1 = c.A1 << 16;
            c.V0 = op.ReadU32(c.V0 + 44u);
            c.T1 = c.HI;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.V0 - c.V1;
            {
                long prod_0 = (long)((int)c.V0) * (long)((int)c.T0);
                c.LO = (uint)prod_0;
                c.HI = (uint)(prod_0 >> 32);
            }
            c.A0 = (uint)((int)c.A0 >> 31);
            op.WriteU32(c.SP + 56u, c.V0);
            c.A0 = c.T1 - c.A0;
            c.A2 = c.A2 + c.A0;
            c.V0 = (uint)((int)c.V0 >> 31);
            op.WriteU16(c.SP + 64u, (ushort)c.A2);
            c.A2 = c.A2 << 16;
            c.V1 = c.HI;
            c.V0 = c.V1 - c.V0;
            c.A1 = c.A1 + c.V0;
            op.WriteU16(c.SP + 68u, (ushort)c.A1);
            c.V0 = (uint)(short)op.ReadU16(c.S1 + 16u);
            c.A2 = (uint)((int)c.A2 >> 16);
            // The squared distance from the current point (+16, +20) to the target is taken on x
            // and z only. Values are sign-extended from 16 bits first.
            c.A2 = c.A2 - c.V0;
            {
                long prod_0 = (long)((int)c.A2) * (long)((int)c.A2);
                c.LO = (uint)prod_0;
                c.HI = (uint)(prod_0 >> 32);
            }
            c.A1 = c.A1 << 16;
            op.WriteU32(c.SP + 84u, 0u);
            op.WriteU32(c.SP + 80u, c.A2);
            c.V0 = (uint)(short)op.ReadU16(c.S1 + 20u);
            c.V1 = c.LO;
            c.A1 = (uint)((int)c.A1 >> 16);
            c.A1 = c.A1 - c.V0;
            {
                long prod_0 = (long)((int)c.A1) * (long)((int)c.A1);
                c.LO = (uint)prod_0;
                c.HI = (uint)(prod_0 >> 32);
            }
            c.T0 = c.LO;
            c.V0 = c.V1 + c.T0;
            // A squared distance below 257 (within 16 units) snaps to the target.
            c.V0 = ((int)c.V0 < 257) ? 1u : 0u;
            if (c.V0 != 0u) {
                op.WriteU32(c.SP + 88u, c.A1);
                c.V0 = op.ReadU32(c.SP + 64u);
                // The 32-bit copy moves both halfwords at SP+64 and SP+66, so it sets +16 and +18
                // together. Z is copied separately.
                op.WriteU32(c.S1 + 16u, c.V0);
                c.V0 = op.ReadU16(c.SP + 68u);
                op.WriteU16(c.S1 + 20u, (ushort)c.V0);
            } else {
                op.WriteU32(c.SP + 88u, c.A1);
                c.A0 = c.SP + 80u;
                c.A1 = c.SP + 72u;
                // Otherwise the difference vector {dx, 0, dz} at SP+80 goes to func_8005BFD8,
                // which fills SP+72. Only x and z of its output are used.
                c.RA = (uint)2147560208; MediEvil_game.func_8005BFD8(c, m);;
                c.V0 = op.ReadU16(c.SP + 72u);
                c.V1 = op.ReadU16(c.S1 + 16u);
                // Shifting left 16 then arithmetic right 24 takes the signed upper byte of the
                // 16-bit value, so an output of 0x0300 moves the point by 3 and 0xFF00 by −1.
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 24);
                c.V1 = c.V1 + c.V0;
                op.WriteU16(c.S1 + 16u, (ushort)c.V1);
                c.V0 = op.ReadU16(c.SP + 76u);
                c.V1 = op.ReadU16(c.S1 + 20u);
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 24);
                c.V1 = c.V1 + c.V0;
                op.WriteU16(c.S1 + 20u, (ushort)c.V1);
            }
            // The current point is written into the object stored at record +12 each call,
            // whichever branch ran.
            c.V1 = op.ReadU32(c.S1 + 12u);
            c.V0 = (uint)(short)op.ReadU16(c.S1 + 16u);
            op.WriteU32(c.V1 + 36u, c.V0);
            c.V1 = op.ReadU32(c.S1 + 12u);
            c.V0 = (uint)(short)op.ReadU16(c.S1 + 18u);
            op.WriteU32(c.V1 + 40u, c.V0);
            c.V1 = op.ReadU32(c.S1 + 12u);
            c.V0 = (uint)(short)op.ReadU16(c.S1 + 20u);
            op.WriteU32(c.V1 + 44u, c.V0);
            c.V0 = op.ReadU32(c.SP + 16u);
            {
                long prod_0 = (long)((int)c.V0) * (long)((int)c.V0);
                c.LO = (uint)prod_0;
                c.HI = (uint)(prod_0 >> 32);
            }
            c.A0 = c.LO;
            c.V0 = op.ReadU32(c.SP + 20u);
            {
                long prod_0 = (long)((int)c.V0) * (long)((int)c.V0);
                c.LO = (uint)prod_0;
                c.HI = (uint)(prod_0 >> 32);
            }
            c.V1 = c.LO;
            c.V0 = op.ReadU32(c.SP + 24u);
            {
                long prod_0 = (long)((int)c.V0) * (long)((int)c.V0);
                c.LO = (uint)prod_0;
                c.HI = (uint)(prod_0 >> 32);
            }
            c.A0 = c.A0 + c.V1;
            c.T0 = c.LO;
            c.A0 = c.A0 + c.T0;
            // func_8009B1AC is called on the squared length of each difference vector; S0 keeps
            // the first result.
            c.RA = (uint)2147560392; MediEvil_game.func_8009B1AC(c, m);;
            c.V1 = op.ReadU32(c.SP + 32u);
            {
                long prod_0 = (long)((int)c.V1) * (long)((int)c.V1);
                c.LO = (uint)prod_0;
                c.HI = (uint)(prod_0 >> 32);
            }
            c.A1 = c.LO;
            c.V1 = op.ReadU32(c.SP + 36u);
            {
                long prod_0 = (long)((int)c.V1) * (long)((int)c.V1);
                c.LO = (uint)prod_0;
                c.HI = (uint)(prod_0 >> 32);
            }
            c.A0 = c.LO;
            c.V1 = op.ReadU32(c.SP + 40u);
            {
                long prod_0 = (long)((int)c.V1) * (long)((int)c.V1);
                c.LO = (uint)prod_0;
                c.HI = (uint)(prod_0 >> 32);
            }
            c.S0 = c.V0;
            c.A0 = c.A1 + c.A0;
            c.V1 = c.LO;
            c.A0 = c.A0 + c.V1;
            c.RA = (uint)2147560456; MediEvil_game.func_8009B1AC(c, m);;
            // The vector whose func_8009B1AC result is not smaller is chosen: the first only when
            // the second result is strictly smaller. Its squared length is rebuilt for a third
            // call.
            c.V0 = ((int)c.V0 < (int)c.S0) ? 1u : 0u;
            if (c.V0 != 0u) {
                c.V0 = op.ReadU32(c.SP + 16u);
                {
                    long prod_0 = (long)((int)c.V0) * (long)((int)c.V0);
                    c.LO = (uint)prod_0;
                    c.HI = (uint)(prod_0 >> 32);
                }
                c.A0 = c.LO;
                c.V0 = op.ReadU32(c.SP + 20u);
                {
                    long prod_0 = (long)((int)c.V0) * (long)((int)c.V0);
                    c.LO = (uint)prod_0;
                    c.HI = (uint)(prod_0 >> 32);
                }
                c.V1 = c.LO;
                c.V0 = op.ReadU32(c.SP + 24u);
                {
                    long prod_0 = (long)((int)c.V0) * (long)((int)c.V0);
                    c.LO = (uint)prod_0;
                    c.HI = (uint)(prod_0 >> 32);
                }
            } else {
                c.V0 = op.ReadU32(c.SP + 32u);
                {
                    long prod_0 = (long)((int)c.V0) * (long)((int)c.V0);
                    c.LO = (uint)prod_0;
                    c.HI = (uint)(prod_0 >> 32);
                }
                c.A0 = c.LO;
                c.V0 = op.ReadU32(c.SP + 36u);
                {
                    long prod_0 = (long)((int)c.V0) * (long)((int)c.V0);
                    c.LO = (uint)prod_0;
                    c.HI = (uint)(prod_0 >> 32);
                }
                c.V1 = c.LO;
                c.V0 = op.ReadU32(c.SP + 40u);
                {
                    long prod_0 = (long)((int)c.V0) * (long)((int)c.V0);
                    c.LO = (uint)prod_0;
                    c.HI = (uint)(prod_0 >> 32);
                }
            }
            c.A0 = c.A0 + c.V1;
            c.T0 = c.LO;
            c.A0 = c.A0 + c.T0;
            c.RA = (uint)2147560572; MediEvil_game.func_8009B1AC(c, m);;
            c.S0 = c.V0;
            c.V1 = (uint)274857984;
            c.V1 = c.V1 | 19923u;
            // The shift-add chain multiplies S0 by 750: ((3·S0·16 − S0)·8 − S0)·2.
            c.V0 = c.S0 << 1;
            c.V0 = c.V0 + c.S0;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 - c.S0;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 - c.S0;
            c.V0 = c.V0 << 1;
            {
                long prod_0 = (long)((int)c.V0) * (long)((int)c.V1);
                c.LO = (uint)prod_0;
                c.HI = (uint)(prod_0 >> 32);
            }
            // The high word shifted right 7, minus the sign bit of the product, rounds the scaled
            // value toward zero. S2 becomes that plus 900 on both paths.
            c.V0 = (uint)((int)c.V0 >> 31);
            c.A0 = op.ReadU32(c.S1 + 4u);
            c.T2 = c.HI;
            c.V1 = (uint)((int)c.T2 >> 7);
            c.V1 = c.V1 - c.V0;
            c.V0 = op.ReadU8(c.A0 + 92u);
            c.V0 = c.V0 - 11u;
            // The unsigned test (byte − 11) < 2 is true only for a byte of 11 or 12. Any other
            // value wraps above 2.
            c.V0 = (c.V0 < 2u) ? 1u : 0u;
            if (c.V0 == 0u) {
                c.S2 = c.V1 + 900u;
                c.V0 = (uint)2148466688;
                c.V0 = op.ReadU32(c.V0 - 4496u);
                // A nonzero word at global −4496 freezes both +52 and +56 for this call.
                if (c.V0 != 0u) {
                    c.V0 = (uint)2148466688;
                } else {
                    c.V0 = (uint)2148466688;
                    c.V0 = op.ReadU32(c.S1 + 52u);
                    c.V0 = c.V0 + 1u;
                    c.A3 = c.V0 & 255u;
                    op.WriteU32(c.S1 + 52u, c.V0);
                    // Only the low byte of the incremented +52 counter is tested. Starting from
                    // 100, it first falls below 30 at 256 and stays there through 285, then again
                    // from 512.
                    c.V0 = (c.A3 < 30u) ? 1u : 0u;
                    if (c.V0 == 0u) {
                        c.A0 = 2u;
                    } else {
                        c.A0 = 2u;
                        c.A1 = 1024u;
                        c.A2 = 30u;
                        c.RA = (uint)2147560736; MediEvil_game.func_8005AF44(c, m);;
                        c.A0 = (uint)268369920;
                        c.V1 = op.ReadU32(c.S1 + 56u);
                        c.A0 = c.A0 | 65535u;
                        c.V1 = c.V1 + c.V0;
                        // func_8005AF44 is called with 2, 1024, 30 and the step. Its result is
                        // added to +56, which is masked to 28 bits so it wraps instead of growing
                        // without limit.
                        c.V1 = c.V1 & c.A0;
                        op.WriteU32(c.S1 + 56u, c.V1);
                    }
                    c.V0 = (uint)2148466688;
                }
            } else {
                c.S2 = c.V1 + 900u;
                c.V0 = (uint)225247232;
                // For bytes 11 and 12, +56 goes back to the value func_8001273C gave it.
                op.WriteU32(c.S1 + 56u, c.V0);
                c.V0 = (uint)2148466688;
            }
            c.A1 = op.ReadU32(c.V0 - 9656u);
            c.V0 = (uint)(short)op.ReadU16(c.S1 + 16u);
            // A3 is the low 16 bits of S2, sign-extended, used as the radius-like multiplier for
            // both table columns.
            c.A3 = c.S2 << 16;
            op.WriteU32(c.A1 + 36u, c.V0);
            c.V0 = (uint)(short)op.ReadU16(c.S1 + 20u);
            c.A2 = (uint)2148401152;
            op.WriteU32(c.A1 + 44u, c.V0);
            c.V0 = (uint)(short)op.ReadU16(c.S1 + 58u);
            c.A2 = c.A2 + 4576u;
            // The +58 halfword masked to 12 bits selects one of 4096 four-byte entries. The signed
            // halfword at +0 scales x and the one at +2 scales z.
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A2;
            c.V0 = (uint)(short)op.ReadU16(c.V0 + 0u);
            c.A3 = (uint)((int)c.A3 >> 16);
            {
                long prod_0 = (long)((int)c.A3) * (long)((int)c.V0);
                c.LO = (uint)prod_0;
                c.HI = (uint)(prod_0 >> 32);
            }
            c.V1 = c.S0 << 1;
            c.V1 = c.V1 + c.S0;
            c.V1 = c.V1 << 4;
            c.V1 = c.V1 - c.S0;
            c.V1 = c.V1 << 3;
            c.V1 = c.V1 - c.S0;
            c.V1 = c.V1 << 1;
            c.T1 = c.LO;
            c.V0 = 2443313152u;
            c.V0 = c.V0 | 46021u;
            {
                long prod_0 = (long)((int)c.V1) * (long)((int)c.V0);
                c.LO = (uint)prod_0;
                c.HI = (uint)(prod_0 >> 32);
            }
            c.V0 = op.ReadU32(c.A1 + 36u);
            // The product is shifted right 12 and added to x. With S2 = 1000 and an entry of 2048,
            // x moves by 500.
            c.A0 = (uint)((int)c.T1 >> 12);
            c.V0 = c.V0 + c.A0;
            op.WriteU32(c.A1 + 36u, c.V0);
            c.V0 = (uint)(short)op.ReadU16(c.S1 + 58u);
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A2;
            c.T0 = c.HI;
            c.V0 = (uint)(short)op.ReadU16(c.V0 + 2u);
            {
                long prod_0 = (long)((int)c.A3) * (long)((int)c.V0);
                c.LO = (uint)prod_0;
                c.HI = (uint)(prod_0 >> 32);
            }
            c.A0 = c.T0 + c.V1;
            c.A0 = (uint)((int)c.A0 >> 9);
            c.V1 = (uint)((int)c.V1 >> 31);
            c.A0 = c.A0 - c.V1;
            c.V0 = 4294966096u;
            // The middle coordinate is 4294966096 (−1200) minus a second high-word scaling of
            // 750·S0, shifted right 9 and sign-corrected. It ignores the current point.
            c.V0 = c.V0 - c.A0;
            c.V1 = (uint)2148466688;
            op.WriteU32(c.A1 + 40u, c.V0);
            c.V0 = op.ReadU32(c.A1 + 44u);
            c.V1 = op.ReadU32(c.V1 - 9660u);
            c.A0 = op.ReadU32(c.A1 + 36u);
            c.T1 = c.LO;
            c.A2 = (uint)((int)c.T1 >> 12);
            c.V0 = c.V0 + c.A2;
            op.WriteU32(c.A1 + 44u, c.V0);
            // The object at global −9660 receives the same three coordinates at its +24/+28/+32
            // after they are final.
            op.WriteU32(c.V1 + 24u, c.A0);
            c.V0 = op.ReadU32(c.A1 + 40u);
            op.WriteU32(c.V1 + 28u, c.V0);
            c.V0 = op.ReadU32(c.A1 + 44u);
            op.WriteU32(c.V1 + 32u, c.V0);
            c.RA = op.ReadU32(c.SP + 108u);
            c.S2 = op.ReadU32(c.SP + 104u);
            c.S1 = op.ReadU32(c.SP + 100u);
            c.S0 = op.ReadU32(c.SP + 96u);
            c.SP = c.SP + 112u;
        }
    }
}
