/*
 * Projects a list of mesh records through the geometry engine. For each triangle or quad that
 * passes a facing test, it toggles edge bits in a bitmap and stores screen coordinates in a shared
 * buffer. The outer loop walks 0x2C-byte records starting at FP, counts them in the word at
 * SP+0x58, and keeps a running vertex base in S4 that turns each record's local vertex indices
 * into buffer indices. Each record may first load a fresh transform, then runs its command stream,
 * then may re-project all its vertices under a second, scaled transform. The method works inside a
 * 0xA0-byte frame already on the stack and reads its inputs from fixed slots there and from S4, S6
 * and S7. Command types whose table entry is not one of three known handlers go to
 * Dispatcher.Call, and the method returns at once.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_zl
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010A70(CpuContext c, IMemory m) {
            // The cast requires the caller to pass a PSMemory. Any other IMemory implementation
            // makes this line throw InvalidCastException before any work is done.
            PSMemory mem = (PSMemory)m;
            // These hold full 64-bit multiply results. Each result is split into LO (low 32 bits)
            // and HI (high 32 bits), and later steps read only the half they need.
            long product;
            ulong unsignedProduct;
            // One pass per record. The continue test sits at the bottom, so the body runs at least
            // once even when the record count is zero.
            while (true) {
                // Polling at the head of every loop lets pending interrupt work run between
                // iterations of long loops.
                Interrupts.Poll(c, m);
                bool skipModel = false;
                // The word at SP+0x60 points to a table of flag bytes, one per record. When it is
                // zero there is no table and the record is never skipped.
                c.T8 = mem.ReadU32(c.SP + 0x60u);
                if (c.T8 != 0u) {
                    c.T9 = mem.ReadU32(c.SP + 0x58u);
                    c.V0 = c.T8 + c.T9;
                    // The flag byte is found by adding the current record index from SP+0x58 to
                    // the table base. For example, record 5 uses the byte at table+5.
                    c.V1 = mem.ReadU8(c.V0);
                    c.V0 = c.V1 & 0x8u;
                    // Bit 3 of the flag byte skips the record outright, whatever the other bits
                    // hold.
                    if (c.V0 != 0u) {
                        skipModel = true;
                    } else {
                        // When bit 0 of the halfword at [SP+0x48]+0xA is set, a record is drawn
                        // only if bit 0 of its flag byte is also set. When that halfword bit is
                        // clear, the flag's bit 0 does not affect skipping.
                        c.T8 = mem.ReadU32(c.SP + 0x48u);
                        c.V0 = mem.ReadU16(c.T8 + 0xAu);
                        c.V0 = c.V0 & 0x1u;
                        if (c.V0 == 0u) {
                            c.V0 = c.V1 & 0x1u;
                        } else {
                            c.V0 = c.V1 & 0x1u;
                            skipModel = c.V0 == 0u;
                        }
                    }
                }
                // A skipped record still reaches the [SP+0x5C] advance and the S4 update further
                // down, so the per-record pointers and the vertex base stay in step with the
                // record index.
                if (!skipModel) {
                    // The halfword at FP+4 is the record's command budget, kept at SP+0x54. The
                    // word at FP+0xC becomes the command stream pointer S1. The word at FP+8
                    // points to a word holding the vertex array base, which is loaded into S3.
                    c.T9 = mem.ReadU16(c.FP + 0x4u);
                    c.S1 = mem.ReadU32(c.FP + 0xCu);
                    c.T8 = mem.ReadU32(c.SP + 0x40u);
                    mem.WriteU32(c.SP + 0x54u, c.T9);
                    c.V0 = mem.ReadU16(c.T8 + 0x2u);
                    c.V1 = mem.ReadU32(c.FP + 0x8u);
                    // Bit 15 of the halfword at [SP+0x40]+2 decides whether this record loads a
                    // new transform. When it is clear, the geometry engine keeps its current
                    // matrix and S5 keeps its previous value.
                    c.V0 = c.V0 & 0x8000u;
                    c.S3 = mem.ReadU32(c.V1);
                    if (c.V0 != 0u) {
                        c.T9 = mem.ReadU32(c.SP + 0x48u);
                        c.V0 = mem.ReadU16(c.T9 + 0xAu);
                        c.V0 = c.V0 & 0x10u;
                        // Bit 4 of the halfword at [SP+0x48]+0xA chooses the source of the
                        // transform. When the bit is clear, the transform is built through the
                        // calls below. When it is set, a ready-made block at [SP+0x5C] is used
                        // instead.
                        if (c.V0 == 0u) {
                            c.T8 = mem.ReadU32(c.SP + 0x44u);
                            c.V0 = mem.ReadU16(c.T8 + 0xAu);
                            c.V0 = c.V0 & 0x80u;
                            // Bit 7 of the halfword at [SP+0x44]+0xA picks S0. With the bit set,
                            // S0 is the pointer at [SP+0x44]+0xC itself. With it clear, S0 is that
                            // pointer plus 0x60.
                            if (c.V0 != 0u) {
                                c.S0 = mem.ReadU32(c.T8 + 0xCu);
                            } else {
                                c.T9 = mem.ReadU32(c.SP + 0x44u);
                                c.V0 = mem.ReadU32(c.T9 + 0xCu);
                                c.S0 = c.V0 + 0x60u;
                            }
                            // Builds an argument block at SP+0x28. Its first word is a pointer
                            // reached through three loads from [SP+0x4C], offset by a signed
                            // halfword. Zero goes at 0x2C, the record index at 0x2E, and a
                            // halfword copied from [SP+0x4C]+0x10 at 0x30.
                            c.T8 = mem.ReadU32(c.SP + 0x4Cu);
                            c.V0 = mem.ReadU32(c.T8);
                            c.A0 = mem.ReadU32(c.SP + 0x48u);
                            c.V0 = mem.ReadU32(c.V0 + 0x8u);
                            // The halfword is sign-extended and then multiplied by 16 through the
                            // shift. For example, 3 adds 0x30 bytes to the pointer, and 0xFFFE
                            // (-2) subtracts 0x20.
                            c.V1 = (uint)(short)mem.ReadU16(c.T8 + 0x12u);
                            c.V0 = mem.ReadU32(c.V0 + 0x4u);
                            // A 16-bit read of the 32-bit index word returns its low half on this
                            // little-endian memory. The index stored at 0x2E is therefore
                            // truncated to 16 bits.
                            c.T9 = mem.ReadU16(c.SP + 0x58u);
                            c.V1 = c.V1 << 4;
                            mem.WriteU16(c.SP + 0x2Cu, (ushort)0);
                            c.V0 = c.V0 + c.V1;
                            mem.WriteU16(c.SP + 0x2Eu, (ushort)c.T9);
                            mem.WriteU32(c.SP + 0x28u, c.V0);
                            c.V0 = mem.ReadU16(c.T8 + 0x10u);
                            // func_800A2E14 is called with A0 set to the word at SP+0x48 and A1
                            // pointing at the block just built. Its V0 result becomes the second
                            // argument of the next call.
                            c.A1 = c.SP + 0x28u;
                            mem.WriteU16(c.SP + 0x30u, (ushort)c.V0);
                            // RA is loaded with the address the callee would return to, so the
                            // register state matches what the callee expects.
                            c.RA = 0x80010B94u;
                            MediEvil_game.func_800A2E14(c, m);
                            // S5 is set to 0x1F800060, and the composed transform is assembled
                            // there. The three words at S5+0x14 to S5+0x1C are then adjusted in
                            // place.
                            c.V1 = 0x1F800000u;
                            c.S5 = c.V1 + 0x60u;
                            c.A0 = c.S0;
                            c.A1 = c.V0;
                            c.A2 = c.S5;
                            c.RA = 0x80010BACu;
                            // func_800A4E3C is called with S0, the previous result and S5. This
                            // produces the block at S5 that the following steps modify.
                            MediEvil_game.func_800A4E3C(c, m);
                            c.A0 = c.S0;
                            c.A1 = 0x1F800000u;
                            c.A1 = c.A1 + 0x80u;
                            c.A2 = c.S5 + 0x14u;
                            c.RA = 0x80010BC0u;
                            // func_800A4880 is called with S0, 0x1F800080 and S5+0x14, writing
                            // three words at S5+0x14. The lines after it add S0's own words at
                            // 0x14, 0x18 and 0x1C onto them component by component. For example, 5
                            // plus 7 stores 12.
                            MediEvil_game.func_800A4880(c, m);
                            c.V0 = mem.ReadU32(c.S5 + 0x14u);
                            c.V1 = mem.ReadU32(c.S0 + 0x14u);
                            c.V0 = c.V0 + c.V1;
                            mem.WriteU32(c.S5 + 0x14u, c.V0);
                            c.V0 = mem.ReadU32(c.S5 + 0x18u);
                            c.V1 = mem.ReadU32(c.S0 + 0x18u);
                            c.V0 = c.V0 + c.V1;
                            mem.WriteU32(c.S5 + 0x18u, c.V0);
                            c.V0 = mem.ReadU32(c.S5 + 0x1Cu);
                            c.V1 = mem.ReadU32(c.S0 + 0x1Cu);
                            c.V0 = c.V0 + c.V1;
                            mem.WriteU32(c.S5 + 0x1Cu, c.V0);
                            // Both branches leave 0x1F800000 in T8, so the next step can read the
                            // block pointer held at 0x1F800034 either way.
                            c.T8 = 0x1F800000u;
                        } else {
                            c.T8 = 0x1F800000u;
                            // In this mode S5 comes from [SP+0x5C]. That pointer is advanced by
                            // 0x20 after every record while the same two bits are set, so
                            // consecutive records use consecutive 0x20-byte blocks.
                            c.S5 = mem.ReadU32(c.SP + 0x5Cu);
                        }
                        // func_800A4E3C is called again, combining the word at SP+0x68 with S5
                        // into the block whose address is held at 0x1F800034. That block is what
                        // gets loaded into the geometry engine afterward.
                        c.A0 = mem.ReadU32(c.SP + 0x68u);
                        c.A2 = mem.ReadU32(c.T8 + 0x34u);
                        c.A1 = c.S5;
                        c.RA = 0x80010C10u;
                        MediEvil_game.func_800A4E3C(c, m);
                        // Builds three halfwords at SP+0x10. Each is S5's halfword at 0x14, 0x18
                        // or 0x1C minus the object at [SP+0xA4]'s halfword at 0xB4, 0xB8 or 0xBC.
                        // Only the low 16 bits are kept, so 0x0100 minus 0x0180 stores 0xFF80.
                        c.A1 = c.SP + 0x10u;
                        c.T8 = 0x1F800000u;
                        c.T9 = mem.ReadU32(c.SP + 0xA4u);
                        c.V0 = mem.ReadU16(c.S5 + 0x14u);
                        c.V1 = mem.ReadU16(c.T9 + 0xB4u);
                        c.A0 = mem.ReadU32(c.SP + 0x68u);
                        c.V0 = c.V0 - c.V1;
                        mem.WriteU16(c.SP + 0x10u, (ushort)c.V0);
                        c.V0 = mem.ReadU16(c.S5 + 0x18u);
                        c.V1 = mem.ReadU16(c.T9 + 0xB8u);
                        c.A2 = mem.ReadU32(c.T8 + 0x34u);
                        c.V0 = c.V0 - c.V1;
                        mem.WriteU16(c.SP + 0x12u, (ushort)c.V0);
                        c.V0 = mem.ReadU16(c.S5 + 0x1Cu);
                        c.V1 = mem.ReadU16(c.T9 + 0xBCu);
                        // func_800A4880 is called with the word at SP+0x68, the offsets at
                        // SP+0x10, and the output block +0x14. It writes the block's last three
                        // words, which end up in control registers 5 to 7.
                        c.A2 = c.A2 + 0x14u;
                        c.V0 = c.V0 - c.V1;
                        mem.WriteU16(c.SP + 0x14u, (ushort)c.V0);
                        c.RA = 0x80010C5Cu;
                        MediEvil_game.func_800A4880(c, m);
                        // Copies eight words of the block at [0x1F800034] into geometry-engine
                        // control registers 0 to 7, which hold the rotation matrix (0 to 4) and
                        // the translation (5 to 7). Every projection below uses this transform.
                        c.T9 = 0x1F800000u;
                        c.T9 = c.T9 + 0x34u;
                        c.T9 = mem.ReadU32(c.T9);
                        c.T4 = mem.ReadU32(c.T9);
                        c.T5 = mem.ReadU32(c.T9 + 0x4u);
                        Gte.WriteControl(0, c.T4, 0x80010C74u);
                        Gte.WriteControl(1, c.T5, 0x80010C78u);
                        c.T4 = mem.ReadU32(c.T9 + 0x8u);
                        c.T5 = mem.ReadU32(c.T9 + 0xCu);
                        c.T6 = mem.ReadU32(c.T9 + 0x10u);
                        Gte.WriteControl(2, c.T4, 0x80010C88u);
                        Gte.WriteControl(3, c.T5, 0x80010C8Cu);
                        Gte.WriteControl(4, c.T6, 0x80010C90u);
                        c.T8 = 0x1F800000u;
                        c.T8 = c.T8 + 0x34u;
                        c.T8 = mem.ReadU32(c.T8);
                        c.T4 = mem.ReadU32(c.T8 + 0x14u);
                        c.T5 = mem.ReadU32(c.T8 + 0x18u);
                        Gte.WriteControl(5, c.T4, 0x80010CACu);
                        c.T6 = mem.ReadU32(c.T8 + 0x1Cu);
                        Gte.WriteControl(6, c.T5, 0x80010CB4u);
                        Gte.WriteControl(7, c.T6, 0x80010CB8u);
                    }
                    // The command loop runs while the budget at SP+0x54 is nonzero. A record whose
                    // budget starts at zero runs no commands.
                    c.T9 = mem.ReadU32(c.SP + 0x54u);
                    if (c.T9 == 0u) {
                        c.V0 = 0x80020000u;
                    } else {
                        c.V0 = 0x80020000u;
                        // T6 = 0x80021750 is the base of a descriptor: the word at +8 points to
                        // the screen-coordinate buffer and the word at +0xC to the edge bitmap. T7
                        // = 1 is the bit shifted to build toggle masks. SP+0x74 holds the address
                        // SP+0x3C, where facing-test results are stored.
                        c.T6 = c.V0 + 0x1750u;
                        c.T7 = 1u;
                        c.T8 = c.SP + 0x3Cu;
                        mem.WriteU32(c.SP + 0x74u, c.T8);
                        do {
                            Interrupts.Poll(c, m);
                            // Each command starts with a 4-byte header: the halfword at 0 is the
                            // type and the halfword at 2 is the primitive count. S1 steps past the
                            // header first. The budget is reduced by the count, not by one, so a
                            // budget of 10 and a count of 4 leave 6.
                            c.S0 = mem.ReadU16(c.S1 + 0x2u);
                            c.V1 = mem.ReadU16(c.S1);
                            c.T9 = mem.ReadU32(c.SP + 0x54u);
                            c.S1 = c.S1 + 0x4u;
                            c.T9 = c.T9 - c.S0;
                            // Types 16 and above take neither branch: only the header is consumed
                            // and the budget reduced.
                            c.V0 = (uint)(c.V1 < 0x10u ? 1 : 0);
                            if (c.V0 == 0u) {
                                mem.WriteU32(c.SP + 0x54u, c.T9);
                            } else {
                                mem.WriteU32(c.SP + 0x54u, c.T9);
                                // The handler word is read from the table at 0x80010008, indexed
                                // by type times 4. For example, type 3 reads the word at
                                // 0x80010014.
                                c.V0 = c.V1 << 2;
                                c.T8 = 0x80010000u;
                                c.T8 = c.T8 + 0x8u;
                                c.V0 = c.V0 + c.T8;
                                c.V0 = mem.ReadU32(c.V0);
                                uint handler = c.V0;
                                // This handler draws triangles.
                                if (handler == 0x80010D1Cu) {
                                    c.V0 = c.S0;
                                    // With a count of zero no primitive data is read. Either way
                                    // S0 ends the branch one below the count, which is 0xFFFFFFFF
                                    // for zero.
                                    if (c.V0 == 0u) {
                                        c.S0 = c.S0 - 1u;
                                    } else {
                                        c.S0 = c.S0 - 1u;
                                        // T5 points at the halfword for this type in the table at
                                        // 0x800E0B34, indexed by type times 2. That halfword is
                                        // the primitive's size in words, so a value of 3 moves S1
                                        // forward 12 bytes per triangle.
                                        c.V0 = c.V1 << 1;
                                        c.T9 = 0x800E0000u;
                                        c.T9 = c.T9 + 0xB34u;
                                        c.T5 = c.V0 + c.T9;
                                        // S0 was already decremented once, and the exit test
                                        // checks V0 = S0 after each pass. A count of 3 runs with
                                        // S0 at 2, 1 and 0, which is three triangles.
                                        while (true) {
                                            Interrupts.Poll(c, m);
                                            // Reads three vertex indices a, b and c. Each vertex
                                            // is two words at S3 plus index times 8, and they fill
                                            // input slots 0 to 5 for the triple transform.
                                            c.A1 = mem.ReadU16(c.S1);
                                            c.T2 = mem.ReadU16(c.S1 + 0x2u);
                                            c.T1 = mem.ReadU16(c.S1 + 0x4u);
                                            c.A0 = c.A1 << 3;
                                            c.A0 = c.S3 + c.A0;
                                            c.V1 = c.T2 << 3;
                                            c.V1 = c.S3 + c.V1;
                                            c.V0 = c.T1 << 3;
                                            c.V0 = c.S3 + c.V0;
                                            Gte.Write(0, mem.ReadU32(c.A0));
                                            Gte.Write(1, mem.ReadU32(c.A0 + 0x4u));
                                            Gte.Write(2, mem.ReadU32(c.V1));
                                            Gte.Write(3, mem.ReadU32(c.V1 + 0x4u));
                                            Gte.Write(4, mem.ReadU32(c.V0));
                                            Gte.Write(5, mem.ReadU32(c.V0 + 0x4u));
                                            // RTPT projects all three vertices. NCLIP then leaves
                                            // the signed area of the projected triangle in data
                                            // register 24, which is stored in the slot at SP+0x3C.
                                            Gte.Rtpt(12, false);
                                            c.V0 = mem.ReadU16(c.T5);
                                            c.V0 = c.V0 << 2;
                                            // S1 moves on before the facing test, so a rejected
                                            // triangle still consumes its data.
                                            c.S1 = c.S1 + c.V0;
                                            Gte.Nclip();
                                            c.T8 = mem.ReadU32(c.SP + 0x74u);
                                            uint normalClip = Gte.Read(24);
                                            mem.WriteU32(c.T8, normalClip);
                                            c.V0 = mem.ReadU32(c.SP + 0x3Cu);
                                            // Only a positive area continues. Zero or negative
                                            // skips the edge bits, the screen coordinates and the
                                            // depth update, but the triangle is still counted.
                                            if ((int)c.V0 <= 0) {
                                                c.V0 = c.S0;
                                            } else {
                                                c.V0 = c.S0;
                                                // Adding S4 turns local indices into global ones.
                                                // The directed edge from i to j maps to bit i*S6+j
                                                // of the bitmap, so S6 acts as the bitmap's row
                                                // width. Only the low 32 bits of each product are
                                                // used.
                                                c.A1 = c.A1 + c.S4;
                                                product = (long)(int)c.A1 * (long)(int)c.S6;
                                                c.LO = (uint)product;
                                                c.HI = (uint)(product >> 32);
                                                c.T2 = c.T2 + c.S4;
                                                c.T1 = c.T1 + c.S4;
                                                c.V1 = mem.ReadU32(c.T6 + 0xCu);
                                                c.T4 = c.LO;
                                                // The six toggles cover a→b, b→c, c→a and then b→a,
                                                // c→b, a→c. Because each toggle is an XOR, an edge
                                                // shared by two passing triangles flips back. Bits
                                                // that remain set mark edges used an odd number of
                                                // times.
                                                c.A0 = c.T4 + c.T2;
                                                c.A2 = c.A0;
                                                // The byte is the bitmap base plus n arithmetically
                                                // shifted right by 3. For n ≥ 0 the bit is n mod 8.
                                                // For example, a=2, b=5 and S6=8 give n=21, which
                                                // toggles mask 0x20 in byte base+2. For negative n
                                                // the bit offset is taken from (n+7)>>3 instead.
                                                c.V0 = (uint)((int)c.A0 >> 3);
                                                if ((int)c.A0 >= 0) {
                                                    c.A3 = c.V1 + c.V0;
                                                } else {
                                                    c.A3 = c.V1 + c.V0;
                                                    c.A2 = c.A0 + 7u;
                                                }
                                                product = (long)(int)c.T2 * (long)(int)c.S6;
                                                c.LO = (uint)product;
                                                c.HI = (uint)(product >> 32);
                                                c.V0 = (uint)((int)c.A2 >> 3);
                                                c.V0 = c.V0 << 3;
                                                c.V0 = c.A0 - c.V0;
                                                c.V1 = mem.ReadU8(c.A3);
                                                // The shift count is masked to 5 bits, and only the
                                                // low byte of the XOR result is written back.
                                                c.V0 = c.T7 << ((int)c.V0 & 31);
                                                c.V1 = c.V1 ^ c.V0;
                                                mem.WriteU8(c.A3, (byte)c.V1);
                                                c.V1 = mem.ReadU32(c.T6 + 0xCu);
                                                c.T3 = c.LO;
                                                c.A0 = c.T3 + c.T1;
                                                c.A2 = c.A0;
                                                c.V0 = (uint)((int)c.A0 >> 3);
                                                if ((int)c.A0 >= 0) {
                                                    c.A3 = c.V1 + c.V0;
                                                } else {
                                                    c.A3 = c.V1 + c.V0;
                                                    c.A2 = c.A0 + 7u;
                                                }
                                                product = (long)(int)c.T1 * (long)(int)c.S6;
                                                c.LO = (uint)product;
                                                c.HI = (uint)(product >> 32);
                                                c.V0 = (uint)((int)c.A2 >> 3);
                                                c.V0 = c.V0 << 3;
                                                c.V0 = c.A0 - c.V0;
                                                c.V1 = mem.ReadU8(c.A3);
                                                c.V0 = c.T7 << ((int)c.V0 & 31);
                                                c.V1 = c.V1 ^ c.V0;
                                                mem.WriteU8(c.A3, (byte)c.V1);
                                                c.V1 = mem.ReadU32(c.T6 + 0xCu);
                                                c.T0 = c.LO;
                                                c.A0 = c.T0 + c.A1;
                                                c.A2 = c.A0;
                                                c.V0 = (uint)((int)c.A0 >> 3);
                                                if ((int)c.A0 >= 0) {
                                                    c.A3 = c.V1 + c.V0;
                                                } else {
                                                    c.A3 = c.V1 + c.V0;
                                                    c.A2 = c.A0 + 7u;
                                                }
                                                c.V0 = (uint)((int)c.A2 >> 3);
                                                c.V0 = c.V0 << 3;
                                                c.V0 = c.A0 - c.V0;
                                                c.A0 = c.T3 + c.A1;
                                                c.A2 = c.A0;
                                                c.V1 = mem.ReadU8(c.A3);
                                                c.V0 = c.T7 << ((int)c.V0 & 31);
                                                c.V1 = c.V1 ^ c.V0;
                                                mem.WriteU8(c.A3, (byte)c.V1);
                                                c.V1 = mem.ReadU32(c.T6 + 0xCu);
                                                c.V0 = (uint)((int)c.A0 >> 3);
                                                if ((int)c.A0 >= 0) {
                                                    c.A3 = c.V1 + c.V0;
                                                } else {
                                                    c.A3 = c.V1 + c.V0;
                                                    c.A2 = c.A0 + 7u;
                                                }
                                                c.V0 = (uint)((int)c.A2 >> 3);
                                                c.V0 = c.V0 << 3;
                                                c.V0 = c.A0 - c.V0;
                                                c.A0 = c.T0 + c.T2;
                                                c.A2 = c.A0;
                                                c.V1 = mem.ReadU8(c.A3);
                                                c.V0 = c.T7 << ((int)c.V0 & 31);
                                                c.V1 = c.V1 ^ c.V0;
                                                mem.WriteU8(c.A3, (byte)c.V1);
                                                c.V1 = mem.ReadU32(c.T6 + 0xCu);
                                                c.V0 = (uint)((int)c.A0 >> 3);
                                                if ((int)c.A0 >= 0) {
                                                    c.T0 = c.V1 + c.V0;
                                                } else {
                                                    c.T0 = c.V1 + c.V0;
                                                    c.A2 = c.A0 + 7u;
                                                }
                                                c.V0 = (uint)((int)c.A2 >> 3);
                                                c.V0 = c.V0 << 3;
                                                c.V0 = c.A0 - c.V0;
                                                c.A0 = c.T4 + c.T1;
                                                c.A3 = c.A0;
                                                c.V1 = mem.ReadU8(c.T0);
                                                c.V0 = c.T7 << ((int)c.V0 & 31);
                                                c.V1 = c.V1 ^ c.V0;
                                                mem.WriteU8(c.T0, (byte)c.V1);
                                                c.V1 = mem.ReadU32(c.T6 + 0xCu);
                                                c.V0 = (uint)((int)c.A0 >> 3);
                                                if ((int)c.A0 >= 0) {
                                                    c.A2 = c.V1 + c.V0;
                                                } else {
                                                    c.A2 = c.V1 + c.V0;
                                                    c.A3 = c.A0 + 7u;
                                                }
                                                c.V0 = (uint)((int)c.A3 >> 3);
                                                c.V0 = c.V0 << 3;
                                                c.V0 = c.A0 - c.V0;
                                                c.V0 = c.T7 << ((int)c.V0 & 31);
                                                c.V1 = mem.ReadU8(c.A2);
                                                // The three projected screen positions are written
                                                // as words into the buffer at [T6+8], at global
                                                // index times 4, for a, b and c.
                                                c.A1 = c.A1 << 2;
                                                c.V1 = c.V1 ^ c.V0;
                                                mem.WriteU8(c.A2, (byte)c.V1);
                                                c.V1 = c.T2 << 2;
                                                c.A0 = mem.ReadU32(c.T6 + 0x8u);
                                                c.V0 = c.T1 << 2;
                                                c.A1 = c.A0 + c.A1;
                                                c.V1 = c.A0 + c.V1;
                                                c.A0 = c.A0 + c.V0;
                                                uint screenXy0 = Gte.Read(12);
                                                mem.WriteU32(c.A1, screenXy0);
                                                uint screenXy1 = Gte.Read(13);
                                                mem.WriteU32(c.V1, screenXy1);
                                                uint screenXy2 = Gte.Read(14);
                                                mem.WriteU32(c.A0, screenXy2);
                                                c.T8 = mem.ReadU32(c.SP + 0x40u);
                                                c.V0 = mem.ReadU32(c.T8 + 0x20u);
                                                // A nonzero word at [SP+0x40]+0x20 skips the depth
                                                // step. Otherwise AVSZ3 averages the three depths
                                                // into data register 7, and S7 keeps the signed
                                                // maximum. For example, S7=300 and a new average of
                                                // 420 make S7 420.
                                                if (c.V0 != 0u) {
                                                    c.V0 = c.S0;
                                                } else {
                                                    c.V0 = c.S0;
                                                    Gte.Avsz3();
                                                    c.V0 = c.SP + 0x38u;
                                                    uint averageDepth = Gte.Read(7);
                                                    mem.WriteU32(c.V0, averageDepth);
                                                    c.V1 = mem.ReadU32(c.SP + 0x38u);
                                                    c.V0 = (uint)((int)c.V1 < (int)c.S7 ? 1 : 0);
                                                    if (c.V0 != 0u) {
                                                        c.V1 = c.S7;
                                                    }
                                                    c.S7 = c.V1;
                                                    c.V0 = c.S0;
                                                }
                                            }
                                            // V0 holds the remaining count; it reaches zero only
                                            // after the last triangle.
                                            if (c.V0 == 0u) {
                                                break;
                                            }
                                            c.S0 = c.S0 - 1u;
                                        }
                                        // This final decrement leaves S0 at 0xFFFFFFFF.
                                        c.S0 = c.S0 - 1u;
                                    }
                                } else if (handler == 0x80010FB0u) {
                                    c.V0 = c.S0;
                                    if (c.V0 == 0u) {
                                        c.S0 = c.S0 - 1u;
                                    } else {
                                        c.S0 = c.S0 - 1u;
                                        c.V0 = c.V1 << 1;
                                        c.T9 = 0x800E0000u;
                                        c.T9 = c.T9 + 0xB34u;
                                        c.T9 = c.V0 + c.T9;
                                        // The stride pointer is kept at SP+0x70 because T5 is
                                        // reused for a product inside this loop.
                                        mem.WriteU32(c.SP + 0x70u, c.T9);
                                        while (true) {
                                            Interrupts.Poll(c, m);
                                            // Reads four vertex indices a, b, c and d. The first
                                            // triple transform uses a, b and d, and the facing
                                            // test is taken on that triangle.
                                            c.A1 = mem.ReadU16(c.S1);
                                            c.T2 = mem.ReadU16(c.S1 + 0x2u);
                                            c.T1 = mem.ReadU16(c.S1 + 0x4u);
                                            c.T0 = mem.ReadU16(c.S1 + 0x6u);
                                            c.A0 = c.A1 << 3;
                                            c.A0 = c.S3 + c.A0;
                                            c.V1 = c.T2 << 3;
                                            c.V1 = c.S3 + c.V1;
                                            c.V0 = c.T0 << 3;
                                            c.V0 = c.S3 + c.V0;
                                            Gte.Write(0, mem.ReadU32(c.A0));
                                            Gte.Write(1, mem.ReadU32(c.A0 + 0x4u));
                                            Gte.Write(2, mem.ReadU32(c.V1));
                                            Gte.Write(3, mem.ReadU32(c.V1 + 0x4u));
                                            Gte.Write(4, mem.ReadU32(c.V0));
                                            Gte.Write(5, mem.ReadU32(c.V0 + 0x4u));
                                            Gte.Rtpt(12, false);
                                            c.T8 = mem.ReadU32(c.SP + 0x70u);
                                            c.V0 = mem.ReadU16(c.T8);
                                            c.V0 = c.V0 << 2;
                                            c.S1 = c.S1 + c.V0;
                                            Gte.Nclip();
                                            // Vertex c is loaded into input slot 0 only after the
                                            // first NCLIP has run, so that it can be projected on
                                            // its own next.
                                            c.V0 = c.T1 << 3;
                                            c.V0 = c.S3 + c.V0;
                                            Gte.Write(0, mem.ReadU32(c.V0));
                                            Gte.Write(1, mem.ReadU32(c.V0 + 0x4u));
                                            c.T9 = mem.ReadU32(c.SP + 0x74u);
                                            uint firstClip = Gte.Read(24);
                                            mem.WriteU32(c.T9, firstClip);
                                            // a's screen position is saved before RTPS runs. RTPS
                                            // pushes the screen FIFO so that SXY0=b, SXY1=d and
                                            // SXY2=c, and a would otherwise be lost. This write
                                            // happens even if the quad is then rejected.
                                            c.A1 = c.A1 + c.S4;
                                            c.V1 = mem.ReadU32(c.T6 + 0x8u);
                                            c.V0 = c.A1 << 2;
                                            c.V1 = c.V1 + c.V0;
                                            uint firstScreenXy = Gte.Read(12);
                                            mem.WriteU32(c.V1, firstScreenXy);
                                            Gte.Rtps(12, false);
                                            c.V0 = mem.ReadU32(c.SP + 0x3Cu);
                                            bool visible = true;
                                            // The quad passes if the area of a,b,d is positive.
                                            // Otherwise NCLIP is taken again on b,d,c, its result
                                            // overwrites the slot, and the quad passes only if
                                            // that second area is negative. In every path a*S6 is
                                            // computed, because LO is read later.
                                            if ((int)c.V0 > 0) {
                                                product = (long)(int)c.A1 * (long)(int)c.S6;
                                                c.LO = (uint)product;
                                                c.HI = (uint)(product >> 32);
                                            } else {
                                                product = (long)(int)c.A1 * (long)(int)c.S6;
                                                c.LO = (uint)product;
                                                c.HI = (uint)(product >> 32);
                                                Gte.Nclip();
                                                uint secondClip = Gte.Read(24);
                                                mem.WriteU32(c.T9, secondClip);
                                                c.V0 = mem.ReadU32(c.SP + 0x3Cu);
                                                if ((int)c.V0 >= 0) {
                                                    c.V0 = c.S0;
                                                    visible = false;
                                                } else {
                                                    c.V0 = c.S0;
                                                    product = (long)(int)c.A1 * (long)(int)c.S6;
                                                    c.LO = (uint)product;
                                                    c.HI = (uint)(product >> 32);
                                                }
                                            }
                                            if (visible) {
                                                // Eight toggles cover a→b, b→c, c→d and d→a, each in
                                                // both directions, using the same byte and bit rule
                                                // as the triangle path.
                                                c.T2 = c.T2 + c.S4;
                                                c.T1 = c.T1 + c.S4;
                                                c.T0 = c.T0 + c.S4;
                                                c.V1 = mem.ReadU32(c.T6 + 0xCu);
                                                c.S2 = c.LO;
                                                c.A0 = c.S2 + c.T2;
                                                c.A2 = c.A0;
                                                c.V0 = (uint)((int)c.A0 >> 3);
                                                if ((int)c.A0 >= 0) {
                                                    c.A3 = c.V1 + c.V0;
                                                } else {
                                                    c.A3 = c.V1 + c.V0;
                                                    c.A2 = c.A0 + 7u;
                                                }
                                                product = (long)(int)c.T2 * (long)(int)c.S6;
                                                c.LO = (uint)product;
                                                c.HI = (uint)(product >> 32);
                                                c.V0 = (uint)((int)c.A2 >> 3);
                                                c.V0 = c.V0 << 3;
                                                c.V0 = c.A0 - c.V0;
                                                c.V1 = mem.ReadU8(c.A3);
                                                c.V0 = c.T7 << ((int)c.V0 & 31);
                                                c.V1 = c.V1 ^ c.V0;
                                                mem.WriteU8(c.A3, (byte)c.V1);
                                                c.V1 = mem.ReadU32(c.T6 + 0xCu);
                                                c.T5 = c.LO;
                                                c.A0 = c.T5 + c.T1;
                                                c.A2 = c.A0;
                                                c.V0 = (uint)((int)c.A0 >> 3);
                                                if ((int)c.A0 >= 0) {
                                                    c.A3 = c.V1 + c.V0;
                                                } else {
                                                    c.A3 = c.V1 + c.V0;
                                                    c.A2 = c.A0 + 7u;
                                                }
                                                product = (long)(int)c.T1 * (long)(int)c.S6;
                                                c.LO = (uint)product;
                                                c.HI = (uint)(product >> 32);
                                                c.V0 = (uint)((int)c.A2 >> 3);
                                                c.V0 = c.V0 << 3;
                                                c.V0 = c.A0 - c.V0;
                                                c.V1 = mem.ReadU8(c.A3);
                                                c.V0 = c.T7 << ((int)c.V0 & 31);
                                                c.V1 = c.V1 ^ c.V0;
                                                mem.WriteU8(c.A3, (byte)c.V1);
                                                c.V1 = mem.ReadU32(c.T6 + 0xCu);
                                                c.T4 = c.LO;
                                                c.A0 = c.T4 + c.T0;
                                                c.A2 = c.A0;
                                                c.V0 = (uint)((int)c.A0 >> 3);
                                                if ((int)c.A0 >= 0) {
                                                    c.A3 = c.V1 + c.V0;
                                                } else {
                                                    c.A3 = c.V1 + c.V0;
                                                    c.A2 = c.A0 + 7u;
                                                }
                                                product = (long)(int)c.T0 * (long)(int)c.S6;
                                                c.LO = (uint)product;
                                                c.HI = (uint)(product >> 32);
                                                c.V0 = (uint)((int)c.A2 >> 3);
                                                c.V0 = c.V0 << 3;
                                                c.V0 = c.A0 - c.V0;
                                                c.V1 = mem.ReadU8(c.A3);
                                                c.V0 = c.T7 << ((int)c.V0 & 31);
                                                c.V1 = c.V1 ^ c.V0;
                                                mem.WriteU8(c.A3, (byte)c.V1);
                                                c.V1 = mem.ReadU32(c.T6 + 0xCu);
                                                c.T3 = c.LO;
                                                c.A0 = c.T3 + c.A1;
                                                c.A2 = c.A0;
                                                c.V0 = (uint)((int)c.A0 >> 3);
                                                if ((int)c.A0 >= 0) {
                                                    c.A3 = c.V1 + c.V0;
                                                } else {
                                                    c.A3 = c.V1 + c.V0;
                                                    c.A2 = c.A0 + 7u;
                                                }
                                                c.V0 = (uint)((int)c.A2 >> 3);
                                                c.V0 = c.V0 << 3;
                                                c.V0 = c.A0 - c.V0;
                                                c.A0 = c.T5 + c.A1;
                                                c.A1 = c.A0;
                                                c.V1 = mem.ReadU8(c.A3);
                                                c.V0 = c.T7 << ((int)c.V0 & 31);
                                                c.V1 = c.V1 ^ c.V0;
                                                mem.WriteU8(c.A3, (byte)c.V1);
                                                c.V1 = mem.ReadU32(c.T6 + 0xCu);
                                                c.V0 = (uint)((int)c.A0 >> 3);
                                                if ((int)c.A0 >= 0) {
                                                    c.A2 = c.V1 + c.V0;
                                                } else {
                                                    c.A2 = c.V1 + c.V0;
                                                    c.A1 = c.A0 + 7u;
                                                }
                                                c.V0 = (uint)((int)c.A1 >> 3);
                                                c.V0 = c.V0 << 3;
                                                c.V0 = c.A0 - c.V0;
                                                c.A0 = c.T4 + c.T2;
                                                c.A1 = c.A0;
                                                c.V1 = mem.ReadU8(c.A2);
                                                c.V0 = c.T7 << ((int)c.V0 & 31);
                                                c.V1 = c.V1 ^ c.V0;
                                                mem.WriteU8(c.A2, (byte)c.V1);
                                                c.V1 = mem.ReadU32(c.T6 + 0xCu);
                                                c.V0 = (uint)((int)c.A0 >> 3);
                                                if ((int)c.A0 >= 0) {
                                                    c.A2 = c.V1 + c.V0;
                                                } else {
                                                    c.A2 = c.V1 + c.V0;
                                                    c.A1 = c.A0 + 7u;
                                                }
                                                c.V0 = (uint)((int)c.A1 >> 3);
                                                c.V0 = c.V0 << 3;
                                                c.V0 = c.A0 - c.V0;
                                                c.A0 = c.T3 + c.T1;
                                                c.A1 = c.A0;
                                                c.V1 = mem.ReadU8(c.A2);
                                                c.V0 = c.T7 << ((int)c.V0 & 31);
                                                c.V1 = c.V1 ^ c.V0;
                                                mem.WriteU8(c.A2, (byte)c.V1);
                                                c.V1 = mem.ReadU32(c.T6 + 0xCu);
                                                c.V0 = (uint)((int)c.A0 >> 3);
                                                if ((int)c.A0 >= 0) {
                                                    c.A3 = c.V1 + c.V0;
                                                } else {
                                                    c.A3 = c.V1 + c.V0;
                                                    c.A1 = c.A0 + 7u;
                                                }
                                                c.V0 = (uint)((int)c.A1 >> 3);
                                                c.V0 = c.V0 << 3;
                                                c.V0 = c.A0 - c.V0;
                                                c.A0 = c.S2 + c.T0;
                                                c.A2 = c.A0;
                                                c.V1 = mem.ReadU8(c.A3);
                                                c.V0 = c.T7 << ((int)c.V0 & 31);
                                                c.V1 = c.V1 ^ c.V0;
                                                mem.WriteU8(c.A3, (byte)c.V1);
                                                c.V1 = mem.ReadU32(c.T6 + 0xCu);
                                                c.V0 = (uint)((int)c.A0 >> 3);
                                                if ((int)c.A0 >= 0) {
                                                    c.A1 = c.V1 + c.V0;
                                                } else {
                                                    c.A1 = c.V1 + c.V0;
                                                    c.A2 = c.A0 + 7u;
                                                }
                                                c.V0 = (uint)((int)c.A2 >> 3);
                                                c.V0 = c.V0 << 3;
                                                c.V0 = c.A0 - c.V0;
                                                c.V1 = mem.ReadU8(c.A1);
                                                c.V0 = c.T7 << ((int)c.V0 & 31);
                                                c.V1 = c.V1 ^ c.V0;
                                                mem.WriteU8(c.A1, (byte)c.V1);
                                                // FIFO entries 0, 1 and 2 now hold b, d and c, so
                                                // they are stored at those indices. a was stored
                                                // earlier.
                                                c.A1 = c.T2 << 2;
                                                c.V1 = c.T0 << 2;
                                                c.A0 = mem.ReadU32(c.T6 + 0x8u);
                                                c.V0 = c.T1 << 2;
                                                c.A1 = c.A0 + c.A1;
                                                c.V1 = c.A0 + c.V1;
                                                c.A0 = c.A0 + c.V0;
                                                uint screenXy0 = Gte.Read(12);
                                                mem.WriteU32(c.A1, screenXy0);
                                                uint screenXy1 = Gte.Read(13);
                                                mem.WriteU32(c.V1, screenXy1);
                                                uint screenXy2 = Gte.Read(14);
                                                mem.WriteU32(c.A0, screenXy2);
                                                c.T8 = mem.ReadU32(c.SP + 0x40u);
                                                c.V0 = mem.ReadU32(c.T8 + 0x20u);
                                                if (c.V0 != 0u) {
                                                    c.V0 = c.S0;
                                                } else {
                                                    c.V0 = c.S0;
                                                    // AVSZ4 averages the four depths; the same signed
                                                    // maximum into S7 follows.
                                                    Gte.Avsz4();
                                                    c.V0 = c.SP + 0x38u;
                                                    uint averageDepth = Gte.Read(7);
                                                    mem.WriteU32(c.V0, averageDepth);
                                                    c.V1 = mem.ReadU32(c.SP + 0x38u);
                                                    c.V0 = (uint)((int)c.V1 < (int)c.S7 ? 1 : 0);
                                                    if (c.V0 != 0u) {
                                                        c.V1 = c.S7;
                                                    }
                                                    c.S7 = c.V1;
                                                    c.V0 = c.S0;
                                                }
                                            }
                                            // The loop exits once the count is exhausted; the
                                            // following decrement leaves S0 at 0xFFFFFFFF.
                                            if (c.V0 == 0u) {
                                                break;
                                            }
                                            c.S0 = c.S0 - 1u;
                                        }
                                        c.S0 = c.S0 - 1u;
                                    }
                                } else if (handler != 0x80011314u) {
                                    Dispatcher.Call(c, m, c.V0);
                                    return;
                                }
                            }
                            // The loop repeats while the budget is nonzero. Because the word is
                            // unsigned, a count larger than the remaining budget wraps it to a
                            // large value instead of ending the loop.
                            c.T9 = mem.ReadU32(c.SP + 0x54u);
                        } while (c.T9 != 0u);
                    }
                    // Bit 3 of the word at SP+0xA8 turns on the second projection pass for each
                    // record that is not skipped.
                    c.T8 = mem.ReadU32(c.SP + 0xA8u);
                    c.V0 = c.T8 & 0x8u;
                    if (c.V0 == 0u) {
                        c.V0 = 1u;
                    } else {
                        c.V0 = 1u;
                        c.T9 = mem.ReadU32(c.SP + 0x40u);
                        c.V1 = mem.ReadU16(c.T9);
                        // When the halfword at [SP+0x40] is 1, the stored factor is used directly.
                        // Otherwise it is scaled by a projection of the vertex at 0x800ED9C4
                        // (0x800F0000 minus 0x263C).
                        if (c.V1 != c.V0) {
                            c.T8 = 0x800F0000u;
                            c.T8 = c.T8 - 0x263Cu;
                            Gte.Write(0, mem.ReadU32(c.T8));
                            Gte.Write(1, mem.ReadU32(c.T8 + 0x4u));
                            Gte.Rtps(12, false);
                            c.V0 = c.SP + 0x38u;
                            // Data register 27 after RTPS is multiplied by the word at
                            // [SP+0x40]+0x2C, shifted right logically by 12, and 0x1000 is added.
                            // For example, 0x800 times 0x1000 gives 0x800 after the shift, so S0
                            // becomes 0x1800.
                            uint depthFactor = Gte.Read(27);
                            mem.WriteU32(c.V0, depthFactor);
                            c.T9 = mem.ReadU32(c.SP + 0x40u);
                            c.V0 = mem.ReadU32(c.SP + 0x38u);
                            c.V1 = mem.ReadU32(c.T9 + 0x2Cu);
                            product = (long)(int)c.V1 * (long)(int)c.V0;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            c.T8 = c.LO;
                            c.V0 = c.T8 >> 12;
                            c.S0 = c.V0 + 0x1000u;
                        } else {
                            c.T8 = 0x800F0000u;
                            c.V0 = mem.ReadU32(c.T9 + 0x2Cu);
                            c.S0 = c.V0 + 0x1000u;
                        }
                        c.T9 = 0x1F800000u;
                        c.V0 = 0x800F0000u;
                        c.A1 = mem.ReadU32(c.T9 + 0x34u);
                        c.A0 = c.V0 + 0x39C4u;
                        // The low 16 bits of S0 go to halfword slots 0, 4 and 8 of the array at
                        // 0x800F39C4. func_800A4F4C then receives that array and the block pointer
                        // held at 0x1F800034.
                        mem.WriteU16(c.V0 + 0x39C4u, (ushort)c.S0);
                        mem.WriteU16(c.A0 + 0x8u, (ushort)c.S0);
                        mem.WriteU16(c.A0 + 0x10u, (ushort)c.S0);
                        c.RA = 0x800113BCu;
                        MediEvil_game.func_800A4F4C(c, m);
                        // Computes an offset for each axis. Two signed halfwords 0x38 bytes apart,
                        // starting at [[FP+8]+8], are summed, multiplied by S0 minus 0x1000,
                        // negated and arithmetically shifted right by 13. For example, 100 and 300
                        // with S0=0x1800 give -(400*0x800)>>13 = -100.
                        c.V0 = mem.ReadU32(c.FP + 0x8u);
                        c.A0 = mem.ReadU32(c.V0 + 0x8u);
                        c.V1 = (uint)(short)mem.ReadU16(c.A0);
                        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 0x38u);
                        c.A1 = c.S0 - 0x1000u;
                        c.V1 = c.V1 + c.V0;
                        product = (long)(int)c.V1 * (long)(int)c.A1;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.A2 = c.A0 + 0x38u;
                        c.V1 = c.LO;
                        c.V0 = 0u - c.V1;
                        c.V0 = (uint)((int)c.V0 >> 13);
                        mem.WriteU16(c.SP + 0x10u, (ushort)c.V0);
                        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 0x2u);
                        c.V1 = (uint)(short)mem.ReadU16(c.A2 + 0x2u);
                        c.V0 = c.V0 + c.V1;
                        product = (long)(int)c.V0 * (long)(int)c.A1;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.V1 = c.LO;
                        c.V0 = 0u - c.V1;
                        c.V0 = (uint)((int)c.V0 >> 13);
                        mem.WriteU16(c.SP + 0x12u, (ushort)c.V0);
                        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 0x4u);
                        c.V1 = (uint)(short)mem.ReadU16(c.A2 + 0x4u);
                        c.V0 = c.V0 + c.V1;
                        product = (long)(int)c.V0 * (long)(int)c.A1;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        // func_800A4588 receives S5, which still holds the block from the last
                        // transform setup, with SP+0x10 as both input and output.
                        c.A0 = c.S5;
                        c.A1 = c.SP + 0x10u;
                        c.A2 = c.A1;
                        c.V1 = c.LO;
                        c.V0 = 0u - c.V1;
                        c.V0 = (uint)((int)c.V0 >> 13);
                        mem.WriteU16(c.SP + 0x14u, (ushort)c.V0);
                        c.RA = 0x8001144Cu;
                        MediEvil_game.func_800A4588(c, m);
                        // func_800A4880 is called with [SP+0xA4]+0xA0 and the offsets, writing
                        // three words at SP+0x18. These are added into the translation words at
                        // 0x14, 0x18 and 0x1C of the block at [0x1F800034], and the whole block is
                        // then reloaded into control registers 0 to 7.
                        c.A1 = c.SP + 0x10u;
                        c.T8 = mem.ReadU32(c.SP + 0xA4u);
                        c.A2 = c.SP + 0x18u;
                        c.A0 = c.T8 + 0xA0u;
                        c.RA = 0x80011460u;
                        MediEvil_game.func_800A4880(c, m);
                        c.T9 = 0x1F800000u;
                        c.A0 = mem.ReadU32(c.T9 + 0x34u);
                        c.V1 = mem.ReadU32(c.SP + 0x18u);
                        c.V0 = mem.ReadU32(c.A0 + 0x14u);
                        c.V0 = c.V0 + c.V1;
                        mem.WriteU32(c.A0 + 0x14u, c.V0);
                        c.V0 = mem.ReadU32(c.A0 + 0x18u);
                        c.V1 = mem.ReadU32(c.SP + 0x1Cu);
                        c.T8 = c.T9;
                        c.V0 = c.V0 + c.V1;
                        mem.WriteU32(c.A0 + 0x18u, c.V0);
                        c.V0 = mem.ReadU32(c.A0 + 0x1Cu);
                        c.V1 = mem.ReadU32(c.SP + 0x20u);
                        c.T8 = c.T8 + 0x34u;
                        c.V0 = c.V0 + c.V1;
                        mem.WriteU32(c.A0 + 0x1Cu, c.V0);
                        c.T8 = mem.ReadU32(c.T8);
                        c.T4 = mem.ReadU32(c.T8);
                        c.T5 = mem.ReadU32(c.T8 + 0x4u);
                        Gte.WriteControl(0, c.T4, 0x800114B4u);
                        Gte.WriteControl(1, c.T5, 0x800114B8u);
                        c.T4 = mem.ReadU32(c.T8 + 0x8u);
                        c.T5 = mem.ReadU32(c.T8 + 0xCu);
                        c.T6 = mem.ReadU32(c.T8 + 0x10u);
                        Gte.WriteControl(2, c.T4, 0x800114C8u);
                        Gte.WriteControl(3, c.T5, 0x800114CCu);
                        Gte.WriteControl(4, c.T6, 0x800114D0u);
                        c.T9 = c.T9 + 0x34u;
                        c.T9 = mem.ReadU32(c.T9);
                        c.T4 = mem.ReadU32(c.T9 + 0x14u);
                        c.T5 = mem.ReadU32(c.T9 + 0x18u);
                        Gte.WriteControl(5, c.T4, 0x800114E8u);
                        c.T6 = mem.ReadU32(c.T9 + 0x1Cu);
                        Gte.WriteControl(6, c.T5, 0x800114F0u);
                        Gte.WriteControl(7, c.T6, 0x800114F4u);
                        // This pass walks the record's vertex array from S3 in order, 8 bytes per
                        // vertex, and ignores the command stream.
                        c.A2 = c.S3;
                        // The halfword at FP is the vertex count. Multiplying it by 0xAAAAAAAB and
                        // shifting HI right by 1 divides it by 3; for 7, HI is 4, so 2 full
                        // triples.
                        c.V1 = mem.ReadU16(c.FP);
                        c.V0 = 0xAAAA0000u;
                        c.V0 = c.V0 | 0xAAABu;
                        unsignedProduct = (ulong)c.V1 * (ulong)c.V0;
                        c.LO = (uint)unsignedProduct;
                        c.HI = (uint)(unsignedProduct >> 32);
                        // The output base is the word at 0x80021758 plus four times the word at
                        // 0x80021750 plus four times S4. The three pointers start 12, 8 and 4
                        // bytes below that base, so the first pass writes at base, base+4 and
                        // base+8.
                        c.V0 = 0x80020000u;
                        c.A0 = c.V0 + 0x1750u;
                        c.V1 = mem.ReadU32(c.V0 + 0x1750u);
                        c.V0 = mem.ReadU32(c.A0 + 0x8u);
                        c.V1 = c.V1 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.V1 = c.S4 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.A0 = c.V0 - 0xCu;
                        c.V1 = c.V0 - 0x8u;
                        c.A1 = c.V0 - 0x4u;
                        c.A3 = c.HI;
                        c.V0 = c.A3 >> 1;
                        c.S0 = c.V0 & 0xFFFFu;
                        // Runs once per triple, with the test at the top, so a count below 3 runs
                        // none. S0 leaves at zero and the next line makes it 0xFFFFFFFF.
                        while (true) {
                            c.V0 = c.S0;
                            if (c.V0 == 0u) {
                                break;
                            }
                            c.S0 = c.S0 - 1u;
                            Interrupts.Poll(c, m);
                            Gte.Write(0, mem.ReadU32(c.A2));
                            Gte.Write(1, mem.ReadU32(c.A2 + 0x4u));
                            Gte.Write(2, mem.ReadU32(c.A2 + 0x8u));
                            Gte.Write(3, mem.ReadU32(c.A2 + 0xCu));
                            Gte.Write(4, mem.ReadU32(c.A2 + 0x10u));
                            Gte.Write(5, mem.ReadU32(c.A2 + 0x14u));
                            // Each pass reads 0x18 bytes of input and writes three consecutive
                            // words of screen positions.
                            Gte.Rtpt(12, false);
                            c.A0 = c.A0 + 0xCu;
                            c.V1 = c.V1 + 0xCu;
                            c.A1 = c.A1 + 0xCu;
                            c.A2 = c.A2 + 0x18u;
                            uint screenXy0 = Gte.Read(12);
                            mem.WriteU32(c.A0, screenXy0);
                            uint screenXy1 = Gte.Read(13);
                            mem.WriteU32(c.V1, screenXy1);
                            uint screenXy2 = Gte.Read(14);
                            mem.WriteU32(c.A1, screenXy2);
                        }
                        c.S0 = c.S0 - 1u;
                        c.A0 = mem.ReadU16(c.FP);
                        // Computes the leftover as count minus 3 times (count/3); 7 leaves 1, and
                        // 9 leaves 0.
                        c.V0 = 0xAAAA0000u;
                        c.V0 = c.V0 | 0xAAABu;
                        unsignedProduct = (ulong)c.A0 * (ulong)c.V0;
                        c.LO = (uint)unsignedProduct;
                        c.HI = (uint)(unsignedProduct >> 32);
                        c.T8 = c.HI;
                        c.V1 = c.T8 >> 1;
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.A0 = c.A0 - c.V0;
                        c.S0 = c.A0 & 0xFFFFu;
                        while (true) {
                            c.V0 = c.S0;
                            if (c.V0 == 0u) {
                                break;
                            }
                            c.S0 = c.S0 - 1u;
                            Interrupts.Poll(c, m);
                            Gte.Write(0, mem.ReadU32(c.A2));
                            Gte.Write(1, mem.ReadU32(c.A2 + 0x4u));
                            // Each leftover vertex is projected alone, and SXY2 is written one
                            // word past the previous output, continuing the run after the last
                            // triple.
                            Gte.Rtps(12, false);
                            c.A1 = c.A1 + 0x4u;
                            c.A2 = c.A2 + 0x8u;
                            uint screenXy = Gte.Read(14);
                            mem.WriteU32(c.A1, screenXy);
                        }
                        c.S0 = c.S0 - 1u;
                    }
                }
                // Advancing [SP+0x5C] by 0x20 depends only on the two mode bits, so it happens for
                // skipped records too and keeps the block pointer paired with the record index.
                c.T9 = mem.ReadU32(c.SP + 0x40u);
                c.V0 = mem.ReadU16(c.T9 + 0x2u);
                c.V0 = c.V0 & 0x8000u;
                if (c.V0 != 0u) {
                    c.T8 = mem.ReadU32(c.SP + 0x48u);
                    c.V0 = mem.ReadU16(c.T8 + 0xAu);
                    c.V0 = c.V0 & 0x10u;
                    if (c.V0 != 0u) {
                        c.T9 = mem.ReadU32(c.SP + 0x5Cu);
                        c.T9 = c.T9 + 0x20u;
                        mem.WriteU32(c.SP + 0x5Cu, c.T9);
                    }
                }
                // The vertex count is read before FP moves on to the next 0x2C-byte record.
                c.V1 = mem.ReadU16(c.FP);
                c.FP = c.FP + 0x2Cu;
                c.T8 = mem.ReadU32(c.SP + 0x58u);
                c.T9 = mem.ReadU32(c.SP + 0x50u);
                c.T8 = c.T8 + 1u;
                mem.WriteU32(c.SP + 0x58u, c.T8);
                c.V0 = mem.ReadU32(c.T9 + 0xCu);
                // The loop continues while the incremented index is below the word at
                // [SP+0x50]+0xC, using an unsigned compare.
                c.V0 = (uint)(c.T8 < c.V0 ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                // S4 grows by every record's vertex count, including skipped ones, on both exit
                // and continue paths. For example, a start of 0 and counts of 10 and 6 give the
                // second record a base of 10 and leave 16.
                c.S4 = c.S4 + c.V1;
            }
            c.S4 = c.S4 + c.V1;
            // When the word at SP+0x64 is zero, the depth maximum S7 is scaled and clamped into
            // the word at 0x80021760.
            c.T8 = mem.ReadU32(c.SP + 0x64u);
            if (c.T8 != 0u) {
                c.V0 = 0x1F800000u;
            } else {
                c.V0 = 0x1F800000u;
                c.V0 = mem.ReadU16(c.V0 + 0x8Eu);
                c.V1 = 0x80020000u;
                c.A1 = c.V0 - 1u;
                c.V0 = 0x1F800000u;
                c.V0 = mem.ReadU16(c.V0 + 0x8Cu);
                c.V1 = c.V1 + 0x1750u;
                // S7 is arithmetically shifted by the halfword at 0x1F80008C (low 5 bits), and the
                // limit is the halfword at 0x1F80008E minus 1. With S7=0x900, a shift of 2 and a
                // limit halfword of 0x100, this gives 0x240 against 0xFF, so 0xFF is stored.
                c.A0 = (uint)((int)c.S7 >> ((int)c.V0 & 31));
                c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
                if (c.V0 == 0u) {
                    mem.WriteU32(c.V1 + 0x10u, c.A0);
                } else {
                    mem.WriteU32(c.V1 + 0x10u, c.A0);
                    c.A1 = c.A0;
                }
                // Both branches first write A0, and this line overwrites it with A1. A1 equals A0
                // when A0 is smaller, so the stored value is the signed minimum.
                mem.WriteU32(c.V1 + 0x10u, c.A1);
            }
            // Reloads RA, FP and S7 down to S0 from SP+0x9C down to SP+0x78 and releases the
            // 0xA0-byte frame. The S4 and S7 values computed above are replaced here.
            c.RA = mem.ReadU32(c.SP + 0x9Cu);
            c.FP = mem.ReadU32(c.SP + 0x98u);
            c.S7 = mem.ReadU32(c.SP + 0x94u);
            c.S6 = mem.ReadU32(c.SP + 0x90u);
            c.S5 = mem.ReadU32(c.SP + 0x8Cu);
            c.S4 = mem.ReadU32(c.SP + 0x88u);
            c.S3 = mem.ReadU32(c.SP + 0x84u);
            c.S2 = mem.ReadU32(c.SP + 0x80u);
            c.S1 = mem.ReadU32(c.SP + 0x7Cu);
            c.S0 = mem.ReadU32(c.SP + 0x78u);
            c.SP = c.SP + 0xA0u;
        }
    }
}
