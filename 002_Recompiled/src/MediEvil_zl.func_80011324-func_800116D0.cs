/*
 * Projects vertex batches for a run of 0x2C-byte records and builds linked 0x24-byte records from
 * a bit mask, working entirely through CpuContext registers and PSMemory. func_80011324 continues
 * a per-record loop. When a flag bit is set it derives a scale, loads matrix and translation words
 * into the Gte, and projects the record's vertices into an output table, first three at a time and
 * then one at a time. It then advances FP and either hands on to func_80010A70 or finishes and
 * restores the saved registers. func_80011590_zl and func_800115EC_zl repeat the tail of that path
 * as separate entry points, and func_800116D0 scans mask words and splices new records into a
 * chain until a slot budget runs out. State is shared through stack slots, the scratch words at
 * 0x1F800000 and the table block at 0x80021750.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_zl {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011324(CpuContext c, IMemory m) {
        var a = ((PSMemory)m);
        // Bit 0x8 of the stack word at SP+0xA8 gates the whole transform block; when it is clear,
        // execution drops straight to the trailing counter logic.
        c.T8 = a.ReadU32(c.SP + 0xA8);
        c.V0 = c.T8 & 0x8;
        if (c.V0 == 0) {
            c.V0 = 1;
        } else {
            c.V0 = 1;
            // The first halfword of the object whose pointer sits at SP+0x40 picks how the scale
            // is built; a value of 1 skips the depth projection and uses the word at +0x2C
            // directly.
            c.T9 = a.ReadU32(c.SP + 0x40);
            c.V1 = a.ReadU16(c.T9);
            if (c.V1 != c.V0) {
                // Projects the point at 0x800ED9C4 (XY word, then Z word) with a single Gte
                // transform and keeps data register 27 at SP+0x38.
                c.T8 = 0x800F0000;
                c.T8 = c.T8 - 0x263C;
                uint originXY = a.ReadU32(c.T8);
                Gte.Write(0, originXY);
                uint originZ = a.ReadU32(c.T8 + 0x4);
                Gte.Write(1, originZ);
                Gte.Rtps(12, false);
                c.V0 = c.SP + 0x38;
                uint originDepth = Gte.Read(27);
                a.WriteU32(c.V0, originDepth);
                c.T9 = a.ReadU32(c.SP + 0x40);
                c.V0 = a.ReadU32(c.SP + 0x38);
                c.V1 = a.ReadU32(c.T9 + 0x2C);
                // Scale is 0x1000 plus (word at +0x2C × that result) >> 12, a 4.12 fixed-point
                // product; for example 0x800 × 0x2000 = 0x1000000, which shifts to 0x1000, so S0 =
                // 0x2000. Only the low 32 bits in LO are shifted, and the shift is logical.
                long depthProduct = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)depthProduct;
                c.HI = (uint)(depthProduct >> 32);
                c.T8 = c.LO;
                c.V0 = c.T8 >> 12;
                c.S0 = c.V0 + 0x1000;
            } else {
                c.T8 = 0x800F0000;
                c.V0 = a.ReadU32(c.T9 + 0x2C);
                c.S0 = c.V0 + 0x1000;
            }
            // The same scale is stored at offsets 0, 8 and 0x10 from 0x800F39C4, the diagonal of a
            // 3×3 grid of 16-bit entries laid out six bytes per row. This happens before
            // func_800A4F4C is called with that grid in A0 and the pointer at 0x1F800034 in A1.
            c.T9 = 0x1F800000;
            c.V0 = 0x800F0000;
            c.A1 = a.ReadU32(c.T9 + 0x34);
            c.A0 = c.V0 + 0x39C4;
            a.WriteU16(c.V0 + 0x39C4, (ushort)c.S0);
            a.WriteU16(c.A0 + 0x8, (ushort)c.S0);
            a.WriteU16(c.A0 + 0x10, (ushort)c.S0);
            c.RA = 0x800113BC;
            MediEvil_game.func_800A4F4C(c, m);
            // FP points at the current 0x2C-byte record; the halfwords at [[FP+8]+8] and 0x38
            // bytes further are summed per axis to form the offsets.
            c.V0 = a.ReadU32(c.FP + 0x8);
            c.A0 = a.ReadU32(c.V0 + 0x8);
            c.V1 = (uint)(short)a.ReadU16(c.A0);
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 0x38);
            c.A1 = c.S0 - 0x1000;
            c.V1 = c.V1 + c.V0;
            // Each axis offset is -(sum × (S0 − 0x1000)) >> 13, shifted arithmetically and
            // truncated to 16 bits: a sum of 100 with S0 = 0x2000 gives -409600 >> 13 = -50. The
            // three results fill SP+0x10, +0x12 and +0x14.
            long offsetX = (long)(int)c.V1 * (long)(int)c.A1;
            c.LO = (uint)offsetX;
            c.HI = (uint)(offsetX >> 32);
            c.A2 = c.A0 + 0x38;
            c.V1 = c.LO;
            c.V0 = 0u - c.V1;
            c.V0 = (uint)((int)c.V0 >> 13);
            a.WriteU16(c.SP + 0x10, (ushort)c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 0x2);
            c.V1 = (uint)(short)a.ReadU16(c.A2 + 0x2);
            c.V0 = c.V0 + c.V1;
            long offsetY = (long)(int)c.V0 * (long)(int)c.A1;
            c.LO = (uint)offsetY;
            c.HI = (uint)(offsetY >> 32);
            c.V1 = c.LO;
            c.V0 = 0u - c.V1;
            c.V0 = (uint)((int)c.V0 >> 13);
            a.WriteU16(c.SP + 0x12, (ushort)c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 0x4);
            c.V1 = (uint)(short)a.ReadU16(c.A2 + 0x4);
            c.V0 = c.V0 + c.V1;
            long offsetZ = (long)(int)c.V0 * (long)(int)c.A1;
            c.LO = (uint)offsetZ;
            c.HI = (uint)(offsetZ >> 32);
            // func_800A4588 receives S5 in A0 and the offset vector at SP+0x10 as both A1 and A2.
            c.A0 = c.S5;
            c.A1 = c.SP + 0x10;
            c.A2 = c.A1;
            c.V1 = c.LO;
            c.V0 = 0u - c.V1;
            c.V0 = (uint)((int)c.V0 >> 13);
            a.WriteU16(c.SP + 0x14, (ushort)c.V0);
            c.RA = 0x8001144C;
            MediEvil_game.func_800A4588(c, m);
            // func_800A4880 takes the word at SP+0xA4 plus 0xA0 together with the same vector.
            // Afterwards the three words at SP+0x18..0x20 are added to the words at +0x14, +0x18
            // and +0x1C of the structure pointed to by 0x1F800034.
            c.A1 = c.SP + 0x10;
            c.T8 = a.ReadU32(c.SP + 0xA4);
            c.A2 = c.SP + 0x18;
            c.A0 = c.T8 + 0xA0;
            c.RA = 0x80011460;
            MediEvil_game.func_800A4880(c, m);
            c.T9 = 0x1F800000;
            c.A0 = a.ReadU32(c.T9 + 0x34);
            c.V1 = a.ReadU32(c.SP + 0x18);
            c.V0 = a.ReadU32(c.A0 + 0x14);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.A0 + 0x14, c.V0);
            c.V0 = a.ReadU32(c.A0 + 0x18);
            c.V1 = a.ReadU32(c.SP + 0x1C);
            c.T8 = c.T9;
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.A0 + 0x18, c.V0);
            c.V0 = a.ReadU32(c.A0 + 0x1C);
            c.V1 = a.ReadU32(c.SP + 0x20);
            c.T8 = c.T8 + 0x34;
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.A0 + 0x1C, c.V0);
            // The structure is then loaded into the Gte: its first five words go to control
            // registers 0–4 and the three just-updated words to 5–7, so the additions must come
            // before this load.
            c.T8 = a.ReadU32(c.T8);
            c.T4 = a.ReadU32(c.T8);
            c.T5 = a.ReadU32(c.T8 + 0x4);
            Gte.WriteControl(0, c.T4, 0x800114B4);
            Gte.WriteControl(1, c.T5, 0x800114B8);
            c.T4 = a.ReadU32(c.T8 + 0x8);
            c.T5 = a.ReadU32(c.T8 + 0xC);
            c.T6 = a.ReadU32(c.T8 + 0x10);
            Gte.WriteControl(2, c.T4, 0x800114C8);
            Gte.WriteControl(3, c.T5, 0x800114CC);
            Gte.WriteControl(4, c.T6, 0x800114D0);
            c.T9 = c.T9 + 0x34;
            c.T9 = a.ReadU32(c.T9);
            c.T4 = a.ReadU32(c.T9 + 0x14);
            c.T5 = a.ReadU32(c.T9 + 0x18);
            Gte.WriteControl(5, c.T4, 0x800114E8);
            c.T6 = a.ReadU32(c.T9 + 0x1C);
            Gte.WriteControl(6, c.T5, 0x800114F0);
            Gte.WriteControl(7, c.T6, 0x800114F4);
            c.A2 = c.S3;
            // Vertex count is the halfword at FP. Multiplying by 0xAAAAAAAB, keeping HI and
            // shifting right once divides by 3: for 10 vertices HI is 6, giving a triple count of
            // 3.
            c.V1 = a.ReadU16(c.FP);
            c.V0 = 0xAAAA0000;
            c.V0 = c.V0 | 0xAAAB;
            ulong tripleCount = (ulong)c.V1 * (ulong)c.V0;
            c.LO = (uint)tripleCount;
            c.HI = (uint)(tripleCount >> 32);
            // Output slots start at word (word at 0x80021750 + S4) of the table at 0x80021758. The
            // three write pointers begin 12, 8 and 4 bytes before it and are bumped before each
            // write, so the first triple lands in the first three slots.
            c.V0 = 0x80020000;
            c.A0 = c.V0 + 0x1750;
            c.V1 = a.ReadU32(c.V0 + 0x1750);
            c.V0 = a.ReadU32(c.A0 + 0x8);
            c.V1 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = c.S4 << 2;
            c.V0 = c.V0 + c.V1;
            c.A0 = c.V0 - 12;
            c.V1 = c.V0 - 8;
            c.A1 = c.V0 - 4;
            c.A3 = c.HI;
            c.V0 = c.A3 >> 1;
            c.S0 = c.V0 & 0xFFFF;
            // Each pass polls interrupts, then projects three 8-byte vertices (XY word, Z word)
            // from the source at S3 via Rtpt and stores data registers 12–14; the source advances
            // 24 bytes per pass.
            while (true) {
                c.V0 = c.S0;
                if (c.V0 == 0) {
                    break;
                }
                c.S0 = c.S0 - 1;
                Interrupts.Poll(c, m);
                uint vertexXY0 = a.ReadU32(c.A2);
                Gte.Write(0, vertexXY0);
                uint vertexZ0 = a.ReadU32(c.A2 + 0x4);
                Gte.Write(1, vertexZ0);
                uint vertexXY1 = a.ReadU32(c.A2 + 0x8);
                Gte.Write(2, vertexXY1);
                uint vertexZ1 = a.ReadU32(c.A2 + 0xC);
                Gte.Write(3, vertexZ1);
                uint vertexXY2 = a.ReadU32(c.A2 + 0x10);
                Gte.Write(4, vertexXY2);
                uint vertexZ2 = a.ReadU32(c.A2 + 0x14);
                Gte.Write(5, vertexZ2);
                Gte.Rtpt(12, false);
                c.A0 = c.A0 + 12;
                c.V1 = c.V1 + 12;
                c.A1 = c.A1 + 12;
                c.A2 = c.A2 + 24;
                uint screenXY0 = Gte.Read(12);
                a.WriteU32(c.A0, screenXY0);
                uint screenXY1 = Gte.Read(13);
                a.WriteU32(c.V1, screenXY1);
                uint screenXY2 = Gte.Read(14);
                a.WriteU32(c.A1, screenXY2);
            }
            // Leaves S0 at 0xFFFFFFFF once the loop has counted down to zero.
            c.S0 = c.S0 - 1;
            // The leftover count is n − 3·(n/3), which is 1 for 10 vertices. Leftovers go through
            // the single Rtps path, each written one slot past the previous result via A1, while
            // the source continues where the triples stopped; with fewer than 3 vertices the first
            // lands in the first slot.
            c.A0 = a.ReadU16(c.FP);
            c.V0 = 0xAAAA0000;
            c.V0 = c.V0 | 0xAAAB;
            ulong remainderCount = (ulong)c.A0 * (ulong)c.V0;
            c.LO = (uint)remainderCount;
            c.HI = (uint)(remainderCount >> 32);
            c.T8 = c.HI;
            c.V1 = c.T8 >> 1;
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.A0 = c.A0 - c.V0;
            c.S0 = c.A0 & 0xFFFF;
            while (true) {
                c.V0 = c.S0;
                if (c.V0 == 0) {
                    break;
                }
                c.S0 = c.S0 - 1;
                Interrupts.Poll(c, m);
                uint vertexXY = a.ReadU32(c.A2);
                Gte.Write(0, vertexXY);
                uint vertexZ = a.ReadU32(c.A2 + 0x4);
                Gte.Write(1, vertexZ);
                Gte.Rtps(12, false);
                c.A1 = c.A1 + 4;
                c.A2 = c.A2 + 8;
                uint screenXY = Gte.Read(14);
                a.WriteU32(c.A1, screenXY);
            }
            c.S0 = c.S0 - 1;
        }
        // When bit 0x8000 of the halfword at offset 2 of the SP+0x40 object and bit 0x10 of the
        // halfword at offset 0xA of the SP+0x48 object are both set, the word at SP+0x5C advances
        // by 0x20.
        c.T9 = a.ReadU32(c.SP + 0x40);
        c.V0 = a.ReadU16(c.T9 + 0x2);
        c.V0 = c.V0 & 0x8000;
        if (c.V0 != 0) {
            c.T8 = a.ReadU32(c.SP + 0x48);
            c.V0 = a.ReadU16(c.T8 + 0xA);
            c.V0 = c.V0 & 0x10;
            if (c.V0 != 0) {
                c.T9 = a.ReadU32(c.SP + 0x5C);
                c.T9 = c.T9 + 0x20;
                a.WriteU32(c.SP + 0x5C, c.T9);
            }
        }
        // FP steps to the next 0x2C-byte record and S4 grows by this record's vertex count, so the
        // next record's output follows these slots. The counter at SP+0x58 is compared unsigned
        // with the word at offset 0xC of the SP+0x50 object, and while it is below that word
        // control continues in func_80010A70.
        c.V1 = a.ReadU16(c.FP);
        c.FP = c.FP + 0x2C;
        c.T8 = a.ReadU32(c.SP + 0x58);
        c.T9 = a.ReadU32(c.SP + 0x50);
        c.T8 = c.T8 + 1;
        a.WriteU32(c.SP + 0x58, c.T8);
        c.V0 = a.ReadU32(c.T9 + 0xC);
        c.V0 = (uint)(c.T8 < c.V0 ? 1 : 0);
        if (c.V0 != 0) {
            c.S4 = c.S4 + c.V1;
            func_80010A70(c, m);
            return;
        }
        c.S4 = c.S4 + c.V1;
        // After the last record, and only if the word at SP+0x64 is zero, the word at 0x80021760
        // receives min(S7 >> shift, limit − 1), using a signed comparison. The shift and limit
        // come from the halfwords at 0x1F80008C and 0x1F80008E, and the final store wins; for S7 =
        // 0x500, shift 4 and limit 0x40 it stores 0x3F.
        c.T8 = a.ReadU32(c.SP + 0x64);
        if (c.T8 != 0) {
            c.V0 = 0x1F800000;
        } else {
            c.V0 = 0x1F800000;
            c.V0 = a.ReadU16(c.V0 + 0x8E);
            c.V1 = 0x80020000;
            c.A1 = c.V0 - 1;
            c.V0 = 0x1F800000;
            c.V0 = a.ReadU16(c.V0 + 0x8C);
            c.V1 = c.V1 + 0x1750;
            c.A0 = (uint)((int)c.S7 >> ((int)c.V0 & 31));
            c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
            if (c.V0 == 0) {
                a.WriteU32(c.V1 + 0x10, c.A0);
            } else {
                a.WriteU32(c.V1 + 0x10, c.A0);
                c.A1 = c.A0;
            }
            a.WriteU32(c.V1 + 0x10, c.A1);
        }
        // Restores S0–S7, FP and RA from the 0xA0-byte frame and releases it.
        c.RA = a.ReadU32(c.SP + 0x9C);
        c.FP = a.ReadU32(c.SP + 0x98);
        c.S7 = a.ReadU32(c.SP + 0x94);
        c.S6 = a.ReadU32(c.SP + 0x90);
        c.S5 = a.ReadU32(c.SP + 0x8C);
        c.S4 = a.ReadU32(c.SP + 0x88);
        c.S3 = a.ReadU32(c.SP + 0x84);
        c.S2 = a.ReadU32(c.SP + 0x80);
        c.S1 = a.ReadU32(c.SP + 0x7C);
        c.S0 = a.ReadU32(c.SP + 0x78);
        c.SP = c.SP + 0xA0;
    }
    /// <summary>
    /// Resumes at the leftover-vertex step, so A1 must already point one slot before the next
    /// output and A2 at the next 8-byte source vertex. It projects n mod 3 vertices, taking n from
    /// the halfword at FP, then hands on through the dispatcher at 0x800115EC.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011590_zl(CpuContext c, IMemory m) {
        var a = ((PSMemory)m);
        c.S0 = c.S0 - 1;
        c.A0 = a.ReadU16(c.FP);
        c.V0 = 0xAAAA0000;
        c.V0 = c.V0 | 0xAAAB;
        ulong remainderCount = (ulong)c.A0 * (ulong)c.V0;
        c.LO = (uint)remainderCount;
        c.HI = (uint)(remainderCount >> 32);
        c.T8 = c.HI;
        c.V1 = c.T8 >> 1;
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.A0 = c.A0 - c.V0;
        c.S0 = c.A0 & 0xFFFF;
        while (true) {
            c.V0 = c.S0;
            if (c.V0 == 0) {
                break;
            }
            c.S0 = c.S0 - 1;
            Interrupts.Poll(c, m);
            uint vertexXY = a.ReadU32(c.A2);
            Gte.Write(0, vertexXY);
            uint vertexZ = a.ReadU32(c.A2 + 0x4);
            Gte.Write(1, vertexZ);
            Gte.Rtps(12, false);
            c.A1 = c.A1 + 4;
            c.A2 = c.A2 + 8;
            uint screenXY = Gte.Read(14);
            a.WriteU32(c.A1, screenXY);
        }
        c.S0 = c.S0 - 1;
        Dispatcher.Call(c, m, 0x800115EC);
    }
    /// <summary>
    /// Runs the same record tail as the end of func_80011324: the 0x20 adjustment, the FP and S4
    /// advance, the counter test that jumps to func_80010A70, the optional clamped store to
    /// 0x80021760, and the register restore. It relies on SP still addressing the 0xA0-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800115EC_zl(CpuContext c, IMemory m) {
        var a = ((PSMemory)m);
        c.T9 = a.ReadU32(c.SP + 0x40);
        c.V0 = a.ReadU16(c.T9 + 0x2);
        c.V0 = c.V0 & 0x8000;
        if (c.V0 != 0) {
            c.T8 = a.ReadU32(c.SP + 0x48);
            c.V0 = a.ReadU16(c.T8 + 0xA);
            c.V0 = c.V0 & 0x10;
            if (c.V0 != 0) {
                c.T9 = a.ReadU32(c.SP + 0x5C);
                c.T9 = c.T9 + 0x20;
                a.WriteU32(c.SP + 0x5C, c.T9);
            }
        }
        c.V1 = a.ReadU16(c.FP);
        c.FP = c.FP + 0x2C;
        c.T8 = a.ReadU32(c.SP + 0x58);
        c.T9 = a.ReadU32(c.SP + 0x50);
        c.T8 = c.T8 + 1;
        a.WriteU32(c.SP + 0x58, c.T8);
        c.V0 = a.ReadU32(c.T9 + 0xC);
        c.V0 = (uint)(c.T8 < c.V0 ? 1 : 0);
        if (c.V0 != 0) {
            c.S4 = c.S4 + c.V1;
            func_80010A70(c, m);
            return;
        }
        c.S4 = c.S4 + c.V1;
        c.T8 = a.ReadU32(c.SP + 0x64);
        if (c.T8 != 0) {
            c.V0 = 0x1F800000;
        } else {
            c.V0 = 0x1F800000;
            c.V0 = a.ReadU16(c.V0 + 0x8E);
            c.V1 = 0x80020000;
            c.A1 = c.V0 - 1;
            c.V0 = 0x1F800000;
            c.V0 = a.ReadU16(c.V0 + 0x8C);
            c.V1 = c.V1 + 0x1750;
            c.A0 = (uint)((int)c.S7 >> ((int)c.V0 & 31));
            c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
            if (c.V0 == 0) {
                a.WriteU32(c.V1 + 0x10, c.A0);
            } else {
                a.WriteU32(c.V1 + 0x10, c.A0);
                c.A1 = c.A0;
            }
            a.WriteU32(c.V1 + 0x10, c.A1);
        }
        c.RA = a.ReadU32(c.SP + 0x9C);
        c.FP = a.ReadU32(c.SP + 0x98);
        c.S7 = a.ReadU32(c.SP + 0x94);
        c.S6 = a.ReadU32(c.SP + 0x90);
        c.S5 = a.ReadU32(c.SP + 0x8C);
        c.S4 = a.ReadU32(c.SP + 0x88);
        c.S3 = a.ReadU32(c.SP + 0x84);
        c.S2 = a.ReadU32(c.SP + 0x80);
        c.S1 = a.ReadU32(c.SP + 0x7C);
        c.S0 = a.ReadU32(c.SP + 0x78);
        c.SP = c.SP + 0xA0;
    }
    /// <summary>
    /// Takes an object in A0 and a second pointer in A1 and saves ten registers in a 0x50-byte
    /// frame. Unless bit 0x40 of the halfword at offset 0xA of [A0+8] is set, it calls
    /// func_80010408 with A2 = 8, walks a bit mask to emit 0x24-byte records linked into a chain,
    /// and finally links the base record. With the bit set it only restores registers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800116D0(CpuContext c, IMemory m) {
        var a = ((PSMemory)m);
        c.SP = c.SP - 0x50;
        a.WriteU32(c.SP + 0x2C, c.S1);
        c.S1 = c.A0;
        a.WriteU32(c.SP + 0x4C, c.RA);
        a.WriteU32(c.SP + 0x48, c.FP);
        a.WriteU32(c.SP + 0x44, c.S7);
        a.WriteU32(c.SP + 0x40, c.S6);
        a.WriteU32(c.SP + 0x3C, c.S5);
        a.WriteU32(c.SP + 0x38, c.S4);
        a.WriteU32(c.SP + 0x34, c.S3);
        a.WriteU32(c.SP + 0x30, c.S2);
        a.WriteU32(c.SP + 0x28, c.S0);
        c.V0 = a.ReadU32(c.S1 + 0x8);
        c.V0 = a.ReadU16(c.V0 + 0xA);
        c.V0 = c.V0 & 0x40;
        if (c.V0 != 0) {
            c.S0 = c.A1;
        } else {
            c.S0 = c.A1;
            c.A2 = 8;
            c.RA = 0x80011724;
            func_80010408(c, m);
            // A1 becomes the descriptor at [[S1+8]+0x2C], and its word at +0x20 decides where the
            // chain head T6 lives. When that word is zero, T6 is word (word at 0x80021760) of the
            // table whose pointer sits at offset 0x78 of the second argument.
            c.V0 = a.ReadU32(c.S1 + 0x8);
            c.A1 = a.ReadU32(c.V0 + 0x2C);
            c.A0 = a.ReadU32(c.A1 + 0x20);
            if (c.A0 == 0) {
                c.V0 = 0x1F800000;
                c.V0 = 0x80020000;
                c.V0 = a.ReadU32(c.V0 + 0x1760);
                c.V1 = a.ReadU32(c.S0 + 0x78);
                c.V0 = c.V0 << 2;
                c.T6 = c.V1 + c.V0;
            } else {
                // Otherwise T6 is the entry chosen by the scratch word at 0x1F800004 in the table
                // at +0x20 of that object, plus (4 << halfword at +0xC) minus 4. That is the last
                // word of a block of 2^k words; with k = 3 it is 28 bytes in.
                c.V0 = 0x1F800000;
                c.V0 = a.ReadU32(c.V0 + 0x4);
                c.V1 = 4;
                c.V0 = c.V0 << 2;
                c.V0 = c.A0 + c.V0;
                c.A0 = a.ReadU16(c.A0 + 0xC);
                c.V0 = a.ReadU32(c.V0 + 0x20);
                c.V1 = c.V1 << ((int)c.A0 & 31);
                c.V0 = c.V0 + c.V1;
                c.T6 = c.V0 - 4;
            }
            // T9 is the record budget, the halfword at +0x18 minus 2. The base record is the word
            // at S1 + 4·(word at 0x1F800004) + 0xC, kept at SP+0x10, and new records start 0x48
            // bytes (two 0x24-byte slots) past it.
            c.S0 = 0;
            c.V0 = 0x1F800000;
            c.A0 = 0x80020000;
            c.A2 = c.A0 + 0x1750;
            c.V0 = a.ReadU32(c.V0 + 0x4);
            c.FP = a.ReadU32(c.A2 + 0xC);
            c.V1 = a.ReadU16(c.A1 + 0x18);
            c.V0 = c.V0 << 2;
            c.V0 = c.S1 + c.V0;
            c.V0 = a.ReadU32(c.V0 + 0xC);
            c.T9 = c.V1 - 2;
            c.T2 = c.V0 + 0x48;
            a.WriteU32(c.SP + 0x10, c.V0);
            // S2 is the table at 0x80021758, SP+0x1C holds that table advanced by (word at
            // 0x80021750) words, and FP is the mask at 0x8002175C.
            c.V0 = a.ReadU32(c.A0 + 0x1750);
            c.S2 = a.ReadU32(c.A2 + 0x8);
            c.V0 = c.V0 << 2;
            c.V0 = c.S2 + c.V0;
            a.WriteU32(c.SP + 0x1C, c.V0);
            // W is the halfword at +0x1E and H the one at +0x1C. Each outer pass covers one of H
            // rows, scanning H >> 5 mask words, while the mask pointer steps W >> 5 words per row.
            // An H of zero skips all scanning but still links the base record.
            c.S1 = a.ReadU16(c.A1 + 0x1E);
            c.A1 = a.ReadU16(c.A1 + 0x1C);
            c.S3 = (uint)((int)c.S1 >> 5);
            c.S7 = c.A1 >> 5;
            a.WriteU32(c.SP + 0x14, c.A1);
            if (c.A1 == 0) {
                a.WriteU32(c.SP + 0x18, c.S3);
            } else {
                a.WriteU32(c.SP + 0x18, c.S3);
                // T7 and S6 split a word into its low 24 bits and its top byte for the link
                // splices below; S5 walks the SP+0x1C table one word per outer pass.
                c.T7 = 0x00FF0000;
                c.T7 = c.T7 | 0xFFFF;
                c.S6 = 0xFF000000;
                c.S5 = c.V0;
                bool slotsExhausted = false;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.T8 = c.FP;
                    if (c.S7 == 0) {
                        c.T1 = 0;
                    } else {
                        c.T1 = 0;
                        // In row S0, bit k of mask word T1 stands for column 32·T1 + k. T3 and T4
                        // point at that column's entries in the S2 and SP+0x1C tables (128 bytes
                        // per 32 columns). A2 starts at the transposed index 32·T1·W + S0 and
                        // grows by W per bit.
                        c.S4 = c.S0 << 2;
                        a.WriteU32(c.SP + 0x20, c.S5);
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.T0 = a.ReadU32(c.T8);
                            if (c.T0 == 0) {
                                c.V0 = c.T1 << 5;
                            } else {
                                c.V0 = c.T1 << 5;
                                long bitOffset = (long)(int)c.V0 * (long)(int)c.S1;
                                c.LO = (uint)bitOffset;
                                c.HI = (uint)(bitOffset >> 32);
                                c.T5 = 31;
                                c.V0 = c.T1 << 7;
                                c.S3 = a.ReadU32(c.SP + 0x1C);
                                c.T3 = c.V0 + c.S2;
                                c.A3 = c.T2 + 0x20;
                                c.T4 = c.V0 + c.S3;
                                c.S3 = c.LO;
                                c.A2 = c.S3 + c.S0;
                                while (true) {
                                    Interrupts.Poll(c, m);
                                    // For a set bit, the bit at index A2 in the byte array at
                                    // 0x8002175C is flipped: byte A2 >> 3, bit A2 − 8·trunc(A2/8),
                                    // which is A2 & 7 for nonnegative A2. With W = 64, row 2 and
                                    // column 3, A2 = 194, so bit 2 of byte 24 flips.
                                    c.V0 = c.T0 & 1;
                                    if (c.V0 == 0) {
                                        c.A0 = c.A2;
                                    } else {
                                        c.A0 = c.A2;
                                        c.S3 = 0x80020000;
                                        c.S3 = c.S3 + 0x1750;
                                        c.V1 = a.ReadU32(c.S3 + 0xC);
                                        c.V0 = (uint)((int)c.A2 >> 3);
                                        if ((int)c.A2 >= 0) {
                                            c.A1 = c.V1 + c.V0;
                                        } else {
                                            c.A1 = c.V1 + c.V0;
                                            c.A0 = c.A2 + 7;
                                        }
                                        c.A0 = (uint)((int)c.A0 >> 3);
                                        c.A0 = c.A0 << 3;
                                        c.A0 = c.A2 - c.A0;
                                        c.V0 = 1;
                                        c.V1 = a.ReadU8(c.A1);
                                        c.V0 = c.V0 << ((int)c.A0 & 31);
                                        c.V1 = c.V1 ^ c.V0;
                                        // The record's words at +8, +0x10, +0x18 and +0x20 take,
                                        // in order, the row entry of S2, the column entry of S2,
                                        // the row entry of the SP+0x1C table and its column entry.
                                        c.V0 = c.S4 + c.S2;
                                        a.WriteU8(c.A1, (byte)c.V1);
                                        c.V0 = a.ReadU32(c.V0);
                                        a.WriteU32(c.A3 - 0x18, c.V0);
                                        c.V0 = a.ReadU32(c.T3);
                                        a.WriteU32(c.A3 - 0x10, c.V0);
                                        c.S3 = a.ReadU32(c.SP + 0x20);
                                        c.V0 = a.ReadU32(c.S3);
                                        a.WriteU32(c.A3 - 0x8, c.V0);
                                        c.V0 = a.ReadU32(c.T4);
                                        c.T9 = c.T9 - 1;
                                        a.WriteU32(c.A3, c.V0);
                                        c.A3 = c.A3 + 0x24;
                                        // Splices the record in front of the chain: its first word
                                        // keeps its top byte and takes the head's low 24 bits,
                                        // then the head's low 24 bits become the record's address.
                                        // When the budget T9 reaches zero after this splice, all
                                        // loops end.
                                        c.V1 = a.ReadU32(c.T2);
                                        c.V0 = a.ReadU32(c.T6);
                                        c.V1 = c.V1 & c.S6;
                                        c.V0 = c.V0 & c.T7;
                                        c.V1 = c.V1 | c.V0;
                                        a.WriteU32(c.T2, c.V1);
                                        c.V1 = c.T2 & c.T7;
                                        c.V0 = a.ReadU32(c.T6);
                                        c.T2 = c.T2 + 0x24;
                                        c.V0 = c.V0 & c.S6;
                                        c.V0 = c.V0 | c.V1;
                                        if (c.T9 == 0) {
                                            a.WriteU32(c.T6, c.V0);
                                            slotsExhausted = true;
                                            break;
                                        }
                                        a.WriteU32(c.T6, c.V0);
                                    }
                                    // The bit loop ends when no set bits remain or after 32 steps,
                                    // counted down by T5 from 31; the pointers advance only when
                                    // another bit follows.
                                    c.T0 = c.T0 >> 1;
                                    if (c.T0 == 0) {
                                        c.V0 = c.T5;
                                        break;
                                    }
                                    c.V0 = c.T5;
                                    c.T4 = c.T4 + 4;
                                    c.T3 = c.T3 + 4;
                                    c.A2 = c.A2 + c.S1;
                                    if (c.V0 == 0) {
                                        c.T5 = c.T5 - 1;
                                        break;
                                    }
                                    c.T5 = c.T5 - 1;
                                }
                                if (slotsExhausted) {
                                    break;
                                }
                            }
                            // After H >> 5 words, the next row starts W >> 5 words further into
                            // the mask.
                            c.T1 = c.T1 + 1;
                            c.V0 = (uint)((int)c.T1 < (int)c.S7 ? 1 : 0);
                            if (c.V0 == 0) {
                                c.T8 = c.T8 + 4;
                                break;
                            }
                            c.T8 = c.T8 + 4;
                        }
                    }
                    if (slotsExhausted) {
                        break;
                    }
                    c.S3 = a.ReadU32(c.SP + 0x18);
                    c.S0 = c.S0 + 1;
                    c.V0 = c.S3 << 2;
                    c.S3 = a.ReadU32(c.SP + 0x14);
                    c.FP = c.FP + c.V0;
                    c.V0 = (uint)((int)c.S0 < (int)c.S3 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.S5 = c.S5 + 4;
                        break;
                    }
                    c.S5 = c.S5 + 4;
                }
            }
            // Finally the base record at SP+0x10 is spliced in front of the chain the same way,
            // whether or not the budget ran out.
            c.A0 = 0x00FF0000;
            c.A0 = c.A0 | 0xFFFF;
            c.A1 = 0xFF000000;
            c.S3 = a.ReadU32(c.SP + 0x10);
            c.V0 = a.ReadU32(c.T6);
            c.V1 = a.ReadU32(c.S3);
            c.V0 = c.V0 & c.A0;
            c.V1 = c.V1 & c.A1;
            c.V1 = c.V1 | c.V0;
            a.WriteU32(c.S3, c.V1);
            c.V0 = a.ReadU32(c.T6);
            c.A0 = c.S3 & c.A0;
            c.V0 = c.V0 & c.A1;
            c.V0 = c.V0 | c.A0;
            a.WriteU32(c.T6, c.V0);
        }
        // Restores the ten saved registers and releases the 0x50-byte frame.
        c.RA = a.ReadU32(c.SP + 0x4C);
        c.FP = a.ReadU32(c.SP + 0x48);
        c.S7 = a.ReadU32(c.SP + 0x44);
        c.S6 = a.ReadU32(c.SP + 0x40);
        c.S5 = a.ReadU32(c.SP + 0x3C);
        c.S4 = a.ReadU32(c.SP + 0x38);
        c.S3 = a.ReadU32(c.SP + 0x34);
        c.S2 = a.ReadU32(c.SP + 0x30);
        c.S1 = a.ReadU32(c.SP + 0x2C);
        c.S0 = a.ReadU32(c.SP + 0x28);
        c.SP = c.SP + 0x50;
    }
}
