/*
 * Maintains a doubly linked list of variable-size records, plus a lookup that fills three
 * halfwords at a fixed address. The list's head slot address is stored at GP+2056 and its count is
 * the halfword at GP+2060. func_800A39FC picks a record size from a five-entry table of code
 * addresses, allocates through func_800A403C, links the record at the front and fills its header.
 * func_800A3A7C, func_800A3A84, func_800A3AA8 and func_800A3AD4 repeat the tail of that path for
 * one size each and depend on the frame and S0–S2 that func_800A39FC set up. func_800A3864 unlinks
 * a record through the same next and back-slot fields and processes its entries, while the small
 * methods set flags or 16-bit fields on the object at offset 32.
 */
using System.Collections.Concurrent;
using System.Numerics;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// func_800A3658 never builds a frame, yet it ends by restoring RA and S0–S6 from SP+40..68 and
    /// popping 72 bytes. It therefore only works as the continuation of a caller that built that
    /// frame and left A2, A3, T1, S5 and S6 set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A3658(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // The element index is (A3 & 0xFFFF) * (T1 & 0xFFFF) + (S5 & 0xFFFF), a row-major lookup.
        // For A3=2, T1=10 and S5=3 the index is 23, so the halfword read is at [A2+12] + 46.
        c.V1 = (uint)(((int)c.A3) & 0xFFFF);
        c.V0 = (uint)(((int)c.T1) & 0xFFFF);
        {
            // The 64-bit product is split into LO and HI the way a signed multiply leaves them;
            // only LO is used afterwards.
            var tProd = (long)((int)c.V1) * (long)((int)c.V0);
            c.LO = (uint)tProd;
            c.HI = (uint)(tProd >> 32);
        }
        c.V0 = (uint)(((int)c.S5) & 0xFFFF);
        c.V1 = mem.ReadU32(c.A2 + 12);
        c.T3 = c.LO;
        c.V0 = c.T3 + c.V0;
        c.V0 = (uint)(c.V0 << 1);
        c.V0 = c.V0 + c.V1;
        // The halfword is sign-extended and then scaled by 24 (doubled, added to itself, shifted
        // left by 3) to pick a 24-byte record in the array at [[[S6+20]+20]+12]. Index 2 gives
        // offset 48.
        c.A0 = (uint)(short)mem.ReadU16(c.V0);
        c.V1 = mem.ReadU32(c.S6 + 20);
        c.V0 = (uint)(c.A0 << 1);
        c.V1 = mem.ReadU32(c.V1 + 20);
        c.V0 = c.V0 + c.A0;
        c.V1 = mem.ReadU32(c.V1 + 12);
        c.V0 = (uint)(c.V0 << 3);
        c.S1 = c.V1 + c.V0;
        c.S2 = 0u;
        // S2 and S3 start at zero. They change only when bit 0x20 of the halfword at S6+10 is set
        // and both the pointer table at [[S6+32]+32] and its entry for S5 are non-null.
        c.V0 = (uint)mem.ReadU16(c.S6 + 10);
        c.V0 = (uint)(((int)c.V0) & 32);
        c.S3 = c.S2;
        if (c.V0 != 0)
        {
            c.A0 = mem.ReadU32(c.S6 + 32);
            c.A1 = mem.ReadU32(c.A0 + 32);
            c.V1 = (uint)(((int)c.S5) & 0xFFFF);
            if (c.A1 != 0)
            {
                c.V0 = (uint)(((int)c.V1) << 2);
                c.V0 = c.V0 + c.A1;
                c.A1 = mem.ReadU32(c.V0);
                if (c.A1 != 0)
                {
                    c.V0 = mem.ReadU32(c.A0 + 20);
                    c.V0 = c.V0 + c.V1;
                    // The flag byte for the element comes from [[S6+32]+20] indexed by S5. Bit 2
                    // puts the entry in S2, otherwise bit 4 puts it in S3. With neither bit set,
                    // both stay zero and the plain copy path runs.
                    c.V1 = (uint)mem.ReadU8(c.V0);
                    c.V0 = (uint)(((int)c.V1) & 2);
                    if (c.V0 == 0)
                    {
                        c.V0 = (uint)(((int)c.V1) & 4);
                        if (c.V0 != 0)
                        {
                            c.S3 = c.A1;
                        }
                    }
                    else
                    {
                        c.V0 = (uint)(((int)c.V1) & 4);
                        c.S2 = c.A1;
                    }
                }
            }
        }
        // func_800A4E3C gets the record first and the entry second, with the buffer at (8064 <<
        // 16) + 96 as third argument. The S3 path passes the same two in the other order.
        if (c.S2 != 0)
        {
            c.A0 = c.S1;
            c.A1 = c.S2;
            c.S0 = 8064u << 16;
            c.S0 = c.S0 + 96;
            c.A2 = c.S0;
            // RA is set to the guest return address before each call, so the callee sees the link
            // value a jump-and-link would leave.
            c.RA = 0x800A3734u;
            func_800A4E3C(c, m);
            // The entry's halfwords at +20, +24 and +28 are staged at fixed +128..+132.
            // func_800A4880 reads that staging area as A1 and writes three results to SP+16, SP+20
            // and SP+24.
            c.V0 = (uint)mem.ReadU16(c.S2 + 20);
            c.A0 = c.S1;
            c.At = 8064u << 16;
            mem.WriteU16(c.At + 128, (ushort)c.V0);
            c.V0 = (uint)mem.ReadU16(c.S2 + 24);
            c.A1 = 8064u << 16;
            c.A1 = c.A1 + 128;
            c.At = 8064u << 16;
            mem.WriteU16(c.At + 130, (ushort)c.V0);
            c.V0 = (uint)mem.ReadU16(c.S2 + 28);
            c.At = 8064u << 16;
            mem.WriteU16(c.At + 132, (ushort)c.V0);
            c.A2 = (uint)(c.SP + 16);
            c.RA = 0x800A376Cu;
            func_800A4880(c, m);
            // Each result is added to the record's halfword at +18, +20 or +22 and stored as 16
            // bits, so the sums wrap. The third store, at +132, sits after the if-chain and is
            // shared by all three paths.
            c.V0 = (uint)mem.ReadU16(c.SP + 16);
            c.V1 = (uint)mem.ReadU16(c.S1 + 18);
            c.V0 = c.V0 + c.V1;
            c.At = 8064u << 16;
            mem.WriteU16(c.At + 128, (ushort)c.V0);
            c.V0 = (uint)mem.ReadU16(c.SP + 20);
            c.V1 = (uint)mem.ReadU16(c.S1 + 20);
            c.V0 = c.V0 + c.V1;
            c.At = 8064u << 16;
            mem.WriteU16(c.At + 130, (ushort)c.V0);
            c.V0 = (uint)mem.ReadU16(c.SP + 24);
            c.V1 = (uint)mem.ReadU16(c.S1 + 22);
            c.A0 = c.S0;
            c.V0 = c.V0 + c.V1;
        }
        else if (c.S3 != 0)
        {
            c.A0 = c.S3;
            c.A1 = c.S1;
            c.S0 = 8064u << 16;
            c.S0 = c.S0 + 96;
            c.A2 = c.S0;
            c.RA = 0x800A37CCu;
            func_800A4E3C(c, m);
            // Here the sums come straight from the entry's +20/+24/+28 plus the record's
            // +18/+20/+22, with no call to func_800A4880.
            c.V0 = (uint)mem.ReadU16(c.S3 + 20);
            c.V1 = (uint)mem.ReadU16(c.S1 + 18);
            c.V0 = c.V0 + c.V1;
            c.At = 8064u << 16;
            mem.WriteU16(c.At + 128, (ushort)c.V0);
            c.V0 = (uint)mem.ReadU16(c.S3 + 24);
            c.V1 = (uint)mem.ReadU16(c.S1 + 20);
            c.V0 = c.V0 + c.V1;
            c.At = 8064u << 16;
            mem.WriteU16(c.At + 130, (ushort)c.V0);
            c.V0 = (uint)mem.ReadU16(c.S3 + 28);
            c.V1 = (uint)mem.ReadU16(c.S1 + 22);
            c.A0 = c.S0;
            c.V0 = c.V0 + c.V1;
        }
        else
        {
            // With no entry, the record's three halfwords are copied unchanged. A0 stays the
            // record address, so V0 returns the record here but the fixed buffer at +96 in the
            // other two paths.
            c.A0 = c.S1;
            c.V0 = (uint)mem.ReadU16(c.A0 + 18);
            c.At = 8064u << 16;
            mem.WriteU16(c.At + 128, (ushort)c.V0);
            c.V0 = (uint)mem.ReadU16(c.A0 + 20);
            c.At = 8064u << 16;
            mem.WriteU16(c.At + 130, (ushort)c.V0);
            c.V0 = (uint)mem.ReadU16(c.A0 + 22);
        }
        c.At = 8064u << 16;
        mem.WriteU16(c.At + 132, (ushort)c.V0);
        c.RA = mem.ReadU32(c.SP + 68);
        c.S6 = mem.ReadU32(c.SP + 64);
        c.S5 = mem.ReadU32(c.SP + 60);
        c.S4 = mem.ReadU32(c.SP + 56);
        c.S3 = mem.ReadU32(c.SP + 52);
        c.S2 = mem.ReadU32(c.SP + 48);
        c.S1 = mem.ReadU32(c.SP + 44);
        c.S0 = mem.ReadU32(c.SP + 40);
        c.V0 = c.A0;
        c.SP = (uint)(c.SP + 72);
    }

    /// <summary>
    /// func_800A3864 takes a list record in A0 and passes A1 unchanged to every func_8009FAF4 call.
    /// The record is unlinked before its entries are processed, and it goes to func_800A42B4 last.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A3864(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = (uint)(c.SP - 32);
        mem.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        mem.WriteU32(c.SP + 28, c.RA);
        mem.WriteU32(c.SP + 24, c.S2);
        mem.WriteU32(c.SP + 16, c.S0);
        // The record's +0 is its next pointer and +4 is the address of the slot pointing at it,
        // either the head slot or the previous record's +0. Because of this, removing the first
        // record needs no special case. The next record's back slot is patched only when a next
        // record exists.
        c.V1 = mem.ReadU32(c.S1 + 4);
        c.V0 = mem.ReadU32(c.S1);
        mem.WriteU32(c.V1, c.V0);
        c.V1 = mem.ReadU32(c.S1);
        c.S2 = c.A1;
        if (c.V1 != 0)
        {
            c.V0 = mem.ReadU32(c.S1 + 4);
            mem.WriteU32(c.V1 + 4, c.V0);
        }
        c.V0 = mem.ReadU16(c.S1 + 16);
        c.S0 = 0u;
        // The halfword at +16 counts pointers in the array at [+20]. A zero count skips the loop;
        // otherwise it runs do-while style and polls interrupts on each pass. With a count of 3,
        // func_8009FAF4 receives entries 0, 1 and 2.
        if (c.V0 != 0)
        {
            c.V0 = (uint)(((int)c.S0) & 0xFFFF);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.S0 = (uint)(c.S0 + 1);
                c.V1 = mem.ReadU32(c.S1 + 20);
                c.V0 = (uint)(((int)c.V0) << 2);
                c.V0 = c.V0 + c.V1;
                c.A0 = mem.ReadU32(c.V0);
                c.A1 = c.S2;
                c.RA = 0x800A38D8u;
                func_8009FAF4(c, m);
                // The count is re-read after every call, so a callee that changes +16 changes how
                // many entries are visited.
                c.V1 = (uint)mem.ReadU16(c.S1 + 16);
                c.V0 = (uint)(((int)c.S0) & 0xFFFF);
                c.V0 = (uint)((((int)c.V0) < ((int)c.V1)) ? 1 : 0);
                if (c.V0 == 0) break;
                c.V0 = (uint)(((int)c.S0) & 0xFFFF);
            }
            c.V0 = (uint)(((int)c.S0) & 0xFFFF);
        }
        // This runs only when the halfword at +18 is zero. It decrements the halfword at
        // [record+8]+16 and hands that object to func_800A23B0 once the value reaches zero.
        c.V0 = (uint)mem.ReadU16(c.S1 + 18);
        if (c.V0 == 0)
        {
            c.V1 = mem.ReadU32(c.S1 + 8);
            c.V0 = (uint)mem.ReadU16(c.V1 + 16);
            c.V0 = c.V0 - 1;
            mem.WriteU16(c.V1 + 16, (ushort)c.V0);
            c.V0 = (uint)(((int)c.V0) & 0xFFFF);
            if (c.V0 == 0)
            {
                c.A0 = mem.ReadU32(c.S1 + 8);
                c.RA = 0x800A392Cu;
                func_800A23B0(c, m);
            }
        }
        c.A0 = c.S1;
        c.RA = 0x800A3934u;
        func_800A42B4(c, m);
        c.RA = mem.ReadU32(c.SP + 28);
        c.S2 = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = (uint)(c.SP + 32);
    }

    /// <summary>
    /// func_800A394C sets bit 0x100 in the halfword at +10 of [[A0+32]+4] and bit 0x2000 in A0's
    /// halfword at +8. Both are read-modify-write, so the other bits are kept.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A394C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.A0 + 32);
        c.V1 = mem.ReadU32(c.V0 + 4);
        c.V0 = (uint)mem.ReadU16(c.V1 + 10);
        c.V0 = (uint)(((int)c.V0) | 256);
        mem.WriteU16(c.V1 + 10, (ushort)c.V0);
        c.V0 = (uint)mem.ReadU16(c.A0 + 8);
        c.V0 = (uint)(((int)c.V0) | 0x2000);
        mem.WriteU16(c.A0 + 8, (ushort)c.V0);
    }

    /// <summary>
    /// func_800A3980 works on the object at [A0+32] and treats the low 16 bits of A1 as a signed
    /// index. An index of -1 sets +10, +16 and +18 to 0xFFFF. Any other index is stored at +18, +16
    /// becomes 0xFFFF, and +10 gets the halfword at offset 4 of that 16-byte entry in the table at
    /// [[[object]+8]+4]; index 3 reads offset 52.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A3980(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.A0 = mem.ReadU32(c.A0 + 32);
        c.V0 = (uint)(((int)c.A1) << 16);
        c.A3 = (uint)(((int)c.V0) >> 16);
        c.A2 = uint.MaxValue;
        if (c.A3 == c.A2)
        {
            mem.WriteU16(c.A0 + 18, (ushort)c.A2);
            mem.WriteU16(c.A0 + 10, (ushort)c.A2);
            mem.WriteU16(c.A0 + 16, (ushort)c.A2);
            return;
        }
        c.V0 = mem.ReadU32(c.A0);
        mem.WriteU16(c.A0 + 18, (ushort)c.A1);
        c.V0 = mem.ReadU32(c.V0 + 8);
        c.V1 = mem.ReadU32(c.V0 + 4);
        c.V0 = (uint)(((int)c.A3) << 4);
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)mem.ReadU16(c.V0 + 4);
        mem.WriteU16(c.A0 + 16, (ushort)c.A2);
        mem.WriteU16(c.A0 + 10, (ushort)c.V0);
    }

    /// <summary>
    /// func_800A39D4 stores the low 16 bits of A1 at +16 of [A0+32]. The -1 branch writes 0xFFFF,
    /// which is the same bits, so both paths store the same value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A39D4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.A0 = mem.ReadU32(c.A0 + 32);
        c.V0 = (uint)(((int)c.A1) << 16);
        c.V1 = (uint)(((int)c.V0) >> 16);
        c.V0 = uint.MaxValue;
        if (c.V1 == c.V0)
        {
            mem.WriteU16(c.A0 + 16, (ushort)c.V1);
            return;
        }
        mem.WriteU16(c.A0 + 16, (ushort)c.A1);
    }

    /// <summary>
    /// func_800A39FC creates a list record and returns its address in V0. A0 is the type, A1 a
    /// pointer kept at +12, A2 a flag word kept at +10, and A3 a header read only by the
    /// computed-size case.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A39FC(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = (uint)(c.SP - 32);
        mem.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A1;
        mem.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        c.A1 = 0u;
        c.A0 = c.A1;
        mem.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A2;
        c.A2 = (uint)(((int)c.A2) & 128);
        mem.WriteU32(c.SP + 28, c.RA);
        // With bit 0x80 of A2 clear, the halfword at A1+10 is incremented, so A1 must point at an
        // object. With the bit set, a null A1 is replaced by (0x800F << 16) + 14756 before it is
        // stored.
        if (c.A2 == 0)
        {
            c.V0 = (uint)mem.ReadU16(c.S0 + 10);
            c.V0 = c.V0 + 1;
            mem.WriteU16(c.S0 + 10, (ushort)c.V0);
            c.V1 = (uint)(((int)c.S1) & 0xFFFF);
        }
        else
        {
            c.V1 = (uint)(((int)c.S1) & 0xFFFF);
            if (c.S0 == 0)
            {
                c.V0 = 0x800Fu << 16;
                c.S0 = c.V0 + 14756;
            }
        }
        // Types 0 to 4 index a table of code addresses at (0x800C << 16) + 27944, four bytes per
        // entry, and the switch maps each listed address to a record size. An unlisted address
        // goes to Dispatcher.Call, and this method returns without linking anything.
        c.V0 = (uint)((((int)c.V1) < 5) ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V0 = 0x800Cu << 16;
        }
        else
        {
            c.V0 = 0x800Cu << 16;
            c.V0 = c.V0 + 27944;
            c.V1 = (uint)(((int)c.V1) << 2);
            c.V1 = c.V1 + c.V0;
            c.V0 = mem.ReadU32(c.V1);
            bool allocate = true;
            switch (c.V0)
            {
                // Sizes 64 and 104 need only the shared header, so they leave allocate set and use
                // the single allocation below.
                case 0x800A3A7Cu:
                    c.A0 = 64u;
                    break;
                // The 92-byte record carries a sub-block at +48. Its +52 points at +68, the
                // halfword at +58 is cleared, and +60 points at +92 (68 + 24). The 76-byte case
                // below ends at +76 instead.
                case 0x800A3A84u:
                    c.A0 = 92u;
                    c.A1 = 0u;
                    c.RA = 0x800A3A90u;
                    func_800A403C(c, m);
                    c.A1 = c.V0;
                    c.V1 = c.A1 + 48;
                    c.V0 = c.A1 + 68;
                    mem.WriteU32(c.V1 + 4, c.V0);
                    c.V0 = c.V0 + 24;
                    mem.WriteU16(c.V1 + 10, (ushort)0);
                    mem.WriteU32(c.V1 + 12, c.V0);
                    // allocate is cleared because this case has already called func_800A403C, and
                    // a second call would replace the block just set up.
                    allocate = false;
                    break;
                case 0x800A3AA8u:
                    c.A0 = 76u;
                    c.A1 = 0u;
                    c.RA = 0x800A3AB4u;
                    func_800A403C(c, m);
                    c.A1 = c.V0;
                    c.V1 = c.A1 + 48;
                    c.V0 = c.A1 + 68;
                    mem.WriteU32(c.V1 + 4, c.V0);
                    c.V0 = c.V0 + 8;
                    mem.WriteU16(c.V1 + 10, (ushort)0);
                    mem.WriteU32(c.V1 + 12, c.V0);
                    allocate = false;
                    break;
                case 0x800A3AD4u:
                    c.A0 = 104u;
                    break;
                // Bit 16 of the header's halfword at +2 gives 112 bytes. Otherwise kind +0 and
                // count n at +28 decide: kind 1 gives 56n + 112, kind 0 or 2 gives 40n + 112, and
                // other kinds give 112. For n = 3, kind 1 needs 280 bytes and kind 2 needs 232.
                case 0x800A3ADCu:
                    c.V0 = (uint)mem.ReadU16(c.A3 + 2);
                    c.V0 = (uint)(((int)c.V0) & 16);
                    if (c.V0 != 0)
                    {
                        c.V0 = 1u;
                        c.A0 = 0u;
                        c.A0 = c.A0 + 112;
                    }
                    else
                    {
                        c.V0 = 1u;
                        c.V1 = (uint)mem.ReadU16(c.A3);
                        c.A3 = (uint)mem.ReadU16(c.A3 + 28);
                        if (c.V1 == c.V0)
                        {
                            c.V0 = (uint)((((int)c.V1) < 2) ? 1 : 0);
                            c.V0 = (uint)(((int)c.A3) << 3);
                            c.V0 = c.V0 - c.A3;
                            c.A0 = (uint)(((int)c.V0) << 3);
                            c.A0 = c.A0 + 112;
                        }
                        else
                        {
                            c.V0 = (uint)((((int)c.V1) < 2) ? 1 : 0);
                            bool scaled;
                            if (c.V0 == 0)
                            {
                                c.V0 = 2u;
                                scaled = c.V1 == c.V0;
                            }
                            else
                            {
                                c.V0 = 2u;
                                scaled = c.V1 == 0;
                            }
                            // A0 is still zero from the start of the method, so this yields the
                            // 112-byte base, which is kept when the kind is neither 0 nor 2.
                            c.A0 = c.A0 + 112;
                            if (scaled)
                            {
                                c.V0 = (uint)(((int)c.A3) << 2);
                                c.V0 = c.V0 + c.A3;
                                c.A0 = (uint)(((int)c.V0) << 3);
                                c.A0 = c.A0 + 112;
                            }
                        }
                    }
                    break;
                default:
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
            if (allocate)
            {
                c.A1 = 0u;
                c.RA = 0x800A3B58u;
                func_800A403C(c, m);
                c.A1 = c.V0;
            }
        }
        // The record is pushed at the front of the list. Its +44 points at +48, and the old head
        // goes into +0, with the old head's back slot pointed at the new record when one existed.
        // +4 receives the head slot address, the layout func_800A3864 undoes.
        c.V1 = mem.ReadU32(c.GP + 2056);
        c.V0 = c.A1 + 48;
        mem.WriteU32(c.A1 + 44, c.V0);
        c.V0 = mem.ReadU32(c.V1);
        mem.WriteU32(c.A1, c.V0);
        if (c.V0 != 0)
        {
            c.V0 = mem.ReadU32(c.V1);
            mem.WriteU32(c.V0 + 4, c.A1);
        }
        c.A0 = mem.ReadU32(c.GP + 2056);
        c.V1 = (uint)mem.ReadU16(c.GP + 2060);
        c.V0 = c.A1;
        mem.WriteU32(c.A0, c.V0);
        mem.WriteU32(c.V0 + 4, c.A0);
        // The type goes to +8, the flags to +10 and A1 (or its fallback) to +12. The fields at
        // +16, +20 (a halfword), +24, +28, +32, +36 and +40 are cleared.
        mem.WriteU16(c.V0 + 8, (ushort)c.S1);
        mem.WriteU16(c.V0 + 10, (ushort)c.S2);
        mem.WriteU32(c.V0 + 24, 0u);
        mem.WriteU32(c.V0 + 12, c.S0);
        mem.WriteU32(c.V0 + 16, 0u);
        mem.WriteU16(c.V0 + 20, (ushort)0);
        mem.WriteU32(c.V0 + 40, 0u);
        mem.WriteU32(c.V0 + 28, 0u);
        mem.WriteU32(c.V0 + 32, 0u);
        mem.WriteU32(c.V0 + 36, 0u);
        c.RA = mem.ReadU32(c.SP + 28);
        c.S2 = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        // The counter at GP+2060 is read before linking and stored incremented at the end, as a
        // 16-bit value.
        c.V1 = (uint)(c.V1 + 1);
        mem.WriteU16(c.GP + 2060, (ushort)c.V1);
        c.SP = (uint)(c.SP + 32);
    }

    /// <summary>
    /// func_800A3A7C is the 64-byte continuation of func_800A39FC. It reads S0, S1 and S2 and pops
    /// a 32-byte frame it never pushed, so it must only be entered with that method's frame and
    /// registers in place.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A3A7C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.A0 = 64u;
        c.A1 = 0u;
        c.RA = 0x800A3B58u;
        func_800A403C(c, m);
        c.A1 = c.V0;
        c.V1 = mem.ReadU32(c.GP + 2056);
        c.V0 = c.A1 + 48;
        mem.WriteU32(c.A1 + 44, c.V0);
        c.V0 = mem.ReadU32(c.V1);
        mem.WriteU32(c.A1, c.V0);
        if (c.V0 != 0)
        {
            c.V0 = mem.ReadU32(c.V1);
            mem.WriteU32(c.V0 + 4, c.A1);
        }
        c.A0 = mem.ReadU32(c.GP + 2056);
        c.V1 = (uint)mem.ReadU16(c.GP + 2060);
        c.V0 = c.A1;
        mem.WriteU32(c.A0, c.V0);
        mem.WriteU32(c.V0 + 4, c.A0);
        mem.WriteU16(c.V0 + 8, (ushort)c.S1);
        mem.WriteU16(c.V0 + 10, (ushort)c.S2);
        mem.WriteU32(c.V0 + 24, 0u);
        mem.WriteU32(c.V0 + 12, c.S0);
        mem.WriteU32(c.V0 + 16, 0u);
        mem.WriteU16(c.V0 + 20, (ushort)0);
        mem.WriteU32(c.V0 + 40, 0u);
        mem.WriteU32(c.V0 + 28, 0u);
        mem.WriteU32(c.V0 + 32, 0u);
        mem.WriteU32(c.V0 + 36, 0u);
        c.RA = mem.ReadU32(c.SP + 28);
        c.S2 = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.V1 = (uint)(c.V1 + 1);
        mem.WriteU16(c.GP + 2060, (ushort)c.V1);
        c.SP = (uint)(c.SP + 32);
    }

    /// <summary>
    /// func_800A3A84 performs the 92-byte case of func_800A39FC, including the sub-block at +48
    /// ending at +92. It then links and fills the record the same way and pops the caller's 32-byte
    /// frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A3A84(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.A0 = 92u;
        c.A1 = 0u;
        c.RA = 0x800A3A90u;
        func_800A403C(c, m);
        c.A1 = c.V0;
        c.V1 = c.A1 + 48;
        c.V0 = c.A1 + 68;
        mem.WriteU32(c.V1 + 4, c.V0);
        c.V0 = c.V0 + 24;
        mem.WriteU16(c.V1 + 10, (ushort)0);
        mem.WriteU32(c.V1 + 12, c.V0);
        c.V1 = mem.ReadU32(c.GP + 2056);
        c.V0 = c.A1 + 48;
        mem.WriteU32(c.A1 + 44, c.V0);
        c.V0 = mem.ReadU32(c.V1);
        mem.WriteU32(c.A1, c.V0);
        if (c.V0 != 0)
        {
            c.V0 = mem.ReadU32(c.V1);
            mem.WriteU32(c.V0 + 4, c.A1);
        }
        c.A0 = mem.ReadU32(c.GP + 2056);
        c.V1 = (uint)mem.ReadU16(c.GP + 2060);
        c.V0 = c.A1;
        mem.WriteU32(c.A0, c.V0);
        mem.WriteU32(c.V0 + 4, c.A0);
        mem.WriteU16(c.V0 + 8, (ushort)c.S1);
        mem.WriteU16(c.V0 + 10, (ushort)c.S2);
        mem.WriteU32(c.V0 + 24, 0u);
        mem.WriteU32(c.V0 + 12, c.S0);
        mem.WriteU32(c.V0 + 16, 0u);
        mem.WriteU16(c.V0 + 20, (ushort)0);
        mem.WriteU32(c.V0 + 40, 0u);
        mem.WriteU32(c.V0 + 28, 0u);
        mem.WriteU32(c.V0 + 32, 0u);
        mem.WriteU32(c.V0 + 36, 0u);
        c.RA = mem.ReadU32(c.SP + 28);
        c.S2 = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.V1 = (uint)(c.V1 + 1);
        mem.WriteU16(c.GP + 2060, (ushort)c.V1);
        c.SP = (uint)(c.SP + 32);
    }

    /// <summary>
    /// func_800A3AA8 is the 76-byte counterpart of func_800A3A84: the sub-block is the same, but
    /// the end pointer at +60 is +76 (68 + 8).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A3AA8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.A0 = 76u;
        c.A1 = 0u;
        c.RA = 0x800A3AB4u;
        func_800A403C(c, m);
        c.A1 = c.V0;
        c.V1 = c.A1 + 48;
        c.V0 = c.A1 + 68;
        mem.WriteU32(c.V1 + 4, c.V0);
        c.V0 = c.V0 + 8;
        mem.WriteU16(c.V1 + 10, (ushort)0);
        mem.WriteU32(c.V1 + 12, c.V0);
        c.V1 = mem.ReadU32(c.GP + 2056);
        c.V0 = c.A1 + 48;
        mem.WriteU32(c.A1 + 44, c.V0);
        c.V0 = mem.ReadU32(c.V1);
        mem.WriteU32(c.A1, c.V0);
        if (c.V0 != 0)
        {
            c.V0 = mem.ReadU32(c.V1);
            mem.WriteU32(c.V0 + 4, c.A1);
        }
        c.A0 = mem.ReadU32(c.GP + 2056);
        c.V1 = (uint)mem.ReadU16(c.GP + 2060);
        c.V0 = c.A1;
        mem.WriteU32(c.A0, c.V0);
        mem.WriteU32(c.V0 + 4, c.A0);
        mem.WriteU16(c.V0 + 8, (ushort)c.S1);
        mem.WriteU16(c.V0 + 10, (ushort)c.S2);
        mem.WriteU32(c.V0 + 24, 0u);
        mem.WriteU32(c.V0 + 12, c.S0);
        mem.WriteU32(c.V0 + 16, 0u);
        mem.WriteU16(c.V0 + 20, (ushort)0);
        mem.WriteU32(c.V0 + 40, 0u);
        mem.WriteU32(c.V0 + 28, 0u);
        mem.WriteU32(c.V0 + 32, 0u);
        mem.WriteU32(c.V0 + 36, 0u);
        c.RA = mem.ReadU32(c.SP + 28);
        c.S2 = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.V1 = (uint)(c.V1 + 1);
        mem.WriteU16(c.GP + 2060, (ushort)c.V1);
        c.SP = (uint)(c.SP + 32);
    }

    /// <summary>
    /// func_800A3AD4 allocates 104 bytes and otherwise repeats func_800A3A7C, with no sub-block. It
    /// relies on the same S0–S2 and stack frame from func_800A39FC.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A3AD4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.A0 = 104u;
        c.A1 = 0u;
        c.RA = 0x800A3B58u;
        func_800A403C(c, m);
        c.A1 = c.V0;
        c.V1 = mem.ReadU32(c.GP + 2056);
        c.V0 = c.A1 + 48;
        mem.WriteU32(c.A1 + 44, c.V0);
        c.V0 = mem.ReadU32(c.V1);
        mem.WriteU32(c.A1, c.V0);
        if (c.V0 != 0)
        {
            c.V0 = mem.ReadU32(c.V1);
            mem.WriteU32(c.V0 + 4, c.A1);
        }
        c.A0 = mem.ReadU32(c.GP + 2056);
        c.V1 = (uint)mem.ReadU16(c.GP + 2060);
        c.V0 = c.A1;
        mem.WriteU32(c.A0, c.V0);
        mem.WriteU32(c.V0 + 4, c.A0);
        mem.WriteU16(c.V0 + 8, (ushort)c.S1);
        mem.WriteU16(c.V0 + 10, (ushort)c.S2);
        mem.WriteU32(c.V0 + 24, 0u);
        mem.WriteU32(c.V0 + 12, c.S0);
        mem.WriteU32(c.V0 + 16, 0u);
        mem.WriteU16(c.V0 + 20, (ushort)0);
        mem.WriteU32(c.V0 + 40, 0u);
        mem.WriteU32(c.V0 + 28, 0u);
        mem.WriteU32(c.V0 + 32, 0u);
        mem.WriteU32(c.V0 + 36, 0u);
        c.RA = mem.ReadU32(c.SP + 28);
        c.S2 = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.V1 = (uint)(c.V1 + 1);
        mem.WriteU16(c.GP + 2060, (ushort)c.V1);
        c.SP = (uint)(c.SP + 32);
    }
}
