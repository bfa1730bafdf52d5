/*
 * Builds or refreshes one 40-byte block inside the record passed in A0, then links that block into
 * a chain held in a table reached from the object passed in A1. A word at a fixed address gives
 * the block index, which places the block at record + 40 + 40 × index. The descriptor pointer at
 * record+8 is cached per index at record+120, so its fields are copied into the block only when
 * that pointer changes. When bit 0 of the record's flag halfword at +12 is clear, four (x, y)
 * corner pairs are built from two descriptor bytes, an origin, an optional 16.16 scale and an
 * optional table-driven rotation. A position is added to each pair before it is written to the
 * block. Finally the block is spliced onto the front of a chain held in a table slot whose index
 * is picked from the flags.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled
{
    public static partial class MediEvil_game
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A52B8(CpuContext c, IMemory m)
        {
            // The IMemory is cast directly to PSMemory for the typed reads and writes below, so
            // any other implementation throws InvalidCastException here.
            PSMemory a = (PSMemory)m;
            // S0 is replaced by the second argument below, so S0 and S1 are kept in an 8-byte
            // stack frame and reloaded at the end.
            c.SP = c.SP - 8u;
            // T9 and T3 both hold the record address from A0, and later reads use either one for
            // the same record.
            c.T9 = c.A0;
            a.WriteU32(c.SP, c.S0);
            c.S0 = c.A1;
            // Reads the current index from the word at this fixed address plus 4. It is turned
            // into the block offset (index × 4 + index) × 8 + 40, so index 2 gives 120. A0 keeps
            // index × 4 for the per-index cache slot.
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 4u);
            c.T3 = c.T9;
            a.WriteU32(c.SP + 4u, c.S1);
            c.V1 = a.ReadU32(c.T3 + 8u);
            c.A0 = c.V0 << 2;
            c.V0 = c.A0 + c.V0;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + 40u;
            // A zero descriptor pointer at record+8 leaves the block untouched: only T4 is set,
            // and the method goes straight to restoring registers.
            if (c.V1 == 0u)
            {
                c.T4 = c.T3 + c.V0;
            }
            else
            {
                c.T4 = c.T3 + c.V0;
                c.A0 = c.T3 + c.A0;
                // The word at record + 120 + 4 × index caches the descriptor pointer last applied
                // to this block. A match skips all copy steps, so an unchanged block is not
                // rewritten.
                c.V0 = a.ReadU32(c.A0 + 120u);
                if (c.V1 != c.V0)
                {
                    a.WriteU32(c.A0 + 120u, c.V1);
                    c.V0 = a.ReadU32(c.T3 + 8u);
                    // Bit 0 of the descriptor's first halfword sets bit 1 of block byte 7 and
                    // writes 46 to record byte 19. When that bit is clear, block bit 1 is cleared
                    // and 44 is written instead.
                    c.V0 = a.ReadU16(c.V0);
                    c.V0 = c.V0 & 1u;
                    if (c.V0 != 0u)
                    {
                        c.V0 = a.ReadU8(c.T4 + 7u);
                        c.V0 = c.V0 | 2u;
                        a.WriteU8(c.T4 + 7u, (byte)c.V0);
                        c.V0 = 46u;
                    }
                    else
                    {
                        c.V0 = a.ReadU8(c.T4 + 7u);
                        c.V0 = c.V0 & 253u;
                        a.WriteU8(c.T4 + 7u, (byte)c.V0);
                        c.V0 = 44u;
                    }
                    a.WriteU8(c.T3 + 19u, (byte)c.V0);
                    // Copies descriptor words +4 and +8 to block +12 and +20, then descriptor
                    // halfwords +12 and +14 to block +28 and +36.
                    c.V0 = a.ReadU32(c.T3 + 8u);
                    c.V0 = a.ReadU32(c.V0 + 4u);
                    a.WriteU32(c.T4 + 12u, c.V0);
                    c.V0 = a.ReadU32(c.T3 + 8u);
                    c.V0 = a.ReadU32(c.V0 + 8u);
                    a.WriteU32(c.T4 + 20u, c.V0);
                    c.V0 = a.ReadU32(c.T3 + 8u);
                    c.V0 = a.ReadU16(c.V0 + 12u);
                    a.WriteU16(c.T4 + 28u, (ushort)c.V0);
                    c.V0 = a.ReadU32(c.T3 + 8u);
                    c.V0 = a.ReadU16(c.V0 + 14u);
                    a.WriteU16(c.T4 + 36u, (ushort)c.V0);
                    // Flag 0x4000 overwrites the low byte of each of those four fields with a
                    // descriptor byte minus 1, taking bytes 8, 4, 14 and 12 in that order. Each
                    // pair of fields therefore takes the other's source byte, and a zero byte
                    // wraps to 255 when stored.
                    c.V0 = a.ReadU16(c.T3 + 12u);
                    c.V0 = c.V0 & 16384u;
                    if (c.V0 != 0u)
                    {
                        c.V0 = a.ReadU32(c.T3 + 8u);
                        c.V0 = a.ReadU8(c.V0 + 8u);
                        c.V0 = c.V0 - 1u;
                        a.WriteU8(c.T4 + 12u, (byte)c.V0);
                        c.V0 = a.ReadU32(c.T3 + 8u);
                        c.V0 = a.ReadU8(c.V0 + 4u);
                        c.V0 = c.V0 - 1u;
                        a.WriteU8(c.T4 + 20u, (byte)c.V0);
                        c.V0 = a.ReadU32(c.T3 + 8u);
                        c.V0 = a.ReadU8(c.V0 + 14u);
                        c.V0 = c.V0 - 1u;
                        a.WriteU8(c.T4 + 28u, (byte)c.V0);
                        c.V0 = a.ReadU32(c.T3 + 8u);
                        c.V0 = a.ReadU8(c.V0 + 12u);
                        c.V0 = c.V0 - 1u;
                        a.WriteU8(c.T4 + 36u, (byte)c.V0);
                    }
                    // Flag 0x8000 rewrites the second byte of each field in the same way. Block
                    // +13 takes descriptor byte 13, +29 takes byte 5, +21 takes byte 15 and +37
                    // takes byte 9, each minus 1.
                    c.V0 = a.ReadU16(c.T3 + 12u);
                    c.V0 = c.V0 & 32768u;
                    if (c.V0 != 0u)
                    {
                        c.V0 = a.ReadU32(c.T3 + 8u);
                        c.V0 = a.ReadU8(c.V0 + 13u);
                        c.V0 = c.V0 - 1u;
                        a.WriteU8(c.T4 + 13u, (byte)c.V0);
                        c.V0 = a.ReadU32(c.T3 + 8u);
                        c.V0 = a.ReadU8(c.V0 + 5u);
                        c.V0 = c.V0 - 1u;
                        a.WriteU8(c.T4 + 29u, (byte)c.V0);
                        c.V0 = a.ReadU32(c.T3 + 8u);
                        c.V0 = a.ReadU8(c.V0 + 15u);
                        c.V0 = c.V0 - 1u;
                        a.WriteU8(c.T4 + 21u, (byte)c.V0);
                        c.V0 = a.ReadU32(c.T3 + 8u);
                        c.V0 = a.ReadU8(c.V0 + 9u);
                        c.V0 = c.V0 - 1u;
                        a.WriteU8(c.T4 + 37u, (byte)c.V0);
                    }
                }
                // The geometry and linking below run on every call with a non-zero descriptor,
                // even when the cached pointer matched, but only while bit 0 of the record flags
                // is clear.
                c.T1 = a.ReadU16(c.T3 + 12u);
                c.V0 = c.T1 & 1u;
                if (c.V0 == 0u)
                {
                    // The values start as left x = -h136, right x = descriptor byte 2 - h136, top
                    // y = -h138 and bottom y = descriptor byte 3 - h138, where h136 and h138 are
                    // the record halfwords at those offsets. With byte 2 = 32 and h136 = 16, the x
                    // pair is -16 and 16.
                    c.V0 = a.ReadU16(c.T9 + 136u);
                    c.V1 = a.ReadU32(c.T3 + 8u);
                    c.A0 = 0u - c.V0;
                    c.V0 = a.ReadU16(c.T9 + 138u);
                    c.T6 = c.A0;
                    c.A1 = 0u - c.V0;
                    c.V0 = a.ReadU8(c.V1 + 2u);
                    c.T8 = c.A1;
                    c.A2 = c.V0 + c.A0;
                    c.T5 = c.A2;
                    c.V0 = a.ReadU8(c.V1 + 3u);
                    c.V1 = a.ReadU32(c.T3 + 20u);
                    c.A3 = c.V0 + c.A1;
                    // A record word at +20 equal to 65536 is a factor of 1.0 in 16.16 fixed point,
                    // so no scaling is done.
                    c.V0 = 65536u;
                    if (c.V1 == c.V0)
                    {
                        c.T7 = c.A3;
                    }
                    else
                    {
                        c.T7 = c.A3;
                        // Each value is sign-extended from its low 16 bits, multiplied by the
                        // factor and shifted right 16. For factor 32768 and -8, the product
                        // -262144 shifts to 0xFFFC, which later sign-extension reads as -4. The
                        // shift is logical, so only the low 16 bits count afterwards.
                        c.V0 = c.A0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        long b = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)b;
                        c.HI = (uint)(b >> 32);
                        c.T0 = c.LO;
                        c.V0 = c.A2 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        long e = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)e;
                        c.HI = (uint)(e >> 32);
                        c.A2 = c.LO;
                        c.V0 = c.A1 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        long n = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)n;
                        c.HI = (uint)(n >> 32);
                        c.A0 = c.LO;
                        c.V0 = c.A3 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        long p = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)p;
                        c.HI = (uint)(p >> 32);
                        c.T6 = c.T0 >> 16;
                        c.T5 = c.A2 >> 16;
                        c.T8 = c.A0 >> 16;
                        c.V0 = c.LO;
                        c.T7 = c.V0 >> 16;
                    }
                    // Flag 1024 doubles both x values after any scaling.
                    c.V0 = c.T1 & 1024u;
                    if (c.V0 != 0u)
                    {
                        c.T6 = c.T6 << 1;
                        c.T5 = c.T5 << 1;
                    }
                    // A zero signed halfword at record+140 skips rotation. T1 and T2 then copy the
                    // x values and T0 and A2 copy the y values, so both paths leave the corners in
                    // the same registers.
                    c.V0 = (uint)(short)a.ReadU16(c.T9 + 140u);
                    c.A0 = a.ReadU16(c.T9 + 140u);
                    if (c.V0 == 0u)
                    {
                        c.V0 = 2148401152u;
                        c.T1 = c.T6;
                        c.T2 = c.T5;
                        c.T0 = c.T8;
                        c.A2 = c.T7;
                    }
                    else
                    {
                        // Otherwise (angle & 4095) × 4 indexes a table of halfword pairs at the
                        // fixed address plus 4576. The halfword at +2 serves as q and the one at
                        // +0 as p, and with the later shift by 12, 4096 acts as 1.0.
                        c.V0 = 2148401152u;
                        c.V0 = c.V0 + 4576u;
                        c.A0 = c.A0 & 4095u;
                        c.A0 = c.A0 << 2;
                        c.A0 = c.A0 + c.V0;
                        c.A2 = c.T6 << 16;
                        c.V0 = (uint)(short)a.ReadU16(c.A0 + 2u);
                        c.A2 = (uint)((int)c.A2 >> 16);
                        long r = (long)(int)c.A2 * (long)(int)c.V0;
                        c.LO = (uint)r;
                        c.HI = (uint)(r >> 32);
                        c.T1 = c.LO;
                        c.A3 = c.T5 << 16;
                        c.A3 = (uint)((int)c.A3 >> 16);
                        long v = (long)(int)c.A3 * (long)(int)c.V0;
                        c.LO = (uint)v;
                        c.HI = (uint)(v >> 32);
                        c.T2 = c.LO;
                        c.V1 = c.T8 << 16;
                        c.V1 = (uint)((int)c.V1 >> 16);
                        long x = (long)(int)c.V1 * (long)(int)c.V0;
                        c.LO = (uint)x;
                        c.HI = (uint)(x >> 32);
                        c.T0 = c.LO;
                        c.A1 = (uint)(short)a.ReadU16(c.A0);
                        long y = (long)(int)c.A2 * (long)(int)c.A1;
                        c.LO = (uint)y;
                        c.HI = (uint)(y >> 32);
                        c.A2 = c.LO;
                        long z = (long)(int)c.A3 * (long)(int)c.A1;
                        c.LO = (uint)z;
                        c.HI = (uint)(z >> 32);
                        c.A3 = c.LO;
                        long @as = (long)(int)c.V1 * (long)(int)c.A1;
                        c.LO = (uint)@as;
                        c.HI = (uint)(@as >> 32);
                        c.V1 = c.LO;
                        c.A0 = c.T7 << 16;
                        c.A0 = (uint)((int)c.A0 >> 16);
                        long by = (long)(int)c.A0 * (long)(int)c.A1;
                        c.LO = (uint)by;
                        c.HI = (uint)(by >> 32);
                        c.A1 = c.LO;
                        long @do = (long)(int)c.A0 * (long)(int)c.V0;
                        c.LO = (uint)@do;
                        c.HI = (uint)(@do >> 32);
                        // Each corner becomes (x × q - y × p) >> 12 and (y × q + x × p) >> 12. The
                        // pairs land as (left, top) in T6/T8, (right, top) in T5/T0, (left,
                        // bottom) in T1/T7 and (right, bottom) in T2/A2. With q = 4096 and p = 0,
                        // every point is unchanged.
                        c.V0 = c.T1 - c.V1;
                        c.T6 = c.V0 >> 12;
                        c.V0 = c.T0 + c.A2;
                        c.T8 = c.V0 >> 12;
                        c.V1 = c.T2 - c.V1;
                        c.T5 = c.V1 >> 12;
                        c.T0 = c.T0 + c.A3;
                        c.T0 = c.T0 >> 12;
                        c.T1 = c.T1 - c.A1;
                        c.T1 = c.T1 >> 12;
                        c.T2 = c.T2 - c.A1;
                        c.T2 = c.T2 >> 12;
                        c.A0 = c.LO;
                        c.A2 = c.A0 + c.A2;
                        c.T7 = c.A2 >> 12;
                        c.A0 = c.A0 + c.A3;
                        c.A2 = c.A0 >> 12;
                    }
                    // The base position is the halfword pair at record+132/+134, plus the two
                    // halfwords of the structure at record+128 when that pointer is non-zero.
                    c.V0 = a.ReadU32(c.T9 + 128u);
                    if (c.V0 != 0u)
                    {
                        c.A1 = a.ReadU16(c.V0);
                        c.V1 = a.ReadU16(c.T9 + 132u);
                        c.A0 = a.ReadU16(c.V0 + 2u);
                        c.V0 = a.ReadU16(c.T9 + 134u);
                        c.A1 = c.A1 + c.V1;
                        c.A0 = c.A0 + c.V0;
                    }
                    else
                    {
                        c.A1 = a.ReadU16(c.T9 + 132u);
                        c.A0 = a.ReadU16(c.T9 + 134u);
                    }
                    // Corners are stored as halfword x, y pairs at block +8/+10, +16/+18, +24/+26
                    // and +32/+34, between the fields copied earlier. Each value is truncated to
                    // 16 bits.
                    c.V0 = c.T6 + c.A1;
                    a.WriteU16(c.T4 + 8u, (ushort)c.V0);
                    c.V0 = c.T5 + c.A1;
                    a.WriteU16(c.T4 + 16u, (ushort)c.V0);
                    c.V0 = c.T1 + c.A1;
                    a.WriteU16(c.T4 + 24u, (ushort)c.V0);
                    c.V0 = c.T2 + c.A1;
                    a.WriteU16(c.T4 + 32u, (ushort)c.V0);
                    c.V0 = c.T8 + c.A0;
                    a.WriteU16(c.T4 + 10u, (ushort)c.V0);
                    c.V0 = c.T0 + c.A0;
                    a.WriteU16(c.T4 + 18u, (ushort)c.V0);
                    c.V0 = c.T7 + c.A0;
                    a.WriteU16(c.T4 + 26u, (ushort)c.V0);
                    c.V0 = c.A2 + c.A0;
                    a.WriteU16(c.T4 + 34u, (ushort)c.V0);
                    // The record word at +16 is copied to block +4 on every geometry pass.
                    c.V0 = a.ReadU32(c.T3 + 16u);
                    a.WriteU32(c.T4 + 4u, c.V0);
                    // The slot index comes from the record flags. Value 4 forces 1; otherwise
                    // value 8 uses the halfword at the fixed address plus 142, minus 1; otherwise
                    // the signed halfword at record+14 is used if positive, and 1 if not.
                    c.V1 = a.ReadU16(c.T3 + 12u);
                    c.V0 = c.V1 & 4u;
                    if (c.V0 != 0u)
                    {
                        c.V0 = c.V1 & 8u;
                        c.A0 = 1u;
                    }
                    else
                    {
                        c.V0 = c.V1 & 8u;
                        if (c.V0 != 0u)
                        {
                            c.V0 = 528482304u;
                            c.V0 = a.ReadU16(c.V0 + 142u);
                            c.A0 = c.V0 - 1u;
                        }
                        else
                        {
                            c.V0 = (uint)(short)a.ReadU16(c.T3 + 14u);
                            if ((int)c.V0 > 0)
                            {
                                c.A0 = c.V0;
                            }
                            else
                            {
                                c.A0 = c.V0;
                                c.A0 = 1u;
                            }
                        }
                    }
                    // A2 becomes the mask 0x00FFFFFF for the low 24 bits, and A3 below is
                    // 0xFF000000 for the top byte.
                    c.A2 = 16711680u;
                    c.A2 = c.A2 | 65535u;
                    // The index is cut to 16 bits and scaled by 4, so index 3 becomes byte offset
                    // 12 into the table.
                    c.A0 = c.A0 & 65535u;
                    c.A0 = c.A0 << 2;
                    // The table base is the word at S0 + 112 + 4 × the current block index, with
                    // S0 holding the second argument, so each block index has its own table.
                    c.A1 = 528482304u;
                    c.A1 = a.ReadU32(c.A1 + 4u);
                    c.A3 = 4278190080u;
                    c.A1 = c.A1 << 2;
                    c.A1 = c.S0 + c.A1;
                    c.V0 = a.ReadU32(c.A1 + 112u);
                    // Splices the block onto the front of the slot's chain. The block's low 24
                    // bits take the slot's old link, the slot's low 24 bits take the block
                    // address, and the top byte of both words is kept.
                    c.V1 = a.ReadU32(c.T4);
                    c.V0 = c.A0 + c.V0;
                    c.V0 = a.ReadU32(c.V0);
                    c.V1 = c.V1 & c.A3;
                    c.V0 = c.V0 & c.A2;
                    c.V1 = c.V1 | c.V0;
                    a.WriteU32(c.T4, c.V1);
                    c.V0 = a.ReadU32(c.A1 + 112u);
                    c.A0 = c.A0 + c.V0;
                    c.V0 = a.ReadU32(c.A0);
                    c.A2 = c.T4 & c.A2;
                    c.V0 = c.V0 & c.A3;
                    c.V0 = c.V0 | c.A2;
                    a.WriteU32(c.A0, c.V0);
                }
            }
            // Reloads S1 and S0 from the frame and releases its 8 bytes.
            c.S1 = a.ReadU32(c.SP + 4u);
            c.S0 = a.ReadU32(c.SP);
            c.SP = c.SP + 8u;
        }
    }
}
