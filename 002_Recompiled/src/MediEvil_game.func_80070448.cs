/*
 * Runs one step of a state machine kept in a block whose address is stored at GP+1848. The 32-bit
 * index at +1248 picks a step from a 14-entry word table. Each step tests the flag words at +1236
 * and +1240, updates +1244, +1254, +1256 or the flags word at offset 0, calls MemCardExist,
 * MemCardAccept or helper routines, and then advances, sets or clears the index. Some table
 * targets lead into a loop that runs 8-byte command records at the cursor S2+160, writing into the
 * areas at S2, S4 and S5 until S6 is zero. Control then ends in func_80071FB8, func_80072CCC,
 * Dispatcher.Call or the shared exit that calls func_8009B844 and frees a 40-byte stack frame.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Dispatch;
namespace Recompiled;

// Function: func_80070448
public static partial class MediEvil_game
{
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80070448(CpuContext c, IMemory m)
{
var memory = (PSMemory)m;
    // V0 holds the block address; every field named below is an offset from it.
    c.V0 = memory.ReadU32(c.GP + 1848);
    c.V1 = memory.ReadU32(c.V0 + 1248);
    // Only indexes 0 to 13 go through the table; a larger index jumps to label_14, which only adds
    // one, so 20 becomes 21.
    c.V0 = (uint)((c.V1 < 14) ? 1 : 0);
    if (c.V0 == 0)
    {
        c.V0 = 2148270080;
        goto label_14;
    }
    c.V0 = 2148270080;
    // Entry address is table base + 26120 + index*4, so index 3 reads the word 12 bytes past the
    // table start.
    c.V0 = unchecked(c.V0 + 26120);
    c.V1 = unchecked(c.V1 << 2);
    c.V1 = unchecked(c.V1 + c.V0);
    c.V0 = memory.ReadU32(c.V1);
    // The loaded word is matched against the known targets; any other value goes to
    // Dispatcher.Call, and the method returns there without reaching the shared exit.
    switch (c.V0)
    {
        case 2147943552: goto label_0;
        case 2147943576: goto label_1;
        case 2147943712: goto label_8;
        case 2147943760: goto label_9;
        case 2147943788: goto label_10;
        case 2147943888: goto label_11;
        case 2147943936: goto label_12;
        case 2147944208: goto label_14;
        case 2147945440: goto label_16;
        case 2147945536: goto label_17;
        case 2147945560: goto label_18;
        case 2147945872: goto label_19;
        case 2147948608: goto label_21;
        case 2147948668: goto label_22;
        case 2147948728: goto label_23;
        case 2147948828: goto label_24;
        case 2147948860: goto label_25;
        case 2147948936: goto label_26;
        case 2147949084: goto label_27;
        case 2147949128: goto label_28;
        case 2147949172: goto label_29;
        case 2147949240: goto label_30;
        case 2147949276: goto label_31;
        case 2147949296: goto label_32;
        case 2147949324: goto label_33;
        case 2147949388: goto label_34;
        case 2147949440: goto label_35;
        case 2147949492: goto label_36;
        case 2147949556: goto label_38;
        case 2147949608: goto label_39;
        case 2147949660: goto label_40;
        case 2147949724: goto label_42;
        case 2147949848: goto label_47;
        case 2147949860: goto label_48;
        case 2147949896: goto label_50;
        case 2147949904: goto label_51;
        default: Dispatcher.Call(c, m, c.V0); return;
    }
label_0:
    c.V0 = memory.ReadU32(c.GP + 1848);
    c.A0 = 0;
    memory.WriteU16(c.V0 + 1256, 0);
    c.RA = 2147943568;
    MemCardExist(c, m);
    goto label_14;
label_1:
    c.A0 = memory.ReadU32(c.GP + 1848);
    c.V1 = memory.ReadU32(c.A0 + 1236);
    c.V0 = unchecked(c.V1 & 1);
    if (c.V0 == 0)
    {
        c.V0 = unchecked(c.V1 & 2);
        goto label_5;
    }
    c.V0 = unchecked(c.V1 & 2);
    c.V0 = memory.ReadU32(c.A0 + 1244);
    // The mask 0xFFFFFFFE clears only bit 0 of +1244 and keeps the other bits.
    c.V1 = 4294967294;
    c.V0 = unchecked(c.V0 & c.V1);
    memory.WriteU32(c.A0 + 1244, c.V0);
    c.V0 = memory.ReadU32(c.A0 + 1236);
    c.V0 = unchecked(c.V0 & 256);
    // With bit 8 of +1236 set, the index jumps to 12 (label_3); otherwise it becomes index+1
    // (label_2).
    if (c.V0 != 0)
    {
        c.V1 = c.A0;
        goto label_3;
    }
    c.V1 = c.A0;
label_2:
    ZalriVel.Runtime.Interrupts.Poll(c, m);
    c.V0 = memory.ReadU32(c.A0 + 1248);
    c.V0 = unchecked(c.V0 + 1);
    goto label_4;
label_3:
    c.V0 = 12;
label_4:
    ZalriVel.Runtime.Interrupts.Poll(c, m);
    memory.WriteU32(c.V1 + 1248, c.V0);
    goto label_14;
label_5:
    if (c.V0 == 0)
        goto label_7;
label_6:
    ZalriVel.Runtime.Interrupts.Poll(c, m);
    c.V0 = memory.ReadU32(c.A0 + 1248);
    c.V0 = unchecked(c.V0 + 1);
    memory.WriteU32(c.A0 + 1248, c.V0);
    goto label_14;
label_7:
    memory.WriteU16(c.A0 + 1256, 0);
    c.A0 = 0;
    c.RA = 2147943704;
    MemCardAccept(c, m);
    goto label_14;
label_8:
    c.V1 = memory.ReadU32(c.GP + 1848);
    c.V0 = memory.ReadU32(c.V1 + 1236);
    c.V0 = unchecked(c.V0 & 2);
    if (c.V0 == 0)
        goto label_15;
    c.V0 = memory.ReadU32(c.V1 + 1244);
    c.V0 = unchecked(c.V0 | 1);
    memory.WriteU32(c.V1 + 1244, c.V0);
    goto label_14;
label_9:
    c.A0 = 16;
    c.V1 = memory.ReadU32(c.GP + 1848);
    c.V0 = c.A0;
    memory.WriteU16(c.V1 + 1256, (ushort)(c.V0 & 0xFFFF));
    c.RA = 2147943780;
    MemCardExist(c, m);
    goto label_14;
label_10:
    c.A0 = memory.ReadU32(c.GP + 1848);
    c.V1 = memory.ReadU32(c.A0 + 1240);
    c.V0 = unchecked(c.V1 & 1);
    if (c.V0 != 0)
    {
        c.V0 = unchecked(c.V1 & 2);
        c.V0 = memory.ReadU32(c.A0 + 1244);
        c.V1 = 4294967293;
        c.V0 = unchecked(c.V0 & c.V1);
        memory.WriteU32(c.A0 + 1244, c.V0);
        c.V0 = memory.ReadU32(c.A0 + 1240);
        c.V0 = unchecked(c.V0 & 256);
        if (c.V0 == 0)
        {
            c.V1 = c.A0;
            goto label_2;
        }
        c.V1 = c.A0;
        c.V0 = 12;
        goto label_4;
    }
    c.V0 = unchecked(c.V1 & 2);
    if (c.V0 != 0)
    {
        // This 16 is dropped, because label_6 reloads V0 from the index before it adds one.
        c.V0 = 16;
        goto label_6;
    }
    c.V0 = 16;
    memory.WriteU16(c.A0 + 1256, (ushort)(c.V0 & 0xFFFF));
    c.A0 = 16;
    c.RA = 2147943880;
    MemCardAccept(c, m);
    goto label_14;
label_11:
    c.V1 = memory.ReadU32(c.GP + 1848);
    c.V0 = memory.ReadU32(c.V1 + 1240);
    c.V0 = unchecked(c.V0 & 2);
    if (c.V0 == 0)
        goto label_15;
    c.V0 = memory.ReadU32(c.V1 + 1244);
    c.V0 = unchecked(c.V0 | 2);
    memory.WriteU32(c.V1 + 1244, c.V0);
    goto label_14;
label_12:
    c.A0 = memory.ReadU32(c.GP + 1848);
    c.V0 = memory.ReadU32(c.A0 + 1236);
    c.V0 = unchecked(c.V0 & 3);
    if (c.V0 == 0)
        goto label_13;
    c.V0 = memory.ReadU32(c.A0 + 1240);
    c.V0 = unchecked(c.V0 & 3);
    if (c.V0 == 0)
        goto label_13;
    c.V1 = memory.ReadU32(c.A0);
    // The flags word at offset 0 is tested with 72, which covers bits 3 and 6; every path through
    // this step ends by resetting the index to 0.
    c.V0 = unchecked(c.V1 & 72);
    if (c.V0 == 0)
    {
        c.V0 = unchecked(c.V1 & 16);
        // Neither bit 3 nor bit 6 set: writes 3 to +1254.
        c.V0 = 3;
        memory.WriteU16(c.A0 + 1254, (ushort)(c.V0 & 0xFFFF));
        goto label_13;
    }
    c.V0 = unchecked(c.V1 & 16);
    // Bit 4 comes before the bit 6 and bit 0 tests and calls func_80070F6C.
    if (c.V0 != 0)
    {
        c.V0 = unchecked(c.V1 & 64);
        c.RA = 2147944032;
        func_80070F6C(c, m);
        goto label_13;
    }
    c.V0 = unchecked(c.V1 & 64);
    if (c.V0 == 0)
    {
        c.V0 = unchecked(c.V1 & 1);
        goto label_13;
    }
    c.V0 = unchecked(c.V1 & 1);
    if (c.V0 != 0)
    {
        c.V0 = unchecked(c.V1 & 128);
        // The signed 16-bit value at GP+1852 times 4 picks a flag word starting at +1236: 0
        // selects +1236 and 1 selects +1240.
        c.V0 = (uint)(short)memory.ReadU16(c.GP + 1852);
        c.V0 = unchecked(c.V0 << 2);
        c.V0 = unchecked(c.A0 + c.V0);
        c.V1 = memory.ReadU32(c.V0 + 1236);
        c.V0 = unchecked(c.V1 & 1);
        if (c.V0 == 0)
        {
            c.V0 = unchecked(c.V1 & 256);
            goto label_13;
        }
        c.V0 = unchecked(c.V1 & 256);
        // When bit 8 of the selected word is clear, calls func_800710F8(0, 16) and then clears bit
        // 0 of the flags word at offset 0.
        if (c.V0 == 0)
        {
            c.A0 = 0;
            c.A1 = 16;
            c.RA = 2147944108;
            func_800710F8(c, m);
            c.V0 = memory.ReadU32(c.GP + 1848);
            c.V1 = memory.ReadU32(c.V0);
            c.A0 = 4294967294;
            c.V1 = unchecked(c.V1 & c.A0);
            memory.WriteU32(c.V0, c.V1);
            goto label_13;
        }
        // When bit 8 is set, calls func_80070F00 with A0 = 0 instead.
        c.A0 = 0;
        c.RA = 2147944144;
        func_80070F00(c, m);
        goto label_13;
    }
    c.V0 = unchecked(c.V1 & 128);
    // Bit 0 clear and bit 7 set: only when +1244 is nonzero does it clear bit 7 (mask 0xFFFFFF7F)
    // and call func_800710F8(1, 503).
    if (c.V0 != 0)
    {
        c.V0 = memory.ReadU32(c.A0 + 1244);
        if (c.V0 != 0)
        {
            c.V0 = 4294967167;
            c.V0 = unchecked(c.V1 & c.V0);
            memory.WriteU32(c.A0, c.V0);
            c.A0 = 1;
            c.A1 = 503;
            c.RA = 2147944196;
            func_800710F8(c, m);
        }
        else
        {
            c.V0 = 4294967167;
        }
    }
label_13:
    c.V0 = memory.ReadU32(c.GP + 1848);
    memory.WriteU32(c.V0 + 1248, 0);
    goto label_19;
label_14:
    c.V1 = memory.ReadU32(c.GP + 1848);
label_15:
    c.V0 = memory.ReadU32(c.V1 + 1248);
    c.V0 = unchecked(c.V0 + 1);
    memory.WriteU32(c.V1 + 1248, c.V0);
    goto label_19;
label_16:
    c.S0 = 2;
    c.RA = 2147945448;
    func_8006F4D8(c, m);
    c.A0 = 0;
    c.RA = 2147945456;
    func_8006F8F8(c, m);
    c.A0 = c.S0;
    while (true)
    {
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        c.A1 = 0;
        c.RA = 2147945468;
        func_8006FA68(c, m);
        c.S0 = unchecked(c.S0 - 1);
        if ((int)c.S0 < 0)
            break;
        c.A0 = c.S0;
    }
    // S0 is -1 here, so func_8006FB10 gets 0xFFFFFFFF.
    c.A0 = c.S0;
    c.RA = 2147945488;
    func_8006FB10(c, m);
    c.A0 = 1;
    // Clears +1252, sets +1254 to 7, sets bit 0 of the flags word and calls func_800710F8(1, 8);
    // this step leaves the index unchanged.
    c.V0 = memory.ReadU32(c.GP + 1848);
    c.A1 = 8;
    c.V1 = memory.ReadU32(c.V0);
    c.A2 = 7;
    memory.WriteU16(c.V0 + 1252, 0);
    memory.WriteU16(c.V0 + 1254, (ushort)(c.A2 & 0xFFFF));
    c.V1 = unchecked(c.V1 | c.A0);
    memory.WriteU32(c.V0, c.V1);
    c.RA = 2147945528;
    func_800710F8(c, m);
    goto label_19;
label_17:
    c.V0 = memory.ReadU32(c.GP + 1848);
    c.V1 = 1;
    memory.WriteU32(c.V0 + 1236, c.V1);
    c.V1 = 2;
    memory.WriteU16(c.V0 + 1254, (ushort)(c.V1 & 0xFFFF));
    goto label_19;
label_18:
    c.A0 = 1;
    c.A1 = 397;
    c.RA = 2147945812;
    func_800710F8(c, m);
    c.RA = 2147945820;
    func_80070DA8(c, m);
label_19:
    c.RA = 2147945880;
    func_8009B844(c, m);
    c.RA = memory.ReadU32(c.SP + 36);
    c.S0 = memory.ReadU32(c.SP + 32);
    c.SP = unchecked(c.SP + 40);
    return;
label_20:
    ZalriVel.Runtime.Interrupts.Poll(c, m);
    c.V0 = memory.ReadU32(c.S2 + 160);
    c.V1 = memory.ReadU16(c.V0);
    // Opcodes 0 to 26 look up the word table at base + 26208; a larger opcode goes straight to
    // label_51 and is stepped over.
    c.V0 = (uint)((c.V1 < 27) ? 1 : 0);
    if (c.V0 == 0)
    {
        c.V0 = 2148270080;
        goto label_51;
    }
    c.V0 = 2148270080;
    c.V0 = unchecked(c.V0 + 26208);
    c.V1 = unchecked(c.V1 << 2);
    c.V1 = unchecked(c.V1 + c.V0);
    c.V0 = memory.ReadU32(c.V1);
    switch (c.V0)
    {
        case 2147948608: goto label_21;
        case 2147948668: goto label_22;
        case 2147948728: goto label_23;
        case 2147948828: goto label_24;
        case 2147948860: goto label_25;
        case 2147948936: goto label_26;
        case 2147949084: goto label_27;
        case 2147949128: goto label_28;
        case 2147949172: goto label_29;
        case 2147949240: goto label_30;
        case 2147949276: goto label_31;
        case 2147949296: goto label_32;
        case 2147949324: goto label_33;
        case 2147949388: goto label_34;
        case 2147949440: goto label_35;
        case 2147949492: goto label_36;
        case 2147949556: goto label_38;
        case 2147949608: goto label_39;
        case 2147949660: goto label_40;
        case 2147949724: goto label_42;
        case 2147949848: goto label_47;
        case 2147949860: goto label_48;
        case 2147949896: goto label_50;
        case 2147949904: goto label_51;
        default: Dispatcher.Call(c, m, c.V0); return;
    }
label_21:
    c.V0 = memory.ReadU32(c.S2 + 160);
    c.V0 = memory.ReadU16(c.V0 + 2);
    c.V0 = (uint)(short)(c.V0);
    c.V1 = memory.ReadU32(c.S2 + 160);
    c.V0 = unchecked(c.V0 << 16);
    memory.WriteU32(c.S5, c.V0);
    c.V0 = memory.ReadU16(c.V1 + 4);
    c.V1 = memory.ReadU32(c.S2 + 160);
    c.V0 = (uint)(short)(c.V0);
    c.V0 = unchecked(c.V0 << 16);
    memory.WriteU32(c.S5 + 4, c.V0);
    c.V0 = memory.ReadU16(c.V1 + 6);
    c.V0 = (uint)(short)(c.V0);
    c.V0 = unchecked(c.V0 << 16);
    memory.WriteU32(c.S5 + 8, c.V0);
    goto label_51;
label_22:
    c.V0 = memory.ReadU32(c.S2 + 160);
    c.V0 = memory.ReadU16(c.V0 + 2);
    c.V0 = (uint)(short)(c.V0);
    c.V1 = memory.ReadU32(c.S2 + 160);
    c.V0 = unchecked(c.V0 << 16);
    memory.WriteU32(c.S4, c.V0);
    c.V0 = memory.ReadU16(c.V1 + 4);
    c.V1 = memory.ReadU32(c.S2 + 160);
    c.V0 = (uint)(short)(c.V0);
    c.V0 = unchecked(c.V0 << 16);
    memory.WriteU32(c.S4 + 4, c.V0);
    c.V0 = memory.ReadU16(c.V1 + 6);
    c.V0 = (uint)(short)(c.V0);
    c.V0 = unchecked(c.V0 << 16);
    memory.WriteU32(c.S4 + 8, c.V0);
    goto label_51;
label_23:
    c.A0 = memory.ReadU32(c.S2 + 160);
    c.V1 = (uint)(short)memory.ReadU16(c.A0 + 2);
    c.V0 = unchecked(c.V1 << 1);
    c.V0 = unchecked(c.V0 + c.V1);
    c.V0 = unchecked(c.V0 << 2);
    c.V0 = unchecked(c.V0 - c.V1);
    c.V0 = unchecked(c.V0 << 2);
    c.V1 = memory.ReadU16(c.A0 + 4);
    c.V0 = unchecked(c.V0 + c.S2);
    memory.WriteU16(c.V0 + 206, (ushort)(c.V1 & 0xFFFF));
    c.A0 = memory.ReadU32(c.S2 + 160);
    c.V1 = (uint)(short)memory.ReadU16(c.A0 + 2);
    c.V0 = unchecked(c.V1 << 1);
    c.V0 = unchecked(c.V0 + c.V1);
    c.V0 = unchecked(c.V0 << 2);
    c.V0 = unchecked(c.V0 - c.V1);
    c.V0 = unchecked(c.V0 << 2);
    c.V1 = memory.ReadU16(c.A0 + 6);
    c.V0 = unchecked(c.V0 + c.S2);
    memory.WriteU16(c.V0 + 208, (ushort)(c.V1 & 0xFFFF));
    goto label_51;
label_24:
    c.V0 = memory.ReadU32(c.S2 + 160);
    c.V1 = (uint)(short)memory.ReadU16(c.V0 + 2);
    memory.WriteU32(c.S2 + 260, c.V1);
    c.V0 = (uint)(short)memory.ReadU16(c.V0 + 4);
    memory.WriteU32(c.S2 + 264, c.V0);
    goto label_51;
label_25:
    c.V0 = memory.ReadU32(c.S2 + 160);
    c.A0 = memory.ReadU32(c.S2 + 160);
    c.V1 = (uint)(short)memory.ReadU16(c.V0 + 2);
    c.V0 = memory.ReadU32(c.S4);
    c.V1 = unchecked(c.V1 << 16);
    c.V0 = unchecked(c.V0 & c.V1);
    memory.WriteU32(c.S4, c.V0);
    c.V1 = (uint)(short)memory.ReadU16(c.A0 + 4);
    c.V0 = memory.ReadU32(c.S4 + 4);
    c.A0 = memory.ReadU32(c.S2 + 160);
    c.V1 = unchecked(c.V1 << 16);
    c.V0 = unchecked(c.V0 & c.V1);
    memory.WriteU32(c.S4 + 4, c.V0);
    c.V0 = (uint)(short)memory.ReadU16(c.A0 + 6);
    c.V1 = memory.ReadU32(c.S4 + 8);
    c.V0 = unchecked(c.V0 << 16);
    c.V1 = unchecked(c.V1 & c.V0);
    memory.WriteU32(c.S4 + 8, c.V1);
    goto label_51;
label_26:
    c.V0 = memory.ReadU32(c.S2 + 4);
    c.S3 = memory.ReadU32(c.S2 + 20);
    c.V1 = memory.ReadU32(c.V0 + 12);
    c.V0 = memory.ReadU16(c.V0 + 4);
    c.V1 = memory.ReadU32(c.V1);
    c.S0 = 0;
    if (c.V0 != 0)
    {
        c.S1 = c.V1;
        while (true)
        {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            // A0 = x*x + z*z from the shorts at entry+0 and entry+4, keeping the low 32 bits, so x
            // = 3 and z = 4 give 25.
            c.V0 = (uint)(short)memory.ReadU16(c.S1);
            {
                long t0 = (long)(int)c.V0 * (int)c.V0;
                c.LO = (uint)(t0);
                c.HI = (uint)(t0 >> 32);
                c.V1 = c.LO;
            }
            c.V0 = (uint)(short)memory.ReadU16(c.S1 + 4);
            {
                long t0 = (long)(int)c.V0 * (int)c.V0;
                c.LO = (uint)(t0);
                c.HI = (uint)(t0 >> 32);
                c.A3 = c.LO;
            }
            c.A0 = unchecked(c.V1 + c.A3);
            c.RA = 2147949008;
            func_8009B1AC(c, m);
            c.V1 = memory.ReadU32(c.S2 + 160);
            c.V1 = (uint)(short)memory.ReadU16(c.V1 + 2);
            c.S1 = unchecked(c.S1 + 8);
            // The value func_8009B1AC leaves in V0 is shifted right by argument 0 (masked to 0-31)
            // and kept to 6 bits (0-63).
            c.V0 = (uint)((int)c.V0 >> unchecked((int)(c.V1 & 31)));
            c.V0 = unchecked(c.V0 & 63);
            memory.WriteU16(c.S3, (ushort)(c.V0 & 0xFFFF));
            c.V0 = memory.ReadU32(c.S2 + 4);
            c.S0 = unchecked(c.S0 + 1);
            c.V0 = memory.ReadU16(c.V0 + 4);
            c.V0 = (uint)(((int)c.S0 < (int)c.V0) ? 1 : 0);
            if (c.V0 == 0)
                break;
            c.S3 = unchecked(c.S3 + 16);
        }
        c.S3 = unchecked(c.S3 + 16);
    }
    c.V0 = memory.ReadU32(c.S2 + 160);
    // After the loop, argument 1 goes to S2+276; with a zero count only this store happens.
    c.V0 = memory.ReadU16(c.V0 + 4);
    memory.WriteU16(c.S2 + 276, (ushort)(c.V0 & 0xFFFF));
    goto label_51;
label_27:
    c.V1 = memory.ReadU32(c.S2 + 160);
    c.V0 = memory.ReadU8(c.V1 + 2);
    memory.WriteU8(c.S2 + 268, (byte)(c.V0 & 0xFF));
    c.V0 = memory.ReadU8(c.V1 + 4);
    memory.WriteU8(c.S2 + 269, (byte)(c.V0 & 0xFF));
    c.V0 = memory.ReadU8(c.V1 + 6);
    memory.WriteU8(c.S2 + 270, (byte)(c.V0 & 0xFF));
    goto label_51;
label_28:
    c.V1 = memory.ReadU32(c.S2 + 160);
    c.V0 = memory.ReadU8(c.V1 + 2);
    memory.WriteU8(c.S2 + 272, (byte)(c.V0 & 0xFF));
    c.V0 = memory.ReadU8(c.V1 + 4);
    memory.WriteU8(c.S2 + 273, (byte)(c.V0 & 0xFF));
    c.V0 = memory.ReadU8(c.V1 + 6);
    memory.WriteU8(c.S2 + 274, (byte)(c.V0 & 0xFF));
    goto label_51;
label_29:
    c.A0 = memory.ReadU32(c.S2 + 160);
    c.V0 = memory.ReadU8(c.S2 + 268);
    c.V1 = (uint)(short)memory.ReadU16(c.A0 + 2);
    c.V0 = (uint)((int)c.V0 >> unchecked((int)(c.V1 & 31)));
    memory.WriteU8(c.S2 + 268, (byte)(c.V0 & 0xFF));
    c.V0 = memory.ReadU8(c.S2 + 269);
    c.V1 = (uint)(short)memory.ReadU16(c.A0 + 4);
    c.V0 = (uint)((int)c.V0 >> unchecked((int)(c.V1 & 31)));
    memory.WriteU8(c.S2 + 269, (byte)(c.V0 & 0xFF));
    c.V0 = memory.ReadU8(c.S2 + 270);
    c.V1 = (uint)(short)memory.ReadU16(c.A0 + 6);
    c.V0 = (uint)((int)c.V0 >> unchecked((int)(c.V1 & 31)));
    memory.WriteU8(c.S2 + 270, (byte)(c.V0 & 0xFF));
    goto label_51;
label_30:
    c.V0 = memory.ReadU32(c.S2 + 160);
    c.V0 = (uint)(short)memory.ReadU16(c.V0 + 2);
    c.V1 = 0;
    if (c.V0 != 0)
        c.V1 = 255;
    memory.WriteU8(c.S2 + 278, (byte)(c.V1 & 0xFF));
    goto label_51;
label_31:
    c.V0 = memory.ReadU32(c.S2 + 160);
    c.V0 = memory.ReadU16(c.V0 + 2);
    memory.WriteU16(c.S2 + 170, (ushort)(c.V0 & 0xFFFF));
    goto label_51;
label_32:
    c.V0 = memory.ReadU32(c.S2 + 160);
    c.V1 = unchecked(c.V0 + 8);
    memory.WriteU32(c.S2 + 164, c.V1);
    c.V0 = memory.ReadU16(c.V0 + 2);
    memory.WriteU16(c.S2 + 168, (ushort)(c.V0 & 0xFFFF));
    goto label_51;
label_33:
    c.V0 = memory.ReadU32(c.S2 + 160);
    c.V0 = (uint)(short)memory.ReadU16(c.V0 + 2);
    if (c.V0 == 0)
    {
        c.V0 = memory.ReadU16(c.S2 + 168);
        c.V0 = unchecked(c.V0 - 1);
        memory.WriteU16(c.S2 + 168, (ushort)(c.V0 & 0xFFFF));
        c.V0 = unchecked(c.V0 << 16);
        if ((int)c.V0 <= 0)
            goto label_46;
    }
    // The 8 taken off here is added back at label_51 when S6 is 1, so the cursor lands on the
    // saved loop start.
    c.V0 = memory.ReadU32(c.S2 + 164);
    c.V0 = unchecked(c.V0 - 8);
    goto label_49;
label_34:
    c.V0 = memory.ReadU32(c.S2 + 160);
    c.V0 = (uint)(short)memory.ReadU16(c.V0 + 2);
    c.V1 = memory.ReadU32(c.S2 + 160);
    c.V0 = unchecked(c.V0 << 16);
    memory.WriteU32(c.S5 + 16, c.V0);
    c.V0 = memory.ReadU16(c.V1 + 4);
    c.V1 = memory.ReadU32(c.S2 + 160);
    c.V0 = (uint)(short)(c.V0);
    c.V0 = unchecked(c.V0 << 16);
    memory.WriteU32(c.S5 + 20, c.V0);
    c.V1 = (uint)(short)memory.ReadU16(c.V1 + 6);
    c.V0 = 1;
    goto label_37;
label_35:
    c.V0 = memory.ReadU32(c.S2 + 160);
    c.V0 = (uint)(short)memory.ReadU16(c.V0 + 2);
    c.V1 = memory.ReadU32(c.S2 + 160);
    c.V0 = unchecked(c.V0 << 16);
    memory.WriteU32(c.S5 + 16, c.V0);
    c.V0 = memory.ReadU16(c.V1 + 4);
    c.V1 = memory.ReadU32(c.S2 + 160);
    c.V0 = (uint)(short)(c.V0);
    c.V0 = unchecked(c.V0 << 16);
    memory.WriteU32(c.S5 + 20, c.V0);
    c.V1 = (uint)(short)memory.ReadU16(c.V1 + 6);
    c.V0 = 2;
    goto label_37;
label_36:
    c.V0 = memory.ReadU32(c.S2 + 160);
    c.V0 = (uint)(short)memory.ReadU16(c.V0 + 2);
    c.V1 = memory.ReadU32(c.S2 + 160);
    c.V0 = unchecked(c.V0 << 16);
    memory.WriteU32(c.S5 + 16, c.V0);
    c.V0 = memory.ReadU16(c.V1 + 4);
    c.V1 = memory.ReadU32(c.S2 + 160);
    c.V0 = (uint)(short)(c.V0);
    c.V0 = unchecked(c.V0 << 16);
    memory.WriteU32(c.S5 + 20, c.V0);
    c.V1 = (uint)(short)memory.ReadU16(c.V1 + 6);
    c.V0 = 3;
label_37:
    memory.WriteU16(c.S5 + 32, (ushort)(c.V0 & 0xFFFF));
    c.V1 = unchecked(c.V1 << 16);
    memory.WriteU32(c.S5 + 24, c.V1);
    goto label_51;
label_38:
    c.V0 = memory.ReadU32(c.S2 + 160);
    c.V0 = (uint)(short)memory.ReadU16(c.V0 + 2);
    c.V1 = memory.ReadU32(c.S2 + 160);
    c.V0 = unchecked(c.V0 << 16);
    memory.WriteU32(c.S4 + 16, c.V0);
    c.V0 = memory.ReadU16(c.V1 + 4);
    c.V1 = memory.ReadU32(c.S2 + 160);
    c.V0 = (uint)(short)(c.V0);
    c.V0 = unchecked(c.V0 << 16);
    memory.WriteU32(c.S4 + 20, c.V0);
    c.V1 = (uint)(short)memory.ReadU16(c.V1 + 6);
    c.V0 = 1;
    goto label_41;
label_39:
    c.V0 = memory.ReadU32(c.S2 + 160);
    c.V0 = (uint)(short)memory.ReadU16(c.V0 + 2);
    c.V1 = memory.ReadU32(c.S2 + 160);
    c.V0 = unchecked(c.V0 << 16);
    memory.WriteU32(c.S4 + 16, c.V0);
    c.V0 = memory.ReadU16(c.V1 + 4);
    c.V1 = memory.ReadU32(c.S2 + 160);
    c.V0 = (uint)(short)(c.V0);
    c.V0 = unchecked(c.V0 << 16);
    memory.WriteU32(c.S4 + 20, c.V0);
    c.V1 = (uint)(short)memory.ReadU16(c.V1 + 6);
    c.V0 = 2;
    goto label_41;
label_40:
    c.V0 = memory.ReadU32(c.S2 + 160);
    c.V0 = (uint)(short)memory.ReadU16(c.V0 + 2);
    c.V1 = memory.ReadU32(c.S2 + 160);
    c.V0 = unchecked(c.V0 << 16);
    memory.WriteU32(c.S4 + 16, c.V0);
    c.V0 = memory.ReadU16(c.V1 + 4);
    c.V1 = memory.ReadU32(c.S2 + 160);
    c.V0 = (uint)(short)(c.V0);
    c.V0 = unchecked(c.V0 << 16);
    memory.WriteU32(c.S4 + 20, c.V0);
    c.V1 = (uint)(short)memory.ReadU16(c.V1 + 6);
    c.V0 = 3;
label_41:
    memory.WriteU16(c.S4 + 32, (ushort)(c.V0 & 0xFFFF));
    c.V1 = unchecked(c.V1 << 16);
    memory.WriteU32(c.S4 + 24, c.V1);
    goto label_51;
label_42:
    c.V0 = memory.ReadU32(c.S2 + 160);
    c.V1 = (uint)(short)memory.ReadU16(c.V0 + 2);
    c.V0 = 1;
    if (c.V1 != c.V0)
    {
        c.V0 = (uint)(((int)c.V1 < 2) ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V0 = 2;
            if (c.V1 != 0)
                goto label_51;
            goto label_43;
        }
        c.V0 = 2;
        if (c.V1 != c.V0)
            goto label_51;
        goto label_44;
    }
    c.V0 = (uint)(((int)c.V1 < 2) ? 1 : 0);
    c.V0 = memory.ReadU16(c.S5 + 32);
    goto label_45;
label_43:
    c.V0 = memory.ReadU16(c.S4 + 32);
    goto label_45;
label_44:
    c.V0 = memory.ReadU16(c.S2 + 170);
    c.V0 = unchecked(c.V0 - 1);
    memory.WriteU16(c.S2 + 170, (ushort)(c.V0 & 0xFFFF));
    c.V0 = unchecked(c.V0 << 16);
label_45:
    if (c.V0 == 0)
        goto label_51;
label_46:
    c.S6 = 0;
    goto label_51;
label_47:
    c.V0 = memory.ReadU32(c.S2 + 156);
    c.V0 = unchecked(c.V0 - 8);
    goto label_49;
label_48:
    c.V0 = memory.ReadU32(c.S2 + 160);
    c.V1 = (uint)(short)memory.ReadU16(c.V0 + 2);
    c.V0 = memory.ReadU32(c.S2 + 156);
    c.V1 = unchecked(c.V1 << 3);
    c.V0 = unchecked(c.V0 + c.V1);
    c.V0 = unchecked(c.V0 - 8);
label_49:
    memory.WriteU32(c.S2 + 160, c.V0);
    goto label_51;
label_50:
    memory.WriteU32(c.S2 + 152, 0);
    func_80072CCC(c, m);
    return;
label_51:
    c.V0 = memory.ReadU32(c.S2 + 160);
    c.V1 = unchecked(c.S6 << 3);
    c.V0 = unchecked(c.V0 + c.V1);
    memory.WriteU32(c.S2 + 160, c.V0);
    if (c.S6 != 0)
        goto label_20;
    c.S2 = 0;
    // S2 is reused as index 0 here, and the stack words at SP+44 to SP+64 (except SP+52) are
    // cleared.
    c.V0 = 2148466688;
    c.S3 = unchecked(c.V0 + 4232);
    c.S0 = unchecked(c.S3 + 8);
    memory.WriteU32(c.SP + 44, 0);
    memory.WriteU32(c.SP + 48, 0);
    memory.WriteU32(c.SP + 56, 0);
    memory.WriteU32(c.SP + 60, 0);
    memory.WriteU32(c.SP + 64, 0);
    c.V0 = memory.ReadU16(c.S0 + 24);
    // A zero u16 at S0+24 leads to func_80071FB8; otherwise A1 = SP+40, V0 and V1 are loaded, and
    // control passes to a fixed Dispatcher.Call target.
    if (c.V0 == 0)
    {
        c.V0 = unchecked(c.S2 << 4);
        func_80071FB8(c, m);
        return;
    }
    c.V0 = unchecked(c.S2 << 4);
    c.A1 = unchecked(c.SP + 40);
    c.A1 = unchecked(c.A1 + c.V0);
    c.V0 = memory.ReadU32(c.S0 + 8);
    c.V1 = memory.ReadU32(c.A1);
    Dispatcher.Call(c, m, 2147949992);
    }
}
