/*
 * Three routines fill the rectangle fields of a record passed in A0, working against a shared
 * record whose pointer is loaded from GP+1004 and which supplies bounds (signed halfwords at +12
 * and +14) and two origins (+8/+10 and +16/+18). func_8009E91C moves an existing rectangle to a
 * new position, and func_8009EC80 installs a whole rectangle or the full bounds. Both then test
 * the rectangle against the bounds, set or clear bit 0x4 at +8, clamp the edges, and write two
 * clipped copies and two unclipped positions. func_8009EC80 also derives halved sizes and scale
 * halfwords and keeps flag 0x20 in step with them. func_8009EBA4 copies two caller-given
 * rectangles into the same fields with no test or clamping. Every routine ends by setting bit 2 in
 * the words at +72 and +100.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {

    /// <summary>
    /// A0 is the record, A1 the new x and A2 the new y. The width and height are read from +16 and
    /// +18 of the record, so they must already be set before this call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8009E91C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.A3 = c.A0;
        c.T3 = c.A1;
        mem.WriteU16(c.A3 + 12u, (ushort)(c.A1 & 65535));
        c.A1 = c.A1 << 16;
        c.A0 = mem.ReadU32(c.GP + 1004u);
        c.T0 = mem.ReadU16(c.A3 + 16u);
        // Shifting left 16 and then arithmetically right 16 sign-extends the low halfword, so all
        // coordinates are handled as signed 16-bit values; 0xFFF6 becomes -10.
        c.A1 = (uint)((int)c.A1 >> 16);
        mem.WriteU16(c.A3 + 14u, (ushort)(c.A2 & 65535));
        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 12u);
        c.T5 = mem.ReadU16(c.A3 + 18u);
        c.V0 = c.V0 - 1u;
        // The rectangle counts as inside only when x <= W-1, y <= H-1, x+w >= 0 and y+h >= 0,
        // where W and H are the signed halfwords at +12 and +14 of the shared record. Any failed
        // test leaves inside false.
        c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
        c.T4 = c.A2;
        bool inside = false;
        if (c.V0 == 0u) {
            c.V1 = c.A2 << 16;
            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 14u);
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.V0 - 1u;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = c.T0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = c.A1 + c.V0;
                if ((int)c.V0 >= 0) {
                    c.V0 = c.T5 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = c.V1 + c.V0;
                    inside = (int)c.V0 >= 0;
                }
            }
        }
        // The mask 65531 clears only bit 0x4, and the OR sets only that bit, so the other flag
        // bits at +8 are preserved. The bit is set when the rectangle is outside.
        if (inside) {
            c.V0 = mem.ReadU16(c.A3 + 8u);
            c.V0 = c.V0 & 65531u;
        } else {
            c.V0 = mem.ReadU16(c.A3 + 8u);
            c.V0 = c.V0 | 4u;
        }
        mem.WriteU16(c.A3 + 8u, (ushort)(c.V0 & 65535));
        c.V0 = mem.ReadU32(c.GP + 1004u);
        c.A1 = (uint)(short)mem.ReadU16(c.V0 + 12u);
        c.V0 = c.T3 << 16;
        c.A0 = (uint)((int)c.V0 >> 16);
        // left = max(0, min(x, W-1)). The min is computed twice, once for the sign test and once
        // for the kept value, and both give the same result. With W=320, x=-10 gives 0 and x=400
        // gives 319.
        c.V1 = c.A1 - 1u;
        c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
        if (c.V0 != 0u) {
            c.V1 = c.A0;
        }
        if ((int)c.V1 < 0) {
            c.V1 = 0u;
        } else {
            c.V1 = c.A1 - 1u;
            c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V1 = c.A0;
            }
        }
        c.T2 = c.V1;
        c.V1 = c.T3 << 16;
        c.V0 = mem.ReadU32(c.GP + 1004u);
        c.V1 = (uint)((int)c.V1 >> 16);
        c.A1 = (uint)(short)mem.ReadU16(c.V0 + 12u);
        c.V0 = c.T0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = c.V1 + c.V0;
        // right = x+w-1 clamped to the same range. When the min is negative, A1 becomes 0 and the
        // value left in A0 is not used afterwards. With W=320, x=-10 and w=50, right is min(39,
        // 319) = 39.
        c.V1 = c.V1 - 1u;
        c.A0 = c.A1 - 1u;
        c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
        if (c.V0 != 0u) {
            c.A0 = c.V1;
        }
        if ((int)c.A0 < 0) {
            c.A0 = c.A1 - 1u;
            c.A1 = 0u;
        } else {
            c.A0 = c.A1 - 1u;
            c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
            if (c.V0 != 0u) {
                c.A0 = c.V1;
            }
            c.A1 = c.A0;
        }
        c.V0 = mem.ReadU32(c.GP + 1004u);
        c.A2 = (uint)(short)mem.ReadU16(c.V0 + 14u);
        c.V0 = c.T4 << 16;
        c.A0 = (uint)((int)c.V0 >> 16);
        // The top edge is clamped to 0..H-1 in the same way as the left edge and kept in T1.
        c.V1 = c.A2 - 1u;
        c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
        if (c.V0 != 0u) {
            c.V1 = c.A0;
        }
        if ((int)c.V1 < 0) {
            c.V1 = 0u;
        } else {
            c.V1 = c.A2 - 1u;
            c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V1 = c.A0;
            }
        }
        c.T1 = c.V1;
        c.V1 = c.T4 << 16;
        c.V0 = mem.ReadU32(c.GP + 1004u);
        c.V1 = (uint)((int)c.V1 >> 16);
        c.T0 = (uint)(short)mem.ReadU16(c.V0 + 14u);
        c.V0 = c.T5 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = c.V1 + c.V0;
        // The bottom edge y+h-1 is clamped to 0..H-1 and left in V1.
        c.A0 = c.V1 - 1u;
        c.A2 = c.T0 - 1u;
        c.V0 = (uint)((int)c.A0 < (int)c.A2 ? 1 : 0);
        if (c.V0 != 0u) {
            c.A2 = c.A0;
        }
        if ((int)c.A2 < 0) {
            c.V1 = 0u;
        } else {
            c.V1 = c.T0 - 1u;
            c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V1 = c.A0;
            }
        }
        // The clipped width is right-left+1: 39-0+1 = 40 in the example above. Because both edges
        // are clamped, even a rectangle fully to the right gives 1 (x=400: 319-319+1).
        c.A1 = c.A1 - c.T2;
        c.A0 = mem.ReadU32(c.GP + 1004u);
        c.A1 = c.A1 + 1u;
        // The first clipped copy is the origin at +8/+10 of the shared record plus left/top,
        // stored at +20/+22 with the clipped size at +24/+26. The second copy uses the origin at
        // +16/+18 and goes to +28..+34.
        c.V0 = mem.ReadU16(c.A0 + 8u);
        c.V1 = c.V1 - c.T1;
        c.V0 = c.V0 + c.T2;
        mem.WriteU16(c.A3 + 20u, (ushort)(c.V0 & 65535));
        c.V0 = mem.ReadU16(c.A0 + 10u);
        c.V1 = c.V1 + 1u;
        mem.WriteU16(c.A3 + 24u, (ushort)(c.A1 & 65535));
        mem.WriteU16(c.A3 + 26u, (ushort)(c.V1 & 65535));
        c.V0 = c.V0 + c.T1;
        mem.WriteU16(c.A3 + 22u, (ushort)(c.V0 & 65535));
        c.V0 = mem.ReadU16(c.A0 + 16u);
        c.V0 = c.V0 + c.T2;
        mem.WriteU16(c.A3 + 28u, (ushort)(c.V0 & 65535));
        c.V0 = mem.ReadU16(c.A0 + 18u);
        mem.WriteU16(c.A3 + 32u, (ushort)(c.A1 & 65535));
        mem.WriteU16(c.A3 + 34u, (ushort)(c.V1 & 65535));
        c.V0 = c.V0 + c.T1;
        mem.WriteU16(c.A3 + 30u, (ushort)(c.V0 & 65535));
        // The unclipped position is offset by each origin and stored at +36/+38 and +40/+42, so
        // these may lie outside the bounds.
        c.V0 = mem.ReadU16(c.A0 + 8u);
        c.V0 = c.V0 + c.T3;
        mem.WriteU16(c.A3 + 36u, (ushort)(c.V0 & 65535));
        c.V0 = mem.ReadU16(c.A0 + 10u);
        c.V0 = c.V0 + c.T4;
        mem.WriteU16(c.A3 + 38u, (ushort)(c.V0 & 65535));
        c.V0 = mem.ReadU16(c.A0 + 16u);
        c.V1 = mem.ReadU32(c.A3 + 100u);
        c.V0 = c.V0 + c.T3;
        mem.WriteU16(c.A3 + 40u, (ushort)(c.V0 & 65535));
        c.A0 = mem.ReadU16(c.A0 + 18u);
        c.V0 = mem.ReadU32(c.A3 + 72u);
        // Only bit 2 is ORed into the words at +100 and +72. Every other bit keeps its value.
        c.V1 = c.V1 | 2u;
        mem.WriteU32(c.A3 + 100u, c.V1);
        c.V0 = c.V0 | 2u;
        c.A0 = c.A0 + c.T4;
        mem.WriteU32(c.A3 + 72u, c.V0);
        mem.WriteU16(c.A3 + 42u, (ushort)(c.A0 & 65535));
        return;
    }

    /// <summary>
    /// A1 and A2 each point to four halfwords. Nothing is sign-extended, clamped or offset by the
    /// shared record's origins, and bit 0x4 at +8 is left untouched.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8009EBA4(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = mem.ReadU16(c.A1);
        mem.WriteU16(c.A0 + 12u, (ushort)(c.V0 & 65535));
        c.V0 = mem.ReadU16(c.A1 + 2u);
        mem.WriteU16(c.A0 + 14u, (ushort)(c.V0 & 65535));
        c.V0 = mem.ReadU16(c.A1 + 4u);
        mem.WriteU16(c.A0 + 16u, (ushort)(c.V0 & 65535));
        c.V0 = mem.ReadU16(c.A1 + 6u);
        mem.WriteU16(c.A0 + 18u, (ushort)(c.V0 & 65535));
        // The A1 rectangle is written twice, to +12..+18 and to +20..+26. The A2 rectangle goes to
        // +28..+34, and the first two halfwords of A1 and of A2 go to +36/+38 and +40/+42.
        c.V0 = mem.ReadU16(c.A1);
        mem.WriteU16(c.A0 + 20u, (ushort)(c.V0 & 65535));
        c.V0 = mem.ReadU16(c.A1 + 2u);
        mem.WriteU16(c.A0 + 22u, (ushort)(c.V0 & 65535));
        c.V0 = mem.ReadU16(c.A1 + 4u);
        mem.WriteU16(c.A0 + 24u, (ushort)(c.V0 & 65535));
        c.V0 = mem.ReadU16(c.A1 + 6u);
        mem.WriteU16(c.A0 + 26u, (ushort)(c.V0 & 65535));
        c.V0 = mem.ReadU16(c.A2);
        mem.WriteU16(c.A0 + 28u, (ushort)(c.V0 & 65535));
        c.V0 = mem.ReadU16(c.A2 + 2u);
        mem.WriteU16(c.A0 + 30u, (ushort)(c.V0 & 65535));
        c.V0 = mem.ReadU16(c.A2 + 4u);
        mem.WriteU16(c.A0 + 32u, (ushort)(c.V0 & 65535));
        c.V0 = mem.ReadU16(c.A2 + 6u);
        mem.WriteU16(c.A0 + 34u, (ushort)(c.V0 & 65535));
        c.V0 = mem.ReadU16(c.A1);
        mem.WriteU16(c.A0 + 36u, (ushort)(c.V0 & 65535));
        c.V0 = mem.ReadU16(c.A1 + 2u);
        mem.WriteU16(c.A0 + 38u, (ushort)(c.V0 & 65535));
        c.V0 = mem.ReadU16(c.A2);
        mem.WriteU16(c.A0 + 40u, (ushort)(c.V0 & 65535));
        // As in the other two routines, bit 2 is set in the words at +72 and +100.
        c.V0 = mem.ReadU32(c.A0 + 72u);
        c.V1 = mem.ReadU16(c.A2 + 2u);
        c.V0 = c.V0 | 2u;
        mem.WriteU16(c.A0 + 42u, (ushort)(c.V1 & 65535));
        mem.WriteU32(c.A0 + 72u, c.V0);
        c.V0 = mem.ReadU32(c.A0 + 100u);
        c.V0 = c.V0 | 2u;
        mem.WriteU32(c.A0 + 100u, c.V0);
        return;
    }

    /// <summary>
    /// A0 is the record and A1 either zero or a pointer to four halfwords read as x, y, w, h.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8009EC80(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.T0 = c.A0;
        // A zero A1 selects the rectangle (0, 0, W, H) taken from the shared record's bounds.
        if (c.A1 == 0u) {
            c.T2 = 0u;
            c.V0 = mem.ReadU32(c.GP + 1004u);
            c.T3 = c.T2;
            c.T5 = mem.ReadU16(c.V0 + 12u);
            c.T6 = mem.ReadU16(c.V0 + 14u);
        } else {
            c.T2 = mem.ReadU16(c.A1);
            c.T3 = mem.ReadU16(c.A1 + 2u);
            c.T5 = mem.ReadU16(c.A1 + 4u);
            c.T6 = mem.ReadU16(c.A1 + 6u);
        }
        // From here on the test and clamping match func_8009E91C, but x and y are in T2/T3 and w
        // and h in T5/T6. The clamped left and top edges end up in T4 and T1.
        c.A0 = mem.ReadU32(c.GP + 1004u);
        c.V1 = c.T2 << 16;
        mem.WriteU16(c.T0 + 12u, (ushort)(c.T2 & 65535));
        mem.WriteU16(c.T0 + 14u, (ushort)(c.T3 & 65535));
        mem.WriteU16(c.T0 + 16u, (ushort)(c.T5 & 65535));
        mem.WriteU16(c.T0 + 18u, (ushort)(c.T6 & 65535));
        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 12u);
        c.A1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.V0 - 1u;
        c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
        c.V1 = c.T3 << 16;
        bool inside = false;
        if (c.V0 == 0u) {
            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 14u);
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.V0 - 1u;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = c.T5 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = c.A1 + c.V0;
                if ((int)c.V0 >= 0) {
                    c.V0 = c.T6 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = c.V1 + c.V0;
                    inside = (int)c.V0 >= 0;
                }
            }
        }
        if (inside) {
            c.V0 = mem.ReadU16(c.T0 + 8u);
            c.V0 = c.V0 & 65531u;
        } else {
            c.V0 = mem.ReadU16(c.T0 + 8u);
            c.V0 = c.V0 | 4u;
        }
        mem.WriteU16(c.T0 + 8u, (ushort)(c.V0 & 65535));
        c.V0 = mem.ReadU32(c.GP + 1004u);
        c.A1 = (uint)(short)mem.ReadU16(c.V0 + 12u);
        c.V0 = c.T2 << 16;
        c.A0 = (uint)((int)c.V0 >> 16);
        c.V1 = c.A1 - 1u;
        c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
        if (c.V0 != 0u) {
            c.V1 = c.A0;
        }
        if ((int)c.V1 < 0) {
            c.V1 = 0u;
        } else {
            c.V1 = c.A1 - 1u;
            c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V1 = c.A0;
            }
        }
        c.T4 = c.V1;
        c.V1 = c.T2 << 16;
        c.V0 = mem.ReadU32(c.GP + 1004u);
        c.V1 = (uint)((int)c.V1 >> 16);
        c.A1 = (uint)(short)mem.ReadU16(c.V0 + 12u);
        c.V0 = c.T5 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 - 1u;
        c.A0 = c.A1 - 1u;
        c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
        if (c.V0 != 0u) {
            c.A0 = c.V1;
        }
        if ((int)c.A0 < 0) {
            c.A0 = c.A1 - 1u;
            c.A1 = 0u;
        } else {
            c.A0 = c.A1 - 1u;
            c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
            if (c.V0 != 0u) {
                c.A0 = c.V1;
            }
            c.A1 = c.A0;
        }
        c.V0 = mem.ReadU32(c.GP + 1004u);
        c.A2 = (uint)(short)mem.ReadU16(c.V0 + 14u);
        c.V0 = c.T3 << 16;
        c.A0 = (uint)((int)c.V0 >> 16);
        c.V1 = c.A2 - 1u;
        c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
        if (c.V0 != 0u) {
            c.V1 = c.A0;
        }
        if ((int)c.V1 < 0) {
            c.V1 = 0u;
        } else {
            c.V1 = c.A2 - 1u;
            c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V1 = c.A0;
            }
        }
        c.T1 = c.V1;
        c.V1 = c.T3 << 16;
        c.V0 = mem.ReadU32(c.GP + 1004u);
        c.V1 = (uint)((int)c.V1 >> 16);
        c.A3 = (uint)(short)mem.ReadU16(c.V0 + 14u);
        c.V0 = c.T6 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = c.V1 + c.V0;
        c.A0 = c.V1 - 1u;
        c.A2 = c.A3 - 1u;
        c.V0 = (uint)((int)c.A0 < (int)c.A2 ? 1 : 0);
        if (c.V0 != 0u) {
            c.A2 = c.A0;
        }
        if ((int)c.A2 < 0) {
            c.V1 = 0u;
        } else {
            c.V1 = c.A3 - 1u;
            c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V1 = c.A0;
            }
        }
        c.A1 = c.A1 - c.T4;
        c.A1 = c.A1 + 1u;
        c.A2 = mem.ReadU32(c.GP + 1004u);
        c.V1 = c.V1 - c.T1;
        c.V0 = mem.ReadU16(c.A2 + 8u);
        c.V1 = c.V1 + 1u;
        c.V0 = c.V0 + c.T4;
        mem.WriteU16(c.T0 + 20u, (ushort)(c.V0 & 65535));
        c.V0 = mem.ReadU16(c.A2 + 10u);
        // A3 is built from two halves into a 32-bit constant that the signed multiply uses.
        c.A3 = 1717960704u;
        mem.WriteU16(c.T0 + 24u, (ushort)(c.A1 & 65535));
        mem.WriteU16(c.T0 + 26u, (ushort)(c.V1 & 65535));
        c.V0 = c.V0 + c.T1;
        mem.WriteU16(c.T0 + 22u, (ushort)(c.V0 & 65535));
        c.V0 = mem.ReadU16(c.A2 + 16u);
        c.A3 = c.A3 | 26215u;
        c.V0 = c.V0 + c.T4;
        mem.WriteU16(c.T0 + 28u, (ushort)(c.V0 & 65535));
        c.V0 = c.T5 << 16;
        c.A0 = mem.ReadU16(c.A2 + 18u);
        // Shifting left 16 and then arithmetically right 17 sign-extends w and halves it, rounding
        // toward negative infinity: 7 gives 3 and -3 gives -2. The halved w goes to +44 and the
        // halved h to +46.
        c.V0 = (uint)((int)c.V0 >> 17);
        mem.WriteU16(c.T0 + 44u, (ushort)(c.V0 & 65535));
        c.V0 = c.T6 << 16;
        mem.WriteU16(c.T0 + 34u, (ushort)(c.V1 & 65535));
        c.V1 = mem.ReadU32(c.T0 + 72u);
        c.V0 = (uint)((int)c.V0 >> 17);
        mem.WriteU16(c.T0 + 32u, (ushort)(c.A1 & 65535));
        mem.WriteU16(c.T0 + 46u, (ushort)(c.V0 & 65535));
        c.A0 = c.A0 + c.T1;
        c.V1 = c.V1 | 2u;
        mem.WriteU16(c.T0 + 30u, (ushort)(c.A0 & 65535));
        c.V0 = mem.ReadU16(c.A2 + 8u);
        c.A0 = (uint)(short)mem.ReadU16(c.T0 + 16u);
        c.V0 = c.V0 + c.T2;
        mem.WriteU16(c.T0 + 36u, (ushort)(c.V0 & 65535));
        c.V0 = mem.ReadU16(c.A2 + 10u);
        c.A0 = c.A0 << 12;
        c.V0 = c.V0 + c.T3;
        mem.WriteU16(c.T0 + 38u, (ushort)(c.V0 & 65535));
        c.V0 = mem.ReadU16(c.A2 + 16u);
        // w is a signed halfword, so w<<12 fits in 32 bits. Only HI of the signed 64-bit product
        // is used, as a multiply-high: HI>>7 minus A0>>31 adds 1 when w is negative, so the
        // quotient rounds toward zero.
        long d = (long)(int)c.A0 * (long)(int)c.A3;
        c.LO = (uint)d;
        c.HI = (uint)(d >> 32);
        c.V0 = c.V0 + c.T2;
        mem.WriteU16(c.T0 + 40u, (ushort)(c.V0 & 65535));
        c.A1 = mem.ReadU16(c.A2 + 18u);
        c.V0 = mem.ReadU32(c.T0 + 100u);
        c.A0 = (uint)((int)c.A0 >> 31);
        mem.WriteU32(c.T0 + 72u, c.V1);
        // The words at +128 and +136 are set to 4096, the words at +132 and +140 to 0, and the
        // halfword at +144 to 4096. The halfword stores at +128 and +136 below then replace part
        // of those first two words.
        c.V1 = 4096u;
        mem.WriteU32(c.T0 + 128u, c.V1);
        mem.WriteU32(c.T0 + 132u, 0u);
        mem.WriteU32(c.T0 + 136u, c.V1);
        mem.WriteU32(c.T0 + 140u, 0u);
        mem.WriteU16(c.T0 + 144u, (ushort)(c.V1 & 65535));
        c.V0 = c.V0 | 2u;
        c.A1 = c.A1 + c.T3;
        mem.WriteU32(c.T0 + 100u, c.V0);
        mem.WriteU16(c.T0 + 42u, (ushort)(c.A1 & 65535));
        c.T7 = c.HI;
        c.V0 = (uint)((int)c.T7 >> 7);
        c.V0 = c.V0 - c.A0;
        // The quotient from the multiply-high is stored as a halfword at +128.
        mem.WriteU16(c.T0 + 128u, (ushort)(c.V0 & 65535));
        c.A0 = (uint)(short)mem.ReadU16(c.T0 + 18u);
        c.A1 = (uint)(short)mem.ReadU16(c.T0 + 128u);
        // h<<4 is truncated to a halfword and stored at +136, so h=256 gives 4096.
        c.V0 = c.A0 << 4;
        mem.WriteU16(c.T0 + 136u, (ushort)(c.V0 & 65535));
        // Flag 0x20 at +8 is set only when the sign-extended halfword at +128 equals 4096 and
        // h<<4, sign-extended from 16 bits, also equals 4096. Otherwise mask 65503 clears only
        // that bit.
        if (c.A1 == c.V1) {
            c.V0 = c.A0 << 20;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (c.V0 == c.A1) {
                c.V0 = mem.ReadU16(c.T0 + 8u);
                c.V0 = c.V0 | 32u;
                mem.WriteU16(c.T0 + 8u, (ushort)(c.V0 & 65535));
                return;
            }
        }
        c.V0 = mem.ReadU16(c.T0 + 8u);
        c.V0 = c.V0 & 65503u;
        mem.WriteU16(c.T0 + 8u, (ushort)(c.V0 & 65535));
        return;
    }
}
