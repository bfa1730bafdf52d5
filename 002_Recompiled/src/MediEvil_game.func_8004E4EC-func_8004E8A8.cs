/*
 * Nine record handlers each act on the record at S2 and then run one shared tail; alongside them
 * are helpers that flip flag bits in looked-up objects, and helpers that build a state object kept
 * at GP+1440. The handlers read S2 as the current record, compare S3 and S4 with each other and
 * with the word at GP+1420, and follow S5+12 to a flag word. They restore RA and S0..S5 from a
 * 64-byte frame at SP that they never allocate themselves. The shared tail may set bit 0x40000 in
 * the record's word at +4 and may step S2 to the next record. It then either unwinds the frame and
 * returns the word at GP+204, or passes control to func_8004E370. func_8004E820 gets an object
 * from func_8004F284, stores it at GP+1440, fills it through func_8004E8A8 and passes its mode to
 * func_8004E9F0.
 */
namespace Recompiled;

using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

#nullable disable
#pragma warning disable CS0164
public static partial class MediEvil_game // MediEvil_game
{
    /// <summary>
    /// Walks the word array that starts at S2+20, whose length is the word at S2+12. Each entry
    /// goes to func_8004E6DC with A1 = 0, which sets bit 0 in the flag word of the object that
    /// entry looks up. For a count of 3 the entries read are at S2+20, S2+24 and S2+28.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8004E4EC(CpuContext c, IMemory memory)   
    {
        var m = (PSMemory)memory;
        c.S1 = c.S2 + (uint)(20);
        // The count is compared as signed, so zero, or a word with its top bit set, skips the loop
        // entirely.
        c.V0 = m.ReadU32((uint)(c.S2 + (uint)(12)));
        if ((int)c.V0 > 0)
        {
            c.S0 = 0;
            while (true)
            {
                Interrupts.Poll(c, memory);
                c.A1 = 0;
                c.A0 = m.ReadU32((uint)(c.S1));
                // S0 is bumped before the call, so the test below compares entries already handled
                // with the count, which is reread from memory after every call.
                c.S0 = (uint)((int)(c.S0) + 1);
                c.RA = 0x8004E510;
                func_8004E6DC(c, memory);
                c.V0 = m.ReadU32((uint)(c.S2 + (uint)(12)));
                c.V0 = ((int)(c.S0) < (int)c.V0) ? 1u : 0u;
                if (c.V0 == 0) break;
                c.S1 = (uint)((int)(c.S1) + 4);
            }
            // After the last entry S1 moves one more slot, ending 4 bytes past the final entry
            // read.
            c.S1 = (uint)((int)(c.S1) + 4);
        }
        else
        {
            c.S0 = 0;
        }
        // Shared tail: if the word at GP+1420 differs from S4, the word at GP+204 is cleared, so a
        // later return through the S3 == S4 path yields 0.
        c.V0 = m.ReadU32((uint)(c.GP + 1420));
        if (c.V0 != c.S4)
        {
            c.V0 = 65536;
            m.WriteU32((uint)(c.GP + 204), 0x00000000 );
        }
        else
        {
            c.V0 = 65536;
            // Bit 0x10000 of the record's word at +4 suppresses the marking below.
            c.V1 = m.ReadU32((uint)(c.S2 + (uint)(4)));
            c.V0 = c.V1 & c.V0;
            if (c.V0 != 0) goto L_8004E680;
            // Two loads follow S5: the word at S5+12 is a pointer, and bit 128 of the word at that
            // pointer +4 decides whether the record is marked.
            c.V0 = m.ReadU32((uint)(c.S5 + (uint)(12)));
            c.V0 = m.ReadU32((uint)(c.V0 + (uint)(4)));
            c.V0 = c.V0 & 128;
            if (c.V0 != 0)
            {
                c.V0 = 262144;
            }
            else
            {
                // Marks the record by OR-ing bit 0x40000 into its word at +4, keeping the bits
                // already there.
                c.V0 = 262144;
                c.V0 = c.V1 | c.V0;
                m.WriteU32((uint)(c.S2 + (uint)(4)), c.V0 );
            }
        }
        // When S3 is zero, S2 steps over the record by its length byte at S2+3. A record at 0x1000
        // with length 16 moves S2 to 0x1010, and a length of 0 leaves S2 on the same record.
        L_8004E680:
        if (c.S3 == 0)
        {
            c.V0 = m.ReadU8((uint)(c.S2 + (uint)(3)));
            c.S2 = (uint)((int)(c.S2) + (int)(c.V0));
        }
        // Unless S3 equals S4, control continues in func_8004E370 with the registers as left here.
        if (c.S3 != c.S4) goto L_8004E6C0;
        // The return value is the word at GP+204; RA and S0..S5 are reloaded from SP+32..56 and
        // the 64-byte frame is released.
        c.V0 = m.ReadU32((uint)(c.GP + 204));
        c.RA = m.ReadU32((uint)(c.SP + 56));
        c.S5 = m.ReadU32((uint)(c.SP + 52));
        c.S4 = m.ReadU32((uint)(c.SP + 48));
        c.S3 = m.ReadU32((uint)(c.SP + 44));
        c.S2 = m.ReadU32((uint)(c.SP + 40));
        c.S1 = m.ReadU32((uint)(c.SP + 36));
        c.S0 = m.ReadU32((uint)(c.SP + 32));
        c.SP = (uint)((int)(c.SP) + 64);
        return;
        L_8004E6C0:
        func_8004E370(c, memory);
    }

