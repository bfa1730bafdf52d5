using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Tests whether the point at A1 (x at +0, z at +4) lies over face A0 in plan view. The face
    /// holds vertex indices at +0, +2 and +4, plus +6 when bit 0 of its flags at +10 marks a quad.
    /// Vertices are 8 bytes apart in the table at GP+1448, with x at +0 and z at +4. On a hit the
    /// function returns 1 and fills 528482304 + 168..180; otherwise it returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005D35C(CpuContext c, IMemory m)

    {
        // 0x8005D35C: addiu       $sp, $sp, -0x10
        c.SP = c.SP - 16u;
        // 0x8005D360: sw          $s0, 0x0($sp)
        m.WriteU32(c.SP, c.S0);
        // 0x8005D364: addu        $s0, $zero, $a0
        c.S0 = c.A0;
        // 0x8005D368: sw          $s3, 0xC($sp)
        m.WriteU32(c.SP + 12u, c.S3);
        // 0x8005D36C: sw          $s2, 0x8($sp)
        m.WriteU32(c.SP + 8u, c.S2);
        // 0x8005D370: sw          $s1, 0x4($sp)
        m.WriteU32(c.SP + 4u, c.S1);
        // 0x8005D374: lhu         $v0, 0xA($s0)
        c.V0 = m.ReadU16(c.S0 + 10u);
        // 0x8005D378: andi        $v0, $v0, 0x2
        c.V0 = c.V0 & 2u;
        // 0x8005D37C: beq         $v0, $zero, L_8005D3AC
        if (c.V0 == 0u) {
            // 0x8005D380: addu        $t3, $zero, $zero
            c.T3 = 0u;
            goto L_8005D3AC;
        }
        // 0x8005D380: addu        $t3, $zero, $zero
        c.T3 = 0u;
        // 0x8005D384: lhu         $v0, 0x8($s0)
        c.V0 = m.ReadU16(c.S0 + 8u);
        // 0x8005D388: lw          $v1, 0x7C0($gp)
        c.V1 = m.ReadU32(c.GP + 1984u);
        // 0x8005D38C: sll         $v0, $v0, 2
        c.V0 = c.V0 << 2;
        // 0x8005D390: addu        $v0, $v0, $v1
        c.V0 = c.V0 + c.V1;
        // 0x8005D394: lw          $v0, 0x0($v0)
        c.V0 = m.ReadU32(c.V0);
        // 0x8005D398: lhu         $v0, 0x0($v0)
        c.V0 = m.ReadU16(c.V0);
        // With flag bit 1 set, bits 12-14 of the halfword reached through GP+1984 at index +8 pick
        // one of eight bytes (0x7000 >> 12 gives 0-7). If that byte has bit 0 set, the face is
        // rejected before any geometry test.
        c.V1 = 2148466688u;
        c.V1 = c.V1 - 10300u;
        // 0x8005D3A4: andi        $v0, $v0, 0x7000
        c.V0 = c.V0 & 28672u;
        // 0x8005D3A8: srl         $v0, $v0, 12
        c.V0 = c.V0 >> 12;
        // 0x8005D3AC: addu        $v0, $v0, $v1
        c.V0 = c.V0 + c.V1;
        // 0x8005D3B0: lbu         $v0, 0x0($v0)
        c.V0 = m.ReadU8(c.V0);
        // 0x8005D3B4: andi        $v0, $v0, 0x1
        c.V0 = c.V0 & 1u;
        if (c.V0 != 0u) {
            c.V0 = 0u;
            goto L_8005D510;
        }
        c.V0 = 0u;
        L_8005D3AC:
        // 0x8005D3AC: lhu         $v1, 0x0($s0)
        c.V1 = m.ReadU16(c.S0);
        // Flag bit 5 swaps the vertices taken from +2 and +4. This reverses the winding the edge
        // tests see, and +180 later reports the bit.
        c.A2 = m.ReadU32(c.GP + 1448u);
        // 0x8005D3B4: lhu         $v0, 0xA($s0)
        c.V0 = m.ReadU16(c.S0 + 10u);
        // 0x8005D3B8: sll         $v1, $v1, 3
        c.V1 = c.V1 << 3;
        // 0x8005D3B8: andi        $v0, $v0, 0x20
        c.V0 = c.V0 & 32u;
        // 0x8005D3BC: beq         $v0, $zero, L_8005D3E4
        if (c.V0 == 0u) {
            // 0x8005D3C0: addu        $s1, $a2, $v1
            c.S1 = c.A2 + c.V1;
            goto L_8005D3E4;
        }
        // 0x8005D3C0: addu        $s1, $a2, $v1
        c.S1 = c.A2 + c.V1;
        // 0x8005D3C4: lhu         $v0, 0x4($s0)
        c.V0 = m.ReadU16(c.S0 + 4u);
        // 0x8005D3C8: lhu         $v1, 0x2($s0)
        c.V1 = m.ReadU16(c.S0 + 2u);
        // 0x8005D3CC: sll         $v0, $v0, 3
        c.V0 = c.V0 << 3;
        // 0x8005D3D0: j           L_8005D3F0
        goto L_8005D3F0;
        L_8005D3E4:
        // 0x8005D3E4: lhu         $v0, 0x2($s0)
        c.V0 = m.ReadU16(c.S0 + 2u);
        // 0x8005D3E8: lhu         $v1, 0x4($s0)
        c.V1 = m.ReadU16(c.S0 + 4u);
        // 0x8005D3EC: sll         $v0, $v0, 3
        c.V0 = c.V0 << 3;
        L_8005D3F0:
        // 0x8005D3F0: addu        $t9, $a2, $v0
        c.T9 = c.A2 + c.V0;
        // 0x8005D3F4: sll         $v1, $v1, 3
        c.V1 = c.V1 << 3;
        // 0x8005D3F8: addu        $a0, $a2, $v1
        c.A0 = c.A2 + c.V1;
        // 0x8005D3FC: lh          $t2, 0x0($s1)
        c.T2 = (uint)(short)m.ReadU16(c.S1);
        // 0x8005D400: lh          $a3, 0x4($s1)
        c.A3 = (uint)(short)m.ReadU16(c.S1 + 4u);
        // 0x8005D404: lh          $t6, 0x0($a1)
        c.T6 = (uint)(short)m.ReadU16(c.A1);
        // 0x8005D408: lh          $t7, 0x4($t9)
        c.T7 = (uint)(short)m.ReadU16(c.T9 + 4u);
        // 0x8005D40C: subu        $t1, $t6, $t2
        c.T1 = c.T6 - c.T2;
        // 0x8005D410: subu        $v0, $a3, $t7
        c.V0 = c.A3 - c.T7;
        {
            // Each edge test is a cross product in x-z. Example: v0 = (0,0), v1 = (0,100) and
            // point (10,10) give 10*(0-100) + 10*(0-0) = -1000, which passes. Only LO is kept, so
            // the sign is exact only while each sum fits in a signed 32-bit value.
            long r = (long)(int)c.T1 * (long)(int)c.V0;
            c.LO = (uint)r;
            c.HI = (uint)(r >> 32);
        }
        // 0x8005D414: lh          $a1, 0x4($a1)
        c.A1 = (uint)(short)m.ReadU16(c.A1 + 4u);
        // 0x8005D418: lh          $t8, 0x0($t9)
        c.T8 = (uint)(short)m.ReadU16(c.T9);
        // 0x8005D41C: mflo        $v1
        c.V1 = c.LO;
        // 0x8005D420: subu        $t0, $a1, $a3
        c.T0 = c.A1 - c.A3;
        // 0x8005D424: subu        $v0, $t8, $t2
        c.V0 = c.T8 - c.T2;
        {
            long r = (long)(int)c.T0 * (long)(int)c.V0;
            c.LO = (uint)r;
            c.HI = (uint)(r >> 32);
        }
        // 0x8005D428: lhu         $v0, 0x6($s0)
        c.V0 = m.ReadU16(c.S0 + 6u);
        // 0x8005D42C: mflo        $a2
        c.A2 = c.LO;
        // 0x8005D430: addu        $a2, $v1, $a2
        c.A2 = c.V1 + c.A2;
        // This is vertex +6's address. It is read for every face but used only on the quad path.
        c.V1 = m.ReadU32(c.GP + 1448u);
        // 0x8005D438: sll         $v0, $v0, 3
        c.V0 = c.V0 << 3;
        // Edge v0->v1 rejects a positive sum. A zero sum puts the point on that edge's line; it is
        // counted in T3, not rejected.
        if ((int)c.A2 > 0) {
            // 0x8005D440: addu        $v1, $v1, $v0
            c.V1 = c.V1 + c.V0;
            goto L_8005D504;
        }
        // 0x8005D440: addu        $v1, $v1, $v0
        c.V1 = c.V1 + c.V0;
        if (c.A2 == 0u) {
            c.T3 = c.T3 + 1u;
        }
        c.T5 = (uint)(short)m.ReadU16(c.A0 + 4u);
        c.V0 = c.A3 - c.T5;
        {
            long r = (long)(int)c.T1 * (long)(int)c.V0;
            c.LO = (uint)r;
            c.HI = (uint)(r >> 32);
        }
        c.T4 = (uint)(short)m.ReadU16(c.A0);
        c.A2 = c.LO;
        c.V0 = c.T4 - c.T2;
        {
            long r = (long)(int)c.T0 * (long)(int)c.V0;
            c.LO = (uint)r;
            c.HI = (uint)(r >> 32);
        }
        c.A3 = c.LO;
        c.A2 = c.A2 + c.A3;
        // Edge v0->v2 runs against the winding, so it rejects a negative sum instead.
        if ((int)c.A2 < 0) {
            c.V0 = 0u;
            goto L_8005D510;
        }
        c.V0 = 0u;
        if (c.A2 == 0u) {
            c.T3 = c.T3 + 1u;
        }
        c.V0 = m.ReadU16(c.S0 + 10u);
        c.V0 = c.V0 & 1u;
        if (c.V0 != 0u) {
            c.T2 = c.T4;
            goto L_8005D52C;
        }
        c.T2 = c.T4;
        c.A3 = c.T5;
        // The third edge is taken from v2 toward v1 and rejects a negative sum. This is the v0->v1
        // rule with the direction flipped.
        c.T1 = c.T6 - c.T2;
        c.V0 = c.A3 - c.T7;
        {
            long r = (long)(int)c.T1 * (long)(int)c.V0;
            c.LO = (uint)r;
            c.HI = (uint)(r >> 32);
        }
        c.V1 = c.LO;
        c.T0 = c.A1 - c.A3;
        c.V0 = c.T8 - c.T2;
        {
            long r = (long)(int)c.T0 * (long)(int)c.V0;
            c.LO = (uint)r;
            c.HI = (uint)(r >> 32);
        }
        c.A2 = c.LO;
        c.A2 = c.V1 + c.A2;
        if ((int)c.A2 < 0) {
            c.V0 = 0u;
            goto L_8005D510;
        }
        c.V0 = 0u;
        if (c.A2 != 0u) {
            c.V0 = (uint)((int)c.T3 < 3 ? 1 : 0);
        } else {
            c.V0 = (uint)((int)c.T3 < 3 ? 1 : 0);
            c.T3 = c.T3 + 1u;
            c.V0 = (uint)((int)c.T3 < 3 ? 1 : 0);
        }
        // T3 of 3 means the point lies on all three edge lines, which only a zero-area face
        // allows, so the face is rejected. On one or two lines (an edge or a corner) the point
        // still counts as inside.
        if (c.V0 != 0u) {
            c.V0 = 528482304u;
            goto L_8005D5B0;
        }
        c.V0 = 528482304u;
        L_8005D504:
        Interrupts.Poll(c, m);
        c.V0 = 0u;
        goto L_8005D510;
        // Quad path: the fourth vertex v3 is tested toward v1 (rejecting negative) and toward v2
        // (rejecting positive). The outline is therefore v0, v1, v3, v2.
        L_8005D52C:
        c.T2 = (uint)(short)m.ReadU16(c.V1);
        c.A3 = (uint)(short)m.ReadU16(c.V1 + 4u);
        c.T1 = c.T6 - c.T2;
        c.V0 = c.A3 - c.T7;
        {
            long r = (long)(int)c.T1 * (long)(int)c.V0;
            c.LO = (uint)r;
            c.HI = (uint)(r >> 32);
        }
        c.A2 = c.LO;
        c.T0 = c.A1 - c.A3;
        c.V0 = c.T8 - c.T2;
        {
            long r = (long)(int)c.T0 * (long)(int)c.V0;
            c.LO = (uint)r;
            c.HI = (uint)(r >> 32);
        }
        c.S3 = c.LO;
        c.A2 = c.A2 + c.S3;
        if ((int)c.A2 < 0) {
            c.V0 = 0u;
            goto L_8005D510;
        }
        c.V0 = 0u;
        if (c.A2 != 0u) {
            c.V0 = c.A3 - c.T5;
        } else {
            c.V0 = c.A3 - c.T5;
            c.T3 = c.T3 + 1u;
        }
        {
            long r = (long)(int)c.T1 * (long)(int)c.V0;
            c.LO = (uint)r;
            c.HI = (uint)(r >> 32);
        }
        c.A2 = c.LO;
        c.V0 = c.T4 - c.T2;
        {
            long r = (long)(int)c.T0 * (long)(int)c.V0;
            c.LO = (uint)r;
            c.HI = (uint)(r >> 32);
        }
        c.A3 = c.LO;
        c.A2 = c.A2 + c.A3;
        if ((int)c.A2 > 0) {
            c.V0 = 0u;
            goto L_8005D510;
        }
        c.V0 = 0u;
        if (c.A2 != 0u) {
            c.V0 = (uint)((int)c.T3 < 3 ? 1 : 0);
        } else {
            c.V0 = (uint)((int)c.T3 < 3 ? 1 : 0);
            c.T3 = c.T3 + 1u;
            c.V0 = (uint)((int)c.T3 < 3 ? 1 : 0);
        }
        if (c.V0 == 0u) {
            c.T2 = c.T4;
            goto L_8005D504;
        }
        c.T2 = c.T4;
        // The quad is split along the v1-v2 diagonal. A negative sum puts the point on v3's side
        // and records v1, v3, v2. Zero or positive records v0, v1, v2.
        c.A3 = c.T5;
        c.T1 = c.T6 - c.T2;
        c.V0 = c.A3 - c.T7;
        {
            long r = (long)(int)c.T1 * (long)(int)c.V0;
            c.LO = (uint)r;
            c.HI = (uint)(r >> 32);
        }
        c.A2 = c.LO;
        c.T0 = c.A1 - c.A3;
        c.V0 = c.T8 - c.T2;
        {
            long r = (long)(int)c.T0 * (long)(int)c.V0;
            c.LO = (uint)r;
            c.HI = (uint)(r >> 32);
        }
        c.A3 = c.LO;
        c.V0 = c.A2 + c.A3;
        if ((int)c.V0 < 0) {
            c.V0 = 528482304u;
            m.WriteU32(c.V0 + 168u, c.T9);
            c.V0 = c.V0 + 168u;
            m.WriteU32(c.V0 + 4u, c.V1);
            goto L_8005D5C8;
        }
        c.V0 = 528482304u;
        L_8005D5B0:
        m.WriteU32(c.V0 + 168u, c.S1);
        c.V0 = c.V0 + 168u;
        m.WriteU32(c.V0 + 4u, c.T9);
        L_8005D5C8:
        m.WriteU32(c.V0 + 8u, c.A0);
        c.V0 = m.ReadU16(c.S0 + 10u);
        c.V0 = c.V0 & 32u;
        // +180 gets 1 when flag bit 5 is set and 0 otherwise. func_8005D154 copies it into bit 0
        // of its record.
        if (c.V0 != 0u) {
            c.V0 = 1u;
            c.At = 528482304u;
            m.WriteU32(c.At + 180u, c.V0);
            goto L_8005D5F4;
        }
        c.V0 = 1u;
        c.At = 528482304u;
        m.WriteU32(c.At + 180u, 0u);
        L_8005D5F4:
        c.V0 = 1u;
        // V0 is 0 on every reject path. It is 1 only after the vertex pointers and +180 have been
        // written.
        L_8005D510:
        // 0x8005D510: lw          $s3, 0xC($sp)
        c.S3 = m.ReadU32(c.SP + 12u);
        // 0x8005D514: lw          $s2, 0x8($sp)
        c.S2 = m.ReadU32(c.SP + 8u);
        // 0x8005D518: lw          $s1, 0x4($sp)
        c.S1 = m.ReadU32(c.SP + 4u);
        // 0x8005D51C: lw          $s0, 0x0($sp)
        c.S0 = m.ReadU32(c.SP);
        // 0x8005D520: jr          $ra
        // 0x8005D524: addiu       $sp, $sp, 0x10
        c.SP = c.SP + 16u;
        return;
    }
}
