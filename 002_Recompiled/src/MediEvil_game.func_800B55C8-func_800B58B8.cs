/*
 * Holds register-level routines that work on a CpuContext and PSMemory. Some fetch a base object
 * through a function pointer kept in memory, then either read per-index byte fields from it or
 * pass it on to other routines. Others fill in records, copy bytes, compute fixed-point ratios, or
 * forward to syscalls and a library callback. Routines that call others lower SP, save the
 * callee-saved registers and RA they overwrite, and restore them before returning; results come
 * back in V0. func_800B5648 through func_800B5678 finish the stack frame that func_800B55C8 opens,
 * so the two frame layouts must stay identical.
 */
using System;
using System.Numerics;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Sdk;
namespace Recompiled;

public static partial class MediEvil_game {

    /// <summary>
    /// Returns in V0 one byte from a table owned by the object that the pointer call yields. A1 is
    /// a record index and A2 picks byte 1 to 5 of that five-byte record. A negative index returns
    /// the record count stored at object offset 233 instead. An index at or past that count, or a
    /// selector outside 1..5, returns 0. For example, index 3 with selector 2 reads the byte at
    /// (word at object+4) + 15 + 1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800B55C8(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // The function pointer is read from memory on every call, so whatever is stored there
        // decides which routine supplies the base object; that routine's result comes back in V0.
        c.V0 = 2148466688;
        c.V0 = mem.ReadU32(c.V0 - 12112);
        c.SP = c.SP - 32;
        // A1 and A2 are moved into S0 and S1 because the call may overwrite the argument
        // registers; the old S0, S1 and RA are saved first so they can be restored at the end.
        mem.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A1;
        mem.WriteU32(c.SP + 20, c.S1);
        mem.WriteU32(c.SP + 24, c.RA);
        c.S1 = c.A2;
        c.RA = 2148226540;
        Dispatcher.Call(c, m, c.V0);
        if ((int)c.S0 >= 0) {
            c.V1 = c.V0;
            c.V0 = mem.ReadU8(c.V1 + 233);
            // The index is compared signed against the unsigned count byte, so a count of 0
            // rejects every non-negative index.
            c.V0 = (int)c.S0 < (int)c.V0 ? 1u : 0;
            if (c.V0 == 0) {
                c.V0 = c.S0 << 2;
                c.V0 = 0;
            }
            else {
                // The record offset is index*5, built as (index<<2)+index; index 3 gives 15, which
                // is added to the table pointer read from object+4.
                c.V0 = c.S0 << 2;
                c.V1 = mem.ReadU32(c.V1 + 4);
                c.V0 = c.V0 + c.S0;
                c.A2 = c.S1 - 1;
                c.V1 = c.V1 + c.V0;
                // Subtracting 1 and comparing unsigned covers both bounds in one test: selector 0
                // wraps to 0xFFFFFFFF and fails, and so does anything above 5.
                c.V0 = c.A2 < 5 ? 1u : 0;
                if (c.V0 == 0) {
                    c.V0 = c.A2 << 2;
                    c.V0 = 0;
                }
                else {
                    c.V0 = c.A2 << 2;
                    // The target is read from a five-entry word table indexed by selector-1. Each
                    // case value equals the entry address of one of func_800B5648..func_800B5678,
                    // which do the same load as the matching case, so the byte at record offset
                    // selector-1 is returned.
                    c.At = 2148270080;
                    c.At = c.At + c.V0;
                    c.V0 = mem.ReadU32(c.At + 30864);
                    switch (c.V0) {
                        case 2148226632:
                            c.V0 = mem.ReadU8(c.V1);
                            break;
                        case 2148226644:
                            c.V0 = mem.ReadU8(c.V1 + 1);
                            break;
                        case 2148226656:
                            c.V0 = mem.ReadU8(c.V1 + 2);
                            break;
                        case 2148226668:
                            c.V0 = mem.ReadU8(c.V1 + 3);
                            break;
                        case 2148226680:
                            c.V0 = mem.ReadU8(c.V1 + 4);
                            break;
                        // Any other table value is entered as code, and that target must set V0
                        // and unwind this 32-byte frame itself; that is why this path returns
                        // without restoring.
                        default:
                            Dispatcher.Call(c, m, c.V0);
                            return;
                    }
                }
            }
        }
        else {
            // For a negative index the count byte itself is returned, so callers can ask how many
            // records exist.
            c.V1 = c.V0;
            c.V0 = mem.ReadU8(c.V1 + 233);
        }
        // Restores the saved registers from the same slots; the five continuation routines below
        // repeat exactly this sequence.
        c.RA = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Continuation of func_800B55C8 for selector 1: loads record byte 0 through V1 and unwinds
    /// that routine's 32-byte frame, so it is only valid while that frame is live.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800B5648(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU8(c.V1);
        c.RA = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Same continuation for selector 2, reading record byte 1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800B5654(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU8(c.V1 + 1);
        c.RA = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Same continuation for selector 3, reading record byte 2.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800B5660(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU8(c.V1 + 2);
        c.RA = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Same continuation for selector 4, reading record byte 3.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800B566C(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU8(c.V1 + 3);
        c.RA = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Same continuation for selector 5, reading record byte 4.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800B5678(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU8(c.V1 + 4);
        c.RA = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Gets the base object through the same memory-held pointer as func_800B55C8, then calls
    /// func_800C1784 with the object in A0 and the caller's A1, which S0 keeps safe across the
    /// first call; whatever func_800C1784 leaves in V0 is returned.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800B569C(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = 2148466688;
        c.V0 = mem.ReadU32(c.V0 - 12112);
        c.SP = c.SP - 24;
        mem.WriteU32(c.SP + 16, c.S0);
        mem.WriteU32(c.SP + 20, c.RA);
        c.S0 = c.A1;
        c.RA = 2148226744;
        Dispatcher.Call(c, m, c.V0);
        c.A0 = c.V0;
        c.A1 = c.S0;
        c.RA = 2148226756;
        func_800C1784(c, m);
        c.RA = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Same pattern with two forwarded arguments: the object goes in A0, and the caller's A1 and
    /// A2, held in S0 and S1, go on to func_800C0ED8.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800B56D4(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = 2148466688;
        c.V0 = mem.ReadU32(c.V0 - 12112);
        c.SP = c.SP - 32;
        mem.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A1;
        mem.WriteU32(c.SP + 20, c.S1);
        mem.WriteU32(c.SP + 24, c.RA);
        c.S1 = c.A2;
        c.RA = 2148226808;
        Dispatcher.Call(c, m, c.V0);
        c.A0 = c.V0;
        c.A1 = c.S0;
        c.A2 = c.S1;
        c.RA = 2148226824;
        func_800C0ED8(c, m);
        c.RA = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Issues a syscall with 2 in A0; the other registers pass through unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800B5728(CpuContext c, IMemory m) {
        c.A0 = 2;
        Bios.Syscall(c, m);
    }

    /// <summary>
    /// Forwards to LibCd.CdReadCallback with the register state untouched, so arguments and result
    /// follow that library routine directly.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void CdReadCallback_game(CpuContext c, IMemory m) {
        LibCd.CdReadCallback(c, m);
    }

    /// <summary>
    /// Returns the word stored at this fixed address in V0; func_800B5768 uses it only as zero or
    /// nonzero.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800B574C(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = 2148466688;
        c.V0 = mem.ReadU32(c.V0 - 14092);
    }

    /// <summary>
    /// Fills in the record at A0 from A1, A2, A3 and a fifth argument taken from the caller's stack
    /// slot SP+16 (SP+56 after this 40-byte frame), then returns the record address in V0. A1 and
    /// A2 are each stored twice, at offsets 0/2 and 8/10. Offset 6 gets the fifth argument, offset
    /// 20 gets 10, byte 22 gets 1, and the other fields written here get 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800B5768(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP = c.SP - 40;
        mem.WriteU32(c.SP + 24, c.S2);
        c.S2 = mem.ReadU32(c.SP + 56);
        mem.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        mem.WriteU32(c.SP + 28, c.S3);
        c.S3 = c.A1;
        mem.WriteU32(c.SP + 32, c.S4);
        c.S4 = c.A2;
        mem.WriteU32(c.SP + 16, c.S0);
        mem.WriteU32(c.SP + 36, c.RA);
        c.S0 = c.A3;
        c.RA = 2148226972;
        // The flag from func_800B574C chooses the limit for byte 23: with the flag clear, byte 23
        // is 1 when the fifth argument is below 257; with it set, below 289. The compare is
        // signed, so 288 gives 0 with the flag clear and 1 with it set, and any negative value
        // gives 1.
        func_800B574C(c, m);
        c.V1 = 1;
        mem.WriteU16(c.S1, (ushort)c.S3);
        mem.WriteU16(c.S1 + 2, (ushort)c.S4);
        mem.WriteU16(c.S1 + 4, (ushort)c.S0);
        mem.WriteU16(c.S1 + 12, (ushort)0);
        mem.WriteU16(c.S1 + 14, (ushort)0);
        mem.WriteU16(c.S1 + 16, (ushort)0);
        mem.WriteU16(c.S1 + 18, (ushort)0);
        mem.WriteU8(c.S1 + 25, (byte)0);
        mem.WriteU8(c.S1 + 26, (byte)0);
        mem.WriteU8(c.S1 + 27, (byte)0);
        mem.WriteU8(c.S1 + 22, (byte)c.V1);
        if (c.V0 == 0) {
            mem.WriteU16(c.S1 + 6, (ushort)c.S2);
            c.V0 = (int)c.S2 < 257 ? 1u : 0;
        }
        else {
            mem.WriteU16(c.S1 + 6, (ushort)c.S2);
            c.V0 = (int)c.S2 < 289 ? 1u : 0;
        }
        mem.WriteU8(c.S1 + 23, (byte)c.V0);
        // V0 is set to the record address here, so the later stores through V0 and the return
        // value both use it.
        c.V0 = c.S1;
        c.V1 = 10;
        mem.WriteU16(c.V0 + 8, (ushort)c.S3);
        mem.WriteU16(c.V0 + 10, (ushort)c.S4);
        mem.WriteU16(c.V0 + 20, (ushort)c.V1);
        mem.WriteU8(c.V0 + 24, (byte)0);
        c.RA = mem.ReadU32(c.SP + 36);
        c.S4 = mem.ReadU32(c.SP + 32);
        c.S3 = mem.ReadU32(c.SP + 28);
        c.S2 = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
    }

    /// <summary>
    /// Leaf version of the record setup with no frame, so the fifth argument is read directly at
    /// SP+16. It writes A1, A2 and A3 at offsets 0, 2 and 4 and the fifth argument at 6, clears
    /// halfwords 8 to 14 and bytes 16 to 19, and returns A0 in V0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800B581C(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V1 = mem.ReadU32(c.SP + 16);
        c.V0 = c.A0;
        mem.WriteU16(c.V0, (ushort)c.A1);
        mem.WriteU16(c.V0 + 2, (ushort)c.A2);
        mem.WriteU16(c.V0 + 4, (ushort)c.A3);
        mem.WriteU16(c.V0 + 8, (ushort)0);
        mem.WriteU16(c.V0 + 10, (ushort)0);
        mem.WriteU16(c.V0 + 12, (ushort)0);
        mem.WriteU16(c.V0 + 14, (ushort)0);
        mem.WriteU8(c.V0 + 17, (byte)0);
        mem.WriteU8(c.V0 + 16, (byte)0);
        mem.WriteU8(c.V0 + 19, (byte)0);
        mem.WriteU8(c.V0 + 18, (byte)0);
        mem.WriteU16(c.V0 + 6, (ushort)c.V1);
    }