    /// <summary>
    /// Same walk over the array at S2+20 as func_8004E4EC. Each entry goes to func_8004E730 with
    /// the word at S2+16 as a bit mask and A2 = 0, which clears those mask bits in the matching
    /// table entry.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8004E52C(CpuContext c, IMemory memory)   
    {
        var m = (PSMemory)memory;
        c.S1 = c.S2 + (uint)(20);
        c.V0 = m.ReadU32((uint)(c.S2 + (uint)(12)));
        if ((int)c.V0 > 0)
        {
            c.S0 = 0;
            while (true)
            {
                Interrupts.Poll(c, memory);
                c.A2 = 0;
                c.A0 = m.ReadU32((uint)(c.S1));
                // The mask is reread on each pass from the same S2+16 word, so every entry gets
                // the same mask.
                c.A1 = m.ReadU32((uint)(c.S2 + (uint)(16)));
                c.S0 = (uint)((int)(c.S0) + 1);
                c.RA = 0x8004E554;
                func_8004E730(c, memory);
                c.V0 = m.ReadU32((uint)(c.S2 + (uint)(12)));
                c.V0 = ((int)(c.S0) < (int)c.V0) ? 1u : 0u;
                if (c.V0 == 0) break;
                c.S1 = (uint)((int)(c.S1) + 4);
            }
            c.S1 = (uint)((int)(c.S1) + 4);
        }
        else
        {
            c.S0 = 0;
        }
        // From here the tail matches func_8004E4EC: optional clear of GP+204, optional bit 0x40000
        // on the record, step to the next record, then return or continue.
        c.V0 = m.ReadU32((uint)(c.GP + 1420));
        if (c.V0 != c.S4)
        {
            c.V0 = 65536;
            m.WriteU32((uint)(c.GP + 204), 0x00000000 );
        }
        else
        {
            c.V0 = 65536;
            c.V1 = m.ReadU32((uint)(c.S2 + (uint)(4)));
            c.V0 = c.V1 & c.V0;
            if (c.V0 != 0) goto L_8004E680;
            c.V0 = m.ReadU32((uint)(c.S5 + (uint)(12)));
            c.V0 = m.ReadU32((uint)(c.V0 + (uint)(4)));
            c.V0 = c.V0 & 128;
            if (c.V0 != 0)
            {
                c.V0 = 262144;
            }
            else
            {
                c.V0 = 262144;
                c.V0 = c.V1 | c.V0;
                m.WriteU32((uint)(c.S2 + (uint)(4)), c.V0 );
            }
        }
        L_8004E680:
        if (c.S3 == 0)
        {
            c.V0 = m.ReadU8((uint)(c.S2 + (uint)(3)));
            c.S2 = (uint)((int)(c.S2) + (int)(c.V0));
        }
        if (c.S3 != c.S4) goto L_8004E6C0;
        c.V0 = m.ReadU32((uint)(c.GP + 204));
        c.RA = m.ReadU32((uint)(c.SP + 56));
        c.S5 = m.ReadU32((uint)(c.SP + 52));
        c.S4 = m.ReadU32((uint)(c.SP + 48));
        c.S3 = m.ReadU32((uint)(c.SP + 44));
        c.S2 = m.ReadU32((uint)(c.SP + 40));
        c.S1 = m.ReadU32((uint)(c.SP + 36));
        c.S0 = m.ReadU32((uint)(c.SP + 32));
        c.SP = (uint)((int)(c.SP) + 64);
        return;
        L_8004E6C0:
        func_8004E370(c, memory);
    }

    /// <summary>
    /// Single-entry form of func_8004E52C: the word at S2+12 is the id and the word at S2+16 the
    /// mask. Both go to func_8004E730 with A2 = 0, clearing those bits in the first table entry
    /// whose id matches.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8004E570(CpuContext c, IMemory memory)   
    {
        var m = (PSMemory)memory;
        c.A0 = m.ReadU32((uint)(c.S2 + (uint)(12)));
        c.A1 = m.ReadU32((uint)(c.S2 + (uint)(16)));
        c.A2 = 0;
        c.RA = 0x8004E580;
        func_8004E730(c, memory);
        // Shared tail, the same as in func_8004E4EC.
        c.V0 = m.ReadU32((uint)(c.GP + 1420));
        if (c.V0 != c.S4)
        {
            c.V0 = 65536;
            m.WriteU32((uint)(c.GP + 204), 0x00000000 );
        }
        else
        {
            c.V0 = 65536;
            c.V1 = m.ReadU32((uint)(c.S2 + (uint)(4)));
            c.V0 = c.V1 & c.V0;
            if (c.V0 != 0) goto L_8004E680;
            c.V0 = m.ReadU32((uint)(c.S5 + (uint)(12)));
            c.V0 = m.ReadU32((uint)(c.V0 + (uint)(4)));
            c.V0 = c.V0 & 128;
            if (c.V0 != 0)
            {
                c.V0 = 262144;
            }
            else
            {
                c.V0 = 262144;
                c.V0 = c.V1 | c.V0;
                m.WriteU32((uint)(c.S2 + (uint)(4)), c.V0 );
            }
        }
        L_8004E680:
        if (c.S3 == 0)
        {
            c.V0 = m.ReadU8((uint)(c.S2 + (uint)(3)));
            c.S2 = (uint)((int)(c.S2) + (int)(c.V0));
        }
        if (c.S3 != c.S4) goto L_8004E6C0;
        c.V0 = m.ReadU32((uint)(c.GP + 204));
        c.RA = m.ReadU32((uint)(c.SP + 56));
        c.S5 = m.ReadU32((uint)(c.SP + 52));
        c.S4 = m.ReadU32((uint)(c.SP + 48));
        c.S3 = m.ReadU32((uint)(c.SP + 44));
        c.S2 = m.ReadU32((uint)(c.SP + 40));
        c.S1 = m.ReadU32((uint)(c.SP + 36));
        c.S0 = m.ReadU32((uint)(c.SP + 32));
        c.SP = (uint)((int)(c.SP) + 64);
        return;
        L_8004E6C0:
        func_8004E370(c, memory);
    }

