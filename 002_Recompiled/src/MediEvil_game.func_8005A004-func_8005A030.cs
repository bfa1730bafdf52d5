using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
namespace Recompiled;
public static partial class MediEvil_game {
    /// <summary>
    /// One step of the mode loop. It zeroes the next mode at GP+0x5D0, then runs the handler for
    /// the mode word at S2-0x119C until some handler leaves a nonzero next mode. It then runs a
    /// follow-up handler, stores the next mode into the mode word and tail-calls func_80059EAC. S0,
    /// S2, S3 and S5 must already be set on entry; S3 is only compared and copied, never set here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005A004(CpuContext c, IMemory m) {
        c.A0 = (uint)(0x18);
        /* a0 = 24 */
        c.RA = (uint)(0x8005A00C);
        /* jal 0x800A8FEC */
        func_800A8FEC(c, m);
        // GP+0x5D4 is passed as A1 with A0 = 0. The handlers below either clear it or set it to
        // S3.
        c.A1 = (m as PSMemory)!.ReadU32(c.GP + 0x5D4);
        /* lw a1, 0x5D4(gp) */
        c.A0 = (uint)(0);
        /* move a0, zero */
        c.RA = (uint)(0x8005A018);
        /* jal 0x800117F4 */
        Dispatcher.Call(c, m, 0x800117F4);
        (m as PSMemory)!.WriteU32(c.GP + 0x5D0, (uint)(0));
        /* sw zero, 0x5D0(gp) */
        c.V0 = (uint)(0x800C0000);
        /* lui v0, 0x800c */
        c.S4 = (uint)(c.V0 + 0x5D64);
        /* addiu s4, v0, 0x5d64 */
        c.V0 = (uint)(0x800F0000);
        /* lui v0, 0x801f */
        c.S1 = (uint)(c.V0 - 0x11B4);
        /* addiu s1, v0, -0x11b4 */
        L2:
        Interrupts.Poll(c, m);
        // Subtracting 2 and comparing unsigned maps modes 2..9 to table indexes 0..7. Modes 0 and
        // 1 wrap to values near 0xFFFFFFFF and go straight to the next-mode check. Mode 5 reads
        // the entry at 0x800C5D64 + 3*4 = 0x800C5D70.
        c.V0 = (m as PSMemory)!.ReadU32(c.S2 - 0x119C);
        /* lw v0, -0x119c(s2) */
        c.V1 = (uint)(c.V0 - 2);
        /* addiu v1, v0, -2 */
        c.V0 = (uint)((c.V1 < 8) ? 1 : 0);
        /* sltiu v0, v1, 8 */
        if (c.V0 == 0) {
            c.V0 = (uint)(c.V1 << 2);
            goto L11;
        }
        c.V0 = (uint)(c.V1 << 2);
        /* sll v0, v1, 2 */
        c.V0 = (uint)(c.V0 + c.S4);
        /* addu v0, s4 */
        c.V0 = (m as PSMemory)!.ReadU32(c.V0);
        /* lw v0, 0(v0) */
        switch (c.V0) {
            case 0x8005A12C: goto L_8005A12C;
            case 0x8005A140: goto L_8005A140;
            case 0x8005A154: goto L_8005A154;
            case 0x8005A174: goto L_8005A174;
            case 0x8005A1EC: goto L_8005A1EC;
            case 0x8005A1FC: goto L_8005A1FC;
            // This entry is the address of the next-mode check itself, so that mode runs no
            // handler and only tests GP+0x5D0.
            case 0x8005A24C: goto L11;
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
            // 0x8005A53C is the commit point. That mode gets no handler, and whatever is in
            // GP+0x5D0 is written to the mode word.
            case 0x8005A53C: goto L27;
            // A table entry not listed here is called through the dispatcher and the method
            // returns, so the mode word is not updated and func_80059EAC is not reached on this
            // path.
            default: Dispatcher.Call(c, m, c.V0); return;
        }
        L_8005A12C:
        c.RA = (uint)(0x8005A134);
        /* jal 0x8001203C */
        Dispatcher.Call(c, m, 0x8001203C);
        (m as PSMemory)!.WriteU32(c.GP + 0x5D0, (uint)(c.V0));
        /* sw v0, 0x5d0(gp) */
        goto L11;
        L_8005A140:
        c.RA = (uint)(0x8005A148);
        /* jal 0x8002364C */
        func_8002364C(c, m);
        (m as PSMemory)!.WriteU32(c.GP + 0x5D0, (uint)(c.V0));
        /* sw v0, 0x5d0(gp) */
        goto L11;
        L_8005A154:
        c.V0 = (m as PSMemory)!.ReadU32(c.S1 + 0x14);
        /* lw v0, 0x14(s1) */
        c.V0 = (uint)(c.V0 + 1);
        /* addiu v0, v0, 1 */
        (m as PSMemory)!.WriteU32(c.S1 + 0x14, (uint)(c.V0));
        /* sw v0, 0x14(s1) */
        c.RA = (uint)(0x8005A168);
        /* jal 0x800101D8 */
        Dispatcher.Call(c, m, 0x800101D8);
        (m as PSMemory)!.WriteU32(c.GP + 0x5D0, (uint)(c.V0));
        /* sw v0, 0x5d0(gp) */
        goto L11;
        L_8005A174:
        c.A0 = (uint)(0x1F800000);
        /* lui a0, 0x1f80 */
        L_8005A178:
        Interrupts.Poll(c, m);
        // The OR assumes A0 holds 0x1F800000 on entry, which both paths into this label set,
        // giving 0x1F8003EC.
        c.A0 = (uint)(c.A0 | 0x3EC);
        /* ori a0, a0, 0x3ec */
        c.RA = (uint)(0x8005A180);
        /* jal 0x800A3D8C */
        func_800A3D8C(c, m);
        // S5+4 is the word that func_8005A030 fills from V1.
        c.A0 = (m as PSMemory)!.ReadU32(c.S5 + 0x4);
        /* lw a0, 0x4(s5) */
        c.At = (uint)(0x1F800000);
        /* lui at, 0x1f80 */
        (m as PSMemory)!.WriteU32(c.At, (uint)(c.V0));
        /* sw v0, 0(at) */
        c.RA = (uint)(0x8005A194);
        /* jal 0x800795E0 */
        Dispatcher.Call(c, m, 0x800795E0u);
        // The result stored at 0x1F800000 just above is read back as the argument to the second
        // func_800A3D8C call, so the store must stay before this read.
        c.A0 = (uint)(0x1F800000);
        /* lui a0, 0x1f80 */
        c.A0 = (m as PSMemory)!.ReadU32(c.A0);
        /* lw a0, 0(a0) */
        c.RA = (uint)(0x8005A1A4);
        /* jal 0x800A3D8C */
        func_800A3D8C(c, m);
        // Mode 6 sets next mode 2, mode 5 sets 3, and mode 8 keeps 8. Any other mode leaves
        // GP+0x5D0 unchanged, so if it is still zero the loop polls again.
        c.V1 = (m as PSMemory)!.ReadU32(c.S2 - 0x119C);
        /* lw v1, -0x119c(s2) */
        c.V0 = (uint)(6);
        /* li v0, 6 */
        if (c.V1 == c.V0) {
            c.V0 = (uint)((c.V1 < 7) ? 1 : 0);
            goto L8;
        }
        c.V0 = (uint)((c.V1 < 7) ? 1 : 0);
        /* sltiu v0, v1, 7 */
        if (c.V0 != 0) {
            c.V0 = (uint)(5);
            /* li v0, 5 */
            if (c.V1 == c.V0) {
                c.V0 = (uint)(3);
                goto L5;
            }
            c.V0 = (uint)(3);
            /* li v0, 3 */
            goto L11;
        }
        c.V0 = (uint)(5);
        c.V0 = (uint)(8);
        /* li v0, 8 */
        if (c.V1 != c.V0) goto L11;
        goto L10;
        L5:
        (m as PSMemory)!.WriteU32(c.GP + 0x5D0, (uint)(c.V0));
        /* sw v0, 0x5d0(gp) */
        goto L11;
        // When the flag at GP+0xF8 is zero, this mode takes the same path as the handler above.
        // Otherwise it falls into the call below with A0 preset.
        L_8005A1EC:
        c.V0 = (m as PSMemory)!.ReadU32(c.GP + 0xF8);
        /* lw v0, 0xf8(gp) */
        if (c.V0 == 0) {
            c.A0 = (uint)(0x1F800000);
            goto L_8005A178;
        }
        c.A0 = (uint)(0x1F800000);
        /* lui a0, 0x1f80 */
        L_8005A1FC:
        c.RA = (uint)(0x8005A204);
        /* jal 0x80011298 */
        Dispatcher.Call(c, m, 0x80011298);
        (m as PSMemory)!.WriteU32(c.GP + 0x5D0, (uint)(c.V0));
        /* sw v0, 0x5d0(gp) */
        if (c.V0 != c.S3) {
            c.V0 = (uint)(8);
            goto L11;
        }
        // This runs only when the call returned S3. Mode 8 becomes 2; other modes choose 2 or 6 by
        // bit 0x1000 of the word at S0+8. Any other result stays as the next mode.
        c.V0 = (uint)(8);
        /* li v0, 8 */
        c.V1 = (m as PSMemory)!.ReadU32(c.S2 - 0x119C);
        /* lw v1, -0x119c(s2) */
        if (c.V1 != c.V0) goto L9;
        L8:
        c.V0 = (uint)(2);
        /* li v0, 2 */
        (m as PSMemory)!.WriteU32(c.GP + 0x5D0, (uint)(c.V0));
        /* sw v0, 0x5d0(gp) */
        goto L11;
        L9:
        c.V0 = (m as PSMemory)!.ReadU32(c.S0 + 0x8);
        /* lw v0, 8(s0) */
        c.V0 = (uint)(c.V0 & 0x1000);
        /* andi v0, v0, 0x1000 */
        c.V1 = (uint)(6);
        /* li v1, 6 */
        if (c.V0 != 0) c.V1 = (uint)(2);
        L10:
        (m as PSMemory)!.WriteU32(c.GP + 0x5D0, (uint)(c.V1));
        /* sw v1, 0x5d0(gp) */
        L11:
        c.V0 = (m as PSMemory)!.ReadU32(c.GP + 0x5D0);
        /* lw v0, 0x5d0(gp) */
        if (c.V0 == 0) goto L2;
        // A nonzero next mode ends the polling loop. The current mode is read again and indexed
        // the same way into a second table at 0x800C5D84, which is 0x20 bytes (eight entries)
        // after the first. Modes outside 2..9 commit directly.
        c.V0 = (m as PSMemory)!.ReadU32(c.S2 - 0x119C);
        /* lw v0, -0x119c(s2) */
        c.V1 = (uint)(c.V0 - 2);
        /* addiu v1, v0, -2 */
        c.V0 = (uint)((c.V1 < 8) ? 1 : 0);
        /* sltiu v0, v1, 8 */
        if (c.V0 == 0) {
            c.V0 = (uint)(0x800C0000);
            goto L27;
        }
        c.V0 = (uint)(0x800C0000);
        /* lui v0, 0x800c */
        c.V0 = (uint)(c.V0 + 0x5D84);
        /* addiu v0, v0, 0x5d84 */
        c.V1 = (uint)(c.V1 << 2);
        /* sll v1, v1, 2 */
        c.V1 = (uint)(c.V1 + c.V0);
        /* addu v1, v0 */
        c.V0 = (m as PSMemory)!.ReadU32(c.V1);
        /* lw v0, 0(v1) */
        switch (c.V0) {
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
            case 0x8005A53C: goto L27;
            default: Dispatcher.Call(c, m, c.V0); return;
        }
        L_8005A290:
        c.RA = (uint)(0x8005A298);
        /* jal 0x80011DB8 */
        Dispatcher.Call(c, m, 0x80011DB8);
        // The third table at 0x800C5DA4 is indexed by the next mode minus 1, so only next modes
        // 1..12 pick a follow-up; 0 wraps and commits. Next mode 4 reads 0x800C5DB0.
        c.V0 = (m as PSMemory)!.ReadU32(c.GP + 0x5D0);
        /* lw v0, 0x5d0(gp) */
        c.V1 = (uint)(c.V0 - 1);
        /* addiu v1, v0, -1 */
        c.V0 = (uint)((c.V1 < 12) ? 1 : 0);
        /* sltiu v0, v1, 0xc */
        if (c.V0 == 0) {
            c.V0 = (uint)(0x800C0000);
            goto L27;
        }
        c.V0 = (uint)(0x800C0000);
        /* lui v0, 0x800c */
        c.V0 = (uint)(c.V0 + 0x5DA4);
        /* addiu v0, v0, 0x5da4 */
        c.V1 = (uint)(c.V1 << 2);
        /* sll v1, v1, 2 */
        c.V1 = (uint)(c.V1 + c.V0);
        /* addu v1, v0 */
        c.V0 = (m as PSMemory)!.ReadU32(c.V1);
        /* lw v0, 0(v1) */
        switch (c.V0) {
            case 0x8005A2CC: goto L_8005A2CC;
            case 0x8005A2D8: goto L_8005A2D8;
            case 0x8005A304: goto L_8005A304;
            case 0x8005A314: goto L_8005A314;
            case 0x8005A324: goto L_8005A324;
            case 0x8005A370: goto L_8005A370;
            case 0x8005A38C: goto L_8005A38C;
            case 0x8005A4B8: goto L_8005A4B8;
            case 0x8005A4D0: goto L_8005A4D0;
            case 0x8005A53C: goto L27;
            default: Dispatcher.Call(c, m, c.V0); return;
        }
        // Writes 6 into S0+0x14, then shares the next-mode-3 ending.
        L_8005A2CC:
        c.V0 = (uint)(6);
        /* li v0, 6 */
        (m as PSMemory)!.WriteU32(c.S0 + 0x14, (uint)(c.V0));
        /* sw v0, 0x14(s0) */
        goto L_8005A4D0;
        L_8005A2D8:
        c.V0 = (m as PSMemory)!.ReadU32(c.S0 + 0x8);
        /* lw v0, 8(s0) */
        c.V0 = (uint)(c.V0 | 0x400);
        /* ori v0, v0, 0x400 */
        (m as PSMemory)!.WriteU32(c.S0 + 0x8, (uint)(c.V0));
        /* sw v0, 8(s0) */
        c.RA = (uint)(0x8005A2EC);
        /* jal 0x8005A6B0 */
        func_8005A6B0(c, m);
        // GP+0xFC is set to S3 here. It is cleared by the handler at L_8005A370, or by the one at
        // L_8005A514 after it calls func_80069B8C.
        c.V0 = (uint)(4);
        /* li v0, 4 */
        (m as PSMemory)!.WriteU32(c.GP + 0xFC, (uint)(c.S3));
        /* sw s3, 0xfc(gp) */
        (m as PSMemory)!.WriteU32(c.GP + 0x5D0, (uint)(c.V0));
        /* sw v0, 0x5d0(gp) */
        (m as PSMemory)!.WriteU32(c.GP + 0x5D4, (uint)(0));
        /* sw zero, 0x5d4(gp) */
        goto L27;
        L_8005A304:
        c.V0 = (uint)(9);
        /* li v0, 9 */
        (m as PSMemory)!.WriteU32(c.GP + 0x5D0, (uint)(c.V0));
        /* sw v0, 0x5d0(gp) */
        goto L27;
        L_8005A314:
        c.V0 = (uint)(6);
        /* li v0, 6 */
        (m as PSMemory)!.WriteU32(c.GP + 0x5D0, (uint)(c.V0));
        /* sw v0, 0x5d0(gp) */
        goto L27;
        L_8005A324:
        c.V0 = (uint)(2);
        /* li v0, 2 */
        (m as PSMemory)!.WriteU32(c.GP + 0x5D0, (uint)(c.V0));
        /* sw v0, 0x5d0(gp) */
        goto L27;
        L_8005A334:
        c.RA = (uint)(0x8005A33C);
        /* jal 0x80023A30 */
        func_80023A30(c, m);
        // The fourth table at 0x800C5DD4 covers next modes 3..8. It starts right after the twelve
        // words of the third table.
        c.V0 = (m as PSMemory)!.ReadU32(c.GP + 0x5D0);
        /* lw v0, 0x5d0(gp) */
        c.V1 = (uint)(c.V0 - 3);
        /* addiu v1, v0, -3 */
        c.V0 = (uint)((c.V1 < 6) ? 1 : 0);
        /* sltiu v0, v1, 6 */
        if (c.V0 == 0) {
            c.V0 = (uint)(0x800C0000);
            goto L27;
        }
        c.V0 = (uint)(0x800C0000);
        /* lui v0, 0x800c */
        c.V0 = (uint)(c.V0 + 0x5DD4);
        /* addiu v0, v0, 0x5dd4 */
        c.V1 = (uint)(c.V1 << 2);
        /* sll v1, v1, 2 */
        c.V1 = (uint)(c.V1 + c.V0);
        /* addu v1, v0 */
        c.V0 = (m as PSMemory)!.ReadU32(c.V1);
        /* lw v0, 0(v1) */
        switch (c.V0) {
            case 0x8005A370: goto L_8005A370;
            case 0x8005A38C: goto L_8005A38C;
            case 0x8005A4B8: goto L_8005A4B8;
            case 0x8005A4D0: goto L_8005A4D0;
            case 0x8005A53C: goto L27;
            default: Dispatcher.Call(c, m, c.V0); return;
        }
        L_8005A370:
        c.RA = (uint)(0x8005A378);
        /* jal 0x80069B8C */
        func_80069B8C(c, m);
        c.V0 = (uint)(2);
        /* li v0, 2 */
        (m as PSMemory)!.WriteU32(c.GP + 0xFC, (uint)(0));
        /* sw zero, 0xfc(gp) */
        (m as PSMemory)!.WriteU32(c.GP + 0x5D0, (uint)(c.V0));
        /* sw v0, 0x5d0(gp) */
        goto L27;
        // V1 indexes records at [GP+0x568] by the value at S0+0x10, and byte 0x34 of that record
        // holds flags. When bit 0 is clear, GP+0x5D4 becomes S3, bit 0 is set only if bit 3 is
        // clear, and bit 3 is then cleared either way.
        L_8005A38C:
        c.V1 = (m as PSMemory)!.ReadU32(c.GP + 0x568);
        /* lw v1, 0x568(gp) */
        c.V0 = (m as PSMemory)!.ReadU32(c.S0 + 0x10);
        /* lw v0, 0x10(s0) */
        (m as PSMemory)!.WriteU32(c.GP + 0x5D4, (uint)(0));
        /* sw zero, 0x5d4(gp) */
        c.V1 = (uint)(c.V1 + c.V0);
        /* addu v1, v0 */
        c.V0 = (m as PSMemory)!.ReadU8(c.V1 + 0x34);
        /* lbu v0, 0x34(v1) */
        c.V0 = (uint)(c.V0 & 0x1);
        /* andi v0, v0, 1 */
        if (c.V0 == 0) {
            (m as PSMemory)!.WriteU32(c.GP + 0x5D4, (uint)(c.S3));
            /* sw s3, 0x5d4(gp) */
            c.A0 = (m as PSMemory)!.ReadU8(c.V1 + 0x34);
            /* lbu a0, 0x34(v1) */
            c.V0 = (uint)(c.A0 & 0x8);
            /* andi v0, a0, 8 */
            c.V0 = (uint)(c.A0 | 0x1);
            /* ori v0, a0, 1 */
            if ((c.A0 & 0x8) == 0) {
                (m as PSMemory)!.WriteU8(c.V1 + 0x34, (byte)(c.V0));
                /* sb v0, 0x34(v1) */
            }
            c.V1 = (m as PSMemory)!.ReadU32(c.GP + 0x568);
            /* lw v1, 0x568(gp) */
            c.V0 = (m as PSMemory)!.ReadU32(c.S0 + 0x10);
            /* lw v0, 0x10(s0) */
            c.V1 = (uint)(c.V1 + c.V0);
            /* addu v1, v0 */
            c.V0 = (m as PSMemory)!.ReadU8(c.V1 + 0x34);
            /* lbu v0, 0x34(v1) */
            c.V0 = (uint)(c.V0 & 0xF7);
            /* andi v0, v0, 0xf7 */
            (m as PSMemory)!.WriteU8(c.V1 + 0x34, (byte)(c.V0));
            /* sb v0, 0x34(v1) */
        }
        // Index 0x17 ends with next mode 8 and skips the rest.
        c.V1 = (m as PSMemory)!.ReadU32(c.S0 + 0x10);
        /* lw v1, 0x10(s0) */
        c.V0 = (uint)(0x17);
        /* li v0, 0x17 */
        c.A0 = (uint)(0x800E0000);
        /* lui a0, 0x800e */
        if (c.V1 == c.V0) {
            c.V0 = (uint)(8);
            /* li v0, 8 */
            (m as PSMemory)!.WriteU32(c.GP + 0x5D0, (uint)(c.V0));
            /* sw v0, 0x5d0(gp) */
            goto L27;
        }
        c.V0 = (uint)(3);
        /* li v0, 3 */
        (m as PSMemory)!.WriteU32(c.GP + 0x5D0, (uint)(c.V0));
        /* sw v0, 0x5d0(gp) */
        c.A0 = (uint)(c.A0 - 0x3AA0);
        /* addiu a0, a0, -0x3aa0 */
        c.RA = (uint)(0x8005A41C);
        /* jal 0x80069B34 */
        func_80069B34(c, m);
        // When the word at 0x800EE984 equals S3 and the index differs from the word at
        // [GP+0x568]+0x534, 0x12 goes to S0+0x14. The low 16 bits of the index are kept at S0+0x1A
        // before committing.
        c.V0 = (uint)(0x800F0000);
        /* lui v0, 0x801f */
        c.V0 = (m as PSMemory)!.ReadU32(c.V0 - 0x167C);
        /* lw v0, -0x167c(v0) */
        if (c.V0 == c.S3) {
            c.V0 = (m as PSMemory)!.ReadU32(c.GP + 0x568);
            /* lw v0, 0x568(gp) */
            c.V1 = (m as PSMemory)!.ReadU32(c.V0 + 0x534);
            /* lw v1, 0x534(v0) */
            c.V0 = (m as PSMemory)!.ReadU32(c.S0 + 0x10);
            /* lw v0, 0x10(s0) */
            c.V0 = (uint)(0x12);
            /* li v0, 0x12 */
            if (c.V1 != (m as PSMemory)!.ReadU32(c.S0 + 0x10)) {
                c.V1 = (m as PSMemory)!.ReadU16(c.S0 + 0x10);
                /* lhu v1, 0x10(s0) */
                (m as PSMemory)!.WriteU32(c.S0 + 0x14, (uint)(c.V0));
                /* sw v0, 0x14(s0) */
                (m as PSMemory)!.WriteU16(c.S0 + 0x1A, (ushort)(c.V1));
                /* sh v1, 0x1a(s0) */
                goto L27;
            }
        }
        // Index 0x12 is replaced by the halfword at S0+0x1A. Only 16 bits are kept, so an index
        // above 0xFFFF would not come back whole. Bit 4 of the restored record's flag byte is
        // cleared.
        c.V1 = (m as PSMemory)!.ReadU32(c.S0 + 0x10);
        /* lw v1, 0x10(s0) */
        c.V0 = (uint)(0x12);
        /* li v0, 0x12 */
        if (c.V1 == c.V0) {
            c.V0 = (m as PSMemory)!.ReadU16(c.S0 + 0x1A);
            /* lhu v0, 0x1a(s0) */
            c.V1 = (m as PSMemory)!.ReadU32(c.GP + 0x568);
            /* lw v1, 0x568(gp) */
            c.V1 = (uint)(c.V1 + c.V0);
            /* addu v1, v0 */
            (m as PSMemory)!.WriteU32(c.S0 + 0x10, (uint)(c.V0));
            /* sw v0, 0x10(s0) */
            c.V0 = (m as PSMemory)!.ReadU8(c.V1 + 0x34);
            /* lbu v0, 0x34(v1) */
            c.V0 = (uint)(c.V0 & 0xEF);
            /* andi v0, v0, 0xef */
            (m as PSMemory)!.WriteU8(c.V1 + 0x34, (byte)(c.V0));
            /* sb v0, 0x34(v1) */
            (m as PSMemory)!.WriteU32(c.GP + 0x5D4, (uint)(c.S3));
            /* sw s3, 0x5d4(gp) */
        }
        // The result of func_8005A898 is kept at S0+0x14. Zero gives next mode 4; otherwise the
        // next mode stays 3.
        c.A0 = (m as PSMemory)!.ReadU32(c.S0 + 0x10);
        /* lw a0, 0x10(s0) */
        c.RA = (uint)(0x8005A4A0);
        /* jal 0x8005A898 */
        func_8005A898(c, m);
        (m as PSMemory)!.WriteU32(c.S0 + 0x14, (uint)(c.V0));
        /* sw v0, 0x14(s0) */
        if (c.V0 != 0) goto L27;
        c.V0 = (uint)(4);
        /* li v0, 4 */
        (m as PSMemory)!.WriteU32(c.GP + 0x5D0, (uint)(c.V0));
        /* sw v0, 0x5d0(gp) */
        goto L27;
        L_8005A4B8:
        c.V0 = (uint)(5);
        /* li v0, 5 */
        (m as PSMemory)!.WriteU32(c.GP + 0x5D0, (uint)(c.V0));
        /* sw v0, 0x5d0(gp) */
        goto L27;
        // Falls into the next-mode-3 ending after the call.
        L_8005A4C8:
        c.RA = (uint)(0x8005A4D0);
        /* jal 0x800128D0 */
        Dispatcher.Call(c, m, 0x800128D0);
        L_8005A4D0:
        c.V0 = (uint)(3);
        /* li v0, 3 */
        (m as PSMemory)!.WriteU32(c.GP + 0x5D0, (uint)(c.V0));
        /* sw v0, 0x5d0(gp) */
        goto L27;
        L_8005A4E0:
        Interrupts.Poll(c, m);
        c.RA = (uint)(0x8005A4E8);
        /* jal 0x8009BBFC */
        func_8009BBFC(c, m);
        c.A0 = (uint)(3);
        /* li a0, 3 */
        c.RA = (uint)(0x8005A4F0);
        /* jal 0x8009B84C */
        func_8009B84C(c, m);
        goto L27;
        // GP+0xF8 makes this mode alternate. While the flag is zero, it is set to S3 and the
        // L_8005A4E0 path runs; once set, the L_8005A514 path runs until that path clears it.
        L_8005A4F8:
        c.V0 = (m as PSMemory)!.ReadU32(c.GP + 0xF8);
        /* lw v0, 0xf8(gp) */
        if (c.V0 == 0) {
            (m as PSMemory)!.WriteU32(c.GP + 0xF8, (uint)(c.S3));
            /* sw s3, 0xf8(gp) */
            goto L_8005A4E0;
        }
        L_8005A514:
        c.RA = (uint)(0x8005A51C);
        /* jal 0x80011590 */
        Dispatcher.Call(c, m, 0x80011590);
        c.V0 = (m as PSMemory)!.ReadU32(c.GP + 0xFC);
        /* lw v0, 0xfc(gp) */
        if (c.V0 == c.S3) {
            c.RA = (uint)(0x8005A534);
            /* jal 0x80069B8C */
            func_80069B8C(c, m);
            (m as PSMemory)!.WriteU32(c.GP + 0xFC, (uint)(0));
            /* sw zero, 0xfc(gp) */
            (m as PSMemory)!.WriteU32(c.GP + 0xF8, (uint)(0));
            /* sw zero, 0xf8(gp) */
        }
        // Every normal path ends here. The next mode becomes the mode word before func_80059EAC
        // runs, so that routine sees the new mode.
        L27:
        c.V0 = (m as PSMemory)!.ReadU32(c.GP + 0x5D0);
        /* lw v0, 0x5d0(gp) */
        (m as PSMemory)!.WriteU32(c.S2 - 0x119C, (uint)(c.V0));
        /* sw v0, -0x119c(s2) */
        func_80059EAC(c, m);
    }
    /// <summary>
    /// A separate entry that stores V1 into S5+4, the word later read as func_800795E0's argument,
    /// then continues in func_8005A040.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005A030(CpuContext c, IMemory m) {
        (m as PSMemory)!.WriteU32(c.S5 + 0x4, (uint)(c.V1));
        /* sw v1, 0x4(s5) */
        func_8005A040(c, m);
    }
}
