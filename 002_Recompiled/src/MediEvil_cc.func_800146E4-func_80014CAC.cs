namespace Recompiled;

using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

public static partial class MediEvil_cc
{
    // Original Address: 0x800146E4
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800146E4(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        // The 72-byte frame saves S0, S1, S2 and RA at 56 to 68 and restores them before
        // returning. The area below holds outgoing arguments and the block for func_8002B980.
        c.SP -= 72;
        a.WriteU32(c.SP + 56, c.S0); // store word
        c.S0 = (uint)528482304;
        c.V0 = a.ReadU32(c.S0 + 164); // load word
        a.WriteU32(c.SP + 68, c.RA); // store word
        a.WriteU32(c.SP + 64, c.S2); // store word
        a.WriteU32(c.SP + 60, c.S1); // store word
        // S1 and S2 are taken before the first call and kept in callee-saved registers. The record
        // pointer at 528482304+164 is read again after calls.
        c.S1 = a.ReadU32(c.V0 + 8); // load word
        c.S2 = a.ReadU32(c.V0 + 144); // load word
        // RA is set to the address after the original call before each callee, so code that saves
        // or compares RA sees the expected value.
        c.RA = 2147567376;
        MediEvil_game.func_80047FC8(c, m);
        c.A0 = (uint)1;
        c.A1 = c.A0;
        c.RA = 2147567388;
        MediEvil_game.func_80046D74(c, m);
        c.RA = 2147567396;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = (uint)458096640;
        c.V1 = c.V1 | 33205;
        // Multiplying by 0x1B4E81B5 and shifting the high word right by 5 more bits divides V0 by
        // 300 without a divide instruction. Subtracting the sign bit makes the quotient truncate
        // toward zero for negative values.
        long b = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)b;
        c.HI = (uint)(b >> 32);
        c.V1 = (uint)((int)c.V0 >> 31);
        c.T0 = c.HI;
        c.A0 = (uint)((int)c.T0 >> 5);
        c.A0 = c.A0 - c.V1;
        // These steps build 300 times the quotient: q*5, then *16 minus itself gives 75q, then *4
        // below. V0 minus that is the remainder by 300, so for 1234 the quotient is 4 and 34 is
        // stored at +98.
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        c.A0 = c.V1 << 4;
        c.A0 = c.A0 - c.V1;
        c.V1 = a.ReadU32(c.S0 + 164); // load word
        c.A0 = c.A0 << 2;
        c.A1 = a.ReadU32(c.V1 + 140); // load word
        c.V0 = c.V0 - c.A0;
        a.WriteU16(c.V1 + 98, (ushort)(c.V0)); // store halfword
        a.WriteU32(c.A1 + 24, (uint)0); // store word
        c.V0 = a.ReadU32(c.V1 + 140); // load word
        a.WriteU32(c.V0 + 4, (uint)0); // store word
        a.WriteU32(c.V0, (uint)0); // store word
        c.A1 = a.ReadU32(c.V1 + 140); // load word
        c.A0 = a.ReadU8(c.S1 + 91); // load byte unsigned
        c.A1 = c.A1 + 28;
        c.RA = 2147567496;
        MediEvil_game.func_80068788(c, m);
        c.A2 = a.ReadU32(c.S0 + 164); // load word
        c.V1 = a.ReadU32(c.A2 + 140); // load word
        c.V0 = (uint)62;
        a.WriteU32(c.V1 + 40, c.V0); // store word
        c.V0 = a.ReadU32(c.A2 + 140); // load word
        c.A1 = (uint)2148401152;
        a.WriteU32(c.V0 + 44, (uint)0); // store word
        c.V1 = a.ReadU32(c.A2 + 140); // load word
        c.V0 = a.ReadU32(c.S1 + 100); // load word
        c.A1 = c.A1 + 4576;
        a.WriteU32(c.V1 + 48, c.V0); // store word
        c.V1 = a.ReadU32(c.A2 + 140); // load word
        c.V0 = (uint)62500;
        a.WriteU32(c.V1 + 52, c.V0); // store word
        c.V1 = a.ReadU16(c.S1 + 94); // load halfword unsigned
        c.V0 = a.ReadU16(c.S1 + 96); // load halfword unsigned
        // Doubling and masking with 16380 gives a byte offset below 16384 that is a multiple of 4.
        // The halfword therefore wraps every 8192 and odd values round down, so 8195 reads the
        // same entry as 2.
        c.V1 = c.V1 << 1;
        c.V1 = c.V1 & 16380;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 & 16380;
        c.V0 = c.V0 + c.A1;
        c.V1 = c.V1 + c.A1;
        c.A0 = a.ReadU16(c.V0); // load halfword unsigned
        c.V0 = a.ReadU16(c.V1); // load halfword unsigned
        c.V1 = a.ReadU32(c.A2 + 140); // load word
        c.A0 = c.A0 << 16;
        // The entry for +96 goes in the high half and the entry for +94 in the low half of the
        // word at +56.
        c.V0 = c.V0 | c.A0;
        c.A0 = (uint)19398656;
        a.WriteU32(c.V1 + 56, c.V0); // store word
        c.V0 = a.ReadU16(c.S1 + 98); // load halfword unsigned
        c.V1 = a.ReadU32(c.A2 + 140); // load word
        // The low half of +60 is the halfword at +98. The high half is the constant 19398656.
        c.V0 = c.V0 | c.A0;
        a.WriteU32(c.V1 + 60, c.V0); // store word
        c.V1 = a.ReadU32(c.A2 + 140); // load word
        c.V0 = a.ReadU8(c.S1 + 90); // load byte unsigned
        a.WriteU32(c.V1 + 64, c.V0); // store word
        c.V0 = a.ReadU32(c.A2 + 140); // load word
        a.WriteU32(c.V0 + 68, (uint)0); // store word
        c.V0 = a.ReadU32(c.A2 + 72); // load word
        c.V0 = c.V0 & 32768;
        // This runs only when bit 15 of +72 is set. A byte of 2 at +48 of the +12 record calls
        // func_80046D74 with 16, a 4 calls it with 17, and any other value calls neither.
        if (c.V0 == 0) {
            c.S0 = (uint)528482304;
        } else {
            c.S0 = (uint)528482304;
            c.V0 = a.ReadU32(c.A2 + 12); // load word
            c.V1 = a.ReadU8(c.V0 + 48); // load byte unsigned
            c.V0 = (uint)2;
            if (c.V1 != c.V0) {
                c.V0 = (uint)4;
            } else {
                c.V0 = (uint)4;
                c.A0 = (uint)16;
                goto L0;
            }
            if (c.V1 != c.V0) {
                c.S0 = (uint)528482304;
                goto L1;
            }
            c.S0 = (uint)528482304;
            c.A0 = (uint)17;
            L0: ;
            c.A1 = (uint)1;
            c.RA = 2147567732;
            MediEvil_game.func_80046D74(c, m);
            c.S0 = (uint)528482304;
        }
        L1: ;
        c.V0 = a.ReadU32(c.S0 + 164); // load word
        c.V0 = a.ReadU32(c.V0 + 12); // load word
        c.V1 = a.ReadU8(c.V0 + 6); // load byte unsigned
        c.V0 = (uint)1;
        // The byte at +6 of the +12 record selects the mode. 1 marks the object and calls
        // func_80046D74 with 21, 2 calls it with 19, and any other value goes straight to L4.
        if (c.V1 == c.V0) {
            c.V0 = (uint)2;
        } else {
            c.V0 = (uint)2;
            if (c.V1 == c.V0) {
                c.V0 = (uint)983040;
                goto L2;
            }
            // Every mode reaches L4 with 983040 | 16960, which is 1000000, so the same value is
            // passed at SP+16.
            c.V0 = (uint)983040;
            c.V0 = c.V0 | 16960;
            goto L4;
        }
        c.A0 = (uint)21;
        c.A1 = (uint)1;
        c.V0 = (uint)18;
        // The first word becomes 18 only in mode 1. func_80014A7C, func_80014C38_cc and
        // func_80014CAC skip their mode-1 work while it holds 18.
        a.WriteU32(c.S2, c.V0); // store word
        c.RA = 2147567804;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = a.ReadU32(c.S0 + 164); // load word
        a.WriteU16(c.S2 + 114, (ushort)0); // store halfword
        c.V0 = a.ReadU32(c.V0 + 116); // load word
        c.V0 = a.ReadU32(c.V0 + 4); // load word
        c.V0 = a.ReadU32(c.V0 + 32); // load word
        c.V1 = a.ReadU32(c.V0 + 20); // load word
        c.V0 = a.ReadU8(c.V1); // load byte unsigned
        // Only bit 0 of that byte is cleared; the other seven bits are kept.
        c.V0 = c.V0 & 254;
        a.WriteU8(c.V1, (byte)(c.V0)); // store byte
        goto L3;
        L2: ;
        c.A0 = (uint)19;
        c.A1 = (uint)1;
        c.RA = 2147567876;
        MediEvil_game.func_80046D74(c, m);
        L3: ;
        c.V0 = (uint)983040;
        c.V0 = c.V0 | 16960;
        L4: ;
        c.A0 = (uint)5;
        c.A1 = (uint)30;
        // Stack arguments start at SP+16 because the first 16 bytes are the home area for A0 to A3
        // under the MIPS calling convention. func_8003C344 gets 5, 30, 149 and 0 in registers and
        // six more words here.
        a.WriteU32(c.SP + 16, c.V0); // store word
        c.V0 = (uint)10;
        a.WriteU32(c.SP + 32, c.V0); // store word
        // The same +76 address is handed to func_8003C3F4 in func_80014CAC.
        c.V0 = c.S2 + 76;
        c.A2 = (uint)149;
        c.A3 = (uint)0;
        a.WriteU32(c.SP + 20, (uint)0); // store word
        a.WriteU32(c.SP + 24, (uint)0); // store word
        a.WriteU32(c.SP + 28, (uint)0); // store word
        a.WriteU32(c.SP + 36, c.V0); // store word
        c.RA = 2147567936;
        MediEvil_game.func_8003C344(c, m);
        c.V0 = (uint)3;
        a.WriteU8(c.SP + 41, (byte)(c.V0)); // store byte
        c.V0 = (uint)70;
        a.WriteU8(c.SP + 43, (byte)(c.V0)); // store byte
        c.V0 = (uint)4294967295;
        a.WriteU32(c.SP + 44, c.V0); // store word
        // This block at SP+40 is built for func_8002B980. Bytes 40 to 43 are 0, 3, 0, 70 and word
        // 44 is -1. Bytes 48 to 50 depend on the word at 0x800E0000 - 4564.
        c.V0 = (uint)2148466688;
        c.V1 = a.ReadU32(c.V0 - 4564u); // load word
        c.V0 = (uint)20;
        a.WriteU8(c.SP + 40, (byte)0); // store byte
        if (c.V1 != c.V0) {
            a.WriteU8(c.SP + 42, (byte)0); // store byte
        } else {
            a.WriteU8(c.SP + 42, (byte)0); // store byte
            c.V0 = (uint)140;
            // When that word is 20, the bytes are 140, 20 and 50, as +49 takes V1, which still
            // holds the compared 20. Otherwise they are 160, 120 and 40.
            a.WriteU8(c.SP + 48, (byte)(c.V0)); // store byte
            c.V0 = (uint)50;
            a.WriteU8(c.SP + 49, (byte)(c.V1)); // store byte
            goto L5;
        }
        c.V0 = (uint)160;
        a.WriteU8(c.SP + 48, (byte)(c.V0)); // store byte
        c.V0 = (uint)120;
        a.WriteU8(c.SP + 49, (byte)(c.V0)); // store byte
        c.V0 = (uint)40;
        L5: ;
        a.WriteU8(c.SP + 50, (byte)(c.V0)); // store byte
        c.A0 = c.SP + 40;
        c.RA = 2147568036;
        MediEvil_game.func_8002B980(c, m);
        // The handle at +116 is passed to func_8002BA9C in func_80014CAC and to func_80053CC0 in
        // func_80014A7C.
        a.WriteU32(c.S2 + 116, c.V0); // store word
        c.V0 = (uint)4294967295;
        // A value of -1 marks +156 as empty. func_80014CAC calls func_8006820C only for other
        // values and then puts -1 back, so a repeat call does nothing.
        a.WriteU32(c.S2 + 156, c.V0); // store word
        c.V0 = (uint)2148466688;
        c.V1 = a.ReadU32(c.V0 - 4564u); // load word
        c.V0 = (uint)20;
        // +120 is written only when that word is 20. func_80014CAC repeats the same test before
        // using +120, so the two tests must stay in step.
        if (c.V1 != c.V0) {
            c.A0 = (uint)2147614720;
        } else {
            c.A0 = (uint)2147614720;
            c.A0 = c.A0 - 26440;
            c.RA = 2147568076;
            MediEvil_game.func_80026408(c, m);
            c.A1 = c.S2 + 124;
            a.WriteU32(c.S2 + 120, c.V0); // store word
            // The new object's +12 points at the values stored at S2+124 to S2+140 below.
            a.WriteU32(c.V0 + 12, c.A1); // store word
            c.V1 = a.ReadU32(c.S2 + 120); // load word
            c.A2 = (uint)2148466688;
            c.V0 = a.ReadU32(c.V1 + 4); // load word
            c.A0 = c.A2 + 14788;
            c.V0 = c.V0 | 8;
            a.WriteU32(c.V1 + 4, c.V0); // store word
            c.V0 = a.ReadU32(c.S2 + 120); // load word
            c.V1 = (uint)4096;
            a.WriteU16(c.V0 + 8, (ushort)0); // store halfword
            c.V0 = (uint)6000;
            a.WriteU32(c.S2 + 124, c.V1); // store word
            a.WriteU32(c.S2 + 128, (uint)0); // store word
            a.WriteU32(c.S2 + 132, c.V1); // store word
            a.WriteU32(c.S2 + 136, (uint)0); // store word
            a.WriteU16(c.S2 + 140, (ushort)(c.V1)); // store halfword
            a.WriteU16(c.A2 + 14788, (ushort)(c.V1)); // store halfword
            a.WriteU16(c.A0 + 8, (ushort)(c.V0)); // store halfword
            a.WriteU16(c.A0 + 16, (ushort)(c.V1)); // store halfword
            c.RA = 2147568164;
            MediEvil_game.func_800A4F4C(c, m);
            c.V0 = (uint)528482304;
            c.V1 = a.ReadU32(c.V0 + 164); // load word
            c.V0 = a.ReadU32(c.V1 + 36); // load word
            // After func_800A4F4C, the words at +36, +40 and +44 of the current record are copied
            // to +144 to +152, and bit 1 of its +80 is set.
            a.WriteU32(c.S2 + 144, c.V0); // store word
            c.V0 = a.ReadU32(c.V1 + 40); // load word
            a.WriteU32(c.S2 + 148, c.V0); // store word
            c.V0 = a.ReadU32(c.V1 + 44); // load word
            a.WriteU32(c.S2 + 152, c.V0); // store word
            c.V0 = a.ReadU32(c.V1 + 80); // load word
            c.V0 = c.V0 | 2;
            a.WriteU32(c.V1 + 80, c.V0); // store word
        }
        c.RA = a.ReadU32(c.SP + 68); // load word
        c.S2 = a.ReadU32(c.SP + 64); // load word
        c.S1 = a.ReadU32(c.SP + 60); // load word
        c.S0 = a.ReadU32(c.SP + 56); // load word
        c.SP = c.SP + 72;
    }

    // Original Address: 0x80014A7C
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014A7C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.SP -= 56;
        a.WriteU32(c.SP + 40, c.S0); // store word
        c.S0 = (uint)528482304;
        c.A2 = a.ReadU32(c.S0 + 164); // load word
        a.WriteU32(c.SP + 48, c.RA); // store word
        a.WriteU32(c.SP + 44, c.S1); // store word
        c.V0 = a.ReadU32(c.A2 + 12); // load word
        c.V1 = (uint)1;
        c.A3 = a.ReadU8(c.V0 + 6); // load byte unsigned
        c.S1 = a.ReadU32(c.A2 + 144); // load word
        // Mode 1 runs the block after L0's section. Modes 0, 2 and 3 go to L0, and 4 and above
        // return without work.
        if (c.A3 == c.V1) {
            c.V0 = (uint)((int)c.A3 < 2 ? 1 : 0);
        } else {
            c.V0 = (uint)((int)c.A3 < 2 ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = (uint)((int)c.A3 < 4 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.A3 < 4 ? 1 : 0);
                if (c.A3 == 0) {
                    c.V0 = (uint)528482304;
                    goto L0;
                }
                c.V0 = (uint)528482304;
                goto L1;
            }
            if (c.V0 == 0) {
                c.V0 = (uint)528482304;
                goto L1;
            }
            // Every branch loads V0 with 528482304 so L0 can read the record pointer through it.
            c.V0 = (uint)528482304;
            L0: ;
            c.A0 = a.ReadU32(c.V0 + 164); // load word
            c.V1 = (uint)(sbyte)a.ReadU8(c.A0 + 92); // load byte
            c.V0 = (uint)17;
            // A signed byte at +92 of 17, 19 or 11 skips the update.
            if (c.V1 == c.V0) {
                c.V0 = (uint)19;
                goto L1;
            }
            c.V0 = (uint)19;
            if (c.V1 == c.V0) {
                c.V0 = (uint)11;
                goto L1;
            }
            c.V0 = (uint)11;
            if (c.V1 == c.V0) {
                goto L1;
            }
            c.A1 = (uint)0;
            c.A2 = c.A1;
            c.RA = 2147568384;
            MediEvil_game.func_8003B27C(c, m);
            c.S0 = c.V0;
            c.A0 = c.S0;
            c.A1 = (uint)2147614720;
            c.A1 = c.A1 - 26384;
            c.A2 = c.SP + 24;
            c.RA = 2147568408;
            // func_800A4880 fills three words at SP+24. The words at +20, +24 and +28 of the
            // object from func_8003B27C are then added to them.
            MediEvil_game.func_800A4880(c, m);
            c.V0 = a.ReadU32(c.SP + 24); // load word
            c.V1 = a.ReadU32(c.S0 + 20); // load word
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.SP + 24, c.V0); // store word
            c.V0 = a.ReadU32(c.SP + 28); // load word
            c.V1 = a.ReadU32(c.S0 + 24); // load word
            c.A1 = c.SP + 24;
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.SP + 28, c.V0); // store word
            c.V0 = a.ReadU32(c.SP + 32); // load word
            c.V1 = a.ReadU32(c.S0 + 28); // load word
            c.A2 = (uint)0;
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.SP + 32, c.V0); // store word
            a.WriteU32(c.SP + 16, (uint)0); // store word
            c.A0 = a.ReadU32(c.S1 + 116); // load word
            c.A3 = c.A2;
            c.RA = 2147568484;
            MediEvil_game.func_80053CC0(c, m);
            goto L1;
        }
        c.V1 = a.ReadU32(c.S1); // load word
        c.V0 = (uint)18;
        if (c.V1 == c.V0) {
            c.A0 = c.S1 + 12;
        } else {
            c.A0 = c.S1 + 12;
            // The fifth argument is the mode byte, which is always 1 here. It is saved before A3
            // is reused for the +116 word.
            a.WriteU32(c.SP + 16, c.A3); // store word
            c.A3 = a.ReadU32(c.A2 + 116); // load word
            c.A1 = c.S1 + 44;
            c.RA = 2147568524;
            MediEvil_game.func_8004B820(c, m);
            c.V1 = a.ReadU32(c.S1 + 8); // load word
            // A zero pointer at +8 skips copying the two words at +16 and +20.
            if (c.V1 != 0) {
                c.V0 = a.ReadU32(c.S0 + 164); // load word
                c.V0 = a.ReadU32(c.V0 + 116); // load word
                c.V0 = a.ReadU32(c.V0 + 8); // load word
                c.V0 = a.ReadU32(c.V0 + 20); // load word
                c.A0 = a.ReadU32(c.V0); // load word
                c.V0 = a.ReadU32(c.A0 + 16); // load word
                a.WriteU32(c.V1 + 16, c.V0); // store word
                c.V1 = a.ReadU32(c.S1 + 8); // load word
                c.V0 = a.ReadU32(c.A0 + 20); // load word
                a.WriteU32(c.V1 + 20, c.V0); // store word
            }
        }
        L1: ;
        c.RA = a.ReadU32(c.SP + 48); // load word
        c.S1 = a.ReadU32(c.SP + 44); // load word
        c.S0 = a.ReadU32(c.SP + 40); // load word
        c.SP = c.SP + 56;
    }

    // Original Address: 0x80014BF4
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014BF4(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.SP -= 24;
        c.V0 = (uint)1;
        // RA is saved on both paths. func_800482FC(0) runs only when A0 is 1 and the signed byte
        // at +92 is 21.
        if (c.A0 != c.V0) {
            a.WriteU32(c.SP + 16, c.RA); // store word
        } else {
            a.WriteU32(c.SP + 16, c.RA); // store word
            c.V0 = (uint)528482304;
            c.V0 = a.ReadU32(c.V0 + 164); // load word
            c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 92); // load byte
            c.V0 = (uint)21;
            if (c.V1 == c.V0) {
                c.A0 = (uint)0;
                c.RA = 2147568680;
                MediEvil_game.func_800482FC(c, m);
            }
        }
        c.RA = a.ReadU32(c.SP + 16); // load word
        c.SP = c.SP + 24;
    }

    // Original Address: 0x80014C38
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014C38_cc(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.SP -= 32;
        a.WriteU32(c.SP + 16, c.S0); // store word
        c.S0 = (uint)528482304;
        c.V0 = a.ReadU32(c.S0 + 164); // load word
        a.WriteU32(c.SP + 24, c.RA); // store word
        a.WriteU32(c.SP + 20, c.S1); // store word
        c.S1 = a.ReadU32(c.V0 + 144); // load word
        c.RA = 2147568732;
        MediEvil_game.func_80048214(c, m);
        c.V0 = a.ReadU32(c.S0 + 164); // load word
        c.V0 = a.ReadU32(c.V0 + 12); // load word
        c.V1 = a.ReadU8(c.V0 + 6); // load byte unsigned
        c.V0 = (uint)1;
        // func_800A8EB4 gets the word at +4 only in mode 1, when the first word is not 18.
        if (c.V1 != c.V0) {
            c.V0 = (uint)18;
        } else {
            c.V0 = (uint)18;
            c.V1 = a.ReadU32(c.S1); // load word
            if (c.V1 != c.V0) {
                c.A0 = a.ReadU32(c.S1 + 4); // load word
                c.RA = 2147568792;
                MediEvil_game.func_800A8EB4(c, m);
            }
        }
        c.RA = a.ReadU32(c.SP + 24); // load word
        c.S1 = a.ReadU32(c.SP + 20); // load word
        c.S0 = a.ReadU32(c.SP + 16); // load word
        c.SP = c.SP + 32;
    }

    // Original Address: 0x80014CAC
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014CAC(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.SP -= 40;
        a.WriteU32(c.SP + 24, c.S0); // store word
        c.S0 = (uint)528482304;
        c.V0 = a.ReadU32(c.S0 + 164); // load word
        a.WriteU32(c.SP + 32, c.RA); // store word
        a.WriteU32(c.SP + 28, c.S1); // store word
        c.S1 = a.ReadU32(c.V0 + 144); // load word
        // func_8003C3F4 and func_8002BA9C run before any mode test, so they run in every mode.
        c.A0 = c.S1 + 76;
        c.RA = 2147568848;
        MediEvil_game.func_8003C3F4(c, m);
        c.A0 = a.ReadU32(c.S1 + 116); // load word
        c.RA = 2147568860;
        MediEvil_game.func_8002BA9C(c, m);
        c.A2 = a.ReadU32(c.S0 + 164); // load word
        c.A0 = a.ReadU32(c.A2 + 12); // load word
        c.V1 = a.ReadU8(c.A0 + 6); // load byte unsigned
        c.V0 = (uint)1;
        if (c.V1 != c.V0) {
            // Every path sets V0 to 2148466688 so the test after the branches can read the word
            // 4564 below it.
            c.V0 = (uint)2148466688;
        } else {
            c.V0 = (uint)2148466688;
            c.V1 = a.ReadU32(c.S1); // load word
            c.V0 = (uint)18;
            if (c.V1 == c.V0) {
                c.V0 = (uint)2148466688;
            } else {
                c.V0 = (uint)2148466688;
                c.V0 = a.ReadU32(c.A2 + 76); // load word
                c.V0 = c.V0 & 32;
                // The point is built only in mode 1, when the first word is not 18 and bit 5 of
                // +76 is set.
                if (c.V0 == 0) {
                    c.A3 = (uint)528482304;
                } else {
                    c.A3 = (uint)528482304;
                    c.V1 = a.ReadU16(c.A2 + 36); // load halfword unsigned
                    c.V0 = a.ReadU16(c.A0 + 20); // load halfword unsigned
                    c.V1 = c.V1 - c.V0;
                    c.V0 = c.V1 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    long b = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)b;
                    c.HI = (uint)(b >> 32);
                    a.WriteU16(c.A3 + 128, (ushort)(c.V1)); // store halfword
                    c.V0 = a.ReadU32(c.A2 + 12); // load word
                    c.A0 = a.ReadU16(c.A2 + 44); // load halfword unsigned
                    c.V0 = a.ReadU16(c.V0 + 24); // load halfword unsigned
                    c.A0 = c.A0 - c.V0;
                    c.A1 = c.LO;
                    c.V0 = c.A0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    long e = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)e;
                    c.HI = (uint)(e >> 32);
                    c.T0 = c.A3 + 128;
                    c.V1 = (uint)65536;
                    c.V1 = c.V1 | 24463;
                    c.T2 = c.LO;
                    // The sum of the two squared differences is compared against 90000 (65536 |
                    // 24463), a radius of 300. For differences 200 and 250 the sum is 102500, so
                    // the far branch is taken. If both differences are -32768, the sum wraps
                    // negative and counts as near.
                    c.V0 = c.A1 + c.T2;
                    c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                    // Beyond 300, the point at 528482304+128 takes the current record's own +36,
                    // +40 and +44, overwriting the differences just stored. Within 300, it is the
                    // +12 record's position plus a table offset, and +130 is left unwritten.
                    if (c.V1 != 0) {
                        a.WriteU16(c.T0 + 4, (ushort)(c.A0)); // store halfword
                    } else {
                        a.WriteU16(c.T0 + 4, (ushort)(c.A0)); // store halfword
                        c.A1 = a.ReadU32(c.A2 + 12); // load word
                        c.A0 = (uint)2148401152;
                        c.V0 = a.ReadU8(c.A1 + 17); // load byte unsigned
                        c.A0 = c.A0 + 4576;
                        // Table entries are 64 bytes apart from 0x800D11E0, indexed by the byte at
                        // +17. The halfwords at +0 and +2 are read signed.
                        c.V0 = c.V0 << 6;
                        c.V0 = c.V0 + c.A0;
                        c.V1 = (uint)(short)a.ReadU16(c.V0); // load halfword
                        // 5*V1, then *16 minus itself, gives 75*V1. The shift by 10 scales the
                        // signed entry by 75/1024, so an entry of 1024 adds 75 and -1024 subtracts
                        // 75.
                        c.V0 = c.V1 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.V1 = c.V0 << 4;
                        c.V1 = c.V1 - c.V0;
                        c.V0 = a.ReadU16(c.A1 + 20); // load halfword unsigned
                        c.V1 = (uint)((int)c.V1 >> 10);
                        c.V0 = c.V0 + c.V1;
                        a.WriteU16(c.A3 + 128, (ushort)(c.V0)); // store halfword
                        c.A1 = a.ReadU32(c.A2 + 12); // load word
                        c.V0 = a.ReadU8(c.A1 + 17); // load byte unsigned
                        c.V0 = c.V0 << 6;
                        c.V0 = c.V0 + c.A0;
                        c.V1 = (uint)(short)a.ReadU16(c.V0 + 2); // load halfword
                        c.V0 = c.V1 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.V1 = c.V0 << 4;
                        c.V1 = c.V1 - c.V0;
                        c.V0 = a.ReadU16(c.A1 + 24); // load halfword unsigned
                        c.V1 = (uint)((int)c.V1 >> 10);
                        c.V0 = c.V0 + c.V1;
                        goto L0;
                    }
                    c.V0 = a.ReadU16(c.A2 + 36); // load halfword unsigned
                    a.WriteU16(c.A3 + 128, (ushort)(c.V0)); // store halfword
                    c.V0 = a.ReadU16(c.A2 + 40); // load halfword unsigned
                    a.WriteU16(c.T0 + 2, (ushort)(c.V0)); // store halfword
                    c.V0 = a.ReadU16(c.A2 + 44); // load halfword unsigned
                    L0: ;
                    a.WriteU16(c.T0 + 4, (ushort)(c.V0)); // store halfword
                    c.V1 = (uint)528482304;
                    c.T0 = c.V1 + 128;
                    c.V0 = (uint)528482304;
                    // A1 is the low byte of S1's first word. The point's +128 and +132 and the
                    // record's own +40 are passed, with 0 at SP+20.
                    c.A1 = a.ReadU8(c.S1); // load byte unsigned
                    c.V0 = a.ReadU32(c.V0 + 164); // load word
                    c.A2 = a.ReadU16(c.V1 + 128); // load halfword unsigned
                    c.A3 = a.ReadU16(c.V0 + 40); // load halfword unsigned
                    c.V0 = a.ReadU16(c.T0 + 4); // load halfword unsigned
                    c.A0 = (uint)5;
                    a.WriteU32(c.SP + 20, (uint)0); // store word
                    a.WriteU32(c.SP + 16, c.V0); // store word
                    c.RA = 2147569240;
                    MediEvil_game.func_80043434(c, m);
                    c.V1 = (uint)2148466688;
                    c.V1 = c.V1 - 5744;
                    c.V0 = a.ReadU32(c.V1 + 40); // load word
                    c.A0 = (uint)262144;
                    c.V0 = c.V0 | c.A0;
                    a.WriteU32(c.V1 + 40, c.V0); // store word
                    c.RA = 2147569268;
                    MediEvil_game.func_800434EC(c, m);
                    c.V1 = a.ReadU32(c.V0 + 12); // load word
                    c.V0 = a.ReadU32(c.V1 + 40); // load word
                    c.V0 = c.V0 | 512;
                    a.WriteU32(c.V1 + 40, c.V0); // store word
                }
                c.V0 = (uint)2148466688;
            }
        }
        c.V1 = a.ReadU32(c.V0 - 4564u); // load word
        c.V0 = (uint)20;
        if (c.V1 == c.V0) {
            c.V1 = a.ReadU32(c.S1 + 120); // load word
            c.V0 = a.ReadU32(c.V1 + 4); // load word
            // Bit 4 here pairs with bit 3 set on the same word in func_800146E4. Both are guarded
            // by the word being 20.
            c.V0 = c.V0 | 16;
            a.WriteU32(c.V1 + 4, c.V0); // store word
        }
        c.A0 = a.ReadU32(c.S1 + 156); // load word
        c.S0 = (uint)4294967295;
        if (c.A0 != c.S0) {
            c.A1 = (uint)1;
            c.RA = 2147569360;
            MediEvil_game.func_8006820C(c, m);
            a.WriteU32(c.S1 + 156, c.S0); // store word
        }
        c.RA = a.ReadU32(c.SP + 32); // load word
        c.S1 = a.ReadU32(c.SP + 28); // load word
        c.S0 = a.ReadU32(c.SP + 24); // load word
        c.SP = c.SP + 40;
    }
}