    /// <summary>
    /// Reads six signed 16-bit fields at S2+12..22 and calls func_80095618 with the first three in
    /// A0..A2, A3 = 25, and the last three at SP+16, SP+20 and SP+24. It then calls func_80066E28
    /// with A0 = 244 and zeros in A1..A3 and SP+16.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8004E588(CpuContext c, IMemory memory)   
    {
        var m = (PSMemory)memory;
        // The short casts sign-extend, so a field of 0xFFFF is passed as 0xFFFFFFFF (-1), not
        // 65535.
        c.V0 = (uint)(short)m.ReadU16((uint)(c.S2 + (uint)(18)));
        c.A0 = (uint)(short)m.ReadU16((uint)(c.S2 + (uint)(12)));
        c.A1 = (uint)(short)m.ReadU16((uint)(c.S2 + (uint)(14)));
        c.A2 = (uint)(short)m.ReadU16((uint)(c.S2 + (uint)(16)));
        // These argument slots sit below the saved registers at SP+32, so writing them leaves
        // intact what the tail restores.
        m.WriteU32((uint)(c.SP + (uint)(16)), c.V0 );
        c.V0 = (uint)(short)m.ReadU16((uint)(c.S2 + (uint)(20)));
        m.WriteU32((uint)(c.SP + (uint)(20)), c.V0 );
        c.V0 = (uint)(short)m.ReadU16((uint)(c.S2 + (uint)(22)));
        c.A3 = 25;
        m.WriteU32((uint)(c.SP + (uint)(24)), c.V0 );
        c.RA = 0x8004E5B8;
        func_80095618(c, memory);
        c.A0 = 244;
        c.A1 = 0;
        c.A2 = c.A1;
        c.A3 = c.A1;
        // SP+16 is reused as the fifth argument of the second call and is zeroed only after
        // func_80095618 has returned.
        m.WriteU32((uint)(c.SP + (uint)(16)), 0x00000000 );
        c.RA = 0x8004E5D0;
        func_80066E28(c, memory);
        // Shared tail, the same as in func_8004E4EC.
        c.V0 = m.ReadU32((uint)(c.GP + 1420));
        if (c.V0 != c.S4)
        {
            c.V0 = 65536;
            m.WriteU32((uint)(c.GP + 204), 0x00000000 );
        }
        else
        {
            c.V0 = 65536;
            c.V1 = m.ReadU32((uint)(c.S2 + (uint)(4)));
            c.V0 = c.V1 & c.V0;
            if (c.V0 != 0) goto L_8004E680;
            c.V0 = m.ReadU32((uint)(c.S5 + (uint)(12)));
            c.V0 = m.ReadU32((uint)(c.V0 + (uint)(4)));
            c.V0 = c.V0 & 128;
            if (c.V0 != 0)
            {
                c.V0 = 262144;
            }
            else
            {
                c.V0 = 262144;
                c.V0 = c.V1 | c.V0;
                m.WriteU32((uint)(c.S2 + (uint)(4)), c.V0 );
            }
        }
        L_8004E680:
        if (c.S3 == 0)
        {
            c.V0 = m.ReadU8((uint)(c.S2 + (uint)(3)));
            c.S2 = (uint)((int)(c.S2) + (int)(c.V0));
        }
        if (c.S3 != c.S4) goto L_8004E6C0;
        c.V0 = m.ReadU32((uint)(c.GP + 204));
        c.RA = m.ReadU32((uint)(c.SP + 56));
        c.S5 = m.ReadU32((uint)(c.SP + 52));
        c.S4 = m.ReadU32((uint)(c.SP + 48));
        c.S3 = m.ReadU32((uint)(c.SP + 44));
        c.S2 = m.ReadU32((uint)(c.SP + 40));
        c.S1 = m.ReadU32((uint)(c.SP + 36));
        c.S0 = m.ReadU32((uint)(c.SP + 32));
        c.SP = (uint)((int)(c.SP) + 64);
        return;
        L_8004E6C0:
        func_8004E370(c, memory);
    }

