/*
 * The first seven methods reach one shared object through the word at 528482304 + 164, and a
 * sub-object through that object's word at offset 140. They treat the object's signed halfword at
 * offset 98 and its byte at offset 92 as state. func_80019D28 sets the offset-98 value from the
 * offset-92 byte, and most later methods answer a negative offset-98 value by calling
 * func_80046D74 with 2 and 1. Several methods query func_80048DB8 or func_80048758 with sub-object
 * + 40, object + 16 and object + 36, then test the second word of the record at sub-object offset
 * 72 against 90000 or 89999 to choose arguments for func_80046D74. Methods that call others save
 * RA and the S registers they use in a frame below SP, restore them before returning, and set RA
 * before each call.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_ps {
    /// <summary>
    /// Sets the offset-98 halfword from the offset-92 byte. For byte 7 it refreshes sub-object
    /// words 8–16 and calls func_8003B088, and for byte 11 it rescales object halfwords and calls
    /// func_8004BB74 and func_8004C4EC. Every path ends by clearing sub-object word 24.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80019D28(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP -= 32;
        mem.WriteU32(c.SP + 24, c.S0);
        // S0 keeps the base 528482304 so the object pointer at +164 can be reloaded after calls.
        c.S0 = 528482304;
        c.V1 = mem.ReadU32(c.S0 + 164);
        mem.WriteU32(c.SP + 28, c.RA);
        // The byte is sign-extended; 8 selects 5, 14 selects 4500, and any other value uses the
        // reduced result of func_800A43B8.
        c.A0 = (uint)(sbyte)mem.ReadU8(c.V1 + 92);
        c.V0 = 8;
        if (c.A0 != c.V0) goto L_80019D64;
        c.V0 = 14;
        c.V0 = 5;
        goto L_80019D94;
    L_80019D64:
        c.V0 = 14;
        if (c.A0 != c.V0) goto L_80019D8C;
        c.V0 = 4500;
        goto L_80019D94;
    L_80019D8C:
        c.V0 = 4500;
        c.RA = 2147589476; // 0x80019D64
        MediEvil_game.func_800A43B8(c, m);
        // The multiply-high by 458129845, a shift of 4 and subtracting the sign bit give V0 / 150
        // truncated toward zero. The next lines form 150 × quotient (q×5, ×16−q, ×2) and subtract
        // it, leaving V0 mod 150. Example: 400 gives HI 42, quotient 2, 400 − 300 = 100.
        c.V1 = 458096640;
        c.V1 = c.V1 | 33205;
        long product = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.V1 = (uint)((int)c.V0 >> 31);
        c.T0 = c.HI;
        c.A0 = (uint)((int)c.T0 >> 4);
        c.A0 = c.A0 - c.V1;
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        c.A0 = c.V1 << 4;
        c.A0 = c.A0 - c.V1;
        c.A0 = c.A0 << 1;
        // The object pointer is reloaded because V1 was reused for the arithmetic; the other two
        // paths still hold it from the first load.
        c.V1 = mem.ReadU32(c.S0 + 164);
        c.V0 = c.V0 - c.A0;
    L_80019D94:
        mem.WriteU16(c.V1 + 98, (ushort)c.V0);
        c.S0 = 528482304;
        c.A1 = mem.ReadU32(c.S0 + 164);
        // Second dispatch on the same byte: 7 goes to L_80019DE0, 11 to L_80019EB8, and any other
        // value goes straight to clearing sub-object word 24.
        c.V1 = (uint)(sbyte)mem.ReadU8(c.A1 + 92);
        c.V0 = 7;
        if (c.V1 != c.V0) goto L_80019DD0;
        c.V0 = 11;
        goto L_80019DE0;
    L_80019DD0:
        c.V0 = 11;
        if (c.V1 != c.V0) goto L_80019DD8;
        c.V0 = 528482304;
        goto L_80019EB8;
    L_80019DD8:
        c.V0 = 528482304;
        goto L_80019EE8;
    L_80019DE0:
        c.V0 = 2148466688;
        // V0 − 9412 addresses a global word holding a pointer; that pointer's word at +1328 is the
        // record whose words 36, 40 and 44 are copied into sub-object words 8, 12 and 16.
        c.A0 = mem.ReadU32(c.V0 - 9412);
        c.V0 = mem.ReadU32(c.A0 + 1328);
        c.V1 = mem.ReadU32(c.A1 + 140);
        c.V0 = mem.ReadU32(c.V0 + 36);
        mem.WriteU32(c.V1 + 8, c.V0);
        c.V0 = mem.ReadU32(c.A0 + 1328);
        c.V1 = mem.ReadU32(c.A1 + 140);
        c.V0 = mem.ReadU32(c.V0 + 40);
        c.A2 = c.SP + 16;
        mem.WriteU32(c.V1 + 12, c.V0);
        c.V0 = mem.ReadU32(c.A0 + 1328);
        c.V1 = mem.ReadU32(c.A1 + 140);
        c.V0 = mem.ReadU32(c.V0 + 44);
        c.A3 = 0;
        mem.WriteU32(c.V1 + 16, c.V0);
        // func_8003B088 gets A0 = sub-object + 8 (the three words just written), A1 = object + 36,
        // A2 = the stack area at SP+16, A3 = 0. The halfword it leaves at SP+18 is then copied to
        // sub-object offset 78.
        c.A0 = mem.ReadU32(c.A1 + 140);
        c.A1 = c.A1 + 36;
        c.A0 = c.A0 + 8;
        c.RA = 2147589668; // 0x80019E24
        MediEvil_game.func_8003B088(c, m);
        c.V0 = mem.ReadU32(c.S0 + 164);
        c.V1 = mem.ReadU32(c.V0 + 140);
        c.V0 = mem.ReadU16(c.SP + 18);
        mem.WriteU16(c.V1 + 78, (ushort)c.V0);
        goto L_80019EE0;
    L_80019EB8:
        c.V0 = mem.ReadU16(c.A1 + 18);
        c.V1 = mem.ReadU16(c.A1 + 24);
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 24);
        c.V1 = c.V1 << 16;
        mem.WriteU16(c.A1 + 18, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.A1 + 30);
        c.V1 = (uint)((int)c.V1 >> 24);
        mem.WriteU16(c.A1 + 24, (ushort)c.V1);
        c.V1 = mem.ReadU32(c.A1 + 12);
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 24);
        mem.WriteU16(c.A1 + 30, (ushort)c.V0);
        // Byte 6 of the structure at object word 12 picks the scale: zero triples the halfwords at
        // 16, 22 and 28 (v + 2v), nonzero doubles them; results wrap at 16 bits.
        c.V0 = mem.ReadU8(c.V1 + 6);
        if (c.V0 != 0) goto L_80019F34;
        c.V0 = mem.ReadU16(c.A1 + 16);
        c.V1 = mem.ReadU16(c.A1 + 22);
        c.A0 = c.V0 << 1;
        c.V0 = c.V0 + c.A0;
        c.A0 = c.V1 << 1;
        mem.WriteU16(c.A1 + 16, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.A1 + 28);
        c.V1 = c.V1 + c.A0;
        mem.WriteU16(c.A1 + 22, (ushort)c.V1);
        c.V1 = c.V0 << 1;
        c.V0 = c.V0 + c.V1;
        mem.WriteU16(c.A1 + 28, (ushort)c.V0);
        goto L_80019EAC;
    L_80019F34:
        c.V0 = mem.ReadU16(c.A1 + 16);
        c.V1 = mem.ReadU16(c.A1 + 28);
        c.V0 = c.V0 << 1;
        mem.WriteU16(c.A1 + 16, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.A1 + 22);
        c.V1 = c.V1 << 1;
        mem.WriteU16(c.A1 + 28, (ushort)c.V1);
        c.V0 = c.V0 << 1;
        mem.WriteU16(c.A1 + 22, (ushort)c.V0);
    L_80019EAC:
        c.V0 = 2148466688;
        c.V0 = mem.ReadU32(c.V0 - 9412);
        c.A0 = mem.ReadU32(c.V0 + 1328);
        c.RA = 2147589872; // 0x80019EF0
        MediEvil_game.func_8004BB74(c, m);
        c.V0 = 528482304;
        c.A0 = mem.ReadU32(c.V0 + 164);
        c.A1 = 1;
        c.RA = 2147589888; // 0x80019F00
        MediEvil_game.func_8004C4EC(c, m);
    L_80019EE0:
        c.V0 = 528482304;
    L_80019EE8:
        c.V0 = mem.ReadU32(c.V0 + 164);
        c.V0 = mem.ReadU32(c.V0 + 140);
        mem.WriteU32(c.V0 + 24, 0);
        c.RA = mem.ReadU32(c.SP + 28);
        c.S0 = mem.ReadU32(c.SP + 24);
        c.SP = c.SP + 32;
    }
    
    /// <summary>
    /// Returns V0 = 0 on every path. A negative offset-98 halfword calls func_80046D74(2, 1).
    /// Otherwise func_80048758 is asked with A0 = 0, and a nonzero answer compares the record at
    /// sub-object offset 72 with the global record to choose 14, 7, 3 or no call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80019F28(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP -= 24;
        mem.WriteU32(c.SP + 16, c.S0);
        c.S0 = 528482304;
        c.A3 = mem.ReadU32(c.S0 + 164);
        mem.WriteU32(c.SP + 20, c.RA);
        c.V0 = (uint)(short)mem.ReadU16(c.A3 + 98);
        if ((int)c.V0 < 0) goto L_80019F68;
        c.A0 = 0;
        goto L_8001A02C;
    L_80019F68:
        c.A0 = 0;
        c.A0 = 2;
    // The negative-halfword path and the matching-record path both pass through here, so
    // Interrupts.Poll runs before their func_80046D74 call; the A0 = 3 path does not poll.
    L_80019F70:
        Interrupts.Poll(c, m);
        c.A1 = 1;
        goto L_8001A034;
    L_8001A02C:
        c.A1 = mem.ReadU32(c.A3 + 140);
        c.A2 = c.A3 + 16;
        c.A3 = c.A3 + 36;
        c.A1 = c.A1 + 40;
        c.RA = 2147589996; // 0x80019F6C
        MediEvil_game.func_80048758(c, m);
        if (c.V0 != 0) goto L_8001A05C;
        c.V0 = 2148466688;
        goto L_8001A038;
    L_8001A05C:
        c.V0 = 2148466688;
        c.A2 = mem.ReadU32(c.S0 + 164);
        c.A1 = mem.ReadU32(c.A2 + 140);
        c.V0 = mem.ReadU32(c.V0 - 9412);
        // P is the word at sub-object offset 72; its first word is compared with the record
        // reached through global-pointer word +1328.
        c.V1 = mem.ReadU32(c.A1 + 72);
        c.V0 = mem.ReadU32(c.V0 + 1328);
        c.A0 = mem.ReadU32(c.V1);
        if (c.V0 != c.A0) goto L_8001A0C8;
        c.V0 = 65536;
        c.V1 = mem.ReadU32(c.V1 + 4);
        // 65536 | 24464 is 90000. The unsigned test picks 14 when P's second word exceeds 90000
        // and 7 otherwise, so exactly 90000 gives 7; either way P's first word goes to sub-object
        // word 0 first.
        c.V0 = c.V0 | 24464;
        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
        if (c.V0 == 0) goto L_8001A0B8;
        mem.WriteU32(c.A1, c.A0);
        c.A0 = 14;
        goto L_80019F70;
    L_8001A0B8:
        mem.WriteU32(c.A1, c.A0);
        c.A0 = 7;
        goto L_80019F70;
    L_8001A0C8:
        c.V0 = mem.ReadU32(c.A1);
        if (c.V0 != c.A0) goto L_8001A0E0;
        c.V0 = 0;
        goto L_8001A040;
    L_8001A0E0:
        c.V0 = 0;
        mem.WriteU32(c.A1 + 4, c.A0);
        c.V1 = mem.ReadU32(c.A2 + 140);
        c.V0 = mem.ReadU32(c.V1 + 4);
        c.V0 = mem.ReadU32(c.V0 + 36);
        mem.WriteU32(c.V1 + 8, c.V0);
        c.V1 = mem.ReadU32(c.A2 + 140);
        c.V0 = mem.ReadU32(c.V1 + 4);
        c.V0 = mem.ReadU32(c.V0 + 40);
        mem.WriteU32(c.V1 + 12, c.V0);
        c.V1 = mem.ReadU32(c.A2 + 140);
        c.V0 = mem.ReadU32(c.V1 + 4);
        c.A0 = 3;
        c.V0 = mem.ReadU32(c.V0 + 44);
        c.A1 = 1;
        mem.WriteU32(c.V1 + 16, c.V0);
    L_8001A034:
        c.RA = 2147590200; // 0x8001A038
        MediEvil_game.func_80046D74(c, m);
    L_8001A038:
        c.V0 = 0;
    L_8001A040:
        c.RA = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
    
    /// <summary>
    /// Asks func_80048DB8 with A0 = 4 and the usual sub-object and object arguments. On a nonzero
    /// answer with P's second word at most 89999, it stores P's first word in sub-object word 0,
    /// calls func_80046D74(7, 1) and returns V0 = 0. Otherwise it calls func_8003FC08 and returns
    /// whatever V0 that call leaves.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001A04C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP -= 24;
        mem.WriteU32(c.SP + 16, c.S0);
        c.S0 = 528482304;
        c.A3 = mem.ReadU32(c.S0 + 164);
        c.A0 = 4;
        mem.WriteU32(c.SP + 20, c.RA);
        c.A2 = c.A3 + 16;
        c.A1 = mem.ReadU32(c.A3 + 140);
        c.A3 = c.A3 + 36;
        c.A1 = c.A1 + 40;
        c.RA = 2147590264; // 0x8001A078
        MediEvil_game.func_80048DB8(c, m);
        if (c.V0 == 0) goto L_8001A140;
        c.V0 = mem.ReadU32(c.S0 + 164);
        c.A2 = mem.ReadU32(c.V0 + 140);
        c.A1 = mem.ReadU32(c.A2 + 72);
        c.V0 = 65536;
        c.V1 = mem.ReadU32(c.A1 + 4);
        // 65536 | 24463 is 89999, one below the bound in func_80019F28, so a second word of
        // exactly 90000 here falls through to func_8003FC08 with A0 = 7.
        c.V0 = c.V0 | 24463;
        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
        if (c.V0 == 0) goto L_8001A100;
        c.A0 = 7;
        goto L_8001A140;
    L_8001A100:
        c.A0 = 7;
        c.V0 = mem.ReadU32(c.A1);
        c.A1 = 1;
        mem.WriteU32(c.A2, c.V0);
        c.RA = 2147590332; // 0x8001A0BC
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 0;
        goto L_8001A154;
    L_8001A140:
        c.RA = 2147590348; // 0x8001A0CC
        MediEvil_game.func_8003FC08(c, m);
    L_8001A154:
        c.RA = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
    
    /// <summary>
    /// Same flow as func_8001A04C, including the 89999 bound, except that the fallback call is
    /// func_8003FFCC.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001A0DC(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP -= 24;
        mem.WriteU32(c.SP + 16, c.S0);
        c.S0 = 528482304;
        c.A3 = mem.ReadU32(c.S0 + 164);
        c.A0 = 4;
        mem.WriteU32(c.SP + 20, c.RA);
        c.A2 = c.A3 + 16;
        c.A1 = mem.ReadU32(c.A3 + 140);
        c.A3 = c.A3 + 36;
        c.A1 = c.A1 + 40;
        c.RA = 2147590408; // 0x8001A108
        MediEvil_game.func_80048DB8(c, m);
        if (c.V0 == 0) goto L_8001A508;
        c.V0 = mem.ReadU32(c.S0 + 164);
        c.A2 = mem.ReadU32(c.V0 + 140);
        c.A1 = mem.ReadU32(c.A2 + 72);
        c.V0 = 65536;
        c.V1 = mem.ReadU32(c.A1 + 4);
        c.V0 = c.V0 | 24463;
        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
        if (c.V0 == 0) goto L_8001A4C8;
        c.A0 = 7;
        goto L_8001A508;
    L_8001A4C8:
        c.A0 = 7;
        c.V0 = mem.ReadU32(c.A1);
        c.A1 = 1;
        mem.WriteU32(c.A2, c.V0);
        c.RA = 2147590476; // 0x8001A14C
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 0;
        goto L_8001A51C;
    L_8001A508:
        c.RA = 2147590492; // 0x8001A15C
        MediEvil_game.func_8003FFCC(c, m);
    L_8001A51C:
        c.RA = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
    
    /// <summary>
    /// A negative offset-98 halfword calls func_80046D74(2, 1). Otherwise the method ORs bits into
    /// the word pointed to by object offset 128, choosing them by the parity of func_800A43B8's
    /// result; V0 is 0 on return.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001A16C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 528482304;
        c.V1 = mem.ReadU32(c.V0 + 164);
        c.SP -= 32;
        mem.WriteU32(c.SP + 24, c.RA);
        mem.WriteU32(c.SP + 20, c.S1);
        mem.WriteU32(c.SP + 16, c.S0);
        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 98);
        if ((int)c.V0 >= 0) goto L_8001A20C;
        c.A0 = 2;
        c.A1 = 1;
        c.RA = 2147590556; // 0x8001A19C
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 0;
        goto L_8001A1E0;
    L_8001A20C:
        c.A0 = 2;
        c.S1 = mem.ReadU32(c.V1 + 128);
        c.S0 = mem.ReadU32(c.S1);
        c.RA = 2147590584; // 0x8001A1B8
        MediEvil_game.func_800A43B8(c, m);
        // Rounds V0 toward zero to an even number and compares it with V0 − 1, which match only
        // for a positive odd V0. Example: 5 gives 4 == 4 and selects 1089, while 4 (4 != 3) and −5
        // (−4 != −6) both select 1153.
        c.V1 = c.V0 >> 31;
        c.V1 = c.V0 + c.V1;
        c.V1 = (uint)((int)c.V1 >> 1);
        c.V1 = c.V1 << 1;
        c.V0 = c.V0 - 1;
        if (c.V1 == c.V0) goto L_8001A194;
        c.V0 = c.S0 | 1153;
        goto L_8001A1C0;
    L_8001A194:
        c.V0 = c.S0 | 1153;
        c.V0 = c.S0 | 1089;
    L_8001A1C0:
        mem.WriteU32(c.S1, c.V0);
        c.V0 = 0;
    L_8001A1E0:
        c.RA = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }
    
    /// <summary>
    /// Handles the negative offset-98 case and the func_80048DB8(4, …) case like func_8001A04C. If
    /// neither acts, it counts down the halfword at object word 144 and handles its underflow, then
    /// calls func_8004A184 or func_8004A2E0 by sub-object word 24 and records the result.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001A1F4(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP -= 40;
        mem.WriteU32(c.SP + 32, c.S2);
        c.S2 = 528482304;
        c.A3 = mem.ReadU32(c.S2 + 164);
        mem.WriteU32(c.SP + 36, c.RA);
        mem.WriteU32(c.SP + 28, c.S1);
        mem.WriteU32(c.SP + 24, c.S0);
        // S0 points at the 16-bit counter and S1 at the structure whose words 104, 108 and 112
        // feed the later calls.
        c.S0 = mem.ReadU32(c.A3 + 144);
        c.V0 = (uint)(short)mem.ReadU16(c.A3 + 98);
        c.S1 = mem.ReadU32(c.A3 + 8);
        if ((int)c.V0 >= 0) goto L_8001A264;
        c.A0 = 4;
        c.A0 = 2;
        c.A1 = 1;
        c.RA = 2147590704; // 0x8001A230
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 0;
        goto L_8001A408;
    L_8001A264:
        c.A0 = 4;
        c.A2 = c.A3 + 16;
        c.A1 = mem.ReadU32(c.A3 + 140);
        c.A3 = c.A3 + 36;
        c.A1 = c.A1 + 40;
        c.RA = 2147590732; // 0x8001A24C
        MediEvil_game.func_80048DB8(c, m);
        if (c.V0 == 0) goto L_8001A308;
        c.V0 = mem.ReadU32(c.S2 + 164);
        c.A2 = mem.ReadU32(c.V0 + 140);
        c.A1 = mem.ReadU32(c.A2 + 72);
        c.V0 = 65536;
        c.V1 = mem.ReadU32(c.A1 + 4);
        c.V0 = c.V0 | 24463;
        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
        if (c.V0 == 0) goto L_8001A2D4;
        c.A0 = 7;
        goto L_8001A308;
    L_8001A2D4:
        c.A0 = 7;
        c.V0 = mem.ReadU32(c.A1);
        c.A1 = 1;
        mem.WriteU32(c.A2, c.V0);
        c.RA = 2147590800; // 0x8001A290
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 0;
        goto L_8001A408;
    L_8001A308:
        c.V0 = mem.ReadU16(c.S0);
        c.V0 = c.V0 - 1;
        mem.WriteU16(c.S0, (ushort)c.V0);
        // The shift reads the decremented counter as signed 16-bit: 1 becomes 0 and continues,
        // while 0 becomes 0xFFFF (−1) and enters the underflow path, as does any result in
        // 0x8000–0xFFFF.
        c.V0 = c.V0 << 16;
        if ((int)c.V0 >= 0) goto L_8001A32C;
        c.S2 = 528482304;
        c.A3 = mem.ReadU32(c.S2 + 164);
        c.A0 = 17;
        c.A2 = c.A3 + 16;
        c.A1 = mem.ReadU32(c.A3 + 140);
        c.A3 = c.A3 + 36;
        c.A1 = c.A1 + 40;
        c.RA = 2147590864; // 0x8001A2D0
        MediEvil_game.func_80048758(c, m);
        // A nonzero func_80048758(17, …) result ORs bits into the word at object offset 128 by the
        // parity rule of func_8001A16C, using 65 (bits 64, 1) for a positive odd value and 129
        // (bits 128, 1) otherwise. It then returns V0 = 0 without the calls further down.
        if (c.V0 == 0) goto L_8001A34C;
        c.V0 = mem.ReadU32(c.S2 + 164);
        c.S1 = mem.ReadU32(c.V0 + 128);
        c.S0 = mem.ReadU32(c.S1);
        c.RA = 2147590900; // 0x8001A2F4
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = c.V0 >> 31;
        c.V1 = c.V0 + c.V1;
        c.V1 = (uint)((int)c.V1 >> 1);
        c.V1 = c.V1 << 1;
        c.V0 = c.V0 - 1;
        if (c.V1 == c.V0) goto L_8001A334;
        c.V0 = c.S0 | 129;
        goto L_8001A370;
    L_8001A334:
        c.V0 = c.S0 | 129;
        c.V0 = c.S0 | 65;
    L_8001A370:
        mem.WriteU32(c.S1, c.V0);
        goto L_8001A4C0;
    L_8001A34C:
        c.RA = 2147590948; // 0x8001A324
        MediEvil_game.func_800A43B8(c, m);
        // Multiply-high by the constant built in V1 (read as signed), adding V0, a shift of 5 and
        // subtracting the sign bit give V0 / 37 truncated toward zero. Subtracting 37 × quotient
        // (q×9, ×4, +q) leaves V0 mod 37 as the new counter. Example: 100 gives HI −14, (−14 +
        // 100) >> 5 = 2, 100 − 74 = 26.
        c.V1 = 3714514944;
        c.V1 = c.V1 | 51367;
        long product = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.V1 = (uint)((int)c.V0 >> 31);
        c.T0 = c.HI;
        c.A0 = c.T0 + c.V0;
        c.A0 = (uint)((int)c.A0 >> 5);
        c.A0 = c.A0 - c.V1;
        c.V1 = c.A0 << 3;
        c.V1 = c.V1 + c.A0;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.A0;
        c.V0 = c.V0 - c.V1;
        mem.WriteU16(c.S0, (ushort)c.V0);
    L_8001A32C:
        c.S0 = 528482304;
        c.V0 = mem.ReadU32(c.S0 + 164);
        c.A0 = mem.ReadU32(c.V0 + 140);
        // Sub-object word 24 chooses the call: zero calls func_8004A184 with words 104 and 108 of
        // the S1 structure, and nonzero calls func_8004A2E0 with words 112 and 108 plus a fifth
        // argument 1025 at SP+16. Both get A0 = (sub-object word 0) + 36 and A3 = sub-object + 28.
        c.V0 = mem.ReadU32(c.A0 + 24);
        if (c.V0 != 0) goto L_8001A468;
        c.A3 = c.A0 + 28;
        c.A1 = mem.ReadU32(c.S1 + 104);
        c.A0 = mem.ReadU32(c.A0);
        c.A2 = mem.ReadU32(c.S1 + 108);
        c.A0 = c.A0 + 36;
        c.RA = 2147591060; // 0x8001A394
        MediEvil_game.func_8004A184(c, m);
        // Whichever call ran, its result replaces sub-object word 24, and the byte at offset 32 of
        // the structure at object offset 116 becomes 1 for a zero result or 10 otherwise.
        c.A0 = mem.ReadU32(c.S0 + 164);
        c.V1 = mem.ReadU32(c.A0 + 140);
        if (c.V0 != 0) goto L_8001A3A4;
        mem.WriteU32(c.V1 + 24, c.V0);
        c.V1 = mem.ReadU32(c.A0 + 116);
        c.V0 = 1;
        goto L_8001A404;
    L_8001A3A4:
        mem.WriteU32(c.V1 + 24, c.V0);
    L_8001A3F0:
        c.V1 = mem.ReadU32(c.A0 + 116);
        c.V0 = 10;
        goto L_8001A404;
    L_8001A468:
        c.A3 = c.A0 + 28;
        c.A0 = mem.ReadU32(c.A0);
        c.V0 = 1025;
        mem.WriteU32(c.SP + 16, c.V0);
        c.A1 = mem.ReadU32(c.S1 + 112);
        c.A2 = mem.ReadU32(c.S1 + 108);
        c.A0 = c.A0 + 36;
        c.RA = 2147591120; // 0x8001A3D0
        MediEvil_game.func_8004A2E0(c, m);
        c.A0 = mem.ReadU32(c.S0 + 164);
        c.V1 = mem.ReadU32(c.A0 + 140);
        if (c.V0 == 0) goto L_8001A3E4;
        mem.WriteU32(c.V1 + 24, c.V0);
        goto L_8001A3F0;
    L_8001A3E4:
        mem.WriteU32(c.V1 + 24, c.V0);
        c.V1 = mem.ReadU32(c.A0 + 116);
        c.V0 = 1;
    L_8001A404:
        mem.WriteU8(c.V1 + 32, (byte)c.V0);
    L_8001A4C0:
        c.V0 = 0;
    L_8001A408:
        c.RA = mem.ReadU32(c.SP + 36);
        c.S2 = mem.ReadU32(c.SP + 32);
        c.S1 = mem.ReadU32(c.SP + 28);
        c.S0 = mem.ReadU32(c.SP + 24);
        c.SP = c.SP + 40;
    }
    
    /// <summary>
    /// Builds a position from the object's halfwords at 36, 40 and 44 plus scaled offsets and
    /// passes it to func_800344A0. On a result of 1 it sets bit 64 in byte 164 of the offset-128
    /// structure and, unless the offset-92 byte is 8 or 9, calls func_80046E14(8, 0) and copies the
    /// position into the structure at object offset 124.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001A418(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP -= 32;
        mem.WriteU32(c.SP + 24, c.S0);
        c.S0 = 528482304;
        c.A2 = mem.ReadU32(c.S0 + 164);
        mem.WriteU32(c.SP + 28, c.RA);
        c.V0 = mem.ReadU32(c.A2 + 128);
        c.A1 = mem.ReadU32(c.V0 + 24);
        // A zero word 24 in the structure at object offset 128 returns at once.
        if (c.A1 != 0) goto L_8001A434;
        c.A0 = 1024;
        goto L_8001A48C;
    L_8001A434:
        c.A0 = 1024;
        // A0 becomes the unsigned quotient 1024 / (3 × word 104); for example, a word 104 of 4
        // gives 1024 / 12 = 85.
        c.V1 = mem.ReadU32(c.V0 + 104);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        if (c.V0 != 0) {
            c.LO = c.A0 / c.V0;
            c.HI = c.A0 % c.V0;
        }
        c.A0 = c.LO;
        // X offset is the signed halfword at object 20 × (word 24 >> 16, arithmetic), times A0,
        // then >> 12. Example: 100 × 4 × 85 = 34000, >> 12 = 8, added to the halfword at object
        // 36.
        c.V1 = (uint)(short)mem.ReadU16(c.A2 + 20);
        c.V0 = (uint)((int)c.A1 >> 16);
        long xProduct = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)xProduct;
        c.HI = (uint)(xProduct >> 32);
        c.V1 = c.LO;
        long xScaled = (long)(int)c.V1 * (long)(int)c.A0;
        c.LO = (uint)xScaled;
        c.HI = (uint)(xScaled >> 32);
        c.V0 = mem.ReadU16(c.A2 + 36);
        c.V1 = c.LO;
        c.V1 = (uint)((int)c.V1 >> 12);
        c.V0 = c.V0 + c.V1;
        mem.WriteU16(c.SP + 16, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.A2 + 128);
        // Y and Z use the signed halfwords at object 26 and 32 times the signed halfword at offset
        // 26 of the offset-128 structure, scaled the same way. Y also subtracts the halfword at
        // offset 88 of the structure at object word 8, and sums wrap to 16 bits when stored.
        c.V1 = (uint)(short)mem.ReadU16(c.A2 + 26);
        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 26);
        long yProduct = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)yProduct;
        c.HI = (uint)(yProduct >> 32);
        c.V1 = c.LO;
        long yScaled = (long)(int)c.V1 * (long)(int)c.A0;
        c.LO = (uint)yScaled;
        c.HI = (uint)(yScaled >> 32);
        c.V1 = c.LO;
        c.A1 = (uint)((int)c.V1 >> 12);
        c.V1 = mem.ReadU32(c.A2 + 8);
        c.V0 = mem.ReadU16(c.A2 + 40);
        c.V1 = mem.ReadU16(c.V1 + 88);
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 - c.V1;
        mem.WriteU16(c.SP + 18, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.A2 + 128);
        c.V1 = (uint)(short)mem.ReadU16(c.A2 + 32);
        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 26);
        long zProduct = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)zProduct;
        c.HI = (uint)(zProduct >> 32);
        c.V1 = c.LO;
        long zScaled = (long)(int)c.V1 * (long)(int)c.A0;
        c.LO = (uint)zScaled;
        c.HI = (uint)(zScaled >> 32);
        c.A3 = 2048;
        c.A1 = 0;
        c.V0 = mem.ReadU16(c.A2 + 44);
        c.A2 = 49152;
        // func_800344A0 gets A0 = the halfwords at SP+16, 18 and 20, with A1 = 0, A2 = 49152 and
        // A3 = 2048; only a result of exactly 1 continues.
        c.A0 = c.SP + 16;
        c.V1 = c.LO;
        c.V1 = (uint)((int)c.V1 >> 12);
        c.V0 = c.V0 + c.V1;
        mem.WriteU16(c.SP + 20, (ushort)c.V0);
        c.RA = 2147591452; // 0x8001A51C
        MediEvil_game.func_800344A0(c, m);
        c.V1 = 1;
        if (c.V0 != c.V1) goto L_8001A48C;
        c.V0 = mem.ReadU32(c.S0 + 164);
        c.V1 = mem.ReadU32(c.V0 + 128);
        c.V0 = mem.ReadU8(c.V1 + 164);
        c.V0 = c.V0 | 64;
        mem.WriteU8(c.V1 + 164, (byte)c.V0);
        c.V0 = mem.ReadU32(c.S0 + 164);
        c.V0 = mem.ReadU8(c.V0 + 92);
        // Subtracting 8 then an unsigned compare with 2 accepts only bytes 8 and 9 (7 wraps to
        // 0xFFFFFFFF); for those the method returns after setting bit 64.
        c.V0 = c.V0 - 8;
        c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
        if (c.V0 == 0) goto L_8001A480;
        c.A0 = 8;
        goto L_8001A48C;
    L_8001A480:
        c.A0 = 8;
        c.A1 = 0;
        c.RA = 2147591536; // 0x8001A570
        MediEvil_game.func_80046E14(c, m);
        c.V1 = mem.ReadU32(c.S0 + 164);
        // The word at SP+16 carries the X and Y halfwords together into offset 40, and Z goes to
        // offset 44.
        c.V0 = mem.ReadU32(c.SP + 16);
        c.A0 = mem.ReadU32(c.V1 + 124);
        mem.WriteU32(c.A0 + 40, c.V0);
        c.A0 = mem.ReadU32(c.V1 + 124);
        c.V0 = mem.ReadU16(c.SP + 20);
        mem.WriteU16(c.A0 + 44, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.V1 + 140);
        // Byte 76 of the sub-object is cleared only when the offset-140 pointer is nonzero.
        if (c.V0 == 0) goto L_8001A48C;
        mem.WriteU8(c.V0 + 76, (byte)0);
    L_8001A48C:
        c.RA = mem.ReadU32(c.SP + 28);
        c.S0 = mem.ReadU32(c.SP + 24);
        c.SP = c.SP + 32;
    }
    
    /// <summary>
    /// Loads sign-extended bytes from fixed addresses, leaving At with the byte at 4294944528 and
    /// V0 with the byte at 28144, then makes two Dispatcher.Call requests with 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001A738(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.At = (uint)(sbyte)mem.ReadU8(4294944480);
        c.V0 = (uint)(sbyte)mem.ReadU8(28304);
        c.V0 = (uint)(sbyte)mem.ReadU8(28144);
        c.At = (uint)(sbyte)mem.ReadU8(4294944424);
        c.At = (uint)(sbyte)mem.ReadU8(4294944528);
        Dispatcher.Call(c, m, 0);
        Dispatcher.Call(c, m, 0);
    }
    
    /// <summary>
    /// Only makes two Dispatcher.Call requests with 0 and sets no registers itself.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001A768(CpuContext c, IMemory m) {
        Dispatcher.Call(c, m, 0);
        Dispatcher.Call(c, m, 0);
    }
    
    /// <summary>
    /// Like func_8001A768, except that V0 and At are zero when Dispatcher.Call runs.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001A82C(CpuContext c, IMemory m) {
        c.V0 = 0;
        c.At = 0;
        Dispatcher.Call(c, m, 0);
        Dispatcher.Call(c, m, 0);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001A840(CpuContext c, IMemory m) {
        Dispatcher.Call(c, m, 0);
        Dispatcher.Call(c, m, 0);
    }
}
