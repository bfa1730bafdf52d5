/*
 * Three routines work on one shared record, reached by reading the pointer word at 0x1F8000A4 and
 * then that block's word at +0x90. All of them run on the emulated CPU registers and memory, pass
 * arguments in A0–A3 plus stack slots +0x10/+0x14, and take results in V0. func_80084CB0 is a
 * per-call update. It consumes the record's flag word and tests a byte reached through the
 * GP+0x56C chain to choose which guarded blocks run. It then either hands the record to
 * func_8008534C or updates its halfword +0x80, and while word +0x3C equals 1 it runs a countdown
 * kept in +0x40. func_800852EC and func_80085320 each pass one record field (+4, or the address
 * +8) to a single callee.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80084CB0(CpuContext c, IMemory m) {
       // If the IMemory passed in is not a PSMemory, this cast throws InvalidCastException before
       // any state is touched.
       PSMemory a = (PSMemory) m;
       c.A1 = 0x1F800000U;
       // A1 now holds the block pointer P stored at 0x1F8000A4; P+0x90 gives the record and P+0xC
       // is read again further down.
       c.A1 = a.ReadU32((uint) (c.A1 + 0xA4));
       // The 0x48-byte frame holds outgoing stack arguments at +0x10/+0x14, a 16-bit vector at
       // +0x18..+0x1C, a 32-bit vector at +0x20..+0x28, and the saved RA and S0–S4 at
       // +0x30..+0x44, which are restored before returning.
       c.SP = c.SP - 0x48;
       a.WriteU32((uint) (c.SP + 0x44), c.RA);
       a.WriteU32((uint) (c.SP + 0x40), c.S4);
       a.WriteU32((uint) (c.SP + 0x3C), c.S3);
       a.WriteU32((uint) (c.SP + 0x38), c.S2);
       a.WriteU32((uint) (c.SP + 0x34), c.S1);
       a.WriteU32((uint) (c.SP + 0x30), c.S0);
       c.S2 = a.ReadU32((uint) (c.A1 + 0x90));
       c.V0 = a.ReadU32((uint) (c.GP + 0x56C));
       // The old flag word is kept in A0 and the word is then zeroed. Only bits 0 and 1 are
       // rebuilt below, and only under the byte conditions, so any other bit set before this call
       // is dropped.
       c.A0 = a.ReadU32((uint) (c.S2 + 0x0));
       a.WriteU32((uint) (c.S2 + 0x0), 0U);
       c.V0 = a.ReadU32((uint) (c.V0 + 0x74));
       c.V0 = a.ReadU32((uint) (c.V0 + 0x60));
       c.V1 = (uint) (sbyte) a.ReadU8((uint) (c.V0 + 0x5C));
       // S4 keeps the zero-extended byte for the bit tests; the sign-extended copy in V1 is only
       // compared with zero.
       c.S4 = a.ReadU8((uint) (c.V0 + 0x5C));
       // When the byte is zero, every guarded block is skipped. The flags are now zero, so control
       // falls to the branch at the end that marks halfword +0x80.
       if (c.V1 == 0U) {
          c.V0 = c.S4 & 0x2;
       } else {
          c.V0 = c.S4 & 0x2;
          if (c.V0 == 0U) {
             c.V0 = c.A0 & 0x2;
          } else {
             c.V0 = c.A0 & 0x2;
             // The large block runs only if bit 1 was clear in the old flags and bit 2 of halfword
             // +0x80 is clear. Bit 1 is set again below for as long as byte bit 1 stays set, so
             // the block runs once per such stretch of calls.
             if (c.V0 == 0U) {
                c.V0 = a.ReadU16((uint) (c.S2 + 0x80));
                c.V0 = c.V0 & 0x4;
                if (c.V0 == 0U) {
                   c.V0 = a.ReadU32((uint) (c.A1 + 0xC));
                   c.V0 = a.ReadU8((uint) (c.V0 + 0x6));
                   // func_8005E104 is called only when the byte at (P+0xC)+6 is zero and the word
                   // at (GP+0x568)+0xC equals 5.
                   if (c.V0 != 0U) {
                      c.S1 = c.S2 + 0x2C;
                   } else {
                      c.S1 = c.S2 + 0x2C;
                      c.V0 = a.ReadU32((uint) (c.GP + 0x568));
                      c.V1 = a.ReadU32((uint) (c.V0 + 0xC));
                      c.V0 = 0x5;
                      if (c.V1 != c.V0) {
                         c.V0 = 0x800E0000;
                      } else {
                         c.V0 = 0x800E0000;
                         // The address 0x800E0000 - 0xBE0 is 0x800DF420; its halfword is
                         // sign-extended into A0.
                         c.A0 = (uint) (short) a.ReadU16((uint) (c.V0 - 0xBE0));
                         c.A1 = a.ReadU32((uint) (c.S2 + 0x94));
                         c.A2 = 0U;
                         c.RA = 0x80084D68;
                         func_8005E104(c, m);
                         c.S1 = c.S2 + 0x2C;
                      }
                   }
                   c.V0 = a.ReadU32((uint) (c.GP + 0x56C));
                   c.A1 = c.S1;
                   // S0 points 0x10 into the block named by GP+0x56C. Its signed halfwords at +4,
                   // +0xA and +0x10 are scaled and added to its words at +0x14, +0x18 and +0x1C.
                   c.S0 = c.V0 + 0x10;
                   c.V1 = (uint) (short) a.ReadU16((uint) (c.S0 + 0x4));
                   c.A2 = 0x1FFFU;
                   // The value v*65 is built as (v<<6)+v and then shifted arithmetically right by
                   // 11, giving v*65/2048 rounded toward minus infinity. For example v=2048 gives
                   // 133120>>11 = 65, and v=-100 gives -6500>>11 = -4.
                   c.V0 = c.V1 << 6;
                   c.V0 = c.V0 + c.V1;
                   c.V1 = a.ReadU32((uint) (c.S0 + 0x14));
                   c.V0 = (uint) ((int) c.V0 >> 0xB);
                   c.V0 = c.V0 + c.V1;
                   // The three results form a point at S2+0x2C..+0x34. That point is passed by
                   // address to func_80055054, func_80048758 and func_80082850, and it is the
                   // reference for the distance test further down.
                   a.WriteU32((uint) (c.S2 + 0x2C), c.V0);
                   c.V1 = (uint) (short) a.ReadU16((uint) (c.S0 + 0xA));
                   c.A3 = 0x18U;
                   c.V0 = c.V1 << 6;
                   c.V0 = c.V0 + c.V1;
                   c.V1 = a.ReadU32((uint) (c.S0 + 0x18));
                   c.V0 = (uint) ((int) c.V0 >> 0xB);
                   c.V0 = c.V0 + c.V1;
                   a.WriteU32((uint) (c.S2 + 0x30), c.V0);
                   c.V1 = (uint) (short) a.ReadU16((uint) (c.S0 + 0x10));
                   c.A0 = a.ReadU32((uint) (c.S2 + 0x4));
                   c.V0 = c.V1 << 6;
                   c.V0 = c.V0 + c.V1;
                   c.V1 = a.ReadU32((uint) (c.S0 + 0x1C));
                   c.V0 = (uint) ((int) c.V0 >> 0xB);
                   c.V0 = c.V0 + c.V1;
                   a.WriteU32((uint) (c.S2 + 0x34), c.V0);
                   // func_80055054 receives A0 = word S2+4, A1 = S2+0x2C, A2 = 0x1FFF and A3 =
                   // 0x18.
                   c.RA = 0x80084DDC;
                   func_80055054(c, m);
                   c.A0 = 0x2U;
                   c.A1 = 0U;
                   c.A2 = c.A1;
                   c.RA = 0x80084DEC;
                   func_8002EB88(c, m);
                   c.A0 = 0x26U;
                   c.A1 = 0U;
                   c.A2 = c.A1;
                   c.A3 = c.A1;
                   // A zero word at SP+0x10 is the fifth argument; in these func_80066E28 calls
                   // only A0 differs from zero.
                   a.WriteU32((uint) (c.SP + 0x10), 0U);
                   c.RA = 0x80084E04;
                   func_80066E28(c, m);
                   c.V1 = a.ReadU32((uint) (c.GP + 0x568));
                   c.A0 = a.ReadU32((uint) (c.V1 + 0x658));
                   c.V0 = 0x1U;
                   // The extra calls need three things: word +0x658 equal to 1, word +0x664 equal
                   // to 0x2D, and the byte at (P+0xC)+6 equal to 1. A0 still holds the 1 from the
                   // first compare and is reused for the third.
                   if (c.A0 != c.V0) {
                      c.V0 = 0x2DU;
                   } else {
                      c.V0 = 0x2DU;
                      c.V1 = a.ReadU32((uint) (c.V1 + 0x664));
                      if (c.V1 == c.V0) {
                         // P is read again from 0x1F8000A4 because A1 was overwritten by the
                         // argument setup.
                         c.V0 = 0x1F800000;
                         c.V0 = a.ReadU32((uint) (c.V0 + 0xA4));
                         c.V0 = a.ReadU32((uint) (c.V0 + 0xC));
                         c.V0 = a.ReadU8((uint) (c.V0 + 0x6));
                         if (c.V0 != c.A0) {
                            c.A0 = 0x73U;
                         } else {
                            c.A0 = 0x73U;
                            c.A1 = 0U;
                            c.A2 = c.A1;
                            c.A3 = c.A1;
                            a.WriteU32((uint) (c.SP + 0x10), 0U);
                            c.RA = 0x80084E64;
                            func_80066E28(c, m);
                            c.A0 = 0x3BU;
                            c.A1 = 0U;
                            c.A2 = c.A1;
                            c.A3 = c.A1;
                            a.WriteU32((uint) (c.SP + 0x10), 0U);
                            c.RA = 0x80084E7C;
                            func_80066E28(c, m);
                            c.A0 = 0x55U;
                            c.A1 = 0U;
                            c.A2 = c.A1;
                            c.A3 = c.A1;
                            a.WriteU32((uint) (c.SP + 0x10), 0U);
                            c.RA = 0x80084E94;
                            func_80066E28(c, m);
                            // func_80082850 gets the address of the reference point at S2+0x2C.
                            c.A0 = c.S1;
                            c.RA = 0x80084E9C;
                            func_80082850(c, m);
                         }
                      }
                   }
                   a.WriteU32((uint) (c.SP + 0x10), 0U);
                   c.A0 = 0x26U;
                   c.A1 = 0U;
                   c.A2 = c.A1;
                   c.A3 = c.A1;
                   c.RA = 0x80084EB4;
                   func_80066E28(c, m);
                   c.A0 = 0x4U;
                   c.A1 = c.S2 + 0x8;
                   c.A2 = c.S0;
                   c.A3 = c.S2 + 0x2C;
                   c.RA = 0x80084EC8;
                   // func_80048758 is called with (4, S2+8, S0, S2+0x2C); a nonzero V0 enables the
                   // loop over the entry table.
                   func_80048758(c, m);
                   if (c.V0 == 0U) {
                      c.V0 = 0x800F0000;
                   } else {
                      c.V0 = 0x800F0000;
                      c.V0 = a.ReadU32((uint) (c.S2 + 0x24));
                      // The table at word S2+0x28 holds 8-byte entries whose first word is an
                      // object pointer. The count at S2+0x24 is tested for zero before entry and
                      // is read again on every pass with an unsigned compare.
                      c.S0 = a.ReadU32((uint) (c.S2 + 0x28));
                      if (c.V0 == 0U) {
                         c.S1 = 0U;
                      } else {
                         c.S1 = 0U;
                         while (true) {
                            // Interrupts are polled on every pass of this loop.
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.V0 = a.ReadU32((uint) (c.S0 + 0x0));
                            c.V0 = a.ReadU32((uint) (c.V0 + 0x50));
                            c.V0 = c.V0 & 0x10;
                            // An object with bit 0x10 set in its word +0x50 is skipped, but the
                            // counter still advances past it.
                            if (c.V0 == 0U) {
                               c.V0 = a.ReadU32((uint) (c.GP + 0x568));
                               c.A1 = a.ReadU32((uint) (c.GP + 0x3A4));
                               c.V1 = a.ReadU32((uint) (c.V0 + 0x65C));
                               c.V0 = 0x10000U;
                               // The word from GP+0x3A4 is doubled unless the word at
                               // (GP+0x568)+0x65C is above 0x10000 in a signed compare. For
                               // example 0x10000 doubles it, while 0x10001 leaves it unchanged.
                               c.V0 = (uint) ((int) c.V0 < (int) c.V1 ? 1 : 0);
                               if (c.V0 != 0U) {
                                  c.A2 = 0x0;
                               } else {
                                  c.A2 = 0x0;
                                  c.A1 = c.A1 << 1;
                               }
                               a.WriteU32((uint) (c.SP + 0x10), 0U);
                               c.A0 = a.ReadU32((uint) (c.S0 + 0x0));
                               c.A3 = c.A2;
                               c.RA = 0x80084F2C;
                               func_800483F8(c, m);
                               c.V0 = a.ReadU32((uint) (c.S0 + 0x0));
                               c.V0 = a.ReadU32((uint) (c.V0 + 0x80));
                               // When word +0x80 of the object is nonzero, func_8003C74C gets
                               // (object, 0, 0xFFFFE000, 0), with 1 and 0 as stack arguments.
                               if (c.V0 == 0U) {
                                  c.A1 = 0U;
                               } else {
                                  c.A1 = 0U;
                                  c.A2 = 0xFFFFE000U;
                                  c.V0 = 1U;
                                  a.WriteU32((uint) (c.SP + 0x10), c.V0);
                                  a.WriteU32((uint) (c.SP + 0x14), 0U);
                                  c.A0 = a.ReadU32((uint) (c.S0 + 0x0));
                                  c.A3 = c.A1;
                                  c.RA = 0x80084F60;
                                  func_8003C74C(c, m);
                               }
                            }
                            c.S1 = c.S1 + 0x1;
                            c.V0 = a.ReadU32((uint) (c.S2 + 0x24));
                            c.V0 = (uint) (c.S1 < c.V0 ? 1 : 0);
                            if (c.V0 == 0U) {
                               break;
                            }
                            c.S0 = c.S0 + 0x8;
                         }
                         c.S0 = c.S0 + 0x8;
                      }
                      c.V0 = 0x800F0000;
                   }
                   // V0 becomes 0x800EE884, the head of a circular list. The walk starts at the
                   // head's link at +4 and stops on returning to the head, so a head linked to
                   // itself visits nothing.
                   c.V0 = c.V0 - 0x177C;
                   c.S0 = a.ReadU32((uint) (c.V0 + 0x4));
                   if (c.S0 != c.V0) {
                      c.S3 = c.V0;
                      do {
                         ZalriVel.Runtime.Interrupts.Poll(c, m);
                         c.V0 = a.ReadU8((uint) (c.S0 + 0x34));
                         c.V0 = c.V0 & 0x1;
                         // A node qualifies only if bit 0 of byte +0x34 is set and the halfword at
                         // (word +0xC)+4 lies in 0x114..0x117. Subtracting 0x114 and doing an
                         // unsigned compare below 4 makes smaller values wrap high and fail.
                         if (c.V0 != 0U) {
                            c.V0 = a.ReadU32((uint) (c.S0 + 0xC));
                            c.S1 = a.ReadU16((uint) (c.V0 + 0x4));
                            c.V0 = c.S1 - 0x114;
                            c.V0 = (uint) (c.V0 < 0x4U ? 1 : 0);
                            if (c.V0 != 0U) {
                               c.V0 = a.ReadU32((uint) (c.S0 + 0x24));
                               c.V1 = a.ReadU32((uint) (c.S2 + 0x2C));
                               c.V0 = c.V0 - c.V1;
                               {
                                   // Only the low 32 bits of each square are kept in LO and used
                                   // for the sum.
                                   ulong b = (ulong) (long) (int) c.V0 * (ulong) (long) (int) c.V0;
                                   c.LO = (uint) b;
                                   c.HI = (uint) (b >> 32);
                               }
                               a.WriteU32((uint) (c.SP + 0x20), c.V0);
                               c.V0 = a.ReadU32((uint) (c.S0 + 0x28));
                               c.V1 = a.ReadU32((uint) (c.S2 + 0x30));
                               c.V0 = c.V0 - c.V1;
                               a.WriteU32((uint) (c.SP + 0x24), c.V0);
                               c.V0 = a.ReadU32((uint) (c.S0 + 0x2C));
                               c.V1 = a.ReadU32((uint) (c.S2 + 0x34));
                               c.A0 = c.LO;
                               c.V0 = c.V0 - c.V1;
                               {
                                   ulong e = (ulong) (long) (int) c.V0 * (ulong) (long) (int) c.V0;
                                   c.LO = (uint) e;
                                   c.HI = (uint) (e >> 32);
                               }
                               a.WriteU32((uint) (c.SP + 0x28), c.V0);
                               c.V1 = c.LO;
                               // The test sums only dx² and dz²; dy is stored at SP+0x24 but never
                               // squared. The signed compare is against 0x1FA4 (8100). For example
                               // dx=60, dz=60 gives 7200, which passes, while dx=90, dz=0 gives
                               // 8100, which fails.
                               c.V0 = c.A0 + c.V1;
                               c.V0 = (uint) ((int) c.V0 < 0x1FA4 ? 1 : 0);
                               if (c.V0 == 0U) {
                                  c.A0 = c.S0;
                               } else {
                                  c.A0 = c.S0;
                                  c.A1 = 0x2U;
                                  c.RA = 0x8008502C;
                                  // Each node that passes gets func_8004847C(node, 2) and then has
                                  // bit 0x20 set in its word +0x4C.
                                  func_8004847C(c, m);
                                  c.V0 = a.ReadU32((uint) (c.S0 + 0x4C));
                                  c.V0 = c.V0 | 0x20;
                                  a.WriteU32((uint) (c.S0 + 0x4C), c.V0);
                               }
                            }
                         }
                         // S3 holds the head, so the loop ends once the +4 link leads back to it.
                         c.S0 = a.ReadU32((uint) (c.S0 + 0x4));
                      } while (c.S0 != c.S3);
                   }
                }
             }
             // This runs whenever byte bit 1 is set, whether or not the guarded block ran, which
             // keeps flag bit 1 latched across calls.
             c.V0 = a.ReadU32((uint) (c.S2 + 0x0));
             c.V0 = c.V0 | 0x2;
             a.WriteU32((uint) (c.S2 + 0x0), c.V0);
          }
          // Byte bit 2 sets flag bit 0, which in turn selects the func_8008534C path below.
          c.V0 = c.S4 & 0x4;
          if (c.V0 != 0U) {
             c.V0 = a.ReadU32((uint) (c.S2 + 0x0));
             c.V0 = c.V0 | 0x1;
             a.WriteU32((uint) (c.S2 + 0x0), c.V0);
          }
       }
       c.V0 = a.ReadU32((uint) (c.S2 + 0x0));
       c.V0 = c.V0 & 0x1;
       // With flag bit 0 set, func_8008534C receives (P, S2+0x48). Otherwise halfword +0x80 gets
       // bit 0 set and bit 2 cleared (mask 0xFFFB), which lifts the block guard tested earlier.
       if (c.V0 != 0U) {
          c.A0 = 0x1F800000;
          c.A0 = a.ReadU32((uint) (c.A0 + 0xA4));
          c.A1 = c.S2 + 0x48;
          c.RA = 0x8008509C;
          func_8008534C(c, m);
       } else {
          c.V0 = a.ReadU16((uint) (c.S2 + 0x80));
          c.V0 = c.V0 | 0x1;
          c.V0 = c.V0 & 0xFFFB;
          a.WriteU16((uint) (c.S2 + 0x80), (ushort) c.V0);
       }
       c.V1 = a.ReadU32((uint) (c.S2 + 0x3C));
       c.V0 = 0x1U;
       // The countdown section runs only while word +0x3C equals 1. S3 = 0xFFFFFFFF marks the
       // handle slot at +0x44 as empty.
       if (c.V1 != c.V0) {
          c.S3 = 0xFFFFFFFF;
       } else {
          c.S3 = 0xFFFFFFFF;
          c.V0 = a.ReadU32((uint) (c.S2 + 0x44));
          if (c.V0 != c.S3) {
             c.A0 = 0x3FU;
          } else {
             c.A0 = 0x3FU;
             c.A1 = 0U;
             c.A2 = c.A1;
             c.A3 = c.A1;
             a.WriteU32((uint) (c.SP + 0x10), 0U);
             c.RA = 0x800850EC;
             // The V0 from func_80066E28(0x3F, ...) is stored in +0x44, so later calls skip this
             // request until the slot is reset.
             func_80066E28(c, m);
             a.WriteU32((uint) (c.S2 + 0x44), c.V0);
          }
          c.V0 = a.ReadU32((uint) (c.S2 + 0x74));
          c.V1 = a.ReadU32((uint) (c.S2 + 0x70));
          c.V0 = a.ReadU16((uint) (c.V0 + 0x0));
          c.V1 = a.ReadU16((uint) (c.V1 + 0x0));
          c.S0 = a.ReadU32((uint) (c.S2 + 0x88));
          // Each component is the halfword at the +0x74 vector minus the one at the +0x70 vector,
          // truncated to 16 bits, at SP+0x18, +0x1A and +0x1C.
          c.V0 = c.V0 - c.V1;
          a.WriteU16((uint) (c.SP + 0x18), (ushort) c.V0);
          c.V0 = a.ReadU32((uint) (c.S2 + 0x74));
          c.V1 = a.ReadU32((uint) (c.S2 + 0x70));
          c.V0 = a.ReadU16((uint) (c.V0 + 0x2));
          c.V1 = a.ReadU16((uint) (c.V1 + 0x2));
          c.V0 = c.V0 - c.V1;
          a.WriteU16((uint) (c.SP + 0x1A), (ushort) c.V0);
          c.V0 = a.ReadU32((uint) (c.S2 + 0x74));
          c.V1 = a.ReadU32((uint) (c.S2 + 0x70));
          c.V0 = a.ReadU16((uint) (c.V0 + 0x4));
          c.V1 = a.ReadU16((uint) (c.V1 + 0x4));
          c.V0 = c.V0 - c.V1;
          a.WriteU16((uint) (c.SP + 0x1C), (ushort) c.V0);
          c.RA = 0x80085148;
          func_800A43B8(c, m);
          // The factor is (V0 & 0x3FF) + 0x400, so it lies in 0x400..0x7FF. Multiplying and
          // shifting right 12 scales each difference by a quarter to just under a half; for
          // example 100 with factor 0x600 gives 153600>>12 = 37.
          c.V0 = c.V0 & 0x3FF;
          c.V1 = (uint) (short) a.ReadU16((uint) (c.SP + 0x18));
          c.V0 = c.V0 + 0x400;
          {
             ulong n = (ulong) (long) (int) c.V1 * (ulong) (long) (int) c.V0;
             c.LO = (uint) n;
             c.HI = (uint) (n >> 32);
          }
          c.T1 = c.LO;
          c.V1 = (uint) (short) a.ReadU16((uint) (c.SP + 0x1A));
          {
             ulong p = (ulong) (long) (int) c.V1 * (ulong) (long) (int) c.V0;
             c.LO = (uint) p;
             c.HI = (uint) (p >> 32);
          }
          c.A3 = c.LO;
          c.V1 = (uint) (short) a.ReadU16((uint) (c.SP + 0x1C));
          {
             ulong r = (ulong) (long) (int) c.V1 * (ulong) (long) (int) c.V0;
             c.LO = (uint) r;
             c.HI = (uint) (r >> 32);
          }
          // func_800A65F8 gets the pointer from S2+0x88 and SP+0x20 as both its second and third
          // argument. The result is then offset by that block's words +0x14..+0x1C.
          c.A0 = c.S0;
          c.S1 = c.SP + 0x20;
          c.A1 = c.S1;
          c.A2 = c.S1;
          c.V0 = (uint) ((int) c.T1 >> 0xC);
          a.WriteU32((uint) (c.SP + 0x20), c.V0);
          c.V0 = (uint) ((int) c.A3 >> 0xC);
          a.WriteU32((uint) (c.SP + 0x24), c.V0);
          c.V1 = c.LO;
          c.V0 = (uint) ((int) c.V1 >> 0xC);
          a.WriteU32((uint) (c.SP + 0x28), c.V0);
          c.RA = 0x800851A8;
          func_800A65F8(c, m);
          c.V0 = a.ReadU32((uint) (c.SP + 0x20));
          c.V1 = a.ReadU32((uint) (c.S0 + 0x14));
          c.V0 = c.V0 + c.V1;
          a.WriteU32((uint) (c.SP + 0x20), c.V0);
          c.V0 = a.ReadU32((uint) (c.SP + 0x24));
          c.V1 = a.ReadU32((uint) (c.S0 + 0x18));
          c.V0 = c.V0 + c.V1;
          a.WriteU32((uint) (c.SP + 0x24), c.V0);
          c.V0 = a.ReadU32((uint) (c.SP + 0x28));
          c.V1 = a.ReadU32((uint) (c.S0 + 0x1C));
          c.V0 = c.V0 + c.V1;
          a.WriteU32((uint) (c.SP + 0x28), c.V0);
          c.RA = 0x800851E8;
          func_800A43B8(c, m);
          c.V1 = a.ReadU32((uint) (c.SP + 0x20));
          // Each axis gets its own func_800A43B8 result, masked to 0..15 and reduced by 7, which
          // moves it by -7..+8.
          c.V0 = c.V0 & 0xF;
          c.V1 = c.V1 - 0x7;
          c.V1 = c.V1 + c.V0;
          a.WriteU32((uint) (c.SP + 0x20), c.V1);
          c.RA = 0x80085200;
          func_800A43B8(c, m);
          c.V1 = a.ReadU32((uint) (c.SP + 0x24));
          c.V0 = c.V0 & 0xF;
          c.V1 = c.V1 - 0x7;
          c.V1 = c.V1 + c.V0;
          a.WriteU32((uint) (c.SP + 0x24), c.V1);
          c.RA = 0x80085218;
          func_800A43B8(c, m);
          c.A1 = c.S1;
          c.A2 = 0U;
          c.V0 = c.V0 & 0xF;
          c.V1 = 0x800F0000;
          // S0 becomes 0x800EE07C. Its word +0x24 points to two words, and the first and second of
          // them are passed as A0 to the two func_80053CC0 calls.
          c.S0 = c.V1 - 0x1F84;
          c.A0 = a.ReadU32((uint) (c.SP + 0x28));
          c.V1 = a.ReadU32((uint) (c.S0 + 0x24));
          c.A0 = c.A0 - 0x7;
          c.A0 = c.A0 + c.V0;
          a.WriteU32((uint) (c.SP + 0x28), c.A0);
          a.WriteU32((uint) (c.SP + 0x10), 0U);
          c.A0 = a.ReadU32((uint) (c.V1 + 0x0));
          c.A3 = c.A2;
          c.RA = 0x80085250;
          func_80053CC0(c, m);
          c.V0 = 0x800F0000;
          // The second func_80053CC0 call is skipped when either low bit of the word at 0x800EEE1C
          // is set.
          c.V0 = a.ReadU32((uint) (c.V0 - 0x11E4));
          c.V0 = c.V0 & 0x3;
          if (c.V0 != 0U) {
             c.A1 = c.S1;
          } else {
             c.A1 = c.S1;
             c.V0 = a.ReadU32((uint) (c.S0 + 0x24));
             c.A2 = 0x0;
             a.WriteU32((uint) (c.SP + 0x10), 0U);
             c.A0 = a.ReadU32((uint) (c.V0 + 0x4));
             c.A3 = c.A2;
             c.RA = 0x80085280;
             func_80053CC0(c, m);
          }
          c.V0 = a.ReadU16((uint) (c.S2 + 0x40));
          // The counter is 16 bits: a value of 1 reaches zero and ends the countdown, while a
          // value of 0 wraps to 0xFFFF and keeps it going.
          c.V0 = c.V0 - 0x1;
          a.WriteU16((uint) (c.S2 + 0x40), (ushort) c.V0);
          c.V0 = c.V0 & 0xFFFF;
          if (c.V0 == 0U) {
             c.V0 = a.ReadU32((uint) (c.S2 + 0x44));
             // At zero, +0x3C is cleared to stop the countdown. If a handle is held, it is passed
             // to func_800683F4(handle, 1, 0x1E, 0) with 0x14 on the stack, and the slot is reset
             // to -1.
             if (c.V0 == c.S3) {
                a.WriteU32((uint) (c.S2 + 0x3C), 0U);
             } else {
                a.WriteU32((uint) (c.S2 + 0x3C), 0U);
                c.A1 = 0x1U;
                c.A2 = 0x1EU;
                c.V0 = 0x14U;
                a.WriteU32((uint) (c.SP + 0x10), c.V0);
                c.A0 = a.ReadU32((uint) (c.S2 + 0x44));
                c.A3 = 0x0;
                c.RA = 0x800852C8;
                func_800683F4(c, m);
                a.WriteU32((uint) (c.S2 + 0x44), c.S3);
             }
          }
       }
       c.RA = a.ReadU32((uint) (c.SP + 0x44));
       c.S4 = a.ReadU32((uint) (c.SP + 0x40));
       c.S3 = a.ReadU32((uint) (c.SP + 0x3C));
       c.S2 = a.ReadU32((uint) (c.SP + 0x38));
       c.S1 = a.ReadU32((uint) (c.SP + 0x34));
       c.S0 = a.ReadU32((uint) (c.SP + 0x30));
       c.SP = c.SP + 0x48;
       return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800852EC(CpuContext c, IMemory m) {
       PSMemory a = (PSMemory) m;
       c.V0 = 0x1F800000;
       c.V0 = a.ReadU32((uint) (c.V0 + 0xA4));
       c.SP = c.SP - 0x18;
       a.WriteU32((uint) (c.SP + 0x10), c.RA);
       c.V0 = a.ReadU32((uint) (c.V0 + 0x90));
       // A0 is field +4 of the shared record, the same word func_80084CB0 passes to func_80055054.
       c.A0 = a.ReadU32((uint) (c.V0 + 0x4));
       c.RA = 0x80085310;
       func_8002BA9C(c, m);
       c.RA = a.ReadU32((uint) (c.SP + 0x10));
       c.SP = c.SP + 0x18;
       return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80085320(CpuContext c, IMemory m) {
       PSMemory a = (PSMemory) m;
       c.V0 = 0x1F800000;
       c.V0 = a.ReadU32((uint) (c.V0 + 0xA4));
       c.SP = c.SP - 0x18;
       a.WriteU32((uint) (c.SP + 0x10), c.RA);
       c.A0 = a.ReadU32((uint) (c.V0 + 0x90));
       // A0 is the address of record field +8, the same address func_80084CB0 passes as A1 to
       // func_80048758.
       c.A0 = c.A0 + 0x8;
       c.RA = 0x8008533C;
       func_8003C3F4(c, m);
       c.RA = a.ReadU32((uint) (c.SP + 0x10));
       c.SP = c.SP + 0x18;
       return;
    }

}