    /// <summary>
    /// Writes the byte at S2+16 into a byte table at a fixed address, indexed by the word at S2+12
    /// plus 8; index 3 writes to table base + 11.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8004E5D8(CpuContext c, IMemory memory)   
    {
        var m = (PSMemory)memory;
        c.V0 = 2148466688u - (uint)(5844);
        c.V1 = m.ReadU32((uint)(c.S2 + (uint)(12)));
        c.A0 = m.ReadU8((uint)(c.S2 + (uint)(16)));
        // The index is added as a signed 32-bit value, so a negative word lands before base + 8.
        c.V1 = (uint)((int)(c.V1) + (int)(c.V0));
        m.WriteU8((uint)(c.V1 + (uint)(8)), (byte)c.A0 );
        // Shared tail, the same as in func_8004E4EC.
        c.V0 = m.ReadU32((uint)(c.GP + 1420));
        if (c.V0 != c.S4)
        {
            c.V0 = 65536;
            m.WriteU32((uint)(c.GP + 204), 0x00000000 );
        }
        else
        {
            c.V0 = 65536;
            c.V1 = m.ReadU32((uint)(c.S2 + (uint)(4)));
            c.V0 = c.V1 & c.V0;
            if (c.V0 != 0) goto L_8004E680;
            c.V0 = m.ReadU32((uint)(c.S5 + (uint)(12)));
            c.V0 = m.ReadU32((uint)(c.V0 + (uint)(4)));
            c.V0 = c.V0 & 128;
            if (c.V0 != 0)
            {
                c.V0 = 262144;
            }
            else
            {
                c.V0 = 262144;
                c.V0 = c.V1 | c.V0;
                m.WriteU32((uint)(c.S2 + (uint)(4)), c.V0 );
            }
        }
        L_8004E680:
        if (c.S3 == 0)
        {
            c.V0 = m.ReadU8((uint)(c.S2 + (uint)(3)));
            c.S2 = (uint)((int)(c.S2) + (int)(c.V0));
        }
        if (c.S3 != c.S4) goto L_8004E6C0;
        c.V0 = m.ReadU32((uint)(c.GP + 204));
        c.RA = m.ReadU32((uint)(c.SP + 56));
        c.S5 = m.ReadU32((uint)(c.SP + 52));
        c.S4 = m.ReadU32((uint)(c.SP + 48));
        c.S3 = m.ReadU32((uint)(c.SP + 44));
        c.S2 = m.ReadU32((uint)(c.SP + 40));
        c.S1 = m.ReadU32((uint)(c.SP + 36));
        c.S0 = m.ReadU32((uint)(c.SP + 32));
        c.SP = (uint)((int)(c.SP) + 64);
        return;
        L_8004E6C0:
        func_8004E370(c, memory);
    }

    /// <summary>
    /// Copies the word at S2+12 into offset 8 of the structure whose address is held at GP+1436.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8004E5F4(CpuContext c, IMemory memory)   
    {
        var m = (PSMemory)memory;
        c.V1 = m.ReadU32((uint)(c.GP + 1436));
        c.V0 = m.ReadU32((uint)(c.S2 + (uint)(12)));
        // The structure pointer is read anew from GP+1436 on each call, and the field is
        // overwritten every time.
        m.WriteU32((uint)(c.V1 + (uint)(8)), c.V0 );
        // Shared tail, the same as in func_8004E4EC.
        c.V0 = m.ReadU32((uint)(c.GP + 1420));
        if (c.V0 != c.S4)
        {
            c.V0 = 65536;
            m.WriteU32((uint)(c.GP + 204), 0x00000000 );
        }
        else
        {
            c.V0 = 65536;
            c.V1 = m.ReadU32((uint)(c.S2 + (uint)(4)));
            c.V0 = c.V1 & c.V0;
            if (c.V0 != 0) goto L_8004E680;
            c.V0 = m.ReadU32((uint)(c.S5 + (uint)(12)));
            c.V0 = m.ReadU32((uint)(c.V0 + (uint)(4)));
            c.V0 = c.V0 & 128;
            if (c.V0 != 0)
            {
                c.V0 = 262144;
            }
            else
            {
                c.V0 = 262144;
                c.V0 = c.V1 | c.V0;
                m.WriteU32((uint)(c.S2 + (uint)(4)), c.V0 );
            }
        }
        L_8004E680:
        if (c.S3 == 0)
        {
            c.V0 = m.ReadU8((uint)(c.S2 + (uint)(3)));
            c.S2 = (uint)((int)(c.S2) + (int)(c.V0));
        }
        if (c.S3 != c.S4) goto L_8004E6C0;
        c.V0 = m.ReadU32((uint)(c.GP + 204));
        c.RA = m.ReadU32((uint)(c.SP + 56));
        c.S5 = m.ReadU32((uint)(c.SP + 52));
        c.S4 = m.ReadU32((uint)(c.SP + 48));
        c.S3 = m.ReadU32((uint)(c.SP + 44));
        c.S2 = m.ReadU32((uint)(c.SP + 40));
        c.S1 = m.ReadU32((uint)(c.SP + 36));
        c.S0 = m.ReadU32((uint)(c.SP + 32));
        c.SP = (uint)((int)(c.SP) + 64);
        return;
        L_8004E6C0:
        func_8004E370(c, memory);
    }

