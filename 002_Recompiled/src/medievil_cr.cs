/*
 * Routines that run on a CpuContext register set and a PSMemory view, reading and writing memory
 * at fixed offsets and passing values between each other in registers such as A0–A3, V0 and S0–S2.
 * Many of them start from the pointer stored at 528482304+164 and share a counter word reached
 * through that object's +144 field, a byte array whose bit 0 they set or clear per entry, and flag
 * words at +76, +80 and +84 of several objects. Methods that use S registers push them into a
 * stack frame under SP and restore them before returning. Two of the _cr methods close a frame
 * opened by func_80010018, so they depend on its layout.
 */
#pragma warning disable CS8995

using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

/// <summary>
/// Methods that touch memory cast m to PSMemory, so m must be a PSMemory or the cast throws
/// InvalidCastException; all state lives in c and m.
/// </summary>
public static class MediEvil_cr
{
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80010018(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // Opens a 40-byte frame with RA, S2, S1 and S0 at SP+36, +32, +28 and +24;
        // func_80010180_cr and func_800101D8_cr restore from these same slots.
        c.SP = c.SP - 40u;
        a.WriteU32(c.SP + 28u, c.S1);
        c.S1 = 528482304u;
        c.V0 = a.ReadU32(c.S1 + 164u);
        a.WriteU32(c.SP + 36u, c.RA);
        a.WriteU32(c.SP + 32u, c.S2);
        a.WriteU32(c.SP + 24u, c.S0);
        // S2 holds the address of the counter word (object +144) and S0 the object at +12, so both
        // can still be used after the three calls below.
        c.S2 = a.ReadU32(c.V0 + 144u);
        c.S0 = a.ReadU32(c.V0 + 12u);
        c.RA = 2147549252u;
        MediEvil_game.func_80047FC8(c, m);
        c.RA = 2147549260u;
        MediEvil_game.func_8004BABC(c, m);
        c.A0 = 1u;
        c.A1 = c.A0;
        c.RA = 2147549272u;
        MediEvil_game.func_80046D74(c, m);
        // The counter is seeded from the word at +48 of the S0 object, the slot func_80010278
        // writes the counter back into.
        c.V0 = a.ReadU32(c.S0 + 48u);
        // Builds a three-halfword record at SP+16: two zeros, then the counter's halfword shifted
        // left by 5 and truncated to 16 bits, so counter 3 gives 96. A0 points at the record and
        // A1 at the word after the counter.
        c.A0 = c.SP + 16u;
        a.WriteU32(c.S2, c.V0);
        a.WriteU16(c.SP + 16u, 0);
        a.WriteU16(c.SP + 18u, 0);
        c.V0 = a.ReadU16(c.S2);
        c.A1 = c.S2 + 4u;
        c.V0 = (uint)(c.V0 << 5);
        a.WriteU16(c.SP + 20u, (ushort)c.V0);
        c.RA = 2147549312u;
        MediEvil_game.func_800A7A3C(c, m);
        c.V0 = a.ReadU32(c.S2);
        // The signed counter picks the flag pattern. A positive value clears bit 0 of entry 0 and
        // sets it on every later entry. Zero or negative does the reverse. A counter with its high
        // bit set counts as negative.
        if ((int)c.V0 > 0)
        {
            c.V0 = a.ReadU32(c.S1 + 164u);
            c.V0 = a.ReadU32(c.V0 + 116u);
            c.V0 = a.ReadU16(c.V0 + 18u);
            // The entry count is the halfword at +18 of the object at +116. With zero entries the
            // loop is skipped, but the check at the end still runs.
            if (c.V0 == 0u)
            {
                c.A0 = 0u;
                goto L0;
            }
            c.A0 = 0u;
            c.A1 = c.S1;
            while (true)
            {
                // Interrupts.Poll runs once per entry, before that entry's byte is changed.
                Interrupts.Poll(c, m);
                if (c.A0 == 0u)
                {
                    c.V0 = a.ReadU32(c.A1 + 164u);
                    c.V0 = a.ReadU32(c.V0 + 116u);
                    // The array base is reloaded through the +164, +116, +4, +32 and +20 chain on
                    // every pass. Entry 0 uses the base itself, and later entries add the index
                    // A0.
                    c.V0 = a.ReadU32(c.V0 + 4u);
                    c.V0 = a.ReadU32(c.V0 + 32u);
                    c.V1 = a.ReadU32(c.V0 + 20u);
                    c.V0 = a.ReadU8(c.V1 + 0u);
                    c.V0 = c.V0 & 254u;
                }
                else
                {
                    c.V0 = a.ReadU32(c.A1 + 164u);
                    c.V0 = a.ReadU32(c.V0 + 116u);
                    c.V0 = a.ReadU32(c.V0 + 4u);
                    c.V0 = a.ReadU32(c.V0 + 32u);
                    c.V1 = a.ReadU32(c.V0 + 20u);
                    c.V1 = c.V1 + c.A0;
                    c.V0 = a.ReadU8(c.V1 + 0u);
                    c.V0 = c.V0 | 1u;
                }
                a.WriteU8(c.V1 + 0, (byte)c.V0);
                c.V0 = a.ReadU32(c.A1 + 164u);
                c.V0 = a.ReadU32(c.V0 + 116u);
                c.V0 = a.ReadU16(c.V0 + 18u);
                c.A0 = c.A0 + 1;
                // The loop continues while the signed index is below the count, so count 3 touches
                // entries 0, 1 and 2.
                c.V0 = (uint)((int)c.A0 < (int)((int)c.V0) ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                c.V0 = 528482304u;
            }
            c.V0 = 528482304u;
            goto L1;
        }
        c.V0 = a.ReadU32(c.S1 + 164u);
        c.V0 = a.ReadU32(c.V0 + 116u);
        c.V0 = a.ReadU16(c.V0 + 18u);
        if (c.V0 == 0u)
        {
            c.A0 = 0u;
        }
        else
        {
            c.A0 = 0u;
            c.A1 = c.S1;
            do
            {
                Interrupts.Poll(c, m);
                if (c.A0 == 0u)
                {
                    c.V0 = a.ReadU32(c.A1 + 164u);
                    c.V0 = a.ReadU32(c.V0 + 116u);
                    c.V0 = a.ReadU32(c.V0 + 4u);
                    c.V0 = a.ReadU32(c.V0 + 32u);
                    c.V1 = a.ReadU32(c.V0 + 20u);
                    c.V0 = a.ReadU8(c.V1 + 0u);
                    c.V0 = c.V0 | 1u;
                }
                else
                {
                    c.V0 = a.ReadU32(c.A1 + 164u);
                    c.V0 = a.ReadU32(c.V0 + 116u);
                    c.V0 = a.ReadU32(c.V0 + 4u);
                    c.V0 = a.ReadU32(c.V0 + 32u);
                    c.V1 = a.ReadU32(c.V0 + 20u);
                    c.V1 = c.V1 + c.A0;
                    c.V0 = a.ReadU8(c.V1 + 0u);
                    c.V0 = c.V0 & 254u;
                }
                a.WriteU8(c.V1 + 0, (byte)c.V0);
                c.V0 = a.ReadU32(c.A1 + 164u);
                c.V0 = a.ReadU32(c.V0 + 116u);
                c.V0 = a.ReadU16(c.V0 + 18u);
                c.A0 = c.A0 + 1;
                c.V0 = (uint)((int)c.A0 < (int)((int)c.V0) ? 1 : 0);
            } while (c.V0 != 0u);
        }
        L0:
        c.V0 = 528482304u;
        L1:
        c.A0 = a.ReadU32(c.V0 + 164u);
        c.V0 = a.ReadU32(c.A0 + 12u);
        c.V1 = a.ReadU16(c.V0 + 4u);
        // If the halfword at +4 of the +12 object equals 237 and the counter is zero, the +80 word
        // loses bit 17 and gains bit 1. The mask is 0xFFFD0000 | 0xFFFF = 0xFFFDFFFF. Otherwise
        // +80 is left alone.
        c.V0 = 237u;
        if (c.V1 == c.V0)
        {
            c.V0 = a.ReadU32(c.S2);
            if (c.V0 != 0u)
            {
                c.V1 = 4294770688u;
            }
            else
            {
                c.V1 = 4294770688u;
                c.V0 = a.ReadU32(c.A0 + 80u);
                c.V1 = c.V1 | 65535u;
                c.V0 = c.V0 & c.V1;
                c.V0 = c.V0 | 2u;
                a.WriteU32(c.A0 + 80u, c.V0);
            }
        }
        c.RA = a.ReadU32(c.SP + 36u);
        c.S2 = a.ReadU32(c.SP + 32u);
        c.S1 = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Picks the next step by A0. A nonzero A0 goes through Dispatcher.Call to 2147549624, which is
    /// 0x800101B8, the digits in func_800101B8_cr's name. A zero A0 calls
    /// MediEvil_la.func_80010184. It returns right after, so nothing else runs here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_8001017C(CpuContext c, IMemory m)
    {
        if (c.A0 != 0u)
        {
            Dispatcher.Call(c, m, 2147549624u);
            return;
        }
        MediEvil_la.func_80010184(c, m);
    }

    /// <summary>
    /// Sets bit 0 of entry 0's byte (A0 is not added to the base), increments A0, and while A0 is
    /// below the entry count hands control back to func_8001017C. After the last entry it runs
    /// func_80010018's 237/counter check, then pops a 40-byte frame it never pushed. It must only
    /// be entered with that caller's frame live, A1 holding 528482304 and S2 holding the counter
    /// address.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80010180_cr(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = a.ReadU32(c.A1 + 164u);
        c.V0 = a.ReadU32(c.V0 + 116u);
        c.V0 = a.ReadU32(c.V0 + 4u);
        c.V0 = a.ReadU32(c.V0 + 32u);
        c.V1 = a.ReadU32(c.V0 + 20u);
        c.V0 = a.ReadU8(c.V1 + 0u);
        c.V0 = c.V0 | 1u;
        a.WriteU8(c.V1 + 0, (byte)c.V0);
        c.V0 = a.ReadU32(c.A1 + 164u);
        c.V0 = a.ReadU32(c.V0 + 116u);
        c.V0 = a.ReadU16(c.V0 + 18u);
        c.A0 = c.A0 + 1;
        c.V0 = (uint)((int)c.A0 < (int)((int)c.V0) ? 1 : 0);
        if (c.V0 != 0u)
        {
            func_8001017C(c, m);
            return;
        }
        c.V0 = 528482304u;
        c.A0 = a.ReadU32(c.V0 + 164u);
        c.V0 = a.ReadU32(c.A0 + 12u);
        c.V1 = a.ReadU16(c.V0 + 4u);
        c.V0 = 237u;
        if (c.V1 != c.V0)
        {
            goto L0;
        }
        c.V0 = a.ReadU32(c.S2);
        if (c.V0 != 0u)
        {
            goto L1;
        }
        c.V1 = 4294770688u;
        c.V0 = a.ReadU32(c.A0 + 80u);
        c.V1 = c.V1 | 65535u;
        c.V0 = c.V0 & c.V1;
        c.V0 = c.V0 | 2u;
        a.WriteU32(c.A0 + 80u, c.V0);
        goto L0;
        L1:
        c.V1 = 4294770688u;
        L0:
        c.RA = a.ReadU32(c.SP + 36u);
        c.S2 = a.ReadU32(c.SP + 32u);
        c.S1 = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Follows +164, +116, +4 and +32 from the base in A1, leaves the result in V0, and dispatches
    /// to 2147549656 (0x800101D8). func_800101D8_cr reads that V0 as its object, so V0 must not
    /// change between the two.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800101B8_cr(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = a.ReadU32(c.A1 + 164u);
        c.V0 = a.ReadU32(c.V0 + 116u);
        c.V0 = a.ReadU32(c.V0 + 4u);
        c.V0 = a.ReadU32(c.V0 + 32u);
        Dispatcher.Call(c, m, 2147549656u);
    }

    /// <summary>
    /// Clears bit 0 of entry A0, taking the base from V0+20 and adding A0. It then advances A0 like
    /// func_80010180_cr and either loops through func_8001017C or finishes with the same check and
    /// frame pop. It needs V0 from func_800101B8_cr, A1 as the base, S2 as the counter address and
    /// the caller's 40-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800101D8_cr(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V1 = a.ReadU32(c.V0 + 20u);
        c.V1 = c.V1 + c.A0;
        c.V0 = a.ReadU8(c.V1 + 0u);
        c.V0 = c.V0 & 254u;
        a.WriteU8(c.V1 + 0, (byte)c.V0);
        c.V0 = a.ReadU32(c.A1 + 164u);
        c.V0 = a.ReadU32(c.V0 + 116u);
        c.V0 = a.ReadU16(c.V0 + 18u);
        c.A0 = c.A0 + 1;
        c.V0 = (uint)((int)c.A0 < (int)((int)c.V0) ? 1 : 0);
        if (c.V0 != 0u)
        {
            func_8001017C(c, m);
            return;
        }
        c.V0 = 528482304u;
        c.A0 = a.ReadU32(c.V0 + 164u);
        c.V0 = a.ReadU32(c.A0 + 12u);
        c.V1 = a.ReadU16(c.V0 + 4u);
        c.V0 = 237u;
        if (c.V1 != c.V0)
        {
            goto L0;
        }
        c.V0 = a.ReadU32(c.S2);
        if (c.V0 != 0u)
        {
            goto L1;
        }
        c.V1 = 4294770688u;
        c.V0 = a.ReadU32(c.A0 + 80u);
        c.V1 = c.V1 | 65535u;
        c.V0 = c.V0 & c.V1;
        c.V0 = c.V0 | 2u;
        a.WriteU32(c.A0 + 80u, c.V0);
        goto L0;
        L1:
        c.V1 = 4294770688u;
        L0:
        c.RA = a.ReadU32(c.SP + 36u);
        c.S2 = a.ReadU32(c.SP + 32u);
        c.S1 = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80010278(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.A1 = 528482304u;
        c.A0 = a.ReadU32(c.A1 + 164u);
        // Opens a 48-byte frame with RA, S2, S1 and S0 at SP+44, +40, +36 and +32, restored from
        // the same slots at the end.
        c.SP = c.SP - 48u;
        a.WriteU32(c.SP + 44u, c.RA);
        a.WriteU32(c.SP + 40u, c.S2);
        a.WriteU32(c.SP + 36u, c.S1);
        a.WriteU32(c.SP + 32u, c.S0);
        c.V0 = a.ReadU32(c.A0 + 12u);
        c.V1 = 6u;
        // S2 is the address of +48 inside the +12 object, the slot func_80010018 seeds the counter
        // from. S1 is the counter address taken from +144.
        c.S2 = c.V0 + 48u;
        c.V0 = (uint)(sbyte)a.ReadU8(c.A0 + 92u);
        c.S1 = a.ReadU32(c.A0 + 144u);
        // Nothing but the frame push and pop happens unless the signed byte at +92 is 6.
        if (c.V0 != c.V1)
        {
            c.V0 = 10000u;
        }
        else
        {
            c.V0 = 10000u;
            // Writes 10000 to the halfword at +90, then increments the counter.
            a.WriteU16(c.A0 + 90u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.S1);
            c.V1 = 1u;
            c.V0 = c.V0 + 1;
            // When the increment makes the counter exactly 1, the flags are laid out as in
            // func_80010018's positive case: entry 0 cleared, all later entries set.
            if (c.V0 != c.V1)
            {
                a.WriteU32(c.S1, c.V0);
            }
            else
            {
                a.WriteU32(c.S1, c.V0);
                c.V0 = a.ReadU32(c.A0 + 116u);
                c.V0 = a.ReadU16(c.V0 + 18u);
                if (c.V0 == 0u)
                {
                    c.A0 = 0u;
                }
                else
                {
                    c.A0 = 0u;
                    c.A2 = c.A1;
                    do
                    {
                        Interrupts.Poll(c, m);
                        if (c.A0 == 0u)
                        {
                            c.V0 = a.ReadU32(c.A2 + 164u);
                            c.V0 = a.ReadU32(c.V0 + 116u);
                            c.V0 = a.ReadU32(c.V0 + 4u);
                            c.V0 = a.ReadU32(c.V0 + 32u);
                            c.V1 = a.ReadU32(c.V0 + 20u);
                            c.V0 = a.ReadU8(c.V1 + 0u);
                            c.V0 = c.V0 & 254u;
                        }
                        else
                        {
                            c.V0 = a.ReadU32(c.A2 + 164u);
                            c.V0 = a.ReadU32(c.V0 + 116u);
                            c.V0 = a.ReadU32(c.V0 + 4u);
                            c.V0 = a.ReadU32(c.V0 + 32u);
                            c.V1 = a.ReadU32(c.V0 + 20u);
                            c.V1 = c.V1 + c.A0;
                            c.V0 = a.ReadU8(c.V1 + 0u);
                            c.V0 = c.V0 | 1u;
                        }
                        a.WriteU8(c.V1 + 0, (byte)c.V0);
                        c.A1 = 528482304u;
                        c.V0 = a.ReadU32(c.A1 + 164u);
                        c.V0 = a.ReadU32(c.V0 + 116u);
                        c.V0 = a.ReadU16(c.V0 + 18u);
                        c.A0 = c.A0 + 1;
                        c.V0 = (uint)((int)c.A0 < (int)((int)c.V0) ? 1 : 0);
                    } while (c.V0 != 0u);
                }
            }
            c.V1 = a.ReadU32(c.S1);
            c.V0 = 4u;
            // When the counter equals 4, several bits are set: bit 4 of the +80 word, bit 0 of
            // halfword +78 in the object reached through +124 then +4, bit 15 of +44 in the +12
            // object, and bit 15 of the +76 word. Three calls follow.
            if (c.V1 != c.V0)
            {
                c.S0 = 528482304u;
            }
            else
            {
                c.S0 = 528482304u;
                c.A0 = a.ReadU32(c.S0 + 164u);
                c.V0 = a.ReadU32(c.A0 + 80u);
                c.V1 = a.ReadU32(c.A0 + 124u);
                c.V0 = c.V0 | 16u;
                a.WriteU32(c.A0 + 80u, c.V0);
                c.V1 = a.ReadU32(c.V1 + 4u);
                c.V0 = a.ReadU16(c.V1 + 78u);
                c.V0 = c.V0 | 1u;
                a.WriteU16(c.V1 + 78u, (ushort)c.V0);
                c.V1 = a.ReadU32(c.A0 + 12u);
                c.V0 = a.ReadU32(c.V1 + 44u);
                c.V0 = c.V0 | 32768u;
                a.WriteU32(c.V1 + 44u, c.V0);
                c.V0 = a.ReadU32(c.A0 + 76u);
                c.A1 = 49152u;
                c.V0 = c.V0 | 32768u;
                a.WriteU32(c.A0 + 76u, c.V0);
                // func_8004E730 receives the word at S2+4 in A0, 49152 in A1 and 0 in A2.
                c.A0 = a.ReadU32(c.S2 + 4u);
                c.A2 = 0u;
                c.RA = 2147550200u;
                MediEvil_game.func_8004E730(c, m);
                c.A0 = a.ReadU32(c.S0 + 164u);
                c.RA = 2147550212u;
                MediEvil_game.func_8004BB74(c, m);
                c.A0 = 248u;
                c.A1 = 0u;
                c.A2 = c.A1;
                // The +98 halfword becomes 90. func_80066E28 gets A0 = 248, A1 to A3 = 0, and a
                // fifth argument of 0 in the stack slot at SP+16.
                c.V0 = 90u;
                c.V1 = a.ReadU32(c.S0 + 164u);
                c.A3 = c.A1;
                a.WriteU16(c.V1 + 98u, (ushort)c.V0);
                a.WriteU32(c.SP + 16u, 0u);
                c.RA = 2147550248u;
                MediEvil_game.func_80066E28(c, m);
            }
            // On every path through state 6, the counter is stored back into the +48 slot. The
            // same 0, 0, counter<<5 record as in func_80010018 is built at SP+24 before
            // func_800A7A3C and func_80046F04 run.
            c.V0 = a.ReadU32(c.S1);
            c.A0 = c.SP + 24u;
            a.WriteU32(c.S2, c.V0);
            a.WriteU16(c.SP + 24u, 0);
            a.WriteU16(c.SP + 26u, 0);
            c.V0 = a.ReadU16(c.S1);
            c.A1 = c.S1 + 4u;
            c.V0 = (uint)(c.V0 << 5);
            a.WriteU16(c.SP + 28u, (ushort)c.V0);
            c.RA = 2147550288u;
            MediEvil_game.func_800A7A3C(c, m);
            c.RA = 2147550296u;
            MediEvil_game.func_80046F04(c, m);
        }
        c.RA = a.ReadU32(c.SP + 44u);
        c.S2 = a.ReadU32(c.SP + 40u);
        c.S1 = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 48u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80010470(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // Loads a record pointer from 2148466688-9432 and saves only RA in a 24-byte frame.
        c.V0 = 2148466688u;
        c.A1 = a.ReadU32(c.V0 - 9432u);
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.V1 = a.ReadU16(c.A1 + 0u);
        c.V0 = 1u;
        // If the record's first halfword is not 1, the only call made is func_80047210.
        if (c.V1 != c.V0)
        {
            c.V0 = 528482304u;
        }
        else
        {
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V0 = (uint)(sbyte)a.ReadU8(c.V0 + 92u);
            // When both the first halfword and the signed byte at +92 of the 528482304+164 object
            // are 1, the record's +4 word is compared with the +1328 word of the object at
            // 2148466688-9412. A match calls func_800458E8 with A0 = record +4 and A1 = record +8.
            // A mismatch also does, if that +4 object's +12 object holds 11 at +4.
            if (c.V0 != c.V1)
            {
                c.V0 = 2148466688u;
            }
            else
            {
                c.V0 = 2148466688u;
                c.V0 = 2148466688u;
                c.V0 = a.ReadU32(c.V0 - 9412u);
                c.A0 = a.ReadU32(c.A1 + 4u);
                c.V0 = a.ReadU32(c.V0 + 1328u);
                if (c.A0 != c.V0)
                {
                    c.V0 = a.ReadU32(c.A0 + 12u);
                    c.V1 = a.ReadU16(c.V0 + 4u);
                    c.V0 = 11u;
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 2148466688u;
                        goto L0;
                    }
                    c.V0 = 2148466688u;
                }
                c.A1 = a.ReadU32(c.A1 + 8u);
                c.RA = 2147550440u;
                MediEvil_game.func_800458E8(c, m);
                goto L3;
            }
            // Every other case reads a byte from a table at 2148401152-32664 with 6-byte entries.
            // The index is the +12 word of the 2148466688-9412 object, so index 5 reads offset 30.
            // The unsigned word at 2148466688-4564 picks the field: 9 or 10 reads entry+4, and any
            // other value reads entry+0.
            L0:
            c.V1 = a.ReadU32(c.V0 - 4564u);
            c.V0 = (uint)(c.V1 < 11u ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = (uint)(c.V1 < 9u ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)(c.V1 < 9u ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = 2148466688u;
                    goto L1;
                }
                c.V0 = 2148466688u;
                c.V0 = a.ReadU32(c.V0 - 9412u);
                c.V1 = 2148401152u;
                c.A0 = a.ReadU32(c.V0 + 12u);
                c.V1 = c.V1 - 32664u;
                c.V0 = c.A0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 1;
                c.V0 = c.V0 + c.V1;
                c.A0 = a.ReadU8(c.V0 + 4u);
                goto L2;
            }
            c.V0 = 2148466688u;
            L1:
            c.V0 = a.ReadU32(c.V0 - 9412u);
            c.V1 = 2148401152u;
            c.A0 = a.ReadU32(c.V0 + 12u);
            c.V1 = c.V1 - 32664u;
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.V1;
            c.A0 = a.ReadU8(c.V0 + 0u);
            // The chosen byte goes to func_80048548 in A0, with A1 = 1.
            L2:
            c.A1 = 1u;
            c.RA = 2147550568u;
            MediEvil_game.func_80048548(c, m);
            goto L3;
        }
        c.RA = 2147550584u;
        MediEvil_game.func_80047210(c, m);
        L3:
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80010588(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V1 = 528482304u;
        c.A1 = a.ReadU32(c.V1 + 164u);
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 24u, c.RA);
        a.WriteU32(c.SP + 20u, c.S1);
        a.WriteU32(c.SP + 16u, c.S0);
        // The loop only runs when the counter is neither 0 nor 4. It visits indexes up to count-1
        // but acts only on index 1 and above.
        c.S1 = a.ReadU32(c.A1 + 144u);
        c.A0 = a.ReadU32(c.S1);
        if (c.A0 == 0u)
        {
            c.V0 = 4u;
        }
        else
        {
            c.V0 = 4u;
            if (c.A0 != c.V0)
            {
                c.V0 = a.ReadU32(c.A1 + 116u);
                c.V0 = a.ReadU16(c.V0 + 18u);
                if (c.V0 == 0u)
                {
                    c.S0 = 0u;
                }
                else
                {
                    c.S0 = 0u;
                    do
                    {
                        Interrupts.Poll(c, m);
                        if (c.S0 != 0u)
                        {
                            c.A0 = a.ReadU32(c.V1 + 164u);
                            // func_8003B27C gets the +164 object, the index masked to 16 bits and
                            // 0. Its V0 result becomes A0 for func_800A4CFC, with A1 = counter
                            // address + 4, the same A1 func_800A7A3C receives.
                            c.A1 = c.S0 & 65535u;
                            c.A2 = 0u;
                            c.RA = 2147550704u;
                            MediEvil_game.func_8003B27C(c, m);
                            c.A0 = c.V0;
                            c.A1 = c.S1 + 4u;
                            c.RA = 2147550716u;
                            MediEvil_game.func_800A4CFC(c, m);
                        }
                        // V1 is reloaded each pass because the next iteration reads the +164
                        // object through it.
                        c.V1 = 528482304u;
                        c.V0 = a.ReadU32(c.V1 + 164u);
                        c.V0 = a.ReadU32(c.V0 + 116u);
                        c.V0 = a.ReadU16(c.V0 + 18u);
                        c.S0 = c.S0 + 1;
                        c.V0 = (uint)((int)c.S0 < (int)((int)c.V0) ? 1 : 0);
                    } while (c.V0 != 0u);
                }
            }
        }
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80010638(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32u;
        c.V0 = 2148466688u;
        a.WriteU32(c.SP + 16u, c.S0);
        // S0 is the block at 2148466688-5844, whose +12 byte is the state func_800107A0 steps and
        // func_8001078C_cr clears. S1 is the pointer in its +76 word, and every path ends by
        // storing 1 through S1.
        c.S0 = c.V0 - 5844u;
        a.WriteU32(c.SP + 24u, c.RA);
        a.WriteU32(c.SP + 20u, c.S1);
        c.S1 = a.ReadU32(c.S0 + 76u);
        c.A0 = 46625u;
        c.RA = 2147550812u;
        MediEvil_game.func_800713CC(c, m);
        // If func_800713CC(46625) returns zero, the first branch runs: func_8007134C(46625, 0),
        // byte +11 of the block set to 1, then func_80064148 with A0 = 2147549184+4560 and A1 = 0.
        if (c.V0 != 0u)
        {
            c.V0 = 2148466688u;
        }
        else
        {
            c.V0 = 2148466688u;
            c.A0 = 46625u;
            c.A1 = 0u;
            c.RA = 2147550832u;
            MediEvil_game.func_8007134C(c, m);
            c.V0 = 1u;
            a.WriteU8(c.S0 + 11u, (byte)c.V0);
            c.A0 = 2147549184u;
            c.A0 = c.A0 + 4560u;
            c.A1 = 0u;
            c.RA = 2147550856u;
            MediEvil_game.func_80064148(c, m);
            c.V0 = 1u;
            goto L1;
        }
        c.V0 = a.ReadU32(c.V0 - 9412u);
        c.A0 = a.ReadU32(c.V0 + 1328u);
        c.RA = 2147550884u;
        MediEvil_game.func_80047F60(c, m);
        // 4294965814 read as a signed 32-bit value is -1482.
        c.A0 = 4294965814u;
        c.A1 = 0u;
        c.A2 = 17u;
        c.A3 = 1u;
        c.RA = 2147550904u;
        MediEvil_game.func_800485EC(c, m);
        c.V0 = 528482304u;
        c.A0 = a.ReadU32(c.V0 + 164u);
        c.V1 = a.ReadU32(c.A0 + 128u);
        // The object at +128 gets 1024 in its +66 halfword and bit 17 set in its first word. A0
        // still points at it when func_80047F98 is called.
        c.V0 = 1024u;
        a.WriteU16(c.V1 + 66u, (ushort)c.V0);
        c.A0 = a.ReadU32(c.A0 + 128u);
        c.V0 = a.ReadU32(c.A0 + 0u);
        c.V1 = 131072u;
        c.V0 = c.V0 | c.V1;
        a.WriteU32(c.A0 + 0u, c.V0);
        c.RA = 2147550956u;
        MediEvil_game.func_80047F98(c, m);
        c.V0 = 2148466688u;
        c.A0 = c.V0 - 4508u;
        c.V1 = (uint)(short)a.ReadU16(c.A0 + 152u);
        // If the signed halfword at +152 of the 2148466688-4508 block is -1, it becomes 0x8000,
        // the low 16 bits of 4294934528. Any other value leaves +152 and clears +154 instead.
        c.V0 = uint.MaxValue;
        if (c.V1 != c.V0)
        {
            c.V0 = 4294934528u;
        }
        else
        {
            c.V0 = 4294934528u;
            a.WriteU16(c.A0 + 152u, (ushort)c.V0);
            goto L0;
        }
        a.WriteU16(c.A0 + 154u, 0);
        L0:
        c.V0 = 1u;
        L1:
        a.WriteU32(c.S1 + 0u, c.V0);
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_8001072C_cr(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 2148466688u;
        // Three guards must pass. The word pointed to by 2148466688-5768 must be nonzero, as must
        // the pointer at 2148466688-9640. Bit 24 must be set in the +20 word of the object at
        // 2148466688-9660.
        c.A1 = a.ReadU32(c.V0 - 5768u);
        c.V0 = a.ReadU32(c.A1 + 0u);
        if (c.V0 != 0u)
        {
            c.V0 = 2148466688u;
            goto L0;
        }
        c.V0 = 2148466688u;
        return;
        L0:
        c.V0 = 2148466688u;
        c.A0 = a.ReadU32(c.V0 - 9640u);
        if (c.A0 != 0u)
        {
            c.V0 = 2148466688u;
            goto L1;
        }
        c.V0 = 2148466688u;
        return;
        L1:
        c.V0 = 2148466688u;
        c.V0 = a.ReadU32(c.V0 - 9660u);
        c.V0 = a.ReadU32(c.V0 + 20u);
        c.V1 = 16777216u;
        c.V0 = c.V0 & c.V1;
        if (c.V0 != 0u)
        {
            c.V0 = 3072u;
            goto L2;
        }
        c.V0 = 3072u;
        return;
        L2:
        c.V1 = a.ReadU32(c.A0 + 12u);
        // Stores 3072 into +12 of that pointer's +12 object, then clears the first guard word, so
        // later calls return at the first guard until something sets it again.
        a.WriteU32(c.V1 + 12u, c.V0);
        a.WriteU32(c.A1 + 0u, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_8001078C_cr(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 2148466688u;
        // Byte 2148466688-5832 is +12 of the 2148466688-5844 block, the state byte func_800107A0
        // steps. Word 2148466688-9200 is the one func_800107A0 and func_80010838_cr set.
        a.WriteU8(c.V0 - 5832u, (byte)0);
        c.V0 = 2148466688u;
        a.WriteU32(c.V0 - 9200u, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800107A0(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32u;
        c.V0 = 2148466688u;
        a.WriteU32(c.SP + 20u, c.S1);
        // S1 points at the 2148466688-5844 block, and its +12 byte holds the state this method
        // steps.
        c.S1 = c.V0 - 5844u;
        a.WriteU32(c.SP + 24u, c.RA);
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = a.ReadU8(c.S1 + 12u);
        c.V0 = 1u;
        // State 1 calls func_80049B64(46625, 1). If the signed byte at +92 of the returned object
        // is 1, the word at 2148466688-9200 becomes 1 and the state returns to 0.
        if (c.S0 == c.V0)
        {
            goto L0;
        }
        c.A0 = 46625u;
        goto L1;
        L0:
        c.A0 = 46625u;
        c.A1 = c.V0;
        c.RA = 2147551184u;
        MediEvil_game.func_80049B64(c, m);
        c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 92u);
        if (c.V1 != c.S0)
        {
            c.V0 = 2148466688u;
            goto L2;
        }
        c.V0 = 2148466688u;
        c.V0 = 2148466688u;
        a.WriteU32(c.V0 - 9200u, c.V1);
        a.WriteU8(c.S1 + 12u, (byte)0);
        L1:
        c.V0 = 2148466688u;
        L2:
        c.S1 = c.V0 - 5844u;
        c.S0 = a.ReadU8(c.S1 + 12u);
        c.V0 = 2u;
        // State 2 works the same way with 46161 and stores 2 into the -9200 word. Any other state
        // value does nothing.
        if (c.S0 != c.V0)
        {
            c.A0 = 46161u;
            goto L3;
        }
        c.A0 = 46161u;
        c.A1 = 1u;
        c.RA = 2147551244u;
        MediEvil_game.func_80049B64(c, m);
        c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 92u);
        c.V0 = 1u;
        if (c.V1 != c.V0)
        {
            c.V0 = 2148466688u;
            goto L4;
        }
        c.V0 = 2148466688u;
        a.WriteU32(c.V0 - 9200u, c.S0);
        a.WriteU8(c.S1 + 12u, (byte)0);
        L4:
        L3:
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80010838_cr(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 2148466688u;
        c.A0 = a.ReadU32(c.V0 - 9412u);
        c.SP = c.SP - 40u;
        a.WriteU32(c.SP + 36u, c.RA);
        a.WriteU32(c.SP + 32u, c.S0);
        c.S0 = a.ReadU32(c.A0 + 1328u);
        // Runs only while neither bit 20 (1048576) nor bit 11 (2048) is set in the +80 word of the
        // object at +1328. It then ORs in 2256 (bits 4, 6, 7 and 11), so a second call returns
        // early.
        c.V1 = 1048576u;
        c.V0 = a.ReadU32(c.S0 + 80u);
        c.V1 = c.V1 | 2048u;
        c.V0 = c.V0 & c.V1;
        if (c.V0 != 0u)
        {
            c.V1 = c.S0;
            goto L0;
        }
        c.V1 = c.S0;
        c.V0 = a.ReadU32(c.V1 + 80u);
        c.V0 = c.V0 | 2256u;
        a.WriteU32(c.V1 + 80u, c.V0);
        c.A0 = a.ReadU32(c.A0 + 1328u);
        c.V0 = a.ReadU32(c.A0 + 84u);
        c.V1 = 65536u;
        c.V0 = c.V0 | c.V1;
        a.WriteU32(c.A0 + 84u, c.V0);
        // Two three-halfword records go on the stack. SP+16 gets the object's halfwords at +20,
        // +26 and +32. SP+24 gets halfwords +4, +10 and +16 of the object pointed to by
        // 2148466688-9192. Both go to func_800B2B68 as A0 and A1.
        c.V0 = a.ReadU16(c.S0 + 20u);
        a.WriteU16(c.SP + 16u, (ushort)c.V0);
        c.V0 = a.ReadU16(c.S0 + 26u);
        a.WriteU16(c.SP + 18u, (ushort)c.V0);
        c.V0 = 2148466688u;
        c.A0 = a.ReadU16(c.S0 + 32u);
        c.V1 = a.ReadU32(c.V0 - 9192u);
        a.WriteU16(c.SP + 20u, (ushort)c.A0);
        c.V0 = a.ReadU16(c.V1 + 4u);
        c.A1 = c.SP + 24u;
        a.WriteU16(c.SP + 24u, (ushort)c.V0);
        c.V0 = a.ReadU16(c.V1 + 10u);
        c.A0 = 2148466688u;
        a.WriteU16(c.SP + 26u, (ushort)c.V0);
        c.V1 = a.ReadU16(c.V1 + 16u);
        c.V0 = 1u;
        // The -9200 word is set to 1 before the call, whatever value it held.
        a.WriteU32(c.A0 - 9200u, c.V0);
        c.A0 = c.SP + 16u;
        a.WriteU16(c.SP + 28u, (ushort)c.V1);
        c.RA = 2147551464u;
        MediEvil_game.func_800B2B68(c, m);
        c.A0 = c.V0;
        // The result is sign-extended from its low 16 bits. If it is 513 or more, it is added to
        // the +66 halfword of the +128 object and masked to 0–4095, so 4000 plus 600 stores 504.
        // Smaller or negative results change nothing.
        c.V0 = c.A0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = (uint)((int)c.V0 < 513 ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.V1 = a.ReadU32(c.S0 + 128u);
            c.V0 = a.ReadU16(c.V1 + 66u);
            c.V0 = c.V0 + c.A0;
            a.WriteU16(c.V1 + 66u, (ushort)c.V0);
            c.V1 = a.ReadU32(c.S0 + 128u);
            c.V0 = a.ReadU16(c.V1 + 66u);
            c.V0 = c.V0 & 4095u;
            a.WriteU16(c.V1 + 66u, (ushort)c.V0);
        }
        L0:
        c.RA = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 40u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80010E74(CpuContext c, IMemory m)
    {
        // Calls Dispatcher.Call with target 0 twice without setting any registers first.
        // func_80010EBC makes one such call.
        Dispatcher.Call(c, m, 0u);
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80010EBC(CpuContext c, IMemory m)
    {
        Dispatcher.Call(c, m, 0u);
    }

}
