/*
 * Builds per-frame callback lists and walks a linked list of nodes, all through CpuContext
 * registers and PSMemory words near the base 2148466688. func_800241F4 forms a bit mask from a
 * mode word and one table entry. For each set bit it runs a setup routine and appends function
 * addresses to two zero-terminated lists, at base-7748 and base-8144. func_800246C0 and
 * func_80024674 later call every address in those lists in order, so the lists must be built
 * first. func_800247E4 prepares matrix data, then walks the node list headed at base-8064, running
 * each node's hook and a handler chosen by its type bits. Nodes flagged 32 are unlinked through
 * func_80024754, and func_8002470C removes every node.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Callee-saved S0–S5 and RA are kept in a 48-byte frame and restored before return. The mask
    /// in GP+1124 is tested for bits 0 to 18 in order. Each set bit runs its routine and may append
    /// to either list. Bits 6 and 18 have no handler and are skipped like clear bits. Both lists
    /// get a zero terminator after the last entry written.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800241F4(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 48;
        a.WriteU32(c.SP + 24, c.S2);
        c.S2 = 0u;
        a.WriteU32(c.SP + 32, c.S4);
        c.S4 = 2148466688u;
        a.WriteU32(c.SP + 20, c.S1);
        // S1 is the write cursor for the list at base-7748 and only moves forward by 4 per
        // appended address.
        c.S1 = c.S4 - 7748u;
        a.WriteU32(c.SP + 36, c.S5);
        c.S5 = 2148466688u;
        a.WriteU32(c.SP + 16, c.S0);
        // S0 is the write cursor for the second list at base-8144; L17 appends to it for most
        // handled bits.
        c.S0 = c.S5 - 8144u;
        a.WriteU32(c.SP + 28, c.S3);
        c.S3 = 2148466688u;
        // Arguments for func_8002348C are the address base-8068, zero and 64. The selected entry
        // pointer is stored at base-8068 afterwards, so this call comes first.
        c.A0 = c.S3 - 8068u;
        c.A1 = c.S2;
        a.WriteU32(c.SP + 40, c.RA);
        c.A2 = 64u;
        c.RA = 2147631676u;
        func_8002348C(c, m);
        // The mask is 196608|65408 = 262016 when the word at base-4508 is 3, which sets bits 7
        // through 17. Any other mode leaves only bit 10 (1024).
        c.A1 = 196608u;
        c.V0 = 2148466688u;
        c.V1 = a.ReadU32(c.V0 - 4508u);
        c.V0 = 3u;
        if (c.V1 == c.V0)
        {
            c.A1 = c.A1 | 65408u;
        }
        else
        {
            c.A1 = c.A1 | 65408u;
            // The OR above is overwritten, so a mode other than 3 gives exactly 1024.
            c.A1 = 1024u;
        }

        // The loop reads the mask back from GP+1124, so the table entry below must update that
        // word, not just A1.
        a.WriteU32(c.GP + 1124, c.A1);
        c.V0 = 4u;
        // Mode 4 skips the table lookup; S2 stays 0 and the mask stays 1024.
        if (c.V1 == c.V0)
        {
            c.A0 = 2148401152u;
        }
        else
        {
            c.A0 = 2148401152u;
            c.V0 = 2148466688u;
            c.V1 = a.ReadU32(c.V0 - 4564u);
            c.A0 = c.A0 - 22924u;
            // These shifts and adds compute index*100: 2x+x=3x, <<3 gives 24x, +x gives 25x, <<2
            // gives 100x. Index 2 reads the word 248 bytes past the table base (200+48).
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = a.ReadU32(c.V0 + 48);
            if (c.V0 == 0u)
            {
                // A zero pointer is still stored, so base-8068 is cleared when the entry has no
                // data.
                a.WriteU32(c.S3 - 8068u, c.V0);
            }
            else
            {
                a.WriteU32(c.S3 - 8068u, c.V0);
                c.S2 = c.V0;
                c.V0 = a.ReadU32(c.S2);
                c.V1 = a.ReadU32(c.S2 + 20);
                // The entry's first word adds extra bits to the mask.
                c.V0 = c.A1 | c.V0;
                a.WriteU32(c.GP + 1124, c.V0);
                // Word +20 of the entry is an optional hook, called only when nonzero.
                if (c.V1 != 0u)
                {
                    c.RA = 2147631808u;
                    Dispatcher.Call(c, m, c.V1);
                }

                c.V0 = a.ReadU32(c.S2 + 28);
                if (c.V0 != 0u)
                {
                    // Word +28, when nonzero, becomes the first entry of the list at base-7748.
                    // S4-7748 equals S1 here, and S1 then steps past it.
                    a.WriteU32(c.S4 - 7748u, c.V0);
                    c.S1 = c.S1 + 4;
                }

                c.V0 = a.ReadU32(c.S2 + 24);
                if (c.V0 == 0u)
                {
                    c.S3 = 0u;
                    goto L0;
                }

                c.S3 = 0u;
                // Word +24, when nonzero, becomes the first entry of the list at base-8144 before
                // any bit handler runs.
                a.WriteU32(c.S5 - 8144u, c.V0);
                c.S0 = c.S0 + 4;
            }
        }

        // S3 is the bit index, running from 0 to 18 inclusive.
        c.S3 = 0u;
        L0: ;
        // S4 holds 1; it is shifted to isolate each bit and also compared against the isolated
        // value for bit 0.
        c.S4 = 1u;
        do
        {
            Interrupts.Poll(c, m);
            c.V0 = a.ReadU32(c.GP + 1124);
            // The shift count is masked to 5 bits, so only S3 values below 32 are meaningful.
            c.V1 = c.S4 << ((int)c.S3 & 31);
            c.V1 = c.V0 & c.V1;
            c.V0 = 512u;
            // The nested compares form a binary search on the isolated bit value, with 512 as the
            // first split. A clear bit (V1 = 0) matches nothing and only advances S3. Example:
            // S3=5 gives 32, which is below 513, is not 8, is not below 9, and equals 32, so it
            // jumps to L8.
            if (c.V1 != c.V0)
            {
                c.V0 = (uint)(c.V1 < 513u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = 8u;
                }
                else
                {
                    c.V0 = 8u;
                    if (c.V1 == c.V0)
                    {
                        goto L6;
                    }

                    c.V0 = (uint)(c.V1 < 9u ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = 2u;
                    }
                    else
                    {
                        c.V0 = 2u;
                        if (c.V1 == c.V0)
                        {
                            c.V0 = (uint)(c.V1 < 3u ? 1 : 0);
                            goto L4;
                        }

                        c.V0 = (uint)(c.V1 < 3u ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            c.V0 = 4u;
                        }
                        else
                        {
                            c.V0 = 4u;
                            if (c.V1 == c.S4)
                            {
                                goto L3;
                            }

                            c.S3 = c.S3 + 1u;
                            goto L18;
                        }

                        if (c.V1 == c.V0)
                        {
                            goto L5;
                        }

                        c.S3 = c.S3 + 1u;
                        goto L18;
                    }

                    c.V0 = 32u;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 2147614720u;
                        goto L8;
                    }

                    c.V0 = 2147614720u;
                    c.V0 = (uint)(c.V1 < 33u ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = 16u;
                    }
                    else
                    {
                        c.V0 = 16u;
                        if (c.V1 == c.V0)
                        {
                            goto L7;
                        }

                        c.S3 = c.S3 + 1u;
                        goto L18;
                    }

                    c.V0 = 128u;
                    if (c.V1 == c.V0)
                    {
                        goto L9;
                    }

                    c.V0 = 256u;
                    if (c.V1 == c.V0)
                    {
                        goto L10;
                    }

                    c.S3 = c.S3 + 1u;
                    goto L18;
                }

                c.V0 = 8192u;
                if (c.V1 == c.V0)
                {
                    goto L13;
                }

                c.V0 = (uint)(c.V1 < 8193u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = 2048u;
                }
                else
                {
                    c.V0 = 2048u;
                    if (c.V1 == c.V0)
                    {
                        goto L1;
                    }

                    c.V0 = (uint)(c.V1 < 2049u ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = 1024u;
                    }
                    else
                    {
                        c.V0 = 1024u;
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 2147614720u;
                            goto L2;
                        }

                        c.V0 = 2147614720u;
                        c.S3 = c.S3 + 1u;
                        goto L18;
                    }

                    c.V0 = 4096u;
                    if (c.V1 == c.V0)
                    {
                        goto L11;
                    }

                    c.S3 = c.S3 + 1u;
                    goto L18;
                }

                c.V0 = 32768u;
                if (c.V1 == c.V0)
                {
                    goto L14;
                }

                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = 65536u;
                }
                else
                {
                    c.V0 = 65536u;
                    c.V0 = 16384u;
                    if (c.V1 == c.V0)
                    {
                        goto L12;
                    }

                    c.S3 = c.S3 + 1u;
                    goto L18;
                }

                if (c.V1 == c.V0)
                {
                    goto L15;
                }

                c.V0 = 131072u;
                if (c.V1 == c.V0)
                {
                    goto L16;
                }

                c.S3 = c.S3 + 1u;
                goto L18;
                // Bit 11 (2048) calls func_80094E74 and appends one address to each list.
                L1:
                c.RA = 2147632200u;
                func_80094E74(c, m);
                c.V0 = 2148073472u;
                c.V0 = c.V0 + 20208u;
                a.WriteU32(c.S1, c.V0);
                c.S1 = c.S1 + 4;
                c.V0 = 2148073472u;
                c.V0 = c.V0 + 20104u;
                goto L17;
                // Bit 10 (1024) arrives with V0 already loaded with 2147614720; this adds the
                // offset for the first list entry.
                L2:
                c.V0 = c.V0 + 18404u;
                a.WriteU32(c.S1, c.V0);
                c.S1 = c.S1 + 4;
                c.V0 = 2147614720u;
                c.V0 = c.V0 + 18188u;
                goto L17;
                // Bit 0 passes entry word +4 to func_80026408 and adds no list entries. It
                // increments S3 itself because continue skips the shared increment at L17. This
                // reads through S2, which is 0 when no table entry was chosen.
                L3:
                c.A0 = a.ReadU32(c.S2 + 4);
                c.S3 = c.S3 + 1u;
                c.RA = 2147632264u;
                func_80026408(c, m);
                c.V0 = (uint)(c.S3 < 19u ? 1 : 0);
                continue;
                // Bit 1 works like bit 0 but passes entry word +8.
                L4:
                c.A0 = a.ReadU32(c.S2 + 8);
                c.S3 = c.S3 + 1u;
                c.RA = 2147632284u;
                func_80026408(c, m);
                c.V0 = (uint)(c.S3 < 19u ? 1 : 0);
                continue;
                // Bit 2 passes entry word +12 to func_80026F74, then appends to both lists.
                L5:
                c.A0 = a.ReadU32(c.S2 + 12);
                c.RA = 2147632304u;
                func_80026F74(c, m);
                c.V0 = 2147614720u;
                c.V0 = c.V0 + 29316u;
                a.WriteU32(c.S1, c.V0);
                c.S1 = c.S1 + 4;
                c.V0 = 2147614720u;
                c.V0 = c.V0 + 29228u;
                goto L17;
                // Bit 3 passes entry word +16 to the routine at a fixed address reached through
                // Dispatcher.Call.
                L6:
                c.A0 = a.ReadU32(c.S2 + 16);
                c.RA = 2147632344u;
                Dispatcher.Call(c, m, 2147561104u);
                c.V0 = 2147549184u;
                c.V0 = c.V0 + 12296u;
                a.WriteU32(c.S1, c.V0);
                c.S1 = c.S1 + 4;
                c.V0 = 2147549184u;
                c.V0 = c.V0 + 12228u;
                goto L17;
                // Bit 4 adds only a second-list entry; S1 is not advanced.
                L7:
                c.RA = 2147632380u;
                func_80027640(c, m);
                c.V0 = 2147614720u;
                c.V0 = c.V0 + 30280u;
                goto L17;
                // Bit 5 arrives with V0 preloaded with 2147614720 and appends to both lists.
                L8:
                c.V0 = c.V0 + 31608u;
                a.WriteU32(c.S1, c.V0);
                c.S1 = c.S1 + 4;
                c.V0 = 2147614720u;
                c.V0 = c.V0 + 30288u;
                goto L17;
                // Bit 7 (128) calls func_80027E1C and appends to both lists.
                L9:
                c.RA = 2147632424u;
                func_80027E1C(c, m);
                c.V0 = 2147680256u;
                c.V0 = c.V0 - 31792u;
                a.WriteU32(c.S1, c.V0);
                c.S1 = c.S1 + 4;
                c.V0 = 2147614720u;
                c.V0 = c.V0 + 32536u;
                goto L17;
                // Bit 8 (256) adds only a second-list entry.
                L10:
                c.RA = 2147632460u;
                func_80029234(c, m);
                c.V0 = 2147680256u;
                c.V0 = c.V0 - 27916u;
                goto L17;
                // Bit 12 (4096) adds only a second-list entry.
                L11:
                c.RA = 2147632480u;
                func_8002984C(c, m);
                c.V0 = 2147680256u;
                c.V0 = c.V0 - 26356u;
                goto L17;
                // Bit 14 (16384) calls func_8002A06C and appends to both lists.
                L12:
                c.RA = 2147632500u;
                func_8002A06C(c, m);
                c.V0 = 2147680256u;
                c.V0 = c.V0 - 24368u;
                a.WriteU32(c.S1, c.V0);
                c.S1 = c.S1 + 4;
                c.V0 = 2147680256u;
                c.V0 = c.V0 - 24280u;
                goto L17;
                // Bit 13 (8192) adds only a second-list entry.
                L13:
                c.RA = 2147632536u;
                func_80029E74(c, m);
                c.V0 = 2147680256u;
                c.V0 = c.V0 - 24676u;
                goto L17;
            }

            // Bit 9 (512) reaches this point by skipping the whole search block, because 512 was
            // matched first.
            c.RA = 2147632556u;
            func_8002A39C(c, m);
            c.V0 = 2147680256u;
            c.V0 = c.V0 - 23636u;
            a.WriteU32(c.S1, c.V0);
            c.S1 = c.S1 + 4;
            c.V0 = 2147680256u;
            c.V0 = c.V0 - 23644u;
            goto L17;
            // Bit 15 (32768) calls func_8002B0DC and appends to both lists.
            L14:
            c.RA = 2147632592u;
            func_8002B0DC(c, m);
            c.V0 = 2147680256u;
            c.V0 = c.V0 - 20004u;
            a.WriteU32(c.S1, c.V0);
            c.S1 = c.S1 + 4;
            c.V0 = 2147680256u;
            c.V0 = c.V0 - 19772u;
            goto L17;
            // Bit 16 (65536) calls func_8002B44C and appends to both lists.
            L15:
            c.RA = 2147632628u;
            func_8002B44C(c, m);
            c.V0 = 2147680256u;
            c.V0 = c.V0 - 19312u;
            a.WriteU32(c.S1, c.V0);
            c.S1 = c.S1 + 4;
            c.V0 = 2147680256u;
            c.V0 = c.V0 - 19096u;
            goto L17;
            // Bit 17 (131072) calls func_8002B83C and appends to both lists.
            L16:
            c.RA = 2147632664u;
            func_8002B83C(c, m);
            c.V0 = 2147680256u;
            c.V0 = c.V0 - 18200u;
            a.WriteU32(c.S1, c.V0);
            c.S1 = c.S1 + 4;
            c.V0 = 2147680256u;
            c.V0 = c.V0 - 18312u;
            // This is the shared tail: it writes V0 into the second list and moves to the next
            // bit.
            L17:
            a.WriteU32(c.S0, c.V0);
            c.S0 = c.S0 + 4;
            c.S3 = c.S3 + 1u;
            // Unhandled bits jump here after their own increment, so the loop runs exactly 19
            // times.
            L18:
            c.V0 = (uint)(c.S3 < 19u ? 1 : 0);
        } while (c.V0 != 0u);

        // Both cursors point just past their last entry, and the zero words end the lists for the
        // two walkers.
        a.WriteU32(c.S1, 0);
        a.WriteU32(c.S0, 0);
        c.RA = a.ReadU32(c.SP + 40);
        c.S5 = a.ReadU32(c.SP + 36);
        c.S4 = a.ReadU32(c.SP + 32);
        c.S3 = a.ReadU32(c.SP + 28);
        c.S2 = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 48;
    }

    /// <summary>
    /// Calls each address in the list at base-8144 in order. An empty list, where the first word is
    /// zero, makes no call. The next word is read only after each call returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80024674(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 2148466688u;
        c.V1 = a.ReadU32(c.V0 - 8144u);
        c.SP = c.SP - 24;
        a.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.V0 - 8144u;
        if (c.V1 == 0u)
        {
            a.WriteU32(c.SP + 20, c.RA);
        }
        else
        {
            a.WriteU32(c.SP + 20, c.RA);
            // The loop stops at the first zero word, which func_800241F4 writes as the terminator.
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.S0);
                c.S0 = c.S0 + 4;
                c.RA = 2147632800u;
                Dispatcher.Call(c, m, c.V0);
                c.V0 = a.ReadU32(c.S0);
            } while (c.V0 != 0u);
        }

        c.RA = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// This is the same walker as func_80024674, applied to the list at base-7748.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800246C0(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 2148466688u;
        c.V1 = a.ReadU32(c.V0 - 7748u);
        c.SP = c.SP - 24;
        a.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.V0 - 7748u;
        if (c.V1 == 0u)
        {
            a.WriteU32(c.SP + 20, c.RA);
        }
        else
        {
            a.WriteU32(c.SP + 20, c.RA);
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.S0);
                c.S0 = c.S0 + 4;
                c.RA = 2147632876u;
                Dispatcher.Call(c, m, c.V0);
                c.V0 = a.ReadU32(c.S0);
            } while (c.V0 != 0u);
        }

        c.RA = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Removes every node in the list headed at base-8064, then zeroes the head. An empty list only
    /// zeroes the head.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002470C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 24;
        c.V0 = 2148466688u;
        a.WriteU32(c.SP + 16, c.S0);
        c.S0 = a.ReadU32(c.V0 - 8064u);
        a.WriteU32(c.SP + 20, c.RA);
        if (c.S0 == 0u)
        {
            c.A0 = c.S0;
        }
        else
        {
            c.A0 = c.S0;
            while (true)
            {
                Interrupts.Poll(c, m);
                // The next pointer in the node's first word is read before the call, because
                // func_80024754 unlinks the node and hands it to func_800A42B4.
                c.S0 = a.ReadU32(c.A0);
                c.RA = 2147632948u;
                func_80024754(c, m);
                if (c.S0 == 0u)
                {
                    break;
                }

                c.A0 = c.S0;
            }

            c.A0 = c.S0;
        }

        c.RA = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.V0 = 2148466688u;
        // The head is cleared even though each removal already moved it forward.
        a.WriteU32(c.V0 - 8064u, 0u);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Unlinks the node passed in A0 from the list at base-8064 and passes it to func_800A42B4. The
    /// hook at node+20 runs first, with A0 still holding the node.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80024754(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32;
        a.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        a.WriteU32(c.SP + 24, c.RA);
        a.WriteU32(c.SP + 16, c.S0);
        c.V0 = a.ReadU32(c.S1 + 20);
        if (c.V0 == 0u)
        {
            c.S0 = 0u;
        }
        else
        {
            c.S0 = 0u;
            c.RA = 2147633024u;
            Dispatcher.Call(c, m, c.V0);
        }

        // The search starts at the head; S0 trails one node behind and stays 0 when the node is
        // the head.
        c.V0 = 2148466688u;
        c.V0 = a.ReadU32(c.V0 - 8064u);
        if (c.V0 != c.S1)
        {
            // The search ends only when the node is found, so the node must be in the list.
            do
            {
                Interrupts.Poll(c, m);
                c.S0 = c.V0;
                c.V0 = a.ReadU32(c.S0);
            } while (c.V0 != c.S1);
        }

        if (c.S0 != 0u)
        {
            c.V0 = 2148466688u;
        }
        else
        {
            // When the node is the head, the head moves to node->next.
            c.V0 = 2148466688u;
            c.V1 = a.ReadU32(c.S1);
            a.WriteU32(c.V0 - 8064u, c.V1);
            goto L0;
        }

        // Otherwise the predecessor's next word is set to node->next.
        c.V0 = a.ReadU32(c.S1);
        a.WriteU32(c.S0, c.V0);
        L0: ;
        c.A0 = c.S1;
        c.RA = 2147633104u;
        func_800A42B4(c, m);
        c.RA = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Sets up matrix data, then visits each node once. It runs each node's hook, dispatches on the
    /// node's flag bits, and removes nodes flagged 32. Node flags live in word +4, with the next
    /// pointer in word 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800247E4(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 64;
        // The block at 528482304+96 gets nine 16-bit entries, with 4096 at halfwords 0, 4 and 8
        // and zero in the rest.
        c.A1 = 528482304u;
        c.V1 = a.ReadU32(c.GP + 1136);
        c.V0 = 4096u;
        a.WriteU32(c.A1 + 96, c.V0);
        c.A1 = c.A1 + 96;
        a.WriteU32(c.SP + 60, c.RA);
        a.WriteU32(c.SP + 56, c.S2);
        a.WriteU32(c.SP + 52, c.S1);
        a.WriteU32(c.SP + 48, c.S0);
        a.WriteU32(c.A1 + 4, 0u);
        a.WriteU32(c.A1 + 8, c.V0);
        a.WriteU32(c.A1 + 12, 0u);
        a.WriteU16(c.A1 + 16, (ushort)c.V0);
        // A sign-extended halfword from offset 216 of the object at GP+1136 is passed with the
        // block address to func_800A43E8.
        c.A0 = (uint)(short)a.ReadU16(c.V1 + 216);
        c.RA = 2147633192u;
        func_800A43E8(c, m);
        c.V0 = a.ReadU32(c.GP + 1136);
        c.V0 = a.ReadU32(c.V0 + 20);
        c.V1 = 2097152u;
        c.V0 = c.V0 & c.V1;
        // Bit 2097152 of word +20 of that object chooses the source for func_800A45E8. With the
        // bit set, it uses offset 16 of the object at GP+1140; otherwise it follows the pointer at
        // +8 of the fixed block, then that object's word +124, plus 96.
        if (c.V0 != 0u)
        {
            c.A0 = a.ReadU32(c.GP + 1140);
            c.A1 = c.SP + 16;
            c.A0 = c.A0 + 16;
        }
        else
        {
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 8);
            c.A0 = a.ReadU32(c.V0 + 124);
            c.A1 = c.SP + 16;
            c.A0 = c.A0 + 96;
        }

        c.S0 = 528482304u;
        c.RA = 2147633268u;
        func_800A45E8(c, m);
        c.V1 = a.ReadU32(c.GP + 1140);
        c.A0 = a.ReadU32(c.GP + 1136);
        c.V0 = a.ReadU32(c.V1 + 36);
        c.S0 = c.S0 + 96;
        // Three words from +36, +40 and +44 of the GP+1140 object fill offsets 20 to 28 of the
        // local buffer at SP+16.
        a.WriteU32(c.SP + 36, c.V0);
        c.V0 = a.ReadU32(c.V1 + 40);
        c.A1 = c.S0;
        a.WriteU32(c.SP + 40, c.V0);
        c.V0 = a.ReadU32(c.V1 + 44);
        c.A0 = c.A0 + 116;
        a.WriteU32(c.SP + 44, c.V0);
        c.RA = 2147633316u;
        // The object at GP+1136 (+116) is combined into the block at +96, which is then combined
        // with the local buffer; this order matters for the result.
        func_800A4F4C(c, m);
        c.A0 = c.S0;
        c.A1 = c.SP + 16;
        c.RA = 2147633328u;
        func_800A4F4C(c, m);
        c.V0 = 2148466688u;
        c.V0 = a.ReadU32(c.V0 - 8064u);
        // GP+1120 is the traversal cursor and starts at the list head; an empty list skips the
        // loop.
        a.WriteU32(c.GP + 1120, c.V0);
        if (c.V0 == 0u)
        {
            c.S2 = c.SP + 16;
        }
        else
        {
            c.S2 = c.SP + 16;
            do
            {
                Interrupts.Poll(c, m);
                c.A0 = a.ReadU32(c.GP + 1120);
                c.V0 = a.ReadU32(c.A0 + 4);
                // The next pointer is saved in S1 before any hook or removal, so unlinking the
                // current node cannot break the walk.
                c.S1 = a.ReadU32(c.A0);
                c.V0 = c.V0 & 32u;
                // Flag 32 removes the node now, with no hook or draw.
                if (c.V0 != 0u)
                {
                    c.RA = 2147633388u;
                    func_80024754(c, m);
                }
                else
                {
                    // Word +16 is an optional per-node hook.
                    c.A0 = a.ReadU32(c.A0 + 16);
                    if (c.A0 != 0u)
                    {
                        c.RA = 2147633420u;
                        Dispatcher.Call(c, m, c.A0);
                    }

                    c.A0 = a.ReadU32(c.GP + 1120);
                    c.V1 = a.ReadU32(c.A0 + 4);
                    // When flag bits 8 or 16 are set, the type dispatch is skipped.
                    c.V0 = c.V1 & 24u;
                    if (c.V0 != 0u)
                    {
                        c.V0 = c.V1 & 16u;
                    }
                    else
                    {
                        c.V0 = c.V1 & 16u;
                        // The mask 33292288 keeps bits 18 to 24. The exact values 262144, 524288,
                        // 1048576, 2097152, 4194304 and 16777216 each select a handler; any other
                        // value, including several bits set, does nothing.
                        c.V0 = 33292288u;
                        c.V1 = c.V1 & c.V0;
                        c.V0 = 1048576u;
                        if (c.V1 == c.V0)
                        {
                            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                        }
                        else
                        {
                            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                            if (c.V0 != 0u)
                            {
                                c.V0 = 4194304u;
                            }
                            else
                            {
                                c.V0 = 4194304u;
                                c.V0 = 262144u;
                                if (c.V1 == c.V0)
                                {
                                    c.V0 = 524288u;
                                    goto L0;
                                }

                                c.V0 = 524288u;
                                if (c.V1 == c.V0)
                                {
                                    c.V1 = 200u;
                                    goto L1;
                                }

                                c.V1 = 200u;
                                goto L5;
                            }

                            if (c.V1 == c.V0)
                            {
                                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                                goto L3;
                            }

                            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                            if (c.V0 != 0u)
                            {
                                c.V0 = 16777216u;
                            }
                            else
                            {
                                c.V0 = 16777216u;
                                c.V0 = 2097152u;
                                if (c.V1 != c.V0)
                                {
                                    goto L5;
                                }

                                goto L2;
                            }

                            if (c.V1 != c.V0)
                            {
                                goto L5;
                            }

                            goto L4;
                            // Type 262144 calls func_80024A90 with the address 160 past the
                            // pointer at +8 of the fixed block.
                            L0: ;
                            c.A0 = 528482304u;
                            c.A0 = a.ReadU32(c.A0 + 8);
                            c.A0 = c.A0 + 160;
                            c.RA = 2147633572u;
                            func_80024A90(c, m);
                            goto L5;
                            L1: ;
                            // Type 524288 saves the halfword at +192 of the GP+1504 object. It
                            // sets that halfword and GTE control register 26 to 200, calls
                            // func_80024A90 with the local buffer, and then restores both to the
                            // saved value.
                            c.V0 = a.ReadU32(c.GP + 1504);
                            c.S0 = a.ReadU16(c.V0 + 192);
                            a.WriteU16(c.V0 + 192, (ushort)c.V1);
                            Gte.WriteControl(26, c.V1);
                            c.A0 = c.S2;
                            c.RA = 2147633608u;
                            func_80024A90(c, m);
                            c.V0 = a.ReadU32(c.GP + 1504);
                            a.WriteU16(c.V0 + 192, (ushort)c.S0);
                            Gte.WriteControl(26, c.S0);
                            goto L5;
                        }

                        // Type 1048576 does the same as type 524288 but uses 220.
                        c.V0 = a.ReadU32(c.GP + 1504);
                        c.S0 = a.ReadU16(c.V0 + 192);
                        c.V1 = 220u;
                        a.WriteU16(c.V0 + 192, (ushort)c.V1);
                        Gte.WriteControl(26, c.V1);
                        c.A0 = c.S2;
                        c.RA = 2147633664u;
                        func_80024A90(c, m);
                        c.V0 = a.ReadU32(c.GP + 1504);
                        a.WriteU16(c.V0 + 192, (ushort)c.S0);
                        Gte.WriteControl(26, c.S0);
                        goto L5;
                        // Type 2097152 calls func_80025260.
                        L2: ;
                        c.A0 = 528482304u;
                        c.A0 = a.ReadU32(c.A0 + 8);
                        c.A0 = c.A0 + 160;
                        c.RA = 2147633704u;
                        func_80025260(c, m);
                        goto L5;
                        // Type 4194304 calls func_8002A924.
                        L3: ;
                        c.A0 = 528482304u;
                        c.A0 = a.ReadU32(c.A0 + 8);
                        c.A0 = c.A0 + 160;
                        c.RA = 2147633728u;
                        func_8002A924(c, m);
                        goto L5;
                        // Type 16777216 calls func_8002CBD0.
                        L4: ;
                        c.A0 = 528482304u;
                        c.A0 = a.ReadU32(c.A0 + 8);
                        c.A0 = c.A0 + 160;
                        c.RA = 2147633752u;
                        func_8002CBD0(c, m);
                        goto L5;
                    }

                    // Flag 16 sets flag 32, so the next pass unlinks the node; flag 8 alone leaves
                    // the flags unchanged.
                    if (c.V0 == 0u)
                    {
                        c.V0 = c.V1 | 32u;
                    }
                    else
                    {
                        c.V0 = c.V1 | 32u;
                        a.WriteU32(c.A0 + 4, c.V0);
                    }
                }

                L5: ;
                // The cursor moves to the saved next pointer, and the loop ends when it is zero.
                a.WriteU32(c.GP + 1120, c.S1);
            } while (c.S1 != 0u);
        }

        c.RA = a.ReadU32(c.SP + 60);
        c.S2 = a.ReadU32(c.SP + 56);
        c.S1 = a.ReadU32(c.SP + 52);
        c.S0 = a.ReadU32(c.SP + 48);
        c.SP = c.SP + 64;
    }

    /// <summary>
    /// Forwards the same context and memory to CullPatch.func_80024A90.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80024A90(CpuContext c, IMemory m)
    {
        CullPatch.func_80024A90(c, m);
    }

    /// <summary>
    /// Forwards the same context and memory to CullPatch.func_80025260.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80025260(CpuContext c, IMemory m)
    {
        CullPatch.func_80025260(c, m);
    }
}
