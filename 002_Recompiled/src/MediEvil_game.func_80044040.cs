/*
 * Advances the record at S0 by one step, steered by flag bits in S2 and a second record at S3. A
 * target S1 from func_8009B1AC may be cut by an interpolated table factor or quartered. The signed
 * halfword at S0+184 then moves toward that target by at most a per-step limit, or winds down when
 * the target is zero. That halfword times the direction words at S0+168..176, plus the triple at
 * S0+188..196 and one-shot terms, forms S0+72..80, which is added into S0+48..56. The 120-byte
 * frame popped at the end is not built here, so SP, S0–S3, A0, V0 and SP+32 must already be set.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80044040(CpuContext c, IMemory m)
    {
        // Every access below goes through the concrete PSMemory type, so m must be a PSMemory or
        // this cast throws.
        var mem = (PSMemory)m;
        // The sum A0+V0 prepared before entry is passed to func_8009B1AC, and its V0 result
        // becomes the target S1 that the rest of the method adjusts and applies.
        c.A0 = c.A0 + c.V0;
        c.RA = 0x80044048;
        func_8009B1AC(c, m);
        c.S1 = c.V0;
        // func_800A4B9C gets the same stack buffer as both A0 and A1, so the three words at SP+32
        // are rewritten in place; they are copied into S0+168..176 later when S1 is nonzero.
        c.A0 = c.SP + 32;
        c.A1 = c.A0;
        c.RA = 0x80044058;
        func_800A4B9C(c, m);
        // With flag bit 1 clear nothing here changes S1; control falls through to L0, which
        // recomputes V1 as S2&10.
        c.V0 = c.S2 & 1;
        if (c.V0 == 0)
        {
            c.V1 = c.S2 & 2;
        }
        else
        {
            c.V1 = c.S2 & 2;
            // With flag bit 2 clear, the adjustment still runs only if bit 0 of the byte at S0+165
            // is set; otherwise it skips to L0.
            if (c.V1 == 0)
            {
                c.V0 = mem.ReadU8(c.S0 + 165);
                c.V0 = c.V0 & 1;
                if (c.V0 == 0) goto L0;
            }
            // The signed halfword at S3+22 falls into one of three bands: below -3848, -3848 to
            // -2897, or -2896 and up; only the middle band changes S1.
            c.V0 = (uint)(short)mem.ReadU16(c.S3 + 22);
            c.V0 = (uint)((int)c.V0 < -3848 ? 1 : 0);
            if (c.V0 != 0)
            {
                // In the lowest band, flag bit 2 clears bit 0 of S0+165, and S1 is left unchanged.
                if (c.V1 == 0)
                {
                    c.V1 = c.S2 & 10;
                    goto L1;
                }
                c.V1 = c.S2 & 10;
                c.V0 = mem.ReadU8(c.S0 + 165);
                c.V0 = c.V0 & 254;
                mem.WriteU8(c.S0 + 165, (byte)c.V0);
                goto L1;
            }
            // From -3848 upward, flag bit 2 sets bit 0 of S0+165, so that bit records which side
            // of -3848 the value was on the last time bit 2 was set.
            if (c.V1 != 0)
            {
                c.V0 = mem.ReadU8(c.S0 + 165);
                c.V0 = c.V0 | 1;
                mem.WriteU8(c.S0 + 165, (byte)c.V0);
            }
            // Only values below -2896 go on to the S1 scaling; the rest jump to L1 unchanged.
            c.V0 = (uint)(short)mem.ReadU16(c.S3 + 22);
            c.V0 = (uint)((int)c.V0 < -2896 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V1 = c.S2 & 10;
                goto L1;
            }
            c.V1 = c.S2 & 10;
            // Sign test of a dot product: the words at S0+72 and S0+80, shifted right 8, are
            // multiplied by the halfwords at S3+20 and S3+24, each sign-extended and shifted right
            // 4 by the <<16 then >>20 pair, and the products are summed. Only a negative sum
            // scales S1.
            c.A1 = mem.ReadU32(c.S0 + 72);
            c.V0 = mem.ReadU16(c.S3 + 20);
            c.V1 = (uint)((int)c.A1 >> 8);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 20);
            unchecked { var _r = ((long)(int)c.V1 * (long)(int)c.V0); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
            c.V1 = mem.ReadU32(c.S0 + 80);
            c.V0 = mem.ReadU16(c.S3 + 24);
            c.V1 = (uint)((int)c.V1 >> 8);
            c.A0 = c.LO;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 20);
            unchecked { var _r = ((long)(int)c.V1 * (long)(int)c.V0); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
            c.V1 = c.LO;
            // A non-negative sum leaves S1 as it is and reaches L0 by falling through.
            c.A2 = c.A0 + c.V1;
            if ((int)c.A2 >= 0)
            {
                c.A0 = c.SP + 64;
            }
            else
            {
                // Builds the vector (S0+72 >> 12, 0, S0+80 >> 12) at SP+64 and passes it to
                // func_800A4B9C in place.
                c.A0 = c.SP + 64;
                c.V0 = (uint)((int)c.A1 >> 12);
                mem.WriteU32(c.SP + 64, c.V0);
                mem.WriteU32(c.SP + 68, 0);
                c.V0 = mem.ReadU32(c.S0 + 80);
                c.A1 = c.A0;
                c.V0 = (uint)((int)c.V0 >> 12);
                mem.WriteU32(c.SP + 72, c.V0);
                c.RA = 0x80044140;
                func_800A4B9C(c, m);
                // A second vector (S3+20, 0, S3+24), each halfword sign-extended and shifted right
                // 4, goes through the same helper in place at SP+80.
                c.V0 = mem.ReadU16(c.S3 + 20);
                c.A0 = c.SP + 80;
                mem.WriteU32(c.SP + 84, 0);
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 20);
                mem.WriteU32(c.SP + 80, c.V0);
                c.V0 = mem.ReadU16(c.S3 + 24);
                c.A1 = c.A0;
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 20);
                mem.WriteU32(c.SP + 88, c.V0);
                c.RA = 0x80044170;
                func_800A4B9C(c, m);
                // Multiplies the first and third words of the two rewritten vectors, shifts each
                // product right 12 and adds them; the middle words are left out.
                c.V1 = mem.ReadU32(c.SP + 64);
                c.V0 = mem.ReadU32(c.SP + 80);
                unchecked { var _r = ((long)(int)c.V1 * (long)(int)c.V0); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
                c.V1 = mem.ReadU32(c.SP + 72);
                c.A0 = c.LO;
                c.V0 = mem.ReadU32(c.SP + 88);
                unchecked { var _r = ((long)(int)c.V1 * (long)(int)c.V0); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
                c.V0 = (uint)((int)c.A0 >> 12);
                c.V1 = c.LO;
                c.V1 = (uint)((int)c.V1 >> 12);
                c.V0 = c.V0 + c.V1;
                // The negated sum is clamped into 0..4096. Values above 4096 become 4096 and
                // negative ones become 0, so after the later >>12 a factor of 4096 keeps the full
                // table value.
                c.A2 = 0 - c.V0;
                c.A0 = (uint)((int)c.A2 < 4097 ? 1 : 0);
                if (c.A0 != 0)
                {
                    c.V1 = c.A2;
                }
                else
                {
                    c.V1 = c.A2;
                    c.V1 = 4096;
                }

                if (c.A0 != 0)
                {
                    c.V0 = c.A2;
                }
                else
                {
                    c.V0 = c.A2;
                    c.V0 = 4096;
                }

                if ((int)c.V0 < 0)
                {
                    c.V1 = 0;
                }

                // A3 = S3+22 + 3849 is clamped to 0..953, though the band tests above already hold
                // it within 1..952 (e.g. -3000 gives 849).
                c.V0 = (uint)(short)mem.ReadU16(c.S3 + 22);
                c.A3 = c.V0 + 3849;
                c.V0 = (uint)((int)c.A3 < 954 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.A2 = c.V1;
                }
                else
                {
                    c.A2 = c.V1;
                    c.A3 = 953;
                }

                if ((int)c.A3 >= 0)
                {
                    c.V1 = (uint)((int)c.A3 >> 8);
                }
                else
                {
                    c.V1 = (uint)((int)c.A3 >> 8);
                    c.A3 = 0;
                    c.V1 = (uint)((int)c.A3 >> 8);
                }

                // Piecewise-linear lookup in the word table at 0x800E0000-32136: i = A3>>8 picks
                // entries i and i+1, and the low 8 bits weight the step between them. Since A3
                // stays below 1024, entries up to t[4] are read. For A3 = 849, i = 3 and the
                // result is t[3] + ((t[4]-t[3])*81 >> 8).
                c.A0 = 0x800E0000u;
                c.A0 = c.A0 - 32136;
                c.A1 = c.V1 << 2;
                c.A1 = c.A1 + c.A0;
                c.V0 = c.V1 + 1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V1 = c.V1 << 8;
                c.V0 = mem.ReadU32(c.V0);
                c.A0 = mem.ReadU32(c.A1);
                c.V1 = c.A3 - c.V1;
                c.V0 = c.V0 - c.A0;
                unchecked { var _r = ((long)(int)c.V0 * (long)(int)c.V1); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
                c.T0 = c.LO;
                c.V0 = (uint)((int)c.T0 >> 8);
                c.A0 = c.A0 + c.V0;
                // The interpolated value is scaled by the clamped factor (>>12) and subtracted
                // from 256, and S1 is multiplied by the difference and shifted right 8. A factor
                // of 0 keeps S1. A factor of 4096 with a table value of 64 gives S1*192>>8, three
                // quarters of S1.
                unchecked { var _r = ((long)(int)c.A0 * (long)(int)c.A2); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
                c.V0 = 256;
                c.T0 = c.LO;
                c.V1 = (uint)((int)c.T0 >> 12);
                c.A3 = c.V0 - c.V1;
                unchecked { var _r = ((long)(int)c.S1 * (long)(int)c.A3); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
                c.T0 = c.LO;
                c.S1 = (uint)((int)c.T0 >> 8);
            }
        }
        // L0 and L1 both lead to the check of S2 bits 2 and 8; paths that have already computed
        // S2&10 enter at L1.
        L0:
        c.V1 = c.S2 & 10;
        L1:
        c.V0 = 10;
        // Runs only when both bits are set. The halfword at +8 of the record pointed to by S0+128
        // indexes the pointer table whose address is at GP+1984. Bits 12–14 of the halfword found
        // there select one of eight bytes at 0x800F0000-10300, and bit 16 of that byte quarters S1
        // with an arithmetic shift.
        if (c.V1 == c.V0)
        {
            c.V0 = mem.ReadU32(c.S0 + 128);
            c.V0 = mem.ReadU16(c.V0 + 8);
            c.V1 = mem.ReadU32(c.GP + 1984);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = mem.ReadU32(c.V0);
            c.V0 = mem.ReadU16(c.V0);
            c.V1 = 0x800F0000u;
            c.V1 = c.V1 - 10300;
            c.V0 = c.V0 & 28672;
            c.V0 = c.V0 >> 12;
            c.V0 = c.V0 + c.V1;
            c.V0 = mem.ReadU8(c.V0);
            c.V0 = c.V0 & 16;
            if (c.V0 != 0)
            {
                c.S1 = (uint)((int)c.S1 >> 2);
            }
        }
        // A0 becomes the per-step limit, read through the pointer at 0x1F800000+164, then that
        // record's pointer at +8, then the word at +56 there.
        c.V0 = 0x1F800000;
        c.V0 = mem.ReadU32(c.V0 + 164);
        c.V0 = mem.ReadU32(c.V0 + 8);
        c.A0 = mem.ReadU32(c.V0 + 56);
        // A nonzero target first stores the in-place result at SP+32 as the direction words
        // S0+168..176.
        if (c.S1 != 0)
        {
            c.V0 = mem.ReadU32(c.SP + 32);
            mem.WriteU32(c.S0 + 168, c.V0);
            c.V0 = mem.ReadU32(c.SP + 36);
            mem.WriteU32(c.S0 + 172, c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 184);
            c.V1 = mem.ReadU32(c.SP + 40);
            // The difference between S1 and the current signed halfword at S0+184 is clamped to
            // ±limit and added, so the halfword moves toward S1 by at most the limit per call.
            // Example: value 100, target 500 and limit 64 give 164; target 120 gives exactly 120.
            c.A2 = c.S1 - c.V0;
            c.V0 = (uint)((int)c.A2 < (int)c.A0 ? 1 : 0);
            mem.WriteU32(c.S0 + 176, c.V1);
            c.V1 = mem.ReadU16(c.S0 + 184);
            if (c.V0 == 0)
            {
                c.A1 = 0 - c.A0;
            }
            else
            {
                c.A1 = 0 - c.A0;
                c.A0 = c.A2;
            }

            c.A2 = c.A0;
            c.V0 = (uint)((int)c.A2 < (int)c.A1 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = c.V1 + c.A2;
            }
            else
            {
                c.V0 = c.V1 + c.A2;
                c.A2 = c.A1;
                c.V0 = c.V1 + c.A2;
            }
        }
        else
        {
            // With a zero target, a zero halfword at S0+184 is left alone and the code skips to
            // L5.
            c.V1 = (uint)(short)mem.ReadU16(c.S0 + 184);
            c.A1 = mem.ReadU16(c.S0 + 184);
            if (c.V1 == 0)
            {
                c.V0 = c.S2 & 1;
                goto L5;
            }
            c.V0 = c.S2 & 1;
            // Flag bit 1 decides between the plain decay at the end of this block and the reset
            // paths inside it.
            if (c.V0 == 0)
            {
                c.A2 = c.V1;
            }
            else
            {
                c.A2 = c.V1;
                // With flag bit 1 set the halfword is cleared. If bit 16 is also set, its old
                // value is carried into the S0+188..196 triple below instead of being dropped.
                c.V0 = c.S2 & 16;
                if (c.V0 == 0)
                {
                    mem.WriteU16(c.S0 + 184, 0);
                    goto L5;
                }

                mem.WriteU16(c.S0 + 184, 0);
                // Reads the signed halfwords at offset +2 of the words S0+188, 192 and 196 and
                // takes their dot product with the direction words at 168..176, shifted right 4,
                // as d.
                c.V1 = (uint)(short)mem.ReadU16(c.S0 + 190);
                mem.WriteU32(c.SP + 64, c.V1);
                c.A0 = (uint)(short)mem.ReadU16(c.S0 + 194);
                mem.WriteU32(c.SP + 68, c.A0);
                c.A1 = (uint)(short)mem.ReadU16(c.S0 + 198);
                mem.WriteU32(c.SP + 72, c.A1);
                c.V0 = mem.ReadU32(c.S0 + 168);
                unchecked { var _r = ((long)(int)c.V1 * (long)(int)c.V0); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
                c.A3 = c.LO;
                c.V0 = mem.ReadU32(c.S0 + 172);
                unchecked { var _r = ((long)(int)c.A0 * (long)(int)c.V0); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
                c.V1 = c.LO;
                c.V0 = mem.ReadU32(c.S0 + 176);
                unchecked { var _r = ((long)(int)c.A1 * (long)(int)c.V0); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
                c.V0 = c.A3 + c.V1;
                c.T1 = c.LO;
                c.A3 = c.V0 + c.T1;
                c.V0 = (uint)((int)c.A3 >> 4);
                // The branches give A0 = max(0, old - max(d, 0)): a negative d removes nothing,
                // and the result never goes below zero. Example: old 200 with d 50 gives 150, with
                // d -30 gives 200, and with d 250 gives 0.
                if ((int)c.V0 < 0)
                {
                    c.V0 = c.A2 - c.V0;
                }
                else
                {
                    c.V0 = c.A2 - c.V0;
                    if ((int)c.V0 >= 0)
                    {
                        c.V0 = (uint)((int)c.A3 >> 4);
                        goto L2;
                    }

                    c.V0 = (uint)((int)c.A3 >> 4);
                    c.A0 = 0;
                    goto L4;
                }

                if ((int)c.A2 < 0)
                {
                    c.V0 = (uint)((int)c.A3 >> 4);
                    goto L3;
                }
                c.V0 = (uint)((int)c.A3 >> 4);
                L2:
                if ((int)c.V0 < 0)
                {
                    c.A0 = c.A2;
                    goto L4;
                }

                c.A0 = c.A2;
                c.A0 = c.A2 - c.V0;
                goto L4;
                L3:
                c.A0 = 0;
                // L4 adds (direction * A0) >> 4 to each of S0+188, 192 and 196, then skips the
                // store to S0+184, which was already zeroed.
                L4:
                c.V0 = mem.ReadU32(c.S0 + 168);
                c.A2 = c.A0;
                unchecked { var _r = ((long)(int)c.V0 * (long)(int)c.A2); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
                c.V1 = c.LO;
                c.V0 = mem.ReadU32(c.S0 + 172);
                unchecked { var _r = ((long)(int)c.V0 * (long)(int)c.A2); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
                c.A0 = c.LO;
                c.V0 = mem.ReadU32(c.S0 + 176);
                unchecked { var _r = ((long)(int)c.V0 * (long)(int)c.A2); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
                c.V0 = mem.ReadU32(c.S0 + 188);
                c.V1 = (uint)((int)c.V1 >> 4);
                c.V0 = c.V0 + c.V1;
                mem.WriteU32(c.S0 + 188, c.V0);
                c.V0 = mem.ReadU32(c.S0 + 192);
                c.V1 = (uint)((int)c.A0 >> 4);
                c.V0 = c.V0 + c.V1;
                mem.WriteU32(c.S0 + 192, c.V0);
                c.V0 = mem.ReadU32(c.S0 + 196);
                c.A1 = c.LO;
                c.V1 = (uint)((int)c.A1 >> 4);
                c.V0 = c.V0 + c.V1;
                mem.WriteU32(c.S0 + 196, c.V0);
                goto L5;
            }
            // Plain decay: the halfword drops by the limit and is stored, stopping at 0. With
            // limit 64, 150 becomes 86 and 40 becomes 0; a negative value also becomes 0.
            c.V0 = c.V1 - c.A0;
            if ((int)c.V0 >= 0)
            {
                c.V0 = c.A1 - c.A0;
            }
            else
            {
                c.V0 = c.A1 - c.A0;
                c.V0 = 0;
            }
        }
        // Shared store for the eased and decayed values; paths that have already written or
        // skipped S0+184 jump past it to L5.
        mem.WriteU16(c.S0 + 184, (ushort)c.V0);
        L5:
        c.A0 = 0x1F800000;
        c.A0 = mem.ReadU32(c.A0 + 164);
        c.V0 = mem.ReadU32(c.A0 + 84);
        c.V0 = c.V0 & 32768;
        if (c.V0 != 0)
        {
            c.V1 = 65536u;
        }
        else
        {
            c.V1 = 65536u;
            // When bit 0x10000 of S0+4 is set, A2 is 65536 divided by the word at +32 behind that
            // record's +8 pointer, e.g. a divisor of 4 gives 16384. The division runs only for a
            // nonzero divisor.
            c.V0 = mem.ReadU32(c.S0 + 4);
            c.V0 = c.V0 & c.V1;
            if (c.V0 != 0)
            {
                c.V0 = mem.ReadU32(c.A0 + 8);
                c.V0 = mem.ReadU32(c.V0 + 32);
                if (c.V0 != 0)
                {
                    unchecked { if (c.V1 == 0x80000000 && c.V0 == 0xFFFFFFFF) { c.LO = (uint)0x80000000; c.HI = 0; } else { c.LO = (uint)((int)c.V1 / (int)c.V0); c.HI = (uint)((int)c.V1 % (int)c.V0); } }
                }
                c.A2 = c.LO;
                // The words at S0+88, 92 and 96 are multiplied by A2, keeping the low 32 bits with
                // no shift. They are added into S0+188, into S0+76 or S0+192 depending on flag bit
                // 4, and into S0+196, then all three are cleared so each is applied once.
                c.V0 = mem.ReadU32(c.S0 + 88);
                unchecked { var _r = ((long)(int)c.V0 * (long)(int)c.A2); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
                c.V0 = mem.ReadU32(c.S0 + 188);
                c.V1 = c.LO;
                c.V0 = c.V0 + c.V1;
                mem.WriteU32(c.S0 + 188, c.V0);
                c.V0 = c.S2 & 4;
                if (c.V0 != 0)
                {
                    c.V0 = mem.ReadU32(c.S0 + 92);
                    unchecked { var _r = ((long)(int)c.V0 * (long)(int)c.A2); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
                    c.V0 = mem.ReadU32(c.S0 + 76);
                    c.T0 = c.LO;
                    c.V0 = c.V0 + c.T0;
                    mem.WriteU32(c.S0 + 76, c.V0);
                }
                else
                {
                    c.V0 = mem.ReadU32(c.S0 + 92);
                    unchecked { var _r = ((long)(int)c.V0 * (long)(int)c.A2); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
                    c.V0 = mem.ReadU32(c.S0 + 192);
                    c.T0 = c.LO;
                    c.V0 = c.V0 + c.T0;
                    mem.WriteU32(c.S0 + 192, c.V0);
                }

                c.V0 = mem.ReadU32(c.S0 + 96);
                unchecked { var _r = ((long)(int)c.V0 * (long)(int)c.A2); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
                mem.WriteU32(c.S0 + 88, 0);
                mem.WriteU32(c.S0 + 92, 0);
                mem.WriteU32(c.S0 + 96, 0);
                c.V0 = mem.ReadU32(c.S0 + 196);
                c.T0 = c.LO;
                c.V0 = c.V0 + c.T0;
                mem.WriteU32(c.S0 + 196, c.V0);
            }
            // The byte at S0+166 counts down by one per call and stops at 0; the decremented value
            // is written only when the byte was nonzero.
            c.V0 = mem.ReadU8(c.S0 + 166);
            if (c.V0 == 0)
            {
                c.V0 = c.V0 - 1;
            }
            else
            {
                c.V0 = c.V0 - 1;
                mem.WriteU8(c.S0 + 166, (byte)c.V0);
            }
        }
        // S0+72 and S0+80 are set to (direction * signed S0+184) >> 4. S0+76 gets the same term,
        // added to its current value when flag bit 4 is set and replacing it otherwise.
        c.V1 = (uint)(short)mem.ReadU16(c.S0 + 184);
        c.V0 = mem.ReadU32(c.S0 + 168);
        unchecked { var _r = ((long)(int)c.V0 * (long)(int)c.V1); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
        c.T0 = c.LO;
        c.V0 = (uint)((int)c.T0 >> 4);
        mem.WriteU32(c.S0 + 72, c.V0);
        c.V0 = c.S2 & 4;
        if (c.V0 != 0)
        {
            c.V0 = mem.ReadU32(c.S0 + 172);
            unchecked { var _r = ((long)(int)c.V0 * (long)(int)c.V1); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
            c.V0 = mem.ReadU32(c.S0 + 76);
            c.T0 = c.LO;
            c.V1 = (uint)((int)c.T0 >> 4);
            c.V0 = c.V0 + c.V1;
        }
        else
        {
            c.V1 = (uint)(short)mem.ReadU16(c.S0 + 184);
            c.V0 = mem.ReadU32(c.S0 + 172);
            unchecked { var _r = ((long)(int)c.V0 * (long)(int)c.V1); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 4);
        }

        mem.WriteU32(c.S0 + 76, c.V0);
        c.V1 = (uint)(short)mem.ReadU16(c.S0 + 184);
        c.V0 = mem.ReadU32(c.S0 + 176);
        unchecked { var _r = ((long)(int)c.V0 * (long)(int)c.V1); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
        // The triple at S0+188..196 is then added to S0+72..80. Along the way each of those three
        // words is shifted right 12 into SP+48..56, and their squares are summed for
        // func_8009B1AC.
        c.V0 = mem.ReadU32(c.S0 + 72);
        c.V1 = mem.ReadU32(c.S0 + 188);
        c.A1 = mem.ReadU32(c.S0 + 192);
        c.V0 = c.V0 + c.V1;
        c.A0 = c.V1;
        c.A2 = c.LO;
        c.A0 = (uint)((int)c.A0 >> 12);
        mem.WriteU32(c.S0 + 72, c.V0);
        unchecked { var _r = ((long)(int)c.A0 * (long)(int)c.A0); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
        c.V0 = (uint)((int)c.A2 >> 4);
        mem.WriteU32(c.S0 + 80, c.V0);
        c.V0 = mem.ReadU32(c.S0 + 76);
        c.V1 = mem.ReadU32(c.S0 + 80);
        c.A2 = mem.ReadU32(c.S0 + 196);
        c.V0 = c.V0 + c.A1;
        c.V1 = c.V1 + c.A2;
        mem.WriteU32(c.S0 + 76, c.V0);
        mem.WriteU32(c.S0 + 80, c.V1);
        mem.WriteU32(c.SP + 48, c.A0);
        c.V0 = mem.ReadU32(c.S0 + 192);
        c.A3 = c.LO;
        c.V0 = (uint)((int)c.V0 >> 12);
        unchecked { var _r = ((long)(int)c.V0 * (long)(int)c.V0); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
        mem.WriteU32(c.SP + 52, c.V0);
        c.V0 = mem.ReadU32(c.S0 + 196);
        c.V1 = c.LO;
        c.V0 = (uint)((int)c.V0 >> 12);
        unchecked { var _r = ((long)(int)c.V0 * (long)(int)c.V0); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
        mem.WriteU32(c.SP + 56, c.V0);
        c.A0 = c.A3 + c.V1;
        c.A2 = c.LO;
        c.A0 = c.A0 + c.A2;
        c.RA = 0x80044650;
        func_8009B1AC(c, m);
        // The helper result shifted left 4 becomes the new S1, and the SP+48 vector is passed in
        // place to func_800A4B9C.
        c.S1 = c.V0 << 4;
        c.A0 = c.SP + 48;
        c.A1 = c.A0;
        c.RA = 0x80044660;
        func_800A4B9C(c, m);
        // A non-positive S1 clears the triple at S0+188..196; otherwise the triple is rebuilt from
        // the SP+48 vector scaled by a clamped amount.
        if ((int)c.S1 <= 0)
        {
            c.V0 = c.S2 & 2;
        }
        else
        {
            c.V0 = c.S2 & 2;
            // The amount subtracted from S1 defaults to 512. With flag bit 2 it comes from the
            // word table at 0x800E0000-32116. Entry 0 is used when the word at S3 is zero or bit 2
            // of the halfword at +10 of its target is clear. Otherwise bits 10–11 of the same
            // pointer-table halfword used for the quarter rule pick entry 0..3.
            if (c.V0 == 0)
            {
                c.A2 = 512;
            }
            else
            {
                c.A2 = 512;
                c.V0 = mem.ReadU32(c.S3);
                if (c.V0 != 0)
                {
                    c.V0 = mem.ReadU16(c.V0 + 10);
                    c.V0 = c.V0 & 2;
                    if (c.V0 == 0)
                    {
                        c.V0 = 0x800E0000u;
                        goto L6;
                    }

                    c.V0 = 0x800E0000u;
                    c.V0 = mem.ReadU32(c.S0 + 128);
                    c.V0 = mem.ReadU16(c.V0 + 8);
                    c.V1 = mem.ReadU32(c.GP + 1984);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = mem.ReadU32(c.V0);
                    c.V1 = 0x800E0000u;
                    c.V0 = mem.ReadU16(c.V0);
                    c.V1 = c.V1 - 32116;
                    c.V0 = c.V0 & 3072;
                    c.V0 = c.V0 >> 8;
                    c.V0 = c.V0 + c.V1;
                    c.A2 = mem.ReadU32(c.V0);
                    c.A0 = c.S1 - c.A2;
                    goto L7;
                }

                c.V0 = 0x800E0000u;
                L6:
                c.A2 = mem.ReadU32(c.V0 - 32116);
                c.A0 = c.S1 - c.A2;
                goto L7;
            }
            c.A0 = c.S1 - c.A2;
            L7:
            c.V0 = (uint)((int)c.A0 < 16385 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V1 = c.S1 - c.A2;
            }
            else
            {
                c.V1 = c.S1 - c.A2;
                c.A0 = 16384;
            }

            c.V0 = (uint)((int)c.V1 < 16385 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V1 = 16384;
            }

            if ((int)c.V1 < 0)
            {
                c.A0 = 0;
            }

            c.V0 = mem.ReadU32(c.SP + 48);
            c.S1 = c.A0;
            unchecked { var _r = ((long)(int)c.V0 * (long)(int)c.S1); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 4);
            mem.WriteU32(c.S0 + 188, c.V0);
            c.V0 = mem.ReadU32(c.SP + 52);
            unchecked { var _r = ((long)(int)c.V0 * (long)(int)c.S1); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 4);
            mem.WriteU32(c.S0 + 192, c.V0);
            c.V0 = mem.ReadU32(c.SP + 56);
            unchecked { var _r = ((long)(int)c.V0 * (long)(int)c.S1); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 4);
            mem.WriteU32(c.S0 + 196, c.V0);
            goto L8;
        }

        mem.WriteU32(c.S0 + 188, 0);
        mem.WriteU32(c.S0 + 192, 0);
        mem.WriteU32(c.S0 + 196, 0);
        L8:
        c.V0 = c.S2 & 4;
        if (c.V0 == 0)
        {
            c.V0 = 0x800F0000u;
        }
        else
        {
            c.V0 = 0x800F0000u;
            c.V1 = mem.ReadU32(c.V0 - 5840);
            c.V0 = mem.ReadU32(c.S0 + 76);
            c.V1 = mem.ReadU32(c.V1 + 12);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.S0 + 76, c.V0);
        }

        // The following limit applies only when the record at 0x1F800000+164 is the one stored at
        // +1328 of the record pointed to by GP+1384.
        c.V0 = mem.ReadU32(c.GP + 1384);
        c.V1 = 0x1F800000;
        c.V1 = mem.ReadU32(c.V1 + 164);
        c.V0 = mem.ReadU32(c.V0 + 1328);
        if (c.V1 == c.V0)
        {
            // Sums the squares of the signed halfwords at S0+74, 78 and 82; up to 10000 nothing
            // changes.
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 74);
            unchecked { var _r = ((long)(int)c.V0 * (long)(int)c.V0); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
            mem.WriteU32(c.SP + 64, c.V0);
            c.A0 = c.LO;
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 78);
            unchecked { var _r = ((long)(int)c.V0 * (long)(int)c.V0); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
            mem.WriteU32(c.SP + 68, c.V0);
            c.V1 = c.LO;
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 82);
            unchecked { var _r = ((long)(int)c.V0 * (long)(int)c.V0); c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
            mem.WriteU32(c.SP + 72, c.V0);
            c.V0 = c.A0 + c.V1;
            c.A2 = c.LO;
            c.V0 = c.V0 + c.A2;
            c.V0 = (uint)((int)c.V0 < 10001 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.A0 = c.SP + 64;
            }
            else
            {
                c.A0 = c.SP + 64;
                c.A1 = c.A0;
                c.RA = 0x80044804;
                func_800A4B9C(c, m);
                // Above 10000 the three values go through func_800A4B9C in place. Each result
                // times 1600, built as ((v*3)*8 + v)*64, replaces S0+72, 76 and 80.
                c.V1 = mem.ReadU32(c.SP + 64);
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 6;
                mem.WriteU32(c.S0 + 72, c.V0);
                c.V1 = mem.ReadU32(c.SP + 68);
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 6;
                mem.WriteU32(c.S0 + 76, c.V0);
                c.V1 = mem.ReadU32(c.SP + 72);
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 6;
                mem.WriteU32(c.S0 + 80, c.V0);
            }
        }

        // Adds the triple at S0+72..80 into S0+48..56, then copies the sign-extended halfwords at
        // S0+50, 54 and 58 to +36, +40 and +44 of the record pointed to by 0x1F800000+164.
        c.V0 = mem.ReadU32(c.S0 + 48);
        c.A0 = mem.ReadU32(c.S0 + 72);
        c.V1 = mem.ReadU32(c.S0 + 52);
        c.A1 = mem.ReadU32(c.S0 + 76);
        c.V0 = c.V0 + c.A0;
        mem.WriteU32(c.S0 + 48, c.V0);
        c.V0 = mem.ReadU32(c.S0 + 56);
        c.A0 = mem.ReadU32(c.S0 + 80);
        c.V1 = c.V1 + c.A1;
        mem.WriteU32(c.S0 + 52, c.V1);
        c.V1 = 0x1F800000;
        c.V1 = mem.ReadU32(c.V1 + 164);
        c.A1 = (uint)(short)mem.ReadU16(c.S0 + 50);
        c.V0 = c.V0 + c.A0;
        mem.WriteU32(c.S0 + 56, c.V0);
        mem.WriteU32(c.V1 + 36, c.A1);
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 54);
        mem.WriteU32(c.V1 + 40, c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 58);
        mem.WriteU32(c.V1 + 44, c.V0);
        // Restores RA and S0–S3 from the frame and releases its 120 bytes.
        c.RA = mem.ReadU32(c.SP + 112);
        c.S3 = mem.ReadU32(c.SP + 108);
        c.S2 = mem.ReadU32(c.SP + 104);
        c.S1 = mem.ReadU32(c.SP + 100);
        c.S0 = mem.ReadU32(c.SP + 96);
        c.SP = c.SP + 120;
        return;
    }
}