    /// <summary>
    /// Passes the word at S2+12 to func_8003BDC8 with A1 = 1, A2 = 0 and A3 = 1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8004E604(CpuContext c, IMemory memory)   
    {
        var m = (PSMemory)memory;
        c.A0 = m.ReadU32((uint)(c.S2 + (uint)(12)));
        c.A1 = 1;
        c.A2 = 0;
        // A3 copies A1, so both carry 1.
        c.A3 = c.A1;
        c.RA = 0x8004E618;
        func_8003BDC8(c, memory);
        // Shared tail, the same as in func_8004E4EC.
        c.V0 = m.ReadU32((uint)(c.GP + 1420));
        if (c.V0 != c.S4)
        {
            c.V0 = 65536;
            m.WriteU32((uint)(c.GP + 204), 0x00000000 );
        }
        else
        {
            c.V0 = 65536;
            c.V1 = m.ReadU32((uint)(c.S2 + (uint)(4)));
            c.V0 = c.V1 & c.V0;
            if (c.V0 != 0) goto L_8004E680;
            c.V0 = m.ReadU32((uint)(c.S5 + (uint)(12)));
            c.V0 = m.ReadU32((uint)(c.V0 + (uint)(4)));
            c.V0 = c.V0 & 128;
            if (c.V0 != 0)
            {
                c.V0 = 262144;
            }
            else
            {
                c.V0 = 262144;
                c.V0 = c.V1 | c.V0;
                m.WriteU32((uint)(c.S2 + (uint)(4)), c.V0 );
            }
        }
        L_8004E680:
        if (c.S3 == 0)
        {
            c.V0 = m.ReadU8((uint)(c.S2 + (uint)(3)));
            c.S2 = (uint)((int)(c.S2) + (int)(c.V0));
        }
        if (c.S3 != c.S4) goto L_8004E6C0;
        c.V0 = m.ReadU32((uint)(c.GP + 204));
        c.RA = m.ReadU32((uint)(c.SP + 56));
        c.S5 = m.ReadU32((uint)(c.SP + 52));
        c.S4 = m.ReadU32((uint)(c.SP + 48));
        c.S3 = m.ReadU32((uint)(c.SP + 44));
        c.S2 = m.ReadU32((uint)(c.SP + 40));
        c.S1 = m.ReadU32((uint)(c.SP + 36));
        c.S0 = m.ReadU32((uint)(c.SP + 32));
        c.SP = (uint)((int)(c.SP) + 64);
        return;
        L_8004E6C0:
        func_8004E370(c, memory);
    }

    /// <summary>
    /// Looks up the word at S2+12 through func_8005BBE0. If it returns a non-zero pointer, bit 512
    /// is set in that object's word at +40, keeping the other bits.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8004E620(CpuContext c, IMemory memory)   
    {
        var m = (PSMemory)memory;
        c.A0 = m.ReadU32((uint)(c.S2 + (uint)(12)));
        c.RA = 0x8004E62C;
        func_8005BBE0(c, memory);
        c.V1 = c.V0;
        // A zero result means nothing is written and the handler goes straight to the tail.
        if (c.V1 != 0)
        {
            c.V0 = m.ReadU32((uint)(c.V1 + (uint)(40)));
            c.V0 = c.V0 | 512;
            m.WriteU32((uint)(c.V1 + (uint)(40)), c.V0 );
        }
        // Shared tail, the same as in func_8004E4EC.
        c.V0 = m.ReadU32((uint)(c.GP + 1420));
        if (c.V0 != c.S4)
        {
            c.V0 = 65536;
            m.WriteU32((uint)(c.GP + 204), 0x00000000 );
        }
        else
        {
            c.V0 = 65536;
            c.V1 = m.ReadU32((uint)(c.S2 + (uint)(4)));
            c.V0 = c.V1 & c.V0;
            if (c.V0 != 0) goto L_8004E680;
            c.V0 = m.ReadU32((uint)(c.S5 + (uint)(12)));
            c.V0 = m.ReadU32((uint)(c.V0 + (uint)(4)));
            c.V0 = c.V0 & 128;
            if (c.V0 != 0)
            {
                c.V0 = 262144;
            }
            else
            {
                c.V0 = 262144;
                c.V0 = c.V1 | c.V0;
                m.WriteU32((uint)(c.S2 + (uint)(4)), c.V0 );
            }
        }
        L_8004E680:
        if (c.S3 == 0)
        {
            c.V0 = m.ReadU8((uint)(c.S2 + (uint)(3)));
            c.S2 = (uint)((int)(c.S2) + (int)(c.V0));
        }
        if (c.S3 != c.S4) goto L_8004E6C0;
        c.V0 = m.ReadU32((uint)(c.GP + 204));
        c.RA = m.ReadU32((uint)(c.SP + 56));
        c.S5 = m.ReadU32((uint)(c.SP + 52));
        c.S4 = m.ReadU32((uint)(c.SP + 48));
        c.S3 = m.ReadU32((uint)(c.SP + 44));
        c.S2 = m.ReadU32((uint)(c.SP + 40));
        c.S1 = m.ReadU32((uint)(c.SP + 36));
        c.S0 = m.ReadU32((uint)(c.SP + 32));
        c.SP = (uint)((int)(c.SP) + 64);
        return;
        L_8004E6C0:
        func_8004E370(c, memory);
    }

