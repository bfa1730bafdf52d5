/*
 * Builds and depth-links polygon records for the object whose record address is read from GP+1120.
 * While the halfword counter at +10 is nonzero, it first decrements the counter and recolours
 * every entry, scaling colour-table bytes by the halfword at +8. It then loads a 4.12 fixed-point
 * matrix and a screen offset into the GTE. These come either from a projected pair of points (flag
 * 128) or from fixed fields, and the routine ends early if the projected depth is out of range.
 * Finally each entry's three-vertex and four-vertex records are transformed, tested with CullBias,
 * and linked into the list slot given by the depth word at SP+80.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
#pragma warning disable CS8981,IDE1006,CS0675

namespace Recompiled;

public static partial class CullPatch
{
public static void func_80025260(CpuContext c, IMemory m)
{
// The cast requires m to be a PSMemory; any other IMemory implementation throws
// InvalidCastException here.
var ps = (ZalriVel.Runtime.Memory.PSMemory)m;
    // Opens a 120-byte frame. S0–S6 and RA are saved at SP+88..116, and SP+16..80 holds scratch
    // vectors, screen coordinates and the depth word used later. The epilogue restores each
    // register from the same slot.
    c.SP -= 120u;
    ps.WriteU32(c.SP + 92u, (uint)c.S1);
    // S1 stays the object record for the whole routine; later offsets such as +4 flags, +10
    // counter, +40/+44 entry arrays and +52 entry count are relative to it.
    c.S1 = ps.ReadU32(c.GP + 1120u);
    ps.WriteU32(c.SP + 112u, (uint)c.S6);
    ps.WriteU32(c.SP + 116u, (uint)c.RA);
    ps.WriteU32(c.SP + 108u, (uint)c.S5);
    ps.WriteU32(c.SP + 104u, (uint)c.S4);
    ps.WriteU32(c.SP + 100u, (uint)c.S3);
    ps.WriteU32(c.SP + 96u, (uint)c.S2);
    ps.WriteU32(c.SP + 88u, (uint)c.S0);
    // T3 points 12 bytes into the block addressed by word +48 and is never advanced, so all
    // entries share the colour in its three bytes. S4 is the vertex array (8 bytes per vertex) and
    // T0 the colour table (4 bytes per index).
    c.V0 = ps.ReadU32(c.S1 + 48u);
    c.S4 = ps.ReadU32(c.S1 + 32u);
    c.T3 = c.V0 + 12u;
    c.V0 = ps.ReadU16(c.S1 + 10u);
    c.T0 = ps.ReadU32(c.S1 + 36u);
    // The colour pass runs only while the counter at +10 is nonzero, and each call lowers it by
    // one; a value of 3 recolours on three consecutive calls and then stops.
    if (c.V0 == 0u)
    {
        c.S6 = c.A0;
    }
    else
    {
        c.S6 = c.A0;
        c.T2 = 0u;
        c.S2 = ps.ReadU32(c.S1 + 40u);
        c.S3 = ps.ReadU32(c.S1 + 44u);
        // A3 is the brightness factor: each colour byte is multiplied by it and shifted right 8,
        // so 256 keeps a byte unchanged and 128 halves it.
        c.A3 = ps.ReadU16(c.S1 + 8u);
        c.V1 = ps.ReadU32(c.S1 + 52u);
        c.V0 -= 1u;
        // A count of zero or less at +52 skips the loop, but the decremented counter is written
        // back in both branches.
        if ((int)c.V1 <= 0)
        {
            ps.WriteU16(c.S1 + 10u, (ushort)(c.V0));
        }
        else
        {
            ps.WriteU16(c.S1 + 10u, (ushort)(c.V0));
            // S2 walks the 80-byte entries, whose halfword vertex indices sit at +0, +2 and +4 (T1
            // tracks +4). S3 walks the matching 96-byte entries, and T2 counts entries done.
            c.T1 = c.S2 + 4u;
            for (; ; )
            {
                Interrupts.Poll(c, m);
                // Colour for vertex 0: the signed index at +0 selects a 4-byte colour-table slot,
                // and its first byte is scaled. For example, byte 200 with A3 = 128 gives 25600 >>
                // 8 = 100.
                c.V0 = (uint)(short)ps.ReadU16(c.S2);
                c.V0 <<= 2;
                c.V0 += c.T0;
                c.V0 = ps.ReadU8(c.V0);
                {
                    long gte_prod = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)gte_prod;
                    c.HI = (uint)(gte_prod >> 32);
                }
                // The word at 0x1f800000+4 selects which half of each entry is written. A2 = S2 +
                // 36·index + 8, so index 0 gives +8 and index 1 gives +44: two 36-byte halves
                // after an 8-byte header fill the 80-byte entry.
                c.V1 = 0x1f800000u;
                c.V1 = ps.ReadU32(c.V1 + 4u);
                c.V0 = c.V1 << 3;
                c.V0 += c.V1;
                c.V0 <<= 2;
                c.V0 += 8u;
                c.A2 = c.S2 + c.V0;
                c.T8 = c.LO;
                c.V0 = (uint)((int)c.T8 >> 8);
                // The scaled colours of the three vertices go to +12..14, +20..22 and +28..30 of
                // the selected half, 8 bytes apart per vertex.
                ps.WriteU8(c.A2 + 12u, (byte)(c.V0));
                c.V0 = (uint)(short)ps.ReadU16(c.S2);
                c.V0 <<= 2;
                c.V0 += c.T0;
                c.V0 = ps.ReadU8(c.V0 + 1u);
                {
                    long gte_prod = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)gte_prod;
                    c.HI = (uint)(gte_prod >> 32);
                }
                c.T8 = c.LO;
                c.V0 = (uint)((int)c.T8 >> 8);
                ps.WriteU8(c.A2 + 13u, (byte)(c.V0));
                c.V0 = (uint)(short)ps.ReadU16(c.S2);
                c.V0 <<= 2;
                c.V0 += c.T0;
                c.V0 = ps.ReadU8(c.V0 + 2u);
                {
                    long gte_prod = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)gte_prod;
                    c.HI = (uint)(gte_prod >> 32);
                }
                c.T8 = c.LO;
                c.V0 = (uint)((int)c.T8 >> 8);
                ps.WriteU8(c.A2 + 14u, (byte)(c.V0));
                c.V0 = (uint)(short)ps.ReadU16(c.T1 - 2u);
                c.V0 <<= 2;
                c.V0 += c.T0;
                c.V0 = ps.ReadU8(c.V0);
                {
                    long gte_prod = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)gte_prod;
                    c.HI = (uint)(gte_prod >> 32);
                }
                c.T8 = c.LO;
                c.V0 = (uint)((int)c.T8 >> 8);
                ps.WriteU8(c.A2 + 20u, (byte)(c.V0));
                c.V0 = (uint)(short)ps.ReadU16(c.T1 - 2u);
                c.V0 <<= 2;
                c.V0 += c.T0;
                c.V0 = ps.ReadU8(c.V0 + 1u);
                {
                    long gte_prod = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)gte_prod;
                    c.HI = (uint)(gte_prod >> 32);
                }
                c.T8 = c.LO;
                c.V0 = (uint)((int)c.T8 >> 8);
                ps.WriteU8(c.A2 + 21u, (byte)(c.V0));
                c.V0 = (uint)(short)ps.ReadU16(c.T1 - 2u);
                c.V0 <<= 2;
                c.V0 += c.T0;
                c.V0 = ps.ReadU8(c.V0 + 2u);
                {
                    long gte_prod = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)gte_prod;
                    c.HI = (uint)(gte_prod >> 32);
                }
                c.T8 = c.LO;
                c.V0 = (uint)((int)c.T8 >> 8);
                ps.WriteU8(c.A2 + 22u, (byte)(c.V0));
                c.V0 = (uint)(short)ps.ReadU16(c.T1);
                c.V0 <<= 2;
                c.V0 += c.T0;
                c.V0 = ps.ReadU8(c.V0);
                {
                    long gte_prod = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)gte_prod;
                    c.HI = (uint)(gte_prod >> 32);
                }
                c.T8 = c.LO;
                c.V0 = (uint)((int)c.T8 >> 8);
                ps.WriteU8(c.A2 + 28u, (byte)(c.V0));
                c.V0 = (uint)(short)ps.ReadU16(c.T1);
                c.V0 <<= 2;
                c.V0 += c.T0;
                c.V0 = ps.ReadU8(c.V0 + 1u);
                {
                    long gte_prod = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)gte_prod;
                    c.HI = (uint)(gte_prod >> 32);
                }
                c.T8 = c.LO;
                c.V0 = (uint)((int)c.T8 >> 8);
                ps.WriteU8(c.A2 + 29u, (byte)(c.V0));
                c.V0 = (uint)(short)ps.ReadU16(c.T1);
                c.V0 <<= 2;
                c.V0 += c.T0;
                c.V0 = ps.ReadU8(c.V0 + 2u);
                {
                    long gte_prod = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)gte_prod;
                    c.HI = (uint)(gte_prod >> 32);
                }
                c.T8 = c.LO;
                c.V0 = (uint)((int)c.T8 >> 8);
                ps.WriteU8(c.A2 + 30u, (byte)(c.V0));
                // The shared colour at T3 is scaled the same way for the four-vertex record.
                c.V0 = ps.ReadU8(c.T3);
                {
                    long gte_prod = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)gte_prod;
                    c.HI = (uint)(gte_prod >> 32);
                }
                // A1 = S3 + 44·index + 8, since V1·3·4 − V1 is 11·V1 and times 4 gives 44. Index 1
                // lands at +52, so two 44-byte halves follow an 8-byte header in each 96-byte
                // entry.
                c.V0 = c.V1 << 1;
                c.V0 += c.V1;
                c.V0 <<= 2;
                c.V0 -= c.V1;
                c.V0 <<= 2;
                c.V0 += 8u;
                c.A1 = c.S3 + c.V0;
                c.T8 = c.LO;
                c.V0 = (uint)((int)c.T8 >> 8);
                ps.WriteU8(c.A1 + 12u, (byte)(c.V0));
                c.V0 = ps.ReadU8(c.T3 + 1u);
                {
                    long gte_prod = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)gte_prod;
                    c.HI = (uint)(gte_prod >> 32);
                }
                c.T8 = c.LO;
                c.V0 = (uint)((int)c.T8 >> 8);
                ps.WriteU8(c.A1 + 13u, (byte)(c.V0));
                c.V0 = ps.ReadU8(c.T3 + 2u);
                {
                    long gte_prod = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)gte_prod;
                    c.HI = (uint)(gte_prod >> 32);
                }
                c.T8 = c.LO;
                c.V0 = (uint)((int)c.T8 >> 8);
                ps.WriteU8(c.A1 + 14u, (byte)(c.V0));
                // The first two vertices of the four-vertex record both take the shared colour,
                // read back so the stored bytes are copied exactly.
                c.V0 = ps.ReadU8(c.A1 + 12u);
                c.V1 = ps.ReadU8(c.A1 + 13u);
                c.A0 = ps.ReadU8(c.A1 + 14u);
                ps.WriteU8(c.A1 + 20u, (byte)(c.V0));
                ps.WriteU8(c.A1 + 21u, (byte)(c.V1));
                ps.WriteU8(c.A1 + 22u, (byte)(c.A0));
                // Its last two vertices reuse the already scaled colours of vertices 1 and 2 of
                // the three-vertex record, so both records agree on those vertices.
                c.V0 = ps.ReadU8(c.A2 + 20u);
                ps.WriteU8(c.A1 + 28u, (byte)(c.V0));
                c.V0 = ps.ReadU8(c.A2 + 21u);
                ps.WriteU8(c.A1 + 29u, (byte)(c.V0));
                c.V0 = ps.ReadU8(c.A2 + 22u);
                ps.WriteU8(c.A1 + 30u, (byte)(c.V0));
                c.V0 = ps.ReadU8(c.A2 + 28u);
                c.T2 += 1u;
                ps.WriteU8(c.A1 + 36u, (byte)(c.V0));
                c.V0 = ps.ReadU8(c.A2 + 29u);
                c.S2 += 80u;
                ps.WriteU8(c.A1 + 37u, (byte)(c.V0));
                c.V0 = ps.ReadU8(c.A2 + 30u);
                c.T1 += 80u;
                ps.WriteU8(c.A1 + 38u, (byte)(c.V0));
                // The entry count is re-read from +52 on every iteration rather than cached, and
                // it is compared as a signed value.
                c.V0 = ps.ReadU32(c.S1 + 52u);
                c.V0 = ((int)c.T2 < (int)c.V0) ? 1u : 0u;
                if (c.V0 == 0u)
                    break;
                c.S3 += 96u;
            }
            c.S3 += 96u;
        }
    }
    // Writes an identity matrix at 0x1f800000+96 in 4.12 fixed point: halfwords 0, 8 and 16 (the
    // diagonal) are 4096, meaning 1.0, and the rest are zero. S0 keeps its address.
    c.S5 = 0x1f800000u;
    c.V0 = 4096u;
    // S2 and S3 restart at the beginning of the entry arrays for the drawing pass.
    c.S2 = ps.ReadU32(c.S1 + 40u);
    c.S3 = ps.ReadU32(c.S1 + 44u);
    c.S0 = c.S5 + 96u;
    ps.WriteU32(c.S5 + 96u, (uint)(c.V0));
    ps.WriteU32(c.S0 + 4u, 0u);
    ps.WriteU32(c.S0 + 8u, (uint)(c.V0));
    ps.WriteU32(c.S0 + 12u, 0u);
    ps.WriteU16(c.S0 + 16u, (ushort)(c.V0));
    // V1 keeps the flags word from +4. When bit 128 is clear, V1 is untouched until the bit 256
    // test further down reads this same value.
    c.V1 = ps.ReadU32(c.S1 + 4u);
    c.V0 = c.V1 & 128u;
    bool finished = false;
    bool projected = false;
    if (c.V0 == 0u)
    {
        c.A0 = c.S6;
    }
    else
    {
        c.A0 = c.S6;
        // Flag 128: builds at SP+16 a short vector holding the negated translation halfwords at
        // +20, +24 and +28 of the matrix passed in A0 (kept in S6). It then calls func_800A4880
        // with A0 = that matrix, A1 = SP+16 and A2 = 20 bytes past the block addressed by
        // 0x1f800000+52.
        c.V0 = ps.ReadU16(c.S6 + 20u);
        c.A1 = c.SP + 16u;
        c.V0 = 0u - c.V0;
        ps.WriteU16(c.SP + 16u, (ushort)(c.V0));
        c.V0 = ps.ReadU16(c.S6 + 24u);
        c.A2 = 0x1f800000u;
        c.A2 = ps.ReadU32(c.A2 + 52u);
        c.V0 = 0u - c.V0;
        ps.WriteU16(c.SP + 18u, (ushort)(c.V0));
        c.V0 = ps.ReadU16(c.S6 + 28u);
        c.A2 += 20u;
        c.V0 = 0u - c.V0;
        ps.WriteU16(c.SP + 20u, (ushort)(c.V0));
        c.RA = 0x8002559cu;
        MediEvil_game.func_800A4880(c, m);
        // Loads the GTE rotation (control registers 0–4) from the five words at S6 and the
        // translation (control 5–7) from the address A2 pointed to. This happens after the call,
        // so whatever the call left there is what the GTE uses.
        c.T4 = ps.ReadU32(c.S6);
        c.T5 = ps.ReadU32(c.S6 + 4u);
        Gte.WriteControl(0, c.T4);
        Gte.WriteControl(1, c.T5);
        c.T4 = ps.ReadU32(c.S6 + 8u);
        c.T5 = ps.ReadU32(c.S6 + 12u);
        c.T6 = ps.ReadU32(c.S6 + 16u);
        Gte.WriteControl(2, c.T4);
        Gte.WriteControl(3, c.T5);
        Gte.WriteControl(4, c.T6);
        c.T8 = 0x1f800000u;
        c.T8 = ps.ReadU32(c.T8 + 52u);
        c.T4 = ps.ReadU32(c.T8 + 20u);
        c.T5 = ps.ReadU32(c.T8 + 24u);
        Gte.WriteControl(5, c.T4);
        c.T6 = ps.ReadU32(c.T8 + 28u);
        Gte.WriteControl(6, c.T5);
        Gte.WriteControl(7, c.T6);
        // Reads the position halfwords at +20, +24 and +28 of the block addressed by word +12 into
        // A0–A2. They are stored as the centre vector at SP+24.
        c.V0 = ps.ReadU32(c.S1 + 12u);
        c.A0 = ps.ReadU16(c.V0 + 20u);
        ps.WriteU16(c.SP + 24u, (ushort)(c.A0));
        c.V0 = ps.ReadU32(c.S1 + 12u);
        c.A1 = ps.ReadU16(c.V0 + 24u);
        ps.WriteU16(c.SP + 26u, (ushort)(c.A1));
        c.V0 = ps.ReadU32(c.S1 + 12u);
        c.A2 = ps.ReadU16(c.V0 + 28u);
        // V1 addresses a 3×3 halfword matrix 12 bytes into the block named by the word at
        // 0x800f0000−4336. Rows are 6 bytes apart, so offsets 2, 8, 14 form its second column and
        // 4, 10, 16 its third.
        c.V0 = 0x800f0000u;
        c.V1 = ps.ReadU32(c.V0 - 4336u);
        c.V1 += 12u;
        ps.WriteU16(c.SP + 28u, (ushort)(c.A2));
        // A3 is the signed length at +56, and SP+40..44 = centre + (second column·A3) >> 12. For
        // example, a column entry of 4096 (1.0) with length 100 gives 409600 >> 12 = 100.
        c.A3 = (uint)(short)ps.ReadU16(c.S1 + 56u);
        c.V0 = (uint)(short)ps.ReadU16(c.V1 + 2u);
        {
            long gte_prod = (long)(int)c.V0 * (long)(int)c.A3;
            c.LO = (uint)gte_prod;
            c.HI = (uint)(gte_prod >> 32);
        }
        c.T8 = c.LO;
        c.V0 = (uint)((int)c.T8 >> 12);
        c.V0 += c.A0;
        ps.WriteU16(c.SP + 40u, (ushort)(c.V0));
        c.V0 = (uint)(short)ps.ReadU16(c.V1 + 8u);
        {
            long gte_prod = (long)(int)c.V0 * (long)(int)c.A3;
            c.LO = (uint)gte_prod;
            c.HI = (uint)(gte_prod >> 32);
        }
        c.T8 = c.LO;
        c.V0 = (uint)((int)c.T8 >> 12);
        c.V0 += c.A1;
        ps.WriteU16(c.SP + 42u, (ushort)(c.V0));
        c.V0 = (uint)(short)ps.ReadU16(c.V1 + 14u);
        {
            long gte_prod = (long)(int)c.V0 * (long)(int)c.A3;
            c.LO = (uint)gte_prod;
            c.HI = (uint)(gte_prod >> 32);
        }
        c.T8 = c.LO;
        c.V0 = (uint)((int)c.T8 >> 12);
        c.V0 += c.A2;
        ps.WriteU16(c.SP + 44u, (ushort)(c.V0));
        // SP+32..36 = centre − (third column·length) >> 12, a point offset the other way along the
        // third column.
        c.V0 = (uint)(short)ps.ReadU16(c.V1 + 4u);
        {
            long gte_prod = (long)(int)c.V0 * (long)(int)c.A3;
            c.LO = (uint)gte_prod;
            c.HI = (uint)(gte_prod >> 32);
        }
        c.T8 = c.LO;
        c.V0 = (uint)((int)c.T8 >> 12);
        c.A0 -= c.V0;
        ps.WriteU16(c.SP + 32u, (ushort)(c.A0));
        c.V0 = (uint)(short)ps.ReadU16(c.V1 + 10u);
        {
            long gte_prod = (long)(int)c.V0 * (long)(int)c.A3;
            c.LO = (uint)gte_prod;
            c.HI = (uint)(gte_prod >> 32);
        }
        c.T8 = c.LO;
        c.V0 = (uint)((int)c.T8 >> 12);
        c.A1 -= c.V0;
        ps.WriteU16(c.SP + 34u, (ushort)(c.A1));
        c.V0 = (uint)(short)ps.ReadU16(c.V1 + 16u);
        {
            long gte_prod = (long)(int)c.V0 * (long)(int)c.A3;
            c.LO = (uint)gte_prod;
            c.HI = (uint)(gte_prod >> 32);
        }
        c.A1 = c.SP + 32u;
        c.A3 = c.SP + 24u;
        c.T8 = c.LO;
        c.V0 = (uint)((int)c.T8 >> 12);
        c.A2 -= c.V0;
        ps.WriteU16(c.SP + 36u, (ushort)(c.A2));
        c.A2 = c.SP + 40u;
        // GTE vectors V0, V1 and V2 are loaded from SP+24 (centre), SP+40 and SP+32. A3, A2 and A1
        // already point at these buffers because the projected results are written back there.
        Gte.Write(0, ps.ReadU32(c.A3));
        Gte.Write(1, ps.ReadU32(c.A3 + 4u));
        Gte.Write(2, ps.ReadU32(c.A2));
        Gte.Write(3, ps.ReadU32(c.A2 + 4u));
        Gte.Write(4, ps.ReadU32(c.A1));
        Gte.Write(5, ps.ReadU32(c.A1 + 4u));
        // RTPT projects all three vectors. Register 19 (SZ3) holds the depth of the last one,
        // SP+32, and is saved at SP+80.
        ZalriVel.Runtime.Hle.NativeProjection.Rtpt(12, false);
        c.V0 = c.SP + 80u;
        ps.WriteU32(c.V0, Gte.Read(19));
        c.A0 = 0x1f800000u;
        c.A0 = ps.ReadU16(c.A0 + 140u);
        c.V1 = ps.ReadU32(c.SP + 80u);
        c.V0 = 0x1f800000u;
        c.V0 = ps.ReadU16(c.V0 + 142u);
        // The depth is shifted right by the halfword at 0x1f800000+140 (masked to 0–31) and
        // compared signed with the halfword at +142. For example, depth 4000 shifted by 4 gives
        // 250, which continues if the limit is 256. A result at or above the limit, or below 2,
        // skips all drawing.
        c.V1 = (uint)((int)c.V1 >> ((int)c.A0 & 31));
        c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
        if (c.V0 == 0u)
        {
            ps.WriteU32(c.SP + 80u, (uint)(c.V1));
            finished = true;
        }
        else
        {
            ps.WriteU32(c.SP + 80u, (uint)(c.V1));
            c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
            if (c.V0 != 0u)
            {
                finished = true;
            }
            else
            {
                // Writes the projected screen XY values (registers 12–14) over the vector buffers,
                // so SP+24 holds the centre's XY and SP+40 the second point's XY. Each store is
                // mirrored to NativeProjection.Store.
                uint gv = Gte.Read(12);
                uint ga = c.A3;
                ps.WriteU32(ga, gv);
                ZalriVel.Runtime.Hle.NativeProjection.Store(12, ga, gv, false);
                gv = Gte.Read(13);
                ga = c.A2;
                ps.WriteU32(ga, gv);
                ZalriVel.Runtime.Hle.NativeProjection.Store(13, ga, gv, false);
                gv = Gte.Read(14);
                ga = c.A1;
                ps.WriteU32(ga, gv);
                ZalriVel.Runtime.Hle.NativeProjection.Store(14, ga, gv, false);
                // Scale = ((Y at SP+42 − Y at SP+26) << 12) / length at +56. For example, a rise
                // of 50 with length 100 gives 204800 / 100 = 2048, which is 0.5 in 4.12.
                c.V0 = (uint)(short)ps.ReadU16(c.SP + 42u);
                c.V1 = (uint)(short)ps.ReadU16(c.SP + 26u);
                c.V0 -= c.V1;
                c.V1 = (uint)(short)ps.ReadU16(c.S1 + 56u);
                c.V0 <<= 12;
                if (c.V1 != 0u)
                {
                    // Mirrors MIPS DIV: int.MinValue / −1 would throw in C#, so that case yields
                    // LO 0x80000000 and HI 0 explicitly.
                    c.LO = ((int)c.V0 == -2147483648 && (int)c.V1 == -1) ? 0x80000000u : (uint)((int)c.V0 / (int)c.V1);
                    c.HI = ((int)c.V0 == -2147483648 && (int)c.V1 == -1) ? 0u : (uint)((int)c.V0 % (int)c.V1);
                }
                c.A3 = c.LO;
                // The diagonal entries at 0x1f800000+96 and +104 become the scale times the
                // halfwords at +0 and +8 of the block at word +12, shifted right 12. For example,
                // 2048 × 4096 >> 12 = 2048.
                c.V0 = ps.ReadU32(c.S1 + 12u);
                c.V0 = (uint)(short)ps.ReadU16(c.V0);
                {
                    long gte_prod = (long)(int)c.A3 * (long)(int)c.V0;
                    c.LO = (uint)gte_prod;
                    c.HI = (uint)(gte_prod >> 32);
                }
                c.V1 = c.LO;
                c.V0 = (uint)((int)c.V1 >> 12);
                ps.WriteU16(c.S5 + 96u, (ushort)(c.V0));
                c.V0 = ps.ReadU32(c.S1 + 12u);
                c.V0 = (uint)(short)ps.ReadU16(c.V0 + 8u);
                {
                    long gte_prod = (long)(int)c.A3 * (long)(int)c.V0;
                    c.LO = (uint)gte_prod;
                    c.HI = (uint)(gte_prod >> 32);
                }
                c.V1 = c.LO;
                c.V0 = (uint)((int)c.V1 >> 12);
                ps.WriteU16(c.S0 + 8u, (ushort)(c.V0));
                projected = true;
            }
        }
    }
    if (!finished)
    {
        if (!projected)
        {
            // Non-projected path: flag 256 takes the two diagonal halfwords from +60 and +62, and
            // otherwise the identity stays. The screen offset comes from +24/+26, and the depth
            // slot is fixed at 5.
            c.V0 = c.V1 & 256u;
            if (c.V0 != 0u)
            {
                c.V0 = ps.ReadU16(c.S1 + 60u);
                ps.WriteU16(c.S5 + 96u, (ushort)(c.V0));
                c.V0 = ps.ReadU16(c.S1 + 62u);
                ps.WriteU16(c.S0 + 8u, (ushort)(c.V0));
            }
            c.V0 = ps.ReadU16(c.S1 + 24u);
            ps.WriteU16(c.SP + 24u, (ushort)(c.V0));
            c.V1 = ps.ReadU16(c.S1 + 26u);
            c.V0 = 5u;
            ps.WriteU32(c.SP + 80u, (uint)(c.V0));
            ps.WriteU16(c.SP + 26u, (ushort)(c.V1));
        }
        // Flag 512 builds a second identity matrix at SP+48. It then calls func_800A43E8 with the
        // signed halfword at +58 and SP+48, and func_800A4CFC with the main matrix at
        // 0x1f800000+96 and SP+48.
        c.V0 = ps.ReadU32(c.S1 + 4u);
        c.V0 = c.V0 & 512u;
        if (c.V0 == 0u)
        {
            c.V0 = 4096u;
        }
        else
        {
            c.V0 = 4096u;
            c.S0 = c.SP + 48u;
            ps.WriteU32(c.SP + 48u, (uint)(c.V0));
            ps.WriteU32(c.SP + 52u, 0u);
            ps.WriteU32(c.SP + 56u, (uint)(c.V0));
            ps.WriteU32(c.SP + 60u, 0u);
            ps.WriteU16(c.SP + 64u, (ushort)(c.V0));
            c.A0 = (uint)(short)ps.ReadU16(c.S1 + 58u);
            c.A1 = c.S0;
            c.RA = 0x8002582cu;
            MediEvil_game.func_800A43E8(c, m);
            c.A0 = 0x1f800000u;
            c.A0 += 96u;
            c.A1 = c.S0;
            c.RA = 0x8002583cu;
            MediEvil_game.func_800A4CFC(c, m);
        }
        // func_800A4F4C receives 128 bytes past the block addressed by GP+1504, together with the
        // main matrix. The GTE rotation and translation are then reloaded from that main matrix
        // block.
        c.A1 = 0x1f800000u;
        c.A0 = ps.ReadU32(c.GP + 1504u);
        c.A1 += 96u;
        c.A0 += 128u;
        c.RA = 0x80025850u;
        MediEvil_game.func_800A4F4C(c, m);
        c.T8 = 0x1f800000u;
        c.T8 += 96u;
        c.T4 = ps.ReadU32(c.T8 + 20u);
        c.T5 = ps.ReadU32(c.T8 + 24u);
        Gte.WriteControl(5, c.T4);
        c.T6 = ps.ReadU32(c.T8 + 28u);
        Gte.WriteControl(6, c.T5);
        Gte.WriteControl(7, c.T6);
        c.T8 = 0x1f800000u;
        c.T8 += 96u;
        c.T4 = ps.ReadU32(c.T8);
        c.T5 = ps.ReadU32(c.T8 + 4u);
        Gte.WriteControl(0, c.T4);
        Gte.WriteControl(1, c.T5);
        c.T4 = ps.ReadU32(c.T8 + 8u);
        c.T5 = ps.ReadU32(c.T8 + 12u);
        c.T6 = ps.ReadU32(c.T8 + 16u);
        Gte.WriteControl(2, c.T4);
        Gte.WriteControl(3, c.T5);
        Gte.WriteControl(4, c.T6);
        // The translation finally set is (X at SP+24, Y at SP+26, 0), which replaces the words
        // just loaded from +20..28. With flag 128, this is the projected centre's screen position.
        c.T8 = 0u;
        c.V1 = (uint)(short)ps.ReadU16(c.SP + 24u);
        c.V0 = (uint)(short)ps.ReadU16(c.SP + 26u);
        Gte.WriteControl(5, c.V1);
        Gte.WriteControl(6, c.V0);
        Gte.WriteControl(7, c.T8);
        c.V0 = ps.ReadU32(c.S1 + 52u);
        if ((int)c.V0 <= 0)
        {
            c.T2 = c.T8;
        }
        else
        {
            c.T2 = c.T8;
            c.T1 = c.SP + 16u;
            // Loop constants: A3 = 0xff000000 | CullMaskX masks the CullBias results, while T7
            // keeps a word's top byte and T0 its low 24 bits for list linking. T3 tracks the third
            // vertex index at +4 of each 80-byte entry.
            c.A3 = 0xff000000u;
            c.A3 = c.A3 | CullMaskX;
            c.T0 = 0x00ff0000u;
            c.T0 = c.T0 | 0xffffu;
            c.T7 = 0xff000000u;
            c.T3 = c.S2 + 4u;
            for (; ; )
            {
                Interrupts.Poll(c, m);
                // The half selection repeats the first pass: A2 = S2 + 36·index + 8 and A1 = S3 +
                // 44·index + 8.
                c.V1 = 0x1f800000u;
                c.V1 = ps.ReadU32(c.V1 + 4u);
                c.V0 = c.V1 << 3;
                c.V0 += c.V1;
                c.V0 <<= 2;
                c.V0 += 8u;
                c.A2 = c.S2 + c.V0;
                c.V0 = c.V1 << 1;
                c.V0 += c.V1;
                c.V0 <<= 2;
                c.V0 -= c.V1;
                c.V0 <<= 2;
                c.V0 += 8u;
                // Vertex indices are multiplied by 8 into the vertex array at S4, and each
                // vertex's two words fill one GTE vector register.
                c.V1 = (uint)(short)ps.ReadU16(c.S2);
                c.A1 = c.S3 + c.V0;
                c.V1 <<= 3;
                c.V1 = c.S4 + c.V1;
                Gte.Write(0, ps.ReadU32(c.V1));
                Gte.Write(1, ps.ReadU32(c.V1 + 4u));
                // MVMVA on V0, where the fourth argument picks vector 0, 1 or 2. IR1–IR3
                // (registers 9–11) go to SP+16 as three halfwords, and the first word (X and Y) is
                // copied to +16 of the three-vertex half.
                Gte.MvmvaOp(12, false, 0, 0, 0);
                c.V0 = (uint)(short)ps.ReadU16(c.T3 - 2u);
                c.V0 <<= 3;
                c.V0 = c.S4 + c.V0;
                Gte.Write(2, ps.ReadU32(c.V0));
                Gte.Write(3, ps.ReadU32(c.V0 + 4u));
                c.T4 = Gte.Read(9);
                c.T5 = Gte.Read(10);
                c.T6 = Gte.Read(11);
                ps.WriteU16(c.T1, (ushort)(c.T4));
                ps.WriteU16(c.T1 + 2u, (ushort)(c.T5));
                ps.WriteU16(c.T1 + 4u, (ushort)(c.T6));
                c.V0 = ps.ReadU32(c.SP + 16u);
                ps.WriteU32(c.A2 + 16u, (uint)(c.V0));
                Gte.MvmvaOp(12, false, 0, 1, 0);
                c.V0 = (uint)(short)ps.ReadU16(c.T3);
                c.V0 <<= 3;
                c.V0 = c.S4 + c.V0;
                Gte.Write(4, ps.ReadU32(c.V0));
                Gte.Write(5, ps.ReadU32(c.V0 + 4u));
                c.T4 = Gte.Read(9);
                c.T5 = Gte.Read(10);
                c.T6 = Gte.Read(11);
                ps.WriteU16(c.T1, (ushort)(c.T4));
                ps.WriteU16(c.T1 + 2u, (ushort)(c.T5));
                ps.WriteU16(c.T1 + 4u, (ushort)(c.T6));
                c.V0 = ps.ReadU32(c.SP + 16u);
                ps.WriteU32(c.A2 + 24u, (uint)(c.V0));
                // The third vertex's X and Y are held in V1 and stored at +32 in both branches
                // below before the visibility test continues.
                Gte.MvmvaOp(12, false, 0, 2, 0);
                c.T4 = Gte.Read(9);
                c.T5 = Gte.Read(10);
                c.T6 = Gte.Read(11);
                ps.WriteU16(c.T1, (ushort)(c.T4));
                ps.WriteU16(c.T1 + 2u, (ushort)(c.T5));
                ps.WriteU16(c.T1 + 4u, (ushort)(c.T6));
                c.V0 = (uint)(short)ps.ReadU16(c.A2 + 16u);
                c.V1 = ps.ReadU32(c.SP + 16u);
                // Each vertex X is sign-extended, passed through CullBias and masked with A3. The
                // record is hidden only when all three results are nonzero, so a single zero
                // result keeps it.
                c.V0 = CullBias(c.V0) & c.A3;
                bool hidden = false;
                if (c.V0 == 0u)
                {
                    ps.WriteU32(c.A2 + 32u, (uint)(c.V1));
                }
                else
                {
                    ps.WriteU32(c.A2 + 32u, (uint)(c.V1));
                    c.V0 = (uint)(short)ps.ReadU16(c.A2 + 24u);
                    c.V0 = CullBias(c.V0) & c.A3;
                    if (c.V0 != 0u)
                    {
                        c.V0 = (uint)(short)ps.ReadU16(c.A2 + 32u);
                        c.V0 = CullBias(c.V0) & c.A3;
                        if (c.V0 != 0u)
                            hidden = true;
                    }
                }
                if (!hidden)
                {
                    // Links the visible record at the head of slot SP+80 in the table whose
                    // address is at 0x1f800000+156 (4 bytes per slot, so slot 5 is +20). The
                    // record's first word takes the slot's low 24 bits and keeps its own top byte.
                    // The slot then takes the record address's low 24 bits and keeps its own top
                    // byte.
                    c.A0 = ps.ReadU32(c.SP + 80u);
                    c.V0 = 0x1f800000u;
                    c.V0 = ps.ReadU32(c.V0 + 156u);
                    c.V1 = ps.ReadU32(c.A2);
                    c.A0 <<= 2;
                    c.A0 += c.V0;
                    c.V0 = ps.ReadU32(c.A0);
                    c.V1 = c.V1 & c.T7;
                    c.V0 = c.V0 & c.T0;
                    c.V1 = c.V1 | c.V0;
                    ps.WriteU32(c.A2, (uint)(c.V1));
                    c.V0 = ps.ReadU32(c.A0);
                    c.V1 = c.A2 & c.T0;
                    c.V0 = c.V0 & c.T7;
                    c.V0 = c.V0 | c.V1;
                    ps.WriteU32(c.A0, (uint)(c.V0));
                }
                // The four-vertex record transforms only the indices at +0 and +2 of its 96-byte
                // entry, into +16 and +24. Its +32 and +40 copy the three-vertex record's second
                // and third XY.
                c.V0 = (uint)(short)ps.ReadU16(c.S3);
                c.V0 <<= 3;
                c.V0 = c.S4 + c.V0;
                Gte.Write(0, ps.ReadU32(c.V0));
                Gte.Write(1, ps.ReadU32(c.V0 + 4u));
                Gte.MvmvaOp(12, false, 0, 0, 0);
                c.V0 = (uint)(short)ps.ReadU16(c.S3 + 2u);
                c.V0 <<= 3;
                c.V0 = c.S4 + c.V0;
                Gte.Write(2, ps.ReadU32(c.V0));
                Gte.Write(3, ps.ReadU32(c.V0 + 4u));
                c.T4 = Gte.Read(9);
                c.T5 = Gte.Read(10);
                c.T6 = Gte.Read(11);
                ps.WriteU16(c.T1, (ushort)(c.T4));
                ps.WriteU16(c.T1 + 2u, (ushort)(c.T5));
                ps.WriteU16(c.T1 + 4u, (ushort)(c.T6));
                c.V0 = ps.ReadU32(c.SP + 16u);
                ps.WriteU32(c.A1 + 16u, (uint)(c.V0));
                Gte.MvmvaOp(12, false, 0, 1, 0);
                c.T4 = Gte.Read(9);
                c.T5 = Gte.Read(10);
                c.T6 = Gte.Read(11);
                ps.WriteU16(c.T1, (ushort)(c.T4));
                ps.WriteU16(c.T1 + 2u, (ushort)(c.T5));
                ps.WriteU16(c.T1 + 4u, (ushort)(c.T6));
                c.V0 = ps.ReadU32(c.SP + 16u);
                ps.WriteU32(c.A1 + 24u, (uint)(c.V0));
                c.V0 = ps.ReadU32(c.A2 + 24u);
                ps.WriteU32(c.A1 + 32u, (uint)(c.V0));
                c.V0 = (uint)(short)ps.ReadU16(c.A1 + 16u);
                c.V1 = ps.ReadU32(c.A2 + 32u);
                // The same test covers four X values: the record is hidden only if all four are
                // nonzero after masking.
                c.V0 = CullBias(c.V0) & c.A3;
                hidden = false;
                if (c.V0 == 0u)
                {
                    ps.WriteU32(c.A1 + 40u, (uint)(c.V1));
                }
                else
                {
                    ps.WriteU32(c.A1 + 40u, (uint)(c.V1));
                    c.V0 = (uint)(short)ps.ReadU16(c.A1 + 24u);
                    c.V0 = CullBias(c.V0) & c.A3;
                    if (c.V0 != 0u)
                    {
                        c.V0 = (uint)(short)ps.ReadU16(c.A1 + 32u);
                        c.V0 = CullBias(c.V0) & c.A3;
                        if (c.V0 != 0u)
                        {
                            c.V0 = (uint)(short)ps.ReadU16(c.A1 + 40u);
                            c.V0 = CullBias(c.V0) & c.A3;
                            if (c.V0 != 0u)
                                hidden = true;
                        }
                    }
                }
                // The four-vertex record is linked into the same slot after the three-vertex one,
                // so it ends up ahead of it in that list.
                if (!hidden)
                {
                    c.A0 = ps.ReadU32(c.SP + 80u);
                    c.V0 = 0x1f800000u;
                    c.V0 = ps.ReadU32(c.V0 + 156u);
                    c.V1 = ps.ReadU32(c.A1);
                    c.A0 <<= 2;
                    c.A0 += c.V0;
                    c.V0 = ps.ReadU32(c.A0);
                    c.V1 = c.V1 & c.T7;
                    c.V0 = c.V0 & c.T0;
                    c.V1 = c.V1 | c.V0;
                    ps.WriteU32(c.A1, (uint)(c.V1));
                    c.V0 = ps.ReadU32(c.A0);
                    c.V1 = c.A1 & c.T0;
                    c.V0 = c.V0 & c.T7;
                    c.V0 = c.V0 | c.V1;
                    ps.WriteU32(c.A0, (uint)(c.V0));
                }
                // All cursors advance one entry, and the count is re-read from +52 each time, as
                // in the first pass.
                c.T2 += 1u;
                c.T3 += 80u;
                c.S2 += 80u;
                c.V0 = ps.ReadU32(c.S1 + 52u);
                c.V0 = ((int)c.T2 < (int)c.V0) ? 1u : 0u;
                if (c.V0 == 0u)
                    break;
                c.S3 += 96u;
            }
            c.S3 += 96u;
        }
    }
    // Restores the saved registers from the prologue's slots and releases the 120-byte frame.
    c.RA = ps.ReadU32(c.SP + 116u);
    c.S6 = ps.ReadU32(c.SP + 112u);
    c.S5 = ps.ReadU32(c.SP + 108u);
    c.S4 = ps.ReadU32(c.SP + 104u);
    c.S3 = ps.ReadU32(c.SP + 100u);
    c.S2 = ps.ReadU32(c.SP + 96u);
    c.S1 = ps.ReadU32(c.SP + 92u);
    c.S0 = ps.ReadU32(c.SP + 88u);
    c.SP += 120u;
}
}
