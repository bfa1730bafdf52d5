/*
 * Steps a per-element state machine for up to six 488-byte records, each holding three 156-byte
 * elements, reading and writing memory through the CPU register context. func_80028410 walks the
 * records with S1, S3 and the counter S7, and handles a record only while bit 0 of its first byte
 * is set. For each of its three elements (index S4, pointers S2, S0 and S5) it calls func_80028710
 * and runs a per-state handler from a word table at 0x800C0000+21864. When the element's timer
 * halfword equals the current state's limit in the 4-byte table at S6, it runs an action from a
 * second table at 0x800C0000+21904 and advances the state. func_80028434 and func_80028480 enter
 * the same flow part way through an element, with registers and the 64-byte stack frame already
 * set up, and hand control back to func_80028434 or func_80028410 to continue the loops.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
#pragma warning disable CS0164, CS0219, CS8625

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80028410(CpuContext c, IMemory m)
        {
            // The memory interface is used as PSMemory for the byte, halfword and word accessors
            // below; the cast throws if another IMemory is passed.
            var mem = (PSMemory)m;
            while (true)
            {
                // Polled at the top of every record pass and again for every element in the inner
                // loop.
                Interrupts.Poll(c, m);
                // Bit 0 of the record's first byte gates it: when clear, only the loop pointers
                // advance. The action at 0x8002864C clears this bit, so a record that reaches it
                // is skipped on later calls.
                c.V0 = mem.ReadU8(c.S1);
                c.V0 = c.V0 & 1;
                if (c.V0 != 0)
                {
                    // Pointers for element 0; each moves 156 bytes per element, so element i's
                    // counter halfword is at S1+20+156i, its timer halfword at S1+22+156i (S0-5),
                    // its state byte at S1+26+156i (S0-1) and its block passed to func_80066E28 at
                    // S1+52+156i.
                    c.S4 = 0;
                    c.S2 = c.S1 + 20;
                    c.S0 = c.S1 + 27;
                    c.S5 = c.S1 + 52;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = 0x800F_0000;
                        // When this global word is exactly 1, every element skips func_80028710
                        // and all state handling and goes straight to func_800289A0 with A0 = S2;
                        // any other value runs the full step.
                        c.V1 = mem.ReadU32(c.V0 - 4496);
                        c.V0 = 1;
                        if (c.V1 == c.V0)
                        {
                            c.A0 = c.S2;
                        }
                        else
                        {
                            c.A0 = c.S2;
                            // func_80028710 gets the element's counter address in A0 and the
                            // record address plus 12 in A1; RA is set to the address the call
                            // returns to, as before every call below.
                            c.A1 = c.S1 + 12;
                            c.RA = 0x80028450;
                            func_80028710(c, m);
                            c.V1 = mem.ReadU8(c.S0 - 1);
                            // States 0..9 index the first jump table; a state of 10 or more skips
                            // the per-state handler and goes to the timer check with V0 =
                            // 0x800C0000.
                            c.V0 = (uint)(c.V1 < 10 ? 1 : 0);
                            if (c.V0 == 0)
                            {
                                c.V0 = 0x800C_0000;
                            }
                            else
                            {
                                c.V0 = 0x800C_0000;
                                c.V0 = c.V0 + 21864;
                                // Entry address is table base + state*4; for state 3 that is base
                                // + 12.
                                c.V1 = c.V1 << 2;
                                c.V1 = c.V1 + c.V0;
                                c.V0 = mem.ReadU32(c.V1);
                                // An entry matching none of these handler addresses is passed to
                                // Dispatcher.Call, and this method then returns without running
                                // anything after it.
                                switch (c.V0)
                                {
                                    case 0x8002_8480: goto l80028480;
                                    case 0x8002_8494: goto l80028494;
                                    case 0x8002_84A4: goto l800284A4;
                                    case 0x8002_8524: goto l80028524;
                                    case 0x8002_8558: goto l80028558;
                                    case 0x8002_8578: goto l80028578;
                                    case 0x8002_85B8: goto l800285B8;
                                    case 0x8002_85CC: goto l800285CC;
                                    case 0x8002_8600: goto l80028600;
                                    case 0x8002_8624: goto l80028624;
                                    case 0x8002_864C: goto l8002864C;
                                    case 0x8002_865C: goto l8002865C;
                                }
                                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                                return;
                                l80028480:
                                c.V0 = mem.ReadU16(c.S2);
                                c.V0 = c.V0 + 1;
                                mem.WriteU16(c.S2, (ushort)c.V0);
                                goto l80028578;
                                l80028494:
                                c.V0 = mem.ReadU8(c.S3 - 14);
                                if (c.V0 != 0)
                                {
                                    goto l80028578;
                                }
                                l800284A4:
                                c.RA = 0x800284AC;
                                func_800A43B8(c, m);
                                // The multiply-high by 0x55555556, minus the sign word, gives V0
                                // divided by 3 truncated toward zero, and A0 = V0 - 3*quotient is
                                // the remainder: for V0 = 7, HI is 2 and the sign word 0, so A0 =
                                // 7 - 6 = 1; for V0 = -7, HI is -3 and the sign word -1, quotient
                                // -2, A0 = -1.
                                c.V1 = 0x55550000;
                                c.V1 = c.V1 | 0x5556;
                                { long product = (long)(int)c.V0 * (long)(int)c.V1; c.LO = (uint)product; c.HI = (uint)(product >> 32); }
                                c.V1 = (uint)((int)c.V0 >> 31);
                                c.T0 = c.HI;
                                c.A0 = c.T0 - c.V1;
                                c.V1 = c.A0 << 1;
                                c.V1 = c.V1 + c.A0;
                                c.A0 = c.V0 - c.V1;
                                // A remainder equal to this element's own index S4 makes no copy,
                                // so for remainders 0..2 an element only takes values from another
                                // element of the same record.
                                if (c.A0 == c.S4)
                                {
                                    c.V0 = c.A0 << 2;
                                    goto l80028578;
                                }
                                // Builds 156*A0 from shifts: ((A0*4 + A0) << 3) - A0 is 39*A0, and
                                // << 2 makes 156*A0, the element stride; remainder 2 gives 312.
                                c.V0 = c.A0 << 2;
                                c.V0 = c.V0 + c.A0;
                                c.V0 = c.V0 << 3;
                                c.V0 = c.V0 - c.A0;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.S1;
                                // Copies the three words at offsets 52, 56 and 60 of the chosen
                                // element (its S5 block) into this element's words at S0+45, S0+49
                                // and S0+53.
                                c.V1 = mem.ReadU32(c.V0 + 52);
                                mem.WriteU32(c.S0 + 45, c.V1);
                                c.V1 = mem.ReadU32(c.V0 + 56);
                                mem.WriteU32(c.S0 + 49, c.V1);
                                c.V0 = mem.ReadU32(c.V0 + 60);
                                mem.WriteU32(c.S0 + 53, c.V0);
                                c.V0 = (uint)(short)mem.ReadU16(c.S3 - 2);
                                c.V0 = c.V0 - 512;
                                // The middle copied word is replaced by the sign-extended halfword
                                // at S3-2 minus 512; 100 becomes -412 (0xFFFFFE64).
                                mem.WriteU32(c.S0 + 49, c.V0);
                                goto l80028578;
                                l80028524:
                                c.V0 = mem.ReadU8(c.S0 - 1);
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.S6;
                                c.V0 = mem.ReadU16(c.V0);
                                c.V1 = (uint)(short)mem.ReadU16(c.S0 - 5);
                                c.V0 = c.V0 >> 1;
                                if (c.V1 != c.V0)
                                {
                                    c.A1 = 0;
                                }
                                else
                                {
                                    c.A1 = 0;
                                    c.A0 = mem.ReadU32(c.S3 - 8);
                                    c.A2 = c.A1;
                                    c.A3 = 1;
                                    c.RA = 0x80028558;
                                    func_8003BDC8(c, m);
                                }
                                l80028558:
                                c.V0 = mem.ReadU16(c.S2);
                                c.V0 = c.V0 - 5;
                                mem.WriteU16(c.S2, (ushort)c.V0);
                                c.V0 = c.V0 << 16;
                                if ((int)c.V0 < 0)
                                {
                                    mem.WriteU16(c.S2, (ushort)0);
                                }
                            }
                            l80028578:
                            c.A0 = mem.ReadU8(c.S0 - 1);
                            c.V1 = (uint)(short)mem.ReadU16(c.S0 - 5);
                            c.A1 = c.A0 << 2;
                            c.V0 = c.A1 + c.S6;
                            c.V0 = mem.ReadU16(c.V0);
                            if (c.V1 != c.V0)
                            {
                                c.V0 = (uint)(c.A0 < 10 ? 1 : 0);
                                goto nextElement;
                            }
                            // On a match, states 10 and above skip the second table and go
                            // straight to the state advance.
                            c.V0 = (uint)(c.A0 < 10 ? 1 : 0);
                            if (c.V0 == 0)
                            {
                                c.V0 = 0x800C_0000;
                                goto l8002865C;
                            }
                            c.V0 = 0x800C_0000;
                            // Second table, indexed by state*4 held in A1, picks the action run
                            // when the state ends; unmatched entries again go to Dispatcher.Call
                            // and end this method.
                            c.V0 = c.V0 + 21904;
                            c.V0 = c.A1 + c.V0;
                            c.V0 = mem.ReadU32(c.V0);
                            switch (c.V0)
                            {
                                case 0x8002_85B8: goto l800285B8;
                                case 0x8002_85CC: goto l800285CC;
                                case 0x8002_8600: goto l80028600;
                                case 0x8002_8624: goto l80028624;
                                case 0x8002_864C: goto l8002864C;
                                case 0x8002_865C: goto l8002865C;
                            }
                            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                            return;
                            // Action at 0x800285B8 runs only for element 0, others go straight to
                            // the state advance; it calls func_80066E28 with A0 = 56.
                            l800285B8:
                            if (c.S4 != 0)
                            {
                                goto l8002865C;
                            }
                            // Zero goes into the stack slot at SP+16, where the MIPS calling
                            // convention passes a fifth argument, before the shared call.
                            mem.WriteU32(c.SP + 16, 0);
                            c.A0 = 56;
                            goto callEffect;
                            l800285CC:
                            c.V1 = mem.ReadU8(c.S3 - 14);
                            c.V0 = 1;
                            if (c.V1 != c.V0)
                            {
                                c.V0 = 0x800F_0000;
                                goto l8002865C;
                            }
                            c.V0 = 0x800F_0000;
                            c.V1 = (uint)(short)mem.ReadU16(c.V0 - 5752);
                            c.V0 = c.V0 - 5752;
                            mem.WriteU32(c.S0 + 45, c.V1);
                            c.V1 = (uint)(short)mem.ReadU16(c.V0 + 2);
                            mem.WriteU32(c.S0 + 49, c.V1);
                            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 4);
                            mem.WriteU32(c.S0 + 53, c.V0);
                            goto l8002865C;
                            l80028600:
                            c.V0 = (uint)(short)mem.ReadU16(c.S3 - 4);
                            mem.WriteU32(c.S0 + 45, c.V0);
                            c.V0 = (uint)(short)mem.ReadU16(c.S3 - 2);
                            mem.WriteU32(c.S0 + 49, c.V0);
                            c.V0 = (uint)(short)mem.ReadU16(c.S3);
                            mem.WriteU32(c.S0 + 53, c.V0);
                            goto l8002865C;
                            // Action at 0x80028624: as 0x800285B8, element 0 only, but with A0 =
                            // 55; it falls into the shared call.
                            l80028624:
                            if (c.S4 != 0)
                            {
                                goto l8002865C;
                            }
                            mem.WriteU32(c.SP + 16, 0);
                            c.A0 = 55;
                            callEffect:
                            c.A1 = 0;
                            c.A2 = c.S5;
                            c.A3 = c.A1;
                            c.RA = 0x80028644;
                            func_80066E28(c, m);
                            goto l8002865C;
                            l8002864C:
                            c.V0 = mem.ReadU8(c.S1);
                            c.V0 = c.V0 & 254;
                            mem.WriteU8(c.S1, (byte)c.V0);
                            l8002865C:
                            c.V0 = mem.ReadU8(c.S0 - 1);
                            mem.WriteU16(c.S0 - 5, (ushort)0);
                            c.V0 = c.V0 + 1;
                            mem.WriteU8(c.S0 - 1, (byte)c.V0);
                            c.RA = 0x80028670;
                            // With V0 from func_800A43B8, S0+1 gets the new entry's byte 2 plus
                            // (V0 & (byte 2 >> 1)), which is between byte 2 and byte 2 plus half
                            // before the byte store: byte 2 = 8 and V0 = 13 give 13 & 4 = 4, so
                            // 12. S0 gets entry byte 3 as is.
                            func_800A43B8(c, m);
                            c.V1 = mem.ReadU8(c.S0 - 1);
                            c.V1 = c.V1 << 2;
                            c.V1 = c.V1 + c.S6;
                            c.A0 = mem.ReadU8(c.V1 + 2);
                            c.V1 = c.A0 >> 1;
                            c.V0 = c.V0 & c.V1;
                            c.V1 = mem.ReadU8(c.S0 - 1);
                            c.A0 = c.A0 + c.V0;
                            mem.WriteU8(c.S0 + 1, (byte)c.A0);
                            c.V1 = c.V1 << 2;
                            c.V1 = c.V1 + c.S6;
                            c.V0 = mem.ReadU8(c.V1 + 3);
                            mem.WriteU8(c.S0, (byte)c.V0);
                        }
                        nextElement:
                        c.A0 = c.S2;
                        c.RA = 0x800286B8;
                        func_800289A0(c, m);
                        c.S4 = c.S4 + 1;
                        c.S0 = c.S0 + 156;
                        c.S5 = c.S5 + 156;
                        // S4 runs 0, 1, 2, so each flagged record handles exactly three elements.
                        c.V0 = (uint)((int)c.S4 < 3 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        // S2 is advanced here on the continue path and again after the break, so
                        // either way it ends three strides past its start.
                        c.S2 = c.S2 + 156;
                    }
                    c.S2 = c.S2 + 156;
                }
                // S1 and S3 step 488 bytes per record; the loop continues while the incremented S7
                // stays below 6.
                c.S7 = c.S7 + 1;
                c.S3 = c.S3 + 488;
                c.V0 = (uint)((int)c.S7 < 6 ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                c.S1 = c.S1 + 488;
            }
            c.S1 = c.S1 + 488;
            // Restores RA and S0..S7 from the 64-byte frame and pops it; register values computed
            // during the loops do not survive.
            c.RA = mem.ReadU32(c.SP + 56);
            c.S7 = mem.ReadU32(c.SP + 52);
            c.S6 = mem.ReadU32(c.SP + 48);
            c.S5 = mem.ReadU32(c.SP + 44);
            c.S4 = mem.ReadU32(c.SP + 40);
            c.S3 = mem.ReadU32(c.SP + 36);
            c.S2 = mem.ReadU32(c.SP + 32);
            c.S1 = mem.ReadU32(c.SP + 28);
            c.S0 = mem.ReadU32(c.SP + 24);
            c.SP = c.SP + 64;
        }

        /// <summary>
        /// Continues func_80028410's element loop from its top; it sets up no pointers or frame of
        /// its own and relies on S0..S7 and the stack frame being exactly as that loop leaves them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80028434(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // Entering mid-loop at 0x80028434
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = 0x800F_0000;
                c.V1 = mem.ReadU32(c.V0 - 4496);
                c.V0 = 1;
                // Same global-word gate: a value of 1 sends the element straight to func_800289A0.
                if (c.V1 == c.V0)
                {
                    c.A0 = c.S2;
                }
                else
                {
                    c.A0 = c.S2;
                    c.A1 = c.S1 + 12;
                    c.RA = 0x80028450;
                    func_80028710(c, m);
                    c.V1 = mem.ReadU8(c.S0 - 1);
                    c.V0 = (uint)(c.V1 < 10 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        c.V0 = 0x800C_0000;
                    }
                    else
                    {
                        c.V0 = 0x800C_0000;
                        c.V0 = c.V0 + 21864;
                        c.V1 = c.V1 << 2;
                        c.V1 = c.V1 + c.V0;
                        c.V0 = mem.ReadU32(c.V1);
                        // Same first jump table indexed by state; unmatched entries leave through
                        // Dispatcher.Call and this method returns.
                        switch (c.V0)
                        {
                            case 0x8002_8480: goto l80028480;
                            case 0x8002_8494: goto l80028494;
                            case 0x8002_84A4: goto l800284A4;
                            case 0x8002_8524: goto l80028524;
                            case 0x8002_8558: goto l80028558;
                            case 0x8002_8578: goto l80028578;
                            case 0x8002_85B8: goto l800285B8;
                            case 0x8002_85CC: goto l800285CC;
                            case 0x8002_8600: goto l80028600;
                            case 0x8002_8624: goto l80028624;
                            case 0x8002_864C: goto l8002864C;
                            case 0x8002_865C: goto l8002865C;
                        }
                        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                        return;
                        l80028480:
                        c.V0 = mem.ReadU16(c.S2);
                        c.V0 = c.V0 + 1;
                        mem.WriteU16(c.S2, (ushort)c.V0);
                        goto l80028578;
                        l80028494:
                        c.V0 = mem.ReadU8(c.S3 - 14);
                        if (c.V0 != 0)
                        {
                            goto l80028578;
                        }
                        l800284A4:
                        c.RA = 0x800284AC;
                        func_800A43B8(c, m);
                        // Remainder of V0 by 3 through the multiply-high, as traced in
                        // func_80028410; a result equal to S4 skips the copy from the other
                        // element.
                        c.V1 = 0x55550000;
                        c.V1 = c.V1 | 0x5556;
                        { long product = (long)(int)c.V0 * (long)(int)c.V1; c.LO = (uint)product; c.HI = (uint)(product >> 32); }
                        c.V1 = (uint)((int)c.V0 >> 31);
                        c.T0 = c.HI;
                        c.A0 = c.T0 - c.V1;
                        c.V1 = c.A0 << 1;
                        c.V1 = c.V1 + c.A0;
                        c.A0 = c.V0 - c.V1;
                        if (c.A0 == c.S4)
                        {
                            c.V0 = c.A0 << 2;
                            goto l80028578;
                        }
                        c.V0 = c.A0 << 2;
                        c.V0 = c.V0 + c.A0;
                        c.V0 = c.V0 << 3;
                        c.V0 = c.V0 - c.A0;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.S1;
                        c.V1 = mem.ReadU32(c.V0 + 52);
                        mem.WriteU32(c.S0 + 45, c.V1);
                        c.V1 = mem.ReadU32(c.V0 + 56);
                        mem.WriteU32(c.S0 + 49, c.V1);
                        c.V0 = mem.ReadU32(c.V0 + 60);
                        mem.WriteU32(c.S0 + 53, c.V0);
                        c.V0 = (uint)(short)mem.ReadU16(c.S3 - 2);
                        c.V0 = c.V0 - 512;
                        mem.WriteU32(c.S0 + 49, c.V0);
                        goto l80028578;
                        l80028524:
                        c.V0 = mem.ReadU8(c.S0 - 1);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.S6;
                        c.V0 = mem.ReadU16(c.V0);
                        c.V1 = (uint)(short)mem.ReadU16(c.S0 - 5);
                        c.V0 = c.V0 >> 1;
                        if (c.V1 != c.V0)
                        {
                            c.A1 = 0;
                        }
                        else
                        {
                            c.A1 = 0;
                            c.A0 = mem.ReadU32(c.S3 - 8);
                            c.A2 = c.A1;
                            c.A3 = 1;
                            c.RA = 0x80028558;
                            func_8003BDC8(c, m);
                        }
                        l80028558:
                        c.V0 = mem.ReadU16(c.S2);
                        c.V0 = c.V0 - 5;
                        mem.WriteU16(c.S2, (ushort)c.V0);
                        c.V0 = c.V0 << 16;
                        if ((int)c.V0 < 0)
                        {
                            mem.WriteU16(c.S2, (ushort)0);
                        }
                    }
                    l80028578:
                    c.A0 = mem.ReadU8(c.S0 - 1);
                    // Timer check against the state's limit; a mismatch goes straight to
                    // func_800289A0.
                    c.V1 = (uint)(short)mem.ReadU16(c.S0 - 5);
                    c.A1 = c.A0 << 2;
                    c.V0 = c.A1 + c.S6;
                    c.V0 = mem.ReadU16(c.V0);
                    if (c.V1 != c.V0)
                    {
                        c.V0 = (uint)(c.A0 < 10 ? 1 : 0);
                        goto nextElement;
                    }
                    c.V0 = (uint)(c.A0 < 10 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        c.V0 = 0x800C_0000;
                        goto l8002865C;
                    }
                    c.V0 = 0x800C_0000;
                    c.V0 = c.V0 + 21904;
                    c.V0 = c.A1 + c.V0;
                    c.V0 = mem.ReadU32(c.V0);
                    // On a match below state 10, the second table picks among the same six
                    // actions.
                    switch (c.V0)
                    {
                        case 0x8002_85B8: goto l800285B8;
                        case 0x8002_85CC: goto l800285CC;
                        case 0x8002_8600: goto l80028600;
                        case 0x8002_8624: goto l80028624;
                        case 0x8002_864C: goto l8002864C;
                        case 0x8002_865C: goto l8002865C;
                    }
                    ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    return;
                    l800285B8:
                    if (c.S4 != 0)
                    {
                        goto l8002865C;
                    }
                    mem.WriteU32(c.SP + 16, 0);
                    c.A0 = 56;
                    goto callEffect;
                    l800285CC:
                    c.V1 = mem.ReadU8(c.S3 - 14);
                    c.V0 = 1;
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 0x800F_0000;
                        goto l8002865C;
                    }
                    c.V0 = 0x800F_0000;
                    c.V1 = (uint)(short)mem.ReadU16(c.V0 - 5752);
                    c.V0 = c.V0 - 5752;
                    mem.WriteU32(c.S0 + 45, c.V1);
                    c.V1 = (uint)(short)mem.ReadU16(c.V0 + 2);
                    mem.WriteU32(c.S0 + 49, c.V1);
                    c.V0 = (uint)(short)mem.ReadU16(c.V0 + 4);
                    mem.WriteU32(c.S0 + 53, c.V0);
                    goto l8002865C;
                    l80028600:
                    c.V0 = (uint)(short)mem.ReadU16(c.S3 - 4);
                    mem.WriteU32(c.S0 + 45, c.V0);
                    c.V0 = (uint)(short)mem.ReadU16(c.S3 - 2);
                    mem.WriteU32(c.S0 + 49, c.V0);
                    c.V0 = (uint)(short)mem.ReadU16(c.S3);
                    mem.WriteU32(c.S0 + 53, c.V0);
                    goto l8002865C;
                    l80028624:
                    if (c.S4 != 0)
                    {
                        goto l8002865C;
                    }
                    mem.WriteU32(c.SP + 16, 0);
                    c.A0 = 55;
                    callEffect:
                    c.A1 = 0;
                    c.A2 = c.S5;
                    c.A3 = c.A1;
                    c.RA = 0x80028644;
                    func_80066E28(c, m);
                    goto l8002865C;
                    l8002864C:
                    c.V0 = mem.ReadU8(c.S1);
                    c.V0 = c.V0 & 254;
                    mem.WriteU8(c.S1, (byte)c.V0);
                    l8002865C:
                    c.V0 = mem.ReadU8(c.S0 - 1);
                    mem.WriteU16(c.S0 - 5, (ushort)0);
                    c.V0 = c.V0 + 1;
                    mem.WriteU8(c.S0 - 1, (byte)c.V0);
                    c.RA = 0x80028670;
                    func_800A43B8(c, m);
                    c.V1 = mem.ReadU8(c.S0 - 1);
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 + c.S6;
                    c.A0 = mem.ReadU8(c.V1 + 2);
                    c.V1 = c.A0 >> 1;
                    c.V0 = c.V0 & c.V1;
                    c.V1 = mem.ReadU8(c.S0 - 1);
                    c.A0 = c.A0 + c.V0;
                    mem.WriteU8(c.S0 + 1, (byte)c.A0);
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 + c.S6;
                    c.V0 = mem.ReadU8(c.V1 + 3);
                    mem.WriteU8(c.S0, (byte)c.V0);
                }
                nextElement:
                c.A0 = c.S2;
                c.RA = 0x800286B8;
                func_800289A0(c, m);
                // After three elements the loop ends and the record pointers advance below.
                c.S4 = c.S4 + 1;
                c.S0 = c.S0 + 156;
                c.S5 = c.S5 + 156;
                c.V0 = (uint)((int)c.S4 < 3 ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                c.S2 = c.S2 + 156;
            }
            c.S2 = c.S2 + 156;
            c.S7 = c.S7 + 1;
            c.S3 = c.S3 + 488;
            c.V0 = (uint)((int)c.S7 < 6 ? 1 : 0);
            // With records left, control moves to func_80028410 for the next record, whose flag
            // byte is checked afresh; the return keeps this method from restoring the frame a
            // second time, since func_80028410 restores it at its own end.
            if (c.V0 != 0)
            {
                c.S1 = c.S1 + 488;
                func_80028410(c, m);
                return;
            }
            c.S1 = c.S1 + 488;
            // Last record done: restore the saved registers and pop the frame.
            c.RA = mem.ReadU32(c.SP + 56);
            c.S7 = mem.ReadU32(c.SP + 52);
            c.S6 = mem.ReadU32(c.SP + 48);
            c.S5 = mem.ReadU32(c.SP + 44);
            c.S4 = mem.ReadU32(c.SP + 40);
            c.S3 = mem.ReadU32(c.SP + 36);
            c.S2 = mem.ReadU32(c.SP + 32);
            c.S1 = mem.ReadU32(c.SP + 28);
            c.S0 = mem.ReadU32(c.SP + 24);
            c.SP = c.SP + 64;
        }

        /// <summary>
        /// Finishes one element whose state handler is the counter increment at 0x80028480, with no
        /// loop of its own, then continues the loops through func_80028434 or func_80028410 using
        /// the registers and frame already set by func_80028410.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80028480(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // Entering mid-loop at 0x80028480
            c.V0 = mem.ReadU16(c.S2);
            c.V0 = c.V0 + 1;
            mem.WriteU16(c.S2, (ushort)c.V0);
            c.A0 = mem.ReadU8(c.S0 - 1);
            c.V1 = (uint)(short)mem.ReadU16(c.S0 - 5);
            c.A1 = c.A0 << 2;
            c.V0 = c.A1 + c.S6;
            c.V0 = mem.ReadU16(c.V0);
            // On a mismatch only V0 is set, and the element goes straight to func_800289A0.
            if (c.V1 != c.V0)
            {
                c.V0 = (uint)(c.A0 < 10 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)(c.A0 < 10 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = 0x800C_0000;
                }
                else
                {
                    c.V0 = 0x800C_0000;
                    c.V0 = c.V0 + 21904;
                    c.V0 = c.A1 + c.V0;
                    c.V0 = mem.ReadU32(c.V0);
                    // Timer matched with state below 10: the action comes from the second table,
                    // and unmatched entries go to Dispatcher.Call.
                    switch (c.V0)
                    {
                        case 0x8002_85B8: goto l800285B8;
                        case 0x8002_85CC: goto l800285CC;
                        case 0x8002_8600: goto l80028600;
                        case 0x8002_8624: goto l80028624;
                        case 0x8002_864C: goto l8002864C;
                        case 0x8002_865C: goto l8002865C;
                    }
                    ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    return;
                    l800285B8:
                    if (c.S4 != 0)
                    {
                        goto l8002865C;
                    }
                    mem.WriteU32(c.SP + 16, 0);
                    c.A0 = 56;
                    goto callEffect;
                    l800285CC:
                    c.V1 = mem.ReadU8(c.S3 - 14);
                    c.V0 = 1;
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 0x800F_0000;
                        goto l8002865C;
                    }
                    c.V0 = 0x800F_0000;
                    c.V1 = (uint)(short)mem.ReadU16(c.V0 - 5752);
                    c.V0 = c.V0 - 5752;
                    mem.WriteU32(c.S0 + 45, c.V1);
                    c.V1 = (uint)(short)mem.ReadU16(c.V0 + 2);
                    mem.WriteU32(c.S0 + 49, c.V1);
                    c.V0 = (uint)(short)mem.ReadU16(c.V0 + 4);
                    mem.WriteU32(c.S0 + 53, c.V0);
                    goto l8002865C;
                    l80028600:
                    c.V0 = (uint)(short)mem.ReadU16(c.S3 - 4);
                    mem.WriteU32(c.S0 + 45, c.V0);
                    c.V0 = (uint)(short)mem.ReadU16(c.S3 - 2);
                    mem.WriteU32(c.S0 + 49, c.V0);
                    c.V0 = (uint)(short)mem.ReadU16(c.S3);
                    mem.WriteU32(c.S0 + 53, c.V0);
                    goto l8002865C;
                    l80028624:
                    if (c.S4 != 0)
                    {
                        goto l8002865C;
                    }
                    mem.WriteU32(c.SP + 16, 0);
                    c.A0 = 55;
                    callEffect:
                    c.A1 = 0;
                    c.A2 = c.S5;
                    c.A3 = c.A1;
                    c.RA = 0x80028644;
                    func_80066E28(c, m);
                    goto l8002865C;
                    l8002864C:
                    c.V0 = mem.ReadU8(c.S1);
                    c.V0 = c.V0 & 254;
                    mem.WriteU8(c.S1, (byte)c.V0);
                }
                l8002865C:
                c.V0 = mem.ReadU8(c.S0 - 1);
                mem.WriteU16(c.S0 - 5, (ushort)0);
                c.V0 = c.V0 + 1;
                mem.WriteU8(c.S0 - 1, (byte)c.V0);
                c.RA = 0x80028670;
                func_800A43B8(c, m);
                c.V1 = mem.ReadU8(c.S0 - 1);
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.S6;
                c.A0 = mem.ReadU8(c.V1 + 2);
                c.V1 = c.A0 >> 1;
                c.V0 = c.V0 & c.V1;
                c.V1 = mem.ReadU8(c.S0 - 1);
                c.A0 = c.A0 + c.V0;
                mem.WriteU8(c.S0 + 1, (byte)c.A0);
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.S6;
                c.V0 = mem.ReadU8(c.V1 + 3);
                mem.WriteU8(c.S0, (byte)c.V0);
            }
            c.A0 = c.S2;
            c.RA = 0x800286B8;
            func_800289A0(c, m);
            c.S4 = c.S4 + 1;
            c.S0 = c.S0 + 156;
            c.S5 = c.S5 + 156;
            c.V0 = (uint)((int)c.S4 < 3 ? 1 : 0);
            // Elements left in this record: continue with func_80028434 and return, so the frame
            // is restored only once, by that method.
            if (c.V0 != 0)
            {
                c.S2 = c.S2 + 156;
                func_80028434(c, m);
                return;
            }
            c.S2 = c.S2 + 156;
            c.S7 = c.S7 + 1;
            c.S3 = c.S3 + 488;
            c.V0 = (uint)((int)c.S7 < 6 ? 1 : 0);
            // Records left: continue with func_80028410, which checks the next record's flag byte.
            if (c.V0 != 0)
            {
                c.S1 = c.S1 + 488;
                func_80028410(c, m);
                return;
            }
            c.S1 = c.S1 + 488;
            // No records left: restore RA and S0..S7 and pop the 64-byte frame.
            c.RA = mem.ReadU32(c.SP + 56);
            c.S7 = mem.ReadU32(c.SP + 52);
            c.S6 = mem.ReadU32(c.SP + 48);
            c.S5 = mem.ReadU32(c.SP + 44);
            c.S4 = mem.ReadU32(c.SP + 40);
            c.S3 = mem.ReadU32(c.SP + 36);
            c.S2 = mem.ReadU32(c.SP + 32);
            c.S1 = mem.ReadU32(c.SP + 28);
            c.S0 = mem.ReadU32(c.SP + 24);
            c.SP = c.SP + 64;
        }
    }
}
