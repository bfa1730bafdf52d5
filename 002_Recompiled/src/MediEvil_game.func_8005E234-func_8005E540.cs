/*
 * Manages two linked structures: a table of four 12-byte slots at 0x800F0000-3168, and a pointer
 * list at 0x800F0000-3184 whose length is kept at GP+1540, with GP+1552 holding the element
 * currently being handled. func_8005E234 resets both, marking every slot free with the key 401,
 * and fills a word table from a zero-terminated pair list. func_8005E37C claims or finds a slot
 * for a key, func_8005E468 ages the slots and picks one, and func_8005E540 walks the pointer list
 * and may append a new element driven by the picked slot. func_8005E314 drains the list from its
 * end, and every loop polls interrupts on each iteration.
 */
using System;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Recompiled Function for 0x8005E234
    /// </summary>
    /// <param name="c">CPU context</param>
    /// <param name="m">Memory</param>
    /// <remarks>Original Address: <code>0x8005E234</code></remarks>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005E234(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        // Reserves a 24-byte frame; RA is saved at SP+16 because the call below overwrites it.
        c.SP -= 24u;
        // Calls func_8002348C with A0 = the pointer list base 0x800F0000-3184, A1 = 0 and A2 = 16.
        c.A0 = 0x800F0000u;
        c.A0 -= 3184u;
        c.A1 = 0u;
        memory.WriteU32(c.SP + 16u, c.RA);
        c.A2 = 16u;
        c.RA = 0x8005E250u;
        func_8002348C(c, m);
        // Starts at slot 3 (offset 36 = 3 * 12 from the slot base 0x800F0000-3168) and walks down,
        // so with V1 counting 3..0 the free key 401 lands in the first word of all four slots; the
        // loop exits once V1 reaches -1.
        c.V1 = 3u;
        c.A0 = 401u;
        c.V0 = 0x800F0000u;
        c.V0 -= 3168u;
        c.V0 = c.V0 + 36u;
        // Empties the list length at GP+1540 and the current element at GP+1552.
        memory.WriteU32(c.GP + 1540u, 0u);
        memory.WriteU32(c.GP + 1552u, 0u);
        while (true)
        {
            Interrupts.Poll(c, m);
            memory.WriteU32(c.V0, c.A0);
            c.V1 = c.V1 - 1u;
            if ((int)c.V1 < 0) break;
            c.V0 = c.V0 - 12u;
        }
        c.V0 = c.V0 - 12u;
        c.V0 = 0x800F0000u;
        // When the word at 0x800F0000-4508 is 4, the pair table below is skipped entirely.
        c.V1 = memory.ReadU32(c.V0 - 4508u);
        c.V0 = 4u;
        if (c.V1 == c.V0)
        {
            c.V0 = 0x800F0000u;
        } else 
        {
            c.V0 = 0x800F0000u;
            c.A0 = 0x800E0000u;
            c.V1 = memory.ReadU32(c.V0 - 4564u);
            c.A0 = c.A0 - 22924u;
            // Scales the index read from 0x800F0000-4564 by 100 through shifts and adds (3n, 24n,
            // 25n, 100n); e.g. n = 2 selects the record at offset 200 of the table at
            // 0x800E0000-22924.
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            // The record's word at +16 points to a list of 8-byte (index, value) pairs ended by an
            // index of 0; a null pointer or a first index of 0 writes nothing.
            c.A0 = memory.ReadU32(c.V0 + 16u);
            if (c.A0 != 0u) // Not equal
            {
                c.V0 = memory.ReadU32(c.A0);
                if (c.V0 == 0u) {
                    c.V0 = 0x800E0000u;
                } else 
                {
                    c.V0 = 0x800E0000u;
                    c.A1 = c.V0 - 26436u;
                    do
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = memory.ReadU32(c.A0);
                        c.V1 = memory.ReadU32(c.A0 + 4u);
                        c.A0 = c.A0 + 8u;
                        // Each pair stores value into word number index of the table at
                        // 0x800E0000-26436, e.g. pair (3, X) writes X at that base + 12; a
                        // repeated index keeps the later value.
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.A1;
                        memory.WriteU32(c.V0, c.V1);
                        c.V0 = memory.ReadU32(c.A0);
                    } while (c.V0 != 0u);
                }
            }
        }
        c.RA = memory.ReadU32(c.SP + 16u);
        // Clears GP+1528 and the halfword counter at GP+1556, which func_8005E540 increments.
        memory.WriteU32(c.GP + 1528u, 0u);
        memory.WriteU16(c.GP + 1556u, (ushort)0);
        c.SP = c.SP + 24u;
        return;
    }

    /// <summary>
    /// Recompiled Function for 0x8005E314
    /// </summary>
    /// <param name="c">CPU context</param>
    /// <param name="m">Memory</param>
    /// <remarks>Original Address: <code>0x8005E314</code></remarks>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005E314(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        // The loop below runs only when the list length at GP+1540 is nonzero.
        c.V0 = memory.ReadU32(c.GP + 1540u);
        c.SP = c.SP - 24u;
        memory.WriteU32(c.SP + 20u, c.RA);
        if (c.V0 == 0u)
        {
            memory.WriteU32(c.SP + 16u, c.S0);
        } else 
        {
            memory.WriteU32(c.SP + 16u, c.S0);
            c.V0 = 0x800F0000u;
            c.S0 = c.V0 - 3184u;
            // Each iteration takes the last entry (index length - 1), stores it as the current
            // element in GP+1552 and then calls func_80060E58.
            c.V0 = memory.ReadU32(c.GP + 1540u);
            c.V0 = c.V0 - 1u;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.S0;
                c.V0 = memory.ReadU32(c.V0);
                memory.WriteU32(c.GP + 1552u, c.V0);
                c.RA = 0x8005E358u;
                func_80060E58(c, m);
                // The length is re-read after every call, and the loop stops only when it reads 0,
                // so it ends only if the callee lowers that length; an unchanged length repeats
                // the same entry.
                c.V0 = memory.ReadU32(c.GP + 1540u);
                if (c.V0 == 0u) break;
                c.V0 = c.V0 - 1u;
            }
            c.V0 = c.V0 - 1u;
        }
        c.RA = memory.ReadU32(c.SP + 20u);
        c.S0 = memory.ReadU32(c.SP + 16u);
        // Clears GP+1536 whether or not the list had entries.
        memory.WriteU32(c.GP + 1536u, 0u);
        c.SP = c.SP + 24u;
        return;
    }

    /// <summary>
    /// Recompiled Function for 0x8005E37C
    /// </summary>
    /// <param name="c">CPU context</param>
    /// <param name="m">Memory</param>
    /// <remarks>Original Address: <code>0x8005E37C</code></remarks>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005E37C(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        // A0 is the key; A1, A2 and A3 become the slot halfwords at +6, +8 and +10. T3 starts at
        // the slot count and drops for every occupied slot with a different key, so after the
        // first loop it equals the number of free (401) slots.
        c.T3 = 4u;
        c.T2 = 3u;
        c.V0 = 0x800F0000u;
        c.T0 = c.V0 - 3168u;
        c.V1 = 401u;
        c.T1 = c.T0 + c.T3;
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = memory.ReadU32(c.T0);
            if (c.V0 != c.V1) // Not equal
            {
                // A slot already holding the key returns 0 without changing its fields; its flag
                // halfword at +4 gains bit 16 only when bit 8 is already set.
                if (c.V0 == c.A0) // Values are equal
                {
                    c.V1 = memory.ReadU16(c.T1);
                    c.V0 = c.V1 & 8u;
                    if (c.V0 == 0u) {
                        c.V0 = c.V1 | 16u;
                    } else 
                    {
                        c.V0 = c.V1 | 16u;
                        memory.WriteU16(c.T1, (ushort)(uint)c.V0);
                    }
                    c.V0 = 0u;
                    return;
                }
                c.T3 = c.T3 - 1u;
            }
            c.T2 = c.T2 - 1u;
            c.T1 = c.T1 + 12u;
            if ((int)c.T2 < 0) break;
            c.T0 = c.T0 + 12u;
        }
        c.T0 = c.T0 + 12u;
        // Second pass: V1 points at +10 of each slot, so the fields are addressed as V1-6 (flags),
        // V1-4, V1-2 and V1.
        c.T2 = 3u;
        c.V0 = 0x800F0000u;
        c.T0 = c.V0 - 3168u;
        c.T1 = 401u;
        c.V1 = c.T0 + 10u;
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = memory.ReadU32(c.T0);
            // A free slot is taken at once. An occupied slot is replaced only when no slot is free
            // (T3 == 0), its signed +6 value is greater than A1 and its flag bit 1 is clear; e.g.
            // A1 = 2 can replace a slot holding 5 but not one holding 2.
            if (c.V0 == c.T1) // Values are equal
            {
                c.V0 = 1u;
            } else 
            {
                c.V0 = 1u;
                if (c.T3 != 0u) goto L8005E498;
                c.V0 = (uint)(short)memory.ReadU16(c.V1 - 4u);
                c.V0 = (int)c.A1 < (int)c.V0 ? 1u : 0;
                if (c.V0 == 0u) goto L8005E498;
                c.V0 = memory.ReadU16(c.V1 - 6u);
                c.V0 = c.V0 & 1u;
                if (c.V0 != 0u) // Not equal
                {
                    c.T2 = c.T2 - 1u;
                    goto L8005E4E0;
                }
                c.T2 = c.T2 - 1u;
                c.V0 = 1u;
            }
            // Stores the key, clears the flags and writes A1..A3 truncated to 16 bits, returning
            // 1.
            memory.WriteU32(c.T0, c.A0);
            memory.WriteU16(c.V1 - 6u, (ushort)0);
            memory.WriteU16(c.V1 - 4u, (ushort)(int)c.A1);
            memory.WriteU16(c.V1 - 2u, (ushort)(int)c.A2);
            memory.WriteU16(c.V1 - 0u, (ushort)(int)c.A3);
            return;
        L8005E498:
            c.T2 = c.T2 - 1u;
        L8005E4E0:
            c.V1 = c.V1 + 12u;
            if ((int)c.T2 < 0) break;
            c.T0 = c.T0 + 12u;
        }
        c.T0 = c.T0 + 12u;
        // Returns 0 when no slot was free or replaceable.
        c.V0 = 0u;
        return;
    }

    /// <summary>
    /// Recompiled Function for 0x8005E468
    /// </summary>
    /// <param name="c">CPU context</param>
    /// <param name="m">Memory</param>
    /// <remarks>Original Address: <code>0x8005E468</code></remarks>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005E468(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        // A3 is the running minimum of the +6 value, starting at 5, and T0 is the picked slot
        // address (0 if none); a +10 counter equal to T3 = 32767 is never decremented.
        c.A3 = 5u;
        c.T0 = 0u;
        c.A2 = 3u;
        c.V0 = 0x800F0000u;
        c.A1 = c.V0 - 3168u;
        c.T1 = 401u;
        c.T3 = 32767u;
        c.T2 = 1u;
        c.A0 = c.A1 + 10u;
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = memory.ReadU32(c.A1);
            if (c.V0 != c.T1) // Not equal
            {
                // A nonzero halfword at +8 acts as a delay: it is decremented, and the slot is
                // neither aged further nor considered on this call.
                c.V0 = (uint)(short)memory.ReadU16(c.A0 - 2u);
                c.V1 = memory.ReadU16(c.A0 - 2u);
                if (c.V0 == 0u) {
                    c.V0 = c.V1 - 1u;
                } else 
                {
                    c.V0 = c.V1 - 1u;
                    memory.WriteU16(c.A0 - 2u, (ushort)(uint)c.V0);
                    goto L8005E50C;
                }
                c.V0 = (uint)(short)memory.ReadU16(c.A0);
                c.V1 = memory.ReadU16(c.A0);
                // Otherwise the +10 counter drops by one unless it is 32767. When it reaches 0,
                // the slot goes to the expiry handling below instead of being a candidate; e.g. 1
                // becomes 0 and expires, while 3 becomes 2 and stays.
                if (c.V0 == c.T3) {
                    c.V0 = c.V1 - 1u;
                } else 
                {
                    c.V0 = c.V1 - 1u;
                    memory.WriteU16(c.A0, (ushort)c.V0);
                    c.V0 = c.V0 << 16;
                    if (c.V0 == 0u) goto L8005E4F0;
                }
                // A slot becomes the pick when its signed +6 value is not above the current
                // minimum and its flag bit 1 is clear; equal values let a later slot replace an
                // earlier one.
                c.V1 = (uint)(short)memory.ReadU16(c.A0 - 4u);
                c.V0 = (int)c.A3 < (int)c.V1 ? 1u : 0;
                if (c.V0 != 0u) goto L8005E50C;
                c.V0 = memory.ReadU16(c.A0 - 6u);
                c.V0 = c.V0 & 1u;
                if (c.V0 != 0u) goto L8005E50C;
                c.A3 = c.V1;
                c.T0 = c.A1;
                goto L8005E50C;
            L8005E4F0:
                c.V0 = memory.ReadU16(c.A0 - 6u);
                c.V0 = c.V0 & 1u;
                if (c.V0 != 0u) // Not equal
                {
                    memory.WriteU16(c.A0, (ushort)c.T2);
                } else 
                {
                    memory.WriteU32(c.A1, c.T1);
                }
            }
        L8005E50C:
            c.A2 = c.A2 - 1u;
            c.A0 = c.A0 + 12u;
            if ((int)c.A2 < 0) break;
            c.A1 = c.A1 + 12u;
        }
        c.A1 = c.A1 + 12u;
        // Returns the picked slot address in V0, or 0 when no slot qualified.
        c.V0 = c.T0;
        return;
    }

    /// <summary>
    /// Recompiled Function for 0x8005E540
    /// </summary>
    /// <param name="c">CPU context</param>
    /// <param name="m">Memory</param>
    /// <remarks>Original Address: <code>0x8005E540</code></remarks>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005E540(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        // Saves S0-S3 and RA in a 48-byte frame. S0 walks the list indices from length-1 down to
        // 0, S1 points at the matching entry, S2 keeps the first qualifying element and S3 is the
        // base 0x800F0000-4580.
        c.V0 = memory.ReadU32(c.GP + 1540u);
        c.SP = c.SP - 48u;
        memory.WriteU32(c.SP + 32u, c.S2);
        memory.WriteU32(c.SP + 40u, c.RA);
        memory.WriteU32(c.SP + 36u, c.S3);
        memory.WriteU32(c.SP + 28u, c.S1);
        memory.WriteU32(c.SP + 24u, c.S0);
        c.S0 = c.V0 - 1u;
        if ((int)c.S0 < 0) {
            c.S2 = 0u;
        } else 
        {
            c.S2 = 0u;
            c.V0 = 0x800F0000u;
            c.S3 = c.V0 - 4580u;
            c.V0 = 0x800F0000u;
            c.V0 = c.V0 - 3184u;
            c.V1 = c.S0 << 2;
            c.S1 = c.V1 + c.V0;
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = memory.ReadU32(c.S1);
                // The element's halfword flags at +68 drive the handling: with bit 128 set, the
                // element is passed to func_80060E58 through GP+1552 and nothing else is done for
                // it.
                c.V1 = memory.ReadU16(c.V0 + 68u);
                memory.WriteU32(c.GP + 1552u, c.V0);
                c.V0 = c.V1 & 128u;
                if (c.V0 == 0u) {
                    c.V0 = c.V1 & 96u;
                } else 
                {
                    c.V0 = c.V1 & 96u;
                    c.S1 = c.S1 - 4u;
                    c.RA = 0x8005E5A4u;
                    func_80060E58(c, m);
                    c.S0 = c.S0 - 1u;
                    continue;
                }
                // While no element has been kept, one with bits 32 and 64 clear is passed to
                // func_8005E820; the element then in GP+1552 is kept if its bit 32 is still clear.
                if (c.V0 == 0u && c.S2 == 0u)
                {
                    c.RA = 0x8005E5C4u;
                    func_8005E820(c, m);
                    c.V1 = memory.ReadU32(c.GP + 1552u);
                    c.V0 = memory.ReadU16(c.V1 + 68u);
                    c.V0 = c.V0 & 32u;
                    if (c.V0 == 0u) {
                        c.S2 = c.V1;
                    }
                }
                // When bit 128 of the word at S3+8 is set, func_8006226C is called with A0 = 1 for
                // every element not handled by func_80060E58.
                c.V0 = memory.ReadU32(c.S3 + 8u);
                c.V0 = c.V0 & 128u;
                if (c.V0 != 0u) // Not equal
                {
                    c.A0 = 1u;
                    c.RA = 0x8005E600u;
                    func_8006226C(c, m);
                }
                c.S1 = c.S1 - 4u;
                c.S0 = c.S0 - 1u;
            } while ((int)c.S0 >= 0);
        }
        c.V0 = 0x800F0000u;
        // Reads the same word (0x800F0000-4572 is S3+8). Only with its bit 128 clear is a slot
        // picked through func_8005E468; GP+1552 now holds the kept element or 0.
        c.V0 = memory.ReadU32(c.V0 - 4572u);
        memory.WriteU32(c.GP + 1552u, c.S2);
        c.V0 = c.V0 & 128u;
        if (c.V0 == 0u) 
        {
            c.RA = 0x8005E630u;
            func_8005E468(c, m);
            c.S0 = c.V0;
            if (c.S0 != 0u) // Not equal
            {
                c.V0 = memory.ReadU32(c.GP + 1552u);
                if (c.V0 == 0u) {
                    c.V1 = 0x800F0000u;
                } else 
                {
                    // With a kept element, the picked slot's +6 is compared with the signed value
                    // at +6 of the object that the element's +4 points to. A smaller slot value
                    // calls func_8006226C with A0 = 0 and raises the slot's +10 counter to at
                    // least 1; otherwise nothing happens. Only when the element's value is below 2
                    // and the slot's is 0 does it go on to add a new element, as when no element
                    // was kept.
                    c.V1 = 0x800F0000u;
                    c.V0 = memory.ReadU32(c.V0 + 4u);
                    c.V1 = (uint)(short)memory.ReadU16(c.V0 + 6u);
                    c.V0 = (int)c.V1 < 2 ? 1u : 0;
                    if (c.V0 != 0u) // Not equal
                    {
                        c.V0 = (uint)(short)memory.ReadU16(c.S0 + 6u);
                        if (c.V0 == 0u) goto L8005E6A0;
                    }
                    c.V0 = (uint)(short)memory.ReadU16(c.S0 + 6u);
                    c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0;
                    if (c.V0 == 0u) goto L8005E834;
                    c.A0 = 0u;
                    c.RA = 0x8005E694u;
                    func_8006226C(c, m);
                    c.V0 = (uint)(short)memory.ReadU16(c.S0 + 10u);
                    if ((int)c.V0 > 0)
                    {
                        c.V0 = 1u;
                        goto L8005E834;
                    }
                    c.V0 = 1u;
                    memory.WriteU16(c.S0 + 10u, (ushort)(uint)c.V0);
                    goto L8005E834;
                L8005E6A0:
                    c.V1 = 0x800F0000u;
                }
                c.V0 = 0x1F800000u;
                // A new element is added only when the word at 0x1F800010 is below the entry of
                // the table at 0x800F0000-8708 selected by the word at 0x1F800004, plus 9216,
                // using an unsigned compare.
                c.V0 = memory.ReadU32(c.V0 + 4u);
                c.V1 = c.V1 - 8708u;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = memory.ReadU32(c.V0);
                c.V1 = 0x1F800000u;
                c.V1 = memory.ReadU32(c.V1 + 16u);
                c.V0 = c.V0 + 9216u;
                c.V1 = (uint)(c.V1 < c.V0 ? 1 : 0);
                if (c.V1 != 0u) // Not equal
                {
                    c.A0 = c.S0;
                    c.RA = 0x8005E6E8u;
                    // func_8005F528 receives the slot. Whatever it leaves in GP+1552 is appended
                    // at index length of the pointer list, and the length grows by one; e.g.
                    // length 2 stores at +8 and becomes 3.
                    func_8005F528(c, m);
                    c.V0 = 0x800F0000u;
                    c.A0 = memory.ReadU32(c.GP + 1540u);
                    c.A1 = memory.ReadU32(c.GP + 1552u);
                    c.V0 = c.V0 - 3184u;
                    memory.WriteU32(c.GP + 1536u, 0u);
                    c.V1 = c.A0 << 2;
                    c.A0 = c.A0 + 1u;
                    c.V1 = c.V1 + c.V0;
                    memory.WriteU32(c.V1, c.A1);
                    c.V1 = (uint)(short)memory.ReadU16(c.A1 + 70u);
                    c.V0 = uint.MaxValue;
                    memory.WriteU32(c.GP + 1540u, c.A0);
                    // A signed -1 at the new element's +70 triggers func_80066E28 with A0 = 73,
                    // A1-A3 = 0 and a zero fifth argument on the stack at SP+16.
                    if (c.V1 != c.V0) {
                        c.A0 = 73u;
                    } else 
                    {
                        c.A0 = 73u;
                        memory.WriteU32(c.SP + 16u, 0u);
                        c.A1 = 0u;
                        c.A2 = c.A1;
                        c.A3 = c.A1;
                        c.RA = 0x8005E734u;
                        func_80066E28(c, m);
                    }
                    c.A0 = memory.ReadU32(c.GP + 1552u);
                    c.V0 = memory.ReadU32(c.A0 + 4u);
                    c.V1 = 0x800E0000u;
                    c.V0 = memory.ReadU32(c.V0);
                    c.V1 = c.V1 - 11076u;
                    // When the first word of the object at the element's +4 equals
                    // 0x800E0000-11076, the word at GP+2008 is copied to the element's +168.
                    if (c.V0 == c.V1) {
                        c.V0 = memory.ReadU32(c.GP + 2008u);
                        memory.WriteU32(c.A0 + 168u, c.V0);
                    }
                    c.V1 = memory.ReadU32(c.GP + 1552u);
                    c.V0 = memory.ReadU32(c.V1 + 64u);
                    // If the element's +64 is nonzero and its flag bit 512 is clear, func_80075E30
                    // is called with 2, 0, 1, 4 and 5 in that order when its +8 word equals
                    // 0x800E0000-23720. The slot's +4 bit 4 is then set once, and GP+1556 counts
                    // each newly set slot.
                    if (c.V0 != 0u) // Not equal
                    {
                        c.V0 = memory.ReadU16(c.V1 + 68u);
                        c.V0 = c.V0 & 512u;
                        if (c.V0 != 0u) // Not equal
                        {
                            c.V0 = 0x800E0000u;
                        } else 
                        {
                            c.V0 = 0x800E0000u;
                            c.V1 = memory.ReadU32(c.V1 + 8u);
                            c.V0 = c.V0 - 23720u;
                            if (c.V1 == c.V0) // Equal
                            {
                                c.A0 = 2u;
                                c.RA = 0x8005E7A4u;
                                func_80075E30(c, m);
                                c.A0 = 0u;
                                c.RA = 0x8005E7ACu;
                                func_80075E30(c, m);
                                c.A0 = 1u;
                                c.RA = 0x8005E7B4u;
                                func_80075E30(c, m);
                                c.A0 = 4u;
                                c.RA = 0x8005E7BCu;
                                func_80075E30(c, m);
                                c.A0 = 5u;
                                c.RA = 0x8005E7C4u;
                                func_80075E30(c, m);
                            }
                            c.V0 = memory.ReadU16(c.S0 + 4u);
                            c.V0 = c.V0 & 4u;
                            if (c.V0 == 0u) {
                                c.V0 = memory.ReadU16(c.GP + 1556u);
                                c.V1 = memory.ReadU16(c.S0 + 4u);
                                c.V0 = c.V0 + 1u;
                                c.V1 = c.V1 | 4u;
                                memory.WriteU16(c.GP + 1556u, (ushort)(uint)c.V0);
                                memory.WriteU16(c.S0 + 4u, (ushort)(uint)c.V1);
                            }
                            goto L8005E834;
                        }
                    }
                    // Otherwise the element's flag bit 512 is set instead.
                    c.V0 = memory.ReadU16(c.V1 + 68u);
                    c.V0 = c.V0 | 512u;
                    memory.WriteU16(c.V1 + 68u, (ushort)(uint)c.V0);
                }
            }
        }
    L8005E834:
        c.RA = memory.ReadU32(c.SP + 40u);
        c.S3 = memory.ReadU32(c.SP + 36u);
        c.S2 = memory.ReadU32(c.SP + 32u);
        c.S1 = memory.ReadU32(c.SP + 28u);
        c.S0 = memory.ReadU32(c.SP + 24u);
        c.SP = c.SP + 48u;
        return;
    }
}