    /// <summary>
    /// Performs no action of its own: it runs only the shared tail, marking, stepping and then
    /// returning or continuing as in func_8004E4EC.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8004E648(CpuContext c, IMemory memory)   
    {
        var m = (PSMemory)memory;
        c.V0 = m.ReadU32((uint)(c.GP + 1420));
        if (c.V0 != c.S4)
        {
            c.V0 = 65536;
            m.WriteU32((uint)(c.GP + 204), 0x00000000 );
        }
        else
        {
            c.V0 = 65536;
            c.V1 = m.ReadU32((uint)(c.S2 + (uint)(4)));
            c.V0 = c.V1 & c.V0;
            if (c.V0 != 0) goto L_8004E680;
            c.V0 = m.ReadU32((uint)(c.S5 + (uint)(12)));
            c.V0 = m.ReadU32((uint)(c.V0 + (uint)(4)));
            c.V0 = c.V0 & 128;
            if (c.V0 != 0)
            {
                c.V0 = 262144;
            }
            else
            {
                c.V0 = 262144;
                c.V0 = c.V1 | c.V0;
                m.WriteU32((uint)(c.S2 + (uint)(4)), c.V0 );
            }
        }
        L_8004E680:
        if (c.S3 == 0)
        {
            c.V0 = m.ReadU8((uint)(c.S2 + (uint)(3)));
            c.S2 = (uint)((int)(c.S2) + (int)(c.V0));
        }
        // Continue in func_8004E370 unless S3 equals S4.
        if (c.S3 != c.S4) goto L_8004E6C0;
        c.V0 = m.ReadU32((uint)(c.GP + 204));
        c.RA = m.ReadU32((uint)(c.SP + 56));
        c.S5 = m.ReadU32((uint)(c.SP + 52));
        c.S4 = m.ReadU32((uint)(c.SP + 48));
        c.S3 = m.ReadU32((uint)(c.SP + 44));
        c.S2 = m.ReadU32((uint)(c.SP + 40));
        c.S1 = m.ReadU32((uint)(c.SP + 36));
        c.S0 = m.ReadU32((uint)(c.SP + 32));
        c.SP = (uint)((int)(c.SP) + 64);
        return;
        L_8004E6C0:
        func_8004E370(c, memory);
    }

    /// <summary>
    /// Looks up A0 through func_8005BBE0 and changes bit 0 of the found object's word at +40. A1 ==
    /// 1 clears it, any other A1 sets it, and a zero lookup result leaves memory untouched. S0 and
    /// RA go into a 24-byte frame because A1 must survive the lookup call in S0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8004E6DC(CpuContext c, IMemory memory)   
    {
        var m = (PSMemory)memory;
        c.SP = c.SP - (uint)(24);
        m.WriteU32((uint)(c.SP + (uint)(16)), c.S0 );
        m.WriteU32((uint)(c.SP + (uint)(20)), c.RA );
        c.S0 = c.A1;
        c.RA = 0x8004E6F0;
        func_8005BBE0(c, memory);
        c.A0 = c.V0;
        // A zero lookup result returns with V0 = 1 and no write.
        if (c.A0 == 0)
        {
            c.V0 = 1;
        }
        else
        {
            c.V0 = 1;
            if (c.S0 != c.V0)
            {
                c.V1 = unchecked((uint)-2);
            }
            else
            {
                // AND with -2 (0xFFFFFFFE) clears only bit 0; a word of 0x7 becomes 0x6.
                c.V1 = unchecked((uint)-2);
                c.V0 = m.ReadU32((uint)(c.A0 + (uint)(40)));
                c.V0 = c.V0 & c.V1;
                goto L_8004E71C;
            }
            // OR with 1 sets bit 0; 0x6 becomes 0x7 and 0x7 stays 0x7.
            c.V0 = m.ReadU32((uint)(c.A0 + (uint)(40)));
            c.V0 = c.V0 | 1;
            L_8004E71C:
            m.WriteU32((uint)(c.A0 + (uint)(40)), c.V0 );
        }
        // Restoring S0 from this frame keeps the loop counter of callers such as func_8004E4EC
        // intact.
        c.RA = m.ReadU32((uint)(c.SP + (uint)(20)));
        c.S0 = m.ReadU32((uint)(c.SP + (uint)(16)));
        c.SP = c.SP + (uint)(24);
    }

    /// <summary>
    /// Follows a pointer at a fixed global address, then its word at +80, to a header whose 16-bit
    /// count at +8 and pointer at +12 describe a table of 44-byte entries. It finds the first entry
    /// whose 16-bit id at offset 18 equals A0, then sets the A1 bits in that entry's 16-bit word at
    /// offset 32 when A2 is 1, or clears them otherwise. If no entry matches, nothing is written.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8004E730(CpuContext c, IMemory memory)   
    {
        var m = (PSMemory)memory;
        c.V0 = 2148466688;
        c.V0 = m.ReadU32((uint)(c.V0 - (uint)(4484)));
        c.V0 = m.ReadU32((uint)(c.V0 + (uint)(80)));
        c.A3 = m.ReadU16((uint)(c.V0 + (uint)(8)));
        c.V0 = m.ReadU32((uint)(c.V0 + (uint)(12)));
        // A count of zero returns at once without touching the table.
        if ((int)c.A3 <= 0)
        {
            c.T1 = 1;
            return;
        }
        c.T1 = 1;
        // T0 is the inverted mask used for clearing; for A1 = 0x0004, T0 = 0xFFFFFFFB.
        c.T0 = ~(0u | c.A1);
        // V1 points at offset 32 of the current entry, so V1 - 14 is offset 18, where the id sits.
        c.V1 = c.V0 + (uint)(32);
        while (true)
        {
            Interrupts.Poll(c, memory);
            c.V0 = m.ReadU16((uint)(c.V1 - (uint)(14)));
            // The id is read zero-extended from 16 bits, so an A0 above 0xFFFF never matches.
            if (c.A0 == c.V0)
            {
                // Only A2 == 1 sets the bits; 0, 2 or any other value clears them.
                if (c.A2 == c.T1)
                {
                    c.V0 = m.ReadU16((uint)(c.V1));
                    c.V0 = c.V0 | c.A1;
                    m.WriteU16((uint)(c.V1), (ushort)c.V0 );
                    return;
                }
                c.V0 = m.ReadU16((uint)(c.V1));
                // Clear example: word 0x0006 with mask 0x0004 becomes 0x0002; only the low 16 bits
                // are stored.
                c.V0 = c.V0 & c.T0;
                m.WriteU16((uint)(c.V1), (ushort)c.V0 );
                return;
            }
            // At most count entries are examined; with count 2 the ids at table+18 and table+62
            // are checked.
            c.A3 = c.A3 - (uint)(1);
            if ((int)c.A3 <= 0)
            {
                break;
            }
            c.V1 = c.V1 + (uint)(44);
        }
        c.V1 = c.V1 + (uint)(44);
    }

