/*
 * Projects and queues two kinds of screen primitives for the object passed in A0, and also holds
 * two small helpers. func_800576A8 first calls func_800A4E3C and func_800A4880 with words kept at
 * a fixed base address. It then loads eight words from that area into the GTE rotation and
 * translation registers. Next it walks a run of 56-byte packets, each joining two vertices with
 * per-vertex colours. If the word at +24 is nonzero, it adds one depth-scaled quad. Each packet
 * that passes the depth window is linked into the ordering table found at base+156. func_80057BCC
 * steps a table of 40-byte position and velocity records and a timer, and reports their state
 * through flag bits.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
/// <summary>
/// Both drawing passes choose their packets by the word at base+4, so the same object can fill
/// separate packet sets for different values of that word.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_800576A8(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    // The 56-byte frame saves S0 at +40, S1 at +44 and RA at +48. Offsets +16 and +18 hold a
    // screen point, +24 to +28 hold the offset vector, and +32 holds a depth.
    c.SP -= 56u;
    a.WriteU32(c.SP + 40u, c.S0);
    c.S0 = c.A0;
    // The address built in A1 is stored at base+56 before the call, so the call and the reads
    // after it use the same pointer.
    c.A2 = 528482304u;
    c.A2 = a.ReadU32(c.A2 + 52u);
    c.A0 = 528482304u;
    c.A0 = a.ReadU32(c.A0 + 8u);
    c.A1 = 2148466688u;
    a.WriteU32(c.SP + 48u, c.RA);
    a.WriteU32(c.SP + 44u, c.S1);
    c.S1 = a.ReadU32(c.S0 + 24u);
    c.A1 = c.A1 + 14756u;
    c.At = 528482304u;
    a.WriteU32(c.At + 56u, c.A1);
    c.A0 = c.A0 + 160u;
    c.RA = 2147841768u;
    func_800A4E3C(c, m);
    // Each halfword at [base+56]+20/24/28 has the matching halfword at [[base+8]+124]+116/120/124
    // subtracted from it, for example 300 - 100 = 200. The three results go to SP+24..28 and are
    // passed as A1.
    c.A2 = 528482304u;
    c.A2 = a.ReadU32(c.A2 + 8u);
    c.A3 = 528482304u;
    c.A3 = a.ReadU32(c.A3 + 56u);
    c.V1 = a.ReadU32(c.A2 + 124u);
    c.V0 = a.ReadU16(c.A3 + 20u);
    c.V1 = a.ReadU16(c.V1 + 116u);
    c.A1 = c.SP + 24u;
    c.V0 -= c.V1;
    a.WriteU16(c.SP + 24u, (ushort)(c.V0));
    c.V1 = a.ReadU32(c.A2 + 124u);
    c.V0 = a.ReadU16(c.A3 + 24u);
    c.V1 = a.ReadU16(c.V1 + 120u);
    c.A0 = c.A2 + 160u;
    c.V0 -= c.V1;
    a.WriteU16(c.SP + 26u, (ushort)(c.V0));
    c.V1 = a.ReadU32(c.A2 + 124u);
    c.V0 = a.ReadU16(c.A3 + 28u);
    c.A2 = 528482304u;
    c.A2 = a.ReadU32(c.A2 + 52u);
    c.V1 = a.ReadU16(c.V1 + 124u);
    c.A2 = c.A2 + 20u;
    c.V0 -= c.V1;
    a.WriteU16(c.SP + 28u, (ushort)(c.V0));
    c.RA = 2147841868u;
    func_800A4880(c, m);
    // These loads run after func_800A4880 returns, so the GTE sees the eight words at [base+52] as
    // they are after that call. That call was handed [base+52]+20 in A2.
    c.T7 = 528482304u;
    c.T7 = a.ReadU32(c.T7 + 52u);
    c.T4 = a.ReadU32(c.T7 + 0u);
    c.T5 = a.ReadU32(c.T7 + 4u);
    Gte.WriteControl(0, c.T4, 2147841888u);
    Gte.WriteControl(1, c.T5, 2147841892u);
    c.T4 = a.ReadU32(c.T7 + 8u);
    c.T5 = a.ReadU32(c.T7 + 12u);
    c.T6 = a.ReadU32(c.T7 + 16u);
    Gte.WriteControl(2, c.T4, 2147841908u);
    Gte.WriteControl(3, c.T5, 2147841912u);
    Gte.WriteControl(4, c.T6, 2147841916u);
    c.T4 = a.ReadU32(c.T7 + 20u);
    c.T5 = a.ReadU32(c.T7 + 24u);
    Gte.WriteControl(5, c.T4, 2147841928u);
    c.T6 = a.ReadU32(c.T7 + 28u);
    Gte.WriteControl(6, c.T5, 2147841936u);
    Gte.WriteControl(7, c.T6, 2147841940u);
    // T2 and T1 are vertex indices read from bytes +34 and +35. T0 and A1 point at 8-byte vertices
    // in the array at [S0+112], and T3 counts the packets written.
    c.T3 = 0u;
    c.T2 = a.ReadU8(c.S0 + 34u);
    c.T1 = a.ReadU8(c.S0 + 35u);
    c.A0 = a.ReadU32(c.S0 + 112u);
    c.V1 = 528482304u;
    c.V1 = a.ReadU32(c.V1 + 4u);
    c.V0 = c.T2 << 3;
    c.T0 = c.A0 + c.V0;
    c.V0 = c.T1 << 3;
    c.A1 = c.A0 + c.V0;
    // The first packet is at [S0+120] + 28 * word at base+4. For example, a value of 1 starts 28
    // bytes in.
    c.V0 = c.V1 << 3;
    c.V0 -= c.V1;
    c.V0 = c.V0 << 2;
    c.V1 = a.ReadU32(c.S0 + 120u);
    c.A0 = a.ReadU8(c.S0 + 0u);
    // The packet count is the byte at +0. A count of zero skips the loop, so no packets are
    // touched.
    if (c.A0 == 0) {
        c.A3 = c.V1 + c.V0;
    } else {
        c.A3 = c.V1 + c.V0;
        // T4 masks the low 24 bits and T6 keeps the top byte for ordering-table links. T5 is -1
        // and detects an index wrapping below zero. A2 starts at packet+22, so A2-10 addresses
        // packet+12.
        c.T4 = 16711680u;
        c.T4 = c.T4 | 65535u;
        c.T6 = 4278190080u;
        c.T5 = 4294967295u;
        c.A2 = c.A3 + 22u;
        while (true) {
            Interrupts.Poll(c, m);
            // Vertex A1 fills both the second and third GTE slots, so Rtpt projects only two
            // distinct points. The first screen point goes to packet+16 even when the depth test
            // later rejects the packet.
            Gte.Write(0, a.ReadU32(c.T0 + 0u));
            Gte.Write(1, a.ReadU32(c.T0 + 4u));
            Gte.Write(2, a.ReadU32(c.A1 + 0u));
            Gte.Write(3, a.ReadU32(c.A1 + 4u));
            Gte.Write(4, a.ReadU32(c.A1 + 0u));
            Gte.Write(5, a.ReadU32(c.A1 + 4u));
            Gte.Rtpt(12, false);
            c.V0 = c.A3 + 16u;
            a.WriteU32(c.V0, Gte.Read(12));
            // Avsz3 leaves the average depth in register 7. A depth below 5, or at or above the
            // halfword at base+142, leaves the packet unlinked.
            Gte.Avsz3();
            c.V0 = c.SP + 32u;
            a.WriteU32(c.V0, Gte.Read(7));
            c.V1 = a.ReadU32(c.SP + 32u);
            c.V0 = c.V1 < 5u ? 1u : 0u;
            if (c.V0 == 0) {
                c.V0 = 528482304u;
                c.V0 = a.ReadU16(c.V0 + 142u);
                c.V0 = c.V1 < c.V0 ? 1u : 0u;
                if (c.V0 == 0) {
                    c.V0 = c.A3 + 24u;
                } else {
                    c.V0 = c.A3 + 24u;
                    a.WriteU32(c.V0, Gte.Read(13));
                    // Each colour byte is the signed 16-bit entry at [S0+116] for that vertex,
                    // times a colour word at +92, +96 or +100. The low 32 bits of the product are
                    // shifted right arithmetically by byte +2, and the low byte is stored.
                    // Example: 128 * 255 >> 7 = 255. Vertex T2 fills packet+12..14 and vertex T1
                    // fills packet+20..22.
                    c.V0 = a.ReadU32(c.S0 + 116u);
                    c.A0 = c.T2 << 1;
                    c.V0 = c.A0 + c.V0;
                    c.V1 = (uint)(short)a.ReadU16(c.V0 + 0u);
                    c.V0 = a.ReadU32(c.S0 + 92u);
                    long product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V0 = a.ReadU8(c.S0 + 2u);
                    c.T7 = c.LO;
                    c.V0 = (uint)((int)c.T7 >> (int)c.V0);
                    a.WriteU8(c.A2 - 10u, (byte)c.V0);
                    c.V0 = a.ReadU32(c.S0 + 116u);
                    c.V0 = c.A0 + c.V0;
                    c.V1 = (uint)(short)a.ReadU16(c.V0 + 0u);
                    c.V0 = a.ReadU32(c.S0 + 96u);
                    product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V0 = a.ReadU8(c.S0 + 2u);
                    c.T7 = c.LO;
                    c.V0 = (uint)((int)c.T7 >> (int)c.V0);
                    a.WriteU8(c.A2 - 9u, (byte)c.V0);
                    c.V0 = a.ReadU32(c.S0 + 116u);
                    c.A0 = c.A0 + c.V0;
                    c.V1 = (uint)(short)a.ReadU16(c.A0 + 0u);
                    c.V0 = a.ReadU32(c.S0 + 100u);
                    product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V0 = a.ReadU8(c.S0 + 2u);
                    c.T7 = c.LO;
                    c.V0 = (uint)((int)c.T7 >> (int)c.V0);
                    a.WriteU8(c.A2 - 8u, (byte)c.V0);
                    c.V0 = a.ReadU32(c.S0 + 116u);
                    c.A0 = c.T1 << 1;
                    c.V0 = c.A0 + c.V0;
                    c.V1 = (uint)(short)a.ReadU16(c.V0 + 0u);
                    c.V0 = a.ReadU32(c.S0 + 92u);
                    product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V0 = a.ReadU8(c.S0 + 2u);
                    c.T7 = c.LO;
                    c.V0 = (uint)((int)c.T7 >> (int)c.V0);
                    a.WriteU8(c.A2 - 2u, (byte)c.V0);
                    c.V0 = a.ReadU32(c.S0 + 116u);
                    c.V0 = c.A0 + c.V0;
                    c.V1 = (uint)(short)a.ReadU16(c.V0 + 0u);
                    c.V0 = a.ReadU32(c.S0 + 96u);
                    product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V0 = a.ReadU8(c.S0 + 2u);
                    c.T7 = c.LO;
                    c.V0 = (uint)((int)c.T7 >> (int)c.V0);
                    a.WriteU8(c.A2 - 1u, (byte)c.V0);
                    c.V0 = a.ReadU32(c.S0 + 116u);
                    c.A0 = c.A0 + c.V0;
                    c.V1 = (uint)(short)a.ReadU16(c.A0 + 0u);
                    c.V0 = a.ReadU32(c.S0 + 100u);
                    product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V0 = a.ReadU8(c.S0 + 2u);
                    c.T7 = c.LO;
                    c.V0 = (uint)((int)c.T7 >> (int)c.V0);
                    a.WriteU8(c.A2 + 0u, (byte)c.V0);
                    // This is the ordering-table insertion, using slot [base+156] + depth*4 (depth
                    // 10 gives +40). The packet's low 24 bits take the slot's old link, and the
                    // slot's low 24 bits take the packet address. Both keep their top byte, so
                    // newer packets come first in a slot's list.
                    c.A0 = a.ReadU32(c.SP + 32u);
                    c.V0 = 528482304u;
                    c.V0 = a.ReadU32(c.V0 + 156u);
                    c.V1 = a.ReadU32(c.A3 + 0u);
                    c.A0 = c.A0 << 2;
                    c.A0 = c.A0 + c.V0;
                    c.V0 = a.ReadU32(c.A0 + 0u);
                    c.V1 = c.V1 & c.T6;
                    c.V0 = c.V0 & c.T4;
                    c.V1 = c.V1 | c.V0;
                    a.WriteU32(c.A3 + 0u, c.V1);
                    c.V0 = a.ReadU32(c.A0 + 0u);
                    c.V1 = c.A3 & c.T4;
                    c.V0 = c.V0 & c.T6;
                    c.V0 = c.V0 | c.V1;
                    a.WriteU32(c.A0 + 0u, c.V0);
                }
            }
            // The indices step backwards. When a decrement wraps to 0xFFFFFFFF, the index becomes
            // byte +0 plus one.
            c.T2 -= 1;
            if (c.T2 == c.T5) {
                c.V0 = a.ReadU8(c.S0 + 0u);
                c.T2 = c.V0 + 1u;
            }
            c.T1 -= 1;
            if (c.T1 == c.T5) {
                c.V0 = a.ReadU8(c.S0 + 0u);
                c.T1 = c.V0 + 1u;
            }
            // Packet pointers advance by 56 bytes, and A2 keeps its 22-byte lead. The loop ends
            // when the signed T3 reaches the count at +0.
            c.T3 += 1;
            c.A2 += 56u;
            c.A3 += 56u;
            c.V0 = c.T2 << 3;
            c.A0 = a.ReadU32(c.S0 + 112u);
            c.V1 = c.T1 << 3;
            c.T0 = c.A0 + c.V0;
            c.V0 = a.ReadU8(c.S0 + 0u);
            c.V0 = (int)c.T3 < (int)c.V0 ? 1u : 0u;
            if (c.V0 == 0) {
                break;
            }
            c.A1 = c.A0 + c.V1;
        }
        c.A1 = c.A0 + c.V1;
    }
    // The quad packet sits inside the object at 124 + 40 * word at base+4, so a value of 1 gives
    // +164.
    if (c.S1 != 0) {
        c.V1 = 528482304u;
        c.V1 = a.ReadU32(c.V1 + 4u);
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + 124u;
        c.A3 = c.S0 + c.V0;
        c.V0 = a.ReadU8(c.S0 + 34u);
        c.V1 = a.ReadU32(c.S0 + 112u);
        c.V0 = c.V0 << 3;
        c.V1 = c.V1 + c.V0;
        // Rtps projects the vertex at index +34. Register 19 gives its depth, which must fall in
        // the same window as above.
        Gte.Write(0, a.ReadU32(c.V1 + 0u));
        Gte.Write(1, a.ReadU32(c.V1 + 4u));
        Gte.Rtps(12, false);
        c.V0 = c.SP + 32u;
        a.WriteU32(c.V0, Gte.Read(19));
        c.A0 = a.ReadU32(c.SP + 32u);
        c.V0 = c.A0 < 5u ? 1u : 0u;
        if (c.V0 == 0) {
            c.V0 = 528482304u;
            c.V0 = a.ReadU16(c.V0 + 142u);
            c.V0 = c.A0 < c.V0 ? 1u : 0u;
            if (c.V0 != 0) {
                // Half-width is ((byte S1+2) + 8) << 8 divided by depth, then shifted right by the
                // signed byte at S0+3. Depth is at least 5 here, so the division guard always
                // passes. Example: byte 24 at depth 256 gives 8192/256 = 32. The quad is drawn
                // only if this value, read as signed 16 bits, is below 96.
                c.V0 = a.ReadU8(c.S1 + 2u);
                c.V0 = c.V0 + 8u;
                c.V0 = c.V0 << 8;
                if (c.A0 != 0) {
                    c.LO = c.V0 / c.A0;
                    c.HI = c.V0 % c.A0;
                }
                c.V0 = c.LO;
                c.A2 = (uint)(sbyte)a.ReadU8(c.S0 + 3u);
                c.A1 = c.V0 >> (int)c.A2;
                c.V0 = c.A1 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = (int)c.V0 < 96 ? 1u : 0u;
                if (c.V0 != 0) {
                    // Half-height uses the byte at S1+3, without the +8, divided by the same depth
                    // and shifted by the same amount.
                    c.V1 = a.ReadU8(c.S1 + 3u);
                    c.V1 = c.V1 << 8;
                    if (c.A0 != 0) {
                        c.LO = c.V1 / c.A0;
                        c.HI = c.V1 % c.A0;
                    }
                    c.V1 = c.LO;
                    c.V0 = c.SP + 16u;
                    c.V1 = c.V1 >> (int)c.A2;
                    // Register 14 is the projected point, with x stored at SP+16 and y at SP+18.
                    a.WriteU32(c.V0, Gte.Read(14));
                    // The colour bytes are the low bytes of the halfwords at +94, +98 and +102,
                    // the upper halves of the colour words read earlier.
                    c.V0 = (uint)(short)a.ReadU16(c.S0 + 94u);
                    a.WriteU8(c.A3 + 4u, (byte)c.V0);
                    c.V0 = (uint)(short)a.ReadU16(c.S0 + 98u);
                    a.WriteU8(c.A3 + 5u, (byte)c.V0);
                    c.V0 = (uint)(short)a.ReadU16(c.S0 + 102u);
                    a.WriteU8(c.A3 + 6u, (byte)c.V0);
                    // The corners are (x-w,y-h) at +8, (x+w,y-h) at +16, (x-w,y+h) at +24 and
                    // (x+w,y+h) at +32, each wrapped to 16 bits.
                    c.V0 = a.ReadU16(c.SP + 16u);
                    c.V0 -= c.A1;
                    a.WriteU16(c.A3 + 8u, (ushort)(c.V0));
                    a.WriteU16(c.A3 + 24u, (ushort)(c.V0));
                    c.V0 = a.ReadU16(c.SP + 16u);
                    c.A2 = 4278190080u;
                    c.V0 += c.A1;
                    a.WriteU16(c.A3 + 16u, (ushort)(c.V0));
                    a.WriteU16(c.A3 + 32u, (ushort)(c.V0));
                    c.V0 = a.ReadU16(c.SP + 18u);
                    c.A1 = 16711680u;
                    c.V0 -= c.V1;
                    a.WriteU16(c.A3 + 10u, (ushort)(c.V0));
                    a.WriteU16(c.A3 + 18u, (ushort)(c.V0));
                    c.V0 = a.ReadU16(c.SP + 18u);
                    c.A1 = c.A1 | 65535u;
                    c.V0 += c.V1;
                    a.WriteU16(c.A3 + 34u, (ushort)(c.V0));
                    a.WriteU16(c.A3 + 26u, (ushort)(c.V0));
                    // This uses the same ordering-table insertion as the packet loop, with A2 and
                    // A1 holding the masks.
                    c.A0 = a.ReadU32(c.SP + 32u);
                    c.V0 = 528482304u;
                    c.V0 = a.ReadU32(c.V0 + 156u);
                    c.V1 = a.ReadU32(c.A3 + 0u);
                    c.A0 = c.A0 << 2;
                    c.A0 = c.A0 + c.V0;
                    c.V0 = a.ReadU32(c.A0 + 0u);
                    c.V1 = c.V1 & c.A2;
                    c.V0 = c.V0 & c.A1;
                    c.V1 = c.V1 | c.V0;
                    a.WriteU32(c.A3 + 0u, c.V1);
                    c.V0 = a.ReadU32(c.A0 + 0u);
                    c.A1 = c.A3 & c.A1;
                    c.V0 = c.V0 & c.A2;
                    c.V0 = c.V0 | c.A1;
                    a.WriteU32(c.A0 + 0u, c.V0);
                }
            }
        }
    }
    c.RA = a.ReadU32(c.SP + 48u);
    c.S1 = a.ReadU32(c.SP + 44u);
    c.S0 = a.ReadU32(c.SP + 40u);
    c.SP += 56u;
    return;
}
    
/// <summary>
/// Calls func_800A42B4 with every argument register unchanged, keeping RA in a 24-byte frame.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80057BAC(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.SP -= 24u;
    a.WriteU32(c.SP + 16u, c.RA);
    c.RA = 2147843004u;
    func_800A42B4(c, m);
    c.RA = a.ReadU32(c.SP + 16u);
    c.SP += 24u;
    return;
}
    
/// <summary>
/// Updates the state block found at [A0+44]. That block has flags at +2, a record count at +24, a
/// signed timer at +26, and a pointer at +32 to 40-byte records.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80057BCC(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.A2 = a.ReadU32(c.A0 + 44u);
    c.T0 = a.ReadU32(c.A2 + 32u);
    c.V0 = (uint)(short)a.ReadU16(c.A2 + 26u);
    c.A3 = a.ReadU16(c.A2 + 24u);
    // This reacts to a timer that expired and a flag 4 left from an earlier call by setting bit
    // 0x100 in the halfword at A0+10.
    if (c.V0 == 0) {
        c.V0 = a.ReadU16(c.A2 + 2u);
        c.V0 = c.V0 & 4u;
        if (c.V0 != 0) {
            c.V0 = a.ReadU16(c.A0 + 10u);
            c.V0 = c.V0 | 256u;
            a.WriteU16(c.A0 + 10u, (ushort)(c.V0));
        }
    }
    // Flag 4 is set on every call. When flag 1 is set, the call stops here and neither records nor
    // the timer change.
    c.V1 = a.ReadU16(c.A2 + 2u);
    c.V0 = c.V1 & 1u;
    if (c.V0 == 0) {
        c.V0 = c.V1 | 4u;
    } else {
        c.V0 = c.V1 | 4u;
        a.WriteU16(c.A2 + 2u, (ushort)(c.V0));
        return;
    }
    a.WriteU16(c.A2 + 2u, (ushort)(c.V0));
    c.V0 = c.A3;
    // The loop runs once per record, and a count of zero skips it.
    if (c.V0 == 0) {
        c.A3 -= 1;
    } else {
        c.A3 -= 1;
        c.T1 = 131072u;
        c.A0 = c.T0 + 24u;
        while (true) {
            Interrupts.Poll(c, m);
            // A record whose countdown at +32 is zero is left untouched. Any active record clears
            // flag 4, so flag 4 survives only if every countdown was zero.
            c.V0 = a.ReadU32(c.A0 + 8u);
            if (c.V0 == 0) {
                c.V0 -= 1;
            } else {
                c.V0 -= 1;
                a.WriteU32(c.A0 + 8u, c.V0);
                c.V0 = a.ReadU16(c.A2 + 2u);
                c.V0 = c.V0 & 65531u;
                a.WriteU16(c.A2 + 2u, (ushort)(c.V0));
                // The velocity words at +16, +20 and +24 are added to the position words at +0, +4
                // and +8.
                c.V0 = a.ReadU32(c.T0 + 0u);
                c.V1 = a.ReadU32(c.A0 - 8u);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.T0 + 0u, c.V0);
                c.V0 = a.ReadU32(c.A0 - 20u);
                c.V1 = a.ReadU32(c.A0 - 4u);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.A0 - 20u, c.V0);
                c.V0 = a.ReadU32(c.A0 - 16u);
                c.V1 = a.ReadU32(c.A0 + 0u);
                c.A1 = a.ReadU32(c.A0 - 8u);
                c.V0 = c.V0 + c.V1;
                // Each velocity whose absolute value exceeds 131072 is halved by an arithmetic
                // shift, for example 300000 to 150000 to 75000 over two calls. This happens after
                // the position add, so the current step uses the unhalved value.
                c.V1 = (uint)((int)c.A1 >> 31);
                a.WriteU32(c.A0 - 16u, c.V0);
                c.V0 = c.A1 ^ c.V1;
                c.V0 = c.V0 - c.V1;
                c.V0 = (int)c.T1 < (int)c.V0 ? 1u : 0u;
                if (c.V0 == 0) {
                    c.V0 = (uint)((int)c.A1 >> 1);
                } else {
                    c.V0 = (uint)((int)c.A1 >> 1);
                    a.WriteU32(c.A0 - 8u, c.V0);
                }
                c.A1 = a.ReadU32(c.A0 - 4u);
                c.V1 = (uint)((int)c.A1 >> 31);
                c.V0 = c.A1 ^ c.V1;
                c.V0 = c.V0 - c.V1;
                c.V0 = (int)c.T1 < (int)c.V0 ? 1u : 0u;
                if (c.V0 == 0) {
                    c.V0 = (uint)((int)c.A1 >> 1);
                } else {
                    c.V0 = (uint)((int)c.A1 >> 1);
                    a.WriteU32(c.A0 - 4u, c.V0);
                }
                c.A1 = a.ReadU32(c.A0 + 0u);
                c.V1 = (uint)((int)c.A1 >> 31);
                c.V0 = c.A1 ^ c.V1;
                c.V0 = c.V0 - c.V1;
                c.V0 = (int)c.T1 < (int)c.V0 ? 1u : 0u;
                if (c.V0 == 0) {
                    c.V0 = (uint)((int)c.A1 >> 1);
                } else {
                    c.V0 = (uint)((int)c.A1 >> 1);
                    a.WriteU32(c.A0 + 0u, c.V0);
                }
            }
            c.A0 += 40u;
            c.T0 += 40u;
            c.V0 = c.A3;
            if (c.V0 == 0) {
                break;
            }
            c.A3 -= 1;
        }
        c.A3 -= 1;
    }
    // A positive timer is decremented, and reaching zero sets flag 2. A zero or negative timer is
    // left unchanged.
    c.V0 = (uint)(short)a.ReadU16(c.A2 + 26u);
    c.V1 = a.ReadU16(c.A2 + 26u);
    if ((int)c.V0 <= 0) {
        c.V0 = c.V1 - 1u;
        return;
    }
    c.V0 = c.V1 - 1u;
    a.WriteU16(c.A2 + 26u, (ushort)(c.V0));
    c.V0 = c.V0 << 16;
    if (c.V0 == 0) {
        c.V0 = a.ReadU16(c.A2 + 2u);
        c.V0 = c.V0 | 2u;
        a.WriteU16(c.A2 + 2u, (ushort)(c.V0));
    }
    return;
}
}
