/*
 * Registers a data block in one of 16 slots and lays out its sub-entries, returning the slot index
 * or -1 (uint.MaxValue). Unless func_800BE998 reports 1, it calls func_800BE970 with 1 and then
 * claims a slot. It validates the block header at A0, sums per-entry sizes, and asks the callback
 * address in A2 (passing A3 along) for a base value. Offsets derived from that base are written
 * back into the block. Slot status bytes at base (2148466688) + 28312 go 0 free, 1 claimed, 2
 * ready, and the halfword at base + 28332 counts claimed slots.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    // func_800BEE34
    public static void func_800BEE34(CpuContext c, IMemory m) {
        // The 1072-byte frame keeps a local array of 256 words for per-entry sizes at SP+16
        // through SP+1039, with the saved registers above it.
        c.SP = c.SP - 1072u;
        m.WriteU32(c.SP + 1052u, c.S3);
        // Arguments move into saved registers because the calls below overwrite A0-A3: S3 is the
        // block pointer, S0 the requested slot, S6 the callback address and S5 the extra argument.
        // S2 starts at 16, an out-of-range slot that signals no claim.
        c.S3 = c.A0;
        m.WriteU32(c.SP + 1040u, c.S0);
        c.S0 = c.A1;
        m.WriteU32(c.SP + 1064u, c.S6);
        c.S6 = c.A2;
        m.WriteU32(c.SP + 1060u, c.S5);
        c.S5 = c.A3;
        m.WriteU32(c.SP + 1048u, c.S2);
        c.S2 = 16u;
        m.WriteU32(c.SP + 1068u, c.RA);
        m.WriteU32(c.SP + 1056u, c.S4);
        m.WriteU32(c.SP + 1044u, c.S1);
        c.RA = 0x800BEE70u;
        func_800BE998(c, m);
        c.S1 = 1u;
        // When func_800BE998 returns 1, the function returns -1 at once without calling
        // func_800BE970.
        if (c.V0 == c.S1) {
            c.V0 = uint.MaxValue;
        } else {
            c.V0 = uint.MaxValue;
            c.A0 = 1u;
            c.RA = 0x800BEE84u;
            func_800BE970(c, m);
            c.V0 = c.S0 << 16;
            // The requested slot is read as a signed 16-bit value; 16 or more fails without
            // claiming anything.
            c.V1 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V1 < 16 ? 1 : 0);
            bool claimed = false;
            if (c.V0 == 0u) {
                c.V0 = uint.MaxValue;
            } else {
                c.V0 = uint.MaxValue;
                c.A1 = 0u;
                bool taken = false;
                // A request of -1 means any slot: the first zero status byte among the 16 is
                // taken. When all are nonzero, S2 stays 16 and the claim fails.
                if (c.V1 == c.V0) {
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V0 = 2148466688u;
                        c.V0 = c.V0 + c.A1;
                        c.V0 = m.ReadU8(c.V0 + 28312u);
                        taken = c.V0 == 0u;
                        c.V0 = 1u;
                        if (taken) {
                            break;
                        }
                        c.A1 = c.A1 + 1u;
                        c.V0 = (uint)((int)c.A1 < 16 ? 1 : 0);
                        if (c.V0 == 0u) {
                            break;
                        }
                        c.V0 = c.S2 << 16;
                    }
                    if (taken) {
                        c.At = 2148466688u;
                        c.At = c.At + c.A1;
                        // V0 is 1 here, so the chosen slot is marked claimed.
                        m.WriteU8(c.At + 28312u, (byte)c.V0);
                        c.V0 = 2148466688u;
                        c.V0 = m.ReadU16(c.V0 + 28332u);
                        c.S2 = c.A1;
                    }
                } else {
                    // An explicit slot is taken only if its status byte is zero; otherwise S2
                    // stays 16 and the call fails.
                    c.V0 = 2148466688u;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = m.ReadU8(c.V0 + 28312u);
                    taken = c.V0 == 0u;
                    if (taken) {
                        c.At = 2148466688u;
                        c.At = c.At + c.V1;
                        m.WriteU8(c.At + 28312u, (byte)c.S1);
                        c.V0 = 2148466688u;
                        c.V0 = m.ReadU16(c.V0 + 28332u);
                        c.S2 = c.S0;
                    }
                }
                if (taken) {
                    // The claimed-slot count goes up by one; FreeSlot takes it back down.
                    c.V0 = c.V0 + 1u;
                    c.At = 2148466688u;
                    m.WriteU16(c.At + 28332u, (ushort)c.V0);
                }
                c.V0 = c.S2 << 16;
                c.A2 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)((int)c.A2 < 16 ? 1 : 0);
                c.A3 = c.S3;
                claimed = c.V0 != 0u;
            }
            // On the unclaimed path, func_800BE970 is called with 0 and -1 is returned, with the
            // count untouched.
            if (!claimed) {
                c.A0 = 0u;
                c.RA = 0x800BEF44u;
                func_800BE970(c, m);
                c.V0 = uint.MaxValue;
            } else {
                c.V0 = c.A2 << 2;
                c.At = 2148466688u;
                c.At = c.At + c.V0;
                // Each per-slot word table uses 4 bytes per slot: base + 28068 holds the block
                // pointer, base + 28196 the entry table, base + 28132 the data after it, base +
                // 28400 the callback result and base + 28336 the total size.
                m.WriteU32(c.At + 28068u, c.A3);
                c.V1 = 5636096u;
                c.A0 = c.S3;
                c.A1 = m.ReadU32(c.A0);
                c.V1 = c.V1 | 16706u;
                c.V0 = c.A1 >> 8;
                c.A3 = c.A3 + 32u;
                // The header word's upper 24 bits must equal the fixed value 5636096 | 16706, or
                // the slot is released and -1 returned.
                if (c.V0 != c.V1) {
                    c.At = 2148466688u;
                    c.At = c.At + c.A2;
                    m.WriteU8(c.At + 28312u, (byte)0);
                    c.A0 = 0u;
                    FreeSlot();
                } else {
                    // The entry limit stored at base + 28480 is 128 only when the header's low
                    // byte is 112 and the word at block+4 is 5 or more; otherwise it is 64.
                    c.V1 = c.A1 & 255u;
                    c.V0 = 112u;
                    if (c.V1 != c.V0) {
                        c.V0 = 64u;
                    } else {
                        c.V0 = m.ReadU32(c.A0 + 4u);
                        c.V0 = (uint)((int)c.V0 < 5 ? 1 : 0);
                        if (c.V0 != 0u) {
                            c.V0 = 64u;
                        } else {
                            c.V0 = 128u;
                        }
                    }
                    c.At = 2148466688u;
                    m.WriteU16(c.At + 28480u, (ushort)c.V0);
                    c.V0 = m.ReadU16(c.A0 + 18u);
                    c.V1 = 2148466688u;
                    c.V1 = (uint)(int)(short)m.ReadU16(c.V1 + 28480u);
                    c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                    // A halfword count at block+18 above that limit fails the registration and
                    // releases the slot.
                    if (c.V0 != 0u) {
                        c.V0 = c.S2 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.At = 2148466688u;
                        c.At = c.At + c.V0;
                        m.WriteU8(c.At + 28312u, (byte)0);
                        c.A0 = 0u;
                        FreeSlot();
                    } else {
                        c.V0 = c.S2 << 16;
                        // Shifting slot << 16 >> 14 gives the sign-extended slot times 4, the
                        // word-table index.
                        c.V0 = (uint)((int)c.V0 >> 14);
                        c.At = 2148466688u;
                        c.At = c.At + c.V0;
                        m.WriteU32(c.At + 28196u, c.A3);
                        // The entry table starts at block+32 with 16-byte entries. A3 ends up just
                        // past limit × 16 bytes, so 128 entries end at block+2080.
                        c.S3 = c.A3;
                        c.V0 = c.V1 << 4;
                        c.A3 = c.S3 + c.V0;
                        c.A1 = 0u;
                        c.S0 = 0u;
                        if ((int)c.V1 > 0) {
                            c.A2 = c.V1;
                            c.V1 = c.S3;
                            // Each entry's word at +8 receives the number of earlier entries whose
                            // first byte is nonzero, so entries with first bytes 1, 0, 1 get 0, 1,
                            // 1.
                            while (true) {
                                Interrupts.Poll(c, m);
                                c.V0 = m.ReadU8(c.V1);
                                m.WriteU32(c.V1 + 8u, c.S0);
                                if (c.V0 != 0u) {
                                    c.S0 = c.S0 + 1u;
                                }
                                c.A1 = c.A1 + 1u;
                                c.V0 = (uint)((int)c.A1 < (int)c.A2 ? 1 : 0);
                                c.V1 = c.V1 + 16u;
                                if (c.V0 == 0u) {
                                    break;
                                }
                            }
                        }
                        c.S0 = 0u;
                        c.A1 = 0u;
                        c.V0 = c.S2 << 16;
                        c.V0 = (uint)((int)c.V0 >> 14);
                        c.A2 = c.SP + 16u;
                        c.At = 2148466688u;
                        c.At = c.At + c.V0;
                        m.WriteU32(c.At + 28132u, c.A3);
                        c.V0 = m.ReadU16(c.A0 + 18u);
                        c.S4 = m.ReadU8(c.A0 + 22u);
                        c.V0 = c.V0 << 9;
                        // The size table begins after a further (block+18 count × 512) bytes. It
                        // holds halfword units that become bytes by × 4 when block+4 is below 5
                        // and by × 8 otherwise.
                        c.A3 = c.A3 + c.V0;
                        c.T0 = c.S4 & 255u;
                        // Only indices 0 through the byte at block+22, inclusive, are sized and
                        // summed into S0. Higher local-array slots are not written here and are
                        // not read by the later loop either.
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.V0 = (uint)((int)c.T0 < (int)c.A1 ? 1 : 0);
                            if (c.V0 == 0u) {
                                c.V0 = m.ReadU32(c.A0 + 4u);
                                c.V1 = m.ReadU16(c.A3);
                                c.V0 = (uint)((int)c.V0 < 5 ? 1 : 0);
                                if (c.V0 != 0u) {
                                    c.V0 = c.V1 << 2;
                                } else {
                                    c.V0 = c.V1 << 3;
                                }
                                m.WriteU32(c.A2, c.V0);
                                c.V0 = m.ReadU32(c.A2);
                                c.S0 = c.S0 + c.V0;
                            }
                            c.A3 = c.A3 + 2u;
                            c.A1 = c.A1 + 1u;
                            c.V0 = (uint)((int)c.A1 < 256 ? 1 : 0);
                            c.A2 = c.A2 + 4u;
                            if (c.V0 == 0u) {
                                break;
                            }
                        }
                        c.A0 = c.S0;
                        c.V0 = c.S2 << 16;
                        c.S1 = (uint)((int)c.V0 >> 16);
                        c.A1 = c.S5;
                        c.A2 = c.S1;
                        c.RA = 0x800BF0D8u;
                        // The callback gets the total size in A0, the caller's fourth argument in
                        // A1 and the slot in A2. Its V0 is a base value, and a result of -1 skips
                        // the rest so that -1 is returned.
                        Dispatcher.Call(c, m, c.S6);
                        c.A0 = c.V0;
                        c.V0 = uint.MaxValue;
                        c.V1 = c.A0 + c.S0;
                        if (c.A0 != c.V0) {
                            c.V0 = 524288u;
                            // If base plus total exceeds 524288, the slot is released and -1
                            // returned; a sum exactly equal to 524288 is accepted.
                            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                            if (c.V0 != 0u) {
                                c.V0 = c.S1 << 2;
                                c.A0 = 0u;
                                c.At = 2148466688u;
                                c.At = c.At + c.S1;
                                m.WriteU8(c.At + 28312u, (byte)0);
                                FreeSlot();
                            } else {
                                c.V0 = c.S1 << 2;
                                c.At = 2148466688u;
                                c.At = c.At + c.V0;
                                m.WriteU32(c.At + 28400u, c.A0);
                                c.S0 = 0u;
                                c.V1 = c.S4 & 255u;
                                c.V0 = (uint)((int)c.V1 < 0 ? 1 : 0);
                                c.A1 = 0u;
                                if (c.V0 == 0u) {
                                    c.A3 = c.V1;
                                    c.A2 = c.SP + 16u;
                                    // Offsets are filled two per 16-byte entry: even indices write
                                    // the halfword at +12 and odd ones at +14. Each holds (base +
                                    // running size including this entry) >> 3. Example: base 4096
                                    // with sizes 64 and 128 gives 520 and 536 in entry 0.
                                    while (true) {
                                        Interrupts.Poll(c, m);
                                        c.V0 = m.ReadU32(c.A2);
                                        c.S0 = c.S0 + c.V0;
                                        c.V0 = c.A1 & 1u;
                                        c.V1 = c.A1 >> 31;
                                        c.V1 = c.A1 + c.V1;
                                        c.V1 = (uint)((int)c.V1 >> 1);
                                        c.V1 = c.V1 << 4;
                                        c.V1 = c.V1 + c.S3;
                                        if (c.V0 != 0u) {
                                            c.V0 = c.A0 + c.S0;
                                            c.V0 = c.V0 >> 3;
                                            m.WriteU16(c.V1 + 14u, (ushort)c.V0);
                                        } else {
                                            c.V0 = c.A0 + c.S0;
                                            c.V0 = c.V0 >> 3;
                                            m.WriteU16(c.V1 + 12u, (ushort)c.V0);
                                        }
                                        c.A1 = c.A1 + 1u;
                                        c.V0 = (uint)((int)c.A3 < (int)c.A1 ? 1 : 0);
                                        c.A2 = c.A2 + 4u;
                                        if (c.V0 != 0u) {
                                            break;
                                        }
                                    }
                                }
                                c.V0 = c.S2 << 16;
                                c.V0 = (uint)((int)c.V0 >> 16);
                                c.V1 = c.V0 << 2;
                                c.At = 2148466688u;
                                c.At = c.At + c.V1;
                                // The total size is recorded and the status byte set to 2, and V0
                                // is left holding the slot index as the return value.
                                m.WriteU32(c.At + 28336u, c.S0);
                                c.V1 = 2u;
                                c.At = 2148466688u;
                                c.At = c.At + c.V0;
                                m.WriteU8(c.At + 28312u, (byte)c.V1);
                            }
                        }
                    }
                }
            }
        }
        c.RA = m.ReadU32(c.SP + 1068u);
        c.S6 = m.ReadU32(c.SP + 1064u);
        c.S5 = m.ReadU32(c.SP + 1060u);
        c.S4 = m.ReadU32(c.SP + 1056u);
        c.S3 = m.ReadU32(c.SP + 1052u);
        c.S2 = m.ReadU32(c.SP + 1048u);
        c.S1 = m.ReadU32(c.SP + 1044u);
        c.S0 = m.ReadU32(c.SP + 1040u);
        c.SP = c.SP + 1072u;

        // Releases a claimed slot once the caller has zeroed its status byte: it calls
        // func_800BE970 with 0, decrements the count at base + 28332 and sets the result to -1.
        void FreeSlot() {
            c.RA = 0x800BF110u;
            func_800BE970(c, m);
            c.V1 = 2148466688u;
            c.V1 = m.ReadU16(c.V1 + 28332u);
            c.V1 = c.V1 - 1u;
            c.At = 2148466688u;
            m.WriteU16(c.At + 28332u, (ushort)c.V1);
            c.V0 = uint.MaxValue;
        }
    }
}
