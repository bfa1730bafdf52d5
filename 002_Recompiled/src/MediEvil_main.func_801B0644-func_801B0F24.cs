/*
 * Moves image data into the PlayStation frame buffer, first from four fixed sources and then frame
 * by frame from a CD streaming ring. func_801B0644 runs one prepare-and-upload pass per quadrant
 * of a 960×480 frame-buffer region. Each pass feeds a fixed source through func_801B8040,
 * func_801B7AE4 and func_801B7B60, then uploads the result with LoadImage as twenty 24×240 strips.
 * func_801B0968 picks a table entry and fills a block of rectangle halfwords and flags at
 * work+360448+16896, where work is the base at GP+60. It then sets up a ring at work and repeats a
 * per-frame pass until the stop flag at +16952 becomes nonzero; each pass draws its next ring
 * frame through func_801B0F24. func_801B0F24 reads GP+60 and the flag block, so it must run only
 * after func_801B0968 has set them up.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static ZalriVel.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class MediEvil_main
    {
        /// <summary>
        /// Fills the 960×480 region in four 480×240 quadrants in this order: top-left, top-right,
        /// bottom-left, bottom-right. Each quadrant runs func_801B8040, func_801B7AE4,
        /// func_801B7B60 and func_801B7BBC(0) on its own source address, then uploads from
        /// base+360448. Here base is the pointer word at 2149384192+1296, read again from memory
        /// before every call that needs it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B0644(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // Saves S0, S1 and RA in a 40-byte frame. S0 becomes 131072|4096 = 135168 and S1
            // becomes 327680|32768 = 360448, the two offsets from base that every quadrant uses.
            // A1 = base+135168 and A2 = base+65536 go to func_801B8040 with the quadrant's source
            // in A0.
            c.SP = c.SP - 40u; a.WriteU32(c.SP + 24u, c.S0); c.S0 = 131072u; c.S0 = c.S0 | 4096u; c.A0 = 2149318656u; c.A0 = c.A0 + 2972u; a.WriteU32(c.SP + 28u, c.S1); c.S1 = 327680u; c.S1 = c.S1 | 32768u; c.V0 = 2149384192u; c.V0 = a.ReadU32(c.V0 + 1296u); c.A2 = 65536u; a.WriteU32(c.SP + 32u, c.RA);
            c.A1 = c.V0 + c.S0;
            c.A2 = c.V0 + c.A2;
            c.RA = 2149254788u;
            func_801B8040(c, m);
            c.A0 = 2149384192u;
            c.A0 = a.ReadU32(c.A0 + 1296u);
            c.A1 = 3u;
            c.A0 = c.A0 + c.S0;
            c.RA = 2149254808u;
            // Works on the buffer func_801B8040 just filled at base+135168, with 3 as the second
            // argument; the per-frame pass in func_801B0968 calls it the same way.
            func_801B7AE4(c, m);
            c.A0 = 2149384192u;
            c.A0 = a.ReadU32(c.A0 + 1296u);
            c.A1 = 57600u;
            c.A0 = c.A0 + c.S1;
            c.RA = 2149254828u;
            // The destination is base+360448, the same address the strip uploads below read from.
            func_801B7B60(c, m);
            c.A0 = 0u;
            c.RA = 2149254836u;
            func_801B7BBC(c, m);
            c.V1 = 2149384192u;
            c.V1 = a.ReadU32(c.V1 + 1296u);
            // Builds the LoadImage rectangle on the stack: x at SP+16, y at SP+18, width 24 at
            // SP+20, height 240 at SP+22, with x and y both starting at 0.
            c.V0 = 24u;
            a.WriteU16(c.SP + 20u, (ushort)c.V0);
            c.V0 = 240u;
            a.WriteU16(c.SP + 16u, (ushort)0);
            a.WriteU16(c.SP + 18u, (ushort)0);
            a.WriteU16(c.SP + 22u, (ushort)c.V0);
            // S0 is the upload source pointer, stepped through base+360448 one strip at a time.
            c.S0 = c.V1 + c.S1;
            while (true)
            {
                Poll(c, m);
                c.A0 = c.SP + 16u;
                c.A1 = c.S0;
                c.RA = 2149254884u;
                // LoadImage counts width in 16-bit pixels, so one 24×240 strip is 24×240×2 = 11520
                // bytes, the step added to S0 below.
                LoadImage_main(c, m);
                c.A0 = 0u;
                c.RA = 2149254892u;
                // DrawSync(0) waits for the transfer to finish before the rectangle and the source
                // pointer change for the next strip.
                DrawSync_main(c, m);
                c.V0 = a.ReadU16(c.SP + 16u);
                // Adds 24 to x and sign-extends it as a 16-bit value. The loop stops once x
                // reaches 480, so x takes 0, 24, …, 456: twenty strips, or 480 columns and 230400
                // bytes.
                c.V0 = c.V0 + 24u; a.WriteU16(c.SP + 16u, (ushort)c.V0); c.V0 = c.V0 << 16; c.V0 = (uint)((int)c.V0 >> 16); c.V0 = (uint)((int)c.V0 < 480 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                c.S0 = c.S0 + 11520u;
            }
            c.S0 = c.S0 + 11520u;
            c.S0 = 131072u;
            c.S0 = c.S0 | 4096u;
            c.A0 = 2149318656u;
            // Second quadrant: the same sequence run on a different fixed source.
            c.A0 = c.A0 + 16420u;
            c.S1 = 327680u;
            c.S1 = c.S1 | 32768u;
            c.V0 = 2149384192u;
            c.V0 = a.ReadU32(c.V0 + 1296u);
            c.A2 = 65536u;
            c.A1 = c.V0 + c.S0;
            c.A2 = c.V0 + c.A2;
            c.RA = 2149254976u;
            func_801B8040(c, m);
            c.A0 = 2149384192u;
            c.A0 = a.ReadU32(c.A0 + 1296u);
            c.A1 = 3u;
            c.A0 = c.A0 + c.S0;
            c.RA = 2149254996u;
            func_801B7AE4(c, m);
            c.A0 = 2149384192u;
            c.A0 = a.ReadU32(c.A0 + 1296u);
            c.A1 = 57600u;
            c.A0 = c.A0 + c.S1;
            c.RA = 2149255016u;
            func_801B7B60(c, m);
            c.A0 = 0u;
            c.RA = 2149255024u;
            func_801B7BBC(c, m);
            c.V1 = 2149384192u;
            c.V1 = a.ReadU32(c.V1 + 1296u);
            // x starts at 480 for the right half while y stays 0.
            c.V0 = 480u;
            a.WriteU16(c.SP + 16u, (ushort)c.V0);
            c.V0 = 24u;
            a.WriteU16(c.SP + 20u, (ushort)c.V0);
            c.V0 = 240u;
            a.WriteU16(c.SP + 18u, (ushort)0);
            a.WriteU16(c.SP + 22u, (ushort)c.V0);
            c.S0 = c.V1 + c.S1;
            while (true)
            {
                Poll(c, m);
                c.A0 = c.SP + 16u;
                c.A1 = c.S0;
                c.RA = 2149255076u;
                LoadImage_main(c, m);
                c.A0 = 0u;
                c.RA = 2149255084u;
                DrawSync_main(c, m);
                c.V0 = a.ReadU16(c.SP + 16u);
                // Subtracting 480 before the test keeps the twenty-strip count for x from 480 to
                // 936; the loop ends when x reaches 960.
                c.V0 = c.V0 + 24u; a.WriteU16(c.SP + 16u, (ushort)c.V0); c.V0 = c.V0 << 16; c.V0 = (uint)((int)c.V0 >> 16); c.V0 = c.V0 - 480u; c.V0 = (uint)((int)c.V0 < 480 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                c.S0 = c.S0 + 11520u;
            }
            c.S0 = c.S0 + 11520u;
            c.S0 = 131072u;
            c.S0 = c.S0 | 4096u;
            c.A0 = 2149318656u;
            c.A0 = c.A0 + 27672u;
            c.S1 = 327680u;
            c.S1 = c.S1 | 32768u;
            c.V0 = 2149384192u;
            c.V0 = a.ReadU32(c.V0 + 1296u);
            c.A2 = 65536u;
            c.A1 = c.V0 + c.S0;
            c.A2 = c.V0 + c.A2;
            c.RA = 2149255172u;
            func_801B8040(c, m);
            c.A0 = 2149384192u;
            c.A0 = a.ReadU32(c.A0 + 1296u);
            c.A1 = 3u;
            c.A0 = c.A0 + c.S0;
            c.RA = 2149255192u;
            func_801B7AE4(c, m);
            c.A0 = 2149384192u;
            c.A0 = a.ReadU32(c.A0 + 1296u);
            c.A1 = 57600u;
            c.A0 = c.A0 + c.S1;
            c.RA = 2149255212u;
            func_801B7B60(c, m);
            c.A0 = 0u;
            c.RA = 2149255220u;
            func_801B7BBC(c, m);
            // Bottom-left quadrant: x 0 and y 240, so this pass covers rows 240 to 479.
            c.V1 = 240u;
            c.A0 = 2149384192u;
            c.A0 = a.ReadU32(c.A0 + 1296u);
            c.V0 = 24u;
            a.WriteU16(c.SP + 16u, (ushort)0);
            a.WriteU16(c.SP + 18u, (ushort)c.V1);
            a.WriteU16(c.SP + 20u, (ushort)c.V0);
            a.WriteU16(c.SP + 22u, (ushort)c.V1);
            c.S0 = c.A0 + c.S1;
            while (true)
            {
                Poll(c, m);
                c.A0 = c.SP + 16u;
                c.A1 = c.S0;
                c.RA = 2149255268u;
                LoadImage_main(c, m);
                c.A0 = 0u;
                c.RA = 2149255276u;
                DrawSync_main(c, m);
                c.V0 = a.ReadU16(c.SP + 16u);
                c.V0 = c.V0 + 24u; a.WriteU16(c.SP + 16u, (ushort)c.V0); c.V0 = c.V0 << 16; c.V0 = (uint)((int)c.V0 >> 16); c.V0 = (uint)((int)c.V0 < 480 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                c.S0 = c.S0 + 11520u;
            }
            c.S0 = c.S0 + 11520u;
            c.S0 = 131072u;
            c.S0 = c.S0 | 4096u;
            c.A0 = 2149384192u;
            // This source is formed by subtracting from 2149384192 rather than adding to
            // 2149318656, but it is still one fixed address.
            c.A0 = c.A0 - 24168u;
            c.S1 = 327680u;
            c.S1 = c.S1 | 32768u;
            c.V0 = 2149384192u;
            c.V0 = a.ReadU32(c.V0 + 1296u);
            c.A2 = 65536u;
            c.A1 = c.V0 + c.S0;
            c.A2 = c.V0 + c.A2;
            c.RA = 2149255360u;
            func_801B8040(c, m);
            c.A0 = 2149384192u;
            c.A0 = a.ReadU32(c.A0 + 1296u);
            c.A1 = 3u;
            c.A0 = c.A0 + c.S0;
            c.RA = 2149255380u;
            func_801B7AE4(c, m);
            c.A0 = 2149384192u;
            c.A0 = a.ReadU32(c.A0 + 1296u);
            c.A1 = 57600u;
            c.A0 = c.A0 + c.S1;
            c.RA = 2149255400u;
            func_801B7B60(c, m);
            c.A0 = 0u;
            c.RA = 2149255408u;
            func_801B7BBC(c, m);
            // Bottom-right quadrant: x starts at 480 and y is 240.
            c.V0 = 480u;
            c.A0 = 2149384192u;
            c.A0 = a.ReadU32(c.A0 + 1296u);
            c.V1 = 240u;
            a.WriteU16(c.SP + 16u, (ushort)c.V0);
            c.V0 = 24u;
            a.WriteU16(c.SP + 18u, (ushort)c.V1);
            a.WriteU16(c.SP + 20u, (ushort)c.V0);
            a.WriteU16(c.SP + 22u, (ushort)c.V1);
            c.S0 = c.A0 + c.S1;
            while (true)
            {
                Poll(c, m);
                c.A0 = c.SP + 16u;
                c.A1 = c.S0;
                c.RA = 2149255460u;
                LoadImage_main(c, m);
                c.A0 = 0u;
                c.RA = 2149255468u;
                DrawSync_main(c, m);
                c.V0 = a.ReadU16(c.SP + 16u);
                c.V0 = c.V0 + 24u; a.WriteU16(c.SP + 16u, (ushort)c.V0); c.V0 = c.V0 << 16; c.V0 = (uint)((int)c.V0 >> 16); c.V0 = c.V0 - 480u; c.V0 = (uint)((int)c.V0 < 480 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                c.S0 = c.S0 + 11520u;
            }
            c.S0 = c.S0 + 11520u;
            // Restores S0, S1 and RA and pops the 40-byte frame.
            c.RA = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Runs one streaming session for the table entry chosen by A0 and returns S3 in V0. It
        /// returns 1 when the start-up retry gives up or when the input test stops the loop, and 0
        /// when the loop ends any other way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B0968(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // A1 = A0×16 + (2149318656+2680), so A0 indexes a table of 16-byte entries; for
            // example A0 = 2 gives table+32, and that address is kept at GP+76. GP+60 is set to
            // 2147549184, the work base that every later offset here is added to. GP+52 takes the
            // halfword at 2149384192+1268.
            c.SP = c.SP - 48u; a.WriteU32(c.SP + 36u, c.S3); c.S3 = 0u; c.A1 = c.A0 << 4; c.A0 = 2147614720u; a.WriteU32(c.SP + 24u, c.S0); c.S0 = 327680u; c.S0 = c.S0 | 32768u; a.WriteU32(c.SP + 28u, c.S1); c.V0 = 2147549184u; a.WriteU32(c.GP + 60u, c.V0); c.V0 = 2149318656u; c.V0 = c.V0 + 2680u; c.V1 = 2149384192u; c.V1 = a.ReadU16(c.V1 + 1268u);
            c.A1 = c.A1 + c.V0;
            a.WriteU32(c.SP + 40u, c.RA);
            a.WriteU32(c.SP + 32u, c.S2);
            a.WriteU32(c.GP + 64u, 0u);
            a.WriteU32(c.GP + 72u, 0u);
            a.WriteU32(c.GP + 76u, c.A1);
            a.WriteU16(c.GP + 52u, (ushort)c.V1);
            c.S1 = 1u;
            c.RA = 2149255624u;
            func_801B8390(c, m);
            c.At = 2149384192u;
            a.WriteU32(c.At + 1276u, 0u);
            // Retry loop: func_801B12A8 gets the entry's first word, and a nonzero result jumps to
            // L0 to continue setup. Otherwise func_801B05C0 is called, and the loop repeats only
            // while it returns nonzero.
            do
            {
                Poll(c, m);
                c.V0 = a.ReadU32(c.GP + 76u);
                c.A0 = a.ReadU32(c.V0 + 0);
                c.RA = 2149255652u;
                func_801B12A8(c, m);
                if (c.V0 != 0u)
                {
                    goto L0;
                }
                c.RA = 2149255668u;
                func_801B05C0(c, m);
            }
            while (c.V0 != 0u);
            // Give-up path: writes 1 (from S1) to the stop flag at work+360448+16952 and returns 1
            // through S3, skipping all streaming setup.
            c.V0 = a.ReadU32(c.GP + 60u);
            c.S3 = 1u;
            c.V0 = c.V0 + c.S0;
            a.WriteU32(c.V0 + 16952u, c.S1);
            goto L3;
            L0:
            c.V0 = a.ReadU32(c.GP + 76u);
            c.S0 = 327680u;
            c.A0 = a.ReadU16(c.V0 + 4u);
            c.S0 = c.S0 | 32768u;
            c.RA = 2149255716u;
            func_801B1298(c, m);
            c.S2 = 2149384192u;
            c.S1 = c.S2 + 1328u;
            c.A0 = a.ReadU32(c.GP + 60u);
            c.V1 = a.ReadU16(c.S2 + 1328u);
            c.A1 = a.ReadU32(c.GP + 76u);
            c.A0 = c.A0 + c.S0;
            c.V1 = c.V1 + c.V0; a.WriteU16(c.A0 + 16896u, (ushort)c.V1);
            c.V0 = a.ReadU16(c.A1 + 6u);
            c.V1 = a.ReadU16(c.S1 + 2u);
            c.V0 = c.V0 + c.V1; a.WriteU16(c.A0 + 16898u, (ushort)c.V0);
            c.A0 = a.ReadU16(c.A1 + 8u);
            c.RA = 2149255780u;
            func_801B1298(c, m);
            c.V1 = a.ReadU32(c.GP + 60u);
            c.A0 = a.ReadU32(c.GP + 76u);
            c.V1 = c.V1 + c.S0; a.WriteU16(c.V1 + 16900u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.A0 + 10u); a.WriteU16(c.V1 + 16902u, (ushort)c.V0);
            c.A0 = a.ReadU16(c.A0 + 4u);
            c.RA = 2149255820u;
            func_801B1298(c, m);
            c.A0 = a.ReadU32(c.GP + 60u);
            c.V1 = a.ReadU16(c.S2 + 1328u);
            c.A1 = a.ReadU32(c.GP + 76u);
            c.A0 = c.A0 + c.S0;
            c.V1 = c.V1 + c.V0; a.WriteU16(c.A0 + 16912u, (ushort)c.V1);
            c.V0 = a.ReadU16(c.A1 + 6u);
            c.V1 = a.ReadU16(c.S1 + 2u);
            c.V0 = c.V0 + c.V1; a.WriteU16(c.A0 + 16914u, (ushort)c.V0);
            c.A0 = a.ReadU16(c.A1 + 8u);
            c.RA = 2149255876u;
            func_801B1298(c, m);
            c.V1 = a.ReadU32(c.GP + 60u);
            c.A0 = a.ReadU32(c.GP + 76u);
            c.V1 = c.V1 + c.S0; a.WriteU16(c.V1 + 16916u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.A0 + 10u); a.WriteU16(c.V1 + 16918u, (ushort)c.V0);
            c.A0 = a.ReadU16(c.A0 + 4u);
            c.RA = 2149255916u;
            func_801B1298(c, m);
            c.A0 = a.ReadU32(c.GP + 60u);
            c.V1 = a.ReadU16(c.S1 + 8u);
            c.A1 = a.ReadU32(c.GP + 76u);
            c.A0 = c.A0 + c.S0;
            c.V1 = c.V1 + c.V0; a.WriteU16(c.A0 + 16904u, (ushort)c.V1);
            c.V0 = a.ReadU16(c.A1 + 6u);
            c.V1 = a.ReadU16(c.S1 + 10u);
            c.V0 = c.V0 + c.V1; a.WriteU16(c.A0 + 16906u, (ushort)c.V0);
            c.A0 = a.ReadU16(c.A1 + 8u);
            c.RA = 2149255972u;
            func_801B1298(c, m);
            c.V1 = a.ReadU32(c.GP + 60u);
            c.A0 = a.ReadU32(c.GP + 76u);
            c.V1 = c.V1 + c.S0; a.WriteU16(c.V1 + 16908u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.A0 + 10u); a.WriteU16(c.V1 + 16910u, (ushort)c.V0);
            c.A0 = a.ReadU16(c.A0 + 4u);
            c.RA = 2149256012u;
            func_801B1298(c, m);
            c.A0 = a.ReadU32(c.GP + 60u);
            c.V1 = a.ReadU16(c.S1 + 8u);
            c.A1 = a.ReadU32(c.GP + 76u);
            c.A0 = c.A0 + c.S0;
            c.V1 = c.V1 + c.V0; a.WriteU16(c.A0 + 16920u, (ushort)c.V1);
            c.V0 = a.ReadU16(c.A1 + 6u);
            c.V1 = a.ReadU16(c.S1 + 10u);
            c.V0 = c.V0 + c.V1; a.WriteU16(c.A0 + 16922u, (ushort)c.V0);
            c.A0 = a.ReadU16(c.A1 + 8u);
            c.RA = 2149256068u;
            func_801B1298(c, m);
            c.V1 = a.ReadU32(c.GP + 60u);
            c.A0 = a.ReadU32(c.GP + 76u);
            c.V1 = c.V1 + c.S0; a.WriteU16(c.V1 + 16924u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.A0 + 10u); a.WriteU16(c.V1 + 16926u, (ushort)c.V0);
            c.A0 = a.ReadU16(c.A0 + 4u);
            c.RA = 2149256108u;
            // The last group at 16928 uses table +0/+2 again, but its third field is
            // func_801B1298(16) rather than a value from the entry.
            func_801B1298(c, m);
            c.A1 = a.ReadU32(c.GP + 60u);
            c.V1 = a.ReadU16(c.S2 + 1328u);
            c.A0 = a.ReadU32(c.GP + 76u);
            c.A1 = c.A1 + c.S0;
            c.V1 = c.V1 + c.V0; a.WriteU16(c.A1 + 16928u, (ushort)c.V1);
            c.V0 = a.ReadU16(c.A0 + 6u);
            c.V1 = a.ReadU16(c.S1 + 2u);
            c.A0 = 16u;
            c.V0 = c.V0 + c.V1; a.WriteU16(c.A1 + 16930u, (ushort)c.V0);
            c.RA = 2149256156u;
            func_801B1298(c, m);
            c.V1 = a.ReadU32(c.GP + 60u);
            c.A0 = a.ReadU32(c.GP + 76u);
            c.V1 = c.V1 + c.S0; a.WriteU16(c.V1 + 16932u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.A0 + 10u);
            c.A0 = 0u;
            // Clears 16940 (the buffer select that func_801B0F24 toggles), 16944, 16948 and the
            // stop flag 16952 before any frame is pulled.
            a.WriteU32(c.V1 + 16944u, 0u);
            a.WriteU32(c.V1 + 16940u, 0u);
            a.WriteU32(c.V1 + 16948u, 0u);
            a.WriteU32(c.V1 + 16952u, 0u);
            a.WriteU16(c.V1 + 16934u, (ushort)c.V0);
            c.RA = 2149256204u;
            func_801B7980(c, m);
            c.A0 = 2149253120u;
            c.A0 = c.A0 + 4420u;
            c.RA = 2149256216u;
            // func_801B7C1C gets a fixed address here; teardown calls it again with 0 after the
            // loop.
            func_801B7C1C(c, m);
            c.A0 = a.ReadU32(c.GP + 60u);
            c.A1 = 32u;
            c.RA = 2149256228u;
            // StSetRing uses the work base itself as the ring with size 32. At 2048 bytes per
            // sector that ends at offset 65536, the same offset passed as A2 to func_801B8040.
            StSetRing_main(c, m);
            c.A0 = 1u;
            c.A1 = c.A0;
            c.A2 = 4294967295u;
            c.A3 = 0u;
            a.WriteU32(c.SP + 16u, 0u);
            c.RA = 2149256252u;
            // StSetStream(1, 1, 4294967295, 0, 0): the fifth argument goes on the stack at SP+16,
            // and 4294967295 is -1 as a 32-bit value.
            StSetStream_main(c, m);
            // Waits until func_801BB920(448) returns nonzero before the first frame is taken.
            while (true)
            {
                Poll(c, m);
                c.A0 = 448u;
                c.RA = 2149256260u;
                func_801BB920(c, m);
                if (c.V0 != 0u)
                {
                    break;
                }
                c.V0 = 1u;
            }
            c.V0 = 1u;
            // If GP+52 holds 1, waits one VSync, calls func_801B0334 and flips it to 0, so a
            // toggle of 0 or 1 always enters the loop as 0.
            c.V1 = a.ReadU16(c.GP + 52u);
            if (c.V1 == c.V0)
            {
                c.A0 = 0u;
                c.RA = 2149256292u;
                VSync_main(c, m);
                c.RA = 2149256300u;
                func_801B0334(c, m);
                c.V0 = a.ReadU16(c.GP + 52u);
                c.V0 = c.V0 ^ 1u; a.WriteU16(c.GP + 52u, (ushort)c.V0);
            }
            c.RA = 2149256324u;
            // Pulls the first ring frame; if the stop flag is already nonzero after this call, the
            // per-frame loop is skipped entirely.
            func_801B0F24(c, m);
            c.V0 = 327680u;
            c.V1 = a.ReadU32(c.GP + 60u);
            c.V0 = c.V0 | 32768u;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.V1 + 16952u);
            if (c.V0 != 0u)
            {
                c.A0 = 11u;
            }
            else
            {
                c.A0 = 11u;
                c.V0 = 2149384192u;
                c.S1 = c.V0 + 1344u;
                c.S0 = 327680u;
                c.S0 = c.S0 | 32768u;
                // Per-frame loop: calls func_801B0334, flips GP+52 and calls func_801BCE80(0). It
                // then processes the current buffer, calls func_801BCE80(1), pulls the next frame
                // through func_801B0F24 and calls func_801B1094. It ends when the stop flag at
                // 16952 becomes nonzero.
                while (true)
                {
                    Poll(c, m);
                    c.RA = 2149256380u;
                    func_801B0334(c, m);
                    c.V0 = a.ReadU16(c.GP + 52u);
                    c.V0 = c.V0 ^ 1u; a.WriteU16(c.GP + 52u, (ushort)c.V0);
                    c.A0 = 0u;
                    c.RA = 2149256404u;
                    func_801BCE80(c, m);
                    c.V0 = 2149384192u;
                    // The halfword at +1346 is checked only when the byte at 2149384192+1344 is 0
                    // and the high nibble of the next byte is 4 or 7. ~value & 16392 is nonzero
                    // when bit 3 or bit 14 of the stored value is clear. For example, 65535 gives
                    // 0 and the loop goes on, while 65527 gives 8 and stops it.
                    c.V0 = a.ReadU8(c.V0 + 1344u);
                    if (c.V0 == 0u)
                    {
                        c.V0 = a.ReadU8(c.S1 + 1u);
                        c.V1 = c.V0 >> 4;
                        c.V0 = 4u;
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 7u;
                        }
                        else
                        {
                            c.V0 = 7u;
                            if (c.V1 != c.V0)
                            {
                                goto L1;
                            }
                        }
                        c.V0 = a.ReadU16(c.S1 + 2u);
                        c.V0 = ~(0u | c.V0);
                        c.V0 = c.V0 & 16392u;
                        if (c.V0 != 0u)
                        {
                            // Stopping here sets S3 and the stop flag to 1, calls
                            // func_801BCE80(1), and jumps straight to teardown with A0 = 11.
                            c.S3 = 1u;
                            c.A0 = c.S3;
                            c.V1 = a.ReadU32(c.GP + 60u);
                            c.V0 = c.S3;
                            c.V1 = c.V1 + c.S0;
                            a.WriteU32(c.V1 + 16952u, c.V0);
                            c.RA = 2149256508u;
                            func_801BCE80(c, m);
                            c.A0 = 11u;
                            goto L2;
                        }
                    }
                    L1:
                    c.A0 = 1u;
                    c.RA = 2149256524u;
                    func_801BCE80(c, m);
                    c.A3 = 131072u;
                    c.A3 = c.A3 | 4096u;
                    c.A1 = 3u;
                    c.A2 = a.ReadU32(c.GP + 60u);
                    c.V0 = a.ReadU16(c.GP + 52u);
                    c.A0 = c.A2 + c.S0;
                    c.V1 = a.ReadU32(c.A0 + 16940u);
                    // Stores GP+52 ^ 1 at 16936, then picks the buffer the latest func_801B0F24
                    // filled: work + 135168 + select×63×2048. That is work+135168 for select 0 and
                    // work+264192 for select 1.
                    c.V0 = c.V0 ^ 1u; a.WriteU32(c.A0 + 16936u, c.V0);
                    c.A0 = c.V1 << ((int)c.A1 & 31);
                    c.A0 = c.A0 - c.V1;
                    c.A0 = c.A0 << ((int)c.A1 & 31);
                    c.A0 = c.A0 - c.V1;
                    c.A0 = c.A0 << 11;
                    c.A0 = c.A0 + c.A3;
                    c.A0 = c.A2 + c.A0;
                    c.RA = 2149256592u;
                    func_801B7AE4(c, m);
                    c.A2 = a.ReadU32(c.GP + 60u);
                    c.V1 = c.A2 + c.S0;
                    // A1 = (short at 16932 × short at 16934) / 2, truncated toward zero: adding
                    // the sign bit before the arithmetic shift makes -7 give -3, not -4. For
                    // example, 32 × 240 = 7680 gives 3840.
                    c.A1 = (uint)(short)a.ReadU16(c.V1 + 16932u);
                    c.V0 = (uint)(short)a.ReadU16(c.V1 + 16934u);
                    { long _t = (long)(int)c.A1 * (long)(int)c.V0; c.LO = (uint)_t; c.HI = (uint)(_t >> 32); }
                    // The destination is work+360448 + (word at 16944)×8448, with 8448 built as
                    // 33×256; while 16944 holds 0 it is work+360448.
                    c.V0 = a.ReadU32(c.V1 + 16944u);
                    c.A0 = c.V0 << 5;
                    c.A0 = c.A0 + c.V0;
                    c.A0 = c.A0 << 8;
                    c.A0 = c.A0 + c.S0;
                    c.A0 = c.A2 + c.A0;
                    c.A1 = c.LO;
                    c.V0 = c.A1 >> 31;
                    c.A1 = c.A1 + c.V0;
                    c.A1 = (uint)((int)c.A1 >> 1);
                    c.RA = 2149256668u;
                    func_801B7B60(c, m);
                    c.RA = 2149256676u;
                    // Pulls the next ring frame into the other buffer before func_801B1094 runs
                    // and the stop flag is checked.
                    func_801B0F24(c, m);
                    c.RA = 2149256684u;
                    func_801B1094(c, m);
                    c.V0 = a.ReadU32(c.GP + 60u);
                    c.V0 = c.V0 + c.S0;
                    c.V0 = a.ReadU32(c.V0 + 16952u);
                    if (c.V0 != 0u)
                    {
                        break;
                    }
                    c.A0 = 11u;
                }
                c.A0 = 11u;
            }
            L2:
            c.A1 = 0u;
            c.A2 = c.A1;
            c.RA = 2149256724u;
            CdControl_main(c, m);
            c.A0 = 14u;
            c.A1 = 2149384192u;
            c.A1 = c.A1 + 1280u;
            // Sets the byte at GP+44 to 128, then calls CdControlB(14) with the parameter block at
            // 2149384192+1280.
            c.V0 = 128u; a.WriteU8(c.GP + 44u, (byte)c.V0);
            c.A2 = 0u;
            c.RA = 2149256752u;
            CdControlB_main(c, m);
            c.A0 = 0u;
            c.RA = 2149256760u;
            func_801B7C1C(c, m);
            c.S0 = 327680u;
            c.RA = 2149256768u;
            // func_801B7C1C(0) comes before StUnSetRing releases the ring set up earlier.
            StUnSetRing_main(c, m);
            c.A0 = 9u;
            c.A1 = 0u;
            c.A2 = c.A1;
            c.RA = 2149256784u;
            CdControlB_main(c, m);
            c.A0 = 0u;
            c.RA = 2149256792u;
            DrawSync_main(c, m);
            c.S0 = c.S0 | 32768u;
            // With flag = GP+52, MoveImage takes the rectangle at work+360448 + 16912 + 8×flag.
            // Its destination x is func_801B1298 of the x at 16912 + 8×(flag^1), and its y is the
            // value beside that x. 327680|49680 = 377360 = 360448 + 16912; for flag 0 the source
            // is the 16912 group and the destination comes from the 16920 group.
            c.V1 = a.ReadU16(c.GP + 52u);
            c.V0 = a.ReadU32(c.GP + 60u);
            c.V1 = c.V1 ^ 1u;
            c.V1 = c.V1 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 + c.S0;
            c.A0 = (uint)(short)a.ReadU16(c.V0 + 16912u);
            c.RA = 2149256832u;
            func_801B1298(c, m);
            c.A3 = 327680u;
            c.A3 = c.A3 | 49680u;
            c.A1 = c.V0;
            c.A0 = a.ReadU16(c.GP + 52u);
            c.V1 = a.ReadU32(c.GP + 60u);
            c.V0 = c.A0 ^ 1u;
            c.V0 = c.V0 << 3;
            c.V0 = c.V1 + c.V0;
            c.V0 = c.V0 + c.S0;
            c.A0 = c.A0 << 3;
            c.A0 = c.A0 + c.A3;
            c.A2 = (uint)(short)a.ReadU16(c.V0 + 16914u);
            c.A0 = c.V1 + c.A0;
            c.RA = 2149256888u;
            MoveImage_main(c, m);
            c.A0 = 0u;
            c.RA = 2149256896u;
            DrawSync_main(c, m);
            c.V1 = a.ReadU16(c.GP + 52u);
            c.V0 = 2149384192u;
            c.V0 = a.ReadU32(c.V0 + 1268u);
            // If the toggle differs from the word at 2149384192+1268, func_801B0334 is called once
            // more before the wait.
            if (c.V1 == c.V0)
            {
                c.S0 = 0u;
            }
            else
            {
                c.S0 = 0u;
                c.RA = 2149256928u;
                func_801B0334(c, m);
            }
            // Waits 15 VSyncs: S0 counts up to 15 and the loop breaks once it reaches 15.
            while (true)
            {
                Poll(c, m);
                c.A0 = 0u;
                c.RA = 2149256936u;
                VSync_main(c, m);
                c.S0 = c.S0 + 1u;
                c.V0 = (uint)((int)c.S0 < 15 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                c.A0 = 12u;
            }
            // CdControl(12, 0, 0) ends the session; the give-up path skips all of teardown and
            // lands at L3.
            c.A0 = 12u;
            c.A1 = 0u;
            c.A2 = c.A1;
            c.RA = 2149256964u;
            CdControl_main(c, m);
            L3:
            c.V0 = c.S3;
            c.RA = a.ReadU32(c.SP + 40u);
            c.S3 = a.ReadU32(c.SP + 36u);
            c.S2 = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// Takes the next ring frame from func_801B0FAC. Unless the stop flag at work+360448+16952
        /// equals 1, it flips the buffer select at 16940 and hands the frame, the chosen buffer and
        /// work+65536 to func_801B8040. StFreeRing then returns the slot. When the flag is 1, the
        /// frame is neither processed nor freed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B0F24(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24u; a.WriteU32(c.SP + 20u, c.RA); a.WriteU32(c.SP + 16u, c.S0);
            c.RA = 2149257012u;
            func_801B0FAC(c, m);
            c.V1 = 327680u;
            c.V1 = c.V1 | 32768u;
            c.A3 = a.ReadU32(c.GP + 60u);
            c.S0 = c.V0;
            c.A1 = c.A3 + c.V1;
            c.V1 = a.ReadU32(c.A1 + 16952u);
            c.V0 = 1u;
            if (c.V1 == c.V0)
            {
                c.V1 = 131072u;
            }
            else
            {
                c.V1 = 131072u;
                c.V1 = c.V1 | 4096u;
                c.A0 = c.S0;
                c.A2 = 65536u;
                c.V0 = a.ReadU32(c.A1 + 16940u);
                c.A2 = c.A3 + c.A2;
                c.V0 = c.V0 ^ 1u; a.WriteU32(c.A1 + 16940u, c.V0);
                // Buffer = work + 135168 + select×63×2048, where 63 comes from (8×8−1) via shifts
                // and subtractions. Select 0 gives work+135168 and select 1 gives work+264192;
                // func_801B0968 later reads the same select word to process this buffer.
                c.A1 = c.V0 << 3;
                c.A1 = c.A1 - c.V0;
                c.A1 = c.A1 << 3;
                c.A1 = c.A1 - c.V0;
                c.A1 = c.A1 << 11;
                c.A1 = c.A1 + c.V1;
                c.A1 = c.A3 + c.A1;
                c.RA = 2149257108u;
                func_801B8040(c, m);
                c.A0 = c.S0;
                c.RA = 2149257116u;
                // The ring slot is released only after func_801B8040 has used the frame data.
                StFreeRing_main(c, m);
            }
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

    }
}
