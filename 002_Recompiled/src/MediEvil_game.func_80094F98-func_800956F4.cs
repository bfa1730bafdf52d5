/*
 * Builds, registers, steps and removes objects kept in a circular doubly linked list whose
 * sentinel sits at a fixed global address; the word at GP+1976 names the current object.
 * func_80094F98 reads a descriptor and fills an item buffer, either through func_8005B078 or by
 * scanning a global entry array. It can split the items into groups by a value looked up in a
 * halfword table, then allocates one block holding a header, a user area and one record per group,
 * links it at the list tail and runs an optional callback. func_80095618 fills a static
 * descriptor, creates an object from it and primes the per-item fields that func_800956F4 advances
 * on each call, while func_800955A0 runs an optional hook, unlinks the object and releases it.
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
    /// Takes a descriptor in A0, kept in FP: word 0 is a flag set, the halfword at +4 is the
    /// maximum item count, the halfword at +24 is the user-area size and the halfword at +26 is the
    /// item stride. Returns the new object in V0. Three scratch buffers live in stack slots: SP+40
    /// holds count*8 bytes of item slots, SP+48 holds 1600 bytes of distinct values, and SP+44
    /// holds a 2-byte-per-item group index map or 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80094F98(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        // Reserves a 104-byte frame and saves FP, RA and S0–S7 so the caller gets them back in the
        // epilogue.
        c.SP = c.SP - 104;
        memory.WriteU32(c.SP + 96, c.FP);
        c.FP = c.A0;
        c.V0 = 2148466688u;
        memory.WriteU32(c.SP + 64, c.S0);
        c.S0 = c.V0 - 4508;
        memory.WriteU32(c.SP + 100, c.RA);
        memory.WriteU32(c.SP + 92, c.S7);
        memory.WriteU32(c.SP + 88, c.S6);
        memory.WriteU32(c.SP + 84, c.S5);
        memory.WriteU32(c.SP + 80, c.S4);
        memory.WriteU32(c.SP + 76, c.S3);
        memory.WriteU32(c.SP + 72, c.S2);
        memory.WriteU32(c.SP + 68, c.S1);
        c.T2 = memory.ReadU32(c.S0 + 24);
        c.A1 = 0u;
        memory.WriteU32(c.SP + 52, c.T2);
        c.A0 = (uint)(short)memory.ReadU16(c.FP + 4u);
        c.V0 = memory.ReadU32(c.T2 + 108u);
        // The structure at +108 supplies the table parameters used when grouping: byte +0 is a row
        // width (S2), byte +4 is a shift (S1) and word +8 is the halfword table base (S3).
        c.S1 = memory.ReadU8(c.V0 + 4u);
        c.S3 = memory.ReadU32(c.V0 + 8u);
        c.S2 = memory.ReadU8(c.V0 + 0u);
        // The signed count is multiplied by 8 to give one 8-byte slot per item; for example, a
        // count of 20 requests 160 bytes from func_800A403C.
        c.A0 = (c.A0 << 3);
        c.RA = 0x80094FFC;
        func_800A403C(c, m);
        // A fixed 1600-byte buffer (800 halfwords) receives the distinct table values when flag 4
        // is set.
        c.A0 = 1600u;
        c.A1 = 0u;
        memory.WriteU32(c.SP + 40, c.V0);
        c.RA = 0x8009500C;
        func_800A403C(c, m);
        c.A0 = 0u;
        c.A1 = c.A0;
        c.A2 = c.A0;
        c.A3 = c.A0;
        c.V1 = memory.ReadU32(c.FP + 0u);
        memory.WriteU32(c.SP + 48, c.V0);
        // When neither 512 nor 1024 (mask 1536) is set, func_8005B078 fills the slot buffer;
        // otherwise control falls through to the array scan below.
        c.V0 = c.V1 & 1536u;
        if(c.V0 != 0)
        {
            c.T0 = c.A0;
        }
        else
        {
            c.T0 = c.A0;
            // Builds func_8005B078's option mask in A0. Flag 8 adds 16 and passes the signed
            // halfword at +6 in A3. Flag 16 adds 2 with the halfword at +8 in A2. Flag 32 adds 1,
            // replaces A2 with the signed halfword at +10 and points A1 at descriptor+16, and also
            // adds 0x80 when 256 is set.
            c.V0 = c.V1 & 8u;
            if(c.V0 == 0u)
            {
                c.V0 = c.V1 & 16u;
            }
            else
            {
                c.V0 = c.V1 & 16u;
                c.A0 = 16u;
                c.A3 = (uint)(short)memory.ReadU16(c.FP + 6u);
            }
            if(c.V0 == 0u)
            {
                c.V0 = c.V1 & 32u;
            }
            else
            {
                c.V0 = c.V1 & 32u;
                c.A0 = c.A0 | 0x2;
                c.A2 = memory.ReadU16(c.FP + 8u);
            }
            if(c.V0 == 0u)
            {
                c.V0 = c.V1 & 256u;
            }
            else
            {
                c.V0 = c.V1 & 256u;
                c.A0 = c.A0 | 0x1;
                c.A2 = (uint)(short)memory.ReadU16(c.FP + 10u);
                if(c.V0 == 0u)
                {
                    c.A1 = c.FP + 16u;
                }
                else
                {
                    c.A1 = c.FP + 16u;
                    c.A0 = c.A0 | 0x80;
                }
            }
            // Flag 64 adds 0x20 and passes the signed halfword at +12 as the first stack argument,
            // 128 adds 8 and 2048 adds 0x200; 0x40 is always added.
            c.V1 = memory.ReadU32(c.FP + 0u);
            c.V0 = c.V1 & 64u;
            if(c.V0 == 0u)
            {
                c.V0 = c.V1 & 128u;
            }
            else
            {
                c.V0 = c.V1 & 128u;
                c.A0 = c.A0 | 0x20;
                c.T0 = (uint)(short)memory.ReadU16(c.FP + 12u);
            }
            if(c.V0 == 0u)
            {
                c.V0 = c.V1 & 2048u;
            }
            else
            {
                c.V0 = c.V1 & 2048u;
                c.A0 = c.A0 | 0x8;
            }
            if(c.V0 != 0u)
            {
                c.A0 = c.A0 | 0x200;
            }
            // The stack arguments are the +12 value, two zeros, the slot buffer and the item
            // count.
            c.T2 = memory.ReadU32(c.SP + 40);
            memory.WriteU32(c.SP + 16, c.T0);
            memory.WriteU32(c.SP + 20, 0u);
            memory.WriteU32(c.SP + 24, 0u);
            memory.WriteU32(c.SP + 28, c.T2);
            c.V0 = (uint)(short)memory.ReadU16(c.FP + 4u);
            c.A0 = c.A0 | 0x40;
            memory.WriteU32(c.SP + 32, c.V0);
            c.RA = 0x800950C8;
            func_8005B078(c, m);
            // Only the sign-extended upper halfword of the result is taken as the number of filled
            // slots; for example, 0x00050000 gives 5.
            c.S7 = (uint)((int)c.V0 >> 16);
            goto L3;
        }
        // Scan path: the limit is the halfword at +16 of the structure reached via S0+24 then
        // +100. It is halved under flag 1024 because each step then also passes over a
        // neighbouring entry. For example, 40 becomes 20.
        c.V0 = c.V1 & 1024u;
        if(c.V0 != 0u)
        {
            c.V0 = memory.ReadU32(c.S0 + 24u);
            c.V0 = memory.ReadU32(c.V0 + 100u);
            c.V0 = memory.ReadU16(c.V0 + 16u);
            c.S7 = (uint)(short)memory.ReadU16(c.FP + 4u);
            c.V1 = (c.V0 >> 1);
        }
        else
        {
            c.V0 = memory.ReadU32(c.S0 + 24u);
            c.V0 = memory.ReadU32(c.V0 + 100u);
            c.S7 = (uint)(short)memory.ReadU16(c.FP + 4u);
            c.V1 = memory.ReadU16(c.V0 + 16u);
        }
        // The descriptor count is clamped to that limit; for example, a count of 30 against a
        // limit of 20 gives 20.
        c.V0 = ((int)c.V1 < (int)c.S7) ? 1u : 0u;
        if(c.V0 == 0u)
        {
            c.V0 = 2148466688u;
        }
        else
        {
            c.V0 = 2148466688u;
            c.S7 = c.V1;
        }
        // V0-4484 is the same word as S0+24, so A0 starts at the entry array stored at +24 of that
        // structure. A2 counts kept entries and A1 counts skipped ones.
        c.V0 = memory.ReadU32(c.V0 - 4484u);
        c.A2 = 0u;
        c.V0 = memory.ReadU32(c.V0 + 100u);
        c.A0 = memory.ReadU32(c.V0 + 24u);
        if((int)c.S7 <= 0)
        {
            c.A1 = c.A2;
        }
        else
        {
            c.A1 = c.A2;
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = memory.ReadU32(c.FP + 0u);
                c.V0 = c.V0 & 2048u;
                // With flag 2048, an entry whose signed halfword at +6 is zero is skipped.
                if(c.V0 != 0u)
                {
                    c.V0 = (uint)(short)memory.ReadU16(c.A0 + 6u);
                    if(c.V0 == 0u)
                    {
                        goto L0;
                    }
                }
                c.V0 = memory.ReadU32(c.FP + 0u);
                // Without flag 4096, every remaining entry is kept. With it, the halfword at +4
                // must lie in the signed range -10312..2710: adding 10312 and masking to 16 bits
                // maps that range onto 0..13022. For example, 0 gives 10312 and is kept, while
                // 3000 gives 13312 and is skipped.
                c.V0 = c.V0 & 4096u;
                if(c.V0 == 0u)
                {
                    c.V0 = c.A2;
                    goto L1;
                }
                c.V0 = c.A2;
                c.V0 = memory.ReadU16(c.A0 + 4u);
                c.V0 = c.V0 + 10312u;
                c.V0 = c.V0 & 65535u;
                c.V0 = (c.V0 < 13023u) ? 1u : 0u;
                if(c.V0 != 0u)
                {
                    c.V0 = c.A2;
                    goto L1;
                }
                c.V0 = c.A2;
            // Skipped: moves past the entry and counts it.
            L0:
                c.A0 = c.A0 + 8u;
                c.A1 = c.A1 + 1u;
                goto L2;
            L1:
                c.A2 = c.A2 + 1u;
                c.V0 = (c.V0 << 16);
                c.T2 = memory.ReadU32(c.SP + 40);
                c.V0 = (uint)((int)c.V0 >> 13);
                c.V0 = c.V0 + c.T2;
                memory.WriteU32(c.V0, c.A0);
                c.A0 = c.A0 + 8u;
            L2:
                c.V0 = memory.ReadU32(c.FP + 0u);
                c.V0 = c.V0 & 1024u;
                if(c.V0 == 0u)
                {
                    c.V1 = (c.A2 << 16);
                }
                else
                {
                    c.V1 = (c.A2 << 16);
                    c.A0 = c.A0 + 8u;
                }
                // The loop ends once kept plus skipped reach the clamped limit, so fewer than the
                // limit may be kept.
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V0 = (c.A1 << 16);
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V1 = c.V1 + c.V0;
                c.V1 = ((int)c.V1 < (int)c.S7) ? 1u : 0u;
            } while(c.V1 != 0u);
        }
        // S7 becomes the number of kept entries, the same meaning it has after the func_8005B078
        // path.
        c.V0 = (c.A1 << 16);
        c.V0 = (uint)((int)c.V0 >> 16);
        c.S7 = c.S7 - c.V0;
    L3:
        c.V0 = memory.ReadU32(c.FP + 0u);
        c.V0 = c.V0 & 4u;
        if(c.V0 == 0u)
        {
            c.A1 = 0u;
        }
        else
        {
            c.A1 = 0u;
            c.S6 = c.A1;
            c.A0 = (uint)(short)memory.ReadU16(c.FP + 4u);
            c.S4 = c.S7;
            c.A0 = (c.A0 << 1);
            c.RA = 0x80095224;
            func_800A403C(c, m);
            memory.WriteU32(c.SP + 44, c.V0);
            c.T0 = memory.ReadU32(c.SP + 40);
            if((int)c.S4 <= 0)
            {
                c.A3 = c.V0;
                goto L6;
            }
            c.A3 = c.V0;
            c.T1 = 32768u;
            c.A2 = memory.ReadU32(c.SP + 48);
            while(true)
            {
                Interrupts.Poll(c, m);
                // Each slot's first word is read as an entry pointer. Its halfwords at +4 and +0
                // are biased by 32768 and shifted right by S1, then combined as row*S2 + column to
                // index the halfword table at S3. For example, with shift 10 and width 64, +0 = 0
                // and +4 = 1024 give column 32 and row 33, so entry 2144 at byte offset 4288.
                c.V1 = memory.ReadU32(c.T0 + 0u);
                c.V0 = (uint)(short)memory.ReadU16(c.V1 + 4u);
                c.V0 = c.V0 + c.T1;
                c.V0 = (uint)((int)c.V0 >> ((int)c.S1 & 31));
                long product = (long)(int)c.V0 * (long)(int)c.S2;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.V0 = (uint)(short)memory.ReadU16(c.V1 + 0u);
                c.S0 = c.S6 - 1u;
                c.V0 = c.V0 + c.T1;
                c.V0 = (uint)((int)c.V0 >> ((int)c.S1 & 31));
                c.T2 = c.LO;
                c.V0 = c.V0 + c.T2;
                c.V0 = c.V0 << 1;
                c.V0 = c.V0 + c.S3;
                c.A1 = memory.ReadU16(c.V0 + 0u);
                // Searches the distinct values from newest to oldest for an equal signed value; on
                // a match, S0 holds its index.
                if((int)c.S0 >= 0)
                {
                    c.V0 = (c.A1 << 16);
                    c.A0 = (uint)((int)c.V0 >> 16);
                    c.T2 = memory.ReadU32(c.SP + 48);
                    c.V0 = (c.S0 << 1);
                    c.V1 = c.V0 + c.T2;
                    while(true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = (uint)(short)memory.ReadU16(c.V1 + 0u);
                        if(c.V0 == c.A0)
                        {
                            goto L4;
                        }
                        c.S0 = c.S0 - 1u;
                        if((int)c.S0 < 0)
                        {
                            break;
                        }
                        c.V1 = c.V1 - 2u;
                    }
                    c.V1 = c.V1 - 2u;
                L4:
                    if((int)c.S0 >= 0)
                    {
                        goto L5;
                    }
                }
                // With no match, the value is appended to the distinct list and receives the next
                // group index.
                c.S0 = c.S6;
                memory.WriteU16(c.A2 + 0, (ushort)c.A1);
                c.A2 = c.A2 + 2u;
                c.S6 = c.S6 + 1u;
            L5:
                memory.WriteU16(c.A3 + 0, (ushort)c.S0);
                c.S4 = c.S4 - 1u;
                c.T0 = c.T0 + 8u;
                if((int)c.S4 <= 0)
                {
                    break;
                }
                c.A3 = c.A3 + 2u;
            }
            c.A3 = c.A3 + 2u;
            goto L6;
        }
        // Without flag 4, all items form one group and there is no index map.
        memory.WriteU32(c.SP + 44, 0u);
        c.S6 = 1u;
    L6:
        c.A0 = memory.ReadU16(c.FP + 26u);
        c.V0 = (c.A0 < 9u) ? 1u : 0u;
        if(c.V0 != 0u)
        {
            c.V1 = 8u;
        }
        else
        {
            c.V1 = 8u;
            c.V1 = c.A0;
        }
        c.V0 = (c.V1 << 16);
        c.V0 = (uint)((int)c.V0 >> 16);
        // Block size is the user area at +24, plus a 24-byte header, plus 12 bytes per group, plus
        // stride times item count. For example, 32 + 24 + 2*12 + 8*5 = 120 bytes.
        long stride = (long)(int)c.V0 * (long)(int)c.S7;
        c.LO = (uint)stride;
        c.HI = (uint)(stride >> 32);
        c.A1 = 0u;
        c.S0 = (c.S6 << 1);
        memory.WriteU32(c.SP + 56, c.V0);
        c.V0 = c.S0 + c.S6;
        c.V0 = (c.V0 << 2);
        c.A0 = (uint)(short)memory.ReadU16(c.FP + 24u);
        c.V0 = c.V0 + 24u;
        c.A0 = c.A0 + c.V0;
        c.T2 = c.LO;
        c.A0 = c.A0 + c.T2;
        c.RA = 0x8009533C;
        func_800A403C(c, m);
        // The sentinel keeps its next link at +0 and its previous link at +4. The block is spliced
        // in before it, at the list tail, by updating the old tail's next link, both links of the
        // block and the sentinel's previous link.
        c.V1 = 2148466688u;
        c.V1 = c.V1 + 6404u;
        c.A0 = memory.ReadU32(c.V1 + 4u);
        memory.WriteU32(c.A0 + 0, c.V0);
        c.T2 = memory.ReadU32(c.SP + 48);
        c.A0 = memory.ReadU32(c.V1 + 4u);
        c.S0 = c.S0 + c.T2;
        memory.WriteU32(c.SP + 60, c.S0);
        memory.WriteU32(c.V0 + 0, c.V1);
        memory.WriteU32(c.V0 + 4, c.A0);
        memory.WriteU32(c.V1 + 4u, c.V0);
        c.V1 = memory.ReadU32(c.FP + 0u);
        // Header: +8 takes the descriptor flags with bit 0 set, +12 the descriptor, and +16 the
        // payload start at +24; +20 is filled after the records are built.
        c.A0 = c.V0 + 24u;
        memory.WriteU32(c.V0 + 12, c.FP);
        memory.WriteU32(c.V0 + 16, c.A0);
        c.V1 = c.V1 | 0x1;
        memory.WriteU32(c.V0 + 8, c.V1);
        c.A2 = (uint)(short)memory.ReadU16(c.FP + 24u);
        // GP+1976 now names the new object, which the callback and func_800956F4 read.
        memory.WriteU32(c.GP + 1976u, c.V0);
        c.A1 = 0u;
        c.RA = 0x80095394;
        // func_8002348C receives the payload start, 0 and the user-area size.
        func_8002348C(c, m);
        c.A1 = 0u;
        c.V0 = memory.ReadU32(c.GP + 1976u);
        c.V1 = (uint)(short)memory.ReadU16(c.FP + 24u);
        c.V0 = memory.ReadU32(c.V0 + 16u);
        c.A0 = 2148466688u;
        // Group records start right after the user area.
        c.S5 = c.V0 + c.V1;
        // Builds one record per group, from the highest group index down to 0. Each record holds a
        // link to the previously written record at +0 (0 for the first), a table pointer at +4, an
        // item count at +8, and items from +12 spaced by the stride.
        while(true)
        {
            Interrupts.Poll(c, m);
            c.T2 = memory.ReadU32(c.SP + 60);
            c.S6 = c.S6 - 1u;
            c.T2 = c.T2 - 2u;
            memory.WriteU32(c.SP + 60, c.T2);
            memory.WriteU32(c.S5 + 0, c.A1);
            c.V0 = memory.ReadU32(c.FP + 0u);
            c.V0 = c.V0 & 4u;
            if(c.V0 == 0u)
            {
                c.S2 = c.S5 + 12u;
            }
            else
            {
                c.S2 = c.S5 + 12u;
                c.T2 = memory.ReadU32(c.SP + 52);
                c.S4 = 0u;
                // The +4 pointer is the table header's word at +12 plus 8 bytes per distinct
                // value.
                c.V0 = memory.ReadU32(c.T2 + 108u);
                c.T2 = memory.ReadU32(c.SP + 60);
                c.S0 = c.S7 - 1u;
                c.V1 = (uint)(short)memory.ReadU16(c.T2 + 0u);
                c.V0 = memory.ReadU32(c.V0 + 12u);
                c.V1 = (c.V1 << 3);
                c.V0 = c.V0 + c.V1;
                if((int)c.S0 >= 0)
                {
                    memory.WriteU32(c.S5 + 4, c.V0);
                    c.T2 = memory.ReadU32(c.SP + 40);
                    c.V0 = (c.S0 << 3);
                    c.S1 = c.V0 + c.T2;
                    c.T2 = memory.ReadU32(c.SP + 44);
                    c.V0 = (c.S0 << 1);
                    c.S3 = c.V0 + c.T2;
                    // Walks the items last to first and takes only those whose index equals this
                    // group. Under flag 4096 it stores the item's 16-bit position in the global
                    // entry array (pointer difference divided by 8); otherwise it calls
                    // func_800234C4 with the record position, the slot address and 8.
                    while(true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = (uint)(short)memory.ReadU16(c.S3 + 0u);
                        if(c.V0 == c.S6)
                        {
                            c.V0 = memory.ReadU32(c.FP + 0u);
                            c.V0 = c.V0 & 4096u;
                            if(c.V0 == 0u)
                            {
                                c.S4 = c.S4 + 1u;
                            }
                            else
                            {
                                c.S4 = c.S4 + 1u;
                                c.T2 = 2148466688u;
                                c.T2 = c.T2 - 4508u;
                                c.V0 = memory.ReadU32(c.T2 + 24u);
                                c.V1 = memory.ReadU32(c.V0 + 100u);
                                c.V0 = memory.ReadU32(c.S1 + 0u);
                                c.V1 = memory.ReadU32(c.V1 + 24u);
                                c.V0 = c.V0 - c.V1;
                                c.V0 = (uint)((int)c.V0 >> 3);
                                memory.WriteU16(c.S2 + 0, (ushort)c.V0);
                                goto L7;
                            }
                            c.A0 = c.S2;
                            c.A1 = c.S1;
                            c.A2 = 8u;
                            c.RA = 0x8009547C;
                            func_800234C4(c, m);
                        L7:
                            c.T2 = memory.ReadU32(c.SP + 56);
                            c.S2 = c.S2 + c.T2;
                        }
                        c.S1 = c.S1 - 8u;
                        c.S0 = c.S0 - 1u;
                        if((int)c.S0 < 0)
                        {
                            break;
                        }
                        c.S3 = c.S3 - 2u;
                    }
                    c.S3 = c.S3 - 2u;
                    memory.WriteU32(c.S5 + 8, c.S4);
                    goto L9;
                }
                memory.WriteU32(c.S5 + 4, c.V0);
                goto L8;
            }
            // Single group: with a zero +26 the stride is 8, so one func_800234C4 call covers all
            // S7 slots at S7*8 bytes. Otherwise each slot is passed separately and spaced by the
            // stride.
            memory.WriteU32(c.S5 + 4, 0u);
            c.V0 = (uint)(short)memory.ReadU16(c.FP + 26u);
            if(c.V0 != 0u)
            {
                c.S4 = c.S7;
            }
            else
            {
                c.S4 = c.S7;
                c.A0 = c.S2;
                c.A1 = memory.ReadU32(c.SP + 40);
                c.A2 = (c.S4 << 3);
                c.RA = 0x800954C4;
                func_800234C4(c, m);
                memory.WriteU32(c.S5 + 8, c.S4);
                goto L9;
            }
            c.S0 = c.S4 - 1u;
            if((int)c.S0 < 0)
            {
                c.V0 = (c.S0 << 3);
            }
            else
            {
                c.V0 = (c.S0 << 3);
                c.T2 = memory.ReadU32(c.SP + 40);
                c.S1 = c.V0 + c.T2;
                while(true)
                {
                    Interrupts.Poll(c, m);
                    c.A0 = c.S2;
                    c.A1 = c.S1;
                    c.A2 = 8u;
                    c.RA = 0x800954F4;
                    func_800234C4(c, m);
                    c.T2 = memory.ReadU32(c.SP + 56);
                    c.S1 = c.S1 - 8u;
                    c.S0 = c.S0 - 1u;
                    if((int)c.S0 < 0)
                    {
                        break;
                    }
                    c.S2 = c.S2 + c.T2;
                }
                c.S2 = c.S2 + c.T2;
            }
        L8:
            memory.WriteU32(c.S5 + 8, c.S4);
        L9:
            c.A1 = c.S5;
            if(c.S6 == 0u)
            {
                break;
            }
            c.S5 = c.S2;
        }
        c.S5 = c.S2;
        c.V0 = memory.ReadU32(c.GP + 1976u);
        // Header +20 points at the last record written, the one for group 0, and its +0 links lead
        // back through the rest.
        memory.WriteU32(c.V0 + 20, c.A1);
        // The scratch buffers go to func_800A42B4, the routine func_800955A0 applies to an
        // unlinked object; the index map goes only if it was allocated.
        c.T2 = memory.ReadU32(c.SP + 44);
        if(c.T2 != 0u)
        {
            c.A0 = c.T2;
            c.RA = 0x8009553C;
            func_800A42B4(c, m);
        }
        c.A0 = memory.ReadU32(c.SP + 48);
        c.RA = 0x80095548;
        func_800A42B4(c, m);
        c.A0 = memory.ReadU32(c.SP + 40);
        c.RA = 0x80095554;
        func_800A42B4(c, m);
        // A nonzero descriptor word at +28 is called through the dispatcher while the new object
        // is current.
        c.V0 = memory.ReadU32(c.FP + 28u);
        if(c.V0 != 0u)
        {
            c.RA = 0x8009556C;
            Dispatcher.Call(c, m, c.V0);
        }
        // The result is reread from GP+1976 after the callback.
        c.V0 = memory.ReadU32(c.GP + 1976u);
        c.RA = memory.ReadU32(c.SP + 100);
        c.FP = memory.ReadU32(c.SP + 96);
        c.S7 = memory.ReadU32(c.SP + 92);
        c.S6 = memory.ReadU32(c.SP + 88);
        c.S5 = memory.ReadU32(c.SP + 84);
        c.S4 = memory.ReadU32(c.SP + 80);
        c.S3 = memory.ReadU32(c.SP + 76);
        c.S2 = memory.ReadU32(c.SP + 72);
        c.S1 = memory.ReadU32(c.SP + 68);
        c.S0 = memory.ReadU32(c.SP + 64);
        c.SP = c.SP + 104;
    }
    /// <summary>
    /// Removes an object. If its descriptor's word at +36 is nonzero, that word is called with
    /// GP+1976 temporarily set to the object. The object is then unlinked through its +0 and +4
    /// links and passed to func_800A42B4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800955A0(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.SP = c.SP - 32;
        memory.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        memory.WriteU32(c.SP + 24, c.RA);
        memory.WriteU32(c.SP + 16, c.S0);
        c.V0 = memory.ReadU32(c.S1 + 12u);
        c.V0 = memory.ReadU32(c.V0 + 36u);
        if(c.V0 != 0)
        
        {
            // Saving and restoring GP+1976 lets the hook see this object as current without
            // changing the caller's current object.
            c.S0 = memory.ReadU32(c.GP + 1976u);
            memory.WriteU32(c.GP + 1976u, c.S1);
            c.RA = 0x800955DC;
            Dispatcher.Call(c, m, c.V0);
            memory.WriteU32(c.GP + 1976u, c.S0);
        }
        c.V1 = memory.ReadU32(c.S1 + 4u);
        c.V0 = memory.ReadU32(c.S1 + 0u);
        memory.WriteU32(c.V1 + 0, c.V0);
        c.V1 = memory.ReadU32(c.S1 + 0u);
        c.V0 = memory.ReadU32(c.S1 + 4u);
        c.A0 = c.S1;
        memory.WriteU32(c.V1 + 4, c.V0);
        c.RA = 0x80095604;
        func_800A42B4(c, m);
        c.RA = memory.ReadU32(c.SP + 24);
        c.S1 = memory.ReadU32(c.SP + 20);
        c.S0 = memory.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }
    /// <summary>
    /// Writes A0–A3 into fields +16, +18, +20 and +10 of a static descriptor and creates an object
    /// from it. The second and third stack arguments go to payload +16 and +20, and the counter at
    /// payload +24 is cleared. func_8005C054 then receives the first words of items 0–2 of the last
    /// record, the first stack argument and the payload.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80095618(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.SP = c.SP - 40;
        memory.WriteU32(c.SP + 32, c.S2);
        // The caller's stack arguments sit above this 40-byte frame at SP+56, +60 and +64.
        c.S2 = memory.ReadU32(c.SP + 56);
        memory.WriteU32(c.SP + 24, c.S0);
        c.S0 = memory.ReadU32(c.SP + 60);
        c.V0 = 2148401152u;
        memory.WriteU32(c.SP + 28, c.S1);
        c.S1 = memory.ReadU32(c.SP + 64);
        c.V0 = c.V0 + 1276u;
        memory.WriteU32(c.SP + 36, c.RA);
        memory.WriteU16(c.V0 + 16, (ushort)c.A0);
        c.A0 = c.V0;
        memory.WriteU16(c.A0 + 18, (ushort)c.A1);
        memory.WriteU16(c.A0 + 20, (ushort)c.A2);
        memory.WriteU16(c.A0 + 10, (ushort)c.A3);
        c.RA = 0x80095658;
        func_80094F98(c, m);
        c.V1 = memory.ReadU32(c.V0 + 16u);
        memory.WriteU32(c.V1 + 16, c.S0);
        memory.WriteU32(c.V1 + 20, c.S1);
        memory.WriteU32(c.V1 + 24, 0u);
        c.S1 = memory.ReadU32(c.V0 + 20u);
        memory.WriteU32(c.SP + 16, c.V1);
        // Items are taken to be 32 bytes apart, so +12, +44 and +76 are the first words of items
        // 0, 1 and 2; the loop lines up with the items only when the descriptor stride is 32.
        c.S0 = c.S1 + 12u;
        c.A0 = memory.ReadU32(c.S1 + 12u);
        c.A1 = memory.ReadU32(c.S0 + 32u);
        c.A2 = memory.ReadU32(c.S0 + 64u);
        c.A3 = c.S2;
        c.RA = 0x8009568C;
        func_8005C054(c, m);
        c.A0 = memory.ReadU32(c.S1 + 8u);
        if((int)c.A0 > 0)
        {
            // For each item, the word at +0 of its target goes to item+8 and the target's halfword
            // at +4 goes to item+12. The accumulators at +16, +20 and +24 are zeroed.
            c.V1 = c.S1 + 36u;
            while(true)
            {
                Interrupts.Poll(c, m);
                c.V0 = memory.ReadU32(c.S0 + 0u);
                c.V0 = memory.ReadU32(c.V0 + 0u);
                memory.WriteU32(c.V1 - 16, c.V0);
                c.V0 = memory.ReadU32(c.S0 + 0u);
                c.A0 = c.A0 - 1u;
                c.V0 = memory.ReadU16(c.V0 + 4u);
                c.S0 = c.S0 + 32u;
                memory.WriteU32(c.V1 - 8, 0u);
                memory.WriteU32(c.V1 - 4, 0u);
                memory.WriteU32(c.V1 + 0, 0u);
                memory.WriteU16(c.V1 - 12, (ushort)c.V0);
                if((int)c.A0 <= 0)
                {
                    break;
                }
                c.V1 = c.V1 + 32u;
            }
            c.V1 = c.V1 + 32u;
        }
        c.RA = memory.ReadU32(c.SP + 36);
        c.S2 = memory.ReadU32(c.SP + 32);
        c.S1 = memory.ReadU32(c.SP + 28);
        c.S0 = memory.ReadU32(c.SP + 24);
        c.SP = c.SP + 40;
    }
    /// <summary>
    /// Steps the current object. Three func_8005AF44 calls each take payload +20, one of payload
    /// +0, +4 or +8, payload +16 and the counter at payload +24, and return deltas that are added
    /// to each item's accumulators in the last record. Each target's three halfwords are then
    /// rewritten from the saved bases. When the incremented counter equals payload +16, bit value 2
    /// is set in the object's flags.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800956F4(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.V0 = memory.ReadU32(c.GP + 1976u);
        c.SP = c.SP - 40;
        memory.WriteU32(c.SP + 36, c.RA);
        memory.WriteU32(c.SP + 32, c.S4);
        memory.WriteU32(c.SP + 28, c.S3);
        memory.WriteU32(c.SP + 24, c.S2);
        memory.WriteU32(c.SP + 20, c.S1);
        memory.WriteU32(c.SP + 16, c.S0);
        c.S0 = memory.ReadU32(c.V0 + 16u);
        c.S1 = memory.ReadU32(c.V0 + 20u);
        c.A0 = memory.ReadU32(c.S0 + 20u);
        c.A1 = memory.ReadU32(c.S0 + 0u);
        c.A2 = memory.ReadU32(c.S0 + 16u);
        c.A3 = memory.ReadU32(c.S0 + 24u);
        c.S2 = c.S1 + 12u;
        c.RA = 0x80095734;
        func_8005AF44(c, m);
        c.A0 = memory.ReadU32(c.S0 + 20u);
        c.A1 = memory.ReadU32(c.S0 + 4u);
        c.A2 = memory.ReadU32(c.S0 + 16u);
        c.A3 = memory.ReadU32(c.S0 + 24u);
        c.S4 = c.V0;
        c.RA = 0x8009574C;
        func_8005AF44(c, m);
        c.A0 = memory.ReadU32(c.S0 + 20u);
        c.A1 = memory.ReadU32(c.S0 + 8u);
        c.A2 = memory.ReadU32(c.S0 + 16u);
        c.A3 = memory.ReadU32(c.S0 + 24u);
        c.S3 = c.V0;
        c.RA = 0x80095764;
        func_8005AF44(c, m);
        c.A3 = memory.ReadU32(c.S1 + 8u);
        if((int)c.A3 <= 0)
        {
            c.T0 = c.V0;
        }
        else
        {
            c.T0 = c.V0;
            c.A2 = c.S1 + 24u;
            while(true)
            {
                Interrupts.Poll(c, m);
                // A2 is item+12. The saved halfwords at item+8, +10 and +12 are added to the
                // signed halfwords at +18, +22 and +26 inside the accumulators and written to
                // target +0, +2 and +4. For example, a base of 100 with -2 at +18 writes 98.
                c.A3 = c.A3 - 1u;
                c.A1 = memory.ReadU32(c.S2 + 0u);
                c.V0 = memory.ReadU32(c.A2 + 4u);
                c.V1 = memory.ReadU32(c.A2 + 8u);
                c.V0 = c.V0 + c.S4;
                memory.WriteU32(c.A2 + 4, c.V0);
                c.V0 = memory.ReadU32(c.A2 + 12u);
                c.A0 = (uint)(short)memory.ReadU16(c.A2 + 6u);
                c.V1 = c.V1 + c.S3;
                memory.WriteU32(c.A2 + 8, c.V1);
                c.V1 = memory.ReadU16(c.A2 - 4u);
                c.V0 = c.V0 + c.T0;
                c.V1 = c.V1 + c.A0;
                memory.WriteU32(c.A2 + 12, c.V0);
                memory.WriteU16(c.A1 + 0, (ushort)c.V1);
                c.V1 = (uint)(short)memory.ReadU16(c.A2 + 10u);
                c.V0 = memory.ReadU16(c.A2 - 2u);
                c.S2 = c.S2 + 32u;
                c.V0 = c.V0 + c.V1;
                memory.WriteU16(c.A1 + 2, (ushort)c.V0);
                c.V1 = (uint)(short)memory.ReadU16(c.A2 + 14u);
                c.V0 = memory.ReadU16(c.A2 + 0u);
                c.A2 = c.A2 + 32u;
                c.V0 = c.V0 + c.V1;
                if((int)c.A3 <= 0)
                {
                    break;
                }
                memory.WriteU16(c.A1 + 4, (ushort)c.V0);
            }
            memory.WriteU16(c.A1 + 4, (ushort)c.V0);
        }
        // Only equality sets the flag, on the call that brings the counter to payload +16, for
        // example 30 against a limit of 30; the counter keeps rising after that.
        c.V0 = memory.ReadU32(c.S0 + 24u);
        c.V1 = memory.ReadU32(c.S0 + 16u);
        c.V0 = c.V0 + 1u;
        if(c.V0 != c.V1)
        {
            memory.WriteU32(c.S0 + 24, c.V0);
        }
        else
        {
            memory.WriteU32(c.S0 + 24, c.V0);
            c.V1 = memory.ReadU32(c.GP + 1976u);
            c.V0 = memory.ReadU32(c.V1 + 8u);
            c.V0 = c.V0 | 0x2;
            memory.WriteU32(c.V1 + 8, c.V0);
        }
        c.RA = memory.ReadU32(c.SP + 36);
        c.S4 = memory.ReadU32(c.SP + 32);
        c.S3 = memory.ReadU32(c.SP + 28);
        c.S2 = memory.ReadU32(c.SP + 24);
        c.S1 = memory.ReadU32(c.SP + 20);
        c.S0 = memory.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
    }
}
