/*
 * Turns a request recorded at GP+1592, with an optional 32-byte block at GP+1588, into a set-up
 * object whose pointer is kept at GP+1604. It then runs the calls that the request's flag word at
 * +4 selects. Three signed 16-bit values become a 32-bit vector at 0x800EF3E8 through
 * func_80064230 and func_80064194. When GP+1588 is non-zero, that vector also goes through
 * func_800A65F8 with the GP+1604 object and gets that object's words +20, +24 and +28 added.
 * func_80064270 therefore stores the object at GP+1604 and copies the GP+1588 block into it before
 * any vector conversion.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
namespace Recompiled {
    public static unsafe partial class MediEvil_game {
        /// <summary>
        /// Queues a request through func_80064148 with A0 passed on and A1 forced to 0, so GP+1588
        /// becomes 0 and later vector conversions skip the offset step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80064174(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16, c.RA);
            c.A1 = 0u;
            c.RA = 0x80064184;
            func_80064148(c, m);
            c.RA = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Copies three words from A0 into the vector at 0x800EF3E8. When GP+1588 is non-zero, it
        /// passes that vector as both A1 and A2 to func_800A65F8, with A0 set to the object at
        /// GP+1604.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80064194(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 24, c.RA);
            a.WriteU32(c.SP + 20, c.S1);
            a.WriteU32(c.SP + 16, c.S0);
            c.V0 = a.ReadU32(c.A0 + 0u);
            c.V1 = a.ReadU32(c.GP + 1588u);
            c.S1 = 0x800F0000u;
            a.WriteU32(c.S1 - 3096u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 4u);
            c.S0 = c.S1 - 3096u;
            a.WriteU32(c.S0 + 4u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 8u);
            if (c.V1 == 0u) {
                a.WriteU32(c.S0 + 8u, c.V0);
            } else {
                a.WriteU32(c.S0 + 8u, c.V0);
                c.A1 = c.S0;
                c.A0 = a.ReadU32(c.GP + 1604u);
                c.A2 = c.S0;
                c.RA = 0x800641DC;
                func_800A65F8(c, m);
                // The object pointer is read again after the call, so the offsets come from
                // whatever GP+1604 holds at that point.
                c.A0 = a.ReadU32(c.GP + 1604u);
                c.V0 = a.ReadU32(c.S1 - 3096u);
                c.V1 = a.ReadU32(c.A0 + 20u);
                // Sums wrap at 32 bits; a component of 5 plus an offset of 0xFFFFFFFE gives 3.
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.S1 - 3096u, c.V0);
                c.V0 = a.ReadU32(c.S0 + 4u);
                c.V1 = a.ReadU32(c.A0 + 24u);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.S0 + 4u, c.V0);
                c.V0 = a.ReadU32(c.S0 + 8u);
                c.V1 = a.ReadU32(c.A0 + 28u);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.S0 + 8u, c.V0);
            }
            c.RA = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 32u;
            return;
        }

        /// <summary>
        /// Sign-extends the 16-bit values at A0, A0+2 and A0+4 into a three-word stack buffer at
        /// SP+16 and hands it to func_80064194; 0xFFFE becomes 0xFFFFFFFE (-2). The result is left
        /// at 0x800EF3E8, not returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80064230(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.SP = c.SP - 40u;
            a.WriteU32(c.SP + 32, c.RA);
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 0u);
            a.WriteU32(c.SP + 16, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 2u);
            a.WriteU32(c.SP + 20, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 4u);
            c.A0 = c.SP + 16u;
            a.WriteU32(c.SP + 24, c.V0);
            c.RA = 0x80064260;
            func_80064194(c, m);
            c.RA = a.ReadU32(c.SP + 32);
            c.SP = c.SP + 40u;
            return;
        }

        /// <summary>
        /// Consumes the request at GP+1592, which is dereferenced without a check and so must be
        /// non-zero on entry. It fills a new object's header and its 44-byte records from the
        /// request and the GP+1588 block, makes the calls chosen by the flag word at +4, and
        /// finally sets GP+1592 back to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80064270(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.SP = c.SP - 24u;
            c.A0 = 0x800E0000u;
            c.A0 = c.A0 - 23720u;
            a.WriteU32(c.SP + 20, c.RA);
            a.WriteU32(c.SP + 16, c.S0);
            c.RA = 0x80064288;
            // func_80062400 gets A0 = 0x800DA358, one of the two addresses func_80063F9C compares
            // against.
            func_80062400(c, m);
            c.V0 = a.ReadU32(c.GP + 1156u);
            c.V1 = a.ReadU32(c.V0 + 0u);
            c.V0 = 0x00000010u;
            // When the word pointed to by GP+1156 equals 0x10, func_8002EA0C is called and bit 7
            // (mask 0xFFFFFF7F) of word +20 of the GP+1136 object is cleared.
            if (c.V1 == c.V0) {
                c.RA = 0x800642A8;
                func_8002EA0C(c, m);
                c.V0 = a.ReadU32(c.GP + 1136u);
                c.V1 = a.ReadU32(c.V0 + 20u);
                c.A0 = 4294967167u;
                c.V1 = c.V1 & c.A0;
                a.WriteU32(c.V0 + 20u, c.V1);
            }
            c.V0 = a.ReadU32(c.GP + 1592u);
            c.V0 = a.ReadU32(c.V0 + 4u);
            c.V0 = c.V0 & 1u;
            // func_80047E20 is called only when flag bit 0 is clear; A0 is loaded with 520 again
            // afterwards so func_800A403C still receives 520.
            if (c.V0 != 0u) {
                c.A0 = 520u;
            } else {
                c.A0 = 520u;
                c.RA = 0x800642E4;
                func_80047E20(c, m);
                c.A0 = 520u;
            }
            c.A1 = 0u;
            c.RA = 0x800642F0;
            func_800A403C(c, m);
            // The pointer returned in V0 is stored at GP+1604 and then passed with A1 = 0 and A2 =
            // 520 to func_8002348C; later code reaches the object only through GP+1604.
            c.A0 = c.V0;
            c.A1 = 0u;
            a.WriteU32(c.GP + 1604u, c.A0);
            c.A2 = 520u;
            c.RA = 0x80064304;
            func_8002348C(c, m);
            c.V1 = a.ReadU32(c.GP + 1592u);
            c.A1 = a.ReadU32(c.GP + 1604u);
            c.V0 = a.ReadU32(c.GP + 1376u);
            c.A2 = a.ReadU32(c.GP + 1588u);
            c.A0 = a.ReadU32(c.V1 + 4u);
            // Header: +36 gets the request pointer, +40 and +44 both get the word at GP+1376, and
            // +32 gets the request flag word.
            a.WriteU32(c.A1 + 36u, c.V1);
            a.WriteU32(c.A1 + 40u, c.V0);
            a.WriteU32(c.A1 + 44u, c.V0);
            // With a block at GP+1588, its words +0 to +12, halfword +16 and words +20 to +28 are
            // copied to the same offsets. Words +20 to +28 are the offsets func_80064194 adds, so
            // this copy must precede the func_80064230 calls below.
            if (c.A2 == 0u) {
                a.WriteU32(c.A1 + 32u, c.A0);
            } else {
                a.WriteU32(c.A1 + 32u, c.A0);
                c.V0 = a.ReadU32(c.A2 + 0u);
                a.WriteU32(c.A1 + 0u, c.V0);
                c.V0 = a.ReadU32(c.A2 + 4u);
                a.WriteU32(c.A1 + 4u, c.V0);
                c.V0 = a.ReadU32(c.A2 + 8u);
                a.WriteU32(c.A1 + 8u, c.V0);
                c.V0 = a.ReadU32(c.A2 + 12u);
                a.WriteU32(c.A1 + 12u, c.V0);
                c.V0 = a.ReadU16(c.A2 + 16u);
                a.WriteU16(c.A1 + 16u, (ushort)c.V0);
                c.V0 = a.ReadU32(c.A2 + 20u);
                a.WriteU32(c.A1 + 20u, c.V0);
                c.V0 = a.ReadU32(c.A2 + 24u);
                a.WriteU32(c.A1 + 24u, c.V0);
                c.V0 = a.ReadU32(c.A2 + 28u);
                a.WriteU32(c.A1 + 28u, c.V0);
            }
            c.A0 = a.ReadU32(c.GP + 1592u);
            c.V1 = a.ReadU32(c.A0 + 4u);
            c.V0 = c.V1 & 2u;
            // Flag bit 1 (mask 2) calls func_8002D124. With bit 2 also set, it gets A0 = 0;
            // otherwise the request vector at +12 is converted and 0x800EF3E8 is passed.
            if (c.V0 == 0u) {
                c.V0 = c.V1 & 4u;
            } else {
                c.V0 = c.V1 & 4u;
                if (c.V0 != 0u) {
                    c.A0 = 0u;
                } else {
                    c.A0 = c.A0 + 12u;
                    c.RA = 0x800643C0;
                    func_80064230(c, m);
                    c.A0 = 0x800F0000u;
                    c.A0 = c.A0 - 3096u;
                }
                c.RA = 0x800643D0;
                func_8002D124(c, m);
            }
            c.V0 = a.ReadU32(c.GP + 1592u);
            c.V0 = a.ReadU32(c.V0 + 4u);
            c.V0 = c.V0 & 512u;
            // Flag bit 9 (mask 512) calls func_8002D0F4 with the word at GP+1144; A0 is zeroed on
            // both paths to serve as the loop counter.
            if (c.V0 == 0u) {
                c.A0 = 0u;
            } else {
                c.A0 = 0u;
                c.A0 = a.ReadU32(c.GP + 1144u);
                c.RA = 0x800643F8;
                func_8002D0F4(c, m);
                c.A0 = 0u;
            }
            c.A1 = a.ReadU32(c.GP + 1592u);
            c.V1 = a.ReadU32(c.GP + 1604u);
            // Writes request word +8 into field +40 of each of ten 44-byte records starting at
            // object+56; A0 counts 1 to 10 and the writes land at +96, +140, up to +492.
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.A1 + 8u);
                c.A0 = c.A0 + 1u;
                a.WriteU32(c.V1 + 96u, c.V0);
                c.V0 = (uint)((int)c.A0 < 10 ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.V1 = c.V1 + 44u;
            }
            c.V1 = c.V1 + 44u;
            c.A0 = a.ReadU32(c.GP + 1592u);
            c.V1 = a.ReadU32(c.GP + 1604u);
            c.V0 = a.ReadU32(c.A0 + 4u);
            c.V0 = c.V0 & 4u;
            // Record 0 at object+56 takes its three words from word +24 onward of the GP+1136
            // object when flag bit 2 is set. Otherwise it uses the request vector at +20 converted
            // through func_80064230. Its +12 field gets request halfword +26.
            if (c.V0 == 0u) {
                c.S0 = c.V1 + 56u;
            } else {
                c.S0 = c.V1 + 56u;
                c.V1 = a.ReadU32(c.GP + 1136u);
                c.V0 = (uint)(short)a.ReadU16(c.A0 + 26u);
                c.V1 = c.V1 + 24u;
                goto L_80064598;
            }
            c.A0 = c.A0 + 20u;
            c.RA = 0x80064450;
            func_80064230(c, m);
            c.V0 = a.ReadU32(c.GP + 1592u);
            c.V1 = 0x800F0000u;
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 26u);
            c.V1 = c.V1 - 3096u;
            L_80064598:
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S0 + 12u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 0u);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S0 + 0u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 4u);
            c.A0 = a.ReadU32(c.GP + 1592u);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S0 + 4u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 8u);
            c.V1 = a.ReadU32(c.GP + 1604u);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S0 + 8u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 4u);
            c.V0 = c.V0 & 4u;
            // Record 1 at object+100 uses word +40 onward of the GP+1136 object when flag bit 2 is
            // set, otherwise the converted request vector at +12.
            if (c.V0 == 0u) {
                c.S0 = c.V1 + 100u;
            } else {
                c.S0 = c.V1 + 100u;
                c.V0 = a.ReadU32(c.GP + 1136u);
                c.V1 = c.V0 + 40u;
                goto L_80064638;
            }
            c.A0 = c.A0 + 12u;
            c.RA = 0x800644C0;
            func_80064230(c, m);
            c.V0 = 0x800F0000u;
            c.V1 = c.V0 - 3096u;
            L_80064638:
            c.V0 = a.ReadU32(c.V1 + 0u);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S0 + 0u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 4u);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S0 + 4u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 8u);
            c.A0 = a.ReadU32(c.GP + 1592u);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S0 + 8u, c.V0);
            // Record 2 at object+144 takes request words +28, +32 and +36, each shifted left 16,
            // with no conversion step.
            c.V0 = a.ReadU32(c.A0 + 28u);
            c.V1 = a.ReadU32(c.GP + 1604u);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.V1 + 144u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 32u);
            c.S0 = c.V1 + 144u;
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S0 + 4u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 36u);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S0 + 8u, c.V0);
            c.S0 = c.V1 + 452u;
            // Record 9 at object+452 goes to func_80065424; a zero result clears its +40 field,
            // which is the loop's write at object+492.
            c.A0 = c.S0;
            c.RA = 0x80064534;
            func_80065424(c, m);
            if (c.V0 == 0u) {
                a.WriteU32(c.S0 + 40u, 0u);
            }
            c.V0 = a.ReadU32(c.GP + 1592u);
            c.V1 = a.ReadU32(c.V0 + 0u);
            c.V0 = 0x0000001Fu;
            // A request word +0 other than 0x1F is stored at +220 of the GP+1136 object.
            if (c.V1 != c.V0) {
                c.V0 = a.ReadU32(c.GP + 1136u);
                a.WriteU32(c.V0 + 220u, c.V1);
            }
            c.V0 = a.ReadU32(c.GP + 1592u);
            c.V0 = a.ReadU32(c.V0 + 4u);
            c.V0 = c.V0 & 32u;
            // Flag bits 5 and 4 (masks 32 and 16) call func_8006CED0 and func_8006CE0C with A0 =
            // 1. The second also sets bit 4 of word +80 of the object reached through GP+1384 then
            // +1328.
            if (c.V0 != 0u) {
                c.A0 = 1u;
                c.RA = 0x80064588;
                func_8006CED0(c, m);
            }
            c.V0 = a.ReadU32(c.GP + 1592u);
            c.V0 = a.ReadU32(c.V0 + 4u);
            c.V0 = c.V0 & 16u;
            if (c.V0 != 0u) {
                c.A0 = 1u;
                c.RA = 0x800645AC;
                func_8006CE0C(c, m);
                c.V0 = a.ReadU32(c.GP + 1384u);
                c.V1 = a.ReadU32(c.V0 + 1328u);
                c.V0 = a.ReadU32(c.V1 + 80u);
                c.V0 = c.V0 | 16u;
                a.WriteU32(c.V1 + 80u, c.V0);
            }
            c.V0 = a.ReadU32(c.GP + 1592u);
            c.V0 = a.ReadU32(c.V0 + 40u);
            // GP+1596 is zeroed before request word +40 is tested; a non-zero value is called as a
            // code address through Dispatcher.Call with the current registers.
            a.WriteU32(c.GP + 1596u, 0u);
            if (c.V0 != 0u) {
                c.RA = 0x800645EC;
                Dispatcher.Call(c, m, c.V0);
            }
            c.V0 = a.ReadU32(c.GP + 1592u);
            c.V0 = a.ReadU32(c.V0 + 4u);
            c.V0 = c.V0 & 64u;
            // Flag bit 6 calls func_8006CF74 with (5, 0); bit 7 calls it with (6, 0), (7, 0) and
            // (5, 0) in that order.
            if (c.V0 == 0u) {
                c.A0 = 5u;
            } else {
                c.A0 = 5u;
                c.A1 = 0u;
                c.RA = 0x80064610;
                func_8006CF74(c, m);
            }
            c.V0 = a.ReadU32(c.GP + 1592u);
            c.V0 = a.ReadU32(c.V0 + 4u);
            c.V0 = c.V0 & 128u;
            if (c.V0 == 0u) {
                c.A0 = 6u;
            } else {
                c.A0 = 6u;
                c.A1 = 0u;
                c.RA = 0x80064634;
                func_8006CF74(c, m);
                c.A0 = 7u;
                c.A1 = 0u;
                c.RA = 0x80064640;
                func_8006CF74(c, m);
                c.A0 = 5u;
                c.A1 = 0u;
                c.RA = 0x8006464C;
                func_8006CF74(c, m);
            }
            c.V0 = a.ReadU32(c.GP + 1592u);
            c.V0 = a.ReadU32(c.V0 + 4u);
            c.V0 = c.V0 & 256u;
            // Flag bit 8 calls func_80047F60 with the GP+1384 object's word +1328, then
            // func_800485EC with that object's signed halfwords +1754, +1756, +1758 and A3 = 1,
            // then func_80047F98.
            if (c.V0 != 0u) {
                c.V0 = a.ReadU32(c.GP + 1384u);
                c.A0 = a.ReadU32(c.V0 + 1328u);
                c.RA = 0x8006467C;
                func_80047F60(c, m);
                c.V0 = a.ReadU32(c.GP + 1384u);
                c.A0 = (uint)(short)a.ReadU16(c.V0 + 1754u);
                c.A1 = (uint)(short)a.ReadU16(c.V0 + 1756u);
                c.A2 = (uint)(short)a.ReadU16(c.V0 + 1758u);
                c.A3 = 1u;
                c.RA = 0x80064698;
                func_800485EC(c, m);
                c.RA = 0x800646A0;
                func_80047F98(c, m);
            }
            c.RA = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            // Clearing GP+1592 marks the request consumed; GP+1588 and the counter at GP+1600 keep
            // their values.
            a.WriteU32(c.GP + 1592u, 0u);
            c.SP = c.SP + 24u;
            return;
        }
    }
}