    /// <summary>
    /// Issues a syscall with 1 in A0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800B5858(CpuContext c, IMemory m) {
        c.A0 = 1;
        Bios.Syscall(c, m);
    }

    /// <summary>
    /// Transfers control to address 160 with 73 in T1; the argument registers reach that target
    /// unchanged, and its result becomes this routine's result.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800B5868(CpuContext c, IMemory m) {
        c.T2 = 160;
        c.T1 = 73;
        Dispatcher.Call(c, m, c.T2);
    }

    /// <summary>
    /// Copies A2 bytes from A1 to A0 one at a time in ascending order and returns the original
    /// destination in V0. A null destination returns 0 and copies nothing; a count of zero or less
    /// copies nothing and returns the destination. With count 3, bytes A1..A1+2 go to A0..A0+2.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800B5878(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        if (c.A0 == 0) {
            c.V0 = 0;
            return;
        }
        c.V0 = 0;
        if ((int)c.A2 <= 0) {
            c.V1 = c.A0;
        }
        else {
            c.V1 = c.A0;
            while (true) {
                // Interrupts are polled before each byte, so interrupt handling can run during a
                // long copy.
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU8(c.A1);
                c.A1 = c.A1 + 1;
                c.A2 = c.A2 - 1;
                mem.WriteU8(c.A0, (byte)c.V0);
                if ((int)c.A2 <= 0) {
                    break;
                }
                c.A0 = c.A0 + 1;
            }
            // The last increment leaves A0 one past the final byte written, matching where A1
            // ends.
            c.A0 = c.A0 + 1;
        }
        c.V0 = c.V1;
    }

    /// <summary>
    /// When the span A1-A0 is at least 100 (signed), computes two values and passes them to
    /// func_800C197C and func_800C1988; a smaller or negative span returns without calling either.
    /// The first value is ((-A0*A1)/span &lt;&lt; 8)/A2, clamped to -32768..32767, and the second
    /// is ((A1&lt;&lt;12)/span) &lt;&lt; 12. Example: A0=100, A1=1000, A2=2 gives span 900,
    /// -100000/900 = -111, and -28416/2 = -14208; also 4096000/900 = 4551, shifted to 18640896.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800B58B8(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP = c.SP - 24;
        c.A3 = c.A1 - c.A0;
        c.V0 = (int)c.A3 < 100 ? 1u : 0;
        mem.WriteU32(c.SP + 20, c.RA);
        if (c.V0 != 0) {
            mem.WriteU32(c.SP + 16, c.S0);
        }
        else {
            mem.WriteU32(c.SP + 16, c.S0);
            c.V0 = 0 - c.A0;
            // Only the low 32 bits of the product are kept, so a large A0*A1 wraps before the
            // division.
            System.Int64 result_1 = (System.Int64)(int)c.V0 * (System.Int64)(int)c.A1;
            c.LO = (System.UInt32)result_1;
            c.HI = (System.UInt32)(result_1 >> 32);
            c.V0 = c.LO;
            // Each divide block truncates toward zero and leaves the remainder in HI, and a zero
            // divisor or the -2^31 / -1 case goes to Bios.Break. The span is at least 100 here, so
            // the breaks on A3 cannot fire; only the divide by A2 can reach them.
            if (c.A3 != 0) {
                if (c.V0 == 2147483648 && c.A3 == 4294967295) {
                    c.LO = 2147483648;
                    c.HI = 0;
                }
                else {
                    c.LO = (uint)((int)c.V0 / (int)c.A3);
                    c.HI = (uint)((int)c.V0 % (int)c.A3);
                }
            }
            if (c.A3 == 0) {
                Bios.Break(c, m);
            }
            c.At = 4294967295;
            if (c.A3 != c.At) {
                c.At = 2147483648;
            }
            else {
                c.At = 2147483648;
                if (c.V0 == c.At) {
                    Bios.Break(c, m);
                }
            }
            c.V0 = c.LO;
            // A1 is scaled by 4096 before the divide, so this quotient is A1/span in 12-bit fixed
            // point.
            c.V1 = c.A1 << 12;
            if (c.A3 != 0) {
                if (c.V1 == 2147483648 && c.A3 == 4294967295) {
                    c.LO = 2147483648;
                    c.HI = 0;
                }
                else {
                    c.LO = (uint)((int)c.V1 / (int)c.A3);
                    c.HI = (uint)((int)c.V1 % (int)c.A3);
                }
            }
            if (c.A3 == 0) {
                Bios.Break(c, m);
            }
            c.At = 4294967295;
            if (c.A3 != c.At) {
                c.At = 2147483648;
            }
            else {
                c.At = 2147483648;
                if (c.V1 == c.At) {
                    Bios.Break(c, m);
                }
            }
            c.V1 = c.LO;
            // The first quotient is scaled by 256 before it is divided by A2.
            c.V0 = c.V0 << 8;
            if (c.A2 != 0) {
                if (c.V0 == 2147483648 && c.A2 == 4294967295) {
                    c.LO = 2147483648;
                    c.HI = 0;
                }
                else {
                    c.LO = (uint)((int)c.V0 / (int)c.A2);
                    c.HI = (uint)((int)c.V0 % (int)c.A2);
                }
            }
            if (c.A2 == 0) {
                Bios.Break(c, m);
            }
            c.At = 4294967295;
            if (c.A2 != c.At) {
                c.At = 2147483648;
            }
            else {
                c.At = 2147483648;
                if (c.V0 == c.At) {
                    Bios.Break(c, m);
                }
            }
            c.A0 = c.LO;
            // Clamps to the signed 16-bit range: anything below -32768 becomes 0xFFFF8000
            // (-32768), and anything above 32767 becomes 32767.
            c.V0 = (int)c.A0 < unchecked((int)0xFFFF8000) ? 1u : 0;
            if (c.V0 == 0) {
                // S0 holds the second value across the first call, because A0 is overwritten to
                // pass the clamped value.
                c.S0 = c.V1 << 12;
            }
            else {
                c.S0 = c.V1 << 12;
                c.A0 = 4294934528;
            }
            c.V0 = 32767;
            c.V0 = (int)c.V0 < (int)c.A0 ? 1u : 0;
            if (c.V0 != 0) {
                c.A0 = 32767;
            }
            // func_800C197C is called first with the clamped value, then func_800C1988 with the
            // scaled quotient taken from S0.
            c.RA = 2148227492;
            func_800C197C(c, m);
            c.A0 = c.S0;
            c.RA = 2148227500;
            func_800C1988(c, m);
        }
        // Both branches end here; each one saved S0 to the stack, so restoring it is valid on
        // either path.
        c.RA = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
}
