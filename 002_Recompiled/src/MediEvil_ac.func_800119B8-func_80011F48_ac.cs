/*
 * Routines that act on the object whose pointer is the word at offset 164 of the fixed base
 * 528482304. Most reload that pointer after each call instead of keeping it in a register, so they
 * see any change a callee makes to it. They test fields of that object and of records it points
 * to, update flags, counters and positions, and pass the results to routines in MediEvil_game,
 * several of them through func_80046D74 with A1 = 1. func_800119B8 can run func_80011C44, and
 * func_80011CD0 and func_80011DB8_ac repeat the body of func_80011C44's loop as separate entry
 * points that hand control to each other through shared registers and that method's 72-byte frame.
 * Methods that open a stack frame save RA and the S registers they use in it and restore them
 * before returning.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
public static partial class MediEvil_ac
{
    /// <summary>
    /// Calls func_8003B088 with the object's +36 field, the +36 field of the record reached through
    /// two loads from +140, and the +128 record plus 8. It then sets bit 512 in the first word of
    /// the +128 record and runs func_80011C44 when the signed byte at +93 of the +116 record is
    /// positive. V0 is 1 if the byte at +92 of that record equalled 16, else 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    /// <summary>
    /// Address 0x800119B8
    /// </summary>
    public static void func_800119B8(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 24;
        a.WriteU32(c.SP + 16, (uint)c.S0);
        // The base stays in S0 across the call so that the object pointer at +164 can be reloaded
        // afterwards.
        c.S0 = 528482304;
        c.V0 = a.ReadU32(c.S0 + 164);
        c.A3 = 0;
        a.WriteU32(c.SP + 20, (uint)c.RA);
        c.A0 = c.V0 + 36;
        c.V1 = a.ReadU32(c.V0 + 140);
        c.A2 = a.ReadU32(c.V0 + 128);
        c.A1 = a.ReadU32(c.V1);
        c.A2 = c.A2 + 8;
        c.A1 = c.A1 + 36;
        c.RA = 2147555820;
        MediEvil_game.func_8003B088(c, m);
        c.A0 = a.ReadU32(c.S0 + 164);
        c.V1 = a.ReadU32(c.A0 + 128);
        c.V0 = a.ReadU32(c.V1);
        c.V0 = c.V0 | 512;
        a.WriteU32(c.V1, (uint)c.V0);
        c.V1 = a.ReadU32(c.A0 + 116);
        // Read as signed, so a stored 0xFF counts as -1 and is left alone; only values 1..127
        // clear the byte and run func_80011C44.
        c.V0 = (uint)(sbyte)a.ReadU8(c.V1 + 93);
        if ((int)c.V0 > 0)
        {
            // Cleared before func_80011C44 runs, so the next call of this method runs it again
            // only if the byte has been set once more.
            a.WriteU8(c.V1 + 93, 0);
            c.RA = 2147555884;
            func_80011C44(c, m);
        }
        c.V0 = a.ReadU32(c.S0 + 164);
        c.A0 = a.ReadU32(c.V0 + 116);
        // Compared exactly with 16; on a match the byte is cleared, func_80046D74 gets A0 = 4, A1
        // = 1, and V0 ends as 1.
        c.V1 = (uint)(sbyte)a.ReadU8(c.A0 + 92);
        c.V0 = 16;
        if (c.V1 != c.V0)
        {
            c.V0 = 0;
        }
        else
        {
            c.V0 = 0;
            a.WriteU8(c.A0 + 92, (byte)0);
            c.A0 = 4;
            c.A1 = 1;
            c.RA = 2147555932;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 1;
        }
        c.RA = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
    /// <summary>
    /// Subtracts the words at +36, +40 and +44 of the record pointed to by word +1328 of the
    /// structure at [2148466688 - 9412] from the object's matching words. When the squares of the
    /// +36 and +44 differences sum to at most 359999, it calls func_80046D74(15, 1). V0 is 0 on
    /// return either way.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    /// <summary>
    /// Address 0x80011A70
    /// </summary>
    public static void func_80011A70_ac(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V1 = 528482304;
        c.V0 = 2148466688;
        c.A0 = a.ReadU32(c.V0 - 9412);
        c.A1 = a.ReadU32(c.V1 + 164);
        c.SP = c.SP - 40;
        a.WriteU32(c.SP + 32, (uint)c.RA);
        c.V1 = a.ReadU32(c.A0 + 1328);
        c.V0 = a.ReadU32(c.A1 + 36);
        c.V1 = a.ReadU32(c.V1 + 36);
        c.V0 = c.V0 - c.V1;
        long _multAssignTmp2 = (long)(int)c.V0;
        long _multAssignTmp3 = (long)(int)c.V0;
        // Only the low 32 bits of the 64-bit product are kept in LO, so a difference larger than
        // 46340 in size wraps the square.
        long _multAssignTmp4 = (_multAssignTmp2 * _multAssignTmp3);
        c.LO = (uint)_multAssignTmp4;
        c.HI = (uint)(_multAssignTmp4 >> 32);
        a.WriteU32(c.SP + 16, (uint)c.V0);
        c.V1 = a.ReadU32(c.A0 + 1328);
        c.V0 = a.ReadU32(c.A1 + 40);
        c.V1 = a.ReadU32(c.V1 + 40);
        c.V0 = c.V0 - c.V1;
        a.WriteU32(c.SP + 20, (uint)c.V0);
        c.V1 = a.ReadU32(c.A0 + 1328);
        c.V0 = a.ReadU32(c.A1 + 44);
        c.V1 = a.ReadU32(c.V1 + 44);
        c.A2 = (uint)c.LO;
        c.V0 = c.V0 - c.V1;
        long _multAssignTmp5 = (long)(int)c.V0;
        long _multAssignTmp6 = (long)(int)c.V0;
        long _multAssignTmp7 = (_multAssignTmp5 * _multAssignTmp6);
        c.LO = (uint)_multAssignTmp7;
        c.HI = (uint)(_multAssignTmp7 >> 32);
        // 327680 | 32319 is 359999, one less than 600 squared, so the call happens when the
        // distance on the +36/+44 pair is under 600. dx 300 and dz 400 give 90000 + 160000 =
        // 250000 and call; dx 500 and dz 400 give 410000 and skip.
        c.V1 = 327680;
        c.V1 = c.V1 | 32319;
        a.WriteU32(c.SP + 24, (uint)c.V0);
        c.T0 = (uint)c.LO;
        c.V0 = c.A2 + c.T0;
        // Unsigned compare: V1 becomes 1, skipping the call, when the sum exceeds 359999.
        c.V1 = c.V1 < c.V0 ? 1u : 0u;
        if (c.V1 != 0)
        {
            c.A0 = 15;
        }
        else
        {
            c.A0 = 15;
            c.A1 = 1;
            c.RA = 2147556096;
            MediEvil_game.func_80046D74(c, m);
        }
        c.RA = a.ReadU32(c.SP + 32);
        c.V0 = 0;
        c.SP = c.SP + 40;
    }
    /// <summary>
    /// Steps the signed halfword counter at the start of the +144 record. Below 2048 it adds 205
    /// and passes the vector at 2147614720 - 18300 and the buffer at base + 96 to func_800A7A3C,
    /// then passes that buffer and the object's +16 field to func_800A4CFC. At 2048 or more it
    /// updates the +6 byte of the +12 record, clears flag bits and calls func_80046D74(2, 1).
    /// Returns V0 = 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    /// <summary>
    /// Address 0x80011B10
    /// </summary>
    public static void func_80011B10(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32;
        a.WriteU32(c.SP + 20, (uint)c.S1);
        c.S1 = 528482304;
        c.V1 = a.ReadU32(c.S1 + 164);
        a.WriteU32(c.SP + 24, (uint)c.RA);
        a.WriteU32(c.SP + 16, (uint)c.S0);
        c.A3 = a.ReadU32(c.V1 + 144);
        c.V0 = (uint)(short)a.ReadU16(c.A3);
        c.A2 = a.ReadU16(c.A3);
        // The counter is tested before the add. Starting from 0, calls one to ten see 0 to 1845
        // and add 205, the eleventh sees 2050 and takes the other branch, and that branch leaves
        // the counter unchanged.
        c.V0 = (int)c.V0 < 2048 ? 1u : 0u;
        if (c.V0 == 0)
        {
            c.A0 = 2147614720;
            c.A0 = a.ReadU32(c.V1 + 12);
            // The byte at +6 becomes 0 if it was 1 and 2 for any other value.
            c.V1 = a.ReadU8(c.A0 + 6);
            c.V0 = 1;
            if (c.V1 != c.V0)
            {
                c.V0 = 2;
                a.WriteU8(c.A0 + 6, (byte)c.V0);
            }
            else
            {
                c.V0 = 2;
                a.WriteU8(c.A0 + 6, (byte)0);
            }
            c.A0 = 2;
            c.V0 = 528482304;
            c.A1 = 1;
            c.A2 = a.ReadU32(c.V0 + 164);
            // 4294967183 clears bits 4, 5 and 6 of word +80, 4294967287 clears only bit 3 of word
            // +84, and byte +52 gains bits 2 and 3.
            c.V1 = 4294967183;
            c.V0 = a.ReadU32(c.A2 + 80);
            c.A3 = 4294967287;
            c.V0 = c.V0 & c.V1;
            a.WriteU32(c.A2 + 80, (uint)c.V0);
            c.V0 = a.ReadU32(c.A2 + 84);
            c.V1 = a.ReadU8(c.A2 + 52);
            c.V0 = c.V0 & c.A3;
            c.V1 = c.V1 | 12;
            a.WriteU32(c.A2 + 84, (uint)c.V0);
            a.WriteU8(c.A2 + 52, (byte)c.V1);
            c.RA = 2147556316;
            MediEvil_game.func_80046D74(c, m);
        }
        else
        {
            c.A0 = 2147614720;
            c.A0 = c.A0 - 18300;
            c.S0 = 528482304;
            c.S0 = c.S0 + 96;
            c.A1 = c.S0;
            // A2 holds the counter as unsigned 16 bits, so the sum wraps when stored back as a
            // halfword.
            c.V0 = c.A2 + 205;
            a.WriteU16(c.A3, (ushort)c.V0);
            c.RA = 2147556192;
            MediEvil_game.func_800A7A3C(c, m);
            c.A0 = a.ReadU32(c.S1 + 164);
            c.A1 = c.S0;
            c.A0 = c.A0 + 16;
            c.RA = 2147556208;
            MediEvil_game.func_800A4CFC(c, m);
        }
        c.RA = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.V0 = 0;
        c.SP = c.SP + 32;
    }
    /// <summary>
    /// Sets bit 0 of the first word of the object's +128 record, then calls func_80046D74(2, 1)
    /// only when the signed halfword at +98 is zero or negative. V0 is 0 on return.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    /// <summary>
    /// Address 0x80011BF4
    /// </summary>
    public static void func_80011BF4(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304;
        c.A0 = a.ReadU32(c.V0 + 164);
        c.SP = c.SP - 24;
        a.WriteU32(c.SP + 16, (uint)c.RA);
        c.V1 = a.ReadU32(c.A0 + 128);
        c.V0 = a.ReadU32(c.V1);
        c.V0 = c.V0 | 1;
        a.WriteU32(c.V1, (uint)c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.A0 + 98);
        if ((int)c.V0 > 0)
        {
            c.A0 = 2;
        }
        else
        {
            c.A0 = 2;
            c.A1 = 1;
            c.RA = 2147556404;
            MediEvil_game.func_80046D74(c, m);
        }
        c.RA = a.ReadU32(c.SP + 16);
        c.V0 = 0;
        c.SP = c.SP + 24;
    }
    /// <summary>
    /// func_800A4880 fills the three-word buffer at 2147614720 - 13496 from the object's +16 field
    /// and the data at 2147614720 - 18292, and the object's +36, +40 and +44 words are added to
    /// that buffer. The loop then runs four times. Each pass calls func_80043434 and func_800434EC,
    /// builds a jittered copy of the buffer, passes it to func_800A0C3C and fills the +144 record
    /// of the value func_800434EC returned. Afterwards it calls func_80048548(118, 1).
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    /// <summary>
    /// Address 0x80011C44
    /// </summary>
    public static void func_80011C44(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 72;
        c.A1 = 2147614720;
        c.A1 = c.A1 - 18292;
        c.V0 = 2147614720;
        a.WriteU32(c.SP + 44, (uint)c.S1);
        c.S1 = c.V0 - 13496;
        a.WriteU32(c.SP + 40, (uint)c.S0);
        c.S0 = 528482304;
        c.A0 = a.ReadU32(c.S0 + 164);
        c.A2 = c.S1;
        a.WriteU32(c.SP + 52, (uint)c.S3);
        c.S3 = 0;
        a.WriteU32(c.SP + 60, (uint)c.S5);
        // S5 keeps 2147614720 so that the buffer can be reached as S5 - 13496 as well as through
        // S1. S2 keeps the base and S4 the table at 2148401152 - 1056 while the loop runs.
        c.S5 = c.V0;
        a.WriteU32(c.SP + 64, (uint)c.RA);
        a.WriteU32(c.SP + 56, (uint)c.S4);
        a.WriteU32(c.SP + 48, (uint)c.S2);
        c.A0 = c.A0 + 16;
        c.RA = 2147556496;
        MediEvil_game.func_800A4880(c, m);
        c.A1 = a.ReadU32(c.S0 + 164);
        c.V0 = a.ReadU32(c.S5 - 13496);
        c.V1 = a.ReadU32(c.A1 + 36);
        c.S2 = c.S0;
        // Each buffer word becomes its filled value plus the matching object word: +36 goes to
        // word 0, +40 to word 4 and +44 to word 8.
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.S5 - 13496, (uint)c.V0);
        c.V0 = a.ReadU32(c.S1 + 4);
        c.V1 = a.ReadU32(c.A1 + 40);
        c.A0 = 2148401152;
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.S1 + 4, (uint)c.V0);
        c.V0 = a.ReadU32(c.S1 + 8);
        c.V1 = a.ReadU32(c.A1 + 44);
        c.S4 = c.A0 - 1056;
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.S1 + 8, (uint)c.V0);
        while (true)
        {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.A2 = a.ReadU16(c.S5 - 13496);
            c.A0 = 30;
            a.WriteU32(c.SP + 20, 0u);
            c.A3 = a.ReadU16(c.S1 + 4);
            c.V0 = a.ReadU16(c.S1 + 8);
            c.A1 = 0;
            // The fifth and sixth arguments of func_80043434 go on the stack: SP+16 gets the low
            // half of buffer word 8 and SP+20 gets 0. A2 and A3 take the low halves of words 0 and
            // 4.
            a.WriteU32(c.SP + 16, (uint)c.V0);
            c.RA = 2147556592;
            MediEvil_game.func_80043434(c, m);
            // S3 counts passes from 0, and the test at the end of the body stops at 4, so the body
            // runs exactly four times.
            c.S3 = c.S3 + 1;
            c.RA = 2147556600;
            MediEvil_game.func_800434EC(c, m);
            c.S0 = c.V0;
            c.RA = 2147556608;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = a.ReadU32(c.S2 + 164);
            c.V1 = (uint)(short)a.ReadU16(c.V1 + 20);
            // Masking to 0..1023 and subtracting 512 gives an offset in -512..511, added here to
            // the signed halfword at +20; a masked 700 gives 188.
            c.V0 = c.V0 & 1023;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 - 512;
            a.WriteU32(c.SP + 24, (uint)c.V1);
            c.RA = 2147556640;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = a.ReadU32(c.S2 + 164);
            c.V1 = (uint)(short)a.ReadU16(c.V1 + 26);
            c.V0 = c.V0 & 1023;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 - 512;
            a.WriteU32(c.SP + 28, (uint)c.V1);
            c.RA = 2147556672;
            MediEvil_game.func_800A43B8(c, m);
            // Each offset plus buffer words 0, 4 and 8 lands at SP+24, SP+28 and SP+32. That
            // vector's address goes to func_800A0C3C along with the record's +16 field and the
            // data at 2148401152 - 30900.
            c.A0 = c.S0 + 16;
            c.A1 = c.SP + 24;
            c.A2 = 2148401152;
            c.A2 = c.A2 - 30900;
            c.V0 = c.V0 & 1023;
            c.V1 = a.ReadU32(c.S2 + 164);
            c.A3 = a.ReadU32(c.SP + 24);
            c.T1 = a.ReadU32(c.S5 - 13496);
            c.T0 = a.ReadU32(c.SP + 28);
            c.T2 = a.ReadU32(c.S1 + 4);
            c.A3 = c.A3 + c.T1;
            c.V1 = (uint)(short)a.ReadU16(c.V1 + 32);
            c.T0 = c.T0 + c.T2;
            a.WriteU32(c.SP + 24, (uint)c.A3);
            a.WriteU32(c.SP + 28, (uint)c.T0);
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.S1 + 8);
            c.V1 = c.V1 - 512;
            a.WriteU32(c.SP + 32, (uint)c.V1);
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.SP + 32, (uint)c.V1);
            c.RA = 2147556760;
            MediEvil_game.func_800A0C3C(c, m);
            // The +144 record gets halfword 1 at +2 and the object pointer at +4, and bits 0x61
            // are ORed into its first halfword. It also takes the table's halfword +0, byte +2,
            // byte +3 and halfword +4 at its own offsets +8, +10, +11 and +12.
            c.S0 = a.ReadU32(c.S0 + 144);
            c.A0 = a.ReadU32(c.S2 + 164);
            c.V1 = a.ReadU16(c.S0);
            c.V0 = 1;
            a.WriteU16(c.S0 + 2, (ushort)c.V0);
            c.V0 = 2148401152;
            a.WriteU32(c.S0 + 4, (uint)c.A0);
            c.V1 = c.V1 | 97;
            a.WriteU16(c.S0, (ushort)c.V1);
            // 2148401152 - 1056 equals S4, so this reads the table's first halfword.
            c.V0 = a.ReadU16(c.V0 - 1056);
            a.WriteU16(c.S0 + 8, (ushort)c.V0);
            c.V0 = a.ReadU8(c.S4 + 2);
            a.WriteU8(c.S0 + 10, (byte)c.V0);
            c.RA = 2147556820;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = a.ReadU8(c.S4 + 3);
            // Byte +11 is the table byte plus (result & 31) - 16, a shift of -16..15 that wraps
            // when stored as a byte.
            c.V0 = c.V0 & 31;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 - 16;
            a.WriteU8(c.S0 + 11, (byte)c.V1);
            c.V0 = a.ReadU16(c.S4 + 4);
            a.WriteU16(c.S0 + 12, (ushort)c.V0);
            c.V0 = c.S3 < 4 ? 1u : 0u;
            if (c.V0 == 0)
            {
                break;
            }
            c.A0 = 118;
        }
        // The restore slots match those that func_80011DB8_ac reads, so the frame layout must stay
        // in step with that method.
        c.A0 = 118;
        c.A1 = 1;
        c.RA = 2147556872;
        MediEvil_game.func_80048548(c, m);
        c.RA = a.ReadU32(c.SP + 64);
        c.S5 = a.ReadU32(c.SP + 60);
        c.S4 = a.ReadU32(c.SP + 56);
        c.S3 = a.ReadU32(c.SP + 52);
        c.S2 = a.ReadU32(c.SP + 48);
        c.S1 = a.ReadU32(c.SP + 44);
        c.S0 = a.ReadU32(c.SP + 40);
        c.SP = c.SP + 72;
    }
    /// <summary>
    /// Runs the loop body of func_80011C44 without its setup, so S1 through S5 and the 72-byte
    /// frame must be exactly as that method leaves them. The body stops after computing the first
    /// halfword of the +144 record. Control then passes to 2147556792, which is 0x80011DB8, the
    /// address of func_80011DB8_ac. S0, V0 and V1 still hold the record, 2148401152 and the ORed
    /// halfword.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    /// <summary>
    /// Address 0x80011CD0
    /// </summary>
    public static void func_80011CD0(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.A2 = a.ReadU16(c.S5 - 13496);
        c.A0 = 30;
        a.WriteU32(c.SP + 20, 0u);
        c.A3 = a.ReadU16(c.S1 + 4);
        c.V0 = a.ReadU16(c.S1 + 8);
        c.A1 = 0;
        a.WriteU32(c.SP + 16, (uint)c.V0);
        c.RA = 2147556592;
        MediEvil_game.func_80043434(c, m);
        // S3 is incremented here, so func_80011DB8_ac compares a count that already includes this
        // pass.
        c.S3 = c.S3 + 1;
        c.RA = 2147556600;
        MediEvil_game.func_800434EC(c, m);
        c.S0 = c.V0;
        c.RA = 2147556608;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = a.ReadU32(c.S2 + 164);
        c.V1 = (uint)(short)a.ReadU16(c.V1 + 20);
        c.V0 = c.V0 & 1023;
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 - 512;
        a.WriteU32(c.SP + 24, (uint)c.V1);
        c.RA = 2147556640;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = a.ReadU32(c.S2 + 164);
        c.V1 = (uint)(short)a.ReadU16(c.V1 + 26);
        c.V0 = c.V0 & 1023;
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 - 512;
        a.WriteU32(c.SP + 28, (uint)c.V1);
        c.RA = 2147556672;
        MediEvil_game.func_800A43B8(c, m);
        c.A0 = c.S0 + 16;
        c.A1 = c.SP + 24;
        c.A2 = 2148401152;
        c.A2 = c.A2 - 30900;
        c.V0 = c.V0 & 1023;
        c.V1 = a.ReadU32(c.S2 + 164);
        c.A3 = a.ReadU32(c.SP + 24);
        c.T1 = a.ReadU32(c.S5 - 13496);
        c.T0 = a.ReadU32(c.SP + 28);
        c.T2 = a.ReadU32(c.S1 + 4);
        c.A3 = c.A3 + c.T1;
        c.V1 = (uint)(short)a.ReadU16(c.V1 + 32);
        c.T0 = c.T0 + c.T2;
        a.WriteU32(c.SP + 24, (uint)c.A3);
        a.WriteU32(c.SP + 28, (uint)c.T0);
        c.V1 = c.V1 + c.V0;
        c.V0 = a.ReadU32(c.S1 + 8);
        c.V1 = c.V1 - 512;
        a.WriteU32(c.SP + 32, (uint)c.V1);
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.SP + 32, (uint)c.V1);
        c.RA = 2147556760;
        MediEvil_game.func_800A0C3C(c, m);
        c.S0 = a.ReadU32(c.S0 + 144);
        c.A0 = a.ReadU32(c.S2 + 164);
        c.V1 = a.ReadU16(c.S0);
        c.V0 = 1;
        a.WriteU16(c.S0 + 2, (ushort)c.V0);
        c.V0 = 2148401152;
        a.WriteU32(c.S0 + 4, (uint)c.A0);
        c.V1 = c.V1 | 97;
        // Control goes through the dispatcher, and the pending store of V1 into the record's first
        // halfword happens in the method it reaches.
        Dispatcher.Call(c, m, 2147556792);
    }
    /// <summary>
    /// Finishes a pass started by func_80011CD0. It stores the ORed halfword held in V1 and copies
    /// the S4 table fields into the +144 record. Then it either re-enters func_80011CD0 while S3 is
    /// below 4, or calls func_80048548(118, 1) and unwinds func_80011C44's 72-byte frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    /// <summary>
    /// Address 0x80011DB8
    /// </summary>
    public static void func_80011DB8_ac(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        a.WriteU16(c.S0, (ushort)c.V1);
        // V0 arrives as 2148401152, so V0 - 1056 is the same table as S4.
        c.V0 = a.ReadU16(c.V0 - 1056);
        a.WriteU16(c.S0 + 8, (ushort)c.V0);
        c.V0 = a.ReadU8(c.S4 + 2);
        a.WriteU8(c.S0 + 10, (byte)c.V0);
        c.RA = 2147556820;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = a.ReadU8(c.S4 + 3);
        c.V0 = c.V0 & 31;
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 - 16;
        a.WriteU8(c.S0 + 11, (byte)c.V1);
        c.V0 = a.ReadU16(c.S4 + 4);
        a.WriteU16(c.S0 + 12, (ushort)c.V0);
        c.V0 = c.S3 < 4 ? 1u : 0u;
        // Re-entry is a nested C# call, not a jump. The unwinding below runs once, in the
        // innermost call when S3 reaches 4, and each outer call then simply returns.
        if (c.V0 != 0)
        {
            c.A0 = 118;
            func_80011CD0(c, m);
            return;
        }
        c.A0 = 118;
        c.A1 = 1;
        c.RA = 2147556872;
        MediEvil_game.func_80048548(c, m);
        c.RA = a.ReadU32(c.SP + 64);
        c.S5 = a.ReadU32(c.SP + 60);
        c.S4 = a.ReadU32(c.SP + 56);
        c.S3 = a.ReadU32(c.SP + 52);
        c.S2 = a.ReadU32(c.SP + 48);
        c.S1 = a.ReadU32(c.SP + 44);
        c.S0 = a.ReadU32(c.SP + 40);
        c.SP = c.SP + 72;
    }
    /// <summary>
    /// Calls func_80036500 with the object and the three-halfword buffer at SP+24. If it returns 0,
    /// func_800361B4 supplies the record instead, the buffer's halfwords are negated, and halfword
    /// +22 of the object's +12 record stands in for the record's +16 halfword. That value,
    /// sign-extended, goes with the object's +36 and +44 words to func_800485EC. Then
    /// func_8003BF2C, func_800A7A3C and func_800A4CFC run, and func_8004B30C gets the chosen
    /// record.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    /// <summary>
    /// Address 0x80011E2C
    /// </summary>
    public static void func_80011E2C_ac(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 48;
        a.WriteU32(c.SP + 36, (uint)c.S1);
        c.S1 = 528482304;
        c.A1 = 0;
        a.WriteU32(c.SP + 32, (uint)c.S0);
        c.S0 = c.SP + 24;
        c.A0 = a.ReadU32(c.S1 + 164);
        c.A2 = c.S0;
        a.WriteU32(c.SP + 44, (uint)c.RA);
        a.WriteU32(c.SP + 40, (uint)c.S2);
        c.RA = 2147556952;
        MediEvil_game.func_80036500(c, m);
        c.S2 = c.V0;
        if (c.S2 == 0)
        {
            // A2 takes the buffer address from S0 before S0 is reused for the halfword.
            c.A2 = c.S0;
            c.A0 = a.ReadU32(c.S1 + 164);
            c.V0 = a.ReadU32(c.A0 + 12);
            c.S0 = a.ReadU16(c.V0 + 22);
            c.A1 = 0;
            c.RA = 2147557004;
            MediEvil_game.func_800361B4(c, m);
            c.S2 = c.V0;
            c.V1 = a.ReadU16(c.SP + 24);
            c.V0 = a.ReadU16(c.SP + 26);
            // Each halfword is negated modulo 16 bits: 5 becomes 0xFFFB, which reads back as -5.
            c.V1 = 0 - c.V1;
            a.WriteU16(c.SP + 24, (ushort)c.V1);
            c.V1 = a.ReadU16(c.SP + 28);
            c.V0 = 0 - c.V0;
            a.WriteU16(c.SP + 26, (ushort)c.V0);
            c.V1 = 0 - c.V1;
            a.WriteU16(c.SP + 28, (ushort)c.V1);
            c.S1 = 528482304;
        }
        else
        {
            c.A2 = c.S0;
            c.S0 = a.ReadU16(c.S2 + 16);
            c.S1 = 528482304;
        }
        // Shifting left 16 and then arithmetically right 16 sign-extends the halfword: 0xFFF0
        // becomes -16, while 0x0010 stays 16.
        c.A1 = c.S0 << 16;
        c.V0 = a.ReadU32(c.S1 + 164);
        c.A1 = (uint)((int)c.A1 >> 16);
        c.A0 = a.ReadU32(c.V0 + 36);
        c.A2 = a.ReadU32(c.V0 + 44);
        c.A3 = 1;
        c.RA = 2147557076;
        MediEvil_game.func_800485EC(c, m);
        c.A0 = a.ReadU32(c.S1 + 164);
        c.A1 = c.SP + 16;
        c.V0 = a.ReadU32(c.A0 + 128);
        c.A2 = c.SP + 24;
        c.V0 = a.ReadU16(c.V0 + 66);
        c.A0 = c.A0 + 16;
        // Halfword +66 of the +128 record becomes the middle element of the vector at SP+16, which
        // is passed as A1.
        a.WriteU16(c.SP + 18, (ushort)c.V0);
        c.RA = 2147557108;
        MediEvil_game.func_8003BF2C(c, m);
        c.A0 = c.SP + 16;
        c.S0 = 528482304;
        c.S0 = c.S0 + 96;
        c.A1 = c.S0;
        c.V0 = 2048;
        // After func_8003BF2C returns, the same vector is overwritten with (0, 0, 2048) for
        // func_800A7A3C.
        a.WriteU16(c.SP + 16, (ushort)0);
        a.WriteU16(c.SP + 18, (ushort)0);
        a.WriteU16(c.SP + 20, (ushort)c.V0);
        c.RA = 2147557144;
        MediEvil_game.func_800A7A3C(c, m);
        c.A0 = a.ReadU32(c.S1 + 164);
        c.A1 = c.S0;
        c.A0 = c.A0 + 16;
        c.RA = 2147557160;
        MediEvil_game.func_800A4CFC(c, m);
        c.A0 = c.S2;
        c.RA = 2147557168;
        MediEvil_game.func_8004B30C(c, m);
        c.RA = a.ReadU32(c.SP + 44);
        c.S2 = a.ReadU32(c.SP + 40);
        c.S1 = a.ReadU32(c.SP + 36);
        c.S0 = a.ReadU32(c.SP + 32);
        c.SP = c.SP + 48;
    }
    /// <summary>
    /// Calls func_80048758 with 0, the +8 field of the structure pointed to from 2148466688 - 5768,
    /// and the object's +16 and +36 fields. If that returns nonzero, it walks the structure's
    /// entries: the count is at +36, the array pointer at +40, and each entry is 8 bytes. For each
    /// entry whose first word is not the object, it calls func_800484BC with that word and a block
    /// at SP+16 holding halfwords 7 and 1 and the object pointer.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    /// <summary>
    /// Address 0x80011F48
    /// </summary>
    public static void func_80011F48_ac(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 72;
        c.V0 = 2148466688;
        a.WriteU32(c.SP + 52, (uint)c.S3);
        c.S3 = 528482304;
        a.WriteU32(c.SP + 48, (uint)c.S2);
        c.S2 = a.ReadU32(c.V0 - 5768);
        c.A3 = a.ReadU32(c.S3 + 164);
        c.A0 = 0;
        a.WriteU32(c.SP + 64, (uint)c.RA);
        a.WriteU32(c.SP + 60, (uint)c.S5);
        a.WriteU32(c.SP + 56, (uint)c.S4);
        a.WriteU32(c.SP + 44, (uint)c.S1);
        a.WriteU32(c.SP + 40, (uint)c.S0);
        c.A1 = c.S2 + 8;
        c.A2 = c.A3 + 16;
        c.A3 = c.A3 + 36;
        c.RA = 2147557260;
        MediEvil_game.func_80048758(c, m);
        if (c.V0 != 0)
        {
            c.V0 = a.ReadU32(c.S2 + 36);
            c.S0 = a.ReadU32(c.S2 + 40);
            if (c.V0 == 0)
            {
                c.S1 = 0;
            }
            else
            {
                c.S1 = 0;
                // S3 is reused as the constant 1, so the base moves to S5 for reloading the object
                // pointer each pass.
                c.S5 = c.S3;
                c.S4 = 7;
                c.S3 = 1;
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.S0);
                    c.V1 = a.ReadU32(c.S5 + 164);
                    if (c.V0 != c.V1)
                    {
                        a.WriteU16(c.SP + 16, (ushort)c.S4);
                        a.WriteU16(c.SP + 18, (ushort)c.S3);
                        a.WriteU32(c.SP + 20, (uint)c.V1);
                        c.A1 = a.ReadU32(c.S0);
                        c.A0 = c.SP + 16;
                        c.RA = 2147557340;
                        MediEvil_game.func_800484BC(c, m);
                    }
                    c.S1 = c.S1 + 1;
                    // The count is re-read and compared unsigned on each pass, so a change made by
                    // func_800484BC takes effect at once.
                    c.V0 = a.ReadU32(c.S2 + 36);
                    c.V0 = c.S1 < c.V0 ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.S0 = c.S0 + 8;
                }
                c.S0 = c.S0 + 8;
            }
        }
        c.RA = a.ReadU32(c.SP + 64);
        c.S5 = a.ReadU32(c.SP + 60);
        c.S4 = a.ReadU32(c.SP + 56);
        c.S3 = a.ReadU32(c.SP + 52);
        c.S2 = a.ReadU32(c.SP + 48);
        c.S1 = a.ReadU32(c.SP + 44);
        c.S0 = a.ReadU32(c.SP + 40);
        c.SP = c.SP + 72;
    }
}
}
