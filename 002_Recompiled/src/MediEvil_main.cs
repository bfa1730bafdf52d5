/*
 * Startup and display setup for the program, written as methods that act on the register fields of
 * a CpuContext and on memory through PSMemory. Each method lowers ctx.SP to make a stack frame,
 * saves RA and any S registers it uses, and restores them before returning. Arguments go in A0–A3
 * and results come back in V0. func_801B0000 runs the startup sequence and calls func_801B0434,
 * which builds two display and drawing records with func_801B012C, swaps between them with
 * func_801B0334, and polls the func_801B04BC state machine until it reports done. Shared flags sit
 * in the GP-relative words at +4, +8, +12, +28, +32, +36 and +40.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_main
{
    /// <summary>
    /// Startup sequence, run once. It calls the setup routines in a fixed order, fills a 256-byte
    /// bit-reverse table, runs the display and load sequence in func_801B0434 between two
    /// func_801B5CA0 calls, and then finishes with further setup calls. A fixed value is loaded
    /// into ctx.RA before each call, and the saved RA is reloaded at the end, so ctx.RA leaves the
    /// method as it came in.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B0000(CpuContext ctx, IMemory mem)
    {
        PSMemory ram = (PSMemory)mem;
        ctx.SP = ((ctx.SP) - (24u));
        ram.WriteU32(((ctx.SP) + (16u)), ctx.RA);
        ctx.RA = 2149253136u;
        func_801B5D78(ctx, mem);
        ctx.A0 = 0u;
        ctx.RA = 2149253144u;
        ResetGraph_main(ctx, mem);
        ctx.A0 = 0u;
        ctx.RA = 2149253152u;
        SetGraphDebug_main(ctx, mem);
        ctx.RA = 2149253160u;
        func_801B5150(ctx, mem);
        ctx.RA = 2149253168u;
        func_801B03AC(ctx, mem);
        ctx.RA = 2149253176u;
        func_801B6A80(ctx, mem);
        ctx.A0 = 0u;
        ctx.RA = 2149253184u;
        func_801B77A0(ctx, mem);
        ctx.RA = 2149253192u;
        func_801B1AC8(ctx, mem);
        // A0 ends up as base + 1344 and A1 as that address + 34, giving two addresses 34 bytes
        // apart for func_801BF340.
        ctx.A0 = 2149384192u;
        ctx.A0 = ((ctx.A0) + (1344u));
        ctx.A1 = ((ctx.A0) + (34u));
        ctx.RA = 2149253208u;
        func_801BF340(ctx, mem);
        ctx.RA = 2149253216u;
        func_801BE2A0(ctx, mem);
        ctx.RA = 2149253224u;
        CdInit_main(ctx, mem);
        ctx.A2 = 0u;
        ctx.V0 = 2149318656u;
        ctx.A3 = ((ctx.V0) + (2716u));
        ctx.A1 = ctx.A2;
        while (true)
        {
            Interrupts.Poll(ctx, mem);
            // The inner loop runs 8 times: A0 counts 7 down to 0 and exits when it falls below
            // zero. Each pass shifts the low bit of A1 into the bottom of V1, so V1 ends as A2
            // with its bits reversed. For example, A2 = 6 (00000110) gives V1 = 96 (01100000), and
            // A2 = 1 gives 128.
            ctx.V1 = 0u;
            ctx.A0 = 7u;
            while (true)
            {
                Interrupts.Poll(ctx, mem);
                ctx.V0 = ((ctx.A1) & (1u));
                if (ctx.V0 == 0u)
                {
                    ctx.V1 = ((ctx.V1) << (1));
                }
                else
                {
                    ctx.V1 = ((ctx.V1) << (1));
                    ctx.V1 = ((ctx.V1) | (1u));
                }
                ctx.A0 = ((ctx.A0) - (1u));
                if ((int)(ctx.A0) < 0)
                {
                    break;
                }
                ctx.A1 = (uint)(((int)(ctx.A1)) >> (1));
            }
            ctx.A1 = (uint)(((int)(ctx.A1)) >> (1));
            ctx.V0 = ((ctx.A2) + (ctx.A3));
            // Stores the reversed byte at table[A2]. The loop stops once A2 reaches 256, so
            // exactly 256 entries are written.
            ram.WriteU8(ctx.V0, (byte)ctx.V1);
            ctx.A2 = ((ctx.A2) + (1u));
            ctx.V0 = (uint)((((int)(ctx.A2)) < (256)) ? 1 : 0);
            if (ctx.V0 == 0u)
            {
                break;
            }
            ctx.A1 = ctx.A2;
        }
        ctx.A1 = ctx.A2;
        ctx.A0 = 528482304u;
        ctx.A0 = ((ctx.A0) | (1004u));
        ctx.RA = 2149253312u;
        func_801B5CA0(ctx, mem);
        // The value returned by func_801B5CA0 is kept at GP+36 so that the same value can be
        // passed back in A0 to the second func_801B5CA0 call after func_801B0434 returns.
        ram.WriteU32(((ctx.GP) + (36u)), ctx.V0);
        ctx.RA = 2149253324u;
        func_801B0434(ctx, mem);
        ctx.A0 = ram.ReadU32(((ctx.GP) + (36u)));
        ctx.RA = 2149253336u;
        func_801B5CA0(ctx, mem);
        ctx.RA = 2149253344u;
        func_801BE2C0(ctx, mem);
        ctx.A0 = 0u;
        ctx.RA = 2149253352u;
        VSync_main(ctx, mem);
        ctx.RA = 2149253360u;
        func_801B5244(ctx, mem);
        ctx.RA = 2149253368u;
        func_801B6A80(ctx, mem);
        ctx.A0 = 3u;
        ctx.RA = 2149253376u;
        ResetGraph_main(ctx, mem);
        ctx.RA = 2149253384u;
        func_801B5C10(ctx, mem);
        ctx.A1 = 1u;
        // A0 becomes the pointer stored at GP plus 16. func_801B04BC also reads this pointer, at
        // its offset 24, during its second stage.
        ctx.A0 = ram.ReadU32(ctx.GP);
        ctx.A2 = 0u;
        ctx.A0 = ((ctx.A0) + (16u));
        ctx.RA = 2149253404u;
        func_801B5C00(ctx, mem);
        ctx.RA = ram.ReadU32(((ctx.SP) + (16u)));
        // V0 is set to 0 as this method's result.
        ctx.V0 = 0u;
        ctx.SP = ((ctx.SP) + (24u));
    }

    /// <summary>
    /// Fills both display records and both drawing records from one 16-byte entry of a layout table
    /// selected by A0. S0 = A0 picks the entry, S1 points at it, S3 points at the two 20-byte
    /// records, and S2 points at the two 92-byte records. The entry holds halfwords at offsets 0,
    /// 2, 4, 6, 8 and 10 and a word at offset 12. At the end the word at GP+32 is cleared, so the
    /// next func_801B0334 call switches to buffer index 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B012C(CpuContext ctx, IMemory mem)
    {
        PSMemory ram = (PSMemory)mem;
        ctx.SP = ((ctx.SP) - (48u));
        ram.WriteU32(((ctx.SP) + (24u)), ctx.S0);
        ctx.S0 = ctx.A0;
        ctx.A0 = 0u;
        ram.WriteU32(((ctx.SP) + (40u)), ctx.RA);
        ram.WriteU32(((ctx.SP) + (36u)), ctx.S3);
        ram.WriteU32(((ctx.SP) + (32u)), ctx.S2);
        ram.WriteU32(((ctx.SP) + (28u)), ctx.S1);
        ctx.RA = 2149253456u;
        DrawSync_main(ctx, mem);
        // Entries are 16 bytes long, so entry = table + A0*16. For example, A0 = 1 selects table +
        // 16.
        ctx.V1 = ((ctx.S0) << (4));
        ctx.V0 = 2149318656u;
        ctx.V0 = ((ctx.V0) + (2648u));
        ctx.S1 = ((ctx.V1) + (ctx.V0));
        ctx.A0 = ram.ReadU32(((ctx.S1) + (12u)));
        ctx.RA = 2149253484u;
        func_801B5BD0(ctx, mem);
        ctx.V0 = 2149384192u;
        ctx.S3 = ((ctx.V0) + (1600u));
        // The first 20-byte record is built from entry[4], entry[6] and entry[0]. Entry[2] is
        // passed in the stack word at SP+16, not in a register. The second record, at S3+20, uses
        // entry[8] and entry[10] instead.
        ctx.A1 = ram.ReadU16(((ctx.S1) + (4u)));
        ctx.A2 = ram.ReadU16(((ctx.S1) + (6u)));
        ctx.A3 = ram.ReadU16(ctx.S1);
        ctx.V0 = ram.ReadU16(((ctx.S1) + (2u)));
        ctx.A0 = ctx.S3;
        ram.WriteU32(((ctx.SP) + (16u)), ctx.V0);
        ctx.RA = 2149253520u;
        func_801B1E94(ctx, mem);
        ctx.A1 = ram.ReadU16(((ctx.S1) + (8u)));
        ctx.A2 = ram.ReadU16(((ctx.S1) + (10u)));
        ctx.A3 = ram.ReadU16(ctx.S1);
        ctx.V0 = ram.ReadU16(((ctx.S1) + (2u)));
        ctx.A0 = ((ctx.S3) + (20u));
        ram.WriteU32(((ctx.SP) + (16u)), ctx.V0);
        ctx.RA = 2149253548u;
        func_801B1E94(ctx, mem);
        ctx.V0 = 1u;
        ram.WriteU8(((ctx.S3) + (37u)), (byte)ctx.V0);
        ram.WriteU8(((ctx.S3) + (17u)), (byte)ctx.V0);
        ctx.V0 = 2149384192u;
        ctx.S2 = ((ctx.V0) + (1416u));
        ctx.A0 = ctx.S2;
        // The 92-byte records take a width of entry[0]*3/2, worked out as (w<<1 + w)>>1. For
        // example, entry[0] = 320 gives 960>>1 = 480. The second record, at S2+92, swaps in
        // entry[4] and entry[6].
        ctx.A1 = ram.ReadU16(((ctx.S1) + (8u)));
        ctx.V0 = ram.ReadU16(ctx.S1);
        ctx.A2 = ram.ReadU16(((ctx.S1) + (10u)));
        ctx.A3 = ((ctx.V0) << (1));
        ctx.A3 = ((ctx.A3) + (ctx.V0));
        ctx.V0 = ram.ReadU16(((ctx.S1) + (2u)));
        ctx.A3 = ((ctx.A3) >> (1));
        ram.WriteU32(((ctx.SP) + (16u)), ctx.V0);
        ctx.RA = 2149253608u;
        func_801B1DE0(ctx, mem);
        ctx.A0 = ((ctx.S2) + (92u));
        ctx.A1 = ram.ReadU16(((ctx.S1) + (4u)));
        ctx.V0 = ram.ReadU16(ctx.S1);
        ctx.A2 = ram.ReadU16(((ctx.S1) + (6u)));
        ctx.A3 = ((ctx.V0) << (1));
        ctx.A3 = ((ctx.A3) + (ctx.V0));
        ctx.V0 = ram.ReadU16(((ctx.S1) + (2u)));
        ctx.A3 = ((ctx.A3) >> (1));
        ram.WriteU32(((ctx.SP) + (16u)), ctx.V0);
        ctx.RA = 2149253648u;
        func_801B1DE0(ctx, mem);
        // Writes two 8-byte rectangles at base+1328 and base+1336. Each holds x, y, width*3/2 and
        // entry[2]. The first uses entry[4] and entry[6], the second entry[8] and entry[10], so
        // the two rectangles pair up with the two buffers.
        ctx.V0 = ram.ReadU16(((ctx.S1) + (4u)));
        ctx.V1 = 2149384192u;
        ram.WriteU16(((ctx.V1) + (1328u)), (ushort)ctx.V0);
        ctx.V0 = ram.ReadU16(((ctx.S1) + (6u)));
        ctx.V1 = ((ctx.V1) + (1328u));
        ram.WriteU16(((ctx.V1) + (2u)), (ushort)ctx.V0);
        ctx.A0 = ram.ReadU16(ctx.S1);
        ctx.V0 = ((ctx.A0) << (1));
        ctx.V0 = ((ctx.V0) + (ctx.A0));
        ctx.V0 = (uint)(((int)(ctx.V0)) >> (1));
        ram.WriteU16(((ctx.V1) + (4u)), (ushort)ctx.V0);
        ctx.V0 = ram.ReadU16(((ctx.S1) + (2u)));
        ram.WriteU16(((ctx.V1) + (6u)), (ushort)ctx.V0);
        ctx.V0 = ram.ReadU16(((ctx.S1) + (8u)));
        ram.WriteU16(((ctx.V1) + (8u)), (ushort)ctx.V0);
        ctx.V0 = ram.ReadU16(((ctx.S1) + (10u)));
        ctx.V1 = ((ctx.V1) + (8u));
        ram.WriteU16(((ctx.V1) + (2u)), (ushort)ctx.V0);
        ctx.A0 = ram.ReadU16(ctx.S1);
        ctx.V0 = ((ctx.A0) << (1));
        ctx.V0 = ((ctx.V0) + (ctx.A0));
        ctx.V0 = (uint)(((int)(ctx.V0)) >> (1));
        ram.WriteU16(((ctx.V1) + (4u)), (ushort)ctx.V0);
        ctx.V0 = ram.ReadU16(((ctx.S1) + (2u)));
        ram.WriteU16(((ctx.V1) + (6u)), (ushort)ctx.V0);
        ctx.V0 = 1u;
        if ((ctx.S0) == (ctx.V0))
        {
            ram.WriteU8(((ctx.S2) + (24u)), (byte)ctx.V0);
            ram.WriteU8(((ctx.S2) + (116u)), (byte)ctx.V0);
        }
        else
        {
            ram.WriteU8(((ctx.S2) + (24u)), 0);
            ram.WriteU8(((ctx.S2) + (116u)), 0);
            ram.WriteU8(((ctx.S2) + (23u)), 0);
            ram.WriteU8(((ctx.S2) + (115u)), 0);
            ram.WriteU8(((ctx.S3) + (16u)), (byte)ctx.V0);
            ram.WriteU8(((ctx.S3) + (36u)), (byte)ctx.V0);
        }
        ctx.V0 = ram.ReadU32(((ctx.S1) + (12u)));
        // If the entry's word at +12 is zero, halfwords 8 and 10 of both display records are
        // cleared. Otherwise they become 0 and 16, and halfword 14 becomes 256. In the zero case
        // halfword 14 keeps whatever func_801B1E94 wrote.
        if (ctx.V0 == 0u)
        {
            ctx.V0 = 2149384192u;
            ctx.V0 = ((ctx.V0) + (1600u));
            ram.WriteU16(((ctx.V0) + (8u)), 0);
            ram.WriteU16(((ctx.V0) + (28u)), 0);
            ram.WriteU16(((ctx.V0) + (10u)), 0);
            ram.WriteU16(((ctx.V0) + (30u)), 0);
        }
        else
        {
            ctx.V0 = 2149384192u;
            ctx.V0 = ((ctx.V0) + (1600u));
            ctx.V1 = 16u;
            ram.WriteU16(((ctx.V0) + (10u)), (ushort)ctx.V1);
            ram.WriteU16(((ctx.V0) + (30u)), (ushort)ctx.V1);
            ctx.V1 = 256u;
            ram.WriteU16(((ctx.V0) + (8u)), 0);
            ram.WriteU16(((ctx.V0) + (28u)), 0);
            ram.WriteU16(((ctx.V0) + (14u)), (ushort)ctx.V1);
            ram.WriteU16(((ctx.V0) + (34u)), (ushort)ctx.V1);
        }
        ctx.A0 = 0u;
        ctx.RA = 2149253900u;
        VSync_main(ctx, mem);
        ctx.A0 = 1u;
        ctx.RA = 2149253908u;
        SetDispMask_main(ctx, mem);
        ctx.RA = ram.ReadU32(((ctx.SP) + (40u)));
        ctx.S3 = ram.ReadU32(((ctx.SP) + (36u)));
        ctx.S2 = ram.ReadU32(((ctx.SP) + (32u)));
        ctx.S1 = ram.ReadU32(((ctx.SP) + (28u)));
        ctx.S0 = ram.ReadU32(((ctx.SP) + (24u)));
        // Resets the buffer index after the S registers are restored.
        ram.WriteU32(((ctx.GP) + (32u)), 0u);
        ctx.SP = ((ctx.SP) + (48u));
    }

    /// <summary>
    /// Swaps the display buffers after waiting on DrawSync(0) and VSync(0). It flips the index at
    /// GP+32 between 0 and 1 and stores the new value back. It then passes the drawing record at
    /// base+1416 + 92*index to PutDrawEnv_main, and the display record at base+1600 + 20*index to
    /// PutDispEnv_main. For example, index 0 flips to 1, which selects offsets 1508 and 1620.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B0334(CpuContext ctx, IMemory mem)
    {
        PSMemory ram = (PSMemory)mem;
        ctx.SP = ((ctx.SP) - (24u));
        ram.WriteU32(((ctx.SP) + (16u)), ctx.RA);
        ctx.A0 = 0u;
        ctx.RA = 2149253956u;
        DrawSync_main(ctx, mem);
        ctx.A0 = 0u;
        ctx.RA = 2149253964u;
        VSync_main(ctx, mem);
        ctx.V0 = 2149384192u;
        ctx.V1 = ram.ReadU32(((ctx.GP) + (32u)));
        ctx.V0 = ((ctx.V0) + (1416u));
        ctx.V1 = ((ctx.V1) ^ (1u));
        // Computes ((i*3)<<3 − i)<<2 = (24i − i)*4 = 92*i, which is the stride of the 92-byte
        // records filled by func_801B012C.
        ctx.A0 = ((ctx.V1) << (1));
        ctx.A0 = ((ctx.A0) + (ctx.V1));
        ctx.A0 = ((ctx.A0) << (3));
        ctx.A0 = ((ctx.A0) - (ctx.V1));
        ctx.A0 = ((ctx.A0) << (2));
        ram.WriteU32(((ctx.GP) + (32u)), ctx.V1);
        ctx.A0 = ((ctx.A0) + (ctx.V0));
        ctx.RA = 2149254012u;
        PutDrawEnv_main(ctx, mem);
        ctx.A0 = 2149384192u;
        ctx.V1 = ram.ReadU32(((ctx.GP) + (32u)));
        ctx.A0 = ((ctx.A0) + (1600u));
        // Computes ((i<<2) + i)<<2 = 20*i, which is the stride of the 20-byte display records.
        ctx.V0 = ((ctx.V1) << (2));
        ctx.V0 = ((ctx.V0) + (ctx.V1));
        ctx.V0 = ((ctx.V0) << (2));
        ctx.A0 = ((ctx.V0) + (ctx.A0));
        ctx.RA = 2149254044u;
        PutDispEnv_main(ctx, mem);
        ctx.RA = ram.ReadU32(((ctx.SP) + (16u)));
        ctx.SP = ((ctx.SP) + (24u));
    }

    /// <summary>
    /// Clears two regions by passing a rectangle built on the stack at SP+16 to ClearImage_main.
    /// Both rectangles have x 0, width 1024 and height 300. The first has y 0 and the second y 256.
    /// The method waits on DrawSync(0) after each clear. S0 and S1 hold the size constants across
    /// the calls, which is why they are saved and restored.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B03AC(CpuContext ctx, IMemory mem)
    {
        PSMemory ram = (PSMemory)mem;
        ctx.SP = ((ctx.SP) - (40u));
        ctx.A0 = ((ctx.SP) + (16u));
        ctx.A1 = 0u;
        ctx.A2 = ctx.A1;
        ctx.A3 = ctx.A1;
        ram.WriteU32(((ctx.SP) + (28u)), ctx.S1);
        ctx.S1 = 1024u;
        ram.WriteU32(((ctx.SP) + (24u)), ctx.S0);
        ctx.S0 = 300u;
        ram.WriteU32(((ctx.SP) + (32u)), ctx.RA);
        ram.WriteU16(((ctx.SP) + (16u)), 0);
        ram.WriteU16(((ctx.SP) + (18u)), 0);
        ram.WriteU16(((ctx.SP) + (20u)), (ushort)ctx.S1);
        ram.WriteU16(((ctx.SP) + (22u)), (ushort)ctx.S0);
        ctx.RA = 2149254120u;
        ClearImage_main(ctx, mem);
        ctx.A0 = 0u;
        ctx.RA = 2149254128u;
        DrawSync_main(ctx, mem);
        ctx.A0 = ((ctx.SP) + (16u));
        ctx.A1 = 0u;
        ctx.A2 = ctx.A1;
        ctx.A3 = ctx.A1;
        ctx.V0 = 256u;
        ram.WriteU16(((ctx.SP) + (16u)), 0);
        ram.WriteU16(((ctx.SP) + (18u)), (ushort)ctx.V0);
        ram.WriteU16(((ctx.SP) + (20u)), (ushort)ctx.S1);
        ram.WriteU16(((ctx.SP) + (22u)), (ushort)ctx.S0);
        ctx.RA = 2149254168u;
        ClearImage_main(ctx, mem);
        ctx.A0 = 0u;
        ctx.RA = 2149254176u;
        DrawSync_main(ctx, mem);
        ctx.RA = ram.ReadU32(((ctx.SP) + (32u)));
        ctx.S1 = ram.ReadU32(((ctx.SP) + (28u)));
        ctx.S0 = ram.ReadU32(((ctx.SP) + (24u)));
        ctx.SP = ((ctx.SP) + (40u));
    }

    /// <summary>
    /// Display and load sequence. It sets up the layout with mode 1 and then calls func_801B0968.
    /// It masks the display, clears both regions, and sets up again with mode 0. Two func_801B0334
    /// calls follow: the first shows buffer 1 and the second buffer 0, because func_801B012C left
    /// the index at 0. After func_801B0644 and a VSync, the display mask is set to 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B0434(CpuContext ctx, IMemory mem)
    {
        PSMemory ram = (PSMemory)mem;
        ctx.SP = ((ctx.SP) - (24u));
        ram.WriteU32(((ctx.SP) + (16u)), ctx.RA);
        ctx.A0 = 1u;
        ctx.RA = 2149254212u;
        func_801B012C(ctx, mem);
        ctx.A0 = 1u;
        ctx.RA = 2149254220u;
        func_801B0968(ctx, mem);
        ctx.A0 = 0u;
        ctx.RA = 2149254228u;
        VSync_main(ctx, mem);
        ctx.A0 = 0u;
        ctx.RA = 2149254236u;
        SetDispMask_main(ctx, mem);
        ctx.RA = 2149254244u;
        func_801B03AC(ctx, mem);
        ctx.A0 = 0u;
        ctx.RA = 2149254252u;
        func_801B012C(ctx, mem);
        ctx.RA = 2149254260u;
        func_801B0334(ctx, mem);
        ctx.RA = 2149254268u;
        func_801B0334(ctx, mem);
        ctx.A0 = 0u;
        ctx.RA = 2149254276u;
        SetDispMask_main(ctx, mem);
        ctx.RA = 2149254284u;
        func_801B0644(ctx, mem);
        ctx.A0 = 0u;
        ctx.RA = 2149254292u;
        VSync_main(ctx, mem);
        ctx.A0 = 1u;
        ctx.RA = 2149254300u;
        SetDispMask_main(ctx, mem);
        // Polls interrupts and calls func_801B04BC until it returns a nonzero value in V0. No
        // retry limit is kept here, so the loop continues for as long as func_801B04BC keeps
        // returning 0.
        do
        {
            Interrupts.Poll(ctx, mem);
            ctx.RA = 2149254308u;
            func_801B04BC(ctx, mem);
        } while (ctx.V0 == 0u);
        ctx.RA = ram.ReadU32(((ctx.SP) + (16u)));
        ctx.SP = ((ctx.SP) + (24u));
    }

    /// <summary>
    /// Non-blocking two-stage state machine, run once per call. GP+4 is the stage (0 or 1), GP+8 is
    /// the busy flag, and GP+12 is the done flag, which is returned in V0. When not busy, it starts
    /// the current stage through func_801BBC60 and sets busy if that call returns nonzero. When
    /// busy, it checks CdReadSync_main and records the result at GP+28. The method returns 1
    /// straight away once done is set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B04BC(CpuContext ctx, IMemory mem)
    {
        PSMemory ram = (PSMemory)mem;
        ctx.V0 = ram.ReadU32(((ctx.GP) + (12u)));
        ctx.SP = ((ctx.SP) - (24u));
        ram.WriteU32(((ctx.SP) + (16u)), ctx.S0);
        ctx.S0 = 1u;
        ram.WriteU32(((ctx.SP) + (20u)), ctx.RA);
        if (ctx.V0 == ctx.S0)
        {
            ctx.V0 = ctx.S0;
        }
        else
        {
            ctx.V0 = ram.ReadU32(((ctx.GP) + (8u)));
            if (ctx.V0 == 0u)
            {
                // Stage 0 passes base2 − 176, base2+1640 and 2048. Stage 1 passes 0, the word at
                // offset 24 of the pointer stored at GP, and 0. Any other stage value starts
                // nothing, so the call only returns the done flag.
                ctx.A0 = 1u;
                ctx.V0 = ram.ReadU32(((ctx.GP) + (4u)));
                bool startRead = true;
                if (ctx.V0 == 0u)
                {
                    ctx.A0 = 2149318656u;
                    ctx.A0 = ((ctx.A0) - (176u));
                    ctx.A1 = 2149384192u;
                    ctx.A1 = ((ctx.A1) + (1640u));
                    ctx.A2 = 2048u;
                }
                else
                {
                    ctx.A0 = 0u;
                    if (ctx.V0 == ctx.S0)
                    {
                        ctx.V0 = ram.ReadU32(ctx.GP);
                        ctx.A1 = ram.ReadU32(((ctx.V0) + (24u)));
                        ctx.A2 = ctx.A0;
                    }
                    else
                    {
                        startRead = false;
                    }
                }
                if (startRead)
                {
                    ctx.RA = 2149254448u;
                    func_801BBC60(ctx, mem);
                    if (ctx.V0 != 0u)
                    {
                        ram.WriteU32(((ctx.GP) + (8u)), ctx.S0);
                    }
                }
            }
            else
            {
                ctx.A0 = 1u;
                ctx.A1 = 0u;
                ctx.RA = 2149254476u;
                CdReadSync_main(ctx, mem);
                // For either stage, a result of −1 clears busy so the same stage starts again on
                // the next call. A result of 0 clears busy and moves on: stage 0 moves to stage 1,
                // and stage 1 sets done, since A0 equals S0, which is 1. Any other result leaves
                // busy set, so the next call checks again.
                ctx.A0 = ram.ReadU32(((ctx.GP) + (4u)));
                ctx.V1 = ctx.V0;
                ram.WriteU32(((ctx.GP) + (28u)), ctx.V1);
                ctx.V0 = uint.MaxValue;
                if (ctx.A0 == 0u)
                {
                    if ((ctx.V1) == (ctx.V0))
                    {
                        ram.WriteU32(((ctx.GP) + (8u)), 0u);
                    }
                    else if ((ctx.V1) == 0u)
                    {
                        ram.WriteU32(((ctx.GP) + (8u)), 0u);
                        ram.WriteU32(((ctx.GP) + (4u)), ctx.S0);
                    }
                }
                else if ((ctx.A0) == (ctx.S0))
                {
                    if ((ctx.V1) == (ctx.V0))
                    {
                        ram.WriteU32(((ctx.GP) + (8u)), 0u);
                    }
                    else if ((ctx.V1) == 0u)
                    {
                        ram.WriteU32(((ctx.GP) + (8u)), 0u);
                        ram.WriteU32(((ctx.GP) + (12u)), ctx.A0);
                    }
                }
            }
            ctx.V0 = ram.ReadU32(((ctx.GP) + (12u)));
        }
        ctx.RA = ram.ReadU32(((ctx.SP) + (20u)));
        ctx.S0 = ram.ReadU32(((ctx.SP) + (16u)));
        ctx.SP = ((ctx.SP) + (24u));
    }

    /// <summary>
    /// Queries status through CdControl_main, with command 1 and the result bytes written to SP+16.
    /// If bit 16 of the first result byte is set, it calls func_801BB9D0(1), then polls
    /// func_801BB9D0(0) until it returns 2, and returns 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B05C0(CpuContext ctx, IMemory mem)
    {
        PSMemory ram = (PSMemory)mem;
        ctx.SP = ((ctx.SP) - (32u));
        ctx.A0 = 1u;
        ctx.A1 = 0u;
        ctx.A2 = ((ctx.SP) + (16u));
        ram.WriteU32(((ctx.SP) + (28u)), ctx.RA);
        ram.WriteU32(((ctx.SP) + (24u)), ctx.S0);
        ctx.RA = 2149254620u;
        CdControl_main(ctx, mem);
        ctx.V0 = ram.ReadU8(((ctx.SP) + (16u)));
        ctx.V0 = ((ctx.V0) & (16u));
        if (ctx.V0 != 0u)
        {
            ctx.A0 = 1u;
            ctx.RA = 2149254648u;
            func_801BB9D0(ctx, mem);
            ctx.S0 = 2u;
            while (true)
            {
                Interrupts.Poll(ctx, mem);
                ctx.A0 = 0u;
                ctx.RA = 2149254660u;
                func_801BB9D0(ctx, mem);
                if ((ctx.V0) == (ctx.S0))
                {
                    break;
                }
                ctx.V0 = 1u;
            }
            ctx.V0 = 1u;
        }
        else
        {
            // When bit 16 is clear, the counter at GP+40 is incremented, and the method returns 1
            // while the new count is below 6 and 0 after that. For example, a count of 4 becomes 5
            // and returns 1, while 5 becomes 6 and returns 0. This method never resets the
            // counter.
            ctx.V1 = ram.ReadU32(((ctx.GP) + (40u)));
            ctx.V1 = ((ctx.V1) + (1u));
            ram.WriteU32(((ctx.GP) + (40u)), ctx.V1);
            ctx.V1 = (uint)(((ctx.V1) < (6u)) ? 1 : 0);
            ctx.V0 = 0u;
            if ((ctx.V1) != 0u)
            {
                ctx.V0 = 1u;
            }
        }
        ctx.RA = ram.ReadU32(((ctx.SP) + (28u)));
        ctx.S0 = ram.ReadU32(((ctx.SP) + (24u)));
        ctx.SP = ((ctx.SP) + (32u));
    }
}
