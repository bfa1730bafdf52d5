/*
 * Five routines that read and update game state through the pointer stored at 528482304 + 164 (P
 * below) and through the record whose address P holds at offset 144. func_8008F528 runs one update
 * of that record: it fills two vector slots, eases the word at +84 toward +88, writes three bytes
 * into two linked structures and advances a phase word, then hands the record to func_8008FC58.
 * func_8008FC58 eases three more record words and builds a small halfword vector from them, which
 * goes to func_800A7A3C and func_800A4F4C. func_8008F6F4 measures the distance to another object
 * and, under several flag tests, writes record words or calls func_80046D74; func_8008F99C and
 * func_8008FBF4 set record fields and flag bits in a similar way. Each routine saves RA and the S
 * registers it uses on its own stack frame and restores them before returning.
 */
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static ZalriVel.Runtime.Interrupts;
namespace Recompiled
{
   public static partial class MediEvil_game
   {
      /// <summary>
      /// Function at 0x8008f528
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static void func_8008F528(CpuContext c, IMemory m)
      {
         PSMemory a = (PSMemory)m;
         // Uses a 40-byte frame holding RA and S0–S4, because both loops keep their counters and
         // pointers in S registers across the calls to func_800A4880 and func_8008FC58.
         c.SP = c.SP - 40u;
         a.WriteU32(c.SP + 24u, c.S2);
         c.S2 = 0u;
         a.WriteU32(c.SP + 32u, c.S4);
         // S4 starts at 92 and grows by 32, so A2 = S1 + S4 + 20 is S1+112 on the first pass and
         // S1+144 on the second.
         c.S4 = 92u;
         c.V0 = 528482304u;
         // V0 is P, and S1 becomes the record stored at P+144; P itself is read from memory again
         // wherever it is needed later.
         c.V0 = a.ReadU32(c.V0 + 164u);
         c.V1 = 2148401152u;
         a.WriteU32(c.SP + 36u, c.RA);
         a.WriteU32(c.SP + 28u, c.S3);
         a.WriteU32(c.SP + 20u, c.S1);
         a.WriteU32(c.SP + 16u, c.S0);
         c.S1 = a.ReadU32(c.V0 + 144u);
         // S3 is a table base at 2148401152 - 76 that moves forward 8 bytes on each pass.
         c.S3 = c.V1 - 76u;
         c.S0 = c.S1;
         // Runs exactly twice (S2 = 0, then 1), with S0 moving through the record in 32-byte steps
         // alongside S4.
         while (true)
         {
            Poll(c, m);
            c.A0 = 528482304u;
            c.A0 = a.ReadU32(c.A0 + 164u);
            c.A2 = c.S1 + c.S4;
            c.V0 = a.ReadU32(c.A0 + 12u);
            c.A2 = c.A2 + 20u;
            // The byte at offset 6 of the structure P+12 points to picks a 16-byte table entry
            // (byte << 4), and the pass number picks its first or second 8-byte half; for example,
            // byte 2 on pass 1 gives 2148401152 - 76 + 32 + 8.
            c.A1 = a.ReadU8(c.V0 + 6u);
            c.A0 = c.A0 + 16u;
            c.A1 = c.A1 << 4;
            c.A1 = c.A1 + c.S3;
            c.RA = 2148070796u;
            // Called with A0 = P+16, A1 = the table entry and A2 = the record slot; the three
            // words at that same slot are then raised by P's words at 36, 40 and 44.
            func_800A4880(c, m);
            c.A0 = 528482304u;
            c.A0 = a.ReadU32(c.A0 + 164u);
            c.V0 = a.ReadU32(c.S0 + 112u);
            c.V1 = a.ReadU32(c.A0 + 36u);
            c.S4 = c.S4 + 32u;
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S0 + 112u, c.V0);
            c.V0 = a.ReadU32(c.S0 + 116u);
            c.V1 = a.ReadU32(c.A0 + 40u);
            c.S2 = c.S2 + 1u;
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S0 + 116u, c.V0);
            c.V0 = a.ReadU32(c.S0 + 120u);
            c.V1 = a.ReadU32(c.A0 + 44u);
            c.S3 = c.S3 + 8u;
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S0 + 120u, c.V0);
            // The signed compare against 2 ends the loop after the second pass.
            c.V0 = (uint)((int)c.S2 < 2 ? 1 : 0);
            if (c.V0 == 0u)
            {
               break;
            }
            c.S0 = c.S0 + 32u;
         }
         c.S0 = c.S0 + 32u;
         // Moves the word at S1+84 toward the target at S1+88 by at most 557056 (524288 | 32768)
         // per call without overshooting, and writes nothing when the two are equal. For example,
         // 0 heading to 1000000 becomes 557056, then 1000000 on the next call.
         c.A0 = a.ReadU32(c.S1 + 84u);
         c.V1 = a.ReadU32(c.S1 + 88u);
         c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
         if (c.V0 == 0u)
         {
            c.V0 = 524288u;
            c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
            if (c.V0 == 0u)
            {
               c.V0 = 4294377472u;
            }
            else
            {
               // Above the target, 4294377472 | 32768 read as a signed value is -557056, and the
               // larger of the stepped value and the target is kept.
               c.V0 = 4294377472u;
               c.V0 = c.V0 | 32768u;
               c.A0 = c.A0 + c.V0;
               c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
               if (c.V0 != 0u)
               {
                  c.V1 = c.A0;
               }
               a.WriteU32(c.S1 + 84u, c.V1);
            }
         }
         else
         {
            // Below the target, the step is added and the smaller of the result and the target is
            // kept.
            c.V0 = 524288u;
            c.V0 = c.V0 | 32768u;
            c.A0 = c.A0 + c.V0;
            c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u)
            {
               c.V1 = c.A0;
            }
            a.WriteU32(c.S1 + 84u, c.V1);
         }
         c.S2 = 0u;
         c.V0 = 2148401152u;
         // The low 12 bits of the phase word at S1+80 index 4-byte entries at 2148401152 + 4576.
         // Each entry's first halfword is sign-extended, raised by 4096 and shifted right 6 to
         // give a factor: 0 gives 64, 4096 gives 128 and -4096 gives 0.
         c.V1 = a.ReadU32(c.S1 + 80u);
         c.V0 = c.V0 + 4576u;
         c.V1 = c.V1 & 4095u;
         c.V1 = c.V1 << 2;
         c.V1 = c.V1 + c.V0;
         c.V0 = (uint)(short)a.ReadU16(c.V1);
         c.A0 = c.S1;
         c.V0 = c.V0 + 4096u;
         c.A1 = (uint)((int)c.V0 >> 6);
         // Two passes, with A0 = S1 and then S1+4, so the structures written are the ones whose
         // pointers sit at S1+164 and S1+168.
         while (true)
         {
            Poll(c, m);
            // Byte 16 gets ((S1+84 >> 20) × factor) >> 3 and byte 17 the same with >> 21. Only the
            // low word of each 64-bit product is used, and each store keeps only its low 8 bits.
            // For example, S1+84 = 16777216 with factor 64 gives 16×64>>3 = 128 and 8×64>>3 = 64.
            c.V0 = a.ReadU32(c.S1 + 84u);
            c.V0 = (uint)((int)c.V0 >> 20);
            long v0 = (long)(int)c.V0 * (long)(int)c.A1;
            c.LO = (uint)v0;
            c.HI = (uint)(v0 >> 32);
            c.V1 = a.ReadU32(c.A0 + 164u);
            c.A3 = c.LO;
            c.V0 = (uint)((int)c.A3 >> 3);
            a.WriteU8(c.V1 + 16u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S1 + 84u);
            c.V0 = (uint)((int)c.V0 >> 21);
            long v1 = (long)(int)c.V0 * (long)(int)c.A1;
            c.LO = (uint)v1;
            c.HI = (uint)(v1 >> 32);
            c.S2 = c.S2 + 1u;
            c.V1 = a.ReadU32(c.A0 + 164u);
            c.A3 = c.LO;
            c.V0 = (uint)((int)c.A3 >> 3);
            a.WriteU8(c.V1 + 17u, (byte)c.V0);
            // Byte 18 gets the unscaled S1+84 >> 20, which is 16 in the example above.
            c.V1 = a.ReadU32(c.A0 + 164u);
            c.V0 = a.ReadU32(c.S1 + 84u);
            c.V0 = (uint)((int)c.V0 >> 20);
            a.WriteU8(c.V1 + 18u, (byte)c.V0);
            c.V0 = (uint)((int)c.S2 < 2 ? 1 : 0);
            if (c.V0 == 0u)
            {
               break;
            }
            c.A0 = c.A0 + 4u;
         }
         c.A0 = c.A0 + 4u;
         // Advances the phase by 32 and wraps it modulo 2048; for example, 2030 becomes 14.
         c.V0 = a.ReadU32(c.S1 + 80u);
         c.A0 = c.S1;
         c.V0 = c.V0 + 32u;
         c.V0 = c.V0 & 2047u;
         a.WriteU32(c.A0 + 80u, c.V0);
         // func_8008FC58 receives the record in A0 and eases further words of it.
         c.RA = 2148071124u;
         func_8008FC58(c, m);
         c.RA = a.ReadU32(c.SP + 36u);
         c.S4 = a.ReadU32(c.SP + 32u);
         c.S3 = a.ReadU32(c.SP + 28u);
         c.S2 = a.ReadU32(c.SP + 24u);
         c.S1 = a.ReadU32(c.SP + 20u);
         c.S0 = a.ReadU32(c.SP + 16u);
         c.SP = c.SP + 40u;
         return;
      }
      /// <summary>
      /// Function at 0x8008f6f4
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static void func_8008F6F4(CpuContext c, IMemory m)
      {
         PSMemory a = (PSMemory)m;
         // A3 is the structure stored at GP+1384 (G below) and A2 is P; A1 becomes the object that
         // G holds at +1328.
         c.A3 = a.ReadU32(c.GP + 1384u);
         c.A2 = 528482304u;
         c.A2 = a.ReadU32(c.A2 + 164u);
         c.SP = c.SP - 48u;
         a.WriteU32(c.SP + 44u, c.RA);
         a.WriteU32(c.SP + 40u, c.S2);
         a.WriteU32(c.SP + 36u, c.S1);
         a.WriteU32(c.SP + 32u, c.S0);
         c.A1 = a.ReadU32(c.A3 + 1328u);
         c.V0 = a.ReadU32(c.A2 + 36u);
         // dx, dy and dz are that object's words at 36, 40 and 44 minus P's. They are saved at
         // SP+16, SP+20 and SP+24 and squared, keeping only the low word of each product.
         c.A0 = a.ReadU32(c.A1 + 36u);
         c.A0 = c.A0 - c.V0;
         long v0 = (long)(int)c.A0 * (long)(int)c.A0;
         c.LO = (uint)v0;
         c.HI = (uint)(v0 >> 32);
         c.S2 = a.ReadU32(c.A2 + 144u);
         a.WriteU32(c.SP + 16u, c.A0);
         c.V0 = a.ReadU32(c.A1 + 40u);
         c.V1 = a.ReadU32(c.A2 + 40u);
         c.T3 = c.LO;
         c.V0 = c.V0 - c.V1;
         long v1 = (long)(int)c.V0 * (long)(int)c.V0;
         c.LO = (uint)v1;
         c.HI = (uint)(v1 >> 32);
         a.WriteU32(c.SP + 20u, c.V0);
         c.V1 = a.ReadU32(c.A1 + 44u);
         c.V0 = a.ReadU32(c.A2 + 44u);
         c.T2 = c.LO;
         c.V1 = c.V1 - c.V0;
         long v2 = (long)(int)c.V1 * (long)(int)c.V1;
         c.LO = (uint)v2;
         c.HI = (uint)(v2 >> 32);
         a.WriteU32(c.SP + 24u, c.V1);
         c.T1 = c.LO;
         // S1 = h20×dx + h32×dz, built from P's sign-extended halfwords at 20 and 32; only its
         // sign is tested below, and dy takes no part in it.
         c.V0 = (uint)(short)a.ReadU16(c.A2 + 20u);
         long v3 = (long)(int)c.V0 * (long)(int)c.A0;
         c.LO = (uint)v3;
         c.HI = (uint)(v3 >> 32);
         c.T0 = c.LO;
         c.V0 = (uint)(short)a.ReadU16(c.A2 + 32u);
         long v4 = (long)(int)c.V0 * (long)(int)c.V1;
         c.LO = (uint)v4;
         c.HI = (uint)(v4 >> 32);
         // A0 is the signed halfword at +66 of the structure the other object holds at +128. A1
         // and A2 point at the two positions (offset 36) passed to func_8003B218, whose V0 result
         // is kept in A1.
         c.V0 = a.ReadU32(c.A3 + 1328u);
         c.A1 = c.A1 + 36u;
         c.V0 = a.ReadU32(c.V0 + 128u);
         c.A2 = c.A2 + 36u;
         c.A0 = (uint)(short)a.ReadU16(c.V0 + 66u);
         // S0 = dx² + dy² + dz², which is compared as an unsigned value below.
         c.V0 = c.T3 + c.T2;
         c.S0 = c.V0 + c.T1;
         c.V1 = c.LO;
         c.S1 = c.T0 + c.V1;
         c.RA = 2148071348u;
         func_8003B218(c, m);
         c.V1 = 528482304u;
         c.V1 = a.ReadU32(c.V1 + 164u);
         c.V1 = a.ReadU32(c.V1 + 12u);
         c.A1 = c.V0;
         c.V1 = a.ReadU8(c.V1 + 6u);
         // The distance limit is 125000 (65536 | 59464) when the type byte at offset 6 of P+12's
         // structure is 3, and 62500 otherwise. For example, dx = 200, dy = 0, dz = 100 gives
         // 50000, inside both limits, while dx = 300 gives 90000, inside only the larger.
         c.V0 = 3u;
         if (c.V1 != c.V0)
         {
            c.A0 = 62500u;
         }
         else
         {
            c.A0 = 62500u;
            c.A0 = 65536u;
            c.A0 = c.A0 | 59464u;
         }
         // The record word at S2+88 is cleared unless all three tests pass: the squared distance
         // is under the limit, S1 is not negative, and the func_8003B218 result is below 512
         // (signed).
         bool clearField = true;
         c.V0 = (uint)(c.S0 < c.A0 ? 1 : 0);
         if (c.V0 != 0u)
         {
            if ((int)c.S1 < 0)
            {
               c.V0 = (uint)((int)c.A1 < 512 ? 1 : 0);
            }
            else
            {
               c.V0 = (uint)((int)c.A1 < 512 ? 1 : 0);
               if (c.V0 == 0u)
               {
                  c.V0 = 65536u;
               }
               else
               {
                  clearField = false;
                  bool triggered = false;
                  c.V0 = 65536u;
                  // When G+1628 equals 65536, bit 67108864 is set in G+1652 before the remaining
                  // checks run.
                  c.A0 = a.ReadU32(c.GP + 1384u);
                  c.V1 = a.ReadU32(c.A0 + 1628u);
                  if (c.V1 != c.V0)
                  {
                     c.V0 = 2148466688u;
                  }
                  else
                  {
                     c.V0 = 2148466688u;
                     c.V0 = a.ReadU32(c.A0 + 1652u);
                     c.V1 = 67108864u;
                     c.V0 = c.V0 | c.V1;
                     a.WriteU32(c.A0 + 1652u, c.V0);
                     c.V0 = 2148466688u;
                  }
                  // The checks use the structure at the word stored at 2148466688 - 8160: its
                  // halfword at 30 must be zero, and the word at 12 + 4 × (its halfword at 28)
                  // must equal GP+1084.
                  c.V1 = a.ReadU32(c.V0 - 8160u);
                  c.V0 = (uint)(short)a.ReadU16(c.V1 + 30u);
                  if (c.V0 != 0u)
                  {
                     c.V0 = 8323072u;
                  }
                  else
                  {
                     c.V0 = 8323072u;
                     c.V0 = (uint)(short)a.ReadU16(c.V1 + 28u);
                     c.V0 = c.V0 << 2;
                     c.V0 = c.V1 + c.V0;
                     c.V1 = a.ReadU32(c.GP + 1084u);
                     c.V0 = a.ReadU32(c.V0 + 12u);
                     if (c.V1 != c.V0)
                     {
                        c.V0 = 8323072u;
                     }
                     else
                     {
                        // After that, G+1652 must have none of the bits in 33423360 set, the word
                        // at 2148466688 - 4572 none of the bits in 769, and GP+1740 bit 16 clear.
                        c.V0 = 8323072u;
                        c.V0 = a.ReadU32(c.GP + 1384u);
                        c.V0 = a.ReadU32(c.V0 + 1652u);
                        c.V1 = 33423360u;
                        c.V0 = c.V0 & c.V1;
                        if (c.V0 != 0u)
                        {
                           c.V0 = 8323072u;
                        }
                        else
                        {
                           c.V0 = 8323072u;
                           c.V0 = 2148466688u;
                           c.V0 = a.ReadU32(c.V0 - 4572u);
                           c.V0 = c.V0 & 769u;
                           if (c.V0 != 0u)
                           {
                              c.V0 = 8323072u;
                           }
                           else
                           {
                              c.V0 = 8323072u;
                              c.V0 = a.ReadU32(c.GP + 1740u);
                              c.V0 = c.V0 & 16u;
                              if (c.V0 != 0u)
                              {
                                 c.V0 = 8323072u;
                              }
                              else
                              {
                                 c.V0 = 8323072u;
                                 // When every check passes, S2+196 is set to 0 and func_80046D74
                                 // is called with A0 = 2 and A1 = 1; on this path S2+88 is left as
                                 // it was.
                                 a.WriteU32(c.S2 + 196u, 0u);
                                 c.A0 = 2u;
                                 c.A1 = 1u;
                                 c.RA = 2148071612u;
                                 func_80046D74(c, m);
                                 triggered = true;
                              }
                           }
                        }
                     }
                  }
                  if (!triggered)
                  {
                     // When any of these checks fails, 8355840 (8323072 | 32768) is stored at
                     // S2+88 instead.
                     c.V0 = c.V0 | 32768u;
                     a.WriteU32(c.S2 + 88u, c.V0);
                  }
               }
            }
         }
         if (clearField)
         {
            a.WriteU32(c.S2 + 88u, 0u);
         }
         // A second, separate test on P+12's structure O: its word at 52 must be nonzero and must
         // equal G's unsigned halfword at 1614.
         c.V0 = 528482304u;
         c.V0 = a.ReadU32(c.V0 + 164u);
         c.A0 = a.ReadU32(c.V0 + 12u);
         c.V1 = a.ReadU32(c.A0 + 52u);
         if (c.V1 != 0u)
         {
            c.V0 = a.ReadU32(c.GP + 1384u);
            c.V0 = a.ReadU16(c.V0 + 1614u);
            if (c.V0 == c.V1)
            {
               // Bit 512 of O+40 must also be clear, the word at 2148466688 - 4572 must have none
               // of the bits in 257, and GP+1740 bit 16 must be clear.
               c.V0 = a.ReadU32(c.A0 + 40u);
               c.V0 = c.V0 & 512u;
               if (c.V0 != 0u)
               {
                  c.V0 = 2148466688u;
               }
               else
               {
                  c.V0 = 2148466688u;
                  c.V0 = a.ReadU32(c.V0 - 4572u);
                  c.V0 = c.V0 & 257u;
                  if (c.V0 == 0u)
                  {
                     c.V0 = a.ReadU32(c.GP + 1740u);
                     c.V0 = c.V0 & 16u;
                     if (c.V0 != 0u)
                     {
                        c.A0 = 2u;
                     }
                     else
                     {
                        c.A0 = 2u;
                        c.A1 = 1u;
                        c.V0 = c.A1;
                        // S2+196 is set to 1 before the same func_80046D74(2, 1) call.
                        a.WriteU32(c.S2 + 196u, c.V0);
                        c.RA = 2148071772u;
                        func_80046D74(c, m);
                        // P and O are read again after the call, and bit 512 of O+40 is set, so
                        // this branch cannot run again while that bit stays set.
                        c.V0 = 528482304u;
                        c.V0 = a.ReadU32(c.V0 + 164u);
                        c.V1 = a.ReadU32(c.V0 + 12u);
                        c.V0 = a.ReadU32(c.V1 + 40u);
                        c.V0 = c.V0 | 512u;
                        a.WriteU32(c.V1 + 40u, c.V0);
                     }
                  }
               }
            }
         }
         c.RA = a.ReadU32(c.SP + 44u);
         c.S2 = a.ReadU32(c.SP + 40u);
         c.S1 = a.ReadU32(c.SP + 36u);
         c.S0 = a.ReadU32(c.SP + 32u);
         // V0 is returned as 0 on every path.
         c.V0 = 0u;
         c.SP = c.SP + 48u;
         return;
      }
      /// <summary>
      /// Function at 0x8008f99c
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static void func_8008F99C(CpuContext c, IMemory m)
      {
         PSMemory a = (PSMemory)m;
         c.SP = c.SP - 32u;
         c.A1 = 528482304u;
         c.A1 = a.ReadU32(c.A1 + 164u);
         c.A2 = a.ReadU32(c.GP + 1384u);
         c.A0 = 67108864u;
         a.WriteU32(c.SP + 28u, c.RA);
         a.WriteU32(c.SP + 24u, c.S2);
         a.WriteU32(c.SP + 20u, c.S1);
         a.WriteU32(c.SP + 16u, c.S0);
         // S1 is the record at P+144; S2 first holds the address 48 bytes into P+12's structure.
         c.S1 = a.ReadU32(c.A1 + 144u);
         // Bit 67108864 of G+1652 (G being the word at GP+1384) is set on every call, before any
         // test.
         c.V0 = a.ReadU32(c.A2 + 1652u);
         c.V1 = a.ReadU32(c.A1 + 12u);
         c.V0 = c.V0 | c.A0;
         a.WriteU32(c.A2 + 1652u, c.V0);
         c.V0 = a.ReadU32(c.A1 + 12u);
         c.S2 = c.V1 + 48u;
         // The effect block runs only if the type byte is not 2, the record word at +196 is 0, and
         // P's signed halfword at 98 is at least 45; S0 holds that halfword minus 45.
         c.V1 = a.ReadU8(c.V0 + 6u);
         c.V0 = 2u;
         if (c.V1 != c.V0)
         {
            c.V0 = a.ReadU32(c.S1 + 196u);
            if (c.V0 == 0u)
            {
               c.V0 = (uint)(short)a.ReadU16(c.A1 + 98u);
               c.S0 = c.V0 - 45u;
               if ((int)c.S0 >= 0)
               {
                  c.A0 = a.ReadU32(c.A2 + 1328u);
                  c.RA = 2148071964u;
                  func_80047F60(c, m);
                  // Each coordinate is a base halfword (S1+172/174/176) plus (the word at
                  // S1+180/184/188 × S0) >> 16, using the low word of the product; for example, a
                  // word of 65536 with S0 = 64 adds 64. The three coordinates go in A0–A2 with A3
                  // = 1 to func_800485EC, and func_80047F98 is called after it.
                  c.V0 = a.ReadU32(c.S1 + 180u);
                  long v0 = (long)(int)c.V0 * (long)(int)c.S0;
                  c.LO = (uint)v0;
                  c.HI = (uint)(v0 >> 32);
                  c.T1 = c.LO;
                  c.V0 = a.ReadU32(c.S1 + 184u);
                  long v1 = (long)(int)c.V0 * (long)(int)c.S0;
                  c.LO = (uint)v1;
                  c.HI = (uint)(v1 >> 32);
                  c.V1 = c.LO;
                  c.V0 = a.ReadU32(c.S1 + 188u);
                  long v2 = (long)(int)c.V0 * (long)(int)c.S0;
                  c.LO = (uint)v2;
                  c.HI = (uint)(v2 >> 32);
                  c.A3 = 1u;
                  c.V0 = (uint)(short)a.ReadU16(c.S1 + 172u);
                  c.A0 = (uint)((int)c.T1 >> 16);
                  c.A0 = c.V0 + c.A0;
                  c.V0 = (uint)(short)a.ReadU16(c.S1 + 174u);
                  c.A1 = (uint)((int)c.V1 >> 16);
                  c.A1 = c.V0 + c.A1;
                  c.V0 = (uint)(short)a.ReadU16(c.S1 + 176u);
                  c.A2 = c.LO;
                  c.A2 = (uint)((int)c.A2 >> 16);
                  c.A2 = c.V0 + c.A2;
                  c.RA = 2148072056u;
                  func_800485EC(c, m);
                  c.RA = 2148072064u;
                  func_80047F98(c, m);
               }
            }
         }
         c.V0 = 528482304u;
         c.V0 = a.ReadU32(c.V0 + 164u);
         c.V0 = a.ReadU32(c.V0 + 12u);
         c.V1 = a.ReadU8(c.V0 + 6u);
         // Type byte 1 selects the fixed address 2148401152 - 23524; any other type loads the
         // pointer stored at the +48 address computed earlier.
         c.V0 = 1u;
         if (c.V1 == c.V0)
         {
            c.V0 = 2148401152u;
            c.S2 = c.V0 - 23524u;
         }
         else
         {
            c.V0 = 2148401152u;
            c.S2 = a.ReadU32(c.S2);
         }
         c.V0 = 528482304u;
         c.V0 = a.ReadU32(c.V0 + 164u);
         // Only when P's halfword at 98 is exactly 0 is func_8005E37C called, with S2, 1, 0 and
         // 32767.
         c.V0 = (uint)(short)a.ReadU16(c.V0 + 98u);
         if (c.V0 != 0u)
         {
            c.A0 = c.S2;
         }
         else
         {
            c.A0 = c.S2;
            c.A1 = 1u;
            c.A2 = 0u;
            c.A3 = 32767u;
            c.RA = 2148072160u;
            func_8005E37C(c, m);
         }
         c.A0 = 528482304u;
         c.A0 = a.ReadU32(c.A0 + 164u);
         // A negative halfword at P+98 is rewritten as 0xFFFF (-1) and leads into the rest of the
         // routine; zero or positive values go straight to the return.
         c.V0 = (uint)(short)a.ReadU16(c.A0 + 98u);
         if ((int)c.V0 >= 0)
         {
            c.V1 = uint.MaxValue;
         }
         else
         {
            c.V1 = uint.MaxValue;
            c.V0 = a.ReadU32(c.GP + 1740u);
            c.V0 = c.V0 & 16u;
            // With GP+1740 bit 16 clear, record words 4 and 28 are set to 0, and words 24 and 32
            // to 8388608, which is 2048 << 12.
            if (c.V0 == 0u)
            {
               a.WriteU16(c.A0 + 98u, (ushort)c.V1);
               c.V0 = 8388608u;
               a.WriteU32(c.S1 + 4u, 0u);
               a.WriteU32(c.S1 + 24u, c.V0);
               a.WriteU32(c.S1 + 28u, 0u);
               a.WriteU32(c.S1 + 32u, c.V0);
            }
            else
            {
               a.WriteU16(c.A0 + 98u, (ushort)c.V1);
               c.V0 = 2148466688u;
               // Otherwise a counter F at 2148466688 - 4576 (S0 + 4), read again before each test,
               // decides which fields change. When F is divisible by 4, record+4 is set to
               // func_800A43B8's V0 result & 4095.
               c.S0 = c.V0 - 4580u;
               c.V0 = a.ReadU32(c.S0 + 4u);
               c.V0 = c.V0 & 3u;
               if (c.V0 == 0u)
               {
                  c.RA = 2148072244u;
                  func_800A43B8(c, m);
                  c.V0 = c.V0 & 4095u;
                  a.WriteU32(c.S1 + 4u, c.V0);
               }
               // When F ≡ 1 (mod 8), record+24 is set to (2048 - (result & 511)) << 12, which lies
               // between 1537 << 12 and 2048 << 12; for example, a result of 100 gives 1948 << 12
               // = 7979008.
               c.V0 = a.ReadU32(c.S0 + 4u);
               c.V0 = c.V0 + 7u;
               c.V0 = c.V0 & 7u;
               if (c.V0 == 0u)
               {
                  c.RA = 2148072284u;
                  func_800A43B8(c, m);
                  c.V0 = c.V0 & 511u;
                  c.V1 = 2048u;
                  c.V1 = c.V1 - c.V0;
                  c.V1 = c.V1 << 12;
                  a.WriteU32(c.S1 + 24u, c.V1);
               }
               // When F ≡ 5 (mod 8), record+32 is set to ((result & 511) + 1792) << 12, which lies
               // between 1792 << 12 and 2303 << 12.
               c.V0 = a.ReadU32(c.S0 + 4u);
               c.V0 = c.V0 + 3u;
               c.V0 = c.V0 & 7u;
               if (c.V0 == 0u)
               {
                  c.RA = 2148072336u;
                  func_800A43B8(c, m);
                  c.V0 = c.V0 & 511u;
                  c.V0 = c.V0 + 1792u;
                  c.V0 = c.V0 << 12;
                  a.WriteU32(c.S1 + 32u, c.V0);
               }
            }
            // Either way, func_80062520(S2) is then called; only a return of exactly 1 stores 1 at
            // GP+1596 and calls func_80046D74(1, 1).
            c.A0 = c.S2;
            c.RA = 2148072380u;
            func_80062520(c, m);
            c.V1 = c.V0;
            c.V0 = 1u;
            if (c.V1 != c.V0)
            {
               c.A0 = c.V0;
            }
            else
            {
               c.A0 = c.V0;
               a.WriteU32(c.GP + 1596u, c.V1);
               c.A1 = c.V0;
               c.RA = 2148072408u;
               func_80046D74(c, m);
            }
         }
         c.RA = a.ReadU32(c.SP + 28u);
         c.S2 = a.ReadU32(c.SP + 24u);
         c.S1 = a.ReadU32(c.SP + 20u);
         c.S0 = a.ReadU32(c.SP + 16u);
         c.V0 = 0u;
         c.SP = c.SP + 32u;
         return;
      }
      /// <summary>
      /// Function at 0x8008fbf4
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static void func_8008FBF4(CpuContext c, IMemory m)
      {
         PSMemory a = (PSMemory)m;
         c.V0 = 528482304u;
         c.V0 = a.ReadU32(c.V0 + 164u);
         c.SP = c.SP - 24u;
         a.WriteU32(c.SP + 20u, c.RA);
         a.WriteU32(c.SP + 16u, c.S0);
         // S0 is the record at P+144; after func_80048214 runs, func_800A8EB4 is given the record
         // word at +72.
         c.S0 = a.ReadU32(c.V0 + 144u);
         c.RA = 2148072468u;
         func_80048214(c, m);
         c.A0 = a.ReadU32(c.S0 + 72u);
         c.RA = 2148072480u;
         func_800A8EB4(c, m);
         // A0 is reused as the counter for two passes over the pointers at record+156 and
         // record+160, setting bit 256 in the halfword at offset 10 of each structure they point
         // to.
         c.A0 = 0u;
         while (true)
         {
            Poll(c, m);
            c.V0 = a.ReadU32(c.S0 + 156u);
            c.V1 = a.ReadU16(c.V0 + 10u);
            c.A0 = c.A0 + 1u;
            c.V1 = c.V1 | 256u;
            a.WriteU16(c.V0 + 10u, (ushort)c.V1);
            c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
            if (c.V0 == 0u)
            {
               break;
            }
            c.S0 = c.S0 + 4u;
         }
         c.S0 = c.S0 + 4u;
         c.RA = a.ReadU32(c.SP + 20u);
         c.S0 = a.ReadU32(c.SP + 16u);
         c.SP = c.SP + 24u;
         return;
      }
      /// <summary>
      /// Function at 0x8008fc58
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static void func_8008FC58(CpuContext c, IMemory m)
      {
         PSMemory a = (PSMemory)m;
         // Expects the record address in A0 (func_8008F528 passes S1) and keeps it in S0 until the
         // calls at the end.
         c.SP = c.SP - 32u;
         a.WriteU32(c.SP + 24u, c.S0);
         c.S0 = c.A0;
         a.WriteU32(c.SP + 28u, c.RA);
         // Word 0 moves toward word 4 by at most 1365 per call without overshooting, and equal
         // values leave it unchanged. For example, 3000 heading to 0 becomes 1635, then 270, then
         // 0.
         c.A0 = a.ReadU32(c.S0);
         c.V1 = a.ReadU32(c.S0 + 4u);
         c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
         if (c.V0 == 0u)
         {
            c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
            if (c.V0 == 0u)
            {
               c.A0 = c.A0 - 1365u;
            }
            else
            {
               c.A0 = c.A0 - 1365u;
               c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
               if (c.V0 != 0u)
               {
                  c.V1 = c.A0;
               }
               a.WriteU32(c.S0, c.V1);
            }
         }
         else
         {
            c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
            c.A0 = c.A0 + 1365u;
            c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u)
            {
               c.V1 = c.A0;
            }
            a.WriteU32(c.S0, c.V1);
         }
         // 12-byte entries at 2148401152 - 124 are indexed by the type byte (index × 3 × 4), the
         // same byte at offset 6 of P+12's structure that the other routines test.
         c.A1 = 528482304u;
         c.A1 = a.ReadU32(c.A1 + 164u);
         c.V0 = a.ReadU32(c.A1 + 12u);
         c.V1 = 2148401152u;
         c.A0 = a.ReadU8(c.V0 + 6u);
         c.V1 = c.V1 - 124u;
         c.V0 = c.A0 << 1;
         c.V0 = c.V0 + c.A0;
         c.V0 = c.V0 << 2;
         c.V0 = c.V0 + c.V1;
         c.V1 = a.ReadU32(c.S0);
         c.V0 = a.ReadU32(c.V0);
         // record+64 = P's word at 40 + (word 0 × entry word 0) >> 12, using the low word of the
         // product; for example, 4096 × 100 >> 12 adds 100.
         long v0 = (long)(int)c.V1 * (long)(int)c.V0;
         c.LO = (uint)v0;
         c.HI = (uint)(v0 >> 32);
         c.A0 = a.ReadU32(c.S0 + 32u);
         c.V0 = a.ReadU32(c.A1 + 40u);
         c.A1 = a.ReadU32(c.S0 + 16u);
         c.A3 = c.LO;
         c.V1 = (uint)((int)c.A3 >> 12);
         c.V0 = c.V0 + c.V1;
         a.WriteU32(c.S0 + 64u, c.V0);
         // record+16 moves toward record+32 by 278528 (262144 | 16384) per call; the downward
         // step, 4294639616 | 49152, is -278528 as a signed value.
         c.V0 = (uint)((int)c.A1 < (int)c.A0 ? 1 : 0);
         if (c.V0 == 0u)
         {
            c.V0 = 262144u;
            c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
            if (c.V0 == 0u)
            {
               c.V0 = 4294639616u;
            }
            else
            {
               c.V0 = 4294639616u;
               c.V0 = c.V0 | 49152u;
               c.V1 = c.A0;
               c.A0 = c.A1 + c.V0;
               c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
               if (c.V0 != 0u)
               {
                  c.V1 = c.A0;
               }
               a.WriteU32(c.S0 + 16u, c.V1);
            }
         }
         else
         {
            c.V0 = 262144u;
            c.V0 = c.V0 | 16384u;
            c.V1 = c.A0;
            c.A0 = c.A1 + c.V0;
            c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u)
            {
               c.V1 = c.A0;
            }
            a.WriteU32(c.S0 + 16u, c.V1);
         }
         // record+8 moves toward record+24 by 557056, the same step func_8008F528 uses on
         // record+84.
         c.A0 = a.ReadU32(c.S0 + 8u);
         c.V1 = a.ReadU32(c.S0 + 24u);
         c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
         if (c.V0 == 0u)
         {
            c.V0 = 524288u;
            c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
            if (c.V0 == 0u)
            {
               c.V0 = 4294377472u;
            }
            else
            {
               c.V0 = 4294377472u;
               c.V0 = c.V0 | 32768u;
               c.A0 = c.A0 + c.V0;
               c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
               if (c.V0 != 0u)
               {
                  c.V1 = c.A0;
               }
               a.WriteU32(c.S0 + 8u, c.V1);
            }
         }
         else
         {
            c.V0 = 524288u;
            c.V0 = c.V0 | 32768u;
            c.A0 = c.A0 + c.V0;
            c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u)
            {
               c.V1 = c.A0;
            }
            a.WriteU32(c.S0 + 8u, c.V1);
         }
         // Builds three halfwords at SP+16. Element 0 comes from record+8 with entry word 8,
         // element 1 is 0, and element 2 comes from record+16 with entry word 4. Each is ((value
         // >> 12) - 2048) × entry >> 12, truncated to 16 bits, so 8388608 gives 0 and 7979008 with
         // an entry of 4096 gives -100.
         c.A1 = 2148401152u;
         c.A2 = 528482304u;
         c.A2 = a.ReadU32(c.A2 + 164u);
         c.A1 = c.A1 - 124u;
         c.V0 = a.ReadU32(c.A2 + 12u);
         c.A0 = a.ReadU32(c.S0 + 8u);
         c.V1 = a.ReadU8(c.V0 + 6u);
         c.A0 = (uint)((int)c.A0 >> 12);
         c.V0 = c.V1 << 1;
         c.V0 = c.V0 + c.V1;
         c.V0 = c.V0 << 2;
         c.V0 = c.V0 + c.A1;
         c.V0 = a.ReadU32(c.V0 + 8u);
         c.A0 = c.A0 - 2048u;
         long v1 = (long)(int)c.A0 * (long)(int)c.V0;
         c.LO = (uint)v1;
         c.HI = (uint)(v1 >> 32);
         a.WriteU16(c.SP + 18u, (ushort)0);
         c.A3 = c.LO;
         c.V0 = (uint)((int)c.A3 >> 12);
         a.WriteU16(c.SP + 16u, (ushort)c.V0);
         c.V0 = a.ReadU32(c.A2 + 12u);
         c.V1 = a.ReadU32(c.S0 + 16u);
         c.A0 = a.ReadU8(c.V0 + 6u);
         c.V1 = (uint)((int)c.V1 >> 12);
         c.V0 = c.A0 << 1;
         c.V0 = c.V0 + c.A0;
         c.V0 = c.V0 << 2;
         c.V0 = c.V0 + c.A1;
         c.V0 = a.ReadU32(c.V0 + 4u);
         c.V1 = c.V1 - 2048u;
         long v2 = (long)(int)c.V1 * (long)(int)c.V0;
         c.LO = (uint)v2;
         c.HI = (uint)(v2 >> 32);
         // S0 now points at record+40. It is passed to func_800A7A3C together with the halfword
         // triple at SP+16, and then to func_800A4F4C together with P+16, the same P+16 that
         // func_8008F528 gives func_800A4880.
         c.S0 = c.S0 + 40u;
         c.A0 = c.SP + 16u;
         c.A1 = c.S0;
         c.A3 = c.LO;
         c.V0 = (uint)((int)c.A3 >> 12);
         a.WriteU16(c.SP + 20u, (ushort)c.V0);
         c.RA = 2148073008u;
         func_800A7A3C(c, m);
         c.A0 = 528482304u;
         c.A0 = a.ReadU32(c.A0 + 164u);
         c.A1 = c.S0;
         c.A0 = c.A0 + 16u;
         c.RA = 2148073028u;
         func_800A4F4C(c, m);
         c.RA = a.ReadU32(c.SP + 28u);
         c.S0 = a.ReadU32(c.SP + 24u);
         c.SP = c.SP + 32u;
         return;
      }
   }
}
