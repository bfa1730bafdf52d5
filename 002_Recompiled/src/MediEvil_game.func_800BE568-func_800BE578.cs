/*
 * Copies fields from a record addressed by A0 into a block of halfwords reached through a pointer
 * stored at a fixed address; the three methods share one body and differ only in the constant
 * first loaded into A1. Each call always writes the record's halfword at offset 4, clamped to
 * 0..127 and ORed with that constant, to block offset 384. T2 and the flag bits in T1 then choose
 * which further updates run: a tagged or raw copy of the halfword at offset 6 to block offset 386,
 * four plain halfword copies, and four single-bit updates of the halfword at block offset 426.
 * When T2 is nonzero every update runs without looking at T1, unless the table lookup ends in the
 * Dispatcher.Call branch. Results stay in the CpuContext registers, so callers can see A1, A2, A3,
 * T0, V0, V1 and At changed.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
    /// <summary>
    /// Tags the first block write with 40960. With a halfword of 200 at A0+4 the clamp gives 127,
    /// so 40960 | 127 = 41087 is stored at block offset 384.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public static void func_800BE568(ZalriVel.Runtime.Context.CpuContext c, IMemory m) {
        // The cast requires the IMemory passed in to be a PSMemory; a non-null IMemory of any
        // other type throws InvalidCastException here, before anything is written.
        var memory = (PSMemory)m;
        // A1 holds the tag ORed into the offset-384 halfword. Because it is set to a nonzero
        // constant, the else branch below, which does the clamping, is the one that runs; any A1
        // passed in by the caller is ignored.
        c.A1 = 40960;
        if (c.A1 == 0) {
            c.V0 = c.A2 & 32767;
        } else {
            c.V0 = c.A2 & 32767;
            // The signed read keeps negative halfwords negative, so the comparisons below see a
            // stored 65535 as -1 rather than as a large positive value.
            c.A3 = (uint)(short)memory.ReadU16(c.A0 + 4);
            // The unsigned copy of the same halfword is what gets stored when it is already in
            // range; for 0..127 the signed and unsigned reads agree.
            c.V1 = memory.ReadU16(c.A0 + 4);
            // Clamp: values of 128 or more become 127, negatives become 0, and 0..127 pass through
            // unchanged; for example 300 gives 127, -4 gives 0 and 90 gives 90.
            c.V0 = (uint)(((int)(c.A3)) < 128 ? 1 : 0);
            if (c.V0 == 0) {
                c.A2 = 127;
            } else {
                c.A2 = 127;
                if (((int)(c.A3)) < 0) {
                    c.A2 = 0;
                }
                else {
                    c.A2 = 0;
                    c.A2 = c.V1;
                }
            }
            // Masking to the low 15 bits cannot change a value already clamped to 0..127.
            c.V0 = c.A2 & 32767;
        }
        // Loads the block pointer from a fixed address. Every later store goes through this
        // pointer, and it is reloaded before each store instead of being kept in a register across
        // blocks.
        c.V1 = 2148466688;
        c.V1 = memory.ReadU32(c.V1 - 13884);
        c.V0 = c.V0 | c.A1;
        // The offset-384 write happens on every call that gets this far, before T1 or T2 are
        // examined.
        memory.WriteU16((c.V1 + 384), (ushort)c.V0);
        // Gate for the offset-386 write: with T2 nonzero the table lookup at A0+10 runs. With T2
        // zero, T1 bit 2 clear skips straight to L9, bit 2 set with bit 8 clear takes the untagged
        // copy at L7, and both bits set take the table lookup.
        if (c.T2 != 0) {
            c.V0 = c.T1 & 2;
        } else {
            c.V0 = c.T1 & 2;
            if (c.V0 == 0) {
                c.V0 = c.T1 & 8;
                // V0 holds T1 & 8 on this path, but L9 overwrites V0 before using it.
                goto L9;
            } else {
                c.V0 = c.T1 & 8;
                if (c.V0 == 0) {
                    goto L7;
                }
            }
        }
        // Sign extension turns a negative halfword into a very large unsigned value, so the
        // unsigned test against 8 rejects it along with 8 and above. For example -1 and 9 both
        // reach L7, while 3 goes to the table.
        c.V1 = (uint)(short)memory.ReadU16(c.A0 + 10);
        c.V0 = (uint)(c.V1 < 8 ? 1 : 0);
        if (c.V0 == 0) {
            // Out-of-range indexes still compute V0 but then fall through into L7, which gives the
            // untagged copy.
            c.V0 = c.V1 << 2;
        } else {
            c.V0 = c.V1 << 2;
            // The index scaled by 4 selects one 32-bit entry from an eight-word table at a fixed
            // base; index 3 reads the word 12 bytes past the first entry.
            c.At = 2148270080;
            c.At = c.At + c.V0;
            c.V0 = memory.ReadU32(c.At + 31184);
            // Seven recognised entries pick a tag from 32768 to 57344 in steps of 4096 and go to
            // L8 for a clamped copy. The eighth recognised entry picks tag 0 and goes to L7 for
            // the untagged copy.
            switch (c.V0) {
                case 2148263448:
                    c.A1 = 32768;
                    goto L8;
                case 2148263456:
                    c.A1 = 36864;
                    goto L8;
                case 2148263464:
                    c.A1 = 40960;
                    goto L8;
                case 2148263472:
                    c.A1 = 45056;
                    goto L8;
                case 2148263480:
                    c.A1 = 49152;
                    goto L8;
                case 2148263488:
                    c.A1 = 53248;
                    goto L8;
                case 2148263496:
                    c.A1 = 57344;
                    goto L8;
                case 2148263504:
                    c.A1 = 0;
                    goto L7;
                default:
                    // Any other entry is handed to Dispatcher.Call with the context, the memory
                    // and the entry word itself. This method returns right after, so none of the
                    // offset-386, copy or bit updates happen on that path.
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }
// Untagged path: the raw halfword at A0+6 goes into T0 and A1 is zeroed, so L8 stores only its low
// 15 bits; for example 65535 is stored as 32767.
L7:
        c.T0 = memory.ReadU16(c.A0 + 6);
        // Zeroing A1 matters when arriving by the T1 bit-8 jump, because A1 still holds the entry
        // tag from the start and would otherwise tag the offset-386 value.
        c.A1 = 0;
L8:
        if (c.A1 == 0) {
            c.V0 = c.T0 & 32767;
        } else {
            c.V0 = c.T0 & 32767;
            // The tagged path repeats the offset-4 clamp on the halfword at A0+6 and leaves the
            // clamped value in T0, overwriting the T0 the caller passed in.
            c.A2 = (uint)(short)memory.ReadU16(c.A0 + 6);
            c.V1 = memory.ReadU16(c.A0 + 6);
            c.V0 = (uint)(((int)(c.A2)) < 128 ? 1 : 0);
            if (c.V0 == 0) {
                c.T0 = 127;
            } else {
                c.T0 = 127;
                if (((int)(c.A2)) < 0) {
                    c.T0 = 0;
                }
                else {
                    c.T0 = 0;
                    c.T0 = c.V1;
                }
            }
            c.V0 = c.T0 & 32767;
        }
        c.V1 = 2148466688;
        c.V1 = memory.ReadU32(c.V1 - 13884);
        c.V0 = c.V0 | c.A1;
        // Reached only on the paths that pass through L7 or L8; skipping via T1 bit 2 leaves the
        // halfword at block offset 386 untouched.
        memory.WriteU16((c.V1 + 386), (ushort)c.V0);
L9:
        if (c.T2 != 0) {
            c.V0 = c.T1 & 64;
        } else {
            c.V0 = c.T1 & 64;
            if (c.V0 == 0) {
                goto L10;
            }
        }
        c.V1 = 2148466688;
        c.V1 = memory.ReadU32(c.V1 - 13884);
        // No clamping or masking here; all 16 bits are copied.
        c.V0 = memory.ReadU16(c.A0 + 16);
        memory.WriteU16((c.V1 + 432), (ushort)c.V0);
L10:
        if (c.T2 != 0) {
            c.V0 = c.T1 & 128;
        } else {
            c.V0 = c.T1 & 128;
            if (c.V0 == 0) {
                goto L11;
            }
        }
        c.V1 = 2148466688;
        c.V1 = memory.ReadU32(c.V1 - 13884);
        c.V0 = memory.ReadU16(c.A0 + 18);
        memory.WriteU16((c.V1 + 434), (ushort)c.V0);
L11:
        if (c.T2 != 0) {
            c.V0 = c.T1 & 1024;
        } else {
            c.V0 = c.T1 & 1024;
            if (c.V0 == 0) {
                goto L12;
            }
        }
        c.V1 = 2148466688;
        c.V1 = memory.ReadU32(c.V1 - 13884);
        c.V0 = memory.ReadU16(c.A0 + 28);
        memory.WriteU16((c.V1 + 436), (ushort)c.V0);
L12:
        if (c.T2 != 0) {
            c.V0 = c.T1 & 2048;
        } else {
            c.V0 = c.T1 & 2048;
            if (c.V0 == 0) {
                goto L13;
            }
        }
        c.V1 = 2148466688;
        c.V1 = memory.ReadU32(c.V1 - 13884);
        c.V0 = memory.ReadU16(c.A0 + 30);
        memory.WriteU16((c.V1 + 438), (ushort)c.V0);
L13:
        if (c.T2 != 0) {
            c.V0 = c.T1 & 256;
        } else {
            c.V0 = c.T1 & 256;
            if (c.V0 == 0) {
                goto L14;
            }
        }
        // Any nonzero word counts as true, so 5 sets the bit just as 1 does.
        c.V0 = memory.ReadU32(c.A0 + 20);
        if (c.V0 == 0) {
            c.V1 = 2148466688;
            c.V1 = memory.ReadU32(c.V1 - 13884);
            c.V0 = memory.ReadU16(c.V1 + 426);
            // Read-modify-write: ANDing with 65531 clears only the 4 bit, so a stored 15 becomes
            // 11 and every other bit of the halfword is kept.
            c.V0 = c.V0 & 65531;
        } else {
            c.V1 = 2148466688;
            c.V1 = memory.ReadU32(c.V1 - 13884);
            c.V0 = memory.ReadU16(c.V1 + 426);
            // ORing sets the 4 bit; if it is already set, the halfword is rewritten unchanged.
            c.V0 = c.V0 | 4;
        }
        // The store sits after the if/else, so either branch writes back through the pointer that
        // branch loaded.
        memory.WriteU16((c.V1 + 426), (ushort)c.V0);
L14:
        if (c.T2 != 0) {
            c.V0 = c.T1 & 512;
        } else {
            c.V0 = c.T1 & 512;
            if (c.V0 == 0) {
                goto L15;
            }
        }
        c.V0 = memory.ReadU32(c.A0 + 24);
        if (c.V0 == 0) {
            c.V1 = 2148466688;
            c.V1 = memory.ReadU32(c.V1 - 13884);
            c.V0 = memory.ReadU16(c.V1 + 426);
            // Same pattern for the 1 bit: 65534 clears it, so 7 becomes 6.
            c.V0 = c.V0 & 65534;
        } else {
            c.V1 = 2148466688;
            c.V1 = memory.ReadU32(c.V1 - 13884);
            c.V0 = memory.ReadU16(c.V1 + 426);
            c.V0 = c.V0 | 1;
        }
        memory.WriteU16((c.V1 + 426), (ushort)c.V0);
L15:
        if (c.T2 != 0) {
            c.V0 = c.T1 & 4096;
        } else {
            c.V0 = c.T1 & 4096;
            if (c.V0 == 0) {
                goto L16;
            }
        }
        c.V0 = memory.ReadU32(c.A0 + 32);
        if (c.V0 == 0) {
            c.V1 = 2148466688;
            c.V1 = memory.ReadU32(c.V1 - 13884);
            c.V0 = memory.ReadU16(c.V1 + 426);
            // Same pattern for the 8 bit: 65527 clears it, so 15 becomes 7.
            c.V0 = c.V0 & 65527;
        } else {
            c.V1 = 2148466688;
            c.V1 = memory.ReadU32(c.V1 - 13884);
            c.V0 = memory.ReadU16(c.V1 + 426);
            c.V0 = c.V0 | 8;
        }
        memory.WriteU16((c.V1 + 426), (ushort)c.V0);
L16:
        if (c.T2 != 0) {
            c.V0 = c.T1 & 8192;
        } else {
            c.V0 = c.T1 & 8192;
            if (c.V0 == 0) {
                goto L17;
            }
        }
        c.V0 = memory.ReadU32(c.A0 + 36);
        if (c.V0 == 0) {
            c.V1 = 2148466688;
            c.V1 = memory.ReadU32(c.V1 - 13884);
            c.V0 = memory.ReadU16(c.V1 + 426);
            // Same pattern for the 2 bit: 65533 clears it, so 3 becomes 1.
            c.V0 = c.V0 & 65533;
        } else {
            c.V1 = 2148466688;
            c.V1 = memory.ReadU32(c.V1 - 13884);
            c.V0 = memory.ReadU16(c.V1 + 426);
            c.V0 = c.V0 | 2;
        }
        memory.WriteU16((c.V1 + 426), (ushort)c.V0);
// On return V0 holds the halfword last stored at offset 426, or 0 when T2 and T1 & 8192 are both
// zero and the last block is skipped.
L17:
        ;
    }

    /// <summary>
    /// Same sequence as func_800BE568 with tag 45056 for the offset-384 write. A halfword of -20 at
    /// A0+4 clamps to 0, so exactly 45056 is stored.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public static void func_800BE570(ZalriVel.Runtime.Context.CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        // Only this constant differs from the other two methods. It equals the tag the switch
        // below assigns for its fourth recognised entry, but that later assignment affects only
        // the offset-386 write.
        c.A1 = 45056;
        if (c.A1 == 0) {
            c.V0 = c.A2 & 32767;
        } else {
            c.V0 = c.A2 & 32767;
            c.A3 = (uint)(short)memory.ReadU16(c.A0 + 4);
            c.V1 = memory.ReadU16(c.A0 + 4);
            c.V0 = (uint)(((int)(c.A3)) < 128 ? 1 : 0);
            if (c.V0 == 0) {
                c.A2 = 127;
            } else {
                c.A2 = 127;
                if (((int)(c.A3)) < 0) {
                    c.A2 = 0;
                }
                else {
                    c.A2 = 0;
                    c.A2 = c.V1;
                }
            }
            c.V0 = c.A2 & 32767;
        }
        c.V1 = 2148466688;
        c.V1 = memory.ReadU32(c.V1 - 13884);
        c.V0 = c.V0 | c.A1;
        memory.WriteU16((c.V1 + 384), (ushort)c.V0);
        // With T2 zero: T1 = 10 (bits 2 and 8 set) runs the table path, T1 = 2 runs only the
        // untagged copy at L7, and T1 = 8 skips the offset-386 write entirely.
        if (c.T2 != 0) {
            c.V0 = c.T1 & 2;
        } else {
            c.V0 = c.T1 & 2;
            if (c.V0 == 0) {
                c.V0 = c.T1 & 8;
                goto L9;
            } else {
                c.V0 = c.T1 & 8;
                if (c.V0 == 0) {
                    goto L7;
                }
            }
        }
        c.V1 = (uint)(short)memory.ReadU16(c.A0 + 10);
        c.V0 = (uint)(c.V1 < 8 ? 1 : 0);
        if (c.V0 == 0) {
            c.V0 = c.V1 << 2;
        } else {
            c.V0 = c.V1 << 2;
            c.At = 2148270080;
            c.At = c.At + c.V0;
            c.V0 = memory.ReadU32(c.At + 31184);
            switch (c.V0) {
                case 2148263448:
                    c.A1 = 32768;
                    goto L8;
                case 2148263456:
                    c.A1 = 36864;
                    goto L8;
                case 2148263464:
                    c.A1 = 40960;
                    goto L8;
                case 2148263472:
                    c.A1 = 45056;
                    goto L8;
                case 2148263480:
                    c.A1 = 49152;
                    goto L8;
                case 2148263488:
                    c.A1 = 53248;
                    goto L8;
                case 2148263496:
                    c.A1 = 57344;
                    goto L8;
                case 2148263504:
                    c.A1 = 0;
                    goto L7;
                default:
                    // Returning here also skips the offset-426 bit updates, even when T2 is
                    // nonzero.
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }
L7:
        c.T0 = memory.ReadU16(c.A0 + 6);
        // A1 must be cleared here because the jump from the T1 test above still carries 45056,
        // which would otherwise tag the offset-386 value.
        c.A1 = 0;
L8:
        if (c.A1 == 0) {
            c.V0 = c.T0 & 32767;
        } else {
            c.V0 = c.T0 & 32767;
            c.A2 = (uint)(short)memory.ReadU16(c.A0 + 6);
            c.V1 = memory.ReadU16(c.A0 + 6);
            c.V0 = (uint)(((int)(c.A2)) < 128 ? 1 : 0);
            if (c.V0 == 0) {
                c.T0 = 127;
            } else {
                c.T0 = 127;
                if (((int)(c.A2)) < 0) {
                    c.T0 = 0;
                }
                else {
                    c.T0 = 0;
                    c.T0 = c.V1;
                }
            }
            c.V0 = c.T0 & 32767;
        }
        c.V1 = 2148466688;
        c.V1 = memory.ReadU32(c.V1 - 13884);
        c.V0 = c.V0 | c.A1;
        memory.WriteU16((c.V1 + 386), (ushort)c.V0);
L9:
        if (c.T2 != 0) {
            c.V0 = c.T1 & 64;
        } else {
            c.V0 = c.T1 & 64;
            if (c.V0 == 0) {
                goto L10;
            }
        }
        c.V1 = 2148466688;
        c.V1 = memory.ReadU32(c.V1 - 13884);
        c.V0 = memory.ReadU16(c.A0 + 16);
        // With T2 nonzero this copy runs regardless of T1; for example T2 = 1 with T1 = 0 still
        // copies all four halfwords.
        memory.WriteU16((c.V1 + 432), (ushort)c.V0);
L10:
        if (c.T2 != 0) {
            c.V0 = c.T1 & 128;
        } else {
            c.V0 = c.T1 & 128;
            if (c.V0 == 0) {
                goto L11;
            }
        }
        c.V1 = 2148466688;
        c.V1 = memory.ReadU32(c.V1 - 13884);
        c.V0 = memory.ReadU16(c.A0 + 18);
        memory.WriteU16((c.V1 + 434), (ushort)c.V0);
L11:
        if (c.T2 != 0) {
            c.V0 = c.T1 & 1024;
        } else {
            c.V0 = c.T1 & 1024;
            if (c.V0 == 0) {
                goto L12;
            }
        }
        c.V1 = 2148466688;
        c.V1 = memory.ReadU32(c.V1 - 13884);
        c.V0 = memory.ReadU16(c.A0 + 28);
        memory.WriteU16((c.V1 + 436), (ushort)c.V0);
L12:
        if (c.T2 != 0) {
            c.V0 = c.T1 & 2048;
        } else {
            c.V0 = c.T1 & 2048;
            if (c.V0 == 0) {
                goto L13;
            }
        }
        c.V1 = 2148466688;
        c.V1 = memory.ReadU32(c.V1 - 13884);
        c.V0 = memory.ReadU16(c.A0 + 30);
        memory.WriteU16((c.V1 + 438), (ushort)c.V0);
L13:
        if (c.T2 != 0) {
            c.V0 = c.T1 & 256;
        } else {
            c.V0 = c.T1 & 256;
            if (c.V0 == 0) {
                goto L14;
            }
        }
        // Example: starting from 0 at block offset 426, with nonzero words at A0+20 and A0+24 and
        // masks 256 and 512 set in T1, these two blocks leave the halfword at 4 | 1 = 5.
        c.V0 = memory.ReadU32(c.A0 + 20);
        if (c.V0 == 0) {
            c.V1 = 2148466688;
            c.V1 = memory.ReadU32(c.V1 - 13884);
            c.V0 = memory.ReadU16(c.V1 + 426);
            c.V0 = c.V0 & 65531;
        } else {
            c.V1 = 2148466688;
            c.V1 = memory.ReadU32(c.V1 - 13884);
            c.V0 = memory.ReadU16(c.V1 + 426);
            c.V0 = c.V0 | 4;
        }
        memory.WriteU16((c.V1 + 426), (ushort)c.V0);
L14:
        if (c.T2 != 0) {
            c.V0 = c.T1 & 512;
        } else {
            c.V0 = c.T1 & 512;
            if (c.V0 == 0) {
                goto L15;
            }
        }
        c.V0 = memory.ReadU32(c.A0 + 24);
        if (c.V0 == 0) {
            c.V1 = 2148466688;
            c.V1 = memory.ReadU32(c.V1 - 13884);
            c.V0 = memory.ReadU16(c.V1 + 426);
            c.V0 = c.V0 & 65534;
        } else {
            c.V1 = 2148466688;
            c.V1 = memory.ReadU32(c.V1 - 13884);
            c.V0 = memory.ReadU16(c.V1 + 426);
            c.V0 = c.V0 | 1;
        }
        memory.WriteU16((c.V1 + 426), (ushort)c.V0);
L15:
        if (c.T2 != 0) {
            c.V0 = c.T1 & 4096;
        } else {
            c.V0 = c.T1 & 4096;
            if (c.V0 == 0) {
                goto L16;
            }
        }
        c.V0 = memory.ReadU32(c.A0 + 32);
        if (c.V0 == 0) {
            c.V1 = 2148466688;
            c.V1 = memory.ReadU32(c.V1 - 13884);
            c.V0 = memory.ReadU16(c.V1 + 426);
            c.V0 = c.V0 & 65527;
        } else {
            c.V1 = 2148466688;
            c.V1 = memory.ReadU32(c.V1 - 13884);
            c.V0 = memory.ReadU16(c.V1 + 426);
            c.V0 = c.V0 | 8;
        }
        memory.WriteU16((c.V1 + 426), (ushort)c.V0);
L16:
        if (c.T2 != 0) {
            c.V0 = c.T1 & 8192;
        } else {
            c.V0 = c.T1 & 8192;
            if (c.V0 == 0) {
                goto L17;
            }
        }
        c.V0 = memory.ReadU32(c.A0 + 36);
        if (c.V0 == 0) {
            c.V1 = 2148466688;
            c.V1 = memory.ReadU32(c.V1 - 13884);
            c.V0 = memory.ReadU16(c.V1 + 426);
            c.V0 = c.V0 & 65533;
        } else {
            c.V1 = 2148466688;
            c.V1 = memory.ReadU32(c.V1 - 13884);
            c.V0 = memory.ReadU16(c.V1 + 426);
            c.V0 = c.V0 | 2;
        }
        memory.WriteU16((c.V1 + 426), (ushort)c.V0);
L17:
        ;
    }


    /// <summary>
    /// Same sequence with tag 49152. A halfword of 64 at A0+4 passes the clamp unchanged, and 49152
    /// | 64 = 49216 is stored at offset 384.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public static void func_800BE578(ZalriVel.Runtime.Context.CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        // Each of the three methods hard-codes its own tag here, so the value of A1 on entry has
        // no effect on the offset-384 write.
        c.A1 = 49152;
        if (c.A1 == 0) {
            c.V0 = c.A2 & 32767;
        } else {
            c.V0 = c.A2 & 32767;
            c.A3 = (uint)(short)memory.ReadU16(c.A0 + 4);
            c.V1 = memory.ReadU16(c.A0 + 4);
            c.V0 = (uint)(((int)(c.A3)) < 128 ? 1 : 0);
            if (c.V0 == 0) {
                c.A2 = 127;
            } else {
                c.A2 = 127;
                if (((int)(c.A3)) < 0) {
                    c.A2 = 0;
                }
                else {
                    c.A2 = 0;
                    c.A2 = c.V1;
                }
            }
            c.V0 = c.A2 & 32767;
        }
        c.V1 = 2148466688;
        c.V1 = memory.ReadU32(c.V1 - 13884);
        c.V0 = c.V0 | c.A1;
        memory.WriteU16((c.V1 + 384), (ushort)c.V0);
        if (c.T2 != 0) {
            c.V0 = c.T1 & 2;
        } else {
            c.V0 = c.T1 & 2;
            if (c.V0 == 0) {
                c.V0 = c.T1 & 8;
                goto L9;
            } else {
                c.V0 = c.T1 & 8;
                if (c.V0 == 0) {
                    goto L7;
                }
            }
        }
        c.V1 = (uint)(short)memory.ReadU16(c.A0 + 10);
        // Example for the lookup: index 0 reads the first table entry; if it equals 2148263448,
        // the tag is 32768 and the clamped offset-6 value is ORed into it.
        c.V0 = (uint)(c.V1 < 8 ? 1 : 0);
        if (c.V0 == 0) {
            c.V0 = c.V1 << 2;
        } else {
            c.V0 = c.V1 << 2;
            c.At = 2148270080;
            c.At = c.At + c.V0;
            c.V0 = memory.ReadU32(c.At + 31184);
            switch (c.V0) {
                case 2148263448:
                    c.A1 = 32768;
                    goto L8;
                case 2148263456:
                    c.A1 = 36864;
                    goto L8;
                case 2148263464:
                    c.A1 = 40960;
                    goto L8;
                case 2148263472:
                    c.A1 = 45056;
                    goto L8;
                case 2148263480:
                    c.A1 = 49152;
                    goto L8;
                case 2148263488:
                    c.A1 = 53248;
                    goto L8;
                case 2148263496:
                    c.A1 = 57344;
                    goto L8;
                case 2148263504:
                    c.A1 = 0;
                    goto L7;
                default:
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }
L7:
        c.T0 = memory.ReadU16(c.A0 + 6);
        c.A1 = 0;
L8:
        if (c.A1 == 0) {
            c.V0 = c.T0 & 32767;
        } else {
            c.V0 = c.T0 & 32767;
            // When reached from the switch with a nonzero tag, 127 at A0+6 stays 127 and 128 is
            // cut to 127.
            c.A2 = (uint)(short)memory.ReadU16(c.A0 + 6);
            c.V1 = memory.ReadU16(c.A0 + 6);
            c.V0 = (uint)(((int)(c.A2)) < 128 ? 1 : 0);
            if (c.V0 == 0) {
                c.T0 = 127;
            } else {
                c.T0 = 127;
                if (((int)(c.A2)) < 0) {
                    c.T0 = 0;
                }
                else {
                    c.T0 = 0;
                    c.T0 = c.V1;
                }
            }
            c.V0 = c.T0 & 32767;
        }
        c.V1 = 2148466688;
        c.V1 = memory.ReadU32(c.V1 - 13884);
        c.V0 = c.V0 | c.A1;
        memory.WriteU16((c.V1 + 386), (ushort)c.V0);
L9:
        if (c.T2 != 0) {
            c.V0 = c.T1 & 64;
        } else {
            c.V0 = c.T1 & 64;
            if (c.V0 == 0) {
                goto L10;
            }
        }
        c.V1 = 2148466688;
        c.V1 = memory.ReadU32(c.V1 - 13884);
        c.V0 = memory.ReadU16(c.A0 + 16);
        memory.WriteU16((c.V1 + 432), (ushort)c.V0);
L10:
        if (c.T2 != 0) {
            c.V0 = c.T1 & 128;
        } else {
            c.V0 = c.T1 & 128;
            if (c.V0 == 0) {
                goto L11;
            }
        }
        c.V1 = 2148466688;
        c.V1 = memory.ReadU32(c.V1 - 13884);
        c.V0 = memory.ReadU16(c.A0 + 18);
        memory.WriteU16((c.V1 + 434), (ushort)c.V0);
L11:
        if (c.T2 != 0) {
            c.V0 = c.T1 & 1024;
        } else {
            c.V0 = c.T1 & 1024;
            if (c.V0 == 0) {
                goto L12;
            }
        }
        c.V1 = 2148466688;
        c.V1 = memory.ReadU32(c.V1 - 13884);
        c.V0 = memory.ReadU16(c.A0 + 28);
        memory.WriteU16((c.V1 + 436), (ushort)c.V0);
L12:
        if (c.T2 != 0) {
            c.V0 = c.T1 & 2048;
        } else {
            c.V0 = c.T1 & 2048;
            if (c.V0 == 0) {
                goto L13;
            }
        }
        c.V1 = 2148466688;
        c.V1 = memory.ReadU32(c.V1 - 13884);
        c.V0 = memory.ReadU16(c.A0 + 30);
        memory.WriteU16((c.V1 + 438), (ushort)c.V0);
L13:
        if (c.T2 != 0) {
            c.V0 = c.T1 & 256;
        } else {
            c.V0 = c.T1 & 256;
            if (c.V0 == 0) {
                goto L14;
            }
        }
        // With T2 nonzero and zero words at A0+20, 24, 32 and 36, the four blocks clear bits 4, 1,
        // 8 and 2, so a halfword of 65535 at offset 426 becomes 65520.
        c.V0 = memory.ReadU32(c.A0 + 20);
        if (c.V0 == 0) {
            c.V1 = 2148466688;
            c.V1 = memory.ReadU32(c.V1 - 13884);
            c.V0 = memory.ReadU16(c.V1 + 426);
            c.V0 = c.V0 & 65531;
        } else {
            c.V1 = 2148466688;
            c.V1 = memory.ReadU32(c.V1 - 13884);
            c.V0 = memory.ReadU16(c.V1 + 426);
            c.V0 = c.V0 | 4;
        }
        memory.WriteU16((c.V1 + 426), (ushort)c.V0);
L14:
        if (c.T2 != 0) {
            c.V0 = c.T1 & 512;
        } else {
            c.V0 = c.T1 & 512;
            if (c.V0 == 0) {
                goto L15;
            }
        }
        c.V0 = memory.ReadU32(c.A0 + 24);
        if (c.V0 == 0) {
            c.V1 = 2148466688;
            c.V1 = memory.ReadU32(c.V1 - 13884);
            c.V0 = memory.ReadU16(c.V1 + 426);
            c.V0 = c.V0 & 65534;
        } else {
            c.V1 = 2148466688;
            c.V1 = memory.ReadU32(c.V1 - 13884);
            c.V0 = memory.ReadU16(c.V1 + 426);
            c.V0 = c.V0 | 1;
        }
        memory.WriteU16((c.V1 + 426), (ushort)c.V0);
L15:
        if (c.T2 != 0) {
            c.V0 = c.T1 & 4096;
        } else {
            c.V0 = c.T1 & 4096;
            if (c.V0 == 0) {
                goto L16;
            }
        }
        c.V0 = memory.ReadU32(c.A0 + 32);
        if (c.V0 == 0) {
            c.V1 = 2148466688;
            c.V1 = memory.ReadU32(c.V1 - 13884);
            c.V0 = memory.ReadU16(c.V1 + 426);
            c.V0 = c.V0 & 65527;
        } else {
            c.V1 = 2148466688;
            c.V1 = memory.ReadU32(c.V1 - 13884);
            c.V0 = memory.ReadU16(c.V1 + 426);
            c.V0 = c.V0 | 8;
        }
        memory.WriteU16((c.V1 + 426), (ushort)c.V0);
L16:
        if (c.T2 != 0) {
            c.V0 = c.T1 & 8192;
        } else {
            c.V0 = c.T1 & 8192;
            if (c.V0 == 0) {
                goto L17;
            }
        }
        c.V0 = memory.ReadU32(c.A0 + 36);
        if (c.V0 == 0) {
            c.V1 = 2148466688;
            c.V1 = memory.ReadU32(c.V1 - 13884);
            c.V0 = memory.ReadU16(c.V1 + 426);
            c.V0 = c.V0 & 65533;
        } else {
            c.V1 = 2148466688;
            c.V1 = memory.ReadU32(c.V1 - 13884);
            c.V0 = memory.ReadU16(c.V1 + 426);
            c.V0 = c.V0 | 2;
        }
        // This is the last memory write; the method returns nothing itself and leaves its results
        // only in memory and in the context registers.
        memory.WriteU16((c.V1 + 426), (ushort)c.V0);
L17:
        ;
    }
}
