/*
 * Drives a few state changes through a shared record whose address is kept as a 32-bit word at
 * GP+1848. Each entry point picks an A1 code from its A0 argument or from flag bits, passes that
 * code with A0 = 1 to func_800710F8, and sometimes follows with func_80070DA8. Several of them
 * write a 16-bit state value at offset 1254 of the record. The first four methods end with the
 * same tail: it conditionally sets that field to 11, restores S0 and RA from a 24-byte frame the
 * caller pushed, and returns 1 in V0. func_80070310 builds its own frame and also stores its A0
 * argument as a halfword at GP+1852.
 */
using System;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// With A0 nonzero this sends code 507 to func_800710F8 and then runs func_80070DA8. With
        /// A0 zero it stores 7 at offset 1254 and then sends code 8. The caller must already have
        /// saved S0 at SP+16 and RA at SP+20 inside a 24-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80070260(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            if (c.A0 != 0) {
                c.A0 = 1;
                c.A1 = 507;
                c.RA = 2147943044;
                func_800710F8(c, m);
                c.RA = 2147943052;
                func_80070DA8(c, m);
                c.V0 = 1;
            } else {
                c.A0 = 1;
                c.A1 = 8;
                // The record address is read fresh from GP+1848 each time rather than cached.
                c.V1 = a.ReadU32(c.GP + 1848);
                c.V0 = 7;
                a.WriteU16(c.V1 + 1254, (System.UInt16)(c.V0));
                c.RA = 2147943132;
                func_800710F8(c, m);
                c.V0 = 1;
            }
            // This is the shared tail: the field becomes 11 only when S0 is 1, and only if the
            // record address is nonzero. V0 is set to 11 either way but is overwritten below.
            if (c.S0 == c.V0) {
                c.V1 = a.ReadU32(c.GP + 1848);
                if (c.V1 == 0u) {
                    c.V0 = 11;
                } else {
                    c.V0 = 11;
                    a.WriteU16(c.V1 + 1254, (System.UInt16)(c.V0));
                }
            }
            // Unwinds the caller's 24-byte frame, and the V0 = 1 set here is the result the caller
            // sees.
            c.RA = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.V0 = 1;
            c.SP = c.SP + 24;
        }
        /// <summary>
        /// Same shape as func_80070260. Nonzero A0 calls func_80070F00 with A0 = 1 and no A1 set
        /// here, while zero A0 sends code 510 to func_800710F8. No field is written before the
        /// tail.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80070294(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            if (c.A0 != 0) {
                c.A0 = 1;
                c.RA = 2147943084;
                func_80070F00(c, m);
                c.V0 = 1;
            } else {
                c.A0 = 1;
                c.A1 = 510;
                c.RA = 2147943132;
                func_800710F8(c, m);
                c.V0 = 1;
            }
            if (c.S0 == c.V0) {
                c.V1 = a.ReadU32(c.GP + 1848);
                if (c.V1 == 0u) {
                    c.V0 = 11;
                } else {
                    c.V0 = 11;
                    a.WriteU16(c.V1 + 1254, (System.UInt16)(c.V0));
                }
            }
            c.RA = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.V0 = 1;
            c.SP = c.SP + 24;
        }
        /// <summary>
        /// Both branches join at one func_800710F8 call. Nonzero A0 picks code 508, while zero A0
        /// picks 11 and first stores 10 at offset 1254.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800702B4(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            if (c.A0 != 0) {
                c.A0 = 1;
                c.A1 = 508;
            } else {
                c.A0 = 1;
                c.A1 = 11;
                c.V1 = a.ReadU32(c.GP + 1848);
                c.V0 = 10;
                a.WriteU16(c.V1 + 1254, (System.UInt16)(c.V0));
            }
            c.RA = 2147943132;
            func_800710F8(c, m);
            c.V0 = 1;
            if (c.S0 == c.V0) {
                c.V1 = a.ReadU32(c.GP + 1848);
                if (c.V1 == 0u) {
                    c.V0 = 11;
                } else {
                    c.V0 = 11;
                    a.WriteU16(c.V1 + 1254, (System.UInt16)(c.V0));
                }
            }
            c.RA = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.V0 = 1;
            c.SP = c.SP + 24;
        }
        /// <summary>
        /// Runs only the shared tail: with S0 = 1 and a nonzero record address, offset 1254 becomes
        /// 11, and in every case the frame is popped and 1 returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800702DC(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 1;
            if (c.S0 == c.V0) {
                c.V1 = a.ReadU32(c.GP + 1848);
                if (c.V1 == 0u) {
                    c.V0 = 11;
                } else {
                    c.V0 = 11;
                    a.WriteU16(c.V1 + 1254, (System.UInt16)(c.V0));
                }
            }
            c.RA = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.V0 = 1;
            c.SP = c.SP + 24;
        }
        /// <summary>
        /// Pushes its own 24-byte frame, saving only RA at SP+16, and leaves V0 as the called
        /// routines set it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80070310(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.A1 = a.ReadU32(c.GP + 1848);
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 16, c.RA);
            c.V0 = a.ReadU32(c.A1);
            // 4294967103 is 0xFFFFFF3F, so after bit 0 is ORed in, the AND clears bits 6 and 7.
            // For example, a word of 0xC2 becomes 0xC3 and then 0x03.
            c.V1 = 4294967103;
            c.V0 = c.V0 | 1;
            c.V0 = c.V0 & c.V1;
            a.WriteU32(c.A1, c.V0);
            // A0 indexes 4-byte words in a table at record offset 1236 before A0 is overwritten;
            // A0 = 3 reads record+1248.
            c.V0 = c.A0 << 2;
            c.A1 = c.A1 + c.V0;
            c.V1 = a.ReadU32(c.A1 + 1236);
            // Only the low 16 bits of the argument are kept.
            a.WriteU16(c.GP + 1852, (System.UInt16)(c.A0));
            c.V0 = c.V1 & 16;
            // Flag 16 takes priority. Otherwise flag 8 gives code 508, then flag 64 gives 504,
            // else 280. Flags 0x48 give 508, 0x40 gives 504, and 0 gives 280.
            if (c.V0 == 0u) {
                c.A0 = 1;
                c.V0 = c.V1 & 8;
                if (c.V0 != 0u) {
                    c.A1 = 508;
                } else {
                    c.A1 = 508;
                    c.V0 = c.V1 & 64;
                    if (c.V0 == 0u) {
                        c.A0 = 1;
                        c.A1 = 280;
                    } else {
                        c.A0 = 1;
                        c.A1 = 504;
                    }
                }
                c.RA = 2147943320;
                func_800710F8(c, m);
                c.RA = 2147943328;
                func_80070DA8(c, m);
            } else {
                c.A0 = 1;
                c.A1 = 7;
                c.RA = 2147943252;
                func_800710F8(c, m);
                // A1 now holds the code rather than the record, so the address is reloaded from
                // GP+1848 before 3 goes to offset 1258 and 4 to offset 1254.
                c.V0 = a.ReadU32(c.GP + 1848);
                c.V1 = 3;
                a.WriteU16(c.V0 + 1258, (System.UInt16)(c.V1));
                c.V1 = 4;
                a.WriteU16(c.V0 + 1254, (System.UInt16)(c.V1));
            }
            c.RA = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
    }
}
