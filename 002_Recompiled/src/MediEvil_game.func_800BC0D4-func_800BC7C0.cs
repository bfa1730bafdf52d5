/*
 * Drives a table of 16-bit fields, at byte offsets such as 418, 422 and 426, reached through the
 * pointer stored at 0x800F0000 - 13884, plus related globals, with arguments in c.A0–c.A3 and
 * results in c.V0. func_800BC0D4 is a command dispatcher: command 2 stores a shifted address into
 * field 422, commands 1 and 0 wait for that field to settle and then set bits 4–5 of field 426
 * while recording a mode flag, and command 3 waits for the matching mode and programs a transfer
 * from an address and size. func_800BC354 issues commands 2, 1 and 3 in that order. func_800BC5D0
 * resets the shared globals and runs the one-time setup in func_800BC6B8. The shift count at
 * 0x800F0000 - 13844 is applied wherever a value moves between its plain and field forms.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BC0D4(ZalriVel.Runtime.Context.CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)(m);
        // The four argument registers go into the caller's argument area above SP before the frame
        // exists; once c.SP drops by 24, the saved c.A1 and c.A2 sit at SP+28 and SP+32, which
        // commands 2 and 3 read back.
        a.WriteU32(c.SP + 0, c.A0);
        a.WriteU32(c.SP + 4, c.A1);
        a.WriteU32(c.SP + 8, c.A2);
        a.WriteU32(c.SP + 12, c.A3);
        c.SP = c.SP - 24;
        a.WriteU32(c.SP + 16, c.S0);
        // c.S0 points at the saved c.A1 slot; command 3 advances it by 4 so that c.S0 - 4 and c.S0
        // address the saved c.A1 and c.A2.
        c.S0 = c.SP + 28;
        // The value 1 is both the command compared against here and the mode flag that command 0
        // stores.
        c.A2 = 1;
        a.WriteU32(c.SP + 20, c.RA);
        // Command 1 zeroes the mode flag at 0x800F0000 - 13804, waits until field 422 equals the
        // halfword at 0x800F0000 - 13860, then clears bits 4–5 of field 426 (mask 65487) and sets
        // bit 5 (OR 32). On timeout c.V0 stays 0xFFFFFFFE and field 426 is untouched.
        if (c.A0 == c.A2) {
            a.WriteU32(c.SP + 24, c.A0);
            c.A1 = 0x800F0000;
            // c.A1 holds the table pointer and c.A0 the expected value for WaitForTransferAddress,
            // and c.V0 is its first sample of field 422.
            c.A1 = a.ReadU32(c.A1 - 13884);
            c.A0 = 0x800F0000;
            c.A0 = a.ReadU16(c.A0 - 13860);
            c.V0 = a.ReadU16(c.A1 + 422);
            c.At = 0x800F0000;
            a.WriteU32(c.At - 13804, 0);
            if (WaitForTransferAddress(c, a, m)) {
                c.V1 = 0x800F0000;
                c.V1 = a.ReadU32(c.V1 - 13884);
                c.V0 = a.ReadU16(c.V1 + 426);
                c.V0 = c.V0 & 65487;
                c.V0 = c.V0 | 32;
                a.WriteU16(c.V1 + 426, (ushort)c.V0);
                c.V0 = 0;
            }
        } else {
            a.WriteU32(c.SP + 24, c.A0);
            // Signed compare: negative commands land here and return 0 without touching anything.
            c.V0 = ((int)(c.A0) < 2) ? 1u : 0;
            if (c.V0 != 0) {
                c.V0 = 2;
                // Command 0 mirrors command 1 but stores 1 as the mode flag and sets both bits 4
                // and 5 of field 426 (OR 48).
                if (c.A0 == 0) {
                    c.V0 = 0;
                    c.A1 = 0x800F0000;
                    c.A1 = a.ReadU32(c.A1 - 13884);
                    c.A0 = 0x800F0000;
                    c.A0 = a.ReadU16(c.A0 - 13860);
                    c.V0 = a.ReadU16(c.A1 + 422);
                    c.At = 0x800F0000;
                    a.WriteU32(c.At - 13804, c.A2);
                    if (WaitForTransferAddress(c, a, m)) {
                        c.V1 = 0x800F0000;
                        c.V1 = a.ReadU32(c.V1 - 13884);
                        c.V0 = a.ReadU16(c.V1 + 426);
                        c.V0 = c.V0 | 48;
                        a.WriteU16(c.V1 + 426, (ushort)c.V0);
                        c.V0 = 0;
                    }
                } else {
                    c.V0 = 0;
                }
            } else {
                c.V0 = 2;
                // Command 2 shifts the saved c.A1 right by the low five bits of the count at
                // 0x800F0000 - 13844 and stores the low 16 bits both at 0x800F0000 - 13860, the
                // target for commands 0 and 1, and in field 422. Example: shift 3 and 0x1000 store
                // 0x200.
                if (c.A0 == c.V0) {
                    c.V0 = 3;
                    c.A0 = a.ReadU32(c.SP + 28);
                    c.V0 = 0x800F0000;
                    c.V0 = a.ReadU32(c.V0 - 13844);
                    c.V1 = 0x800F0000;
                    c.V1 = a.ReadU32(c.V1 - 13884);
                    c.V0 = c.A0 >> (int)((c.V0 & 31));
                    c.At = 0x800F0000;
                    a.WriteU16(c.At - 13860, (ushort)c.V0);
                    a.WriteU16(c.V1 + 422, (ushort)c.V0);
                    c.V0 = 0;
                } else {
                    c.V0 = 3;
                    // Command 3 relies on the mode flag left by command 0 or 1: it waits until
                    // bits 4–5 of field 426 equal 48 when the flag is 1 and 32 otherwise, then
                    // programs the transfer. Commands above 3 return 0.
                    if (c.A0 == c.V0) {
                        c.V0 = 0;
                        c.V0 = 0x800F0000;
                        c.V0 = a.ReadU32(c.V0 - 13804);
                        if (c.V0 != c.A2) {
                            c.A0 = 32;
                        } else {
                            c.A0 = 32;
                            c.A0 = 48;
                        }
                        c.A1 = 0x800F0000;
                        c.A1 = a.ReadU32(c.A1 - 13884);
                        // c.V1 = 0 seeds the retry counter that WaitForTransferMode continues
                        // from.
                        c.V1 = 0;
                        c.V0 = a.ReadU16(c.A1 + 426);
                        c.A0 = c.A0 & 65535;
                        c.V0 = c.V0 & 48;
                        // On timeout the whole transfer setup is skipped and c.V0 returns
                        // 0xFFFFFFFE.
                        if (WaitForTransferMode(c, a, m)) {
                            c.V1 = 0x800F0000;
                            c.V1 = a.ReadU32(c.V1 - 13804);
                            c.V0 = 1;
                            // Mode flag 1 selects func_800BC540, any other value func_800BC518;
                            // both rewrite bits 24–29 of the word at the pointer stored in
                            // 0x800F0000 - 13864 and leave c.S0 alone.
                            if (c.V1 == c.V0) {
                                // c.S0 moves from the saved c.A1 slot to the saved c.A2 slot.
                                c.S0 = c.S0 + 4;
                                c.RA = 0x800BC2A8;
                                func_800BC540(c, m);
                                c.A2 = 0x01000000;
                            } else {
                                c.S0 = c.S0 + 4;
                                c.RA = 0x800BC2B8;
                                func_800BC518(c, m);
                                c.A2 = 0x01000000;
                            }
                            // The saved c.A1 is kept at 0x800F0000 - 13800 and then written to the
                            // word that the pointer at 0x800F0000 - 13880 addresses.
                            c.A0 = a.ReadU32(c.S0 - 4);
                            c.At = 0x800F0000;
                            a.WriteU32(c.At - 13800, c.A0);
                            c.A0 = a.ReadU32(c.S0 + 0);
                            c.A1 = 0x800F0000;
                            c.A1 = a.ReadU32(c.A1 - 13880);
                            // The saved c.A2 becomes a count of 64-unit blocks, rounded up: 100
                            // gives 100 >> 6 = 1 plus 1 for the remainder 36, so 2; 128 gives
                            // exactly 2; 0 gives 0.
                            c.V1 = c.A0 >> 6;
                            c.V0 = c.A0 & 63;
                            c.V0 = (0 < c.V0) ? 1u : 0;
                            c.A0 = 0x800F0000;
                            c.A0 = a.ReadU32(c.A0 - 13800);
                            c.V1 = c.V1 + c.V0;
                            c.At = 0x800F0000;
                            a.WriteU32(c.At - 13796, c.V1);
                            a.WriteU32(c.A1 + 0, c.A0);
                            c.V0 = 0x800F0000;
                            c.V0 = a.ReadU32(c.V0 - 13796);
                            c.V1 = 0x800F0000;
                            c.V1 = a.ReadU32(c.V1 - 13876);
                            // The block count goes into the upper halfword with 16 in the lower,
                            // so 2 blocks become 0x00020010, written through the pointer at
                            // 0x800F0000 - 13876.
                            c.V0 = c.V0 << 16;
                            c.V0 = c.V0 | 16;
                            a.WriteU32(c.V1 + 0, c.V0);
                            c.V1 = 0x800F0000;
                            c.V1 = a.ReadU32(c.V1 - 13804);
                            c.V0 = 1;
                            // The control word is 0x01000201 when the mode flag is not 1 and
                            // 0x01000200 when it is, written through the pointer at 0x800F0000 -
                            // 13872.
                            if (c.V1 != c.V0) {
                                c.A2 = c.A2 | 513;
                            } else {
                                c.A2 = c.A2 | 513;
                                c.A2 = 0x01000000;
                                c.A2 = c.A2 | 512;
                            }
                            c.V0 = 0x800F0000;
                            c.V0 = a.ReadU32(c.V0 - 13872);
                            a.WriteU32(c.V0 + 0, c.A2);
                            c.V0 = 0;
                        }
                    } else {
                        c.V0 = 0;
                    }
                }
            }
        }
        // c.V0 is 0 on success and for unhandled commands, 0xFFFFFFFE after a timeout.
        c.RA = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Waits until field 422 of the table at c.A1 equals c.A0, polling interrupts between reads. If
    /// the first sample in c.V0 already matches it returns true at once; otherwise it makes at most
    /// 3840 more reads and then gives up with c.V0 = 0xFFFFFFFE and returns false.
    /// </summary>
    private static bool WaitForTransferAddress(ZalriVel.Runtime.Context.CpuContext c, PSMemory a, IMemory m) {
        if (c.V0 == c.A0) {
            c.V1 = 0;
        } else {
            c.V1 = 0;
            c.V1 = c.V1 + 1;
            while (true) {
                Interrupts.Poll(c, m);
                // The counter starts at 1 and is checked before each read, so reads happen for
                // counter values 1 through 3840.
                c.V0 = (c.V1 < 3841) ? 1u : 0;
                if (c.V0 == 0) {
                    c.V0 = 0xFFFFFFFE;
                    return false;
                }
                c.V0 = 0xFFFFFFFE;
                c.V0 = a.ReadU16(c.A1 + 422);
                if (c.V0 == c.A0) {
                    break;
                }
                c.V1 = c.V1 + 1;
            }
            c.V1 = c.V1 + 1;
        }
        return true;
    }

    /// <summary>
    /// Same bounded wait as WaitForTransferAddress, but compares only bits 4–5 of field 426 (masked
    /// with 48) with c.A0, and continues the counter already in c.V1 instead of resetting it.
    /// </summary>
    private static bool WaitForTransferMode(ZalriVel.Runtime.Context.CpuContext c, PSMemory a, IMemory m) {
        if (c.V0 == c.A0) {
            c.V1 = c.V1 + 1;
        } else {
            c.V1 = c.V1 + 1;
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = (c.V1 < 3841) ? 1u : 0;
                if (c.V0 == 0) {
                    c.V0 = 0xFFFFFFFE;
                    return false;
                }
                c.V0 = 0xFFFFFFFE;
                c.V0 = a.ReadU16(c.A1 + 426);
                c.V0 = c.V0 & 48;
                if (c.V0 == c.A0) {
                    break;
                }
                c.V1 = c.V1 + 1;
            }
            c.V1 = c.V1 + 1;
        }
        return true;
    }
    
    /// <summary>
    /// With the flag at 0x800F0000 - 13856 nonzero the request goes unchanged to func_800BBE58;
    /// otherwise commands 2, 1 and 3 of func_800BC0D4 run in turn. Either way c.V0 returns the c.A1
    /// argument, and both arguments are kept in S1 and S0 across the calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BC354(ZalriVel.Runtime.Context.CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)(m);
        c.V0 = 0x800F0000;
        c.V0 = a.ReadU32(c.V0 - 13856);
        c.SP = c.SP - 32;
        a.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        a.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A1;
        if (c.V0 != 0) {
            a.WriteU32(c.SP + 24, c.RA);
            c.A0 = c.S1;
            c.A1 = c.S0;
            c.RA = 0x800BC3C0;
            func_800BBE58(c, m);
            c.V0 = c.S0;
        } else {
            a.WriteU32(c.SP + 24, c.RA);
            c.V0 = 0x800F0000;
            c.V0 = a.ReadU16(c.V0 - 13860);
            c.A1 = 0x800F0000;
            c.A1 = a.ReadU32(c.A1 - 13844);
            c.A0 = 2;
            // The stored halfword is shifted back up so command 2 shifts it down again and
            // rewrites the same value into field 422 for shifts up to 16.
            c.A1 = c.V0 << (int)((c.A1 & 31));
            c.RA = 0x800BC394;
            func_800BC0D4(c, m);
            // Command 1 clears the mode flag, so the command 3 that follows waits for mode 32 and
            // calls func_800BC518, with the original c.A0 as address and the original c.A1 as
            // size.
            c.A0 = 1;
            c.RA = 0x800BC39C;
            func_800BC0D4(c, m);
            c.A0 = 3;
            c.A1 = c.S1;
            c.A2 = c.S0;
            c.RA = 0x800BC3AC;
            func_800BC0D4(c, m);
            c.V0 = c.S0;
        }
        c.RA = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }
    
    /// <summary>
    /// Writes one field of the table at 0x800F0000 - 13884: index c.A0 is byte offset c.A0 * 2, so
    /// index 211 is offset 422. When c.A2 is 0, c.A1 is stored as is; otherwise it is first shifted
    /// right by the shift count.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BC3D8(ZalriVel.Runtime.Context.CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)(m);
        if (c.A2 == 0) {
            c.V0 = c.A0 << 1;
            c.V1 = 0x800F0000;
            c.V1 = a.ReadU32(c.V1 - 13884);
            c.V0 = c.V0 + c.V1;
            a.WriteU16(c.V0, (ushort)c.A1);
            return;
        }
        c.V0 = c.A0 << 1;
        c.A0 = 0x800F0000;
        c.A0 = a.ReadU32(c.A0 - 13884);
        c.V1 = 0x800F0000;
        c.V1 = a.ReadU32(c.V1 - 13844);
        c.V0 = c.V0 + c.A0;
        c.V1 = c.A1 >> (int)((c.V1 & 31));
        a.WriteU16(c.V0, (ushort)c.V1);
    }
    
    /// <summary>
    /// Optionally rounds c.A1 up, shifts it into field units, and routes by c.A0: for -2, c.V0
    /// returns the rounded value and c.V1 the shifted one; for -1, both carry the shifted value,
    /// c.V0 cut to 16 bits; any other c.A0 is a field index that receives the shifted value, and
    /// c.V0 returns the rounded value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BC41C(ZalriVel.Runtime.Context.CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)(m);
        c.V0 = 0x800F0000;
        c.V0 = a.ReadU32(c.V0 - 13848);
        if (c.V0 == 0) {
            c.A2 = c.A0;
        } else {
            c.A2 = c.A0;
            c.A0 = 0x800F0000;
            c.A0 = a.ReadU32(c.A0 - 13840);
            // Rounding runs only while the flag at 0x800F0000 - 13848 is set; a zero divisor at
            // 0x800F0000 - 13840 leads to Bios.Break.
            if (c.A0 != 0) {
                c.LO = c.A1 / c.A0;
                c.HI = c.A1 % c.A0;
            }
            if (c.A0 == 0) {
                Bios.Break(c, m); // break
            }
            c.V0 = c.HI;
            // A nonzero remainder rounds up by adding the divisor and clearing the bits set in the
            // mask at 0x800F0000 - 13836: with divisor 64 and mask 63, 100 becomes 164 & ~63 =
            // 128, while 128 stays 128.
            if (c.V0 != 0) {
                c.V0 = 0x800F0000;
                c.V0 = a.ReadU32(c.V0 - 13836);
                c.A1 = c.A1 + c.A0;
                c.V0 = 0 | c.V0;
                c.V0 = ~c.V0;
                c.A1 = c.A1 & c.V0;
            }
        }
        c.V0 = 0x800F0000;
        c.V0 = a.ReadU32(c.V0 - 13844);
        c.A3 = c.A1 >> (int)((c.V0 & 31));
        c.V0 = 0xFFFFFFFE;
        if (c.A2 == c.V0) {
            c.V1 = c.A3;
            c.V0 = c.A1;
            return;
        }
        c.V1 = c.A3;
        c.V0 = 0xFFFFFFFF;
        if (c.A2 == c.V0) {
            c.V0 = c.A1;
            c.V0 = c.V1 & 65535;
            return;
        }
        c.V0 = c.A1;
        c.A0 = 0x800F0000;
        c.A0 = a.ReadU32(c.A0 - 13884);
        c.V1 = c.A2 << 1;
        c.V1 = c.V1 + c.A0;
        a.WriteU16(c.V1, (ushort)c.A3);
    }
    
    /// <summary>
    /// Rewrites bits 16–18 of the word at the pointer stored in 0x800F0000 - 13868: the field is
    /// cleared with mask 0xFFF8FFFF and written back, then the word is re-read and 5 is put in the
    /// field when c.A0 is 0, 3 otherwise. Two stores reach the word, the first with the field zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BC4C0(ZalriVel.Runtime.Context.CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)(m);
        c.A1 = 0x800F0000;
        c.A1 = a.ReadU32(c.A1 - 13868);
        c.V1 = 0xFFF80000;
        c.V0 = a.ReadU32(c.A1 + 0);
        c.V1 = c.V1 | 65535;
        c.V0 = c.V0 & c.V1;
        if (c.A0 == 0) {
            a.WriteU32(c.A1 + 0, c.V0);
            c.V0 = 0x800F0000;
            c.V0 = a.ReadU32(c.V0 - 13868);
            c.V1 = a.ReadU32(c.V0 + 0);
            c.A0 = 0x00050000;
        } else {
            a.WriteU32(c.A1 + 0, c.V0);
            c.V0 = 0x800F0000;
            c.V0 = a.ReadU32(c.V0 - 13868);
            c.V1 = a.ReadU32(c.V0 + 0);
            c.A0 = 0x00030000;
        }
        c.V1 = c.V1 | c.A0;
        a.WriteU32(c.V0 + 0, c.V1);
    }
    
    /// <summary>
    /// Clears bits 24–27 of the word at the pointer stored in 0x800F0000 - 13864 and sets bit 29;
    /// command 3 of func_800BC0D4 uses it when the mode flag is not 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BC518(ZalriVel.Runtime.Context.CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)(m);
        c.A0 = 0x800F0000;
        c.A0 = a.ReadU32(c.A0 - 13864);
        c.V1 = 0xF0FF0000;
        c.V0 = a.ReadU32(c.A0 + 0);
        c.V1 = c.V1 | 65535;
        c.V0 = c.V0 & c.V1;
        c.V1 = 0x20000000;
        c.V0 = c.V0 | c.V1;
        a.WriteU32(c.A0 + 0, c.V0);
    }
    
    /// <summary>
    /// Same as func_800BC518 but ORs 0x22000000, setting bit 25 as well as bit 29; command 3 uses
    /// it when the mode flag is 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BC540(ZalriVel.Runtime.Context.CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)(m);
        c.A0 = 0x800F0000;
        c.A0 = a.ReadU32(c.A0 - 13864);
        c.V1 = 0xF0FF0000;
        c.V0 = a.ReadU32(c.A0 + 0);
        c.V1 = c.V1 | 65535;
        c.V0 = c.V0 & c.V1;
        c.V1 = 0x22000000;
        c.V0 = c.V0 | c.V1;
        a.WriteU32(c.A0 + 0, c.V0);
    }
    
    /// <summary>
    /// Runs 60 passes, each polling interrupts and multiplying a stack value that starts at 13 by
    /// 13 with 32-bit wraparound, built from shifts and adds as ((v &lt;&lt; 1) + v) &lt;&lt; 2
    /// plus v. Nothing is kept, so the only effects are the polls, scratch writes below the
    /// caller's SP, and c.V0 ending at 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BC568(ZalriVel.Runtime.Context.CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)(m);
        c.SP = c.SP - 8;
        c.V0 = 13;
        a.WriteU32(c.SP + 4, c.V0);
        a.WriteU32(c.SP + 0, 0);
        while (true) {
            c.V0 = a.ReadU32(c.SP + 0);
            c.V0 = ((int)(c.V0) < 60) ? 1u : 0;
            if (c.V0 == 0) {
                break;
            }
            Interrupts.Poll(c, m);
            c.V1 = a.ReadU32(c.SP + 4);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.SP + 4, c.V0);
            c.V0 = a.ReadU32(c.SP + 0);
            c.V0 = (uint)((int)(c.V0) + 1);
            a.WriteU32(c.SP + 0, c.V0);
        }
        c.SP = c.SP + 8;
    }
    
    /// <summary>
    /// Resets shared state: calls func_800A91F0 and func_800BBBD8 with c.A0, fills a halfword table
    /// when c.A0 is 0, ensures the one-time setup in func_800BC6B8 has run, stores the word from
    /// 0x800F0000 - 13308 at 0x800F0000 - 13760 and in field 209, and zeroes a set of globals.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BC5D0(ZalriVel.Runtime.Context.CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)(m);
        c.SP = c.SP - 24;
        a.WriteU32(c.SP + 16, c.S0);
        a.WriteU32(c.SP + 20, c.RA);
        c.S0 = c.A0;
        c.RA = 0x800BC5E4;
        func_800A91F0(c, m);
        c.A0 = c.S0;
        c.RA = 0x800BC5EC;
        func_800BBBD8(c, m);
        // Only when c.A0 is 0: 49152 is written into 24 halfwords, from 0x800F0000 - 13682 down to
        // 0x800F0000 - 13728; c.V1 counts 23 down to 0 and the loop exits once it goes negative.
        if (c.S0 != 0) {
            c.A0 = 49152;
        } else {
            c.A0 = 49152;
            c.V1 = 23;
            c.V0 = 0x800F0000;
            c.V0 = c.V0 - 13682;
            while (true) {
                Interrupts.Poll(c, m);
                a.WriteU16(c.V0, (ushort)c.A0);
                c.V1 = (uint)((int)(c.V1) - 1);
                if ((int)c.V1 < 0) {
                    break;
                }
                c.V0 = c.V0 - 2;
            }
            c.V0 = c.V0 - 2;
        }
        c.RA = 0x800BC618;
        func_800BC6B8(c, m);
        c.A0 = 209;
        c.V0 = 0x800F0000;
        c.V0 = c.V0 - 13752;
        c.A1 = 0x800F0000;
        c.A1 = a.ReadU32(c.A1 - 13308);
        c.At = 0x800F0000;
        a.WriteU32(c.At - 13768, 0);
        c.At = 0x800F0000;
        a.WriteU32(c.At - 13764, 0);
        // Zeroes the 16-byte record at 0x800F0000 - 13752 as a word, two halfwords and two words.
        a.WriteU32(c.V0 + 0, 0);
        a.WriteU16(c.V0 + 4, (ushort)0);
        a.WriteU16(c.V0 + 6, (ushort)0);
        a.WriteU32(c.V0 + 8, 0);
        a.WriteU32(c.V0 + 12, 0);
        c.At = 0x800F0000;
        a.WriteU32(c.At - 13760, c.A1);
        c.A2 = 0;
        c.RA = 0x800BC660;
        // c.A2 = 0 makes func_800BC3D8 store the low 16 bits unshifted at index 209, byte offset
        // 418.
        func_800BC3D8(c, m);
        c.At = 0x800F0000;
        a.WriteU32(c.At - 11980, 0);
        c.At = 0x800F0000;
        a.WriteU32(c.At - 11976, 0);
        c.At = 0x800F0000;
        a.WriteU32(c.At - 11972, 0);
        c.At = 0x800F0000;
        a.WriteU32(c.At - 13772, 0);
        c.At = 0x800F0000;
        // Clearing 0x800F0000 - 13856 sends later func_800BC354 calls down the func_800BC0D4 path,
        // and clearing 0x800F0000 - 11972 makes func_800BC730 return 0 until a list pointer is
        // stored there.
        a.WriteU32(c.At - 13856, 0);
        c.At = 0x800F0000;
        a.WriteU32(c.At - 13776, 0);
        c.At = 0x800F0000;
        a.WriteU32(c.At - 13732, 0);
        c.At = 0x800F0000;
        a.WriteU32(c.At - 13736, 0);
        c.At = 0x800F0000;
        a.WriteU32(c.At - 13680, 0);
        c.RA = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
    
    /// <summary>
    /// One-time setup guarded by the word at 0x800F0000 - 13676; the guard becomes 1 before any
    /// call, so later calls, including any made during the setup, return at once. func_800C1B98
    /// gets 0xF0000009, 32, 8192 and 0, and its result is saved at 0x800F0000 - 13780 and passed to
    /// func_800C1BA8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BC6B8(ZalriVel.Runtime.Context.CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)(m);
        c.V0 = 0x800F0000;
        c.V0 = a.ReadU32(c.V0 - 13676);
        c.SP = c.SP - 24;
        if (c.V0 != 0) {
            a.WriteU32(c.SP + 16, c.RA);
        } else {
            a.WriteU32(c.SP + 16, c.RA);
            c.V0 = 1;
            c.At = 0x800F0000;
            a.WriteU32(c.At - 13676, c.V0);
            c.RA = 0x800BC6DC;
            func_800B5858(c, m);
            c.A0 = 0x800C0000;
            c.A0 = c.A0 - 16360;
            c.RA = 0x800BC6E8;
            func_800C1BE8(c, m);
            c.A0 = 0xF0000000;
            c.A0 = c.A0 | 9;
            c.A1 = 32;
            c.A2 = 8192;
            c.A3 = 0;
            c.RA = 0x800BC700;
            func_800C1B98(c, m);
            c.A0 = c.V0;
            c.At = 0x800F0000;
            a.WriteU32(c.At - 13780, c.A0);
            c.RA = 0x800BC710;
            func_800C1BA8(c, m);
            c.RA = 0x800BC718;
            func_800B5728(c, m);
        }
        c.RA = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
    
    /// <summary>
    /// Checks c.A0, shifted left by the shift count, against a list of 8-byte entries at the
    /// pointer stored in 0x800F0000 - 11972 and returns 1 or 0 in c.V0; with no list it returns 0
    /// at once.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BC730(ZalriVel.Runtime.Context.CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)(m);
        c.V0 = 0x800F0000;
        c.V0 = a.ReadU32(c.V0 - 13844);
        c.V1 = 0x800F0000;
        c.V1 = a.ReadU32(c.V1 - 11972);
        if (c.V1 == 0) {
            c.A0 = c.A0 << (int)((c.V0 & 31));
            c.V0 = 0;
            return;
        }
        c.A0 = c.A0 << (int)((c.V0 & 31));
        c.T0 = 0x80000000;
        c.A3 = 0x40000000;
        c.A2 = 0x0FFF0000;
        c.A2 = c.A2 | 65535;
        c.A1 = c.V1;
        while (true) {
            Interrupts.Poll(c, m);
            c.V1 = a.ReadU32(c.A1 + 0);
            c.V0 = c.V1 & c.T0;
            // Bit 31 set skips the entry; otherwise bit 30 ends the walk with 0, and the start is
            // the low 28 bits.
            if (c.V0 != 0) {
                c.V0 = c.V1 & c.A3;
            } else {
                c.V0 = c.V1 & c.A3;
                if (c.V0 != 0) {
                    c.V1 = c.V1 & c.A2;
                    break;
                }
                c.V1 = c.V1 & c.A2;
                // Returns 1 once an entry starts at or above the address, or starts below it and
                // start plus its second word exceeds it. With address 0x1000: start 0x800 plus
                // 0x1000 gives 0x1800, so 1; start 0x800 plus 0x400 gives 0xC00, so the walk moves
                // on.
                c.V0 = (c.V1 < c.A0) ? 1u : 0;
                if (c.V0 == 0) {
                    c.V0 = 1;
                    return;
                }
                c.V0 = 1;
                c.V0 = a.ReadU32(c.A1 + 4);
                c.V0 = c.V1 + c.V0;
                c.V0 = (c.A0 < c.V0) ? 1u : 0;
                if (c.V0 != 0) {
                    c.V0 = 1;
                    return;
                }
                c.V0 = 1;
            }
            c.A1 = c.A1 + 8;
        }
        c.V0 = 0;
    }
    
    /// <summary>
    /// Reads four signed halfwords from c.A0, passes the 32-bit sum of their squares to
    /// func_8009B1AC, clamps its result r to 4096 ± (c.A2 &amp; 0xFFFF), and writes each value
    /// times 0x01000000 / clamped r, shifted right 12, to the four halfwords at c.A1. With
    /// tolerance 0, r is forced to 4096, the factor is 4096 and values come out unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BC7C0(ZalriVel.Runtime.Context.CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)(m);
        c.SP = c.SP - 32;
        a.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        a.WriteU32(c.SP + 28, c.RA);
        a.WriteU32(c.SP + 24, c.S2);
        a.WriteU32(c.SP + 16, c.S0);
        c.V0 = (uint)(short)a.ReadU16(c.S1 + 0);
        long q = (long)((int)c.V0)*((int)c.V0);
        c.LO = (uint)q;
        c.HI = (uint)(q >> 32);
        c.S2 = c.A1;
        c.A1 = c.LO;
        c.V0 = (uint)(short)a.ReadU16(c.S1 + 2);
        long s = (long)((int)c.V0)*((int)c.V0);
        c.LO = (uint)s;
        c.HI = (uint)(s >> 32);
        c.A0 = c.LO;
        c.V0 = (uint)(short)a.ReadU16(c.S1 + 4);
        long t = (long)((int)c.V0)*((int)c.V0);
        c.LO = (uint)t;
        c.HI = (uint)(t >> 32);
        c.V1 = c.LO;
        c.V0 = (uint)(short)a.ReadU16(c.S1 + 6);
        long u = (long)((int)c.V0)*((int)c.V0);
        c.LO = (uint)u;
        c.HI = (uint)(u >> 32);
        c.S0 = c.A2;
        c.A0 = c.A1 + c.A0;
        c.A0 = c.A0 + c.V1;
        c.T0 = c.LO;
        c.A0 = c.A0 + c.T0;
        c.RA = 0x800BC830;
        func_8009B1AC(c, m);
        c.V1 = c.V0;
        c.S0 = c.S0 & 65535;
        c.V0 = 4096;
        c.A0 = c.V0 - c.S0;
        c.S0 = c.S0 + c.V0;
        // Signed clamp: the lower bound 4096 - t gives way to r when r is larger, then 4096 + t
        // caps it. Example: r = 8192 and t = 4096 keep 8192, the factor is 16777216 / 8192 = 2048,
        // and a value of 100 becomes 100 * 2048 >> 12 = 50.
        c.V0 = ((int)(c.A0) < (int)(c.V1)) ? 1u : 0;
        if (c.V0 != 0) {
            c.A0 = c.V1;
        }
        c.V1 = c.A0;
        c.V0 = ((int)(c.S0) < (int)(c.A0)) ? 1u : 0;
        if (c.V0 == 0) {
            c.V0 = 0x01000000;
        } else {
            c.V0 = 0x01000000;
            c.V1 = c.S0;
        }
        if (c.V1 != 0) {
            if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) { c.LO = 0x80000000; c.HI = 0; } else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); }
        }
        c.V1 = c.LO;
        c.V0 = (uint)(short)a.ReadU16(c.S1 + 0);
        long v = (long)((int)c.V0)*((int)c.V1);
        c.LO = (uint)v;
        c.HI = (uint)(v >> 32);
        c.T0 = c.LO;
        // Only the low 32 bits of the product are kept before the arithmetic shift, and the low 16
        // bits of the result are stored.
        c.V0 = (uint)((int)(c.T0) >> 12);
        a.WriteU16(c.S2 + 0, (ushort)c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.S1 + 2);
        long w = (long)((int)c.V0)*((int)c.V1);
        c.LO = (uint)w;
        c.HI = (uint)(w >> 32);
        c.T0 = c.LO;
        c.V0 = (uint)((int)(c.T0) >> 12);
        a.WriteU16(c.S2 + 2, (ushort)c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.S1 + 4);
        long x = (long)((int)c.V0)*((int)c.V1);
        c.LO = (uint)x;
        c.HI = (uint)(x >> 32);
        c.T0 = c.LO;
        c.V0 = (uint)((int)(c.T0) >> 12);
        a.WriteU16(c.S2 + 4, (ushort)c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.S1 + 6);
        long y = (long)((int)c.V0)*((int)c.V1);
        c.LO = (uint)y;
        c.HI = (uint)(y >> 32);
        c.V1 = c.LO;
        c.V0 = (uint)((int)(c.V1) >> 12);
        a.WriteU16(c.S2 + 6, (ushort)c.V0);
        c.RA = a.ReadU32(c.SP + 28);
        c.S2 = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }
}
