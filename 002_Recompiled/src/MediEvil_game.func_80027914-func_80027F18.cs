/*
 * Builds and animates per-object lists of halfword patches in emulated memory, with all state
 * passed through CpuContext registers (arguments in A0–A3, results in V0). func_80027914 first
 * writes back the halfwords saved by an object's previous fill, then refills its 12-byte entries:
 * a target address, the halfword found there, three 5-bit fields split out of it, and three
 * computed bytes. func_80027B78 walks a linked list that starts at a fixed global word. Depending
 * on each node's flag bits, it either restores the saved halfwords once, or refills the entries
 * through func_80027914 and writes rebuilt halfwords made from the fields plus an offset.
 * func_80027E1C gets a block from func_800A403C, stores its address in a second global word and
 * initialises six 488-byte blocks inside it. func_80027F18 later hands that stored address to
 * func_800A42B4.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// A0 is an object pointer. A1 is either zero or a pointer to 8-byte records (a word at +0
        /// and a word at +4). The object fields used are +4 (pointer to three argument words), +10,
        /// +14 and +28..+30 (reached through S5), +32 (entry base), +36 (count source) and +40
        /// (current count).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80027914(CpuContext c, IMemory m)
        {
            // The 56-byte frame leaves SP+16 and SP+20 for the fifth and sixth arguments of
            // func_8005BC34. The callee-saved registers and RA are stored from SP+24 up and
            // reloaded before return.
            PSMemory mem = (PSMemory)m;
            c.SP -= 56u;
            mem.WriteU32((c.SP + 24), (c.S0));
            c.S0 = c.A0;
            mem.WriteU32((c.SP + 40), (c.S4));
            c.S4 = c.A1;
            mem.WriteU32((c.SP + 48), (c.RA));
            mem.WriteU32((c.SP + 44), (c.S5));
            mem.WriteU32((c.SP + 36), (c.S3));
            mem.WriteU32((c.SP + 32), (c.S2));
            mem.WriteU32((c.SP + 28), (c.S1));
            // S1 is the count left by the previous fill; zero means there is nothing to restore.
            c.S1 = mem.ReadU32((c.S0 + 40));
            if (!(c.S1 == 0u))
            {
                c.S5 = (c.S0 + 8u);
                c.S2 = mem.ReadU32((c.S0 + 32));
                // The loop runs exactly count times. S1 starts at count−1, and the break fires
                // when its pre-decrement value is zero, so the last entry is written after the
                // loop. Example: with count 2, entry 0 is written in the body and entry 1 after
                // the break.
                c.S1 -= 1u;
                do
                {
                    // Interrupts.Poll runs once per iteration here and in every other loop in
                    // these methods.
                    Interrupts.Poll(c, m);
                    // Each entry holds its target address at +0 and the halfword to put back there
                    // at +4.
                    c.A0 = mem.ReadU32((c.S2));
                    c.V1 = mem.ReadU16((c.S2 + 4));
                    c.S2 += 12u;
                    c.V0 = c.S1;
                    c.S1 -= 1u;
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    mem.WriteU16((c.A0), (ushort)(c.V1));
                } while (true);
                mem.WriteU16((c.A0), (ushort)(c.V1));
            }
            else
            {
                // S5 = object+8, so S5+2, S5+6 and S5+20..22 address object+10, +14 and +28..+30.
                c.S5 = (c.S0 + 8u);
            }
            // When A1 is zero, the record pointer and new count come from func_8005BC34. Otherwise
            // A1 is the record pointer and the word at object+36 becomes the count.
            if (c.S4 == 0u)
            {
                c.A0 = mem.ReadU32((c.S0 + 36));
                c.V1 = mem.ReadU32((c.S0 + 32));
                c.A2 = mem.ReadU32((c.S0 + 4));
                c.A3 = (uint)(short)(mem.ReadU16((c.S5 + 2)));
                // S4 = base + 12n − (8n − 12) = base + 4n + 12, where n is the word at object+36
                // and base is the entry pointer. Example: n = 2 and base 1000 give 1020. n and S4
                // go to SP+16 and SP+20.
                c.V0 = (c.A0 << 1);
                c.V0 += (c.A0);
                c.V0 <<= 2;
                c.V1 += (c.V0);
                c.V0 = (c.A0 << 3);
                c.V0 -= 12u;
                c.S4 = (c.V1 - c.V0);
                mem.WriteU32((c.SP + 16), (c.A0));
                mem.WriteU32((c.SP + 20), (c.S4));
                // A0–A2 get the three words pointed to by object+4, and A3 holds the signed
                // halfword at object+10. The returned V0 becomes the count at object+40.
                c.A0 = mem.ReadU32((c.A2));
                c.A1 = mem.ReadU32((c.A2 + 4));
                c.A2 = mem.ReadU32((c.A2 + 8));
                c.RA = 2147645888u;
                func_8005BC34(c, m);
                mem.WriteU32((c.S0 + 40), (c.V0));
            }
            else
            {
                c.V0 = mem.ReadU32((c.S0 + 36));
                mem.WriteU32((c.S0 + 40), (c.V0));
            }
            // S3 = h², where h is the signed halfword at object+10, and it divides each scaled
            // byte below. When S3 is zero the division is skipped, so LO keeps the undivided
            // product.
            c.V0 = (uint)(short)(mem.ReadU16((c.S5 + 2)));
            {
                long _longMulTmp = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)_longMulTmp;
                c.HI = (uint)(_longMulTmp >> 32);
            }
            c.S1 = mem.ReadU32((c.S0 + 40));
            c.S2 = mem.ReadU32((c.S0 + 32));
            c.V1 = c.S1;
            c.S3 = c.LO;
            // A zero count skips the fill. Otherwise S2 walks the entries and S0 = entry+8, so
            // S0−4, S0−2..S0+3 address entry bytes +4 and +6..+11.
            if (c.V1 == 0u)
            {
                c.S1 -= 1u;
            }
            else
            {
                c.S1 -= 1u;
                c.S0 = (c.S2 + 8u);
                do
                {
                    Interrupts.Poll(c, m);
                    // T0 is an offset added to all three computed bytes. It is zero when the
                    // signed halfword at object+14 is zero; otherwise it is the signed remainder
                    // of func_800A43B8's result divided by that halfword, so its magnitude stays
                    // below the divisor.
                    c.V0 = (uint)(short)(mem.ReadU16((c.S5 + 6)));
                    if (c.V0 == 0u)
                    {
                        c.T0 = 0u;
                    }
                    else
                    {
                        c.T0 = 0u;
                        c.RA = 2147645972u;
                        func_800A43B8(c, m);
                        c.V1 = (uint)(short)(mem.ReadU16((c.S5 + 6)));
                        if (!(c.V1 == 0u))
                        {
                            // This guard avoids the exception C# would raise for int.MinValue /
                            // −1, giving fixed LO and HI values instead.
                            if ((int)c.V0 == int.MinValue && (int)c.V1 == -1) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); }
                        }
                        c.T0 = c.HI;
                    }
                    // The entry's target address is the record's word at +0 plus 6.
                    c.V0 = mem.ReadU32((c.S4));
                    c.V0 += 6u;
                    mem.WriteU32((c.S2), (c.V0));
                    c.V0 = mem.ReadU32((c.S4));
                    // The halfword currently at the target is saved in entry+4 with bit value 4
                    // cleared (mask 0xFFFB). A later restore writes this cleared form, while
                    // func_80027B78 sets the bit again on every rebuild.
                    c.A0 = (uint)(mem.ReadU16((c.V0 + 6)));
                    c.A0 &= 65531u;
                    mem.WriteU16((c.S0 - 4), (ushort)(c.A0));
                    // A3 is the record's word at +4. Each of the three channels computes b −
                    // b·A3/h² + T0, with b the object's byte at +28, +29 or +30. Example: b = 200,
                    // A3 = 32 and h = 8 give 200 − 6400/64 = 100 before T0 is added.
                    c.A3 = mem.ReadU32((c.S4 + 4));
                    c.V0 = (uint)(mem.ReadU8((c.S5 + 20)));
                    {
                        long _longMulTmp = (long)(int)c.V0 * (long)(int)c.A3;
                        c.LO = (uint)_longMulTmp;
                        c.HI = (uint)(_longMulTmp >> 32);
                    }
                    c.V1 = c.LO;
                    if (!(c.S3 == 0u))
                    {
                        if ((int)c.V1 == int.MinValue && (int)c.S3 == -1) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.V1 / (int)c.S3); c.HI = (uint)((int)c.V1 % (int)c.S3); }
                    }
                    c.A1 = c.LO;
                    c.A2 = c.A0;
                    c.V0 -= c.A1;
                    c.A0 = (c.V0 + c.T0);
                    // Only the upper end is bounded: a signed result of 256 or more stores 255,
                    // and anything smaller stores its low byte.
                    c.V0 = (uint)(((int)c.A0 < 256) ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V1 = 255u;
                    }
                    else
                    {
                        c.V1 = 255u;
                        c.V1 = c.A0;
                    }
                    // entry+6 keeps bits 3–7 of the saved halfword in place, and the first
                    // computed byte goes to entry+9.
                    c.V0 = (uint)(c.A2);
                    c.V0 &= 65528u;
                    mem.WriteU8((c.S0 + 1), (byte)(c.V1));
                    mem.WriteU8((c.S0 - 2), (byte)(c.V0));
                    c.V0 = (uint)(mem.ReadU8((c.S5 + 21)));
                    {
                        long _longMulTmp = (long)(int)c.V0 * (long)(int)c.A3;
                        c.LO = (uint)_longMulTmp;
                        c.HI = (uint)(_longMulTmp >> 32);
                    }
                    c.V1 = c.LO;
                    if (!(c.S3 == 0u))
                    {
                        if ((int)c.V1 == int.MinValue && (int)c.S3 == -1) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.V1 / (int)c.S3); c.HI = (uint)((int)c.V1 % (int)c.S3); }
                    }
                    c.A0 = c.LO;
                    c.V0 -= c.A0;
                    c.A0 = (c.V0 + c.T0);
                    c.V0 = (uint)(((int)c.A0 < 256) ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V1 = 255u;
                    }
                    else
                    {
                        c.V1 = 255u;
                        c.V1 = c.A0;
                    }
                    // entry+7 gets bits 11–15 shifted down by 8 so they sit in bits 3–7; the
                    // second computed byte goes to entry+10.
                    c.V0 = (uint)(c.A2);
                    c.V0 &= 63488u;
                    c.V0 = (uint)((int)c.V0 >> (int)8);
                    mem.WriteU8((c.S0 + 2), (byte)(c.V1));
                    mem.WriteU8((c.S0 - 1), (byte)(c.V0));
                    c.V0 = (uint)(mem.ReadU8((c.S5 + 22)));
                    {
                        long _longMulTmp = (long)(int)c.V0 * (long)(int)c.A3;
                        c.LO = (uint)_longMulTmp;
                        c.HI = (uint)(_longMulTmp >> 32);
                    }
                    c.V1 = c.LO;
                    if (!(c.S3 == 0u))
                    {
                        if ((int)c.V1 == int.MinValue && (int)c.S3 == -1) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.V1 / (int)c.S3); c.HI = (uint)((int)c.V1 % (int)c.S3); }
                    }
                    c.A0 = c.LO;
                    c.V0 -= c.A0;
                    c.A0 = (c.V0 + c.T0);
                    c.V0 = (uint)(((int)c.A0 < 256) ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V1 = 255u;
                    }
                    else
                    {
                        c.V1 = 255u;
                        c.V1 = c.A0;
                    }
                    // S4 moves on to the next 8-byte record.
                    c.S4 += 8u;
                    // entry+8 packs halfword bits 8–10 into its bits 5–7 and bits 0–1 into its
                    // bits 3–4. Each of the three field bytes thus carries five bits at its top,
                    // which is the layout func_80027B78 reverses.
                    c.V0 = (uint)(c.A2);
                    c.V0 &= 1792u;
                    c.V0 = (uint)((int)c.V0 >> (int)3);
                    mem.WriteU8((c.S0 + 3), (byte)(c.V1));
                    c.V1 = (uint)(c.A2);
                    c.V1 &= 3u;
                    c.V1 <<= 3;
                    c.V0 |= (c.V1);
                    mem.WriteU8((c.S0), (byte)(c.V0));
                    c.S0 += 12u;
                    c.S2 += 12u;
                    // This exit works like the restore loop's: S1 starts at count−1 and is tested
                    // before it is decremented.
                    c.V0 = c.S1;
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.S1 -= 1u;
                } while(true);
                c.S1 -= 1u;
            }
            // The callee-saved registers and RA are reloaded from the frame, so callers see them
            // unchanged.
            c.RA = mem.ReadU32((c.SP + 48));
            c.S5 = mem.ReadU32((c.SP + 44));
            c.S4 = mem.ReadU32((c.SP + 40));
            c.S3 = mem.ReadU32((c.SP + 36));
            c.S2 = mem.ReadU32((c.SP + 32));
            c.S1 = mem.ReadU32((c.SP + 28));
            c.S0 = mem.ReadU32((c.SP + 24));
            c.SP += 56u;
        }
        /// <summary>
        /// Walks a singly linked list that starts at the word at a fixed global address and links
        /// through each node's word at +0. Each node is handled by its flag halfword at +8, and
        /// nodes share func_80027914's layout (+32 entry base, +40 count, +28..+30 bytes).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80027B78(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP -= 72u;
            c.V0 = 2148466688u;
            mem.WriteU32((c.SP + 36), (c.S1));
            // S1 is the current node; a null head skips the walk entirely.
            c.S1 = mem.ReadU32((c.V0 - 8048));
            mem.WriteU32((c.SP + 68), (c.RA));
            mem.WriteU32((c.SP + 64), (c.FP));
            mem.WriteU32((c.SP + 60), (c.S7));
            mem.WriteU32((c.SP + 56), (c.S6));
            mem.WriteU32((c.SP + 52), (c.S5));
            mem.WriteU32((c.SP + 48), (c.S4));
            mem.WriteU32((c.SP + 44), (c.S3));
            mem.WriteU32((c.SP + 40), (c.S2));
            if (c.S1 == 0u)
            {
                mem.WriteU32((c.SP + 32), (c.S0));
            }
            else
            {
                mem.WriteU32((c.SP + 32), (c.S0));
                do
                {
                    Interrupts.Poll(c, m);
                    c.A0 = (uint)(mem.ReadU16((c.S1 + 8)));
                    // A clear bit 0 selects the restore path, and a set bit 0 selects the rebuild
                    // path.
                    c.V0 = (c.A0 & 1u);
                    if (c.V0 == 0u)
                    {
                        c.V0 = (uint)(c.A0 & 65471u);
                        // Mask 0x42 keeps bits 1 and 6 of the word at +8. Only bit 1 set with bit
                        // 6 clear triggers a restore, which then sets bit 6 so later passes skip
                        // it until the rebuild path clears the bit.
                        c.V0 = (uint)(mem.ReadU32((c.S1 + 8)));
                        c.V1 = 2u;
                        c.V0 = (uint)(c.V0 & 66u);
                        if (c.V0 == c.V1)
                        {
                            c.S4 = mem.ReadU32((c.S1 + 40));
                            c.S3 = mem.ReadU32((c.S1 + 32));
                            c.V0 = (uint)(c.A0 | 64u);
                            // The count is tested as signed, so zero or negative means no entries.
                            // Bit 6 is written in both branches.
                            if ((int)c.S4 <= 0)
                            {
                                mem.WriteU16((c.S1 + 8), (ushort)(c.V0));
                            }
                            else
                            {
                                mem.WriteU16((c.S1 + 8), (ushort)(c.V0));
                                do
                                {
                                    Interrupts.Poll(c, m);
                                    // Same restore as in func_80027914: count halfwords are
                                    // written, the last one after the break.
                                    c.S4 -= 1u;
                                    c.V1 = mem.ReadU32((c.S3));
                                    c.V0 = (uint)(short)(mem.ReadU16((c.S3 + 4)));
                                    c.S3 += 12u;
                                    if ((int)c.S4 <= 0)
                                    {
                                        break;
                                    }
                                    mem.WriteU16((c.V1), (ushort)(c.V0));
                                } while(true);
                                mem.WriteU16((c.V1), (ushort)(c.V0));
                            }
                        }
                    }
                    else
                    {
                        // The rebuild path clears bit 6 so a later restore can run again. Flag bit
                        // 2 requests func_80027914(node, 0) to refill the entries first.
                        c.V0 = (uint)(c.A0 & 65471u);
                        mem.WriteU16((c.S1 + 8), (ushort)(c.V0));
                        c.V0 = (c.A0 & 4u);
                        if (c.V0 == 0u)
                        {
                            c.A0 = c.S1;
                        }
                        else
                        {
                            c.A0 = c.S1;
                            c.A1 = 0u;
                            c.RA = 2147646428u;
                            func_80027914(c, m);
                        }
                        c.V0 = (uint)(mem.ReadU16((c.S1 + 8)));
                        c.V0 = (c.V0 & 16u);
                        // Flag bit 4 adds an offset S7 = (table word × signed halfword at +16) >>
                        // 16, using an arithmetic shift. The table is a fixed base with four bytes
                        // per entry, indexed by the halfword at +46. Example: a table word of
                        // 32768 and a halfword of 4 give 131072 >> 16 = 2.
                        if (c.V0 == 0u)
                        {
                            c.S7 = 0u;
                        }
                        else
                        {
                            c.S7 = 0u;
                            c.T1 = 2148401152u;
                            c.T1 -= 11048u;
                            c.V1 = (uint)(mem.ReadU16((c.S1 + 46)));
                            c.A0 = (uint)(short)(mem.ReadU16((c.S1 + 16)));
                            c.V0 = (c.V1 << 2);
                            c.V0 += c.T1;
                            c.V0 = mem.ReadU32((c.V0));
                            {
                                long _longMulTmp = (long)(int)c.V0 * (long)(int)c.A0;
                                c.LO = (uint)_longMulTmp;
                                c.HI = (uint)(_longMulTmp >> 32);
                            }
                            c.V0 = (uint)(mem.ReadU16((c.S1 + 18)));
                            // The index advances by the halfword at +18 and wraps at 64 (e.g. 60 +
                            // 10 = 70 becomes 6). It is stored back for the next pass.
                            c.V1 += (c.V0);
                            c.V1 &= 63u;
                            mem.WriteU16((c.S1 + 46), (ushort)(c.V1));
                            c.T1 = c.LO;
                            c.S7 = (uint)((int)c.T1 >> (int)16);
                        }
                        // S5 masks every channel sum: 0xFFF8 drops the low three bits, and flag
                        // bit 5 widens the mask to 0xFFFF. T0 is flag bit 3 and turns on a
                        // per-entry extra offset.
                        c.V1 = (uint)(mem.ReadU16((c.S1 + 8)));
                        c.S5 = 65528u;
                        c.V0 = (uint)((int)c.V1 >> (int)3);
                        c.V1 = (uint)(c.V1 & 32u);
                        if (c.V1 == 0u)
                        {
                            c.T0 = (c.V0 & 1u);
                        }
                        else
                        {
                            c.T0 = (c.V0 & 1u);
                            c.S5 = 65535u;
                        }
                        c.S3 = mem.ReadU32((c.S1 + 32));
                        c.S4 = mem.ReadU32((c.S1 + 40));
                        // A3, A2 and FP take the bytes at +28, +29 and +30, the per-channel bases.
                        // S2 = entries+11, so S2−5..S2 address entry bytes +6..+11.
                        c.A3 = (uint)(mem.ReadU8((c.S1 + 28)));
                        c.A2 = (uint)(mem.ReadU8((c.S1 + 29)));
                        c.FP = (uint)(mem.ReadU8((c.S1 + 30)));
                        if ((int)c.S4 <= 0)
                        {
                            c.S2 = (c.S3 + 11u);
                        }
                        else
                        {
                            c.S2 = (c.S3 + 11u);
                            do
                            {
                                Interrupts.Poll(c, m);
                                c.S6 = mem.ReadU32((c.S3));
                                // With T0 set, each entry adds func_800A43B8's result masked by
                                // (signed halfword at +12) − 1; for 16 this gives 0–15. A2, A3 and
                                // T0 are spilled to SP+16..+24 around the call.
                                if (c.T0 == 0u)
                                {
                                    c.S0 = c.S7;
                                }
                                else
                                {
                                    c.S0 = c.S7;
                                    mem.WriteU32((c.SP + 16), (c.A2));
                                    mem.WriteU32((c.SP + 20), (c.A3));
                                    mem.WriteU32((c.SP + 24), (c.T0));
                                    c.RA = 2147646596u;
                                    func_800A43B8(c, m);
                                    c.V1 = (uint)(short)(mem.ReadU16((c.S1 + 12)));
                                    c.V1 -= 1u;
                                    c.V0 &= c.V1;
                                    c.S0 += c.V0;
                                    c.T0 = mem.ReadU32((c.SP + 24));
                                    c.A3 = mem.ReadU32((c.SP + 20));
                                    c.A2 = mem.ReadU32((c.SP + 16));
                                }
                                // S0 also gains the halfword at +44, so each channel scales its
                                // own base byte plus S0.
                                c.V0 = (uint)(mem.ReadU16((c.S1 + 44)));
                                // Channel 1 is ((A3 + S0) × byte +9) >> 8, plus field byte +6,
                                // masked by S5. Example: A3 + S0 = 32, a scale of 64 and a field
                                // of 128 give 2048 >> 8 = 8 and 136 & 0xFFF8 = 136.
                                c.V1 = (uint)(mem.ReadU8((c.S2 - 2)));
                                c.S0 += c.V0;
                                c.V0 = (c.A3 + c.S0);
                                {
                                    long _longMulTmp = (long)(int)c.V0 * (long)(int)c.V1;
                                    c.LO = (uint)_longMulTmp;
                                    c.HI = (uint)(_longMulTmp >> 32);
                                }
                                c.V0 = (uint)(mem.ReadU8((c.S2 - 5)));
                                c.T1 = c.LO;
                                c.V1 = (uint)((int)c.T1 >> (int)8);
                                c.V0 += (c.V1);
                                c.V0 &= (c.S5);
                                // The masked value is kept only below 249, so 248 is the largest;
                                // with mask 0xFFF8 a sum of 260 becomes 256 and is replaced by
                                // 248.
                                c.V0 = (uint)(((int)c.V0 < 249) ? 1 : 0);
                                if (c.V0 == 0u)
                                {
                                    c.A0 = 248u;
                                }
                                else
                                {
                                    c.A0 = 248u;
                                    c.V0 = (uint)(mem.ReadU8((c.S2 - 5)));
                                    c.V0 += c.V1;
                                    c.A0 = (uint)(c.V0);
                                    c.A0 &= c.S5;
                                }
                                // The target halfword is written three times while it is
                                // assembled; only the last write contains all three fields.
                                mem.WriteU16((c.S6), (ushort)(c.A0));
                                c.V1 = (uint)(mem.ReadU8((c.S2 - 1)));
                                c.V0 = (c.A2 + c.S0);
                                {
                                    long _longMulTmp = (long)(int)c.V0 * (long)(int)c.V1;
                                    c.LO = (uint)_longMulTmp;
                                    c.HI = (uint)(_longMulTmp >> 32);
                                }
                                // A0 is sign-extended from 16 bits, which leaves it unchanged
                                // because it is at most 248.
                                c.V0 = c.A0 << 16;
                                c.A0 = (uint)((int)c.V0 >> (int)16);
                                c.V0 = (uint)(mem.ReadU8((c.S2 - 4)));
                                c.T1 = c.LO;
                                c.V1 = (uint)((int)c.T1 >> (int)8);
                                c.V0 += (c.V1);
                                c.V1 = (uint)(c.V0);
                                c.V1 &= (c.S5);
                                c.V0 = (uint)(((int)c.V1 < 249) ? 1 : 0);
                                // Channel 2 (from bytes +10 and +7) goes into the high byte: the
                                // capped value shifted left by 8, or 0xF800 (248 << 8) when it is
                                // over the cap.
                                if (c.V0 == 0u)
                                {
                                    c.V0 = c.V1 << 8;
                                    c.A1 = (c.A0 | 63488u);
                                }
                                else
                                {
                                    c.V0 = c.V1 << 8;
                                    c.A1 = (c.A0 | c.V0);
                                }
                                mem.WriteU16((c.S6), (ushort)(c.A1));
                                c.V1 = (uint)(mem.ReadU8((c.S2)));
                                // Channel 3 uses FP with the scale at +11 and the field at +8,
                                // under the same mask and cap.
                                c.V0 = (c.FP + c.S0);
                                {
                                    long _longMulTmp = (long)(int)c.V0 * (long)(int)c.V1;
                                    c.LO = (uint)_longMulTmp;
                                    c.HI = (uint)(_longMulTmp >> 32);
                                }
                                c.V0 = (uint)(mem.ReadU8((c.S2 - 3)));
                                c.T1 = c.LO;
                                c.V1 = (uint)((int)c.T1 >> (int)8);
                                c.V0 += (c.V1);
                                c.V1 = (uint)(c.V0);
                                c.V1 &= (c.S5);
                                c.V0 = (uint)(((int)c.V1 < 249) ? 1 : 0);
                                if (c.V0 == 0u)
                                {
                                    c.A0 = 248u;
                                }
                                else
                                {
                                    c.A0 = 248u;
                                    c.A0 = c.V1;
                                }
                                // The third channel is split back: its bits 3–4 become halfword
                                // bits 0–1, its bits 5–7 become bits 8–10, and bit value 4 is set.
                                // This inverts the packing of entry+8.
                                c.S0 = c.A0;
                                c.V1 = (uint)(c.S0 & 24u);
                                c.V1 = (uint)((int)c.V1 >> (int)3);
                                c.V1 = (uint)(c.A1 | c.V1);
                                c.V0 = (uint)(c.S0 & 224u);
                                c.V0 <<= 3;
                                c.V1 = (uint)(c.V1 | c.V0);
                                c.V1 |= 4u;
                                mem.WriteU16((c.S6), (ushort)(c.V1));
                                c.S4 -= 1u;
                                c.S2 += 12u;
                                if ((int)c.S4 <= 0)
                                {
                                    break;
                                }
                                c.S3 += 12u;
                            } while(true);
                            c.S3 += 12u;
                        }
                    }
                    // The next node is the word at +0; the loop ends when it is zero.
                    c.S1 = mem.ReadU32((c.S1));
                } while (!(c.S1 == 0u));
            }
            c.RA = mem.ReadU32((c.SP + 68));
            c.FP = mem.ReadU32((c.SP + 64));
            c.S7 = mem.ReadU32((c.SP + 60));
            c.S6 = mem.ReadU32((c.SP + 56));
            c.S5 = mem.ReadU32((c.SP + 52));
            c.S4 = mem.ReadU32((c.SP + 48));
            c.S3 = mem.ReadU32((c.SP + 44));
            c.S2 = mem.ReadU32((c.SP + 40));
            c.S1 = mem.ReadU32((c.SP + 36));
            c.S0 = mem.ReadU32((c.SP + 32));
            c.SP += 72u;
        }
        /// <summary>
        /// Calls func_800A403C with A0 = 2928 and A1 = 0 and stores the returned address in the
        /// global word that func_80027F18 reads. It then initialises 6 blocks of 488 bytes (6 × 488
        /// = 2928), each with a zeroed first byte and three 156-byte records starting at block+20
        /// (20 + 3 × 156 = 488).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80027E1C(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP -= 48u;
            c.A0 = 2928u;
            c.A1 = 0u;
            mem.WriteU32((c.SP + 40), (c.RA));
            mem.WriteU32((c.SP + 36), (c.S5));
            mem.WriteU32((c.SP + 32), (c.S4));
            mem.WriteU32((c.SP + 28), (c.S3));
            mem.WriteU32((c.SP + 24), (c.S2));
            mem.WriteU32((c.SP + 20), (c.S1));
            mem.WriteU32((c.SP + 16), (c.S0));
            c.RA = 2147647048u;
            func_800A403C(c, m);
            c.V1 = 2148466688u;
            c.S5 = 0u;
            c.S3 = c.V0;
            // S4 = 4096 is written into fields +12, +20 and +28 of every record.
            c.S4 = 4096u;
            mem.WriteU32((c.V1 - 8044), (c.V0));
            do
            {
                Interrupts.Poll(c, m);
                mem.WriteU8((c.S3), (byte)(0u));
                c.S2 = 0u;
                // S1 points at record start r and S0 at r+132, so S0−130 is r+2, S0−88 is r+44 and
                // so on; both advance 156 per record. Example: block 2, record 1 starts at base +
                // 976 + 20 + 156 = base + 1152.
                c.S1 = (c.S3 + 20u);
                c.S0 = (c.S3 + 152u);
                do
                {
                    Interrupts.Poll(c, m);
                    // In each record, halfwords +0, +2 and +4 are cleared; byte +10 becomes 1 and
                    // byte +11 becomes 0; words +12 and +20 become 4096 and words +16 and +24
                    // become 0; halfword +28 becomes 4096; words +32, +36 and +40 are cleared.
                    c.V0 = 1u;
                    mem.WriteU16((c.S1), (ushort)(0u));
                    mem.WriteU16((c.S0 - 130), (ushort)(0u));
                    mem.WriteU16((c.S0 - 128), (ushort)(0u));
                    mem.WriteU8((c.S0 - 122), (byte)(c.V0));
                    mem.WriteU8((c.S0 - 121), (byte)(0u));
                    mem.WriteU32((c.S0 - 120), (c.S4));
                    mem.WriteU32((c.S0 - 116), (0u));
                    mem.WriteU32((c.S0 - 112), (c.S4));
                    mem.WriteU32((c.S0 - 108), (0u));
                    mem.WriteU16((c.S0 - 104), (ushort)(c.S4));
                    mem.WriteU32((c.S0 - 100), (0u));
                    mem.WriteU32((c.S0 - 96), (0u));
                    mem.WriteU32((c.S0 - 92), (0u));
                    c.RA = 2147647144u;
                    // r+44 and r+46 each get a separate func_800A43B8 result masked to 0–4095, and
                    // r+48 is cleared.
                    func_800A43B8(c, m);
                    c.V0 = (c.V0 & 4095u);
                    mem.WriteU16((c.S0 - 88), (ushort)(c.V0));
                    c.RA = 2147647156u;
                    func_800A43B8(c, m);
                    // func_8002348C then receives r+132, 0 and 16 in A0–A2.
                    c.A0 = (c.S0);
                    c.A1 = (0u);
                    c.V0 = (c.V0 & 4095u);
                    c.A2 = (16u);
                    mem.WriteU16((c.S0 - 86), (ushort)(c.V0));
                    mem.WriteU16((c.S0 - 84), (ushort)(0u));
                    c.RA = 2147647184u;
                    func_8002348C(c, m);
                    c.S2 += 1u;
                    c.S0 += 156u;
                    // Three records per block, then six blocks in total.
                    c.V0 = (uint)((int)c.S2 < 3 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.S1 += 156u;
                } while (true);
                c.S1 += 156u;
                c.S5 += 1u;
                c.V0 = (uint)((int)c.S5 < 6 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                c.S3 += 488u;
            } while (true);
            c.S3 += 488u;
            c.RA = mem.ReadU32((c.SP + 40));
            c.S5 = mem.ReadU32((c.SP + 36));
            c.S4 = mem.ReadU32((c.SP + 32));
            c.S3 = mem.ReadU32((c.SP + 28));
            c.S2 = mem.ReadU32((c.SP + 24));
            c.S1 = mem.ReadU32((c.SP + 20));
            c.S0 = mem.ReadU32((c.SP + 16));
            c.SP += 48u;
        }
        /// <summary>
        /// Passes the word in the global slot written by func_80027E1C to func_800A42B4 as A0. That
        /// function is the only shown writer of the slot, so it is expected to have run first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80027F18(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 2148466688u;
            c.A0 = mem.ReadU32((c.V0 - 8044));
            // The 24-byte frame only keeps RA across the call.
            c.SP -= 24u;
            mem.WriteU32((c.SP + 16), (c.RA));
            c.RA = 2147647280u;
            func_800A42B4(c, m);
            c.RA = mem.ReadU32((c.SP + 16));
            c.SP += 24u;
        }
    }
}
