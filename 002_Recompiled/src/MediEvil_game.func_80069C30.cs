/*
 * Advances a step-by-step state machine whose state is a halfword at offset 0x6A0 of the record
 * addressed by the word at GP+0x568, then runs a countdown and some flag updates for that record.
 * The pointer at record+0x530 is cached at 0x1F8000A4 and read back by most later steps; if it is
 * zero, only the flag updates at the end run. In the loop, a state below 9 picks its handler
 * through a table of code addresses at 0x800C6338. The loop runs again whenever a handler changes
 * the state, so several states can be processed in one call. Handlers keep state from one call to
 * the next in 16.16 words at 0x800F093C–0x800F0954 and at GP+0x690/0x694/0x698. A setup handler
 * fills these words, and the two stepping handlers use them up over 40 calls.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80069C30(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if m is not a PSMemory, so every caller must
            // pass one.
            PSMemory a = (PSMemory)m;
            // The scratch 64-bit value e holds signed products. The code splits each one into c.LO
            // and c.HI, which are the low and high 32-bit words.
            long e;
            // 1384 equals 0x568, so this loads the same record pointer that later steps reload
            // from GP+0x568. Those steps reload it because the calls in between reuse the argument
            // registers.
            c.A0 = a.ReadU32((uint)(c.GP + 1384));
            // Opens a 0x40-byte stack frame and saves RA and S0–S7 at SP+0x18..0x38; the end of
            // the method restores them. The slot at SP+0x10 carries the fifth argument to
            // func_80066E28.
            c.SP = c.SP - 0x40;
            a.WriteU32(c.SP + 0x38, c.RA);
            a.WriteU32(c.SP + 0x34, c.S7);
            a.WriteU32(c.SP + 0x30, c.S6);
            a.WriteU32(c.SP + 0x2C, c.S5);
            a.WriteU32(c.SP + 0x28, c.S4);
            a.WriteU32(c.SP + 0x24, c.S3);
            a.WriteU32(c.SP + 0x20, c.S2);
            a.WriteU32(c.SP + 0x1C, c.S1);
            a.WriteU32(c.SP + 0x18, c.S0);
            // The record's pointer at +0x530 is copied to 0x1F8000A4. From here on, "the object"
            // means whatever that word points to.
            c.V0 = a.ReadU32((uint)c.A0 + 0x530);
            c.At = 0x1F800000;
            a.WriteU32((uint)(c.At + 0xA4), c.V0);
            // A null object skips straight to the final flag updates at the end of the method.
            if (c.V0 != 0x0) {
                // S5 keeps the word at object+0x90 for the timer section after the loop. That
                // section reads and writes S5+0x5C4 and S5+0x12C..0x134.
                c.S5 = a.ReadU32((uint)c.V0 + 0x90);
                // Sets record+0x670 to the OR of +0x66C and +0x674, then clears +0x66C. The reads
                // come before the clear, so no bits of +0x66C are lost.
                c.V0 = a.ReadU32((uint)c.A0 + 0x66C);
                c.V1 = a.ReadU32((uint)c.A0 + 0x674);
                a.WriteU32((uint)c.A0 + 0x66C, 0x0);
                c.V0 = unchecked((uint)(c.V0) | (uint)(c.V1));
                a.WriteU32((uint)c.A0 + 0x670, c.V0);
                c.V0 = 0x800F0000;
                // S0 = 0x800F0000 − 0x11E4 = 0x800EEE1C. The same base is used for S6 in the loop
                // and for the 0x200 flag word at the end.
                c.S0 = unchecked((uint)(c.V0 - 0x11E4));
                c.V0 = a.ReadU32((uint)(c.S0 + 0x24));
                c.V1 = a.ReadU32((uint)(c.S0 + 0x28));
                // Makes the word at base+0x28 follow base+0x24. When it changes away from zero,
                // func_8006A6A0 is called first with A0 = 0, and +0x24 is read again because the
                // call may have changed it.
                if (c.V0 != c.V1) {
                    if (c.V1 == 0x0) {
                        c.A0 = 0x0;
                        c.RA = 0x80069CB4;
                        func_8006A6A0(c, m);
                        c.V0 = a.ReadU32((uint)(c.S0 + 0x24));
                    }
                    a.WriteU32((uint)(c.S0 + 0x28), c.V0);
                }
                c.V0 = 0x1F800000;
                c.V0 = a.ReadU32((uint)c.V0 + 0xA4);
                c.V0 = (uint)(sbyte)a.ReadU8((uint)c.V0 + 0x36);
                // The signed byte at object+0x36 decides the path. A value below −1 (for example
                // −2) enters the state loop. Any value of −1 or more, for example 0xFF read as −1,
                // calls func_8006B104 and skips the loop.
                c.V0 = (int)c.V0 < -1 ? 1U : 0U;
                if (c.V0 != 0x0) {
                    c.V0 = 0x800F0000;
                } else {
                    c.V0 = 0x800F0000;
                    c.RA = 0x80069CE8;
                    func_8006B104(c, m);
                    goto L_AfterStateLoop;
                }
                // S6 = 0x800EEE1C, S1 = 0x800F093C and S2 = 0x800F094C. Because S3+0x93C equals S1
                // and S7+0x94C equals S2, writes through either form reach the same words.
                c.S6 = unchecked((uint)(c.V0 - 0x11E4));
                c.S3 = 0x800F0000;
                c.S1 = unchecked((uint)(c.S3 + 0x93C));
                c.S7 = 0x800F0000;
                c.S2 = unchecked((uint)(c.S7 + 0x94C));
                // Each pass handles the current state once. The check after the handlers decides
                // whether to run again.
                do {
                    // Interrupts are polled once per pass, before the state is read.
                    Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32((uint)c.GP + 0x568);
                    // S4 keeps the state value this pass started with, so the end of the pass can
                    // tell whether a handler changed it.
                    c.S4 = a.ReadU16((uint)c.V0 + 0x6A0);
                    // States 0–8 index 4-byte entries in the table at 0x800C6338; state 3, for
                    // example, reads 0x800C6344. A state of 9 or more runs no handler and goes
                    // straight to the check, which ends the loop.
                    c.V0 = c.S4 < 0x9 ? 1U : 0U;
                    if (c.V0 == 0x0) {
                        c.V0 = 0x800C0000;
                    } else {
                        c.V0 = 0x800C0000;
                        c.V0 = unchecked((uint)(c.V0 + 0x6338));
                        c.V1 = c.S4 << 2;
                        c.V1 = unchecked((uint)(c.V1 + c.V0));
                        c.V0 = a.ReadU32((uint)c.V1);
                        switch (c.V0) {
                            case 0x80069D3C: goto L_80069D3C;
                            case 0x80069FC4: goto L_80069FC4;
                            case 0x80069FE0: goto L_80069FE0;
                            case 0x8006A0C4: goto L_8006A0C4;
                            case 0x8006A1E0: goto L_8006A1E0;
                            case 0x8006A210: goto L_8006A210;
                            case 0x8006A24C: goto L_8006A24C;
                            case 0x8006A328: goto L_8006A328;
                            case 0x8006A354: goto L_8006A354;
                            // A table entry that matches none of the known handler addresses is
                            // passed to Dispatcher.Call, and the method returns at once.
                            default:
                                Dispatcher.Call(c, m, c.V0);
                                return;
                        }
                    // Does nothing until bit 0x100000 of object+0x54 is set. The transition path
                    // is taken when record+4 is 0 and bit 0x80 of S6+0x2C is clear, or when bit
                    // 0x2 of record+0x6E8 is set. Otherwise control goes to the direction check.
                    L_80069D3C:
                        c.V0 = 0x1F800000;
                        c.V0 = a.ReadU32((uint)c.V0 + 0xA4);
                        c.V0 = a.ReadU32((uint)c.V0 + 0x54);
                        c.V1 = 0x100000;
                        c.V0 = unchecked((uint)(c.V0 & c.V1));
                        if (c.V0 == 0x0) goto L_CheckState;
                        c.V1 = a.ReadU32((uint)c.GP + 0x568);
                        c.V0 = a.ReadU32((uint)c.V1 + 0x4);
                        if (c.V0 == 0x0) {
                            c.V0 = a.ReadU32((uint)c.S6 + 0x2C);
                            c.V0 = unchecked((uint)(c.V0 & 0x80));
                            if (c.V0 == 0x0) {
                                c.A0 = 0x3;
                                goto L_StartTransition;
                            }
                            c.A0 = 0x3;
                        }
                        c.V0 = a.ReadU32((uint)c.V1 + 0x6E8);
                        c.V0 = unchecked((uint)(c.V0 & 0x2));
                        if (c.V0 == 0x0) {
                            c.A0 = 0x3;
                            goto L_CheckDirection;
                        }
                        c.A0 = 0x3;
                    // Calls func_8004E7B0(3, 1, 0x28), sets bit 0x80 in both 0x800EEE24 and
                    // object+0x50, and moves to state 1.
                    L_StartTransition:
                        c.A1 = 0x1;
                        c.A2 = 0x28;
                        c.RA = 0x80069DA8;
                        func_8004E7B0(c, m);
                        c.V0 = a.ReadU32((uint)c.S6 + 0x8);
                        c.V1 = 0x1F800000;
                        c.V1 = a.ReadU32((uint)c.V1 + 0xA4);
                        c.V0 = unchecked((uint)(c.V0 | 0x80));
                        a.WriteU32((uint)c.S6 + 0x8, c.V0);
                        c.V0 = a.ReadU32((uint)c.V1 + 0x50);
                        c.V0 = unchecked((uint)(c.V0 | 0x80));
                        a.WriteU32((uint)c.V1 + 0x50, c.V0);
                        c.V1 = a.ReadU32((uint)c.GP + 0x568);
                        c.V0 = 0x1;
                        a.WriteU16((uint)c.V1 + 0x6A0, (ushort)(c.V0));
                        goto L_CheckState;
                    // If the halfword at record+0x6A2 is not 1 and func_8006AA94(1) returns 1, the
                    // state becomes 5. Otherwise this sets up a 40-step move toward the target
                    // halfwords at record+0x6DA/0x6DC/0x6DE.
                    L_CheckDirection:
                        c.V0 = a.ReadU16((uint)c.V1 + 0x6A2);
                        c.S0 = 0x1;
                        if (c.V0 != c.S0) {
                            c.A0 = c.S0;
                            c.RA = 0x80069DF4;
                            func_8006AA94(c, m);
                            if (c.V0 == c.S0) goto L_SetState5;
                        }
                        c.V0 = 0x1F800000;
                        c.V0 = a.ReadU32((uint)c.V0 + 0xA4);
                        c.V0 = a.ReadU32((uint)c.V0 + 0x80);
                        // GP+0x698 is reset as the step counter. GP+0x690 becomes a 16.16 copy of
                        // the signed halfword at (object+0x80)+0x42, which the stepping states add
                        // to.
                        c.V0 = (uint)(short)(a.ReadU16((uint)c.V0 + 0x42));
                        a.WriteU32((uint)(c.GP + 0x698), 0x0);
                        c.V0 = unchecked((uint)(c.V0 << 16));
                        a.WriteU32((uint)(c.GP + 0x690), c.V0);
                        c.A0 = 0x24;
                        c.RA = 0x80069E28;
                        func_8006A77C(c, m);
                        c.A1 = a.ReadU32((uint)(c.GP + 0x568));
                        c.A2 = 0x1F800000;
                        c.A2 = a.ReadU32((uint)c.A2 + 0xA4);
                        // The squared distance in the plane is (s16 +0x6DA − object+0x24)² + (s16
                        // +0x6DE − object+0x2C)², built from the low words of two signed
                        // multiplies.
                        c.T0 = (uint)(short)(a.ReadU16((uint)c.A1 + 0x6DA));
                        c.A3 = a.ReadU32((uint)c.A2 + 0x24);
                        c.V0 = unchecked(c.T0 - c.A3);
                        e = (long)(int)c.V0 * (int)c.V0;
                        c.LO = (uint)(e);
                        c.HI = (uint)(e >> 32);
                        c.V1 = a.ReadU32((uint)c.A2 + 0x2C);
                        c.V0 = (uint)(short)(a.ReadU16((uint)c.A1 + 0x6DE));
                        c.A0 = c.LO;
                        c.V0 = unchecked(c.V0 - c.V1);
                        e = (long)(int)c.V0 * (int)c.V0;
                        c.LO = (uint)(e);
                        c.HI = (uint)(e >> 32);
                        c.V0 = 0x1D0000;
                        // The threshold is 0x1DE83F = 1959999. A distance of 1400 or more (1400² =
                        // 1960000) takes the far branch; anything shorter takes the near branch.
                        c.V0 = unchecked(c.V0 | 0xE83F);
                        c.V1 = c.LO;
                        c.A0 = unchecked(c.A0 + c.V1);
                        c.V0 = (int)c.V0 < (int)c.A0 ? 1U : 0U;
                        if (c.V0 != 0x0) {
                            c.V0 = unchecked(c.T0 << 16);
                        } else {
                            // In the near branch, the current position goes into S1+0/4/8 as 16.16
                            // values. S2+0 and S2+8 get per-step increments, and S2+4 gets the
                            // height offset s16 +0x6DC − (object+0x28 + 300). The state becomes 2.
                            c.V0 = unchecked(c.T0 << 16);
                            c.V0 = unchecked(c.A3 << 16);
                            a.WriteU32((uint)(c.S3 + 0x93C), c.V0);
                            c.V0 = a.ReadU32((uint)c.A2 + 0x28);
                            c.V0 = unchecked(c.V0 << 16);
                            a.WriteU32((uint)(c.S1 + 0x4), c.V0);
                            c.V0 = a.ReadU32((uint)c.A2 + 0x2C);
                            c.A0 = 0x66660000;
                            c.V0 = unchecked(c.V0 << 16);
                            a.WriteU32((uint)(c.S1 + 0x8), c.V0);
                            c.V0 = (uint)(short)(a.ReadU16((uint)c.A1 + 0x6DA));
                            c.V1 = a.ReadU32((uint)c.A2 + 0x24);
                            c.A0 = unchecked(c.A0 | 0x6667);
                            c.V0 = unchecked(c.V0 - c.V1);
                            c.V0 = unchecked(c.V0 << 16);
                            // This divides by 80: HI of x·0x66666667 shifted right by 5, minus the
                            // sign bit, rounds toward zero. For a difference of 100, 100<<16 =
                            // 6553600, which gives 81920 = 0x14000. Forty such steps add 50, half
                            // the difference.
                            e = (long)(int)c.V0 * (int)c.A0;
                            c.LO = (uint)(e);
                            c.HI = (uint)(e >> 32);
                            c.V0 = (uint)((int)c.V0 >> 31);
                            c.T2 = c.HI;
                            c.V1 = (uint)((int)c.T2 >> 5);
                            c.V1 = unchecked(c.V1 - c.V0);
                            a.WriteU32((uint)c.S7 + 0x94C, c.V1);
                            c.V0 = a.ReadU32((uint)c.A2 + 0x28);
                            c.V1 = (uint)(short)(a.ReadU16((uint)c.A1 + 0x6DC));
                            c.V0 = unchecked(c.V0 + 0x12C);
                            c.V1 = unchecked(c.V1 - c.V0);
                            a.WriteU32((uint)(c.S2 + 0x4), c.V1);
                            c.V0 = (uint)(short)(a.ReadU16((uint)c.A1 + 0x6DE));
                            c.V1 = a.ReadU32((uint)c.A2 + 0x2C);
                            c.V0 = unchecked(c.V0 - c.V1);
                            c.V0 = unchecked(c.V0 << 16);
                            e = (long)(int)c.V0 * (int)c.A0;
                            c.LO = (uint)(e);
                            c.HI = (uint)(e >> 32);
                            c.V0 = (uint)((int)c.V0 >> 31);
                            c.T2 = c.HI;
                            c.V1 = (uint)((int)c.T2 >> 5);
                            c.V1 = unchecked(c.V1 - c.V0);
                            a.WriteU32((uint)(c.S2 + 0x8), c.V1);
                            c.V0 = a.ReadU32((uint)c.A2 + 0x80);
                            c.V1 = (uint)(short)(a.ReadU16((uint)c.A1 + 0x6E0));
                            c.A0 = (uint)(short)(a.ReadU16((uint)c.V0 + 0x42));
                            c.V0 = 0x2;
                            a.WriteU16((uint)c.A1 + 0x6A0, (ushort)(c.V0));
                            c.V1 = unchecked(c.V1 - c.A0);
                            // In the near branch the angle difference (s16 +0x6E0 − current angle)
                            // is halved with an arithmetic shift. For example, −7 becomes −4.
                            c.V1 = (uint)((int)c.V1 >> 1);
                            goto L_StoreAngle;
                        }
                        // In the far branch, S1 is placed at the target with height +0x6DC − 600.
                        // The per-step increments are zero, S2+4 is 600 and the state becomes 3,
                        // so the stepping starts right at the target.
                        a.WriteU32((uint)(c.S3 + 0x93C), c.V0);
                        c.V0 = (uint)(short)(a.ReadU16((uint)c.A1 + 0x6DC));
                        c.V0 = unchecked(c.V0 - 0x258);
                        c.V0 = unchecked(c.V0 << 16);
                        a.WriteU32((uint)(c.S1 + 0x4), c.V0);
                        c.V1 = (uint)(short)(a.ReadU16((uint)c.A1 + 0x6DE));
                        c.V0 = 0x258;
                        a.WriteU32((uint)c.S7 + 0x94C, 0x0);
                        a.WriteU32((uint)(c.S2 + 0x4), c.V0);
                        a.WriteU32((uint)(c.S2 + 0x8), 0x0);
                        c.V1 = unchecked(c.V1 << 16);
                        a.WriteU32((uint)(c.S1 + 0x8), c.V1);
                        c.V0 = a.ReadU32((uint)c.A2 + 0x80);
                        c.V1 = (uint)(short)(a.ReadU16((uint)c.A1 + 0x6E0));
                        c.A0 = (uint)(short)(a.ReadU16((uint)c.V0 + 0x42));
                        c.V0 = 0x3;
                        a.WriteU16((uint)c.A1 + 0x6A0, (ushort)(c.V0));
                        c.V1 = unchecked(c.V1 - c.A0);
                    // GP+0x694 receives the angle difference that the stepping states pass to
                    // func_8005AF44.
                    L_StoreAngle:
                        a.WriteU32((uint)(c.GP + 0x694), c.V1);
                        c.V1 = 0xF7FF0000;
                        c.V1 = unchecked(c.V1 | 0xFFFF);
                        c.A1 = 0x100000;
                        c.A1 = unchecked(c.A1 | 0x48D0);
                        c.A0 = 0x1F800000;
                        c.A0 = a.ReadU32((uint)c.A0 + 0xA4);
                        c.A2 = 0xFFEF0000;
                        c.V0 = a.ReadU32((uint)c.A0 + 0x50);
                        c.A2 = unchecked(c.A2 | 0xFFFF);
                        c.V0 = unchecked(c.V0 & c.V1);
                        c.V1 = a.ReadU32((uint)c.A0 + 0x54);
                        c.V0 = unchecked(c.V0 | c.A1);
                        a.WriteU32((uint)c.A0 + 0x50, c.V0);
                        c.V1 = unchecked(c.V1 | 0x8000);
                        c.V1 = unchecked(c.V1 & c.A2);
                        a.WriteU32((uint)c.A0 + 0x54, c.V1);
                        goto L_CheckState;
                    // If GP+0x5A0 is zero, 6 is stored at 0x800EEE6C, which is S6+0x50. The state
                    // does not change, so the loop ends.
                    L_80069FC4:
                        c.V0 = a.ReadU32((uint)c.GP + 0x5A0);
                        if (c.V0 != 0x0) {
                            c.V1 = 0x800F0000;
                            goto L_CheckState;
                        }
                        c.V1 = 0x800F0000;
                        c.V0 = 0x6;
                        a.WriteU32((uint)c.V1 - 0x1194, c.V0);
                        goto L_CheckState;
                    // This stepping handler and L_8006A0C4 differ only in the first argument of
                    // the two func_8005AF44 calls (1 then 0 here, 0 then 1 there). Each call adds
                    // one increment to S1+0 and passes A3 = the step count 0..39 with A2 = 0x28.
                    L_80069FE0:
                        c.A0 = 0x1;
                        c.A2 = 0x28;
                        c.A1 = a.ReadU32((uint)(c.S2 + 0x4));
                        c.V0 = a.ReadU32((uint)(c.S3 + 0x93C));
                        c.V1 = a.ReadU32((uint)(c.S7 + 0x94C));
                        c.A3 = a.ReadU32((uint)(c.GP + 0x698));
                        c.V0 = unchecked(c.V0 + c.V1);
                        a.WriteU32((uint)(c.S3 + 0x93C), c.V0);
                        c.RA = 0x8006A004;
                        // The first result is added to S1+4, S2+8 is added to S1+8, and the second
                        // call, given GP+0x694, returns a value that is added to the angle in
                        // GP+0x690.
                        func_8005AF44(c, m);
                        c.A0 = 0x0;
                        c.A2 = 0x28;
                        c.A1 = a.ReadU32((uint)(c.GP + 0x694));
                        c.A3 = a.ReadU32((uint)(c.GP + 0x698));
                        c.V1 = a.ReadU32((uint)(c.S1 + 0x4));
                        c.T0 = a.ReadU32((uint)(c.S1 + 0x8));
                        c.T1 = a.ReadU32((uint)(c.S2 + 0x8));
                        c.V1 = unchecked(c.V1 + c.V0);
                        c.T0 = unchecked(c.T0 + c.T1);
                        a.WriteU32((uint)(c.S1 + 0x4), c.V1);
                        a.WriteU32((uint)(c.S1 + 0x8), c.T0);
                        c.RA = 0x8006A034;
                        func_8005AF44(c, m);
                        c.A3 = 0x1;
                        c.A1 = (uint)(short)(a.ReadU16((uint)(c.S1 + 0x6)));
                        c.A2 = (uint)(short)(a.ReadU16((uint)(c.S1 + 0xA)));
                        c.A0 = a.ReadU32((uint)(c.S3 + 0x93C));
                        c.V1 = a.ReadU32((uint)(c.GP + 0x690));
                        c.V1 = unchecked(c.V1 + c.V0);
                        a.WriteU32((uint)(c.GP + 0x690), c.V1);
                        // func_800485EC receives the integer parts of the position: A0 is S1+0
                        // shifted right by 16, and A1 and A2 are the upper halfwords at S1+6 and
                        // S1+0xA. A3 is 1.
                        c.A0 = (uint)((int)c.A0 >> 16);
                        c.RA = 0x8006A05C;
                        func_800485EC(c, m);
                        c.A1 = 0x1F800000;
                        c.A1 = a.ReadU32((uint)c.A1 + 0xA4);
                        // The integer half of GP+0x690, masked to 12 bits, becomes the halfword at
                        // (object+0x80)+0x42. For example, 0x1234 is stored as 0x234.
                        c.V0 = (uint)(short)(a.ReadU16((uint)(c.GP + 0x692)));
                        c.A0 = a.ReadU32((uint)(c.GP + 0x698));
                        c.V1 = a.ReadU32((uint)c.A1 + 0x80);
                        c.V0 = unchecked(c.V0 & 0xFFF);
                        a.WriteU16((uint)c.V1 + 0x42, (ushort)(c.V0));
                        c.A1 = a.ReadU32((uint)c.A1 + 0x80);
                        c.A0 = unchecked(c.A0 + 0x1);
                        a.WriteU32((uint)(c.GP + 0x698), c.A0);
                        // Bit 0x20000 is set in the first word of the object at object+0x80 on
                        // every step.
                        c.V0 = a.ReadU32((uint)c.A1);
                        c.V1 = 0x20000;
                        c.V0 = unchecked(c.V0 | c.V1);
                        a.WriteU32((uint)c.A1, c.V0);
                        c.V0 = 0x28;
                        // After the 40th step this handler resets the counter, makes S2+4 the
                        // remaining height (s16 +0x6DC − current upper halfword) and moves to
                        // state 3.
                        if (c.A0 != c.V0) goto L_CheckState;
                        c.A0 = a.ReadU32((uint)c.GP + 0x568);
                        c.V1 = (uint)(short)(a.ReadU16((uint)(c.S1 + 0x6)));
                        c.V0 = (uint)(short)(a.ReadU16((uint)c.A0 + 0x6DC));
                        a.WriteU32((uint)(c.GP + 0x698), 0x0);
                        c.V0 = unchecked(c.V0 - c.V1);
                        a.WriteU32((uint)(c.S2 + 0x4), c.V0);
                        c.V0 = 0x3;
                        a.WriteU16((uint)c.A0 + 0x6A0, (ushort)(c.V0));
                        goto L_CheckState;
                    // When its 40 steps finish, this handler calls func_8006A77C(0x11). It clears
                    // 0x48C0 from object+0x50 and clears both 0x100000 and 0x8000 from
                    // object+0x54. It then passes the three target halfwords to func_800486E4 and
                    // moves to state 4.
                    L_8006A0C4:
                        c.A0 = 0x0;
                        c.A2 = 0x28;
                        c.A1 = a.ReadU32((uint)(c.S2 + 0x4));
                        c.V0 = a.ReadU32((uint)(c.S3 + 0x93C));
                        c.V1 = a.ReadU32((uint)(c.S7 + 0x94C));
                        c.A3 = a.ReadU32((uint)(c.GP + 0x698));
                        c.V0 = unchecked(c.V0 + c.V1);
                        a.WriteU32((uint)(c.S3 + 0x93C), c.V0);
                        c.RA = 0x8006A0E8;
                        func_8005AF44(c, m);
                        c.A0 = 0x1;
                        c.A2 = 0x28;
                        c.A1 = a.ReadU32((uint)(c.GP + 0x694));
                        c.A3 = a.ReadU32((uint)(c.GP + 0x698));
                        c.V1 = a.ReadU32((uint)(c.S1 + 0x4));
                        c.T0 = a.ReadU32((uint)(c.S1 + 0x8));
                        c.T1 = a.ReadU32((uint)(c.S2 + 0x8));
                        c.V1 = unchecked(c.V1 + c.V0);
                        c.T0 = unchecked(c.T0 + c.T1);
                        a.WriteU32((uint)(c.S1 + 0x4), c.V1);
                        a.WriteU32((uint)(c.S1 + 0x8), c.T0);
                        c.RA = 0x8006A118;
                        func_8005AF44(c, m);
                        c.A3 = 0x1;
                        c.A1 = (uint)(short)(a.ReadU16((uint)(c.S1 + 0x6)));
                        c.A2 = (uint)(short)(a.ReadU16((uint)(c.S1 + 0xA)));
                        c.A0 = a.ReadU32((uint)(c.S3 + 0x93C));
                        c.V1 = a.ReadU32((uint)(c.GP + 0x690));
                        c.V1 = unchecked(c.V1 + c.V0);
                        a.WriteU32((uint)(c.GP + 0x690), c.V1);
                        c.A0 = (uint)((int)c.A0 >> 16);
                        c.RA = 0x8006A140;
                        func_800485EC(c, m);
                        c.A1 = 0x1F800000;
                        c.A1 = a.ReadU32((uint)c.A1 + 0xA4);
                        c.V0 = (uint)(short)(a.ReadU16((uint)(c.GP + 0x692)));
                        c.A0 = a.ReadU32((uint)(c.GP + 0x698));
                        c.V1 = a.ReadU32((uint)c.A1 + 0x80);
                        c.V0 = unchecked(c.V0 & 0xFFF);
                        a.WriteU16((uint)c.V1 + 0x42, (ushort)(c.V0));
                        c.A1 = a.ReadU32((uint)c.A1 + 0x80);
                        c.A0 = unchecked(c.A0 + 0x1);
                        a.WriteU32((uint)(c.GP + 0x698), c.A0);
                        c.V0 = a.ReadU32((uint)c.A1);
                        c.V1 = 0x20000;
                        c.V0 = unchecked(c.V0 | c.V1);
                        a.WriteU32((uint)c.A1, c.V0);
                        c.V0 = 0x28;
                        if (c.A0 != c.V0) goto L_CheckState;
                        c.A0 = 0x11;
                        c.RA = 0x8006A18C;
                        func_8006A77C(c, m);
                        c.A1 = 0xFFEF0000;
                        c.A0 = 0x1F800000;
                        c.A0 = a.ReadU32((uint)c.A0 + 0xA4);
                        c.A1 = unchecked(c.A1 | 0x7FFF);
                        c.V0 = a.ReadU32((uint)c.A0 + 0x50);
                        c.V1 = 0xFFFFB73F;
                        c.V0 = unchecked(c.V0 & c.V1);
                        a.WriteU32((uint)c.A0 + 0x50, c.V0);
                        c.V0 = a.ReadU32((uint)c.A0 + 0x54);
                        c.V1 = a.ReadU32((uint)c.GP + 0x568);
                        c.V0 = unchecked(c.V0 & c.A1);
                        a.WriteU32((uint)c.A0 + 0x54, c.V0);
                        c.A0 = (uint)(short)(a.ReadU16((uint)c.V1 + 0x6DA));
                        c.A1 = (uint)(short)(a.ReadU16((uint)c.V1 + 0x6DC));
                        c.A2 = (uint)(short)(a.ReadU16((uint)c.V1 + 0x6DE));
                        c.RA = 0x8006A1D0;
                        func_800486E4(c, m);
                        c.V1 = a.ReadU32((uint)c.GP + 0x568);
                        c.V0 = 0x4;
                        a.WriteU16((uint)c.V1 + 0x6A0, (ushort)(c.V0));
                        goto L_CheckState;
                    // Waits for bit 0x100000 of object+0x54, then falls into the shared state-5
                    // store.
                    L_8006A1E0:
                        c.V0 = 0x1F800000;
                        c.V0 = a.ReadU32((uint)c.V0 + 0xA4);
                        c.V0 = a.ReadU32((uint)c.V0 + 0x54);
                        c.V1 = 0x100000;
                        c.V0 = unchecked(c.V0 & c.V1);
                        if (c.V0 == 0x0) goto L_CheckState;
                    // Both the direction check and L_8006A1E0 reach this point, and both set the
                    // state to 5.
                    L_SetState5:
                        c.V1 = a.ReadU32((uint)c.GP + 0x568);
                        c.V0 = 0x5;
                        a.WriteU16((uint)c.V1 + 0x6A0, (ushort)(c.V0));
                        goto L_CheckState;
                    // Stores 42 at GP+0x60C, calls func_80076C4C(0), sets state 6, and then calls
                    // func_80066E28(0x6A, 0, 0, 0) with a zero fifth argument.
                    L_8006A210:
                        c.V0 = 0x2A;
                        a.WriteU16((uint)(c.GP + 0x60C), (ushort)(c.V0));
                        c.A0 = 0x0;
                        c.RA = 0x8006A220;
                        func_80076C4C(c, m);
                        c.A0 = 0x6A;
                        c.A1 = 0x0;
                        c.A2 = c.A1;
                        c.A3 = c.A1;
                        c.V1 = a.ReadU32((uint)c.GP + 0x568);
                        c.V0 = 0x6;
                        a.WriteU16((uint)c.V1 + 0x6A0, (ushort)(c.V0));
                        a.WriteU32((uint)c.SP + 0x10, 0x0);
                        c.RA = 0x8006A244;
                        func_80066E28(c, m);
                        goto L_CheckState;
                    // Waits until the signed halfword at GP+0x628 equals 42 (0x2A), then writes −1
                    // there, so the rest of the handler runs only once for each time that value is
                    // set.
                    L_8006A24C:
                        c.V1 = (uint)(short)(a.ReadU16((uint)c.GP + 0x628));
                        c.V0 = 0x2A;
                        if (c.V1 != c.V0) {
                            c.A0 = 0x50;
                            goto L_CheckState;
                        }
                        c.A0 = 0x50;
                        c.A1 = 0x0;
                        c.A2 = c.A1;
                        c.A3 = c.A1;
                        c.V0 = 0xFFFFFFFF;
                        a.WriteU16((uint)c.GP + 0x628, (ushort)(c.V0));
                        a.WriteU32((uint)c.SP + 0x10, 0x0);
                        c.RA = 0x8006A278;
                        func_80066E28(c, m);
                        c.V0 = a.ReadU32((uint)c.S6 + 0x2C);
                        c.V0 = unchecked((uint)(c.V0 & 0x80));
                        if (c.V0 != 0x0) {
                            c.V0 = 0x12C;
                        } else {
                            c.V0 = 0x12C;
                            c.A1 = a.ReadU32((uint)c.GP + 0x568);
                            c.V1 = a.ReadU32((uint)c.A1 + 0x4);
                            // If bit 0x80 of S6+0x2C is clear, record+0 gets min(record+4, 300)
                            // and record+4 keeps the rest. For example, 450 gives 300 and 150, and
                            // 120 gives 120 and 0. If the bit is set, record+0 becomes 300 and
                            // record+4 is left unchanged.
                            c.V0 = unchecked((uint)((int)c.V1 < 0x12D ? 1U : 0U));
                            if (c.V0 == 0x0) {
                                c.A0 = 0x12C;
                            } else {
                                c.A0 = 0x12C;
                                c.A0 = c.V1;
                            }
                            c.V0 = unchecked(c.V1 - c.A0);
                            a.WriteU32((uint)c.A1 + 0x4, c.V0);
                            a.WriteU32((uint)c.A1, c.A0);
                            goto L_ApplyCost;
                        }
                        c.V1 = a.ReadU32((uint)c.GP + 0x568);
                        a.WriteU32((uint)c.V1 + 0x0, c.V0);
                    // After func_80075E30(2), object+0x58 is set to 1 only when bit 0x80 of
                    // S6+0x2C is clear. Bit 0x100000 of object+0x54 is then cleared and the state
                    // becomes 7.
                    L_ApplyCost:
                        c.A0 = 0x2;
                        c.RA = 0x8006A2D0;
                        func_80075E30(c, m);
                        c.V0 = a.ReadU32((uint)c.S6 + 0x2C);
                        c.V0 = unchecked((uint)(c.V0 & 0x80));
                        if (c.V0 != 0x0) {
                            c.V0 = 0x1;
                        } else {
                            c.V0 = 0x1;
                            c.V1 = 0x1F800000;
                            c.V1 = a.ReadU32((uint)c.V1 + 0xA4);
                            a.WriteU16((uint)c.V1 + 0x58, (ushort)(c.V0));
                        }
                        c.A0 = 0x12;
                        c.RA = 0x8006A2FC;
                        func_8006A77C(c, m);
                        c.A0 = 0x1F800000;
                        c.A0 = a.ReadU32((uint)c.A0 + 0xA4);
                        c.V1 = 0xFFEF0000;
                        c.V0 = a.ReadU32((uint)c.A0 + 0x54);
                        c.V1 = unchecked(c.V1 | 0xFFFF);
                        c.V0 = unchecked(c.V0 & c.V1);
                        c.V1 = a.ReadU32((uint)c.GP + 0x568);
                        a.WriteU32((uint)c.A0 + 0x54, c.V0);
                        c.V0 = 0x7;
                        a.WriteU16((uint)c.V1 + 0x6A0, (ushort)(c.V0));
                        goto L_CheckState;
                    // Moves to state 8 once bit 0x100000 of object+0x54 is set again.
                    L_8006A328:
                        c.V0 = 0x1F800000;
                        c.V0 = a.ReadU32((uint)c.V0 + 0xA4);
                        c.V0 = a.ReadU32((uint)c.V0 + 0x54);
                        c.V1 = 0x100000;
                        c.V0 = unchecked(c.V0 & c.V1);
                        if (c.V0 == 0x0) {
                            c.V0 = 0x8;
                            goto L_CheckState;
                        }
                        c.V0 = 0x8;
                        c.V1 = a.ReadU32((uint)c.GP + 0x568);
                        a.WriteU16((uint)c.V1 + 0x6A0, (ushort)(c.V0));
                        goto L_CheckState;
                    // Calls func_800699B0, then calls func_8006A5F0 with the object in A0, and
                    // clears bit 0x10 of object+0x50. The setup had set that bit together with
                    // 0x1048D0, and L_8006A0C4 leaves it alone. This handler does not change the
                    // state itself.
                    L_8006A354:
                        c.RA = 0x8006A35C;
                        func_800699B0(c, m);
                        c.A0 = 0x1F800000;
                        c.A0 = a.ReadU32((uint)c.A0 + 0xA4);
                        c.RA = 0x8006A36C;
                        func_8006A5F0(c, m);
                        c.V0 = 0x1F800000;
                        c.V0 = a.ReadU32((uint)c.V0 + 0xA4);
                        c.V1 = a.ReadU32((uint)c.V0 + 0x50);
                        c.A0 = 0xFFFFFFEF;
                        c.V1 = unchecked(c.V1 & c.A0);
                        a.WriteU32((uint)c.V0 + 0x50, c.V1);
                    }
                // An unchanged state ends the loop. A changed state runs another pass, unless the
                // pass started in state 8.
                L_CheckState:
                    c.V0 = a.ReadU32((uint)c.GP + 0x568);
                    c.V0 = a.ReadU16((uint)c.V0 + 0x6A0);
                    if (c.S4 == c.V0) {
                        c.V0 = 0x8;
                        break;
                    }
                    c.V0 = 0x8;
                } while (c.S4 != c.V0);
            // The countdown at record+0x694 is separate from GP+0x694. Values of zero or less are
            // left alone. A positive value is decremented and stored.
            L_AfterStateLoop:
                c.A0 = a.ReadU32((uint)c.GP + 0x568);
                c.V0 = a.ReadU32((uint)c.A0 + 0x694);
                if ((int)c.V0 <= 0x0) {
                    c.V0 = unchecked(c.V0 - 0x1);
                } else {
                    c.V0 = unchecked(c.V0 - 0x1);
                    // If the decrement reaches zero, bit 0x2000 of record+0x674 is cleared. Any
                    // object held at S5+0x5C4 gets bit 0x8 set and bit 0x1 cleared at +0x1C, and
                    // the pointer is then set to zero.
                    if ((int)c.V0 <= 0x0) {
                        a.WriteU32((uint)c.A0 + 0x694, c.V0);
                    } else {
                        a.WriteU32((uint)c.A0 + 0x694, c.V0);
                        // While the countdown is still positive, bit 0x2000 of record+0x670 is
                        // clear and S5+0x5C4 is empty, func_8002BF28 returns a pointer that is
                        // stored at S5+0x5C4. func_80080180 and func_80066E28(0x63, …) follow.
                        c.V0 = a.ReadU32((uint)c.A0 + 0x670);
                        c.V0 = unchecked(c.V0 & 0x2000);
                        if (c.V0 == 0x0) {
                            c.V0 = a.ReadU32((uint)c.S5 + 0x5C4);
                            if (c.V0 != 0x0) {
                                c.A0 = 0x800E0000;
                            } else {
                                c.A0 = 0x800E0000;
                                c.A1 = 0x800F0000;
                                c.A1 = unchecked(c.A1 - 0x23AC);
                                c.A2 = 0x800F0000;
                                c.A2 = unchecked(c.A2 - 0x23A4);
                                c.A0 = unchecked(c.A0 - 0x3A5C);
                                c.RA = 0x8006A404;
                                func_8002BF28(c, m);
                                c.A0 = 0xA0000;
                                c.A0 = unchecked(c.A0 | 0x2);
                                a.WriteU32((uint)c.S5 + 0x5C4, c.V0);
                                c.RA = 0x8006A414;
                                func_80080180(c, m);
                                c.A0 = 0x63;
                                c.A1 = 0x0;
                                c.A2 = c.A1;
                                c.A3 = c.A1;
                                a.WriteU32((uint)c.SP + 0x10, 0x0);
                                c.RA = 0x8006A42C;
                                func_80066E28(c, m);
                            }
                        }
                        // Three halfwords from the object (+0x24/0x28/0x2C) and three from S5
                        // (+0x12C/0x130/0x134) are copied to GP+0x680..0x68C.
                        c.A1 = 0x1F800000;
                        c.A1 = a.ReadU32((uint)c.A1 + 0xA4);
                        c.V1 = a.ReadU32((uint)c.GP + 0x568);
                        c.V0 = a.ReadU16((uint)c.A1 + 0x24);
                        a.WriteU16((uint)c.GP + 0x680, (ushort)(c.V0));
                        c.V0 = a.ReadU16((uint)c.A1 + 0x28);
                        a.WriteU16((uint)c.GP + 0x682, (ushort)(c.V0));
                        c.V0 = a.ReadU16((uint)c.A1 + 0x2C);
                        a.WriteU16((uint)c.GP + 0x684, (ushort)(c.V0));
                        c.V0 = a.ReadU16((uint)c.S5 + 0x12C);
                        a.WriteU16((uint)c.GP + 0x688, (ushort)(c.V0));
                        c.V0 = a.ReadU16((uint)c.S5 + 0x130);
                        a.WriteU16((uint)c.GP + 0x68A, (ushort)(c.V0));
                        c.V0 = a.ReadU16((uint)c.S5 + 0x134);
                        c.A0 = 0x88880000;
                        a.WriteU16((uint)c.GP + 0x68C, (ushort)(c.V0));
                        c.V0 = a.ReadU32((uint)c.V1 + 0x694);
                        c.A0 = unchecked(c.A0 | 0x8889);
                        c.V0 = unchecked(c.V0 << 16);
                        // This divides by 30: HI of x·0x88888889 plus x, shifted right by 4, minus
                        // the sign bit. It uses the already-decremented countdown. For example, 15
                        // gives 15<<16 = 983040 and then 32768.
                        e = (long)(int)c.V0 * (int)c.A0;
                        c.LO = (uint)(e);
                        c.HI = (uint)(e >> 32);
                        c.T2 = c.HI;
                        c.V1 = unchecked(c.T2 + c.V0);
                        c.V1 = (uint)((int)c.V1 >> 4);
                        c.V0 = (uint)((int)c.V0 >> 31);
                        c.A0 = unchecked(c.V1 - c.V0);
                        c.V1 = a.ReadU32((uint)c.S5 + 0x5C4);
                        // The quotient shifted right by 7 goes into the halfword at +8 of the
                        // S5+0x5C4 object. The quotient plus 0x10000 goes into (object+0x80)+0x6C.
                        // A countdown of 15 gives 256 and 0x18000.
                        c.V0 = (uint)((int)c.A0 >> 7);
                        a.WriteU16((uint)c.V1 + 0x8, (ushort)(c.V0));
                        c.V0 = 0x10000;
                        c.V1 = a.ReadU32((uint)c.A1 + 0x80);
                        c.V0 = unchecked(c.A0 + c.V0);
                        a.WriteU32((uint)c.V1 + 0x6C, c.V0);
                        goto L_AfterTimer;
                    }
                    c.V0 = a.ReadU32((uint)c.A0 + 0x674);
                    c.V1 = 0xFFFFDFFF;
                    c.V0 = unchecked(c.V0 & c.V1);
                    a.WriteU32((uint)c.A0 + 0x674, c.V0);
                    c.V1 = a.ReadU32((uint)c.S5 + 0x5C4);
                    if (c.V1 != 0x0) {
                        c.V0 = a.ReadU32((uint)c.V1 + 0x1C);
                        c.V0 = unchecked(c.V0 | 0x8);
                        a.WriteU32((uint)c.V1 + 0x1C, c.V0);
                        c.A0 = a.ReadU32((uint)c.S5 + 0x5C4);
                        c.V0 = a.ReadU32((uint)c.A0 + 0x1C);
                        c.V1 = 0xFFFFFFFE;
                        c.V0 = unchecked(c.V0 & c.V1);
                        a.WriteU32((uint)c.A0 + 0x1C, c.V0);
                        a.WriteU32((uint)c.S5 + 0x5C4, 0x0);
                    }
                // A0 is reloaded because the calls above overwrote it, and the check that follows
                // reads record+0x65C through it.
                L_AfterTimer:
                    c.A0 = a.ReadU32((uint)c.GP + 0x568);
                }
                // func_8006CD00 runs only when the signed value at record+0x65C exceeds 0x10000
                // and bits 0x1FE0000 of record+0x674 are all clear.
                c.V1 = a.ReadU32((uint)c.A0 + 0x65C);
                c.V0 = 0x10000;
                c.V0 = ((int)c.V0 < (int)c.V1) ? 1U : 0U;
                if (c.V0 == 0x0) {
                    c.V1 = 0x1FE0000;
                } else {
                    c.V1 = 0x1FE0000;
                    c.V0 = a.ReadU32((uint)c.A0 + 0x674);
                    c.V0 = unchecked(c.V0 & c.V1);
                    if (c.V0 == 0x0) {
                        c.RA = 0x8006A548;
                        func_8006CD00(c, m);
                    }
                }
            }
            // This runs whether or not the state loop ran. Bit 0x200 of 0x800EEE24 is set when
            // record+0x67C is nonzero or when bit 0x100000 is set at +0x50 of the object at
            // record+0x530. Otherwise the bit is cleared.
            c.V1 = a.ReadU32((uint)c.GP + 0x568);
            c.V0 = a.ReadU32((uint)c.V1 + 0x67C);
            if (c.V0 == 0x0) {
                c.V0 = a.ReadU32((uint)c.V1 + 0x530);
                c.V0 = a.ReadU32((uint)c.V0 + 0x50);
                c.V1 = 0x100000;
                c.V0 = unchecked(c.V0 & c.V1);
                if (c.V0 == 0x0) {
                    c.V0 = 0x800F0000;
                    goto L_ClearFlag;
                }
                c.V0 = 0x800F0000;
            }
            c.V1 = 0x800F0000;
            c.V1 = unchecked(c.V1 - 0x11E4);
            c.V0 = a.ReadU32((uint)c.V1 + 0x8);
            c.V0 = unchecked(c.V0 | 0x200);
            a.WriteU32((uint)c.V1 + 0x8, c.V0);
            goto L_StoreFlags;
        // Reached only when both conditions are false. V0 already holds 0x800F0000, so subtracting
        // 0x11E4 gives the same 0x800EEE1C base.
        L_ClearFlag:
            c.V0 = unchecked(c.V0 - 0x11E4);
            c.V1 = a.ReadU32((uint)c.V0 + 0x8);
            c.A0 = 0xFFFFFDFF;
            c.V1 = unchecked(c.V1 & c.A0);
            a.WriteU32((uint)c.V0 + 0x8, c.V1);
        // Bit 0x04000000 of record+0x674 is cleared on every path that reaches this point,
        // including the one where the object was null.
        L_StoreFlags:
            c.A0 = a.ReadU32((uint)c.GP + 0x568);
            c.V1 = 0xFBFF0000;
            c.V0 = a.ReadU32((uint)c.A0 + 0x674);
            c.V1 = unchecked(c.V1 | 0xFFFF);
            c.V0 = unchecked(c.V0 & c.V1);
            a.WriteU32((uint)c.A0 + 0x674, c.V0);
            // Restores the registers saved at entry and releases the 0x40-byte frame.
            c.RA = a.ReadU32((uint)c.SP + 0x38);
            c.S7 = a.ReadU32((uint)c.SP + 0x34);
            c.S6 = a.ReadU32((uint)c.SP + 0x30);
            c.S5 = a.ReadU32((uint)c.SP + 0x2C);
            c.S4 = a.ReadU32((uint)c.SP + 0x28);
            c.S3 = a.ReadU32((uint)c.SP + 0x24);
            c.S2 = a.ReadU32((uint)c.SP + 0x20);
            c.S1 = a.ReadU32((uint)c.SP + 0x1C);
            c.S0 = a.ReadU32((uint)c.SP + 0x18);
            c.SP = unchecked(c.SP + 0x40);
        }
    }
}
