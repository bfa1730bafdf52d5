using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Runs one step of the phase machine. The new phase from func_8002364C is kept at gp+0x5D0,
    /// but the jump table is picked by the phase saved at s2-0x119C. Every path that reaches
    /// L_8005A53C saves the phase there and then tail-calls func_80059EAC.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005A140(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is not a PSMemory.
        var a = (PSMemory)m;              // data memory
        // jal       0x8002364C
        c.RA = 2147852616; // 0x8005A148
        func_8002364C(c, m);
        // sw        v0, 0x5D0(gp)
        a.WriteU32(c.GP + 1488, c.V0);
        // lw        v0, 0x5D0(gp)
        c.V0 = a.ReadU32(c.GP + 1488);
        // A zero phase leaves through func_8005A100 and skips the tables and the save to
        // s2-0x119C.
        if (c.V0 == 0)
        {
            func_8005A100(c, m); return;
        }
        // lw        v0, -0x119C(s2)
        c.V0 = a.ReadU32(c.S2 - 4508);
        // addiu     v1, v0, -0x2
        c.V1 = c.V0 - 2;
        // sltiu     v0, v1, 0x8
        c.V0 = (uint) (c.V1 < 8 ? 1 : 0);
        // beqz      v0, L_8005A53C
        if (c.V0 == 0)
        {
            // lui       v0, 0x800C
            c.V0 = 2148270080; // 0x800C0000
            // The unsigned compare lets only saved phases 2 to 9 through. Phases 0 and 1 wrap to
            // large values and go straight to the exit with the rest. For example, phase 5 gives
            // index 3, so the entry is read from 0x800C5D84 + 12 = 0x800C5D90.
            goto L_8005A53C;
        }
        // lui       v0, 0x800C
        c.V0 = 2148270080; // 0x800C0000
        // addiu     v0, v0, 0x5D84
        c.V0 = c.V0 + 23940;
        // sll       v1, v1, 2
        c.V1 = c.V1 << 2;
        // addu      v1, v1, v0
        c.V1 = c.V1 + c.V0;
        // lw        v0, 0x0(v1)
        c.V0 = a.ReadU32(c.V1);
        // A table entry that matches a label continues in this method. Any other address runs
        // through the dispatcher as an indirect jump and this routine returns at once, so neither
        // the saved phase nor func_80059EAC is touched.
        switch (c.V0)
        {
            case 0x8005A290: goto L_8005A290;
            case 0x8005A2CC: goto L_8005A2CC;
            case 0x8005A2D8: goto L_8005A2D8;
            case 0x8005A304: goto L_8005A304;
            case 0x8005A314: goto L_8005A314;
            case 0x8005A324: goto L_8005A324;
            case 0x8005A334: goto L_8005A334;
            case 0x8005A370: goto L_8005A370;
            case 0x8005A38C: goto L_8005A38C;
            case 0x8005A4B8: goto L_8005A4B8;
            case 0x8005A4C8: goto L_8005A4C8;
            case 0x8005A4D0: goto L_8005A4D0;
            case 0x8005A4E0: goto L_8005A4E0;
            case 0x8005A4F8: goto L_8005A4F8;
            case 0x8005A514: goto L_8005A514;
            case 0x8005A53C: goto L_8005A53C;
        }
        // jr        v0
        Dispatcher.Call(c, m, c.V0); return;
        L_8005A290: ;
        // jal       0x80011DB8
        c.RA = 2147852952; // 0x8005A298
        Dispatcher.Call(c, m, 2147556792);
        // lw        v0, 0x5D0(gp)
        c.V0 = a.ReadU32(c.GP + 1488);
        // addiu     v1, v0, -0x1
        c.V1 = c.V0 - 1;
        // sltiu     v0, v1, 0xC
        c.V0 = (uint) (c.V1 < 12 ? 1 : 0);
        // beqz      v0, L_8005A53C
        if (c.V0 == 0)
        {
            // lui       v0, 0x800C
            c.V0 = 2148270080; // 0x800C0000
            // After the call, phases 1 to 12 choose from the table at 0x800C5DA4. Phase 12 reads
            // 0x800C5DA4 + 44 = 0x800C5DD0, the last word before the third table.
            goto L_8005A53C;
        }
        // lui       v0, 0x800C
        c.V0 = 2148270080; // 0x800C0000
        // addiu     v0, v0, 0x5DA4
        c.V0 = c.V0 + 23972;
        // sll       v1, v1, 2
        c.V1 = c.V1 << 2;
        // addu      v1, v1, v0
        c.V1 = c.V1 + c.V0;
        // lw        v0, 0x0(v1)
        c.V0 = a.ReadU32(c.V1);
        switch (c.V0)
        {
            case 0x8005A2CC: goto L_8005A2CC;
            case 0x8005A2D8: goto L_8005A2D8;
            case 0x8005A304: goto L_8005A304;
            case 0x8005A314: goto L_8005A314;
            case 0x8005A324: goto L_8005A324;
            case 0x8005A370: goto L_8005A370;
            case 0x8005A38C: goto L_8005A38C;
            case 0x8005A4B8: goto L_8005A4B8;
            case 0x8005A4D0: goto L_8005A4D0;
            case 0x8005A53C: goto L_8005A53C;
        }
        // jr        v0
        Dispatcher.Call(c, m, c.V0); return;
        // Writes 6 to s0+0x14 and then shares the phase-3 tail at L_8005A4D0.
        L_8005A2CC: ;
        // li        v0, 0x6
        c.V0 = 6;
        // sw        v0, 0x14(s0)
        a.WriteU32(c.S0 + 20, c.V0);
        // b         L_8005A4D0
        goto L_8005A4D0;
        // Bit 0x400 of s0+8 is set before func_8005A6B0 runs. s3 is then stored in gp+0xFC, which
        // L_8005A514 tests. The phase becomes 4 and gp+0x5D4 is cleared.
        L_8005A2D8: ;
        // lw        v0, 0x8(s0)
        c.V0 = a.ReadU32(c.S0 + 8);
        // or        v0, v0, 0x400
        c.V0 = c.V0 | 1024;
        // sw        v0, 0x8(s0)
        a.WriteU32(c.S0 + 8, c.V0);
        // jal       0x8005A6B0
        c.RA = 2147853036; // 0x8005A2EC
        func_8005A6B0(c, m);
        // li        v0, 0x4
        c.V0 = 4;
        // sw        s3, 0xFC(gp)
        a.WriteU32(c.GP + 252, c.S3);
        // sw        v0, 0x5D0(gp)
        a.WriteU32(c.GP + 1488, c.V0);
        // sw        zero, 0x5D4(gp)
        a.WriteU32(c.GP + 1492, 0);
        // b         L_8005A53C
        goto L_8005A53C;
        L_8005A304: ;
        // li        v0, 0x9
        c.V0 = 9;
        // sw        v0, 0x5D0(gp)
        a.WriteU32(c.GP + 1488, c.V0);
        // b         L_8005A53C
        goto L_8005A53C;
        L_8005A314: ;
        // li        v0, 0x6
        c.V0 = 6;
        // sw        v0, 0x5D0(gp)
        a.WriteU32(c.GP + 1488, c.V0);
        // b         L_8005A53C
        goto L_8005A53C;
        L_8005A324: ;
        // li        v0, 0x2
        c.V0 = 2;
        // sw        v0, 0x5D0(gp)
        a.WriteU32(c.GP + 1488, c.V0);
        // b         L_8005A53C
        goto L_8005A53C;
        L_8005A334: ;
        // jal       0x80023A30
        c.RA = 2147853116; // 0x8005A33C
        func_80023A30(c, m);
        // lw        v0, 0x5D0(gp)
        c.V0 = a.ReadU32(c.GP + 1488);
        // addiu     v1, v0, -0x3
        c.V1 = c.V0 - 3;
        // sltiu     v0, v1, 0x6
        c.V0 = (uint) (c.V1 < 6 ? 1 : 0);
        // beqz      v0, L_8005A53C
        if (c.V0 == 0)
        {
            // lui       v0, 0x800C
            c.V0 = 2148270080; // 0x800C0000
            // Phases 3 to 8 choose from the table at 0x800C5DD4, and phase 3 is index 0.
            goto L_8005A53C;
        }
        // lui       v0, 0x800C
        c.V0 = 2148270080; // 0x800C0000
        // addiu     v0, v0, 0x5DD4
        c.V0 = c.V0 + 24020;
        // sll       v1, v1, 2
        c.V1 = c.V1 << 2;
        // addu      v1, v1, v0
        c.V1 = c.V1 + c.V0;
        // lw        v0, 0x0(v1)
        c.V0 = a.ReadU32(c.V1);
        switch (c.V0)
        {
            case 0x8005A370: goto L_8005A370;
            case 0x8005A38C: goto L_8005A38C;
            case 0x8005A4B8: goto L_8005A4B8;
            case 0x8005A4D0: goto L_8005A4D0;
            case 0x8005A53C: goto L_8005A53C;
        }
        // jr        v0
        Dispatcher.Call(c, m, c.V0); return;
        // This clears the gp+0xFC value that L_8005A2D8 sets, so L_8005A514 will not call
        // func_80069B8C for it.
        L_8005A370: ;
        // jal       0x80069B8C
        c.RA = 2147853176; // 0x8005A378
        func_80069B8C(c, m);
        // li        v0, 0x2
        c.V0 = 2;
        // sw        zero, 0xFC(gp)
        a.WriteU32(c.GP + 252, 0);
        // sw        v0, 0x5D0(gp)
        a.WriteU32(c.GP + 1488, c.V0);
        // b         L_8005A53C
        goto L_8005A53C;
        // The byte at +0x34 of the entry at the gp+0x568 base plus the s0+0x10 offset holds flags.
        // gp+0x5D4 is cleared first. It is set to s3 only when bit 0 was clear, or when offset 18
        // is restored below.
        L_8005A38C: ;
        // lw        v1, 0x568(gp)
        c.V1 = a.ReadU32(c.GP + 1384);
        // lw        v0, 0x10(s0)
        c.V0 = a.ReadU32(c.S0 + 16);
        // sw        zero, 0x5D4(gp)
        a.WriteU32(c.GP + 1492, 0);
        // addu      v1, v1, v0
        c.V1 = c.V1 + c.V0;
        // lbu       v0, 0x34(v1)
        c.V0 = a.ReadU8(c.V1 + 52);
        // andi      v0, v0, 0x1
        c.V0 = c.V0 & 1;
        // v0 gets a0|1 in both arms, but only the else arm stores it. So bit 0 is set only when
        // bit 3 was also clear, and bit 3 is then cleared either way.
        if (c.V0 == 0)
        {
            // sw        s3, 0x5D4(gp)
            a.WriteU32(c.GP + 1492, c.S3);
            // lbu       a0, 0x34(v1)
            c.A0 = a.ReadU8(c.V1 + 52);
            // andi      v0, a0, 0x8
            c.V0 = c.A0 & 8;
            if (c.V0 != 0)
            {
                // ori       v0, a0, 0x1
                c.V0 = c.A0 | 1;
            }
            else
            {
                // ori       v0, a0, 0x1
                c.V0 = c.A0 | 1;
                // sb        v0, 0x34(v1)
                a.WriteU8(c.V1 + 52, (byte)(c.V0));
            }
            // lw        v1, 0x568(gp)
            c.V1 = a.ReadU32(c.GP + 1384);
            // lw        v0, 0x10(s0)
            c.V0 = a.ReadU32(c.S0 + 16);
            // addu      v1, v1, v0
            c.V1 = c.V1 + c.V0;
            // lbu       v0, 0x34(v1)
            c.V0 = a.ReadU8(c.V1 + 52);
            // andi      v0, v0, 0xF7
            c.V0 = c.V0 & 247;
            // sb        v0, 0x34(v1)
            a.WriteU8(c.V1 + 52, (byte)(c.V0));
        }
        // lw        v1, 0x10(s0)
        c.V1 = a.ReadU32(c.S0 + 16);
        // li        v0, 0x17
        c.V0 = 23;
        // Offset 23 (0x17) goes straight to phase 8 and never calls func_80069B34 or
        // func_8005A898. a0 is loaded in both arms, but the phase-8 arm leaves before using it.
        if (c.V1 != c.V0)
        {
            // lui       a0, 0x800E
            c.A0 = 2148401152; // 0x800E0000
        }
        else
        {
            // lui       a0, 0x800E
            c.A0 = 2148401152; // 0x800E0000
            // li        v0, 0x8
            c.V0 = 8;
            // sw        v0, 0x5D0(gp)
            a.WriteU32(c.GP + 1488, c.V0);
            // b         L_8005A53C
            goto L_8005A53C;
        }
        // li        v0, 0x3
        c.V0 = 3;
        // sw        v0, 0x5D0(gp)
        a.WriteU32(c.GP + 1488, c.V0);
        // addiu     a0, a0, -0x3AA0
        c.A0 = c.A0 - 15008;
        // jal       0x80069B34
        c.RA = 2147853340; // 0x8005A41C
        // The argument is 0x800E0000 - 0x3AA0 = 0x800DC560. Phase 3 is already stored before this
        // call.
        func_80069B34(c, m);
        // lui       v0, 0x800F
        c.V0 = 2148466688; // 0x800F0000
        // lw        v0, -0x167C(v0)
        c.V0 = a.ReadU32(c.V0 - 5756);
        // The word at 0x800F0000 - 0x167C = 0x800EE984 is compared with s3. If they match and the
        // word at +0x534 of the gp+0x568 block differs from the offset, the offset's low 16 bits
        // go to s0+0x1A, 18 goes to s0+0x14, and the step ends.
        if (c.V0 == c.S3)
        {
            // lw        v0, 0x568(gp)
            c.V0 = a.ReadU32(c.GP + 1384);
            // lw        v1, 0x534(v0)
            c.V1 = a.ReadU32(c.V0 + 1332);
            // lw        v0, 0x10(s0)
            c.V0 = a.ReadU32(c.S0 + 16);
            if (c.V1 == c.V0)
            {
                // li        v0, 0x12
                c.V0 = 18;
            }
            else
            {
                // li        v0, 0x12
                c.V0 = 18;
                // lhu       v1, 0x10(s0)
                c.V1 = a.ReadU16(c.S0 + 16);
                // sw        v0, 0x14(s0)
                a.WriteU32(c.S0 + 20, c.V0);
                // sh        v1, 0x1A(s0)
                a.WriteU16(c.S0 + 26, (ushort)(c.V1));
                // b         L_8005A53C
                goto L_8005A53C;
            }
        }
        // lw        v1, 0x10(s0)
        c.V1 = a.ReadU32(c.S0 + 16);
        // li        v0, 0x12
        c.V0 = 18;
        // Offset 18 is replaced by the saved halfword. Only 16 bits were kept, so an offset of
        // 0x10000 or more does not come back unchanged. Bit 4 of the restored entry's flag byte is
        // cleared.
        if (c.V1 == c.V0)
        {
            // lhu       v0, 0x1A(s0)
            c.V0 = a.ReadU16(c.S0 + 26);
            // lw        v1, 0x568(gp)
            c.V1 = a.ReadU32(c.GP + 1384);
            // addu      v1, v1, v0
            c.V1 = c.V1 + c.V0;
            // sw        v0, 0x10(s0)
            a.WriteU32(c.S0 + 16, c.V0);
            // lbu       v0, 0x34(v1)
            c.V0 = a.ReadU8(c.V1 + 52);
            // andi      v0, v0, 0xEF
            c.V0 = c.V0 & 239;
            // sb        v0, 0x34(v1)
            a.WriteU8(c.V1 + 52, (byte)(c.V0));
            // sw        s3, 0x5D4(gp)
            a.WriteU32(c.GP + 1492, c.S3);
        }
        // lw        a0, 0x10(s0)
        c.A0 = a.ReadU32(c.S0 + 16);
        // jal       0x8005A898
        c.RA = 2147853472; // 0x8005A4A0
        // The result of func_8005A898 is always stored in s0+0x14. Only a zero result moves the
        // phase to 4; otherwise gp+0x5D0 is not written here.
        func_8005A898(c, m);
        if (c.V0 != 0)
        {
            // sw        v0, 0x14(s0)
            a.WriteU32(c.S0 + 20, c.V0);
            goto L_8005A53C;
        }
        // sw        v0, 0x14(s0)
        a.WriteU32(c.S0 + 20, c.V0);
        // li        v0, 0x4
        c.V0 = 4;
        // sw        v0, 0x5D0(gp)
        a.WriteU32(c.GP + 1488, c.V0);
        // b         L_8005A53C
        goto L_8005A53C;
        L_8005A4B8: ;
        // li        v0, 0x5
        c.V0 = 5;
        // sw        v0, 0x5D0(gp)
        a.WriteU32(c.GP + 1488, c.V0);
        // b         L_8005A53C
        goto L_8005A53C;
        // The call returns to 0x8005A4D0, so execution falls into the phase-3 tail below.
        L_8005A4C8: ;
        // jal       0x800128D0
        c.RA = 2147853520; // 0x8005A4D0
        Dispatcher.Call(c, m, 2147559632);
        L_8005A4D0: ;
        // li        v0, 0x3
        c.V0 = 3;
        // sw        v0, 0x5D0(gp)
        a.WriteU32(c.GP + 1488, c.V0);
        // b         L_8005A53C
        goto L_8005A53C;
        L_8005A4E0: ;
        // Pending interrupts are polled here, before func_8009BBFC and before func_8009B84C is
        // called with argument 3.
        Interrupts.Poll(c, m);
        // jal       0x8009BBFC
        c.RA = 2147853544; // 0x8005A4E8
        func_8009BBFC(c, m);
        // li        a0, 0x3
        c.A0 = 3;
        // jal       0x8009B84C
        c.RA = 2147853552; // 0x8005A4F0
        func_8009B84C(c, m);
        // b         L_8005A53C
        goto L_8005A53C;
        // gp+0xF8 works once per clear. The first arrival stores s3 there and takes the L_8005A4E0
        // calls. Later arrivals fall through to L_8005A514 until gp+0xF8 is cleared.
        L_8005A4F8: ;
        // lw        v0, 0xF8(gp)
        c.V0 = a.ReadU32(c.GP + 248);
        if (c.V0 == 0)
        {
            // sw        s3, 0xF8(gp)
            a.WriteU32(c.GP + 248, c.S3);
            goto L_8005A4E0;
        }
        L_8005A514: ;
        // jal       0x80011590
        c.RA = 2147853596; // 0x8005A51C
        Dispatcher.Call(c, m, 2147554704);
        // lw        v0, 0xFC(gp)
        c.V0 = a.ReadU32(c.GP + 252);
        // func_80069B8C runs only while gp+0xFC holds s3. Both gp+0xFC and gp+0xF8 are then
        // cleared, so the next pass through L_8005A4F8 takes the L_8005A4E0 path again.
        if (c.V0 == c.S3)
        {
            // jal       0x80069B8C
            c.RA = 2147853620; // 0x8005A534
            func_80069B8C(c, m);
            // sw        zero, 0xFC(gp)
            a.WriteU32(c.GP + 252, 0);
            // sw        zero, 0xF8(gp)
            a.WriteU32(c.GP + 248, 0);
        }
        // Shared exit. The current phase is saved to s2-0x119C, where the next call looks it up,
        // and then func_80059EAC runs as a tail call.
        L_8005A53C: ;
        // lw        v0, 0x5D0(gp)
        c.V0 = a.ReadU32(c.GP + 1488);
        // sw        v0, -0x119C(s2)
        a.WriteU32(c.S2 - 4508, c.V0);
        func_80059EAC(c, m);
    }

    /// <summary>
    /// Same step as func_8005A140, except that the counter at s1+0x14 is incremented first,
    /// wrapping at 2^32, and the new phase comes from 0x800101D8 through the dispatcher. The rest
    /// of the body matches, so a change to one needs the same change in the other.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005A154(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;              // data memory
        // lw        v0, 0x14(s1)
        c.V0 = a.ReadU32(c.S1 + 20);
        // addiu     v0, v0, 0x1
        c.V0 = c.V0 + 1;
        // sw        v0, 0x14(s1)
        a.WriteU32(c.S1 + 20, c.V0);
        // jal       0x800101D8
        c.RA = 2147852648; // 0x8005A168
        Dispatcher.Call(c, m, 2147549656);
        // sw        v0, 0x5D0(gp)
        a.WriteU32(c.GP + 1488, c.V0);
        // lw        v0, 0x5D0(gp)
        c.V0 = a.ReadU32(c.GP + 1488);
        // A zero phase leaves through func_8005A100 with the counter already incremented.
        if (c.V0 == 0)
        {
            func_8005A100(c, m); return;
        }
        // lw        v0, -0x119C(s2)
        c.V0 = a.ReadU32(c.S2 - 4508);
        // addiu     v1, v0, -0x2
        c.V1 = c.V0 - 2;
        // sltiu     v0, v1, 0x8
        c.V0 = (uint) (c.V1 < 8 ? 1 : 0);
        // beqz      v0, L_8005A53C
        if (c.V0 == 0)
        {
            // lui       v0, 0x800C
            c.V0 = 2148270080; // 0x800C0000
            goto L_8005A53C;
        }
        // lui       v0, 0x800C
        c.V0 = 2148270080; // 0x800C0000
        // addiu     v0, v0, 0x5D84
        c.V0 = c.V0 + 23940;
        // sll       v1, v1, 2
        c.V1 = c.V1 << 2;
        // addu      v1, v1, v0
        c.V1 = c.V1 + c.V0;
        // lw        v0, 0x0(v1)
        c.V0 = a.ReadU32(c.V1);
        switch (c.V0)
        {
            case 0x8005A290: goto L_8005A290;
            case 0x8005A2CC: goto L_8005A2CC;
            case 0x8005A2D8: goto L_8005A2D8;
            case 0x8005A304: goto L_8005A304;
            case 0x8005A314: goto L_8005A314;
            case 0x8005A324: goto L_8005A324;
            case 0x8005A334: goto L_8005A334;
            case 0x8005A370: goto L_8005A370;
            case 0x8005A38C: goto L_8005A38C;
            case 0x8005A4B8: goto L_8005A4B8;
            case 0x8005A4C8: goto L_8005A4C8;
            case 0x8005A4D0: goto L_8005A4D0;
            case 0x8005A4E0: goto L_8005A4E0;
            case 0x8005A4F8: goto L_8005A4F8;
            case 0x8005A514: goto L_8005A514;
            case 0x8005A53C: goto L_8005A53C;
        }
        // jr        v0
        Dispatcher.Call(c, m, c.V0); return;
        L_8005A290: ;
        // jal       0x80011DB8
        c.RA = 2147852952; // 0x8005A298
        Dispatcher.Call(c, m, 2147556792);
        // lw        v0, 0x5D0(gp)
        c.V0 = a.ReadU32(c.GP + 1488);
        // addiu     v1, v0, -0x1
        c.V1 = c.V0 - 1;
        // sltiu     v0, v1, 0xC
        c.V0 = (uint) (c.V1 < 12 ? 1 : 0);
        // beqz      v0, L_8005A53C
        if (c.V0 == 0)
        {
            // lui       v0, 0x800C
            c.V0 = 2148270080; // 0x800C0000
            goto L_8005A53C;
        }
        // lui       v0, 0x800C
        c.V0 = 2148270080; // 0x800C0000
        // addiu     v0, v0, 0x5DA4
        c.V0 = c.V0 + 23972;
        // sll       v1, v1, 2
        c.V1 = c.V1 << 2;
        // addu      v1, v1, v0
        c.V1 = c.V1 + c.V0;
        // lw        v0, 0x0(v1)
        c.V0 = a.ReadU32(c.V1);
        switch (c.V0)
        {
            case 0x8005A2CC: goto L_8005A2CC;
            case 0x8005A2D8: goto L_8005A2D8;
            case 0x8005A304: goto L_8005A304;
            case 0x8005A314: goto L_8005A314;
            case 0x8005A324: goto L_8005A324;
            case 0x8005A370: goto L_8005A370;
            case 0x8005A38C: goto L_8005A38C;
            case 0x8005A4B8: goto L_8005A4B8;
            case 0x8005A4D0: goto L_8005A4D0;
            case 0x8005A53C: goto L_8005A53C;
        }
        // jr        v0
        Dispatcher.Call(c, m, c.V0); return;
        L_8005A2CC: ;
        // li        v0, 0x6
        c.V0 = 6;
        // sw        v0, 0x14(s0)
        a.WriteU32(c.S0 + 20, c.V0);
        // b         L_8005A4D0
        goto L_8005A4D0;
        L_8005A2D8: ;
        // lw        v0, 0x8(s0)
        c.V0 = a.ReadU32(c.S0 + 8);
        // or        v0, v0, 0x400
        c.V0 = c.V0 | 1024;
        // sw        v0, 0x8(s0)
        a.WriteU32(c.S0 + 8, c.V0);
        // jal       0x8005A6B0
        c.RA = 2147853036; // 0x8005A2EC
        func_8005A6B0(c, m);
        // li        v0, 0x4
        c.V0 = 4;
        // sw        s3, 0xFC(gp)
        a.WriteU32(c.GP + 252, c.S3);
        // sw        v0, 0x5D0(gp)
        a.WriteU32(c.GP + 1488, c.V0);
        // sw        zero, 0x5D4(gp)
        a.WriteU32(c.GP + 1492, 0);
        // b         L_8005A53C
        goto L_8005A53C;
        L_8005A304: ;
        // li        v0, 0x9
        c.V0 = 9;
        // sw        v0, 0x5D0(gp)
        a.WriteU32(c.GP + 1488, c.V0);
        // b         L_8005A53C
        goto L_8005A53C;
        L_8005A314: ;
        // li        v0, 0x6
        c.V0 = 6;
        // sw        v0, 0x5D0(gp)
        a.WriteU32(c.GP + 1488, c.V0);
        // b         L_8005A53C
        goto L_8005A53C;
        L_8005A324: ;
        // li        v0, 0x2
        c.V0 = 2;
        // sw        v0, 0x5D0(gp)
        a.WriteU32(c.GP + 1488, c.V0);
        // b         L_8005A53C
        goto L_8005A53C;
        L_8005A334: ;
        // jal       0x80023A30
        c.RA = 2147853116; // 0x8005A33C
        func_80023A30(c, m);
        // lw        v0, 0x5D0(gp)
        c.V0 = a.ReadU32(c.GP + 1488);
        // addiu     v1, v0, -0x3
        c.V1 = c.V0 - 3;
        // sltiu     v0, v1, 0x6
        c.V0 = (uint) (c.V1 < 6 ? 1 : 0);
        // beqz      v0, L_8005A53C
        if (c.V0 == 0)
        {
            // lui       v0, 0x800C
            c.V0 = 2148270080; // 0x800C0000
            goto L_8005A53C;
        }
        // lui       v0, 0x800C
        c.V0 = 2148270080; // 0x800C0000
        // addiu     v0, v0, 0x5DD4
        c.V0 = c.V0 + 24020;
        // sll       v1, v1, 2
        c.V1 = c.V1 << 2;
        // addu      v1, v1, v0
        c.V1 = c.V1 + c.V0;
        // lw        v0, 0x0(v1)
        c.V0 = a.ReadU32(c.V1);
        switch (c.V0)
        {
            case 0x8005A370: goto L_8005A370;
            case 0x8005A38C: goto L_8005A38C;
            case 0x8005A4B8: goto L_8005A4B8;
            case 0x8005A4D0: goto L_8005A4D0;
            case 0x8005A53C: goto L_8005A53C;
        }
        // jr        v0
        Dispatcher.Call(c, m, c.V0); return;
        L_8005A370: ;
        // jal       0x80069B8C
        c.RA = 2147853176; // 0x8005A378
        func_80069B8C(c, m);
        // li        v0, 0x2
        c.V0 = 2;
        // sw        zero, 0xFC(gp)
        a.WriteU32(c.GP + 252, 0);
        // sw        v0, 0x5D0(gp)
        a.WriteU32(c.GP + 1488, c.V0);
        // b         L_8005A53C
        goto L_8005A53C;
        L_8005A38C: ;
        // lw        v1, 0x568(gp)
        c.V1 = a.ReadU32(c.GP + 1384);
        // lw        v0, 0x10(s0)
        c.V0 = a.ReadU32(c.S0 + 16);
        // sw        zero, 0x5D4(gp)
        a.WriteU32(c.GP + 1492, 0);
        // addu      v1, v1, v0
        c.V1 = c.V1 + c.V0;
        // lbu       v0, 0x34(v1)
        c.V0 = a.ReadU8(c.V1 + 52);
        // andi      v0, v0, 0x1
        c.V0 = c.V0 & 1;
        if (c.V0 == 0)
        {
            // sw        s3, 0x5D4(gp)
            a.WriteU32(c.GP + 1492, c.S3);
            // lbu       a0, 0x34(v1)
            c.A0 = a.ReadU8(c.V1 + 52);
            // andi      v0, a0, 0x8
            c.V0 = c.A0 & 8;
            if (c.V0 != 0)
            {
                // ori       v0, a0, 0x1
                c.V0 = c.A0 | 1;
            }
            else
            {
                // ori       v0, a0, 0x1
                c.V0 = c.A0 | 1;
                // sb        v0, 0x34(v1)
                a.WriteU8(c.V1 + 52, (byte)(c.V0));
            }
            // lw        v1, 0x568(gp)
            c.V1 = a.ReadU32(c.GP + 1384);
            // lw        v0, 0x10(s0)
            c.V0 = a.ReadU32(c.S0 + 16);
            // addu      v1, v1, v0
            c.V1 = c.V1 + c.V0;
            // lbu       v0, 0x34(v1)
            c.V0 = a.ReadU8(c.V1 + 52);
            // andi      v0, v0, 0xF7
            c.V0 = c.V0 & 247;
            // sb        v0, 0x34(v1)
            a.WriteU8(c.V1 + 52, (byte)(c.V0));
        }
        // lw        v1, 0x10(s0)
        c.V1 = a.ReadU32(c.S0 + 16);
        // li        v0, 0x17
        c.V0 = 23;
        if (c.V1 != c.V0)
        {
            // lui       a0, 0x800E
            c.A0 = 2148401152; // 0x800E0000
        }
        else
        {
            // lui       a0, 0x800E
            c.A0 = 2148401152; // 0x800E0000
            // li        v0, 0x8
            c.V0 = 8;
            // sw        v0, 0x5D0(gp)
            a.WriteU32(c.GP + 1488, c.V0);
            // b         L_8005A53C
            goto L_8005A53C;
        }
        // li        v0, 0x3
        c.V0 = 3;
        // sw        v0, 0x5D0(gp)
        a.WriteU32(c.GP + 1488, c.V0);
        // addiu     a0, a0, -0x3AA0
        c.A0 = c.A0 - 15008;
        // jal       0x80069B34
        c.RA = 2147853340; // 0x8005A41C
        func_80069B34(c, m);
        // lui       v0, 0x800F
        c.V0 = 2148466688; // 0x800F0000
        // lw        v0, -0x167C(v0)
        c.V0 = a.ReadU32(c.V0 - 5756);
        if (c.V0 == c.S3)
        {
            // lw        v0, 0x568(gp)
            c.V0 = a.ReadU32(c.GP + 1384);
            // lw        v1, 0x534(v0)
            c.V1 = a.ReadU32(c.V0 + 1332);
            // lw        v0, 0x10(s0)
            c.V0 = a.ReadU32(c.S0 + 16);
            if (c.V1 == c.V0)
            {
                // li        v0, 0x12
                c.V0 = 18;
            }
            else
            {
                // li        v0, 0x12
                c.V0 = 18;
                // lhu       v1, 0x10(s0)
                c.V1 = a.ReadU16(c.S0 + 16);
                // sw        v0, 0x14(s0)
                a.WriteU32(c.S0 + 20, c.V0);
                // sh        v1, 0x1A(s0)
                a.WriteU16(c.S0 + 26, (ushort)(c.V1));
                // b         L_8005A53C
                goto L_8005A53C;
            }
        }
        // lw        v1, 0x10(s0)
        c.V1 = a.ReadU32(c.S0 + 16);
        // li        v0, 0x12
        c.V0 = 18;
        if (c.V1 == c.V0)
        {
            // lhu       v0, 0x1A(s0)
            c.V0 = a.ReadU16(c.S0 + 26);
            // lw        v1, 0x568(gp)
            c.V1 = a.ReadU32(c.GP + 1384);
            // addu      v1, v1, v0
            c.V1 = c.V1 + c.V0;
            // sw        v0, 0x10(s0)
            a.WriteU32(c.S0 + 16, c.V0);
            // lbu       v0, 0x34(v1)
            c.V0 = a.ReadU8(c.V1 + 52);
            // andi      v0, v0, 0xEF
            c.V0 = c.V0 & 239;
            // sb        v0, 0x34(v1)
            a.WriteU8(c.V1 + 52, (byte)(c.V0));
            // sw        s3, 0x5D4(gp)
            a.WriteU32(c.GP + 1492, c.S3);
        }
        // lw        a0, 0x10(s0)
        c.A0 = a.ReadU32(c.S0 + 16);
        // jal       0x8005A898
        c.RA = 2147853472; // 0x8005A4A0
        func_8005A898(c, m);
        if (c.V0 != 0)
        {
            // sw        v0, 0x14(s0)
            a.WriteU32(c.S0 + 20, c.V0);
            goto L_8005A53C;
        }
        // sw        v0, 0x14(s0)
        a.WriteU32(c.S0 + 20, c.V0);
        // li        v0, 0x4
        c.V0 = 4;
        // sw        v0, 0x5D0(gp)
        a.WriteU32(c.GP + 1488, c.V0);
        // b         L_8005A53C
        goto L_8005A53C;
        L_8005A4B8: ;
        // li        v0, 0x5
        c.V0 = 5;
        // sw        v0, 0x5D0(gp)
        a.WriteU32(c.GP + 1488, c.V0);
        // b         L_8005A53C
        goto L_8005A53C;
        L_8005A4C8: ;
        // jal       0x800128D0
        c.RA = 2147853520; // 0x8005A4D0
        Dispatcher.Call(c, m, 2147559632);
        L_8005A4D0: ;
        // li        v0, 0x3
        c.V0 = 3;
        // sw        v0, 0x5D0(gp)
        a.WriteU32(c.GP + 1488, c.V0);
        // b         L_8005A53C
        goto L_8005A53C;
        L_8005A4E0: ;
        Interrupts.Poll(c, m);
        // jal       0x8009BBFC
        c.RA = 2147853544; // 0x8005A4E8
        func_8009BBFC(c, m);
        // li        a0, 0x3
        c.A0 = 3;
        // jal       0x8009B84C
        c.RA = 2147853552; // 0x8005A4F0
        func_8009B84C(c, m);
        // b         L_8005A53C
        goto L_8005A53C;
        L_8005A4F8: ;
        // lw        v0, 0xF8(gp)
        c.V0 = a.ReadU32(c.GP + 248);
        if (c.V0 == 0)
        {
            // sw        s3, 0xF8(gp)
            a.WriteU32(c.GP + 248, c.S3);
            goto L_8005A4E0;
        }
        L_8005A514: ;
        // jal       0x80011590
        c.RA = 2147853596; // 0x8005A51C
        Dispatcher.Call(c, m, 2147554704);
        // lw        v0, 0xFC(gp)
        c.V0 = a.ReadU32(c.GP + 252);
        if (c.V0 == c.S3)
        {
            // jal       0x80069B8C
            c.RA = 2147853620; // 0x8005A534
            func_80069B8C(c, m);
            // sw        zero, 0xFC(gp)
            a.WriteU32(c.GP + 252, 0);
            // sw        zero, 0xF8(gp)
            a.WriteU32(c.GP + 248, 0);
        }
        L_8005A53C: ;
        // lw        v0, 0x5D0(gp)
        c.V0 = a.ReadU32(c.GP + 1488);
        // sw        v0, -0x119C(s2)
        a.WriteU32(c.S2 - 4508, c.V0);
        func_80059EAC(c, m);
    }
}
