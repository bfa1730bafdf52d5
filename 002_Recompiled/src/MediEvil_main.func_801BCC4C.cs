/*
 * Handles one step of filling a ring of 32-byte headers and 2016-byte data slots whose state sits
 * in a global block at 2149384192. StCdInterrupt_main checks busy and ready conditions and reads a
 * reply. It then fetches a header, either by copying words from a memory source when global 10312
 * is nonzero or through func_801BCC78. It checks that header against the run state in the block
 * and then moves 504 data words into the current slot the same way. Many exits record a code in
 * global 1052, and the slot index 10300 and unit index 10296 advance as data is taken.
 * init_ring_status_main and an optional function at global 19724 are run when a run restarts or
 * does not fit.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

public static partial class MediEvil_main
{
    /// <summary>
    /// Uses a 64-byte frame with RA saved at SP+56, and SP+40..49 hold reply and header bytes
    /// between steps; every exit goes through L6, which restores RA and SP.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void StCdInterrupt_main(CpuContext c, IMemory m)
    {
        PSMemory Mem = (PSMemory)m;
        c.SP = c.SP - 64u;
        // 2149384192 is the base of the global block; every offset below, such as 10292 or 1052,
        // is relative to it.
        c.V0 = 2149384192u;
        // A value of exactly 1 in global 10292 makes the call do nothing; it is set to 1 below
        // after the last unit of a run, so while it stays 1 every later call returns at once.
        c.V0 = Mem.ReadU32(c.V0 + 10292);
        c.A0 = 1u;
        if (c.V0 == c.A0)
        {
            Mem.WriteU32(c.SP + 56, c.RA);
            goto L6;
        }
        Mem.WriteU32(c.SP + 56, c.RA);
        c.V0 = 2149384192u;
        // When global 10272 is nonzero and bit 24 (16777216) of the word pointed to by global 1012
        // is set, the call records status 1, sets 10276 to 1, advances 10296 in memory-source mode
        // and returns without reading anything.
        c.V0 = Mem.ReadU32(c.V0 + 10272);
        if (c.V0 == 0u) goto L1;
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 1012);
        c.V0 = Mem.ReadU32(c.V0 + 0);
        c.V1 = 16777216u;
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0u) goto L1;
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 10312);
        c.At = 2149384192u;
        // Both arms write 1 to 10276; only the arm taken when 10312 is nonzero also advances
        // 10296.
        if (c.V0 == 0u) goto L2;
        Mem.WriteU32(c.At + 10276, c.A0);
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 10296);
        c.V0 = c.V0 + 1u;
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 10296, c.V0);
        goto L3;
        L2:
        Mem.WriteU32(c.At + 10276, c.A0);
        L3:
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 1052, c.A0);
        goto L6;
        L1:
        c.A1 = c.SP + 48u;
        c.RA = 2149303228u;
        CdReady_main(c, m);
        c.V1 = 5u;
        if (c.V0 == c.V1) goto L6;
        // Only the first two reply bytes are kept, widened to halfwords at SP+34 and SP+36; bit 2
        // (value 4) of the first one records status 3 and stops.
        c.V0 = Mem.ReadU8(c.SP + 48u);
        c.V1 = Mem.ReadU8(c.SP + 49u);
        Mem.WriteU16(c.SP + 34u, (ushort)c.V0);
        Mem.WriteU16(c.SP + 36u, (ushort)c.V1);
        c.V0 = Mem.ReadU16(c.SP + 34u);
        c.V0 = c.V0 & 4u;
        if (c.V0 == 0u) goto L7;
        c.V0 = 3u;
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 1052, c.V0);
        goto L6;
        L7:
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 10300);
        c.V1 = 2149384192u;
        c.V1 = Mem.ReadU32(c.V1 + 10328);
        c.V0 = c.V0 << 5;
        c.V1 = c.V1 + c.V0;
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 19728, c.V1);
        c.V0 = Mem.ReadU16(c.V1 + 0);
        // A nonzero first halfword means the entry is still in use, so the call records status 4
        // and leaves the data unread, still advancing 10296 in memory-source mode.
        if (c.V0 == 0u) goto L8;
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 10312);
        if (c.V0 == 0u) goto L9;
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 10296);
        c.V0 = c.V0 + 1u;
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 10296, c.V0);
        c.V0 = 4u;
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 1052, c.V0);
        goto L6;
        L9:
        c.V0 = 4u;
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 1052, c.V0);
        goto L6;
        L8:
        c.V0 = 2149384192u;
        // The pointers at globals 980, 992, 996 and 1000 are written in this order before the
        // reply is read.
        c.V0 = Mem.ReadU32(c.V0 + 980);
        Mem.WriteU8(c.V0 + 0, (byte)0);
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 992);
        Mem.WriteU8(c.V0 + 0, (byte)0);
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 980);
        c.A0 = 131072u;
        Mem.WriteU8(c.V0 + 0, (byte)0);
        c.V1 = 2149384192u;
        c.V1 = Mem.ReadU32(c.V1 + 992);
        c.V0 = 128u;
        Mem.WriteU8(c.V1 + 0, (byte)c.V0);
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 996);
        c.A0 = c.A0 | 2371u;
        Mem.WriteU32(c.V0 + 0, c.A0);
        c.V1 = 2149384192u;
        c.V1 = Mem.ReadU32(c.V1 + 1000);
        c.V0 = 4899u;
        Mem.WriteU32(c.V1 + 0, c.V0);
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 10384);
        // When global 10384 is zero, four bytes are read one at a time from the pointer at global
        // 988 into SP+40..43, then eight more reads are made whose values are dropped.
        if (c.V0 != 0u) goto L10;
        c.A0 = 0u;
        c.A1 = c.SP + 40u;
        do
        {
            Interrupts.Poll(c, m);
            c.V0 = 2149384192u;
            c.V0 = Mem.ReadU32(c.V0 + 988);
            c.V1 = c.A1 + c.A0;
            c.V0 = Mem.ReadU8(c.V0 + 0);
            c.A0 = c.A0 + 1u;
            Mem.WriteU8(c.V1 + 0, (byte)c.V0);
            c.V0 = (uint)(c.A0 < 4u ? 1 : 0);
        } while (c.V0 != 0u);
        c.A0 = 0u;
        c.V1 = 2149384192u;
        c.V1 = Mem.ReadU32(c.V1 + 988);
        do
        {
            Interrupts.Poll(c, m);
            c.V0 = Mem.ReadU8(c.V1 + 0);
            c.A0 = c.A0 + 1u;
            c.V0 = (uint)(c.A0 < 8u ? 1 : 0);
        } while (c.V0 != 0u);
        L10:
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 10312);
        // Header fetch: with a nonzero source base in 10312, eight words are copied from base +
        // 10296*2048 (unit 5 starts at base+10240); otherwise func_801BCC78 gets 3, the header
        // address, 0, 8 and three stack words.
        if (c.V0 == 0u) goto L11;
        c.T0 = 285212672u;
        c.A2 = 8u;
        c.A3 = 0u;
        c.A1 = 2149384192u;
        c.A1 = Mem.ReadU32(c.A1 + 10296);
        c.A0 = 2149384192u;
        c.A0 = Mem.ReadU32(c.A0 + 19728);
        c.A1 = c.A1 << 11;
        c.A1 = c.V0 + c.A1;
        c.RA = 2149303644u;
        func_801BCC4C(c, m);
        goto L12;
        L11:
        c.T0 = 285212672u;
        c.A0 = 3u;
        c.A2 = 0u;
        c.A1 = 2149384192u;
        c.A1 = Mem.ReadU32(c.A1 + 19728);
        c.A3 = 8u;
        Mem.WriteU32(c.SP + 16, c.T0);
        Mem.WriteU32(c.SP + 20, 0u);
        Mem.WriteU32(c.SP + 24, 0u);
        c.RA = 2149303688u;
        func_801BCC78(c, m);
        L12:
        c.A0 = 2149384192u;
        c.A0 = Mem.ReadU32(c.A0 + 1028);
        c.V0 = Mem.ReadU32(c.A0 + 0);
        c.V1 = 16777216u;
        c.V0 = c.V0 & c.V1;
        c.V1 = c.A0;
        // Spins, polling each pass, until bit 24 of the word pointed to by global 1028 reads
        // clear; if it stays set the call never returns.
        if (c.V0 == 0u) goto L13;
        c.A0 = 16777216u;
        do
        {
            Interrupts.Poll(c, m);
            c.V0 = Mem.ReadU32(c.V1 + 0);
            c.V0 = c.V0 & c.A0;
        } while (c.V0 != 0u);
        L13:
        c.A0 = 131072u;
        c.A0 = c.A0 | 2115u;
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 19728);
        c.V1 = 2149384192u;
        c.V1 = Mem.ReadU32(c.V1 + 996);
        // The left/right pair joins the four bytes at SP+40..43 into one word regardless of
        // alignment and stores it in header bytes 28..31, over what the fetch put there.
        c.A1 = Mem.ReadWordLeft(c.A1, c.SP + 43);
        c.A1 = Mem.ReadWordRight(c.A1, c.SP + 40);
        Mem.WriteWordLeft(c.V0 + 31, c.A1);
        Mem.WriteWordRight(c.V0 + 28, c.A1);
        Mem.WriteU32(c.V1 + 0, c.A0);
        c.V1 = 2149384192u;
        c.V1 = Mem.ReadU32(c.V1 + 1000);
        c.V0 = 4901u;
        Mem.WriteU32(c.V1 + 0, c.V0);
        // When 10320 is 1 and 10284 is nonzero, header halfword 8 must equal 10284: a match clears
        // 10320 and goes on, a mismatch frees the entry, advances 10296 in memory-source mode and
        // returns with no status.
        c.V1 = 2149384192u;
        c.V1 = Mem.ReadU32(c.V1 + 10320);
        c.V0 = 1u;
        if (c.V1 != c.V0) goto L14;
        c.A0 = 2149384192u;
        c.A0 = Mem.ReadU32(c.A0 + 10284);
        if (c.A0 == 0u) goto L14;
        c.V1 = 2149384192u;
        c.V1 = Mem.ReadU32(c.V1 + 19728);
        c.V0 = Mem.ReadU16(c.V1 + 8);
        if (c.A0 == c.V0) goto L15;
        Mem.WriteU16(c.V1 + 0, (ushort)0);
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 10312);
        if (c.V0 == 0u) goto L6;
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 10296);
        c.V0 = c.V0 + 1u;
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 10296, c.V0);
        goto L6;
        L15:
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 10320, 0u);
        L14:
        c.A0 = 2149384192u;
        // A header is accepted only if halfword 0 is 352 and bits 10..14 of halfword 2 equal
        // global 10288; e.g. halfword 2 = 0x1400 gives (0x1400>>10)&31 = 5.
        c.A0 = Mem.ReadU32(c.A0 + 19728);
        c.V1 = Mem.ReadU16(c.A0 + 0);
        c.V0 = 352u;
        if (c.V1 != c.V0) goto L16;
        c.V0 = Mem.ReadU16(c.A0 + 2);
        c.V1 = 2149384192u;
        c.V1 = Mem.ReadU32(c.V1 + 10288);
        c.V0 = c.V0 >> 10;
        c.V0 = c.V0 & 31u;
        if (c.V0 == c.V1) goto L17;
        L16:
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 10312);
        if (c.V0 != 0u) goto L18;
        c.V0 = Mem.ReadU16(c.A0 + 0);
        goto L19;
        L18:
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 10296, 0u);
        L19:
        c.V1 = 2149384192u;
        c.V1 = Mem.ReadU32(c.V1 + 19728);
        c.V0 = 5u;
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 1052, c.V0);
        Mem.WriteU16(c.V1 + 0, (ushort)0);
        goto L6;
        L17:
        c.V1 = 2149384192u;
        c.V1 = (uint)(short)Mem.ReadU16(c.V1 + 10268);
        c.V0 = Mem.ReadU16(c.A0 + 4);
        if (c.V1 != c.V0) goto L20;
        c.V1 = 2149384192u;
        c.V1 = Mem.ReadU32(c.V1 + 10264);
        if (c.V1 == 0u) goto L21;
        c.V0 = Mem.ReadU16(c.A0 + 8);
        if (c.V1 == c.V0) goto L21;
        L20:
        c.A0 = 2149384192u;
        c.A0 = Mem.ReadU32(c.A0 + 10304);
        c.A1 = 2149384192u;
        c.A1 = Mem.ReadU32(c.A1 + 10300);
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 10264, 0u);
        c.At = 2149384192u;
        Mem.WriteU16(c.At + 10268, (ushort)0);
        c.A1 = c.A1 - c.A0;
        c.RA = 2149304156u;
        init_ring_status_main(c, m);
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 10304);
        c.V1 = 2149384192u;
        c.V1 = Mem.ReadU32(c.V1 + 19728);
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 10300, c.V0);
        Mem.WriteU16(c.V1 + 0, (ushort)0);
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 10312);
        if (c.V0 == 0u) goto L22;
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 10296);
        c.V0 = c.V0 + 1u;
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 10296, c.V0);
        c.V0 = 6u;
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 1052, c.V0);
        goto L6;
        L22:
        c.V0 = 6u;
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 1052, c.V0);
        goto L6;
        L21:
        c.V1 = 2149384192u;
        c.V1 = Mem.ReadU32(c.V1 + 19728);
        c.V0 = Mem.ReadU16(c.V1 + 4);
        if (c.V0 != 0u) goto L0;
        c.V0 = Mem.ReadU16(c.V1 + 8);
        c.V1 = 2149384192u;
        c.V1 = Mem.ReadU32(c.V1 + 10316);
        c.At = 2149384192u;
        Mem.WriteU16(c.At + 10268, (ushort)0);
        c.V0 = c.V0 & 65535u;
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 10264, c.V0);
        // With a nonzero limit in 10316, an id at or above it restarts the run as for status 6,
        // also sets 10320 to 1, calls the function at 19724 when nonzero and records status 7; a
        // zero limit skips this test.
        if (c.V1 != 0u) goto L24;
        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
        goto L26;
        L24:
        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
        if (c.V0 != 0u) goto L26;
        c.A0 = 2149384192u;
        c.A0 = Mem.ReadU32(c.A0 + 10304);
        c.A1 = 2149384192u;
        c.A1 = Mem.ReadU32(c.A1 + 10300);
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 10264, 0u);
        c.At = 2149384192u;
        Mem.WriteU16(c.At + 10268, (ushort)0);
        c.A1 = c.A1 - c.A0;
        c.RA = 2149304360u;
        init_ring_status_main(c, m);
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 10304);
        c.V1 = 2149384192u;
        c.V1 = Mem.ReadU32(c.V1 + 19728);
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 10300, c.V0);
        Mem.WriteU16(c.V1 + 0, (ushort)0);
        c.V1 = 2149384192u;
        c.V1 = Mem.ReadU32(c.V1 + 19724);
        c.V0 = 1u;
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 10320, c.V0);
        if (c.V1 == 0u) goto L27;
        c.RA = 2149304420u;
        Dispatcher.Call(c, m, c.V1);
        L27:
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 10312);
        if (c.V0 == 0u) goto L28;
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 10296);
        c.V0 = c.V0 + 1u;
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 10296, c.V0);
        c.V0 = 7u;
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 1052, c.V0);
        goto L6;
        L28:
        c.V0 = 7u;
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 1052, c.V0);
        goto L6;
        L26:
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 10332);
        c.V1 = 2149384192u;
        c.V1 = Mem.ReadU32(c.V1 + 10300);
        c.A0 = 2149384192u;
        c.A0 = Mem.ReadU32(c.A0 + 19728);
        c.V0 = c.V0 - c.V1;
        c.V1 = Mem.ReadU16(c.A0 + 6);
        c.V0 = c.V0 - 1u;
        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
        if (c.V0 == 0u) goto L23;
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 10316);
        // Without a limit in 10316, a run that does not fit marks the entry with 1, sets 10320,
        // calls the 19724 function if set and records status 8.
        if (c.V0 != 0u) goto L29;
        c.V0 = 1u;
        Mem.WriteU16(c.A0 + 0, (ushort)c.V0);
        c.V1 = 2149384192u;
        c.V1 = Mem.ReadU32(c.V1 + 19724);
        c.V0 = 1u;
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 10320, c.V0);
        if (c.V1 == 0u) goto L30;
        c.RA = 2149304584u;
        Dispatcher.Call(c, m, c.V1);
        L30:
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 10312);
        if (c.V0 == 0u) goto L31;
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 10296);
        c.V0 = c.V0 + 1u;
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 10296, c.V0);
        c.V0 = 8u;
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 1052, c.V0);
        goto L6;
        L31:
        c.V0 = 8u;
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 1052, c.V0);
        goto L6;
        L29:
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 10328);
        c.V0 = (uint)(short)Mem.ReadU16(c.V0 + 0);
        if (c.V0 == 0u) goto L32;
        c.V0 = 1u;
        Mem.WriteU16(c.A0 + 0, (ushort)0);
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 10312);
        if (c.V0 == 0u) goto L33;
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 10296);
        c.V0 = c.V0 + 1u;
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 10296, c.V0);
        c.V0 = 9u;
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 1052, c.V0);
        goto L6;
        L33:
        c.V0 = 9u;
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 1052, c.V0);
        goto L6;
        L32:
        c.V0 = 1u;
        Mem.WriteU16(c.A0 + 0, (ushort)c.V0);
        c.A1 = 2149384192u;
        c.A1 = Mem.ReadU32(c.A1 + 10328);
        c.V1 = 2149384192u;
        c.V1 = Mem.ReadU32(c.V1 + 19728);
        c.A0 = 0u;
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 10300, 0u);
        do
        {
            Interrupts.Poll(c, m);
            c.V0 = Mem.ReadU32(c.V1 + 0);
            c.V1 = c.V1 + 4u;
            c.A0 = c.A0 + 1u;
            Mem.WriteU32(c.A1 + 0, c.V0);
            c.V0 = (uint)(c.A0 < 8u ? 1 : 0);
            if (c.V0 == 0u) break;
            c.A1 = c.A1 + 4u;
        } while (true);
        c.A1 = c.A1 + 4u;
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 10328);
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 19728, c.V0);
        L23:
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 10300);
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 10304, c.V0);
        L0:
        c.V0 = 10u;
        L25:
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 1052, c.V0);
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU16(c.V0 + 10268);
        c.A0 = 2149384192u;
        c.A0 = Mem.ReadU32(c.A0 + 10332);
        c.V1 = 2149384192u;
        c.V1 = Mem.ReadU32(c.V1 + 10328);
        c.A1 = 2149384192u;
        c.A1 = Mem.ReadU32(c.A1 + 10300);
        c.V0 = c.V0 + 1u;
        // Data slot address is 10328 + 10332*32 + 10300*2016, so data follows a table of 10332
        // headers; e.g. 16 headers and index 2 give base + 512 + 4032. The multiply by 2016 is
        // done as ((i<<6) - i)<<5.
        c.A0 = c.A0 << 5;
        c.V1 = c.V1 + c.A0;
        c.At = 2149384192u;
        Mem.WriteU16(c.At + 10268, (ushort)c.V0);
        c.V0 = c.A1 << 6;
        c.V0 = c.V0 - c.A1;
        c.V0 = c.V0 << 5;
        c.A0 = 2149384192u;
        c.A0 = Mem.ReadU32(c.A0 + 10272);
        c.V1 = c.V1 + c.V0;
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 10324, c.V1);
        // T0 is chosen here for the func_801BCC78 path, and the pointer at 996 gets one of two
        // values depending on global 10272; the 1000 write happens only when 10272 is nonzero.
        if (c.A0 == 0u) goto L34;
        c.T0 = 285212672u;
        c.V1 = 131072u;
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 996);
        c.V1 = c.V1 | 2371u;
        Mem.WriteU32(c.V0 + 0, c.V1);
        c.V1 = 2149384192u;
        c.V1 = Mem.ReadU32(c.V1 + 1000);
        c.V0 = 4899u;
        Mem.WriteU32(c.V1 + 0, c.V0);
        goto L35;
        L34:
        c.V1 = 553779200u;
        c.V1 = c.V1 | 2115u;
        c.T0 = 289406976u;
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 996);
        c.T0 = c.T0 | 256u;
        Mem.WriteU32(c.V0 + 0, c.V1);
        L35:
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 19728);
        // When halfword 4 equals halfword 6 minus 1 the unit is the last of its run: 10292 is set
        // to 1, the copy is made, then 10264 and 10268 are cleared and 10288 is reloaded from
        // 10280.
        c.V1 = Mem.ReadU16(c.V0 + 6);
        c.V0 = Mem.ReadU16(c.V0 + 4);
        c.V1 = c.V1 - 1u;
        if (c.V1 != c.V0) goto L36;
        c.V1 = 1u;
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 10312);
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 10292, c.V1);
        if (c.V0 == 0u) goto L37;
        // 504 words (2016 bytes) are copied from the unit's offset +32, skipping the header, since
        // each 2048-byte unit is 32 header bytes followed by 2016 data bytes.
        c.A2 = 504u;
        c.A3 = 1u;
        c.A1 = 2149384192u;
        c.A1 = Mem.ReadU32(c.A1 + 10296);
        c.A0 = 2149384192u;
        c.A0 = Mem.ReadU32(c.A0 + 10324);
        c.A1 = c.A1 << 11;
        c.A1 = c.V0 + c.A1;
        c.A1 = c.A1 + 32u;
        c.RA = 2149305092u;
        func_801BCC4C(c, m);
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 10296);
        c.V0 = c.V0 + 1u;
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 10296, c.V0);
        goto L38;
        L37:
        c.A0 = 3u;
        c.A2 = 0u;
        c.A1 = 2149384192u;
        c.A1 = Mem.ReadU32(c.A1 + 10324);
        c.A3 = 504u;
        // This last-unit path passes 1 as the second stack word to func_801BCC78, where the other
        // path passes 0.
        Mem.WriteU32(c.SP + 16, c.T0);
        Mem.WriteU32(c.SP + 20, c.V1);
        Mem.WriteU32(c.SP + 24, 0u);
        c.RA = 2149305156u;
        func_801BCC78(c, m);
        L38:
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 10280);
        c.At = 2149384192u;
        Mem.WriteU16(c.At + 10268, (ushort)0);
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 10264, 0u);
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 10288, c.V0);
        goto L5;
        L36:
        c.V1 = 1u;
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 10312);
        if (c.V0 == 0u) goto L39;
        c.A2 = 504u;
        c.A3 = 0u;
        c.A1 = 2149384192u;
        c.A1 = Mem.ReadU32(c.A1 + 10296);
        c.A0 = 2149384192u;
        c.A0 = Mem.ReadU32(c.A0 + 10324);
        c.A1 = c.A1 << 11;
        c.A1 = c.V0 + c.A1;
        c.A1 = c.A1 + 32u;
        c.RA = 2149305248u;
        func_801BCC4C(c, m);
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 10296);
        c.V0 = c.V0 + 1u;
        c.At = 2149384192u;
        Mem.WriteU32(c.At + 10296, c.V0);
        goto L5;
        L39:
        c.A0 = 3u;
        c.A2 = 0u;
        c.A1 = 2149384192u;
        c.A1 = Mem.ReadU32(c.A1 + 10324);
        c.A3 = 504u;
        Mem.WriteU32(c.SP + 16, c.T0);
        Mem.WriteU32(c.SP + 20, 0u);
        Mem.WriteU32(c.SP + 24, 0u);
        c.RA = 2149305312u;
        func_801BCC78(c, m);
        L5:
        c.V1 = 2149384192u;
        c.V1 = Mem.ReadU32(c.V1 + 1000);
        c.V0 = 4901u;
        Mem.WriteU32(c.V1 + 0, c.V0);
        c.V1 = 2149384192u;
        c.V1 = Mem.ReadU32(c.V1 + 19728);
        c.V0 = 3u;
        Mem.WriteU16(c.V1 + 0, (ushort)c.V0);
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 10300);
        c.V1 = 2149384192u;
        c.V1 = Mem.ReadU32(c.V1 + 10312);
        c.V0 = c.V0 + 1u;
        c.At = 2149384192u;
        if (c.V1 != 0u) goto L40;
        Mem.WriteU32(c.At + 10300, c.V0);
        goto L41;
        L40:
        Mem.WriteU32(c.At + 10300, c.V0);
        c.V0 = 2149384192u;
        c.V0 = Mem.ReadU32(c.V0 + 10292);
        if (c.V0 == 0u) goto L41;
        c.RA = 2149305404u;
        func_801BBFE0(c, m);
        L41:
        L6:
        c.RA = Mem.ReadU32(c.SP + 56);
        c.SP = c.SP + 64u;
        return;
    }

    /// <summary>
    /// Copies A2 words from A1 to A0 one word at a time, polling each step; on return V1 holds the
    /// count and A0 and A1 point just past the copied words, e.g. A2 = 8 moves 32 bytes. An A2 of 0
    /// copies nothing and leaves both pointers unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801BCC4C(CpuContext c, IMemory m)
    {
        PSMemory Mem = (PSMemory)m;
        if (c.A2 != 0) goto L0;
        c.V1 = 0u;
        return;
        L0:
        c.V1 = 0u;
        L1:
        Interrupts.Poll(c, m);
        c.V0 = Mem.ReadU32(c.A1 + 0);
        c.A1 = c.A1 + 4u;
        c.V1 = c.V1 + 1u;
        Mem.WriteU32(c.A0 + 0, c.V0);
        c.V0 = (uint)(c.V1 < c.A2 ? 1 : 0);
        if (c.V0 == 0u) goto L2;
        c.A0 = c.A0 + 4u;
        goto L1;
        L2:
        c.A0 = c.A0 + 4u;
        return;
    }
}
