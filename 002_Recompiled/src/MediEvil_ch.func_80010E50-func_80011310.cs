/*
 * Runs game logic for the current object, whose pointer is stored at offset 164 of a fixed base
 * address; its data block is the word at offset 144 of that object. Arguments travel in A0–A3,
 * with extra ones in the stack slots at SP+16 and SP+20, and results come back in V0. Methods that
 * open a stack frame save RA and the S registers they use into it and restore them before
 * returning. func_80010E50 steps through a table of 8-byte entries, func_800111EC walks a circular
 * object list and reacts to nearby matches, and the Boulder and Gargoyle methods set or clear the
 * data-block fields that their destroy methods test. func_80011224, func_80011260_ch,
 * func_80011298_ch and func_800112E8 resume that list walk inside its loop, and they depend on the
 * frame and S registers it set up.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using Dispatcher = ZalriVel.Runtime.Dispatch.Dispatcher;
using static Recompiled.MediEvil_game;
using Interrupts = ZalriVel.Runtime.Interrupts;

namespace Recompiled;

public static partial class MediEvil_ch {
    /// <summary>
    /// Steps a per-object script. The halfword at data+4 indexes 8-byte table entries, and each
    /// entry's first byte picks the action. Kinds 0 and 2 act once and advance the index. Kind 1
    /// either jumps to the index in its third byte or runs func_8003C74C and moves on inside the
    /// same call. Kinds 3 and above return with the index unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80010E50(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        bool advanceStep = false;
        c.V0 = 528482304u;
        c.V0 = memory.ReadU32(c.V0 + 164u);
        // Opens a 40-byte frame; RA and S0–S2 are saved because the calls below can overwrite
        // them.
        c.SP = c.SP - 40u;
        memory.WriteU32(c.SP + 36u, c.RA);
        memory.WriteU32(c.SP + 32u, c.S2);
        memory.WriteU32(c.SP + 28u, c.S1);
        memory.WriteU32(c.SP + 24u, c.S0);
        // S0 stays on the current object's data block for the whole method: +4 is the step index,
        // +6 a signed halfword, +8 to +11 bytes, and +52 and +56 words.
        c.S0 = memory.ReadU32(c.V0 + 144u);
        while (true) {
            Interrupts.Poll(c, memory);
            c.V0 = 2147549184u;
            c.V1 = memory.ReadU16(c.S0 + 4u);
            // Entry address = table base + index*8, so index 3 reads 24 bytes past S1. S1 keeps
            // the table base so the entry address can be rebuilt after calls.
            c.S1 = c.V0 + 20396u;
            c.V1 = c.V1 << 3;
            c.V1 = c.V1 + c.S1;
            c.A0 = memory.ReadU8(c.V1);
            c.V0 = 1u;
            // Kind 1 goes straight to the check below with V1 still holding the entry address.
            if (c.A0 == c.V0) {
                c.V0 = (int)c.A0 < 2 ? 1u : 0u;
            }
            else {
                c.V0 = (int)c.A0 < 2 ? 1u : 0u;
                if (c.V0 != 0u) {
                    // Kind 0. After func_80046D74(13, 1) the entry address is recomputed, because
                    // the call may have changed V1.
                    if (c.A0 == 0u) {
                        c.A0 = 13u;
                        c.A1 = 1u;
                        c.RA = 2147552968u;
                        MediEvil_game.func_80046D74(c, memory);
                        c.V1 = memory.ReadU16(c.S0 + 4u);
                        c.V1 = c.V1 << 3;
                        c.V1 = c.V1 + c.S1;
                        c.V0 = memory.ReadU32(c.V1 + 4u);
                        // Clears byte 9, points data+0 at the entry's word +4, and stores that
                        // target's first byte minus 2 in byte 10. A first byte of 5 gives 3, and 1
                        // wraps within the byte to 255.
                        memory.WriteU8(c.S0 + 9u, (byte)(0u & 0xFF));
                        memory.WriteU32(c.S0, c.V0);
                        c.V0 = memory.ReadU8(c.V0);
                        c.V0 = c.V0 - 2u;
                        memory.WriteU8(c.S0 + 10u, (byte)(c.V0 & 0xFF));
                        c.V0 = memory.ReadU8(c.V1 + 1u);
                        c.V0 = c.V0 & 1u;
                        // Bit 0 of the entry's second byte picks the branch. Set: byte 10 goes to
                        // byte 8 and flag bit 0 of byte 11 is set. Clear: byte 9 (just zeroed)
                        // goes to byte 8 and the bit is cleared.
                        if (c.V0 != 0u) {
                            c.V0 = memory.ReadU8(c.S0 + 11u);
                            c.V1 = memory.ReadU8(c.S0 + 10u);
                            c.V0 = c.V0 | 1u;
                            memory.WriteU8(c.S0 + 11u, (byte)(c.V0 & 0xFF));
                            c.V0 = (uint)(short)memory.ReadU16(c.S0 + 6u);
                            memory.WriteU8(c.S0 + 8u, (byte)(c.V1 & 0xFF));
                            c.V1 = memory.ReadU16(c.S0 + 6u);
                            // The +6 halfword is tested signed. Positive gives 8192 minus it (1000
                            // becomes 7192). Otherwise 4096 is added to its unsigned value and
                            // truncated on store (-1000 reads as 64536, becomes 68632, and is
                            // stored as 3096).
                            if ((int)c.V0 > 0) {
                                c.V0 = 8192u;
                                c.V0 = c.V0 - c.V1;
                            }
                            else {
                                c.V0 = 8192u;
                                c.V0 = c.V1 + 4096u;
                            }
                        }
                        else {
                            c.V0 = memory.ReadU8(c.S0 + 11u);
                            c.V1 = memory.ReadU8(c.S0 + 9u);
                            c.V0 = c.V0 & 254u;
                            memory.WriteU8(c.S0 + 11u, (byte)(c.V0 & 0xFF));
                            c.V0 = (uint)(short)memory.ReadU16(c.S0 + 6u);
                            memory.WriteU8(c.S0 + 8u, (byte)(c.V1 & 0xFF));
                            c.V1 = memory.ReadU16(c.S0 + 6u);
                            // Positive gives the value minus 4096 (5000 becomes 904). Otherwise
                            // the value is negated within 16 bits (-1000 becomes 1000).
                            if ((int)c.V0 > 0) {
                                c.V0 = c.V1 - 4096u;
                            }
                            else {
                                c.V0 = c.V1 - 4096u;
                                c.V0 = 0u - c.V1;
                            }
                        }
                        memory.WriteU16(c.S0 + 6u, (ushort)(c.V0 & 0xFFFF));
                        advanceStep = true;
                    }
                    else {
                        c.A0 = 13u;
                    }
                    break;
                }
                // Kind 2 calls func_8004847C with the current object and 2, then advances.
                c.V0 = 2u;
                if (c.A0 == c.V0) {
                    c.V0 = 528482304u;
                    c.A0 = memory.ReadU32(c.V0 + 164u);
                    c.A1 = 2u;
                    c.RA = 2147553432u;
                    MediEvil_game.func_8004847C(c, memory);
                    advanceStep = true;
                    break;
                }
                // Kinds 3 and above end the call without touching the index.
                c.V0 = 528482304u;
                break;
            }
            // Kind 1. The byte at +6 of the record at the object's +12 is compared with the kind
            // value 1. Only on a match is func_800A43B8 called, and only when its result has bit 0
            // clear does the entry jump.
            c.S1 = 528482304u;
            c.V0 = memory.ReadU32(c.S1 + 164u);
            c.V0 = memory.ReadU32(c.V0 + 12u);
            c.V0 = memory.ReadU8(c.V0 + 6u);
            if (c.V0 != c.A0) {
                c.S2 = c.V1;
            }
            else {
                c.S2 = c.V1;
                c.RA = 2147553176u;
                MediEvil_game.func_800A43B8(c, memory);
                c.V0 = c.V0 & 1u;
                if (c.V0 == 0u) {
                    // Jump setup matches kind 0. In addition, data+56 takes the word at +76 of the
                    // record at the object's +128.
                    c.A3 = 4294901760u;
                    c.V0 = memory.ReadU32(c.S2 + 4u);
                    memory.WriteU8(c.S0 + 9u, (byte)(0u & 0xFF));
                    memory.WriteU32(c.S0, c.V0);
                    c.V0 = memory.ReadU8(c.V0);
                    c.V0 = c.V0 - 2u;
                    memory.WriteU8(c.S0 + 10u, (byte)(c.V0 & 0xFF));
                    c.V0 = memory.ReadU32(c.S1 + 164u);
                    c.V0 = memory.ReadU32(c.V0 + 128u);
                    c.A0 = memory.ReadU8(c.S0 + 9u);
                    c.V1 = memory.ReadU32(c.V0 + 76u);
                    c.V0 = memory.ReadU8(c.S0 + 10u);
                    c.V0 = c.V0 < c.A0 ? 1u : 0u;
                    // If byte 10 is not below byte 9: +6 is zeroed, flag bit 0 is cleared and byte
                    // 8 takes byte 9. Otherwise: +6 becomes 4096, the bit is set and byte 8 takes
                    // byte 10.
                    if (c.V0 == 0u) {
                        memory.WriteU32(c.S0 + 56u, c.V1);
                        c.V0 = memory.ReadU8(c.S0 + 11u);
                        c.V1 = memory.ReadU8(c.S0 + 9u);
                        memory.WriteU16(c.S0 + 6u, (ushort)(0u & 0xFFFF));
                        c.V0 = c.V0 & 254u;
                    }
                    else {
                        memory.WriteU32(c.S0 + 56u, c.V1);
                        c.V0 = 4096u;
                        memory.WriteU16(c.S0 + 6u, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = memory.ReadU8(c.S0 + 11u);
                        c.V1 = memory.ReadU8(c.S0 + 10u);
                        c.V0 = c.V0 | 1u;
                    }
                    memory.WriteU8(c.S0 + 11u, (byte)(c.V0 & 0xFF));
                    memory.WriteU8(c.S0 + 8u, (byte)(c.V1 & 0xFF));
                    c.A0 = 14u;
                    c.A1 = 1u;
                    c.RA = 2147553316u;
                    MediEvil_game.func_80046D74(c, memory);
                    // The step index is replaced by the entry's third byte. advanceStep stays
                    // false, so the next call starts exactly at that entry.
                    c.V0 = memory.ReadU8(c.S2 + 2u);
                    memory.WriteU16(c.S0 + 4u, (ushort)(c.V0 & 0xFFFF));
                    break;
                }
            }
            // Reached by kind 1 entries that do not jump. A3 is -37000 as a signed word, and A2 =
            // ((v*31)*4 + v)*4 - 37000 = 500*v - 37000 for v at data+52; v = 100 gives 13000.
            c.A3 = 4294901760u;
            c.A3 = c.A3 | 28536u;
            c.A1 = 0u;
            c.V0 = 528482304u;
            c.A0 = memory.ReadU32(c.V0 + 164u);
            c.V1 = memory.ReadU32(c.S0 + 52u);
            c.V0 = 10u;
            // The fifth and sixth arguments, 10 and 1, go in the outgoing stack slots at SP+16 and
            // SP+20.
            memory.WriteU32(c.SP + 16u, c.V0);
            c.V0 = 1u;
            memory.WriteU32(c.SP + 20u, c.V0);
            c.A2 = c.V1 << 5;
            c.A2 = c.A2 - c.V1;
            c.A2 = c.A2 << 2;
            c.A2 = c.A2 + c.V1;
            c.A2 = c.A2 << 2;
            c.A2 = c.A2 + c.A3;
            c.A3 = c.A1;
            c.RA = 2147553400u;
            MediEvil_game.func_8003C74C(c, memory);
            // Moves to the next entry and loops, so a run of non-jumping kind 1 entries is handled
            // in one call.
            c.V0 = memory.ReadU16(c.S0 + 4u);
            c.V0 = c.V0 + 1u;
            memory.WriteU16(c.S0 + 4u, (ushort)(c.V0 & 0xFFFF));
        }
        // Kinds 0 and 2 advance the index here, after leaving the loop.
        if (advanceStep) {
            c.V0 = memory.ReadU16(c.S0 + 4u);
            c.V0 = c.V0 + 1u;
            memory.WriteU16(c.S0 + 4u, (ushort)(c.V0 & 0xFFFF));
        }
        c.RA = memory.ReadU32(c.SP + 36u);
        c.S2 = memory.ReadU32(c.SP + 32u);
        c.S1 = memory.ReadU32(c.SP + 28u);
        c.S0 = memory.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }
    /// <summary>
    /// Reads a pointer from a fixed global. If its first halfword is not 1, calls func_80047210
    /// with that pointer still in A0. If it is 1 and the record reached through its +4 and +12
    /// words has 11 at +4, calls func_80046D74(16, 1). Otherwise does nothing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800110C0(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        c.V0 = 2148466688u;
        c.A0 = memory.ReadU32(c.V0 - 9432u);
        c.SP = c.SP - 24u;
        memory.WriteU32(c.SP + 16u, c.RA);
        c.V1 = memory.ReadU16(c.A0);
        c.V0 = 1u;
        if (c.V1 == c.V0) {
            c.V0 = memory.ReadU32(c.A0 + 4u);
            c.V0 = memory.ReadU32(c.V0 + 12u);
            c.V1 = memory.ReadU16(c.V0 + 4u);
            c.V0 = 11u;
            if (c.V1 != c.V0) {
                c.A0 = 16u;
            }
            else {
                c.A0 = 16u;
                c.A1 = 1u;
                c.RA = 2147553544u;
                MediEvil_game.func_80046D74(c, memory);
            }
        }
        else {
            c.RA = 2147553560u;
            MediEvil_game.func_80047210(c, memory);
        }
        c.RA = memory.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// Tears down the current object's data block. DestroyFragments runs on +64 only when it is
    /// non-zero, and func_8002BA9C runs on +68 every time. func_8006820C(+60, 1) runs only when +60
    /// is not -1; +60 is then set to -1, so a repeated call skips it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void BoulderDestroy(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = memory.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 32u;
        memory.WriteU32(c.SP + 24u, c.RA);
        memory.WriteU32(c.SP + 20u, c.S1);
        memory.WriteU32(c.SP + 16u, c.S0);
        c.S0 = memory.ReadU32(c.V0 + 144u);
        c.A0 = memory.ReadU32(c.S0 + 64u);
        if (c.A0 != 0u) {
            c.RA = 2147553632u;
            MediEvil_game.DestroyFragments(c, memory);
        }
        c.A0 = memory.ReadU32(c.S0 + 68u);
        // S1 keeps -1, the empty value for +60, across the call to func_8002BA9C.
        c.S1 = 4294967295u;
        c.RA = 2147553644u;
        MediEvil_game.func_8002BA9C(c, memory);
        c.A0 = memory.ReadU32(c.S0 + 60u);
        if (c.A0 != c.S1) {
            c.A1 = 1u;
            c.RA = 2147553668u;
            MediEvil_game.func_8006820C(c, memory);
            memory.WriteU32(c.S0 + 60u, c.S1);
        }
        c.RA = memory.ReadU32(c.SP + 24u);
        c.S1 = memory.ReadU32(c.SP + 20u);
        c.S0 = memory.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
    /// <summary>
    /// Passes the data block's +64 word to func_80058344. A zero result calls func_8004847C with
    /// the current object and 3. V0 is set to 0 on return in both cases.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void BoulderSmash(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        c.SP = c.SP - 24u;
        memory.WriteU32(c.SP + 16u, c.S0);
        // S0 keeps the base address across the call so the object pointer can be read again
        // afterwards.
        c.S0 = 528482304u;
        c.V0 = memory.ReadU32(c.S0 + 164u);
        memory.WriteU32(c.SP + 20u, c.RA);
        c.V0 = memory.ReadU32(c.V0 + 144u);
        c.A0 = memory.ReadU32(c.V0 + 64u);
        c.RA = 2147553732u;
        MediEvil_game.func_80058344(c, memory);
        if (c.V0 == 0u) {
            c.A0 = memory.ReadU32(c.S0 + 164u);
            c.A1 = 3u;
            c.RA = 2147553752u;
            MediEvil_game.func_8004847C(c, memory);
        }
        c.RA = memory.ReadU32(c.SP + 20u);
        c.S0 = memory.ReadU32(c.SP + 16u);
        c.V0 = 0u;
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// Walks a circular list whose head is at a fixed address; nodes link through +4 and the walk
    /// stops on returning to the head. A node qualifies when the record at its +12 has 161 at +4,
    /// it is not the current object, and its signed byte at +92 is not 16. For a qualifying node, a
    /// squared distance of at most 89999 triggers func_80047F60 on the node, then func_80046D74(16,
    /// 1) and func_80047F98.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800111EC(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        c.SP = c.SP - 48u;
        c.V0 = 2148466688u;
        memory.WriteU32(c.SP + 32u, c.S0);
        // S0 becomes the first node, [head+4]. S2 keeps the head address as the stop marker, so a
        // head linking to itself means an empty list and no iterations.
        c.S0 = c.V0 - 6012u;
        c.V1 = 528482304u;
        c.V1 = memory.ReadU32(c.V1 + 164u);
        c.V0 = c.V0 - 6012u;
        memory.WriteU32(c.SP + 44u, c.RA);
        memory.WriteU32(c.SP + 40u, c.S2);
        memory.WriteU32(c.SP + 36u, c.S1);
        c.S0 = memory.ReadU32(c.S0 + 4u);
        // S1 is the current object's data block; its words at +32, +36 and +40 are compared with
        // the same words of each node's data block.
        c.S1 = memory.ReadU32(c.V1 + 144u);
        if (c.S0 == c.V0) {
            c.S2 = c.V0;
        }
        else {
            c.S2 = c.V0;
            do {
                Interrupts.Poll(c, memory);
                c.V0 = memory.ReadU32(c.S0 + 12u);
                c.V1 = memory.ReadU16(c.V0 + 4u);
                c.V0 = 161u;
                if (c.V1 != c.V0) {
                    c.V0 = 528482304u;
                }
                else {
                    c.V0 = 528482304u;
                    c.V0 = memory.ReadU32(c.V0 + 164u);
                    if (c.S0 == c.V0) {
                        c.V0 = 16u;
                    }
                    else {
                        c.V0 = 16u;
                        c.V1 = (uint)(sbyte)memory.ReadU8(c.S0 + 92u);
                        if (c.V1 != c.V0) {
                            c.A0 = memory.ReadU32(c.S0 + 144u);
                            c.V0 = memory.ReadU32(c.S1 + 32u);
                            c.V1 = memory.ReadU32(c.A0 + 32u);
                            c.V0 = c.V0 - c.V1;
                            // Each difference is squared as a signed 64-bit product split into HI
                            // and LO; only the low word enters the sum.
                            long squareX = (long)(int)c.V0 * (long)(int)c.V0;
                            c.LO = (uint)squareX;
                            c.HI = (uint)((ulong)squareX >> 32);
                            // The three differences are also kept in the stack slots at SP+16,
                            // SP+20 and SP+24.
                            memory.WriteU32(c.SP + 16u, c.V0);
                            c.V0 = memory.ReadU32(c.S1 + 36u);
                            c.V1 = memory.ReadU32(c.A0 + 36u);
                            c.A2 = c.LO;
                            c.V0 = c.V0 - c.V1;
                            long squareY = (long)(int)c.V0 * (long)(int)c.V0;
                            c.LO = (uint)squareY;
                            c.HI = (uint)((ulong)squareY >> 32);
                            memory.WriteU32(c.SP + 20u, c.V0);
                            c.V1 = memory.ReadU32(c.S1 + 40u);
                            c.V0 = memory.ReadU32(c.A0 + 40u);
                            c.A1 = c.LO;
                            c.V1 = c.V1 - c.V0;
                            long squareZ = (long)(int)c.V1 * (long)(int)c.V1;
                            c.LO = (uint)squareZ;
                            c.HI = (uint)((ulong)squareZ >> 32);
                            // A0 = 65536 | 24463 = 89999, and the sum is compared unsigned.
                            // Differences 200, 200, 0 sum to 80000 and are in range; 200, 200, 100
                            // sum to 90000 and are not.
                            c.A0 = 65536u;
                            c.A0 = c.A0 | 24463u;
                            c.V0 = c.A2 + c.A1;
                            c.T0 = c.LO;
                            c.V0 = c.V0 + c.T0;
                            c.A0 = c.A0 < c.V0 ? 1u : 0u;
                            if (c.A0 != 0u) {
                                memory.WriteU32(c.SP + 24u, c.V1);
                            }
                            else {
                                memory.WriteU32(c.SP + 24u, c.V1);
                                c.A0 = c.S0;
                                c.RA = 2147554004u;
                                MediEvil_game.func_80047F60(c, memory);
                                c.A0 = 16u;
                                c.A1 = 1u;
                                c.RA = 2147554016u;
                                MediEvil_game.func_80046D74(c, memory);
                                c.RA = 2147554024u;
                                MediEvil_game.func_80047F98(c, memory);
                            }
                        }
                    }
                }
                // Follows the +4 link to the next node.
                c.S0 = memory.ReadU32(c.S0 + 4u);
            } while (c.S0 != c.S2);
        }
        c.RA = memory.ReadU32(c.SP + 44u);
        c.S2 = memory.ReadU32(c.SP + 40u);
        c.S1 = memory.ReadU32(c.SP + 36u);
        c.S0 = memory.ReadU32(c.SP + 32u);
        c.SP = c.SP + 48u;
    }
    /// <summary>
    /// Handles one node of the walk begun by func_800111EC. It expects S0 to be the node, S1 the
    /// current data block, S2 the head, and that method's 48-byte frame still open. A node failing
    /// any test goes to func_800112E8; a passing one loads its data block into A0 and continues
    /// through Dispatcher.Call with a fixed address.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011224(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        c.V0 = memory.ReadU32(c.S0 + 12u);
        c.V1 = memory.ReadU16(c.V0 + 4u);
        c.V0 = 161u;
        if (c.V1 != c.V0) {
            c.V0 = 528482304u;
            func_800112E8(c, memory);
            return;
        }
        c.V0 = 528482304u;
        c.V0 = memory.ReadU32(c.V0 + 164u);
        if (c.S0 == c.V0) {
            c.V0 = 16u;
            func_800112E8(c, memory);
            return;
        }
        c.V0 = 16u;
        c.V1 = (uint)(sbyte)memory.ReadU8(c.S0 + 92u);
        if (c.V1 == c.V0) {
            func_800112E8(c, memory);
            return;
        }
        c.A0 = memory.ReadU32(c.S0 + 144u);
        Dispatcher.Call(c, memory, 2147553888u);
    }
    /// <summary>
    /// Distance test for one node, expecting A0 to hold the node's data block and the registers and
    /// frame from func_800111EC. Afterwards it either nests a call to func_80011224 for the next
    /// node or, on reaching the head, restores RA and S0–S2 and releases the 48-byte frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011260_ch(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        c.V0 = memory.ReadU32(c.S1 + 32u);
        c.V1 = memory.ReadU32(c.A0 + 32u);
        c.V0 = c.V0 - c.V1;
        long squareX = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)squareX;
        c.HI = (uint)((ulong)squareX >> 32);
        memory.WriteU32(c.SP + 16u, c.V0);
        c.V0 = memory.ReadU32(c.S1 + 36u);
        c.V1 = memory.ReadU32(c.A0 + 36u);
        c.A2 = c.LO;
        c.V0 = c.V0 - c.V1;
        long squareY = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)squareY;
        c.HI = (uint)((ulong)squareY >> 32);
        memory.WriteU32(c.SP + 20u, c.V0);
        c.V1 = memory.ReadU32(c.S1 + 40u);
        c.V0 = memory.ReadU32(c.A0 + 40u);
        c.A1 = c.LO;
        c.V1 = c.V1 - c.V0;
        long squareZ = (long)(int)c.V1 * (long)(int)c.V1;
        c.LO = (uint)squareZ;
        c.HI = (uint)((ulong)squareZ >> 32);
        c.A0 = 65536u;
        c.A0 = c.A0 | 24463u;
        c.V0 = c.A2 + c.A1;
        c.T0 = c.LO;
        c.V0 = c.V0 + c.T0;
        c.A0 = c.A0 < c.V0 ? 1u : 0u;
        if (c.A0 != 0u) {
            memory.WriteU32(c.SP + 24u, c.V1);
        }
        else {
            memory.WriteU32(c.SP + 24u, c.V1);
            c.A0 = c.S0;
            c.RA = 2147554004u;
            MediEvil_game.func_80047F60(c, memory);
            c.A0 = 16u;
            c.A1 = 1u;
            c.RA = 2147554016u;
            MediEvil_game.func_80046D74(c, memory);
            c.RA = 2147554024u;
            MediEvil_game.func_80047F98(c, memory);
        }
        c.S0 = memory.ReadU32(c.S0 + 4u);
        if (c.S0 != c.S2) {
            func_80011224(c, memory);
        }
        else {
            c.RA = memory.ReadU32(c.SP + 44u);
            c.S2 = memory.ReadU32(c.SP + 40u);
            c.S1 = memory.ReadU32(c.SP + 36u);
            c.S0 = memory.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }
    }
    /// <summary>
    /// Resumes the distance test after the x and y squares. A2 must hold the x square, LO the y
    /// square, V1 the current object's +40 word and A0 the node's data block.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011298_ch(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        c.V0 = memory.ReadU32(c.A0 + 40u);
        c.A1 = c.LO;
        c.V1 = c.V1 - c.V0;
        long squareZ = (long)(int)c.V1 * (long)(int)c.V1;
        c.LO = (uint)squareZ;
        c.HI = (uint)((ulong)squareZ >> 32);
        c.A0 = 65536u;
        c.A0 = c.A0 | 24463u;
        c.V0 = c.A2 + c.A1;
        c.T0 = c.LO;
        c.V0 = c.V0 + c.T0;
        c.A0 = c.A0 < c.V0 ? 1u : 0u;
        if (c.A0 != 0u) {
            memory.WriteU32(c.SP + 24u, c.V1);
        }
        else {
            memory.WriteU32(c.SP + 24u, c.V1);
            c.A0 = c.S0;
            c.RA = 2147554004u;
            MediEvil_game.func_80047F60(c, memory);
            c.A0 = 16u;
            c.A1 = 1u;
            c.RA = 2147554016u;
            MediEvil_game.func_80046D74(c, memory);
            c.RA = 2147554024u;
            MediEvil_game.func_80047F98(c, memory);
        }
        c.S0 = memory.ReadU32(c.S0 + 4u);
        if (c.S0 != c.S2) {
            func_80011224(c, memory);
        }
        else {
            c.RA = memory.ReadU32(c.SP + 44u);
            c.S2 = memory.ReadU32(c.SP + 40u);
            c.S1 = memory.ReadU32(c.SP + 36u);
            c.S0 = memory.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }
    }
    /// <summary>
    /// Moves to the next node. Each further node adds a nested call, and the frame opened by
    /// func_800111EC is closed only when the head is reached.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800112E8(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        c.S0 = memory.ReadU32(c.S0 + 4u);
        if (c.S0 != c.S2) {
            func_80011224(c, memory);
        }
        else {
            c.RA = memory.ReadU32(c.SP + 44u);
            c.S2 = memory.ReadU32(c.SP + 40u);
            c.S1 = memory.ReadU32(c.SP + 36u);
            c.S0 = memory.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }
    }
    /// <summary>
    /// Returns 1 in V0 when the current object is found in a run of 96-byte records, else 0. The
    /// records hang off the word at +1328 of a fixed global; they are searched only when bit 3 is
    /// set in the byte at +164 of that record's +128 record. The count is the halfword at +70 of
    /// its +8 record, and the records start at the word +4 of its +124 record.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011310(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        c.V0 = 2148466688u;
        c.V0 = memory.ReadU32(c.V0 - 9412u);
        c.V1 = memory.ReadU32(c.V0 + 1328u);
        c.V0 = memory.ReadU32(c.V1 + 128u);
        c.V0 = memory.ReadU8(c.V0 + 164u);
        c.V0 = c.V0 & 8u;
        if (c.V0 != 0u) {
            c.V0 = memory.ReadU32(c.V1 + 8u);
            c.V1 = memory.ReadU32(c.V1 + 124u);
            c.A1 = memory.ReadU16(c.V0 + 70u);
            c.V1 = memory.ReadU32(c.V1 + 4u);
            // A count of 0 returns 0 without reading any record.
            if (c.A1 == 0u) {
                c.A0 = 0u;
            }
            else {
                c.A0 = 0u;
                c.V0 = 528482304u;
                c.A2 = memory.ReadU32(c.V0 + 164u);
                while (true) {
                    Interrupts.Poll(c, memory);
                    // A record matches when its word at +72 equals the current object pointer.
                    c.V0 = memory.ReadU32(c.V1 + 72u);
                    if (c.V0 != c.A2) {
                        c.A0 = c.A0 + 1u;
                    }
                    else {
                        c.A0 = c.A0 + 1u;
                        c.V0 = 1u;
                        return;
                    }
                    // A0 counts the records checked, so the loop stops after A1 of them. With a
                    // count of 3, the records at +0, +96 and +192 are checked.
                    c.V0 = c.A0 < c.A1 ? 1u : 0u;
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.V1 = c.V1 + 96u;
                }
                c.V1 = c.V1 + 96u;
            }
        }
        c.V0 = 0u;
    }
    /// <summary>
    /// Calls func_80047FC8, then stores a word from a fixed global at +16 of the record reached
    /// through the object's +116, +8, +20 and +0 pointers. Then calls func_80046D74(1, 1) and
    /// writes the empty values GargoyleDestroy tests: 0 at data+0 and -1 at data+8.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void GargoyleInit(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        c.SP = c.SP - 32u;
        memory.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 528482304u;
        c.V0 = memory.ReadU32(c.S0 + 164u);
        memory.WriteU32(c.SP + 24u, c.RA);
        memory.WriteU32(c.SP + 20u, c.S1);
        // S1 holds the data block across the calls, while S0 keeps the base address so the object
        // pointer can be read again.
        c.S1 = memory.ReadU32(c.V0 + 144u);
        c.RA = 2147554224u;
        MediEvil_game.func_80047FC8(c, memory);
        c.V0 = memory.ReadU32(c.S0 + 164u);
        c.V0 = memory.ReadU32(c.V0 + 116u);
        c.V0 = memory.ReadU32(c.V0 + 8u);
        c.V0 = memory.ReadU32(c.V0 + 20u);
        c.V1 = 2147549184u;
        c.A0 = memory.ReadU32(c.V0 + 0u);
        c.V0 = memory.ReadU32(c.V1 + 20344u);
        memory.WriteU32(c.A0 + 16u, c.V0);
        c.A0 = 1u;
        c.A1 = c.A0;
        c.RA = 2147554284u;
        MediEvil_game.func_80046D74(c, memory);
        c.V0 = 4294967295u;
        memory.WriteU32(c.S1 + 0u, 0u);
        memory.WriteU32(c.S1 + 8u, c.V0);
        c.RA = memory.ReadU32(c.SP + 24u);
        c.S1 = memory.ReadU32(c.SP + 20u);
        c.S0 = memory.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
    /// <summary>
    /// DestroyFragments runs on data+0 only when it is non-zero. func_8006820C(data+8, 1) runs only
    /// when data+8 is not -1, after which data+8 is set to -1 so a second call does nothing for it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void GargoyleDestroy(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = memory.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 32u;
        memory.WriteU32(c.SP + 24u, c.RA);
        memory.WriteU32(c.SP + 20u, c.S1);
        memory.WriteU32(c.SP + 16u, c.S0);
        c.S0 = memory.ReadU32(c.V0 + 144u);
        c.A0 = memory.ReadU32(c.S0 + 0u);
        if (c.A0 != 0u) {
            c.RA = 2147554372u;
            MediEvil_game.DestroyFragments(c, memory);
        }
        c.A0 = memory.ReadU32(c.S0 + 8u);
        c.S1 = 4294967295u;
        if (c.A0 != c.S1) {
            c.A1 = 1u;
            c.RA = 2147554396u;
            MediEvil_game.func_8006820C(c, memory);
            memory.WriteU32(c.S0 + 8u, c.S1);
        }
        c.RA = memory.ReadU32(c.SP + 24u);
        c.S1 = memory.ReadU32(c.SP + 20u);
        c.S0 = memory.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
}
