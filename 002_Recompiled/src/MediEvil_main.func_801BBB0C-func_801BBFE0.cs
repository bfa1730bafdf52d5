/*
 * Loads files from CD and manages a table of 32-byte ring entries, with every routine passing
 * arguments and results in CpuContext registers and keeping its own stack frame. func_801BBB0C
 * sends drive commands, polls CdReady up to ten times and inspects a sector, turning status bits
 * into a small result code. func_801BBC60 copies a name with func_801BBEB0, uppercases it and
 * looks it up with CdSearchFile, then starts a read. It keeps the file's position and remaining
 * size in the record at 0x801D4C98, so a later call with no name continues where the last one
 * stopped. func_801BBDD8 uses this twice: first for a 2048-byte header, then for the rest of the
 * file, which goes to an address taken from that header. The other routines forward to LibCdStream
 * or update entries of the table whose pointer is at 0x801D2858.
 */
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Sdk;
using ZalriVel.Runtime.Context;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class MediEvil_main {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BBB0C(CpuContext c, IMemory m) {
            var ps = (PSMemory)m;

            // Frame layout: saved RA/S1/S0 at 2080..2088, result bytes at 2072..2073, a 2048-byte
            // sector buffer at 24, and a position at 16.
            c.SP -= 2096u;
            c.A0 = 1;
            c.A1 = 0u;
            c.A2 = (uint)(c.SP + 2072u);
            ps.WriteU32((uint)(c.SP + 2088u), c.RA);
            ps.WriteU32((uint)(c.SP + 2084u), c.S1);
            ps.WriteU32((uint)(c.SP + 2080u), c.S0);
            c.RA = 0x801BBB2Cu;
            CdControl_main(c, m);
            c.V0 = (uint)ps.ReadU8((uint)(c.SP + 2072u));
            c.V0 = c.V0 & 0x10u;
            // When bit 0x10 of the first result byte is set, 0x10 is returned and no further
            // command is sent.
            if (c.V0 != 0u) {
                c.V0 = 0x10u;
            } else {
                c.V0 = 0x10u;
                c.A0 = 0x10u;
                c.A1 = (uint)(c.SP + 16u);
                c.RA = 0x801BBB4Cu;
                // Turns sector number 16 into a position at SP+16, which is the argument of every
                // command 0x1B below.
                CdIntToPos_main(c, m);
                c.A0 = 0x1Bu;
                c.A1 = (uint)(c.SP + 16u);
                c.A2 = 0u;
                c.RA = 0x801BBB5Cu;
                CdControl_main(c, m);
                c.S0 = 0;
                c.S1 = 1;
                c.A0 = 0;
                // Calls CdReady at most ten times and reissues command 0x1B after each result
                // other than 1; S0 counts the calls, so the tenth non-1 result ends the loop.
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.A1 = (uint)(c.SP + 2072u);
                    c.RA = 0x801BBB70u;
                    CdReady_main(c, m);
                    c.V1 = c.V0;
                    if (c.V1 == c.S1) {
                        c.S0 = c.S0 + 1u;
                        break;
                    }
                    c.S0 = c.S0 + 1u;
                    c.V0 = ((int)c.S0 < 10) ? 1u : 0u;
                    if (c.V0 == 0u) {
                        c.A0 = 0x1Bu;
                        break;
                    }
                    c.A0 = 0x1Bu;
                    c.A1 = (uint)(c.SP + 16u);
                    c.A2 = 0u;
                    c.RA = 0x801BBB94u;
                    CdControl_main(c, m);
                    c.A0 = 0;
                }
                c.V0 = 1;
                // V1 still holds the last CdReady result, so this branch runs only when the loop
                // ended on 1.
                if (c.V1 == c.V0) {
                    c.A0 = 9;
                    c.A1 = 0u;
                    c.A2 = 0u;
                    c.RA = 0x801BBC10u;
                    CdControl_main(c, m);
                    c.A0 = (uint)(c.SP + 24u);
                    c.A1 = 0x200u;
                    c.RA = 0x801BBC1Cu;
                    // 0x200 four-byte words is 2048 bytes, which fills SP+24 up to exactly the
                    // result bytes at SP+2072.
                    CdGetSector_main(c, m);
                    c.A0 = (uint)(c.SP + 25u);
                    c.A1 = 0x801C0000u;
                    c.A1 = c.A1 + 2552u;
                    c.A2 = 5;
                    c.RA = 0x801BBC30u;
                    // Passes the sector from its second byte, the data at 0x801C09F8 and 5; a zero
                    // result makes the routine return 2, anything else 1.
                    func_801BAED0(c, m);
                    c.V1 = c.V0;
                    if (c.V1 != 0u) {
                        c.V0 = 1;
                    } else {
                        c.V0 = 1;
                        c.V0 = 2u;
                    }
                } else {
                    c.A0 = 9;
                    c.V1 = (uint)ps.ReadU8((uint)(c.SP + 2072u));
                    c.V0 = c.V1 & 0x10u;
                    if (c.V0 != 0u) {
                        c.V0 = 0x10u;
                    } else {
                        c.V0 = 0x10u;
                        // If bit 0x01 is clear, V0 is already 0, so the second result byte is
                        // never read and the 0x40 test is skipped.
                        c.V0 = c.V1 & 1u;
                        if (c.V0 != 0u) {
                            c.V0 = (uint)ps.ReadU8((uint)(c.SP + 2073u));
                            c.V0 = c.V0 & 0x40u;
                        }
                        // Bit 0x01 of the first byte together with bit 0x40 of the second calls
                        // func_801B5F90 with 0x801C09E8 and returns 1; otherwise the result is 1
                        // if bit 0x02 is set, else 0.
                        if (c.V0 != 0u) {
                            c.A0 = 0x801C0000u;
                            c.A0 = c.A0 + 2536u;
                            c.RA = 0x801BBBE8u;
                            func_801B5F90(c, m);
                            c.V0 = 1;
                        } else {
                            c.V0 = (uint)ps.ReadU8((uint)(c.SP + 2072u));
                            c.V0 = c.V0 & 2u;
                            c.V0 = (0u < c.V0) ? 1u : 0u;
                        }
                    }
                }
            }
            c.RA = (uint)ps.ReadU32((uint)(c.SP + 2088u));
            c.S1 = (uint)ps.ReadU32((uint)(c.SP + 2084u));
            c.S0 = (uint)ps.ReadU32((uint)(c.SP + 2080u));
            c.SP = c.SP + 2096u;
        }

        /// <summary>
        /// A0 is a name or 0, A1 is the destination and A2 a byte limit, where 0 means the whole
        /// remaining size. Returns the byte count whose read was started, or 0 if the search or a
        /// drive call fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BBC60(CpuContext c, IMemory m) {
            var ps = (PSMemory)m;

            c.SP -= 120u;
            c.V0 = c.A0;
            ps.WriteU32((uint)(c.SP + 108u), c.S3);
            c.S3 = c.A1;
            ps.WriteU32((uint)(c.SP + 104u), c.S2);
            c.S2 = c.A2;
            ps.WriteU32((uint)(c.SP + 112u), c.RA);
            ps.WriteU32((uint)(c.SP + 100u), c.S1);
            // Stays true when A0 is 0, so the search is skipped and the record at 0x801D4C98 from
            // the previous call is reused.
            var found = true;
            if (c.V0 == 0u) {
                ps.WriteU32((uint)(c.SP + 96u), c.S0);
            } else {
                ps.WriteU32((uint)(c.SP + 96u), c.S0);
                c.A0 = (uint)(c.SP + 16u);
                c.A1 = c.V0;
                c.RA = 0x801BBC94u;
                // The name is copied into the 80-byte buffer at SP+16..SP+95 before it is changed,
                // so the caller's string is left as it was.
                func_801BBEB0(c, m);
                c.S0 = 0;
                c.V0 = (uint)(sbyte)ps.ReadU8((uint)(c.SP + 16u));
                if (c.V0 == 0u) {
                    c.A2 = (uint)(c.SP + 16u);
                } else {
                    c.A2 = (uint)(c.SP + 16u);
                    c.A1 = c.A2;
                    // Uppercases in place: 'a' (97) gives 0 after subtracting 97, which is below
                    // 26, so it becomes 'A' (65). Bytes outside 97..122 wrap to large unsigned
                    // values and are left unchanged. S0 ends as the name length.
                    while (true) {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.A0 = (uint)(c.A1 + c.S0);
                        c.V1 = (uint)ps.ReadU8((uint)c.A0);
                        c.V0 = c.V1 - 97u;
                        c.V0 = (c.V0 < 26u) ? 1u : 0u;
                        if (c.V0 == 0u) {
                            c.V0 = c.V1 - 32u;
                        } else {
                            c.V0 = c.V1 - 32u;
                            ps.WriteU8((uint)c.A0, (byte)c.V0);
                        }
                        c.S0 = c.S0 + 1u;
                        c.V0 = (uint)(c.A1 + c.S0);
                        c.V0 = (uint)(sbyte)ps.ReadU8(c.V0);
                        if (c.V0 == 0u) break;
                        c.A1 = c.A2;
                    }
                    c.A1 = c.A2;
                }
                // SP+S0+14 is the buffer byte two before the terminator. For "X;1" (length 3) it
                // is ';', so nothing is added; for other names func_801B5EA0 is called with the
                // buffer and 0x801C0A08.
                c.V0 = (uint)(c.SP + c.S0);
                c.V1 = (uint)(sbyte)ps.ReadU8((uint)(c.V0 + 14u));
                c.V0 = 0x3Bu;
                if (c.V1 != c.V0) {
                    c.A1 = 0x801C0000u;
                    c.A1 = c.A1 + 2568u;
                    c.A0 = (uint)(c.SP + 16u);
                    c.RA = 0x801BBD08u;
                    func_801B5EA0(c, m);
                }
                c.A0 = 0x801D0000u;
                c.A0 = c.A0 + 19608u;
                c.A1 = (uint)(c.SP + 16u);
                c.RA = 0x801BBD18u;
                // Fills the record at 0x801D4C98; a zero result leaves found false, and the
                // routine returns 0 without reading.
                CdSearchFile_main(c, m);
                found = c.V0 != 0u;
                c.V0 = 0u;
            }
            if (found) {
                // Limits S2 to the size word at 0x801D4C9C. Example: with a size of 0x500, a
                // request of 0x800 becomes 0x500, and a request of 0 becomes 0x500 too.
                if (c.S2 != 0u) {
                    c.V0 = 0x801D0000u;
                    c.V0 = (uint)ps.ReadU32((uint)(c.V0 + 19612u));
                    c.V0 = (c.V0 < c.S2) ? 1u : 0u;
                }
                if (c.S2 == 0u || c.V0 != 0u) {
                    c.S2 = 0x801D0000u;
                    c.S2 = (uint)ps.ReadU32((uint)(c.S2 + 19612u));
                }
                c.A0 = 2;
                c.S1 = 0x801D0000u;
                c.S1 = c.S1 + 19608u;
                c.A1 = c.S1;
                c.A2 = 0u;
                c.RA = 0x801BBD60u;
                // Sends command 2 with the record's position as its argument; a zero result
                // returns 0 before any read.
                CdControl_main(c, m);
                if (c.V0 == 0u) {
                    // Rounds the byte count up to 2048-byte sectors: 5000 + 0x7FF = 7047, and 7047
                    // >> 11 = 3. The 0xFFE path applies only when the sum has bit 31 set.
                    c.A0 = c.S2 + 0x7FFu;
                    c.V0 = 0u;
                } else {
                    c.A0 = c.S2 + 0x7FFu;
                    if ((int)c.A0 >= 0) {
                        c.S0 = (uint)((int)c.A0 >> 11);
                    } else {
                        c.S0 = (uint)((int)c.A0 >> 11);
                        c.A0 = c.S2 + 0xFFEu;
                        c.S0 = (uint)((int)c.A0 >> 11);
                    }
                    c.A0 = c.S0;
                    c.A1 = c.S3;
                    c.A2 = 0x80u;
                    c.RA = 0x801BBD88u;
                    // CdRead only starts the transfer; callers wait for it with CdReadSync, as
                    // func_801BBDD8 does.
                    CdRead_main(c, m);
                    if (c.V0 == 0u) {
                        c.V0 = 0u;
                    } else {
                        c.V0 = 0u;
                        // Moves the stored position forward by S0 whole sectors and subtracts S2
                        // bytes from the size at record+4. Example: size 0x3000 and a read of
                        // 0x800 leave one sector consumed and 0x2800 bytes remaining. Returns S2.
                        c.A0 = c.S1;
                        c.RA = 0x801BBD98u;
                        CdPosToInt_main(c, m);
                        c.A0 = c.V0 + c.S0;
                        c.A1 = c.S1;
                        c.RA = 0x801BBDA4u;
                        CdIntToPos_main(c, m);
                        c.V1 = (uint)ps.ReadU32((uint)(c.S1 + 4u));
                        c.V0 = c.S2;
                        c.V1 = c.V1 - c.S2;
                        ps.WriteU32((uint)(c.S1 + 4u), c.V1);
                    }
                }
            }
            c.RA = (uint)ps.ReadU32((uint)(c.SP + 112u));
            c.S3 = (uint)ps.ReadU32((uint)(c.SP + 108u));
            c.S2 = (uint)ps.ReadU32((uint)(c.SP + 104u));
            c.S1 = (uint)ps.ReadU32((uint)(c.SP + 100u));
            c.S0 = (uint)ps.ReadU32((uint)(c.SP + 96u));
            c.SP = c.SP + 120u;
        }

        /// <summary>
        /// A0 names the file. Returns 0x801D4CB0 once both reads complete, else 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BBDD8(CpuContext c, IMemory m) {
            var ps = (PSMemory)m;

            c.SP -= 2072u;
            ps.WriteU32((uint)(c.SP + 2064u), c.S0);
            // S0 is a 2048-byte buffer at SP+16..SP+2063 that receives the first sector.
            c.S0 = (uint)(c.SP + 16u);
            c.A1 = c.S0;
            ps.WriteU32((uint)(c.SP + 2068u), c.RA);
            c.A2 = 0x800u;
            c.RA = 0x801BBDF4u;
            func_801BBC60(c, m);
            var loaded = false;
            if (c.V0 == 0u) {
                c.A0 = 0u;
            } else {
                c.A0 = 0u;
                c.A1 = 0u;
                c.RA = 0x801BBE04u;
                // CdReadSync(0, 0) waits for the read; only a zero result continues.
                CdReadSync_main(c, m);
                if (c.V0 == 0u) {
                    c.V0 = 0u;
                    c.A0 = 0u;
                    // Continues the same file (A0 = 0) with a 0 limit, so the remaining size,
                    // already reduced by 0x800, is read from the second sector on to the address
                    // stored at offset 24 of the first sector.
                    c.A1 = (uint)ps.ReadU32((uint)(c.S0 + 24u));
                    c.A2 = 0u;
                    c.RA = 0x801BBE1Cu;
                    func_801BBC60(c, m);
                    if (c.V0 == 0u) {
                        c.A0 = 0u;
                    } else {
                        c.A0 = 0u;
                        c.A1 = 0u;
                        c.RA = 0x801BBE2Cu;
                        CdReadSync_main(c, m);
                        loaded = c.V0 == 0u;
                        // Points at offset 16 of the first sector, where the 60 bytes copied below
                        // begin.
                        c.A2 = (uint)(c.SP + 32u);
                    }
                }
            }
            if (loaded) {
                c.A3 = 0x801D0000u;
                c.A3 = c.A3 + 19632u;
                c.T0 = (uint)(c.SP + 80u);
                // Three 16-byte blocks (sector offsets 16..63) are copied, then 12 more bytes
                // (64..75) after the loop, filling 0x801D4CB0..0x801D4CEB.
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = (uint)ps.ReadU32((uint)c.A2);
                    c.V1 = (uint)ps.ReadU32((uint)(c.A2 + 4u));
                    c.A0 = (uint)ps.ReadU32((uint)(c.A2 + 8u));
                    c.A1 = (uint)ps.ReadU32((uint)(c.A2 + 12u));
                    ps.WriteU32((uint)c.A3, c.V0);
                    ps.WriteU32((uint)(c.A3 + 4u), c.V1);
                    ps.WriteU32((uint)(c.A3 + 8u), c.A0);
                    ps.WriteU32((uint)(c.A3 + 12u), c.A1);
                    c.A2 = c.A2 + 16u;
                    if (c.A2 == c.T0) break;
                    c.A3 = c.A3 + 16u;
                }
                c.A3 = c.A3 + 16u;
                c.V0 = (uint)ps.ReadU32((uint)c.A2);
                c.V1 = (uint)ps.ReadU32((uint)(c.A2 + 4u));
                c.A0 = (uint)ps.ReadU32((uint)(c.A2 + 8u));
                ps.WriteU32((uint)c.A3, c.V0);
                ps.WriteU32((uint)(c.A3 + 4u), c.V1);
                ps.WriteU32((uint)(c.A3 + 8u), c.A0);
                // Zeroes the copied words at 0x801D4CD0 and 0x801D4CD4 (sector offsets 48..55); V0
                // is set to the block start 0x801D4CB0 as the result.
                c.V1 = 0x801D0000u;
                c.V1 = c.V1 + 19664u;
                c.V0 = c.V1 - 32u;
                ps.WriteU32((uint)c.V1, 0u);
                ps.WriteU32((uint)(c.V1 + 4u), 0u);
            } else {
                c.V0 = 0u;
            }
            c.RA = (uint)ps.ReadU32((uint)(c.SP + 2068u));
            c.S0 = (uint)ps.ReadU32((uint)(c.SP + 2064u));
            c.SP = c.SP + 2072u;
        }

        /// <summary>
        /// Copies the zero-terminated string at A1 to A0, terminator included, and returns A0; for
        /// example "AB" writes 'A', 'B', 0. A zero A0 or A1 returns 0 without copying.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BBEB0(CpuContext c, IMemory m) {
            var ps = (PSMemory)m;

            if (c.A0 == 0u) {
                c.V0 = 0u;
                return;
            }
            c.V0 = 0u;
            if (c.A1 == 0u) {
                c.V1 = c.A0;
                return;
            }
            c.V1 = c.A0;
            c.V0 = (uint)ps.ReadU8((uint)c.A1);
            c.A1 = c.A1 + 1u;
            c.A0 = c.V1 + 1u;
            ps.WriteU8((uint)c.V1, (byte)c.V0);
            if (c.V0 != 0u) {
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = (uint)ps.ReadU8((uint)c.A1);
                    c.A1 = c.A1 + 1u;
                    ps.WriteU8((uint)c.A0, (byte)c.V0);
                    if (c.V0 == 0u) break;
                    c.A0 = c.A0 + 1u;
                }
                c.A0 = c.A0 + 1u;
            }
            c.V0 = c.V1;
        }

        /// <summary>
        /// Forwards the CPU context to LibCdStream unchanged, so arguments and results stay in the
        /// registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StClearRing_main(CpuContext c, IMemory m) {
            LibCdStream.StClearRing(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StUnSetRing_main(CpuContext c, IMemory m) {
            LibCdStream.StUnSetRing(c, m);
        }

        /// <summary>
        /// Uses the index at 0x801D2840 to select an entry in the table at 0x801D2858 and sets the
        /// entry's first halfword to 2. It copies the entry's words at +28 and +8 to 0x801D4CF8 and
        /// 0x801D4CFC, then moves the value at 0x801D283C into the index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BBFE0(CpuContext c, IMemory m) {
            var ps = (PSMemory)m;
            c.V0 = 0x801D0000u;
            c.V0 = (uint)ps.ReadU32((uint)(c.V0 + 10304u));
            c.V1 = 0x801D0000u;
            c.V1 = (uint)ps.ReadU32((uint)(c.V1 + 10328u));
            c.SP -= 24u;
            ps.WriteU32((uint)(c.SP + 16u), c.RA);
            // Entries are 32 bytes, so the index is shifted left by 5; index 3 gives table+96.
            c.V1 = c.V1 + (c.V0 << 5);
            c.V0 = 2u;
            ps.WriteU16((uint)c.V1, (ushort)c.V0);
            c.A2 = 0x801D0000u;
            c.A2 = c.A2 + 19704u;
            // This left/right pair reads the 4-byte word at entry+28 whatever its alignment, and
            // the next pair stores it the same way at 0x801D4CF8.
            c.V0 = (uint)ps.ReadWordLeft((uint)c.V0, (uint)(c.V1 + 31));
            c.V0 = (uint)ps.ReadWordRight((uint)c.V0, (uint)(c.V1 + 28));
            ps.WriteWordLeft((uint)(c.A2 + 3), c.V0);
            ps.WriteWordRight((uint)c.A2, c.V0);
            c.V0 = (uint)ps.ReadU32((uint)(c.V1 + 8u));
            c.V1 = 0x801D0000u;
            c.V1 = (uint)ps.ReadU32((uint)(c.V1 + 10300u));
            c.A0 = 0x801D0000u;
            c.A0 = (uint)ps.ReadU32((uint)(c.A0 + 19720u));
            c.At = 0x801D0000u;
            ps.WriteU32((uint)(c.At + 19708u), c.V0);
            c.At = 0x801D0000u;
            ps.WriteU32((uint)(c.At + 10304u), c.V1);
            // The handler pointer at 0x801D4D08 is called only when it is nonzero, with RA set to
            // the return point after the call.
            if (c.A0 != 0u) {
                c.RA = 0x801BC054u;
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.A0);
            }
            c.At = 0x801D0000u;
            // 0x801D2834 is cleared only after the handler returns.
            ps.WriteU32((uint)(c.At + 10292u), 0u);
            c.RA = (uint)ps.ReadU32((uint)(c.SP + 16u));
            c.SP = c.SP + 24u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StGetBackloc(CpuContext c, IMemory m) {
            LibCdStream.StGetBackloc(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StSetStream_main(CpuContext c, IMemory m) {
            LibCdStream.StSetStream(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StFreeRing_main(CpuContext c, IMemory m) {
            LibCdStream.StFreeRing(c, m);
        }

        /// <summary>
        /// Clears the first word of A1 consecutive 32-byte entries starting at index A0 in the
        /// table at 0x801D2858; A0 = 3 and A1 = 2 clear offsets 96 and 128. A1 = 0 clears nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void init_ring_status_main(CpuContext c, IMemory m) {
            var ps = (PSMemory)m;
            if (c.A1 == 0u) {
                c.A2 = 0u;
                return;
            }
            c.A2 = 0u;

            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = c.A2 + c.A0;
                c.A2 = c.A2 + 1u;
                c.V1 = 0x801D0000u;
                // The table pointer is read again for every entry instead of once before the loop.
                c.V1 = (uint)ps.ReadU32((uint)(c.V1 + 10328u));
                c.V0 = c.V0 << 5;
                c.V1 = c.V1 + c.V0;
                c.V0 = (c.A2 < c.A1) ? 1u : 0u;
                if (c.V0 == 0u) break;
                ps.WriteU32((uint)c.V1, 0);
            }

            // The exit test comes before the store, so the last entry is cleared here after the
            // loop.
            ps.WriteU32((uint)c.V1, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StGetNext_main(CpuContext c, IMemory m) {
            LibCdStream.StGetNext(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StSetMask_main(CpuContext c, IMemory m) {
            LibCdStream.StSetMask(c, m);
        }

    }
}
