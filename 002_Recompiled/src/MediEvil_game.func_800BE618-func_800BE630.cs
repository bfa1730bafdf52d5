/*
 * Four routines copy settings from a record addressed by A0 into a shared structure reached
 * through a pointer stored at a fixed global address. They differ only in the constant put in A1:
 * 32768, 36864, 40960 or 45056. Each one clamps the signed halfword at A0+6 into 0..127, ORs it
 * with that constant and stores the result at offset 386 of the structure. T1 is then tested as a
 * mask of update bits, and a nonzero T2 forces every update. Four bits copy record halfwords to
 * offsets 432 to 438, and four others set or clear single bits of the flags halfword at offset
 * 426. Inputs come through A0, T1 and T2, while V0, V1, A1, A2 and T0 are overwritten.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Text.Json;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.UI;
using ZalriVel.UI.BigPicture;
using Hexa.NET.ImGui;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// A0 points to the source record and T1 carries the update mask; a nonzero T2 applies
        /// every update whatever T1 holds. The IMemory argument is cast to PSMemory without a
        /// check, so any other implementation throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BE618(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            // 32768 sets only bit 15, so it sits above the clamped 0..127 value in the halfword
            // stored at offset 386 and never overlaps it.
            c.A1 = 32768;
            if (c.A1 == 0) {
                c.V0 = c.T0 & 32767;
            } else {
                c.V0 = c.T0 & 32767;
                // The same halfword is read twice: A2 is sign-extended for the range tests, and V1
                // is zero-extended and kept when the value is already in range. For 0..127 both
                // reads agree.
                c.A2 = (uint)(short)a.ReadU16(c.A0 + 6);
                c.V1 = a.ReadU16(c.A0 + 6);
                // This is a signed compare, so any value of 128 or more, such as 300, gives V0 = 0
                // and leaves T0 at 127.
                c.V0 = (uint)((int)c.A2 < 128 ? 1 : 0);
                if (c.V0 == 0) {
                    c.T0 = 127;
                } else {
                    c.T0 = 127;
                    // A negative halfword such as 0xFFFF (A2 = -1) clamps to 0, while an in-range
                    // value such as 45 is kept from V1.
                    if ((int)c.A2 < 0) {
                        c.T0 = 0;
                    } else {
                        c.T0 = 0;
                        c.T0 = c.V1;
                    }
                }
                // The clamped value is at most 127, so this mask leaves it unchanged.
                c.V0 = c.T0 & 32767;
            }
            c.V1 = 2148466688;
            // The structure pointer is loaded from a fixed global, and each later access in this
            // routine reloads it the same way before use.
            c.V1 = a.ReadU32(c.V1 - 13884);
            c.V0 = c.V0 | c.A1;
            // The stored halfword is the clamped value ORed with A1. For example, a record value
            // of 300 gives 127 | 32768 = 32895. This store happens before any mask-driven update.
            a.WriteU16(c.V1 + 386, (ushort)c.V0);
            if (c.T2 != 0) {
                c.V0 = c.T1 & 64;
            } else {
                c.V0 = c.T1 & 64;
            }
            // Bit 64 of T1, or any nonzero T2, copies the halfword at record offset 16 to offset
            // 432 unchanged.
            if (c.T2 != 0 || c.V0 != 0) {
                c.V1 = 2148466688;
                c.V1 = a.ReadU32(c.V1 - 13884);
                c.V0 = a.ReadU16(c.A0 + 16);
                a.WriteU16(c.V1 + 432, (ushort)c.V0);
            }
            if (c.T2 != 0) {
                c.V0 = c.T1 & 128;
            } else {
                c.V0 = c.T1 & 128;
            }
            // Bit 128 copies record offset 18 to structure offset 434.
            if (c.T2 != 0 || c.V0 != 0) {
                c.V1 = 2148466688;
                c.V1 = a.ReadU32(c.V1 - 13884);
                c.V0 = a.ReadU16(c.A0 + 18);
                a.WriteU16(c.V1 + 434, (ushort)c.V0);
            }
            if (c.T2 != 0) {
                c.V0 = c.T1 & 1024;
            } else {
                c.V0 = c.T1 & 1024;
            }
            // Bit 1024 copies record offset 28 to offset 436, leaving a gap in the record between
            // offsets 18 and 28 that is used by the flag words below.
            if (c.T2 != 0 || c.V0 != 0) {
                c.V1 = 2148466688;
                c.V1 = a.ReadU32(c.V1 - 13884);
                c.V0 = a.ReadU16(c.A0 + 28);
                a.WriteU16(c.V1 + 436, (ushort)c.V0);
            }
            if (c.T2 != 0) {
                c.V0 = c.T1 & 2048;
            } else {
                c.V0 = c.T1 & 2048;
            }
            // Bit 2048 copies record offset 30 to offset 438, the last of the four plain halfword
            // copies.
            if (c.T2 != 0 || c.V0 != 0) {
                c.V1 = 2148466688;
                c.V1 = a.ReadU32(c.V1 - 13884);
                c.V0 = a.ReadU16(c.A0 + 30);
                a.WriteU16(c.V1 + 438, (ushort)c.V0);
            }
            if (c.T2 != 0) {
                c.V0 = c.T1 & 256;
            } else {
                c.V0 = c.T1 & 256;
            }
            // Bit 256 mirrors the word at record offset 20 into bit 4 of the flags halfword at
            // 426. A zero word clears the bit (65531 has every bit set except 4) and any nonzero
            // word sets it. Other flag bits survive because this is a read-modify-write.
            if (c.T2 != 0 || c.V0 != 0) {
                c.V0 = a.ReadU32(c.A0 + 20);
                if (c.V0 == 0) {
                    c.V1 = 2148466688;
                    c.V1 = a.ReadU32(c.V1 - 13884);
                    c.V0 = a.ReadU16(c.V1 + 426);
                    c.V0 = c.V0 & 65531;
                } else {
                    c.V1 = 2148466688;
                    c.V1 = a.ReadU32(c.V1 - 13884);
                    c.V0 = a.ReadU16(c.V1 + 426);
                    c.V0 = c.V0 | 4;
                }
                a.WriteU16(c.V1 + 426, (ushort)c.V0);
            }
            if (c.T2 != 0) {
                c.V0 = c.T1 & 512;
            } else {
                c.V0 = c.T1 & 512;
            }
            // Bit 512 maps the word at record offset 24 to flag bit 1. 65534 clears only bit 1, so
            // a record word of 0 turns a flags value of 7 into 6.
            if (c.T2 != 0 || c.V0 != 0) {
                c.V0 = a.ReadU32(c.A0 + 24);
                if (c.V0 == 0) {
                    c.V1 = 2148466688;
                    c.V1 = a.ReadU32(c.V1 - 13884);
                    c.V0 = a.ReadU16(c.V1 + 426);
                    c.V0 = c.V0 & 65534;
                } else {
                    c.V1 = 2148466688;
                    c.V1 = a.ReadU32(c.V1 - 13884);
                    c.V0 = a.ReadU16(c.V1 + 426);
                    c.V0 = c.V0 | 1;
                }
                a.WriteU16(c.V1 + 426, (ushort)c.V0);
            }
            if (c.T2 != 0) {
                c.V0 = c.T1 & 4096;
            } else {
                c.V0 = c.T1 & 4096;
            }
            // Bit 4096 maps the word at record offset 32 to flag bit 8 (65527 clears only bit 8).
            // The four flag updates touch distinct bits, so their order does not change the
            // result.
            if (c.T2 != 0 || c.V0 != 0) {
                c.V0 = a.ReadU32(c.A0 + 32);
                if (c.V0 == 0) {
                    c.V1 = 2148466688;
                    c.V1 = a.ReadU32(c.V1 - 13884);
                    c.V0 = a.ReadU16(c.V1 + 426);
                    c.V0 = c.V0 & 65527;
                } else {
                    c.V1 = 2148466688;
                    c.V1 = a.ReadU32(c.V1 - 13884);
                    c.V0 = a.ReadU16(c.V1 + 426);
                    c.V0 = c.V0 | 8;
                }
                a.WriteU16(c.V1 + 426, (ushort)c.V0);
            }
            if (c.T2 != 0) {
                c.V0 = c.T1 & 8192;
            } else {
                c.V0 = c.T1 & 8192;
            }
            // Bit 8192 maps the word at record offset 36 to flag bit 2 (65533 clears only bit 2).
            // With T2 nonzero, all four flag bits are rewritten from the record in one call.
            if (c.T2 != 0 || c.V0 != 0) {
                c.V0 = a.ReadU32(c.A0 + 36);
                if (c.V0 == 0) {
                    c.V1 = 2148466688;
                    c.V1 = a.ReadU32(c.V1 - 13884);
                    c.V0 = a.ReadU16(c.V1 + 426);
                    c.V0 = c.V0 & 65533;
                } else {
                    c.V1 = 2148466688;
                    c.V1 = a.ReadU32(c.V1 - 13884);
                    c.V0 = a.ReadU16(c.V1 + 426);
                    c.V0 = c.V0 | 2;
                }
                a.WriteU16(c.V1 + 426, (ushort)c.V0);
            }
        }
        /// <summary>
        /// Runs the same sequence as func_800BE618, except that A1 is 36864, which sets bits 15 and
        /// 12 above the clamped value stored at offset 386.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BE620(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            // 36864 = 32768 + 4096, so a record halfword of -5 clamps to 0 and the routine stores
            // 36864.
            c.A1 = 36864;
            if (c.A1 == 0) {
                c.V0 = c.T0 & 32767;
            } else {
                c.V0 = c.T0 & 32767;
                // The signed and unsigned reads of A0+6 feed the clamp exactly as in
                // func_800BE618.
                c.A2 = (uint)(short)a.ReadU16(c.A0 + 6);
                c.V1 = a.ReadU16(c.A0 + 6);
                c.V0 = (uint)((int)c.A2 < 128 ? 1 : 0);
                if (c.V0 == 0) {
                    c.T0 = 127;
                } else {
                    c.T0 = 127;
                    // Only negative values take this path. A halfword of 128 or more has already
                    // been clamped to 127 above.
                    if ((int)c.A2 < 0) {
                        c.T0 = 0;
                    } else {
                        c.T0 = 0;
                        c.T0 = c.V1;
                    }
                }
                c.V0 = c.T0 & 32767;
            }
            c.V1 = 2148466688;
            c.V1 = a.ReadU32(c.V1 - 13884);
            c.V0 = c.V0 | c.A1;
            // Writes the clamped value with bits 15 and 12 set, so a record value of 127 gives
            // 36991.
            a.WriteU16(c.V1 + 386, (ushort)c.V0);
            if (c.T2 != 0) {
                c.V0 = c.T1 & 64;
            } else {
                c.V0 = c.T1 & 64;
            }
            // From here the mask tests and the record offsets match func_800BE618 bit for bit.
            if (c.T2 != 0 || c.V0 != 0) {
                c.V1 = 2148466688;
                c.V1 = a.ReadU32(c.V1 - 13884);
                c.V0 = a.ReadU16(c.A0 + 16);
                a.WriteU16(c.V1 + 432, (ushort)c.V0);
            }
            if (c.T2 != 0) {
                c.V0 = c.T1 & 128;
            } else {
                c.V0 = c.T1 & 128;
            }
            if (c.T2 != 0 || c.V0 != 0) {
                c.V1 = 2148466688;
                c.V1 = a.ReadU32(c.V1 - 13884);
                c.V0 = a.ReadU16(c.A0 + 18);
                a.WriteU16(c.V1 + 434, (ushort)c.V0);
            }
            if (c.T2 != 0) {
                c.V0 = c.T1 & 1024;
            } else {
                c.V0 = c.T1 & 1024;
            }
            if (c.T2 != 0 || c.V0 != 0) {
                c.V1 = 2148466688;
                c.V1 = a.ReadU32(c.V1 - 13884);
                c.V0 = a.ReadU16(c.A0 + 28);
                a.WriteU16(c.V1 + 436, (ushort)c.V0);
            }
            if (c.T2 != 0) {
                c.V0 = c.T1 & 2048;
            } else {
                c.V0 = c.T1 & 2048;
            }
            if (c.T2 != 0 || c.V0 != 0) {
                c.V1 = 2148466688;
                c.V1 = a.ReadU32(c.V1 - 13884);
                c.V0 = a.ReadU16(c.A0 + 30);
                a.WriteU16(c.V1 + 438, (ushort)c.V0);
            }
            if (c.T2 != 0) {
                c.V0 = c.T1 & 256;
            } else {
                c.V0 = c.T1 & 256;
            }
            // A nonzero word at record offset 20 sets flag bit 4, and a zero word clears it.
            if (c.T2 != 0 || c.V0 != 0) {
                c.V0 = a.ReadU32(c.A0 + 20);
                if (c.V0 == 0) {
                    c.V1 = 2148466688;
                    c.V1 = a.ReadU32(c.V1 - 13884);
                    c.V0 = a.ReadU16(c.V1 + 426);
                    c.V0 = c.V0 & 65531;
                } else {
                    c.V1 = 2148466688;
                    c.V1 = a.ReadU32(c.V1 - 13884);
                    c.V0 = a.ReadU16(c.V1 + 426);
                    c.V0 = c.V0 | 4;
                }
                a.WriteU16(c.V1 + 426, (ushort)c.V0);
            }
            if (c.T2 != 0) {
                c.V0 = c.T1 & 512;
            } else {
                c.V0 = c.T1 & 512;
            }
            // The word at record offset 24 drives flag bit 1.
            if (c.T2 != 0 || c.V0 != 0) {
                c.V0 = a.ReadU32(c.A0 + 24);
                if (c.V0 == 0) {
                    c.V1 = 2148466688;
                    c.V1 = a.ReadU32(c.V1 - 13884);
                    c.V0 = a.ReadU16(c.V1 + 426);
                    c.V0 = c.V0 & 65534;
                } else {
                    c.V1 = 2148466688;
                    c.V1 = a.ReadU32(c.V1 - 13884);
                    c.V0 = a.ReadU16(c.V1 + 426);
                    c.V0 = c.V0 | 1;
                }
                a.WriteU16(c.V1 + 426, (ushort)c.V0);
            }
            if (c.T2 != 0) {
                c.V0 = c.T1 & 4096;
            } else {
                c.V0 = c.T1 & 4096;
            }
            // The word at record offset 32 drives flag bit 8.
            if (c.T2 != 0 || c.V0 != 0) {
                c.V0 = a.ReadU32(c.A0 + 32);
                if (c.V0 == 0) {
                    c.V1 = 2148466688;
                    c.V1 = a.ReadU32(c.V1 - 13884);
                    c.V0 = a.ReadU16(c.V1 + 426);
                    c.V0 = c.V0 & 65527;
                } else {
                    c.V1 = 2148466688;
                    c.V1 = a.ReadU32(c.V1 - 13884);
                    c.V0 = a.ReadU16(c.V1 + 426);
                    c.V0 = c.V0 | 8;
                }
                a.WriteU16(c.V1 + 426, (ushort)c.V0);
            }
            if (c.T2 != 0) {
                c.V0 = c.T1 & 8192;
            } else {
                c.V0 = c.T1 & 8192;
            }
            // The word at record offset 36 drives flag bit 2, the last flag update.
            if (c.T2 != 0 || c.V0 != 0) {
                c.V0 = a.ReadU32(c.A0 + 36);
                if (c.V0 == 0) {
                    c.V1 = 2148466688;
                    c.V1 = a.ReadU32(c.V1 - 13884);
                    c.V0 = a.ReadU16(c.V1 + 426);
                    c.V0 = c.V0 & 65533;
                } else {
                    c.V1 = 2148466688;
                    c.V1 = a.ReadU32(c.V1 - 13884);
                    c.V0 = a.ReadU16(c.V1 + 426);
                    c.V0 = c.V0 | 2;
                }
                a.WriteU16(c.V1 + 426, (ushort)c.V0);
            }
        }
        /// <summary>
        /// Runs the same sequence as func_800BE618, except that A1 is 40960, which sets bits 15 and
        /// 13 above the clamped value at offset 386.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BE628(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            // 40960 = 32768 + 8192, so a record value of 100 passes the clamp and the routine
            // stores 41060.
            c.A1 = 40960;
            if (c.A1 == 0) {
                c.V0 = c.T0 & 32767;
            } else {
                c.V0 = c.T0 & 32767;
                // Sign extension matters here: a raw halfword of 0x8000 is read as -32768 in A2
                // and clamps to 0, not 127.
                c.A2 = (uint)(short)a.ReadU16(c.A0 + 6);
                c.V1 = a.ReadU16(c.A0 + 6);
                c.V0 = (uint)((int)c.A2 < 128 ? 1 : 0);
                if (c.V0 == 0) {
                    c.T0 = 127;
                } else {
                    c.T0 = 127;
                    if ((int)c.A2 < 0) {
                        c.T0 = 0;
                    } else {
                        c.T0 = 0;
                        c.T0 = c.V1;
                    }
                }
                c.V0 = c.T0 & 32767;
            }
            c.V1 = 2148466688;
            c.V1 = a.ReadU32(c.V1 - 13884);
            c.V0 = c.V0 | c.A1;
            // The 16-bit cast keeps the low half of V0, and the OR result always fits because the
            // clamped part is at most 127.
            a.WriteU16(c.V1 + 386, (ushort)c.V0);
            if (c.T2 != 0) {
                c.V0 = c.T1 & 64;
            } else {
                c.V0 = c.T1 & 64;
            }
            // If T1 has none of bits 64, 128, 256, 512, 1024, 2048, 4096 or 8192 set and T2 is
            // zero, only offset 386 changes.
            if (c.T2 != 0 || c.V0 != 0) {
                c.V1 = 2148466688;
                c.V1 = a.ReadU32(c.V1 - 13884);
                c.V0 = a.ReadU16(c.A0 + 16);
                a.WriteU16(c.V1 + 432, (ushort)c.V0);
            }
            if (c.T2 != 0) {
                c.V0 = c.T1 & 128;
            } else {
                c.V0 = c.T1 & 128;
            }
            if (c.T2 != 0 || c.V0 != 0) {
                c.V1 = 2148466688;
                c.V1 = a.ReadU32(c.V1 - 13884);
                c.V0 = a.ReadU16(c.A0 + 18);
                a.WriteU16(c.V1 + 434, (ushort)c.V0);
            }
            if (c.T2 != 0) {
                c.V0 = c.T1 & 1024;
            } else {
                c.V0 = c.T1 & 1024;
            }
            if (c.T2 != 0 || c.V0 != 0) {
                c.V1 = 2148466688;
                c.V1 = a.ReadU32(c.V1 - 13884);
                c.V0 = a.ReadU16(c.A0 + 28);
                a.WriteU16(c.V1 + 436, (ushort)c.V0);
            }
            if (c.T2 != 0) {
                c.V0 = c.T1 & 2048;
            } else {
                c.V0 = c.T1 & 2048;
            }
            if (c.T2 != 0 || c.V0 != 0) {
                c.V1 = 2148466688;
                c.V1 = a.ReadU32(c.V1 - 13884);
                c.V0 = a.ReadU16(c.A0 + 30);
                a.WriteU16(c.V1 + 438, (ushort)c.V0);
            }
            if (c.T2 != 0) {
                c.V0 = c.T1 & 256;
            } else {
                c.V0 = c.T1 & 256;
            }
            // Each flag test reads a full 32-bit word from the record, so any nonzero bit in it
            // sets the flag.
            if (c.T2 != 0 || c.V0 != 0) {
                c.V0 = a.ReadU32(c.A0 + 20);
                if (c.V0 == 0) {
                    c.V1 = 2148466688;
                    c.V1 = a.ReadU32(c.V1 - 13884);
                    c.V0 = a.ReadU16(c.V1 + 426);
                    c.V0 = c.V0 & 65531;
                } else {
                    c.V1 = 2148466688;
                    c.V1 = a.ReadU32(c.V1 - 13884);
                    c.V0 = a.ReadU16(c.V1 + 426);
                    c.V0 = c.V0 | 4;
                }
                a.WriteU16(c.V1 + 426, (ushort)c.V0);
            }
            if (c.T2 != 0) {
                c.V0 = c.T1 & 512;
            } else {
                c.V0 = c.T1 & 512;
            }
            // The word at record offset 24 drives flag bit 1.
            if (c.T2 != 0 || c.V0 != 0) {
                c.V0 = a.ReadU32(c.A0 + 24);
                if (c.V0 == 0) {
                    c.V1 = 2148466688;
                    c.V1 = a.ReadU32(c.V1 - 13884);
                    c.V0 = a.ReadU16(c.V1 + 426);
                    c.V0 = c.V0 & 65534;
                } else {
                    c.V1 = 2148466688;
                    c.V1 = a.ReadU32(c.V1 - 13884);
                    c.V0 = a.ReadU16(c.V1 + 426);
                    c.V0 = c.V0 | 1;
                }
                a.WriteU16(c.V1 + 426, (ushort)c.V0);
            }
            if (c.T2 != 0) {
                c.V0 = c.T1 & 4096;
            } else {
                c.V0 = c.T1 & 4096;
            }
            // The word at record offset 32 drives flag bit 8.
            if (c.T2 != 0 || c.V0 != 0) {
                c.V0 = a.ReadU32(c.A0 + 32);
                if (c.V0 == 0) {
                    c.V1 = 2148466688;
                    c.V1 = a.ReadU32(c.V1 - 13884);
                    c.V0 = a.ReadU16(c.V1 + 426);
                    c.V0 = c.V0 & 65527;
                } else {
                    c.V1 = 2148466688;
                    c.V1 = a.ReadU32(c.V1 - 13884);
                    c.V0 = a.ReadU16(c.V1 + 426);
                    c.V0 = c.V0 | 8;
                }
                a.WriteU16(c.V1 + 426, (ushort)c.V0);
            }
            if (c.T2 != 0) {
                c.V0 = c.T1 & 8192;
            } else {
                c.V0 = c.T1 & 8192;
            }
            // The word at record offset 36 drives flag bit 2.
            if (c.T2 != 0 || c.V0 != 0) {
                c.V0 = a.ReadU32(c.A0 + 36);
                if (c.V0 == 0) {
                    c.V1 = 2148466688;
                    c.V1 = a.ReadU32(c.V1 - 13884);
                    c.V0 = a.ReadU16(c.V1 + 426);
                    c.V0 = c.V0 & 65533;
                } else {
                    c.V1 = 2148466688;
                    c.V1 = a.ReadU32(c.V1 - 13884);
                    c.V0 = a.ReadU16(c.V1 + 426);
                    c.V0 = c.V0 | 2;
                }
                a.WriteU16(c.V1 + 426, (ushort)c.V0);
            }
        }
        /// <summary>
        /// Runs the same sequence as func_800BE618, except that A1 is 45056, which sets bits 15, 13
        /// and 12 above the clamped value at offset 386.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BE630(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            // 45056 = 32768 + 8192 + 4096, so a record value of 127 or more stores 45183.
            c.A1 = 45056;
            if (c.A1 == 0) {
                c.V0 = c.T0 & 32767;
            } else {
                c.V0 = c.T0 & 32767;
                // A2 is compared as a signed value and V1 is the zero-extended copy that is kept
                // when A2 is in range.
                c.A2 = (uint)(short)a.ReadU16(c.A0 + 6);
                c.V1 = a.ReadU16(c.A0 + 6);
                c.V0 = (uint)((int)c.A2 < 128 ? 1 : 0);
                if (c.V0 == 0) {
                    c.T0 = 127;
                } else {
                    c.T0 = 127;
                    // Values from 0 to 127 pass through unchanged, so a record value of 64 stores
                    // 45120.
                    if ((int)c.A2 < 0) {
                        c.T0 = 0;
                    } else {
                        c.T0 = 0;
                        c.T0 = c.V1;
                    }
                }
                c.V0 = c.T0 & 32767;
            }
            c.V1 = 2148466688;
            // The pointer is read again before the store to offset 386 and is not cached between
            // updates.
            c.V1 = a.ReadU32(c.V1 - 13884);
            c.V0 = c.V0 | c.A1;
            a.WriteU16(c.V1 + 386, (ushort)c.V0);
            if (c.T2 != 0) {
                c.V0 = c.T1 & 64;
            } else {
                c.V0 = c.T1 & 64;
            }
            // The halfword copies to offsets 432, 434, 436 and 438 follow, each taken only when
            // its T1 bit is set or T2 is nonzero.
            if (c.T2 != 0 || c.V0 != 0) {
                c.V1 = 2148466688;
                c.V1 = a.ReadU32(c.V1 - 13884);
                c.V0 = a.ReadU16(c.A0 + 16);
                a.WriteU16(c.V1 + 432, (ushort)c.V0);
            }
            if (c.T2 != 0) {
                c.V0 = c.T1 & 128;
            } else {
                c.V0 = c.T1 & 128;
            }
            if (c.T2 != 0 || c.V0 != 0) {
                c.V1 = 2148466688;
                c.V1 = a.ReadU32(c.V1 - 13884);
                c.V0 = a.ReadU16(c.A0 + 18);
                a.WriteU16(c.V1 + 434, (ushort)c.V0);
            }
            if (c.T2 != 0) {
                c.V0 = c.T1 & 1024;
            } else {
                c.V0 = c.T1 & 1024;
            }
            if (c.T2 != 0 || c.V0 != 0) {
                c.V1 = 2148466688;
                c.V1 = a.ReadU32(c.V1 - 13884);
                c.V0 = a.ReadU16(c.A0 + 28);
                a.WriteU16(c.V1 + 436, (ushort)c.V0);
            }
            if (c.T2 != 0) {
                c.V0 = c.T1 & 2048;
            } else {
                c.V0 = c.T1 & 2048;
            }
            if (c.T2 != 0 || c.V0 != 0) {
                c.V1 = 2148466688;
                c.V1 = a.ReadU32(c.V1 - 13884);
                c.V0 = a.ReadU16(c.A0 + 30);
                a.WriteU16(c.V1 + 438, (ushort)c.V0);
            }
            if (c.T2 != 0) {
                c.V0 = c.T1 & 256;
            } else {
                c.V0 = c.T1 & 256;
            }
            // Bit 256 and the word at record offset 20 drive flag bit 4 of offset 426.
            if (c.T2 != 0 || c.V0 != 0) {
                c.V0 = a.ReadU32(c.A0 + 20);
                if (c.V0 == 0) {
                    c.V1 = 2148466688;
                    c.V1 = a.ReadU32(c.V1 - 13884);
                    c.V0 = a.ReadU16(c.V1 + 426);
                    c.V0 = c.V0 & 65531;
                } else {
                    c.V1 = 2148466688;
                    c.V1 = a.ReadU32(c.V1 - 13884);
                    c.V0 = a.ReadU16(c.V1 + 426);
                    c.V0 = c.V0 | 4;
                }
                a.WriteU16(c.V1 + 426, (ushort)c.V0);
            }
            if (c.T2 != 0) {
                c.V0 = c.T1 & 512;
            } else {
                c.V0 = c.T1 & 512;
            }
            // Bit 512 and the word at record offset 24 drive flag bit 1.
            if (c.T2 != 0 || c.V0 != 0) {
                c.V0 = a.ReadU32(c.A0 + 24);
                if (c.V0 == 0) {
                    c.V1 = 2148466688;
                    c.V1 = a.ReadU32(c.V1 - 13884);
                    c.V0 = a.ReadU16(c.V1 + 426);
                    c.V0 = c.V0 & 65534;
                } else {
                    c.V1 = 2148466688;
                    c.V1 = a.ReadU32(c.V1 - 13884);
                    c.V0 = a.ReadU16(c.V1 + 426);
                    c.V0 = c.V0 | 1;
                }
                a.WriteU16(c.V1 + 426, (ushort)c.V0);
            }
            if (c.T2 != 0) {
                c.V0 = c.T1 & 4096;
            } else {
                c.V0 = c.T1 & 4096;
            }
            // Bit 4096 and the word at record offset 32 drive flag bit 8.
            if (c.T2 != 0 || c.V0 != 0) {
                c.V0 = a.ReadU32(c.A0 + 32);
                if (c.V0 == 0) {
                    c.V1 = 2148466688;
                    c.V1 = a.ReadU32(c.V1 - 13884);
                    c.V0 = a.ReadU16(c.V1 + 426);
                    c.V0 = c.V0 & 65527;
                } else {
                    c.V1 = 2148466688;
                    c.V1 = a.ReadU32(c.V1 - 13884);
                    c.V0 = a.ReadU16(c.V1 + 426);
                    c.V0 = c.V0 | 8;
                }
                a.WriteU16(c.V1 + 426, (ushort)c.V0);
            }
            if (c.T2 != 0) {
                c.V0 = c.T1 & 8192;
            } else {
                c.V0 = c.T1 & 8192;
            }
            // Bit 8192 and the word at record offset 36 drive flag bit 2. Afterwards V0 holds the
            // final flags value when this update ran.
            if (c.T2 != 0 || c.V0 != 0) {
                c.V0 = a.ReadU32(c.A0 + 36);
                if (c.V0 == 0) {
                    c.V1 = 2148466688;
                    c.V1 = a.ReadU32(c.V1 - 13884);
                    c.V0 = a.ReadU16(c.V1 + 426);
                    c.V0 = c.V0 & 65533;
                } else {
                    c.V1 = 2148466688;
                    c.V1 = a.ReadU32(c.V1 - 13884);
                    c.V0 = a.ReadU16(c.V1 + 426);
                    c.V0 = c.V0 | 2;
                }
                a.WriteU16(c.V1 + 426, (ushort)c.V0);
            }
        }
    }
}
