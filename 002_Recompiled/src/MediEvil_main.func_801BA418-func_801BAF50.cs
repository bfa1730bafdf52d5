/*
 * Reads two kinds of tables off the disc into fixed memory and looks entries up in them.
 * func_801BADEC seeks to a sector number and waits on a read into a caller buffer.
 * CD_newmedia_main uses it to read sector 16 into the shared 2048-byte buffer at 0x801D4498, check
 * a 5-byte tag, follow the sector number stored at offset 140, and unpack up to 128 records into a
 * 44-byte-per-entry table at 0x801D2E98. func_801BAAAC searches that table by a numeric field and
 * a name and returns a 1-based entry number; CD_cachefile_main takes such a number, reads that
 * entry's sector, and unpacks up to 64 records into a 24-byte-per-entry table at 0x801D2898. The
 * word at 0x801D0304 holds the number last unpacked by CD_cachefile_main, and CD_newmedia_main
 * clears it to force a reread. func_801BAE60 and func_801BAED0 compare strings by signed bytes,
 * and func_801BA418 drains results from func_801B8D90 into two optional function pointers.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Sdk;

namespace Recompiled;

public static partial class MediEvil_main {
    /// <summary>
    /// Loops on func_801B8D90 until it returns 0. If a result has bit value 4 set, the pointer at
    /// 0x801CFFF0 is called (when nonzero) with the byte at 0x801D02C9 and the address 0x801D2868.
    /// If it has bit value 2 set, the pointer at 0x801CFFEC is called (when nonzero) with the byte
    /// at 0x801D02C8 and 0x801D2860. Example: result 6 calls both, 4 first; result 1 calls neither
    /// but keeps looping.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801BA418(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = 0x801D_0000u; // r2 = 2149384192
        // Pointer to a status byte; only its low two bits are kept in S2, to be written back on
        // exit.
        c.V0 = mem.ReadU32(c.V0 + 688u); // lw r2, 0x2B0(r2)
        c.SP = c.SP - 40u;
        mem.WriteU32(c.SP + 20u, c.S1); // sw r17, 0x14(r29)
        c.S1 = 0x801D_0000u;
        c.S1 = c.S1 + 713u;
        mem.WriteU32(c.SP + 32u, c.RA); // sw r31, 0x20(r29)
        mem.WriteU32(c.SP + 28u, c.S3); // sw r19, 0x1C(r29)
        mem.WriteU32(c.SP + 24u, c.S2); // sw r18, 0x18(r29)
        mem.WriteU32(c.SP + 16u, c.S0); // sw r16, 0x10(r29)
        c.V0 = mem.ReadU8(c.V0);
        // S1 and S3 address two adjacent bytes, which are read fresh on every event, so changes
        // made by the callbacks show up.
        c.S3 = c.S1 - 1u;
        c.S2 = c.V0 & 0x3u;
        while (true) {
            Interrupts.Poll(c, m);
            c.RA = 0x801BA454;
            func_801B8D90(c, m);
            c.S0 = c.V0;
            if (c.S0 == 0u) {
                c.V0 = c.S0 & 0x4u;
                break;
            }
            c.V0 = c.S0 & 0x4u;
            if (c.V0 == 0u) {
                c.V0 = c.S0 & 0x2u;
            } else {
                c.V0 = c.S0 & 0x2u;
                c.V0 = 0x801D_0000u;
                c.V0 = mem.ReadU32(c.V0 - 16u);
                // A zero pointer skips the call, so either handler may be left unset.
                if (c.V0 != 0u) {
                    c.A0 = mem.ReadU8(c.S1);
                    c.A1 = 0x801D_0000u;
                    c.A1 = c.A1 + 10344u;
                    c.RA = 0x801BA48C;
                    Dispatcher.Call(c, m, c.V0);
                }
                c.V0 = c.S0 & 0x2u;
            }
            if (c.V0 != 0u) {
                c.V0 = 0x801D_0000u;
                c.V0 = mem.ReadU32(c.V0 - 20u);
                if (c.V0 != 0u) {
                    c.A0 = mem.ReadU8(c.S3);
                    c.A1 = 0x801D_0000u;
                    c.A1 = c.A1 + 10336u;
                    c.RA = 0x801BA4BC;
                    Dispatcher.Call(c, m, c.V0);
                }
            }
        }
        // The pointer is loaded again rather than reused, so the write goes wherever it points
        // after the loop. The byte gets back the low two bits captured at entry, with its other
        // bits zero.
        c.V0 = 0x801D_0000u;
        c.V0 = mem.ReadU32(c.V0 + 688u);
        mem.WriteU8(c.V0, (byte)c.S2);
        // Restores the saved registers and frame, so callers see S0-S3 and RA unchanged.
        c.RA = mem.ReadU32(c.SP + 32u);
        c.S3 = mem.ReadU32(c.SP + 28u);
        c.S2 = mem.ReadU32(c.SP + 24u);
        c.S1 = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Forwards straight to LibCd.CdSearchFile with the same context and memory, so arguments and
    /// result pass through in the registers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdSearchFile_main(CpuContext c, IMemory m) {
        LibCd.CdSearchFile(c, m);
    }

    /// <summary>
    /// Returns V0 = 1 when func_801BAED0 finds the strings at A0 and A1 equal in their first 12
    /// bytes (or up to an earlier shared terminator), else 0. Two null pointers also count as a
    /// match.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801BA7C8(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP = c.SP - 24u;
        mem.WriteU32(c.SP + 16u, c.RA); // sw r31, 0x10(r29)
        c.A2 = 12u; // 0xC
        c.RA = 0x801BA7D8;
        func_801BAED0(c, m);
        c.RA = mem.ReadU32(c.SP + 16u);
        // func_801BAED0 returns 0 on a match, so V0 < 1 turns that into 1, and any nonzero
        // difference, including 0xFFFFFFFF, into 0.
        c.V0 = c.V0 < 1u ? 1u : 0u; // sltiu r2, r2, 0x1
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Returns 1 after rebuilding the table at 0x801D2E98 from disc, or 0 if a read or the tag
    /// check fails. The func_801B5F90 calls only happen when the signed word at 0x801CFFF4 is above
    /// 0 for failures, or at least 2 for progress.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_newmedia_main(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP = c.SP - 64u;
        // Reads at sector 16 into the 2048-byte buffer at 0x801D4498; S0 keeps the buffer address.
        c.A0 = 1u; // 0x1
        c.A1 = 16u; // 0x10
        mem.WriteU32(c.SP + 32u, c.S0); // sw r16, 0x20(r29)
        c.S0 = 0x801D_0000u;
        c.S0 = c.S0 + 17560u; // 0x4498
        c.A2 = c.S0;
        mem.WriteU32(c.SP + 60u, c.RA); // sw r31, 0x3C(r29)
        mem.WriteU32(c.SP + 56u, c.S6); // sw r22, 0x38(r29)
        mem.WriteU32(c.SP + 52u, c.S5); // sw r21, 0x34(r29)
        mem.WriteU32(c.SP + 48u, c.S4); // sw r20, 0x30(r29)
        mem.WriteU32(c.SP + 44u, c.S3); // sw r19, 0x2C(r29)
        mem.WriteU32(c.SP + 40u, c.S2); // sw r18, 0x28(r29)
        mem.WriteU32(c.SP + 36u, c.S1); // sw r17, 0x24(r29)
        c.RA = 0x801BA824;
        func_801BADEC(c, m);
        c.S1 = c.V0;
        c.V0 = 1u; // 0x1
        // func_801BADEC returns 1 on success, and that 1 stays in S1 for checking the second read
        // as well.
        if (c.S1 == c.V0) {
            // Compares 5 bytes from buffer offset 1 against the constant at 0x801C0860; any
            // difference ends the call with 0.
            c.A0 = c.S0 + 1u;
            c.A1 = 0x801C_0000u;
            c.A1 = c.A1 + 2144u;
            c.A2 = 5u;
            c.RA = 0x801BA86C;
            func_801BAED0(c, m);
            if (c.V0 != 0u) {
                c.V0 = 0x801D_0000u;
                c.V0 = mem.ReadU32(c.V0 - 12u);
                if ((int)c.V0 <= 0) {
                    c.V0 = 0u;
                } else {
                    c.V0 = 0u;
                    c.A0 = 0x801C_0000u;
                    c.A0 = c.A0 + 2152u;
                    c.RA = 0x801BA894;
                    func_801B5F90(c, m);
                    c.V0 = 0u;
                }
            } else {
                // Loads the 4-byte value at buffer offsets 140..143 with a left/right pair, which
                // works at any alignment, and spills it to SP+24 so it can be reloaded after
                // calls.
                c.V0 = mem.ReadWordLeft(c.V0, c.S0 + 143u);
                c.V0 = mem.ReadWordRight(c.V0, c.S0 + 140u);
                mem.WriteWordLeft(c.SP + 27u, c.V0);
                mem.WriteWordRight(c.SP + 24u, c.V0);
                c.A0 = 1u;
                c.A1 = mem.ReadU32(c.SP + 24u);
                c.A2 = c.S0;
                c.RA = 0x801BA8C0;
                // The second read, at the sector number just loaded, overwrites the same buffer.
                func_801BADEC(c, m);
                if (c.V0 != c.S1) {
                    c.V0 = 0x801D_0000u;
                    c.V0 = mem.ReadU32(c.V0 - 12u);
                    if ((int)c.V0 <= 0) {
                        c.V0 = 0u;
                    } else {
                        c.V0 = 0u;
                        c.A1 = mem.ReadU32(c.SP + 24u);
                        c.A0 = 0x801C_0000u;
                        c.A0 = c.A0 + 2200u;
                        c.RA = 0x801BA8EC;
                        func_801B5F90(c, m);
                        c.V0 = 0u;
                    }
                } else {
                    c.V0 = 0x801D_0000u;
                    c.V0 = mem.ReadU32(c.V0 - 12u);
                    c.V0 = (int)c.V0 < 2 ? 1u : 0u;
                    if (c.V0 != 0u) {
                        c.S1 = c.S0;
                    } else {
                        c.S1 = c.S0;
                        c.A0 = 0x801C_0000u;
                        c.A0 = c.A0 + 2236u;
                        c.RA = 0x801BA918;
                        func_801B5F90(c, m);
                    }
                    // The scan walks records from the buffer start. It stops at the 2048-byte end,
                    // at a record whose first byte is 0, or after 128 entries.
                    c.V1 = c.S1 + 2048u;
                    c.V0 = c.S1 < c.V1 ? 1u : 0u;
                    if (c.V0 == 0u) {
                        c.A3 = 0u;
                    } else {
                        c.A3 = 0u;
                        c.S4 = 0x801D_0000u;
                        c.S4 = c.S4 + 11936u;
                        c.S6 = c.S4 + 4u;
                        c.S5 = c.V1;
                        do {
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU8(c.S1);
                            if (c.V0 == 0u) {
                                c.V0 = c.A3 << 1;
                                break;
                            }
                            // The entry offset is ((A3*3)<<2 - A3)<<2 = 44*A3. For A3 = 2 that is
                            // (24-2)*4 = 88, so the destination is 0x801D2EA0 + 88.
                            c.V0 = c.A3 << 1;
                            c.V0 = c.V0 + c.A3;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 - c.A3;
                            c.S0 = c.V0 << 2;
                            c.V0 = c.S0 + c.S4;
                            // Copies the record's bytes 2..5 into the entry's value word.
                            c.V1 = mem.ReadWordLeft(c.V1, c.S1 + 5u);
                            c.V1 = mem.ReadWordRight(c.V1, c.S1 + 2u);
                            mem.WriteWordLeft(c.V0 + 3u, c.V1);
                            mem.WriteWordRight(c.V0, c.V1);
                            c.S2 = c.S0 + c.S6;
                            c.A0 = c.S2;
                            c.V0 = mem.ReadU8(c.S1 + 6u);
                            c.S3 = c.A3 + 1u;
                            c.At = 0x801D_0000u;
                            c.At = c.At + c.S0;
                            // Each entry stores its 1-based number i+1, then the record's byte 6,
                            // then the value word, then a name field starting at 0x801D2EA4 +
                            // 44*i.
                            mem.WriteU32(c.At + 11928u, c.S3);
                            c.At = 0x801D_0000u;
                            c.At = c.At + c.S0;
                            mem.WriteU32(c.At + 11932u, c.V0);
                            // The record's first byte is the name length. func_801B5E60 gets the
                            // name field, the source at record+8 and that length, and a 0 is
                            // stored right after.
                            c.A2 = mem.ReadU8(c.S1);
                            c.A1 = c.S1 + 8u;
                            c.RA = 0x801BA9A4;
                            func_801B5E60(c, m);
                            c.V0 = mem.ReadU8(c.S1);
                            c.V0 = c.S2 + c.V0;
                            mem.WriteU8(c.V0, (byte)0);
                            // The next record starts len + 8 bytes on, plus 1 when len is odd: len
                            // 5 advances 14, len 4 advances 12.
                            c.V1 = mem.ReadU8(c.S1);
                            c.V0 = c.V1 & 1u;
                            c.V0 = c.V0 + 8u;
                            c.V1 = c.V1 + c.V0;
                            c.V0 = 0x801D_0000u;
                            c.V0 = mem.ReadU32(c.V0 - 12u);
                            c.V0 = (int)c.V0 < 2 ? 1u : 0u;
                            if (c.V0 != 0u) {
                                c.S1 = c.S1 + c.V1;
                            } else {
                                c.S1 = c.S1 + c.V1;
                                c.A1 = 0x801D_0000u;
                                c.A1 = c.A1 + c.S0;
                                c.A1 = mem.ReadU32(c.A1 + 11936u);
                                c.A2 = 0x801D_0000u;
                                c.A2 = c.A2 + c.S0;
                                c.A2 = mem.ReadU32(c.A2 + 11928u);
                                c.A3 = 0x801D_0000u;
                                c.A3 = c.A3 + c.S0;
                                c.A3 = mem.ReadU32(c.A3 + 11932u);
                                c.A0 = 0x801C_0000u;
                                c.A0 = c.A0 + 2268u;
                                // The name address goes in the stack slot at SP+16, as an argument
                                // beyond A0..A3.
                                mem.WriteU32(c.SP + 16u, c.S2);
                                c.RA = 0x801BAA14;
                                func_801B5F90(c, m);
                            }
                            c.A3 = c.S3;
                            // S3 is the running count; reaching 128 stops the scan even if records
                            // remain.
                            c.V0 = (int)c.A3 < 128 ? 1u : 0u;
                            if (c.V0 == 0u) {
                                c.V0 = c.S1 < c.S5 ? 1u : 0u;
                                break;
                            }
                            c.V0 = c.S1 < c.S5 ? 1u : 0u;
                        } while (c.V0 != 0u);
                    }
                    // When fewer than 128 entries were filled, a 0 in the byte-6 word of the next
                    // slot marks the end; func_801BAAAC stops there.
                    c.V0 = (int)c.A3 < 128 ? 1u : 0u;
                    if (c.V0 == 0u) {
                        c.V0 = c.A3 << 1;
                    } else {
                        c.V0 = c.A3 << 1;
                        c.V0 = c.V0 + c.A3;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 - c.A3;
                        c.V0 = c.V0 << 2;
                        c.At = 0x801D_0000u;
                        c.At = c.At + c.V0;
                        mem.WriteU32(c.At + 11932u, 0u);
                    }
                    c.V0 = 0x801D_0000u;
                    c.V0 = mem.ReadU32(c.V0 - 12u);
                    c.At = 0x801D_0000u;
                    // Clears the number last unpacked by CD_cachefile_main, because the table it
                    // was looked up from has just been replaced, so the next CD_cachefile_main
                    // call reads again.
                    mem.WriteU32(c.At + 772u, 0u);
                    c.V0 = (int)c.V0 < 2 ? 1u : 0u;
                    if (c.V0 != 0u) {
                        c.V0 = 1u;
                    } else {
                        c.V0 = 1u;
                        c.A0 = 0x801C_0000u;
                        c.A0 = c.A0 + 2288u;
                        c.A1 = c.A3;
                        c.RA = 0x801BAA80;
                        func_801B5F90(c, m);
                        c.V0 = 1u;
                    }
                }
            }
        } else {
            c.A0 = c.S0 + 1u;
            c.V0 = 0x801D_0000u;
            c.V0 = mem.ReadU32(c.V0 - 12u);
            if ((int)c.V0 <= 0) {
                c.V0 = 0u;
            } else {
                c.V0 = 0u;
                c.A0 = 0x801C_0000u;
                c.A0 = c.A0 + 2100u; // 0x834
                c.RA = 0x801BA854;
                func_801B5F90(c, m);
                c.V0 = 0u;
            }
        }
        c.RA = mem.ReadU32(c.SP + 60u);
        c.S6 = mem.ReadU32(c.SP + 56u);
        c.S5 = mem.ReadU32(c.SP + 52u);
        c.S4 = mem.ReadU32(c.SP + 48u);
        c.S3 = mem.ReadU32(c.SP + 44u);
        c.S2 = mem.ReadU32(c.SP + 40u);
        c.S1 = mem.ReadU32(c.SP + 36u);
        c.S0 = mem.ReadU32(c.SP + 32u);
        c.SP = c.SP + 64u;
    }

    /// <summary>
    /// Searches the 44-byte entries from index 0 for one whose byte-6 word equals A0 and whose name
    /// equals the string at A1, per func_801BAE60. Returns its 1-based number, or -1 (0xFFFFFFFF)
    /// on reaching an entry whose byte-6 word is 0, or after 128 entries.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801BAAAC(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP = c.SP - 40u;
        mem.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.A0;
        mem.WriteU32(c.SP + 32u, c.S4);
        c.S4 = c.A1;
        mem.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 0u;
        mem.WriteU32(c.SP + 24u, c.S2);
        // S2 walks the name fields at 0x801D2EA4 + 44*i, while S1 holds 44*i for the word reads.
        c.S2 = 0x801D_0000u;
        c.S2 = c.S2 + 11940u;
        mem.WriteU32(c.SP + 20u, c.S1);
        c.S1 = 0u;
        mem.WriteU32(c.SP + 36u, c.RA);
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = 0x801D_0000u;
            c.V0 = c.V0 + c.S1;
            c.V0 = mem.ReadU32(c.V0 + 11932u);
            // A zero here is the end marker written by CD_newmedia_main.
            if (c.V0 == 0u) {
                c.V0 = uint.MaxValue;
                break;
            }
            if (c.V0 != c.S3) {
                c.A0 = c.S4;
            } else {
                c.A0 = c.S4;
                c.A1 = c.S2;
                c.RA = 0x801BAB08;
                func_801BAE60(c, m);
                if (c.V0 == 0u) {
                    c.S2 = c.S2 + 44u;
                    // Returns S0+1, so entry 0 yields 1, matching the number stored in the entry's
                    // first word and the numbering CD_cachefile_main expects.
                    c.V0 = c.S0 + 1u;
                    break;
                }
            }
            c.S2 = c.S2 + 44u;
            c.S0 = c.S0 + 1u;
            c.V0 = (int)c.S0 < 128 ? 1u : 0u;
            if (c.V0 == 0u) {
                c.S1 = c.S1 + 44u;
                c.V0 = uint.MaxValue;
                break;
            }
            c.S1 = c.S1 + 44u;
        }
        c.RA = mem.ReadU32(c.SP + 36u);
        c.S4 = mem.ReadU32(c.SP + 32u);
        c.S3 = mem.ReadU32(c.SP + 28u);
        c.S2 = mem.ReadU32(c.SP + 24u);
        c.S1 = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Unpacks the disc data for table entry A0 (1-based, as returned by func_801BAAAC) into the
    /// 24-byte entry table at 0x801D2898 and returns 1, or -1 if the read fails. When A0 already
    /// equals the number stored at 0x801D0304, it returns 1 at once without reading.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_cachefile_main(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = 0x801D_0000u;
        c.V0 = mem.ReadU32(c.V0 + 772u);
        c.SP = c.SP - 64u;
        mem.WriteU32(c.SP + 56u, c.S6);
        c.S6 = c.A0;
        mem.WriteU32(c.SP + 60u, c.RA);
        mem.WriteU32(c.SP + 52u, c.S5);
        mem.WriteU32(c.SP + 48u, c.S4);
        mem.WriteU32(c.SP + 44u, c.S3);
        mem.WriteU32(c.SP + 40u, c.S2);
        mem.WriteU32(c.SP + 36u, c.S1);
        // Cache hit: the table still holds this entry's data.
        if (c.S6 == c.V0) {
            mem.WriteU32(c.SP + 32u, c.S0);
            c.V0 = 1u;
        } else {
            mem.WriteU32(c.SP + 32u, c.S0);
            c.A0 = 1u;
            // Computes 44*A0 and reads at 0x801D2E74 + 44*A0, which is the value word of 0-based
            // entry A0-1. For A0 = 1 that is 0x801D2E74 + 44 = 0x801D2EA0; A0 = 0 would read the
            // 44 bytes before the table.
            c.V0 = c.S6 << 1;
            c.V0 = c.V0 + c.S6;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 - c.S6;
            c.V0 = c.V0 << 2;
            c.A1 = 0x801D_0000u;
            c.A1 = c.A1 + c.V0;
            c.A1 = mem.ReadU32(c.A1 + 11892u);
            c.S0 = 0x801D_0000u;
            c.S0 = c.S0 + 17560u;
            c.A2 = c.S0;
            c.RA = 0x801BABB8;
            // Reads at that sector into the shared buffer at 0x801D4498, overwriting the data
            // CD_newmedia_main scanned.
            func_801BADEC(c, m);
            c.V1 = 1u;
            if (c.V0 != c.V1) {
                c.V0 = 0x801D_0000u;
                c.V0 = mem.ReadU32(c.V0 - 12u);
                if ((int)c.V0 <= 0) {
                    c.V0 = uint.MaxValue;
                } else {
                    c.V0 = uint.MaxValue;
                    c.A0 = 0x801C_0000u;
                    c.A0 = c.A0 + 2324u;
                    c.RA = 0x801BABE4;
                    func_801B5F90(c, m);
                    c.V0 = uint.MaxValue;
                }
            } else {
                c.V0 = 0x801D_0000u;
                c.V0 = mem.ReadU32(c.V0 - 12u);
                c.V0 = (int)c.V0 < 2 ? 1u : 0u;
                if (c.V0 != 0u) {
                    c.V0 = c.S0 + 2048u;
                } else {
                    c.V0 = c.S0 + 2048u;
                    c.A0 = 0x801C_0000u;
                    c.A0 = c.A0 + 2356u;
                    c.RA = 0x801BAC10;
                    func_801B5F90(c, m);
                    c.V0 = c.S0 + 2048u;
                }
                // Since S0+2048 is above S0, the loop is always entered. It runs until a record's
                // first byte is 0, until 64 entries, or until the buffer end 0x801D4C98
                // (0x801D4498 + 2048).
                c.V0 = c.S0 < c.V0 ? 1u : 0u;
                if (c.V0 == 0u) {
                    c.S2 = 0u;
                } else {
                    c.S2 = 0u;
                    c.S5 = 0x801D_0000u;
                    c.S5 = c.S5 + 10392u;
                    c.S3 = c.S5 + 8u;
                    c.S1 = 0u;
                    c.S4 = c.S5;
                    do {
                        Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU8(c.S0);
                        if (c.V0 == 0u) {
                            break;
                        }
                        // Bytes 2..5 of the record go through CdIntToPos_main, which writes its
                        // result at the start of the entry (S4 = 0x801D2898 + 24*i).
                        c.V0 = mem.ReadWordLeft(c.V0, c.S0 + 5u);
                        c.V0 = mem.ReadWordRight(c.V0, c.S0 + 2u);
                        mem.WriteWordLeft(c.SP + 27u, c.V0);
                        mem.WriteWordRight(c.SP + 24u, c.V0);
                        c.A0 = mem.ReadU32(c.SP + 24u);
                        c.A1 = c.S4;
                        c.RA = 0x801BAC64;
                        CdIntToPos_main(c, m);
                        c.V0 = c.S5 + 4u;
                        c.V0 = c.S1 + c.V0;
                        // Bytes 10..13 are copied into the entry's word at offset 4.
                        c.V1 = mem.ReadWordLeft(c.V1, c.S0 + 13u);
                        c.V1 = mem.ReadWordRight(c.V1, c.S0 + 10u);
                        mem.WriteWordLeft(c.V0 + 3u, c.V1);
                        mem.WriteWordRight(c.V0, c.V1);
                        // Entries 0 and 1 get fixed contents from 0x801C0950 (2 bytes) and
                        // 0x801C0954 (3 bytes) in their name fields at entry offset 8. Later
                        // entries copy the record's name from offset 33, using the length at
                        // offset 32, then add a 0.
                        if (c.S2 == 0u) {
                            c.V0 = 1u;
                            c.V0 = 0x801C_0000u;
                            c.V0 = mem.ReadU16(c.V0 + 2384u);
                            mem.WriteU16(c.S5 + 8u, (ushort)c.V0);
                        } else {
                            c.V0 = 1u;
                            if (c.S2 == c.V0) {
                                c.A0 = c.S3;
                                c.V0 = 0x801C_0000u;
                                c.V0 = (uint)(short)mem.ReadU16(c.V0 + 2388u);
                                c.V1 = 0x801C_0000u;
                                c.V1 = (uint)(sbyte)mem.ReadU8(c.V1 + 2390u);
                                // S5 + 32 is 0x801D28B8, entry 1's name field (0x801D2898 + 24 +
                                // 8).
                                mem.WriteU16(c.S5 + 32u, (ushort)c.V0);
                                mem.WriteU8(c.S5 + 34u, (byte)c.V1);
                            } else {
                                c.A0 = c.S3;
                                c.A2 = mem.ReadU8(c.S0 + 32u);
                                c.A1 = c.S0 + 33u;
                                c.RA = 0x801BACD0;
                                func_801B5E60(c, m);
                                c.V0 = mem.ReadU8(c.S0 + 32u);
                                c.V0 = c.S3 + c.V0;
                                mem.WriteU8(c.V0, (byte)0);
                            }
                        }
                        c.V0 = 0x801D_0000u;
                        c.V0 = mem.ReadU32(c.V0 - 12u);
                        c.V0 = (int)c.V0 < 2 ? 1u : 0u;
                        if (c.V0 == 0u) {
                            c.A1 = 0x801D_0000u;
                            c.A1 = c.A1 + c.S1;
                            c.A1 = mem.ReadU8(c.A1 + 10392u);
                            c.A2 = 0x801D_0000u;
                            c.A2 = c.A2 + c.S1;
                            c.A2 = mem.ReadU8(c.A2 + 10393u);
                            c.A3 = 0x801D_0000u;
                            c.A3 = c.A3 + c.S1;
                            c.A3 = mem.ReadU8(c.A3 + 10394u);
                            c.V0 = 0x801D_0000u;
                            c.V0 = c.V0 + c.S1;
                            c.V0 = mem.ReadU32(c.V0 + 10396u);
                            c.A0 = 0x801C_0000u;
                            c.A0 = c.A0 + 2392u;
                            mem.WriteU32(c.SP + 20u, c.S3);
                            mem.WriteU32(c.SP + 16u, c.V0);
                            c.RA = 0x801BAD3C;
                            func_801B5F90(c, m);
                        }
                        // Advances the entry pointers by 24 and the record pointer by the record's
                        // own first byte; a record starting with 0x30 moves on 48 bytes.
                        c.S3 = c.S3 + 24u;
                        c.S1 = c.S1 + 24u;
                        c.V0 = mem.ReadU8(c.S0);
                        c.S2 = c.S2 + 1u;
                        c.S0 = c.S0 + c.V0;
                        c.V0 = (int)c.S2 < 64 ? 1u : 0u;
                        if (c.V0 == 0u) {
                            c.S4 = c.S4 + 24u;
                            break;
                        }
                        c.S4 = c.S4 + 24u;
                        c.V0 = 0x801D_0000u;
                        c.V0 = c.V0 + 19608u;
                        c.V0 = c.S0 < c.V0 ? 1u : 0u;
                    } while (c.V0 != 0u);
                }
                // The entry number is stored only after the table is filled; from then on, calls
                // with the same number are hits.
                c.At = 0x801D_0000u;
                mem.WriteU32(c.At + 772u, c.S6);
                c.V0 = (int)c.S2 < 64 ? 1u : 0u;
                if (c.V0 == 0u) {
                    c.V0 = c.S2 << 1;
                } else {
                    // (S2*3)<<3 gives 24*S2. A 0 in the first name byte of the next slot marks the
                    // end; S2 = 3 writes at 0x801D28A0 + 72.
                    c.V0 = c.S2 << 1;
                    c.V0 = c.V0 + c.S2;
                    c.V0 = c.V0 << 3;
                    c.At = 0x801D_0000u;
                    c.At = c.At + c.V0;
                    mem.WriteU8(c.At + 10400u, (byte)0);
                }
                c.V0 = 0x801D_0000u;
                c.V0 = mem.ReadU32(c.V0 - 12u);
                c.V0 = (int)c.V0 < 2 ? 1u : 0u;
                if (c.V0 != 0u) {
                    c.V0 = 1u;
                } else {
                    c.V0 = 1u;
                    c.A0 = 0x801C_0000u;
                    c.A0 = c.A0 + 2420u;
                    c.A1 = c.S2;
                    c.RA = 0x801BADC0;
                    func_801B5F90(c, m);
                    c.V0 = 1u;
                }
            }
        }
        c.RA = mem.ReadU32(c.SP + 60u);
        c.S6 = mem.ReadU32(c.SP + 56u);
        c.S5 = mem.ReadU32(c.SP + 52u);
        c.S4 = mem.ReadU32(c.SP + 48u);
        c.S3 = mem.ReadU32(c.SP + 44u);
        c.S2 = mem.ReadU32(c.SP + 40u);
        c.S1 = mem.ReadU32(c.SP + 36u);
        c.S0 = mem.ReadU32(c.SP + 32u);
        c.SP = c.SP + 64u;
    }

    /// <summary>
    /// Converts the sector number in A1 into a position at SP+16 and passes it to CdControl_main
    /// with first argument 2. It then calls CdRead_main with the incoming A0, the buffer A2 and
    /// 128, and waits on CdReadSync_main(0, 0). Returns 1 when the sync call returns 0, otherwise
    /// 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801BADEC(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP = c.SP - 40u;
        mem.WriteU32(c.SP + 28u, c.S1);
        // A0 and A2 are kept in S1 and S0 because the first two calls reuse the argument
        // registers.
        c.S1 = c.A0;
        c.A0 = c.A1;
        c.A1 = c.SP + 16u;
        mem.WriteU32(c.SP + 24u, c.S0);
        mem.WriteU32(c.SP + 32u, c.RA);
        c.S0 = c.A2;
        c.RA = 0x801BAE10;
        CdIntToPos_main(c, m);
        c.A0 = 2u;
        c.A1 = c.SP + 16u;
        c.A2 = 0u;
        c.RA = 0x801BAE20;
        CdControl_main(c, m);
        c.A0 = c.S1;
        c.A1 = c.S0;
        c.A2 = 128u;
        c.RA = 0x801BAE30;
        CdRead_main(c, m);
        c.A0 = 0u;
        c.A1 = 0u;
        c.RA = 0x801BAE3C;
        CdReadSync_main(c, m);
        c.V0 = c.V0 < 1u ? 1u : 0u;
        c.RA = mem.ReadU32(c.SP + 32u);
        c.S1 = mem.ReadU32(c.SP + 28u);
        c.S0 = mem.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Compares two zero-terminated strings as signed bytes and returns the difference of the first
    /// differing pair, or 0 when they are equal. Both null gives 0, only A0 null gives -1, only A1
    /// null gives 1. Example: "AB" vs "AC" returns 'B' - 'C' = -1; a byte 0x80 reads as -128, so it
    /// sorts below ASCII.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801BAE60(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        if (c.A0 == 0u || c.A1 == 0u) {
            if (c.A0 == c.A1) {
                c.V0 = 0u;
                return;
            }
            c.V0 = 0u;
            if (c.A0 == 0u) {
                c.V0 = uint.MaxValue;
                return;
            }
            c.V0 = uint.MaxValue;
            c.V0 = 1u;
            return;
        }
        while (true) {
            c.V1 = (uint)(sbyte)mem.ReadU8(c.A1);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.A0);
            // A2 holds the unsigned byte, so the terminator test after a matching step sees 0
            // exactly.
            c.A2 = mem.ReadU8(c.A0);
            if (c.V0 != c.V1) {
                c.A1 = c.A1 + 1u;
                c.V1 = (uint)(sbyte)mem.ReadU8(c.A0);
                // A1 was already advanced, so A1 - 1 reads the differing byte again.
                c.V0 = (uint)(sbyte)mem.ReadU8(c.A1 - 1u);
                c.V0 = c.V1 - c.V0;
                return;
            }
            c.A1 = c.A1 + 1u;
            Interrupts.Poll(c, m);
            if (c.A2 == 0u) {
                c.A0 = c.A0 + 1u;
                Interrupts.Poll(c, m);
                c.V0 = 0u;
                return;
            }
            c.A0 = c.A0 + 1u;
        }
    }

    /// <summary>
    /// Works like func_801BAE60 with the same null results, but stops after at most A2 bytes and
    /// returns 0 if they all match. Example: "ABC" vs "ABD" gives 0 with A2 = 2, and 'C' - 'D' = -1
    /// with A2 = 3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801BAED0(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        if (c.A0 == 0u || c.A1 == 0u) {
            if (c.A0 == c.A1) {
                c.V0 = 0u;
                return;
            }
            c.V0 = 0u;
            if (c.A0 == 0u) {
                c.V0 = uint.MaxValue;
                return;
            }
            c.V0 = uint.MaxValue;
            c.V0 = 1u;
            return;
        }
        // A2 is decremented first, so a count of 0 returns 0 without touching memory; the loop
        // ends when it goes negative.
        c.A2 = c.A2 - 1u;
        if ((int)c.A2 < 0) {
            c.V0 = 0u;
            return;
        }
        c.V0 = 0u;
        do {
            Interrupts.Poll(c, m);
            c.V1 = (uint)(sbyte)mem.ReadU8(c.A0);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.A1);
            if (c.V1 != c.V0) {
                c.A1 = c.A1 + 1u;
                break;
            }
            c.A1 = c.A1 + 1u;
            if (c.V1 == 0u) {
                c.A0 = c.A0 + 1u;
                c.V0 = 0u;
                return;
            }
            c.A0 = c.A0 + 1u;
            c.A2 = c.A2 - 1u;
        } while ((int)c.A2 >= 0);
        // Only a mismatch leaves A2 nonnegative; an exhausted count leaves -1 and falls through to
        // 0.
        if ((int)c.A2 >= 0) {
            c.V1 = (uint)(sbyte)mem.ReadU8(c.A0);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.A1 - 1u);
            c.V0 = c.V1 - c.V0;
            return;
        }
        c.V0 = 0u;
    }

    /// <summary>
    /// Passes the word stored at 0x801D033C to CdSyncCallback_main, then zeroes the word at
    /// 0x801D0338 (0x801D033C - 40 + 36).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801BAF50(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP = c.SP - 24u;
        mem.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 0x801D_0000u;
        c.S0 = c.S0 + 828u;
        mem.WriteU32(c.SP + 20u, c.RA);
        c.A0 = mem.ReadU32(c.S0);
        c.S0 = c.S0 - 40u;
        c.RA = 0x801BAF70;
        CdSyncCallback_main(c, m);
        mem.WriteU32(c.S0 + 36u, 0u);
        c.RA = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
}
