/*
 * Routines that work on the emulated register set in CpuContext and on PSMemory, taking arguments
 * in A0–A3 and returning results in V0. The largest one drives a staged exchange for an object
 * passed in A0. It calls routines whose addresses are held in words near 0x800ED0A0 and steps
 * per-slot state words. Every stage is paced by a shared countdown at 0x800ED484, and the routine
 * ends with 0, -3 or a passed-through negative status. Two routines copy runs of words: one puts
 * the 0x70 bytes at 0x800C3E18 at 0xDF80, and one writes five words into a structure reached
 * through the result of a call to address 0xB0. The rest read a global, call address 0xB0 with a
 * number in T1, fill a two-word header, update a 24-bit value split over two halfword tables, or
 * turn a signed 16-bit input into a table-scaled value with a power-of-two exponent.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Sdk;
using Recompiled;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Runs a staged exchange for the object whose address arrives in A0 and is kept in S1. It
        /// calls routines whose addresses are stored at 0x800ED09C–0x800ED0C0, plus func_800C06AC,
        /// func_800C049C, func_800C3728 and func_800C0924. V0 returns 0 on completion and
        /// 0xFFFFFFFD (-3) when func_800C0924 yields zero. A negative result from func_800C06AC or
        /// func_800C049C is passed back to the caller unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800C3A40(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;

            // Opens a 0x30-byte frame with S0–S5 and RA saved at offsets 0x10–0x28. Every exit
            // path jumps to _after_8, which restores them, so V0 is the only result that leaves
            // this routine.
            c.SP = c.SP - 0x30;
            ram.WriteU32(c.SP + 0x14, c.S1);
            c.S1 = c.A0;
            c.V0 = 0x800F0000u;
            // The routine whose address is stored at 0x800ED0A8 is called with A0 still holding
            // the object pointer.
            c.V0 = ram.ReadU32(c.V0 - 0x2F58);
            ram.WriteU32(c.SP + 0x28, c.RA);
            ram.WriteU32(c.SP + 0x24, c.S5);
            ram.WriteU32(c.SP + 0x20, c.S4);
            ram.WriteU32(c.SP + 0x1C, c.S3);
            ram.WriteU32(c.SP + 0x18, c.S2);
            ram.WriteU32(c.SP + 0x10, c.S0);
            c.RA = 0x800C3A70u;
            Dispatcher.Call(c, m, c.V0);
            c.V0 = 0x800F0000u;
            // S4 becomes 1 only when three things hold: the word at 0x800ED0E8 is nonzero, the
            // high nibble of the first byte of the buffer at [S1+0x3C] equals 8, and the byte at
            // S1+0x37 is zero. For example, a first byte of 0x8F gives 0x8F >> 4 = 8. S4 is later
            // passed as A1 to the routine at 0x800ED0A4.
            c.V0 = ram.ReadU32(c.V0 - 0x2F18);
            if (c.V0 == 0)
            {
                c.S4 = 0x00000000u;
            }
            else
            {
                c.S4 = 0x00000000u;
                c.V0 = ram.ReadU32(c.S1 + 0x3C);
                c.V0 = ram.ReadU8(c.V0 + 0x00000000);
                c.V1 = 0x00000008u;
                c.V0 = (uint)((int)c.V0 >> 4);
                if (c.V0 == c.V1)
                {
                    c.V0 = ram.ReadU8(c.S1 + 0x37);
                    c.S4 = (uint)(c.V0 < 0x00000001u ? 1 : 0);
                }
            }
            // The first loop runs only when S4 is set; otherwise control falls straight to
            // _after_0.
            if (c.S4 == 0)
            {
                c.S0 = 0xFFFFFFFFu;
            }
            else
            {
                // S0 counts passes from -1, and S2 is an offset that starts at -0xF0 and grows by
                // 0xF0 each pass. The first pass skips the call to the 0x800ED0A8 routine. Later
                // passes call it with [S1+0xC] plus 0, 0xF0, 0x1E0 and 0x2D0, and after the fifth
                // pass S0 reaches 4 and the loop ends.
                c.S0 = 0xFFFFFFFFu;
                c.S2 = 0xFFFFFF10u;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = 0x800F0000u;
                    // Each pass decrements the countdown at 0x800ED484 and stores it on both
                    // branches. Reaching zero or below leaves for _after_0 without any error.
                    c.V0 = ram.ReadU32(c.V0 - 0x2B7C);
                    c.V0 = c.V0 - 0x00000001u;
                    c.At = 0x800F0000u;
                    if ((int)c.V0 <= 0)
                    {
                        ram.WriteU32(c.At - 0x2B7C, c.V0);
                        goto _after_0;
                    }
                    ram.WriteU32(c.At - 0x2B7C, c.V0);
                    if ((int)c.S0 >= 0)
                    {
                        c.A0 = ram.ReadU32(c.S1 + 0x0000000C);
                        c.V0 = 0x800F0000u;
                        c.V0 = ram.ReadU32(c.V0 - 0x2F58);
                        c.A0 = c.A0 + c.S2;
                        c.RA = 0x800C3AF4u;
                        Dispatcher.Call(c, m, c.V0);
                    }
                    c.A0 = c.S1;
                    c.V0 = 0x800F0000u;
                    // The routine at 0x800ED0A4 is called with the object and A1 = 1. Only the low
                    // byte of its result goes to func_800C06AC, whose negative result is returned
                    // as is.
                    c.V0 = ram.ReadU32(c.V0 - 0x2F5C);
                    c.A1 = 1;
                    c.RA = 0x800C3B0Cu;
                    Dispatcher.Call(c, m, c.V0);
                    c.A0 = c.S1;
                    c.A1 = c.V0 & 0x000000FFu;
                    c.RA = 0x800C3B18u;
                    func_800C06AC(c, m);
                    if ((int)c.V0 < 0) goto _after_8;
                    // func_800C3728 with 0x3C followed by func_800C0924 ends each pass. A zero
                    // from func_800C0924 jumps to _after_5, which returns -3.
                    c.A0 = 0x0000003Cu;
                    c.RA = 0x800C3B28u;
                    func_800C3728(c, m);
                    c.RA = 0x800C3B30u;
                    func_800C0924(c, m);
                    if (c.V0 == 0)
                    {
                        c.S0 = c.S0 + 1;
                        goto _after_5;
                    }
                    c.S0 = c.S0 + 1;
                    c.V0 = (uint)((int)c.S0 < 4 ? 1 : 0);
                    if (c.V0 == 0) break;
                    c.S2 = c.S2 + 0x000000F0u;
                }
                c.S2 = c.S2 + 0x000000F0u;
            }
        _after_0:
            c.S0 = 0x00000000u;
            c.V1 = 0x800F0000u;
            c.V1 = ram.ReadU32(c.V1 - 0x2F24);
            c.V0 = 0x800F0000u;
            c.V0 = ram.ReadU32(c.V0 - 0x2B7C);
            // With fewer than two ticks left on the countdown, the state-slot phase is skipped and
            // control goes to the final phase at _after_7.
            c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.A0 = (uint)(c.V1 < 0x00000001u ? 1 : 0);
                goto _after_7;
            }
            // The word at 0x800ED0DC picks the slot index: A0 = 1 when that word is zero, else 0.
            // S2 then addresses the state word at 0x800ED0F4 + A0*4, and S3 = A0*0xF0 (A0*15*16)
            // selects the entry in the table whose base is stored at 0x800ED0D0. For example, a
            // zero word gives the slot at 0x800ED0F8 and S3 = 0xF0.
            c.A0 = (uint)(c.V1 < 0x00000001u ? 1 : 0);
            c.V1 = 0x800F0000u;
            c.V1 = c.V1 - 0x00002F0C;
            c.V0 = c.A0 << 2;
            c.S2 = c.V0 + c.V1;
            c.V0 = c.A0 << 4;
            c.V0 = c.V0 - c.A0;
            c.S3 = c.V0 << 4;
            c.S5 = 0x00000003u;
        _after_1:
            Interrupts.Poll(c, m);
            // A negative state ends this phase. A positive state n first calls the routine at
            // 0x800ED0BC with S0 = [entry + 0xC] + (n-1)*0xF0, where entry = [0x800ED0D0] + S3;
            // for n = 2 that is the entry's word at 0xC plus 0xF0.
            c.A0 = ram.ReadU32(c.S2 + 0x0000);
            if ((int)c.A0 < 0) goto _after_7;
            if ((int)c.A0 <= 0)
            {
                c.V0 = c.A0 << 4;
            }
            else
            {
                c.V0 = c.A0 << 4;
                c.V1 = 0x800F0000u;
                c.V1 = ram.ReadU32(c.V1 - 0x2F30);
                c.V0 = c.V0 - c.A0;
                c.V1 = c.S3 + c.V1;
                c.V1 = ram.ReadU32(c.V1 + 0x0000000C);
                c.V0 = c.V0 << 4;
                c.V1 = c.V1 + c.V0;
                c.S0 = c.V1 - 0x000000F0u;
                c.V0 = 0x800F0000u;
                c.V0 = ram.ReadU32(c.V0 - 0x2F44);
                c.A0 = c.S0;
                c.RA = 0x800C3BD4u;
                Dispatcher.Call(c, m, c.V0);
            }
            // The state is read again after that call, then advanced. State 3 calls the 0x800ED0BC
            // routine with S0 - 0xF0 and becomes 1, and 4 becomes 3. States 0 and 1 go to _after_2
            // and become -1. State 2, values above 4 and negatives leave the slot unchanged, and
            // every case continues at _after_4.
            c.V1 = ram.ReadU32(c.S2 + 0x0000);
            if (c.V1 != c.S5)
            {
                c.V0 = (uint)((int)c.V1 < 4 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        c.A0 = c.S1;
                        goto _after_4;
                    }
                    c.A0 = c.S1;
                    if ((int)c.V1 >= 0) goto _after_2;
                    goto _after_4;
                }
                c.V0 = 0x00000004u;
                if (c.V1 != c.V0)
                {
                    c.A0 = c.S1;
                    goto _after_4;
                }
                c.A0 = c.S1;
                ram.WriteU32(c.S2 + 0x0000, c.S5);
                goto _after_4;
            }
            c.V0 = 0x800F0000u;
            c.V0 = ram.ReadU32(c.V0 - 0x2F44);
            c.A0 = c.S0 - 0x000000F0u;
            c.RA = 0x800C3C30u;
            Dispatcher.Call(c, m, c.V0);
            c.V0 = 0x00000001u;
            goto _after_3;
        // For states 0 and 1, the table entry itself is passed first to the routine at 0x800ED0BC
        // and then to the one at 0x800ED0C0. The slot is then set to -1, so the next pass leaves
        // this phase.
        _after_2:
            c.V0 = 0x800F0000u;
            c.V0 = ram.ReadU32(c.V0 - 0x2F30);
            c.S0 = c.V0 + c.S3;
            c.V0 = 0x800F0000u;
            c.V0 = ram.ReadU32(c.V0 - 0x2F44);
            c.A0 = c.S0;
            c.RA = 0x800C3C5Cu;
            Dispatcher.Call(c, m, c.V0);
            c.V0 = 0x800F0000u;
            c.V0 = ram.ReadU32(c.V0 - 0x2F40);
            c.A0 = c.S0;
            c.RA = 0x800C3C70u;
            Dispatcher.Call(c, m, c.V0);
            c.V0 = 0xFFFFFFFFu;
        _after_3:
            ram.WriteU32(c.S2 + 0x0000, c.V0);
            c.A0 = c.S1;
        // Each state pass ends like the first loop, except that A1 is S4 rather than 1. The low
        // byte of the result goes to func_800C049C, whose negative result is returned, and then
        // the same func_800C3728/func_800C0924 check applies.
        _after_4:
            c.V0 = 0x800F0000u;
            c.V0 = ram.ReadU32(c.V0 - 0x2F5C);
            c.A1 = c.S4;
            c.RA = 0x800C3C90u;
            Dispatcher.Call(c, m, c.V0);
            c.A0 = c.S1;
            c.A1 = c.V0 & 0x000000FFu;
            c.RA = 0x800C3C9Cu;
            func_800C049C(c, m);
            if ((int)c.V0 < 0) goto _after_8;
            c.A0 = 0x0000003Cu;
            c.RA = 0x800C3CACu;
            func_800C3728(c, m);
            c.RA = 0x800C3CB4u;
            func_800C0924(c, m);
            if (c.V0 != 0) goto _after_6;
        _after_5:
            c.V0 = 0xFFFFFFFDu;
            goto _after_8;
        // The countdown drops once per state pass, and the loop repeats while at least two ticks
        // remain. A countdown of 5 on reaching _after_1 allows at most four passes.
        _after_6:
            c.V0 = 0x800F0000u;
            c.V0 = ram.ReadU32(c.V0 - 0x2B7C);
            c.V0 = c.V0 - 0x00000001u;
            c.At = 0x800F0000u;
            ram.WriteU32(c.At - 0x2B7C, c.V0);
            c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
            if (c.V0 == 0) goto _after_1;
        // The final phase takes one more tick. If ticks remain, it keeps polling until the
        // countdown runs out, with S0 = 0x22 as the expected halfword.
        _after_7:
            c.V0 = 0x800F0000u;
            c.V0 = ram.ReadU32(c.V0 - 0x2B7C);
            c.V0 = c.V0 - 0x00000001u;
            c.At = 0x800F0000u;
            if ((int)c.V0 <= 0)
            {
                ram.WriteU32(c.At - 0x2B7C, c.V0);
            }
            else
            {
                ram.WriteU32(c.At - 0x2B7C, c.V0);
                c.S0 = 0x00000022u;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.A0 = c.S1;
                    c.V0 = 0x800F0000u;
                    c.V0 = ram.ReadU32(c.V0 - 0x2F5C);
                    c.A1 = c.S4;
                    c.RA = 0x800C3D20u;
                    Dispatcher.Call(c, m, c.V0);
                    c.A0 = c.S1;
                    c.A1 = c.V0 & 0x000000FFu;
                    c.RA = 0x800C3D2Cu;
                    func_800C049C(c, m);
                    if ((int)c.V0 < 0) goto _after_8;
                    c.V0 = 0x800F0000u;
                    c.V0 = ram.ReadU32(c.V0 - 0x2B78);
                    c.V0 = ram.ReadU16(c.V0 + 0x0000000E);
                    if (c.V0 != c.S0)
                    {
                        c.A0 = 0x0000003Cu;
                        c.RA = 0x800C3D58u;
                        func_800C3728(c, m);
                        c.RA = 0x800C3D60u;
                        func_800C0924(c, m);
                        if (c.V0 == 0)
                        {
                            c.V0 = 0xFFFFFFFDu;
                            goto _after_8;
                        }
                        c.V0 = 0xFFFFFFFDu;
                    }
                    c.V0 = 0x800F0000u;
                    c.V0 = ram.ReadU32(c.V0 - 0x2B7C);
                    c.V0 = c.V0 - 0x00000001u;
                    c.At = 0x800F0000u;
                    // The loop ends once the decremented countdown is zero or below; that value is
                    // still stored after the loop.
                    if ((int)c.V0 <= 0) break;
                    ram.WriteU32(c.At - 0x2B7C, c.V0);
                }
                ram.WriteU32(c.At - 0x2B7C, c.V0);
            }
            // After func_800C09B4, the byte counter at S1+0x44 is incremented, and its old value
            // indexes the buffer at [S1+0x3C]. That buffer slot receives the first byte of the
            // record at [0x800ED488]. For example, a counter of 2 becomes 3 and buffer[2] is
            // written; the counter is stored as a byte, so 0xFF wraps to 0.
            c.RA = 0x800C3D8Cu;
            func_800C09B4(c, m);
            c.V1 = ram.ReadU8(c.S1 + 0x44);
            c.V0 = c.V1 + 0x00000001u;
            ram.WriteU8(c.S1 + 0x44, (byte)(c.V0 & 0xFF));
            c.V0 = 0x800F0000u;
            c.V0 = ram.ReadU32(c.V0 - 0x2B78);
            c.A0 = ram.ReadU32(c.S1 + 0x3C);
            c.V0 = ram.ReadU8(c.V0 + 0x00000000);
            c.V1 = c.V1 + c.A0;
            ram.WriteU8(c.V1 + 0, (byte)(c.V0 & 0xFF));
            c.V0 = 0x800F0000u;
            // The routine at 0x800ED09C is called with A0 = 0 before the success result 0 is set.
            c.V0 = ram.ReadU32(c.V0 - 0x2F64);
            c.A0 = 0x00000000u;
            c.RA = 0x800C3DC8u;
            Dispatcher.Call(c, m, c.V0);
            c.V0 = 0x00000000u;
        _after_8:
            c.RA = ram.ReadU32(c.SP + 0x0028);
            c.S5 = ram.ReadU32(c.SP + 0x0024);
            c.S4 = ram.ReadU32(c.SP + 0x0020);
            c.S3 = ram.ReadU32(c.SP + 0x001C);
            c.S2 = ram.ReadU32(c.SP + 0x0018);
            c.S1 = ram.ReadU32(c.SP + 0x0014);
            c.S0 = ram.ReadU32(c.SP + 0x0010);
            c.SP = c.SP + 0x00000030;
        }

        /// <summary>
        /// Returns in V0 the word stored at 0x800ED4A4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800C3DF8(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;

            c.V0 = 0x800F0000u;
            c.V0 = ram.ReadU32(c.V0 - 0x2B5C);
        }


        /// <summary>
        /// Calls fixed address 0xB0 through the dispatcher with T1 = 0x4A; V0 holds whatever that
        /// call leaves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800C3E08(CpuContext c, IMemory m)
        {
            c.T2 = 0x000000B0u;
            c.T1 = 0x0000004Au;
            Dispatcher.Call(c, m, c.T2);
        }


        /// <summary>
        /// Sets bits 0x12 and the bits in V0 in the halfword at V1+0xA while keeping its other
        /// bits. It then counts T0 down from 0x28 (40) to 0, polling interrupts on each step. V1
        /// must hold the base address on entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800C3E18(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;

            c.T7 = ram.ReadU16(c.V1 + 0x0000000A);
            c.T0 = 0x00000000u;
            c.T8 = c.T7 | c.V0;
            c.T9 = c.T8 | 0x00000012u;
            ram.WriteU16(c.V1 + 0x0000000A, (ushort)(c.T9 & 0xFFFF));
            c.T0 = 0x00000028u;
            do
            {
                Interrupts.Poll(c, m);
                c.T0 = c.T0 - 0x00000001u;
            } while (c.T0 != 0);
        }


        /// <summary>
        /// Returns at once if bit 0x80 of the word at V1+0x1074 is clear. Otherwise it polls until
        /// bit 0x80 of the word at V1+0x1044 clears, then continues at the address stored at 0xE000
        /// (0x10000 - 0x2004).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800C3E44(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
        _after_0:
            while (true)
            {
                c.V0 = ram.ReadU32(c.V1 + 0x00001074);
                c.V0 = c.V0 & 0x00000080u;
                if (c.V0 != 0)
                {
                _after_1:
                    uint target;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = ram.ReadU32(c.V1 + 0x00001044);
                        c.V0 = c.V0 & 0x00000080u;
                        if (c.V0 == 0)
                        {
                            do
                            {
                                c.V0 = 0x00010000u;
                                c.V0 = ram.ReadU32(c.V0 - 0x2004);
                                target = c.V0;
                                // Four stored targets map to local labels. 0x800C3E44 restarts the
                                // first test, 0x800C3E58 resumes the wait, 0x800C3E6C rereads the
                                // stored word and 0x800C3E80 returns. Any other target is called
                                // through the dispatcher, after which this routine returns.
                                if (target <= 0x800C3E58u)
                                {
                                    if (target == 0x800C3E44u) goto _after_0;
                                    if (target == 0x800C3E58u) goto _after_1;
                                    goto _after_2;
                                }
                            } while (target == 0x800C3E6Cu);
                            break;
                        }
                    }
                    if (target == 0x800C3E80u) break;
                _after_2:
                    Dispatcher.Call(c, m, c.V0);
                    return;
                }
                break;
            }
        }


        /// <summary>
        /// Calls address 0xA000DFAC (0xA0010000 - 0x2054). Its low 16 bits are 0xDFAC = 0xDF80 +
        /// 0x2C. That is the same 0x2C offset that 0x800C3E44 has from 0x800C3E18, the first word
        /// func_800C3FB4 copies to 0xDF80.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800C3E88(CpuContext c, IMemory m)
        {
            c.V0 = 0xA0010000u;
            c.V0 = c.V0 - 0x00002054;
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _patch_card(CpuContext c, IMemory m)
        {
            LibApi.PatchCard(c, m);
        }


        /// <summary>
        /// Keeps its return address in the fixed word 0x800F8120 instead of on the stack while it
        /// calls func_800B5858 and then address 0xB0 with T1 = 0x57. The word at offset 0x16C of
        /// the pointer returned in V0 is the destination base. func_800BAC7C runs after the copy,
        /// and then RA is restored from the fixed word.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _patch_pad(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;

            c.At = 0x80100000u;
            ram.WriteU32(c.At - 0x7EE0, c.RA);
            c.RA = 0x800C3F54u;
            func_800B5858(c, m);
            c.T1 = 0x00000057u;
            c.T2 = 0x000000B0u;
            c.RA = 0x800C3F64u;
            Dispatcher.Call(c, m, c.T2);
            c.V0 = ram.ReadU32(c.V0 + 0x0000016C);
            c.V1 = ram.ReadU32(c.V0 + 0x000009C8);
            c.T2 = 0x800C0000u;
            c.T2 = c.T2 + 0x00003E9C;
            c.T1 = 0x800C0000u;
            c.T1 = c.T1 + 0x00003EB0;
            // Copies the five words from 0x800C3E9C up to 0x800C3EB0 (0x14 bytes) to base + 0x9C8
            // through base + 0x9D8. The end test is on the source pointer before the destination
            // advances, so V0 is bumped once more after the loop.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.T0 = ram.ReadU32(c.T2 + 0x00000000);
                ram.WriteU32(c.V0 + 0x000009C8, c.T0);
                c.T2 = c.T2 + 0x00000004u;
                if (c.T2 == c.T1) break;
                c.V0 = c.V0 + 0x00000004u;
            }
            c.V0 = c.V0 + 0x00000004u;
            c.RA = 0x800C3FA0u;
            func_800BAC7C(c, m);
            c.RA = 0x80100000u;
            c.RA = ram.ReadU32(c.RA - 0x7EE0);
        }


        /// <summary>
        /// Copies the 28 words (0x70 bytes) from 0x800C3E18 up to 0x800C3E88 into memory starting
        /// at 0xDF80. The last word lands at 0xDFEC, and V0 ends at 0xDFF0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800C3FB4(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            c.V0 = 0x0000DF80u;
            c.T2 = 0x800C0000u;
            c.T2 = c.T2 + 0x00003E18;
            c.T1 = 0x800C0000u;
            c.T1 = c.T1 + 0x00003E88;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V1 = ram.ReadU32(c.T2 + 0x00000000);
                ram.WriteU32(c.V0 + 0x00000000, c.V1);
                c.T2 = c.T2 + 0x00000004u;
                if (c.T2 == c.T1) break;
                c.V0 = c.V0 + 0x00000004u;
            }
            c.V0 = c.V0 + 0x00000004u;
        }


        /// <summary>
        /// Calls fixed address 0xB0 through the dispatcher with T1 = 0x4B.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800C3FE8(CpuContext c, IMemory m)
        {
            c.T2 = 0x000000B0u;
            c.T1 = 0x0000004Bu;
            Dispatcher.Call(c, m, c.T2);
        }


        /// <summary>
        /// For a positive A0, it fills the two words at A1 and records the setup in globals; a zero
        /// or negative A0 returns 0 without writing anything. Word 0 becomes 0x40001010. Word 1
        /// becomes (0x10000 &lt;&lt; s) - 0x1010, where s is the low five bits of the word at
        /// 0x800EC9EC; s = 0 gives 0xEFF0 and s = 1 gives 0x1EFF0. A1 goes to 0x800ED13C, zero to
        /// 0x800ED138 and A0 to 0x800ED134, and A0 is returned in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800C3FF8(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            c.V0 = c.A0;
            if ((int)c.V0 > 0)
            {
                c.V1 = 0x40000000u;
            }
            else
            {
                c.V1 = 0x40000000u;
                c.V0 = 0x00000000u;
                return;
            }
            c.A0 = 0x800F0000u;
            c.A0 = ram.ReadU32(c.A0 - 0x3614);
            c.V1 = c.V1 | 0x00001010u;
            ram.WriteU32(c.A1 + 0x00000000, c.V1);
            c.V1 = 0x00010000u;
            c.At = 0x800F0000u;
            ram.WriteU32(c.At - 0x2EC4, c.A1);
            c.At = 0x800F0000u;
            ram.WriteU32(c.At - 0x2EC8, 0x00000000u);
            c.At = 0x800F0000u;
            ram.WriteU32(c.At - 0x2ECC, c.V0);
            c.V1 = c.V1 << ((int)c.A0 & 0x1F);
            c.V1 = c.V1 - 0x00001010u;
            ram.WriteU32(c.A1 + 0x00000004, c.V1);
        }


        /// <summary>
        /// Reads or changes a 24-bit value split across two halfword entries of a table: entry A2
        /// holds bits 0–15 and the low byte of entry A3 holds bits 16–23. The table is at
        /// 0x800F6C08 when bit 0 of the word at 0x800ECA90 is set, else at the address stored at
        /// 0x800EC9C4. A0 picks the operation on A1: 1 ORs it in, 0 clears its bits, 8 replaces the
        /// value, and any other mode only reads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800C4058(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            c.T1 = c.A0;
            c.V0 = 0x800F0000u;
            c.V0 = ram.ReadU32(c.V0 - 0x3570);
            c.V0 = c.V0 & 0x00000001u;
            c.A0 = 0x800F0000u;
            c.A0 = c.A0 + 0x00006C08;
            if (c.V0 != 0)
            {
                c.T0 = c.A1;
            }
            else
            {
                c.T0 = c.A1;
                c.A0 = 0x800F0000u;
                c.A0 = ram.ReadU32(c.A0 - 0x363C);
            }
            c.V0 = c.A3 << 1;
            c.V0 = c.V0 + c.A0;
            c.V1 = ram.ReadU16(c.V0 + 0x00000000);
            c.V0 = c.A2 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = ram.ReadU16(c.V0 + 0x00000000);
            // For example, entry A2 = 0x1234 and entry A3 = 0x0056 give 0x561234. Only the low
            // byte of entry A3 counts, though writes in modes 1 and 0 keep its upper byte.
            c.V1 = c.V1 & 0x000000FFu;
            c.V1 = c.V1 << 16;
            c.T3 = 0x00000001u;
            if (c.T1 == c.T3)
            {
                c.T2 = c.V0 | c.V1;
            }
            else
            {
                c.T2 = c.V0 | c.V1;
                c.V0 = (uint)((int)c.T1 < 2 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = 0x00000008u;
                }
                else
                {
                    c.V0 = 0x00000008u;
                    if (c.T1 == 0)
                    {
                        c.V0 = 0x00FF0000u;
                        goto _after_1;
                    }
                    c.V0 = 0x00FF0000u;
                    c.V0 = c.V0 | 0x0000FFFFu;
                    goto _after_6;
                }
                if (c.T1 == c.V0)
                {
                    c.V0 = 0x00FF0000u;
                    goto _after_3;
                }
                c.V0 = 0x00FF0000u;
                c.V0 = c.V0 | 0x0000FFFFu;
                goto _after_6;
            }
            // Mode 1 ORs the low 16 bits of A1 into entry A2 and bits 16–23 into entry A3. With
            // the entries above and A1 = 0x010001, they become 0x1235 and 0x0057, and V0 returns
            // 0x571235.
            c.V0 = 0x800F0000u;
            c.V0 = ram.ReadU32(c.V0 - 0x3570);
            c.V0 = c.V0 & 0x00000001u;
            if (c.V0 == 0)
            {
                c.V1 = c.A2 << 1;
            }
            else
            {
                c.V1 = c.A2 << 1;
                c.A1 = 0x800F0000u;
                c.A1 = c.A1 + 0x00006C08;
                c.V1 = c.V1 + c.A1;
                c.A0 = c.A3 << 1;
                c.V0 = ram.ReadU16(c.V1 + 0x00000000);
                c.A0 = c.A0 + c.A1;
                c.V0 = c.V0 | c.T0;
                ram.WriteU16(c.V1 + 0x00000000, (ushort)(c.V0 & 0xFFFF));
                c.V0 = c.T0 >> 16;
                c.V1 = ram.ReadU16(c.A0 + 0x00000000);
                c.V0 = c.V0 & 0x000000FFu;
                c.V1 = c.V1 | c.V0;
                // When the fixed table is in use, every write also sets bit (A2 - 0xC6) >> 1 of
                // the mask word at 0x800ECA5C. A2 = 0xC6 or 0xC7 sets bit 0, and A2 = 0xCA sets
                // bit 2.
                c.V0 = c.A2 - 0x000000C6u;
                c.V0 = (uint)((int)c.V0 >> 1);
                ram.WriteU16(c.A0 + 0x00000000, (ushort)(c.V1 & 0xFFFF));
                c.V1 = 0x800F0000u;
                c.V1 = ram.ReadU32(c.V1 - 0x35A4);
                c.V0 = c.T3 << ((int)c.V0 & 0x1F);
                c.V1 = c.V1 | c.V0;
                c.At = 0x800F0000u;
                ram.WriteU32(c.At - 0x35A4, c.V1);
                c.V0 = 0x00FF0000u;
                goto _after_0;
            }
            c.A1 = 0x800F0000u;
            c.A1 = ram.ReadU32(c.A1 - 0x363C);
            c.A0 = c.A3 << 1;
            c.V1 = c.V1 + c.A1;
            c.V0 = ram.ReadU16(c.V1 + 0x00000000);
            c.A0 = c.A0 + c.A1;
            c.V0 = c.V0 | c.T0;
            ram.WriteU16(c.V1 + 0x00000000, (ushort)(c.V0 & 0xFFFF));
            c.V0 = c.T0 >> 16;
            c.V1 = ram.ReadU16(c.A0 + 0x00000000);
            c.V0 = c.V0 & 0x000000FFu;
            c.V1 = c.V1 | c.V0;
            ram.WriteU16(c.A0 + 0x00000000, (ushort)(c.V1 & 0xFFFF));
            c.V0 = 0x00FF0000u;
        _after_0:
            c.V0 = c.V0 | 0x0000FFFFu;
            c.V0 = c.T0 & c.V0;
            c.T2 = c.T2 | c.V0;
            goto _after_5;
        // Mode 0 clears in entry A2 the bits set in the low half of A1, and in entry A3 those set
        // in bits 16–23. V0 returns the old value with those bits removed.
        _after_1:
            c.V0 = 0x800F0000u;
            c.V0 = ram.ReadU32(c.V0 - 0x3570);
            c.V0 = c.V0 & 0x00000001u;
            if (c.V0 == 0)
            {
                c.V1 = c.A2 << 1;
            }
            else
            {
                c.V1 = c.A2 << 1;
                c.A1 = 0x800F0000u;
                c.A1 = c.A1 + 0x00006C08;
                c.V1 = c.V1 + c.A1;
                c.V0 = ram.ReadU16(c.V1 + 0x00000000);
                c.A0 = ~(0x00000000u | c.T0);
                c.V0 = c.V0 & c.A0;
                c.A0 = c.A3 << 1;
                c.A0 = c.A0 + c.A1;
                ram.WriteU16(c.V1 + 0x00000000, (ushort)(c.V0 & 0xFFFF));
                c.V0 = c.T0 >> 16;
                c.V0 = c.V0 & 0x000000FFu;
                c.V1 = ram.ReadU16(c.A0 + 0x00000000);
                c.V0 = ~(0x00000000u | c.V0);
                c.V1 = c.V1 & c.V0;
                c.V0 = c.A2 - 0x000000C6u;
                c.V0 = (uint)((int)c.V0 >> 1);
                ram.WriteU16(c.A0 + 0x00000000, (ushort)(c.V1 & 0xFFFF));
                c.V1 = 0x800F0000u;
                c.V1 = ram.ReadU32(c.V1 - 0x35A4);
                c.V0 = c.T3 << ((int)c.V0 & 0x1F);
                c.V1 = c.V1 | c.V0;
                c.At = 0x800F0000u;
                ram.WriteU32(c.At - 0x35A4, c.V1);
                c.V0 = 0x00FF0000u;
                goto _after_2;
            }
            c.A1 = 0x800F0000u;
            c.A1 = ram.ReadU32(c.A1 - 0x363C);
            c.V1 = c.V1 + c.A1;
            c.V0 = ram.ReadU16(c.V1 + 0x00000000);
            c.A0 = ~(0x00000000u | c.T0);
            c.V0 = c.V0 & c.A0;
            c.A0 = c.A3 << 1;
            c.A0 = c.A0 + c.A1;
            ram.WriteU16(c.V1 + 0x00000000, (ushort)(c.V0 & 0xFFFF));
            c.V0 = c.T0 >> 16;
            c.V0 = c.V0 & 0x000000FFu;
            c.V1 = ram.ReadU16(c.A0 + 0x00000000);
            c.V0 = ~(0x00000000u | c.V0);
            c.V1 = c.V1 & c.V0;
            ram.WriteU16(c.A0 + 0x00000000, (ushort)(c.V1 & 0xFFFF));
            c.V0 = 0x00FF0000u;
        _after_2:
            c.V0 = c.V0 | 0x0000FFFFu;
            c.V0 = c.T0 & c.V0;
            c.V0 = ~(0x00000000u | c.V0);
            c.T2 = c.T2 & c.V0;
            goto _after_5;
        // Mode 8 stores the low half of A1 in entry A2 and bits 16–23 in entry A3, which clears
        // that entry's upper byte. V0 returns A1 masked to 24 bits.
        _after_3:
            c.V0 = 0x800F0000u;
            c.V0 = ram.ReadU32(c.V0 - 0x3570);
            c.V0 = c.V0 & 0x00000001u;
            if (c.V0 == 0)
            {
                c.V1 = c.A3 << 1;
            }
            else
            {
                c.V1 = c.A3 << 1;
                c.A0 = 0x800F0000u;
                c.A0 = c.A0 + 0x00006C08;
                c.V0 = c.A2 << 1;
                c.V0 = c.V0 + c.A0;
                c.V1 = c.V1 + c.A0;
                ram.WriteU16(c.V0 + 0x00000000, (ushort)(c.T0 & 0xFFFF));
                c.V0 = c.T0 >> 16;
                c.V0 = c.V0 & 0x000000FFu;
                ram.WriteU16(c.V1 + 0x00000000, (ushort)(c.V0 & 0xFFFF));
                c.V0 = c.A2 - 0x000000C6u;
                c.V0 = (uint)((int)c.V0 >> 1);
                c.V1 = 0x800F0000u;
                c.V1 = ram.ReadU32(c.V1 - 0x35A4);
                c.V0 = c.T3 << ((int)c.V0 & 0x1F);
                c.V1 = c.V1 | c.V0;
                c.At = 0x800F0000u;
                ram.WriteU32(c.At - 0x35A4, c.V1);
                c.V0 = 0x00FF0000u;
                goto _after_4;
            }
            c.V0 = c.A2 << 1;
            c.A0 = 0x800F0000u;
            c.A0 = ram.ReadU32(c.A0 - 0x363C);
            c.V0 = c.V0 + c.A0;
            c.V1 = c.V1 + c.A0;
            ram.WriteU16(c.V0 + 0x00000000, (ushort)(c.T0 & 0xFFFF));
            c.V0 = c.T0 >> 16;
            c.V0 = c.V0 & 0x000000FFu;
            ram.WriteU16(c.V1 + 0x00000000, (ushort)(c.V0 & 0xFFFF));
            c.V0 = 0x00FF0000u;
        _after_4:
            c.V0 = c.V0 | 0x0000FFFFu;
            c.T2 = c.T0 & c.V0;
        _after_5:
            c.V0 = 0x00FF0000u;
            c.V0 = c.V0 | 0x0000FFFFu;
        // Every path, including modes other than 0, 1 and 8, ends by masking V0 to 24 bits.
        _after_6:
            c.V0 = c.T2 & c.V0;
        }


        /// <summary>
        /// Computes a 16-bit value from x = A2 + (((A3 + A1) &amp; 0xFFFF) &gt;&gt; 7) - A0, taken
        /// as a signed 16-bit number. x is split by 12 into a whole part q and a remainder r in
        /// 0–11. The halfword at 0x800ED4B4 + 2r is multiplied by the halfword at 0x800ED4CC + 2f,
        /// where f is the low 7 bits of A3 + A1. The product shifted right by 16 is then scaled by
        /// a power of two set by q - 2, with results saturating at 0x3FFF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800C4318(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;

            c.A3 = c.A3 + c.A1;
            c.A1 = 0x2AAA0000u;
            c.A1 = c.A1 | 0x0000AAABu;
            c.V1 = c.A3 & 0x0000FFFFu;
            c.V0 = c.V1 >> 7;
            c.A2 = c.A2 + c.V0;
            c.A2 = c.A2 - c.A0;
            c.A2 = c.A2 << 16;
            c.A0 = (uint)((int)c.A2 >> 16);
            {
                // 0x2AAAAAAB is close to 2^32/6, so HI is about x/6 and HI >> 1 is x/12.
                // Subtracting the sign (A2 >> 31) makes the quotient truncate toward zero for
                // negative x. For example, x = 30 gives q = 2, and the multiply back by 12 below
                // leaves r = 6.
                long mul = (long)(int)c.A0 * (long)(int)c.A1;
                c.LO = (uint)mul;
                c.HI = (uint)(mul >> 32);
            }
            c.A3 = c.V1 & 0x0000007Fu;
            c.A2 = (uint)((int)c.A2 >> 31);
            c.T0 = c.HI;
            c.V0 = (uint)((int)c.T0 >> 1);
            c.A1 = c.V0 - c.A2;
            // A2 holds the exponent q - 2. A negative remainder is moved into 0–11 by adding 12,
            // and the exponent drops by one more; x = -1 gives q = 0 and r = -1, then r = 11 and
            // exponent -3.
            c.A2 = c.A1 - 0x00000002u;
            c.V0 = c.A1 << 1;
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 << 2;
            c.A0 = c.A0 - c.V0;
            c.V0 = c.A0 << 16;
            if ((int)c.V0 >= 0)
            {
                c.V1 = c.A0;
            }
            else
            {
                c.V1 = c.A0;
                c.V1 = c.A0 + 0x0000000C;
                c.A2 = c.A1 - 0x00000003u;
            }
            // The remainder becomes a signed byte offset r*2 into the 12-entry halfword table at
            // 0x800ED4B4. That table ends exactly where the table at 0x800ED4CC, indexed by the
            // 7-bit part, begins.
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 15);
            c.V0 = c.A3 & 0x0000FFFFu;
            c.V0 = c.V0 << 1;
            c.At = 0x800F0000u;
            c.At = c.At + c.V1;
            c.V1 = ram.ReadU16(c.At - 0x2B4C);
            c.At = 0x800F0000u;
            c.At = c.At + c.V0;
            c.V0 = ram.ReadU16(c.At - 0x2B34);
            {
                long mul = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)mul;
                c.HI = (uint)(mul >> 32);
            }
            // A non-negative exponent forces the result to 0x3FFF, so any x of 24 or more
            // saturates. A negative exponent -n shifts right by n with rounding: 1 << (n-1) is
            // added first, so n = 2 adds 2 and then shifts by 2.
            c.V0 = c.A2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.T0 = c.LO;
            if ((int)c.V0 < 0)
            {
                c.A1 = (uint)((int)c.T0 >> 16);
            }
            else
            {
                c.A1 = (uint)((int)c.T0 >> 16);
                c.A1 = 0x00003FFFu;
                goto _after_0;
            }
            c.A0 = 0x00000000u - c.V0;
            c.V1 = c.A0 - 0x00000001u;
            c.V0 = 0x00000001u;
            c.V0 = c.V0 << ((int)c.V1 & 0x1F);
            c.A1 = c.A1 + c.V0;
            c.A1 = c.A1 >> ((int)c.A0 & 0x1F);
        // Only the low 16 bits of the result are returned in V0.
        _after_0:
            c.V0 = c.A1 & 0x0000FFFFu;
        }
    }
}
