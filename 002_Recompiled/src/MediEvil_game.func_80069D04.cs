/*
 * Runs one step of a state-driven sequence, then does per-call upkeep that does not depend on the
 * state. The state is the halfword at offset 1696 of the record pointed to by the word at GP+1384.
 * The loop looks the state up in a nine-entry table of code addresses and jumps to the matching
 * handler. A handler may write a new state; when it does, the loop runs the new state's handler in
 * the same call, unless the state just handled was 8. The setup handler seeds values in memory
 * that the two 40-step movement handlers then use: a 16.16 position at S3+2364, S1+4 and S1+8,
 * step values at S7+2380, S2+4 and S2+8, and a turn accumulator, turn amount and step counter at
 * GP+1680, GP+1684 and GP+1688. After the loop, a countdown at record offset 1684 drives a second
 * timed effect, some flag bits are synced, and the saved registers are restored.
 */
namespace Recompiled {
    using System.Runtime.CompilerServices;
    using ZalriVel.Runtime;
    using ZalriVel.Runtime.Context;
    using ZalriVel.Runtime.Dispatch;
    using ZalriVel.Runtime.Memory;
    
    public static partial class MediEvil_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80069D04(CpuContext c, IMemory m) {
            // The IMemory is cast to PSMemory for its typed reads and writes; passing any other
            // implementation throws InvalidCastException.
            PSMemory mem = (PSMemory)m;
            do {
                // Interrupts are polled once per pass, so a state change that reruns the loop
                // polls again before the next handler runs.
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.GP + 1384u);
                // S4 keeps the state seen at the top of this pass; the exit test after the handler
                // compares the stored state against it.
                c.S4 = mem.ReadU16(c.V0 + 1696u);
                // The compare is signed, but S4 is a zero-extended halfword, so only 0 to 8 index
                // the table. Any state from 9 up skips every handler, and the recheck then finds
                // it unchanged and leaves the loop.
                c.V0 = (((int)(c.S4) < (int)9u) ? 1u : 0u);
                if (c.V0 == 0u) {
                    c.V0 = 2148270080u;
                } else {
                    // Table entries are four bytes wide, so state 3 reads the word 12 bytes past
                    // 2148270080 + 25400.
                    c.V0 = 2148270080u;
                    c.V0 = c.V0 + 25400u;
                    c.V1 = c.S4 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = mem.ReadU32(c.V1);
                    // The loaded word is a code address. The nine known addresses jump to the
                    // handlers below, and each handler ends at L_CheckState.
                    switch (c.V0) {
                        case 2147917116u: goto L_80069D3C;
                        case 2147917764u: goto L_80069FC4;
                        case 2147917792u: goto L_80069FE0;
                        case 2147918020u: goto L_8006A0C4;
                        case 2147918304u: goto L_8006A1E0;
                        case 2147918352u: goto L_8006A210;
                        case 2147918412u: goto L_8006A24C;
                        case 2147918632u: goto L_8006A328;
                        case 2147918676u: goto L_8006A354;
                        default: {
                            // Any other address is run through the dispatcher and the function
                            // returns at once. This skips the state recheck, all post-loop upkeep
                            // and the register restore at the end.
                            Dispatcher.Call(c, m, c.V0);
                            return;
                        }
                    }
                    // Setup handler. R below means the pointer read from offset 164 of base
                    // 528482304, reloaded from there each time it is used. Nothing happens unless
                    // bit 0x100000 of R+84 is set; otherwise the state stays put and the loop
                    // ends.
                    L_80069D3C:
                    c.V0 = 528482304u;
                    c.V0 = mem.ReadU32(c.V0 + 164u);
                    c.V0 = mem.ReadU32(c.V0 + 84u);
                    c.V1 = 1048576u;
                    c.V0 = c.V0 & c.V1;
                    if (c.V0 == 0u) {
                        goto L_CheckState;
                    }
                    // If record word 4 is zero and bit 128 of S6+44 is clear, state 1 is entered
                    // directly. In every other case the choice falls to bit 2 of record word 1768:
                    // set enters state 1, clear goes on to the distance check.
                    c.V1 = mem.ReadU32(c.GP + 1384u);
                    c.V0 = mem.ReadU32(c.V1 + 4u);
                    if (c.V0 == 0u) {
                        c.V0 = mem.ReadU32(c.S6 + 44u);
                        c.V0 = c.V0 & 128u;
                        if (c.V0 == 0u) {
                            c.A0 = 3u;
                            goto L_EnterState1;
                        }
                        c.A0 = 3u;
                    }
                    c.V0 = mem.ReadU32(c.V1 + 1768u);
                    c.V0 = c.V0 & 2u;
                    if (c.V0 == 0u) {
                        c.A0 = 3u;
                        goto L_CheckDistance;
                    }
                    c.A0 = 3u;
                    // Entering state 1 calls func_8004E7B0 with A0=3, A1=1, A2=40. It then sets
                    // bit 128 in both S6+8 and R+80 before writing the state.
                    L_EnterState1:
                    c.A1 = 1u;
                    c.A2 = 40u;
                    c.RA = 2147917224u;
                    func_8004E7B0(c, m);
                    c.V0 = mem.ReadU32(c.S6 + 8u);
                    c.V1 = 528482304u;
                    c.V1 = mem.ReadU32(c.V1 + 164u);
                    c.V0 = c.V0 | 128u;
                    mem.WriteU32(c.S6 + 8u, c.V0);
                    c.V0 = mem.ReadU32(c.V1 + 80u);
                    c.V0 = c.V0 | 128u;
                    mem.WriteU32(c.V1 + 80u, c.V0);
                    c.V1 = mem.ReadU32(c.GP + 1384u);
                    c.V0 = 1u;
                    mem.WriteU16(c.V1 + 1696u, (ushort)c.V0);
                    goto L_CheckState;
                    // Unless record halfword 1698 is already 1, func_8006AA94(1) is asked first. A
                    // result of 1 sends the sequence to state 5 with no movement setup.
                    L_CheckDistance:
                    c.V0 = mem.ReadU16(c.V1 + 1698u);
                    c.S0 = 1u;
                    if (c.V0 != c.S0) {
                        c.A0 = c.S0;
                        c.RA = 2147917300u;
                        func_8006AA94(c, m);
                        if (c.V0 == c.S0) {
                            goto L_EnterState5;
                        }
                    }
                    // Seeds the turn accumulator at GP+1680 with the angle halfword at offset 66
                    // of the object at R+128, shifted into 16.16 form. It also zeroes the step
                    // counter at GP+1688 that both movement handlers count up to 40.
                    c.V0 = 528482304u;
                    c.V0 = mem.ReadU32(c.V0 + 164u);
                    c.V0 = mem.ReadU32(c.V0 + 128u);
                    c.V0 = (uint)((int)((short)mem.ReadU16(c.V0 + 66u)));
                    mem.WriteU32(c.GP + 1688u, 0u);
                    c.V0 = c.V0 << 16;
                    mem.WriteU32(c.GP + 1680u, c.V0);
                    c.A0 = 36u;
                    c.RA = 2147917352u;
                    func_8006A77C(c, m);
                    c.A1 = mem.ReadU32(c.GP + 1384u);
                    c.A2 = 528482304u;
                    c.A2 = mem.ReadU32(c.A2 + 164u);
                    // dx and dz are the signed record halfwords 1754 and 1758 minus R+36 and R+44.
                    // Their squares are summed from LO, keeping only the low 32 bits.
                    c.T0 = (uint)((int)((short)mem.ReadU16(c.A1 + 1754u)));
                    c.A3 = mem.ReadU32(c.A2 + 36u);
                    c.V0 = (c.T0 - c.A3);
                    long dt_le = ((long)((int)(c.V0)) * (long)((int)(c.V0)));
                    c.LO = (uint)dt_le;
                    c.HI = (uint)(dt_le >> 32);
                    c.V1 = mem.ReadU32(c.A2 + 44u);
                    c.V0 = (uint)((int)((short)mem.ReadU16(c.A1 + 1758u)));
                    c.A0 = c.LO;
                    c.V0 = (c.V0 - c.V1);
                    long dt_le2 = ((long)((int)(c.V0)) * (long)((int)(c.V0)));
                    c.LO = (uint)dt_le2;
                    c.HI = (uint)(dt_le2 >> 32);
                    // The threshold is 1900544 | 59455 = 1959999, so a squared distance of 1960000
                    // or more (at least 1400 units apart) takes the far path. For dx=1000 and
                    // dz=900, the sum of 1810000 takes the near path.
                    c.V0 = 1900544u;
                    c.V0 = c.V0 | 59455u;
                    c.V1 = c.LO;
                    c.A0 = c.A0 + c.V1;
                    c.V0 = (((int)(c.V0) < (int)(c.A0)) ? 1u : 0u);
                    if (c.V0 != 0u) {
                        c.V0 = c.T0 << 16;
                    } else {
                        // Near path: R's current x, y and z become the 16.16 start position, and
                        // the state becomes 2 so both movement handlers run in turn.
                        c.V0 = c.T0 << 16;
                        c.V0 = c.A3 << 16;
                        mem.WriteU32(c.S3 + 2364u, c.V0);
                        c.V0 = mem.ReadU32(c.A2 + 40u);
                        c.V0 = c.V0 << 16;
                        mem.WriteU32(c.S1 + 4u, c.V0);
                        c.V0 = mem.ReadU32(c.A2 + 44u);
                        c.A0 = 1717960704u;
                        c.V0 = c.V0 << 16;
                        mem.WriteU32(c.S1 + 8u, c.V0);
                        c.V0 = (uint)((int)((short)mem.ReadU16(c.A1 + 1754u)));
                        c.V1 = mem.ReadU32(c.A2 + 36u);
                        // The multiply by 0x66666667 takes the high word, shifts it right by 5 and
                        // subtracts the sign, which divides by 80 rounding toward zero. For dx=800
                        // this gives (800<<16)/80 = 655360. Each movement handler adds this step
                        // 40 times, so the 80 steps cover the whole dx.
                        c.A0 = c.A0 | 26215u;
                        c.V0 = (c.V0 - c.V1);
                        c.V0 = c.V0 << 16;
                        long v0v1_le = ((long)((int)(c.V0)) * (long)((int)(c.A0)));
                        c.LO = (uint)v0v1_le;
                        c.HI = (uint)(v0v1_le >> 32);
                        c.V0 = (uint)((int)c.V0 >> 31);
                        c.T2 = c.HI;
                        c.V1 = (uint)((int)c.T2 >> 5);
                        c.V1 = c.V1 - c.V0;
                        mem.WriteU32(c.S7 + 2380u, c.V1);
                        c.V0 = mem.ReadU32(c.A2 + 40u);
                        c.V1 = (uint)((int)((short)mem.ReadU16(c.A1 + 1756u)));
                        // S2+4 gets record halfword 1756 minus R+40 plus 300. It is not added to y
                        // directly; it is passed as the A1 argument of func_8005AF44, whose result
                        // moves y.
                        c.V0 = c.V0 + 300u;
                        c.V1 = (c.V1 - c.V0);
                        mem.WriteU32(c.S2 + 4u, c.V1);
                        c.V0 = (uint)((int)((short)mem.ReadU16(c.A1 + 1758u)));
                        c.V1 = mem.ReadU32(c.A2 + 44u);
                        c.V0 = (c.V0 - c.V1);
                        c.V0 = c.V0 << 16;
                        // The z step is computed the same way as x, so it also covers dz over 80
                        // steps.
                        long result_s64 = ((long)((int)(c.V0)) * (long)((int)(c.A0)));
                        c.LO = (uint)result_s64;
                        c.HI = (uint)(result_s64 >> 32);
                        c.V0 = (uint)((int)c.V0 >> 31);
                        c.T2 = c.HI;
                        c.V1 = (uint)((int)c.T2 >> 5);
                        c.V1 = c.V1 - c.V0;
                        mem.WriteU32(c.S2 + 8u, c.V1);
                        c.V0 = mem.ReadU32(c.A2 + 128u);
                        c.V1 = (uint)((int)((short)mem.ReadU16(c.A1 + 1760u)));
                        c.A0 = (uint)((int)((short)mem.ReadU16(c.V0 + 66u)));
                        c.V0 = 2u;
                        mem.WriteU16(c.A1 + 1696u, (ushort)c.V0);
                        // The turn amount is half the difference between record halfword 1760 and
                        // the current angle. The arithmetic shift rounds down, so a difference of
                        // -7 gives -4.
                        c.V1 = (c.V1 - c.A0);
                        c.V1 = (uint)((int)c.V1 >> 1);
                        goto L_StoreTurn;
                    }
                    // Far path: x starts at record halfword 1754, y starts 600 below halfword
                    // 1756, and z starts at halfword 1758. The x and z steps are zero and the y
                    // argument is 600. The full turn difference is kept, and the state jumps
                    // straight to 3, so only one 40-step handler runs.
                    mem.WriteU32(c.S3 + 2364u, c.V0);
                    c.V0 = (uint)((int)((short)mem.ReadU16(c.A1 + 1756u)));
                    c.V0 = (c.V0 - 600u);
                    c.V0 = c.V0 << 16;
                    mem.WriteU32(c.S1 + 4u, c.V0);
                    c.V1 = (uint)((int)((short)mem.ReadU16(c.A1 + 1758u)));
                    c.V0 = 600u;
                    mem.WriteU32(c.S7 + 2380u, 0u);
                    mem.WriteU32(c.S2 + 4u, c.V0);
                    mem.WriteU32(c.S2 + 8u, 0u);
                    c.V1 = c.V1 << 16;
                    mem.WriteU32(c.S1 + 8u, c.V1);
                    c.V0 = mem.ReadU32(c.A2 + 128u);
                    c.V1 = (uint)((int)((short)mem.ReadU16(c.A1 + 1760u)));
                    c.A0 = (uint)((int)((short)mem.ReadU16(c.V0 + 66u)));
                    c.V0 = 3u;
                    mem.WriteU16(c.A1 + 1696u, (ushort)c.V0);
                    c.V1 = (c.V1 - c.A0);
                    // Shared end of both paths. After storing the turn amount, it clears bit
                    // 0x08000000 and sets 0x1048D0 in R+80. In R+84 it sets 0x8000 and clears
                    // 0x100000, so later handlers that test that bit wait for it to be set again.
                    L_StoreTurn:
                    mem.WriteU32(c.GP + 1684u, c.V1);
                    c.V1 = 4160684032u;
                    c.V1 = c.V1 | 65535u;
                    c.A1 = 1048576u;
                    c.A1 = c.A1 | 18640u;
                    c.A0 = 528482304u;
                    c.A0 = mem.ReadU32(c.A0 + 164u);
                    c.A2 = 4293853184u;
                    c.V0 = mem.ReadU32(c.A0 + 80u);
                    c.A2 = c.A2 | 65535u;
                    c.V0 = c.V0 & c.V1;
                    c.V1 = mem.ReadU32(c.A0 + 84u);
                    c.V0 = c.V0 | c.A1;
                    mem.WriteU32(c.A0 + 80u, c.V0);
                    c.V1 = c.V1 | 32768u;
                    c.V1 = c.V1 & c.A2;
                    mem.WriteU32(c.A0 + 84u, c.V1);
                    goto L_CheckState;
                    // Handler that never changes the state: if the word at GP+1440 is zero, it
                    // writes 6 to the word 4500 bytes below 2148466688. Either way, the unchanged
                    // state ends the loop.
                    L_80069FC4:
                    c.V0 = mem.ReadU32(c.GP + 1440u);
                    if (c.V0 != 0u) {
                        c.V1 = 2148466688u;
                        goto L_CheckState;
                    }
                    c.V1 = 2148466688u;
                    c.V0 = 6u;
                    mem.WriteU32(c.V1 - 4500u, c.V0);
                    goto L_CheckState;
                    // First movement handler. It adds the x step to the 16.16 x, then calls
                    // func_8005AF44 with A0=1, the S2+4 value, a total of 40 and the current step
                    // number (0 to 39) in A3.
                    L_80069FE0:
                    c.A0 = 1u;
                    c.A2 = 40u;
                    c.A1 = mem.ReadU32(c.S2 + 4u);
                    c.V0 = mem.ReadU32(c.S3 + 2364u);
                    c.V1 = mem.ReadU32(c.S7 + 2380u);
                    c.A3 = mem.ReadU32(c.GP + 1688u);
                    c.V0 = c.V0 + c.V1;
                    mem.WriteU32(c.S3 + 2364u, c.V0);
                    c.RA = 2147917828u;
                    func_8005AF44(c, m);
                    c.A0 = 0u;
                    c.A2 = 40u;
                    c.A1 = mem.ReadU32(c.GP + 1684u);
                    c.A3 = mem.ReadU32(c.GP + 1688u);
                    c.V1 = mem.ReadU32(c.S1 + 4u);
                    c.T0 = mem.ReadU32(c.S1 + 8u);
                    c.T1 = mem.ReadU32(c.S2 + 8u);
                    // y gets the first call's V0 result and z gets the plain S2+8 step. This
                    // happens before the second call replaces V0.
                    c.V1 = c.V1 + c.V0;
                    c.T0 = c.T0 + c.T1;
                    mem.WriteU32(c.S1 + 4u, c.V1);
                    mem.WriteU32(c.S1 + 8u, c.T0);
                    c.RA = 2147917876u;
                    // The second func_8005AF44 call uses A0=0 and the turn amount; its result is
                    // added to the accumulator at GP+1680.
                    func_8005AF44(c, m);
                    c.A3 = 1u;
                    // func_800485EC receives x shifted down by 16, the signed halfwords at S1+6
                    // and S1+10, and A3=1.
                    c.A1 = (uint)((int)((short)mem.ReadU16(c.S1 + 6u)));
                    c.A2 = (uint)((int)((short)mem.ReadU16(c.S1 + 10u)));
                    c.A0 = mem.ReadU32(c.S3 + 2364u);
                    c.V1 = mem.ReadU32(c.GP + 1680u);
                    c.V1 = c.V1 + c.V0;
                    mem.WriteU32(c.GP + 1680u, c.V1);
                    c.A0 = (uint)((int)c.A0 >> 16);
                    c.RA = 2147917916u;
                    func_800485EC(c, m);
                    c.A1 = 528482304u;
                    c.A1 = mem.ReadU32(c.A1 + 164u);
                    // The new angle is the halfword at GP+1682, which lies inside the accumulator
                    // word at GP+1680. It is masked to 0..4095 so it wraps, then written back to
                    // offset 66 of the R+128 object, the field the setup path read.
                    c.V0 = (uint)((int)((short)mem.ReadU16(c.GP + 1682u)));
                    c.A0 = mem.ReadU32(c.GP + 1688u);
                    c.V1 = mem.ReadU32(c.A1 + 128u);
                    c.V0 = c.V0 & 4095u;
                    mem.WriteU16(c.V1 + 66u, (ushort)c.V0);
                    c.A1 = mem.ReadU32(c.A1 + 128u);
                    // Every step advances the counter and sets bit 0x20000 in the first word of
                    // the R+128 object.
                    c.A0 = c.A0 + 1u;
                    mem.WriteU32(c.GP + 1688u, c.A0);
                    c.V0 = mem.ReadU32(c.A1);
                    c.V1 = 131072u;
                    c.V0 = c.V0 | c.V1;
                    mem.WriteU32(c.A1, c.V0);
                    c.V0 = 40u;
                    // When the counter reaches 40, it is reset and S2+4 becomes record halfword
                    // 1756 minus the current y. The state then moves to 3, which the loop runs in
                    // the same call.
                    if (c.A0 != c.V0) {
                        goto L_CheckState;
                    }
                    c.A0 = mem.ReadU32(c.GP + 1384u);
                    c.V1 = (uint)((int)((short)mem.ReadU16(c.S1 + 6u)));
                    c.V0 = (uint)((int)((short)mem.ReadU16(c.A0 + 1756u)));
                    mem.WriteU32(c.GP + 1688u, 0u);
                    c.V0 = c.V0 - c.V1;
                    mem.WriteU32(c.S2 + 4u, c.V0);
                    c.V0 = 3u;
                    mem.WriteU16(c.A0 + 1696u, (ushort)c.V0);
                    goto L_CheckState;
                    // Second movement handler. It matches the first, except the A0 values of the
                    // two func_8005AF44 calls are swapped: 0 goes with the S2+4 value and 1 with
                    // the turn amount.
                    L_8006A0C4:
                    c.A0 = 0u;
                    c.A2 = 40u;
                    c.A1 = mem.ReadU32(c.S2 + 4u);
                    c.V0 = mem.ReadU32(c.S3 + 2364u);
                    c.V1 = mem.ReadU32(c.S7 + 2380u);
                    c.A3 = mem.ReadU32(c.GP + 1688u);
                    c.V0 = c.V0 + c.V1;
                    mem.WriteU32(c.S3 + 2364u, c.V0);
                    c.RA = 2147918056u;
                    func_8005AF44(c, m);
                    c.A0 = 1u;
                    c.A2 = 40u;
                    c.A1 = mem.ReadU32(c.GP + 1684u);
                    c.A3 = mem.ReadU32(c.GP + 1688u);
                    c.V1 = mem.ReadU32(c.S1 + 4u);
                    c.T0 = mem.ReadU32(c.S1 + 8u);
                    c.T1 = mem.ReadU32(c.S2 + 8u);
                    c.V1 = c.V1 + c.V0;
                    c.T0 = c.T0 + c.T1;
                    mem.WriteU32(c.S1 + 4u, c.V1);
                    mem.WriteU32(c.S1 + 8u, c.T0);
                    c.RA = 2147918104u;
                    func_8005AF44(c, m);
                    c.A3 = 1u;
                    c.A1 = (uint)((int)((short)mem.ReadU16(c.S1 + 6u)));
                    c.A2 = (uint)((int)((short)mem.ReadU16(c.S1 + 10u)));
                    c.A0 = mem.ReadU32(c.S3 + 2364u);
                    c.V1 = mem.ReadU32(c.GP + 1680u);
                    c.V1 = c.V1 + c.V0;
                    mem.WriteU32(c.GP + 1680u, c.V1);
                    c.A0 = (uint)((int)c.A0 >> 16);
                    c.RA = 2147918144u;
                    func_800485EC(c, m);
                    c.A1 = 528482304u;
                    c.A1 = mem.ReadU32(c.A1 + 164u);
                    c.V0 = (uint)((int)((short)mem.ReadU16(c.GP + 1682u)));
                    c.A0 = mem.ReadU32(c.GP + 1688u);
                    c.V1 = mem.ReadU32(c.A1 + 128u);
                    c.V0 = c.V0 & 4095u;
                    mem.WriteU16(c.V1 + 66u, (ushort)c.V0);
                    c.A1 = mem.ReadU32(c.A1 + 128u);
                    c.A0 = c.A0 + 1u;
                    mem.WriteU32(c.GP + 1688u, c.A0);
                    c.V0 = mem.ReadU32(c.A1);
                    c.V1 = 131072u;
                    c.V0 = c.V0 | c.V1;
                    mem.WriteU32(c.A1, c.V0);
                    c.V0 = 40u;
                    if (c.A0 != c.V0) {
                        goto L_CheckState;
                    }
                    // After its 40th step it calls func_8006A77C(17) and clears bits 0x48C1 in
                    // R+80. It clears 0x100000 and 0x8000 in R+84, which undoes the 0x8000 set
                    // during setup. It then passes record halfwords 1754, 1756 and 1758 to
                    // func_800486E4. The counter is left at 40; the setup path zeroes it again.
                    c.A0 = 17u;
                    c.RA = 2147918220u;
                    func_8006A77C(c, m);
                    c.A1 = 4293853184u;
                    c.A0 = 528482304u;
                    c.A0 = mem.ReadU32(c.A0 + 164u);
                    c.A1 = c.A1 | 32767u;
                    c.V0 = mem.ReadU32(c.A0 + 80u);
                    c.V1 = 4294948671u;
                    c.V0 = c.V0 & c.V1;
                    mem.WriteU32(c.A0 + 80u, c.V0);
                    c.V0 = mem.ReadU32(c.A0 + 84u);
                    c.V1 = mem.ReadU32(c.GP + 1384u);
                    c.V0 = c.V0 & c.A1;
                    mem.WriteU32(c.A0 + 84u, c.V0);
                    c.A0 = (uint)((int)((short)mem.ReadU16(c.V1 + 1754u)));
                    c.A1 = (uint)((int)((short)mem.ReadU16(c.V1 + 1756u)));
                    c.A2 = (uint)((int)((short)mem.ReadU16(c.V1 + 1758u)));
                    c.RA = 2147918288u;
                    func_800486E4(c, m);
                    c.V1 = mem.ReadU32(c.GP + 1384u);
                    c.V0 = 4u;
                    mem.WriteU16(c.V1 + 1696u, (ushort)c.V0);
                    goto L_CheckState;
                    // Waits for bit 0x100000 of R+84, then enters state 5. The setup path's
                    // func_8006AA94 shortcut also lands at L_EnterState5.
                    L_8006A1E0:
                    c.V0 = 528482304u;
                    c.V0 = mem.ReadU32(c.V0 + 164u);
                    c.V0 = mem.ReadU32(c.V0 + 84u);
                    c.V1 = 1048576u;
                    c.V0 = c.V0 & c.V1;
                    if (c.V0 == 0u) {
                        goto L_CheckState;
                    }
                    L_EnterState5:
                    c.V1 = mem.ReadU32(c.GP + 1384u);
                    c.V0 = 5u;
                    mem.WriteU16(c.V1 + 1696u, (ushort)c.V0);
                    goto L_CheckState;
                    // Writes 42 to the halfword at GP+1548 and calls func_80076C4C(0). It then
                    // sets state 6 and calls func_80066E28 with A0=106, A1 to A3 zero, and a zero
                    // fifth argument in the stack slot at SP+16.
                    L_8006A210:
                    c.V0 = 42u;
                    mem.WriteU16(c.GP + 1548u, (ushort)c.V0);
                    c.A0 = 0u;
                    c.RA = 2147918368u;
                    func_80076C4C(c, m);
                    c.A0 = 106u;
                    c.A1 = 0u;
                    c.A2 = c.A1;
                    c.A3 = c.A1;
                    c.V1 = mem.ReadU32(c.GP + 1384u);
                    c.V0 = 6u;
                    mem.WriteU16(c.V1 + 1696u, (ushort)c.V0);
                    mem.WriteU32(c.SP + 16u, 0u);
                    c.RA = 2147918404u;
                    func_80066E28(c, m);
                    goto L_CheckState;
                    // Waits until the signed halfword at GP+1576 reads 42. It then stores 0xFFFF
                    // there (uint.MaxValue cut to 16 bits) and calls func_80066E28(80, 0, 0, 0,
                    // 0).
                    L_8006A24C:
                    c.V1 = (uint)((int)((short)mem.ReadU16(c.GP + 1576u)));
                    c.V0 = 42u;
                    if (c.V1 != c.V0) {
                        c.A0 = 80u;
                        goto L_CheckState;
                    }
                    c.A0 = 80u;
                    c.A1 = 0u;
                    c.A2 = c.A1;
                    c.A3 = c.A1;
                    c.V0 = uint.MaxValue;
                    mem.WriteU16(c.GP + 1576u, (ushort)c.V0);
                    mem.WriteU32(c.SP + 16u, 0u);
                    c.RA = 2147918456u;
                    func_80066E28(c, m);
                    // With bit 128 of S6+44 set, record word 0 is simply set to 300. Otherwise
                    // word 0 is set to the smaller of word 4 and 300, and that amount is
                    // subtracted from word 4. So 450 leaves 300 and 150, and 120 leaves 120 and 0.
                    // The compare is signed, so a negative word 4 is copied whole and word 4
                    // becomes 0.
                    c.V0 = mem.ReadU32(c.S6 + 44u);
                    c.V0 = c.V0 & 128u;
                    if (c.V0 != 0u) {
                        c.V0 = 300u;
                    } else {
                        c.V0 = 300u;
                        c.A1 = mem.ReadU32(c.GP + 1384u);
                        c.V1 = mem.ReadU32(c.A1 + 4u);
                        c.V0 = (((int)(c.V1) < (int)301u) ? 1u : 0u);
                        if (c.V0 == 0u) {
                            c.A0 = 300u;
                        } else {
                            c.A0 = 300u;
                            c.A0 = c.V1;
                        }
                        c.V0 = (c.V1 - c.A0);
                        mem.WriteU32(c.A1 + 4u, c.V0);
                        mem.WriteU32(c.A1, c.A0);
                        goto L_AfterHealth;
                    }
                    c.V1 = mem.ReadU32(c.GP + 1384u);
                    mem.WriteU32(c.V1, c.V0);
                    L_AfterHealth:
                    c.A0 = 2u;
                    c.RA = 2147918544u;
                    func_80075E30(c, m);
                    c.V0 = mem.ReadU32(c.S6 + 44u);
                    c.V0 = c.V0 & 128u;
                    if (c.V0 != 0u) {
                        c.V0 = 1u;
                    } else {
                        c.V0 = 1u;
                        c.V1 = 528482304u;
                        c.V1 = mem.ReadU32(c.V1 + 164u);
                        mem.WriteU16(c.V1 + 88u, (ushort)c.V0);
                    }
                    // It finishes with func_8006A77C(18), clears bit 0x100000 in R+84 so the next
                    // handler waits for a fresh set, and enters state 7.
                    c.A0 = 18u;
                    c.RA = 2147918588u;
                    func_8006A77C(c, m);
                    c.A0 = 528482304u;
                    c.A0 = mem.ReadU32(c.A0 + 164u);
                    c.V1 = 4293853184u;
                    c.V0 = mem.ReadU32(c.A0 + 84u);
                    c.V1 = c.V1 | 65535u;
                    c.V0 = c.V0 & c.V1;
                    c.V1 = mem.ReadU32(c.GP + 1384u);
                    mem.WriteU32(c.A0 + 84u, c.V0);
                    c.V0 = 7u;
                    mem.WriteU16(c.V1 + 1696u, (ushort)c.V0);
                    goto L_CheckState;
                    // Waits for bit 0x100000 of R+84 again, then enters state 8. The loop runs
                    // state 8 at once, because the state just handled was 7, not 8.
                    L_8006A328:
                    c.V0 = 528482304u;
                    c.V0 = mem.ReadU32(c.V0 + 164u);
                    c.V0 = mem.ReadU32(c.V0 + 84u);
                    c.V1 = 1048576u;
                    c.V0 = c.V0 & c.V1;
                    if (c.V0 == 0u) {
                        c.V0 = 8u;
                        goto L_CheckState;
                    }
                    c.V0 = 8u;
                    c.V1 = mem.ReadU32(c.GP + 1384u);
                    mem.WriteU16(c.V1 + 1696u, (ushort)c.V0);
                    goto L_CheckState;
                    // Calls func_800699B0, then func_8006A5F0 with R in A0, then clears bit 0x10
                    // of R+80. The state is not changed, so the loop ends after this pass.
                    L_8006A354:
                    c.RA = 2147918684u;
                    func_800699B0(c, m);
                    c.A0 = 528482304u;
                    c.A0 = mem.ReadU32(c.A0 + 164u);
                    c.RA = 2147918700u;
                    func_8006A5F0(c, m);
                    c.V0 = 528482304u;
                    c.V0 = mem.ReadU32(c.V0 + 164u);
                    c.V1 = mem.ReadU32(c.V0 + 80u);
                    c.A0 = 4294967279u;
                    c.V1 = c.V1 & c.A0;
                    mem.WriteU32(c.V0 + 80u, c.V1);
                }
                // Rechecks the state. If it is unchanged, the handler is waiting and the loop
                // ends. If it changed, the new state's handler runs in another pass, unless the
                // state just handled was 8.
                L_CheckState:
                c.V0 = mem.ReadU32(c.GP + 1384u);
                c.V0 = mem.ReadU16(c.V0 + 1696u);
                if (c.S4 == c.V0) {
                    c.V0 = 8u;
                    break;
                }
                c.V0 = 8u;
            } while (c.S4 != c.V0);
            // Post-loop upkeep: record word 1684 is a countdown. Zero or negative is left as it is
            // and skips straight to the threshold check below.
            c.A0 = mem.ReadU32(c.GP + 1384u);
            c.V0 = mem.ReadU32(c.A0 + 1684u);
            if ((int)(c.V0) <= 0) {
                c.V0 = c.V0 - 1u;
            } else {
                // A positive count is decremented and stored. Reaching zero takes the cleanup
                // path; anything above zero keeps the effect running.
                c.V0 = c.V0 - 1u;
                if ((int)(c.V0) <= 0) {
                    mem.WriteU32(c.A0 + 1684u, c.V0);
                } else {
                    mem.WriteU32(c.A0 + 1684u, c.V0);
                    // This block runs only when bit 0x2000 of record word 1648 is clear and the
                    // word at S5+1476 is zero. It calls func_8002BF28 with three fixed addresses
                    // and stores the result at S5+1476, so later passes skip the block while that
                    // word is nonzero. It then calls func_80080180(0xA0002) and func_80066E28(99,
                    // 0, 0, 0, 0).
                    c.V0 = mem.ReadU32(c.A0 + 1648u);
                    c.V0 = c.V0 & 8192u;
                    if (c.V0 == 0u) {
                        c.V0 = mem.ReadU32(c.S5 + 1476u);
                        if (c.V0 != 0u) {
                            c.A0 = 2148401152u;
                        } else {
                            c.A0 = 2148401152u;
                            c.A1 = 2148466688u;
                            c.A1 = c.A1 - 9132u;
                            c.A2 = 2148466688u;
                            c.A2 = c.A2 - 9124u;
                            c.A0 = c.A0 - 14940u;
                            c.RA = 2147918852u;
                            func_8002BF28(c, m);
                            c.A0 = 655360u;
                            c.A0 = c.A0 | 2u;
                            mem.WriteU32(c.S5 + 1476u, c.V0);
                            c.RA = 2147918868u;
                            func_80080180(c, m);
                            c.A0 = 99u;
                            c.A1 = 0u;
                            c.A2 = c.A1;
                            c.A3 = c.A1;
                            mem.WriteU32(c.SP + 16u, 0u);
                            c.RA = 2147918892u;
                            func_80066E28(c, m);
                        }
                    }
                    // Copies the halfwords at R+36, R+40 and R+44 to GP+1664 through 1668, and
                    // those at S5+300, 304 and 308 to GP+1672 through 1676.
                    c.A1 = 528482304u;
                    c.A1 = mem.ReadU32(c.A1 + 164u);
                    c.V1 = mem.ReadU32(c.GP + 1384u);
                    c.V0 = mem.ReadU16(c.A1 + 36u);
                    mem.WriteU16(c.GP + 1664u, (ushort)c.V0);
                    c.V0 = mem.ReadU16(c.A1 + 40u);
                    mem.WriteU16(c.GP + 1666u, (ushort)c.V0);
                    c.V0 = mem.ReadU16(c.A1 + 44u);
                    mem.WriteU16(c.GP + 1668u, (ushort)c.V0);
                    c.V0 = mem.ReadU16(c.S5 + 300u);
                    mem.WriteU16(c.GP + 1672u, (ushort)c.V0);
                    c.V0 = mem.ReadU16(c.S5 + 304u);
                    mem.WriteU16(c.GP + 1674u, (ushort)c.V0);
                    c.V0 = mem.ReadU16(c.S5 + 308u);
                    // Multiplying by 0x88888889, adding the dividend, shifting right by 4 and
                    // subtracting the sign divides count<<16 by 30, rounding toward zero. A count
                    // of 30 gives 65536: halfword 8 of the S5+1476 object becomes 512, and word
                    // 108 of the R+128 object becomes 131072.
                    c.A0 = 2290614272u;
                    mem.WriteU16(c.GP + 1676u, (ushort)c.V0);
                    c.V0 = mem.ReadU32(c.V1 + 1684u);
                    c.A0 = c.A0 | 34953u;
                    c.V0 = c.V0 << 16;
                    long v0a0_le = ((long)((int)(c.V0)) * (long)((int)(c.A0)));
                    c.LO = (uint)v0a0_le;
                    c.HI = (uint)(v0a0_le >> 32);
                    c.T2 = c.HI;
                    c.V1 = (c.T2 + c.V0);
                    c.V1 = (uint)((int)c.V1 >> 4);
                    c.V0 = (uint)((int)c.V0 >> 31);
                    c.A0 = (c.V1 - c.V0);
                    c.V1 = mem.ReadU32(c.S5 + 1476u);
                    c.V0 = (uint)((int)c.A0 >> 7);
                    mem.WriteU16(c.V1 + 8u, (ushort)c.V0);
                    c.V0 = 65536u;
                    c.V1 = mem.ReadU32(c.A1 + 128u);
                    c.V0 = (c.A0 + c.V0);
                    mem.WriteU32(c.V1 + 108u, c.V0);
                    goto L_ReloadBase;
                }
                // The count just reached zero, so bit 0x2000 of record word 1652 is cleared. If an
                // object is stored at S5+1476, its word 28 gains flag 8 and loses flag 1. The slot
                // is then zeroed so a later countdown can store a new one.
                c.V0 = mem.ReadU32(c.A0 + 1652u);
                c.V1 = 4294959103u;
                c.V0 = c.V0 & c.V1;
                mem.WriteU32(c.A0 + 1652u, c.V0);
                c.V1 = mem.ReadU32(c.S5 + 1476u);
                if (c.V1 != 0u) {
                    c.V0 = mem.ReadU32(c.V1 + 28u);
                    c.V0 = c.V0 | 8u;
                    mem.WriteU32(c.V1 + 28u, c.V0);
                    c.A0 = mem.ReadU32(c.S5 + 1476u);
                    c.V0 = mem.ReadU32(c.A0 + 28u);
                    c.V1 = 4294967294u;
                    c.V0 = c.V0 & c.V1;
                    mem.WriteU32(c.A0 + 28u, c.V0);
                    mem.WriteU32(c.S5 + 1476u, 0u);
                }
                L_ReloadBase:
                c.A0 = mem.ReadU32(c.GP + 1384u);
            }
            // func_8006CD00 runs only when record word 1628 is above 65536 (signed) and none of
            // bits 0x01FE0000 of record word 1652 are set.
            c.V1 = mem.ReadU32(c.A0 + 1628u);
            c.V0 = 65536u;
            c.V0 = (((int)(c.V0) < (int)(c.V1)) ? 1u : 0u);
            if (c.V0 == 0u) {
                c.V1 = 33423360u;
            } else {
                c.V1 = 33423360u;
                c.V0 = mem.ReadU32(c.A0 + 1652u);
                c.V0 = c.V0 & c.V1;
                if (c.V0 == 0u) {
                    c.RA = 2147919176u;
                    func_8006CD00(c, m);
                }
            }
            // Bit 0x200 of the word 8 bytes into the block at 2148466688 - 4580 is set if record
            // word 1660 is nonzero. If that word is zero, the bit is set when bit 0x100000 of word
            // 80 of the object at record offset 1328 is set, and cleared otherwise.
            c.V1 = mem.ReadU32(c.GP + 1384u);
            c.V0 = mem.ReadU32(c.V1 + 1660u);
            if (c.V0 == 0u) {
                c.V0 = mem.ReadU32(c.V1 + 1328u);
                c.V0 = mem.ReadU32(c.V0 + 80u);
                c.V1 = 1048576u;
                c.V0 = c.V0 & c.V1;
                if (c.V0 == 0u) {
                    c.V0 = 2148466688u;
                    goto L_ClearFlag;
                }
                c.V0 = 2148466688u;
            }
            c.V1 = 2148466688u;
            c.V1 = c.V1 - 4580u;
            c.V0 = mem.ReadU32(c.V1 + 8u);
            c.V0 = c.V0 | 512u;
            mem.WriteU32(c.V1 + 8u, c.V0);
            goto L_ClearHighBits;
            L_ClearFlag:
            c.V0 = c.V0 - 4580u;
            c.V1 = mem.ReadU32(c.V0 + 8u);
            c.A0 = 4294966783u;
            c.V1 = c.V1 & c.A0;
            mem.WriteU32(c.V0 + 8u, c.V1);
            L_ClearHighBits:
            c.A0 = mem.ReadU32(c.GP + 1384u);
            c.V1 = 4227792896u;
            c.V0 = mem.ReadU32(c.A0 + 1652u);
            c.V1 = c.V1 | 65535u;
            c.V0 = c.V0 & c.V1;
            mem.WriteU32(c.A0 + 1652u, c.V0);
            // Restores RA and S0 to S7 from SP+24 through SP+56 and releases the 64-byte frame. S1
            // to S3 and S5 to S7 are only read by this function, in the values they held on entry.
            c.RA = mem.ReadU32(c.SP + 56u);
            c.S7 = mem.ReadU32(c.SP + 52u);
            c.S6 = mem.ReadU32(c.SP + 48u);
            c.S5 = mem.ReadU32(c.SP + 44u);
            c.S4 = mem.ReadU32(c.SP + 40u);
            c.S3 = mem.ReadU32(c.SP + 36u);
            c.S2 = mem.ReadU32(c.SP + 32u);
            c.S1 = mem.ReadU32(c.SP + 28u);
            c.S0 = mem.ReadU32(c.SP + 24u);
            c.SP = (c.SP + 64u);
        }
    }
}
