/*
 * Runs, for one 44-byte record at FP, a step that can build a uniform scale matrix and offset
 * vector, loads the struct at scratch offset 52 into the GTE, and projects the record's vertices
 * into a shared buffer of 4-byte screen slots. func_800111F4 first tests a frame word and either
 * hands off to func_80010BBC or runs the same body as func_80011204, so a change to one body must
 * be copied to the other. Both keep their locals in the current 160-byte stack frame at SP+16..100
 * and read two words just above it. S4 carries the running vertex index between records. The
 * counter at SP+88 decides whether to continue at func_80010950 for another record or to clamp a
 * value into the shared table and pop the frame.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_hh
{
    [MethodImpl(MethodImplOptions.NoInlining)]public static void func_800111F4(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;

        // A nonzero word at SP+84 hands control to func_80010BBC with every register and the frame
        // untouched; otherwise execution falls into the body shared with func_80011204.
        c.T9 = ram.ReadU32(c.SP + 84);
        if (c.T9 != 0)
        {
            func_80010BBC(c, m);
            return;
        }
        // Bit 8 of the word above the frame (SP+168) enables the scale-and-project block. When it
        // is clear, V0 is set to 1 and nothing is projected, so control goes straight to the flag
        // and counter handling.
        c.T8 = ram.ReadU32(c.SP + 168);
        c.V0 = c.T8 & 8;
        if ((int)c.V0 == 0)
        {
            c.V0 = 1;
        }
        else
        {
            c.V0 = 1;
            c.T9 = ram.ReadU32(c.SP + 64);
            c.V1 = ram.ReadU16(c.T9);
            // A halfword of 1 at the start of the object pointed to by SP+64 selects the plain
            // scale. Any other value makes the scale depend on a projected depth.
            if (c.V1 != c.V0)
            {
                c.T8 = 0x800F0000;
                c.T8 = c.T8 - 9788;
                // A fixed vector from a table is put through RTPS under the current GTE state.
                // Data register 27 (MAC3) then holds its transformed Z, which is saved at SP+56.
                uint vectorXy = ram.ReadU32(c.T8 + 0);
                Gte.Write(0, vectorXy);
                uint vectorZ = ram.ReadU32(c.T8 + 4);
                Gte.Write(1, vectorZ);
                Gte.Rtps(12, false);
                c.V0 = c.SP + 56;
                ram.WriteU32(c.V0, Gte.Read(27));
                c.T9 = ram.ReadU32(c.SP + 64);
                c.V0 = ram.ReadU32(c.SP + 56);
                c.V1 = ram.ReadU32(c.T9 + 44);
                // Scale = (object word +44 × that depth) >> 12 in 4.12 fixed point, plus 0x1000
                // (1.0). Example: a word of 0x800 and a depth of 0x2000 give 0x1000000 >> 12 =
                // 0x1000, so S0 = 0x2000 (2.0).
                long scaleProduct = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)scaleProduct;
                c.HI = (uint)(scaleProduct >> 32);
                c.T8 = c.LO;
                c.V0 = c.T8 >> 12;
                c.S0 = c.V0 + 0x1000;
            }
            else
            {
                c.T8 = 0x800F0000;
                c.V0 = ram.ReadU32(c.T9 + 44);
                // Without the depth term, the scale is the object's word +44 plus 1.0.
                c.S0 = c.V0 + 0x1000;
            }
            c.T9 = 0x1F800000;
            c.V0 = 0x800F0000;
            c.A1 = ram.ReadU32(c.T9 + 52);
            c.A0 = c.V0 + 14788;
            // The low 16 bits of S0 go to offsets 0, 8 and 16. These are the diagonal of a 3x3
            // matrix of 16-bit entries whose rows lie 6 bytes apart, so the matrix scales all axes
            // by the same amount. The other six entries keep whatever they held.
            ram.WriteU16(c.V0 + 14788, (ushort)(c.S0 & 0xFFFF));
            ram.WriteU16(c.A0 + 8, (ushort)(c.S0 & 0xFFFF));
            ram.WriteU16(c.A0 + 16, (ushort)(c.S0 & 0xFFFF));
            c.RA = 0x8001129C;
            // Receives the scale matrix in A0 and, in A1, the struct that is later loaded into the
            // GTE, so this call must come before that load.
            MediEvil_game.func_800A4F4C(c, m);
            c.V0 = ram.ReadU32(c.FP + 8);
            c.A0 = ram.ReadU32(c.V0 + 8);
            c.V1 = (uint)(short)ram.ReadU16(c.A0 + 0);
            c.V0 = (uint)(short)ram.ReadU16(c.A0 + 56);
            // A1 = scale minus 1.0. Each axis offset is -((a+b) × A1) >> 13, where a and b are the
            // halfwords at +0/+56, +2/+58 and +4/+60 of the block reached through FP+8 and then
            // +8. This cancels the scaling's shift of the midpoint (a+b)/2. Example: a+b = 200 and
            // S0 = 0x1800 give 200 × 2048 = 409600, which negated and shifted by 13 is -50.
            c.A1 = c.S0 - 4096;
            c.V1 = c.V1 + c.V0;
            long offsetProductX = (long)(int)c.V1 * (long)(int)c.A1;
            c.LO = (uint)offsetProductX;
            c.HI = (uint)(offsetProductX >> 32);
            c.A2 = c.A0 + 56;
            c.V1 = c.LO;
            c.V0 = 0 - c.V1;
            c.V0 = (uint)((int)c.V0 >> 13);
            // Each offset is cut to 16 bits, and the three together form a short vector at SP+16,
            // +18 and +20.
            ram.WriteU16(c.SP + 16, (ushort)(c.V0 & 0xFFFF));
            c.V0 = (uint)(short)ram.ReadU16(c.A0 + 2);
            c.V1 = (uint)(short)ram.ReadU16(c.A2 + 2);
            c.V0 = c.V0 + c.V1;
            long offsetProductY = (long)(int)c.V0 * (long)(int)c.A1;
            c.LO = (uint)offsetProductY;
            c.HI = (uint)(offsetProductY >> 32);
            c.V1 = c.LO;
            c.V0 = 0 - c.V1;
            c.V0 = (uint)((int)c.V0 >> 13);
            ram.WriteU16(c.SP + 18, (ushort)(c.V0 & 0xFFFF));
            c.V0 = (uint)(short)ram.ReadU16(c.A0 + 4);
            c.V1 = (uint)(short)ram.ReadU16(c.A2 + 4);
            c.V0 = c.V0 + c.V1;
            long offsetProductZ = (long)(int)c.V0 * (long)(int)c.A1;
            c.LO = (uint)offsetProductZ;
            c.HI = (uint)(offsetProductZ >> 32);
            // A0..A2 are set up before the last product is taken. func_800A4588 receives S5 in A0
            // and the offset vector's address in both A1 and A2.
            c.A0 = c.S5;
            c.A1 = c.SP + 16;
            c.A2 = c.A1;
            c.V1 = c.LO;
            c.V0 = 0 - c.V1;
            c.V0 = (uint)((int)c.V0 >> 13);
            ram.WriteU16(c.SP + 20, (ushort)(c.V0 & 0xFFFF));
            c.RA = 0x8001132C;
            MediEvil_game.func_800A4588(c, m);
            c.A1 = c.SP + 16;
            // func_800A4880 receives (word at SP+164)+160, the short vector at SP+16, and SP+24,
            // from which three words are read back right after the call.
            c.T8 = ram.ReadU32(c.SP + 164);
            c.A2 = c.SP + 24;
            c.A0 = c.T8 + 160;
            c.RA = 0x80011340;
            MediEvil_game.func_800A4880(c, m);
            c.T9 = 0x1F800000;
            // The words at SP+24, +28 and +32 are added to the struct's words at +20, +24 and +28.
            // These are the exact values that go into GTE control registers 5–7 below, so the
            // additions have to come first.
            c.A0 = ram.ReadU32(c.T9 + 52);
            c.V1 = ram.ReadU32(c.SP + 24);
            c.V0 = ram.ReadU32(c.A0 + 20);
            c.V0 = c.V0 + c.V1;
            ram.WriteU32(c.A0 + 20, c.V0);
            c.V0 = ram.ReadU32(c.A0 + 24);
            c.V1 = ram.ReadU32(c.SP + 28);
            c.T8 = c.T9;
            c.V0 = c.V0 + c.V1;
            ram.WriteU32(c.A0 + 24, c.V0);
            c.V0 = ram.ReadU32(c.A0 + 28);
            c.V1 = ram.ReadU32(c.SP + 32);
            c.T8 = c.T8 + 52;
            c.V0 = c.V0 + c.V1;
            ram.WriteU32(c.A0 + 28, c.V0);
            c.T8 = ram.ReadU32(c.T8);
            // Control registers 0–4 get the struct's five words at +0..+16 (the packed rotation
            // matrix). Registers 5–7 get its translation at +20..+28.
            c.T4 = ram.ReadU32(c.T8 + 0);
            c.T5 = ram.ReadU32(c.T8 + 4);
            Gte.WriteControl(0, c.T4, 0x80011394u);
            Gte.WriteControl(1, c.T5, 0x80011398u);
            c.T4 = ram.ReadU32(c.T8 + 8);
            c.T5 = ram.ReadU32(c.T8 + 12);
            c.T6 = ram.ReadU32(c.T8 + 16);
            Gte.WriteControl(2, c.T4, 0x800113A8u);
            Gte.WriteControl(3, c.T5, 0x800113ACu);
            Gte.WriteControl(4, c.T6, 0x800113B0u);
            c.T9 = c.T9 + 52;
            c.T9 = ram.ReadU32(c.T9);
            c.T4 = ram.ReadU32(c.T9 + 20);
            c.T5 = ram.ReadU32(c.T9 + 24);
            Gte.WriteControl(5, c.T4, 0x800113C8u);
            c.T6 = ram.ReadU32(c.T9 + 28);
            Gte.WriteControl(6, c.T5, 0x800113D0u);
            Gte.WriteControl(7, c.T6, 0x800113D4u);
            // Source vertices start at S3 and take eight bytes each: an XY word, then a Z word.
            // The vertex count is the halfword at the start of the current record (FP).
            c.A2 = c.S3;
            c.V1 = ram.ReadU16(c.FP);
            c.V0 = 0xAAAA0000;
            c.V0 = c.V0 | 0xAAAB;
            // Multiplying by 0xAAAAAAAB and keeping HI >> 1 divides an unsigned 32-bit value
            // exactly by 3. Example: a count of 10 gives 10 × 0xAAAAAAAB = 0x6AAAAAAAE, so HI = 6
            // and 6 >> 1 = 3 triples.
            ulong tripleProduct = (ulong)c.V1 * (ulong)c.V0;
            c.LO = (uint)tripleProduct;
            c.HI = (uint)(tripleProduct >> 32);
            // The first slot is at the buffer pointer (table word +8) plus 4 × (table word +0 +
            // S4). A0, V1 and A1 start 12, 8 and 4 bytes before it because the loop advances them
            // before each store.
            c.V0 = 0x80020000;
            c.A0 = c.V0 - 15888;
            c.V1 = ram.ReadU32(c.V0 - 15888);
            c.V0 = ram.ReadU32(c.A0 + 8);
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
            c.V0 = c.S0;
            // Each pass projects three vertices with RTPT and writes SXY0–SXY2 (data registers
            // 12–14) to three consecutive slots. A zero triple count skips the loop entirely.
            while (c.V0 != 0)
            {
                c.S0 = c.S0 - 1;
                Interrupts.Poll(c, m);
                uint vertex0Xy = ram.ReadU32(c.A2);
                Gte.Write(0, vertex0Xy);
                uint vertex0Z = ram.ReadU32(c.A2 + 4);
                Gte.Write(1, vertex0Z);
                uint vertex1Xy = ram.ReadU32(c.A2 + 8);
                Gte.Write(2, vertex1Xy);
                uint vertex1Z = ram.ReadU32(c.A2 + 12);
                Gte.Write(3, vertex1Z);
                uint vertex2Xy = ram.ReadU32(c.A2 + 16);
                Gte.Write(4, vertex2Xy);
                uint vertex2Z = ram.ReadU32(c.A2 + 20);
                Gte.Write(5, vertex2Z);
                Gte.Rtpt(12, false);
                c.A0 = c.A0 + 12;
                c.V1 = c.V1 + 12;
                c.A1 = c.A1 + 12;
                c.A2 = c.A2 + 24;
                ram.WriteU32(c.A0, Gte.Read(12));
                ram.WriteU32(c.V1, Gte.Read(13));
                ram.WriteU32(c.A1, Gte.Read(14));
                c.V0 = c.S0;
            }
            c.S0 = c.S0 - 1;
            c.A0 = ram.ReadU16(c.FP);
            c.V0 = 0xAAAA0000;
            c.V0 = c.V0 | 0xAAAB;
            // Count / 3 is worked out again the same way, and 3 × quotient is subtracted to give
            // count mod 3, which is 0–2 leftover vertices. Example: 10 - 3 × 3 = 1.
            ulong remainderProduct = (ulong)c.A0 * (ulong)c.V0;
            c.LO = (uint)remainderProduct;
            c.HI = (uint)(remainderProduct >> 32);
            c.T8 = c.HI;
            c.V1 = c.T8 >> 1;
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.A0 = c.A0 - c.V0;
            c.S0 = c.A0 & 0xFFFF;
            c.V0 = c.S0;
            // Each leftover vertex goes through RTPS on its own, and the result is read from SXY2
            // (register 14). A1 still points at the last slot the triple loop wrote, or 4 bytes
            // before the first slot if there were no triples. Advancing it by 4 therefore
            // continues the same run of slots.
            while (c.V0 != 0)
            {
                c.S0 = c.S0 - 1;
                Interrupts.Poll(c, m);
                uint singleXy = ram.ReadU32(c.A2);
                Gte.Write(0, singleXy);
                uint singleZ = ram.ReadU32(c.A2 + 4);
                Gte.Write(1, singleZ);
                Gte.Rtps(12, false);
                c.A1 = c.A1 + 4;
                c.A2 = c.A2 + 8;
                ram.WriteU32(c.A1, Gte.Read(14));
                c.V0 = c.S0;
            }
            c.S0 = c.S0 - 1;
        }
        // If bit 15 of halfword +2 of the object at SP+64 and bit 4 of halfword +10 of the object
        // at SP+72 are both set, the word at SP+92 grows by 32. This check runs whether or not any
        // projection took place.
        c.T9 = ram.ReadU32(c.SP + 64);
        c.V0 = ram.ReadU16(c.T9 + 2);
        c.V0 = c.V0 & 0x8000;
        if (c.V0 != 0)
        {
            c.T8 = ram.ReadU32(c.SP + 72);
            c.V0 = ram.ReadU16(c.T8 + 10);
            c.V0 = c.V0 & 0x10;
            if (c.V0 != 0)
            {
                c.T9 = ram.ReadU32(c.SP + 92);
                c.T9 = c.T9 + 32;
                ram.WriteU32(c.SP + 92, c.T9);
            }
        }
        // The count must be read before FP moves to the next 44-byte record. On both paths S4
        // grows by this count, so the next record's vertices land right after this one's.
        c.V1 = ram.ReadU16(c.FP);
        c.FP = c.FP + 44;
        c.T8 = ram.ReadU32(c.SP + 88);
        c.T9 = ram.ReadU32(c.SP + 80);
        // The record counter at SP+88 is incremented and stored before an unsigned compare with
        // word +12 of the object at SP+80. While the counter is below that limit, func_80010950
        // takes over with FP, S4 and the frame updated, and this routine leaves the frame in
        // place.
        c.T8 = c.T8 + 1;
        ram.WriteU32(c.SP + 88, c.T8);
        c.V0 = ram.ReadU32(c.T9 + 12);
        c.V0 = (uint)(c.T8 < c.V0 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.S4 = c.S4 + c.V1;
            func_80010950(c, m);
            return;
        }
        c.S4 = c.S4 + c.V1;
        // A nonzero word at SP+100 skips the clamp below.
        c.T8 = ram.ReadU32(c.SP + 100);
        if (c.T8 != 0)
        {
            c.V0 = 0x1F800000;
        }
        else
        {
            // Word +16 of the shared table receives min(S7 >> shift, limit - 1), compared as
            // signed. Shift is the low 5 bits of the scratch halfword at 140, and limit is the
            // halfword at 142. Example: S7 = 5000, shift 4 and limit 256 give 312, which is not
            // below 255, so 255 is stored; S7 = 1000 gives 62.
            c.V0 = 0x1F800000;
            c.V0 = ram.ReadU16(c.V0 + 142);
            c.V1 = 0x80020000;
            c.A1 = (uint)((int)c.V0 - 1);
            c.V0 = 0x1F800000;
            c.V0 = ram.ReadU16(c.V0 + 140);
            c.V1 = c.V1 - 15888;
            c.A0 = (uint)((int)c.S7 >> (int)(c.V0 & 0x1F));
            c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
            if ((int)c.V0 == 0)
            {
                // Both branches write A0 first, and the store at the join then writes the final
                // minimum over it.
                ram.WriteU32(c.V1 + 16, c.A0);
            }
            else
            {
                ram.WriteU32(c.V1 + 16, c.A0);
                c.A1 = c.A0;
            }
            ram.WriteU32(c.V1 + 16, c.A1);
        }
        // RA, FP and S0–S7 are restored from the 160-byte frame, which is then popped. The words
        // at SP+164 and SP+168 read earlier lie above this frame.
        c.RA = ram.ReadU32(c.SP + 156);
        c.FP = ram.ReadU32(c.SP + 152);
        c.S7 = ram.ReadU32(c.SP + 148);
        c.S6 = ram.ReadU32(c.SP + 144);
        c.S5 = ram.ReadU32(c.SP + 140);
        c.S4 = ram.ReadU32(c.SP + 136);
        c.S3 = ram.ReadU32(c.SP + 132);
        c.S2 = ram.ReadU32(c.SP + 128);
        c.S1 = ram.ReadU32(c.SP + 124);
        c.S0 = ram.ReadU32(c.SP + 120);
        c.SP = c.SP + 160;
    }

    /// <summary>
    /// Runs the same body as func_800111F4 without the SP+84 test, so its registers, frame layout
    /// and effects match that path exactly.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]public static void func_80011204(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;

        // As in the other entry, clearing bit 8 of the word at SP+168 skips scaling and
        // projection.
        c.T8 = ram.ReadU32(c.SP + 168);
        c.V0 = c.T8 & 8;
        if ((int)c.V0 == 0)
        {
            c.V0 = 1;
        }
        else
        {
            c.V0 = 1;
            c.T9 = ram.ReadU32(c.SP + 64);
            c.V1 = ram.ReadU16(c.T9);
            // A first halfword of 1 in the object at SP+64 means no depth term; any other value
            // scales by the projected Z taken from MAC3.
            if (c.V1 != c.V0)
            {
                c.T8 = 0x800F0000;
                c.T8 = c.T8 - 9788;
                uint vectorXy = ram.ReadU32(c.T8 + 0);
                Gte.Write(0, vectorXy);
                uint vectorZ = ram.ReadU32(c.T8 + 4);
                Gte.Write(1, vectorZ);
                Gte.Rtps(12, false);
                c.V0 = c.SP + 56;
                ram.WriteU32(c.V0, Gte.Read(27));
                c.T9 = ram.ReadU32(c.SP + 64);
                c.V0 = ram.ReadU32(c.SP + 56);
                c.V1 = ram.ReadU32(c.T9 + 44);
                long scaleProduct = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)scaleProduct;
                c.HI = (uint)(scaleProduct >> 32);
                c.T8 = c.LO;
                c.V0 = c.T8 >> 12;
                c.S0 = c.V0 + 0x1000;
            }
            else
            {
                c.T8 = 0x800F0000;
                c.V0 = ram.ReadU32(c.T9 + 44);
                c.S0 = c.V0 + 0x1000;
            }
            c.T9 = 0x1F800000;
            c.V0 = 0x800F0000;
            c.A1 = ram.ReadU32(c.T9 + 52);
            c.A0 = c.V0 + 14788;
            // The scale goes onto the 3x3 matrix diagonal at offsets 0, 8 and 16 before
            // func_800A4F4C is called.
            ram.WriteU16(c.V0 + 14788, (ushort)(c.S0 & 0xFFFF));
            ram.WriteU16(c.A0 + 8, (ushort)(c.S0 & 0xFFFF));
            ram.WriteU16(c.A0 + 16, (ushort)(c.S0 & 0xFFFF));
            c.RA = 0x8001129C;
            MediEvil_game.func_800A4F4C(c, m);
            c.V0 = ram.ReadU32(c.FP + 8);
            c.A0 = ram.ReadU32(c.V0 + 8);
            c.V1 = (uint)(short)ram.ReadU16(c.A0 + 0);
            c.V0 = (uint)(short)ram.ReadU16(c.A0 + 56);
            c.A1 = c.S0 - 4096;
            c.V1 = c.V1 + c.V0;
            // Each offset is -((a+b) × (scale - 1.0)) >> 13, per axis, truncated to 16 bits at
            // SP+16..20.
            long offsetProductX = (long)(int)c.V1 * (long)(int)c.A1;
            c.LO = (uint)offsetProductX;
            c.HI = (uint)(offsetProductX >> 32);
            c.A2 = c.A0 + 56;
            c.V1 = c.LO;
            c.V0 = 0 - c.V1;
            c.V0 = (uint)((int)c.V0 >> 13);
            ram.WriteU16(c.SP + 16, (ushort)(c.V0 & 0xFFFF));
            c.V0 = (uint)(short)ram.ReadU16(c.A0 + 2);
            c.V1 = (uint)(short)ram.ReadU16(c.A2 + 2);
            c.V0 = c.V0 + c.V1;
            long offsetProductY = (long)(int)c.V0 * (long)(int)c.A1;
            c.LO = (uint)offsetProductY;
            c.HI = (uint)(offsetProductY >> 32);
            c.V1 = c.LO;
            c.V0 = 0 - c.V1;
            c.V0 = (uint)((int)c.V0 >> 13);
            ram.WriteU16(c.SP + 18, (ushort)(c.V0 & 0xFFFF));
            c.V0 = (uint)(short)ram.ReadU16(c.A0 + 4);
            c.V1 = (uint)(short)ram.ReadU16(c.A2 + 4);
            c.V0 = c.V0 + c.V1;
            long offsetProductZ = (long)(int)c.V0 * (long)(int)c.A1;
            c.LO = (uint)offsetProductZ;
            c.HI = (uint)(offsetProductZ >> 32);
            c.A0 = c.S5;
            c.A1 = c.SP + 16;
            c.A2 = c.A1;
            c.V1 = c.LO;
            c.V0 = 0 - c.V1;
            c.V0 = (uint)((int)c.V0 >> 13);
            ram.WriteU16(c.SP + 20, (ushort)(c.V0 & 0xFFFF));
            c.RA = 0x8001132C;
            MediEvil_game.func_800A4588(c, m);
            c.A1 = c.SP + 16;
            c.T8 = ram.ReadU32(c.SP + 164);
            c.A2 = c.SP + 24;
            c.A0 = c.T8 + 160;
            c.RA = 0x80011340;
            MediEvil_game.func_800A4880(c, m);
            c.T9 = 0x1F800000;
            // The returned words at SP+24..32 are added to the translation words before those
            // words are copied into GTE control registers 5–7.
            c.A0 = ram.ReadU32(c.T9 + 52);
            c.V1 = ram.ReadU32(c.SP + 24);
            c.V0 = ram.ReadU32(c.A0 + 20);
            c.V0 = c.V0 + c.V1;
            ram.WriteU32(c.A0 + 20, c.V0);
            c.V0 = ram.ReadU32(c.A0 + 24);
            c.V1 = ram.ReadU32(c.SP + 28);
            c.T8 = c.T9;
            c.V0 = c.V0 + c.V1;
            ram.WriteU32(c.A0 + 24, c.V0);
            c.V0 = ram.ReadU32(c.A0 + 28);
            c.V1 = ram.ReadU32(c.SP + 32);
            c.T8 = c.T8 + 52;
            c.V0 = c.V0 + c.V1;
            ram.WriteU32(c.A0 + 28, c.V0);
            c.T8 = ram.ReadU32(c.T8);
            c.T4 = ram.ReadU32(c.T8 + 0);
            c.T5 = ram.ReadU32(c.T8 + 4);
            Gte.WriteControl(0, c.T4, 0x80011394u);
            Gte.WriteControl(1, c.T5, 0x80011398u);
            c.T4 = ram.ReadU32(c.T8 + 8);
            c.T5 = ram.ReadU32(c.T8 + 12);
            c.T6 = ram.ReadU32(c.T8 + 16);
            Gte.WriteControl(2, c.T4, 0x800113A8u);
            Gte.WriteControl(3, c.T5, 0x800113ACu);
            Gte.WriteControl(4, c.T6, 0x800113B0u);
            c.T9 = c.T9 + 52;
            c.T9 = ram.ReadU32(c.T9);
            c.T4 = ram.ReadU32(c.T9 + 20);
            c.T5 = ram.ReadU32(c.T9 + 24);
            Gte.WriteControl(5, c.T4, 0x800113C8u);
            c.T6 = ram.ReadU32(c.T9 + 28);
            Gte.WriteControl(6, c.T5, 0x800113D0u);
            Gte.WriteControl(7, c.T6, 0x800113D4u);
            c.A2 = c.S3;
            c.V1 = ram.ReadU16(c.FP);
            c.V0 = 0xAAAA0000;
            c.V0 = c.V0 | 0xAAAB;
            // HI >> 1 of count × 0xAAAAAAAB gives count / 3, the number of RTPT passes.
            ulong tripleProduct = (ulong)c.V1 * (ulong)c.V0;
            c.LO = (uint)tripleProduct;
            c.HI = (uint)(tripleProduct >> 32);
            c.V0 = 0x80020000;
            c.A0 = c.V0 - 15888;
            c.V1 = ram.ReadU32(c.V0 - 15888);
            c.V0 = ram.ReadU32(c.A0 + 8);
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
            c.V0 = c.S0;
            // Each pass takes 24 source bytes and writes three 4-byte screen slots.
            while (c.V0 != 0)
            {
                c.S0 = c.S0 - 1;
                Interrupts.Poll(c, m);
                uint vertex0Xy = ram.ReadU32(c.A2);
                Gte.Write(0, vertex0Xy);
                uint vertex0Z = ram.ReadU32(c.A2 + 4);
                Gte.Write(1, vertex0Z);
                uint vertex1Xy = ram.ReadU32(c.A2 + 8);
                Gte.Write(2, vertex1Xy);
                uint vertex1Z = ram.ReadU32(c.A2 + 12);
                Gte.Write(3, vertex1Z);
                uint vertex2Xy = ram.ReadU32(c.A2 + 16);
                Gte.Write(4, vertex2Xy);
                uint vertex2Z = ram.ReadU32(c.A2 + 20);
                Gte.Write(5, vertex2Z);
                Gte.Rtpt(12, false);
                c.A0 = c.A0 + 12;
                c.V1 = c.V1 + 12;
                c.A1 = c.A1 + 12;
                c.A2 = c.A2 + 24;
                ram.WriteU32(c.A0, Gte.Read(12));
                ram.WriteU32(c.V1, Gte.Read(13));
                ram.WriteU32(c.A1, Gte.Read(14));
                c.V0 = c.S0;
            }
            c.S0 = c.S0 - 1;
            c.A0 = ram.ReadU16(c.FP);
            c.V0 = 0xAAAA0000;
            c.V0 = c.V0 | 0xAAAB;
            // The remainder, count - 3 × (count / 3), sets how many single RTPS passes follow.
            ulong remainderProduct = (ulong)c.A0 * (ulong)c.V0;
            c.LO = (uint)remainderProduct;
            c.HI = (uint)(remainderProduct >> 32);
            c.T8 = c.HI;
            c.V1 = c.T8 >> 1;
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.A0 = c.A0 - c.V0;
            c.S0 = c.A0 & 0xFFFF;
            c.V0 = c.S0;
            // Leftover slots continue right after the last triple slot, because A1 advances by 4
            // before each store.
            while (c.V0 != 0)
            {
                c.S0 = c.S0 - 1;
                Interrupts.Poll(c, m);
                uint singleXy = ram.ReadU32(c.A2);
                Gte.Write(0, singleXy);
                uint singleZ = ram.ReadU32(c.A2 + 4);
                Gte.Write(1, singleZ);
                Gte.Rtps(12, false);
                c.A1 = c.A1 + 4;
                c.A2 = c.A2 + 8;
                ram.WriteU32(c.A1, Gte.Read(14));
                c.V0 = c.S0;
            }
            c.S0 = c.S0 - 1;
        }
        // When both flag bits are set, the word at SP+92 grows by 32.
        c.T9 = ram.ReadU32(c.SP + 64);
        c.V0 = ram.ReadU16(c.T9 + 2);
        c.V0 = c.V0 & 0x8000;
        if (c.V0 != 0)
        {
            c.T8 = ram.ReadU32(c.SP + 72);
            c.V0 = ram.ReadU16(c.T8 + 10);
            c.V0 = c.V0 & 0x10;
            if (c.V0 != 0)
            {
                c.T9 = ram.ReadU32(c.SP + 92);
                c.T9 = c.T9 + 32;
                ram.WriteU32(c.SP + 92, c.T9);
            }
        }
        // Records are 44 bytes apart, and S4 gains this record's vertex count on both exits.
        c.V1 = ram.ReadU16(c.FP);
        c.FP = c.FP + 44;
        c.T8 = ram.ReadU32(c.SP + 88);
        c.T9 = ram.ReadU32(c.SP + 80);
        // While the incremented counter stays below the object's limit, control passes to
        // func_80010950 without popping the frame.
        c.T8 = c.T8 + 1;
        ram.WriteU32(c.SP + 88, c.T8);
        c.V0 = ram.ReadU32(c.T9 + 12);
        c.V0 = (uint)(c.T8 < c.V0 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.S4 = c.S4 + c.V1;
            func_80010950(c, m);
            return;
        }
        c.S4 = c.S4 + c.V1;
        c.T8 = ram.ReadU32(c.SP + 100);
        if (c.T8 != 0)
        {
            c.V0 = 0x1F800000;
        }
        else
        {
            // When SP+100 is zero, the shifted S7 is clamped to the scratch limit minus one and
            // stored at table word +16.
            c.V0 = 0x1F800000;
            c.V0 = ram.ReadU16(c.V0 + 142);
            c.V1 = 0x80020000;
            c.A1 = (uint)((int)c.V0 - 1);
            c.V0 = 0x1F800000;
            c.V0 = ram.ReadU16(c.V0 + 140);
            c.V1 = c.V1 - 15888;
            c.A0 = (uint)((int)c.S7 >> (int)(c.V0 & 0x1F));
            c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
            if ((int)c.V0 == 0)
            {
                ram.WriteU32(c.V1 + 16, c.A0);
            }
            else
            {
                ram.WriteU32(c.V1 + 16, c.A0);
                c.A1 = c.A0;
            }
            ram.WriteU32(c.V1 + 16, c.A1);
        }
        // The saved registers are restored and the 160-byte frame is released.
        c.RA = ram.ReadU32(c.SP + 156);
        c.FP = ram.ReadU32(c.SP + 152);
        c.S7 = ram.ReadU32(c.SP + 148);
        c.S6 = ram.ReadU32(c.SP + 144);
        c.S5 = ram.ReadU32(c.SP + 140);
        c.S4 = ram.ReadU32(c.SP + 136);
        c.S3 = ram.ReadU32(c.SP + 132);
        c.S2 = ram.ReadU32(c.SP + 128);
        c.S1 = ram.ReadU32(c.SP + 124);
        c.S0 = ram.ReadU32(c.SP + 120);
        c.SP = c.SP + 160;
    }
}
