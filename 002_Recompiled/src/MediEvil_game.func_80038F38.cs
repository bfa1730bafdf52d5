/*
 * Transforms one vertex through the Gte twice, once per matrix-and-translation record, and takes
 * two results from each pass. It then walks a straight line between two of those results in short
 * steps until a step lands inside a box of signed halfword bounds. It returns 1 in V0 when a point
 * ends inside the box and 0 otherwise. The records come from two func_8003B27C calls and from
 * tables reached through offset 0x7C of the first and third arguments. Intermediate vectors are
 * kept in fixed words below 0x800F0000 and in a block at 0x1F800060, so the later steps and
 * func_80039FA8 rely on them being written in this order. When the stack argument is nonzero, a
 * result also updates six halfwords through it and may cap one of them.
 */
using System.Runtime.CompilerServices;
using System;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime;
using static ZalriVel.Runtime.Interrupts;
namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80038F38(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // The routine saves every register it overwrites (S0–S7, FP, RA) in the 64-byte frame and
        // restores them at L3. A0 and A1 are parked in the caller's argument slots at SP+64 and
        // SP+68 so they can be reread after calls.
        c.SP -= 64;
        mem.WriteU32(c.SP + 32, c.S2);
        c.S2 = c.A2;
        mem.WriteU32(c.SP + 24, c.S0);
        c.S0 = c.A3;
        mem.WriteU32(c.SP + 68, c.A1);
        // Rereads only the low halfword of the second argument, so the first func_8003B27C call
        // gets it masked to 16 bits, while the full word stays at SP+68 for indexing below.
        c.A1 = mem.ReadU16(c.SP + 68);
        mem.WriteU32(c.SP + 56, c.FP);
        // FP takes the fifth argument from SP+80, which after the 64-byte drop is 16 bytes above
        // the caller's SP. A value of zero makes L2 skip all output work.
        c.FP = mem.ReadU32(c.SP + 80);
        c.A2 = 1;
        mem.WriteU32(c.SP + 60, c.RA);
        mem.WriteU32(c.SP + 52, c.S7);
        mem.WriteU32(c.SP + 48, c.S6);
        mem.WriteU32(c.SP + 44, c.S5);
        mem.WriteU32(c.SP + 40, c.S4);
        mem.WriteU32(c.SP + 36, c.S3);
        mem.WriteU32(c.SP + 28, c.S1);
        mem.WriteU32(c.SP + 64, c.A0);
        c.RA = 0x80038F84;
        func_8003B27C(c, m);
        c.A0 = c.S2;
        c.A1 = c.S0 & 0xFFFF;
        c.A2 = 1;
        // S6 keeps the first call's result. S7 becomes a 32-byte record: the word reached through
        // offset 0x7C of the first argument, plus the second argument shifted left by 5 (3 gives
        // 96).
        c.T8 = mem.ReadU32(c.SP + 64);
        c.S6 = c.V0;
        c.V1 = mem.ReadU32(c.T8 + 0x7C);
        c.T9 = mem.ReadU32(c.SP + 68);
        c.V1 = mem.ReadU32(c.V1);
        c.V0 = c.T9 << 5;
        c.S7 = c.V1 + c.V0;
        c.RA = 0x80038FB0;
        func_8003B27C(c, m);
        // S4 is a 96-byte record ((A3*2+A3)<<5) in the table at word 4 of the block that offset
        // 0x7C of the third argument points to. This uses the unmasked fourth argument, even
        // though the call received it masked.
        c.S5 = c.V0;
        c.V0 = c.S0 << 1;
        c.V1 = mem.ReadU32(c.S2 + 0x7C);
        c.V0 = c.V0 + c.S0;
        c.V1 = mem.ReadU32(c.V1 + 4);
        c.V0 = c.V0 << 5;
        c.S4 = c.V1 + c.V0;
        // The signed halfword at offset 0x30 of the third argument selects the path: exactly
        // 0x1000 takes the plain path after this block, and any other value takes the scaled path
        // inside it.
        c.V1 = (uint)(short)mem.ReadU16(c.S2 + 0x30);
        c.V0 = 0x1000;
        if (c.V1 == c.V0) {
          c.S1 = 0x1F800000;
        } else {
          // Scaled path: first copies the 18 bytes at S5 into the 0x1F800060 block unchanged.
          c.S1 = 0x1F800000;
          c.V0 = mem.ReadU32(c.S5);
          mem.WriteU32(c.S1 + 0x60, c.V0);
          c.V0 = mem.ReadU32(c.S5 + 4);
          c.S1 = c.S1 + 0x60;
          mem.WriteU32(c.S1 + 4, c.V0);
          c.V0 = mem.ReadU32(c.S5 + 8);
          mem.WriteU32(c.S1 + 8, c.V0);
          c.V0 = mem.ReadU32(c.S5 + 0xC);
          mem.WriteU32(c.S1 + 0xC, c.V0);
          c.V0 = mem.ReadU16(c.S5 + 0x10);
          mem.WriteU16(c.S1 + 0x10, (ushort)c.V0);
          c.V0 = (uint)(short)mem.ReadU16(c.S2 + 0x30);
          // Divides 0x1000000 (0x1000 × 0x1000) by the signed halfword, so 0x1000 would give
          // 0x1000 and 0x800 gives 0x2000. LO and HI receive the quotient and remainder.
          c.S0 = 0x1000000;
          if (c.V0 != 0) {
            if (c.S0 == 0x80000000 && c.V0 == 0xFFFFFFFF) {
              c.LO = 0x80000000;
              c.HI = 0;
            } else {
              c.LO = (uint)((int)c.S0 / (int)c.V0);
              c.HI = (uint)((int)c.S0 % (int)c.V0);
            }
          }
          c.S0 = c.LO;
          // The quotient is written as the halfwords at offsets 0, 8 and 0x10 of the block at
          // 0x800F39C4. That block and the 0x1F800060 copy are then passed to func_800A4F4C.
          c.S3 = 0x800F0000;
          c.A1 = c.S1;
          c.S2 = c.S3 + 0x39C4;
          c.A0 = c.S2;
          mem.WriteU16(c.S3 + 0x39C4, (ushort)c.S0);
          mem.WriteU16(c.S2 + 8, (ushort)c.S0);
          mem.WriteU16(c.S2 + 0x10, (ushort)c.S0);
          c.RA = 0x80039048;
          func_800A4F4C(c, m);
          // Swaps the halfwords at offsets 2/6, 4/0xC and 0xA/0xE of the 0x1F800060 block in
          // place. Read as a row-major 3×3 of halfwords, this is a transpose; the final read and
          // write at 0x10 leave that entry as it was.
          c.T4 = mem.ReadU16(c.S1 + 2);
          c.T5 = mem.ReadU16(c.S1 + 6);
          c.T6 = mem.ReadU16(c.S1 + 4);
          c.T7 = mem.ReadU16(c.S1 + 0xC);
          mem.WriteU16(c.S1 + 6, (ushort)c.T4);
          mem.WriteU16(c.S1 + 2, (ushort)c.T5);
          mem.WriteU16(c.S1 + 0xC, (ushort)c.T6);
          mem.WriteU16(c.S1 + 4, (ushort)c.T7);
          c.T4 = mem.ReadU16(c.S1 + 0xA);
          c.T5 = mem.ReadU16(c.S1 + 0xE);
          c.T6 = mem.ReadU16(c.S1 + 0);
          c.T7 = mem.ReadU16(c.S1 + 8);
          mem.WriteU16(c.S1 + 0xE, (ushort)c.T4);
          mem.WriteU16(c.S1 + 0xA, (ushort)c.T5);
          mem.WriteU16(c.S1 + 0, (ushort)c.T6);
          mem.WriteU16(c.S1 + 8, (ushort)c.T7);
          c.T4 = mem.ReadU16(c.S1 + 0x10);
          mem.WriteU16(c.S1 + 0x10, (ushort)c.T4);
          c.A0 = c.S2;
          c.A1 = c.S1;
          // Writes the quotient into the same three halfwords again before the second
          // func_800A4F4C call on the swapped block, so that call sees them regardless of what the
          // first call wrote.
          mem.WriteU16(c.S3 + 0x39C4, (ushort)c.S0);
          mem.WriteU16(c.A0 + 8, (ushort)c.S0);
          mem.WriteU16(c.A0 + 0x10, (ushort)c.S0);
          c.RA = 0x800390AC;
          func_800A4F4C(c, m);
          goto L0;
        }
        // Plain path: copies S5's 18 bytes into the 0x1F800060 block using the same 2/6, 4/0xC,
        // 0xA/0xE swap pattern, keeping offsets 0, 8 and 0x10 in place.
        c.T8 = 0x1F800000;
        c.T8 = c.T8 + 0x60;
        c.T4 = mem.ReadU16(c.S5 + 2);
        c.T5 = mem.ReadU16(c.S5 + 6);
        c.T6 = mem.ReadU16(c.S5 + 4);
        c.T7 = mem.ReadU16(c.S5 + 0xC);
        mem.WriteU16(c.T8 + 6, (ushort)c.T4);
        mem.WriteU16(c.T8 + 2, (ushort)c.T5);
        mem.WriteU16(c.T8 + 0xC, (ushort)c.T6);
        mem.WriteU16(c.T8 + 4, (ushort)c.T7);
        c.T4 = mem.ReadU16(c.S5 + 0xA);
        c.T5 = mem.ReadU16(c.S5 + 0xE);
        c.T6 = mem.ReadU16(c.S5 + 0);
        c.T7 = mem.ReadU16(c.S5 + 8);
        mem.WriteU16(c.T8 + 0xE, (ushort)c.T4);
        mem.WriteU16(c.T8 + 0xA, (ushort)c.T5);
        mem.WriteU16(c.T8 + 0, (ushort)c.T6);
        mem.WriteU16(c.T8 + 8, (ushort)c.T7);
        c.T4 = mem.ReadU16(c.S5 + 0x10);
        mem.WriteU16(c.T8 + 0x10, (ushort)c.T4);
      // Both paths meet here, and from this point the 0x1F800060 block is read as five words.
      L0:
        c.T4 = mem.ReadU32(c.S6);
        c.T5 = mem.ReadU32(c.S6 + 4);
        // Gte control registers 0–4 are loaded from the first five words of the S6 record.
        ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 0x80039110);
        ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 0x80039114);
        c.T4 = mem.ReadU32(c.S6 + 8);
        c.T5 = mem.ReadU32(c.S6 + 0xC);
        c.T6 = mem.ReadU32(c.S6 + 0x10);
        ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 0x80039124);
        ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 0x80039128);
        ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 0x8003912C);
        // Control registers 8–12 are loaded from the 0x1F800060 block.
        c.T9 = 0x1F800000;
        c.T9 = c.T9 + 0x60;
        c.T4 = mem.ReadU32(c.T9);
        c.T5 = mem.ReadU32(c.T9 + 4);
        ZalriVel.Runtime.Gte.WriteControl(8, c.T4);
        ZalriVel.Runtime.Gte.WriteControl(9, c.T5);
        c.T4 = mem.ReadU32(c.T9 + 8);
        c.T5 = mem.ReadU32(c.T9 + 0xC);
        c.T6 = mem.ReadU32(c.T9 + 0x10);
        ZalriVel.Runtime.Gte.WriteControl(10, c.T4);
        ZalriVel.Runtime.Gte.WriteControl(11, c.T5);
        ZalriVel.Runtime.Gte.WriteControl(12, c.T6);
        // Control registers 5–7 get S6's words at 0x14/0x18/0x1C minus the matching S5 words, with
        // 32-bit wraparound.
        c.A1 = mem.ReadU32(c.S6 + 0x14);
        c.V0 = mem.ReadU32(c.S5 + 0x14);
        c.V1 = mem.ReadU32(c.S6 + 0x18);
        c.A2 = mem.ReadU32(c.S5 + 0x18);
        c.A0 = mem.ReadU32(c.S5 + 0x1C);
        c.A1 = c.A1 - c.V0;
        c.V0 = mem.ReadU32(c.S6 + 0x1C);
        c.V1 = c.V1 - c.A2;
        c.V0 = c.V0 - c.A0;
        ZalriVel.Runtime.Gte.WriteControl(5, c.A1, 0x80039184);
        ZalriVel.Runtime.Gte.WriteControl(6, c.V1, 0x80039188);
        ZalriVel.Runtime.Gte.WriteControl(7, c.V0, 0x8003918C);
        // The vertex is at 0x40 inside the 96-byte record selected by the full second argument, in
        // the table at word 4 of the block reached through offset 0x7C of the first argument. A3
        // keeps the byte offset so the S7 pass can reuse it.
        c.T8 = mem.ReadU32(c.SP + 68);
        c.T9 = mem.ReadU32(c.SP + 64);
        c.A3 = c.T8 << 1;
        c.V0 = mem.ReadU32(c.T9 + 0x7C);
        c.A3 = c.A3 + c.T8;
        c.V0 = mem.ReadU32(c.V0 + 4);
        c.A3 = c.A3 << 5;
        c.V0 = c.V0 + c.A3;
        c.V0 = c.V0 + 0x40;
        uint firstVertexXY = mem.ReadU32(c.V0);
        ZalriVel.Runtime.Gte.Write(0, firstVertexXY);
        uint firstVertexZ = mem.ReadU32(c.V0 + 4);
        ZalriVel.Runtime.Gte.Write(1, firstVertexZ);
        // This MvmvaOp's data registers 9–11 go to three words at 0x800F0000-0x1A14. The next op,
        // with other operands on the same loaded vector, stores its results at 0x800F0000-0x1A34,
        // which is the point tested against the box later.
        ZalriVel.Runtime.Gte.MvmvaOp(12, false, 0, 0, 0);
        c.T8 = 0x800F0000;
        c.T8 = c.T8 - 0x1A14;
        uint firstResultX = ZalriVel.Runtime.Gte.Read(9);
        mem.WriteU32(c.T8, firstResultX);
        uint firstResultY = ZalriVel.Runtime.Gte.Read(10);
        mem.WriteU32(c.T8 + 4, firstResultY);
        uint firstResultZ = ZalriVel.Runtime.Gte.Read(11);
        mem.WriteU32(c.T8 + 8, firstResultZ);
        ZalriVel.Runtime.Gte.MvmvaOp(12, false, 1, 3, 3);
        c.T9 = 0x800F0000;
        c.T9 = c.T9 - 0x1A34;
        uint firstLocalX = ZalriVel.Runtime.Gte.Read(9);
        mem.WriteU32(c.T9, firstLocalX);
        uint firstLocalY = ZalriVel.Runtime.Gte.Read(10);
        mem.WriteU32(c.T9 + 4, firstLocalY);
        uint firstLocalZ = ZalriVel.Runtime.Gte.Read(11);
        mem.WriteU32(c.T9 + 8, firstLocalZ);
        // Repeats the pass with S7 in place of S6 for controls 0–4 and 5–7, again relative to S5.
        // Its two results go to the 0x1A04 and 0x1A24 slots.
        c.T4 = mem.ReadU32(c.S7);
        c.T5 = mem.ReadU32(c.S7 + 4);
        ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 0x80039204);
        ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 0x80039208);
        c.T4 = mem.ReadU32(c.S7 + 8);
        c.T5 = mem.ReadU32(c.S7 + 0xC);
        c.T6 = mem.ReadU32(c.S7 + 0x10);
        ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 0x80039218);
        ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 0x8003921C);
        ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 0x80039220);
        c.A1 = mem.ReadU32(c.S7 + 0x14);
        c.V0 = mem.ReadU32(c.S5 + 0x14);
        c.V1 = mem.ReadU32(c.S7 + 0x18);
        c.A2 = mem.ReadU32(c.S5 + 0x18);
        c.A0 = mem.ReadU32(c.S5 + 0x1C);
        c.A1 = c.A1 - c.V0;
        c.V0 = mem.ReadU32(c.S7 + 0x1C);
        c.V1 = c.V1 - c.A2;
        c.V0 = c.V0 - c.A0;
        ZalriVel.Runtime.Gte.WriteControl(5, c.A1, 0x80039248);
        ZalriVel.Runtime.Gte.WriteControl(6, c.V1, 0x8003924C);
        ZalriVel.Runtime.Gte.WriteControl(7, c.V0, 0x80039250);
        // Rebuilds the same vertex address from SP+64 and A3, because A0 has been overwritten by
        // now.
        c.T8 = mem.ReadU32(c.SP + 64);
        c.V0 = mem.ReadU32(c.T8 + 0x7C);
        c.V0 = mem.ReadU32(c.V0 + 4);
        c.V0 = c.V0 + c.A3;
        c.V0 = c.V0 + 0x40;
        uint secondVertexXY = mem.ReadU32(c.V0);
        ZalriVel.Runtime.Gte.Write(0, secondVertexXY);
        uint secondVertexZ = mem.ReadU32(c.V0 + 4);
        ZalriVel.Runtime.Gte.Write(1, secondVertexZ);
        ZalriVel.Runtime.Gte.MvmvaOp(12, false, 0, 0, 0);
        c.T9 = 0x800F0000;
        c.T9 = c.T9 - 0x1A04;
        uint secondResultX = ZalriVel.Runtime.Gte.Read(9);
        mem.WriteU32(c.T9, secondResultX);
        uint secondResultY = ZalriVel.Runtime.Gte.Read(10);
        mem.WriteU32(c.T9 + 4, secondResultY);
        uint secondResultZ = ZalriVel.Runtime.Gte.Read(11);
        mem.WriteU32(c.T9 + 8, secondResultZ);
        ZalriVel.Runtime.Gte.MvmvaOp(12, false, 1, 3, 3);
        c.T8 = 0x800F0000;
        c.T8 = c.T8 - 0x1A24;
        uint secondLocalX = ZalriVel.Runtime.Gte.Read(9);
        mem.WriteU32(c.T8, secondLocalX);
        uint secondLocalY = ZalriVel.Runtime.Gte.Read(10);
        mem.WriteU32(c.T8 + 4, secondLocalY);
        uint secondLocalZ = ZalriVel.Runtime.Gte.Read(11);
        mem.WriteU32(c.T8 + 8, secondLocalZ);
        // The delta is the 0x1A34 point minus the 0x1A24 point, per component. Each square is
        // computed as a 64-bit product, but only LO (the low 32 bits) is used.
        c.V1 = 0x800F0000;
        c.S2 = 0x800F0000;
        c.A1 = mem.ReadU32(c.V1 - 0x1A34);
        c.V0 = mem.ReadU32(c.S2 - 0x1A24);
        c.A1 = c.A1 - c.V0;
        long squareX = (long)(int)c.A1 * (long)(int)c.A1;
        c.LO = (uint)squareX;
        c.HI = (uint)(squareX >> 32);
        c.V1 = c.V1 - 0x1A34;
        c.S1 = c.S2 - 0x1A24;
        c.A0 = mem.ReadU32(c.V1 + 4);
        c.V0 = mem.ReadU32(c.S1 + 4);
        c.A3 = c.LO;
        c.A0 = c.A0 - c.V0;
        long squareY = (long)(int)c.A0 * (long)(int)c.A0;
        c.LO = (uint)squareY;
        c.HI = (uint)(squareY >> 32);
        c.V1 = mem.ReadU32(c.V1 + 8);
        c.V0 = mem.ReadU32(c.S1 + 8);
        c.A2 = c.LO;
        c.V1 = c.V1 - c.V0;
        long squareZ = (long)(int)c.V1 * (long)(int)c.V1;
        c.LO = (uint)squareZ;
        c.HI = (uint)(squareZ >> 32);
        // The delta is stored at 0x800F0000-0x19F4 (S3) for the calls and the step loop.
        c.S0 = 0x800F0000;
        c.S3 = c.S0 - 0x19F4;
        mem.WriteU32(c.S0 - 0x19F4, c.A1);
        mem.WriteU32(c.S3 + 4, c.A0);
        mem.WriteU32(c.S3 + 8, c.V1);
        // A0 becomes dx²+dy²+dz² in 32 bits; a delta of (3, 4, 0) gives 25. The result of
        // func_8009B1AC, kept in S6, sets the step count.
        c.A0 = c.A3 + c.A2;
        c.T0 = c.LO;
        c.A0 = c.A0 + c.T0;
        c.RA = 0x80039334;
        func_8009B1AC(c, m);
        c.A0 = c.S3;
        c.A1 = c.S3;
        c.S6 = c.V0;
        c.RA = 0x80039344;
        // func_800A4B9C gets S3 as both source and destination, so the delta is replaced in place
        // before it is shifted.
        func_800A4B9C(c, m);
        c.V0 = mem.ReadU32(c.S0 - 0x19F4);
        c.A3 = 0;
        // Each component is arithmetic-shifted right by 9, which rounds toward negative infinity:
        // 1024 gives 2, -512 gives -1, and -1 stays -1. T1 carries the x step into the loop.
        c.T1 = (uint)((int)c.V0 >> 9);
        mem.WriteU32(c.S0 - 0x19F4, c.T1);
        c.V0 = mem.ReadU32(c.S3 + 4);
        c.V1 = mem.ReadU32(c.S3 + 8);
        c.V0 = (uint)((int)c.V0 >> 9);
        c.A2 = (uint)((int)c.V1 >> 9);
        mem.WriteU32(c.S3 + 4, c.V0);
        mem.WriteU32(c.S3 + 8, c.A2);
        // The walking point at 0x800F0000-0x19E4 starts as a copy of the 0x1A24 point.
        c.V0 = mem.ReadU32(c.S2 - 0x1A24);
        c.A1 = 0x800F0000;
        mem.WriteU32(c.A1 - 0x19E4, c.V0);
        c.V0 = mem.ReadU32(c.S1 + 4);
        c.V1 = mem.ReadU32(c.S1 + 8);
        c.A0 = c.A1 - 0x19E4;
        mem.WriteU32(c.A0 + 4, c.V0);
        // The step count is S6 >> 3, compared as unsigned. If it is zero, the loop is skipped and
        // only the 0x1A34 point is tested.
        c.V0 = c.S6 >> 3;
        if (c.V0 == 0) {
          mem.WriteU32(c.A0 + 8, c.V1);
        } else {
          mem.WriteU32(c.A0 + 8, c.V1);
          c.T2 = c.A1;
          c.T0 = c.A0;
          c.A1 = c.S3;
          c.T3 = c.T1;
          c.T1 = c.A2;
          // Each pass adds the step to the walking point (the y step is reread from S3+4; x and z
          // come from registers) and increments A3. For example, S6 = 80 gives 10 passes, and a
          // step of (2, 0, -1) moves the point by (20, 0, -10) if no pass hits.
          do {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.T2 - 0x19E4);
            c.A2 = c.V0 + c.T3;
            mem.WriteU32(c.T2 - 0x19E4, c.A2);
            c.V1 = mem.ReadU32(c.T0 + 4);
            c.V0 = mem.ReadU32(c.A1 + 4);
            c.A0 = mem.ReadU32(c.T0 + 8);
            c.V1 = c.V1 + c.V0;
            c.A0 = c.A0 + c.T1;
            mem.WriteU32(c.T0 + 4, c.V1);
            mem.WriteU32(c.T0 + 8, c.A0);
            // The box test uses inclusive signed halfword bounds: x in [S4+0, S4+0x20], y in
            // [S4+2, S4+0x12], z in [S4+4, S4+0xC]. The first point found inside jumps to L1.
            c.V0 = (uint)(short)mem.ReadU16(c.S4);
            c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0) {
              c.V0 = (uint)(short)mem.ReadU16(c.S4 + 0x20);
              c.V0 = (uint)((int)c.V0 < (int)c.A2 ? 1 : 0);
              if (c.V0 == 0) {
                c.V0 = (uint)(short)mem.ReadU16(c.S4 + 2);
                c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0) {
                  c.V0 = (uint)(short)mem.ReadU16(c.S4 + 0x12);
                  c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                  if (c.V0 == 0) {
                    c.V0 = (uint)(short)mem.ReadU16(c.S4 + 4);
                    c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0) {
                      c.V0 = (uint)(short)mem.ReadU16(c.S4 + 0xC);
                      c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                      if (c.V0 == 0) {
                        c.V0 = 0x800F0000;
                        goto L1;
                      }
                      c.V0 = 0x800F0000;
                    }
                  }
                }
              }
            }
            c.A3 = c.A3 + 1;
            c.V0 = c.S6 >> 3;
            c.V0 = (uint)(c.A3 < c.V0 ? 1 : 0);
          } while (c.V0 != 0);
        }
        // Reached when the loop found no hit or did not run. The 0x1A34 point is tested against
        // the same box, and any failed bound returns 0 without going through L2.
        c.V1 = 0x800F0000;
        c.V0 = (uint)(short)mem.ReadU16(c.S4);
        c.A0 = mem.ReadU32(c.V1 - 0x1A34);
        c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
        if (c.V0 != 0) {
          c.V1 = c.V1 - 0x1A34;
        } else {
          c.V1 = c.V1 - 0x1A34;
          c.V0 = (uint)(short)mem.ReadU16(c.S4 + 0x20);
          c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
          if (c.V0 != 0) {
            c.V0 = 0;
            goto L3;
          }
          c.V0 = 0;
          c.V0 = (uint)(short)mem.ReadU16(c.S4 + 2);
          c.A0 = mem.ReadU32(c.V1 + 4);
          c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
          if (c.V0 != 0) {
            c.V0 = 0;
            goto L3;
          }
          c.V0 = 0;
          c.V0 = (uint)(short)mem.ReadU16(c.S4 + 0x12);
          c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
          if (c.V0 != 0) {
            c.V0 = 0;
            goto L3;
          }
          c.V0 = 0;
          c.V0 = (uint)(short)mem.ReadU16(c.S4 + 4);
          c.V1 = mem.ReadU32(c.V1 + 8);
          c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
          if (c.V0 != 0) {
            c.V0 = 0;
            goto L3;
          }
          c.V0 = 0;
          c.V0 = (uint)(short)mem.ReadU16(c.S4 + 0xC);
          c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
          if (c.V0 == 0) {
            goto L2;
          }
        }
        c.V0 = 0;
        goto L3;
      // On a hit, the walking point that was inside overwrites the 0x1A34 point, then execution
      // continues to L2.
      L1:
        mem.WriteU32(c.V0 - 0x1A34, c.A2);
        c.V0 = c.V0 - 0x1A34;
        mem.WriteU32(c.V0 + 4, c.V1);
        mem.WriteU32(c.V0 + 8, c.A0);
      // When FP is zero, the routine returns 1 straight from here.
      L2:
        if (c.FP == 0) {
          c.A0 = 0x800F0000;
        } else {
          c.A0 = 0x800F0000;
          c.A0 = c.A0 - 0x1A24;
          c.A1 = 0x800F0000;
          c.A1 = c.A1 - 0x1A34;
          c.A2 = c.S5;
          c.A3 = c.S4;
          mem.WriteU32(c.SP + 16, c.FP);
          c.RA = 0x80039524;
          // func_80039FA8 receives the 0x1A24 and 0x1A34 points, S5 and S4 in registers, and FP as
          // the fifth argument at SP+16.
          func_80039FA8(c, m);
          // Adds S5's words at 0x14/0x18/0x1C back onto the three-word result at 0x1A14.
          c.A3 = 0x800F0000;
          c.V0 = mem.ReadU32(c.A3 - 0x1A14);
          c.V1 = mem.ReadU32(c.S5 + 0x14);
          c.A1 = c.A3 - 0x1A14;
          c.V0 = c.V0 + c.V1;
          mem.WriteU32(c.A3 - 0x1A14, c.V0);
          c.V0 = mem.ReadU32(c.A1 + 4);
          c.V1 = mem.ReadU32(c.S5 + 0x18);
          c.V0 = c.V0 + c.V1;
          mem.WriteU32(c.A1 + 4, c.V0);
          c.V0 = mem.ReadU32(c.A1 + 8);
          c.V1 = mem.ReadU32(c.S5 + 0x1C);
          // A2 is the pointer stored at 0x1F8000A4. FP's halfwords at 0/8, 2/10 and 4/12 each grow
          // by that struct's halfword at 0x24/0x28/0x2C minus the low halfword of the x/y/z
          // result. For example, 100 and 40 add 60 to both FP+0 and FP+8, wrapping at 16 bits.
          c.A2 = 0x1F800000;
          c.A2 = mem.ReadU32(c.A2 + 0xA4);
          c.V0 = c.V0 + c.V1;
          mem.WriteU32(c.A1 + 8, c.V0);
          c.V1 = mem.ReadU16(c.A2 + 0x24);
          c.A0 = mem.ReadU16(c.A3 - 0x1A14);
          c.V0 = mem.ReadU16(c.FP + 0);
          c.V1 = c.V1 - c.A0;
          c.V0 = c.V0 + c.V1;
          mem.WriteU16(c.FP + 0, (ushort)c.V0);
          c.V1 = mem.ReadU16(c.A2 + 0x28);
          c.A0 = mem.ReadU16(c.A1 + 4);
          c.V0 = mem.ReadU16(c.FP + 2);
          c.V1 = c.V1 - c.A0;
          c.V0 = c.V0 + c.V1;
          mem.WriteU16(c.FP + 2, (ushort)c.V0);
          c.V1 = mem.ReadU16(c.A2 + 0x2C);
          c.A0 = mem.ReadU16(c.A1 + 8);
          c.V0 = mem.ReadU16(c.FP + 4);
          c.V1 = c.V1 - c.A0;
          c.V0 = c.V0 + c.V1;
          mem.WriteU16(c.FP + 4, (ushort)c.V0);
          c.V1 = mem.ReadU16(c.A2 + 0x24);
          c.A0 = mem.ReadU16(c.A3 - 0x1A14);
          c.V0 = mem.ReadU16(c.FP + 8);
          c.V1 = c.V1 - c.A0;
          c.V0 = c.V0 + c.V1;
          mem.WriteU16(c.FP + 8, (ushort)c.V0);
          c.V1 = mem.ReadU16(c.A2 + 0x28);
          c.A0 = mem.ReadU16(c.A1 + 4);
          c.V0 = mem.ReadU16(c.FP + 10);
          c.V1 = c.V1 - c.A0;
          c.V0 = c.V0 + c.V1;
          mem.WriteU16(c.FP + 10, (ushort)c.V0);
          c.V1 = mem.ReadU16(c.A2 + 0x2C);
          c.A0 = mem.ReadU16(c.A1 + 8);
          c.V0 = mem.ReadU16(c.FP + 12);
          c.V1 = c.V1 - c.A0;
          c.V0 = c.V0 + c.V1;
          mem.WriteU16(c.FP + 12, (ushort)c.V0);
          // FP+10 is lowered to the signed halfword at offset 0x90 of the pointer at A2+0x80 only
          // when three things hold: that pointer is nonzero, its own word at 0x80 is nonzero, and
          // FP+10 is above the limit. Every exit from L2 returns 1.
          c.A0 = mem.ReadU32(c.A2 + 0x80);
          if (c.A0 == 0) {
            c.V0 = 1;
            goto L3;
          }
          c.V0 = 1;
          c.V0 = mem.ReadU32(c.A0 + 0x80);
          if (c.V0 == 0) {
            c.V0 = 1;
            goto L3;
          }
          c.V0 = 1;
          c.V1 = (uint)(short)mem.ReadU16(c.FP + 10);
          c.V0 = (uint)(short)mem.ReadU16(c.A0 + 0x90);
          c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
          c.V1 = mem.ReadU16(c.A0 + 0x90);
          if (c.V0 == 0) {
            c.V0 = 1;
            goto L3;
          }
          c.V0 = 1;
          mem.WriteU16(c.FP + 10, (ushort)c.V1);
        }
        c.V0 = 1;
      // Restores the saved registers and frees the frame. V0 is 0 only after a box miss; every
      // other exit leaves 1.
      L3:
        c.RA = mem.ReadU32(c.SP + 60);
        c.FP = mem.ReadU32(c.SP + 56);
        c.S7 = mem.ReadU32(c.SP + 52);
        c.S6 = mem.ReadU32(c.SP + 48);
        c.S5 = mem.ReadU32(c.SP + 44);
        c.S4 = mem.ReadU32(c.SP + 40);
        c.S3 = mem.ReadU32(c.SP + 36);
        c.S2 = mem.ReadU32(c.SP + 32);
        c.S1 = mem.ReadU32(c.SP + 28);
        c.S0 = mem.ReadU32(c.SP + 24);
        c.SP = c.SP + 64;
    }
}
