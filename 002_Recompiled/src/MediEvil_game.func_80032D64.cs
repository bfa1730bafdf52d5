/*
 * Advances one script-driven animation record each call. The record is the one pointed to by the
 * word at GP+1192. It holds a speed, an 8.8 fixed-point accumulator, the current frame and a
 * pointer into a list of variable-length commands. Each call adds the speed to the accumulator and
 * turns the whole part into a step count in S2. The record then either moves its frame directly,
 * when bit 1 of the halfword at offset 36 is set, or runs commands until S2 runs out, a command
 * stops the loop, or the script reaches its end and holds; after each command S1 chooses between
 * moving to the next command, staying, or jumping relative. The resulting frame goes to
 * func_800A39D4 with the word at GP+1172, after func_800A3980 has been called for any change to
 * the id at offset 20.
 */
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Uses the caller's S0 as a bit mask and the caller's S1 as a reset request before either is
    /// overwritten. Record offsets used below: 20/22 requested and applied id, 24 frame count, 26
    /// frame, 36 flags, 38 speed, 40 accumulator, 42 line index, 44 command pointer, 48 script
    /// start, 60 to 66 pending event, 68 countdown, and 80, 84, 88 and 92 per-slot byte arrays.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80032D64(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
        // The word at 528482304+164 is a shared base record. Many commands below test and change
        // its bit words at offsets 80 and 84.
        c.V0 = 528482304;
        c.V0 = mem.ReadU32(c.V0 + 164);
        c.V0 = mem.ReadU32(c.V0 + 80);
        // A zero mask result forces S1 to 1, so the reset block runs. A nonzero result keeps the
        // caller's S1, and the reset still runs when S1 was already 1.
        c.V0 = c.V0 & c.S0;
        if (c.V0 != 0)
        {
            c.V0 = 1;
        }
        else
        {
            c.V0 = 1;
            c.S1 = 1;
        }
        if (c.S1 == c.V0)
        {
            // Reset: calls func_80033EF8 and clears the pending event kind, argument and function
            // word. It then puts 256 into the accumulator, so a small non-negative speed yields at
            // least one step below.
            c.RA = 0x80032E20;
            func_80033EF8(c, m);
            c.V1 = mem.ReadU32(c.GP + 1192);
            mem.WriteU8(c.V1 + 64, (byte)0);
            c.A0 = mem.ReadU32(c.GP + 1192);
            c.V0 = 256;
            mem.WriteU16(c.V1 + 40, (ushort)c.V0);
            mem.WriteU8(c.A0 + 65, (byte)0);
            c.V0 = mem.ReadU32(c.GP + 1192);
            mem.WriteU32(c.V0 + 60, 0);
        }
        // The accumulator at 40 and the speed at 38 are 8.8 fixed point. Bits 8 to 15 of their
        // sum, read as a signed byte, give this call's whole steps in S2. Example: 0x00C0 + 0x0080
        // = 0x0140 gives S2 = 1 and leaves 0x40 after the subtraction further down.
        c.A2 = mem.ReadU32(c.GP + 1192);
        c.V0 = mem.ReadU16(c.A2 + 40);
        c.V1 = mem.ReadU16(c.A2 + 38);
        c.V0 = c.V0 + c.V1;
        c.V1 = c.V0 << 16;
        // A sum with bit 15 set gives S2 of zero or below. This is how a negative accumulator,
        // written by the delay command at L_80033034, holds the record still.
        c.S2 = (uint)((int)c.V1 >> 24);
        // With no whole step, only the new accumulator is stored and nothing else happens this
        // call.
        if ((int)c.S2 <= 0)
        {
            mem.WriteU16(c.A2 + 40, (ushort)c.V0);
        }
        else
        {
            mem.WriteU16(c.A2 + 40, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.A2 + 36);
            c.V0 = c.V0 & 8;
            // Flag 8 marks the record as finished. Once it is set, the accumulator is still
            // stored, but no step, command or frame update runs.
            if (c.V0 == 0)
            {
                c.V1 = mem.ReadU16(c.A2 + 20);
                c.V0 = mem.ReadU16(c.A2 + 22);
                // When the requested id at 20 differs from the applied id at 22, the applied id is
                // updated first. func_800A3980 then receives the word at GP+1172 and the
                // sign-extended requested id.
                if (c.V0 != c.V1)
                {
                    c.A0 = mem.ReadU32(c.GP + 1172);
                    c.A1 = (uint)(short)mem.ReadU16(c.A2 + 20);
                    mem.WriteU16(c.A2 + 22, (ushort)c.V1);
                    c.RA = 0x80032EA8;
                    func_800A3980(c, m);
                }
                c.A1 = mem.ReadU32(c.GP + 1192);
                // Removes the whole steps from the accumulator and keeps only its fraction for the
                // next call.
                c.V0 = c.S2 << 8;
                c.V1 = mem.ReadU16(c.A1 + 40);
                c.A0 = mem.ReadU16(c.A1 + 36);
                c.V1 = c.V1 - c.V0;
                c.A0 = c.A0 & 1;
                // Flag 1 bypasses the script. The frame at 26 simply grows by S2 and is checked
                // against the frame count at 24.
                if (c.A0 == 0)
                {
                    mem.WriteU16(c.A1 + 40, (ushort)c.V1);
                }
                else
                {
                    mem.WriteU16(c.A1 + 40, (ushort)c.V1);
                    c.V0 = mem.ReadU16(c.A1 + 26);
                    c.V1 = mem.ReadU16(c.A1 + 24);
                    c.V0 = c.V0 + c.S2;
                    mem.WriteU16(c.A1 + 26, (ushort)c.V0);
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    // Signed compare against the count. Example: count 10, frame 8 and S2 = 3 give
                    // 11, which is not below 10, so the end handling runs.
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        goto apply_frame;
                    }
                    // Passing the end sets flag 8. Flag 4 then holds on count − 1. Without flag 4
                    // the count is subtracted, so frame 11 with count 10 wraps to 1.
                    c.V0 = mem.ReadU16(c.A1 + 36);
                    c.V0 = c.V0 | 8;
                    mem.WriteU16(c.A1 + 36, (ushort)c.V0);
                    c.V0 = c.V0 & 4;
                    if (c.V0 != 0)
                    {
                        c.V0 = mem.ReadU16(c.A1 + 24);
                        c.V0 = c.V0 - 1;
                        mem.WriteU16(c.A1 + 26, (ushort)c.V0);
                        goto apply_frame;
                    }
                    c.V0 = mem.ReadU16(c.A1 + 26);
                    c.V1 = mem.ReadU16(c.A1 + 24);
                    c.V0 = c.V0 - c.V1;
                    mem.WriteU16(c.A1 + 26, (ushort)c.V0);
                    goto apply_frame;
                }
                // S3 stays 1 for the whole loop. It is the source bit for every 1 << n mask below
                // and the value of S1 that means "advance one command". S1 is set back to 1 after
                // each command.
                c.S1 = 1;
                c.S3 = c.S1;
                do
                {
                    // Each pass runs one command. Commands that leave S2 alone cost no step, so
                    // several can run within one step. The loop ends once S2 is zero or below.
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V1 = mem.ReadU32(c.GP + 1192);
                    c.V0 = mem.ReadU32(c.V1 + 44);
                    // A zero opcode byte marks the end of the script and sets flag 8. The record
                    // then holds if flag 4 is set; otherwise it rewinds the command pointer to the
                    // start at 48 and the line index to 0.
                    c.V0 = (uint)(sbyte)mem.ReadU8(c.V0);
                    if (c.V0 == 0)
                    {
                        c.V0 = mem.ReadU16(c.V1 + 36);
                        c.V0 = c.V0 | 8;
                        mem.WriteU16(c.V1 + 36, (ushort)c.V0);
                        c.V0 = c.V0 & 4;
                        if (c.V0 != 0)
                        {
                            break;
                        }
                        c.V0 = mem.ReadU32(c.V1 + 48);
                        mem.WriteU16(c.V1 + 42, (ushort)0);
                        mem.WriteU32(c.V1 + 44, c.V0);
                    }
                    // Command layout: byte 0 is the opcode, byte 1 the length in four-byte words,
                    // bytes 2 to 4 small arguments, and the words at offsets 4 and 8 addresses or
                    // values.
                    c.V0 = mem.ReadU32(c.GP + 1192);
                    c.V0 = mem.ReadU32(c.V0 + 44);
                    c.V0 = mem.ReadU8(c.V0);
                    c.V0 = c.V0 - 1;
                    c.V0 = c.V0 << 24;
                    c.V1 = (uint)((int)c.V0 >> 24);
                    // Opcodes 1 to 71 index a table of four-byte targets at 2148270080+22140.
                    // Subtracting 1 and sign-extending turns opcode 0 and bytes of 128 and above
                    // negative. The unsigned compare rejects these and 72 to 127, so such commands
                    // do nothing and reach command_done.
                    c.V0 = (uint)(c.V1 < 71 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        c.V0 = 2148270080;
                    }
                    else
                    {
                        c.V0 = 2148270080;
                        c.V0 = c.V0 + 22140;
                        c.V1 = c.V1 << 2;
                        c.V1 = c.V1 + c.V0;
                        c.V0 = mem.ReadU32(c.V1);
                        // Each table word is matched to its handler. A word with no handler goes
                        // to the runtime dispatcher, and the method returns at once, skipping
                        // command_done and the register reload at the end.
                        uint switchTarget = c.V0;
                        switch (switchTarget)
                        {
                            case 0x80032FD0: goto L_80032FD0;
                            case 0x80032FF8: goto L_80032FF8;
                            case 0x8003301C: goto L_8003301C;
                            case 0x80033034: goto L_80033034;
                            case 0x8003305C: goto L_8003305C;
                            case 0x800330AC: goto L_800330AC;
                            case 0x8003310C: goto L_8003310C;
                            case 0x80033198: goto L_80033198;
                            case 0x800331F0: goto L_800331F0;
                            case 0x8003320C: goto L_8003320C;
                            case 0x8003323C: goto L_8003323C;
                            case 0x8003326C: goto L_8003326C;
                            case 0x800332A8: goto L_800332A8;
                            case 0x800332E4: goto L_800332E4;
                            case 0x80033300: goto L_80033300;
                            case 0x80033344: goto L_80033344;
                            case 0x80033364: goto L_80033364;
                            case 0x8003337C: goto L_8003337C;
                            case 0x8003339C: goto L_8003339C;
                            case 0x800333B0: goto L_800333B0;
                            case 0x800333D8: goto L_800333D8;
                            case 0x80033408: goto L_80033408;
                            case 0x8003342C: goto L_8003342C;
                            case 0x80033448: goto L_80033448;
                            case 0x8003346C: goto L_8003346C;
                            case 0x80033494: goto L_80033494;
                            case 0x800334C0: goto L_800334C0;
                            case 0x80033504: goto L_80033504;
                            case 0x8003352C: goto L_8003352C;
                            case 0x80033558: goto L_80033558;
                            case 0x80033574: goto L_80033574;
                            case 0x80033598: goto L_80033598;
                            case 0x80033610: goto L_80033610;
                            case 0x80033670: goto L_80033670;
                            case 0x80033698: goto L_80033698;
                            case 0x800336BC: goto L_800336BC;
                            case 0x800336F8: goto L_800336F8;
                            case 0x8003375C: goto L_8003375C;
                            case 0x80033774: goto L_80033774;
                            case 0x800337D4: goto L_800337D4;
                            case 0x80033828: goto L_80033828;
                            case 0x80033878: goto L_80033878;
                            case 0x80033890: goto L_80033890;
                            case 0x800338A8: goto L_800338A8;
                            case 0x800338C0: goto L_800338C0;
                            case 0x8003394C: goto L_8003394C;
                            case 0x80033978: goto L_80033978;
                            case 0x8003399C: goto L_8003399C;
                            case 0x800339B4: goto L_800339B4;
                            case 0x800339CC: goto L_800339CC;
                            case 0x800339E4: goto L_800339E4;
                            case 0x80033A2C: goto L_80033A2C;
                            case 0x80033A64: goto L_80033A64;
                            case 0x80033A94: goto L_80033A94;
                            case 0x80033AE0: goto L_80033AE0;
                            case 0x80033B0C: goto L_80033B0C;
                            case 0x80033B3C: goto L_80033B3C;
                            case 0x80033B68: goto L_80033B68;
                            case 0x80033B98: goto L_80033B98;
                            case 0x80033BE0: goto L_80033BE0;
                            case 0x80033C30: goto L_80033C30;
                            case 0x80033C8C: goto L_80033C8C;
                            case 0x80033CFC: goto L_80033CFC;
                            case 0x80033DB8: goto L_80033DB8;
                            case 0x80033DE0: goto L_80033DE0;
                            // This target performs no action, so the command just advances.
                            case 0x80033DE8: goto command_done;
                        }
                        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                        return;
                        // Sets the frame directly to signed byte 2 and consumes one step.
                        L_80032FD0:
                        c.V1 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU32(c.V1 + 44);
                        c.V0 = mem.ReadU8(c.V0 + 2);
                        c.S2 = c.S2 - 1;
                        c.V0 = c.V0 << 24;
                        c.V0 = (uint)((int)c.V0 >> 24);
                        mem.WriteU16(c.V1 + 26, (ushort)c.V0);
                        goto command_done;
                        // Stores signed byte 2 in the global word at GP+1164.
                        L_80032FF8:
                        c.V0 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU32(c.V0 + 44);
                        c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 2);
                        mem.WriteU32(c.GP + 1164, c.V0);
                        goto command_done;
                        // Halts in place: the speed becomes 1 and S1 = S2 = 0. The loop ends and
                        // this same command runs again on the next call.
                        L_8003301C:
                        c.S2 = 0;
                        c.S1 = c.S2;
                        c.V1 = mem.ReadU32(c.GP + 1192);
                        c.V0 = 1;
                        mem.WriteU16(c.V1 + 38, (ushort)c.V0);
                        goto command_done;
                        // Delay: the accumulator becomes −(byte 2 × 256), the loop stops, and the
                        // command still advances. With byte 2 = 3 and speed 256, the next three
                        // calls give S2 of −2, −1 and 0, and the fourth gives 1.
                        L_80033034:
                        c.V1 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU32(c.V1 + 44);
                        c.V0 = mem.ReadU8(c.V0 + 2);
                        c.S2 = 0;
                        c.V0 = c.V0 << 8;
                        c.V0 = 0 - c.V0;
                        mem.WriteU16(c.V1 + 40, (ushort)c.V0);
                        goto command_done;
                        // Countdown with a spread. When no count is running, the count at 68
                        // becomes byte 2 plus the remainder of func_800A43B8's V0 result divided
                        // by byte 3. It is then counted down like the plain countdown below.
                        L_8003305C:
                        c.V0 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU16(c.V0 + 68);
                        if (c.V0 != 0)
                        {
                            goto timer_reload_object;
                        }
                        c.RA = 0x8003307C;
                        func_800A43B8(c, m);
                        c.A1 = mem.ReadU32(c.GP + 1192);
                        c.A0 = mem.ReadU32(c.A1 + 44);
                        c.V1 = mem.ReadU8(c.A0 + 3);
                        if (c.V1 != 0)
                        {
                            // The pair −2147483648 / −1 gets a fixed quotient and remainder
                            // instead of the C# overflow. A zero divisor skips the division and
                            // leaves HI as it was.
                            if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF)
                            {
                                c.LO = 0x80000000;
                                c.HI = 0;
                            }
                            else
                            {
                                c.LO = (uint)((int)c.V0 / (int)c.V1);
                                c.HI = (uint)((int)c.V0 % (int)c.V1);
                            }
                        }
                        c.V1 = c.HI;
                        c.V0 = mem.ReadU8(c.A0 + 2);
                        c.V0 = c.V0 + c.V1;
                        mem.WriteU16(c.A1 + 68, (ushort)c.V0);
                        // Plain countdown: loads byte 2 into 68 when 68 is zero, then decrements
                        // it. While the count is nonzero, the accumulator is set to 256 and the
                        // loop stops on this command. At zero the command polls interrupts,
                        // consumes a step and advances, so byte 2 = 3 advances on the third call.
                        L_800330AC:
                        c.V1 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU16(c.V1 + 68);
                        if (c.V0 != 0)
                        {
                            goto timer_decrement;
                        }
                        c.V0 = mem.ReadU32(c.V1 + 44);
                        c.V0 = mem.ReadU8(c.V0 + 2);
                        mem.WriteU16(c.V1 + 68, (ushort)c.V0);
                        timer_reload_object:
                        c.V1 = mem.ReadU32(c.GP + 1192);
                        timer_decrement:
                        c.V0 = mem.ReadU16(c.V1 + 68);
                        c.V0 = c.V0 - 1;
                        mem.WriteU16(c.V1 + 68, (ushort)c.V0);
                        c.V0 = c.V0 & 65535;
                        if (c.V0 != 0)
                        {
                            c.V0 = 256;
                            goto store_speed;
                        }
                        c.V0 = 256;
                        // Shared exit for frame-stepping commands: consumes one step, and S1 then
                        // decides whether to advance.
                        poll_and_yield:
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.S2 = c.S2 - 1;
                        goto command_done;
                        store_speed:
                        mem.WriteU16(c.V1 + 40, (ushort)c.V0);
                        goto stop_loop;
                        // Steps the frame forward by one; at the frame count it wraps to 0 and
                        // sets flag 8. The target is byte 2, or count − 1 when byte 2 reads as −1
                        // (count 8 gives 7). The command advances only when the frame equals the
                        // target; otherwise S1 = 0 repeats it on the next step.
                        L_8003310C:
                        c.A1 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU32(c.A1 + 44);
                        c.A0 = uint.MaxValue;
                        c.V1 = (uint)(sbyte)mem.ReadU8(c.V0 + 2);
                        c.V0 = mem.ReadU8(c.V0 + 2);
                        if (c.V1 != c.A0)
                        {
                            c.A1 = c.V0;
                        }
                        else
                        {
                            c.V0 = mem.ReadU8(c.A1 + 24);
                            c.A1 = c.V0 - 1;
                        }
                        c.A0 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU16(c.A0 + 26);
                        c.V1 = mem.ReadU16(c.A0 + 24);
                        c.V0 = c.V0 + 1;
                        mem.WriteU16(c.A0 + 26, (ushort)c.V0);
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        if (c.V0 == c.V1)
                        {
                            c.V0 = mem.ReadU16(c.A0 + 36);
                            mem.WriteU16(c.A0 + 26, (ushort)0);
                            c.V0 = c.V0 | 8;
                            mem.WriteU16(c.A0 + 36, (ushort)c.V0);
                        }
                        c.V0 = mem.ReadU32(c.GP + 1192);
                        c.V1 = c.A1 << 24;
                        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 26);
                        c.V1 = (uint)((int)c.V1 >> 24);
                        if (c.V0 == c.V1)
                        {
                            goto poll_and_yield;
                        }
                        c.S1 = 0;
                        goto poll_and_yield;
                        // Steps the frame back by one, wrapping below 0 to count − 1. It advances
                        // once the frame equals signed byte 2.
                        L_80033198:
                        c.A0 = mem.ReadU32(c.GP + 1192);
                        c.V1 = mem.ReadU32(c.A0 + 44);
                        c.V0 = mem.ReadU16(c.A0 + 26);
                        c.A1 = mem.ReadU8(c.V1 + 2);
                        c.V0 = c.V0 - 1;
                        mem.WriteU16(c.A0 + 26, (ushort)c.V0);
                        c.V0 = c.V0 << 16;
                        if ((int)c.V0 < 0)
                        {
                            c.V0 = mem.ReadU16(c.A0 + 24);
                            c.V0 = c.V0 - 1;
                            mem.WriteU16(c.A0 + 26, (ushort)c.V0);
                        }
                        c.V0 = mem.ReadU32(c.GP + 1192);
                        c.V1 = c.A1 << 24;
                        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 26);
                        c.V1 = (uint)((int)c.V1 >> 24);
                        if (c.V0 == c.V1)
                        {
                            goto poll_and_yield;
                        }
                        c.S1 = 0;
                        goto poll_and_yield;
                        // Sets the speed at 38 from the command halfword at offset 2.
                        L_800331F0:
                        c.V0 = mem.ReadU32(c.GP + 1192);
                        c.V1 = mem.ReadU32(c.V0 + 44);
                        c.V1 = mem.ReadU16(c.V1 + 2);
                        mem.WriteU16(c.V0 + 38, (ushort)c.V1);
                        goto command_done;
                        // Clears bit 0 of the byte at signed offset byte 2 from the pointer held
                        // at word 20 of the record named by GP+1180. The next command sets that
                        // bit.
                        L_8003320C:
                        c.V0 = mem.ReadU32(c.GP + 1192);
                        c.V1 = mem.ReadU32(c.GP + 1180);
                        c.V0 = mem.ReadU32(c.V0 + 44);
                        c.V1 = mem.ReadU32(c.V1 + 20);
                        c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 2);
                        c.V1 = c.V1 + c.V0;
                        c.V0 = mem.ReadU8(c.V1);
                        c.V0 = c.V0 & 254;
                        mem.WriteU8(c.V1, (byte)c.V0);
                        goto command_done;
                        L_8003323C:
                        c.V0 = mem.ReadU32(c.GP + 1192);
                        c.V1 = mem.ReadU32(c.GP + 1180);
                        c.V0 = mem.ReadU32(c.V0 + 44);
                        c.V1 = mem.ReadU32(c.V1 + 20);
                        c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 2);
                        c.V1 = c.V1 + c.V0;
                        c.V0 = mem.ReadU8(c.V1);
                        c.V0 = c.V0 | 1;
                        mem.WriteU8(c.V1, (byte)c.V0);
                        goto command_done;
                        // Branch if equal: compares the slot byte at 88 + byte 2 with byte 3. On a
                        // match, S1 becomes signed byte 4 as a relative line jump, where 1 just
                        // advances and 0 stays; otherwise the command advances.
                        L_8003326C:
                        c.V1 = mem.ReadU32(c.GP + 1192);
                        c.A0 = mem.ReadU32(c.V1 + 44);
                        c.V0 = (uint)(sbyte)mem.ReadU8(c.A0 + 2);
                        c.V1 = c.V1 + c.V0;
                        c.V1 = (uint)(sbyte)mem.ReadU8(c.V1 + 88);
                        c.V0 = (uint)(sbyte)mem.ReadU8(c.A0 + 3);
                        if (c.V1 != c.V0)
                        {
                            c.S1 = 1;
                            goto command_done;
                        }
                        c.S1 = 1;
                        c.S1 = (uint)(sbyte)mem.ReadU8(c.A0 + 4);
                        goto command_done;
                        // The same test reversed: jumps by signed byte 4 when the slot differs
                        // from byte 3.
                        L_800332A8:
                        c.V1 = mem.ReadU32(c.GP + 1192);
                        c.A0 = mem.ReadU32(c.V1 + 44);
                        c.V0 = (uint)(sbyte)mem.ReadU8(c.A0 + 2);
                        c.V1 = c.V1 + c.V0;
                        c.V1 = (uint)(sbyte)mem.ReadU8(c.V1 + 88);
                        c.V0 = (uint)(sbyte)mem.ReadU8(c.A0 + 3);
                        if (c.V1 == c.V0)
                        {
                            c.S1 = 1;
                            goto command_done;
                        }
                        c.S1 = 1;
                        c.S1 = (uint)(sbyte)mem.ReadU8(c.A0 + 4);
                        goto command_done;
                        // Unconditional relative jump by signed byte 2. For example, −3 goes back
                        // three lines through func_80033EA8.
                        L_800332E4:
                        c.V0 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU32(c.V0 + 44);
                        c.S1 = (uint)(sbyte)mem.ReadU8(c.V0 + 2);
                        goto command_done;
                        // Sets both 20 and 22 to signed byte 2, so the id check above does not
                        // call again, then calls func_800A3980. It then reloads the frame count at
                        // 24 from halfword 10 of the record at GP+1180.
                        L_80033300:
                        c.V1 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU32(c.V1 + 44);
                        c.V0 = mem.ReadU8(c.V0 + 2);
                        c.A0 = mem.ReadU32(c.GP + 1172);
                        c.V0 = c.V0 << 24;
                        c.V0 = (uint)((int)c.V0 >> 24);
                        mem.WriteU16(c.V1 + 20, (ushort)c.V0);
                        c.A1 = (uint)(short)mem.ReadU16(c.V1 + 20);
                        mem.WriteU16(c.V1 + 22, (ushort)c.V0);
                        c.RA = 0x80033330;
                        func_800A3980(c, m);
                        c.V0 = mem.ReadU32(c.GP + 1180);
                        c.V1 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU16(c.V0 + 10);
                        mem.WriteU16(c.V1 + 24, (ushort)c.V0);
                        goto command_done;
                        // Stores byte 2 at offset 32 and ends this call's loop after advancing.
                        L_80033344:
                        c.V0 = mem.ReadU32(c.GP + 1192);
                        c.V1 = mem.ReadU32(c.V0 + 44);
                        c.V1 = mem.ReadU8(c.V1 + 2);
                        c.S2 = 0;
                        mem.WriteU8(c.V0 + 32, (byte)c.V1);
                        goto command_done;
                        // Calls func_8004847C with the shared base record and 2.
                        L_80033364:
                        c.A0 = 528482304;
                        c.A0 = mem.ReadU32(c.A0 + 164);
                        c.A1 = 2;
                        c.RA = 0x80033374;
                        func_8004847C(c, m);
                        goto command_done;
                        // The same call with 3, but S1 = S2 = 0, so the loop stops and this
                        // command runs again on the next call.
                        L_8003337C:
                        c.A0 = 528482304;
                        c.A0 = mem.ReadU32(c.A0 + 164);
                        c.A1 = 3;
                        c.S2 = 0;
                        c.S1 = c.S2;
                        c.RA = 0x80033394;
                        func_8004847C(c, m);
                        goto command_done;
                        // Passes the command pointer on, so func_80048548 receives byte 2 and 1.
                        L_8003339C:
                        c.V0 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU32(c.V0 + 44);
                        goto play_with_argument;
                        // Calls func_80066E28 with byte 2 and three zeros, plus a zero word at
                        // SP+16, the stack slot after the four register arguments.
                        L_800333B0:
                        c.V0 = mem.ReadU32(c.GP + 1192);
                        c.A1 = 0;
                        c.V0 = mem.ReadU32(c.V0 + 44);
                        c.A2 = c.A1;
                        c.A0 = mem.ReadU8(c.V0 + 2);
                        c.A3 = c.A1;
                        mem.WriteU32(c.SP + 16, 0);
                        c.RA = 0x800333D0;
                        func_80066E28(c, m);
                        goto command_done;
                        // Picks one of bytes 2 to 5 by adding the low two bits of func_800A43B8's
                        // result to the command pointer. A result of 6 selects byte 4, which goes
                        // to func_80048548 with 1.
                        L_800333D8:
                        c.RA = 0x800333E0;
                        func_800A43B8(c, m);
                        c.V1 = mem.ReadU32(c.GP + 1192);
                        c.V1 = mem.ReadU32(c.V1 + 44);
                        c.V0 = c.V0 & 3;
                        c.V0 = c.V0 + c.V1;
                        play_with_argument:
                        c.A0 = mem.ReadU8(c.V0 + 2);
                        c.A1 = 1;
                        c.RA = 0x80033400;
                        func_80048548(c, m);
                        goto command_done;
                        // Sets the slot byte at 88 + signed byte 2 to byte 3; these are the values
                        // the branch commands compare.
                        L_80033408:
                        c.V0 = mem.ReadU32(c.GP + 1192);
                        c.V1 = mem.ReadU32(c.V0 + 44);
                        c.A0 = (uint)(sbyte)mem.ReadU8(c.V1 + 2);
                        c.V1 = mem.ReadU8(c.V1 + 3);
                        c.V0 = c.V0 + c.A0;
                        mem.WriteU8(c.V0 + 88, (byte)c.V1);
                        goto command_done;
                        // Calls func_8002348C with the address of the four bytes at offset 92, 0
                        // and 4.
                        L_8003342C:
                        c.A1 = 0;
                        c.A0 = mem.ReadU32(c.GP + 1192);
                        c.A2 = 4;
                        c.A0 = c.A0 + 92;
                        c.RA = 0x80033440;
                        func_8002348C(c, m);
                        goto command_done;
                        // Sets the byte at 92 + signed byte 2 to byte 3.
                        L_80033448:
                        c.V0 = mem.ReadU32(c.GP + 1192);
                        c.V1 = mem.ReadU32(c.V0 + 44);
                        c.A0 = (uint)(sbyte)mem.ReadU8(c.V1 + 2);
                        c.V1 = mem.ReadU8(c.V1 + 3);
                        c.V0 = c.V0 + c.A0;
                        mem.WriteU8(c.V0 + 92, (byte)c.V1);
                        goto command_done;
                        // Calls the routine whose address is the command word at offset 4, through
                        // the runtime dispatcher. The next form also passes the word at offset 8
                        // in A0.
                        L_8003346C:
                        c.V0 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU32(c.V0 + 44);
                        c.V0 = mem.ReadU32(c.V0 + 4);
                        c.RA = 0x8003348C;
                        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                        goto command_done;
                        L_80033494:
                        c.V0 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU32(c.V0 + 44);
                        c.A0 = mem.ReadU32(c.V0 + 8);
                        c.V0 = mem.ReadU32(c.V0 + 4);
                        c.RA = 0x800334B8;
                        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                        goto command_done;
                        // The same call with A0, then sets flag 16 on a nonzero V0 result and
                        // clears it on zero, for the conditional jumps.
                        L_800334C0:
                        c.V0 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU32(c.V0 + 44);
                        c.A0 = mem.ReadU32(c.V0 + 8);
                        c.V0 = mem.ReadU32(c.V0 + 4);
                        c.RA = 0x800334E4;
                        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                        if (c.V0 == 0)
                        {
                            c.V1 = mem.ReadU32(c.GP + 1192);
                            goto clear_flag_bit;
                        }
                        c.V1 = mem.ReadU32(c.GP + 1192);
                        goto set_flag_bit;
                        // Sets the flag bit numbered by signed byte 2 in halfword 36, using only
                        // the count's low five bits. The next command clears that bit.
                        L_80033504:
                        c.A0 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU32(c.A0 + 44);
                        c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 2);
                        c.V1 = mem.ReadU16(c.A0 + 36);
                        c.V0 = c.S3 << ((int)c.V0 & 31);
                        c.V1 = c.V1 | c.V0;
                        mem.WriteU16(c.A0 + 36, (ushort)c.V1);
                        goto command_done;
                        L_8003352C:
                        c.A0 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU32(c.A0 + 44);
                        c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 2);
                        c.V1 = mem.ReadU16(c.A0 + 36);
                        c.V0 = c.S3 << ((int)c.V0 & 31);
                        c.V0 = ~(0u | c.V0);
                        c.V1 = c.V1 & c.V0;
                        mem.WriteU16(c.A0 + 36, (ushort)c.V1);
                        goto command_done;
                        L_80033558:
                        c.V0 = mem.ReadU32(c.GP + 1192);
                        c.V1 = mem.ReadU32(c.V0 + 48);
                        c.S1 = 0;
                        mem.WriteU16(c.V0 + 42, (ushort)0);
                        mem.WriteU32(c.V0 + 44, c.V1);
                        goto command_done;
                        // Loop start: stores byte 3 as the count of slot byte 2 at 80, and the
                        // following line at 84, for the loop end to return to.
                        L_80033574:
                        c.V0 = mem.ReadU32(c.GP + 1192);
                        c.V1 = mem.ReadU32(c.V0 + 44);
                        c.A0 = (uint)(sbyte)mem.ReadU8(c.V1 + 2);
                        c.V1 = mem.ReadU8(c.V1 + 3);
                        c.V0 = c.V0 + c.A0;
                        mem.WriteU8(c.V0 + 80, (byte)c.V1);
                        goto store_counter_line;
                        // Loop start with a spread count: signed byte 3 plus the remainder of
                        // func_800A43B8's result divided by signed byte 4. A sum of 0 is raised to
                        // 1.
                        L_80033598:
                        c.RA = 0x800335A0;
                        func_800A43B8(c, m);
                        c.A1 = mem.ReadU32(c.GP + 1192);
                        c.A0 = mem.ReadU32(c.A1 + 44);
                        c.V1 = (uint)(sbyte)mem.ReadU8(c.A0 + 4);
                        if (c.V1 != 0)
                        {
                            if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF)
                            {
                                c.LO = 0x80000000;
                                c.HI = 0;
                            }
                            else
                            {
                                c.LO = (uint)((int)c.V0 / (int)c.V1);
                                c.HI = (uint)((int)c.V0 % (int)c.V1);
                            }
                        }
                        c.V1 = c.HI;
                        c.V0 = (uint)(sbyte)mem.ReadU8(c.A0 + 3);
                        c.S0 = c.V0 + c.V1;
                        if (c.S0 == 0)
                        {
                            c.S0 = 1;
                        }
                        c.V0 = (uint)(sbyte)mem.ReadU8(c.A0 + 2);
                        c.V0 = c.A1 + c.V0;
                        mem.WriteU8(c.V0 + 80, (byte)c.S0);
                        // The saved return line is line + 1 truncated to one byte.
                        store_counter_line:
                        c.V1 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU32(c.V1 + 44);
                        c.A0 = (uint)(sbyte)mem.ReadU8(c.V0 + 2);
                        c.V0 = mem.ReadU8(c.V1 + 42);
                        c.V1 = c.V1 + c.A0;
                        c.V0 = c.V0 + 1;
                        mem.WriteU8(c.V1 + 84, (byte)c.V0);
                        goto command_done;
                        // Loop end: decrements slot byte 2's count. At zero the command advances;
                        // otherwise it jumps to the saved line, so a count of 3 runs the body
                        // three times.
                        L_80033610:
                        c.V1 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU32(c.V1 + 44);
                        c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 2);
                        c.V1 = c.V1 + c.V0;
                        c.V0 = mem.ReadU8(c.V1 + 80);
                        c.V0 = c.V0 - 1;
                        mem.WriteU8(c.V1 + 80, (byte)c.V0);
                        c.V0 = c.V0 & 255;
                        if (c.V0 == 0)
                        {
                            goto command_done;
                        }
                        c.V0 = mem.ReadU32(c.GP + 1192);
                        c.V1 = mem.ReadU32(c.V0 + 44);
                        c.V1 = (uint)(sbyte)mem.ReadU8(c.V1 + 2);
                        c.V0 = c.V0 + c.V1;
                        c.A0 = mem.ReadU8(c.V0 + 84);
                        goto jump_to_line;
                        // Stores the command word at offset 4 at 52 and the halfword at offset 2
                        // at 56.
                        L_80033670:
                        c.V1 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU32(c.V1 + 44);
                        c.A0 = mem.ReadU32(c.V1 + 44);
                        c.V0 = mem.ReadU32(c.V0 + 4);
                        mem.WriteU32(c.V1 + 52, c.V0);
                        c.V0 = mem.ReadU16(c.A0 + 2);
                        mem.WriteU16(c.V1 + 56, (ushort)c.V0);
                        goto command_done;
                        // Jumps by signed byte 2 from the current line when flag 16 is set. The
                        // next command jumps when flag 16 is clear.
                        L_80033698:
                        c.V1 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU16(c.V1 + 36);
                        c.V0 = c.V0 & 16;
                        if (c.V0 != 0)
                        {
                            goto jump_relative;
                        }
                        goto command_done;
                        L_800336BC:
                        c.V1 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU16(c.V1 + 36);
                        c.V0 = c.V0 & 16;
                        if (c.V0 != 0)
                        {
                            goto command_done;
                        }
                        // Relative jump: func_80033EA8 receives line + signed byte 2, and S1 = 0
                        // stops command_done from advancing on top of it.
                        jump_relative:
                        c.V0 = mem.ReadU32(c.V1 + 44);
                        c.V1 = (uint)(short)mem.ReadU16(c.V1 + 42);
                        c.A0 = (uint)(sbyte)mem.ReadU8(c.V0 + 2);
                        c.S1 = 0;
                        c.A0 = c.V1 + c.A0;
                        c.RA = 0x800336F0;
                        func_80033EA8(c, m);
                        goto command_done;
                        // Sets flag 16 when the remainder of func_800A43B8's result divided by
                        // byte 2 is below byte 3 in a signed compare. A negative remainder
                        // therefore always sets it.
                        L_800336F8:
                        c.RA = 0x80033700;
                        func_800A43B8(c, m);
                        c.A1 = mem.ReadU32(c.GP + 1192);
                        c.A0 = mem.ReadU32(c.A1 + 44);
                        c.V1 = mem.ReadU8(c.A0 + 2);
                        if (c.V1 != 0)
                        {
                            if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF)
                            {
                                c.LO = 0x80000000;
                                c.HI = 0;
                            }
                            else
                            {
                                c.LO = (uint)((int)c.V0 / (int)c.V1);
                                c.HI = (uint)((int)c.V0 % (int)c.V1);
                            }
                        }
                        c.V1 = c.HI;
                        c.V0 = mem.ReadU8(c.A0 + 3);
                        c.V1 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
                        if (c.V1 != 0)
                        {
                            c.V0 = mem.ReadU16(c.A1 + 36);
                            c.V0 = c.V0 | 16;
                            mem.WriteU16(c.A1 + 36, (ushort)c.V0);
                            goto command_done;
                        }
                        c.V0 = mem.ReadU16(c.A1 + 36);
                        c.V0 = c.V0 & 65519;
                        mem.WriteU16(c.A1 + 36, (ushort)c.V0);
                        goto command_done;
                        // Sets flag 16 from bit byte 2 of the base word at 80; the next form tests
                        // the word at 84.
                        L_8003375C:
                        c.V0 = 528482304;
                        c.V0 = mem.ReadU32(c.V0 + 164);
                        c.S0 = mem.ReadU32(c.V0 + 80);
                        goto test_flag_mask;
                        L_80033774:
                        c.V0 = 528482304;
                        c.V0 = mem.ReadU32(c.V0 + 164);
                        c.S0 = mem.ReadU32(c.V0 + 84);
                        test_flag_mask:
                        c.V1 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU32(c.V1 + 44);
                        c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 2);
                        c.V0 = c.S3 << ((int)c.V0 & 31);
                        c.V0 = c.S0 & c.V0;
                        if (c.V0 == 0)
                        {
                            goto clear_flag_bit;
                        }
                        set_flag_bit:
                        c.V0 = mem.ReadU16(c.V1 + 36);
                        c.V0 = c.V0 | 16;
                        mem.WriteU16(c.V1 + 36, (ushort)c.V0);
                        goto command_done;
                        clear_flag_bit:
                        c.V0 = mem.ReadU16(c.V1 + 36);
                        c.V0 = c.V0 & 65519;
                        mem.WriteU16(c.V1 + 36, (ushort)c.V0);
                        goto command_done;
                        // Sets flag 16 when the byte at 2148466688 − 5844 + 8 + signed byte 2 is
                        // nonzero.
                        L_800337D4:
                        c.A0 = mem.ReadU32(c.GP + 1192);
                        c.V1 = mem.ReadU32(c.A0 + 44);
                        c.V0 = 2148466688;
                        c.V1 = (uint)(sbyte)mem.ReadU8(c.V1 + 2);
                        c.V0 = c.V0 - 5844;
                        c.V1 = c.V1 + c.V0;
                        c.V0 = mem.ReadU8(c.V1 + 8);
                        if (c.V0 != 0)
                        {
                            c.V0 = mem.ReadU16(c.A0 + 36);
                            c.V0 = c.V0 | 16;
                            mem.WriteU16(c.A0 + 36, (ushort)c.V0);
                            goto command_done;
                        }
                        c.V0 = mem.ReadU16(c.A0 + 36);
                        c.V0 = c.V0 & 65519;
                        mem.WriteU16(c.A0 + 36, (ushort)c.V0);
                        goto command_done;
                        // Calls the command word at offset 4 with signed byte 2. A nonzero result
                        // goes to reset_event. A zero result records kind 5, that function word,
                        // byte 2 and the following line.
                        L_80033828:
                        c.V0 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU32(c.V0 + 44);
                        c.S0 = mem.ReadU32(c.V0 + 4);
                        c.A0 = (uint)(sbyte)mem.ReadU8(c.V0 + 2);
                        c.RA = 0x80033848;
                        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.S0);
                        if (c.V0 != 0)
                        {
                            c.V0 = 5;
                            goto reset_event;
                        }
                        c.V0 = 5;
                        c.V1 = mem.ReadU32(c.GP + 1192);
                        mem.WriteU8(c.V1 + 64, (byte)c.V0);
                        c.A0 = mem.ReadU32(c.GP + 1192);
                        mem.WriteU32(c.V1 + 60, c.S0);
                        c.V0 = mem.ReadU32(c.A0 + 44);
                        c.V0 = mem.ReadU8(c.V0 + 2);
                        mem.WriteU8(c.A0 + 65, (byte)c.V0);
                        goto store_event_line;
                        // Kinds 1 to 4 test bit byte 2 of the base word at 80 or 84; kinds 3 and 4
                        // test the inverted word. A clear bit goes to reset_event, and a set bit
                        // records the kind at 64, byte 2 at 65 and line + 1 at 66.
                        L_80033878:
                        c.V0 = 528482304;
                        c.V0 = mem.ReadU32(c.V0 + 164);
                        c.S0 = mem.ReadU32(c.V0 + 80);
                        c.A0 = 1;
                        goto test_event_mask;
                        L_80033890:
                        c.V0 = 528482304;
                        c.V0 = mem.ReadU32(c.V0 + 164);
                        c.S0 = mem.ReadU32(c.V0 + 84);
                        c.A0 = 2;
                        goto test_event_mask;
                        L_800338A8:
                        c.V0 = 528482304;
                        c.V0 = mem.ReadU32(c.V0 + 164);
                        c.V0 = mem.ReadU32(c.V0 + 80);
                        c.A0 = 3;
                        goto invert_event_mask;
                        L_800338C0:
                        c.V0 = 528482304;
                        c.V0 = mem.ReadU32(c.V0 + 164);
                        c.V0 = mem.ReadU32(c.V0 + 84);
                        c.A0 = 4;
                        invert_event_mask:
                        c.S0 = ~(0u | c.V0);
                        test_event_mask:
                        c.V1 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU32(c.V1 + 44);
                        c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 2);
                        c.V0 = c.S3 << ((int)c.V0 & 31);
                        c.V0 = c.S0 & c.V0;
                        if (c.V0 == 0)
                        {
                            goto reset_event;
                        }
                        mem.WriteU8(c.V1 + 64, (byte)c.A0);
                        c.V1 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU32(c.V1 + 44);
                        c.V0 = mem.ReadU8(c.V0 + 2);
                        mem.WriteU8(c.V1 + 65, (byte)c.V0);
                        store_event_line:
                        c.V1 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU16(c.V1 + 42);
                        c.V0 = c.V0 + 1;
                        mem.WriteU16(c.V1 + 66, (ushort)c.V0);
                        goto command_done;
                        // S1 = 0 keeps the loop from advancing after func_80033EF8, the same
                        // routine the reset at the top calls.
                        reset_event:
                        c.S1 = 0;
                        c.RA = 0x80033944;
                        func_80033EF8(c, m);
                        goto command_done;
                        // Jumps to the saved event line at 66 when an event kind is recorded at
                        // 64; otherwise the command advances.
                        L_8003394C:
                        c.V1 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU8(c.V1 + 64);
                        if (c.V0 == 0)
                        {
                            goto command_done;
                        }
                        c.A0 = mem.ReadU16(c.V1 + 66);
                        // Absolute jump: func_80033EA8 receives the line in A0, and S1 = 0 keeps
                        // command_done from moving past it.
                        jump_to_line:
                        c.S1 = 0;
                        c.RA = 0x80033970;
                        func_80033EA8(c, m);
                        goto command_done;
                        // Clears the event kind and argument, then calls func_80033EF8 with S1 =
                        // 0.
                        L_80033978:
                        c.V0 = mem.ReadU32(c.GP + 1192);
                        mem.WriteU8(c.V0 + 64, (byte)0);
                        c.V0 = mem.ReadU32(c.GP + 1192);
                        c.S1 = 0;
                        mem.WriteU8(c.V0 + 65, (byte)0);
                        c.RA = 0x80033994;
                        func_80033EF8(c, m);
                        goto command_done;
                        // Wait commands continue only when bit byte 2 is set at base word 80,
                        // clear at 80, set at 84 or clear at 84. Otherwise S2 = S1 = 0 ends the
                        // call on this command, and the bit is retested next call.
                        L_8003399C:
                        c.V0 = 528482304;
                        c.V0 = mem.ReadU32(c.V0 + 164);
                        c.S0 = mem.ReadU32(c.V0 + 80);
                        goto test_wait_mask;
                        L_800339B4:
                        c.V0 = 528482304;
                        c.V0 = mem.ReadU32(c.V0 + 164);
                        c.V0 = mem.ReadU32(c.V0 + 80);
                        c.S0 = ~(0u | c.V0);
                        goto test_wait_mask;
                        L_800339CC:
                        c.V0 = 528482304;
                        c.V0 = mem.ReadU32(c.V0 + 164);
                        c.S0 = mem.ReadU32(c.V0 + 84);
                        goto test_wait_mask;
                        L_800339E4:
                        c.V0 = 528482304;
                        c.V0 = mem.ReadU32(c.V0 + 164);
                        c.V0 = mem.ReadU32(c.V0 + 84);
                        c.S0 = ~(0u | c.V0);
                        test_wait_mask:
                        c.V0 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU32(c.V0 + 44);
                        c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 2);
                        c.V0 = c.S3 << ((int)c.V0 & 31);
                        c.V0 = c.S0 & c.V0;
                        if (c.V0 != 0)
                        {
                            goto command_done;
                        }
                        c.S2 = 0;
                        goto stop_step;
                        // Waits while the signed halfword at 78 of the record at base word 128 is
                        // below signed byte 2.
                        L_80033A2C:
                        c.V0 = 528482304;
                        c.V0 = mem.ReadU32(c.V0 + 164);
                        c.V1 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU32(c.V0 + 128);
                        c.V1 = mem.ReadU32(c.V1 + 44);
                        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 78);
                        c.V1 = (uint)(sbyte)mem.ReadU8(c.V1 + 2);
                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            goto command_done;
                        }
                        stop_loop:
                        c.S2 = 0;
                        stop_step:
                        c.S1 = 0;
                        goto command_done;
                        // Sets bit byte 2 + 17 of the global word at GP+1168; for example, byte 2
                        // = 3 sets bit 20.
                        L_80033A64:
                        c.V0 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU32(c.V0 + 44);
                        c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 2);
                        c.V1 = mem.ReadU32(c.GP + 1168);
                        c.V0 = c.V0 + 17;
                        c.V0 = c.S3 << ((int)c.V0 & 31);
                        c.V1 = c.V1 | c.V0;
                        mem.WriteU32(c.GP + 1168, c.V1);
                        goto command_done;
                        // When bit byte 2 + 17 of base word 84 is set, sets flag 8 and ends the
                        // call without advancing; otherwise the command advances.
                        L_80033A94:
                        c.A0 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU32(c.A0 + 44);
                        c.V1 = (uint)(sbyte)mem.ReadU8(c.V0 + 2);
                        c.V0 = 528482304;
                        c.V0 = mem.ReadU32(c.V0 + 164);
                        c.V1 = c.V1 + 17;
                        c.V0 = mem.ReadU32(c.V0 + 84);
                        c.V1 = c.S3 << ((int)c.V1 & 31);
                        c.V0 = c.V0 & c.V1;
                        if (c.V0 == 0)
                        {
                            goto command_done;
                        }
                        c.S2 = 0;
                        c.V0 = mem.ReadU16(c.A0 + 36);
                        c.S1 = c.S2;
                        c.V0 = c.V0 | 8;
                        mem.WriteU16(c.A0 + 36, (ushort)c.V0);
                        goto command_done;
                        // This command and the next three set or clear bit byte 2 in base words 80
                        // and 84.
                        L_80033AE0:
                        c.V0 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU32(c.V0 + 44);
                        c.A0 = 528482304;
                        c.A0 = mem.ReadU32(c.A0 + 164);
                        c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 2);
                        c.V1 = mem.ReadU32(c.A0 + 80);
                        c.V0 = c.S3 << ((int)c.V0 & 31);
                        c.V1 = c.V1 | c.V0;
                        mem.WriteU32(c.A0 + 80, c.V1);
                        goto command_done;
                        L_80033B0C:
                        c.V0 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU32(c.V0 + 44);
                        c.A0 = 528482304;
                        c.A0 = mem.ReadU32(c.A0 + 164);
                        c.V1 = (uint)(sbyte)mem.ReadU8(c.V0 + 2);
                        c.V0 = mem.ReadU32(c.A0 + 80);
                        c.V1 = c.S3 << ((int)c.V1 & 31);
                        c.V1 = ~(0u | c.V1);
                        c.V0 = c.V0 & c.V1;
                        mem.WriteU32(c.A0 + 80, c.V0);
                        goto command_done;
                        L_80033B3C:
                        c.V0 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU32(c.V0 + 44);
                        c.A0 = 528482304;
                        c.A0 = mem.ReadU32(c.A0 + 164);
                        c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 2);
                        c.V1 = mem.ReadU32(c.A0 + 84);
                        c.V0 = c.S3 << ((int)c.V0 & 31);
                        c.V1 = c.V1 | c.V0;
                        mem.WriteU32(c.A0 + 84, c.V1);
                        goto command_done;
                        L_80033B68:
                        c.V0 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU32(c.V0 + 44);
                        c.A0 = 528482304;
                        c.A0 = mem.ReadU32(c.A0 + 164);
                        c.V1 = (uint)(sbyte)mem.ReadU8(c.V0 + 2);
                        c.V0 = mem.ReadU32(c.A0 + 84);
                        c.V1 = c.S3 << ((int)c.V1 & 31);
                        c.V1 = ~(0u | c.V1);
                        c.V0 = c.V0 & c.V1;
                        mem.WriteU32(c.A0 + 84, c.V0);
                        goto command_done;
                        // Sets bit byte 3 in the halfword at 78 of entry byte 2, in a table of
                        // 96-byte entries found at word 4 of base word 124. (n × 2 + n) << 5 is n
                        // × 96, so entry 2 starts 192 bytes in.
                        L_80033B98:
                        c.V0 = mem.ReadU32(c.GP + 1192);
                        c.A1 = mem.ReadU32(c.V0 + 44);
                        c.V0 = 528482304;
                        c.V0 = mem.ReadU32(c.V0 + 164);
                        c.V1 = (uint)(sbyte)mem.ReadU8(c.A1 + 2);
                        c.V0 = mem.ReadU32(c.V0 + 124);
                        c.A0 = c.V1 << 1;
                        c.A0 = c.A0 + c.V1;
                        c.V0 = mem.ReadU32(c.V0 + 4);
                        c.A0 = c.A0 << 5;
                        c.A0 = c.A0 + c.V0;
                        c.V0 = (uint)(sbyte)mem.ReadU8(c.A1 + 3);
                        c.V1 = mem.ReadU16(c.A0 + 78);
                        c.V0 = c.S3 << ((int)c.V0 & 31);
                        c.V1 = c.V1 | c.V0;
                        mem.WriteU16(c.A0 + 78, (ushort)c.V1);
                        goto command_done;
                        // The same entry and bit, cleared.
                        L_80033BE0:
                        c.V0 = mem.ReadU32(c.GP + 1192);
                        c.A1 = mem.ReadU32(c.V0 + 44);
                        c.V0 = (uint)(sbyte)mem.ReadU8(c.A1 + 2);
                        c.V1 = 528482304;
                        c.V1 = mem.ReadU32(c.V1 + 164);
                        c.A0 = c.V0 << 1;
                        c.A0 = c.A0 + c.V0;
                        c.A0 = c.A0 << 5;
                        c.V0 = mem.ReadU32(c.V1 + 124);
                        c.V1 = (uint)(sbyte)mem.ReadU8(c.A1 + 3);
                        c.V0 = mem.ReadU32(c.V0 + 4);
                        c.V1 = c.S3 << ((int)c.V1 & 31);
                        c.A0 = c.A0 + c.V0;
                        c.V0 = mem.ReadU16(c.A0 + 78);
                        c.V1 = ~(0u | c.V1);
                        c.V0 = c.V0 & c.V1;
                        mem.WriteU16(c.A0 + 78, (ushort)c.V0);
                        goto command_done;
                        // Runs only when byte 2 is 0. It reads halfword 30 of base word 8's record
                        // and calls func_80027F40 with 1 unless that halfword is 0 or 4.
                        L_80033C30:
                        c.V0 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU32(c.V0 + 44);
                        c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 2);
                        if (c.V0 != 0)
                        {
                            goto command_done;
                        }
                        c.A1 = 528482304;
                        c.A1 = mem.ReadU32(c.A1 + 164);
                        c.V0 = mem.ReadU32(c.A1 + 8);
                        c.V1 = mem.ReadU16(c.V0 + 30);
                        if (c.V1 == 0)
                        {
                            c.V0 = 4;
                            goto command_done;
                        }
                        c.V0 = 4;
                        if (c.V1 == c.V0)
                        {
                            goto command_done;
                        }
                        c.A0 = 1;
                        c.RA = 0x80033C84;
                        func_80027F40(c, m);
                        goto command_done;
                        // Follows base word 116, then its words 8 and 20, then the word there. It
                        // clears bits 1 to 5 of that record's halfword 14 (65473 is 0xFFC1), then
                        // ORs in the command halfword at 2.
                        L_80033C8C:
                        c.A0 = 528482304;
                        c.A0 = mem.ReadU32(c.A0 + 164);
                        c.V0 = mem.ReadU32(c.A0 + 116);
                        c.V0 = mem.ReadU32(c.V0 + 8);
                        c.V0 = mem.ReadU32(c.V0 + 20);
                        c.V1 = mem.ReadU32(c.V0);
                        c.V0 = mem.ReadU16(c.V1 + 14);
                        c.V0 = c.V0 & 65473;
                        mem.WriteU16(c.V1 + 14, (ushort)c.V0);
                        c.V0 = mem.ReadU32(c.A0 + 116);
                        c.V0 = mem.ReadU32(c.V0 + 8);
                        c.V1 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU32(c.V0 + 20);
                        c.V1 = mem.ReadU32(c.V1 + 44);
                        c.A0 = mem.ReadU32(c.V0);
                        c.V1 = mem.ReadU16(c.V1 + 2);
                        c.V0 = mem.ReadU16(c.A0 + 14);
                        c.V0 = c.V0 | c.V1;
                        mem.WriteU16(c.A0 + 14, (ushort)c.V0);
                        goto command_done;
                        // Skipped when bit 28 (268435456) of base word 84 is set. If base word 116
                        // is nonzero, sets bit 4 of the same halfword 14 and calls func_8003BAF0
                        // with that record. It then calls func_8004B54C with 2, the address of
                        // three copies of byte 2 at SP+24, and signed byte 3.
                        L_80033CFC:
                        c.A0 = 528482304;
                        c.A0 = mem.ReadU32(c.A0 + 164);
                        c.V0 = mem.ReadU32(c.A0 + 84);
                        c.V1 = 268435456;
                        c.V0 = c.V0 & c.V1;
                        if (c.V0 != 0)
                        {
                            goto command_done;
                        }
                        c.V0 = mem.ReadU32(c.A0 + 116);
                        if (c.V0 != 0)
                        {
                            c.V0 = mem.ReadU32(c.V0 + 8);
                            c.V0 = mem.ReadU32(c.V0 + 20);
                            c.V1 = mem.ReadU32(c.V0);
                            c.V0 = mem.ReadU16(c.V1 + 14);
                            c.V0 = c.V0 | 16;
                            mem.WriteU16(c.V1 + 14, (ushort)c.V0);
                            c.V0 = mem.ReadU32(c.A0 + 116);
                            c.V0 = mem.ReadU32(c.V0 + 8);
                            c.V0 = mem.ReadU32(c.V0 + 20);
                            c.A0 = mem.ReadU32(c.V0);
                            c.RA = 0x80033D78;
                            func_8003BAF0(c, m);
                        }
                        c.V1 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU32(c.V1 + 44);
                        c.V0 = mem.ReadU8(c.V0 + 2);
                        mem.WriteU8(c.SP + 26, (byte)c.V0);
                        mem.WriteU8(c.SP + 25, (byte)c.V0);
                        mem.WriteU8(c.SP + 24, (byte)c.V0);
                        c.V0 = mem.ReadU32(c.V1 + 44);
                        c.A0 = 2;
                        c.A2 = (uint)(sbyte)mem.ReadU8(c.V0 + 3);
                        c.A1 = c.SP + 24;
                        c.RA = 0x80033DB0;
                        func_8004B54C(c, m);
                        goto command_done;
                        // Stores the command words at offsets 4 and 8 at 72 and 76.
                        L_80033DB8:
                        c.V1 = mem.ReadU32(c.GP + 1192);
                        c.V0 = mem.ReadU32(c.V1 + 44);
                        c.A0 = mem.ReadU32(c.V1 + 44);
                        c.V0 = mem.ReadU32(c.V0 + 4);
                        mem.WriteU32(c.V1 + 72, c.V0);
                        c.V0 = mem.ReadU32(c.A0 + 8);
                        mem.WriteU32(c.V1 + 76, c.V0);
                        goto command_done;
                        // Calls func_80033F30, then continues at command_done.
                        L_80033DE0:
                        c.RA = 0x80033DE8;
                        func_80033F30(c, m);
                    }
                    // When S1 is 1, the line grows by one and the pointer moves by byte 1 words,
                    // so byte 1 = 3 moves 12 bytes. Other nonzero values jump to line + S1 through
                    // func_80033EA8, and 0 stays put. The continue still checks S2.
                    command_done:
                    if (c.S1 != 0)
                    {
                        if (c.S1 == c.S3)
                        {
                            c.A0 = mem.ReadU32(c.GP + 1192);
                            c.V0 = mem.ReadU16(c.A0 + 42);
                            c.V1 = mem.ReadU32(c.A0 + 44);
                            c.V0 = c.V0 + 1;
                            mem.WriteU16(c.A0 + 42, (ushort)c.V0);
                            c.V0 = (uint)(sbyte)mem.ReadU8(c.V1 + 1);
                            c.V0 = c.V0 << 2;
                            c.V1 = c.V1 + c.V0;
                            mem.WriteU32(c.A0 + 44, c.V1);
                            continue;
                        }
                        c.V0 = mem.ReadU32(c.GP + 1192);
                        c.A0 = (uint)(short)mem.ReadU16(c.V0 + 42);
                        c.A0 = c.A0 + c.S1;
                        c.RA = 0x80033E3C;
                        func_80033EA8(c, m);
                    }
                    c.S1 = 1;
                } while ((int)c.S2 > 0);
                // Leaving the loop with the pointer on an end marker sets flag 8, even when the
                // marker was reached on the last step.
                c.V1 = mem.ReadU32(c.GP + 1192);
                c.V0 = mem.ReadU32(c.V1 + 44);
                c.V0 = (uint)(sbyte)mem.ReadU8(c.V0);
                if (c.V0 == 0)
                {
                    c.V0 = mem.ReadU16(c.V1 + 36);
                    c.V0 = c.V0 | 8;
                    mem.WriteU16(c.V1 + 36, (ushort)c.V0);
                }
                // Both paths redraw through func_800A39D4 with the word at GP+1172 and the signed
                // frame.
                apply_frame:
                c.V0 = mem.ReadU32(c.GP + 1192);
                c.A0 = mem.ReadU32(c.GP + 1172);
                c.A1 = (uint)(short)mem.ReadU16(c.V0 + 26);
                c.RA = 0x80033E8C;
                func_800A39D4(c, m);
            }
        }
        // Reloads RA and S0 to S3 from the stack frame and releases its 56 bytes. The dispatcher
        // exit above returns without doing this.
        c.RA = mem.ReadU32(c.SP + 48);
        c.S3 = mem.ReadU32(c.SP + 44);
        c.S2 = mem.ReadU32(c.SP + 40);
        c.S1 = mem.ReadU32(c.SP + 36);
        c.S0 = mem.ReadU32(c.SP + 32);
        c.SP = c.SP + 56;
    }
}
