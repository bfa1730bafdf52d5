/*
 * Builds linked records for a horizontal gauge from a state record that func_80077398 updates on
 * each call. func_80077398 eases a shown length toward a scaled target. It keeps a trailing
 * segment that fades after the value falls, then calls the other three builders with positions it
 * derives. Each builder takes a write cursor from the word at 528482304+16, fills a block there
 * and moves the cursor past it. It then splices the record onto a list whose head is reached
 * through word +120 of the object at GP+1504. The cursor must therefore point at free space, and
 * records come out in call order.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static unsafe partial class MediEvil_game
{
    /// <summary>
    /// Takes A0 as a record and A1 as the state record it updates. In A0, signed halfwords 0 and 2
    /// give a ratio, bytes 4 to 6 are scaled into a packed word, and word 8 masks the trail value.
    /// All saved registers and SP are restored before it returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80077398(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        // The 72-byte frame saves nine registers at 32 to 68. Slots 16 and 20 carry stack
        // arguments for the callees, and slot 24 keeps the gauge's centre x across calls.
        c.SP = unchecked(c.SP - 72);
        psm.WriteU32(unchecked(c.SP + 44), c.S3);
        c.S3 = c.A1;
        psm.WriteU32(unchecked(c.SP + 68), c.RA);
        psm.WriteU32(unchecked(c.SP + 64), c.FP);
        psm.WriteU32(unchecked(c.SP + 60), c.S7);
        psm.WriteU32(unchecked(c.SP + 56), c.S6);
        psm.WriteU32(unchecked(c.SP + 52), c.S5);
        psm.WriteU32(unchecked(c.SP + 48), c.S4);
        psm.WriteU32(unchecked(c.SP + 40), c.S2);
        psm.WriteU32(unchecked(c.SP + 36), c.S1);
        psm.WriteU32(unchecked(c.SP + 32), c.S0);
        // A0 is parked in the slot just above this frame because A0 is reused as an argument
        // register before the record is needed again.
        psm.WriteU32(unchecked(c.SP + 72), c.A0);
        // The value at +4 is clamped so a negative value counts as zero. A reset still copies the
        // unclamped word into +12.
        c.S6 = psm.ReadU32(unchecked(c.S3 + 4));
        if ((int)c.S6 < 0)
            c.S6 = 0;
        c.T0 = psm.ReadU32(unchecked(c.SP + 72));
        c.V0 = psm.ReadU32(unchecked(c.S3 + 16));
        c.V1 = unchecked((uint)(short)psm.ReadU16(unchecked(c.T0 + 2)));
        c.V0 = unchecked(c.V0 << 16);
        if (c.V1 != 0)
        {
            // C# throws on int.MinValue divided by -1, so that case is given the wrapped quotient
            // and a zero remainder by hand.
            if (c.V0 == 0x80000000 && c.V1 == unchecked((uint)-1))
            {
                c.LO = 0x80000000;
                c.HI = 0;
            }
            else
            {
                c.LO = unchecked((uint)((int)c.V0 / (int)c.V1));
                c.HI = unchecked((uint)((int)c.V0 % (int)c.V1));
            }
        }
        // Target = (((+16 << 16) / halfword 2) * halfword 0) >> 16. For example, with +16 = 100,
        // halfword 0 = 60 and halfword 2 = 120: 6553600/120 = 54613, times 60 = 3276780, shifted
        // down gives 49.
        c.V0 = c.LO;
        c.V1 = unchecked((uint)(short)psm.ReadU16(c.T0));
        {
            long mult_tmp = unchecked((long)(int)c.V0 * (int)c.V1);
            c.LO = unchecked((uint)mult_tmp);
            c.HI = unchecked((uint)(mult_tmp >> 32));
        }
        c.V1 = psm.ReadU32(unchecked(c.S3 + 24));
        c.T1 = c.LO;
        c.V0 = unchecked((uint)((int)c.T1 >> 16));
        // The target is always stored at +28. When it differs from the shown length at +24, that
        // length moves toward it by at most 2 per call. A target of 100 against a shown 95
        // therefore gives 97, then 99, then 100.
        c.S1 = c.V0 - c.V1;
        if (c.S1 == 0)
        {
            psm.WriteU32(unchecked(c.S3 + 28), c.V0);
        }
        else
        {
            psm.WriteU32(unchecked(c.S3 + 28), c.V0);
            c.V0 = unchecked(((int)c.S1 < -2) ? 1u : 0u);
            if (c.V0 != 0)
            {
                c.S1 = unchecked((uint)-2);
            }
            else
            {
                c.V0 = unchecked(((int)c.S1 < 3) ? 1u : 0u);
                if (c.V0 == 0)
                    c.S1 = 2;
            }
            c.V0 = psm.ReadU32(unchecked(c.S3 + 24));
            c.V0 = c.V0 + c.S1;
            psm.WriteU32(unchecked(c.S3 + 24), c.V0);
        }
        // S7 scales the clamped value from the range in +16 onto the target length. Adding 65535
        // before the shift rounds any positive fraction up: value 30 of 100 over length 49 gives
        // 14.7, kept as 15.
        c.V1 = psm.ReadU32(unchecked(c.S3 + 16));
        c.V0 = unchecked(c.S6 << 16);
        if (c.V1 != 0)
        {
            if (c.V0 == 0x80000000 && c.V1 == unchecked((uint)-1))
            {
                c.LO = 0x80000000;
                c.HI = 0;
            }
            else
            {
                c.LO = unchecked((uint)((int)c.V0 / (int)c.V1));
                c.HI = unchecked((uint)((int)c.V0 % (int)c.V1));
            }
        }
        c.V0 = c.LO;
        c.V1 = psm.ReadU32(unchecked(c.S3 + 28));
        {
            long mult_tmp = unchecked((long)(int)c.V0 * (int)c.V1);
            c.LO = unchecked((uint)mult_tmp);
            c.HI = unchecked((uint)(mult_tmp >> 32));
        }
        c.S5 = 0;
        c.A0 = psm.ReadU16(unchecked(c.S3 + 22));
        c.V0 = 65535;
        c.V1 = c.LO;
        c.V0 = c.V1 + c.V0;
        c.V1 = unchecked((uint)(short)psm.ReadU16(unchecked(c.S3 + 22)));
        c.S7 = unchecked((uint)((int)c.V0 >> 16));
        // A reset happens in two cases. One is when the counter at +22 is zero and the value has
        // not dropped below the one saved at +8. The other is when the trail value at +12 is no
        // longer above the clamped value.
        bool reset = false;
        if (c.V1 == 0)
        {
            c.V0 = psm.ReadU32(unchecked(c.S3 + 8));
            c.V0 = unchecked(((int)c.S6 < (int)c.V0) ? 1u : 0u);
            reset = c.V0 == 0;
        }
        if (!reset)
        {
            c.V0 = psm.ReadU32(unchecked(c.S3 + 12));
            // S5 first holds how far the trail value at +12 lies above the clamped current value.
            c.S5 = c.V0 - c.S6;
            if ((int)c.S5 <= 0)
                reset = true;
            else
            {
                c.V0 = psm.ReadU32(unchecked(c.S3 + 8));
                // A change since the last call restarts the counter at 255. Otherwise it drops by
                // 20 per call and stops at 0, so 255 reaches zero after 13 unchanged calls.
                if (c.S6 != c.V0)
                {
                    c.V0 = 255;
                }
                else
                {
                    c.V0 = 255;
                    c.V0 = unchecked(c.V1 - 20);
                    if ((int)c.V0 >= 0)
                        c.V0 = unchecked(c.A0 - 20);
                    else
                    {
                        c.V0 = unchecked(c.A0 - 20);
                        c.V0 = 0;
                    }
                }
                psm.WriteU16(unchecked(c.S3 + 22), (ushort)c.V0);
                // Scales the trail value the same way as S7 but without rounding up, leaving S5 as
                // the trail's length past the end of the filled part.
                c.V0 = psm.ReadU32(unchecked(c.S3 + 12));
                c.V1 = psm.ReadU32(unchecked(c.S3 + 16));
                c.V0 = unchecked(c.V0 << 16);
                if (c.V1 != 0)
                {
                    if (c.V0 == 0x80000000 && c.V1 == unchecked((uint)-1))
                    {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    }
                    else
                    {
                        c.LO = unchecked((uint)((int)c.V0 / (int)c.V1));
                        c.HI = unchecked((uint)((int)c.V0 % (int)c.V1));
                    }
                }
                c.V0 = c.LO;
                c.V1 = psm.ReadU32(unchecked(c.S3 + 28));
                {
                    long mult_tmp = unchecked((long)(int)c.V0 * (int)c.V1);
                    c.LO = unchecked((uint)mult_tmp);
                    c.HI = unchecked((uint)(mult_tmp >> 32));
                }
                c.V1 = c.LO;
                c.V0 = unchecked((uint)((int)c.V1 >> 16));
                c.S5 = c.V0 - c.S7;
            }
        }
        // A reset clears the counter and moves the trail to the raw value, so no trail is built on
        // this call or the next.
        if (reset)
        {
            c.V0 = psm.ReadU32(unchecked(c.S3 + 4));
            psm.WriteU16(unchecked(c.S3 + 22), (ushort)0);
            psm.WriteU32(unchecked(c.S3 + 12), c.V0);
        }
        // S7 becomes the smaller of the scaled value and the shown length. The clamped value is
        // saved at +8 for the change test on the next call.
        c.V1 = psm.ReadU32(unchecked(c.S3 + 24));
        c.V0 = unchecked(((int)c.S7 < (int)c.V1) ? 1u : 0u);
        if (c.V0 == 0)
        {
            psm.WriteU32(unchecked(c.S3 + 8), c.S6);
        }
        else
        {
            psm.WriteU32(unchecked(c.S3 + 8), c.S6);
            c.V1 = c.S7;
        }
        // S5 is limited to the room left between the filled part and the shown length. S1 is half
        // the shown length, used to centre the gauge.
        c.A0 = psm.ReadU32(unchecked(c.S3 + 24));
        c.S7 = c.V1;
        c.S1 = c.A0 - c.S7;
        c.V1 = c.S1;
        c.V0 = unchecked(((int)c.S5 < (int)c.V1) ? 1u : 0u);
        if (c.V0 != 0)
            c.V1 = c.S5;
        c.S5 = c.V1;
        c.S1 = unchecked((uint)((int)c.A0 >> 1));
        // The word at +8 of the object at GP+1896 indexes a table of 12-byte entries at a fixed
        // address. Signed halfwords +8 and +10 of the chosen entry give the centre x and the y.
        c.A1 = psm.ReadU32(unchecked(c.GP + 1896));
        c.V1 = 2148401152;
        c.A0 = psm.ReadU32(unchecked(c.A1 + 8));
        c.V1 = c.V1 - 10420;
        c.V0 = unchecked(c.A0 << 1);
        c.V0 = c.V0 + c.A0;
        c.V0 = unchecked(c.V0 << 2);
        c.V0 = c.V0 + c.V1;
        c.T0 = unchecked((uint)(short)psm.ReadU16(unchecked(c.V0 + 8)));
        c.A2 = unchecked((uint)(short)psm.ReadU16(unchecked(c.S3 + 20)));
        // FP is the left edge. Both func_80077788 pieces sit 18 units left of it, truncated to a
        // signed 16-bit value. The first uses the index from halfword +20 of the state, the second
        // index 3718.
        c.FP = unchecked(c.T0 - c.S1);
        c.S0 = unchecked(c.FP - 18);
        c.S0 = unchecked(c.S0 << 16);
        c.S0 = unchecked((uint)((int)c.S0 >> 16));
        c.A0 = c.S0;
        psm.WriteU32(unchecked(c.SP + 24), c.T0);
        c.S4 = unchecked((uint)(short)psm.ReadU16(unchecked(c.V0 + 10)));
        c.A3 = psm.ReadU32(unchecked(c.A1 + 20));
        c.A1 = c.S4;
        c.RA = 2147972516;
        func_80077788(c, m);
        c.A0 = c.S0;
        c.V0 = psm.ReadU32(unchecked(c.GP + 1896));
        c.A1 = c.S4;
        c.A3 = psm.ReadU32(unchecked(c.V0 + 20));
        c.A2 = 3718;
        c.RA = 2147972540;
        func_80077788(c, m);
        // The packed word keeps the top byte T of word +20 of the GP+1896 object. Bytes 4, 5 and 6
        // of the A0 record each become byte*T/256 in bytes 0, 1 and 2. For example, T = 128 and
        // byte 4 = 200 gives a low byte of 100.
        c.V0 = psm.ReadU32(unchecked(c.GP + 1896));
        c.T0 = psm.ReadU32(unchecked(c.SP + 72));
        c.V1 = psm.ReadU32(unchecked(c.V0 + 20));
        c.V0 = 4278190080;
        c.S2 = c.V1 & c.V0;
        c.V0 = psm.ReadU8(unchecked(c.T0 + 4));
        c.S0 = c.S2 >> 24;
        {
            long mult_tmp = unchecked((long)(int)c.V0 * (int)c.S0);
            c.LO = unchecked((uint)mult_tmp);
            c.HI = unchecked((uint)(mult_tmp >> 32));
        }
        c.V1 = c.LO;
        c.V0 = psm.ReadU8(unchecked(c.T0 + 5));
        {
            long mult_tmp = unchecked((long)(int)c.V0 * (int)c.S0);
            c.LO = unchecked((uint)mult_tmp);
            c.HI = unchecked((uint)(mult_tmp >> 32));
        }
        c.A1 = c.S4;
        c.A3 = 0;
        c.A2 = c.LO;
        c.V0 = psm.ReadU8(unchecked(c.T0 + 6));
        c.T0 = psm.ReadU32(unchecked(c.SP + 24));
        {
            long mult_tmp = unchecked((long)(int)c.V0 * (int)c.S0);
            c.LO = unchecked((uint)mult_tmp);
            c.HI = unchecked((uint)(mult_tmp >> 32));
        }
        c.V0 = psm.ReadU32(unchecked(c.GP + 1504));
        c.V1 = unchecked((uint)((int)c.V1 >> 8));
        psm.WriteU32(unchecked(c.GP + 1100), c.S6);
        psm.WriteU32(unchecked(c.SP + 16), c.V0);
        // This piece sits 18 units right of the right edge, mirroring the left pieces. It takes
        // the packed word as its third argument and the GP+1504 pointer in stack slot 16.
        c.V0 = unchecked(c.T0 + c.S1);
        c.S0 = unchecked(c.V0 + 18);
        c.S0 = unchecked(c.S0 << 16);
        c.S0 = unchecked((uint)((int)c.S0 >> 16));
        c.A0 = c.S0;
        c.V0 = unchecked(c.A2 & 65280);
        c.V1 = c.V1 | c.V0;
        c.T1 = c.LO;
        c.V0 = unchecked((uint)((int)c.T1 >> 8));
        c.V0 = unchecked(c.V0 << 16);
        c.V1 = c.V1 | c.V0;
        c.S2 = c.S2 | c.V1;
        c.A2 = c.S2;
        c.RA = 2147972684;
        func_80078A78(c, m);
        c.A0 = c.S0;
        c.A1 = c.S4;
        // A width of -36 makes func_80077904 put its left corners at x+18 and its right corners at
        // x-18, so the piece comes out mirrored.
        c.A2 = unchecked((uint)-36);
        c.V1 = psm.ReadU32(unchecked(c.GP + 1896));
        c.V0 = 3718;
        psm.WriteU32(unchecked(c.SP + 16), c.V0);
        c.V0 = psm.ReadU32(unchecked(c.V1 + 20));
        c.A3 = 26;
        psm.WriteU32(unchecked(c.SP + 20), c.V0);
        c.RA = 2147972724;
        func_80077904(c, m);
        // The filled part starts at the left edge and is S7 wide, so its centre is FP + S7/2; its
        // height is 8.
        c.V0 = unchecked((uint)((int)c.S7 >> 1));
        c.S0 = unchecked(c.FP + c.V0);
        c.A0 = unchecked(c.S0 << 16);
        c.A0 = unchecked((uint)((int)c.A0 >> 16));
        c.A1 = c.S4;
        c.A2 = unchecked(c.S7 << 16);
        c.A2 = unchecked((uint)((int)c.A2 >> 16));
        c.A3 = 8;
        psm.WriteU32(unchecked(c.SP + 16), c.S2);
        c.RA = 2147972764;
        func_80077A44(c, m);
        // The record returned in V0 has words +28 and +36 shifted right two bits and masked with
        // 0x3F3F3F. This quarters each of their low three bytes and clears the top byte.
        c.A1 = 4128768;
        c.A1 = c.A1 | 16191;
        c.V1 = psm.ReadU32(unchecked(c.V0 + 28));
        c.A0 = psm.ReadU32(unchecked(c.V0 + 36));
        c.V1 = unchecked((uint)((int)c.V1 >> 2));
        c.V1 = c.V1 & c.A1;
        c.A0 = unchecked((uint)((int)c.A0 >> 2));
        c.A0 = c.A0 & c.A1;
        psm.WriteU32(unchecked(c.V0 + 28), c.V1);
        // The trail is built only when S5 is positive. A reset, or a trail already covered by the
        // filled part, adds no record.
        if ((int)c.S5 <= 0)
        {
            psm.WriteU32(unchecked(c.V0 + 36), c.A0);
        }
        else
        {
            psm.WriteU32(unchecked(c.V0 + 36), c.A0);
            c.V0 = psm.ReadU32(unchecked(c.GP + 1896));
            // The trail's packed word repeats one byte three times. That byte is byte +23 of the
            // GP+1896 object times the counter, shifted down 8, then ANDed with word +8 of the A0
            // record. For example, byte 200 with counter 255 gives 199, and the byte falls as the
            // counter decays.
            c.S0 = psm.ReadU8(unchecked(c.V0 + 23));
            c.V0 = unchecked((uint)(short)psm.ReadU16(unchecked(c.S3 + 22)));
            {
                long mult_tmp = unchecked((long)(int)c.S0 * (int)c.V0);
                c.LO = unchecked((uint)mult_tmp);
                c.HI = unchecked((uint)(mult_tmp >> 32));
            }
            // The trail follows the filled part: its centre is at FP + S7 + S5/2, with width S5
            // and height 8.
            c.A0 = unchecked(c.FP + c.S7);
            c.A1 = c.S4;
            c.A2 = unchecked(c.S5 << 16);
            c.A2 = unchecked((uint)((int)c.A2 >> 16));
            c.A3 = 8;
            c.V0 = unchecked((uint)((int)c.S5 >> 1));
            c.A0 = unchecked(c.A0 + c.V0);
            c.A0 = unchecked(c.A0 << 16);
            c.A0 = unchecked((uint)((int)c.A0 >> 16));
            c.T0 = c.LO;
            c.S0 = unchecked((uint)((int)c.T0 >> ((int)c.A3 & 31)));
            c.V0 = unchecked(c.S0 << 16);
            c.V1 = unchecked(c.S0 << ((int)c.A3 & 31));
            c.T0 = psm.ReadU32(unchecked(c.SP + 72));
            c.V0 = c.V0 | c.V1;
            c.V1 = psm.ReadU32(unchecked(c.T0 + 8));
            c.V0 = c.V0 | c.S0;
            c.S2 = c.V0 & c.V1;
            psm.WriteU32(unchecked(c.SP + 16), c.S2);
            c.RA = 2147972912;
            func_80077A44(c, m);
        }
        // The last piece is centred on the gauge's centre x. Its width is the shown length from
        // the low halfword of +24, its height is 14, and its index is 1928.
        c.A1 = c.S4;
        c.A0 = psm.ReadU32(unchecked(c.SP + 24));
        c.A2 = unchecked((uint)(short)psm.ReadU16(unchecked(c.S3 + 24)));
        c.V1 = psm.ReadU32(unchecked(c.GP + 1896));
        c.V0 = 1928;
        psm.WriteU32(unchecked(c.SP + 16), c.V0);
        c.V0 = psm.ReadU32(unchecked(c.V1 + 20));
        c.A3 = 14;
        psm.WriteU32(unchecked(c.SP + 20), c.V0);
        c.RA = 2147972952;
        func_80077904(c, m);
        c.RA = psm.ReadU32(unchecked(c.SP + 68));
        c.FP = psm.ReadU32(unchecked(c.SP + 64));
        c.S7 = psm.ReadU32(unchecked(c.SP + 60));
        c.S6 = psm.ReadU32(unchecked(c.SP + 56));
        c.S5 = psm.ReadU32(unchecked(c.SP + 52));
        c.S4 = psm.ReadU32(unchecked(c.SP + 48));
        c.S3 = psm.ReadU32(unchecked(c.SP + 44));
        c.S2 = psm.ReadU32(unchecked(c.SP + 40));
        c.S1 = psm.ReadU32(unchecked(c.SP + 36));
        c.S0 = psm.ReadU32(unchecked(c.SP + 32));
        c.SP = unchecked(c.SP + 72);
    }

    /// <summary>
    /// Builds a 32-byte block at the cursor. A word holding the top byte of A3 comes first, then a
    /// record centred on (A0, A1). The record's size and data come from the entry that signed index
    /// A2 selects in the pointer table at GP+1984. The record is pushed onto the head word at +8 of
    /// the list structure.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80077788(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        c.SP = unchecked(c.SP - 48);
        psm.WriteU32(unchecked(c.SP + 36), c.S5);
        c.S5 = c.A0;
        psm.WriteU32(unchecked(c.SP + 40), c.S6);
        c.S6 = c.A1;
        psm.WriteU32(unchecked(c.SP + 20), c.S1);
        c.S1 = 3774873600;
        c.S1 = c.S1 | 512;
        psm.WriteU32(unchecked(c.SP + 16), c.S0);
        // S0 keeps the top byte of A3. A value below 128 sets bit 1 of byte +15 further down.
        c.S0 = unchecked(c.A3 >> 24);
        c.V0 = unchecked(c.S0 << 16);
        c.A2 = unchecked(c.A2 << 16);
        c.V1 = 528482304;
        c.V1 = psm.ReadU32(unchecked(c.V1 + 16));
        // Shifting up 16 and arithmetically down 14 sign-extends A2's low halfword and multiplies
        // it by 4, turning the index into a byte offset into the pointer table.
        c.A2 = unchecked((uint)((int)c.A2 >> 14));
        psm.WriteU32(unchecked(c.SP + 44), c.RA);
        psm.WriteU32(unchecked(c.SP + 32), c.S4);
        psm.WriteU32(unchecked(c.SP + 28), c.S3);
        psm.WriteU32(unchecked(c.SP + 24), c.S2);
        psm.WriteU32(unchecked(c.V1), c.V0);
        c.V0 = psm.ReadU32(unchecked(c.GP + 1984));
        c.S4 = 528482304;
        c.S4 = psm.ReadU32(unchecked(c.S4 + 16));
        c.A2 = c.A2 + c.V0;
        // The cursor is first set to the record start, four bytes in; it is moved past the whole
        // block only at the end.
        c.S2 = c.S4 + 4;
        c.S3 = psm.ReadU32(unchecked(c.A2));
        c.V0 = 1;
        c.At = 528482304;
        psm.WriteU32(unchecked(c.At + 16), c.S2);
        psm.WriteU8(unchecked(c.S2 + 3), (byte)c.V0);
        c.V0 = 4;
        psm.WriteU8(unchecked(c.S2 + 11), (byte)c.V0);
        c.V0 = 100;
        c.A0 = c.S2;
        c.A1 = c.S4 + 12;
        // All of A3 is stored at +12, then byte +15 is overwritten with 100, so only A3's low
        // three bytes survive there.
        psm.WriteU32(unchecked(c.S2 + 12), c.A3);
        psm.WriteU32(unchecked(c.S2 + 4), c.S1);
        psm.WriteU8(unchecked(c.S2 + 15), (byte)c.V0);
        c.RA = 2147973156;
        func_800A4CBC(c, m);
        // Word +4 is rebuilt as S1 ORed with the entry's halfword +10 masked by 2559. This
        // replaces the value written before func_800A4CBC.
        c.V0 = psm.ReadU16(unchecked(c.S3 + 10));
        c.S0 = unchecked((uint)(((int)c.S0 < 128) ? 1u : 0u));
        c.V0 = c.V0 & 2559;
        c.V0 = c.V0 | c.S1;
        if (c.S0 == 0)
        {
            psm.WriteU32(unchecked(c.S2 + 4), c.V0);
        }
        else
        {
            psm.WriteU32(unchecked(c.S2 + 4), c.V0);
            c.V0 = psm.ReadU8(unchecked(c.S2 + 15));
            c.V0 = c.V0 | 2;
            psm.WriteU8(unchecked(c.S2 + 15), (byte)c.V0);
        }
        c.A2 = 16711680;
        // The entry's word +4 goes to +20, and its bytes +2 and +3 become the width and height at
        // +24 and +26. The top-left corner at +16 and +18 is the centre minus half of each, so
        // width 20 at x 100 gives 90.
        c.V0 = psm.ReadU32(unchecked(c.S3 + 4));
        c.A2 = c.A2 | 65535;
        psm.WriteU32(unchecked(c.S2 + 20), c.V0);
        c.V0 = psm.ReadU8(unchecked(c.S3 + 2));
        c.A0 = psm.ReadU32(unchecked(c.GP + 1504));
        c.A3 = 4278190080;
        psm.WriteU16(unchecked(c.S2 + 24), (ushort)c.V0);
        c.V1 = psm.ReadU16(unchecked(c.S2 + 24));
        c.V0 = psm.ReadU8(unchecked(c.S3 + 3));
        c.V1 = unchecked(c.V1 << 16);
        c.V1 = unchecked((uint)((int)c.V1 >> 17));
        c.V1 = unchecked(c.S5 - c.V1);
        psm.WriteU16(unchecked(c.S2 + 26), (ushort)c.V0);
        c.V0 = unchecked(c.V0 << 16);
        c.V0 = unchecked((uint)((int)c.V0 >> 17));
        c.V0 = unchecked(c.S6 - c.V0);
        psm.WriteU16(unchecked(c.S2 + 16), (ushort)c.V1);
        psm.WriteU16(unchecked(c.S2 + 18), (ushort)c.V0);
        // Pushes the record onto the list. The record's first word, whose top byte is 1, takes the
        // low 24 bits of the current head, and the head takes the record's address. Both top bytes
        // are kept.
        c.V0 = psm.ReadU32(unchecked(c.A0 + 120));
        c.V1 = psm.ReadU32(unchecked(c.S4 + 4));
        c.V0 = psm.ReadU32(unchecked(c.V0 + 8));
        c.V1 = c.V1 & c.A3;
        c.V0 = c.V0 & c.A2;
        c.V1 = c.V1 | c.V0;
        c.V0 = c.S2;
        psm.WriteU32(unchecked(c.S4 + 4), c.V1);
        c.A1 = psm.ReadU32(unchecked(c.A0 + 120));
        // The cursor is left 32 bytes past where this call found it.
        c.A0 = c.S4 + 32;
        c.At = 528482304;
        psm.WriteU32(unchecked(c.At + 16), c.A0);
        c.V1 = psm.ReadU32(unchecked(c.A1 + 8));
        c.A0 = c.V0 & c.A2;
        c.V1 = c.V1 & c.A3;
        c.V1 = c.V1 | c.A0;
        psm.WriteU32(unchecked(c.A1 + 8), c.V1);
        c.RA = psm.ReadU32(unchecked(c.SP + 44));
        c.S6 = psm.ReadU32(unchecked(c.SP + 40));
        c.S5 = psm.ReadU32(unchecked(c.SP + 36));
        c.S4 = psm.ReadU32(unchecked(c.SP + 32));
        c.S3 = psm.ReadU32(unchecked(c.SP + 28));
        c.S2 = psm.ReadU32(unchecked(c.SP + 24));
        c.S1 = psm.ReadU32(unchecked(c.SP + 20));
        c.S0 = psm.ReadU32(unchecked(c.SP + 16));
        c.SP = unchecked(c.SP + 48);
    }

    /// <summary>
    /// Builds a 44-byte block at the cursor without a frame of its own. A0 and A1 are the centre,
    /// and A2 and A3 are the signed width and height. The caller's stack slots 16 and 20 hold a
    /// table index and a packed word. It writes four corners with data from the indexed GP+1984
    /// entry, pushes the record onto the same head as func_80077788 and returns the record address
    /// in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80077904(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        c.T2 = c.A0;
        c.T3 = c.A1;
        c.T4 = c.A2;
        c.T5 = c.A3;
        c.A2 = psm.ReadU32(unchecked(c.SP + 20));
        c.V0 = psm.ReadU32(unchecked(c.SP + 16));
        c.A0 = 528482304;
        c.A0 = psm.ReadU32(unchecked(c.A0 + 16));
        // The packed word's top byte, shifted up 16 and ORed with 1, goes in the word at the
        // cursor. If that byte is below 128, byte +7 becomes 46 instead of 44.
        c.A1 = unchecked(c.A2 >> 24);
        c.V1 = unchecked(c.A1 << 16);
        c.V1 = c.V1 | 1;
        c.V0 = unchecked(c.V0 << 16);
        c.V0 = unchecked((uint)((int)c.V0 >> 14));
        c.A1 = unchecked((uint)(((int)c.A1 < 128) ? 1u : 0u));
        psm.WriteU32(unchecked(c.A0), c.V1);
        c.V1 = psm.ReadU32(unchecked(c.GP + 1984));
        c.T1 = 528482304;
        c.T1 = psm.ReadU32(unchecked(c.T1 + 16));
        c.V0 = c.V0 + c.V1;
        c.T0 = c.T1 + 4;
        c.V1 = psm.ReadU32(unchecked(c.V0));
        c.V0 = 9;
        c.At = 528482304;
        psm.WriteU32(unchecked(c.At + 16), c.T0);
        psm.WriteU8(unchecked(c.T0 + 3), (byte)c.V0);
        c.V0 = 44;
        psm.WriteU32(unchecked(c.T0 + 4), c.A2);
        if (c.A1 == 0)
        {
            psm.WriteU8(unchecked(c.T0 + 7), (byte)c.V0);
        }
        else
        {
            psm.WriteU8(unchecked(c.T0 + 7), (byte)c.V0);
            c.V0 = 46;
            psm.WriteU8(unchecked(c.T0 + 7), (byte)c.V0);
        }
        // The entry's words +4 and +8 and halfwords +12 and +14 land at +12, +20, +28 and +36,
        // each just after one corner.
        c.V0 = psm.ReadU32(unchecked(c.V1 + 4));
        c.A2 = 16711680;
        psm.WriteU32(unchecked(c.T0 + 12), c.V0);
        c.V0 = psm.ReadU32(unchecked(c.V1 + 8));
        // Corners are the centre plus or minus half the size, with halves taken by arithmetic
        // shift. Odd sizes therefore lose a unit: width 7 at x 50 gives 47 and 53. The corners at
        // +8/+10 and +16/+18 take the lower y, and those at +24/+26 and +32/+34 take the higher y.
        c.A0 = unchecked(c.T4 << 16);
        psm.WriteU32(unchecked(c.T0 + 20), c.V0);
        c.V0 = psm.ReadU16(unchecked(c.V1 + 12));
        c.A0 = unchecked((uint)((int)c.A0 >> 17));
        psm.WriteU16(unchecked(c.T0 + 28), (ushort)c.V0);
        c.A3 = psm.ReadU16(unchecked(c.V1 + 14));
        c.V0 = unchecked(c.T2 - c.A0);
        psm.WriteU16(unchecked(c.T0 + 8), (ushort)c.V0);
        c.V0 = unchecked(c.T5 << 16);
        c.V0 = unchecked((uint)((int)c.V0 >> 17));
        c.V1 = unchecked(c.T3 - c.V0);
        c.V0 = unchecked(c.T3 + c.V0);
        psm.WriteU16(unchecked(c.T0 + 10), (ushort)c.V1);
        psm.WriteU16(unchecked(c.T0 + 26), (ushort)c.V0);
        c.V0 = c.V1;
        c.V1 = psm.ReadU16(unchecked(c.T0 + 8));
        c.A1 = psm.ReadU16(unchecked(c.T0 + 26));
        c.A0 = c.T2 + c.A0;
        psm.WriteU16(unchecked(c.T0 + 16), (ushort)c.A0);
        psm.WriteU16(unchecked(c.T0 + 32), (ushort)c.A0);
        psm.WriteU16(unchecked(c.T0 + 36), (ushort)c.A3);
        c.A0 = psm.ReadU32(unchecked(c.GP + 1504));
        c.A2 = c.A2 | 65535;
        psm.WriteU16(unchecked(c.T0 + 18), (ushort)c.V0);
        psm.WriteU16(unchecked(c.T0 + 34), (ushort)c.A1);
        c.A1 = 4278190080;
        psm.WriteU16(unchecked(c.T0 + 24), (ushort)c.V1);
        // The record is pushed onto head word +8 in the same way as in func_80077788, and the
        // cursor then ends 44 bytes past its start.
        c.V0 = psm.ReadU32(unchecked(c.A0 + 120));
        c.V1 = psm.ReadU32(unchecked(c.T1 + 4));
        c.V0 = psm.ReadU32(unchecked(c.V0 + 8));
        c.V1 = c.V1 & c.A1;
        c.V0 = c.V0 & c.A2;
        c.V1 = c.V1 | c.V0;
        psm.WriteU32(unchecked(c.T1 + 4), c.V1);
        c.A0 = psm.ReadU32(unchecked(c.A0 + 120));
        c.V1 = c.T1 + 44;
        c.V0 = psm.ReadU32(unchecked(c.A0 + 8));
        c.A2 = c.T0 & c.A2;
        c.At = 528482304;
        psm.WriteU32(unchecked(c.At + 16), c.V1);
        c.V0 = c.V0 & c.A1;
        c.V0 = c.V0 | c.A2;
        psm.WriteU32(unchecked(c.A0 + 8), c.V0);
        c.V0 = c.T0;
    }

    /// <summary>
    /// Builds a 48-byte block at the cursor for a rectangle of signed size (A2, A3) centred on (A0,
    /// A1). Caller stack slot 16 gives the packed word for all four corners. It links into head
    /// word +4 rather than +8, and it returns the record in V0 so the caller can change corner
    /// words afterwards.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80077A44(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        c.SP = unchecked(c.SP - 48);
        psm.WriteU32(unchecked(c.SP + 24), c.S2);
        c.S2 = c.A0;
        psm.WriteU32(unchecked(c.SP + 28), c.S3);
        c.S3 = c.A1;
        psm.WriteU32(unchecked(c.SP + 32), c.S4);
        c.S4 = c.A2;
        psm.WriteU32(unchecked(c.SP + 36), c.S5);
        c.S5 = c.A3;
        c.A1 = 3774873600;
        c.V0 = 3;
        // SP+64 here is the caller's SP+16, because this frame is 48 bytes.
        c.A0 = psm.ReadU32(unchecked(c.SP + 64));
        c.V1 = 528482304;
        c.V1 = psm.ReadU32(unchecked(c.V1 + 16));
        c.A1 = c.A1 | 512;
        psm.WriteU32(unchecked(c.SP + 40), c.RA);
        psm.WriteU32(unchecked(c.SP + 20), c.S1);
        psm.WriteU32(unchecked(c.SP + 16), c.S0);
        psm.WriteU32(unchecked(c.V1), c.V0);
        c.S1 = 528482304;
        c.S1 = psm.ReadU32(unchecked(c.S1 + 16));
        c.V0 = 1;
        c.S0 = c.S1 + 4;
        c.At = 528482304;
        psm.WriteU32(unchecked(c.At + 16), c.S0);
        psm.WriteU8(unchecked(c.S0 + 3), (byte)c.V0);
        c.V0 = 8;
        psm.WriteU8(unchecked(c.S0 + 11), (byte)c.V0);
        c.V0 = 56;
        // The packed word follows every corner slot. Byte +15 is then overwritten with 56 and
        // later ORed with 2.
        psm.WriteU32(unchecked(c.S0 + 12), c.A0);
        psm.WriteU32(unchecked(c.S0 + 20), c.A0);
        psm.WriteU32(unchecked(c.S0 + 28), c.A0);
        psm.WriteU32(unchecked(c.S0 + 36), c.A0);
        c.A0 = c.S0;
        psm.WriteU32(unchecked(c.S0 + 4), c.A1);
        c.A1 = c.S1 + 12;
        psm.WriteU8(unchecked(c.S0 + 15), (byte)c.V0);
        c.RA = 2147973852;
        func_800A4CBC(c, m);
        c.V0 = 3774873600;
        c.V0 = c.V0 | 544;
        c.A3 = 16711680;
        c.A3 = c.A3 | 65535;
        psm.WriteU32(unchecked(c.S0 + 4), c.V0);
        // Right and bottom are computed as left plus width and top plus height, so odd sizes keep
        // their full span: width 7 at x 50 gives 47 and 54.
        c.V0 = unchecked(c.S4 << 16);
        c.V0 = unchecked((uint)((int)c.V0 >> 17));
        c.S2 = unchecked(c.S2 - c.V0);
        c.V0 = unchecked(c.S5 << 16);
        c.V0 = unchecked((uint)((int)c.V0 >> 17));
        c.S3 = unchecked(c.S3 - c.V0);
        psm.WriteU16(unchecked(c.S0 + 16), (ushort)c.S2);
        c.V0 = c.S2;
        psm.WriteU16(unchecked(c.S0 + 18), (ushort)c.S3);
        c.V1 = c.S3;
        c.V0 = c.V0 + c.S4;
        psm.WriteU16(unchecked(c.S0 + 24), (ushort)c.V0);
        c.V0 = psm.ReadU8(unchecked(c.S0 + 15));
        c.A1 = psm.ReadU16(unchecked(c.S0 + 24));
        c.V1 = c.V1 + c.S5;
        psm.WriteU16(unchecked(c.S0 + 34), (ushort)c.V1);
        c.A2 = psm.ReadU16(unchecked(c.S0 + 34));
        c.A0 = c.S2;
        psm.WriteU16(unchecked(c.S0 + 32), (ushort)c.A0);
        c.V0 = c.V0 | 2;
        psm.WriteU8(unchecked(c.S0 + 15), (byte)c.V0);
        c.A0 = psm.ReadU32(unchecked(c.GP + 1504));
        c.V1 = c.S3;
        psm.WriteU16(unchecked(c.S0 + 26), (ushort)c.V1);
        psm.WriteU16(unchecked(c.S0 + 42), (ushort)c.A2);
        c.A2 = 4278190080;
        psm.WriteU16(unchecked(c.S0 + 40), (ushort)c.A1);
        // The record is pushed onto head word +4, and the cursor ends 48 bytes past where it
        // started.
        c.V0 = psm.ReadU32(unchecked(c.A0 + 120));
        c.V1 = psm.ReadU32(unchecked(c.S1 + 4));
        c.V0 = psm.ReadU32(unchecked(c.V0 + 4));
        c.V1 = c.V1 & c.A2;
        c.V0 = c.V0 & c.A3;
        c.V1 = c.V1 | c.V0;
        c.V0 = c.S0;
        psm.WriteU32(unchecked(c.S1 + 4), c.V1);
        c.A1 = psm.ReadU32(unchecked(c.A0 + 120));
        c.S1 = c.S1 + 48;
        c.V1 = psm.ReadU32(unchecked(c.A1 + 4));
        c.A0 = c.V0 & c.A3;
        c.At = 528482304;
        psm.WriteU32(unchecked(c.At + 16), c.S1);
        c.V1 = c.V1 & c.A2;
        c.V1 = c.V1 | c.A0;
        psm.WriteU32(unchecked(c.A1 + 4), c.V1);
        c.RA = psm.ReadU32(unchecked(c.SP + 40));
        c.S5 = psm.ReadU32(unchecked(c.SP + 36));
        c.S4 = psm.ReadU32(unchecked(c.SP + 32));
        c.S3 = psm.ReadU32(unchecked(c.SP + 28));
        c.S2 = psm.ReadU32(unchecked(c.SP + 24));
        c.S1 = psm.ReadU32(unchecked(c.SP + 20));
        c.S0 = psm.ReadU32(unchecked(c.SP + 16));
        c.SP = unchecked(c.SP + 48);
    }
}
