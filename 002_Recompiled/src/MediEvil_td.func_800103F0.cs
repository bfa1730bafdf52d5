/*
 * Projects the faces of one object through the GTE and records which edges of front-facing faces
 * are in use. The object is reached through a record at A0+8 and a descriptor at that record's
 * +0x2C. The descriptor's u16 at +0x1E sizes a work area that holds a per-vertex table of screen
 * coordinates and a count-by-count bit matrix, and the method exits early when that area does not
 * fit. After loading the object's transform it may project a reference point, test its depth range
 * and splice it into a list of 24-bit links; it then walks the descriptor's parts, loading a
 * per-part transform when descriptor+2 has bit 0x8000. Triangle and quad groups are projected
 * inline: front faces write screen coordinates and toggle edge bits, while other group types are
 * skipped or handed to Dispatcher.Call. Optional passes project each part's vertices with a scaled
 * transform and store the clamped largest average depth in the work-area header.
 */
#pragma warning disable CS0109
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_td
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800103F0(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // The frame is 0xA0 bytes. RA, FP and S0–S7 are saved here and reloaded at L15, so every
        // exit that reaches L15 returns the caller's registers unchanged.
        c.SP -= 0xa0;
        mem.WriteU32(c.SP + 0x9c, (uint)c.RA);
        mem.WriteU32(c.SP + 0x98, c.FP);
        mem.WriteU32(c.SP + 0x94, c.S7);
        mem.WriteU32(c.SP + 0x90, c.S6);
        mem.WriteU32(c.SP + 0x8c, c.S5);
        mem.WriteU32(c.SP + 0x88, c.S4);
        mem.WriteU32(c.SP + 0x84, c.S3);
        mem.WriteU32(c.SP + 0x80, c.S2);
        mem.WriteU32(c.SP + 0x7c, c.S1);
        mem.WriteU32(c.SP + 0x78, c.S0);
        // A1 and A2 are spilled to the caller's area above this frame. A1 is reread many times:
        // its +0xA0 block goes to func_800A4E3C and func_800A4880, and its shorts at +0xB4, +0xB8
        // and +0xBC are subtracted from translations. A2 is read back only for the bit-3 test that
        // enables the scaled projection pass.
        mem.WriteU32(c.SP + 0xa4, c.A1);
        mem.WriteU32(c.SP + 0xa8, c.A2);
        // The record at A0+8 is kept at SP+0x44 and the descriptor at record+0x2C at SP+0x40. The
        // u16 at descriptor+0x1E becomes S6, the count that sizes the tables and serves as the row
        // width of the bit matrix.
        c.V0 = mem.ReadU32(c.A0 + 0x00000008);
        c.T8 = mem.ReadU32(c.V0 + 0x0000002c);
        mem.WriteU32(c.SP + 0x00000040, c.T8);
        c.S6 = mem.ReadU16(c.T8 + 0x0000001e);
        // LO = S6 × S6, the number of bits in the S6-by-S6 matrix.
        var lo = (long)(int)c.S6 * (int)c.S6;
        c.LO = (uint)(lo & 0xFFFFFFFF);
        c.HI = (uint)(lo >> 32);
        // These three slots are filled only on the descriptor+2 bit 0x8000 path, so they start at
        // zero.
        mem.WriteU32(c.SP + 0x00000048, 0);
        mem.WriteU32(c.SP + 0x0000004c, 0);
        mem.WriteU32(c.SP + 0x0000005c, 0);
        mem.WriteU32(c.SP + 0x44, c.V0);
        c.V1 = c.LO;
        // Divides S6×S6 by 8 toward zero (7 is added first when the product is negative as a
        // signed value), then rounds up to a multiple of 4 into T2. For S6 = 10: 100 → 12 → 15 →
        // 12 bytes. A1 = S6×8 is the byte size reserved ahead of the matrix.
        if ((int)c.V1 >= 0) { c.A1 = (uint)c.S6 << 3; } else { c.A1 = (uint)c.S6 << 3; c.V1 += 0x00000007; }
        c.V0 = (uint)((int)c.V1 >> 3);
        c.V0 += 0x00000003;
        c.V1 = 0xfffffffc;
        c.T2 = c.V0 & c.V1;
        // V0 becomes the word from the table at 0x800F0000−0x2204, indexed by the word at K+4 (K
        // being the constant 528482304 used throughout as a base), plus the word at
        // 0x800F0000−0x2214, minus A1 and T2. If that result is below the word at K+0x10, nothing
        // is reserved and the whole body is skipped to L15.
        c.V1 = 0x800F0000;
        c.V0 = (uint)(528482304);
        c.V0 = mem.ReadU32(c.V0 + 0x00000004);
        c.V1 = c.V1 - 0x00002204;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.V1 = 0x800F0000;
        c.V0 = mem.ReadU32(c.V0);
        c.V1 = mem.ReadU32(c.V1 - 0x00002214);
        c.A0 = (uint)(528482304);
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 - c.A1;
        c.V1 = mem.ReadU32(c.A0 + 0x00000010);
        c.V0 = c.V0 - c.T2;
        c.V0 = c.V0 < c.V1 ? 1u : 0u;
        // Past this check the region starting at the word from K+0x10 is claimed. The header at
        // 0x80020000−0x25A0 stores S6 at +0 and +4, the table base at +8 and the matrix start
        // (base + S6×8) at +0xC; +0x10 later receives the clamped depth.
        if (c.V0 != 0) { c.A0 = c.T2; } else {
        c.A0 = c.T2;
        c.V0 = 0x80020000;
        mem.WriteU32(c.V0 - 0x000025a0, c.S6);
        c.V0 = c.V0 - 0x000025a0;
        mem.WriteU32(c.V0 + 0x00000008, c.V1);
        c.V1 = c.V1 + c.A1;
        mem.WriteU32(c.V0 + 0x00000004, c.S6);
        mem.WriteU32(c.V0 + 0x0000000c, c.V1);
        c.RA = 0x800104D8;
        // func_800103C4 receives the rounded matrix byte count T2 in A0.
        func_800103C4(c, m);
        c.T8 = mem.ReadU32(c.SP + 0x00000044);
        // Bit 0x80 of the u16 at record+0xA picks the base transform S5. When the bit is set, S5
        // is the pointer at record+0xC itself; when clear, it is that pointer plus 0x60. S5 is
        // reused in the scaling pass near the end.
        c.V0 = mem.ReadU16(c.T8 + 0x0000000a);
        c.V0 = c.V0 & 0x80;
        if (c.V0 == 0) { c.S0 = (uint)(528482304); } else {
        c.S0 = (uint)(528482304);
        c.S5 = mem.ReadU32(c.T8 + 0x0000000c);
        c.A1 = c.S5;
        goto L0; }
        c.T9 = mem.ReadU32(c.SP + 0x00000044);
        c.V0 = mem.ReadU32(c.T9 + 0x0000000c);
        c.S5 = c.V0 + 0x00000060;
        c.A1 = c.S5;
    L0:
        c.T8 = mem.ReadU32(c.SP + 0x000000a4);
        // func_800A4E3C gets the caller's +0xA0 block, S5 and the matrix pointer stored at K+0x34.
        // func_800A4880 then gets S5, record+0x10 and the output slot SP+0x18.
        c.A2 = mem.ReadU32(c.S0 + 0x00000034);
        c.S1 = c.T8 + 0x000000a0;
        c.A0 = c.S1;
        c.RA = 0x8001052C;
        MediEvil_game.func_800A4E3C(c, mem);
        c.A0 = c.S5;
        c.T9 = mem.ReadU32(c.SP + 0x00000044);
        c.A2 = c.SP + 0x00000018;
        c.A1 = c.T9 + 0x00000010;
        c.RA = 0x80010540;
        MediEvil_game.func_800A4880(c, mem);
        c.A0 = c.S1;
        c.A1 = c.SP + 0x00000010;
        c.A2 = mem.ReadU32(c.S0 + 0x00000034);
        // Each short at SP+0x10/0x12/0x14 is S5's translation word (+0x14, +0x18, +0x1C, low half)
        // plus the matching result at SP+0x18/0x1C/0x20, minus the caller's short at
        // +0xB4/+0xB8/+0xBC; for example 300 + 20 − 100 = 220. The vector goes to func_800A4880
        // with destination [K+0x34]+0x14, the words that become translation.
        c.V0 = mem.ReadU16(c.S5 + 0x00000014);
        c.V1 = mem.ReadU16(c.SP + 0x00000018);
        c.T8 = mem.ReadU32(c.SP + 0x000000a4);
        c.A2 = c.A2 + 0x00000014;
        c.V0 = c.V0 + c.V1;
        c.A3 = mem.ReadU16(c.T8 + 0x000000b4);
        c.V1 = mem.ReadU16(c.SP + 0x0000001c);
        c.V0 = c.V0 - c.A3;
        mem.WriteU16(c.SP + 0x00000010, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.S5 + 0x00000018);
        c.A3 = mem.ReadU16(c.T8 + 0x000000b8);
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 - c.A3;
        mem.WriteU16(c.SP + 0x00000012, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.S5 + 0x0000001c);
        c.V1 = mem.ReadU16(c.SP + 0x00000020);
        c.A3 = mem.ReadU16(c.T8 + 0x000000bc);
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 - c.A3;
        mem.WriteU16(c.SP + 0x00000014, (ushort)c.V0);
        c.RA = 0x800105A0;
        MediEvil_game.func_800A4880(c, mem);
        // Loads the eight words of the matrix at [K+0x34] into GTE control registers 0–7: five
        // words of packed 16-bit rotation, then translation from +0x14, +0x18 and +0x1C. Each
        // later RTPS or RTPT uses whatever these registers last held, so this load has to follow
        // the translation written just above.
        c.S0 = c.S0 + 0x00000034;
        c.T9 = mem.ReadU32(c.S0);
        c.T4 = mem.ReadU32(c.T9);
        c.T5 = mem.ReadU32(c.T9 + 0x00000004);
        Gte.WriteControl(0, c.T4, 0x800105B4);
        Gte.WriteControl(1, c.T5, 0x800105B8);
        c.T4 = mem.ReadU32(c.T9 + 0x00000008);
        c.T5 = mem.ReadU32(c.T9 + 0x0000000c);
        c.T6 = mem.ReadU32(c.T9 + 0x00000010);
        Gte.WriteControl(2, c.T4, 0x800105C8);
        Gte.WriteControl(3, c.T5, 0x800105CC);
        Gte.WriteControl(4, c.T6, 0x800105D0);
        c.T4 = mem.ReadU32(c.T9 + 0x00000014);
        c.T5 = mem.ReadU32(c.T9 + 0x00000018);
        Gte.WriteControl(5, c.T4, 0x800105DC);
        c.T6 = mem.ReadU32(c.T9 + 0x0000001c);
        Gte.WriteControl(6, c.T5, 0x800105E4);
        Gte.WriteControl(7, c.T6, 0x800105E8);
        // The word at descriptor+0x20, kept at SP+0x64 and called P here, selects behaviour. When
        // it is non-zero, a point of P is projected and P is linked into a list. It also
        // suppresses the per-face AVSZ depth tracking and the final depth store further down.
        c.T8 = mem.ReadU32(c.SP + 0x00000040);
        c.T8 = mem.ReadU32(c.T8 + 0x00000020);
        if (c.T8 == 0) { mem.WriteU32(c.SP + 0x00000064, c.T8); } else {
        mem.WriteU32(c.SP + 0x00000064, c.T8);
        // Bit 0 of P+8 is set at L2, so projecting and linking happen only while it is still
        // clear.
        c.V0 = mem.ReadU32(c.T8 + 0x00000008);
        c.V0 = c.V0 & 0x00000001;
        if (c.V0 != 0) { c.V0 = c.T8 + 0x00000018; } else {
        c.V0 = c.T8 + 0x00000018;
        // The vector at P+0x18 goes into GTE data registers 0 and 1 for a single-point projection.
        var vxy0 = mem.ReadU32(c.V0);
        Gte.Write(0, vxy0);
        var vz0 = mem.ReadU32(c.V0 + 0x00000004);
        Gte.Write(1, vz0);
        c.T9 = mem.ReadU32(c.SP + 0x00000044);
        // When P+0x14 differs from record+0xC, a separate matrix is built at K+0x60 and the point
        // is projected with it. The base is record+0xC when record+0xA has bit 0x80, otherwise
        // P+0x14 plus 0x60, and its pointer is stored at K+0x38. Afterwards [K+0x34] is reloaded.
        c.A0 = mem.ReadU32(c.T8 + 0x00000014);
        c.V1 = mem.ReadU32(c.T9 + 0x0000000c);
        if (c.A0 != c.V1) {
        c.V0 = mem.ReadU16(c.T9 + 0x0000000a);
        c.V0 = c.V0 & 0x80;
        if (c.V0 == 0) { c.V0 = (uint)(528482304); } else {
        c.V0 = (uint)(528482304);
        mem.WriteU32(c.V0 + 0x00000038, c.V1);
        goto L1; }
        c.V1 = (uint)(528482304);
        c.V0 = c.A0 + 0x00000060;
        mem.WriteU32(c.V1 + 0x00000038, c.V0);
    L1:
        c.S1 = (uint)(528482304);
        c.S0 = (uint)(528482304);
        c.S0 = c.S0 + 0x00000060;
        c.A2 = c.S0;
        c.T8 = mem.ReadU32(c.SP + 0x000000a4);
        c.A1 = mem.ReadU32(c.S1 + 0x00000038);
        c.S2 = c.T8 + 0x000000a0;
        c.A0 = c.S2;
        c.RA = 0x80010684;
        MediEvil_game.func_800A4E3C(c, mem);
        // This is the same translation step as at the top but with no added vector: the K+0x38
        // struct's +0x14/+0x18/+0x1C minus the caller's +0xB4/+0xB8/+0xBC.
        c.A2 = mem.ReadU32(c.S1 + 0x00000038);
        c.T9 = mem.ReadU32(c.SP + 0x000000a4);
        c.V0 = mem.ReadU16(c.A2 + 0x00000014);
        c.V1 = mem.ReadU16(c.T9 + 0x000000b4);
        c.A0 = c.S2;
        c.V0 = c.V0 - c.V1;
        mem.WriteU16(c.SP + 0x00000010, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.A2 + 0x00000018);
        c.V1 = mem.ReadU16(c.T9 + 0x000000b8);
        c.A1 = c.SP + 0x00000010;
        c.V0 = c.V0 - c.V1;
        mem.WriteU16(c.SP + 0x00000012, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.A2 + 0x0000001c);
        c.V1 = mem.ReadU16(c.T9 + 0x000000bc);
        c.A2 = c.S0 + 0x00000014;
        c.V0 = c.V0 - c.V1;
        mem.WriteU16(c.SP + 0x00000014, (ushort)c.V0);
        c.RA = 0x800106CC;
        MediEvil_game.func_800A4880(c, mem);
        c.T4 = mem.ReadU32(c.S0);
        c.T5 = mem.ReadU32(c.S0 + 0x00000004);
        Gte.WriteControl(0, c.T4, 0x800106D4);
        Gte.WriteControl(1, c.T5, 0x800106D8);
        c.T4 = mem.ReadU32(c.S0 + 0x00000008);
        c.T5 = mem.ReadU32(c.S0 + 0x0000000c);
        c.T6 = mem.ReadU32(c.S0 + 0x00000010);
        Gte.WriteControl(2, c.T4, 0x800106E8);
        Gte.WriteControl(3, c.T5, 0x800106EC);
        Gte.WriteControl(4, c.T6, 0x800106F0);
        c.T4 = mem.ReadU32(c.S0 + 0x00000014);
        c.T5 = mem.ReadU32(c.S0 + 0x00000018);
        Gte.WriteControl(5, c.T4, 0x800106FC);
        c.T6 = mem.ReadU32(c.S0 + 0x0000001c);
        Gte.WriteControl(6, c.T5, 0x80010704);
        Gte.WriteControl(7, c.T6, 0x80010708);
        // RTPS projects the point, and MAC3 (data register 27), its transformed Z, is stored at
        // P+0x10.
        Gte.Rtps(12, false);
        c.T8 = mem.ReadU32(c.SP + 0x00000064);
        c.V0 = c.T8 + 0x00000010;
        var mac3 = Gte.Read(27);
        mem.WriteU32(c.V0, mac3);
        // Loading K+0x60 replaced the object's transform in the GTE, so [K+0x34] is loaded again
        // before any face is projected.
        c.V0 = (uint)(528482304);
        c.V0 = c.V0 + 0x00000034;
        c.T9 = mem.ReadU32(c.V0);
        c.T4 = mem.ReadU32(c.T9);
        c.T5 = mem.ReadU32(c.T9 + 0x00000004);
        Gte.WriteControl(0, c.T4, 0x80010740);
        Gte.WriteControl(1, c.T5, 0x80010744);
        c.T4 = mem.ReadU32(c.T9 + 0x00000008);
        c.T5 = mem.ReadU32(c.T9 + 0x0000000c);
        c.T6 = mem.ReadU32(c.T9 + 0x00000010);
        Gte.WriteControl(2, c.T4, 0x80010754);
        Gte.WriteControl(3, c.T5, 0x80010758);
        Gte.WriteControl(4, c.T6, 0x8001075C);
        c.T4 = mem.ReadU32(c.T9 + 0x00000014);
        c.T5 = mem.ReadU32(c.T9 + 0x00000018);
        Gte.WriteControl(5, c.T4, 0x80010768);
        c.T6 = mem.ReadU32(c.T9 + 0x0000001c);
        Gte.WriteControl(6, c.T5, 0x80010770);
        Gte.WriteControl(7, c.T6, 0x80010774);
        } else {
        // With the same base, the transform already in the GTE is used directly.
        Gte.Rtps(12, false);
        c.T8 = mem.ReadU32(c.SP + 0x00000064);
        c.V0 = c.T8 + 0x00000010;
        var mac3Local = Gte.Read(27);
        mem.WriteU32(c.V0, mac3Local);
        }
        // P+0x10 becomes depth plus the bias at P+0x28. With bit 1 of P+8 set, the slot is forced
        // to (u16 at K+0x8E) − 1. Otherwise the sum is shifted right by the u16 at K+0x8C; a
        // result below 2, or not below K+0x8E, ends the method. Example: depth 0x900, bias 0x100,
        // shift 4 gives slot 0xA0.
        c.T9 = mem.ReadU32(c.SP + 0x00000064);
        c.A0 = mem.ReadU32(c.T9 + 0x00000010);
        c.V1 = mem.ReadU32(c.T9 + 0x00000028);
        c.V0 = mem.ReadU32(c.T9 + 0x00000008);
        c.A0 = c.A0 + c.V1;
        c.V0 = c.V0 & 0x00000002;
        if (c.V0 == 0) { mem.WriteU32(c.T9 + 0x00000010, c.A0); } else {
        mem.WriteU32(c.T9 + 0x00000010, c.A0);
        c.V0 = (uint)(528482304);
        c.V0 = mem.ReadU16(c.V0 + 0x0000008e);
        c.V0 = c.V0 - 0x00000001;
        mem.WriteU32(c.SP + 0x00000038, c.V0);
        goto L2; }
        c.V0 = (uint)(528482304);
        c.V0 = mem.ReadU16(c.V0 + 0x0000008c);
        c.A0 = (uint)((int)c.A0 >> (int)(c.V0 & 31));
        c.V0 = (int)c.A0 < 0x00000002 ? 1u : 0u;
        if (c.V0 != 0) { mem.WriteU32(c.SP + 0x00000038, c.A0); goto L15; }
        mem.WriteU32(c.SP + 0x00000038, c.A0);
        c.V0 = (uint)(528482304);
        c.V0 = mem.ReadU16(c.V0 + 0x0000008e);
        c.V0 = (int)c.A0 < (int)c.V0 ? 1u : 0u;
        if (c.V0 == 0) { goto L15; }
    L2:
        c.T0 = 0xff0000;
        // Splices P into the array at K+0x9C, whose words link through their low 24 bits and keep
        // their top byte. The entry A0 is the pointer at P+0x20 + 4×(word at K+4); it takes the
        // slot's old link. The slot then points to A0 + (4 << u16 at P+0xC) − 4; with that u16
        // equal to 3, this is A0+28.
        c.T0 = c.T0 | 0x0000ffff;
        c.V1 = (uint)(528482304);
        c.A2 = 0xff000000;
        c.A3 = mem.ReadU32(c.V1 + 0x00000004);
        c.T8 = mem.ReadU32(c.SP + 0x00000064);
        c.A3 = c.A3 << 2;
        c.V0 = mem.ReadU32(c.T8 + 0x00000008);
        c.A3 = c.T8 + c.A3;
        c.V0 = c.V0 | 0x00000001;
        mem.WriteU32(c.T8 + 0x00000008, c.V0);
        c.V0 = (uint)(528482304);
        c.A1 = mem.ReadU32(c.SP + 0x00000038);
        c.V0 = mem.ReadU32(c.V0 + 0x0000009c);
        c.A0 = mem.ReadU32(c.A3 + 0x00000020);
        c.A1 = c.A1 << 2;
        c.A1 = c.A1 + c.V0;
        c.V1 = mem.ReadU32(c.A0);
        c.V0 = mem.ReadU32(c.A1);
        c.V1 = c.V1 & c.A2;
        c.V0 = c.V0 & c.T0;
        c.V1 = c.V1 | c.V0;
        mem.WriteU32(c.A0, c.V1);
        c.A0 = mem.ReadU32(c.A1);
        c.V1 = 0x00000004;
        c.A0 = c.A0 & c.A2;
        c.A2 = mem.ReadU16(c.T8 + 0x0000000c);
        c.V0 = mem.ReadU32(c.A3 + 0x00000020);
        c.V1 = c.V1 << (int)(c.A2 & 31);
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 - 0x00000004;
        c.V0 = c.V0 & c.T0;
        c.A0 = c.A0 | c.V0;
        mem.WriteU32(c.A1, c.A0);
        } }
        // When bit 0x8000 of the u16 at descriptor+2 is clear, the part list is the pointer at
        // descriptor+0x38 and no flag bytes are used. When it is set, descriptor+0x38 is an object
        // X kept at SP+0x48, X+0x20 an object Y kept at SP+0x4C, and Y+0x14 a per-part flag byte
        // array. The list is then taken from (X+0x14)->+0x18 at index (u16 at (Y)->+6).
        c.T9 = mem.ReadU32(c.SP + 0x00000040);
        c.V0 = mem.ReadU16(c.T9 + 0x00000002);
        c.V0 = c.V0 & 0x8000;
        if (c.V0 == 0) { c.T8 = mem.ReadU32(c.T9 + 0x00000038); mem.WriteU32(c.SP + 0x00000060, 0); mem.WriteU32(c.SP + 0x00000050, c.T8); } else {
        c.T9 = mem.ReadU32(c.T9 + 0x00000038);
        mem.WriteU32(c.SP + 0x00000048, c.T9);
        c.V0 = mem.ReadU16(c.T9 + 0x0000000a);
        c.T8 = mem.ReadU32(c.T9 + 0x00000020);
        c.V0 = c.V0 & 0x10;
        // When X+0xA has bit 0x10, Y+0x1C starts an array of 0x20-byte matrices, one per part,
        // stepped at L14.
        if (c.V0 == 0) { mem.WriteU32(c.SP + 0x0000004c, c.T8); } else {
        mem.WriteU32(c.SP + 0x0000004c, c.T8);
        c.T9 = mem.ReadU32(c.T8 + 0x0000001c);
        mem.WriteU32(c.SP + 0x0000005c, c.T9); }
        c.T8 = mem.ReadU32(c.SP + 0x0000004c);
        c.T9 = mem.ReadU32(c.SP + 0x0000004c);
        c.T8 = mem.ReadU32(c.T8 + 0x00000014);
        mem.WriteU32(c.SP + 0x00000060, c.T8);
        c.T8 = mem.ReadU32(c.SP + 0x00000048);
        c.V0 = mem.ReadU32(c.T9);
        c.A1 = mem.ReadU32(c.T8 + 0x00000014);
        c.V1 = mem.ReadU16(c.V0 + 0x00000006);
        c.A0 = mem.ReadU32(c.A1 + 0x00000018);
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.A0;
        c.V1 = mem.ReadU32(c.V1);
        mem.WriteU32(c.SP + 0x00000050, c.V1);
        // The signed shorts at Y+0x12 and Y+0x10 drive two lookups, and a negative value in either
        // ends the method. The first selects a 16-byte record at Z->+8->+4 + 16×index, where Z =
        // (Y)->+0. The second reads a u16 from that record's +8 array. The value is used as is
        // when the byte at X+0x14's target is 0x31, and minus 1 otherwise: an entry of 5 gives S0
        // = 4.
        c.A0 = (uint)(short)mem.ReadU16(c.T9 + 0x00000012);
        if ((int)c.A0 < 0) { c.A2 = c.V0; goto L15; }
        c.A2 = c.V0;
        c.V0 = mem.ReadU32(c.A2 + 0x00000008);
        c.S0 = (uint)(short)mem.ReadU16(c.T9 + 0x00000010);
        c.V1 = mem.ReadU32(c.V0 + 0x00000004);
        c.V0 = c.A0 << 4;
        if ((int)c.S0 < 0) { c.A0 = c.V1 + c.V0; goto L15; }
        c.A0 = c.V1 + c.V0;
        c.V1 = mem.ReadU8(c.A1);
        c.V0 = 0x31;
        if (c.V1 != c.V0) { c.V1 = c.S0 << 1; } else {
        c.V1 = c.S0 << 1;
        c.V1 = mem.ReadU32(c.A0 + 0x00000008);
        c.V0 = c.S0 << 1;
        c.V0 = c.V0 + c.V1;
        c.S0 = mem.ReadU16(c.V0);
        c.T9 = 0x800F0000;
        goto L3; }
        c.V0 = mem.ReadU32(c.A0 + 0x00000008);
        c.V1 = c.V1 + c.V0;
        c.V0 = mem.ReadU16(c.V1);
        c.S0 = c.V0 - 1;
        c.T9 = 0x800F0000;
    L3:
        c.T9 = c.T9 - 0x0000263c;
        // Projects the point at 0x800F0000−0x263C and keeps SZ3 (data register 19) at SP+0x38 for
        // the range check after func_8009A4C8.
        var pivotXy = mem.ReadU32(c.T9);
        Gte.Write(0, pivotXy);
        var pivotZ = mem.ReadU32(c.T9 + 0x00000004);
        Gte.Write(1, pivotZ);
        Gte.Rtps(12, false);
        c.A1 = c.SP + 0x00000038;
        var sz3 = Gte.Read(19);
        mem.WriteU32(c.A1, sz3);
        // The bits of the u16 at Z+2 choose what func_8009A4C8 receives. Bit 1 passes
        // Z->+0x10->+4->+4 plus S0×64, bit 0 passes Z+0xC, and with neither bit set the check is
        // skipped. A zero result ends the method; otherwise SP+0x38, shifted by K+0x8C, must stay
        // below K+0x8E.
        c.V1 = mem.ReadU16(c.A2 + 0x00000002);
        c.V0 = c.V1 & 0x2;
        if (c.V0 == 0) { c.A0 = c.S0 << 6; } else {
        c.A0 = c.S0 << 6;
        c.V0 = mem.ReadU32(c.A2 + 0x00000010);
        c.V0 = mem.ReadU32(c.V0 + 0x00000004);
        c.V0 = mem.ReadU32(c.V0 + 0x00000004);
        c.A0 = c.V0 + c.A0;
        goto L4; }
        c.V0 = c.V1 & 0x1;
        if (c.V0 == 0) { c.S4 = 0; goto L5; }
        c.S4 = 0;
        c.A0 = mem.ReadU32(c.A2 + 0x0000000c);
    L4:
        c.RA = 0x800109FC;
        MediEvil_game.func_8009A4C8(c, mem);
        if (c.V0 == 0) { c.V0 = (uint)(528482304); goto L15; }
        c.V0 = (uint)(528482304);
        c.V1 = (uint)(528482304);
        c.A0 = mem.ReadU16(c.V0 + 0x0000008c);
        c.V0 = mem.ReadU32(c.SP + 0x00000038);
        c.V1 = mem.ReadU16(c.V1 + 0x0000008e);
        c.V0 = (uint)((int)c.V0 >> (int)(c.A0 & 31));
        c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
        if (c.V0 == 0) { goto L15; }
        }
        // S4 is the running vertex offset added to every index read from face data. It starts at 0
        // and grows by each part's vertex count at the end of the part loop.
        c.S4 = 0;
    L5:
        c.T8 = mem.ReadU32(c.SP + 0x00000050);
        // SP+0x58 is the part index, and header+0x10 is reset before the loop. S7 collects the
        // largest OTZ, starting at 0. FP walks parts in 0x2C-byte steps from list+0x14 until the
        // index reaches the count at list+0xC, and a count of 0 skips the loop.
        c.V0 = 0x80020000;
        mem.WriteU32(c.SP + 0x00000058, 0);
        mem.WriteU32(c.V0 - 0x00002590, 0);
        c.V0 = mem.ReadU32(c.T8 + 0x0000000c);
        if (c.V0 == 0) { c.S7 = c.S4; } else {
        c.S7 = c.S4;
        c.T9 = mem.ReadU32(c.SP + 0x000000a4);
        c.FP = c.T8 + 0x00000014;
        c.T9 = c.T9 + 0x000000a0;
        mem.WriteU32(c.SP + 0x00000068, c.T9);
        while (true) {
        Interrupts.Poll(c, mem);
        c.T8 = mem.ReadU32(c.SP + 0x00000060);
        // When a flag byte array is present, a part whose byte has bit 3 set goes straight to L14.
        // When X+0xA has bit 0, the part also needs bit 0 of its byte set.
        if (c.T8 != 0) { c.T9 = mem.ReadU32(c.SP + 0x00000058); c.V0 = c.T8 + c.T9; c.V1 = mem.ReadU8(c.V0); c.V0 = c.V1 & 0x8; if (c.V0 != 0) { goto L14; } c.T8 = mem.ReadU32(c.SP + 0x00000048); c.V0 = mem.ReadU16(c.T8 + 0x0000000a); c.V0 = c.V0 & 0x1; if (c.V0 == 0) { c.V0 = c.V1 & 0x1; } else { c.V0 = c.V1 & 0x1; if (c.V0 == 0) { goto L14; } } } c.T9 = mem.ReadU16(c.FP + 0x00000004);
        // For each part, the u16 at FP+4 is the total face count still to handle (SP+0x54), FP+0xC
        // is the group stream walked by S1, and the pointer at FP+8 leads to S3, the vertex array
        // of 8-byte entries.
        c.S1 = mem.ReadU32(c.FP + 0x0000000c);
        c.T8 = mem.ReadU32(c.SP + 0x00000040);
        mem.WriteU32(c.SP + 0x00000054, c.T9);
        c.V0 = mem.ReadU16(c.T8 + 0x00000002);
        c.V1 = mem.ReadU32(c.FP + 0x00000008);
        c.V0 = c.V0 & 0x8000;
        c.S3 = mem.ReadU32(c.V1);
        // On the 0x8000 path each part gets its own transform S5: the current matrix from the
        // SP+0x5C array when X+0xA has bit 0x10, otherwise one built at K+0x60.
        if (c.V0 != 0) { c.T9 = mem.ReadU32(c.SP + 0x00000048);
        c.V0 = mem.ReadU16(c.T9 + 0x0000000a);
        c.V0 = c.V0 & 0x10;
        if (c.V0 == 0) { c.T8 = (uint)(528482304); } else {
        c.T8 = (uint)(528482304);
        c.S5 = mem.ReadU32(c.SP + 0x0000005c);
        goto L6; }
        c.T8 = mem.ReadU32(c.SP + 0x00000044);
        c.V0 = mem.ReadU16(c.T8 + 0x0000000a);
        c.V0 = c.V0 & 0x80;
        // S0 is the same base transform chosen at the start from bit 0x80 of record+0xA.
        if (c.V0 != 0) { c.S0 = mem.ReadU32(c.T8 + 0x0000000c); } else {
        c.T9 = mem.ReadU32(c.SP + 0x00000044);
        c.V0 = mem.ReadU32(c.T9 + 0x0000000c);
        c.S0 = c.V0 + 0x00000060; }
        // Builds a request at SP+0x28 for func_800A2E14. It holds a word pointing at Y->+0->+8->+4
        // plus 16 × (short at Y+0x12), a zero short, the part index and the short at Y+0x10. The
        // matrix returned in V0 is combined with S0 into K+0x60, and S0's translation words are
        // then added to K+0x74..+0x7C.
        c.T8 = mem.ReadU32(c.SP + 0x0000004c);
        c.V0 = mem.ReadU32(c.T8);
        c.A0 = mem.ReadU32(c.SP + 0x00000048);
        c.V0 = mem.ReadU32(c.V0 + 0x00000008);
        c.V1 = (uint)(short)mem.ReadU16(c.T8 + 0x00000012);
        c.V0 = mem.ReadU32(c.V0 + 0x00000004);
        c.T9 = mem.ReadU16(c.SP + 0x00000058);
        c.V1 = c.V1 << 4;
        mem.WriteU16(c.SP + 0x0000002c, (ushort)0);
        c.V0 = c.V0 + c.V1;
        mem.WriteU16(c.SP + 0x0000002e, (ushort)c.T9);
        mem.WriteU32(c.SP + 0x00000028, c.V0);
        c.V0 = mem.ReadU16(c.T8 + 0x00000010);
        c.A1 = c.SP + 0x00000028;
        mem.WriteU16(c.SP + 0x00000030, (ushort)c.V0);
        c.RA = 0x80010B7C;
        MediEvil_game.func_800A2E14(c, mem);
        c.V1 = (uint)(528482304);
        c.S5 = c.V1 + 0x00000060;
        c.A0 = c.S0;
        c.A1 = c.V0;
        c.A2 = c.S5;
        c.RA = 0x80010B94;
        MediEvil_game.func_800A4E3C(c, mem);
        c.A0 = c.S0;
        c.A1 = (uint)(528482304);
        c.A1 = c.A1 + 0x00000080;
        c.A2 = c.S5 + 0x00000014;
        c.RA = 0x80010BA8;
        MediEvil_game.func_800A4880(c, mem);
        c.V0 = mem.ReadU32(c.S5 + 0x00000014);
        c.V1 = mem.ReadU32(c.S0 + 0x00000014);
        c.V0 = c.V0 + c.V1;
        mem.WriteU32(c.S5 + 0x00000014, c.V0);
        c.V0 = mem.ReadU32(c.S5 + 0x00000018);
        c.V1 = mem.ReadU32(c.S0 + 0x00000018);
        c.V0 = c.V0 + c.V1;
        mem.WriteU32(c.S5 + 0x00000018, c.V0);
        c.V0 = mem.ReadU32(c.S5 + 0x0000001c);
        c.V1 = mem.ReadU32(c.S0 + 0x0000001c);
        c.V0 = c.V0 + c.V1;
        mem.WriteU32(c.S5 + 0x0000001c, c.V0);
        c.T8 = (uint)(528482304);
    L6:
        c.A0 = mem.ReadU32(c.SP + 0x00000068);
        // Combines the caller's +0xA0 block with S5 into [K+0x34], writes S5's translation minus
        // the caller's +0xB4..+0xBC shorts into its translation, and loads the result into the GTE
        // for this part's faces.
        c.A2 = mem.ReadU32(c.T8 + 0x00000034);
        c.A1 = c.S5;
        c.RA = 0x80010BF8;
        MediEvil_game.func_800A4E3C(c, mem);
        c.A1 = c.SP + 0x00000010;
        c.T8 = (uint)(528482304);
        c.T9 = mem.ReadU32(c.SP + 0x000000a4);
        c.V0 = mem.ReadU16(c.S5 + 0x00000014);
        c.V1 = mem.ReadU16(c.T9 + 0x000000b4);
        c.A0 = mem.ReadU32(c.SP + 0x00000068);
        c.V0 = c.V0 - c.V1;
        mem.WriteU16(c.SP + 0x00000010, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.S5 + 0x00000018);
        c.V1 = mem.ReadU16(c.T9 + 0x000000b8);
        c.A2 = mem.ReadU32(c.T8 + 0x00000034);
        c.V0 = c.V0 - c.V1;
        mem.WriteU16(c.SP + 0x00000012, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.S5 + 0x0000001c);
        c.V1 = mem.ReadU16(c.T9 + 0x000000bc);
        c.A2 = c.A2 + 0x00000014;
        c.V0 = c.V0 - c.V1;
        mem.WriteU16(c.SP + 0x00000014, (ushort)c.V0);
        c.RA = 0x80010C44;
        MediEvil_game.func_800A4880(c, mem);
        c.T9 = (uint)(528482304);
        c.T9 = c.T9 + 0x00000034;
        c.T9 = mem.ReadU32(c.T9);
        c.T4 = mem.ReadU32(c.T9);
        c.T5 = mem.ReadU32(c.T9 + 0x00000004);
        Gte.WriteControl(0, c.T4, 0x80010C5C);
        Gte.WriteControl(1, c.T5, 0x80010C60);
        c.T4 = mem.ReadU32(c.T9 + 0x00000008);
        c.T5 = mem.ReadU32(c.T9 + 0x0000000c);
        c.T6 = mem.ReadU32(c.T9 + 0x00000010);
        Gte.WriteControl(2, c.T4, 0x80010C70);
        Gte.WriteControl(3, c.T5, 0x80010C74);
        Gte.WriteControl(4, c.T6, 0x80010C78);
        c.T8 = (uint)(528482304);
        c.T8 = c.T8 + 0x00000034;
        c.T8 = mem.ReadU32(c.T8);
        c.T4 = mem.ReadU32(c.T8 + 0x00000014);
        c.T5 = mem.ReadU32(c.T8 + 0x00000018);
        Gte.WriteControl(5, c.T4, 0x80010C8C);
        c.T6 = mem.ReadU32(c.T8 + 0x0000001c);
        Gte.WriteControl(6, c.T5, 0x80010C94);
        Gte.WriteControl(7, c.T6, 0x80010C98);
        }
        // Each group in the S1 stream starts with a u16 type and a u16 face count. The face count
        // is subtracted from SP+0x54, and groups are read until it reaches 0. T6 holds the header
        // address, T7 the constant 1 used for bit masks, and SP+0x74 points at SP+0x3C, where each
        // NCLIP result lands.
        c.T9 = mem.ReadU32(c.SP + 0x00000054);
        if (c.T9 == 0) { c.V0 = 0x80020000; } else {
        c.V0 = 0x80020000;
        c.T6 = c.V0 - 0x000025a0;
        c.T7 = 0x00000001;
        c.T8 = c.SP + 0x0000003c;
        mem.WriteU32(c.SP + 0x00000074, c.T8);
        do {
        Interrupts.Poll(c, mem);
        c.S0 = mem.ReadU16(c.S1 + 0x00000002);
        c.V1 = mem.ReadU16(c.S1);
        c.T9 = mem.ReadU32(c.SP + 0x00000054);
        c.S1 = c.S1 + 0x00000004;
        c.T9 = c.T9 - c.S0;
        // A type below 16 reads a handler word at 0x80010008 + 4×type. The target 0x80010D04 runs
        // the triangle loop, 0x80010F98 the quad loop, and 0x800112FC skips the group. Any other
        // target goes to Dispatcher.Call, and this method returns at once without its epilogue. A
        // type of 16 or more consumes only the 4-byte group header.
        c.V0 = c.V1 < 0x10 ? 1u : 0u;
        if (c.V0 == 0) { mem.WriteU32(c.SP + 0x00000054, c.T9); } else {
        mem.WriteU32(c.SP + 0x00000054, c.T9);
        c.V0 = c.V1 << 2;
        c.T8 = 0x80010000;
        c.T8 = c.T8 + 0x00000008;
        c.V0 = c.V0 + c.T8;
        c.V0 = mem.ReadU32(c.V0);
        var target = c.V0;
        if (target != 0x80010D04) {
        if (target != 0x80010F98) {
        if (target == 0x800112FC) { goto L8; }
        Dispatcher.Call(c, m, c.V0);
        return; }
        } else {
        // S0 is tested before it is decremented, so exactly S0 faces are handled and a count of 0
        // handles none.
        c.V0 = c.S0;
        if (c.V0 == 0) { c.S0 = c.S0 - 1; goto L8; }
        c.S0 = c.S0 - 1;
        c.V0 = c.V1 << 1;
        // T5 points at this type's u16 in the table at 0x800E0B34. After each face, S1 advances by
        // 4 times that value, so the face record size in words comes from the table.
        c.T9 = 0x800E0000;
        c.T9 = c.T9 + 0x00000b34;
        c.T5 = c.V0 + c.T9;
        while (true) {
        Interrupts.Poll(c, mem);
        // A triangle's three u16 indices select 8-byte vertices from S3. RTPT projects them, and
        // NCLIP leaves a signed area in MAC0 (data register 24), stored at SP+0x3C. Only a
        // positive value updates the table and the matrix.
        c.A1 = mem.ReadU16(c.S1);
        c.T2 = mem.ReadU16(c.S1 + 0x00000002);
        c.T1 = mem.ReadU16(c.S1 + 0x00000004);
        c.A0 = c.A1 << 3;
        c.A0 = c.S3 + c.A0;
        c.V1 = c.T2 << 3;
        c.V1 = c.S3 + c.V1;
        c.V0 = c.T1 << 3;
        c.V0 = c.S3 + c.V0;
        var triXy0 = mem.ReadU32(c.A0);
        Gte.Write(0, triXy0);
        var triZ0 = mem.ReadU32(c.A0 + 0x00000004);
        Gte.Write(1, triZ0);
        var triXy1 = mem.ReadU32(c.V1);
        Gte.Write(2, triXy1);
        var triZ1 = mem.ReadU32(c.V1 + 0x00000004);
        Gte.Write(3, triZ1);
        var triXy2 = mem.ReadU32(c.V0);
        Gte.Write(4, triXy2);
        var triZ2 = mem.ReadU32(c.V0 + 0x00000004);
        Gte.Write(5, triZ2);
        Gte.Rtpt(12, false);
        c.V0 = mem.ReadU16(c.T5);
        c.V0 = c.V0 << 2;
        c.S1 = c.S1 + c.V0;
        Gte.Nclip();
        c.T8 = mem.ReadU32(c.SP + 0x00000074);
        var triMac0 = Gte.Read(24);
        mem.WriteU32(c.T8, triMac0);
        c.V0 = mem.ReadU32(c.SP + 0x0000003c);
        if ((int)c.V0 <= 0) { c.V0 = c.S0; } else {
        c.V0 = c.S0;
        // The indices get offset S4. For each of the six ordered pairs (a,b), (b,c), (c,a), (b,a),
        // (c,b) and (a,c), the code toggles bit row×S6+col in the matrix at header+0xC. Because
        // each update is an XOR, an edge used by two counted faces ends cleared, and an edge used
        // by one stays set.
        c.A1 = c.A1 + c.S4;
        var triRow0 = (long)(int)c.A1 * (int)c.S6;
        c.LO = (uint)(triRow0 & 0xFFFFFFFF);
        c.HI = (uint)(triRow0 >> 32);
        c.T2 = c.T2 + c.S4;
        c.T1 = c.T1 + c.S4;
        c.V1 = mem.ReadU32(c.T6 + 0x0000000c);
        c.T4 = c.LO;
        c.A0 = c.T4 + c.T2;
        c.A2 = c.A0;
        c.V0 = (uint)((int)c.A0 >> 3);
        // The byte offset is index >> 3, and the bit is index − 8×(index >> 3), with 7 added
        // before the second shift for negative indices. Index 21 gives byte 2, bit 5, mask 0x20.
        if ((int)c.A0 >= 0) { c.A3 = c.V1 + c.V0; } else { c.A3 = c.V1 + c.V0; c.A2 = c.A0 + 0x00000007; }
        var triRow1 = (long)(int)c.T2 * (int)c.S6;
        c.LO = (uint)(triRow1 & 0xFFFFFFFF);
        c.HI = (uint)(triRow1 >> 32);
        c.V0 = (uint)((int)c.A2 >> 3);
        c.V0 = c.V0 << 3;
        c.V0 = c.A0 - c.V0;
        c.V1 = mem.ReadU8(c.A3);
        c.V0 = c.T7 << (int)(c.V0 & 31);
        c.V1 = c.V1 ^ c.V0;
        mem.WriteU8(c.A3, (byte)c.V1);
        c.V1 = mem.ReadU32(c.T6 + 0x0000000c);
        c.T3 = c.LO;
        c.A0 = c.T3 + c.T1;
        c.A2 = c.A0;
        c.V0 = (uint)((int)c.A0 >> 3);
        if ((int)c.A0 >= 0) { c.A3 = c.V1 + c.V0; } else { c.A3 = c.V1 + c.V0; c.A2 = c.A0 + 0x00000007; }
        var triRow2 = (long)(int)c.T1 * (int)c.S6;
        c.LO = (uint)(triRow2 & 0xFFFFFFFF);
        c.HI = (uint)(triRow2 >> 32);
        c.V0 = (uint)((int)c.A2 >> 3);
        c.V0 = c.V0 << 3;
        c.V0 = c.A0 - c.V0;
        c.V1 = mem.ReadU8(c.A3);
        c.V0 = c.T7 << (int)(c.V0 & 31);
        c.V1 = c.V1 ^ c.V0;
        mem.WriteU8(c.A3, (byte)c.V1);
        c.V1 = mem.ReadU32(c.T6 + 0x0000000c);
        c.T0 = c.LO;
        c.A0 = c.T0 + c.A1;
        c.A2 = c.A0;
        c.V0 = (uint)((int)c.A0 >> 3);
        if ((int)c.A0 >= 0) { c.A3 = c.V1 + c.V0; } else { c.A3 = c.V1 + c.V0; c.A2 = c.A0 + 0x00000007; }
        c.V0 = (uint)((int)c.A2 >> 3);
        c.V0 = c.V0 << 3;
        c.V0 = c.A0 - c.V0;
        c.A0 = c.T3 + c.A1;
        c.A2 = c.A0;
        c.V1 = mem.ReadU8(c.A3);
        c.V0 = c.T7 << (int)(c.V0 & 31);
        c.V1 = c.V1 ^ c.V0;
        mem.WriteU8(c.A3, (byte)c.V1);
        c.V1 = mem.ReadU32(c.T6 + 0x0000000c);
        c.V0 = (uint)((int)c.A0 >> 3);
        if ((int)c.A0 >= 0) { c.A3 = c.V1 + c.V0; } else { c.A3 = c.V1 + c.V0; c.A2 = c.A0 + 0x00000007; }
        c.V0 = (uint)((int)c.A2 >> 3);
        c.V0 = c.V0 << 3;
        c.V0 = c.A0 - c.V0;
        c.A0 = c.T0 + c.T2;
        c.A2 = c.A0;
        c.V1 = mem.ReadU8(c.A3);
        c.V0 = c.T7 << (int)(c.V0 & 31);
        c.V1 = c.V1 ^ c.V0;
        mem.WriteU8(c.A3, (byte)c.V1);
        c.V1 = mem.ReadU32(c.T6 + 0x0000000c);
        c.V0 = (uint)((int)c.A0 >> 3);
        if ((int)c.A0 >= 0) { c.T0 = c.V1 + c.V0; } else { c.T0 = c.V1 + c.V0; c.A2 = c.A0 + 0x00000007; }
        c.V0 = (uint)((int)c.A2 >> 3);
        c.V0 = c.V0 << 3;
        c.V0 = c.A0 - c.V0;
        c.A0 = c.T4 + c.T1;
        c.A3 = c.A0;
        c.V1 = mem.ReadU8(c.T0);
        c.V0 = c.T7 << (int)(c.V0 & 31);
        c.V1 = c.V1 ^ c.V0;
        mem.WriteU8(c.T0, (byte)c.V1);
        c.V1 = mem.ReadU32(c.T6 + 0x0000000c);
        c.V0 = (uint)((int)c.A0 >> 3);
        if ((int)c.A0 >= 0) { c.A2 = c.V1 + c.V0; } else { c.A2 = c.V1 + c.V0; c.A3 = c.A0 + 0x00000007; }
        c.V0 = (uint)((int)c.A3 >> 3);
        c.V0 = c.V0 << 3;
        c.V0 = c.A0 - c.V0;
        c.V0 = c.T7 << (int)(c.V0 & 31);
        c.V1 = mem.ReadU8(c.A2);
        c.A1 = c.A1 << 2;
        c.V1 = c.V1 ^ c.V0;
        mem.WriteU8(c.A2, (byte)c.V1);
        c.V1 = c.T2 << 2;
        // SXY0–SXY2 (data registers 12–14) are stored as words in the table at header+8, at the
        // offset indices a, b and c.
        c.A0 = mem.ReadU32(c.T6 + 0x00000008);
        c.V0 = c.T1 << 2;
        c.A1 = c.A0 + c.A1;
        c.V1 = c.A0 + c.V1;
        c.A0 = c.A0 + c.V0;
        var triSxy0 = Gte.Read(12);
        mem.WriteU32(c.A1, triSxy0);
        var triSxy1 = Gte.Read(13);
        mem.WriteU32(c.V1, triSxy1);
        var triSxy2 = Gte.Read(14);
        mem.WriteU32(c.A0, triSxy2);
        // When descriptor+0x20 is zero, AVSZ3 averages the three screen Z values into OTZ (data
        // register 7), kept at SP+0x38, and S7 takes the larger of itself and that value.
        c.T8 = mem.ReadU32(c.SP + 0x00000040);
        c.V0 = mem.ReadU32(c.T8 + 0x00000020);
        if (c.V0 != 0) { c.V0 = c.S0; } else {
        c.V0 = c.S0;
        Gte.Avsz3();
        c.V0 = c.SP + 0x00000038;
        var triOtz = Gte.Read(7);
        mem.WriteU32(c.V0, triOtz);
        c.V1 = mem.ReadU32(c.SP + 0x00000038);
        c.V0 = (int)c.V1 < (int)c.S7 ? 1u : 0u;
        if (c.V0 != 0) { c.V1 = c.S7; }
        c.S7 = c.V1;
        c.V0 = c.S0; }
        }
        if (c.V0 == 0) { break; }
        c.S0 = c.S0 - 1;
        }
        c.S0 = c.S0 - 1;
        goto L8;
        }
        c.V0 = c.S0;
        if (c.V0 == 0) { c.S0 = c.S0 - 1; } else {
        c.S0 = c.S0 - 1;
        c.V0 = c.V1 << 1;
        c.T9 = 0x800E0000;
        c.T9 = c.T9 + 0x00000b34;
        c.T9 = c.V0 + c.T9;
        mem.WriteU32(c.SP + 0x00000070, c.T9);
        while (true) {
        Interrupts.Poll(c, mem);
        // A quad reads four indices, v0..v3, into A1, T2, T1 and T0. RTPT projects v0, v1 and v3,
        // and NCLIP tests them. v2 is then loaded, and RTPS pushes it into the screen FIFO, so
        // SXY0–SXY2 afterwards hold v1, v3 and v2.
        c.A1 = mem.ReadU16(c.S1);
        c.T2 = mem.ReadU16(c.S1 + 0x00000002);
        c.T1 = mem.ReadU16(c.S1 + 0x00000004);
        c.T0 = mem.ReadU16(c.S1 + 0x00000006);
        c.A0 = c.A1 << 3;
        c.A0 = c.S3 + c.A0;
        c.V1 = c.T2 << 3;
        c.V1 = c.S3 + c.V1;
        c.V0 = c.T0 << 3;
        c.V0 = c.S3 + c.V0;
        var quadXy0 = mem.ReadU32(c.A0);
        Gte.Write(0, quadXy0);
        var quadZ0 = mem.ReadU32(c.A0 + 0x00000004);
        Gte.Write(1, quadZ0);
        var quadXy1 = mem.ReadU32(c.V1);
        Gte.Write(2, quadXy1);
        var quadZ1 = mem.ReadU32(c.V1 + 0x00000004);
        Gte.Write(3, quadZ1);
        var quadXy2 = mem.ReadU32(c.V0);
        Gte.Write(4, quadXy2);
        var quadZ2 = mem.ReadU32(c.V0 + 0x00000004);
        Gte.Write(5, quadZ2);
        Gte.Rtpt(12, false);
        c.T8 = mem.ReadU32(c.SP + 0x00000070);
        c.V0 = mem.ReadU16(c.T8);
        c.V0 = c.V0 << 2;
        c.S1 = c.S1 + c.V0;
        Gte.Nclip();
        c.V0 = c.T1 << 3;
        c.V0 = c.S3 + c.V0;
        var quadXy3 = mem.ReadU32(c.V0);
        Gte.Write(0, quadXy3);
        var quadZ3 = mem.ReadU32(c.V0 + 0x00000004);
        Gte.Write(1, quadZ3);
        c.T9 = mem.ReadU32(c.SP + 0x00000074);
        var quadMac0 = Gte.Read(24);
        mem.WriteU32(c.T9, quadMac0);
        c.A1 = c.A1 + c.S4;
        c.V1 = mem.ReadU32(c.T6 + 0x00000008);
        c.V0 = c.A1 << 2;
        c.V1 = c.V1 + c.V0;
        // v0's screen coordinate is read before RTPS shifts it out, so it is stored even when the
        // quad is not counted.
        var quadSxy0 = Gte.Read(12);
        mem.WriteU32(c.V1, quadSxy0);
        Gte.Rtps(12, false);
        c.V0 = mem.ReadU32(c.SP + 0x0000003c);
        // The quad counts when the first NCLIP is positive. Otherwise a second NCLIP, on v1, v3
        // and v2, has to be negative; zero or positive skips to L7. Both paths leave A1×S6 in LO
        // for the first row.
        if ((int)c.V0 > 0) {
        var quadRowFront = (long)(int)c.A1 * (int)c.S6;
        c.LO = (uint)(quadRowFront & 0xFFFFFFFF);
        c.HI = (uint)(quadRowFront >> 32);
        } else {
        var quadRowBack = (long)(int)c.A1 * (int)c.S6;
        c.LO = (uint)(quadRowBack & 0xFFFFFFFF);
        c.HI = (uint)(quadRowBack >> 32);
        Gte.Nclip();
        var quadMac0b = Gte.Read(24);
        mem.WriteU32(c.T9, quadMac0b);
        c.V0 = mem.ReadU32(c.SP + 0x0000003c);
        if ((int)c.V0 >= 0) { c.V0 = c.S0; goto L7; }
        c.V0 = c.S0;
        var quadRowSecond = (long)(int)c.A1 * (int)c.S6;
        c.LO = (uint)(quadRowSecond & 0xFFFFFFFF);
        c.HI = (uint)(quadRowSecond >> 32);
        }
        // Toggles the eight ordered pairs around v0→v1→v2→v3→v0, in both directions, with the same
        // XOR rule and bit addressing as triangles. The diagonals v0–v2 and v1–v3 are left
        // untouched.
        c.T2 = c.T2 + c.S4;
        c.T1 = c.T1 + c.S4;
        c.T0 = c.T0 + c.S4;
        c.V1 = mem.ReadU32(c.T6 + 0x0000000c);
        c.S2 = c.LO;
        c.A0 = c.S2 + c.T2;
        c.A2 = c.A0;
        c.V0 = (uint)((int)c.A0 >> 3);
        if ((int)c.A0 >= 0) { c.A3 = c.V1 + c.V0; } else { c.A3 = c.V1 + c.V0; c.A2 = c.A0 + 0x00000007; }
        var quadRow1 = (long)(int)c.T2 * (int)c.S6;
        c.LO = (uint)(quadRow1 & 0xFFFFFFFF);
        c.HI = (uint)(quadRow1 >> 32);
        c.V0 = (uint)((int)c.A2 >> 3);
        c.V0 = c.V0 << 3;
        c.V0 = c.A0 - c.V0;
        c.V1 = mem.ReadU8(c.A3);
        c.V0 = c.T7 << (int)(c.V0 & 31);
        c.V1 = c.V1 ^ c.V0;
        mem.WriteU8(c.A3, (byte)c.V1);
        c.V1 = mem.ReadU32(c.T6 + 0x0000000c);
        c.T5 = c.LO;
        c.A0 = c.T5 + c.T1;
        c.A2 = c.A0;
        c.V0 = (uint)((int)c.A0 >> 3);
        if ((int)c.A0 >= 0) { c.A3 = c.V1 + c.V0; } else { c.A3 = c.V1 + c.V0; c.A2 = c.A0 + 0x00000007; }
        var quadRow2 = (long)(int)c.T1 * (int)c.S6;
        c.LO = (uint)(quadRow2 & 0xFFFFFFFF);
        c.HI = (uint)(quadRow2 >> 32);
        c.V0 = (uint)((int)c.A2 >> 3);
        c.V0 = c.V0 << 3;
        c.V0 = c.A0 - c.V0;
        c.V1 = mem.ReadU8(c.A3);
        c.V0 = c.T7 << (int)(c.V0 & 31);
        c.V1 = c.V1 ^ c.V0;
        mem.WriteU8(c.A3, (byte)c.V1);
        c.V1 = mem.ReadU32(c.T6 + 0x0000000c);
        c.T4 = c.LO;
        c.A0 = c.T4 + c.T0;
        c.A2 = c.A0;
        c.V0 = (uint)((int)c.A0 >> 3);
        if ((int)c.A0 >= 0) { c.A3 = c.V1 + c.V0; } else { c.A3 = c.V1 + c.V0; c.A2 = c.A0 + 0x00000007; }
        var quadRow3 = (long)(int)c.T0 * (int)c.S6;
        c.LO = (uint)(quadRow3 & 0xFFFFFFFF);
        c.HI = (uint)(quadRow3 >> 32);
        c.V0 = (uint)((int)c.A2 >> 3);
        c.V0 = c.V0 << 3;
        c.V0 = c.A0 - c.V0;
        c.V1 = mem.ReadU8(c.A3);
        c.V0 = c.T7 << (int)(c.V0 & 31);
        c.V1 = c.V1 ^ c.V0;
        mem.WriteU8(c.A3, (byte)c.V1);
        c.V1 = mem.ReadU32(c.T6 + 0x0000000c);
        c.T3 = c.LO;
        c.A0 = c.T3 + c.A1;
        c.A2 = c.A0;
        c.V0 = (uint)((int)c.A0 >> 3);
        if ((int)c.A0 >= 0) { c.A3 = c.V1 + c.V0; } else { c.A3 = c.V1 + c.V0; c.A2 = c.A0 + 0x00000007; }
        c.V0 = (uint)((int)c.A2 >> 3);
        c.V0 = c.V0 << 3;
        c.V0 = c.A0 - c.V0;
        c.A0 = c.T5 + c.A1;
        c.A1 = c.A0;
        c.V1 = mem.ReadU8(c.A3);
        c.V0 = c.T7 << (int)(c.V0 & 31);
        c.V1 = c.V1 ^ c.V0;
        mem.WriteU8(c.A3, (byte)c.V1);
        c.V1 = mem.ReadU32(c.T6 + 0x0000000c);
        c.V0 = (uint)((int)c.A0 >> 3);
        if ((int)c.A0 >= 0) { c.A2 = c.V1 + c.V0; } else { c.A2 = c.V1 + c.V0; c.A1 = c.A0 + 0x00000007; }
        c.V0 = (uint)((int)c.A1 >> 3);
        c.V0 = c.V0 << 3;
        c.V0 = c.A0 - c.V0;
        c.A0 = c.T4 + c.T2;
        c.A1 = c.A0;
        c.V1 = mem.ReadU8(c.A2);
        c.V0 = c.T7 << (int)(c.V0 & 31);
        c.V1 = c.V1 ^ c.V0;
        mem.WriteU8(c.A2, (byte)c.V1);
        c.V1 = mem.ReadU32(c.T6 + 0x0000000c);
        c.V0 = (uint)((int)c.A0 >> 3);
        if ((int)c.A0 >= 0) { c.A2 = c.V1 + c.V0; } else { c.A2 = c.V1 + c.V0; c.A1 = c.A0 + 0x00000007; }
        c.V0 = (uint)((int)c.A1 >> 3);
        c.V0 = c.V0 << 3;
        c.V0 = c.A0 - c.V0;
        c.A0 = c.T3 + c.T1;
        c.A1 = c.A0;
        c.V1 = mem.ReadU8(c.A2);
        c.V0 = c.T7 << (int)(c.V0 & 31);
        c.V1 = c.V1 ^ c.V0;
        mem.WriteU8(c.A2, (byte)c.V1);
        c.V1 = mem.ReadU32(c.T6 + 0x0000000c);
        c.V0 = (uint)((int)c.A0 >> 3);
        if ((int)c.A0 >= 0) { c.A3 = c.V1 + c.V0; } else { c.A3 = c.V1 + c.V0; c.A1 = c.A0 + 0x00000007; }
        c.V0 = (uint)((int)c.A1 >> 3);
        c.V0 = c.V0 << 3;
        c.V0 = c.A0 - c.V0;
        c.A0 = c.S2 + c.T0;
        c.A2 = c.A0;
        c.V1 = mem.ReadU8(c.A3);
        c.V0 = c.T7 << (int)(c.V0 & 31);
        c.V1 = c.V1 ^ c.V0;
        mem.WriteU8(c.A3, (byte)c.V1);
        c.V1 = mem.ReadU32(c.T6 + 0x0000000c);
        c.V0 = (uint)((int)c.A0 >> 3);
        if ((int)c.A0 >= 0) { c.A1 = c.V1 + c.V0; } else { c.A1 = c.V1 + c.V0; c.A2 = c.A0 + 0x00000007; }
        c.V0 = (uint)((int)c.A2 >> 3);
        c.V0 = c.V0 << 3;
        c.V0 = c.A0 - c.V0;
        c.V1 = mem.ReadU8(c.A1);
        c.V0 = c.T7 << (int)(c.V0 & 31);
        c.V1 = c.V1 ^ c.V0;
        mem.WriteU8(c.A1, (byte)c.V1);
        // SXY0–SXY2 now hold v1, v3 and v2, so they go to the table at indices T2, T0 and T1.
        c.A1 = c.T2 << 2;
        c.V1 = c.T0 << 2;
        c.A0 = mem.ReadU32(c.T6 + 0x00000008);
        c.V0 = c.T1 << 2;
        c.A1 = c.A0 + c.A1;
        c.V1 = c.A0 + c.V1;
        c.A0 = c.A0 + c.V0;
        var quadSxy1 = Gte.Read(12);
        mem.WriteU32(c.A1, quadSxy1);
        var quadSxy2 = Gte.Read(13);
        mem.WriteU32(c.V1, quadSxy2);
        var quadSxy3 = Gte.Read(14);
        mem.WriteU32(c.A0, quadSxy3);
        c.T8 = mem.ReadU32(c.SP + 0x00000040);
        c.V0 = mem.ReadU32(c.T8 + 0x00000020);
        if (c.V0 != 0) { c.V0 = c.S0; } else {
        c.V0 = c.S0;
        // When descriptor+0x20 is zero, AVSZ4 averages the four screen Z values, and S7 keeps the
        // maximum as for triangles.
        Gte.Avsz4();
        c.V0 = c.SP + 0x00000038;
        var quadOtz = Gte.Read(7);
        mem.WriteU32(c.V0, quadOtz);
        c.V1 = mem.ReadU32(c.SP + 0x00000038);
        c.V0 = (int)c.V1 < (int)c.S7 ? 1u : 0u;
        if (c.V0 != 0) { c.V1 = c.S7; }
        c.S7 = c.V1;
        c.V0 = c.S0; }
    L7:
        if (c.V0 == 0) { break; }
        c.S0 = c.S0 - 1;
        }
        c.S0 = c.S0 - 1;
        }
        }
    L8:
        c.T9 = mem.ReadU32(c.SP + 0x00000054);
        } while (c.T9 != 0);
        }
        // Bit 3 of the caller's A2 enables a second projection of every vertex in the part with a
        // scaled transform. The scale S0 is 4.12 fixed point. When the u16 at descriptor+0 is 1,
        // it is the word at descriptor+0x2C plus 0x1000. Otherwise that word is first multiplied
        // by the MAC3 of the point at 0x800F0000−0x263C and shifted right 12: 0x800 × 0x2000 >> 12
        // = 0x1000, so S0 = 0x2000.
        c.T8 = mem.ReadU32(c.SP + 0x000000a8);
        c.V0 = c.T8 & 0x8;
        if (c.V0 == 0) { c.V0 = 0x00000001; } else {
        c.V0 = 0x00000001;
        c.T9 = mem.ReadU32(c.SP + 0x00000040);
        c.V1 = mem.ReadU16(c.T9);
        if (c.V1 != c.V0) { c.T8 = 0x800F0000; } else {
        c.T8 = 0x800F0000;
        c.V0 = mem.ReadU32(c.T9 + 0x0000002c);
        c.S0 = c.V0 + 0x00001000;
        goto L9; }
        c.T8 = c.T8 - 0x0000263c;
        var camXy = mem.ReadU32(c.T8);
        Gte.Write(0, camXy);
        var camZ = mem.ReadU32(c.T8 + 0x00000004);
        Gte.Write(1, camZ);
        Gte.Rtps(12, false);
        c.V0 = c.SP + 0x00000038;
        var camMac3 = Gte.Read(27);
        mem.WriteU32(c.V0, camMac3);
        c.T9 = mem.ReadU32(c.SP + 0x00000040);
        c.V0 = mem.ReadU32(c.SP + 0x00000038);
        c.V1 = mem.ReadU32(c.T9 + 0x0000002c);
        var scaleProd = (long)(int)c.V1 * (int)c.V0;
        c.LO = (uint)(scaleProd & 0xFFFFFFFF);
        c.HI = (uint)(scaleProd >> 32);
        c.T8 = c.LO;
        c.V0 = c.T8 >> 12;
        c.S0 = c.V0 + 0x00001000;
    L9:
        c.T9 = (uint)(528482304);
        c.V0 = 0x800F0000;
        c.A1 = mem.ReadU32(c.T9 + 0x00000034);
        c.A0 = c.V0 + 0x000039c4;
        mem.WriteU16(c.V0 + 0x000039c4, (ushort)c.S0);
        mem.WriteU16(c.A0 + 0x00000008, (ushort)c.S0);
        mem.WriteU16(c.A0 + 0x00000010, (ushort)c.S0);
        c.RA = 0x800113A4;
        MediEvil_game.func_800A4F4C(c, mem);
        // For each axis, the shorts at +0 and +0x38 of the block at (FP+8)->+8 are summed,
        // multiplied by S0 − 0x1000, negated and shifted right 13. The result is minus half the
        // sum times the extra scale: a sum of 200 with S0 = 0x1800 gives −(200×0x800)>>13 = −50.
        c.V0 = mem.ReadU32(c.FP + 0x00000008);
        c.A0 = mem.ReadU32(c.V0 + 0x00000008);
        c.V1 = (uint)(short)mem.ReadU16(c.A0);
        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 0x00000038);
        c.A1 = c.S0 - 0x00001000;
        c.V1 = c.V1 + c.V0;
        var offsetX = (long)(int)c.V1 * (int)c.A1;
        c.LO = (uint)(offsetX & 0xFFFFFFFF);
        c.HI = (uint)(offsetX >> 32);
        c.A2 = c.A0 + 0x00000038;
        c.V1 = c.LO;
        c.V0 = 0u - c.V1;
        c.V0 = (uint)((int)c.V0 >> 13);
        mem.WriteU16(c.SP + 0x00000010, (ushort)c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 0x00000002);
        c.V1 = (uint)(short)mem.ReadU16(c.A2 + 0x00000002);
        c.V0 = c.V0 + c.V1;
        var offsetY = (long)(int)c.V0 * (int)c.A1;
        c.LO = (uint)(offsetY & 0xFFFFFFFF);
        c.HI = (uint)(offsetY >> 32);
        c.V1 = c.LO;
        c.V0 = 0u - c.V1;
        c.V0 = (uint)((int)c.V0 >> 13);
        mem.WriteU16(c.SP + 0x00000012, (ushort)c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 0x00000004);
        c.V1 = (uint)(short)mem.ReadU16(c.A2 + 0x00000004);
        c.V0 = c.V0 + c.V1;
        var offsetZ = (long)(int)c.V0 * (int)c.A1;
        c.LO = (uint)(offsetZ & 0xFFFFFFFF);
        c.HI = (uint)(offsetZ >> 32);
        c.A0 = c.S5;
        c.A1 = c.SP + 0x00000010;
        c.A2 = c.A1;
        c.V1 = c.LO;
        c.V0 = 0u - c.V1;
        c.V0 = (uint)((int)c.V0 >> 13);
        mem.WriteU16(c.SP + 0x00000014, (ushort)c.V0);
        c.RA = 0x80011434;
        // func_800A4588 gets S5 and the offset vector as both input and output. func_800A4880 maps
        // it with the caller's +0xA0 block into SP+0x18, and those three words are added to the
        // [K+0x34] translation before the matrix is reloaded.
        MediEvil_game.func_800A4588(c, mem);
        c.A1 = c.SP + 0x00000010;
        c.T8 = mem.ReadU32(c.SP + 0x000000a4);
        c.A2 = c.SP + 0x00000018;
        c.A0 = c.T8 + 0x000000a0;
        c.RA = 0x80011448;
        MediEvil_game.func_800A4880(c, mem);
        c.T9 = (uint)(528482304);
        c.A0 = mem.ReadU32(c.T9 + 0x00000034);
        c.V1 = mem.ReadU32(c.SP + 0x00000018);
        c.V0 = mem.ReadU32(c.A0 + 0x00000014);
        c.V0 = c.V0 + c.V1;
        mem.WriteU32(c.A0 + 0x00000014, c.V0);
        c.V0 = mem.ReadU32(c.A0 + 0x00000018);
        c.V1 = mem.ReadU32(c.SP + 0x0000001c);
        c.T8 = c.T9;
        c.V0 = c.V0 + c.V1;
        mem.WriteU32(c.A0 + 0x00000018, c.V0);
        c.V0 = mem.ReadU32(c.A0 + 0x0000001c);
        c.V1 = mem.ReadU32(c.SP + 0x00000020);
        c.T8 = c.T8 + 0x00000034;
        c.V0 = c.V0 + c.V1;
        mem.WriteU32(c.A0 + 0x0000001c, c.V0);
        c.T8 = mem.ReadU32(c.T8);
        c.T4 = mem.ReadU32(c.T8);
        c.T5 = mem.ReadU32(c.T8 + 0x00000004);
        Gte.WriteControl(0, c.T4, 0x8001149C);
        Gte.WriteControl(1, c.T5, 0x800114A0);
        c.T4 = mem.ReadU32(c.T8 + 0x00000008);
        c.T5 = mem.ReadU32(c.T8 + 0x0000000c);
        c.T6 = mem.ReadU32(c.T8 + 0x00000010);
        Gte.WriteControl(2, c.T4, 0x800114B0);
        Gte.WriteControl(3, c.T5, 0x800114B4);
        Gte.WriteControl(4, c.T6, 0x800114B8);
        c.T9 = c.T9 + 0x00000034;
        c.T9 = mem.ReadU32(c.T9);
        c.T4 = mem.ReadU32(c.T9 + 0x00000014);
        c.T5 = mem.ReadU32(c.T9 + 0x00000018);
        Gte.WriteControl(5, c.T4, 0x800114C8);
        c.T6 = mem.ReadU32(c.T9 + 0x0000001c);
        Gte.WriteControl(6, c.T5, 0x800114D0);
        Gte.WriteControl(7, c.T6, 0x800114D4);
        // Vertices are projected three at a time, then one at a time. The u16 count at FP is
        // divided by 3 through the high word of a multiply by 0xAAAAAAAB, shifted right 1, and the
        // remainder is count − 3×quotient. A count of 7 gives two RTPT groups and one RTPS.
        c.A2 = c.S3;
        c.V1 = mem.ReadU16(c.FP);
        c.V0 = 0xAAAA0000;
        c.V0 = c.V0 | 0xaaab;
        var lo_v0 = (ulong)c.V1 * c.V0;
        c.LO = (uint)(lo_v0 & 0xFFFFFFFF);
        c.HI = (uint)(lo_v0 >> 32);
        // Results go to the table at header+8 from word index S6 + S4 onward. The three cursors
        // start 12, 8 and 4 bytes before that point and advance 12 bytes before each write, so the
        // first group fills the first three words.
        c.V0 = 0x80020000;
        c.A0 = c.V0 - 0x000025a0;
        c.V1 = mem.ReadU32(c.V0 - 0x000025a0);
        c.V0 = mem.ReadU32(c.A0 + 0x00000008);
        c.V1 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.S4 << 2;
        c.V0 = c.V0 + c.V1;
        c.A0 = c.V0 - 0x0000000c;
        c.V1 = c.V0 - 0x00000008;
        c.A1 = c.V0 - 0x00000004;
        c.A3 = c.HI;
        c.V0 = c.A3 >> 1;
        c.S0 = c.V0 & 0xffff;
        goto L11;
    L10:
        Interrupts.Poll(c, mem);
        var vertXy0 = mem.ReadU32(c.A2);
        Gte.Write(0, vertXy0);
        var vertZ0 = mem.ReadU32(c.A2 + 0x00000004);
        Gte.Write(1, vertZ0);
        var vertXy1 = mem.ReadU32(c.A2 + 0x00000008);
        Gte.Write(2, vertXy1);
        var vertZ1 = mem.ReadU32(c.A2 + 0x0000000c);
        Gte.Write(3, vertZ1);
        var vertXy2 = mem.ReadU32(c.A2 + 0x00000010);
        Gte.Write(4, vertXy2);
        var vertZ2 = mem.ReadU32(c.A2 + 0x00000014);
        Gte.Write(5, vertZ2);
        Gte.Rtpt(12, false);
        c.A0 = c.A0 + 0x0000000c;
        c.V1 = c.V1 + 0x0000000c;
        c.A1 = c.A1 + 0x0000000c;
        c.A2 = c.A2 + 0x00000018;
        var vertSxy0 = Gte.Read(12);
        mem.WriteU32(c.A0, vertSxy0);
        var vertSxy1 = Gte.Read(13);
        mem.WriteU32(c.V1, vertSxy1);
        var vertSxy2 = Gte.Read(14);
        mem.WriteU32(c.A1, vertSxy2);
    L11:
        c.V0 = c.S0;
        if (c.V0 != 0) { c.S0 = c.S0 - 1;
        goto L10; }
        c.S0 = c.S0 - 1;
        c.A0 = mem.ReadU16(c.FP);
        c.V0 = 0xAAAA0000;
        c.V0 = c.V0 | 0xaaab;
        var lo_a0 = (ulong)c.A0 * c.V0;
        c.LO = (uint)(lo_a0 & 0xFFFFFFFF);
        c.HI = (uint)(lo_a0 >> 32);
        c.T8 = c.HI;
        c.V1 = c.T8 >> 1;
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.A0 = c.A0 - c.V0;
        c.S0 = c.A0 & 0xffff;
        goto L13;
    L12:
        Interrupts.Poll(c, mem);
        // Leftover vertices use RTPS and take SXY2, the newest FIFO entry. A1 continues from where
        // the last group left it.
        var restXy = mem.ReadU32(c.A2);
        Gte.Write(0, restXy);
        var restZ = mem.ReadU32(c.A2 + 0x00000004);
        Gte.Write(1, restZ);
        Gte.Rtps(12, false);
        c.A1 = c.A1 + 0x00000004;
        c.A2 = c.A2 + 0x00000008;
        var restSxy = Gte.Read(14);
        mem.WriteU32(c.A1, restSxy);
    L13:
        c.V0 = c.S0;
        if (c.V0 != 0) { c.S0 = c.S0 - 1;
        goto L12; }
        c.S0 = c.S0 - 1;
        }
    L14:
        c.T9 = mem.ReadU32(c.SP + 0x00000040);
        // With per-part matrices in use, SP+0x5C steps to the next 0x20-byte matrix even for
        // skipped parts, so it stays matched to the part index.
        c.V0 = mem.ReadU16(c.T9 + 0x00000002);
        c.V0 = c.V0 & 0x8000;
        if (c.V0 != 0) { c.T8 = mem.ReadU32(c.SP + 0x00000048);
        c.V0 = mem.ReadU16(c.T8 + 0x0000000a);
        c.V0 = c.V0 & 0x10;
        if (c.V0 != 0) { c.T9 = mem.ReadU32(c.SP + 0x0000005c);
        c.T9 = c.T9 + 0x00000020;
        mem.WriteU32(c.SP + 0x0000005c, c.T9); } }
        // S4 grows by the u16 vertex count at FP, so the next part's face indices land past this
        // part's vertices. FP then steps 0x2C bytes.
        c.V1 = mem.ReadU16(c.FP);
        c.FP = c.FP + 0x0000002c;
        c.T8 = mem.ReadU32(c.SP + 0x00000058);
        c.T9 = mem.ReadU32(c.SP + 0x00000050);
        c.T8 = c.T8 + 0x00000001;
        mem.WriteU32(c.SP + 0x00000058, c.T8);
        c.V0 = mem.ReadU32(c.T9 + 0x0000000c);
        c.V0 = c.T8 < c.V0 ? 1u : 0u;
        if (c.V0 == 0) { break; }
        c.S4 = c.S4 + c.V1;
        }
        c.S4 = c.S4 + c.V1;
        }
        // When descriptor+0x20 is zero, the largest OTZ in S7 is shifted right by the u16 at
        // K+0x8C and capped at (u16 at K+0x8E) − 1 before it is stored at header+0x10. Example:
        // 0x300 with shift 2 and a cap of 0x100 stores 0xC0.
        c.T8 = mem.ReadU32(c.SP + 0x00000064);
        if (c.T8 != 0) { c.V0 = (uint)(528482304); } else {
        c.V0 = (uint)(528482304);
        c.V0 = mem.ReadU16(c.V0 + 0x0000008e);
        c.V1 = 0x80020000;
        c.A1 = c.V0 - 0x00000001;
        c.V0 = (uint)(528482304);
        c.V0 = mem.ReadU16(c.V0 + 0x0000008c);
        c.V1 = c.V1 - 0x000025a0;
        c.A0 = (uint)((int)c.S7 >> (int)(c.V0 & 31));
        c.V0 = (int)c.A0 < (int)c.A1 ? 1u : 0u;
        if (c.V0 == 0) { mem.WriteU32(c.V1 + 0x00000010, c.A0); } else {
        mem.WriteU32(c.V1 + 0x00000010, c.A0);
        c.A1 = c.A0; }
        mem.WriteU32(c.V1 + 0x00000010, c.A1); }
        }
    // Every early exit lands here. RA, FP and S0–S7 are reloaded from the frame, and its 0xA0
    // bytes are released.
    L15:
        c.RA = mem.ReadU32(c.SP + 0x0000009c);
        c.FP = mem.ReadU32(c.SP + 0x00000098);
        c.S7 = mem.ReadU32(c.SP + 0x00000094);
        c.S6 = mem.ReadU32(c.SP + 0x00000090);
        c.S5 = mem.ReadU32(c.SP + 0x0000008c);
        c.S4 = mem.ReadU32(c.SP + 0x00000088);
        c.S3 = mem.ReadU32(c.SP + 0x00000084);
        c.S2 = mem.ReadU32(c.SP + 0x00000080);
        c.S1 = mem.ReadU32(c.SP + 0x0000007c);
        c.S0 = mem.ReadU32(c.SP + 0x00000078);
        c.SP = c.SP + 0xa0;
        return;
    }
}
