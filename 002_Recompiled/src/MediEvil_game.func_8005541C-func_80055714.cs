/*
 * Prepares a run of 40-byte records as screen-aligned quads on emulated PlayStation hardware.
 * func_8005541C is the loop head: it puts each record's point through the GTE perspective
 * transform, culls it by depth, derives a base half-width and half-height by dividing by that
 * depth, and picks a next step from a word table at T7 indexed by the type byte at S4. The other
 * four methods read the screen position and depth that func_8005541C left at SP+24 and SP+32, and
 * they call back into it, so each one finishes a record. Each finishing method scales the
 * half-sizes its own way, writes four corners and a table link into the record, and advances T0,
 * S6, T1, T2 and S2 by 40. It then either re-enters func_8005541C while S5 is nonzero or restores
 * the callee-saved registers from the 80-byte frame at SP. All state travels in CpuContext
 * registers and that stack frame, so the frame and pointer registers must be set up before the
 * first call.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

public static partial class MediEvil_game {
    /// <summary>
    /// Handles one record per pass. The stage variable lets a table entry that lands inside this
    /// method resume at the matching step: stage n skips every block below n. A record goes to
    /// func_80055904 instead if its word at T0 is zero, if its depth is below 111, or if its depth
    /// is not below the halfword at 0x1f80008E.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005541C(CpuContext c, IMemory m) {
        PSMemory ps = (PSMemory)m;
        int stage = 0;
        while (true) {
            if (stage <= 0) {
                c.V0 = ps.ReadU32(c.T0 + 0);
                if (c.V0 == 0) {
                    func_80055904(c, m);
                    return;
                }
            }
            if (stage <= 1) {
                // Builds a three-halfword vector at SP+16 from sign-extended halfwords. The first
                // comes from S6+2, the other two from 26 and 22 bytes before T0.
                c.V0 = (uint)(short)ps.ReadU16(c.S6 + 2);
                ps.WriteU16(c.SP + 16, (ushort)c.V0);
                c.V0 = (uint)(short)ps.ReadU16(c.T0 - 26);
                ps.WriteU16(c.SP + 18, (ushort)c.V0);
                c.V0 = (uint)(short)ps.ReadU16(c.T0 - 22);
                ps.WriteU16(c.SP + 20, (ushort)c.V0);
                c.V0 = c.SP + 16;
                c.V0 = ps.ReadU32(c.V0 + 0);
                // The two word reads load the vector into GTE data registers 0 and 1, where Rtps
                // takes its input.
                Gte.Write(0, c.V0);
                c.V0 = c.SP + 16;
                c.V0 = ps.ReadU32(c.V0 + 4);
                Gte.Write(1, c.V0);
                // After Rtps, register 19 is stored at SP+32. That depth drives the culling here
                // and the table index and fade ramp in the finishing methods.
                Gte.Rtps(12,false);
                c.V0 = c.SP + 32;
                ps.WriteU32(c.V0 + 0, Gte.Read(19));
                c.V1 = ps.ReadU32(c.SP + 32);
                // A depth of 110 goes to func_80055904, while a depth of 111 continues.
                c.V0 = (int)c.V1 < 111 ? 1u : 0u;
                if (c.V0 != 0) {
                    func_80055904(c, m);
                    return;
                }
            }
            if (stage <= 2) {
                c.V0 = 0x1f800000u;
                c.V0 = ps.ReadU16(c.V0 + 142);
                // V1 still holds the depth and must be strictly below the halfword at offset 142,
                // so an equal value is culled too.
                c.V0 = (int)c.V1 < (int)c.V0 ? 1u : 0u;
                if (c.V0 == 0) {
                    func_80055904(c, m);
                    return;
                }
            }
            if (stage <= 3) {
                // The base half-width is the word at SP+36 divided by the depth, and the base
                // half-height is FP divided by it, both signed. For example, 4400/220 gives 20. A
                // zero divisor leaves LO unchanged, and 0x80000000 divided by -1 gives 0x80000000,
                // as the MIPS hardware does.
                c.T8 = ps.ReadU32(c.SP + 36);
                if (c.V1 != 0) {
                    if (((int)c.T8 == unchecked((int)(0x80000000u))
                        && c.V1 == unchecked((uint)(-1)))) {
                        c.LO = 0x80000000u;
                        c.HI = 0;
                    }
                    else {
                        c.LO = (uint)((int)c.T8 / (int)c.V1);
                        c.HI = (uint)((int)c.T8 % (int)c.V1);
                    }
                }
                c.A3 = c.LO;
                if (c.V1 != 0) {
                    if (((int)c.FP == unchecked((int)(0x80000000u))
                        && c.V1 == unchecked((uint)(-1)))) {
                        c.LO = 0x80000000u;
                        c.HI = 0;
                    }
                    else {
                        c.LO = (uint)((int)c.FP / (int)c.V1);
                        c.HI = (uint)((int)c.FP % (int)c.V1);
                    }
                }
                c.A1 = c.LO;
                c.V0 = c.SP + 24;
                // Register 14 holds the projected screen position. Its halves at SP+24 and SP+26
                // become the quad centre x and y.
                ps.WriteU32(c.V0 + 0, Gte.Read(14));
                // Type bytes of 15 or more go straight to func_80055860, with V0 already holding
                // the byte times 4.
                c.V1 = ps.ReadU8(c.S4 + 0);
                c.V0 = c.V1 < 15 ? 1u : 0u;
                if (c.V0 == 0) {
                    c.V0 = c.V1 << 2;
                    func_80055860(c, m);
                    return;
                }
                c.V0 = c.V1 << 2;
            }
            // Reads the word at T7 + type*4. Entries equal to one of this method's own step
            // addresses (0x8005541C, 0x8005542C, 0x80055484, 0x8005549C, 0x800554D8) restart the
            // loop at stages 0 to 4. Stage 4 skips every block and comes straight back to this
            // lookup.
            c.V0 = c.V0 + c.T7;
            c.V0 = ps.ReadU32(c.V0 + 0);
            switch (c.V0) {
                case 2147832860: stage = 0; continue;
                case 2147832876: stage = 1; continue;
                case 2147832964: stage = 2; continue;
                case 2147832988: stage = 3; continue;
                case 2147833048: stage = 4; continue;
            }
            break;
        }
        // Reached only when the table word matched no local stage. The callee continues with the
        // same registers.
        Dispatcher.Call(c, m, c.V0);
    }
    /// <summary>
    /// Fades the colour with distance and shrinks the quad as the value at T0 grows relative to h,
    /// the halfword at S1+30.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800554EC(CpuContext c, IMemory m) {
        PSMemory ps = (PSMemory)m;
        // The word at T3 goes into GTE register 6, the colour that Dpcs will depth-cue.
        Gte.Write(6, ps.ReadU32(c.T3 + 0));
        c.A2 = ps.ReadU32(c.T0 + 0);
        c.A0 = ps.ReadU32(c.SP + 32);
        // The fade amount depends on A2, the word at T0. Depths of 366 and above use the full
        // A2<<8, while nearer depths ramp it by (depth-110)/256. For example, A2=4 at depth 238
        // gives (1024*128)>>8 = 512, so IR0 = T4-512.
        c.V0 = (int)c.A0 < 366 ? 1u : 0u;
        if (c.V0 == 0) {
            c.V1 = c.A2 << 8;
        }
        else {
            c.V1 = c.A2 << 8;
            c.V0 = c.A0 - 110;
            {
                long product = (long)((int)c.V1) * (long)((int)c.V0);
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.T8 = c.LO;
            c.V1 = (uint)((int)c.T8 >> 8);
        }
        c.V0 = c.T4 - c.V1;
        // Register 8 receives the cue factor. Dpcs applies it, and the result is read back from
        // register 22 below.
        Gte.Write(8, c.V0);
        Gte.Dpcs(12, false);
        // The shift is (3*h - 2*A2) >> 5, computed unsigned, and only its low 5 bits are used as
        // the shift count. For example, h=100 and A2=22 give 256>>5 = 8, so a half-width of 512
        // becomes 2.
        c.V1 = ps.ReadU16(c.S1 + 30);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.A2 << 1;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 >> 5;
        c.A3 = (uint)((int)c.A3 >> (int)(c.V0 & 31));
        // Both half-sizes are floored at 1, so a distant quad keeps a nonzero extent.
        if ((int)c.A3 <= 0) {
            c.A3 = 1;
        }
        c.A1 = (uint)((int)c.A1 >> (int)(c.V0 & 31));
        if ((int)c.A1 <= 0) {
            c.A1 = 1;
        }
        c.V0 = Gte.Read(22);
        // Stores the depth-cued colour from register 22 at T2.
        ps.WriteU32(c.T2 + 0, c.V0);
        // Corners and the link are written only when the word 22 bytes before T1 has bits above
        // its low byte. Otherwise the record is left untouched and the loop moves on.
        c.V0 = ps.ReadU32(c.T1 - 22);
        c.V1 = 0xffffff00u;
        c.V0 = c.V0 & c.V1;
        if (c.V0 != 0) {
            // Corners sit 8 bytes apart as x,y pairs. (x-w,y-h) goes at T1-18, (x+w,y-h) at T1-10,
            // (x-w,y+h) at T1-2 and (x+w,y+h) at T1+6. Here x and y come from SP+24 and SP+26, and
            // w and h are A3 and A1.
            c.V0 = ps.ReadU16(c.SP + 24);
            c.V0 = c.V0 - c.A3;
            ps.WriteU16(c.T1 - 18, (ushort)c.V0);
            ps.WriteU16(c.T1 - 2, (ushort)c.V0);
            c.V0 = ps.ReadU16(c.SP + 24);
            c.V0 = c.V0 + c.A3;
            ps.WriteU16(c.T1 - 10, (ushort)c.V0);
            ps.WriteU16(c.T1 + 6, (ushort)c.V0);
            c.V0 = ps.ReadU16(c.SP + 26);
            c.V0 = c.V0 - c.A1;
            ps.WriteU16(c.T1 - 16, (ushort)c.V0);
            ps.WriteU16(c.T1 - 8, (ushort)c.V0);
            c.V0 = ps.ReadU16(c.SP + 26);
            c.V0 = c.V0 + c.A1;
            ps.WriteU16(c.T1 + 8, (ushort)c.V0);
            ps.WriteU16(c.T1 + 0, (ushort)c.V0);
            // Depth*4 indexes the word table whose base is stored at 0x1f80009C. The word at S2
            // keeps its T6 bits and takes the slot's T5 bits, and the slot keeps its T6 bits and
            // takes the T5 bits of the address in S2. The slot's old value must be read before it
            // is overwritten.
            c.A0 = ps.ReadU32(c.SP + 32);
            c.V0 = 0x1f800000u;
            c.V0 = ps.ReadU32(c.V0 + 156);
            c.V1 = ps.ReadU32(c.S2 + 0);
            c.A0 = c.A0 << 2;
            c.A0 = c.A0 + c.V0;
            c.V0 = ps.ReadU32(c.A0 + 0);
            c.V1 = c.V1 & c.T6;
            c.V0 = c.V0 & c.T5;
            c.V1 = c.V1 | c.V0;
            ps.WriteU32(c.S2 + 0, c.V1);
            c.V0 = ps.ReadU32(c.A0 + 0);
            c.V1 = c.S2 & c.T5;
            c.V0 = c.V0 & c.T6;
            c.V0 = c.V0 | c.V1;
            ps.WriteU32(c.A0 + 0, c.V0);
        }
        // Moves every per-record pointer on by the 40-byte stride. All five must advance together,
        // or the next pass would mix fields of different records.
        c.T0 = c.T0 + 40;
        c.S6 = c.S6 + 40;
        c.T1 = c.T1 + 40;
        c.T2 = c.T2 + 40;
        c.S2 = c.S2 + 40;
        // S5 is tested before the decrement: a nonzero value starts the next record, and zero ends
        // the run.
        c.V0 = c.S5;
        if (c.V0 != 0) {
            c.S5 = c.S5 - 1;
            func_8005541C(c, m);
            return;
        }
        c.S5 = c.S5 - 1;
        // Restores RA, FP and S0-S7 from SP+40 to SP+76 and releases the 80-byte frame. Those
        // slots must hold the values to return with.
        c.RA = ps.ReadU32(c.SP + 76);
        c.FP = ps.ReadU32(c.SP + 72);
        c.S7 = ps.ReadU32(c.SP + 68);
        c.S6 = ps.ReadU32(c.SP + 64);
        c.S5 = ps.ReadU32(c.SP + 60);
        c.S4 = ps.ReadU32(c.SP + 56);
        c.S3 = ps.ReadU32(c.SP + 52);
        c.S2 = ps.ReadU32(c.SP + 48);
        c.S1 = ps.ReadU32(c.SP + 44);
        c.S0 = ps.ReadU32(c.SP + 40);
        c.SP = c.SP + 80;
    }
    /// <summary>
    /// Finishes a record without any GTE colour work, and the word at T2 is left unwritten. It
    /// sizes the quad with the same (3h-2v)&gt;&gt;5 shift as func_800554EC, reading v directly
    /// from T0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80055574(CpuContext c, IMemory m) {
        PSMemory ps = (PSMemory)m;
        c.V0 = ps.ReadU32(c.S4 + 8);
        // This write replaces the header word tested below, so whether corners get written depends
        // on the word at S4+8.
        ps.WriteU32(c.T1 - 22, c.V0);
        c.A0 = ps.ReadU16(c.S1 + 30);
        c.V0 = ps.ReadU32(c.T0 + 0);
        c.V1 = c.A0 << 1;
        c.V1 = c.V1 + c.A0;
        c.V0 = c.V0 << 1;
        c.V1 = c.V1 - c.V0;
        c.V1 = c.V1 >> 5;
        c.A3 = (uint)((int)c.A3 >> (int)(c.V1 & 31));
        // Uses the same floor of 1 as func_800554EC.
        if ((int)c.A3 <= 0) {
            c.A3 = 1;
        }
        c.A1 = (uint)((int)c.A1 >> (int)(c.V1 & 31));
        if ((int)c.A1 <= 0) {
            c.A1 = 1;
        }
        c.V0 = ps.ReadU32(c.T1 - 22);
        c.V1 = 0xffffff00u;
        c.V0 = c.V0 & c.V1;
        if (c.V0 != 0) {
            c.V0 = ps.ReadU16(c.SP + 24);
            c.V0 = c.V0 - c.A3;
            ps.WriteU16(c.T1 - 18, (ushort)c.V0);
            ps.WriteU16(c.T1 - 2, (ushort)c.V0);
            c.V0 = ps.ReadU16(c.SP + 24);
            c.V0 = c.V0 + c.A3;
            ps.WriteU16(c.T1 - 10, (ushort)c.V0);
            ps.WriteU16(c.T1 + 6, (ushort)c.V0);
            c.V0 = ps.ReadU16(c.SP + 26);
            c.V0 = c.V0 - c.A1;
            ps.WriteU16(c.T1 - 16, (ushort)c.V0);
            ps.WriteU16(c.T1 - 8, (ushort)c.V0);
            c.V0 = ps.ReadU16(c.SP + 26);
            c.V0 = c.V0 + c.A1;
            ps.WriteU16(c.T1 + 8, (ushort)c.V0);
            ps.WriteU16(c.T1 + 0, (ushort)c.V0);
            c.A0 = ps.ReadU32(c.SP + 32);
            c.V0 = 0x1f800000u;
            c.V0 = ps.ReadU32(c.V0 + 156);
            c.V1 = ps.ReadU32(c.S2 + 0);
            c.A0 = c.A0 << 2;
            c.A0 = c.A0 + c.V0;
            c.V0 = ps.ReadU32(c.A0 + 0);
            c.V1 = c.V1 & c.T6;
            c.V0 = c.V0 & c.T5;
            c.V1 = c.V1 | c.V0;
            ps.WriteU32(c.S2 + 0, c.V1);
            c.V0 = ps.ReadU32(c.A0 + 0);
            c.V1 = c.S2 & c.T5;
            c.V0 = c.V0 & c.T6;
            c.V0 = c.V0 | c.V1;
            ps.WriteU32(c.A0 + 0, c.V0);
        }
        // Shares the advance, continue and restore tail with the other finishing methods.
        c.T0 = c.T0 + 40;
        c.S6 = c.S6 + 40;
        c.T1 = c.T1 + 40;
        c.T2 = c.T2 + 40;
        c.S2 = c.S2 + 40;
        c.V0 = c.S5;
        if (c.V0 != 0) {
            c.S5 = c.S5 - 1;
            func_8005541C(c, m);
            return;
        }
        c.S5 = c.S5 - 1;
        c.RA = ps.ReadU32(c.SP + 76);
        c.FP = ps.ReadU32(c.SP + 72);
        c.S7 = ps.ReadU32(c.SP + 68);
        c.S6 = ps.ReadU32(c.SP + 64);
        c.S5 = ps.ReadU32(c.SP + 60);
        c.S4 = ps.ReadU32(c.SP + 56);
        c.S3 = ps.ReadU32(c.SP + 52);
        c.S2 = ps.ReadU32(c.SP + 48);
        c.S1 = ps.ReadU32(c.SP + 44);
        c.S0 = ps.ReadU32(c.SP + 40);
        c.SP = c.SP + 80;
    }
    /// <summary>
    /// Fades with a gentler ramp (A2&lt;&lt;5) and sizes the quad by the type byte at S4. Types 1
    /// and 2 scale both half-sizes by the ratio of h-A2 to h, with a floor of 6. Any other type
    /// widens both half-sizes by (h-A2)/4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800555C0(CpuContext c, IMemory m) {
        PSMemory ps = (PSMemory)m;
        Gte.Write(6, ps.ReadU32(c.T3 + 0));
        c.A2 = ps.ReadU32(c.T0 + 0);
        c.A0 = ps.ReadU32(c.SP + 32);
        c.V0 = (int)c.A0 < 366 ? 1u : 0u;
        if (c.V0 == 0) {
            c.V1 = c.A2 << 5;
        }
        else {
            // For example, A2=8 at depth 238 gives (256*128)>>8 = 128.
            c.V1 = c.A2 << 5;
            c.V0 = c.A0 - 110;
            {
                long product = (long)((int)c.V1) * (long)((int)c.V0);
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.T8 = c.LO;
            c.V1 = (uint)((int)c.T8 >> 8);
        }
        c.V0 = c.T4 - c.V1;
        Gte.Write(8, c.V0);
        Gte.Dpcs(12, false);
        // Subtracting 1 and comparing unsigned below 2 is true only for 1 and 2. Type 0 wraps to a
        // large value and takes the first branch.
        c.V0 = ps.ReadU8(c.S4 + 0);
        c.V0 = c.V0 - 1;
        c.V0 = c.V0 < 2u ? 1u : 0u;
        if (c.V0 == 0) {
            // For example, h=100 and A2=20 add 80>>2 = 20 to both half-sizes.
            c.A0 = 6;
            c.V0 = ps.ReadU16(c.S1 + 30);
            c.V0 = c.V0 - c.A2;
            c.A2 = c.V0 >> 2;
            c.A3 = c.A3 + c.A2;
            c.A1 = c.A1 + c.A2;
        }
        else {
            c.A0 = 6;
            // The ratio r is ((h-A2)<<9)/h, computed unsigned. With h=0 no division happens, and
            // LO keeps its earlier product.
            c.V1 = ps.ReadU16(c.S1 + 30);
            c.V0 = c.V1 - c.A2;
            c.V0 = c.V0 << 9;
            if (c.V1 != 0) {
                c.LO = c.V0 / c.V1;
                c.HI = c.V0 % c.V1;
            }
            c.A2 = c.LO;
            {
                // For example, h=256 and A2=64 give r=384. A half-width of 10 then becomes
                // (384*10)>>7 = 30, and a half-height of 2 becomes 768>>7 = 6.
                long product = (long)((int)c.A2) * (long)((int)c.A3);
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.V1 = c.LO;
            c.V1 = (uint)((int)c.V1 >> 7);
            // A0 and V1 start at 6 and are replaced only by a scaled value of 6 or more, which
            // gives both half-sizes a floor of 6.
            c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
            if (c.V0 != 0) {
                {
                    long product = (long)((int)c.A2) * (long)((int)c.A1);
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
            }
            else {
                {
                    long product = (long)((int)c.A2) * (long)((int)c.A1);
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                c.A0 = c.V1;
            }
            c.V1 = 6;
            c.T8 = c.LO;
            c.A2 = (uint)((int)c.T8 >> 7);
            c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0) {
                c.A3 = c.A0;
            }
            else {
                c.A3 = c.A0;
                c.V1 = c.A2;
            }
            c.A1 = c.V1;
        }
        // From here the method matches func_800554EC: it stores the colour at T2, writes the
        // corners and table link if the header allows, then advances or returns.
        c.V0 = Gte.Read(22);
        ps.WriteU32(c.T2 + 0, c.V0);
        c.V0 = ps.ReadU32(c.T1 - 22);
        c.V1 = 0xffffff00u;
        c.V0 = c.V0 & c.V1;
        if (c.V0 != 0) {
            c.V0 = ps.ReadU16(c.SP + 24);
            c.V0 = c.V0 - c.A3;
            ps.WriteU16(c.T1 - 18, (ushort)c.V0);
            ps.WriteU16(c.T1 - 2, (ushort)c.V0);
            c.V0 = ps.ReadU16(c.SP + 24);
            c.V0 = c.V0 + c.A3;
            ps.WriteU16(c.T1 - 10, (ushort)c.V0);
            ps.WriteU16(c.T1 + 6, (ushort)c.V0);
            c.V0 = ps.ReadU16(c.SP + 26);
            c.V0 = c.V0 - c.A1;
            ps.WriteU16(c.T1 - 16, (ushort)c.V0);
            ps.WriteU16(c.T1 - 8, (ushort)c.V0);
            c.V0 = ps.ReadU16(c.SP + 26);
            c.V0 = c.V0 + c.A1;
            ps.WriteU16(c.T1 + 8, (ushort)c.V0);
            ps.WriteU16(c.T1 + 0, (ushort)c.V0);
            c.A0 = ps.ReadU32(c.SP + 32);
            c.V0 = 0x1f800000u;
            c.V0 = ps.ReadU32(c.V0 + 156);
            c.V1 = ps.ReadU32(c.S2 + 0);
            c.A0 = c.A0 << 2;
            c.A0 = c.A0 + c.V0;
            c.V0 = ps.ReadU32(c.A0 + 0);
            c.V1 = c.V1 & c.T6;
            c.V0 = c.V0 & c.T5;
            c.V1 = c.V1 | c.V0;
            ps.WriteU32(c.S2 + 0, c.V1);
            c.V0 = ps.ReadU32(c.A0 + 0);
            c.V1 = c.S2 & c.T5;
            c.V0 = c.V0 & c.T6;
            c.V0 = c.V0 | c.V1;
            ps.WriteU32(c.A0 + 0, c.V0);
        }
        c.T0 = c.T0 + 40;
        c.S6 = c.S6 + 40;
        c.T1 = c.T1 + 40;
        c.T2 = c.T2 + 40;
        c.S2 = c.S2 + 40;
        c.V0 = c.S5;
        if (c.V0 != 0) {
            c.S5 = c.S5 - 1;
            func_8005541C(c, m);
            return;
        }
        c.S5 = c.S5 - 1;
        c.RA = ps.ReadU32(c.SP + 76);
        c.FP = ps.ReadU32(c.SP + 72);
        c.S7 = ps.ReadU32(c.SP + 68);
        c.S6 = ps.ReadU32(c.SP + 64);
        c.S5 = ps.ReadU32(c.SP + 60);
        c.S4 = ps.ReadU32(c.SP + 56);
        c.S3 = ps.ReadU32(c.SP + 52);
        c.S2 = ps.ReadU32(c.SP + 48);
        c.S1 = ps.ReadU32(c.SP + 44);
        c.S0 = ps.ReadU32(c.SP + 40);
        c.SP = c.SP + 80;
    }
    /// <summary>
    /// Fades like func_800554EC and multiplies both half-sizes by ((h - A2) &gt;&gt; 3) + 1. For
    /// example, h=100 and A2=20 give 80&gt;&gt;3 + 1 = 11, which turns a half-width of 3 into 33.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005569C(CpuContext c, IMemory m) {
        PSMemory ps = (PSMemory)m;
        Gte.Write(6, ps.ReadU32(c.T3 + 0));
        c.A2 = ps.ReadU32(c.T0 + 0);
        c.A0 = ps.ReadU32(c.SP + 32);
        c.V0 = (int)c.A0 < 366 ? 1u : 0u;
        if (c.V0 == 0) {
            c.V1 = c.A2 << 8;
        }
        else {
            c.V1 = c.A2 << 8;
            c.V0 = c.A0 - 110;
            {
                long product = (long)((int)c.V1) * (long)((int)c.V0);
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.T8 = c.LO;
            c.V1 = (uint)((int)c.T8 >> 8);
        }
        c.V0 = c.T4 - c.V1;
        Gte.Write(8, c.V0);
        Gte.Dpcs(12, false);
        c.V0 = ps.ReadU16(c.S1 + 30);
        // The subtraction is unsigned, so the factor equals 1 only while h-A2 is below 8.
        c.V0 = c.V0 - c.A2;
        c.V0 = c.V0 >> 3;
        c.A2 = c.V0 + 1;
        {
            long product = (long)((int)c.A3) * (long)((int)c.A2);
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
        }
        c.A3 = c.LO;
        {
            long product = (long)((int)c.A1) * (long)((int)c.A2);
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
        }
        c.A1 = c.LO;
        // Uses the same colour store, corner write, table link and loop tail as the other
        // finishing methods.
        c.V0 = Gte.Read(22);
        ps.WriteU32(c.T2 + 0, c.V0);
        c.V0 = ps.ReadU32(c.T1 - 22);
        c.V1 = 0xffffff00u;
        c.V0 = c.V0 & c.V1;
        if (c.V0 != 0) {
            c.V0 = ps.ReadU16(c.SP + 24);
            c.V0 = c.V0 - c.A3;
            ps.WriteU16(c.T1 - 18, (ushort)c.V0);
            ps.WriteU16(c.T1 - 2, (ushort)c.V0);
            c.V0 = ps.ReadU16(c.SP + 24);
            c.V0 = c.V0 + c.A3;
            ps.WriteU16(c.T1 - 10, (ushort)c.V0);
            ps.WriteU16(c.T1 + 6, (ushort)c.V0);
            c.V0 = ps.ReadU16(c.SP + 26);
            c.V0 = c.V0 - c.A1;
            ps.WriteU16(c.T1 - 16, (ushort)c.V0);
            ps.WriteU16(c.T1 - 8, (ushort)c.V0);
            c.V0 = ps.ReadU16(c.SP + 26);
            c.V0 = c.V0 + c.A1;
            ps.WriteU16(c.T1 + 8, (ushort)c.V0);
            ps.WriteU16(c.T1 + 0, (ushort)c.V0);
            c.A0 = ps.ReadU32(c.SP + 32);
            c.V0 = 0x1f800000u;
            c.V0 = ps.ReadU32(c.V0 + 156);
            c.V1 = ps.ReadU32(c.S2 + 0);
            c.A0 = c.A0 << 2;
            c.A0 = c.A0 + c.V0;
            c.V0 = ps.ReadU32(c.A0 + 0);
            c.V1 = c.V1 & c.T6;
            c.V0 = c.V0 & c.T5;
            c.V1 = c.V1 | c.V0;
            ps.WriteU32(c.S2 + 0, c.V1);
            c.V0 = ps.ReadU32(c.A0 + 0);
            c.V1 = c.S2 & c.T5;
            c.V0 = c.V0 & c.T6;
            c.V0 = c.V0 | c.V1;
            ps.WriteU32(c.A0 + 0, c.V0);
        }
        c.T0 = c.T0 + 40;
        c.S6 = c.S6 + 40;
        c.T1 = c.T1 + 40;
        c.T2 = c.T2 + 40;
        c.S2 = c.S2 + 40;
        c.V0 = c.S5;
        if (c.V0 != 0) {
            c.S5 = c.S5 - 1;
            func_8005541C(c, m);
            return;
        }
        c.S5 = c.S5 - 1;
        c.RA = ps.ReadU32(c.SP + 76);
        c.FP = ps.ReadU32(c.SP + 72);
        c.S7 = ps.ReadU32(c.SP + 68);
        c.S6 = ps.ReadU32(c.SP + 64);
        c.S5 = ps.ReadU32(c.SP + 60);
        c.S4 = ps.ReadU32(c.SP + 56);
        c.S3 = ps.ReadU32(c.SP + 52);
        c.S2 = ps.ReadU32(c.SP + 48);
        c.S1 = ps.ReadU32(c.SP + 44);
        c.S0 = ps.ReadU32(c.SP + 40);
        c.SP = c.SP + 80;
    }
    /// <summary>
    /// Fades with a shift of 7 and grows or shrinks both half-sizes by half the signed difference h
    /// - A2. Each result is floored at 0 rather than 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80055714(CpuContext c, IMemory m) {
        PSMemory ps = (PSMemory)m;
        Gte.Write(6, ps.ReadU32(c.T3 + 0));
        c.A2 = ps.ReadU32(c.T0 + 0);
        c.A0 = ps.ReadU32(c.SP + 32);
        c.V0 = (int)c.A0 < 366 ? 1u : 0u;
        if (c.V0 == 0) {
            c.V1 = c.A2 << 7;
        }
        else {
            c.V1 = c.A2 << 7;
            c.V0 = c.A0 - 110;
            {
                long product = (long)((int)c.V1) * (long)((int)c.V0);
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.T8 = c.LO;
            c.V1 = (uint)((int)c.T8 >> 8);
        }
        c.V0 = c.T4 - c.V1;
        Gte.Write(8, c.V0);
        Gte.Dpcs(12, false);
        c.V0 = ps.ReadU16(c.S1 + 30);
        c.V0 = c.V0 - c.A2;
        // Shifting left 15 and then arithmetically right 16 yields half of h-A2 as a signed value.
        // For example, h=100 and A2=40 give 30, and h=10 and A2=30 give -10.
        c.V0 = c.V0 << 15;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = c.A3 + c.V0;
        // A negative sum is clamped to 0, so opposite corners can meet at the centre but never
        // swap sides.
        if ((int)c.V1 < 0) {
            c.V1 = 0;
        }
        c.V0 = c.A1 + c.V0;
        if ((int)c.V0 >= 0) {
            c.A3 = c.V1;
        }
        else {
            c.A3 = c.V1;
            c.V0 = 0;
        }
        c.A1 = c.V0;
        // Uses the same colour store, corner write and table link as the other finishing methods.
        c.V0 = Gte.Read(22);
        ps.WriteU32(c.T2 + 0, c.V0);
        c.V0 = ps.ReadU32(c.T1 - 22);
        c.V1 = 0xffffff00u;
        c.V0 = c.V0 & c.V1;
        if (c.V0 != 0) {
            c.V0 = ps.ReadU16(c.SP + 24);
            c.V0 = c.V0 - c.A3;
            ps.WriteU16(c.T1 - 18, (ushort)c.V0);
            ps.WriteU16(c.T1 - 2, (ushort)c.V0);
            c.V0 = ps.ReadU16(c.SP + 24);
            c.V0 = c.V0 + c.A3;
            ps.WriteU16(c.T1 - 10, (ushort)c.V0);
            ps.WriteU16(c.T1 + 6, (ushort)c.V0);
            c.V0 = ps.ReadU16(c.SP + 26);
            c.V0 = c.V0 - c.A1;
            ps.WriteU16(c.T1 - 16, (ushort)c.V0);
            ps.WriteU16(c.T1 - 8, (ushort)c.V0);
            c.V0 = ps.ReadU16(c.SP + 26);
            c.V0 = c.V0 + c.A1;
            ps.WriteU16(c.T1 + 8, (ushort)c.V0);
            ps.WriteU16(c.T1 + 0, (ushort)c.V0);
            c.A0 = ps.ReadU32(c.SP + 32);
            c.V0 = 0x1f800000u;
            c.V0 = ps.ReadU32(c.V0 + 156);
            c.V1 = ps.ReadU32(c.S2 + 0);
            c.A0 = c.A0 << 2;
            c.A0 = c.A0 + c.V0;
            c.V0 = ps.ReadU32(c.A0 + 0);
            c.V1 = c.V1 & c.T6;
            c.V0 = c.V0 & c.T5;
            c.V1 = c.V1 | c.V0;
            ps.WriteU32(c.S2 + 0, c.V1);
            c.V0 = ps.ReadU32(c.A0 + 0);
            c.V1 = c.S2 & c.T5;
            c.V0 = c.V0 & c.T6;
            c.V0 = c.V0 | c.V1;
            ps.WriteU32(c.A0 + 0, c.V0);
        }
        // After the pointers advance, S5 decides between another pass through func_8005541C and
        // the frame restore below.
        c.T0 = c.T0 + 40;
        c.S6 = c.S6 + 40;
        c.T1 = c.T1 + 40;
        c.T2 = c.T2 + 40;
        c.S2 = c.S2 + 40;
        c.V0 = c.S5;
        if (c.V0 != 0) {
            c.S5 = c.S5 - 1;
            func_8005541C(c, m);
            return;
        }
        c.S5 = c.S5 - 1;
        c.RA = ps.ReadU32(c.SP + 76);
        c.FP = ps.ReadU32(c.SP + 72);
        c.S7 = ps.ReadU32(c.SP + 68);
        c.S6 = ps.ReadU32(c.SP + 64);
        c.S5 = ps.ReadU32(c.SP + 60);
        c.S4 = ps.ReadU32(c.SP + 56);
        c.S3 = ps.ReadU32(c.SP + 52);
        c.S2 = ps.ReadU32(c.SP + 48);
        c.S1 = ps.ReadU32(c.SP + 44);
        c.S0 = ps.ReadU32(c.SP + 40);
        c.SP = c.SP + 80;
    }
}