    /// <summary>
    /// Unless bit 128 of the word at a fixed global address is set, this calls func_8004EC8C when
    /// the word at GP+1440 is non-zero, then passes its own three arguments to func_8004E9F0. The
    /// arguments are parked in S0..S2, saved in a 32-byte frame, so they survive the first call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8004E7B0(CpuContext c, IMemory memory)   
    {
        var m = (PSMemory)memory;
        c.V0 = 2148466688;
        c.V0 = m.ReadU32((uint)(c.V0 - (uint)(4572)));
        c.SP = c.SP - (uint)(32);
        m.WriteU32((uint)(c.SP + (uint)(16)), c.S0 );
        c.S0 = c.A0;
        m.WriteU32((uint)(c.SP + (uint)(20)), c.S1 );
        c.S1 = c.A1;
        m.WriteU32((uint)(c.SP + (uint)(24)), c.S2 );
        c.S2 = c.A2;
        c.V0 = c.V0 & 128;
        m.WriteU32((uint)(c.SP + (uint)(28)), c.RA );
        // With bit 128 set, both calls are skipped and only the frame is unwound.
        if (c.V0 != 0) goto L_8004E838;
        c.V0 = m.ReadU32((uint)(c.GP + (uint)(1440)));
        // With GP+1440 zero, only func_8004E9F0 runs.
        if (c.V0 == 0)
        {
            c.A0 = c.S0;
            goto L_8004E828;
        }
        c.A0 = c.S0;
        c.RA = 0x8004E7F8;
        func_8004EC8C(c, memory);
        c.A0 = c.S0;
        // A0..A2 are reloaded from S0..S2 on both paths, so func_8004E9F0 gets the caller's values
        // whether or not func_8004EC8C ran.
        L_8004E828:
        c.A1 = c.S1;
        c.A2 = c.S2;
        c.RA = 0x8004E808;
        func_8004E9F0(c, memory);
        L_8004E838:
        c.RA = m.ReadU32((uint)(c.SP + (uint)(28)));
        c.S2 = m.ReadU32((uint)(c.SP + (uint)(24)));
        c.S1 = m.ReadU32((uint)(c.SP + (uint)(20)));
        c.S0 = m.ReadU32((uint)(c.SP + (uint)(16)));
        c.SP = c.SP + (uint)(32);
    }

    /// <summary>
    /// Gets a new object from func_8004F284, links it to the descriptor in A0, stores it at
    /// GP+1440, fills it with func_8004E8A8, then calls func_8004E9F0. If an object is already at
    /// GP+1440 with its word at +4 equal to 1 or 3, nothing is created and V0 = 3 is returned. For
    /// any other value, func_8004EC8C is called first.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8004E820(CpuContext c, IMemory memory)   
    {
        var m = (PSMemory)memory;
        c.V0 = m.ReadU32((uint)(c.GP + (uint)(1440)));
        c.SP = c.SP - (uint)(24);
        m.WriteU32((uint)(c.SP + (uint)(16)), c.S0 );
        c.S0 = c.A0;
        m.WriteU32((uint)(c.SP + (uint)(20)), c.RA );
        if (c.V0 == 0) goto L_8004E858;
        c.V1 = m.ReadU32((uint)(c.V0 + (uint)(4)));
        c.V0 = 1;
        // States 1 and 3 both return V0 = 3 and leave GP+1440 unchanged.
        if (c.V1 == c.V0)
        {
            c.V0 = 3;
            goto L_8004E898;
        }
        c.V0 = 3;
        if (c.V1 == c.V0) goto L_8004E898;
        c.RA = 0x8004E858;
        // A0 still holds the descriptor argument here, since nothing above changed it.
        func_8004EC8C(c, memory);
        L_8004E858:
        c.RA = 0x8004E860;
        func_8004F284(c, memory);
        // The new object's word at +32 points at its own offset 36, and the descriptor pointer is
        // stored at offset 36. func_8004E8A8 therefore reaches the descriptor as the word at
        // [obj+32].
        c.V1 = c.V0 + (uint)(36);
        m.WriteU32((uint)(c.V0 + (uint)(32)), c.V1 );
        m.WriteU32((uint)(c.V0 + (uint)(36)), c.S0 );
        c.V1 = m.ReadU16((uint)(c.S0 + (uint)(12)));
        c.A0 = c.V0;
        // GP+1440 must be set before func_8004E8A8, which finds the object only through it.
        m.WriteU32((uint)(c.GP + (uint)(1440)), c.A0 );
        // The mode at +8 is 1 when the descriptor's 16-bit field at +12 is zero, and 0 otherwise;
        // a field value of 5 gives mode 0.
        c.V1 = (uint)((c.V1 < 1) ? 1 : 0);
        m.WriteU32((uint)(c.A0 + (uint)(8)), c.V1 );
        c.RA = 0x8004E884;
        func_8004E8A8(c, memory);
        c.V0 = m.ReadU32((uint)(c.GP + (uint)(1440)));
        // func_8004E9F0 gets A0 = 0, A1 = the mode stored above and A2 = the descriptor's first
        // word.
        c.A2 = m.ReadU32((uint)(c.S0));
        c.A1 = m.ReadU32((uint)(c.V0 + (uint)(8)));
        c.A0 = 0;
        c.RA = 0x8004E898;
        func_8004E9F0(c, memory);
        L_8004E898:
        c.RA = m.ReadU32((uint)(c.SP + (uint)(20)));
        c.S0 = m.ReadU32((uint)(c.SP + (uint)(16)));
        c.SP = c.SP + (uint)(24);
    }

