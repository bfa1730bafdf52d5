/*
 * Resets, feeds and drains a unit whose words are reached through pointers kept in a global table
 * below 2149384192, and unpacks data for it. Upload and download routines first wait on a status
 * bit with a bounded poll; both waits fall back to a shared time-out handler that reports through
 * func_801B5F90 and resets the unit. func_801B8040 expands a bit stream into 16-bit words and can
 * stop at a limit set by func_801B8010, keeping nine global words so that a later call with A0 = 0
 * continues the same run. func_801B8390 unpacks a byte stream of literal runs and back-references
 * and then runs an XOR pass over the result. The last methods forward to CD library calls or fold
 * two init results into one value in V0.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Sdk;

namespace Recompiled;

public static partial class MediEvil_main
{
    /// <summary>
    /// Works on the unit according to A0: 0 resets it and then uploads two 32-byte tables through
    /// func_801B7D30, 1 only resets it, and any other value calls func_801B5F90 instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B7C40(CpuContext c, IMemory m)
    {
        var psm = (PSMemory)m;
        // The 24-byte frame holds RA at SP+16 on every path, and L_801B81FC restores it.
        c.SP = c.SP - 24;
        c.A1 = c.A0;
        if (c.A1 == 0)
        {
            psm.WriteU32(c.SP + 16, c.RA);
            goto L_801B7CA4;
        }
        psm.WriteU32(c.SP + 16, c.RA);
        c.V0 = 1;
        if (c.A1 == c.V0)
        {
            c.V0 = 2147483648;
            goto L_801B7CC4;
        }
        c.V0 = 2147483648;
        goto L_801B7D08;
    // Reset sequence: write 2147483648 through slot -3848, clear the words behind -3892 and -3880,
    // then write 1610612736 through -3848. The mode-1 branch and func_801B7F8C repeat this
    // sequence.
    L_801B7CA4:
        c.V1 = 2149384192;
        c.V1 = psm.ReadU32(c.V1 - 3848);
        c.V0 = 2147483648;
        psm.WriteU32(c.V1, c.V0);
        c.V0 = 2149384192;
        c.V0 = psm.ReadU32(c.V0 - 3892);
        c.A0 = 2149384192;
        c.A0 = c.A0 - 4172;
        psm.WriteU32(c.V0, 0);
        c.V0 = 2149384192;
        c.V0 = psm.ReadU32(c.V0 - 3880);
        c.A1 = 32;
        psm.WriteU32(c.V0, 0);
        c.V1 = 2149384192;
        c.V1 = psm.ReadU32(c.V1 - 3848);
        c.V0 = 1610612736;
        psm.WriteU32(c.V1, c.V0);
        // Each upload passes the table address in A0 and 32 in A1, which func_801B7D30 turns into
        // a count of 1 (32 >> 5) in the upper half of its size word.
        c.RA = 2149285036;
        func_801B7D30(c, m);
        c.A0 = 2149384192;
        c.A0 = c.A0 - 4040;
        c.A1 = 32;
        c.RA = 2149285052;
        func_801B7D30(c, m);
        goto L_801B81FC;
    L_801B7CC4:
        c.V1 = 2149384192;
        c.V1 = psm.ReadU32(c.V1 - 3848);
        psm.WriteU32(c.V1, c.V0);
        c.V0 = 2149384192;
        c.V0 = psm.ReadU32(c.V0 - 3892);
        psm.WriteU32(c.V0, 0);
        c.V0 = 2149384192;
        c.V0 = psm.ReadU32(c.V0 - 3880);
        psm.WriteU32(c.V0, 0);
        c.V0 = 2149384192;
        c.V0 = psm.ReadU32(c.V0 - 3880);
        c.V1 = 2149384192;
        c.V1 = psm.ReadU32(c.V1 - 3848);
        c.V0 = psm.ReadU32(c.V0);
        c.V0 = 1610612736;
        psm.WriteU32(c.V1, c.V0);
        goto L_801B81FC;
    L_801B7D08:
        c.A0 = 2149318656;
        // Unknown mode: A1 still holds the caller's A0, so func_801B5F90 receives a fixed address
        // in A0 and the rejected mode in A1.
        c.A0 = c.A0 + 1224;
        c.RA = 2149285152;
        func_801B5F90(c, m);
    L_801B81FC:
        c.RA = psm.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
    /// <summary>
    /// Starts an input transfer of A1 bytes from buffer A0, but only after MDEC_in_sync_main
    /// returns. The buffer's first word is written on its own through slot -3852, A0 + 4 goes to
    /// slot -3900, and ((A1 &gt;&gt; 5) &lt;&lt; 16) | 32 goes to slot -3896. For A1 = 32 that size
    /// word is 65536 | 32 = 65568. S0 and S1 are spilled to the frame and restored before return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B7D30(CpuContext c, IMemory m)
    {
        var psm = (PSMemory)m;
        c.SP = c.SP - 32;
        psm.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        psm.WriteU32(c.SP + 16, c.S0);
        psm.WriteU32(c.SP + 24, c.RA);
        c.S0 = c.A1;
        c.RA = 2149285196;
        MDEC_in_sync_main(c, m);
        c.V1 = 2149384192;
        c.V1 = psm.ReadU32(c.V1 - 3844);
        // Sizes count in 32-byte units and any remainder below 32 is dropped, so A1 = 100 gives 3.
        c.S0 = c.S0 >> 5;
        c.V0 = psm.ReadU32(c.V1);
        c.S0 = c.S0 << 16;
        // ORs 136 into the word behind slot -3844 and keeps its other bits. func_801B7DC0 sets the
        // same bits.
        c.V0 = c.V0 | 136;
        psm.WriteU32(c.V1, c.V0);
        c.V1 = 2149384192;
        c.V1 = psm.ReadU32(c.V1 - 3900);
        c.V0 = c.S1 + 4;
        psm.WriteU32(c.V1, c.V0);
        c.V0 = 2149384192;
        c.V0 = psm.ReadU32(c.V0 - 3896);
        c.S0 = c.S0 | 32;
        psm.WriteU32(c.V0, c.S0);
        c.V1 = 2149384192;
        c.V1 = psm.ReadU32(c.V1 - 3852);
        c.V0 = psm.ReadU32(c.S1);
        c.A0 = 16777216;
        psm.WriteU32(c.V1, c.V0);
        // The control word 16777216 | 513 = 16777729 is written last, after address and size are
        // in place.
        c.V0 = 2149384192;
        c.V0 = psm.ReadU32(c.V0 - 3892);
        c.A0 = c.A0 | 513;
        psm.WriteU32(c.V0, c.A0);
        c.RA = psm.ReadU32(c.SP + 24);
        c.S1 = psm.ReadU32(c.SP + 20);
        c.S0 = psm.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
        return;
    }
    /// <summary>
    /// Output-side counterpart of func_801B7D30: it waits with MDEC_out_sync_main and then sets up
    /// a transfer of A1 bytes into A0. The word behind slot -3880 is cleared before the address
    /// (slot -3888) and size (slot -3884) are written, and 16777216 | 512 = 16777728 goes to it
    /// last. The size layout is the same, so A1 = 384 gives (12 &lt;&lt; 16) | 32.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B7DC0(CpuContext c, IMemory m)
    {
        var psm = (PSMemory)m;
        c.SP = c.SP - 32;
        psm.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        psm.WriteU32(c.SP + 16, c.S0);
        psm.WriteU32(c.SP + 24, c.RA);
        c.S0 = c.A1;
        c.RA = 2149285340;
        MDEC_out_sync_main(c, m);
        c.V1 = 2149384192;
        c.V1 = psm.ReadU32(c.V1 - 3844);
        c.V0 = psm.ReadU32(c.V1);
        c.S0 = c.S0 >> 5;
        c.V0 = c.V0 | 136;
        psm.WriteU32(c.V1, c.V0);
        c.V0 = 2149384192;
        c.V0 = psm.ReadU32(c.V0 - 3880);
        c.S0 = c.S0 << 16;
        psm.WriteU32(c.V0, 0);
        c.V0 = 2149384192;
        c.V0 = psm.ReadU32(c.V0 - 3888);
        c.S0 = c.S0 | 32;
        psm.WriteU32(c.V0, c.S1);
        c.V0 = 2149384192;
        c.V0 = psm.ReadU32(c.V0 - 3884);
        c.V1 = 16777216;
        psm.WriteU32(c.V0, c.S0);
        c.V0 = 2149384192;
        c.V0 = psm.ReadU32(c.V0 - 3880);
        c.V1 = c.V1 | 512;
        psm.WriteU32(c.V0, c.V1);
        c.RA = psm.ReadU32(c.SP + 24);
        c.S1 = psm.ReadU32(c.SP + 20);
        c.S0 = psm.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
        return;
    }
    /// <summary>
    /// Waits for bit 29 (mask 536870912) of the word behind slot -3848 to clear and then returns 0
    /// in V0. A countdown from 1048576 bounds the wait: after 1048577 decrements it wraps to
    /// 4294967295, func_801B7F8C runs with a fixed address, and V0 becomes 4294967295.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MDEC_in_sync_main(CpuContext c, IMemory m)
    {
        var psm = (PSMemory)m;
        c.SP = c.SP - 32;
        c.V1 = 2149384192;
        c.V1 = psm.ReadU32(c.V1 - 3848);
        c.V0 = 1048576;
        psm.WriteU32(c.SP + 24, c.RA);
        psm.WriteU32(c.SP + 16, c.V0);
        c.V0 = psm.ReadU32(c.V1);
        c.V1 = 536870912;
        c.V0 = c.V0 & c.V1;
        // If the bit is already clear, the loop and its interrupt poll are skipped entirely.
        if (c.V0 == 0)
        {
            c.V0 = 0;
            goto L_801B7F64;
        }
        c.V0 = 0;
        c.A0 = 4294967295;
    L_801B7EAC:
        Interrupts.Poll(c, m);
        // The counter lives in the frame at SP+16, so each pass reads it, decrements it and writes
        // it back.
        c.V0 = psm.ReadU32(c.SP + 16);
        c.V0 = c.V0 - 1;
        psm.WriteU32(c.SP + 16, c.V0);
        c.V0 = psm.ReadU32(c.SP + 16);
        // This test comes before the status re-read, so a time-out wins even if the bit cleared on
        // that same pass.
        if (c.V0 == c.A0)
        {
            c.A0 = 2149318656;
            c.A0 = c.A0 + 1252;
            c.RA = 2149285544;
            func_801B7F8C(c, m);
            c.V0 = 4294967295;
            goto L_801B7F68;
        }
        c.V0 = 2149384192;
        c.V0 = psm.ReadU32(c.V0 - 3848);
        c.V0 = psm.ReadU32(c.V0);
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0)
        {
            c.V0 = 0;
            goto L_801B7F68;
        }
        c.V0 = 0;
        goto L_801B7EAC;
    L_801B7F64:
        c.V0 = 0;
    L_801B7F68:
        c.RA = psm.ReadU32(c.SP + 24);
        c.SP = c.SP + 32;
        return;
    }
    /// <summary>
    /// Same bounded wait as MDEC_in_sync_main, but on bit 24 (mask 16777216) of the word behind
    /// slot -3880. It hands a different fixed address to func_801B7F8C on time-out, and returns 0
    /// on success or 4294967295 on time-out.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MDEC_out_sync_main(CpuContext c, IMemory m)
    {
        var psm = (PSMemory)m;
        c.SP = c.SP - 32;
        c.V1 = 2149384192;
        c.V1 = psm.ReadU32(c.V1 - 3880);
        c.V0 = 1048576;
        psm.WriteU32(c.SP + 24, c.RA);
        psm.WriteU32(c.SP + 16, c.V0);
        c.V0 = psm.ReadU32(c.V1);
        c.V1 = 16777216;
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0)
        {
            c.V0 = 0;
            goto L_801B8038;
        }
        c.V0 = 0;
        c.A0 = 4294967295;
    L_801B7F80:
        Interrupts.Poll(c, m);
        c.V0 = psm.ReadU32(c.SP + 16);
        c.V0 = c.V0 - 1;
        psm.WriteU32(c.SP + 16, c.V0);
        c.V0 = psm.ReadU32(c.SP + 16);
        if (c.V0 == c.A0)
        {
            c.A0 = 2149318656;
            c.A0 = c.A0 + 1268;
            c.RA = 2149285692;
            func_801B7F8C(c, m);
            c.V0 = 4294967295;
            goto L_801B803C;
        }
        c.V0 = 2149384192;
        c.V0 = psm.ReadU32(c.V0 - 3880);
        c.V0 = psm.ReadU32(c.V0);
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0)
        {
            c.V0 = 0;
            goto L_801B803C;
        }
        c.V0 = 0;
        goto L_801B7F80;
    L_801B8038:
        c.V0 = 0;
    L_801B803C:
        c.RA = psm.ReadU32(c.SP + 24);
        c.SP = c.SP + 32;
        return;
    }
    /// <summary>
    /// Returns in V0 the current word behind slot -3848, which both reset sequences write and
    /// MDEC_in_sync_main tests. It uses no stack frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B7F74(CpuContext c, IMemory m)
    {
        var psm = (PSMemory)m;
        c.V0 = 2149384192;
        c.V0 = psm.ReadU32(c.V0 - 3848);
        c.V0 = psm.ReadU32(c.V0);
        return;
    }
    /// <summary>
    /// Time-out handler for both wait routines. It passes a fixed address in A0 and the caller's A0
    /// in A1 to func_801B5F90, then repeats the mode-1 reset of func_801B7C40. It leaves V0 at 0,
    /// which both callers overwrite.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B7F8C(CpuContext c, IMemory m)
    {
        var psm = (PSMemory)m;
        c.SP = c.SP - 24;
        c.A1 = c.A0;
        c.A0 = 2149318656;
        c.A0 = c.A0 + 1284;
        psm.WriteU32(c.SP + 16, c.RA);
        c.RA = 2149285800;
        func_801B5F90(c, m);
        c.V1 = 2149384192;
        c.V1 = psm.ReadU32(c.V1 - 3848);
        c.V0 = 2147483648;
        psm.WriteU32(c.V1, c.V0);
        c.V0 = 2149384192;
        c.V0 = psm.ReadU32(c.V0 - 3892);
        psm.WriteU32(c.V0, 0);
        c.V0 = 2149384192;
        c.V0 = psm.ReadU32(c.V0 - 3880);
        psm.WriteU32(c.V0, 0);
        c.V0 = 0;
        c.V1 = 2149384192;
        c.V1 = psm.ReadU32(c.V1 - 3880);
        c.A0 = 2149384192;
        c.A0 = psm.ReadU32(c.A0 - 3848);
        c.V1 = psm.ReadU32(c.V1);
        c.V1 = 1610612736;
        psm.WriteU32(c.A0, c.V1);
        c.RA = psm.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
    /// <summary>
    /// Stores the output limit read by func_801B8040 and returns the previous limit in V0. A0 above
    /// 1 is stored doubled, so A0 = 3 stores 6, which func_801B8040 doubles again into a 12-byte
    /// span. Any other A0 stores 16777215.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B8010(CpuContext c, IMemory m)
    {
        var psm = (PSMemory)m;
        c.T0 = 2149384192;
        c.T0 = c.T0 - 3836;
        c.At = c.A0 - 1;
        // The test is on A0 - 1 as a signed value, so 0 and negative values take the same branch
        // as 1.
        if ((int)c.At <= 0)
        {
            c.V0 = psm.ReadU32(c.T0);
            goto L_801B8034;
        }
        c.V0 = psm.ReadU32(c.T0);
        c.At = c.A0 << 1;
        psm.WriteU32(c.T0, c.At);
        return;
    L_801B8034:
        c.At = 16711680;
        c.At = c.At | 65535;
        psm.WriteU32(c.T0, c.At);
        return;
    }
    /// <summary>
    /// Expands a bit stream into 16-bit words. A0 is the source (0 resumes a stopped run), A1 the
    /// destination and A2 a table base. Caller A2 + 2048 holds 8-byte entries indexed by the top 13
    /// bits, 65536 past that are 4-byte entries for longer codes, and caller A2 + 1024 and A2
    /// itself serve block starts. V0 is 1 when the limit stops the run with state saved, and 0 when
    /// an end code is found.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B8040(CpuContext c, IMemory m)
    {
        var psm = (PSMemory)m;
        c.T0 = 2149384192;
        c.T0 = c.T0 - 3836;
        c.A2 = c.A2 + 2048;
        c.At = 65536;
        c.A3 = c.A2 + c.At;
        if (c.A0 != 0)
        {
            c.T1 = psm.ReadU32(c.T0);
            goto L_801B8080;
        }
        // Resume: the nine words at -3832 bring back source, destination, bit buffer, bit count,
        // T4, block counter and three sums. T6 is recomputed from the current limit, measured from
        // the restored destination.
        c.T1 = psm.ReadU32(c.T0);
        c.T0 = 2149384192;
        c.T0 = c.T0 - 3832;
        c.A0 = psm.ReadU32(c.T0);
        c.A1 = psm.ReadU32(c.T0 + 4);
        c.V0 = psm.ReadU32(c.T0 + 8);
        c.V1 = psm.ReadU32(c.T0 + 12);
        c.T4 = psm.ReadU32(c.T0 + 16);
        c.T5 = psm.ReadU32(c.T0 + 20);
        c.T7 = psm.ReadU32(c.T0 + 24);
        c.T8 = psm.ReadU32(c.T0 + 28);
        c.T9 = psm.ReadU32(c.T0 + 32);
        c.T1 = c.T1 + c.T1;
        c.T6 = c.A1 + c.T1;
        goto L_801B8780;
    L_801B8080:
        c.T5 = 0;
        c.T7 = 0;
        c.T8 = 0;
        c.T9 = 0;
        c.T1 = c.T1 + c.T1;
        c.T6 = c.A1 + c.T1;
        // Header: a 32-bit word that is copied out, a value later placed at bit 10 and up of each
        // block-start word, a selector, and two halfwords that seed the bit buffer.
        c.T1 = psm.ReadU32(c.A0);
        c.T4 = psm.ReadU16(c.A0 + 4);
        c.T2 = psm.ReadU16(c.A0 + 6);
        c.V0 = psm.ReadU16(c.A0 + 8);
        c.V1 = psm.ReadU16(c.A0 + 10);
        // A selector of 3 or more starts the block counter T5 at 1, which switches block starts to
        // tables and running sums. Smaller selectors keep T5 at 0.
        c.T2 = c.T2 - 3;
        if ((int)c.T2 < 0)
        {
            goto L_801B80C8;
        }
        c.T4 = c.T4 << 10;
        c.T5 = 1;
        goto L_801B80D4;
    L_801B80C8:
        c.T4 = c.T4 << 10;
    L_801B80D4:
        c.A0 = c.A0 + 12;
        // V0 holds the unread bits with the next one on top. V1 counts bits consumed from the
        // newest halfword, modulo 16.
        c.V0 = c.V0 << 16;
        c.V0 = c.V0 | c.V1;
        c.V1 = 0;
        psm.WriteU32(c.A1, c.T1);
        // Padding end = dest + 4 + 4 × (header low 16 bits): a low half of 10 gives dest + 44,
        // saved at -3796 for L_801B8764.
        c.T1 = c.T1 & 65535;
        c.T1 = c.T1 << 2;
        c.T1 = c.T1 + 4;
        c.T1 = c.T1 + c.A1;
        c.T0 = 2149384192;
        c.T0 = c.T0 - 3796;
        psm.WriteU32(c.T0, c.T1);
        c.A1 = c.A1 + 2;
    L_801B8118:
        Interrupts.Poll(c, m);
        // With T5 = 0 the top 10 bits are read as a plain field and 511 ends the stream. With T5
        // non-zero the same bits are compared with 1023.
        if (c.T5 == 0)
        {
            c.T0 = c.V0 >> 22;
            goto L_801B8384;
        }
        c.T0 = c.V0 >> 22;
        c.At = c.T0 ^ 1023;
        if (c.At == 0)
        {
            c.A1 = c.A1 + 2;
            goto L_801B8764;
        }
        c.A1 = c.A1 + 2;
        // Blocks 1 and 2 of each cycle use caller A2 + 1024, and blocks 3 to 6 use caller A2.
        c.At = c.T5 - 3;
        if ((int)c.At < 0)
        {
            c.At = c.A2 - 1024;
            goto L_801B8130;
        }
        c.At = c.A2 - 1024;
        c.At = c.At - 1024;
    L_801B8130:
        c.T0 = c.V0 >> 24;
        c.T0 = c.T0 << 2;
        c.T0 = c.T0 + c.At;
        // The entry gives a prefix length T1 and a count T2 of extra bits after the prefix.
        c.T1 = psm.ReadU16(c.T0);
        c.T2 = psm.ReadU16(c.T0 + 2);
        c.T0 = 0;
        if (c.T2 == 0)
        {
            c.V0 = c.V0 << ((int)c.T1 & 31);
            goto L_801B815C;
        }
        c.V0 = c.V0 << ((int)c.T1 & 31);
        c.At = 32;
        c.At = c.At - c.T2;
        c.T0 = c.V0 >> ((int)c.At & 31);
        // Extra bits starting with 0 mean T0 − (2^T2 − 1). With T2 = 3, bits 010 give 2 − 7 = −5,
        // while 110 stays 6.
        if ((int)c.V0 < 0)
        {
            goto L_801B8154;
        }
        c.V0 = c.V0 << ((int)c.T2 & 31);
        c.T3 = 4294967295;
        c.T3 = c.T3 >> ((int)c.At & 31);
        c.T0 = c.T0 - c.T3;
        goto L_801B8158;
    L_801B8154:
        c.V0 = c.V0 << ((int)c.T2 & 31);
    L_801B8158:
        c.V1 = c.V1 + c.T2;
    L_801B815C:
        c.V1 = c.V1 + c.T1;
        // Refill: once the count passes 16, the next source halfword, shifted left by the new
        // count, is ORed in. With V1 = 12 and 6 bits taken, V1 becomes 2 and the halfword goes in
        // at shift 2.
        c.At = c.V1 & 16;
        if (c.At == 0)
        {
            c.V1 = c.V1 & 15;
            goto L_801B817C;
        }
        c.V1 = c.V1 & 15;
        c.T1 = psm.ReadU16(c.A0);
        c.A0 = c.A0 + 2;
        c.T1 = c.T1 << ((int)c.V1 & 31);
        c.V0 = c.V0 | c.T1;
    L_801B817C:
        c.At = c.T5 - 2;
        if ((int)c.At > 0)
        {
            c.T1 = c.T9 + c.T0;
            goto L_801B81B0;
        }
        c.T1 = c.T9 + c.T0;
        if (c.At == 0)
        {
            c.T1 = c.T8 + c.T0;
            goto L_801B81AC;
        }
        c.T1 = c.T8 + c.T0;
        c.T1 = c.T7 + c.T0;
        c.T7 = c.T7 + c.T0;
        goto L_801B81B4;
    L_801B81AC:
        c.T8 = c.T8 + c.T0;
        goto L_801B81B4;
    L_801B81B0:
        c.T9 = c.T9 + c.T0;
    L_801B81B4:
        c.T1 = c.T1 << 2;
        c.T1 = c.T1 & 1023;
        c.T1 = c.T4 | c.T1;
        c.T5 = c.T5 + 1;
        // After block 6, T5 returns to 1, so the six-block cycle repeats.
        c.At = c.T5 - 7;
        if (c.At != 0)
        {
            psm.WriteU16(c.A1, (ushort)c.T1);
        }
        else
        {
            psm.WriteU16(c.A1, (ushort)c.T1);
            c.T5 = c.T5 - 6;
        }
        goto L_801B83B4;
    L_801B8384:
        c.At = c.T0 ^ 511;
        if (c.At == 0)
        {
            c.A1 = c.A1 + 2;
            goto L_801B8764;
        }
        c.A1 = c.A1 + 2;
        // The plain field takes exactly 10 bits and is written under T4 without any running sum.
        c.V0 = c.V0 << 10;
        c.V1 = c.V1 + 10;
        c.At = c.V1 & 16;
        if (c.At == 0)
        {
            c.V1 = c.V1 & 15;
            goto L_801B83AC;
        }
        c.V1 = c.V1 & 15;
        c.T1 = psm.ReadU16(c.A0);
        c.A0 = c.A0 + 2;
        c.T1 = c.T1 << ((int)c.V1 & 31);
        c.V0 = c.V0 | c.T1;
    L_801B83AC:
        c.T0 = c.T4 | c.T0;
        psm.WriteU16(c.A1, (ushort)c.T0);
    L_801B83B4:
        c.At = c.A1 - c.T6;
        if ((int)c.At >= 0)
        {
            c.A1 = c.A1 + 2;
            goto L_801B8790;
        }
        c.A1 = c.A1 + 2;
    L_801B8780:
        Interrupts.Poll(c, m);
        // A zero first word marks a longer code: 8 bits are skipped and the next 9 bits index the
        // second table, whose entries add no extra values (T3 = 0).
        c.T0 = c.V0 >> 19;
        c.T0 = c.T0 << 3;
        c.T0 = c.T0 + c.A2;
        c.T1 = psm.ReadU32(c.T0);
        if (c.T1 != 0)
        {
            c.At = c.T1 & 255;
            goto L_801B83FC;
        }
        c.At = c.T1 & 255;
        c.V0 = c.V0 << 8;
        c.V1 = c.V1 + 8;
        c.At = c.V1 & 16;
        if (c.At == 0)
        {
            c.V1 = c.V1 & 15;
            goto L_801B83E4;
        }
        c.V1 = c.V1 & 15;
        c.T0 = psm.ReadU16(c.A0);
        c.A0 = c.A0 + 2;
        c.T0 = c.T0 << ((int)c.V1 & 31);
        c.V0 = c.V0 | c.T0;
    L_801B83E4:
        c.T0 = c.V0 >> 23;
        c.T0 = c.T0 << 2;
        c.T0 = c.T0 + c.A3;
        c.T1 = psm.ReadU32(c.T0);
        c.T3 = 0;
        c.At = c.T1 & 255;
        goto L_801B8438;
    L_801B83FC:
        c.T3 = psm.ReadU32(c.T0 + 4);
    L_801B8438:
        c.V0 = c.V0 << ((int)c.At & 31);
        c.V1 = c.V1 + c.At;
        c.At = c.V1 & 16;
        if (c.At == 0)
        {
            c.V1 = c.V1 & 15;
            goto L_801B8458;
        }
        c.V1 = c.V1 & 15;
        c.T0 = psm.ReadU16(c.A0);
        c.A0 = c.A0 + 2;
        c.T0 = c.T0 << ((int)c.V1 & 31);
        c.V0 = c.V0 | c.T0;
    L_801B8458:
        c.T1 = c.T1 >> 16;
        // 31775 is an escape that writes the next 16 raw bits instead of a table value. 65024 is
        // written and then a block start follows. Any other value is written, and a non-zero T3
        // adds up to two more, low half first, each tested the same way.
        c.At = c.T1 ^ 31775;
        if (c.At == 0)
        {
            c.At = c.T1 ^ 65024;
            goto L_801B8478;
        }
        c.At = c.T1 ^ 65024;
        if (c.At == 0)
        {
            psm.WriteU16(c.A1, (ushort)c.T1);
            goto L_801B8118;
        }
        psm.WriteU16(c.A1, (ushort)c.T1);
        if (c.T3 == 0)
        {
            c.A1 = c.A1 + 2;
            goto L_801B8780;
        }
        c.A1 = c.A1 + 2;
        c.T2 = c.T3 & 65535;
        c.At = c.T2 ^ 31775;
        if (c.At == 0)
        {
            c.At = c.T2 ^ 65024;
            goto L_801B8478;
        }
        c.At = c.T2 ^ 65024;
        if (c.At == 0)
        {
            psm.WriteU16(c.A1, (ushort)c.T2);
            goto L_801B8118;
        }
        psm.WriteU16(c.A1, (ushort)c.T2);
        c.T2 = c.T3 >> 16;
        if (c.T2 == 0)
        {
            c.A1 = c.A1 + 2;
            goto L_801B8780;
        }
        c.A1 = c.A1 + 2;
        c.At = c.T2 ^ 31775;
        if (c.At == 0)
        {
            c.At = c.T2 ^ 65024;
            goto L_801B8478;
        }
        c.At = c.T2 ^ 65024;
        if (c.At == 0)
        {
            psm.WriteU16(c.A1, (ushort)c.T2);
            goto L_801B8118;
        }
        psm.WriteU16(c.A1, (ushort)c.T2);
        c.A1 = c.A1 + 2;
        goto L_801B8780;
    L_801B8478:
        c.T0 = c.V0 >> 16;
        // Taking exactly 16 bits leaves V1 unchanged, so exactly one fresh halfword is loaded at
        // the same shift.
        psm.WriteU16(c.A1, (ushort)c.T0);
        c.A1 = c.A1 + 2;
        c.T0 = psm.ReadU16(c.A0);
        c.A0 = c.A0 + 2;
        c.V0 = c.V0 << 16;
        c.T0 = c.T0 << ((int)c.V1 & 31);
        c.V0 = c.V0 | c.T0;
        goto L_801B8780;
    // End of stream: fills with 65024 up to the header-derived end and returns 0 without saving
    // state. If the position is already at or past that end, nothing is written.
    L_801B8764:
        c.T0 = 2149384192;
        c.T0 = c.T0 - 3796;
        c.T1 = psm.ReadU32(c.T0);
        c.T0 = 65024;
    L_801B8778:
        Interrupts.Poll(c, m);
        c.At = c.A1 - c.T1;
        if ((int)c.At >= 0)
        {
            c.V0 = 0;
            return;
        }
        psm.WriteU16(c.A1, (ushort)c.T0);
        c.A1 = c.A1 + 2;
        goto L_801B8778;
    // Saves the nine state words in the order the resume path reads them back.
    L_801B8790:
        c.T0 = 2149384192;
        c.T0 = c.T0 - 3832;
        psm.WriteU32(c.T0, c.A0);
        psm.WriteU32(c.T0 + 4, c.A1);
        psm.WriteU32(c.T0 + 8, c.V0);
        psm.WriteU32(c.T0 + 12, c.V1);
        psm.WriteU32(c.T0 + 16, c.T4);
        psm.WriteU32(c.T0 + 20, c.T5);
        psm.WriteU32(c.T0 + 24, c.T7);
        psm.WriteU32(c.T0 + 28, c.T8);
        psm.WriteU32(c.T0 + 32, c.T9);
        c.V0 = 1;
        return;
    }
    /// <summary>
    /// Unpacks bytes read from the fixed address 2149384192 − 3788 into A0, then runs an XOR pass.
    /// A control byte below 240 copies that count plus one bytes, from the stream or from a set
    /// distance back in the output. Byte 240 clears the distance, and bytes 241 to 255 plus the
    /// next byte set a new one.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B8390(CpuContext c, IMemory m)
    {
        var psm = (PSMemory)m;
        c.V1 = 0;
        c.A3 = 2149384192;
        c.A3 = c.A3 - 3788;
        c.A2 = c.A0;
        c.T2 = 240;
        // T0 acts as −61695 under 32-bit wrap. Bytes 241, 0 give distance 1, and 255, 255 give
        // 3840, equal to T1, which ends unpacking.
        c.T0 = 4294901760;
        c.T0 = c.T0 | 3841;
        c.T1 = 3840;
    L_801B83EC:
        Interrupts.Poll(c, m);
        c.V0 = psm.ReadU8(c.A3);
        c.A1 = c.V0 & 255;
        c.V0 = (uint)(c.A1 < 240 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.A3 = c.A3 + 1;
            goto L_801B8418;
        }
        c.A3 = c.A3 + 1;
        // The distance persists across later control bytes until byte 240 or a new distance
        // replaces it.
        if (c.V1 == 0)
        {
            goto L_801B84E4;
        }
        if ((int)c.A1 < 0)
        {
            goto L_801B8458;
        }
    // The copy goes byte by byte, so a distance shorter than the run repeats fresh output;
    // distance 1 repeats one byte n + 1 times.
    L_801B84A8:
        Interrupts.Poll(c, m);
        c.V0 = c.A2 - c.V1;
        c.V0 = psm.ReadU8(c.V0);
        c.A1 = c.A1 - 1;
        psm.WriteU8(c.A2, (byte)c.V0);
        if ((int)c.A1 < 0)
        {
            goto L_801B84DC;
        }
        c.A2 = c.A2 + 1;
        goto L_801B84A8;
    L_801B84DC:
        c.A2 = c.A2 + 1;
        goto L_801B8458;
    L_801B84E4:
        if ((int)c.A1 < 0)
        {
            goto L_801B8458;
        }
    L_801B8508:
        Interrupts.Poll(c, m);
        c.V0 = psm.ReadU8(c.A3);
        c.A3 = c.A3 + 1;
        c.A1 = c.A1 - 1;
        psm.WriteU8(c.A2, (byte)c.V0);
        if ((int)c.A1 < 0)
        {
            goto L_801B8530;
        }
        c.A2 = c.A2 + 1;
        goto L_801B8508;
    L_801B8530:
        c.A2 = c.A2 + 1;
        goto L_801B8458;
    L_801B8418:
        if (c.A1 == c.T2)
        {
            c.V1 = 0;
            goto L_801B8458;
        }
        c.V1 = 0;
        c.V1 = psm.ReadU8(c.A3);
        c.A3 = c.A3 + 1;
        c.V0 = c.A1 << 8;
        c.V0 = c.V0 | c.V1;
        c.V1 = c.V0 + c.T0;
    L_801B8458:
        if (c.V1 == c.T1)
        {
            goto L_801B8540;
        }
        c.A1 = 4;
        goto L_801B83EC;
    L_801B8540:
        c.A1 = 4;
        // The XOR pass starts at A0 + 8. Each halfword is XORed with the already-updated one 8
        // bytes earlier, for 34812 halfwords (A1 runs from 5 to 34816), ending at A0 + 69630.
        c.A2 = 34815;
        c.A0 = c.A0 + 8;
    L_801B855C:
        Interrupts.Poll(c, m);
        c.V0 = psm.ReadU16(c.A0);
        c.V1 = psm.ReadU16(c.A0 - 8);
        c.A1 = c.A1 + 1;
        c.V0 = c.V0 ^ c.V1;
        psm.WriteU16(c.A0, (ushort)c.V0);
        c.V0 = (uint)((int)c.A2 < (int)c.A1 ? 1 : 0);
        if (c.V0 != 0)
        {
            goto L_801B85A8;
        }
        c.A0 = c.A0 + 2;
        goto L_801B855C;
    L_801B85A8:
        c.A0 = c.A0 + 2;
        return;
    }
    /// <summary>
    /// Forwards unchanged to LibCdStream.StSetRing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void StSetRing_main(CpuContext c, IMemory m) => LibCdStream.StSetRing(c, m);
    /// <summary>
    /// Forwards unchanged to LibCd.CdInit.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdInit_main(CpuContext c, IMemory m) => LibCd.CdInit(c, m);
    /// <summary>
    /// Returns V0 = 1 only when CD_init_main returns 0 and CD_initvol_main then also returns 0. A
    /// non-zero CD_init_main result returns 0 without calling CD_initvol_main.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B8540(CpuContext c, IMemory m)
    {
        var psm = (PSMemory)m;
        c.SP = c.SP - 24;
        psm.WriteU32(c.SP + 16, c.RA);
        c.RA = 2149287248;
        CD_init_main(c, m);
        if (c.V0 == 0)
        {
            goto L_801B8570;
        }
        c.V0 = 0;
        goto L_801B8578;
    L_801B8570:
        c.RA = 2149287264;
        CD_initvol_main(c, m);
        // Unsigned V0 < 1 holds only for 0, so any non-zero result maps to 0.
        c.V0 = (uint)(c.V0 < 1 ? 1 : 0);
    L_801B8578:
        c.RA = psm.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
    /// <summary>
    /// Calls func_801B7760 with the fixed pair A0 = 4026531840 | 3 and A1 = 32, inside its own
    /// 24-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B857C(CpuContext c, IMemory m)
    {
        var psm = (PSMemory)m;
        c.SP = c.SP - 24;
        psm.WriteU32(c.SP + 16, c.RA);
        c.A0 = 4026531840;
        c.A0 = c.A0 | 3;
        c.A1 = 32;
        c.RA = 2149287316;
        func_801B7760(c, m);
        c.RA = psm.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
}
