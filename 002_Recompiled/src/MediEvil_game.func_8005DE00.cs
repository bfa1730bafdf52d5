/*
 * Updates and queries entry A0 of the 43-entry table according to the flags in A1, and returns
 * either 0 or the entry's word with some bits masked. Flags 2 and 1 together set bit 0x400000 and
 * store the entry's name pointer at GP+1572, while flag 2 alone clears that bit. On the query side
 * it publishes the paired halfword to GP+1100 and, for entries with bit 16, the signed +10
 * halfword to GP+1104.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using Recompiled;

namespace Recompiled {
public static partial class MediEvil_game {
    /// <summary>
    /// Function at RAM 0x8005de00 (<i>according to the original code</i>) <para />
    /// This function is automatically generated.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005DE00(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.T0 = c.A1;
        // A1 becomes the paired halfword address (object +128 + index*4) and A2 the entry address
        // (base + index*20). A3 = 0 is the result unless the query succeeds.
        c.V1 = c.A0 << 2;
        c.A1 = a.ReadU32(c.GP + 1384u);
        c.V0 = c.V1 + 128u;
        c.V1 = c.V1 + c.A0;
        c.V1 = c.V1 << 2;
        c.A1 = c.A1 + c.V0;
        c.V0 = 2148401152u;
        c.V0 = c.V0 - 24760u;
        c.A2 = c.V1 + c.V0;
        c.V0 = c.T0 & 2u;
        if (c.V0 == 0u) {
            c.A3 = 0u;
        } else {
            c.A3 = 0u;
            c.V0 = c.T0 & 1u;
            if (c.V0 == 0u) {
                c.V0 = 2148401152u;
                c.V1 = 4290707456u;
                c.V0 = a.ReadU32(c.A2);
                c.V1 = c.V1 | 65535u;
                c.V0 = c.V0 & c.V1;
                a.WriteU32(c.A2, c.V0);
            } else {
                c.V0 = 2148401152u;
                c.V0 = c.V0 - 26436u;
                // Reads the word table at 0x800E0000 - 26436 by the entry's signed +6 halfword,
                // the same lookup func_8005D97C uses for names.
                c.V1 = (uint)(short)a.ReadU16(c.A2 + 6u);
                c.A0 = 4194304u;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = a.ReadU32(c.A2);
                c.V1 = a.ReadU32(c.V1);
                c.V0 = c.V0 | c.A0;
                a.WriteU32(c.A2, c.V0);
                a.WriteU32(c.GP + 1572u, c.V1);
            }
        }
        c.V1 = a.ReadU32(c.A2);
        c.V0 = c.V1 & 5u;
        // Only entries with bit 1 or bit 4 set can return nonzero.
        if (c.V0 != 0u) {
            c.A1 = (uint)(short)a.ReadU16(c.A1);
            if ((int)c.A1 < 0) {
                c.V0 = c.V1 & 2u;
            } else {
                c.V0 = c.V1 & 2u;
                bool flagged = c.V0 != 0u;
                c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0);
                // Returns 0 when the halfword is negative, or when the entry has bit 2 and the
                // halfword is 0 or 1.
                if (!flagged || c.V0 == 0u) {
                    a.WriteU32(c.GP + 1100u, c.A1);
                    c.V0 = a.ReadU32(c.A2);
                    c.V0 = c.V0 & 16u;
                    if (c.V0 != 0u) {
                        c.V0 = (uint)(short)a.ReadU16(c.A2 + 10u);
                        a.WriteU32(c.GP + 1104u, c.V0);
                    }
                    c.A3 = a.ReadU32(c.A2);
                    c.V0 = c.A3 & 16u;
                    // With bit 16 set, bits 64 and 128 are cleared if bit 8 of the word at
                    // 0x800F0000 - 4572 is set or the entry has bit 32; otherwise bit 16 itself is
                    // cleared. An entry 0x11 with neither condition returns 0x01.
                    if (c.V0 == 0u) {
                        c.V0 = 2148466688u;
                    } else {
                        c.V0 = 2148466688u;
                        c.V0 = a.ReadU32(c.V0 - 4572u);
                        c.V0 = c.V0 & 8u;
                        if (c.V0 != 0u) {
                            c.V0 = 4294967103u;
                        } else {
                            c.V0 = 4294967103u;
                            c.V0 = c.A3 & 32u;
                            if (c.V0 != 0u) {
                                c.V0 = 4294967103u;
                            } else {
                                c.V0 = 4294967279u;
                            }
                        }
                        c.A3 = c.A3 & c.V0;
                    }
                }
            }
        }
        c.V0 = c.A3;
    }
}
}
