/*
 * Clears the bit with value 4 in the word at +8 of the object passed in A0, then walks its
 * records, 44 bytes apart, whose count is the word at +12. Each record points to packed groups of
 * items. A group type below 16 selects an item size and up to four field offsets through a table
 * of code addresses at 0x800C7810. For types that set offsets, two bytes at each offset are zeroed
 * in every item, and then the cursor skips the group. The section from loop10 walks a second
 * table, calls MediEvil_game routines, loads GTE control registers from S7 and releases a 184-byte
 * frame.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled
{
    public static partial class CullPatch
    {
        public static void func_800B3FAC(CpuContext c, IMemory m)
        {
            // The IMemory argument is cast to PSMemory, so callers must pass that concrete type or
            // the cast throws InvalidCastException.
            PSMemory pm = (PSMemory)m;
            // The incoming object pointer is handed to EntityProbe.Enter here, before A0 is reused
            // as the record count and then as the group cursor.
            EntityProbe.Enter(c.A0, 2);
            // Reserves a 56-byte frame; S0 to S4 go to SP+32..SP+48 and are reloaded before the
            // normal return, so the caller sees them unchanged.
            c.SP = c.SP - 56;
            pm.WriteU32(c.SP + 40, c.S2);
            // S2 keeps the object pointer for the whole walk because A0 is overwritten by the
            // count and then the cursor.
            c.S2 = c.A0;
            pm.WriteU32(c.SP + 36, c.S1);
            // S1 counts records processed; its low 16 bits are compared against the word at +12
            // after each record.
            c.S1 = 0u;
            // 0xfffffffb has only the bit of value 4 clear, so the AND below clears that one flag;
            // for example, flags 0x0000000F become 0x0000000B.
            c.V0 = 0xfffffffbu;
            pm.WriteU32(c.SP + 48, c.S4);
            pm.WriteU32(c.SP + 44, c.S3);
            pm.WriteU32(c.SP + 32, c.S0);
            c.V1 = pm.ReadU32(c.S2 + 8);
            // A0 now holds the record count; when it is zero the walk is skipped, but the cleared
            // flag is still written back in both branches.
            c.A0 = pm.ReadU32(c.S2 + 12);
            c.V1 = c.V1 & c.V0;
            uint target;
            if (c.A0 == 0u)
            {
                pm.WriteU32(c.S2 + 8, c.V1);
            }
            else
            {
                pm.WriteU32(c.S2 + 8, c.V1);
                c.V0 = 0x800C0000u;
                // S3 = 0x800C7810 is the base of the table of code addresses, indexed by group
                // type times 4.
                c.S3 = c.V0 + 0x7810;
                c.T3 = 0u;
                // The first record's group pointer is at S2+32, and each later record's pointer is
                // 44 bytes further; its u16 item total sits 8 bytes before the pointer.
                c.S0 = c.S2 + 32;
                while (true)
                {
                    // Polling at the top of each pass lets pending interrupts be serviced during a
                    // long walk.
                    ZalriVel.Runtime.Interrupts.Poll(c, pm);
                    // T9 is the record's total item count across all its groups; the inner loop
                    // subtracts each group's count until the low 16 bits reach zero.
                    c.T9 = pm.ReadU16(c.S0 - 8);
                    c.A0 = pm.ReadU32(c.S0);
                    // A record whose total is zero is passed over without reading its group list.
                    if (c.T9 != 0)
                    {
                        do
                        {
                            ZalriVel.Runtime.Interrupts.Poll(c, pm);
                            // T5 is the number of field pointers to clear. It is reset for every
                            // group, so types that set no offsets skip the clearing loop.
                            c.T5 = 0u;
                            // Each group starts with a 4-byte header: a u16 type, followed by the
                            // u16 item count kept in T8.
                            c.V0 = pm.ReadU16(c.A0);
                            c.T8 = pm.ReadU16(c.A0 + 2);
                            c.V1 = c.V0 & 0xffff;
                            c.V0 = c.V1 < 16u ? 1u : 0u;
                            // Types 16 and above bypass the table and reach CASE_9 with T5 = 0.
                            // Only the header is skipped, and A2 keeps the item size of the
                            // previous group.
                            if (c.V0 == 0u)
                            {
                                c.A0 = c.A0 + 4;
                            }
                            else
                            {
                                c.A0 = c.A0 + 4;
                                // The table entry address is type*4 plus S3; for example, type 5
                                // reads the word at 0x800C7824.
                                c.V0 = c.V1 << 2;
                                c.V0 = c.V0 + c.S3;
                                c.V0 = pm.ReadU32(c.V0);
                                target = c.V0;
                                // The nested comparisons narrow the loaded address by range and
                                // then match it exactly; each match jumps to the label that sets
                                // that type's layout.
                                if (target <= 0x800B40C4u)
                                {
                                    if (target <= 0x800B4078u)
                                    {
                                        if (target <= 0x800B4040u)
                                        {
                                            if (target == 0x800B4038u) goto CASE_0;
                                            if (target == 0x800B4040u) goto CASE_1;
                                        }
                                        else
                                        {
                                            if (target == 0x800B4054u) goto CASE_2;
                                            if (target == 0x800B405Cu) goto CASE_3;
                                            if (target == 0x800B4078u) goto CASE_4;
                                        }
                                    }
                                    else if (target <= 0x800B4088u)
                                    {
                                        if (target == 0x800B4080u) goto CASE_5;
                                        if (target == 0x800B4088u) goto CASE_6;
                                    }
                                    else
                                    {
                                        if (target == 0x800B40A0u) goto CASE_7;
                                        if (target == 0x800B40C0u) goto CASE_8;
                                        if (target == 0x800B40C4u) goto CASE_9;
                                    }
                                }
                                else if (target <= 0x800B4AC0u)
                                {
                                    if (target <= 0x800B49C4u)
                                    {
                                        if (target == 0x800B4970u) goto CASE_11_cm;
                                        if (target == 0x800B49C4u) goto CASE_12_cm;
                                    }
                                    else
                                    {
                                        if (target == 0x800B4A18u) goto CASE_13_cm;
                                        if (target == 0x800B4A6Cu) goto CASE_14_cm;
                                        if (target == 0x800B4AC0u) goto CASE_15_cm;
                                    }
                                }
                                else if (target <= 0x800B4BBCu)
                                {
                                    if (target == 0x800B4B14u) goto CASE_16_cm;
                                    if (target == 0x800B4B68u) goto CASE_17_cm;
                                    if (target == 0x800B4BBCu) goto CASE_18_cm;
                                }
                                else
                                {
                                    if (target == 0x800B4C10u) goto CASE_19_cm;
                                    if (target == 0x800B4C64u) goto CASE_20_cm;
                                    if (target == 0x800B4CB8u) goto CASE_22_cm;
                                }
                                // Could not identify jump target; dispatching.
                                Dispatcher.Call(c, pm, c.V0);
                                return;
                                // Items are 12 bytes and T5 stays 0, so nothing is cleared and the
                                // cursor skips 12 bytes per item.
                                CASE_0:
                                c.A2 = 12u;
                                goto CASE_9;
                                // Three fields, at +8, +12 and +16 of the first item, with T6 at
                                // +18. Execution then falls through into CASE_2, so the item size
                                // becomes 24.
                                CASE_1:
                                c.T5 = 3u;
                                c.T6 = c.A0 + 18;
                                c.T1 = c.A0 + 8;
                                c.T0 = c.A0 + 12;
                                c.A3 = c.A0 + 16;
                                // Sets the item size to 24. When this label is entered directly,
                                // T5 is still 0 and nothing is cleared.
                                CASE_2:
                                c.A2 = 24u;
                                goto CASE_9;
                                // Four fields, at +12, +16, +20 and +22, with T6 at +10; the item
                                // size of 28 comes from CASE_8.
                                CASE_3:
                                c.T5 = 4u;
                                c.T6 = c.A0 + 10;
                                c.T1 = c.A0 + 12;
                                c.T0 = c.A0 + 16;
                                c.A3 = c.A0 + 20;
                                c.T4 = c.A0 + 22;
                                goto CASE_8;
                                // 16-byte items with no fields to clear.
                                CASE_4:
                                c.A2 = 16u;
                                goto CASE_9;
                                // 20-byte items with no fields to clear.
                                CASE_5:
                                c.A2 = 20u;
                                goto CASE_9;
                                // Three fields, at +12, +16 and +20, with T6 at +22; the item size
                                // of 28 comes from CASE_8.
                                CASE_6:
                                c.T5 = 3u;
                                c.T6 = c.A0 + 22;
                                c.T1 = c.A0 + 12;
                                c.T0 = c.A0 + 16;
                                c.A3 = c.A0 + 20;
                                goto CASE_8;
                                // Four fields, at +16, +20, +24 and +26, with T6 at +28 and
                                // 36-byte items.
                                CASE_7:
                                c.T5 = 4u;
                                c.T6 = c.A0 + 28;
                                c.T1 = c.A0 + 16;
                                c.T0 = c.A0 + 20;
                                c.A3 = c.A0 + 24;
                                c.T4 = c.A0 + 26;
                                c.A2 = 36u;
                                goto CASE_9;
                                // Shared tail for CASE_3 and CASE_6; it sets the 28-byte item size
                                // before falling into CASE_9.
                                CASE_8:
                                c.A2 = 28u;
                            }
                            // Reached with A2 holding the item size. The address 0x800B40C4 jumps
                            // straight here, so it keeps the previous A2 and T5 = 0.
                            CASE_9:
                            if ((int)c.T5 <= 0)
                            {
                                c.V0 = c.T8 & 0xffff;
                            }
                            else
                            {
                                c.V0 = c.T8 & 0xffff;
                                // T2 counts down from count-1 to 0, so the body runs exactly T8
                                // times; a count of zero gives -1 and the body is skipped.
                                c.T2 = (c.T8 & 0xffff) - 1u;
                                if ((int)c.T2 < 0)
                                {
                                    c.V0 = c.A2 << 1;
                                }
                                else
                                {
                                    c.V0 = c.A2 << 1;
                                    // T7 = 2*A2 - 2 is the step for T6; for example, A2 = 28 gives
                                    // a step of 54.
                                    c.T7 = c.V0 - 2;
                                    // A1 = A2 - 1, so the +1 inside the body followed by +A1 moves
                                    // each field pointer by exactly one item (A2 bytes) per pass.
                                    c.A1 = c.A2 - 1;
                                    do
                                    {
                                        ZalriVel.Runtime.Interrupts.Poll(c, pm);
                                        // Reads the u16 at T6, scales it by 4 and loads a word
                                        // from the array whose base pointer is stored at GP+0x7c0.
                                        c.V0 = pm.ReadU16(c.T6);
                                        c.V1 = pm.ReadU32(c.GP + 0x7c0);
                                        c.V0 = c.V0 << 2;
                                        c.V0 = c.V0 + c.V1;
                                        c.V1 = pm.ReadU32(c.V0);
                                        c.T6 = c.T6 + c.T7;
                                        // Zeroes the bytes at T1 and T1+1, then moves T1 to the
                                        // same field of the next item; T0 and A3 are handled the
                                        // same way.
                                        pm.WriteU8(c.T1, 0x0);
                                        pm.WriteU8(c.T1, 0x0);
                                        c.T1 = c.T1 + 1u;
                                        pm.WriteU8(c.T1, 0x0);
                                        pm.WriteU8(c.T1, 0x0);
                                        c.T1 = c.T1 + c.A1;
                                        pm.WriteU8(c.T0, 0x0);
                                        pm.WriteU8(c.T0, 0x0);
                                        c.T0 = c.T0 + 1u;
                                        pm.WriteU8(c.T0, 0x0);
                                        pm.WriteU8(c.T0, 0x0);
                                        c.T0 = c.T0 + c.A1;
                                        pm.WriteU8(c.A3, 0x0);
                                        pm.WriteU8(c.A3, 0x0);
                                        c.A3 = c.A3 + 1u;
                                        pm.WriteU8(c.A3, 0x0);
                                        pm.WriteU8(c.A3, 0x0);
                                        // Only four-field types (T5 == 4) also clear the pair of
                                        // bytes at T4.
                                        c.V0 = 4u;
                                        if (c.T5 != c.V0)
                                        {
                                            c.A3 = c.A3 + c.A1;
                                        }
                                        else
                                        {
                                            c.A3 = c.A3 + c.A1;
                                            pm.WriteU8(c.T4, 0x0);
                                            pm.WriteU8(c.T4, 0x0);
                                            c.T4 = c.T4 + 1u;
                                            pm.WriteU8(c.T4, 0x0);
                                            pm.WriteU8(c.T4, 0x0);
                                            c.T4 = c.T4 + c.A1;
                                        }
                                        c.T2 = c.T2 - 1u;
                                    } while ((int)c.T2 >= 0);
                                }
                                c.V0 = c.T8 & 0xffff;
                            }
                            // A signed 32x32 multiply split into HI and LO. LO, the item size
                            // times the count, is the group's byte length; for example, 28 * 3 =
                            // 84.
                            long product = (long)(int)c.A2 * (int)c.V0;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            // T9 keeps the items still remaining in this record after this group.
                            c.T9 = c.T9 - c.T8;
                            c.S4 = c.LO;
                            // Clearing the low two bits keeps A0 word-aligned. 60 stays 60, and a
                            // product that is not a multiple of 4 is rounded down.
                            c.V0 = c.S4 >> 2;
                            c.V0 = c.V0 << 2;
                            c.A0 = c.A0 + c.V0;
                            // The loop ends only when the low 16 bits are exactly zero. If a group
                            // count exceeds what remains, the value wraps and the walk continues.
                            c.V0 = c.T9 & 0xffff;
                        }
                        while (c.V0 != 0u);
                    }
                    // The record count at S2+12 is re-read on every pass, and the unsigned compare
                    // stops the walk once S1's low 16 bits reach it.
                    c.S1 = c.S1 + 1;
                    c.V1 = pm.ReadU32(c.S2 + 12);
                    c.V0 = c.S1 & 0xffff;
                    c.V0 = c.V0 < c.V1 ? 1u : 0u;
                    if (c.V0 == 0u) break;
                    // Moves to the next record's group pointer, 44 bytes on.
                    c.S0 = c.S0 + 44;
                }
                c.S0 = c.S0 + 44;
            }
            // Reloads S0 to S4 from the slots written at entry and releases the 56 bytes.
            c.S4 = pm.ReadU32(c.SP + 48);
            c.S3 = pm.ReadU32(c.SP + 44);
            c.S2 = pm.ReadU32(c.SP + 40);
            c.S1 = pm.ReadU32(c.SP + 36);
            c.S0 = pm.ReadU32(c.SP + 32);
            c.SP = c.SP + 56;
            return;
        // Walks a list at A2 of 4-byte entries. The first halfword is sign-extended, so values
        // 0x8000 and up become negative and fail the unsigned < 16 test.
        loop10:
            ZalriVel.Runtime.Interrupts.Poll(c, pm);
            c.V0 = pm.ReadU16(c.A2);
            c.V0 = c.V0 << 16;
            // For example, 0xFFFE becomes 0xFFFFFFFE, which is not below 16, so that entry is
            // stepped over.
            c.V1 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V1 < 16u ? 1u : 0u;
            // Entries of type 16 or above only advance A2 by 4 and go straight to the A0 test in
            // CASE_22_cm.
            if (c.V0 == 0u)
            {
                c.A2 = c.A2 + 4;
                goto CASE_22_cm;
            }
            c.A2 = c.A2 + 4;
            // The second table, at 0x800C7850, starts 0x40 bytes after the first, which is exactly
            // 16 entries of 4 bytes.
            c.V0 = 0x800C0000u;
            c.V0 = c.V0 + 0x7850;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = pm.ReadU32(c.V1);
            target = c.V0;
            // Only the addresses from 0x800B4970 to 0x800B4CB8 are matched here; 0x800B4CB8 just
            // moves on to the next entry.
            if (target <= 0x800B4AC0u)
            {
                if (target <= 0x800B49C4u)
                {
                    if (target == 0x800B4970u) goto CASE_11_cm;
                    if (target == 0x800B49C4u) goto CASE_12_cm;
                }
                else
                {
                    if (target == 0x800B4A18u) goto CASE_13_cm;
                    if (target == 0x800B4A6Cu) goto CASE_14_cm;
                    if (target == 0x800B4AC0u) goto CASE_15_cm;
                }
            }
            else if (target <= 0x800B4BBCu)
            {
                if (target == 0x800B4B14u) goto CASE_16_cm;
                if (target == 0x800B4B68u) goto CASE_17_cm;
                if (target == 0x800B4BBCu) goto CASE_18_cm;
            }
            else
            {
                if (target == 0x800B4C10u) goto CASE_19_cm;
                if (target == 0x800B4C64u) goto CASE_20_cm;
                if (target == 0x800B4CB8u) goto CASE_22_cm;
            }
            // Could not identify jump target; dispatching.
            Dispatcher.Call(c, pm, c.V0);
            return;
            // A0 is stored at SP+100 because it drives the loop test and the callee may change it.
            // S1 then picks the routine: zero calls one without a third stack argument, nonzero
            // calls the other with S1.
            CASE_11_cm:
            pm.WriteU32(c.SP + 100u, c.A0);
            if (c.S1 != 0u) goto docontrol1;
            // Arguments are A0 = S3, A1 = S2, A2 = the current list cursor and A3 = the word at
            // 0x1F800010, with S0 at SP+16 and S4 at SP+20.
            c.A0 = c.S3;
            c.A3 = 0x1f800000u;
            c.A3 = pm.ReadU32(c.A3 + 16);
            c.A1 = c.S2;
            pm.WriteU32(c.SP + 16u, c.S0);
            pm.WriteU32(c.SP + 20u, c.S4);
            // RA is set to the address after the call so that a callee returning through RA
            // resumes at the matching point.
            c.RA = 0x800B4994u;
            MediEvil_game.func_800B0900(c, pm);
            goto afterJump;
        // Same arguments as the zero-S1 path, plus S1 in the stack slot at SP+24.
        docontrol1:
            c.A0 = c.S3;
            c.A3 = 0x1f800000u;
            c.A3 = pm.ReadU32(c.A3 + 16);
            c.A1 = c.S2;
            pm.WriteU32(c.SP + 16u, c.S0);
            pm.WriteU32(c.SP + 20u, c.S4);
            pm.WriteU32(c.SP + 24u, c.S1);
            c.RA = 0x800B49BCu;
            MediEvil_game.func_800B76BC(c, pm);
            goto afterJump;
            // Same pattern, pairing func_800B0AC0 with func_800B7A04.
            CASE_12_cm:
            pm.WriteU32(c.SP + 100u, c.A0);
            if (c.S1 != 0u) goto docontrol2;
            c.A0 = c.S3;
            c.A3 = 0x1f800000u;
            c.A3 = pm.ReadU32(c.A3 + 16);
            c.A1 = c.S2;
            pm.WriteU32(c.SP + 16u, c.S0);
            pm.WriteU32(c.SP + 20u, c.S4);
            c.RA = 0x800B49E8u;
            MediEvil_game.func_800B0AC0(c, pm);
            goto afterJump;
        docontrol2:
            c.A0 = c.S3;
            c.A3 = 0x1f800000u;
            c.A3 = pm.ReadU32(c.A3 + 16);
            c.A1 = c.S2;
            pm.WriteU32(c.SP + 16u, c.S0);
            pm.WriteU32(c.SP + 20u, c.S4);
            pm.WriteU32(c.SP + 24u, c.S1);
            c.RA = 0x800B4A10u;
            MediEvil_game.func_800B7A04(c, pm);
            goto afterJump;
            // Same pattern, pairing func_800B0068 with func_800B59C8.
            CASE_13_cm:
            pm.WriteU32(c.SP + 100u, c.A0);
            if (c.S1 != 0u) goto docontrol3;
            c.A0 = c.S3;
            c.A3 = 0x1f800000u;
            c.A3 = pm.ReadU32(c.A3 + 16);
            c.A1 = c.S2;
            pm.WriteU32(c.SP + 16u, c.S0);
            pm.WriteU32(c.SP + 20u, c.S4);
            c.RA = 0x800B4A3Cu;
            MediEvil_game.func_800B0068(c, pm);
            goto afterJump;
        docontrol3:
            c.A0 = c.S3;
            c.A3 = 0x1f800000u;
            c.A3 = pm.ReadU32(c.A3 + 16);
            c.A1 = c.S2;
            pm.WriteU32(c.SP + 16u, c.S0);
            pm.WriteU32(c.SP + 20u, c.S4);
            pm.WriteU32(c.SP + 24u, c.S1);
            c.RA = 0x800B4A64u;
            MediEvil_game.func_800B59C8(c, pm);
            goto afterJump;
            // Same pattern, pairing func_800B0240 with func_800B5DA4.
            CASE_14_cm:
            pm.WriteU32(c.SP + 100u, c.A0);
            if (c.S1 != 0u) goto docontrol4;
            c.A0 = c.S3;
            c.A3 = 0x1f800000u;
            c.A3 = pm.ReadU32(c.A3 + 16);
            c.A1 = c.S2;
            pm.WriteU32(c.SP + 16u, c.S0);
            pm.WriteU32(c.SP + 20u, c.S4);
            c.RA = 0x800B4A90u;
            MediEvil_game.func_800B0240(c, pm);
            goto afterJump;
        docontrol4:
            c.A0 = c.S3;
            c.A3 = 0x1f800000u;
            c.A3 = pm.ReadU32(c.A3 + 16);
            c.A1 = c.S2;
            pm.WriteU32(c.SP + 16u, c.S0);
            pm.WriteU32(c.SP + 20u, c.S4);
            pm.WriteU32(c.SP + 24u, c.S1);
            c.RA = 0x800B4AB8u;
            MediEvil_game.func_800B5DA4(c, pm);
            goto afterJump;
            // Same pattern, pairing func_800B0CB8 with func_800B7DBC.
            CASE_15_cm:
            pm.WriteU32(c.SP + 100u, c.A0);
            if (c.S1 != 0u) goto docontrol5;
            c.A0 = c.S3;
            c.A3 = 0x1f800000u;
            c.A3 = pm.ReadU32(c.A3 + 16);
            c.A1 = c.S2;
            pm.WriteU32(c.SP + 16u, c.S0);
            pm.WriteU32(c.SP + 20u, c.S4);
            c.RA = 0x800B4AE4u;
            MediEvil_game.func_800B0CB8(c, pm);
            goto afterJump;
        docontrol5:
            c.A0 = c.S3;
            c.A3 = 0x1f800000u;
            c.A3 = pm.ReadU32(c.A3 + 16);
            c.A1 = c.S2;
            pm.WriteU32(c.SP + 16u, c.S0);
            pm.WriteU32(c.SP + 20u, c.S4);
            pm.WriteU32(c.SP + 24u, c.S1);
            c.RA = 0x800B4B0Cu;
            MediEvil_game.func_800B7DBC(c, pm);
            goto afterJump;
            // Same pattern, pairing func_800B0EA4 with func_800B8288.
            CASE_16_cm:
            pm.WriteU32(c.SP + 100u, c.A0);
            if (c.S1 != 0u) goto docontrol6;
            c.A0 = c.S3;
            c.A3 = 0x1f800000u;
            c.A3 = pm.ReadU32(c.A3 + 16);
            c.A1 = c.S2;
            pm.WriteU32(c.SP + 16u, c.S0);
            pm.WriteU32(c.SP + 20u, c.S4);
            c.RA = 0x800B4B38u;
            MediEvil_game.func_800B0EA4(c, pm);
            goto afterJump;
        docontrol6:
            c.A0 = c.S3;
            c.A3 = 0x1f800000u;
            c.A3 = pm.ReadU32(c.A3 + 16);
            c.A1 = c.S2;
            pm.WriteU32(c.SP + 16u, c.S0);
            pm.WriteU32(c.SP + 20u, c.S4);
            pm.WriteU32(c.SP + 24u, c.S1);
            c.RA = 0x800B4B60u;
            MediEvil_game.func_800B8288(c, pm);
            goto afterJump;
            // Same pattern, pairing func_800B0458 with func_800B6238.
            CASE_17_cm:
            pm.WriteU32(c.SP + 100u, c.A0);
            if (c.S1 != 0u) goto docontrol7;
            c.A0 = c.S3;
            c.A3 = 0x1f800000u;
            c.A3 = pm.ReadU32(c.A3 + 16);
            c.A1 = c.S2;
            pm.WriteU32(c.SP + 16u, c.S0);
            pm.WriteU32(c.SP + 20u, c.S4);
            c.RA = 0x800B4B8Cu;
            MediEvil_game.func_800B0458(c, pm);
            goto afterJump;
        docontrol7:
            c.A0 = c.S3;
            c.A3 = 0x1f800000u;
            c.A3 = pm.ReadU32(c.A3 + 16);
            c.A1 = c.S2;
            pm.WriteU32(c.SP + 16u, c.S0);
            pm.WriteU32(c.SP + 20u, c.S4);
            pm.WriteU32(c.SP + 24u, c.S1);
            c.RA = 0x800B4BB4u;
            MediEvil_game.func_800B6238(c, pm);
            goto afterJump;
            // Same pattern, pairing func_800B065C with func_800B6724.
            CASE_18_cm:
            pm.WriteU32(c.SP + 100u, c.A0);
            if (c.S1 != 0u) goto docontrol8;
            c.A0 = c.S3;
            c.A3 = 0x1f800000u;
            c.A3 = pm.ReadU32(c.A3 + 16);
            c.A1 = c.S2;
            pm.WriteU32(c.SP + 16u, c.S0);
            pm.WriteU32(c.SP + 20u, c.S4);
            c.RA = 0x800B4BE0u;
            MediEvil_game.func_800B065C(c, pm);
            goto afterJump;
        docontrol8:
            c.A0 = c.S3;
            c.A3 = 0x1f800000u;
            c.A3 = pm.ReadU32(c.A3 + 16);
            c.A1 = c.S2;
            pm.WriteU32(c.SP + 16u, c.S0);
            pm.WriteU32(c.SP + 20u, c.S4);
            pm.WriteU32(c.SP + 24u, c.S1);
            c.RA = 0x800B4C08u;
            MediEvil_game.func_800B6724(c, pm);
            goto afterJump;
            // Same pattern, pairing func_800B6E70 with func_800B89A8.
            CASE_19_cm:
            pm.WriteU32(c.SP + 100u, c.A0);
            if (c.S1 != 0u) goto docontrol9;
            c.A0 = c.S3;
            c.A3 = 0x1f800000u;
            c.A3 = pm.ReadU32(c.A3 + 16);
            c.A1 = c.S2;
            pm.WriteU32(c.SP + 16u, c.S0);
            pm.WriteU32(c.SP + 20u, c.S4);
            c.RA = 0x800B4C34u;
            MediEvil_game.func_800B6E70(c, pm);
            goto afterJump;
        docontrol9:
            c.A0 = c.S3;
            c.A3 = 0x1f800000u;
            c.A3 = pm.ReadU32(c.A3 + 16);
            c.A1 = c.S2;
            pm.WriteU32(c.SP + 16u, c.S0);
            pm.WriteU32(c.SP + 20u, c.S4);
            pm.WriteU32(c.SP + 24u, c.S1);
            c.RA = 0x800B4C5Cu;
            MediEvil_game.func_800B89A8(c, pm);
            goto afterJump;
            // Same pattern, pairing func_800B7224 with func_800B906C.
            CASE_20_cm:
            pm.WriteU32(c.SP + 100u, c.A0);
            if (c.S1 != 0u) goto docontrol10;
            c.A0 = c.S3;
            c.A3 = 0x1f800000u;
            c.A3 = pm.ReadU32(c.A3 + 16);
            c.A1 = c.S2;
            pm.WriteU32(c.SP + 16u, c.S0);
            pm.WriteU32(c.SP + 20u, c.S4);
            c.RA = 0x800B4C88u;
            MediEvil_game.func_800B7224(c, pm);
            goto afterJump;
        docontrol10:
            c.A0 = c.S3;
            c.A3 = 0x1f800000u;
            c.A3 = pm.ReadU32(c.A3 + 16);
            c.A1 = c.S2;
            pm.WriteU32(c.SP + 16u, c.S0);
            pm.WriteU32(c.SP + 20u, c.S4);
            pm.WriteU32(c.SP + 24u, c.S1);
            c.RA = 0x800B4CB0u;
            MediEvil_game.func_800B906C(c, pm);
        // A2 and A0 are reloaded from the frame because the callees may overwrite argument
        // registers; the walk resumes from these values.
        afterJump:
            c.A2 = pm.ReadU32(c.SP + 96);
            c.A0 = pm.ReadU32(c.SP + 100);
        // The list walk repeats while A0 is nonzero. The walk never changes A0 itself, only
        // through the reload from SP+100.
        CASE_22_cm:
            if (c.A0 != 0u) goto loop10;
            // Bit 0 of S6 gates copying five words, from S7+0x14c through S7+0x15c, into GTE
            // control registers 16 to 20 in order.
            c.V0 = c.S6 & 1;
            if (c.V0 == 0u)
            {
                c.V0 = c.S7 + 0x14c;
                goto donothing1;
            }
            c.V0 = c.S7 + 0x14c;
            c.T4 = pm.ReadU32(c.V0);
            c.T5 = pm.ReadU32(c.V0 + 4);
            Gte.WriteControl(16, c.T4);
            Gte.WriteControl(17, c.T5);
            c.T4 = pm.ReadU32(c.V0 + 8);
            c.T5 = pm.ReadU32(c.V0 + 12);
            c.T6 = pm.ReadU32(c.V0 + 16);
            Gte.WriteControl(18, c.T4);
            Gte.WriteControl(19, c.T5);
            Gte.WriteControl(20, c.T6);
        donothing1:
            c.V0 = c.S6 & 2;
            // Bit 1 of S6 gates three bytes at S7+0x16c to S7+0x16e. Each is multiplied by 16
            // before going to control registers 13 to 15; for example, 0x80 becomes 0x800.
            if (c.V0 != 0u)
            {
                c.T2 = pm.ReadU8(c.S7 + 0x16c);
                c.T3 = pm.ReadU8(c.S7 + 0x16d);
                c.T1 = pm.ReadU8(c.S7 + 0x16e);
                c.T4 = c.T2 << 4;
                c.T5 = c.T3 << 4;
                c.T6 = c.T1 << 4;
                Gte.WriteControl(13, c.T4);
                Gte.WriteControl(14, c.T5);
                Gte.WriteControl(15, c.T6);
            }
            // Bit 0x2000 of the word at FP decides whether func_800AF414 runs; A2 gets S5 on both
            // paths.
            c.V0 = pm.ReadU32(c.FP);
            c.V0 = c.V0 & 0x2000;
            if (c.V0 == 0u)
            {
                c.A2 = c.S5;
                goto DONT_DRAW_BOUND;
            }
            c.A2 = c.S5;
            // A3 ends as 0xff0000 | 0xffff = 0x00FFFFFF. A0 is the word at +4 of the pointer
            // stored at SP+136, and A1 is the byte at SP+132.
            c.A3 = 0xff0000u;
            c.T2 = pm.ReadU32(c.SP + 136);
            c.A1 = pm.ReadU8(c.SP + 132);
            c.A0 = pm.ReadU32(c.T2 + 4);
            c.A3 = c.A3 | 0xffff;
            c.RA = 0x800B4D54u;
            MediEvil_game.func_800AF414(c, pm);
        DONT_DRAW_BOUND:
            c.RA = pm.ReadU32(c.SP + 180);
            c.FP = pm.ReadU32(c.SP + 176);
            c.S7 = pm.ReadU32(c.SP + 172);
            c.S6 = pm.ReadU32(c.SP + 168);
            c.S5 = pm.ReadU32(c.SP + 164);
            c.S4 = pm.ReadU32(c.SP + 160);
            c.S3 = pm.ReadU32(c.SP + 156);
            c.S2 = pm.ReadU32(c.SP + 152);
            c.S1 = pm.ReadU32(c.SP + 148);
            c.S0 = pm.ReadU32(c.SP + 144);
            c.SP = c.SP + 184;
        }
    }
}
