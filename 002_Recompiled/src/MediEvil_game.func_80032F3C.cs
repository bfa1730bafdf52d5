/*
 * Interprets a byte-coded script for the state record whose address is stored at GP+1192, running
 * one command per loop pass until the S2 budget runs out or a handler stops the loop. Each pass
 * reads the opcode under the cursor at +44. Opcode 0 restarts from the script start at +48 unless
 * flag 4 in the halfword at +36 is set. Any other opcode finds its handler address in a 71-entry
 * table at 0x800C567C. Handlers take operands from the command, change the state record, the
 * record reached through 0x1F8000A4 or globals near GP, and may call other routines. A shared tail
 * then uses S1 to step forward, jump relative through func_80033EA8, or stay put, and after the
 * loop func_800A39D4 gets the GP+1172 word and the position at +26.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80032F3C(CpuContext c, IMemory m) {
        // All memory access below goes through PSMemory; the cast throws InvalidCastException if m
        // is another IMemory implementation.
        var x = (PSMemory)m;
        do {
            // Interrupts are polled at the start of every command pass, before the state pointer
            // and cursor are read.
            Interrupts.Poll(c, m);
            // V1 holds the state record for the whole pass; its field at +44 is the cursor, which
            // points at the current command.
            c.V1 = x.ReadU32(unchecked(c.GP + 1192U));
            c.V0 = x.ReadU32(unchecked(c.V1 + 44U));
            // Byte 0 of a command is its opcode, read signed here so that only an exact 0 counts
            // as the end marker.
            c.V0 = unchecked((uint)(sbyte)x.ReadU8(c.V0));
            if (c.V0 == 0) {
                c.V0 = x.ReadU16(unchecked(c.V1 + 36U));
                // Reaching the end always sets flag 8 in the halfword at +36, whether the script
                // then stops or restarts.
                c.V0 = c.V0 | 8U;
                x.WriteU16(unchecked(c.V1 + 36U), unchecked((ushort)c.V0));
                c.V0 = c.V0 & 4U;
                // With flag 4 set the loop ends on the end marker and the cursor stays on it, so
                // the check after the loop sees opcode 0 again.
                if (c.V0 != 0) {
                    break;
                }
                // Otherwise the cursor goes back to the start pointer at +48 and the command index
                // at +42 to 0, and the first command there runs in this same pass.
                c.V0 = x.ReadU32(unchecked(c.V1 + 48U));
                x.WriteU16(unchecked(c.V1 + 42U), (ushort)0);
                x.WriteU32(unchecked(c.V1 + 44U), c.V0);
            }
            c.V0 = x.ReadU32(unchecked(c.GP + 1192U));
            c.V0 = x.ReadU32(unchecked(c.V0 + 44U));
            // The opcode is read again because the cursor may have just been rewound.
            c.V0 = x.ReadU8(c.V0);
            c.V0 = unchecked(c.V0 - 1U);
            c.V0 = unchecked(c.V0 << 24);
            // Opcode minus 1 is sign-extended from 8 bits to give the table index. For example,
            // opcode 5 gives 4, opcode 0 gives -1 (0xFFFFFFFF), and opcode 200 gives 199, which
            // sign-extends to -57.
            c.V1 = unchecked((uint)((int)c.V0 >> 24));
            // The unsigned compare accepts only opcodes 1 to 71; every negative or larger index
            // fails it.
            c.V0 = c.V1 < 71U ? 1U : 0U;
            if (c.V0 == 0) {
                // An out-of-range opcode runs no handler and falls to the tail with S1 still 1, so
                // its length byte steps the cursor past it.
                c.V0 = 0x800C0000U;
            } else {
                c.V0 = 0x800C0000U;
                // The table base is 0x800C0000 + 22140 = 0x800C567C and holds 4-byte handler
                // addresses. Opcode 3 gives index 2, so its entry is read at 0x800C5684.
                c.V0 = unchecked(c.V0 + 22140U);
                c.V1 = unchecked(c.V1 << 2);
                c.V1 = unchecked(c.V1 + c.V0);
                c.V0 = x.ReadU32(c.V1);
                // Each known handler address maps to a local label; several table entries may name
                // the same handler.
                switch (c.V0) {
                case 0x80032FD0U: goto L_80032FD0;
                case 0x80032FF8U: goto L_80032FF8;
                case 0x8003301CU: goto L_8003301C;
                case 0x80033034U: goto L_80033034;
                case 0x8003305CU: goto L_8003305C;
                case 0x800330ACU: goto L_800330AC;
                case 0x8003310CU: goto L_8003310C;
                case 0x80033198U: goto L_80033198;
                case 0x800331F0U: goto L_800331F0;
                case 0x8003320CU: goto L_8003320C;
                case 0x8003323CU: goto L_8003323C;
                case 0x8003326CU: goto L_8003326C;
                case 0x800332A8U: goto L_800332A8;
                case 0x800332E4U: goto L_800332E4;
                case 0x80033300U: goto L_80033300;
                case 0x80033344U: goto L_80033344;
                case 0x80033364U: goto L_80033364;
                case 0x8003337CU: goto L_8003337C;
                case 0x8003339CU: goto L_8003339C;
                case 0x800333B0U: goto L_800333B0;
                case 0x800333D8U: goto L_800333D8;
                case 0x80033408U: goto L_80033408;
                case 0x8003342CU: goto L_8003342C;
                case 0x80033448U: goto L_80033448;
                case 0x8003346CU: goto L_8003346C;
                case 0x80033494U: goto L_80033494;
                case 0x800334C0U: goto L_800334C0;
                case 0x80033504U: goto L_80033504;
                case 0x8003352CU: goto L_8003352C;
                case 0x80033558U: goto L_80033558;
                case 0x80033574U: goto L_80033574;
                case 0x80033598U: goto L_80033598;
                case 0x80033610U: goto L_80033610;
                case 0x80033670U: goto L_80033670;
                case 0x80033698U: goto L_80033698;
                case 0x800336BCU: goto L_800336BC;
                case 0x800336F8U: goto L_800336F8;
                case 0x8003375CU: goto L_8003375C;
                case 0x80033774U: goto L_80033774;
                case 0x800337D4U: goto L_800337D4;
                case 0x80033828U: goto L_80033828;
                case 0x80033878U: goto L_80033878;
                case 0x80033890U: goto L_80033890;
                case 0x800338A8U: goto L_800338A8;
                case 0x800338C0U: goto L_800338C0;
                case 0x8003394CU: goto L_8003394C;
                case 0x80033978U: goto L_80033978;
                case 0x8003399CU: goto L_8003399C;
                case 0x800339B4U: goto L_800339B4;
                case 0x800339CCU: goto L_800339CC;
                case 0x800339E4U: goto L_800339E4;
                case 0x80033A2CU: goto L_80033A2C;
                case 0x80033A64U: goto L_80033A64;
                case 0x80033A94U: goto L_80033A94;
                case 0x80033AE0U: goto L_80033AE0;
                case 0x80033B0CU: goto L_80033B0C;
                case 0x80033B3CU: goto L_80033B3C;
                case 0x80033B68U: goto L_80033B68;
                case 0x80033B98U: goto L_80033B98;
                case 0x80033BE0U: goto L_80033BE0;
                case 0x80033C30U: goto L_80033C30;
                case 0x80033C8CU: goto L_80033C8C;
                case 0x80033CFCU: goto L_80033CFC;
                case 0x80033DB8U: goto L_80033DB8;
                case 0x80033DE0U: goto L_80033DE0;
                case 0x80033DE8U: goto L_80033DE8;
                default:
                    // For an address not listed here, the routine is called through Dispatcher and
                    // the method returns at once, skipping the tail, the post-loop checks and the
                    // register restore.
                    Dispatcher.Call(c, m, c.V0);
                    return;
                }

                // Command layout used by all handlers: byte 1 is the length in 4-byte words that
                // the tail uses to step forward, bytes 2, 3 and 4 are operands A, B and C, and
                // some commands add words at +4 and +8. This handler sets the position at +26 to
                // signed A and uses up one unit of the S2 budget.
                L_80032FD0:
                c.V1 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V0 = x.ReadU32(unchecked(c.V1 + 44U));
                c.V0 = x.ReadU8(unchecked(c.V0 + 2U));
                c.S2 = unchecked(c.S2 - 1U);
                c.V0 = unchecked(c.V0 << 24);
                c.V0 = unchecked((uint)((int)c.V0 >> 24));
                x.WriteU16(unchecked(c.V1 + 26U), unchecked((ushort)c.V0));
                goto L_80033DE8;

                L_80032FF8:
                c.V0 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V0 = x.ReadU32(unchecked(c.V0 + 44U));
                // Stores signed A into the global word at GP+1164.
                c.V0 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.V0 + 2U)));
                x.WriteU32(unchecked(c.GP + 1164U), c.V0);
                goto L_80033DE8;

                L_8003301C:
                c.S2 = 0U;
                c.S1 = c.S2;
                c.V1 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V0 = 1U;
                x.WriteU16(unchecked(c.V1 + 38U), unchecked((ushort)c.V0));
                goto L_80033DE8;

                L_80033034:
                c.V1 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V0 = x.ReadU32(unchecked(c.V1 + 44U));
                c.V0 = x.ReadU8(unchecked(c.V0 + 2U));
                c.S2 = 0U;
                // Stores -(A*256) as a halfword at +40; for A=3 that is -768, or 0xFD00. S2 is
                // zeroed while S1 stays 1, so the loop ends after the cursor steps past this
                // command.
                c.V0 = unchecked(c.V0 << 8);
                c.V0 = unchecked(0U - c.V0);
                x.WriteU16(unchecked(c.V1 + 40U), unchecked((ushort)c.V0));
                goto L_80033DE8;

                L_8003305C:
                c.V0 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V0 = x.ReadU16(unchecked(c.V0 + 68U));
                // A nonzero countdown at +68 means the wait is already running, so the reload is
                // skipped.
                if (c.V0 != 0) {goto L_TimerReload;}
                c.RA = 0x8003307C;
                // Only the V0 result of func_800A43B8 is used below, as the dividend.
                func_800A43B8(c, m);
                c.A1 = x.ReadU32(unchecked(c.GP + 1192U));
                c.A0 = x.ReadU32(unchecked(c.A1 + 44U));
                c.V1 = x.ReadU8(unchecked(c.A0 + 3U));
                // The signed remainder of that result divided by B ends up in HI. When B is zero
                // no division is done and HI keeps its earlier value.
                if (c.V1 != 0) {
                    if (c.V0 == 0x80000000U && c.V1 == uint.MaxValue) {
                        c.LO = 0x80000000U;
                        c.HI = 0U;
                    } else {
                        c.LO = unchecked((uint)((int)c.V0 / (int)c.V1));
                        c.HI = unchecked((uint)((int)c.V0 % (int)c.V1));
                    }
                }
                c.V1 = c.HI;
                c.V0 = x.ReadU8(unchecked(c.A0 + 2U));
                // The countdown becomes A plus the remainder. For a result of 17 with A=10 and
                // B=5, that gives 10 + 17 % 5 = 12. Control then falls into the shared countdown
                // below with a nonzero count, so it decrements at once.
                c.V0 = unchecked(c.V0 + c.V1);
                x.WriteU16(unchecked(c.A1 + 68U), unchecked((ushort)c.V0));

                L_800330AC:
                c.V1 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V0 = x.ReadU16(unchecked(c.V1 + 68U));
                // Another handler: if the countdown at +68 is zero, it is loaded with A, so the
                // wait covers A calls.
                if (c.V0 != 0) {goto L_TimerDecrement;}
                c.V0 = x.ReadU32(unchecked(c.V1 + 44U));
                c.V0 = x.ReadU8(unchecked(c.V0 + 2U));
                x.WriteU16(unchecked(c.V1 + 68U), unchecked((ushort)c.V0));

                L_TimerReload:
                c.V1 = x.ReadU32(unchecked(c.GP + 1192U));
                L_TimerDecrement:
                c.V0 = x.ReadU16(unchecked(c.V1 + 68U));
                // Decrements the 16-bit countdown and masks it so the zero test sees only the
                // stored halfword.
                c.V0 = unchecked(c.V0 - 1U);
                x.WriteU16(unchecked(c.V1 + 68U), unchecked((ushort)c.V0));
                c.V0 = c.V0 & 65535U;
                // While time remains, the handler writes 256 to +40 and stops and holds. For A=3
                // the count goes 3→2 (hold), 2→1 (hold), then 1→0 (advance), so the command
                // advances on its third run.
                if (c.V0 != 0) {
                    c.V0 = 256U;
                    goto L_TimerPending;
                }
                c.V0 = 256U;
                // Shared step for the countdown and position handlers: poll interrupts again, use
                // one budget unit, then let the tail act on S1.
                L_PollStep:
                Interrupts.Poll(c, m);
                c.S2 = unchecked(c.S2 - 1U);
                goto L_80033DE8;
                L_TimerPending:
                x.WriteU16(unchecked(c.V1 + 40U), unchecked((ushort)c.V0));
                goto L_StopScript;

                L_8003310C:
                c.A1 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V0 = x.ReadU32(unchecked(c.A1 + 44U));
                c.A0 = uint.MaxValue;
                c.V1 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.V0 + 2U)));
                c.V0 = x.ReadU8(unchecked(c.V0 + 2U));
                if (c.V1 != c.A0) {
                    c.A1 = c.V0;
                } else {
                    c.V0 = x.ReadU8(unchecked(c.A1 + 24U));
                    c.A1 = unchecked(c.V0 - 1U);
                }
                c.A0 = x.ReadU32(unchecked(c.GP + 1192U));
                // The position at +26 moves forward by one and is sign-extended from 16 bits for
                // the wrap test against the count at +24.
                c.V0 = x.ReadU16(unchecked(c.A0 + 26U));
                c.V1 = x.ReadU16(unchecked(c.A0 + 24U));
                c.V0 = unchecked(c.V0 + 1U);
                x.WriteU16(unchecked(c.A0 + 26U), unchecked((ushort)c.V0));
                c.V0 = unchecked(c.V0 << 16);
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
                // Reaching the count wraps the position to 0 and sets flag 8. With a count of 8,
                // position 7 becomes 8 and is stored as 0.
                if (c.V0 == c.V1) {
                    c.V0 = x.ReadU16(unchecked(c.A0 + 36U));
                    x.WriteU16(unchecked(c.A0 + 26U), (ushort)0);
                    c.V0 = c.V0 | 8U;
                    x.WriteU16(unchecked(c.A0 + 36U), unchecked((ushort)c.V0));
                }
                c.V0 = x.ReadU32(unchecked(c.GP + 1192U));
                // The target is sign-extended from 8 bits before the compare. A mismatch sets S1
                // to 0, so the command keeps stepping one position per pass. With a count of 8,
                // A=-1 and position 5, it holds at 6 and advances at 7.
                c.V1 = unchecked(c.A1 << 24);
                c.V0 = unchecked((uint)(short)x.ReadU16(unchecked(c.V0 + 26U)));
                c.V1 = unchecked((uint)((int)c.V1 >> 24));
                if (c.V0 == c.V1) {goto L_PollStep;}
                c.S1 = 0U;
                goto L_PollStep;

                L_80033198:
                c.A0 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V1 = x.ReadU32(unchecked(c.A0 + 44U));
                c.V0 = x.ReadU16(unchecked(c.A0 + 26U));
                c.A1 = x.ReadU8(unchecked(c.V1 + 2U));
                c.V0 = unchecked(c.V0 - 1U);
                x.WriteU16(unchecked(c.A0 + 26U), unchecked((ushort)c.V0));
                c.V0 = unchecked(c.V0 << 16);
                if (unchecked((int)c.V0) < 0) {
                    c.V0 = x.ReadU16(unchecked(c.A0 + 24U));
                    c.V0 = unchecked(c.V0 - 1U);
                    x.WriteU16(unchecked(c.A0 + 26U), unchecked((ushort)c.V0));
                }
                c.V0 = x.ReadU32(unchecked(c.GP + 1192U));
                // Target A is used as given, with no -1 special case, and the command holds until
                // the position equals it.
                c.V1 = unchecked(c.A1 << 24);
                c.V0 = unchecked((uint)(short)x.ReadU16(unchecked(c.V0 + 26U)));
                c.V1 = unchecked((uint)((int)c.V1 >> 24));
                if (c.V0 == c.V1) {goto L_PollStep;}
                c.S1 = 0U;
                goto L_PollStep;

                L_800331F0:
                c.V0 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V1 = x.ReadU32(unchecked(c.V0 + 44U));
                c.V1 = x.ReadU16(unchecked(c.V1 + 2U));
                x.WriteU16(unchecked(c.V0 + 38U), unchecked((ushort)c.V1));
                goto L_80033DE8;

                L_8003320C:
                c.V0 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V1 = x.ReadU32(unchecked(c.GP + 1180U));
                c.V0 = x.ReadU32(unchecked(c.V0 + 44U));
                c.V1 = x.ReadU32(unchecked(c.V1 + 20U));
                c.V0 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.V0 + 2U)));
                c.V1 = unchecked(c.V1 + c.V0);
                c.V0 = x.ReadU8(c.V1);
                c.V0 = c.V0 & 254U;
                x.WriteU8(c.V1, unchecked((byte)c.V0));
                goto L_80033DE8;

                L_8003323C:
                c.V0 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V1 = x.ReadU32(unchecked(c.GP + 1180U));
                c.V0 = x.ReadU32(unchecked(c.V0 + 44U));
                c.V1 = x.ReadU32(unchecked(c.V1 + 20U));
                c.V0 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.V0 + 2U)));
                c.V1 = unchecked(c.V1 + c.V0);
                c.V0 = x.ReadU8(c.V1);
                c.V0 = c.V0 | 1U;
                x.WriteU8(c.V1, unchecked((byte)c.V0));
                goto L_80033DE8;

                L_8003326C:
                c.V1 = x.ReadU32(unchecked(c.GP + 1192U));
                c.A0 = x.ReadU32(unchecked(c.V1 + 44U));
                c.V0 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.A0 + 2U)));
                c.V1 = unchecked(c.V1 + c.V0);
                c.V1 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.V1 + 88U)));
                c.V0 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.A0 + 3U)));
                if (c.V1 != c.V0) {
                    c.S1 = 1U;
                    goto L_80033DE8;
                }
                c.S1 = 1U;
                // If they are equal, S1 becomes signed C and the tail jumps C commands from here.
                // A C of 0 stays on this command, and a C equal to S3 acts as a plain advance.
                c.S1 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.A0 + 4U)));
                goto L_80033DE8;

                L_800332A8:
                c.V1 = x.ReadU32(unchecked(c.GP + 1192U));
                c.A0 = x.ReadU32(unchecked(c.V1 + 44U));
                c.V0 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.A0 + 2U)));
                c.V1 = unchecked(c.V1 + c.V0);
                c.V1 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.V1 + 88U)));
                c.V0 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.A0 + 3U)));
                if (c.V1 == c.V0) {
                    c.S1 = 1U;
                    goto L_80033DE8;
                }
                c.S1 = 1U;
                c.S1 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.A0 + 4U)));
                goto L_80033DE8;

                L_800332E4:
                c.V0 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V0 = x.ReadU32(unchecked(c.V0 + 44U));
                // Unconditional relative jump by signed A through the tail; an A of 0 keeps the
                // cursor on this command.
                c.S1 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.V0 + 2U)));
                goto L_80033DE8;

                L_80033300:
                c.V1 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V0 = x.ReadU32(unchecked(c.V1 + 44U));
                c.V0 = x.ReadU8(unchecked(c.V0 + 2U));
                c.A0 = x.ReadU32(unchecked(c.GP + 1172U));
                c.V0 = unchecked(c.V0 << 24);
                c.V0 = unchecked((uint)((int)c.V0 >> 24));
                x.WriteU16(unchecked(c.V1 + 20U), unchecked((ushort)c.V0));
                c.A1 = unchecked((uint)(short)x.ReadU16(unchecked(c.V1 + 20U)));
                x.WriteU16(unchecked(c.V1 + 22U), unchecked((ushort)c.V0));
                c.RA = 0x80033330;
                func_800A3980(c, m);
                // After that call, the count at +24 is refreshed from the halfword at offset 10 of
                // the GP+1180 record, so the position handlers wrap at the new count.
                c.V0 = x.ReadU32(unchecked(c.GP + 1180U));
                c.V1 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V0 = x.ReadU16(unchecked(c.V0 + 10U));
                x.WriteU16(unchecked(c.V1 + 24U), unchecked((ushort)c.V0));
                goto L_80033DE8;

                L_80033344:
                c.V0 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V1 = x.ReadU32(unchecked(c.V0 + 44U));
                c.V1 = x.ReadU8(unchecked(c.V1 + 2U));
                c.S2 = 0U;
                x.WriteU8(unchecked(c.V0 + 32U), unchecked((byte)c.V1));
                goto L_80033DE8;

                L_80033364:
                c.A0 = 0x1F800000U;
                c.A0 = x.ReadU32(unchecked(c.A0 + 164U));
                c.A1 = 2U;
                c.RA = 0x80033374;
                func_8004847C(c, m);
                goto L_80033DE8;

                L_8003337C:
                c.A0 = 0x1F800000U;
                c.A0 = x.ReadU32(unchecked(c.A0 + 164U));
                c.A1 = 3U;
                c.S2 = 0U;
                c.S1 = c.S2;
                c.RA = 0x80033394;
                func_8004847C(c, m);
                goto L_80033DE8;

                L_8003339C:
                c.V0 = x.ReadU32(unchecked(c.GP + 1192U));
                // Passes the cursor itself, so the shared call below reads byte 2, operand A.
                c.V0 = x.ReadU32(unchecked(c.V0 + 44U));
                goto L_SelectedEntry;

                L_800333B0:
                c.V0 = x.ReadU32(unchecked(c.GP + 1192U));
                // Calls func_80066E28 with A as the first argument and 0 for the other three; the
                // word at SP+16 is the fifth argument slot under the MIPS calling convention and
                // is also 0.
                c.A1 = 0U;
                c.V0 = x.ReadU32(unchecked(c.V0 + 44U));
                c.A2 = c.A1;
                c.A0 = x.ReadU8(unchecked(c.V0 + 2U));
                c.A3 = c.A1;
                x.WriteU32(unchecked(c.SP + 16U), 0U);
                c.RA = 0x800333D0;
                func_80066E28(c, m);
                goto L_80033DE8;

                L_800333D8:
                c.RA = 0x800333E0;
                // The low two bits of the func_800A43B8 result pick one of command bytes 2 to 5. A
                // result of 6 gives 6 & 3 = 2, so the byte at cursor+4, operand C, is chosen.
                func_800A43B8(c, m);
                c.V1 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V1 = x.ReadU32(unchecked(c.V1 + 44U));
                c.V0 = c.V0 & 3U;
                c.V0 = unchecked(c.V0 + c.V1);
                L_SelectedEntry:
                c.A0 = x.ReadU8(unchecked(c.V0 + 2U));
                c.A1 = 1U;
                c.RA = 0x80033400;
                func_80048548(c, m);
                goto L_80033DE8;

                L_80033408:
                c.V0 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V1 = x.ReadU32(unchecked(c.V0 + 44U));
                c.A0 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.V1 + 2U)));
                c.V1 = x.ReadU8(unchecked(c.V1 + 3U));
                c.V0 = unchecked(c.V0 + c.A0);
                x.WriteU8(unchecked(c.V0 + 88U), unchecked((byte)c.V1));
                goto L_80033DE8;

                L_8003342C:
                c.A1 = 0U;
                c.A0 = x.ReadU32(unchecked(c.GP + 1192U));
                c.A2 = 4U;
                c.A0 = unchecked(c.A0 + 92U);
                c.RA = 0x80033440;
                func_8002348C(c, m);
                goto L_80033DE8;

                L_80033448:
                c.V0 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V1 = x.ReadU32(unchecked(c.V0 + 44U));
                c.A0 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.V1 + 2U)));
                c.V1 = x.ReadU8(unchecked(c.V1 + 3U));
                c.V0 = unchecked(c.V0 + c.A0);
                x.WriteU8(unchecked(c.V0 + 92U), unchecked((byte)c.V1));
                goto L_80033DE8;

                L_8003346C:
                c.V0 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V0 = x.ReadU32(unchecked(c.V0 + 44U));
                c.V0 = x.ReadU32(unchecked(c.V0 + 4U));
                c.RA = 0x8003348C;
                Dispatcher.Call(c, m, c.V0);
                goto L_80033DE8;

                L_80033494:
                c.V0 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V0 = x.ReadU32(unchecked(c.V0 + 44U));
                c.A0 = x.ReadU32(unchecked(c.V0 + 8U));
                c.V0 = x.ReadU32(unchecked(c.V0 + 4U));
                c.RA = 0x800334B8;
                Dispatcher.Call(c, m, c.V0);
                goto L_80033DE8;

                L_800334C0:
                c.V0 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V0 = x.ReadU32(unchecked(c.V0 + 44U));
                c.A0 = x.ReadU32(unchecked(c.V0 + 8U));
                c.V0 = x.ReadU32(unchecked(c.V0 + 4U));
                c.RA = 0x800334E4;
                Dispatcher.Call(c, m, c.V0);
                if (c.V0 == 0) {
                    c.V1 = x.ReadU32(unchecked(c.GP + 1192U));
                    goto L_ClearCondition;
                }
                c.V1 = x.ReadU32(unchecked(c.GP + 1192U));
                goto L_SetCondition;

                L_80033504:
                c.A0 = x.ReadU32(unchecked(c.GP + 1192U));
                // Sets bit (S3 shifted left by A & 31) in the flags halfword at +36.
                c.V0 = x.ReadU32(unchecked(c.A0 + 44U));
                c.V0 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.V0 + 2U)));
                c.V1 = x.ReadU16(unchecked(c.A0 + 36U));
                c.V0 = unchecked(c.S3 << ((int)c.V0 & 31));
                c.V1 = c.V1 | c.V0;
                x.WriteU16(unchecked(c.A0 + 36U), unchecked((ushort)c.V1));
                goto L_80033DE8;

                L_8003352C:
                c.A0 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V0 = x.ReadU32(unchecked(c.A0 + 44U));
                c.V0 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.V0 + 2U)));
                c.V1 = x.ReadU16(unchecked(c.A0 + 36U));
                c.V0 = unchecked(c.S3 << ((int)c.V0 & 31));
                c.V0 = ~(0U | c.V0);
                c.V1 = c.V1 & c.V0;
                x.WriteU16(unchecked(c.A0 + 36U), unchecked((ushort)c.V1));
                goto L_80033DE8;

                L_80033558:
                c.V0 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V1 = x.ReadU32(unchecked(c.V0 + 48U));
                c.S1 = 0U;
                x.WriteU16(unchecked(c.V0 + 42U), (ushort)0);
                x.WriteU32(unchecked(c.V0 + 44U), c.V1);
                goto L_80033DE8;

                L_80033574:
                c.V0 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V1 = x.ReadU32(unchecked(c.V0 + 44U));
                c.A0 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.V1 + 2U)));
                c.V1 = x.ReadU8(unchecked(c.V1 + 3U));
                c.V0 = unchecked(c.V0 + c.A0);
                x.WriteU8(unchecked(c.V0 + 80U), unchecked((byte)c.V1));
                goto L_StoreCounterMark;

                L_80033598:
                c.RA = 0x800335A0;
                // Counter variant: the counter becomes signed B plus the func_800A43B8 result
                // modulo signed C. When C is zero, HI keeps its earlier value.
                func_800A43B8(c, m);
                c.A1 = x.ReadU32(unchecked(c.GP + 1192U));
                c.A0 = x.ReadU32(unchecked(c.A1 + 44U));
                c.V1 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.A0 + 4U)));
                if (c.V1 != 0) {
                    if (c.V0 == 0x80000000U && c.V1 == uint.MaxValue) {
                        c.LO = 0x80000000U;
                        c.HI = 0U;
                    } else {
                        c.LO = unchecked((uint)((int)c.V0 / (int)c.V1));
                        c.HI = unchecked((uint)((int)c.V0 % (int)c.V1));
                    }
                }
                c.V1 = c.HI;
                c.V0 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.A0 + 3U)));
                c.S0 = unchecked(c.V0 + c.V1);
                // A zero count is raised to 1, so the loop-end decrement never starts from 0 and
                // wraps to 255.
                if (c.S0 == 0) {
                    c.S0 = 1U;
                }
                c.V0 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.A0 + 2U)));
                c.V0 = unchecked(c.A1 + c.V0);
                x.WriteU8(unchecked(c.V0 + 80U), unchecked((byte)c.S0));
                L_StoreCounterMark:
                c.V1 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V0 = x.ReadU32(unchecked(c.V1 + 44U));
                c.A0 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.V0 + 2U)));
                c.V0 = x.ReadU8(unchecked(c.V1 + 42U));
                c.V1 = unchecked(c.V1 + c.A0);
                c.V0 = unchecked(c.V0 + 1U);
                x.WriteU8(unchecked(c.V1 + 84U), unchecked((byte)c.V0));
                goto L_80033DE8;

                L_80033610:
                c.V1 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V0 = x.ReadU32(unchecked(c.V1 + 44U));
                c.V0 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.V0 + 2U)));
                c.V1 = unchecked(c.V1 + c.V0);
                c.V0 = x.ReadU8(unchecked(c.V1 + 80U));
                c.V0 = unchecked(c.V0 - 1U);
                x.WriteU8(unchecked(c.V1 + 80U), unchecked((byte)c.V0));
                c.V0 = c.V0 & 255U;
                if (c.V0 == 0) {goto L_80033DE8;}
                // Otherwise it jumps back to the marked index with S1 = 0. A count of 3 runs the
                // body three times: 3→2 and 2→1 jump back, then 1→0 falls through.
                c.V0 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V1 = x.ReadU32(unchecked(c.V0 + 44U));
                c.V1 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.V1 + 2U)));
                c.V0 = unchecked(c.V0 + c.V1);
                c.A0 = x.ReadU8(unchecked(c.V0 + 84U));
                goto L_JumpToCommand;

                L_80033670:
                c.V1 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V0 = x.ReadU32(unchecked(c.V1 + 44U));
                c.A0 = x.ReadU32(unchecked(c.V1 + 44U));
                c.V0 = x.ReadU32(unchecked(c.V0 + 4U));
                x.WriteU32(unchecked(c.V1 + 52U), c.V0);
                c.V0 = x.ReadU16(unchecked(c.A0 + 2U));
                x.WriteU16(unchecked(c.V1 + 56U), unchecked((ushort)c.V0));
                goto L_80033DE8;

                L_80033698:
                c.V1 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V0 = x.ReadU16(unchecked(c.V1 + 36U));
                // Jumps by A when flag 16 is set; otherwise it advances.
                c.V0 = c.V0 & 16U;
                if (c.V0 != 0) {goto L_RelativeJump;}
                goto L_80033DE8;

                L_800336BC:
                c.V1 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V0 = x.ReadU16(unchecked(c.V1 + 36U));
                // Opposite test: jumps by A only while flag 16 is clear.
                c.V0 = c.V0 & 16U;
                if (c.V0 != 0) {goto L_80033DE8;}
                L_RelativeJump:
                c.V0 = x.ReadU32(unchecked(c.V1 + 44U));
                c.V1 = unchecked((uint)(short)x.ReadU16(unchecked(c.V1 + 42U)));
                c.A0 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.V0 + 2U)));
                c.S1 = 0U;
                c.A0 = unchecked(c.V1 + c.A0);
                c.RA = 0x800336F0;
                func_80033EA8(c, m);
                goto L_80033DE8;

                L_800336F8:
                c.RA = 0x80033700;
                // Sets flag 16 when the func_800A43B8 result modulo A is below B (signed compare).
                // With A=100, B=25 and a result of 57, the remainder is 57, so the flag is
                // cleared.
                func_800A43B8(c, m);
                c.A1 = x.ReadU32(unchecked(c.GP + 1192U));
                c.A0 = x.ReadU32(unchecked(c.A1 + 44U));
                c.V1 = x.ReadU8(unchecked(c.A0 + 2U));
                if (c.V1 != 0) {
                    if (c.V0 == 0x80000000U && c.V1 == uint.MaxValue) {
                        c.LO = 0x80000000U;
                        c.HI = 0U;
                    } else {
                        c.LO = unchecked((uint)((int)c.V0 / (int)c.V1));
                        c.HI = unchecked((uint)((int)c.V0 % (int)c.V1));
                    }
                }
                c.V1 = c.HI;
                c.V0 = x.ReadU8(unchecked(c.A0 + 3U));
                c.V1 = unchecked((int)c.V1 < (int)c.V0) ? 1U : 0U;
                if (c.V1 != 0) {
                    c.V0 = x.ReadU16(unchecked(c.A1 + 36U));
                    c.V0 = c.V0 | 16U;
                    x.WriteU16(unchecked(c.A1 + 36U), unchecked((ushort)c.V0));
                    goto L_80033DE8;
                }
                c.V0 = x.ReadU16(unchecked(c.A1 + 36U));
                c.V0 = c.V0 & 65519U;
                x.WriteU16(unchecked(c.A1 + 36U), unchecked((ushort)c.V0));
                goto L_80033DE8;

                L_8003375C:
                c.V0 = 0x1F800000U;
                c.V0 = x.ReadU32(unchecked(c.V0 + 164U));
                c.S0 = x.ReadU32(unchecked(c.V0 + 80U));
                goto L_TestBit;

                L_80033774:
                c.V0 = 0x1F800000U;
                c.V0 = x.ReadU32(unchecked(c.V0 + 164U));
                c.S0 = x.ReadU32(unchecked(c.V0 + 84U));
                L_TestBit:
                c.V1 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V0 = x.ReadU32(unchecked(c.V1 + 44U));
                c.V0 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.V0 + 2U)));
                c.V0 = unchecked(c.S3 << ((int)c.V0 & 31));
                c.V0 = c.S0 & c.V0;
                if (c.V0 == 0) {goto L_ClearCondition;}
                L_SetCondition:
                c.V0 = x.ReadU16(unchecked(c.V1 + 36U));
                c.V0 = c.V0 | 16U;
                x.WriteU16(unchecked(c.V1 + 36U), unchecked((ushort)c.V0));
                goto L_80033DE8;
                L_ClearCondition:
                c.V0 = x.ReadU16(unchecked(c.V1 + 36U));
                c.V0 = c.V0 & 65519U;
                x.WriteU16(unchecked(c.V1 + 36U), unchecked((ushort)c.V0));
                goto L_80033DE8;

                L_800337D4:
                c.A0 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V1 = x.ReadU32(unchecked(c.A0 + 44U));
                c.V0 = 0x800F0000U;
                c.V1 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.V1 + 2U)));
                c.V0 = unchecked(c.V0 - 5844U);
                c.V1 = unchecked(c.V1 + c.V0);
                c.V0 = x.ReadU8(unchecked(c.V1 + 8U));
                if (c.V0 != 0) {
                    c.V0 = x.ReadU16(unchecked(c.A0 + 36U));
                    c.V0 = c.V0 | 16U;
                    x.WriteU16(unchecked(c.A0 + 36U), unchecked((ushort)c.V0));
                    goto L_80033DE8;
                }
                c.V0 = x.ReadU16(unchecked(c.A0 + 36U));
                c.V0 = c.V0 & 65519U;
                x.WriteU16(unchecked(c.A0 + 36U), unchecked((ushort)c.V0));
                goto L_80033DE8;

                L_80033828:
                c.V0 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V0 = x.ReadU32(unchecked(c.V0 + 44U));
                c.S0 = x.ReadU32(unchecked(c.V0 + 4U));
                c.A0 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.V0 + 2U)));
                c.RA = 0x80033848;
                Dispatcher.Call(c, m, c.S0);
                // A nonzero return skips the wait; the tail does not advance, and func_80033EF8 is
                // called instead.
                if (c.V0 != 0) {
                    c.V0 = 5U;
                    goto L_SkipWait;
                }
                // A zero return records a wait: kind 5 at +64, the routine address at +60 and A at
                // +65.
                c.V0 = 5U;
                c.V1 = x.ReadU32(unchecked(c.GP + 1192U));
                x.WriteU8(unchecked(c.V1 + 64U), unchecked((byte)c.V0));
                c.A0 = x.ReadU32(unchecked(c.GP + 1192U));
                x.WriteU32(unchecked(c.V1 + 60U), c.S0);
                c.V0 = x.ReadU32(unchecked(c.A0 + 44U));
                c.V0 = x.ReadU8(unchecked(c.V0 + 2U));
                x.WriteU8(unchecked(c.A0 + 65U), unchecked((byte)c.V0));
                goto L_StoreWaitReturn;

                L_80033878:
                c.V0 = 0x1F800000U;
                c.V0 = x.ReadU32(unchecked(c.V0 + 164U));
                c.S0 = x.ReadU32(unchecked(c.V0 + 80U));
                c.A0 = 1U;
                goto L_TestWaitBit;

                L_80033890:
                c.V0 = 0x1F800000U;
                c.V0 = x.ReadU32(unchecked(c.V0 + 164U));
                c.S0 = x.ReadU32(unchecked(c.V0 + 84U));
                c.A0 = 2U;
                goto L_TestWaitBit;

                L_800338A8:
                c.V0 = 0x1F800000U;
                c.V0 = x.ReadU32(unchecked(c.V0 + 164U));
                c.V0 = x.ReadU32(unchecked(c.V0 + 80U));
                c.A0 = 3U;
                goto L_InvertWaitBits;

                L_800338C0:
                c.V0 = 0x1F800000U;
                c.V0 = x.ReadU32(unchecked(c.V0 + 164U));
                c.V0 = x.ReadU32(unchecked(c.V0 + 84U));
                c.A0 = 4U;
                L_InvertWaitBits:
                c.S0 = ~(0U | c.V0);
                L_TestWaitBit:
                c.V1 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V0 = x.ReadU32(unchecked(c.V1 + 44U));
                c.V0 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.V0 + 2U)));
                c.V0 = unchecked(c.S3 << ((int)c.V0 & 31));
                c.V0 = c.S0 & c.V0;
                if (c.V0 == 0) {goto L_SkipWait;}
                // The kind goes to +64 and operand A to +65.
                x.WriteU8(unchecked(c.V1 + 64U), unchecked((byte)c.A0));
                c.V1 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V0 = x.ReadU32(unchecked(c.V1 + 44U));
                c.V0 = x.ReadU8(unchecked(c.V0 + 2U));
                x.WriteU8(unchecked(c.V1 + 65U), unchecked((byte)c.V0));
                L_StoreWaitReturn:
                c.V1 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V0 = x.ReadU16(unchecked(c.V1 + 42U));
                c.V0 = unchecked(c.V0 + 1U);
                x.WriteU16(unchecked(c.V1 + 66U), unchecked((ushort)c.V0));
                goto L_80033DE8;
                L_SkipWait:
                c.S1 = 0U;
                c.RA = 0x80033944;
                func_80033EF8(c, m);
                goto L_80033DE8;

                L_8003394C:
                c.V1 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V0 = x.ReadU8(unchecked(c.V1 + 64U));
                if (c.V0 == 0) {goto L_80033DE8;}
                c.A0 = x.ReadU16(unchecked(c.V1 + 66U));
                L_JumpToCommand:
                c.S1 = 0U;
                c.RA = 0x80033970;
                func_80033EA8(c, m);
                goto L_80033DE8;

                L_80033978:
                c.V0 = x.ReadU32(unchecked(c.GP + 1192U));
                x.WriteU8(unchecked(c.V0 + 64U), (byte)0);
                c.V0 = x.ReadU32(unchecked(c.GP + 1192U));
                c.S1 = 0U;
                x.WriteU8(unchecked(c.V0 + 65U), (byte)0);
                c.RA = 0x80033994;
                func_80033EF8(c, m);
                goto L_80033DE8;

                L_8003399C:
                c.V0 = 0x1F800000U;
                c.V0 = x.ReadU32(unchecked(c.V0 + 164U));
                c.S0 = x.ReadU32(unchecked(c.V0 + 80U));
                goto L_TestStopBit;

                L_800339B4:
                c.V0 = 0x1F800000U;
                c.V0 = x.ReadU32(unchecked(c.V0 + 164U));
                c.V0 = x.ReadU32(unchecked(c.V0 + 80U));
                c.S0 = ~(0U | c.V0);
                goto L_TestStopBit;

                L_800339CC:
                c.V0 = 0x1F800000U;
                c.V0 = x.ReadU32(unchecked(c.V0 + 164U));
                c.S0 = x.ReadU32(unchecked(c.V0 + 84U));
                goto L_TestStopBit;

                L_800339E4:
                c.V0 = 0x1F800000U;
                c.V0 = x.ReadU32(unchecked(c.V0 + 164U));
                c.V0 = x.ReadU32(unchecked(c.V0 + 84U));
                c.S0 = ~(0U | c.V0);
                L_TestStopBit:
                c.V0 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V0 = x.ReadU32(unchecked(c.V0 + 44U));
                c.V0 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.V0 + 2U)));
                c.V0 = unchecked(c.S3 << ((int)c.V0 & 31));
                c.V0 = c.S0 & c.V0;
                if (c.V0 != 0) {goto L_80033DE8;}
                c.S2 = 0U;
                goto L_HoldPosition;

                L_80033A2C:
                c.V0 = 0x1F800000U;
                c.V0 = x.ReadU32(unchecked(c.V0 + 164U));
                c.V1 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V0 = x.ReadU32(unchecked(c.V0 + 128U));
                c.V1 = x.ReadU32(unchecked(c.V1 + 44U));
                c.V0 = unchecked((uint)(short)x.ReadU16(unchecked(c.V0 + 78U)));
                c.V1 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.V1 + 2U)));
                c.V0 = unchecked((int)c.V0 < (int)c.V1) ? 1U : 0U;
                if (c.V0 == 0) {goto L_80033DE8;}
                L_StopScript:
                c.S2 = 0U;
                L_HoldPosition:
                c.S1 = 0U;
                goto L_80033DE8;

                L_80033A64:
                c.V0 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V0 = x.ReadU32(unchecked(c.V0 + 44U));
                c.V0 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.V0 + 2U)));
                c.V1 = x.ReadU32(unchecked(c.GP + 1168U));
                c.V0 = unchecked(c.V0 + 17U);
                c.V0 = unchecked(c.S3 << ((int)c.V0 & 31));
                c.V1 = c.V1 | c.V0;
                x.WriteU32(unchecked(c.GP + 1168U), c.V1);
                goto L_80033DE8;

                L_80033A94:
                c.A0 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V0 = x.ReadU32(unchecked(c.A0 + 44U));
                c.V1 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.V0 + 2U)));
                c.V0 = 0x1F800000U;
                c.V0 = x.ReadU32(unchecked(c.V0 + 164U));
                c.V1 = unchecked(c.V1 + 17U);
                c.V0 = x.ReadU32(unchecked(c.V0 + 84U));
                c.V1 = unchecked(c.S3 << ((int)c.V1 & 31));
                c.V0 = c.V0 & c.V1;
                if (c.V0 == 0) {goto L_80033DE8;}
                c.S2 = 0U;
                c.V0 = x.ReadU16(unchecked(c.A0 + 36U));
                c.S1 = c.S2;
                c.V0 = c.V0 | 8U;
                x.WriteU16(unchecked(c.A0 + 36U), unchecked((ushort)c.V0));
                goto L_80033DE8;

                L_80033AE0:
                c.V0 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V0 = x.ReadU32(unchecked(c.V0 + 44U));
                c.A0 = 0x1F800000U;
                c.A0 = x.ReadU32(unchecked(c.A0 + 164U));
                c.V0 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.V0 + 2U)));
                c.V1 = x.ReadU32(unchecked(c.A0 + 80U));
                c.V0 = unchecked(c.S3 << ((int)c.V0 & 31));
                c.V1 = c.V1 | c.V0;
                x.WriteU32(unchecked(c.A0 + 80U), c.V1);
                goto L_80033DE8;

                L_80033B0C:
                c.V0 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V0 = x.ReadU32(unchecked(c.V0 + 44U));
                c.A0 = 0x1F800000U;
                c.A0 = x.ReadU32(unchecked(c.A0 + 164U));
                c.V1 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.V0 + 2U)));
                c.V0 = x.ReadU32(unchecked(c.A0 + 80U));
                c.V1 = unchecked(c.S3 << ((int)c.V1 & 31));
                c.V1 = ~(0U | c.V1);
                c.V0 = c.V0 & c.V1;
                x.WriteU32(unchecked(c.A0 + 80U), c.V0);
                goto L_80033DE8;

                L_80033B3C:
                c.V0 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V0 = x.ReadU32(unchecked(c.V0 + 44U));
                c.A0 = 0x1F800000U;
                c.A0 = x.ReadU32(unchecked(c.A0 + 164U));
                c.V0 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.V0 + 2U)));
                c.V1 = x.ReadU32(unchecked(c.A0 + 84U));
                c.V0 = unchecked(c.S3 << ((int)c.V0 & 31));
                c.V1 = c.V1 | c.V0;
                x.WriteU32(unchecked(c.A0 + 84U), c.V1);
                goto L_80033DE8;

                L_80033B68:
                c.V0 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V0 = x.ReadU32(unchecked(c.V0 + 44U));
                c.A0 = 0x1F800000U;
                c.A0 = x.ReadU32(unchecked(c.A0 + 164U));
                c.V1 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.V0 + 2U)));
                c.V0 = x.ReadU32(unchecked(c.A0 + 84U));
                c.V1 = unchecked(c.S3 << ((int)c.V1 & 31));
                c.V1 = ~(0U | c.V1);
                c.V0 = c.V0 & c.V1;
                x.WriteU32(unchecked(c.A0 + 84U), c.V0);
                goto L_80033DE8;

                L_80033B98:
                c.V0 = x.ReadU32(unchecked(c.GP + 1192U));
                c.A1 = x.ReadU32(unchecked(c.V0 + 44U));
                c.V0 = 0x1F800000U;
                c.V0 = x.ReadU32(unchecked(c.V0 + 164U));
                c.V1 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.A1 + 2U)));
                c.V0 = x.ReadU32(unchecked(c.V0 + 124U));
                c.A0 = unchecked(c.V1 << 1);
                c.A0 = unchecked(c.A0 + c.V1);
                c.V0 = x.ReadU32(unchecked(c.V0 + 4U));
                c.A0 = unchecked(c.A0 << 5);
                c.A0 = unchecked(c.A0 + c.V0);
                c.V0 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.A1 + 3U)));
                c.V1 = x.ReadU16(unchecked(c.A0 + 78U));
                c.V0 = unchecked(c.S3 << ((int)c.V0 & 31));
                c.V1 = c.V1 | c.V0;
                x.WriteU16(unchecked(c.A0 + 78U), unchecked((ushort)c.V1));
                goto L_80033DE8;

                L_80033BE0:
                c.V0 = x.ReadU32(unchecked(c.GP + 1192U));
                c.A1 = x.ReadU32(unchecked(c.V0 + 44U));
                c.V0 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.A1 + 2U)));
                c.V1 = 0x1F800000U;
                c.V1 = x.ReadU32(unchecked(c.V1 + 164U));
                c.A0 = unchecked(c.V0 << 1);
                c.A0 = unchecked(c.A0 + c.V0);
                c.A0 = unchecked(c.A0 << 5);
                c.V0 = x.ReadU32(unchecked(c.V1 + 124U));
                c.V1 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.A1 + 3U)));
                c.V0 = x.ReadU32(unchecked(c.V0 + 4U));
                c.V1 = unchecked(c.S3 << ((int)c.V1 & 31));
                c.A0 = unchecked(c.A0 + c.V0);
                c.V0 = x.ReadU16(unchecked(c.A0 + 78U));
                c.V1 = ~(0U | c.V1);
                c.V0 = c.V0 & c.V1;
                x.WriteU16(unchecked(c.A0 + 78U), unchecked((ushort)c.V0));
                goto L_80033DE8;

                L_80033C30:
                c.V0 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V0 = x.ReadU32(unchecked(c.V0 + 44U));
                c.V0 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.V0 + 2U)));
                if (c.V0 != 0) {goto L_80033DE8;}
                c.A1 = 0x1F800000U;
                c.A1 = x.ReadU32(unchecked(c.A1 + 164U));
                // Reads the halfword at +30 of the record pointed to by +8. A value of 0 or 4 is
                // left alone; any other value leads to func_80027F40 with 1.
                c.V0 = x.ReadU32(unchecked(c.A1 + 8U));
                c.V1 = x.ReadU16(unchecked(c.V0 + 30U));
                if (c.V1 == 0) {
                    c.V0 = 4U;
                    goto L_80033DE8;
                }
                c.V0 = 4U;
                if (c.V1 == c.V0) {goto L_80033DE8;}
                c.A0 = 1U;
                c.RA = 0x80033C84;
                func_80027F40(c, m);
                goto L_80033DE8;

                L_80033C8C:
                c.A0 = 0x1F800000U;
                c.A0 = x.ReadU32(unchecked(c.A0 + 164U));
                c.V0 = x.ReadU32(unchecked(c.A0 + 116U));
                c.V0 = x.ReadU32(unchecked(c.V0 + 8U));
                c.V0 = x.ReadU32(unchecked(c.V0 + 20U));
                c.V1 = x.ReadU32(c.V0);
                c.V0 = x.ReadU16(unchecked(c.V1 + 14U));
                c.V0 = c.V0 & 65473U;
                x.WriteU16(unchecked(c.V1 + 14U), unchecked((ushort)c.V0));
                // The chain is walked again and the command's halfword at +2 is ORed in. A field
                // of 0x003F with operand 0x0004 becomes 0x0001 and then 0x0005.
                c.V0 = x.ReadU32(unchecked(c.A0 + 116U));
                c.V0 = x.ReadU32(unchecked(c.V0 + 8U));
                c.V1 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V0 = x.ReadU32(unchecked(c.V0 + 20U));
                c.V1 = x.ReadU32(unchecked(c.V1 + 44U));
                c.A0 = x.ReadU32(c.V0);
                c.V1 = x.ReadU16(unchecked(c.V1 + 2U));
                c.V0 = x.ReadU16(unchecked(c.A0 + 14U));
                c.V0 = c.V0 | c.V1;
                x.WriteU16(unchecked(c.A0 + 14U), unchecked((ushort)c.V0));
                goto L_80033DE8;

                L_80033CFC:
                c.A0 = 0x1F800000U;
                c.A0 = x.ReadU32(unchecked(c.A0 + 164U));
                c.V0 = x.ReadU32(unchecked(c.A0 + 84U));
                c.V1 = 0x10000000U;
                c.V0 = c.V0 & c.V1;
                if (c.V0 != 0) {goto L_80033DE8;}
                // With a nonzero pointer at +116, bit 16 is set in the same halfword at +14, and
                // that object is passed to func_8003BAF0.
                c.V0 = x.ReadU32(unchecked(c.A0 + 116U));
                if (c.V0 != 0) {
                    c.V0 = x.ReadU32(unchecked(c.V0 + 8U));
                    c.V0 = x.ReadU32(unchecked(c.V0 + 20U));
                    c.V1 = x.ReadU32(c.V0);
                    c.V0 = x.ReadU16(unchecked(c.V1 + 14U));
                    c.V0 = c.V0 | 16U;
                    x.WriteU16(unchecked(c.V1 + 14U), unchecked((ushort)c.V0));
                    c.V0 = x.ReadU32(unchecked(c.A0 + 116U));
                    c.V0 = x.ReadU32(unchecked(c.V0 + 8U));
                    c.V0 = x.ReadU32(unchecked(c.V0 + 20U));
                    c.A0 = x.ReadU32(c.V0);
                    c.RA = 0x80033D78;
                    func_8003BAF0(c, m);
                }
                c.V1 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V0 = x.ReadU32(unchecked(c.V1 + 44U));
                c.V0 = x.ReadU8(unchecked(c.V0 + 2U));
                // Operand A is written to three stack bytes at SP+24 to SP+26. func_8004B54C then
                // gets 2, the address SP+24 and signed B.
                x.WriteU8(unchecked(c.SP + 26U), unchecked((byte)c.V0));
                x.WriteU8(unchecked(c.SP + 25U), unchecked((byte)c.V0));
                x.WriteU8(unchecked(c.SP + 24U), unchecked((byte)c.V0));
                c.V0 = x.ReadU32(unchecked(c.V1 + 44U));
                c.A0 = 2U;
                c.A2 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.V0 + 3U)));
                c.A1 = unchecked(c.SP + 24U);
                c.RA = 0x80033DB0;
                func_8004B54C(c, m);
                goto L_80033DE8;

                L_80033DB8:
                c.V1 = x.ReadU32(unchecked(c.GP + 1192U));
                c.V0 = x.ReadU32(unchecked(c.V1 + 44U));
                c.A0 = x.ReadU32(unchecked(c.V1 + 44U));
                c.V0 = x.ReadU32(unchecked(c.V0 + 4U));
                x.WriteU32(unchecked(c.V1 + 72U), c.V0);
                c.V0 = x.ReadU32(unchecked(c.A0 + 8U));
                x.WriteU32(unchecked(c.V1 + 76U), c.V0);
                goto L_80033DE8;

                L_80033DE0:
                c.RA = 0x80033DE8;
                func_80033F30(c, m);
            }
            L_80033DE8:
            if (c.S1 != 0) {
                // S1 equal to S3 is a plain step: the index at +42 goes up by one, and the cursor
                // moves by signed byte 1 times 4, so a length of 2 moves it 8 bytes. continue
                // jumps straight to the budget test.
                if (c.S1 == c.S3) {
                    c.A0 = x.ReadU32(unchecked(c.GP + 1192U));
                    c.V0 = x.ReadU16(unchecked(c.A0 + 42U));
                    c.V1 = x.ReadU32(unchecked(c.A0 + 44U));
                    c.V0 = unchecked(c.V0 + 1U);
                    x.WriteU16(unchecked(c.A0 + 42U), unchecked((ushort)c.V0));
                    c.V0 = unchecked((uint)(sbyte)x.ReadU8(unchecked(c.V1 + 1U)));
                    c.V0 = unchecked(c.V0 << 2);
                    c.V1 = unchecked(c.V1 + c.V0);
                    x.WriteU32(unchecked(c.A0 + 44U), c.V1);
                    continue;
                }
                c.V0 = x.ReadU32(unchecked(c.GP + 1192U));
                // Any other S1 is added to the signed index, and the result goes to func_80033EA8
                // as the new position.
                c.A0 = unchecked((uint)(short)x.ReadU16(unchecked(c.V0 + 42U)));
                c.A0 = unchecked(c.A0 + c.S1);
                c.RA = 0x80033E3C;
                func_80033EA8(c, m);
            }
            // S1 goes back to 1 so the next command advances by default unless its handler changes
            // it.
            c.S1 = 1U;
        } while (unchecked((int)c.S2) > 0);
        c.V1 = x.ReadU32(unchecked(c.GP + 1192U));
        c.V0 = x.ReadU32(unchecked(c.V1 + 44U));
        c.V0 = unchecked((uint)(sbyte)x.ReadU8(c.V0));
        // If the loop ended with the cursor on an end marker, flag 8 is set again; this covers the
        // flag-4 exit as well.
        if (c.V0 == 0) {
            c.V0 = x.ReadU16(unchecked(c.V1 + 36U));
            c.V0 = c.V0 | 8U;
            x.WriteU16(unchecked(c.V1 + 36U), unchecked((ushort)c.V0));
        }
        c.V0 = x.ReadU32(unchecked(c.GP + 1192U));
        c.A0 = x.ReadU32(unchecked(c.GP + 1172U));
        // func_800A39D4 gets the GP+1172 word and the signed position at +26, the same word that
        // func_800A3980 received when positions were set up.
        c.A1 = unchecked((uint)(short)x.ReadU16(unchecked(c.V0 + 26U)));
        c.RA = 0x80033E8C;
        func_800A39D4(c, m);
        // Restores RA and S3 to S0 from SP+48 down to SP+32, then releases 56 bytes of stack.
        c.RA = x.ReadU32(unchecked(c.SP + 48U));
        c.S3 = x.ReadU32(unchecked(c.SP + 44U));
        c.S2 = x.ReadU32(unchecked(c.SP + 40U));
        c.S1 = x.ReadU32(unchecked(c.SP + 36U));
        c.S0 = x.ReadU32(unchecked(c.SP + 32U));
        c.SP = unchecked(c.SP + 56U);
    }
}