    /// <summary>
    /// Fills the object at GP+1440 through its sub-record at obj+32. Descriptor bytes 4, 5 and 6 go
    /// into sub-record words +4, +8 and +12, and words +16, +20, +24 and +32 are zeroed. It then
    /// picks 16-bit descriptor fields by the mode at obj+8 and copies obj+12 into sub-record +28.
    /// GP+1440, obj+32 and obj+8 must already be set, as func_8004E820 does.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8004E8A8(CpuContext c, IMemory memory)   
    {
        var m = (PSMemory)memory;
        c.A1 = m.ReadU32((uint)(c.GP + (uint)(1440)));
        c.A0 = m.ReadU32((uint)(c.A1 + (uint)(32)));
        // V0 and V1 both hold the descriptor pointer taken from the sub-record's first word.
        c.V0 = m.ReadU32((uint)(c.A0));
        c.V1 = m.ReadU32((uint)(c.A0));
        c.V0 = m.ReadU8((uint)(c.V0 + (uint)(4)));
        m.WriteU32((uint)(c.A0 + (uint)(4)), c.V0 );
        c.V0 = m.ReadU8((uint)(c.V1 + (uint)(5)));
        m.WriteU32((uint)(c.A0 + (uint)(8)), c.V0 );
        c.V0 = m.ReadU8((uint)(c.V1 + (uint)(6)));
        // Sub-record +32 is obj+68 when built by func_8004E820, not the obj+32 link, since the
        // sub-record starts at obj+36.
        m.WriteU32((uint)(c.A0 + (uint)(32)), 0x00000000 );
        m.WriteU32((uint)(c.A0 + (uint)(16)), 0x00000000 );
        m.WriteU32((uint)(c.A0 + (uint)(20)), 0x00000000 );
        m.WriteU32((uint)(c.A0 + (uint)(24)), 0x00000000 );
        m.WriteU32((uint)(c.A0 + (uint)(12)), c.V0 );
        c.V1 = m.ReadU32((uint)(c.A1 + (uint)(8)));
        // Mode 0 takes descriptor fields +12 and +16, and mode 1 takes +14 and +18. Any other mode
        // writes neither, so obj+12 keeps its earlier value.
        if (c.V1 == 0)
        {
            c.V0 = 1;
        }
        else
        {
            c.V0 = 1;
            if (c.V1 != c.V0) goto L_8004E970;
            goto L_8004E95C;
        }
        // Mode 0 copies the descriptor field at +12 to obj+12 and the field at +16 to sub-record
        // +36.
        c.V0 = m.ReadU32((uint)(c.A0));
        c.V0 = m.ReadU16((uint)(c.V0 + (uint)(12)));
        m.WriteU32((uint)(c.A1 + (uint)(12)), c.V0 );
        c.V0 = m.ReadU32((uint)(c.A0));
        c.V0 = m.ReadU16((uint)(c.V0 + (uint)(16)));
        m.WriteU32((uint)(c.A0 + (uint)(36)), c.V0 );
        goto L_8004E970;
        L_8004E95C:
        c.V0 = m.ReadU32((uint)(c.A0));
        // Mode 1, which func_8004E820 picks when the field at +12 is 0, uses +14 for obj+12 and
        // +18 for sub-record +36.
        c.V0 = m.ReadU16((uint)(c.V0 + (uint)(14)));
        m.WriteU32((uint)(c.A1 + (uint)(12)), c.V0 );
        c.V0 = m.ReadU32((uint)(c.A0));
        c.V0 = m.ReadU16((uint)(c.V0 + (uint)(18)));
        m.WriteU32((uint)(c.A0 + (uint)(36)), c.V0 );
        // Sub-record +28 receives obj+12 as chosen above, for example the descriptor's +14 field
        // in mode 1.
        L_8004E970:
        c.V0 = m.ReadU32((uint)(c.GP + (uint)(1440)));
        c.V0 = m.ReadU32((uint)(c.V0 + (uint)(12)));
        m.WriteU32((uint)(c.A0 + (uint)(28)), c.V0 );
    }
}
