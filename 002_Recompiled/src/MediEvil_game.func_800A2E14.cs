/*
 * Produces the address of a block of twelve halfwords for one element of an object and returns it
 * in V0: nine values at offsets 0–16 and three at 18–22, with the final three also left at
 * scratchpad 0x1F800080..0x1F800085. The second byte of the string at S6+20, minus 48, picks a
 * format through the word table at 0x800C6D10. Two formats pass either one record or two records
 * plus a 12-bit weight to helper calls that fill the scratchpad block at 0x1F800060. One format
 * expands a 16-byte record into that block, and one returns a 24-byte record in place, after which
 * func_800A4E3C may combine in an optional linked record from the object at S6+32. Some table
 * targets instead reach a separate routine that requests a block from func_800A403C, fills it and
 * links it at the head of the list at GP+2056, with all registers following the MIPS convention
 * (arguments in A0–A3, result in V0, saved registers restored from the stack).
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled
{
    public static partial class MediEvil_game 
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A2E14(CpuContext c, IMemory m)
        {
            // The memory interface is cast to PSMemory once and reused for every read and write
            // below; the cast throws if a different IMemory implementation is passed.
            var mem = (PSMemory)m;
            long product;
            // Reserves a 72-byte frame: S0–S6 and RA are saved at SP+40..68, SP+16, +20 and +24
            // later receive three results from func_800A4880, and SP+32 is the output area handed
            // to func_800AC210.
            c.SP = (uint)((int)c.SP - 72);
            mem.WriteU32(c.SP + 64, c.S6);
            // S6 keeps the object pointer from A0 for the whole routine; its word at +20 points at
            // a byte string whose first two bytes steer the code, its halfword at +10 holds flags
            // and its word at +32 points at the source of the optional linked record.
            c.S6 = c.A0;
            mem.WriteU32(c.SP + 44, c.S1);
            c.V0 = 49;
            mem.WriteU32(c.SP + 68, c.RA);
            mem.WriteU32(c.SP + 60, c.S5);
            mem.WriteU32(c.SP + 56, c.S4);
            mem.WriteU32(c.SP + 52, c.S3);
            mem.WriteU32(c.SP + 48, c.S2);
            mem.WriteU32(c.SP + 40, c.S0);
            // S5 is the element index from A1+6, added to every row offset below and also used to
            // index the pointer list and flag bytes after L10. A2 is the descriptor at A1+0, whose
            // +2 gives the row width T1, +6 flags, +8 a table of entries and +12 the base of a
            // signed halfword array.
            c.S5 = mem.ReadU16((uint)((int)c.A1 + 6));
            c.V1 = mem.ReadU32((uint)((int)c.S6 + 20));
            c.A2 = mem.ReadU32(c.A1);
            c.V1 = mem.ReadU8(c.V1);
            c.T1 = mem.ReadU16((uint)((int)c.A2 + 2));
            // When the first string byte equals 49, A3 is the halfword read from the +8 table at
            // slot A1+8; otherwise it is that value minus one. Example: a stored value of 5 gives
            // A3 = 5 for byte 49 and 4 for any other byte. S1 starts at 0 on both routes.
            if (c.V1 != c.V0) 
            {
                c.S1 = 0u;
            }
            else 
            {
                c.S1 = 0;
                c.V0 = mem.ReadU16((uint)((int)c.A1 + 8));
                c.V1 = mem.ReadU32((uint)((int)c.A2 + 8));
                c.V0 = (uint)((int)c.V0 << 1);
                c.V0 = (uint)((int)c.V0 + (int)c.V1);
                c.A3 = mem.ReadU16(c.V0);
                goto L0;
            }
            c.V0 = mem.ReadU16((uint)((int)c.A1 + 8));
            c.V1 = mem.ReadU32((uint)((int)c.A2 + 8));
            c.V0 = (uint)((int)c.V0 << 1);
            c.V0 = (uint)((int)c.V0 + (int)c.V1);
            c.V0 = mem.ReadU16(c.V0);
            c.A3 = (uint)((int)c.V0 - 1);
            L0:
            c.V0 = mem.ReadU32((uint)((int)c.S6 + 20));
            c.A0 = mem.ReadU8((uint)((int)c.V0 + 1));
            // The second byte minus 48 selects one of six table words at 0x800C6D10 (index times
            // 4). The unsigned compare also rejects bytes below 48, because the subtraction wraps
            // them to large values; any byte outside 48..53 skips to L10 with S1 still 0.
            c.V1 = (uint)((int)c.A0 - 48);
            c.V0 = (uint)((uint)c.V1 < 6u ? 1 : 0);
            if (c.V0 == 0u) 
            {
                c.V0 = 0x800C0000;
            }
            else 
            {
                c.V0 = 0x800C0000;
                c.V0 = (uint)((int)c.V0 + 27920);
                c.V1 = (uint)((int)c.V1 << 2);
                c.V1 = (uint)((int)c.V1 + (int)c.V0);
                c.V0 = mem.ReadU32(c.V1);
                // Each table word is a code address mapped onto a label here; an address not in
                // this list is handed to Dispatcher.Call, and the routine returns right after that
                // call.
                switch (c.V0)
                {
                    case 0x800A2ED0u: goto L1;
                    case 0x800A321Cu: goto L3;
                    case 0x800A3540u: goto L8;
                    case 0x800A3658u: goto L9;
                    case 0x800A3A7Cu: goto L13;
                    case 0x800A3A84u: goto L14;
                    case 0x800A3AA8u: goto L15;
                    case 0x800A3AD4u: goto L17;
                    case 0x800A3ADCu: goto L18;
                }
                Dispatcher.Call(c, m, c.V0);
                return;
                L1:
                c.V0 = 0x800E0000;
                c.V0 = (uint)((int)c.V0 + 4088);
                // S4 keeps the selector byte so the test against 53 can still run after the helper
                // calls. T0 is read from the word table at 0x800E0FF8 at (byte-48)*4 and serves as
                // the byte distance between records, since each record address below is base +
                // slot value * T0.
                c.S4 = (uint)((int)c.A0 & 255);
                c.V1 = (uint)((int)c.S4 - 48);
                c.V1 = (uint)((int)c.V1 << 2);
                c.V1 = (uint)((int)c.V1 + (int)c.V0);
                c.V0 = mem.ReadU16((uint)((int)c.A2 + 6));
                c.T0 = mem.ReadU32(c.V1);
                c.V0 = (uint)((int)c.V0 & 2);
                // Bit value 2 of the descriptor flags at A2+6 chooses between a single record
                // (clear, continuing after this block) and a weighted mix of two records (set).
                if (c.V0 == 0) 
                {
                    c.S0 = (uint)((int)c.SP + 32);
                }
                else 
                {
                    c.S0 = (uint)((int)c.SP + 32);
                    // In the two-record case the A1+8 slot is scaled by 6 (v<<1 plus v, then <<1)
                    // to reach a three-halfword entry: first index at +0, second index at +2,
                    // weight at +4. Example: slot 3 reads the entry at table+18.
                    c.V1 = mem.ReadU16((uint)((int)c.A1 + 8));
                    c.V0 = (uint)((int)c.V1 << 1);
                    c.V0 = (uint)((int)c.V0 + (int)c.V1);
                    c.V1 = mem.ReadU32((uint)((int)c.A2 + 8));
                    c.V0 = (uint)((int)c.V0 << 1);
                    c.A3 = (uint)((int)c.V1 + (int)c.V0);
                    c.V0 = mem.ReadU16(c.A3);
                    c.V1 = (uint)((int)(ushort)c.T1);
                    // Each index from the entry is multiplied by the row width T1 and the element
                    // S5 is added; that sum times 2 addresses a signed halfword in the +12 array,
                    // and that value times T0 is the record's byte offset. Example: index 2, width
                    // 10, element 4 gives slot 24, read at array+48.
                    product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.T1 = c.LO;
                    c.V0 = mem.ReadU16((uint)((int)c.A3 + 2));
                    product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.A0 = mem.ReadU32((uint)((int)c.A2 + 12));
                    c.V1 = (uint)((int)(ushort)c.S5);
                    c.V0 = (uint)((int)c.T1 + (int)c.V1);
                    c.V0 = (uint)((int)c.V0 << 1);
                    c.V0 = (uint)((int)c.V0 + (int)c.A0);
                    c.A1 = c.LO;
                    c.V0 = (uint)((int)(short)mem.ReadU16(c.V0));
                    product = (long)(int)c.V0 * (long)(int)c.T0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V1 = (uint)((int)c.A1 + (int)c.V1);
                    c.V1 = (uint)((int)c.V1 << 1);
                    c.V1 = (uint)((int)c.V1 + (int)c.A0);
                    c.T1 = c.LO;
                    c.V0 = (uint)((int)(short)mem.ReadU16(c.V1));
                    product = (long)(int)c.V0 * (long)(int)c.T0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    // The record base is reached through three pointers: S6+20, then +20, then
                    // +12. S2 and S3 become the two records and S1 the weight, which also goes to
                    // func_800AC210 in A3 with the output area SP+32 in A2.
                    c.V0 = mem.ReadU32((uint)((int)c.S6 + 20));
                    c.A2 = c.S0;
                    c.V0 = mem.ReadU32((uint)((int)c.V0 + 20));
                    c.S1 = mem.ReadU16((uint)((int)c.A3 + 4));
                    c.V0 = mem.ReadU32((uint)((int)c.V0 + 12));
                    c.A3 = c.S1;
                    c.S2 = (uint)((int)c.V0 + (int)c.T1);
                    c.A0 = c.S2;
                    c.V1 = c.LO;
                    c.S3 = (uint)((int)c.V0 + (int)c.V1);
                    c.A1 = c.S3;
                    // The mixed result at SP+32 then goes to func_800AC00C with the scratchpad
                    // block 0x1F800060 as A1; S0 keeps that block address for the calls that
                    // follow.
                    c.RA = 0x800A2FA4; func_800AC210(c, m);
                    c.A0 = c.S0;
                    c.V0 = 0x1F800000;
                    c.S0 = (uint)((int)c.V0 + 96);
                    c.A1 = c.S0;
                    c.RA = 0x800A2FB8; func_800AC00C(c, m);
                    // Only for selector byte 53, and only when bit 0 of byte +17 is set in either
                    // record, three extra values are mixed from the signed bytes at +14, +15 and
                    // +16 of both records.
                    c.V0 = 53;
                    if (c.S4 != c.V0) 
                    {
                        c.A0 = 0x1F800000;
                    }
                    else 
                    {
                        c.A0 = 0x1F800000;
                        c.V0 = mem.ReadU8((uint)((int)c.S2 + 17));
                        c.V0 = (uint)((int)c.V0 & 1);
                        if (c.V0 != 0) 
                        {
                            c.V1 = 0x1000;
                        }
                        else 
                        {
                            c.V1 = 0x1000;
                            c.V0 = mem.ReadU8((uint)((int)c.S3 + 17));
                            c.V0 = (uint)((int)c.V0 & 1);
                            if (c.V0 == 0) goto L2;
                        }
                        // Each component is ((a<<7)*(0x1000-w) + (b<<7)*w) >> 12, a 12-bit
                        // weighted average of the two bytes scaled by 128. Example: a=10, b=20,
                        // w=0x800 gives (1280*2048 + 2560*2048)>>12 = 1920.
                        c.V0 = (uint)((int)(sbyte)mem.ReadU8((uint)((int)c.S2 + 14)));
                        c.V1 = (uint)((int)c.V1 - (int)c.S1);
                        c.V0 = (uint)((int)c.V0 << 7);
                        product = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.V0 = (uint)((int)(sbyte)mem.ReadU8((uint)((int)c.S3 + 14)));
                        c.T2 = c.LO;
                        c.V0 = (uint)((int)c.V0 << 7);
                        product = (long)(int)c.V0 * (long)(int)c.S1;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.V0 = (uint)((int)(sbyte)mem.ReadU8((uint)((int)c.S2 + 15)));
                        c.T0 = c.LO;
                        c.V0 = (uint)((int)c.V0 << 7);
                        product = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.V0 = (uint)((int)(sbyte)mem.ReadU8((uint)((int)c.S3 + 15)));
                        c.T1 = c.LO;
                        c.V0 = (uint)((int)c.V0 << 7);
                        product = (long)(int)c.V0 * (long)(int)c.S1;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.V0 = (uint)((int)(sbyte)mem.ReadU8((uint)((int)c.S2 + 16)));
                        c.A3 = c.LO;
                        c.V0 = (uint)((int)c.V0 << 7);
                        product = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.V0 = (uint)((int)(sbyte)mem.ReadU8((uint)((int)c.S3 + 16)));
                        c.A2 = c.LO;
                        c.V0 = (uint)((int)c.V0 << 7);
                        product = (long)(int)c.V0 * (long)(int)c.S1;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.A1 = c.S0;
                        // The three results go to the halfwords 0, 8 and 16 bytes past 0x800F39C4;
                        // that address in A0 and the scratchpad block in A1 are then passed to
                        // func_800A4F4C. A0 is reloaded afterwards because argument registers are
                        // not preserved across calls under the MIPS convention.
                        c.V1 = 0x800F0000;
                        c.A0 = (uint)((int)c.V1 + 14788);
                        c.V0 = (uint)((int)c.T2 + (int)c.T0);
                        c.T0 = (uint)((int)c.V0 >> 12);
                        c.V0 = (uint)((int)c.T1 + (int)c.A3);
                        c.A3 = (uint)((int)c.V0 >> 12);
                        mem.WriteU16((uint)((int)c.V1 + 14788), (ushort)c.T0);
                        mem.WriteU16((uint)((int)c.A0 + 8), (ushort)c.A3);
                        c.T7 = c.LO;
                        c.V0 = (uint)((int)c.A2 + (int)c.T7);
                        c.V0 = (uint)((int)c.V0 >> 12);
                        mem.WriteU16((uint)((int)c.A0 + 16), (ushort)c.V0);
                        c.RA = 0x800A3098; func_800A4F4C(c, m);
                        c.A0 = 0x1F800000;
                    }
                    L2:
                    c.V0 = mem.ReadU16((uint)((int)c.S3 + 8));
                    c.V1 = mem.ReadU16((uint)((int)c.S2 + 8));
                    // A0 holds 0x1F800000 on both routes into L2, so adding 96 gives the block
                    // address either way.
                    c.A0 = (uint)((int)c.A0 + 96);
                    c.V0 = (uint)((int)c.V0 - (int)c.V1);
                    mem.WriteU16((uint)((int)c.A0 + 18), (ushort)c.V0);
                    c.V0 = mem.ReadU16((uint)((int)c.S3 + 10));
                    c.V1 = mem.ReadU16((uint)((int)c.S2 + 10));
                    c.V0 = (uint)((int)c.V0 - (int)c.V1);
                    mem.WriteU16((uint)((int)c.A0 + 20), (ushort)c.V0);
                    c.V0 = mem.ReadU16((uint)((int)c.S3 + 12));
                    c.V1 = mem.ReadU16((uint)((int)c.S2 + 12));
                    c.V0 = (uint)((int)c.V0 - (int)c.V1);
                    mem.WriteU16((uint)((int)c.A0 + 22), (ushort)c.V0);
                    c.V0 = (uint)((int)c.S2 + 8);
                    c.T4 = mem.ReadU16(c.V0);
                    c.T5 = mem.ReadU16((uint)((int)c.V0 + 2));
                    c.T6 = mem.ReadU16((uint)((int)c.V0 + 4));
                    // The first record's three halfwords go into GTE registers 25–27, the
                    // differences from 0x1F800072 into 9–11 and the weight into 8; GPL with the
                    // 12-bit shift leaves first + difference*weight/4096 in 25–27. Example: first
                    // 100, second 300, weight 0x800 gives 100 + 200*2048/4096 = 200.
                    Gte.Write(25, c.T4);
                    Gte.Write(26, c.T5);
                    Gte.Write(27, c.T6);
                    c.T3 = 0x1F800000;
                    c.T3 = (uint)((int)c.T3 + 114);
                    c.T4 = mem.ReadU16(c.T3);
                    c.T5 = mem.ReadU16((uint)((int)c.T3 + 2));
                    c.T6 = mem.ReadU16((uint)((int)c.T3 + 4));
                    Gte.Write(9, c.T4);
                    Gte.Write(10, c.T5);
                    Gte.Write(11, c.T6);
                    Gte.Write(8, c.S1);
                    Gte.Gpl(12, false);
                    c.T3 = 0x1F800000;
                    c.T3 = (uint)((int)c.T3 + 114);
                    c.T4 = Gte.Read(25);
                    c.T5 = Gte.Read(26);
                    c.T6 = Gte.Read(27);
                    // The mixed values overwrite the differences at block+18..+22, so the block
                    // ends with the blended three values.
                    mem.WriteU16((uint)((int)c.T3 + 0), (ushort)c.T4);
                    mem.WriteU16((uint)((int)c.T3 + 2), (ushort)c.T5);
                    mem.WriteU16((uint)((int)c.T3 + 4), (ushort)c.T6);
                    c.V0 = 0x1F800000;
                    // L7 sets S1 to the scratchpad block, so every route through this format
                    // reaches L10 with S1 pointing at the finished block.
                    goto L7;
                }
                // Single-record route: the slot is A3*T1 + S5, and its signed halfword in the +12
                // array times T0 gives the record offset from the same three-pointer base.
                // Example: A3 4, width 10, element 2 gives slot 42, read at array+84.
                c.V1 = (uint)((int)(ushort)c.A3);
                c.V0 = (uint)((int)(ushort)c.T1);
                product = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.V0 = (uint)((int)(ushort)c.S5);
                c.V1 = mem.ReadU32((uint)((int)c.A2 + 12));
                c.T3 = c.LO;
                c.V0 = (uint)((int)c.T3 + (int)c.V0);
                c.V0 = (uint)((int)c.V0 << 1);
                c.V0 = (uint)((int)c.V0 + (int)c.V1);
                c.V0 = (uint)((int)(short)mem.ReadU16(c.V0));
                product = (long)(int)c.V0 * (long)(int)c.T0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.V1 = 0x1F800000;
                c.V0 = mem.ReadU32((uint)((int)c.S6 + 20));
                c.S1 = (uint)((int)c.V1 + 96);
                c.V0 = mem.ReadU32((uint)((int)c.V0 + 20));
                c.A1 = c.S1;
                c.V0 = mem.ReadU32((uint)((int)c.V0 + 12));
                c.T3 = c.LO;
                c.S0 = (uint)((int)c.V0 + (int)c.T3);
                c.A0 = c.S0;
                // func_800AC00C receives the record in A0 and the scratchpad block in A1, as on
                // the two-record route; S1 already holds the block address for later.
                c.RA = 0x800A31A4; func_800AC00C(c, m);
                c.V0 = 53;
                if (c.S4 != c.V0) 
                {
                    c.V1 = 0x1F800000;
                }
                else 
                {
                    c.V1 = 0x1F800000;
                    // With byte 53 and bit 0 of record byte +17 set, the three signed bytes at
                    // +14..+16 are each scaled by 128 without mixing, stored at 0x800F39C4 +0, +8
                    // and +16, and passed with the block to func_800A4F4C.
                    c.V0 = mem.ReadU8((uint)((int)c.S0 + 17));
                    c.V0 = (uint)((int)c.V0 & 1);
                    if (c.V0 == 0) 
                    {
                        c.A2 = 0x800F0000;
                    }
                    else 
                    {
                        c.A2 = 0x800F0000;
                        c.A0 = (uint)((int)c.A2 + 14788);
                        c.V0 = (uint)((int)(sbyte)mem.ReadU8((uint)((int)c.S0 + 14)));
                        c.V1 = (uint)((int)(sbyte)mem.ReadU8((uint)((int)c.S0 + 16)));
                        c.T0 = (uint)((int)c.V0 << 7);
                        c.V0 = (uint)((int)(sbyte)mem.ReadU8((uint)((int)c.S0 + 15)));
                        c.A1 = c.S1;
                        mem.WriteU16((uint)((int)c.A2 + 14788), (ushort)c.T0);
                        c.A3 = (uint)((int)c.V0 << 7);
                        c.V0 = (uint)((int)c.V1 << 7);
                        mem.WriteU16((uint)((int)c.A0 + 8), (ushort)c.A3);
                        mem.WriteU16((uint)((int)c.A0 + 16), (ushort)c.V0);
                        c.RA = 0x800A31F4; func_800A4F4C(c, m);
                        c.V1 = 0x1F800000;
                    }
                }
                // The record's halfwords at +8, +10 and +12 are copied unchanged to block+18..+22.
                c.V0 = mem.ReadU16((uint)((int)c.S0 + 8));
                c.V1 = (uint)((int)c.V1 + 96);
                mem.WriteU16((uint)((int)c.V1 + 18), (ushort)c.V0);
                c.V0 = mem.ReadU16((uint)((int)c.S0 + 10));
                mem.WriteU16((uint)((int)c.V1 + 20), (ushort)c.V0);
                c.V0 = mem.ReadU16((uint)((int)c.S0 + 12));
                mem.WriteU16((uint)((int)c.V1 + 22), (ushort)c.V0);
                goto L6;
                // Second format: the same record lookup, but the two-record mix goes to
                // func_800AC460 straight into the scratchpad block and the single record to
                // func_800AC120. The extra values need selector byte 52 and flag byte +13 and use
                // bytes +10..+12, and the trailing three values come from +4, +6 and +8.
                L3:
                c.V0 = 0x800E0000;
                c.V0 = (uint)((int)c.V0 + 4088);
                c.S3 = (uint)((int)c.A0 & 255);
                c.V1 = (uint)((int)c.S3 - 48);
                c.V1 = (uint)((int)c.V1 << 2);
                c.V1 = (uint)((int)c.V1 + (int)c.V0);
                c.V0 = mem.ReadU16((uint)((int)c.A2 + 6));
                c.T0 = mem.ReadU32(c.V1);
                c.V0 = (uint)((int)c.V0 & 2);
                if (c.V0 == 0) 
                {
                    c.V1 = (uint)((int)(ushort)c.A3);
                }
                else 
                {
                    c.V1 = (uint)((int)(ushort)c.A3);
                    c.V1 = mem.ReadU16((uint)((int)c.A1 + 8));
                    c.V0 = (uint)((int)c.V1 << 1);
                    c.V0 = (uint)((int)c.V0 + (int)c.V1);
                    c.V1 = mem.ReadU32((uint)((int)c.A2 + 8));
                    c.V0 = (uint)((int)c.V0 << 1);
                    c.A3 = (uint)((int)c.V1 + (int)c.V0);
                    c.V0 = mem.ReadU16(c.A3);
                    c.V1 = (uint)((int)(ushort)c.T1);
                    product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.T1 = c.LO;
                    c.V0 = mem.ReadU16((uint)((int)c.A3 + 2));
                    product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.A0 = mem.ReadU32((uint)((int)c.A2 + 12));
                    c.V1 = (uint)((int)(ushort)c.S5);
                    c.V0 = (uint)((int)c.T1 + (int)c.V1);
                    c.V0 = (uint)((int)c.V0 << 1);
                    c.V0 = (uint)((int)c.V0 + (int)c.A0);
                    c.A1 = c.LO;
                    c.V0 = (uint)((int)(short)mem.ReadU16(c.V0));
                    product = (long)(int)c.V0 * (long)(int)c.T0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V1 = (uint)((int)c.A1 + (int)c.V1);
                    c.V1 = (uint)((int)c.V1 << 1);
                    c.V1 = (uint)((int)c.V1 + (int)c.A0);
                    c.T1 = c.LO;
                    c.V0 = (uint)((int)(short)mem.ReadU16(c.V1));
                    product = (long)(int)c.V0 * (long)(int)c.T0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V0 = 0x1F800000;
                    c.S4 = (uint)((int)c.V0 + 96);
                    c.V0 = mem.ReadU32((uint)((int)c.S6 + 20));
                    c.S1 = mem.ReadU16((uint)((int)c.A3 + 4));
                    c.V0 = mem.ReadU32((uint)((int)c.V0 + 20));
                    c.A3 = c.S1;
                    c.V0 = mem.ReadU32((uint)((int)c.V0 + 12));
                    c.A2 = c.S4;
                    c.S0 = (uint)((int)c.V0 + (int)c.T1);
                    c.A0 = c.S0;
                    c.V1 = c.LO;
                    c.S2 = (uint)((int)c.V0 + (int)c.V1);
                    c.A1 = c.S2;
                    // S4 now holds the block address; func_800AC460 gets the two records in A0 and
                    // A1, the block in A2 and the weight in A3.
                    c.RA = 0x800A32F8; func_800AC460(c, m);
                    c.V0 = 52;
                    if (c.S3 != c.V0) 
                    {
                        c.A0 = 0x1000;
                    }
                    else 
                    {
                        c.A0 = 0x1000;
                        c.V0 = mem.ReadU8((uint)((int)c.S0 + 13));
                        c.V0 = (uint)((int)c.V0 & 1);
                        if (c.V0 != 0) 
                        {
                            c.V1 = 0x1000;
                        }
                        else 
                        {
                            c.V1 = 0x1000;
                            c.V0 = mem.ReadU8((uint)((int)c.S2 + 13));
                            c.V0 = (uint)((int)c.V0 & 1);
                            if (c.V0 == 0) goto L4;
                        }
                        // Same 12-bit mix as in the first format, applied to the signed bytes +10,
                        // +11 and +12 scaled by 128, with results stored at 0x800F39C4 +0, +8 and
                        // +16.
                        c.V0 = (uint)((int)(sbyte)mem.ReadU8((uint)((int)c.S0 + 10)));
                        c.V1 = (uint)((int)c.V1 - (int)c.S1);
                        c.V0 = (uint)((int)c.V0 << 7);
                        product = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.V0 = (uint)((int)(sbyte)mem.ReadU8((uint)((int)c.S2 + 10)));
                        c.T2 = c.LO;
                        c.V0 = (uint)((int)c.V0 << 7);
                        product = (long)(int)c.V0 * (long)(int)c.S1;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.V0 = (uint)((int)(sbyte)mem.ReadU8((uint)((int)c.S0 + 11)));
                        c.T0 = c.LO;
                        c.V0 = (uint)((int)c.V0 << 7);
                        product = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.V0 = (uint)((int)(sbyte)mem.ReadU8((uint)((int)c.S2 + 11)));
                        c.T1 = c.LO;
                        c.V0 = (uint)((int)c.V0 << 7);
                        product = (long)(int)c.V0 * (long)(int)c.S1;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.V0 = (uint)((int)(sbyte)mem.ReadU8((uint)((int)c.S0 + 12)));
                        c.A3 = c.LO;
                        c.V0 = (uint)((int)c.V0 << 7);
                        product = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.V0 = (uint)((int)(sbyte)mem.ReadU8((uint)((int)c.S2 + 12)));
                        c.A2 = c.LO;
                        c.V0 = (uint)((int)c.V0 << 7);
                        product = (long)(int)c.V0 * (long)(int)c.S1;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.A1 = c.S4;
                        c.V1 = 0x800F0000;
                        c.A0 = (uint)((int)c.V1 + 14788);
                        c.V0 = (uint)((int)c.T2 + (int)c.T0);
                        c.T0 = (uint)((int)c.V0 >> 12);
                        c.V0 = (uint)((int)c.T1 + (int)c.A3);
                        c.A3 = (uint)((int)c.V0 >> 12);
                        mem.WriteU16((uint)((int)c.V1 + 14788), (ushort)c.T0);
                        mem.WriteU16((uint)((int)c.A0 + 8), (ushort)c.A3);
                        c.T7 = c.LO;
                        c.V0 = (uint)((int)c.A2 + (int)c.T7);
                        c.V0 = (uint)((int)c.V0 >> 12);
                        mem.WriteU16((uint)((int)c.A0 + 16), (ushort)c.V0);
                        c.RA = 0x800A33D8; func_800A4F4C(c, m);
                        c.A0 = 0x1000;
                    }
                    L4:
                    c.V0 = (uint)((int)(short)mem.ReadU16((uint)((int)c.S0 + 4)));
                    // A0 was set to 0x1000 on both routes into L4, so it becomes the complement
                    // weight 0x1000-w used for the first record.
                    c.A0 = (uint)((int)c.A0 - (int)c.S1);
                    product = (long)(int)c.V0 * (long)(int)c.A0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.A1 = c.LO;
                    c.V0 = (uint)((int)(short)mem.ReadU16((uint)((int)c.S2 + 4)));
                    product = (long)(int)c.V0 * (long)(int)c.S1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V1 = 0x1F800000;
                    c.V1 = (uint)((int)c.V1 + 96);
                    c.T0 = c.LO;
                    c.V0 = (uint)((int)c.A1 + (int)c.T0);
                    c.V0 = (uint)((int)c.V0 >> 12);
                    mem.WriteU16((uint)((int)c.V1 + 18), (ushort)c.V0);
                    c.V0 = (uint)((int)(short)mem.ReadU16((uint)((int)c.S0 + 6)));
                    product = (long)(int)c.V0 * (long)(int)c.A0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.A1 = c.LO;
                    c.V0 = (uint)((int)(short)mem.ReadU16((uint)((int)c.S2 + 6)));
                    product = (long)(int)c.V0 * (long)(int)c.S1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.T0 = c.LO;
                    c.V0 = (uint)((int)c.A1 + (int)c.T0);
                    c.V0 = (uint)((int)c.V0 >> 12);
                    mem.WriteU16((uint)((int)c.V1 + 20), (ushort)c.V0);
                    c.V0 = (uint)((int)(short)mem.ReadU16((uint)((int)c.S0 + 8)));
                    product = (long)(int)c.V0 * (long)(int)c.A0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.A0 = c.LO;
                    c.V0 = (uint)((int)(short)mem.ReadU16((uint)((int)c.S2 + 8)));
                    product = (long)(int)c.V0 * (long)(int)c.S1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.T0 = c.LO;
                    c.V0 = (uint)((int)c.A0 + (int)c.T0);
                    c.V0 = (uint)((int)c.V0 >> 12);
                    goto L5;
                }
                // Single-record route of this format: V1 already holds A3 from the branch above,
                // and the slot and record address are computed as in the first format before the
                // record goes to func_800AC120 with the block.
                c.V0 = (uint)((int)(ushort)c.T1);
                product = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.V0 = (uint)((int)(ushort)c.S5);
                c.V1 = mem.ReadU32((uint)((int)c.A2 + 12));
                c.T3 = c.LO;
                c.V0 = (uint)((int)c.T3 + (int)c.V0);
                c.V0 = (uint)((int)c.V0 << 1);
                c.V0 = (uint)((int)c.V0 + (int)c.V1);
                c.V0 = (uint)((int)(short)mem.ReadU16(c.V0));
                product = (long)(int)c.V0 * (long)(int)c.T0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.V1 = 0x1F800000;
                c.V0 = mem.ReadU32((uint)((int)c.S6 + 20));
                c.S1 = (uint)((int)c.V1 + 96);
                c.V0 = mem.ReadU32((uint)((int)c.V0 + 20));
                c.A1 = c.S1;
                c.V0 = mem.ReadU32((uint)((int)c.V0 + 12));
                c.T3 = c.LO;
                c.S0 = (uint)((int)c.V0 + (int)c.T3);
                c.A0 = c.S0;
                c.RA = 0x800A34BC; func_800AC120(c, m);
                c.V0 = 52;
                if (c.S3 != c.V0) 
                {
                    c.V1 = 0x1F800000;
                }
                else 
                {
                    c.V1 = 0x1F800000;
                    // With one record, only bit 0 of its byte +13 is checked, and its bytes
                    // +10..+12 are scaled by 128 without mixing.
                    c.V0 = mem.ReadU8((uint)((int)c.S0 + 13));
                    c.V0 = (uint)((int)c.V0 & 1);
                    if (c.V0 == 0) 
                    {
                        c.A2 = 0x800F0000;
                    }
                    else 
                    {
                        c.A2 = 0x800F0000;
                        c.A0 = (uint)((int)c.A2 + 14788);
                        c.V0 = (uint)((int)(sbyte)mem.ReadU8((uint)((int)c.S0 + 10)));
                        c.V1 = (uint)((int)(sbyte)mem.ReadU8((uint)((int)c.S0 + 12)));
                        c.T0 = (uint)((int)c.V0 << 7);
                        c.V0 = (uint)((int)(sbyte)mem.ReadU8((uint)((int)c.S0 + 11)));
                        c.A1 = c.S1;
                        mem.WriteU16((uint)((int)c.A2 + 14788), (ushort)c.T0);
                        c.A3 = (uint)((int)c.V0 << 7);
                        c.V0 = (uint)((int)c.V1 << 7);
                        mem.WriteU16((uint)((int)c.A0 + 8), (ushort)c.A3);
                        mem.WriteU16((uint)((int)c.A0 + 16), (ushort)c.V0);
                        c.RA = 0x800A350C; func_800A4F4C(c, m);
                        c.V1 = 0x1F800000;
                    }
                }
                // Copies the halfwords at +4, +6 and +8 to block+18..+22; the last store is shared
                // with the mixed route at L5.
                c.V0 = mem.ReadU16((uint)((int)c.S0 + 4));
                c.V1 = (uint)((int)c.V1 + 96);
                mem.WriteU16((uint)((int)c.V1 + 18), (ushort)c.V0);
                c.V0 = mem.ReadU16((uint)((int)c.S0 + 6));
                mem.WriteU16((uint)((int)c.V1 + 20), (ushort)c.V0);
                c.V0 = mem.ReadU16((uint)((int)c.S0 + 8));
                L5:
                mem.WriteU16((uint)((int)c.V1 + 22), (ushort)c.V0);
                // L6 and L7 bring every route of the first two formats to S1 = 0x1F800060 before
                // L10.
                L6:
                c.V0 = 0x1F800000;
                L7:
                c.S1 = (uint)((int)c.V0 + 96);
                goto L10;
                // Third format: the slot value times 16 locates a 16-byte record, and its nine
                // bytes 0..8 are each sign-extended and multiplied by 32 ((b<<24)>>19) into block
                // halfwords 0..16. Example: byte 0x7F becomes 4064 and byte 0x80 becomes -4096.
                L8:
                c.V1 = (uint)((int)(ushort)c.A3);
                c.V0 = (uint)((int)(ushort)c.T1);
                product = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.V0 = (uint)((int)(ushort)c.S5);
                c.V1 = mem.ReadU32((uint)((int)c.A2 + 12));
                c.A0 = mem.ReadU32((uint)((int)c.S6 + 20));
                c.T3 = c.LO;
                c.V0 = (uint)((int)c.T3 + (int)c.V0);
                c.V0 = (uint)((int)c.V0 << 1);
                c.V0 = (uint)((int)c.V0 + (int)c.V1);
                c.V1 = mem.ReadU32((uint)((int)c.A0 + 20));
                c.V0 = (uint)((int)(short)mem.ReadU16(c.V0));
                c.V1 = mem.ReadU32((uint)((int)c.V1 + 12));
                c.V0 = (uint)((int)c.V0 << 4);
                c.S0 = (uint)((int)c.V1 + (int)c.V0);
                c.V0 = mem.ReadU8(c.S0);
                c.V1 = 0x1F800000;
                c.V0 = (uint)((int)c.V0 << 24);
                c.V0 = (uint)((int)c.V0 >> 19);
                mem.WriteU16((uint)((int)c.V1 + 96), (ushort)c.V0);
                c.V0 = mem.ReadU8((uint)((int)c.S0 + 1));
                c.V1 = (uint)((int)c.V1 + 96);
                c.V0 = (uint)((int)c.V0 << 24);
                c.V0 = (uint)((int)c.V0 >> 19);
                mem.WriteU16((uint)((int)c.V1 + 2), (ushort)c.V0);
                c.V0 = mem.ReadU8((uint)((int)c.S0 + 2));
                c.V0 = (uint)((int)c.V0 << 24);
                c.V0 = (uint)((int)c.V0 >> 19);
                mem.WriteU16((uint)((int)c.V1 + 4), (ushort)c.V0);
                c.V0 = mem.ReadU8((uint)((int)c.S0 + 3));
                c.V0 = (uint)((int)c.V0 << 24);
                c.V0 = (uint)((int)c.V0 >> 19);
                mem.WriteU16((uint)((int)c.V1 + 6), (ushort)c.V0);
                c.V0 = mem.ReadU8((uint)((int)c.S0 + 4));
                c.V0 = (uint)((int)c.V0 << 24);
                c.V0 = (uint)((int)c.V0 >> 19);
                mem.WriteU16((uint)((int)c.V1 + 8), (ushort)c.V0);
                c.V0 = mem.ReadU8((uint)((int)c.S0 + 5));
                c.V0 = (uint)((int)c.V0 << 24);
                c.V0 = (uint)((int)c.V0 >> 19);
                mem.WriteU16((uint)((int)c.V1 + 10), (ushort)c.V0);
                c.V0 = mem.ReadU8((uint)((int)c.S0 + 6));
                c.V0 = (uint)((int)c.V0 << 24);
                c.V0 = (uint)((int)c.V0 >> 19);
                mem.WriteU16((uint)((int)c.V1 + 12), (ushort)c.V0);
                c.V0 = mem.ReadU8((uint)((int)c.S0 + 7));
                c.V0 = (uint)((int)c.V0 << 24);
                c.V0 = (uint)((int)c.V0 >> 19);
                mem.WriteU16((uint)((int)c.V1 + 14), (ushort)c.V0);
                c.V0 = mem.ReadU8((uint)((int)c.S0 + 8));
                c.V0 = (uint)((int)c.V0 << 24);
                c.V0 = (uint)((int)c.V0 >> 19);
                mem.WriteU16((uint)((int)c.V1 + 16), (ushort)c.V0);
                // Halfwords +10, +12 and +14 go unchanged to block+18..+22, and S1 is set to the
                // block.
                c.V0 = mem.ReadU16((uint)((int)c.S0 + 10));
                mem.WriteU16((uint)((int)c.V1 + 18), (ushort)c.V0);
                c.V0 = mem.ReadU16((uint)((int)c.S0 + 12));
                mem.WriteU16((uint)((int)c.V1 + 20), (ushort)c.V0);
                c.V0 = mem.ReadU16((uint)((int)c.S0 + 14));
                c.S1 = c.V1;
                mem.WriteU16((uint)(((int)c.S1 + 22)), (ushort)c.V0);
                goto L10;
                // Fourth format: no copy is made, and S1 points straight at the record, whose
                // address is the base plus the signed slot value times 24 (v*2 plus v, then <<3).
                // Example: slot 5 gives base+120.
                L9:
                c.V1 = (uint)((int)(ushort)c.A3);
                c.V0 = (uint)((int)(ushort)c.T1);
                product = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.V0 = (uint)((int)(ushort)c.S5);
                c.V1 = mem.ReadU32((uint)((int)c.A2 + 12));
                c.T3 = c.LO;
                c.V0 = (uint)((int)c.T3 + (int)c.V0);
                c.V0 = (uint)((int)c.V0 << 1);
                c.V0 = (uint)((int)c.V0 + (int)c.V1);
                c.A0 = (uint)((int)(short)mem.ReadU16(c.V0));
                c.V1 = mem.ReadU32((uint)((int)c.S6 + 20));
                c.V0 = (uint)((int)c.A0 << 1);
                c.V1 = mem.ReadU32((uint)((int)c.V1 + 20));
                c.V0 = (uint)((int)c.V0 + (int)c.A0);
                c.V1 = mem.ReadU32((uint)((int)c.V1 + 12));
                c.V0 = (uint)((int)c.V0 << 3);
                c.S1 = (uint)((int)c.V1 + (int)c.V0);
            }
            // S2 and S3 start at 0 and pick up at most one linked record. When bit value 32 of the
            // halfword at S6+10 is set, the object at S6+32 supplies a pointer list at its +32 and
            // a flag-byte array at its +20, both indexed by element S5.
            L10:
            c.S2 = 0;
            c.V0 = mem.ReadU16((uint)((int)c.S6 + 10));
            c.V0 = (uint)((int)c.V0 & 32);
            if (c.V0 == 0) 
            {
                c.S3 = c.S2;
            }
            else 
            {
                c.S3 = c.S2;
                c.A0 = mem.ReadU32((uint)((int)c.S6 + 32));
                c.A1 = mem.ReadU32((uint)((int)c.A0 + 32));
                if (c.A1 == 0) 
                {
                    c.V1 = (uint)((int)(ushort)c.S5);
                }
                else 
                {
                    c.V1 = (uint)((int)(ushort)c.S5);
                    c.V0 = (uint)((int)c.V1 << 2);
                    c.V0 = (uint)((int)c.V0 + (int)c.A1);
                    c.A1 = mem.ReadU32(c.V0);
                    // A null list or a null entry leaves both 0. Flag bit value 2 puts the entry
                    // in S2 and skips the value-4 test; otherwise bit value 4 puts it in S3.
                    // Example: flag byte 6 selects S2, flag byte 4 selects S3, and flag byte 1
                    // selects neither.
                    if (c.A1 != 0) 
                    {
                        c.V0 = mem.ReadU32((uint)((int)c.A0 + 20));
                        c.V0 = (uint)((int)c.V0 + (int)c.V1);
                        c.V1 = mem.ReadU8(c.V0);
                        c.V0 = (uint)((int)c.V1 & 2);
                        if (c.V0 == 0) 
                        {
                            c.V0 = (uint)((int)c.V1 & 4);
                        }
                        else 
                        {
                            c.V0 = (uint)((int)c.V1 & 4);
                            c.S2 = c.A1;
                            goto L11;
                        }
                        if (c.V0 != 0) 
                        {
                            c.S3 = c.A1;
                        }
                    }
                }
            }
            // With S2 set, func_800A4E3C gets S1 in A0, S2 in A1 and the scratchpad block in A2;
            // for the first three formats that block is also S1.
            L11:
            if (c.S2 == 0) 
            {
                c.A0 = c.S1;
            }
            else 
            {
                c.A0 = c.S1;
                c.A1 = c.S2;
                c.S0 = 0x1F800000;
                c.S0 = (uint)((int)c.S0 + 96);
                c.A2 = c.S0;
                c.RA = 0x800A3734; func_800A4E3C(c, m);
                // S2's halfwords at +20, +24 and +28 are staged at 0x1F800080..0x1F800085 and
                // passed with S1 to func_800A4880. Its three results, read from SP+16, +20 and
                // +24, are then added to S1's +18, +20 and +22 values and written back to the same
                // scratchpad slots.
                c.V0 = mem.ReadU16((uint)((int)c.S2 + 20));
                c.A0 = c.S1;
                c.At = 0x1F800000;
                mem.WriteU16((uint)((int)c.At + 128), (ushort)c.V0);
                c.V0 = mem.ReadU16((uint)((int)c.S2 + 24));
                c.A1 = 0x1F800000;
                c.A1 = (uint)((int)c.A1 + 128);
                c.At = 0x1F800000;
                mem.WriteU16((uint)((int)c.At + 130), (ushort)c.V0);
                c.V0 = mem.ReadU16((uint)((int)c.S2 + 28));
                c.At = 0x1F800000;
                mem.WriteU16((uint)((int)c.At + 132), (ushort)c.V0);
                c.A2 = (uint)((int)c.SP + 16);
                c.RA = 0x800A376C; func_800A4880(c, m);
                c.V0 = mem.ReadU16((uint)((int)c.SP + 16));
                c.V1 = mem.ReadU16((uint)((int)c.S1 + 18));
                c.V0 = (uint)((int)c.V0 + (int)c.V1);
                c.At = 0x1F800000;
                mem.WriteU16((uint)((int)c.At + 128), (ushort)c.V0);
                c.V0 = mem.ReadU16((uint)((int)c.SP + 20));
                c.V1 = mem.ReadU16((uint)((int)c.S1 + 20));
                c.V0 = (uint)((int)c.V0 + (int)c.V1);
                c.At = 0x1F800000;
                mem.WriteU16((uint)((int)c.At + 130), (ushort)c.V0);
                c.V0 = mem.ReadU16((uint)((int)c.SP + 24));
                c.V1 = mem.ReadU16((uint)((int)c.S1 + 22));
                // The scratchpad block becomes the return value through A0, which the epilogue
                // copies to V0.
                c.A0 = c.S0;
                c.V0 = (uint)((int)c.V0 + (int)c.V1);
                goto L12;
            }
            // With S3 set instead, func_800A4E3C gets the arguments the other way round (S3 first,
            // S1 second), and S3's +20, +24 and +28 values are added directly to S1's +18..+22
            // values without the func_800A4880 step.
            if (c.S3 == 0) 
            {
                c.A0 = c.S3;
            }
            else 
            {
                c.A0 = c.S3;
                c.A1 = c.S1;
                c.S0 = 0x1F800000;
                c.S0 = (uint)((int)c.S0 + 96);
                c.A2 = c.S0;
                c.RA = 0x800A37CC; func_800A4E3C(c, m);
                c.V0 = mem.ReadU16((uint)((int)c.S3 + 20));
                c.V1 = mem.ReadU16((uint)((int)c.S1 + 18));
                c.V0 = (uint)((int)c.V0 + (int)c.V1);
                c.At = 0x1F800000;
                mem.WriteU16((uint)((int)c.At + 128), (ushort)c.V0);
                c.V0 = mem.ReadU16((uint)((int)c.S3 + 24));
                c.V1 = mem.ReadU16((uint)((int)c.S1 + 20));
                c.V0 = (uint)((int)c.V0 + (int)c.V1);
                c.At = 0x1F800000;
                mem.WriteU16((uint)((int)c.At + 130), (ushort)c.V0);
                c.V0 = mem.ReadU16((uint)((int)c.S3 + 28));
                c.V1 = mem.ReadU16((uint)((int)c.S1 + 22));
                c.A0 = c.S0;
                c.V0 = (uint)((int)c.V0 + (int)c.V1);
                goto L12;
            }
            // With no linked record, the return value is S1 itself, and its +18..+22 values are
            // copied to 0x1F800080..0x1F800085.
            c.A0 = c.S1;
            c.V0 = mem.ReadU16((uint)((int)c.A0 + 18));
            c.At = 0x1F800000;
            mem.WriteU16((uint)((int)c.At + 128), (ushort)c.V0);
            c.V0 = mem.ReadU16((uint)((int)c.A0 + 20));
            c.At = 0x1F800000;
            mem.WriteU16((uint)((int)c.At + 130), (ushort)c.V0);
            c.V0 = mem.ReadU16((uint)((int)c.A0 + 22));
            // All three routes share this final store of the third value to 0x1F800084.
            L12:
            c.At = 0x1F800000;
            mem.WriteU16((uint)((int)c.At + 132), (ushort)c.V0);
            // Restores the saved registers from the offsets used at entry, returns A0 in V0 and
            // pops the 72-byte frame.
            c.RA = mem.ReadU32((uint)((int)c.SP + 68));
            c.S6 = mem.ReadU32((uint)((int)c.SP + 64));
            c.S5 = mem.ReadU32((uint)((int)c.SP + 60));
            c.S4 = mem.ReadU32((uint)((int)c.SP + 56));
            c.S3 = mem.ReadU32((uint)((int)c.SP + 52));
            c.S2 = mem.ReadU32((uint)((int)c.SP + 48));
            c.S1 = mem.ReadU32((uint)((int)c.SP + 44));
            c.S0 = mem.ReadU32((uint)((int)c.SP + 40));
            c.V0 = c.A0;
            c.SP = (uint)((int)c.SP + 72);
            return;
            // L13 to L22 run with a 32-byte frame whose S0, S1, S2 and RA sit at SP+16, +20, +24
            // and +28. L13 and L17 pass 64 and 104 in A0, with A1 0, to the shared call at L21.
            L13:
            c.A0 = 64;
            goto L21;
            // L14 and L15 call func_800A403C with A0 92 or 76 and then fill the returned block:
            // +52 points at +68, and +60 points at +68 plus 24 or 8, which equals the returned
            // address plus the A0 value; the halfword at +58 is cleared.
            L14:
            c.A0 = 92;
            c.A1 = 0;
            c.RA = 0x800A3A90; func_800A403C(c, m);
            c.A1 = c.V0;
            c.V1 = (uint)((int)c.A1 + 48);
            c.V0 = (uint)((int)c.A1 + 68);
            mem.WriteU32((uint)((int)c.V1 + 4), c.V0);
            c.V0 = (uint)((int)c.V0 + 24);
            goto L16;
            L15:
            c.A0 = 76;
            c.A1 = 0;
            c.RA = 0x800A3AB4; func_800A403C(c, m);
            c.A1 = c.V0;
            c.V1 = (uint)((int)c.A1 + 48);
            c.V0 = (uint)((int)c.A1 + 68);
            mem.WriteU32((uint)((int)c.V1 + 4), c.V0);
            c.V0 = (uint)((int)c.V0 + 8);
            L16:
            mem.WriteU16((uint)((int)c.V1 + 10), (ushort)(((ushort)0)));
            mem.WriteU32((uint)((int)c.V1 + 12), c.V0);
            goto L22;
            L17:
            c.A0 = 104;
            goto L21;
            // L18 derives A0 from the record at A3: flag bit value 16 at +2 gives 112; otherwise,
            // with type halfword +0 and count +28, type 1 gives 112 + count*56 and types 0 and 2
            // give 112 + count*40. Example: count 3 gives 280 for type 1 and 232 for type 0; any
            // other type adds 112 to the incoming A0.
            L18:
            c.V0 = mem.ReadU16((uint)((int)c.A3 + 2));
            c.V0 = (uint)((int)c.V0 & 16);
            if (c.V0 != 0) 
            {
                c.V0 = 1;
            }
            else 
            {
                c.V0 = 1;
                c.V1 = mem.ReadU16(c.A3);
                c.A3 = mem.ReadU16((uint)((int)c.A3 + 28));
                if (c.V1 == c.V0) 
                {
                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                }
                else 
                {
                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                    if (c.V0 == 0) 
                    {
                        c.V0 = 2;
                    }
                    else 
                    {
                        c.V0 = 2;
                        if (c.V1 == 0) 
                        {
                            c.A0 = (uint)((int)c.A0 + 112);
                            goto L19;
                        }
                        c.A0 = (uint)((int)c.A0 + 112);
                        goto L21;
                    }
                    if (c.V1 == c.V0) 
                    {
                        c.A0 = (uint)((int)c.A0 + 112);
                        goto L19;
                    }
                    c.A0 = (uint)((int)c.A0 + 112);
                    goto L21;
                }
                // 7*count (count<<3 minus count) shifted left 3 gives count*56.
                c.V0 = (uint)((int)c.A3 << 3);
                c.V0 = (uint)((int)c.V0 - (int)c.A3);
                c.A0 = (uint)((int)c.V0 << 3);
                goto L20;
                L19:
                c.V0 = (uint)((int)c.A3 << 2);
                c.V0 = (uint)((int)c.V0 + (int)c.A3);
                c.A0 = (uint)((int)c.V0 << 3);
                goto L20;
            }
            c.A0 = 0;
            L20:
            c.A0 = (uint)((int)c.A0 + 112);
            L21:
            c.A1 = 0;
            c.RA = 0x800A3B58; func_800A403C(c, m);
            c.A1 = c.V0;
            L22:
            c.V1 = mem.ReadU32((uint)((int)c.GP + 2056));
            c.V0 = (uint)((int)c.A1 + 48);
            mem.WriteU32((uint)((int)c.A1 + 44), c.V0);
            c.V0 = mem.ReadU32(c.V1);
            if (c.V0 == 0) 
            {
                mem.WriteU32(c.A1, c.V0);
            }
            else 
            {
                mem.WriteU32(c.A1, c.V0);
                c.V0 = mem.ReadU32(c.V1);
                mem.WriteU32((uint)((int)c.V0 + 4), c.A1);
            }
            c.A0 = mem.ReadU32((uint)((int)c.GP + 2056));
            c.V1 = mem.ReadU16((uint)((int)c.GP + 2060));
            c.V0 = c.A1;
            mem.WriteU32((uint)((int)c.A0 + 0), c.V0);
            mem.WriteU32((uint)((int)c.V0 + 4), c.A0);
            // Stores the incoming S1, S2 and S0 at +8, +10 and +12 and zeroes the fields from +16
            // to +40; the block address stays in V0 as the result.
            mem.WriteU16((uint)((int)c.V0 + 8), (ushort)c.S1);
            mem.WriteU16((uint)((int)c.V0 + 10), (ushort)c.S2);
            mem.WriteU32((uint)((int)c.V0 + 24), 0);
            mem.WriteU32((uint)((int)c.V0 + 12), c.S0);
            mem.WriteU32((uint)((int)c.V0 + 16), 0);
            mem.WriteU16((uint)((int)c.V0 + 20), (ushort)0);
            mem.WriteU32((uint)((int)c.V0 + 40), 0);
            mem.WriteU32((uint)((int)c.V0 + 28), 0);
            mem.WriteU32((uint)((int)c.V0 + 32), 0);
            mem.WriteU32((uint)((int)c.V0 + 36), 0);
            c.RA = mem.ReadU32((uint)((int)c.SP + 28));
            c.S2 = mem.ReadU32((uint)((int)c.SP + 24));
            c.S1 = mem.ReadU32((uint)((int)c.SP + 20));
            c.S0 = mem.ReadU32((uint)((int)c.SP + 16));
            // The halfword count at GP+2060 is incremented after the link and wraps from 65535 to
            // 0; saved RA and S0–S2 have been reloaded, and the 32-byte frame is popped.
            c.V1 = (uint)((int)c.V1 + 1);
            mem.WriteU16((uint)((int)c.GP + 2060), (ushort)c.V1);
            c.SP = (uint)((int)c.SP + 32);
        }
    }
}
