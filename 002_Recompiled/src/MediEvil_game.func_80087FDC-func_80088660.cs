/*
 * Per-frame work for one game object, reached through the block whose address is stored at
 * scratchpad 0x1F800000+164. That block's word at +144 points to the object, and its byte at +92
 * selects a mode. The object's halfword at +2 is a type index into a table at 0x800E0000-1832
 * whose entries are 28 bytes each. func_80087FDC copies an 18-byte block and three words into the
 * block at +16. Depending on the mode, it then passes object fields to helpers or rebuilds two
 * points at object+260 and +268. func_800882CC dispatches on the type through a jump table; two of
 * its targets, func_80088318 and func_8008833C, run inside its own stack frame. func_80088528
 * fills two 28-byte draw records, and func_80088660 projects two points into one of them with the
 * GTE and links it into a depth-indexed table.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    // 8008:7fdc — Function
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80087FDC(CpuContext c, IMemory m) {
        // Copies bytes +28..+45 and the words at +48, +52 and +56 of the structure addressed by
        // GP+1948 into block +16..+44 when the mode is 1, 2 or 3. It then does mode-2 or mode-4
        // work on the object at block+144, which S1 holds for the whole routine. S0..S5 and RA are
        // saved in a 64-byte frame.
        var p = (PSMemory)m;
        c.A1 = 0x1F800000u;
        c.A1 = p.ReadU32(c.A1 + 164u);
        c.SP = c.SP - 64u;
        p.WriteU32(c.SP + 56u, c.RA);
        p.WriteU32(c.SP + 52u, c.S5);
        p.WriteU32(c.SP + 48u, c.S4);
        p.WriteU32(c.SP + 44u, c.S3);
        p.WriteU32(c.SP + 40u, c.S2);
        p.WriteU32(c.SP + 36u, c.S1);
        p.WriteU32(c.SP + 32u, c.S0);
        c.V0 = p.ReadU8(c.A1 + 92u);
        c.S1 = p.ReadU32(c.A1 + 144u);
        // Subtracting 1 and then comparing unsigned below 3 accepts modes 1, 2 and 3 in one test.
        // Mode 0 wraps to 0xFFFFFFFF and fails, as does any value of 4 or more.
        c.V0 = c.V0 - 1u;
        c.V0 = (uint)(c.V0 < 3u ? 1 : 0);
        if (c.V0 != 0u) {
            c.V1 = p.ReadU32(c.GP + 1948u);
            c.A2 = p.ReadU32(c.A1 + 112u);
            c.V0 = p.ReadU32(c.V1 + 28u);
            p.WriteU32(c.A1 + 16u, c.V0);
            c.V0 = p.ReadU32(c.V1 + 32u);
            p.WriteU32(c.A1 + 20u, c.V0);
            c.V0 = p.ReadU32(c.V1 + 36u);
            p.WriteU32(c.A1 + 24u, c.V0);
            c.V0 = p.ReadU32(c.V1 + 40u);
            p.WriteU32(c.A1 + 28u, c.V0);
            // Only a halfword is copied to +32, so block +16..+33 receives 18 bytes and +34..+35
            // keep their old contents.
            c.V0 = p.ReadU16(c.V1 + 44u);
            p.WriteU16(c.A1 + 32u, (ushort)c.V0);
            c.V0 = p.ReadU32(c.V1 + 48u);
            p.WriteU32(c.A1 + 36u, c.V0);
            c.V0 = p.ReadU32(c.V1 + 52u);
            p.WriteU32(c.A1 + 40u, c.V0);
            c.V0 = p.ReadU32(c.V1 + 56u);
            p.WriteU32(c.A1 + 44u, c.V0);
            // The nested copy runs only when the first word at the block+112 pointer is nonzero
            // and the byte addressed by the word at (block+60)+132 is zero.
            c.V0 = p.ReadU32(c.A2);
            if (c.V0 != 0u) {
                c.V1 = p.ReadU32(c.A1 + 60u);
                c.V0 = p.ReadU32(c.V1 + 132u);
                c.V0 = p.ReadU8(c.V0);
                if (c.V0 == 0u) {
                    // Follows (block+60)+116, then +8, then +20, then its first word, to reach a
                    // source whose words at +16 and +20 are stored at +16 and +20 of the structure
                    // addressed by (block+112)+4.
                    c.V0 = p.ReadU32(c.V1 + 116u);
                    c.V0 = p.ReadU32(c.V0 + 8u);
                    c.V0 = p.ReadU32(c.V0 + 20u);
                    c.A0 = p.ReadU32(c.V0);
                    c.V1 = p.ReadU32(c.A2 + 4u);
                    c.V0 = p.ReadU32(c.A0 + 16u);
                    p.WriteU32(c.V1 + 16u, c.V0);
                    c.V0 = p.ReadU32(c.A1 + 112u);
                    c.V1 = p.ReadU32(c.V0 + 4u);
                    c.V0 = p.ReadU32(c.A0 + 20u);
                    p.WriteU32(c.V1 + 20u, c.V0);
                }
            }
        }
        // The block pointer and mode are reloaded, and this time the mode is read signed, so a
        // byte of 0xFE compares as -2 and matches neither 2 nor 4.
        c.A1 = 0x1F800000u;
        c.A1 = p.ReadU32(c.A1 + 164u);
        c.V1 = (uint)(sbyte)p.ReadU8(c.A1 + 92u);
        c.V0 = 2u;
        if (c.V1 == c.V0) {
            c.V0 = 4u;
            c.V0 = p.ReadU16(c.S1);
            // Bit 0x1000 of the object's first halfword gates the helper call in both mode 2 and
            // mode 4.
            c.V0 = c.V0 & 4096u;
            c.A1 = c.A1 + 36u;
            if (c.V0 != 0u) {
                c.A2 = p.ReadU16(c.S1 + 2u);
                c.A0 = p.ReadU32(c.S1 + 244u);
                // A2 becomes 1 only when the type index equals 8, since XOR then gives 0 and 0 <
                // 1. For example, type 9 gives 9^8 = 1, so A2 is 0.
                c.A2 = c.A2 ^ 8u;
                c.A2 = (uint)(c.A2 < 1u ? 1 : 0);
                c.RA = 0x8008814Cu;
                // In mode 2 the helper receives the word at object+244, a pointer to block+36 and
                // that type-8 flag.
                func_800887B0(c, m);
            }
        } else {
            c.V0 = 4u;
            if (c.V1 == c.V0) {
                c.V0 = p.ReadU16(c.S1);
                c.V0 = c.V0 & 4096u;
                if (c.V0 != 0u) {
                    c.A1 = p.ReadU16(c.S1 + 2u);
                    c.A0 = p.ReadU32(c.S1 + 240u);
                    // This is the same type-8 test as in mode 2, here passed in A1, with the word
                    // at object+240 in A0.
                    c.A1 = c.A1 ^ 8u;
                    c.A1 = (uint)(c.A1 < 1u ? 1 : 0);
                    c.RA = 0x8008817Cu;
                    func_8008892C(c, m);
                }
                c.V1 = p.ReadU16(c.S1);
                c.V0 = c.V1 & 64u;
                // update decides whether func_80088E70 runs. It is yes when flag 0x40 is set, and
                // no when both 0x40 and 0x1000 are clear. With only 0x1000 set, it is yes unless
                // the byte at object+14 is 1; in that case it is yes only when the low two bits of
                // the word at 0x800F0000-4580 are zero (for example 4 or 8, but not 5).
                bool update;
                if (c.V0 != 0u) {
                    c.V0 = c.V1 & 4096u;
                    update = true;
                } else {
                    c.V0 = c.V1 & 4096u;
                    if (c.V0 == 0u) {
                        c.V0 = 1u;
                        update = false;
                    } else {
                        c.V0 = 1u;
                        c.V1 = p.ReadU8(c.S1 + 14u);
                        if (c.V1 != c.V0) {
                            c.V0 = 0x800F0000u;
                            update = true;
                        } else {
                            c.V0 = 0x800F0000u;
                            c.V0 = p.ReadU32(c.V0 - 4580u);
                            c.V0 = c.V0 & 3u;
                            update = c.V0 == 0u;
                        }
                    }
                }
                if (update) {
                    c.A0 = p.ReadU32(c.S1 + 248u);
                    c.A1 = 0x1F800000u;
                    c.A1 = p.ReadU32(c.A1 + 164u);
                    c.A2 = p.ReadU16(c.S1 + 2u);
                    // func_80088E70 gets the word at object+248, a pointer to the block's 18-byte
                    // copy at +16, and the type index.
                    c.A1 = c.A1 + 16u;
                    c.RA = 0x800881D4u;
                    func_80088E70(c, m);
                }
                c.V0 = p.ReadU16(c.S1);
                // Flag 0x80 turns on the rebuild of two points, each stored as a halfword triple,
                // at object+268 and object+260.
                c.V0 = c.V0 & 128u;
                if (c.V0 == 0u) {
                    // S4 counts down from 1 and the loop stops once it goes negative, so the body
                    // runs exactly twice.
                    c.S4 = 1u;
                } else {
                    c.S4 = 1u;
                    c.V0 = 0x800E0000u;
                    c.S5 = c.V0 - 1832u;
                    // S3 and S0 step down by 8 each pass, so the first pass works on object+268
                    // and the second on object+260. S2 gives y = 10 on the first pass and 10-20 =
                    // -10 on the second.
                    c.S3 = 268u;
                    c.S2 = 10u;
                    c.S0 = c.S1 + 8u;
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.A1 = c.S1 + c.S3;
                        c.A3 = c.S0 + 260u;
                        c.A2 = c.SP + 16u;
                        // Each point is written as x = 0, y = S2, and z = minus byte +12 of the
                        // type's table entry. A1 = object+S3 addresses the same halfwords just
                        // written, so the call reads this new triple.
                        p.WriteU16(c.S0 + 260u, (ushort)0);
                        p.WriteU16(c.A3 + 2u, (ushort)c.S2);
                        c.V1 = p.ReadU16(c.S1 + 2u);
                        c.A0 = 0x1F800000u;
                        c.A0 = p.ReadU32(c.A0 + 164u);
                        // Shifting 7 times the index left by 2 gives 28 times the index. For
                        // example, type 3 gives offset 84, so the read lands at base+96.
                        c.V0 = c.V1 << 3;
                        c.V0 = c.V0 - c.V1;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.S5;
                        c.V0 = p.ReadU8(c.V0 + 12u);
                        c.A0 = c.A0 + 16u;
                        c.V0 = 0u - c.V0;
                        p.WriteU16(c.A3 + 4u, (ushort)c.V0);
                        c.RA = 0x80088240u;
                        // func_800A4880 gets a pointer to the block's 18-byte copy at +16, the
                        // input triple, and SP+16, where three words are read back afterwards.
                        func_800A4880(c, m);
                        c.A0 = 0x1F800000u;
                        c.A0 = p.ReadU32(c.A0 + 164u);
                        // Each of the three result words has the block's word at +36, +40 or +44
                        // added. Only the low halfwords go back into the triple, overwriting the
                        // input in place.
                        c.V0 = p.ReadU32(c.SP + 16u);
                        c.V1 = p.ReadU32(c.A0 + 36u);
                        c.V0 = c.V0 + c.V1;
                        p.WriteU32(c.SP + 16u, c.V0);
                        c.V0 = p.ReadU32(c.SP + 20u);
                        c.V1 = p.ReadU32(c.A0 + 40u);
                        c.S3 = c.S3 - 8u;
                        c.V0 = c.V0 + c.V1;
                        p.WriteU32(c.SP + 20u, c.V0);
                        c.V0 = p.ReadU32(c.SP + 24u);
                        c.V1 = p.ReadU32(c.A0 + 44u);
                        c.A0 = p.ReadU16(c.SP + 16u);
                        c.V0 = c.V0 + c.V1;
                        p.WriteU32(c.SP + 24u, c.V0);
                        p.WriteU16(c.S0 + 260u, (ushort)c.A0);
                        c.V0 = p.ReadU16(c.SP + 20u);
                        c.S2 = c.S2 - 20u;
                        p.WriteU16(c.S0 + 262u, (ushort)c.V0);
                        c.V0 = p.ReadU16(c.SP + 24u);
                        c.S4 = c.S4 - 1u;
                        p.WriteU16(c.S0 + 264u, (ushort)c.V0);
                        if ((int)c.S4 < 0) {
                            break;
                        }
                        c.S0 = c.S0 - 8u;
                    }
                    c.S0 = c.S0 - 8u;
                }
            }
        }
        c.RA = p.ReadU32(c.SP + 56u);
        c.S5 = p.ReadU32(c.SP + 52u);
        c.S4 = p.ReadU32(c.SP + 48u);
        c.S3 = p.ReadU32(c.SP + 44u);
        c.S2 = p.ReadU32(c.SP + 40u);
        c.S1 = p.ReadU32(c.SP + 36u);
        c.S0 = p.ReadU32(c.SP + 32u);
        c.SP = c.SP + 64u;
    }

    // 8008:82cc — Function
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800882CC(CpuContext c, IMemory m) {
        // S0 holds the object for the rest of the routine and for the jump-table targets. Type
        // indexes 0..8 load a code address from the table at 0x800C0000+26644; index 9 or more
        // skips straight to the flag-8 check.
        var p = (PSMemory)m;
        c.V0 = 0x1F800000u;
        c.V0 = p.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        p.WriteU32(c.SP + 20u, c.RA);
        p.WriteU32(c.SP + 16u, c.S0);
        c.S0 = p.ReadU32(c.V0 + 144u);
        c.V1 = p.ReadU16(c.S0 + 2u);
        c.V0 = (uint)(c.V1 < 9u ? 1 : 0);
        if (c.V0 == 0u) {
            c.V0 = 0x800C0000u;
        } else {
            c.V0 = 0x800C0000u;
            c.V0 = c.V0 + 26644u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = p.ReadU32(c.V1);
            // Two table targets are handled inline. 0x80088318 first runs the mode-not-1 call to
            // func_80088398, and 0x8008833C goes directly to the flag check. Any other address is
            // run through the dispatcher, and this routine returns right after it without reaching
            // the flag check.
            uint target = c.V0;
            if (target != 0x80088318u) {
                if (target != 0x8008833Cu) {
                    Dispatcher.Call(c, m, c.V0);
                    return;
                }
            } else {
                c.V0 = 0x1F800000u;
                c.V0 = p.ReadU32(c.V0 + 164u);
                c.V1 = (uint)(sbyte)p.ReadU8(c.V0 + 92u);
                c.V0 = 1u;
                if (c.V1 != c.V0) {
                    c.RA = 0x8008833Cu;
                    func_80088398(c, m);
                }
            }
        }
        // With flag 8 set and mode 4, func_80072D84 is called with block+16, the structure at
        // GP+1504 offset by 300 and by 332, and A3 = 0. func_80088660 is called after it.
        c.V0 = p.ReadU16(c.S0);
        c.V0 = c.V0 & 8u;
        if (c.V0 == 0u) {
            c.V0 = 4u;
        } else {
            c.V0 = 4u;
            c.A0 = 0x1F800000u;
            c.A0 = p.ReadU32(c.A0 + 164u);
            c.V1 = (uint)(sbyte)p.ReadU8(c.A0 + 92u);
            if (c.V1 != c.V0) {
                c.A0 = c.A0 + 16u;
            } else {
                c.A0 = c.A0 + 16u;
                c.A2 = p.ReadU32(c.GP + 1504u);
                c.A3 = 0u;
                c.A1 = c.A2 + 300u;
                c.A2 = c.A2 + 332u;
                c.RA = 0x80088380u;
                func_80072D84(c, m);
                c.RA = 0x80088388u;
                func_80088660(c, m);
            }
        }
        c.RA = p.ReadU32(c.SP + 20u);
        c.S0 = p.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    // 8008:8318 — Function
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80088318(CpuContext c, IMemory m) {
        // This is entered as a jump-table target of func_800882CC. It builds no frame, yet it
        // reads S0 and pops 24 bytes, restoring RA and S0 from SP+20 and SP+16. It therefore needs
        // that routine's frame and S0 already in place.
        var p = (PSMemory)m;
        c.V0 = 0x1F800000u;
        c.V0 = p.ReadU32(c.V0 + 164u);
        c.V1 = (uint)(sbyte)p.ReadU8(c.V0 + 92u);
        c.V0 = 1u;
        if (c.V1 != c.V0) {
            c.RA = 0x8008833Cu;
            func_80088398(c, m);
        }
        c.V0 = p.ReadU16(c.S0);
        c.V0 = c.V0 & 8u;
        if (c.V0 == 0u) {
            c.V0 = 4u;
        } else {
            c.V0 = 4u;
            c.A0 = 0x1F800000u;
            c.A0 = p.ReadU32(c.A0 + 164u);
            c.V1 = (uint)(sbyte)p.ReadU8(c.A0 + 92u);
            if (c.V1 != c.V0) {
                c.A0 = c.A0 + 16u;
            } else {
                c.A0 = c.A0 + 16u;
                c.A2 = p.ReadU32(c.GP + 1504u);
                c.A3 = 0u;
                c.A1 = c.A2 + 300u;
                c.A2 = c.A2 + 332u;
                c.RA = 0x80088380u;
                func_80072D84(c, m);
                c.RA = 0x80088388u;
                func_80088660(c, m);
            }
        }
        c.RA = p.ReadU32(c.SP + 20u);
        c.S0 = p.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    // 8008:833c — Function
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008833C(CpuContext c, IMemory m) {
        // Runs only the flag-8/mode-4 tail, with the same reliance on func_800882CC's 24-byte
        // frame and its S0.
        var p = (PSMemory)m;
        c.V0 = p.ReadU16(c.S0);
        c.V0 = c.V0 & 8u;
        if (c.V0 == 0u) {
            c.V0 = 4u;
        } else {
            c.V0 = 4u;
            c.A0 = 0x1F800000u;
            c.A0 = p.ReadU32(c.A0 + 164u);
            c.V1 = (uint)(sbyte)p.ReadU8(c.A0 + 92u);
            if (c.V1 != c.V0) {
                c.A0 = c.A0 + 16u;
            } else {
                c.A0 = c.A0 + 16u;
                c.A2 = p.ReadU32(c.GP + 1504u);
                c.A3 = 0u;
                c.A1 = c.A2 + 300u;
                c.A2 = c.A2 + 332u;
                c.RA = 0x80088380u;
                func_80072D84(c, m);
                c.RA = 0x80088388u;
                func_80088660(c, m);
            }
        }
        c.RA = p.ReadU32(c.SP + 20u);
        c.S0 = p.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    // 8008:8398 — Function
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80088398(CpuContext c, IMemory m) {
        // Builds a 32-byte frame and saves S0 before loading the object into it. It then calls
        // func_80072D84 with the same arguments as the flag-8 path of func_800882CC.
        var p = (PSMemory)m;
        c.SP = c.SP - 32u;
        c.V0 = 0x1F800000u;
        c.V0 = p.ReadU32(c.V0 + 164u);
        c.A2 = p.ReadU32(c.GP + 1504u);
        c.A3 = 0u;
        p.WriteU32(c.SP + 28u, c.RA);
        p.WriteU32(c.SP + 24u, c.S0);
        c.A0 = c.V0 + 16u;
        c.A1 = c.A2 + 300u;
        c.S0 = p.ReadU32(c.V0 + 144u);
        c.A2 = c.A2 + 332u;
        c.RA = 0x800883C8u;
        func_80072D84(c, m);
        c.A0 = 0x800E0000u;
        c.A0 = c.A0 - 1460u;
        c.A1 = c.SP + 16u;
        c.RA = 0x800883D8u;
        // func_8009A4C8 receives the address 0x800E0000-1460 and SP+16. A nonzero V0 from it is
        // required for func_80073224 to be called.
        func_8009A4C8(c, m);
        if (c.V0 == 0u) {
            c.V0 = 3u;
        } else {
            c.V0 = 3u;
            // Type 3 selects the address 0x800E0000-1532 and any other type selects
            // 0x800E0000-1580. Either is passed with 0x800E0000-1484, the word at object+236 and
            // A3 = 1.
            c.V1 = p.ReadU16(c.S0 + 2u);
            if (c.V1 != c.V0) {
                c.A0 = 0x800E0000u;
                c.A0 = c.A0 - 1580u;
            } else {
                c.A0 = 0x800E0000u;
                c.A0 = c.A0 - 1532u;
            }
            c.A1 = 0x800E0000u;
            c.A1 = c.A1 - 1484u;
            c.A2 = p.ReadU32(c.S0 + 236u);
            c.A3 = 1u;
            c.RA = 0x80088414u;
            func_80073224(c, m);
        }
        c.RA = p.ReadU32(c.SP + 28u);
        c.S0 = p.ReadU32(c.SP + 24u);
        c.SP = c.SP + 32u;
    }

    // 8008:8424 — Function
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80088424(CpuContext c, IMemory m) {
        // Hands a nonzero word at object+240 to func_800A4B5C, and calls func_80048214 for every
        // type except 2, 3, 7 and 8. It then handles the pointer at object+256.
        var p = (PSMemory)m;
        c.V0 = 0x1F800000u;
        c.V0 = p.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        p.WriteU32(c.SP + 20u, c.RA);
        p.WriteU32(c.SP + 16u, c.S0);
        c.S0 = p.ReadU32(c.V0 + 144u);
        c.A0 = p.ReadU32(c.S0 + 240u);
        if (c.A0 != 0u) {
            c.RA = 0x80088458u;
            func_800A4B5C(c, m);
        }
        // The chain of equality tests amounts to a membership check against {2, 7, 8, 3}. The V0
        // loads in each branch only set up the next comparison.
        c.V1 = p.ReadU16(c.S0 + 2u);
        c.V0 = 2u;
        if (c.V1 == c.V0) {
            c.V0 = 7u;
        } else {
            c.V0 = 7u;
            if (c.V1 == c.V0) {
                c.V0 = 8u;
            } else {
                c.V0 = 8u;
                if (c.V1 == c.V0) {
                    c.V0 = 3u;
                } else {
                    c.V0 = 3u;
                    if (c.V1 != c.V0) {
                        c.RA = 0x80088488u;
                        func_80048214(c, m);
                    }
                }
            }
        }
        c.V0 = p.ReadU16(c.S0);
        c.V0 = c.V0 & 128u;
        // This runs only with flag 0x80 and a nonzero pointer at object+256. It sets bit 3 and
        // clears bit 0 of the word at +28 of the pointed structure, then zeroes object+256, so a
        // later call finds zero and skips this step.
        if (c.V0 != 0u) {
            c.V1 = p.ReadU32(c.S0 + 256u);
            if (c.V1 != 0u) {
                c.V0 = p.ReadU32(c.V1 + 28u);
                c.V0 = c.V0 | 8u;
                p.WriteU32(c.V1 + 28u, c.V0);
                c.A0 = p.ReadU32(c.S0 + 256u);
                c.V0 = p.ReadU32(c.A0 + 28u);
                c.V1 = 0xFFFFFFFEu;
                c.V0 = c.V0 & c.V1;
                p.WriteU32(c.A0 + 28u, c.V0);
                p.WriteU32(c.S0 + 256u, 0u);
            }
        }
        c.RA = p.ReadU32(c.SP + 20u);
        c.S0 = p.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    // 8008:84e8 — Function
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800884E8(CpuContext c, IMemory m) {
        // Passes the word at object+236 to func_80072D64 only when it is nonzero; RA is kept at
        // SP+16 in a 24-byte frame.
        var p = (PSMemory)m;
        c.V0 = 0x1F800000u;
        c.V0 = p.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        p.WriteU32(c.SP + 16u, c.RA);
        c.V0 = p.ReadU32(c.V0 + 144u);
        c.A0 = p.ReadU32(c.V0 + 236u);
        if (c.A0 != 0u) {
            c.RA = 0x80088518u;
            func_80072D64(c, m);
        }
        c.RA = p.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    // 8008:8528 — Function
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80088528(CpuContext c, IMemory m) {
        // A0 is the object. Two 28-byte records at object+180 and object+208 are initialised, with
        // S2 stepping by 28 and S5 counting passes.
        var p = (PSMemory)m;
        c.SP = c.SP - 48u;
        p.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.A0;
        p.WriteU32(c.SP + 36u, c.S5);
        c.S5 = 0u;
        c.V0 = 0x800E0000u;
        p.WriteU32(c.SP + 40u, c.S6);
        c.S6 = c.V0 - 1832u;
        p.WriteU32(c.SP + 32u, c.S4);
        c.S4 = 180u;
        p.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.S3;
        p.WriteU32(c.SP + 44u, c.RA);
        p.WriteU32(c.SP + 20u, c.S1);
        p.WriteU32(c.SP + 16u, c.S0);
        while (true) {
            Interrupts.Poll(c, m);
            c.V1 = 0xE1000000u;
            c.V1 = c.V1 | 512u;
            // S1 addresses a record's first packet and S0 its second, 8 bytes later. In the
            // linked-packet format that func_80088660 relies on, a header's top byte counts the
            // words that follow: 1 for the 0xE1 draw-mode word, and 4 for the packet with code
            // byte 0x50.
            c.S1 = c.S2 + 180u;
            c.V0 = 1u;
            c.S0 = c.S2 + 188u;
            p.WriteU8(c.S1 + 3u, (byte)c.V0);
            c.V0 = 4u;
            p.WriteU32(c.S1 + 4u, c.V1);
            p.WriteU8(c.S0 + 3u, (byte)c.V0);
            c.V0 = 80u;
            c.A0 = c.S3 + c.S4;
            c.A1 = c.A0 + 8u;
            p.WriteU8(c.S0 + 7u, (byte)c.V0);
            c.RA = 0x8008859Cu;
            // func_800A4CBC receives both packet addresses after the code bytes are set.
            // Afterwards bit 1 is ORed into the second packet's code byte, and the draw-mode word
            // is rewritten as 0xE1000220.
            func_800A4CBC(c, m);
            c.V1 = 0xE1000000u;
            c.V0 = p.ReadU8(c.S0 + 7u);
            c.V1 = c.V1 | 544u;
            c.V0 = c.V0 | 2u;
            p.WriteU8(c.S0 + 7u, (byte)c.V0);
            p.WriteU32(c.S1 + 4u, c.V1);
            // Table bytes +13, +14 and +15 for the type go to S2+192..+194, and S2+200..+202 are
            // zeroed. For example, type 2 reads base+69..71.
            c.V1 = p.ReadU16(c.S3 + 2u);
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.S6;
            c.V0 = p.ReadU8(c.V0 + 13u);
            p.WriteU8(c.S2 + 192u, (byte)c.V0);
            c.V1 = p.ReadU16(c.S3 + 2u);
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.S6;
            c.V0 = p.ReadU8(c.V0 + 14u);
            p.WriteU8(c.S2 + 193u, (byte)c.V0);
            c.V1 = p.ReadU16(c.S3 + 2u);
            c.S4 = c.S4 + 28u;
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.S6;
            c.V0 = p.ReadU8(c.V0 + 15u);
            c.S5 = c.S5 + 1u;
            p.WriteU8(c.S2 + 200u, (byte)0);
            p.WriteU8(c.S2 + 201u, (byte)0);
            p.WriteU8(c.S2 + 202u, (byte)0);
            p.WriteU8(c.S2 + 194u, (byte)c.V0);
            // S5 becomes 1 and then 2, and the loop leaves on 2, so exactly two records are
            // written.
            c.V0 = (uint)(c.S5 < 2u ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.S2 = c.S2 + 28u;
        }
        c.S2 = c.S2 + 28u;
        c.RA = p.ReadU32(c.SP + 44u);
        c.S6 = p.ReadU32(c.SP + 40u);
        c.S5 = p.ReadU32(c.SP + 36u);
        c.S4 = p.ReadU32(c.SP + 32u);
        c.S3 = p.ReadU32(c.SP + 28u);
        c.S2 = p.ReadU32(c.SP + 24u);
        c.S1 = p.ReadU32(c.SP + 20u);
        c.S0 = p.ReadU32(c.SP + 16u);
        c.SP = c.SP + 48u;
    }

    // 8008:8660 — Function
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80088660(CpuContext c, IMemory m) {
        // Uses a 32-byte stack area for three GTE input vectors, saves no registers and calls no
        // routine.
        var p = (PSMemory)m;
        c.A2 = 0x1F800000u;
        c.A2 = p.ReadU32(c.A2 + 164u);
        c.SP = c.SP - 32u;
        c.A1 = p.ReadU32(c.A2 + 144u);
        c.V1 = 0x800E0000u;
        p.WriteU16(c.SP, (ushort)0);
        p.WriteU16(c.SP + 2u, (ushort)0);
        c.A0 = p.ReadU16(c.A1 + 2u);
        c.V1 = c.V1 - 1832u;
        c.V0 = c.A0 << 3;
        c.V0 = c.V0 - c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = p.ReadU8(c.V0 + 12u);
        c.V1 = 0x1F800000u;
        c.V1 = p.ReadU32(c.V1 + 4u);
        // The first vector is (0, 0, minus byte +12 of the type's table entry). The second is (0,
        // 0, z), with z chosen below.
        p.WriteU16(c.SP + 8u, (ushort)0);
        p.WriteU16(c.SP + 10u, (ushort)0);
        c.V0 = 0u - c.V0;
        p.WriteU16(c.SP + 4u, (ushort)c.V0);
        // The record offset is 180 + 28 times the word at scratchpad+4, so 0 selects object+180
        // and 1 selects object+208, the two records func_80088528 sets up.
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + 180u;
        c.A3 = c.A1 + c.V0;
        c.A0 = (uint)(short)p.ReadU16(c.A2 + 98u);
        c.V1 = (uint)(short)p.ReadU16(c.A1 + 12u);
        // z depends on the signed halfword at block+98. Below -2 it is -4 times the signed
        // halfword at object+12; otherwise it is object+12 times (block+98 - 2). With object+12 =
        // 10, this gives -40 for -3, 0 for 2 and 30 for 5. Only the low 16 bits are stored.
        c.V0 = (uint)((int)c.A0 < -2 ? 1 : 0);
        if (c.V0 != 0u) {
            c.V0 = c.V1 << 2;
            c.V0 = 0u - c.V0;
            c.V1 = c.SP + 8u;
        } else {
            c.V0 = c.V1 << 2;
            c.V0 = c.A0 - 2u;
            long product = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V0 = c.LO;
            c.V1 = c.SP + 8u;
        }
        p.WriteU16(c.SP + 12u, (ushort)c.V0);
        c.V0 = c.SP + 16u;
        uint vxy0 = p.ReadU32(c.SP);
        Gte.Write(0, vxy0);
        uint vz0 = p.ReadU32(c.SP + 4u);
        Gte.Write(1, vz0);
        uint vxy1 = p.ReadU32(c.V1);
        Gte.Write(2, vxy1);
        uint vz1 = p.ReadU32(c.V1 + 4u);
        Gte.Write(3, vz1);
        uint vxy2 = p.ReadU32(c.V0);
        Gte.Write(4, vxy2);
        uint vz2 = p.ReadU32(c.V0 + 4u);
        Gte.Write(5, vz2);
        // RTPT transforms the vectors loaded into GTE registers 0..5. The screen coordinates of
        // the first two go to record +16 and +24, and register 19 supplies the depth used next.
        Gte.Rtpt(12, false);
        c.V0 = c.A3 + 16u;
        uint sxy0 = Gte.Read(12);
        p.WriteU32(c.V0, sxy0);
        c.V0 = c.A3 + 24u;
        uint sxy1 = Gte.Read(13);
        p.WriteU32(c.V0, sxy1);
        c.V0 = c.SP + 24u;
        uint sz3 = Gte.Read(19);
        p.WriteU32(c.V0, sz3);
        c.A0 = p.ReadU32(c.SP + 24u);
        // The record is linked only when the depth is at least 3 and below the halfword at
        // scratchpad+142; otherwise it stays out of the table.
        c.V0 = (uint)((int)c.A0 < 3 ? 1 : 0);
        if (c.V0 == 0u) {
            c.V0 = 0x1F800000u;
            c.V0 = p.ReadU16(c.V0 + 142u);
            c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0u) {
                c.A1 = 0x00FF0000u;
            } else {
                c.A1 = 0x00FF0000u;
                c.A1 = c.A1 | 0xFFFFu;
                // The slot is the word at scratchpad+156 plus depth×4 (depth 10 gives +40). The
                // record's low 24 bits take the slot's old link and the slot's low 24 bits take
                // the record's address, putting the record first in that slot while both top bytes
                // are kept.
                c.A0 = c.A0 << 2;
                c.A2 = 0xFF000000u;
                c.V0 = 0x1F800000u;
                c.V0 = p.ReadU32(c.V0 + 156u);
                c.V1 = p.ReadU32(c.A3);
                c.A0 = c.A0 + c.V0;
                c.V0 = p.ReadU32(c.A0);
                c.V1 = c.V1 & c.A2;
                c.V0 = c.V0 & c.A1;
                c.V1 = c.V1 | c.V0;
                p.WriteU32(c.A3, c.V1);
                c.V0 = p.ReadU32(c.A0);
                c.A1 = c.A3 & c.A1;
                c.V0 = c.V0 & c.A2;
                c.V0 = c.V0 | c.A1;
                p.WriteU32(c.A0, c.V0);
            }
        }
        c.SP = c.SP + 32u;
    }
}
