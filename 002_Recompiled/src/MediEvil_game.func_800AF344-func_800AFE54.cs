/*
 * Reads sectors from the disc into a shared 2048-byte buffer at 2148466688+24996 with
 * func_800AFE54, and turns them into two global tables. CD_newmedia_game must run first: it reads
 * sector 16, follows the sector number stored at bytes 140..143 of that sector, and fills up to
 * 128 entries of 44 bytes at 2148466688+19364. func_800AFB14 searches that table, and
 * CD_cachefile_game reads the sector of one entry into up to 64 entries of 24 bytes at
 * 2148466688+17828. The word at 2148466688-18652 records which entry was cached last. Calls to
 * func_800AFEC8 only happen when the signed word at 2148466688-19468 is high enough. func_800AF41C
 * polls drive status, and func_800AF344 fills a parameter block for func_800BE500.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Sdk;
namespace Recompiled;
public static partial class MediEvil_game {
    /// <summary>
    /// Builds a block on its stack at SP+16 from the low bytes of A0, A1 and A2, then passes its
    /// address to func_800BE500. The low bytes of A0 and A1 must each be 0 or 1, and together they
    /// pick one case. (0,0) stores 512 in the first word and A2 at offset 24. (0,1) stores 256 and
    /// A2 at offset 20. (1,0) stores 8192 and A2 at offset 36. (1,1) stores 4096 and A2 at offset
    /// 32. For example, A0=1, A1=0, A2=0xFF stores 8192 and then -1 at SP+52. Any other pair of
    /// bytes sets no field before the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800AF344(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        c.SP = c.SP - 64u;
        p.WriteU32(c.SP + 56u, (uint)c.RA);
        c.A3 = c.A0;
        c.T1 = c.A1;
        c.A0 = c.A0 << 24;
        // Shifting left by 24 keeps only the low byte, so only bits 0..7 of A0 take part in the
        // choice.
        if (c.A0 != 0u)
        {
            c.T0 = c.A2;
        }
        else
        {
            c.T0 = c.A2;
            c.V0 = c.A1 << 24;
            // Shifting right by 24 as a signed value gives the low byte of A1 sign-extended, so
            // 0xFF counts as -1 and matches neither 0 nor 1.
            c.V1 = (uint)(((int)c.V0) >> 24);
            if (c.V1 != 0u)
            {
                c.V0 = 1u;
            }
            else
            {
                c.V0 = 1u;
                c.V0 = 512u;
                p.WriteU32(c.SP + 16u, (uint)c.V0);
                c.V0 = c.A2 << 24;
                c.V0 = (uint)(((int)c.V0) >> 24);
                p.WriteU32(c.SP + 40u, (uint)c.V0);
                c.V0 = 1u;
            }
            // Coming from the (0,0) case, V1 is 0 and does not equal 1, so the jump to L0 skips
            // the 256 case. L0 then sees a zero first byte and goes straight to the call.
            if (c.V1 != c.V0)
            {
                c.V0 = c.A3 << 24;
                goto L0;
            }
            c.V0 = c.A3 << 24;
            c.V0 = 256u;
            p.WriteU32(c.SP + 16u, (uint)c.V0);
            c.V0 = c.A2 << 24;
            c.V0 = (uint)(((int)c.V0) >> 24);
            p.WriteU32(c.SP + 36u, (uint)c.V0);
        }
        c.V0 = c.A3 << 24;
        L0:
        c.A0 = (uint)(((int)c.V0) >> 24);
        c.V0 = 1u;
        // The second group, which writes at offsets 32 and 36, is taken only when the
        // sign-extended low byte of the first argument equals exactly 1.
        if (c.A0 != c.V0)
        {
            c.V0 = c.T1 << 24;
        }
        else
        {
            c.V0 = c.T1 << 24;
            c.V1 = (uint)(((int)c.V0) >> 24);
            if (c.V1 != 0u)
            {
                c.V0 = 8192u;
            }
            else
            {
                c.V0 = 8192u;
                p.WriteU32(c.SP + 16u, (uint)c.V0);
                c.V0 = c.T0 << 24;
                c.V0 = (uint)(((int)c.V0) >> 24);
                p.WriteU32(c.SP + 52u, (uint)c.V0);
            }
            // At this point A0 still holds 1, so this compares the second byte with 1. The 4096
            // case then overwrites nothing that the 8192 case wrote, because the two cases cannot
            // both be true.
            if (c.V1 != c.A0)
            {
                c.V0 = 4096u;
            }
            else
            {
                c.V0 = 4096u;
                p.WriteU32(c.SP + 16u, (uint)c.V0);
                c.V0 = c.T0 << 24;
                c.V0 = (uint)(((int)c.V0) >> 24);
                p.WriteU32(c.SP + 48u, (uint)c.V0);
            }
        }
        // The block address is passed in A0. The value func_800BE500 leaves in V0 is left
        // unchanged as this method's result.
        c.A0 = c.SP + 16u;
        c.RA = 2148201460;
        func_800BE500(c, m);
        c.RA = p.ReadU32(c.SP + 56u);
        c.SP = c.SP + 64u;
    }
    /// <summary>
    /// Returns at once without reading or changing any register or memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800AF404(CpuContext c, IMemory m)
    {
    }
    /// <summary>
    /// Returns at once without reading or changing any register or memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800AF40C(CpuContext c, IMemory m)
    {
    }
    /// <summary>
    /// Returns at once without reading or changing any register or memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800AF414(CpuContext c, IMemory m)
    {
    }
    /// <summary>
    /// Polls the drive with CdControlB_game and returns a code in V0. It returns 16 as soon as the
    /// first status byte at SP+16 has bit 16 set after any command. It returns 2 when that byte
    /// equals exactly 2 and the last command returned nonzero. Otherwise it returns 5. With A0
    /// equal to 1 it checks once. With any other A0 it retries up to 10 times, calling VSync_game
    /// with 30 between tries.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800AF41C(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        c.SP = c.SP - 40u;
        p.WriteU32(c.SP + 24u, (uint)c.S0);
        c.S0 = c.A0;
        c.A0 = 1u;
        c.A1 = 0u;
        c.A2 = c.SP + 16u;
        p.WriteU32(c.SP + 32u, (uint)c.RA);
        p.WriteU32(c.SP + 28u, (uint)c.S1);
        c.RA = 2148201536;
        CdControlB_game(c, m);
        // Only the first byte written to SP+16 is tested, here and after every later
        // CdControlB_game call.
        c.V0 = p.ReadU8(c.SP + 16u);
        c.V0 = c.V0 & 16u;
        if (c.V0 == 0u)
        {
            c.A0 = 19u;
            goto L1;
        }
        c.A0 = 19u;
        L0:
        Interrupts.Poll(c, m);
        c.V0 = 16u;
        goto L3;
        L1:
        c.A1 = 0u;
        c.A2 = c.SP + 16u;
        c.RA = 2148201576;
        CdControlB_game(c, m);
        // The command result is kept in A0, so later checks can require both a matching status
        // byte and a nonzero result.
        c.A0 = c.V0;
        c.V0 = 1u;
        if (c.S0 != c.V0)
        {
            c.S1 = 2u;
        }
        else
        {
            // The single-check mode returns 2 only when the status byte is exactly 2 and the
            // command result is nonzero. Any other outcome returns 5 without waiting.
            c.S1 = 2u;
            c.V1 = p.ReadU8(c.SP + 16u);
            c.V0 = 2u;
            if (c.V1 != c.V0)
            {
                goto L2;
            }
            if (c.A0 != 0u)
            {
                goto L3;
            }
            c.V0 = 5u;
            goto L3;
        }
        c.S0 = 0u;
        // S0 counts tries in the path without bit 2. After the tenth failed try the loop ends at
        // L2 and the method returns 5.
        do {
            Interrupts.Poll(c, m);
            c.V1 = p.ReadU8(c.SP + 16u);
            c.V0 = c.V1 & 2u;
            // Once bit 2 of the status byte is set, the retry counter no longer applies. The inner
            // loop below repeats until bit 16 appears, which returns 16, or until the byte equals
            // 2 with a nonzero result, which returns 2.
            if (c.V0 != 0u)
            {
                if (c.V1 == c.S1)
                {
                    if (c.A0 != 0u)
                    {
                        c.V0 = 2u;
                        goto L3;
                    }
                    c.V0 = 2u;
                }
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.A0 = 30u;
                    c.RA = 2148201672;
                    VSync_game(c, m);
                    c.A0 = 19u;
                    c.A1 = 0u;
                    c.A2 = c.SP + 16u;
                    c.RA = 2148201688;
                    CdControlB_game(c, m);
                    c.V1 = p.ReadU8(c.SP + 16u);
                    c.A0 = c.V0;
                    c.V0 = c.V1 & 16u;
                    if (c.V0 != 0u)
                    {
                        goto L0;
                    }
                    if (c.V1 == c.S1)
                    {
                        if (c.A0 != 0u)
                        {
                            break;
                        }
                        c.V0 = 2u;
                    }
                }
                c.V0 = 2u;
                goto L3;
            }
            c.A0 = 30u;
            c.RA = 2148201740;
            VSync_game(c, m);
            c.A0 = 19u;
            c.A1 = 0u;
            c.A2 = c.SP + 16u;
            c.RA = 2148201756;
            CdControlB_game(c, m);
            c.V1 = p.ReadU8(c.SP + 16u);
            // Bit 16 ends the search at once through L0, which returns 16 whatever try number has
            // been reached.
            c.V1 = c.V1 & 16u;
            if (c.V1 != 0u)
            {
                c.A0 = c.V0;
                goto L0;
            }
            c.A0 = c.V0;
            c.S0 = c.S0 + 1u;
            // The signed compare ends the loop after S0 reaches 10, so there are at most 10 passes
            // through this path.
            c.V0 = (uint)(((int)c.S0 < 10 ? 1 : 0));
        } while (c.V0 != 0u);
        L2:
        c.V0 = 5u;
        L3:
        c.RA = p.ReadU32(c.SP + 32u);
        c.S1 = p.ReadU32(c.SP + 28u);
        c.S0 = p.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }
    /// <summary>
    /// Forwards the same context and memory to LibCd.CdSearchFile, so the registers and result are
    /// exactly those of that call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdSearchFile_game(CpuContext c, IMemory m)
    {
        LibCd.CdSearchFile(c, m);
    }
    /// <summary>
    /// Passes A0 and A1 through unchanged, adds a length of 12 in A2, and calls func_800BF4E4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800AF830(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        c.SP = c.SP - 24u;
        p.WriteU32(c.SP + 16u, (uint)c.RA);
        c.A2 = 12u;
        c.RA = 2148202560;
        func_800BF4E4(c, m);
        c.RA = p.ReadU32(c.SP + 16u);
        // The unsigned compare with 1 turns a result of 0 into 1 and any other result into 0.
        c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// Reads sector 16 into the shared buffer and checks bytes 1..5 of it against 5 bytes of fixed
    /// data using func_800BF4E4. It then reads the sector named at bytes 140..143 and copies its
    /// variable-length records into the 44-byte table. It returns 1 on success, and 0 if either
    /// read fails or the check gives a nonzero result.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_newmedia_game(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        c.SP = c.SP - 64u;
        c.A0 = 1u;
        c.A1 = 16u;
        p.WriteU32(c.SP + 32u, (uint)c.S0);
        // S0 holds the buffer address for the whole method, both as the read target and as the
        // start of parsing.
        c.S0 = 2148466688u;
        c.S0 = c.S0 + 24996u;
        c.A2 = c.S0;
        p.WriteU32(c.SP + 60u, (uint)c.RA);
        p.WriteU32(c.SP + 56u, (uint)c.S6);
        p.WriteU32(c.SP + 52u, (uint)c.S5);
        p.WriteU32(c.SP + 48u, (uint)c.S4);
        p.WriteU32(c.SP + 44u, (uint)c.S3);
        p.WriteU32(c.SP + 40u, (uint)c.S2);
        p.WriteU32(c.SP + 36u, (uint)c.S1);
        c.RA = 2148202636;
        func_800AFE54(c, m);
        c.S1 = c.V0;
        c.V0 = 1u;
        // func_800AFE54 returns 1 only when the read finished. Any other value takes this path,
        // which returns 0.
        if (c.S1 == c.V0)
        {
            c.A0 = c.S0 + 1u;
        }
        else
        {
            c.A0 = c.S0 + 1u;
            c.V0 = 2148466688u;
            c.V0 = p.ReadU32(c.V0 - 19468);
            // The signed compare means that 0 and negative values of the gate word both skip
            // func_800AFEC8.
            if ((int)c.V0 <= 0)
            {
                c.V0 = 0u;
                goto L1;
            }
            c.V0 = 0u;
            c.A0 = 2148270080u;
            c.A0 = c.A0 + 30204u;
            c.RA = 2148202684;
            func_800AFEC8(c, m);
            c.V0 = 0u;
            goto L1;
        }
        c.A1 = 2148270080u;
        c.A1 = c.A1 + 30248u;
        c.A2 = 5u;
        c.RA = 2148202708;
        // A nonzero result from func_800BF4E4 is treated as a mismatch, and the method returns 0
        // without reading further.
        func_800BF4E4(c, m);
        if (c.V0 != 0u)
        {
            c.V0 = 2148466688u;
            c.V0 = p.ReadU32(c.V0 - 19468);
            if ((int)c.V0 <= 0)
            {
                c.V0 = 0u;
            }
            else
            {
                c.V0 = 0u;
                c.A0 = 2148270080u;
                c.A0 = c.A0 + 30256u;
                c.RA = 2148202748;
                func_800AFEC8(c, m);
                c.V0 = 0u;
            }
        }
        else
        {
            // The ReadWordLeft/ReadWordRight pair loads bytes 140..143 of the buffer as one word
            // that need not be aligned. WriteWordLeft/Right store it at SP+24 the same way, so it
            // can be read back as an aligned word.
            c.V0 = p.ReadWordLeft(c.V0, c.S0 + 143u);
            c.V0 = p.ReadWordRight(c.V0, c.S0 + 140u);
            p.WriteWordLeft(c.SP + 27u, c.V0);
            p.WriteWordRight(c.SP + 24u, c.V0);
            c.A0 = 1u;
            c.A1 = p.ReadU32(c.SP + 24u);
            c.A2 = c.S0;
            c.RA = 2148202792;
            // S1 still holds 1 from the first read, so this compare checks that the second read
            // also finished.
            func_800AFE54(c, m);
            if (c.V0 != c.S1)
            {
                c.V0 = 2148466688u;
                c.V0 = p.ReadU32(c.V0 - 19468);
                if ((int)c.V0 <= 0)
                {
                    c.V0 = 0u;
                }
                else
                {
                    c.V0 = 0u;
                    c.A1 = p.ReadU32(c.SP + 24u);
                    c.A0 = 2148270080u;
                    c.A0 = c.A0 + 30304u;
                    c.RA = 2148202836;
                    func_800AFEC8(c, m);
                    c.V0 = 0u;
                }
            }
            else
            {
                c.V0 = 2148466688u;
                c.V0 = p.ReadU32(c.V0 - 19468);
                c.V0 = (uint)(((int)c.V0 < 2 ? 1 : 0));
                if (c.V0 != 0u)
                {
                    c.S1 = c.S0;
                }
                else
                {
                    c.S1 = c.S0;
                    c.A0 = 2148270080u;
                    c.A0 = c.A0 + 30340u;
                    c.RA = 2148202880;
                    func_800AFEC8(c, m);
                }
                // The walk is limited to the 2048-byte buffer: S5 holds S1+2048, which is its end.
                c.V1 = c.S1 + 2048u;
                c.V0 = (uint)(c.S1 < c.V1 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.A3 = 0u;
                }
                else
                {
                    c.A3 = 0u;
                    c.S4 = 2148466688u;
                    c.S4 = c.S4 + 19372u;
                    c.S6 = c.S4 + 4u;
                    c.S5 = c.V1;
                    // Each pass fills table entry A3 from one record. The pass stops on a zero
                    // length byte, at 128 entries, or at the end of the buffer.
                    do {
                        Interrupts.Poll(c, m);
                        c.V0 = p.ReadU8(c.S1);
                        if (c.V0 == 0u)
                        {
                            c.V0 = c.A3 << 1;
                            break;
                        }
                        // These steps compute A3*44 with shifts: A3*3, then *12, then *11, then
                        // *44. For example, A3=3 gives S0=132.
                        c.V0 = c.A3 << 1;
                        c.V0 = c.V0 + c.A3;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 - c.A3;
                        c.S0 = c.V0 << 2;
                        c.V0 = c.S0 + c.S4;
                        // Bytes 2..5 of the record are read without needing alignment, and stored
                        // in the word at 2148466688+19372 plus A3*44.
                        c.V1 = p.ReadWordLeft(c.V1, c.S1 + 5u);
                        c.V1 = p.ReadWordRight(c.V1, c.S1 + 2u);
                        p.WriteWordLeft(c.V0 + 3u, c.V1);
                        p.WriteWordRight(c.V0, c.V1);
                        c.S2 = c.S0 + c.S6;
                        c.A0 = c.S2;
                        c.V0 = p.ReadU8(c.S1 + 6u);
                        // Entry A3 gets the number A3+1, starting at 1, in its word at +19364.
                        // Byte 6 of the record goes into its word at +19368, which func_800AFB14
                        // matches and treats as the end when it is zero.
                        c.S3 = c.A3 + 1u;
                        c.At = 2148466688u;
                        c.At = c.At + c.S0;
                        p.WriteU32(c.At + 19364u, (uint)c.S3);
                        c.At = 2148466688u;
                        c.At = c.At + c.S0;
                        p.WriteU32(c.At + 19368u, (uint)c.V0);
                        c.A2 = p.ReadU8(c.S1);
                        c.A1 = c.S1 + 8u;
                        c.RA = 2148203020;
                        // Copies the name at record offset 8 into the entry at +19376. The length
                        // comes from the record's first byte, and a zero byte is written after the
                        // copied bytes.
                        func_800B5878(c, m);
                        c.V0 = p.ReadU8(c.S1);
                        c.V0 = c.S2 + c.V0;
                        p.WriteU8(c.V0, (byte)0);
                        // Moves to the next record by its length, plus 8, plus 1 when the length
                        // is odd. A length of 5 moves 14 bytes, and a length of 4 moves 12 bytes.
                        c.V1 = p.ReadU8(c.S1);
                        c.V0 = c.V1 & 1u;
                        c.V0 = c.V0 + 8u;
                        c.V1 = c.V1 + c.V0;
                        c.V0 = 2148466688u;
                        c.V0 = p.ReadU32(c.V0 - 19468);
                        c.V0 = (uint)(((int)c.V0 < 2 ? 1 : 0));
                        if (c.V0 != 0u)
                        {
                            c.S1 = c.S1 + c.V1;
                        }
                        else
                        {
                            c.S1 = c.S1 + c.V1;
                            c.A1 = 2148466688u;
                            c.A1 = c.A1 + c.S0;
                            c.A1 = p.ReadU32(c.A1 + 19372);
                            c.A2 = 2148466688u;
                            c.A2 = c.A2 + c.S0;
                            c.A2 = p.ReadU32(c.A2 + 19364);
                            c.A3 = 2148466688u;
                            c.A3 = c.A3 + c.S0;
                            c.A3 = p.ReadU32(c.A3 + 19368);
                            c.A0 = 2148270080u;
                            c.A0 = c.A0 + 30372u;
                            p.WriteU32(c.SP + 16u, (uint)c.S2);
                            c.RA = 2148203132;
                            func_800AFEC8(c, m);
                        }
                        c.A3 = c.S3;
                        // A3 becomes the number of entries filled. When it reaches 128, the jump
                        // to L0 skips the end-marker write, because no entry slot is left.
                        c.V0 = (uint)(((int)c.A3 < 128 ? 1 : 0));
                        if (c.V0 == 0u)
                        {
                            c.V0 = (uint)(c.S1 < c.S5 ? 1 : 0);
                            goto L0;
                        }
                        c.V0 = (uint)(c.S1 < c.S5 ? 1 : 0);
                    } while (c.V0 != 0u);
                }
                // After fewer than 128 entries, the +19368 word of the next slot is cleared. This
                // is where func_800AFB14 stops searching.
                c.V0 = (uint)(((int)c.A3 < 128 ? 1 : 0));
                if (c.V0 == 0u)
                {
                    c.V0 = c.A3 << 1;
                }
                else
                {
                    c.V0 = c.A3 << 1;
                    c.V0 = c.V0 + c.A3;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 - c.A3;
                    c.V0 = c.V0 << 2;
                    c.At = 2148466688u;
                    c.At = c.At + c.V0;
                    p.WriteU32(c.At + 19368u, 0u);
                }
                L0:
                c.V0 = 2148466688u;
                c.V0 = p.ReadU32(c.V0 - 19468);
                c.At = 2148466688u;
                // Resets the key used by CD_cachefile_game to 0, so a later call with any nonzero
                // entry number reads its sector again.
                p.WriteU32(c.At - 18652u, 0u);
                c.V0 = (uint)(((int)c.V0 < 2 ? 1 : 0));
                if (c.V0 != 0u)
                {
                    c.V0 = 1u;
                }
                else
                {
                    c.V0 = 1u;
                    c.A0 = 2148270080u;
                    c.A0 = c.A0 + 30392u;
                    c.A1 = c.A3;
                    c.RA = 2148203240;
                    func_800AFEC8(c, m);
                    c.V0 = 1u;
                }
            }
        }
        L1:
        c.RA = p.ReadU32(c.SP + 60u);
        c.S6 = p.ReadU32(c.SP + 56u);
        c.S5 = p.ReadU32(c.SP + 52u);
        c.S4 = p.ReadU32(c.SP + 48u);
        c.S3 = p.ReadU32(c.SP + 44u);
        c.S2 = p.ReadU32(c.SP + 40u);
        c.S1 = p.ReadU32(c.SP + 36u);
        c.S0 = p.ReadU32(c.SP + 32u);
        c.SP = c.SP + 64u;
    }
    /// <summary>
    /// Searches the 44-byte table for an entry whose +19368 word equals A0 and for which
    /// func_800AFF08 returns 0. It calls func_800AFF08 with A1 from the caller and the entry's name
    /// address. It returns the 1-based position of the first such entry, or -1 when a zero word
    /// ends the table or all 128 slots have been checked.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800AFB14(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        c.SP = c.SP - 40u;
        p.WriteU32(c.SP + 28u, (uint)c.S3);
        c.S3 = c.A0;
        p.WriteU32(c.SP + 32u, (uint)c.S4);
        c.S4 = c.A1;
        p.WriteU32(c.SP + 16u, (uint)c.S0);
        c.S0 = 0u;
        p.WriteU32(c.SP + 24u, (uint)c.S2);
        c.S2 = 2148466688u;
        c.S2 = c.S2 + 19376u;
        p.WriteU32(c.SP + 20u, (uint)c.S1);
        c.S1 = 0u;
        p.WriteU32(c.SP + 36u, (uint)c.RA);
        while (true)
        {
                Interrupts.Poll(c, m);
                c.V0 = 2148466688u;
                c.V0 = c.V0 + c.S1;
                // S1 is the byte offset of the current entry (index*44). A zero +19368 word marks
                // the end that CD_newmedia_game wrote.
                c.V0 = p.ReadU32(c.V0 + 19368);
                if (c.V0 == 0u)
                {
                    goto L1;
                }
                // Only entries whose word equals A0 call func_800AFF08, so entries that do not
                // match are never compared by name.
                if (c.V0 != c.S3)
                {
                    c.A0 = c.S4;
                }
                else
                {
                    c.A0 = c.S4;
                    c.A1 = c.S2;
                    c.RA = 2148203376;
                    func_800AFF08(c, m);
                    if (c.V0 != 0u)
                    {
                        // S2 moves forward by 44 on both branches, so it keeps pointing at the
                        // name of the entry that S0 counts.
                        c.S2 = c.S2 + 44u;
                        goto L0;
                    }
                    c.S2 = c.S2 + 44u;
                    // Returns S0+1, which is the same number CD_newmedia_game stored in this
                    // entry's +19364 word.
                    c.V0 = c.S0 + 1u;
                    goto L2;
                }
                c.S2 = c.S2 + 44u;
                L0:
                c.S0 = c.S0 + 1u;
                // A signed limit of 128 matches the largest number of entries CD_newmedia_game
                // fills.
                c.V0 = (uint)(((int)c.S0 < 128 ? 1 : 0));
                if (c.V0 == 0u)
                {
                    break;
                }
                c.S1 = c.S1 + 44u;
        }
        c.S1 = c.S1 + 44u;
        L1:
        c.V0 = uint.MaxValue;
        L2:
        c.RA = p.ReadU32(c.SP + 36u);
        c.S4 = p.ReadU32(c.SP + 32u);
        c.S3 = p.ReadU32(c.SP + 28u);
        c.S2 = p.ReadU32(c.SP + 24u);
        c.S1 = p.ReadU32(c.SP + 20u);
        c.S0 = p.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }
    /// <summary>
    /// Makes the records of table entry A0 (counted from 1) available in the 24-byte table. It
    /// returns 1 at once if A0 equals the stored key. Otherwise it reads one sector and parses up
    /// to 64 records into the table, stores A0 as the new key, and returns 1. It returns -1 if the
    /// read fails, and in that case the key stays as it was.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_cachefile_game(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        c.V0 = 2148466688u;
        c.V0 = p.ReadU32(c.V0 - 18652);
        c.SP = c.SP - 64u;
        p.WriteU32(c.SP + 56u, (uint)c.S6);
        c.S6 = c.A0;
        p.WriteU32(c.SP + 60u, (uint)c.RA);
        p.WriteU32(c.SP + 52u, (uint)c.S5);
        p.WriteU32(c.SP + 48u, (uint)c.S4);
        p.WriteU32(c.SP + 44u, (uint)c.S3);
        p.WriteU32(c.SP + 40u, (uint)c.S2);
        p.WriteU32(c.SP + 36u, (uint)c.S1);
        // A match with the key skips all disc access. The saved S0 is stored on both branches
        // because the exits restore it from SP+32.
        if (c.S6 == c.V0)
        {
            p.WriteU32(c.SP + 32u, (uint)c.S0);
        }
        else
        {
            p.WriteU32(c.SP + 32u, (uint)c.S0);
            c.A0 = 1u;
            // Computes A0*44 and adds it to 19328, which is 44 less than 19372. So entry number n
            // reads the sector word of slot n-1. For example, n=1 reads the word at
            // 2148466688+19372.
            c.V0 = c.S6 << 1;
            c.V0 = c.V0 + c.S6;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 - c.S6;
            c.V0 = c.V0 << 2;
            c.A1 = 2148466688u;
            c.A1 = c.A1 + c.V0;
            c.A1 = p.ReadU32(c.A1 + 19328);
            c.S0 = 2148466688u;
            c.S0 = c.S0 + 24996u;
            c.A2 = c.S0;
            c.RA = 2148203552;
            func_800AFE54(c, m);
            c.V1 = 1u;
            if (c.V0 != c.V1)
            {
                c.V0 = 2148466688u;
                c.V0 = p.ReadU32(c.V0 - 19468);
                if ((int)c.V0 <= 0)
                {
                    c.V0 = uint.MaxValue;
                    goto L3;
                }
                c.V0 = uint.MaxValue;
                c.A0 = 2148270080u;
                c.A0 = c.A0 + 30428u;
                c.RA = 2148203596;
                func_800AFEC8(c, m);
                c.V0 = uint.MaxValue;
                goto L3;
            }
            c.V0 = 2148466688u;
            c.V0 = p.ReadU32(c.V0 - 19468);
            c.V0 = (uint)(((int)c.V0 < 2 ? 1 : 0));
            if (c.V0 != 0u)
            {
                c.V0 = c.S0 + 2048u;
            }
            else
            {
                c.V0 = c.S0 + 2048u;
                c.A0 = 2148270080u;
                c.A0 = c.A0 + 30460u;
                c.RA = 2148203640;
                func_800AFEC8(c, m);
                c.V0 = c.S0 + 2048u;
            }
            // S0 is compared with S0+2048, so unless the address wraps the loop is entered.
            c.V0 = (uint)(c.S0 < c.V0 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.S2 = 0u;
            }
            else
            {
                c.S2 = 0u;
                c.S5 = 2148466688u;
                c.S5 = c.S5 + 17828u;
                c.S3 = c.S5 + 8u;
                c.S1 = 0u;
                c.S4 = c.S5;
                // S2 counts the entries filled and S1 is S2*24. S4 points at entry S2, and S3 at
                // that entry's name at offset 8.
                do {
                    Interrupts.Poll(c, m);
                    c.V0 = p.ReadU8(c.S0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    // Bytes 2..5 of the record are loaded without needing alignment. They go
                    // through SP+24 so they can be passed as an aligned word to CdIntToPos_game,
                    // which writes its output into the first bytes of the entry.
                    c.V0 = p.ReadWordLeft(c.V0, c.S0 + 5u);
                    c.V0 = p.ReadWordRight(c.V0, c.S0 + 2u);
                    p.WriteWordLeft(c.SP + 27u, c.V0);
                    p.WriteWordRight(c.SP + 24u, c.V0);
                    c.A0 = p.ReadU32(c.SP + 24u);
                    c.A1 = c.S4;
                    c.RA = 2148203724;
                    CdIntToPos_game(c, m);
                    c.V0 = c.S5 + 4u;
                    c.V0 = c.S1 + c.V0;
                    // Bytes 10..13 of the record are copied into the entry's word at offset 4.
                    c.V1 = p.ReadWordLeft(c.V1, c.S0 + 13u);
                    c.V1 = p.ReadWordRight(c.V1, c.S0 + 10u);
                    p.WriteWordLeft(c.V0 + 3u, c.V1);
                    p.WriteWordRight(c.V0, c.V1);
                    // The first two records do not use their own names. Entry 0 gets 2 bytes from
                    // fixed data at 2148270080+30488, and entry 1 gets 3 bytes from
                    // 2148270080+30492..30494.
                    if (c.S2 == 0u)
                    {
                        c.V0 = 1u;
                    }
                    else
                    {
                        c.V0 = 1u;
                        if (c.S2 == c.V0)
                        {
                            c.A0 = c.S3;
                            goto L0;
                        }
                        c.A0 = c.S3;
                        goto L1;
                    }
                    c.V0 = 2148270080u;
                    c.V0 = p.ReadU16(c.V0 + 30488);
                    p.WriteU16(c.S5 + 8u, (ushort)c.V0);
                    goto L2;
                    L0:
                    c.V0 = 2148270080u;
                    c.V0 = (uint)(short)p.ReadU16(c.V0 + 30492);
                    c.V1 = 2148270080u;
                    c.V1 = (uint)(sbyte)p.ReadU8(c.V1 + 30494);
                    p.WriteU16(c.S5 + 32u, (ushort)c.V0);
                    p.WriteU8(c.S5 + 34u, (byte)c.V1);
                    goto L2;
                    L1:
                    c.A2 = p.ReadU8(c.S0 + 32u);
                    c.A1 = c.S0 + 33u;
                    c.RA = 2148203832;
                    func_800B5878(c, m);
                    c.V0 = p.ReadU8(c.S0 + 32u);
                    c.V0 = c.S3 + c.V0;
                    p.WriteU8(c.V0, (byte)0);
                    L2:
                    c.V0 = 2148466688u;
                    c.V0 = p.ReadU32(c.V0 - 19468);
                    c.V0 = (uint)(((int)c.V0 < 2 ? 1 : 0));
                    if (c.V0 == 0u)
                    {
                        c.A1 = 2148466688u;
                        c.A1 = c.A1 + c.S1;
                        c.A1 = p.ReadU8(c.A1 + 17828);
                        c.A2 = 2148466688u;
                        c.A2 = c.A2 + c.S1;
                        c.A2 = p.ReadU8(c.A2 + 17829);
                        c.A3 = 2148466688u;
                        c.A3 = c.A3 + c.S1;
                        c.A3 = p.ReadU8(c.A3 + 17830);
                        c.V0 = 2148466688u;
                        c.V0 = c.V0 + c.S1;
                        c.V0 = p.ReadU32(c.V0 + 17832);
                        c.A0 = 2148270080u;
                        c.A0 = c.A0 + 30496u;
                        p.WriteU32(c.SP + 20u, (uint)c.S3);
                        p.WriteU32(c.SP + 16u, (uint)c.V0);
                        c.RA = 2148203940;
                        func_800AFEC8(c, m);
                    }
                    // Each entry is 24 bytes: position bytes at offset 0, a word at offset 4, and
                    // a name from offset 8.
                    c.S3 = c.S3 + 24u;
                    c.S1 = c.S1 + 24u;
                    c.V0 = p.ReadU8(c.S0);
                    c.S2 = c.S2 + 1u;
                    // Moves on by the record's own first byte. A zero first byte was already
                    // rejected at the top of the loop.
                    c.S0 = c.S0 + c.V0;
                    c.V0 = (uint)(((int)c.S2 < 64 ? 1 : 0));
                    if (c.V0 == 0u)
                    {
                        c.S4 = c.S4 + 24u;
                        break;
                    }
                    c.S4 = c.S4 + 24u;
                    // 2148466688+27044 is the buffer start plus 2048, so parsing never reads a
                    // record that starts past the sector in the buffer.
                    c.V0 = 2148466688u;
                    c.V0 = c.V0 + 27044u;
                    c.V0 = (uint)(c.S0 < c.V0 ? 1 : 0);
                } while (c.V0 != 0u);
            }
            c.At = 2148466688u;
            // The key is updated only after the sector has been parsed, so a failed read leaves
            // the previous key in place.
            p.WriteU32(c.At - 18652u, (uint)c.S6);
            // With fewer than 64 entries, the first name byte of the next slot is set to zero as
            // an end marker.
            c.V0 = (uint)(((int)c.S2 < 64 ? 1 : 0));
            if (c.V0 == 0u)
            {
                c.V0 = c.S2 << 1;
            }
            else
            {
                c.V0 = c.S2 << 1;
                c.V0 = c.V0 + c.S2;
                c.V0 = c.V0 << 3;
                c.At = 2148466688u;
                c.At = c.At + c.V0;
                p.WriteU8(c.At + 17836u, (byte)0);
            }
            c.V0 = 2148466688u;
            c.V0 = p.ReadU32(c.V0 - 19468);
            c.V0 = (uint)(((int)c.V0 < 2 ? 1 : 0));
            if (c.V0 != 0u)
            {
                c.V0 = 1u;
                goto L3;
            }
            c.V0 = 1u;
            c.A0 = 2148270080u;
            c.A0 = c.A0 + 30524u;
            c.A1 = c.S2;
            c.RA = 2148204072;
            func_800AFEC8(c, m);
        }
        // Reached directly when the key matched. Returns 1 as on a successful parse.
        c.V0 = 1u;
        L3:
        c.RA = p.ReadU32(c.SP + 60u);
        c.S6 = p.ReadU32(c.SP + 56u);
        c.S5 = p.ReadU32(c.SP + 52u);
        c.S4 = p.ReadU32(c.SP + 48u);
        c.S3 = p.ReadU32(c.SP + 44u);
        c.S2 = p.ReadU32(c.SP + 40u);
        c.S1 = p.ReadU32(c.SP + 36u);
        c.S0 = p.ReadU32(c.SP + 32u);
        c.SP = c.SP + 64u;
    }
    /// <summary>
    /// Reads A0 sectors starting at the sector number in A1 into the buffer in A2, and waits for
    /// the read to finish. It positions the drive with CdIntToPos_game and CdControl_game, then
    /// reads with CdRead_game using mode 128 and waits with CdReadSync_game. It returns 1 only when
    /// that wait returns 0, and 0 for any other value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800AFE54(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        c.SP = c.SP - 40u;
        p.WriteU32(c.SP + 28u, (uint)c.S1);
        c.S1 = c.A0;
        c.A0 = c.A1;
        c.A1 = c.SP + 16u;
        p.WriteU32(c.SP + 24u, (uint)c.S0);
        p.WriteU32(c.SP + 32u, (uint)c.RA);
        c.S0 = c.A2;
        c.RA = 2148204152;
        // Converts the sector number into a position in the 4 bytes at SP+16. That position is
        // then passed as the argument of command 2.
        CdIntToPos_game(c, m);
        c.A0 = 2u;
        c.A1 = c.SP + 16u;
        c.A2 = 0u;
        c.RA = 2148204168;
        // The position must be sent before CdRead_game, which takes only a count, a buffer and a
        // mode.
        CdControl_game(c, m);
        c.A0 = c.S1;
        c.A1 = c.S0;
        c.A2 = 128u;
        c.RA = 2148204184;
        CdRead_game(c, m);
        c.A0 = 0u;
        c.A1 = 0u;
        c.RA = 2148204196;
        // With both arguments 0, CdReadSync_game waits until the read ends. Its result is 0 on
        // success.
        CdReadSync_game(c, m);
        // An unsigned compare with 1 maps 0 to 1. A negative result is a very large unsigned value
        // and maps to 0.
        c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
        c.RA = p.ReadU32(c.SP + 32u);
        c.S1 = p.ReadU32(c.SP + 28u);
        c.S0 = p.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }
}
