/*
 * These methods drive an emulated CPU context c over memory m, with registers kept as fields of c.
 * Each method opens a stack frame by lowering SP, saves RA and any S-registers it uses, calls game
 * routines with arguments in A0–A3 (a fifth on the stack at SP+0x10), then restores the frame
 * before returning. Most start from the word at offset 0xA4 of a fixed base address, an object
 * pointer, and reach linked records through its fields 0x8, 0xC, 0x80, 0x8C and 0x90. Several pick
 * a case from the signed byte at offset 0x5C of an object. Some share state through these records:
 * a counter, a halfword, and the slot that field 0x90 points to.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.UI;
using ZalriVel.UI.BigPicture;
using ZalriVel.Runtime.Memory;
namespace Recompiled;
public static partial class MediEvil_ag
{
    /// <summary>
    /// s32 func_800156D0(void)
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800156D0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        // The explicit cast exposes the typed reads and writes used below; an IMemory that is not
        // a PSMemory makes it throw InvalidCastException.
        var a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.V0 = 528482304;
        // Loads the object pointer. Its field 0x90 is then held in S0 across all three calls, so
        // the clear at the end reaches the same slot.
        c.V0 = a.ReadU32(c.V0 + 0xA4);
        c.SP = c.SP - 0x18;
        a.WriteU32(c.SP + 0x14, c.RA);
        a.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = a.ReadU32(c.V0 + 0x90);
        c.RA = 0x800156F0;
        MediEvil_game.func_80047FC8(c, m);
        c.RA = 0x800156F8;
        MediEvil_game.func_8004BABC(c, m);
        // Both arguments to func_80046D74 are 1 in this call.
        c.A0 = 1;
        c.A1 = c.A0;
        c.RA = 0x80015704;
        MediEvil_game.func_80046D74(c, m);
        // Clears the slot that field 0x90 points to. func_80015718_ag stores a result there, and
        // func_80015888 and func_800158D8 read it, so after this they see zero.
        a.WriteU32(c.S0, 0x0);
        c.RA = a.ReadU32(c.SP + 0x14);
        c.S0 = a.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x18;
        return;
    }


    /// <summary>
    /// s32 func_80015718(void)
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80015718_ag(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var a = (ZalriVel.Runtime.Memory.PSMemory)m;
        // The 0x50-byte frame holds RA and S0–S4 at 0x38..0x4C. The locals at 0x18..0x2F serve as
        // argument buffers.
        c.SP = c.SP - 0x50;
        c.A1 = 528482304;
        c.V0 = 2148466688;
        c.V1 = a.ReadU32(c.A1 + 0xA4);
        c.A0 = 6;
        a.WriteU32(c.SP + 0x4C, c.RA);
        a.WriteU32(c.SP + 0x48, c.S4);
        a.WriteU32(c.SP + 0x44, c.S3);
        a.WriteU32(c.SP + 0x40, c.S2);
        a.WriteU32(c.SP + 0x3C, c.S1);
        a.WriteU32(c.SP + 0x38, c.S0);
        c.S4 = a.ReadU32(c.V1 + 0x90);
        // The object's signed byte 0x5C is 6 for the three-pass branch and 0xB for the four-pass
        // branch with follow-up setup. Any other value goes straight to the epilogue without
        // calling anything.
        c.V1 = (uint)(sbyte)(a.ReadU8(c.V1 + 0x5C));
        // S2 holds a word read 0x1688 below a fixed address. Its first word is passed to
        // func_80011D6C on every pass of both loops.
        c.S2 = a.ReadU32(c.V0 - 0x1688);
        c.V0 = 0xB;
        if (c.V1 == c.A0)
        {
            goto L_80015760;
        }
        if (c.V1 == c.V0)
        {
            goto L_800157B8;
        }
        c.S0 = 0x4;
        goto L_8001588C;
    L_80015760:
        c.S0 = 0x3;
        c.S3 = c.A1;
        // S1 points at the local buffer at SP+0x28. func_8003AEE0 receives it as A2, and it is
        // then handed to func_80011D6C as A1.
        c.S1 = c.SP + 0x28;
    L_80015778:
        c.A1 = 0;
        // Polling on each pass lets pending emulated interrupts be serviced while the loop keeps
        // calling out.
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        c.A0 = a.ReadU32(c.S3 + 0xA4);
        c.A2 = c.S1;
        c.RA = 0x80015838;
        MediEvil_game.func_8003AEE0(c, m);
        c.A1 = c.S1;
        c.A2 = 3;
        c.A0 = a.ReadU32(c.S2 + 0x0);
        c.A3 = 1;
        c.RA = 0x8001584C;
        // This branch calls func_80011D6C with A2=3 and A3=1.
        func_80011D6C(c, m);
        // Only the low 16 bits of the counter are tested as a signed value. Starting from 3, S0
        // goes 2, 1, 0, and the loop stops at 0 after three passes.
        c.V0 = c.S0 - 1;
        c.S0 = c.V0;
        c.V0 = c.V0 << 16;
        if ((int)c.V0 > 0)
        {
            goto L_80015778;
        }
        c.A1 = 0;
        c.RA = 0x80015868;
        MediEvil_game.func_80046F04(c, m);
        goto L_8001588C;
    L_800157B8:
        c.S0 = 0x4;
        c.S3 = c.A1;
        c.S1 = c.SP + 0x28;
    L_800157D0:
        c.A1 = 0;
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        c.A0 = a.ReadU32(c.S3 + 0xA4);
        c.A2 = c.S1;
        c.RA = 0x80015778;
        MediEvil_game.func_8003AEE0(c, m);
        c.A1 = c.S1;
        // Compared with the other loop, this one uses A2=5 and A3=0.
        c.A2 = 5;
        c.A0 = a.ReadU32(c.S2 + 0x0);
        c.A3 = 0;
        c.RA = 0x8001578C;
        func_80011D6C(c, m);
        c.V0 = c.S0 - 1;
        c.S0 = c.V0;
        // The same 16-bit countdown starts at 4 here, giving four passes.
        c.V0 = c.V0 << 16;
        if ((int)c.V0 > 0)
        {
            goto L_800157D0;
        }
        c.A1 = 0;
        // Fills a parameter block at SP+0x18 and passes its address in A0. It holds halfword 1 at
        // 0x18, byte 0x1E at 0x1A and 0x1D, byte 7 at 0x1C, the object's halfword 0x28 at 0x1E,
        // word 0x1D4 at 0x20 and the object pointer at 0x24.
        c.A0 = c.SP + 0x18;
        c.V0 = 1;
        c.S0 = 528482304;
        c.A1 = a.ReadU32(c.S0 + 0xA4);
        c.V1 = 0x1E;
        a.WriteU16(c.SP + 0x18, (ushort)(c.V0));
        c.V0 = 0x7;
        a.WriteU8(c.SP + 0x1A, (byte)(c.V1));
        a.WriteU8(c.SP + 0x1C, (byte)(c.V0));
        a.WriteU8(c.SP + 0x1D, (byte)(c.V1));
        c.V1 = a.ReadU16(c.A1 + 0x28);
        c.V0 = 0x1D4;
        a.WriteU32(c.SP + 0x20, c.V0);
        a.WriteU32(c.SP + 0x24, c.A1);
        a.WriteU16(c.SP + 0x1E, (ushort)(c.V1));
        c.RA = 0x800157E0;
        MediEvil_game.func_800580B8(c, m);
        c.A0 = 0;
        // Stores the result of func_800580B8 through the field 0x90 pointer kept in S4. This is
        // the slot func_80015888 and func_800158D8 later read.
        a.WriteU32(c.S4, c.V0);
        c.RA = 0x800157EC;
        MediEvil_game.func_800482FC(c, m);
        c.A0 = 0x9F;
        c.A1 = 0;
        c.V1 = a.ReadU32(c.S0 + 0xA4);
        c.A2 = c.A1;
        c.V0 = a.ReadU32(c.V1 + 0x50);
        c.A3 = c.A1;
        // Read-modify-write sets bit 0x10 of the object's flag word at 0x50 and keeps its other
        // bits.
        c.V0 = c.V0 | 0x10;
        a.WriteU32(c.V1 + 0x50, c.V0);
        // The stacked fifth argument is 0, alongside A0=0x9F and zeros in A1–A3.
        a.WriteU32(c.SP + 0x10, 0x0);
        c.RA = 0x80015814;
        MediEvil_game.func_80066E28(c, m);
    L_8001588C:
        c.RA = a.ReadU32(c.SP + 0x4C);
        c.S4 = a.ReadU32(c.SP + 0x48);
        c.S3 = a.ReadU32(c.SP + 0x44);
        c.S2 = a.ReadU32(c.SP + 0x40);
        c.S1 = a.ReadU32(c.SP + 0x3C);
        c.S0 = a.ReadU32(c.SP + 0x38);
        c.SP = c.SP + 0x50;
        return;
    }


    /// <summary>
    /// s32 func_80015888(void)
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80015888(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - 0x18;
        a.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = 528482304;
        c.V0 = a.ReadU32(c.S0 + 0xA4);
        a.WriteU32(c.SP + 0x14, c.RA);
        c.V0 = a.ReadU32(c.V0 + 0x90);
        // Passes the word stored in the field 0x90 slot to func_80058344.
        c.A0 = a.ReadU32(c.V0 + 0x0);
        c.RA = 0x800158B0;
        MediEvil_game.func_80058344(c, m);
        // A nonzero result ends the method. A zero result calls func_8004847C with the object
        // pointer and 3.
        if (c.V0 != 0)
        {
            goto L_800158C8;
        }
        c.A0 = a.ReadU32(c.S0 + 0xA4);
        c.A1 = 3;
        c.RA = 0x800158C4;
        MediEvil_game.func_8004847C(c, m);
    L_800158C8:
        c.RA = a.ReadU32(c.SP + 0x14);
        c.S0 = a.ReadU32(c.SP + 0x10);
        // V0 is 0 on both paths.
        c.V0 = 0x0;
        c.SP = c.SP + 0x18;
        return;
    }


    /// <summary>
    /// s32 func_800158D8(void)
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800158D8(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.V0 = 528482304;
        c.V0 = a.ReadU32(c.V0 + 0xA4);
        // Only RA is saved, at SP+0x10, because no S-register is used.
        c.SP = c.SP - 0x18;
        a.WriteU32(c.SP + 0x10, c.RA);
        c.V0 = a.ReadU32(c.V0 + 0x90);
        c.A0 = a.ReadU32(c.V0 + 0x0);
        // A zero in the field 0x90 slot skips the DestroyFragments call. In either case the slot
        // itself is not written here.
        if (c.A0 == 0)
        {
            goto L_80015908;
        }
        c.RA = 0x80015908;
        MediEvil_game.DestroyFragments(c, m);
    L_80015908:
        c.RA = a.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x18;
        return;
    }


    /// <summary>
    /// s32 func_80015918(void)
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80015918_ag(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - 0x30;
        a.WriteU32(c.SP + 0x20, c.S0);
        c.S0 = 528482304;
        c.V1 = a.ReadU32(c.S0 + 0xA4);
        c.V0 = 2147549184;
        a.WriteU32(c.SP + 0x28, c.RA);
        a.WriteU32(c.SP + 0x24, c.S1);
        // Copies four words from a fixed table into SP+0x10..0x1F. That address is then passed to
        // func_8003C534 together with 0x189.
        c.T2 = c.V0 + 0xEC;
        c.A3 = a.ReadU32(c.T2 + 0x0);
        c.T0 = a.ReadU32(c.T2 + 0x4);
        c.T1 = a.ReadU32(c.T2 + 0x8);
        a.WriteU32(c.SP + 0x10, c.A3);
        a.WriteU32(c.SP + 0x14, c.T0);
        a.WriteU32(c.SP + 0x18, c.T1);
        c.A3 = a.ReadU32(c.T2 + 0xC);
        a.WriteU32(c.SP + 0x1C, c.A3);
        // S1 keeps the object's field 0x8 record. Its bytes and halfwords at 0x5A..0x64 fill the
        // 0x8C block below.
        c.S1 = a.ReadU32(c.V1 + 0x8);
        c.RA = 0x80015968;
        MediEvil_game.func_80047FC8(c, m);
        c.A0 = 0x189;
        c.A1 = c.SP + 0x10;
        c.RA = 0x80015974;
        MediEvil_game.func_8003C534(c, m);
        c.A0 = 2;
        c.A1 = 1;
        c.RA = 0x80015980;
        MediEvil_game.func_80046D74(c, m);
        c.V1 = a.ReadU32(c.S0 + 0xA4);
        c.V0 = a.ReadU32(c.V1 + 0x8C);
        // The 0x8C block's field 0x18 is zeroed before func_80068788 runs. That call receives the
        // record's byte 0x5B and the block address plus 0x1C.
        a.WriteU32(c.V0 + 0x18, 0x0);
        c.A1 = a.ReadU32(c.V1 + 0x8C);
        c.A0 = a.ReadU8(c.S1 + 0x5B);
        c.A1 = c.A1 + 0x1C;
        c.RA = 0x800159A4;
        MediEvil_game.func_80068788(c, m);
        // The object pointer is read again from the base after the call, and the later stores go
        // through it.
        c.A2 = a.ReadU32(c.S0 + 0xA4);
        c.V1 = a.ReadU32(c.A2 + 0x8C);
        c.V0 = 0x20;
        a.WriteU32(c.V1 + 0x28, c.V0);
        c.V0 = a.ReadU32(c.A2 + 0x8C);
        c.A1 = 2148401152;
        a.WriteU32(c.V0 + 0x2C, 0x0);
        c.V1 = a.ReadU32(c.A2 + 0x8C);
        c.V0 = a.ReadU32(c.S1 + 0x64);
        c.A1 = c.A1 + 0x11E0;
        a.WriteU32(c.V1 + 0x30, c.V0);
        c.V1 = a.ReadU32(c.A2 + 0x8C);
        c.V0 = 0xF424;
        a.WriteU32(c.V1 + 0x34, c.V0);
        // Each halfword is doubled and masked with 0x3FFC, giving a multiple of 4 below 0x4000
        // that indexes a halfword table at a fixed address. For example, 3 becomes 6, and the mask
        // then leaves 4.
        c.V1 = a.ReadU16(c.S1 + 0x5E);
        c.V0 = a.ReadU16(c.S1 + 0x60);
        c.V1 = c.V1 << 1;
        c.V1 = c.V1 & 0x3FFC;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 & 0x3FFC;
        c.V0 = c.V0 + c.A1;
        c.V1 = c.V1 + c.A1;
        c.A0 = a.ReadU16(c.V0 + 0x0);
        c.V0 = a.ReadU16(c.V1 + 0x0);
        c.V1 = a.ReadU32(c.A2 + 0x8C);
        // The table entry for halfword 0x60 goes into the upper half of block word 0x38, and the
        // entry for 0x5E into the lower half.
        c.A0 = c.A0 << 16;
        c.V0 = c.V0 | c.A0;
        c.A0 = 0x240000;
        a.WriteU32(c.V1 + 0x38, c.V0);
        c.V0 = a.ReadU16(c.S1 + 0x62);
        c.V1 = a.ReadU32(c.A2 + 0x8C);
        // ORing with 0x240000 puts 0x24 in bits 16–23 above the zero-extended halfword 0x62.
        c.V0 = c.V0 | c.A0;
        a.WriteU32(c.V1 + 0x3C, c.V0);
        c.V1 = a.ReadU32(c.A2 + 0x8C);
        c.V0 = a.ReadU8(c.S1 + 0x5A);
        a.WriteU32(c.V1 + 0x40, c.V0);
        c.V0 = a.ReadU32(c.A2 + 0x8C);
        a.WriteU32(c.V0 + 0x44, 0x0);
        c.RA = a.ReadU32(c.SP + 0x28);
        c.S1 = a.ReadU32(c.SP + 0x24);
        c.S0 = a.ReadU32(c.SP + 0x20);
        c.SP = c.SP + 0x30;
        return;
    }


    /// <summary>
    /// s32 func_80015A5C(void)
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80015A5C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - 0x28;
        c.V1 = 2148466688;
        a.WriteU32(c.SP + 0x18, c.S0);
        c.S0 = 528482304;
        c.A3 = a.ReadU32(c.S0 + 0xA4);
        c.V0 = 0x2;
        a.WriteU32(c.SP + 0x20, c.RA);
        a.WriteU32(c.SP + 0x1C, c.S1);
        // Branches on the signed byte 0x5C: the values 2, 1 and 7 each have a branch. All paths
        // end at the tail, which zeroes block field 0x18.
        c.A0 = (uint)(sbyte)(a.ReadU8(c.A3 + 0x5C));
        c.S1 = a.ReadU32(c.V1 - 0x1688);
        if (c.A0 == c.V0)
        {
            goto L_80015AE4;
        }
        // For values other than 2, those below 3 are tested against 1 and the rest against 7. For
        // example, 0 or a negative byte matches neither and goes to the tail.
        c.V0 = (int)c.A0 < 3 ? 1u : 0u;
        if (c.V0 == 0)
        {
            goto L_80015AB4;
        }
        c.V0 = 0x1;
        if (c.A0 == c.V0)
        {
            goto L_80015B98;
        }
        goto L_80015C00;
    L_80015AB4:
        c.V0 = 0x7;
        if (c.A0 == c.V0)
        {
            goto L_80015AB0;
        }
        goto L_80015C00;
    L_80015AB0:
        c.A1 = c.A3 + 0x24;
        c.A2 = c.SP + 0x10;
        c.V1 = a.ReadU32(c.A3 + 0x8C);
        // Block fields 0x8, 0xC and 0x10 receive the signed values -1360, -80 and -458.
        c.V0 = 0xFFFFFAB0;
        a.WriteU32(c.V1 + 0x8, c.V0);
        c.V1 = a.ReadU32(c.A3 + 0x8C);
        c.V0 = 0xFFFFFFB0;
        a.WriteU32(c.V1 + 0xC, c.V0);
        c.V1 = a.ReadU32(c.A3 + 0x8C);
        c.V0 = 0xFFFFFE36;
        a.WriteU32(c.V1 + 0x10, c.V0);
        c.A0 = a.ReadU32(c.A3 + 0x8C);
        c.A3 = 0x0;
        c.A0 = c.A0 + 0x8;
        c.RA = 0x80015AEC;
        // func_8003B088 gets block+0x8, the object's field 0x24 address, and the local at SP+0x10.
        // The halfword left at SP+0x12 is then copied to block 0x4E.
        MediEvil_game.func_8003B088(c, m);
        c.A0 = 0x89;
        c.A2 = a.ReadU32(c.S0 + 0xA4);
        c.V0 = a.ReadU16(c.SP + 0x12);
        c.V1 = a.ReadU32(c.A2 + 0x8C);
        c.A1 = 0x0;
        a.WriteU16(c.V1 + 0x4E, (ushort)(c.V0));
        c.V1 = a.ReadU32(c.A2 + 0xC);
        c.V0 = 0xB4;
        // Puts 0xB4 (180) in word 0x30 of the object's 0xC record. func_80015D08 counts this same
        // word down by one per call.
        a.WriteU32(c.V1 + 0x30, c.V0);
        c.RA = 0x80015B14;
        MediEvil_game.func_80048548(c, m);
        goto L_80015C00;
    L_80015AE4:
        c.A0 = 4294836224;
        c.A0 = c.A0 | 0xFFFF;
        c.V0 = a.ReadU32(c.A3 + 0x50);
        c.V1 = 0x1E;
        // Stores 30 in the object's halfword 0x62. func_80015CB0 branches on the sign of this
        // halfword.
        a.WriteU16(c.A3 + 0x62, (ushort)(c.V1));
        c.V0 = c.V0 | 0xC0;
        a.WriteU32(c.A3 + 0x50, c.V0);
        c.V0 = a.ReadU32(c.A3 + 0x54);
        c.V1 = a.ReadU32(c.A3 + 0xC);
        c.V0 = c.V0 & c.A0;
        a.WriteU32(c.A3 + 0x54, c.V0);
        // The 0xC record's halfwords 0x14, 0x16 and 0x18 are sign-extended into A0–A2, with A3=1.
        c.A0 = (uint)(int)(short)(a.ReadU16(c.V1 + 0x14));
        c.A1 = (uint)(int)(short)(a.ReadU16(c.V1 + 0x16));
        c.A2 = (uint)(int)(short)(a.ReadU16(c.V1 + 0x18));
        c.A3 = 0x1;
        c.RA = 0x80015B5C;
        MediEvil_game.func_800485EC(c, m);
        c.A1 = a.ReadU32(c.S0 + 0xA4);
        c.V0 = a.ReadU32(c.A1 + 0xC);
        c.V0 = a.ReadU8(c.V0 + 0x11);
        c.V1 = a.ReadU32(c.A1 + 0x80);
        // Byte 0x11 of the 0xC record times 16 goes to halfword 0x42 of the 0x80 record, so 5
        // becomes 80. That record's first word then gains bit 17.
        c.V0 = c.V0 << 4;
        a.WriteU16(c.V1 + 0x42, (ushort)(c.V0));
        c.A0 = a.ReadU32(c.A1 + 0x80);
        c.V0 = a.ReadU32(c.A0 + 0x0);
        c.V1 = 0x20000;
        c.V0 = c.V0 | c.V1;
        a.WriteU32(c.A0 + 0x0, c.V0);
        // func_8004847C(object, 3) runs when the signed byte at S1+4 is 4 or the halfword there is
        // 0x103. Any other value skips to the tail.
        c.V1 = (uint)(sbyte)(a.ReadU8(c.S1 + 0x4));
        c.V0 = 0x4;
        if (c.V1 == c.V0)
        {
            goto L_80015B84;
        }
        c.V0 = 0x103;
        c.V1 = a.ReadU16(c.S1 + 0x4);
        if (c.V1 != c.V0)
        {
            goto L_80015C00;
        }
    L_80015B84:
        c.V0 = 0x103;
        c.A0 = c.A1;
        c.A1 = 0x3;
        c.RA = 0x80015BC0;
        MediEvil_game.func_8004847C(c, m);
        goto L_80015C00;
    L_80015B98:
        c.V0 = a.ReadU32(c.A3 + 0x50);
        c.V1 = 0xFFFFFF3F;
        c.V0 = c.V0 & c.V1;
        a.WriteU32(c.A3 + 0x50, c.V0);
        c.V0 = a.ReadU32(c.A3 + 0x54);
        c.V1 = 0x10000;
        c.V0 = c.V0 | c.V1;
        a.WriteU32(c.A3 + 0x54, c.V0);
    L_80015C00:
        c.V0 = a.ReadU32(c.S0 + 0xA4);
        c.V0 = a.ReadU32(c.V0 + 0x8C);
        a.WriteU32(c.V0 + 0x18, 0x0);
        c.RA = a.ReadU32(c.SP + 0x20);
        c.S1 = a.ReadU32(c.SP + 0x1C);
        c.S0 = a.ReadU32(c.SP + 0x18);
        c.SP = c.SP + 0x28;
        return;
    }


    /// <summary>
    /// s32 func_80015C14(void)
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80015C14(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - 0x18;
        // Calls func_80049B64 with 0xAEA8 and 1. A zero result returns at once; otherwise V0 is a
        // pointer whose byte 0x5C is checked.
        c.A0 = 0xAEA8;
        c.A1 = 0x1;
        a.WriteU32(c.SP + 0x14, c.RA);
        a.WriteU32(c.SP + 0x10, c.S0);
        c.RA = 0x80015C2C;
        MediEvil_game.func_80049B64(c, m);
        if (c.V0 == 0)
        {
            goto L_80015CF4;
        }
        // Only the values 5 and 3 continue; all others return.
        c.V1 = (uint)(sbyte)(a.ReadU8(c.V0 + 0x5C));
        c.V0 = 0x5;
        if (c.V1 == c.V0)
        {
            goto L_80015C94;
        }
        c.V0 = 0x3;
        if (c.V1 != c.V0)
        {
            goto L_80015CF4;
        }
    L_80015C94:
        c.V0 = 0x3;
        c.S0 = 528482304;
        c.A3 = a.ReadU32(c.S0 + 0xA4);
        c.A0 = 0x24;
        // func_80048DB8 receives A0=0x24, A1=block+0x28, A2=object+0x10 and A3=object+0x24.
        c.A2 = c.A3 + 0x10;
        c.A1 = a.ReadU32(c.A3 + 0x8C);
        c.A3 = c.A3 + c.A0;
        c.A1 = c.A1 + 0x28;
        c.RA = 0x80015C6C;
        MediEvil_game.func_80048DB8(c, m);
        if (c.V0 == 0)
        {
            goto L_80015CEC;
        }
        c.A0 = 0x4;
        c.V0 = a.ReadU32(c.S0 + 0xA4);
        c.V1 = a.ReadU32(c.V0 + 0x8C);
        // On a nonzero result, the word that block field 0x48 points to is copied into block field
        // 0x0, and then func_80046D74(4, 1) is called.
        c.V0 = a.ReadU32(c.V1 + 0x48);
        c.V0 = a.ReadU32(c.V0 + 0x0);
        c.A1 = 0x1;
        a.WriteU32(c.V1 + 0x0, c.V0);
        c.RA = 0x80015C9C;
        MediEvil_game.func_80046D74(c, m);
        goto L_80015CF4;
    L_80015CEC:
        c.A0 = 0x4;
    L_80015CF4:
        c.RA = a.ReadU32(c.SP + 0x14);
        c.S0 = a.ReadU32(c.SP + 0x10);
        // V0 is set to 0 on every path.
        c.V0 = 0x0;
        c.SP = c.SP + 0x18;
        return;
    }


    /// <summary>
    /// s32 func_80015CB0(void)
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80015CB0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.V0 = 528482304;
        c.V1 = a.ReadU32(c.V0 + 0xA4);
        c.SP = c.SP - 0x18;
        a.WriteU32(c.SP + 0x10, c.RA);
        // Branches on the sign of halfword 0x62, which func_80015A5C sets to 30. A nonnegative
        // value calls func_800485EC with object words 0x24, 0x28 and 0x2C minus 6, plus A3=1. A
        // negative value such as 0xFFFF (-1) calls func_80046D74(1, 1) instead.
        c.V0 = (uint)(int)(short)(a.ReadU16(c.V1 + 0x62));
        if ((int)c.V0 >= 0)
        {
            goto L_80015CE4;
        }
        c.A3 = 0x1;
        goto L_80015CF4;
    L_80015CE4:
        c.A3 = 0x1;
        c.A0 = a.ReadU32(c.V1 + 0x24);
        c.A2 = a.ReadU32(c.V1 + 0x2C);
        c.A1 = a.ReadU32(c.V1 + 0x28);
        c.A2 = c.A2 - 0x6;
        c.RA = 0x80015CE4;
        MediEvil_game.func_800485EC(c, m);
        goto L_80015D00;
    L_80015CF4:
        c.A0 = 0x1;
        c.A1 = c.A0;
        c.RA = 0x80015CF8;
        MediEvil_game.func_80046D74(c, m);
    L_80015D00:
        c.RA = a.ReadU32(c.SP + 0x10);
        c.V0 = 0x0;
        c.SP = c.SP + 0x18;
        return;
    }


    /// <summary>
    /// s32 func_80015D08(void)
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80015D08(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - 0x50;
        a.WriteU32(c.SP + 0x40, c.S0);
        c.S0 = 528482304;
        c.V0 = a.ReadU32(c.S0 + 0xA4);
        a.WriteU32(c.SP + 0x4C, c.RA);
        a.WriteU32(c.SP + 0x48, c.S2);
        a.WriteU32(c.SP + 0x44, c.S1);
        // S2 keeps the object's 0x8 record for the tail, which reads its byte 0x5B and word 0x70.
        c.S2 = a.ReadU32(c.V0 + 0x8);
        c.A0 = c.V0 + 0x24;
        c.RA = 0x80015D30;
        // func_8005C20C receives the object's field 0x24 address and returns a pointer. Bit 15 of
        // the halfword there selects the countdown branch.
        MediEvil_game.func_8005C20C(c, m);
        c.V0 = a.ReadU16(c.V0 + 0x0);
        c.V0 = c.V0 & 0x8000;
        if (c.V0 == 0)
        {
            goto L_80015D44;
        }
        c.V0 = 2148466688;
        goto L_80015D58;
    L_80015D44:
        c.V0 = 2148466688;
        // Squares the differences of words 0x24 and 0x2C between the object and a second object
        // reached through field 0x530 of a fixed pointer. Each square keeps its low 32 bits from
        // LO, and word 0x28 takes no part.
        c.V0 = a.ReadU32(c.V0 - 0x24C4);
        c.A0 = a.ReadU32(c.S0 + 0xA4);
        c.A1 = a.ReadU32(c.V0 + 0x530);
        c.V0 = a.ReadU32(c.A0 + 0x24);
        c.V1 = a.ReadU32(c.A1 + 0x24);
        c.V0 = c.V0 - c.V1;
        {
            long product = ((long)(int)c.V0) * ((long)(int)c.V0);
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
        }
        c.V0 = a.ReadU32(c.A0 + 0x2C);
        c.V1 = a.ReadU32(c.A1 + 0x2C);
        c.A2 = c.LO;
        c.V0 = c.V0 - c.V1;
        {
            long product = ((long)(int)c.V0) * ((long)(int)c.V0);
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
        }
        // The limit is 0x271000 (2,560,000, which is 1600 squared). A larger signed sum calls
        // func_80046D74(2, 1); otherwise the method goes straight to the tail.
        c.V0 = 0x270000;
        c.V0 = c.V0 | 0x1000;
        c.V1 = c.LO;
        c.V1 = c.A2 + c.V1;
        c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
        if (c.V0 != 0)
        {
            goto L_80015D28;
        }
        c.A0 = 0x2;
        goto L_80015DC0;
    L_80015D28:
        c.A0 = 0x2;
        goto L_80015DB8;
    L_80015D58:
        c.V0 = a.ReadU32(c.S0 + 0xA4);
        c.V1 = a.ReadU32(c.V0 + 0xC);
        // Decrements word 0x30 of the 0xC record. Only a result of 0 runs the burst, so a counter
        // set to 180 fires on the 180th call. A counter already at 0 wraps to 0xFFFFFFFF.
        c.V0 = a.ReadU32(c.V1 + 0x30);
        c.V0 = c.V0 - 0x1;
        a.WriteU32(c.V1 + 0x30, c.V0);
        if (c.V0 != 0)
        {
            goto L_80015DC0;
        }
        c.S1 = 0;
    L_80015D84:
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        c.RA = 0x80015DD0;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = a.ReadU32(c.S0 + 0xA4);
        // Each random-style result is masked to 0..63 and reduced by 31, giving -31..32. That
        // offset is added to object words 0x24, 0x28 and 0x2C to build a point at SP+0x18..0x20.
        c.V0 = c.V0 & 0x3F;
        c.V1 = a.ReadU32(c.V1 + 0x24);
        c.V0 = c.V0 - 0x1F;
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.SP + 0x18, c.V1);
        c.RA = 0x80015DEC;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = a.ReadU32(c.S0 + 0xA4);
        c.V0 = c.V0 & 0x3F;
        c.V1 = a.ReadU32(c.V1 + 0x28);
        c.V0 = c.V0 - 0x1F;
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.SP + 0x1C, c.V1);
        c.RA = 0x80015E08;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = a.ReadU32(c.S0 + 0xA4);
        c.V0 = c.V0 & 0x3F;
        c.V1 = a.ReadU32(c.V1 + 0x2C);
        c.V0 = c.V0 - 0x1F;
        a.WriteU32(c.SP + 0x28, 0x0);
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.SP + 0x20, c.V1);
        c.RA = 0x80015E28;
        MediEvil_game.func_800A43B8(c, m);
        // (r & 7) + 5 is negated and shifted up 16 bits. For example, r=2 gives -7, stored as
        // 0xFFF90000.
        c.V0 = c.V0 & 0x7;
        c.V0 = c.V0 + 0x5;
        c.V0 = 0 - c.V0;
        c.V0 = c.V0 << 16;
        a.WriteU32(c.SP + 0x2C, c.V0);
        a.WriteU32(c.SP + 0x30, 0x0);
        c.RA = 0x80015E44;
        MediEvil_game.func_800A43B8(c, m);
        // Two bytes in 64..127 go to SP+0x38 and SP+0x3A, with 0 at SP+0x39. func_80029338 then
        // receives the three local blocks and 1.
        c.V0 = c.V0 & 0x3F;
        c.V0 = c.V0 + 0x40;
        a.WriteU8(c.SP + 0x38, (byte)(c.V0));
        a.WriteU8(c.SP + 0x39, (byte)(0));
        c.RA = 0x80015E58;
        MediEvil_game.func_800A43B8(c, m);
        c.A0 = c.SP + 0x18;
        c.A1 = c.SP + 0x28;
        c.A2 = c.SP + 0x38;
        c.A3 = 0x1;
        c.V0 = c.V0 & 0x3F;
        c.V0 = c.V0 + 0x40;
        a.WriteU8(c.SP + 0x3A, (byte)(c.V0));
        c.RA = 0x80015E78;
        MediEvil_game.func_80029338(c, m);
        // S1 counts passes. The sign-extended 16-bit test against 5 gives exactly five calls to
        // func_80029338.
        c.V0 = c.S1 + 0x1;
        c.S1 = c.V0;
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = (int)c.V0 < 5 ? 1u : 0u;
        if (c.V0 != 0)
        {
            goto L_80015D84;
        }
        c.A0 = 0x2;
    L_80015DB8:
        c.A1 = 0x1;
        c.RA = 0x80015E9C;
        MediEvil_game.func_80046D74(c, m);
    L_80015DC0:
        c.S0 = 528482304;
        c.V0 = a.ReadU32(c.S0 + 0xA4);
        // If block word 0x18 is zero (func_80015A5C's tail zeroes it), func_8004A62C is called
        // with record byte 0x5B, signed block halfword 0x4E and block+0x1C. Otherwise
        // func_8004A2E0 is called with a fixed address, record word 0x70, 0, block+0x1C and 0x401
        // on the stack.
        c.A3 = a.ReadU32(c.V0 + 0x8C);
        c.V0 = a.ReadU32(c.A3 + 0x18);
        if (c.V0 != 0)
        {
            goto L_80015DE0;
        }
        c.A0 = 2148401152;
        c.A0 = a.ReadU8(c.S2 + 0x5B);
        c.A1 = (uint)(int)(short)(a.ReadU16(c.A3 + 0x4E));
        c.A2 = c.A3 + 0x1C;
        c.RA = 0x80015ED0;
        MediEvil_game.func_8004A62C(c, m);
        goto L_80015E0C;
    L_80015DE0:
        c.A0 = 2148401152;
        c.A0 = c.A0 + 0x1030;
        c.A2 = 0x0;
        c.V0 = 0x401;
        a.WriteU32(c.SP + 0x10, c.V0);
        c.A1 = a.ReadU32(c.S2 + 0x70);
        c.A3 = c.A3 + 0x1C;
        c.RA = 0x80015EF4;
        MediEvil_game.func_8004A2E0(c, m);
    L_80015E0C:
        c.V1 = a.ReadU32(c.S0 + 0xA4);
        c.V1 = a.ReadU32(c.V1 + 0x8C);
        // Whichever call ran, its V0 is stored back into block word 0x18, and that choice steers
        // the next call of this method.
        a.WriteU32(c.V1 + 0x18, c.V0);
        c.RA = a.ReadU32(c.SP + 0x4C);
        c.S2 = a.ReadU32(c.SP + 0x48);
        c.S1 = a.ReadU32(c.SP + 0x44);
        c.S0 = a.ReadU32(c.SP + 0x40);
        // V0 is reset to 0 after the store.
        c.V0 = 0x0;
        c.SP = c.SP + 0x50;
        return;
    }
}
