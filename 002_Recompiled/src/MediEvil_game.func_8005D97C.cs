/*
 * Fills a text buffer and an index block describing the 43 entries of the 20-byte record table
 * based at 0x800E0000 - 24760. Each entry has a paired signed halfword at (object at GP+1384) +
 * 128 + index*4. Unless field +12 of that object equals 8, entries with bit 0x80000 get bit
 * 0x400000 set when their +12 field matches the object's, and cleared when it does not. It then
 * finds the longest name among entries whose paired halfword is non-negative and writes it through
 * func_8005C5D8. After that it calls func_8005DBA4 once for each nonzero word of a zero-terminated
 * list, and finally advances the caller's text cursor, passed by address in A1.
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
    /// Function at RAM 0x8005d97c (<i>according to the original code</i>) <para />
    /// This function is automatically generated.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005D97C(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        // The frame is 56 bytes: saved registers sit at +32..+48, and locals sit at +16 (text
        // cursor copy), +20 (byte-list cursor) and +24 (block pointer). The addresses of these
        // locals are handed to callees so they can advance them.
        c.SP = c.SP - 56u;
        a.WriteU32(c.SP + 44u, c.S3);
        c.S3 = c.A1;
        a.WriteU32(c.SP + 48u, c.RA);
        a.WriteU32(c.SP + 40u, c.S2);
        a.WriteU32(c.SP + 36u, c.S1);
        a.WriteU32(c.SP + 32u, c.S0);
        // The working copy of the caller's cursor lives at SP+16 so callees can move it through
        // its address; it is written back to *S3 at the end.
        c.V0 = a.ReadU32(c.S3);
        c.A1 = a.ReadU32(c.GP + 1384u);
        a.WriteU32(c.SP + 16u, c.V0);
        c.V1 = a.ReadU32(c.A1 + 12u);
        c.V0 = 1u;
        a.WriteU16(c.A1 + 260u, (ushort)c.V0);
        c.V0 = 8u;
        // When the object's +12 field is 8, the marking pass is skipped and bit 0x400000 keeps
        // whatever value each entry already has.
        if (c.V1 == c.V0) {
            c.S2 = c.A0;
        } else {
            c.S2 = c.A0;
            c.A2 = 42u;
            c.T2 = 524288u;
            c.T0 = c.A1;
            c.T1 = 4194304u;
            c.A3 = 4290707456u;
            c.A3 = c.A3 | 65535u;
            c.V0 = 2148401152u;
            c.V0 = c.V0 - 24760u;
            // 840 is 42*20, so A1 starts at the last of the 43 entries and steps back 20 bytes per
            // pass, while A2 counts from 42 down to -1.
            c.A1 = c.V0 + 840u;
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A0 = a.ReadU32(c.A1);
                c.V0 = c.A0 & c.T2;
                // Only entries with bit 0x80000 set are rewritten; T1 holds bit 0x400000 and A3
                // the mask that clears it.
                if (c.V0 != 0u) {
                    c.V1 = a.ReadU32(c.A1 + 12u);
                    c.V0 = a.ReadU32(c.T0 + 12u);
                    // In the matching branch the masked value is discarded and T1 is ORed in
                    // instead, so a match sets 0x400000 and a mismatch clears it.
                    if (c.V1 != c.V0) {
                        c.V0 = c.A0 & c.A3;
                    } else {
                        c.V0 = c.A0 & c.A3;
                        c.V0 = c.A0 | c.T1;
                    }
                    a.WriteU32(c.A1, c.V0);
                }
                c.A2 = c.A2 - 1u;
                if ((int)c.A2 < 0) break;
                c.A1 = c.A1 - 20u;
            }
            c.A1 = c.A1 - 20u;
        }
        // S1 tracks the longest name length; it stays 0 if no entry qualifies or if every name is
        // empty.
        c.S1 = 0u;
        c.A2 = 42u;
        c.V0 = 2148401152u;
        // A3 is a table of word pointers indexed by each entry's signed halfword at +6.
        c.A3 = c.V0 - 26436u;
        c.V1 = a.ReadU32(c.GP + 1384u);
        c.V0 = 2148401152u;
        c.V0 = c.V0 - 24760u;
        c.A1 = c.V0 + 840u;
        // V1 starts at the paired halfword of entry 42 (object +128 + 42*4) and moves back 4 bytes
        // in step with A1.
        c.V1 = c.V1 + 168u;
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 128u);
            // Entries whose paired halfword is negative are left out of the length search.
            if ((int)c.V0 >= 0) {
                c.V0 = (uint)(short)a.ReadU16(c.A1 + 6u);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A3;
                c.S0 = a.ReadU32(c.V0);
                c.V0 = (uint)(sbyte)a.ReadU8(c.S0);
                if (c.V0 == 0u) {
                    c.A0 = 0u;
                } else {
                    c.A0 = 0u;
                    c.A0 = c.A0 + 1u;
                    // Counts bytes up to the first zero byte; a 9-byte name leaves A0 = 9. The +1
                    // and -1 after the loop cancel.
                    while (true) {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V0 = c.S0 + c.A0;
                        c.V0 = (uint)(sbyte)a.ReadU8(c.V0);
                        if (c.V0 == 0u) break;
                        c.A0 = c.A0 + 1u;
                    }
                    c.A0 = c.A0 + 1u;
                    c.A0 = c.A0 - 1u;
                }
                // The signed comparison keeps the maximum, so lengths 5, 9 and 3 leave S1 = 9.
                c.V0 = (uint)((int)c.S1 < (int)c.A0 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.S1 = c.A0;
                }
            }
            c.A1 = c.A1 - 20u;
            c.A2 = c.A2 - 1u;
            if ((int)c.A2 < 0) break;
            c.V1 = c.V1 - 4u;
        }
        c.V1 = c.V1 - 4u;
        c.A0 = 223u;
        c.A1 = 0u;
        c.RA = 0x8005dac0;
        // func_800A403C is called with 223 and 0. Its result is stored at S2+8 and at SP+24, and
        // result+180 becomes the byte-list cursor at SP+20.
        func_800A403C(c, m);
        a.WriteU32(c.S2 + 8u, c.V0);
        c.A3 = c.V0;
        c.A0 = c.SP + 16u;
        a.WriteU32(c.SP + 24u, c.V0);
        c.V0 = c.A3 + 180u;
        a.WriteU32(c.SP + 20u, c.V0);
        c.V0 = 64u;
        c.V1 = a.ReadU32(c.SP + 16u);
        c.A1 = c.S1;
        // Two fixed bytes go to the text cursor, which ends two bytes further on. The longest
        // length then goes to func_8005C5D8 together with the cursor's address and 3.
        a.WriteU8(c.V1, (byte)c.V0);
        c.V1 = a.ReadU32(c.SP + 16u);
        c.A2 = 3u;
        c.V0 = c.V1 + 1u;
        a.WriteU32(c.SP + 16u, c.V0);
        c.V0 = 115u;
        a.WriteU8(c.V1 + 1u, (byte)c.V0);
        c.V0 = a.ReadU32(c.SP + 16u);
        // S0 = result+168 is the start of the pointer array filled below. It is taken before the
        // call so that the callee-saved S0 keeps it.
        c.S0 = c.A3 + 168u;
        c.V0 = c.V0 + 1u;
        a.WriteU32(c.SP + 16u, c.V0);
        c.RA = 0x8005db14;
        func_8005C5D8(c, m);
        c.A0 = 2148401152u;
        c.V0 = a.ReadU32(c.A0 - 23748u);
        // The word list at 0x800E0000 - 23748 is zero-terminated, so a zero first word means
        // func_8005DBA4 is never called.
        if (c.V0 == 0u) {
            c.S1 = c.A0 - 23748u;
        } else {
            c.S1 = c.A0 - 23748u;
            c.S2 = c.S0;
            c.A1 = c.SP + 20u;
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A2 = c.SP + 24u;
                c.A0 = a.ReadU32(c.S1);
                // The byte-list cursor is read before the call, which may advance it. When
                // func_8005DBA4 returns 1, this start position is appended to the pointer array
                // and S2 moves on 4 bytes.
                c.S0 = a.ReadU32(c.SP + 20u);
                c.A3 = c.SP + 16u;
                c.RA = 2147867460u;
                func_8005DBA4(c, m);
                c.V1 = 1u;
                if (c.V0 == c.V1) {
                    a.WriteU32(c.S2, c.S0);
                    c.S2 = c.S2 + 4u;
                }
                c.S1 = c.S1 + 4u;
                c.V0 = a.ReadU32(c.S1);
                if (c.V0 == 0u) break;
                c.A1 = c.SP + 20u;
            }
            c.A1 = c.SP + 20u;
        }
        c.A1 = 0u;
        // func_8002348C receives the block pointer as the func_8005DBA4 calls left it, along with
        // 0 and 24.
        c.A0 = a.ReadU32(c.SP + 24u);
        c.A2 = 24u;
        c.RA = 0x8005db7c;
        func_8002348C(c, m);
        c.V0 = a.ReadU32(c.SP + 16u);
        // Publishes the advanced text cursor to the caller through the pointer it passed.
        a.WriteU32(c.S3, c.V0);
        c.RA = a.ReadU32(c.SP + 48u);
        c.S3 = a.ReadU32(c.SP + 44u);
        c.S2 = a.ReadU32(c.SP + 40u);
        c.S1 = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 56u;
    }
}
}
