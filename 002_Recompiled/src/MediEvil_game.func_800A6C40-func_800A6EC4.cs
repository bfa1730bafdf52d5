/*
 * Handlers that each process one control byte of a zero-terminated byte string addressed by S0,
 * writing bytes to an output buffer whose current address is kept in the word at GP+2096. Values
 * come from an argument list whose cursor lives in the word at GP+2100. A handler first moves that
 * cursor forward by 4 and reads the slot it now points at. The numeric handlers also read the slot
 * after it, and move the cursor past that slot only once func_800A7124 has returned. A0 carries a
 * small mode value from one handler to the next: three handlers set it to 2, 3 or 4, and most
 * others reset it to 0. Apart from the dispatcher fallback in func_800A6EC4, each handler ends
 * alike: it steps S0, then either continues in func_800A6BC4 when the next byte is nonzero, or
 * unwinds the 32-byte frame holding the saved RA, S1 and S0 and returns.
 */
using ZalriVel.Runtime;
using System;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Consumes one argument slot holding a pointer, calls func_800B9B94 with the output
        /// address in A0 and the word that pointer addresses in A1, then calls func_800B33E0 on
        /// that same word and moves the output address forward by its return value. S0 is stepped
        /// before the calls, so the continuation check reads the byte after the control byte.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A6C40(CpuContext c, IMemory m) {
            PSMemory psMem = (PSMemory)m;
            c.V1 = psMem.ReadU32(c.GP + 2100u);
            {
                // The cursor at GP+2100 points at the last slot used, so the new slot is the old
                // value plus 4. It is stored to memory before the call so the reload afterwards
                // finds it.
                c.V0 = (uint)((int)c.V1 + 4);
                psMem.WriteU32(c.GP + 2100u, c.V0);
            }
            c.V0 = psMem.ReadU32(c.V1 + 4u);
            c.A0 = psMem.ReadU32(c.GP + 2096u);
            c.A1 = psMem.ReadU32(c.V0);
            c.S0 = c.S0 + 1u;
            c.RA = 0x800A6C64u;
            MediEvil_game.func_800B9B94(c, m);
            // Reloads the cursor instead of reusing a register, since V0, V1 and A0 are not
            // preserved across a call. It still addresses the slot consumed above, so A0 ends up
            // as the same word that was passed as A1.
            c.V0 = psMem.ReadU32(c.GP + 2100u);
            c.V0 = psMem.ReadU32(c.V0);
            c.A0 = psMem.ReadU32(c.V0);
            c.RA = 0x800A6C80u;
            MediEvil_game.func_800B33E0(c, m);
            // Example: an output address of 0x80100000 and a return value of 5 leave GP+2096
            // holding 0x80100005.
            c.V1 = psMem.ReadU32(c.GP + 2096u);
            c.V1 = c.V1 + c.V0;
            psMem.WriteU32(c.GP + 2096u, c.V1);
            c.A0 = 0u;
            c.V0 = psMem.ReadU8(c.S0);
            // Shared tail: a nonzero next byte continues processing in func_800A6BC4 with V0 = 1
            // when A0 is below 5, which holds here since A0 is 0. A zero byte ends the string.
            if (c.V0 != 0u) {
                c.V0 = c.A0 < 5u ? 1u : 0u;
                MediEvil_game.func_800A6BC4(c, m);
            } else {
                c.V0 = c.A0 < 5u ? 1u : 0u;
                {
                    // Pops the 32-byte frame holding the saved RA (SP+24), S1 (SP+20) and S0
                    // (SP+16). These handlers never push that frame themselves, so they depend on
                    // it being set up before control reaches them.
                    c.RA = psMem.ReadU32(c.SP + 24u);
                    c.S1 = psMem.ReadU32(c.SP + 20u);
                    c.S0 = psMem.ReadU32(c.SP + 16u);
                    c.SP = c.SP + 32u;
                    return;
                }
            }
        }

        /// <summary>
        /// Takes the first byte stored in the next argument slot itself, not through a pointer,
        /// sets its top four bits, writes it to the output and advances the output address by one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A6C98(CpuContext c, IMemory m) {
            PSMemory psMem = (PSMemory)m;
            c.V1 = psMem.ReadU32(c.GP + 2100u);
            c.A0 = 0u;
            {
                c.V0 = (uint)((int)c.V1 + 4);
                psMem.WriteU32(c.GP + 2100u, c.V0);
            }
            c.V0 = psMem.ReadU8(c.V1 + 4u);
            c.V1 = psMem.ReadU32(c.GP + 2096u);
            // Example: 0x05 becomes 0xF5. The input's high nibble is lost, so 0x15 also becomes
            // 0xF5.
            c.V0 = (uint)((c.V0 & 0xFF) | 240);
            psMem.WriteU8(c.V1, (byte)c.V0);
            c.V1 = c.V1 + 1u;
            psMem.WriteU32(c.GP + 2096u, c.V1);
            c.S0 = c.S0 + 1u;
            c.V0 = psMem.ReadU8(c.S0);
            if (c.V0 != 0u) {
                c.V0 = c.A0 < 5u ? 1u : 0u;
                MediEvil_game.func_800A6BC4(c, m);
            } else {
                c.V0 = c.A0 < 5u ? 1u : 0u;
                {
                    c.RA = psMem.ReadU32(c.SP + 24u);
                    c.S1 = psMem.ReadU32(c.SP + 20u);
                    c.S0 = psMem.ReadU32(c.SP + 16u);
                    c.SP = c.SP + 32u;
                    return;
                }
            }
        }

        /// <summary>
        /// Same steps as func_800A6C98, except that the slot holds a pointer and the byte is read
        /// from where it points.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A6CB8(CpuContext c, IMemory m) {
            PSMemory psMem = (PSMemory)m;
            c.V1 = psMem.ReadU32(c.GP + 2100u);
            {
                c.V0 = (uint)((int)c.V1 + 4);
                psMem.WriteU32(c.GP + 2100u, c.V0);
            }
            c.V0 = psMem.ReadU32(c.V1 + 4u);
            c.A0 = 0u;
            c.V0 = psMem.ReadU8(c.V0);
            c.V1 = psMem.ReadU32(c.GP + 2096u);
            // Only the low nibble of the source byte survives, so the written byte is always in
            // 0xF0..0xFF.
            c.V0 = (uint)((c.V0 & 0xFF) | 240);
            psMem.WriteU8(c.V1, (byte)c.V0);
            c.V1 = c.V1 + 1u;
            psMem.WriteU32(c.GP + 2096u, c.V1);
            c.S0 = c.S0 + 1u;
            c.V0 = psMem.ReadU8(c.S0);
            if (c.V0 != 0u) {
                c.V0 = c.A0 < 5u ? 1u : 0u;
                MediEvil_game.func_800A6BC4(c, m);
            } else {
                c.V0 = c.A0 < 5u ? 1u : 0u;
                {
                    c.RA = psMem.ReadU32(c.SP + 24u);
                    c.S1 = psMem.ReadU32(c.SP + 20u);
                    c.S0 = psMem.ReadU32(c.SP + 16u);
                    c.SP = c.SP + 32u;
                    return;
                }
            }
        }

        /// <summary>
        /// Sets A0 to 3 without touching the output or the argument cursor, so only the carried
        /// mode changes. Because 3 is below 5, func_800A6BC4 receives V0 = 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A6CE0(CpuContext c, IMemory m) {
            PSMemory psMem = (PSMemory)m;
            c.A0 = 3u;
            c.S0 = c.S0 + 1u;
            c.V0 = psMem.ReadU8(c.S0);
            if (c.V0 != 0u) {
                c.V0 = c.A0 < 5u ? 1u : 0u;
                MediEvil_game.func_800A6BC4(c, m);
            } else {
                c.V0 = c.A0 < 5u ? 1u : 0u;
                {
                    c.RA = psMem.ReadU32(c.SP + 24u);
                    c.S1 = psMem.ReadU32(c.SP + 20u);
                    c.S0 = psMem.ReadU32(c.SP + 16u);
                    c.SP = c.SP + 32u;
                    return;
                }
            }
        }

        /// <summary>
        /// Sets the carried mode in A0 to 2 and writes nothing. Because 2 is below 5, func_800A6BC4
        /// receives V0 = 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A6CE8(CpuContext c, IMemory m) {
            PSMemory psMem = (PSMemory)m;
            c.A0 = 2u;
            c.S0 = c.S0 + 1u;
            c.V0 = psMem.ReadU8(c.S0);
            if (c.V0 != 0u) {
                c.V0 = c.A0 < 5u ? 1u : 0u;
                MediEvil_game.func_800A6BC4(c, m);
            } else {
                c.V0 = c.A0 < 5u ? 1u : 0u;
                {
                    c.RA = psMem.ReadU32(c.SP + 24u);
                    c.S1 = psMem.ReadU32(c.SP + 20u);
                    c.S0 = psMem.ReadU32(c.SP + 16u);
                    c.SP = c.SP + 32u;
                    return;
                }
            }
        }

        /// <summary>
        /// Sets the carried mode in A0 to 4 and writes nothing. 4 is the largest value that still
        /// yields V0 = 1 in the continuation test.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A6CF0(CpuContext c, IMemory m) {
            PSMemory psMem = (PSMemory)m;
            c.A0 = 4u;
            c.S0 = c.S0 + 1u;
            c.V0 = psMem.ReadU8(c.S0);
            if (c.V0 != 0u) {
                c.V0 = c.A0 < 5u ? 1u : 0u;
                MediEvil_game.func_800A6BC4(c, m);
            } else {
                c.V0 = c.A0 < 5u ? 1u : 0u;
                {
                    c.RA = psMem.ReadU32(c.SP + 24u);
                    c.S1 = psMem.ReadU32(c.SP + 20u);
                    c.S0 = psMem.ReadU32(c.SP + 16u);
                    c.SP = c.SP + 32u;
                    return;
                }
            }
        }

        /// <summary>
        /// Consumes two argument slots. The first holds a pointer to a 32-bit value passed in A0;
        /// the second is read into A1 before the call and consumed afterwards. func_800A7124
        /// receives the value, that second word, and 0x20 in A2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A6CF8(CpuContext c, IMemory m) {
            PSMemory psMem = (PSMemory)m;
            c.V0 = psMem.ReadU32(c.GP + 2100u);
            {
                c.V1 = (uint)((int)c.V0 + 4);
                psMem.WriteU32(c.GP + 2100u, c.V1);
            }
            c.V0 = psMem.ReadU32(c.V0 + 4u);
            // V1 already holds the advanced cursor, so V1 + 4 is the following slot. It is read
            // here without moving the cursor.
            c.A1 = psMem.ReadU32(c.V1 + 4u);
            c.A0 = psMem.ReadU32(c.V0);
            c.A2 = 0x20u;
            c.S0 = c.S0 + 1u;
            // RA is loaded with a return address as the register convention expects. The C# call
            // returns here whatever its value.
            c.RA = 0x800A70E0u;
            MediEvil_game.func_800A7124(c, m);
            // Moves the cursor past the slot read into A1. Without this, the next handler would
            // read that slot again as its own argument.
            c.V0 = psMem.ReadU32(c.GP + 2100u);
            c.V0 = c.V0 + 4u;
            psMem.WriteU32(c.GP + 2100u, c.V0);
            c.A0 = 0u;
            c.V0 = psMem.ReadU8(c.S0);
            if (c.V0 != 0u) {
                c.V0 = c.A0 < 5u ? 1u : 0u;
                MediEvil_game.func_800A6BC4(c, m);
            } else {
                c.V0 = c.A0 < 5u ? 1u : 0u;
                {
                    c.RA = psMem.ReadU32(c.SP + 24u);
                    c.S1 = psMem.ReadU32(c.SP + 20u);
                    c.S0 = psMem.ReadU32(c.SP + 16u);
                    c.SP = c.SP + 32u;
                    return;
                }
            }
        }

        /// <summary>
        /// Same steps as func_800A6CF8, but the value is a zero-extended 16-bit read: 0xFFFF
        /// arrives as 65535.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A6D1C(CpuContext c, IMemory m) {
            PSMemory psMem = (PSMemory)m;
            c.V0 = psMem.ReadU32(c.GP + 2100u);
            {
                c.V1 = (uint)((int)c.V0 + 4);
                psMem.WriteU32(c.GP + 2100u, c.V1);
            }
            c.V0 = psMem.ReadU32(c.V0 + 4u);
            c.A1 = psMem.ReadU32(c.V1 + 4u);
            c.A0 = psMem.ReadU16(c.V0);
            c.A2 = 0x20u;
            c.S0 = c.S0 + 1u;
            c.RA = 0x800A70E0u;
            MediEvil_game.func_800A7124(c, m);
            c.V0 = psMem.ReadU32(c.GP + 2100u);
            c.V0 = c.V0 + 4u;
            psMem.WriteU32(c.GP + 2100u, c.V0);
            c.A0 = 0u;
            c.V0 = psMem.ReadU8(c.S0);
            if (c.V0 != 0u) {
                c.V0 = c.A0 < 5u ? 1u : 0u;
                MediEvil_game.func_800A6BC4(c, m);
            } else {
                c.V0 = c.A0 < 5u ? 1u : 0u;
                {
                    c.RA = psMem.ReadU32(c.SP + 24u);
                    c.S1 = psMem.ReadU32(c.SP + 20u);
                    c.S0 = psMem.ReadU32(c.SP + 16u);
                    c.SP = c.SP + 32u;
                    return;
                }
            }
        }

        /// <summary>
        /// Same steps as func_800A6CF8, but the value is a zero-extended 8-bit read: 0xFF arrives
        /// as 255.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A6D40(CpuContext c, IMemory m) {
            PSMemory psMem = (PSMemory)m;
            c.V0 = psMem.ReadU32(c.GP + 2100u);
            {
                c.V1 = (uint)((int)c.V0 + 4);
                psMem.WriteU32(c.GP + 2100u, c.V1);
            }
            c.V0 = psMem.ReadU32(c.V0 + 4u);
            c.A1 = psMem.ReadU32(c.V1 + 4u);
            c.A0 = psMem.ReadU8(c.V0);
            c.A2 = 0x20u;
            c.S0 = c.S0 + 1u;
            c.RA = 0x800A70E0u;
            MediEvil_game.func_800A7124(c, m);
            c.V0 = psMem.ReadU32(c.GP + 2100u);
            c.V0 = c.V0 + 4u;
            psMem.WriteU32(c.GP + 2100u, c.V0);
            c.A0 = 0u;
            c.V0 = psMem.ReadU8(c.S0);
            if (c.V0 != 0u) {
                c.V0 = c.A0 < 5u ? 1u : 0u;
                MediEvil_game.func_800A6BC4(c, m);
            } else {
                c.V0 = c.A0 < 5u ? 1u : 0u;
                {
                    c.RA = psMem.ReadU32(c.SP + 24u);
                    c.S1 = psMem.ReadU32(c.SP + 20u);
                    c.S0 = psMem.ReadU32(c.SP + 16u);
                    c.SP = c.SP + 32u;
                    return;
                }
            }
        }

        /// <summary>
        /// Same steps as func_800A6CF8, including the full 32-bit read through the pointer and 0x20
        /// in A2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A6D64(CpuContext c, IMemory m) {
            PSMemory psMem = (PSMemory)m;
            c.V0 = psMem.ReadU32(c.GP + 2100u);
            {
                c.V1 = (uint)((int)c.V0 + 4);
                psMem.WriteU32(c.GP + 2100u, c.V1);
            }
            c.V0 = psMem.ReadU32(c.V0 + 4u);
            c.A1 = psMem.ReadU32(c.V1 + 4u);
            c.A0 = psMem.ReadU32(c.V0);
            c.A2 = 0x20u;
            c.S0 = c.S0 + 1u;
            c.RA = 0x800A70E0u;
            MediEvil_game.func_800A7124(c, m);
            c.V0 = psMem.ReadU32(c.GP + 2100u);
            c.V0 = c.V0 + 4u;
            psMem.WriteU32(c.GP + 2100u, c.V0);
            c.A0 = 0u;
            c.V0 = psMem.ReadU8(c.S0);
            if (c.V0 != 0u) {
                c.V0 = c.A0 < 5u ? 1u : 0u;
                MediEvil_game.func_800A6BC4(c, m);
            } else {
                c.V0 = c.A0 < 5u ? 1u : 0u;
                {
                    c.RA = psMem.ReadU32(c.SP + 24u);
                    c.S1 = psMem.ReadU32(c.SP + 20u);
                    c.S0 = psMem.ReadU32(c.SP + 16u);
                    c.SP = c.SP + 32u;
                    return;
                }
            }
        }

        /// <summary>
        /// Same steps as func_800A6CF8, but the 16-bit value is sign-extended: 0xFFFF arrives as
        /// 0xFFFFFFFF, that is -1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A6D88(CpuContext c, IMemory m) {
            PSMemory psMem = (PSMemory)m;
            c.V0 = psMem.ReadU32(c.GP + 2100u);
            {
                c.V1 = (uint)((int)c.V0 + 4);
                psMem.WriteU32(c.GP + 2100u, c.V1);
            }
            c.V0 = psMem.ReadU32(c.V0 + 4u);
            c.A1 = psMem.ReadU32(c.V1 + 4u);
            c.A0 = (uint)(short)psMem.ReadU16(c.V0);
            c.A2 = 0x20u;
            c.S0 = c.S0 + 1u;
            c.RA = 0x800A70E0u;
            MediEvil_game.func_800A7124(c, m);
            c.V0 = psMem.ReadU32(c.GP + 2100u);
            c.V0 = c.V0 + 4u;
            psMem.WriteU32(c.GP + 2100u, c.V0);
            c.A0 = 0u;
            c.V0 = psMem.ReadU8(c.S0);
            if (c.V0 != 0u) {
                c.V0 = c.A0 < 5u ? 1u : 0u;
                MediEvil_game.func_800A6BC4(c, m);
            } else {
                c.V0 = c.A0 < 5u ? 1u : 0u;
                {
                    c.RA = psMem.ReadU32(c.SP + 24u);
                    c.S1 = psMem.ReadU32(c.SP + 20u);
                    c.S0 = psMem.ReadU32(c.SP + 16u);
                    c.SP = c.SP + 32u;
                    return;
                }
            }
        }

        /// <summary>
        /// Same steps as func_800A6CF8, but the 8-bit value is sign-extended: 0x80 arrives as
        /// 0xFFFFFF80, that is -128.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A6DAC(CpuContext c, IMemory m) {
            PSMemory psMem = (PSMemory)m;
            c.V0 = psMem.ReadU32(c.GP + 2100u);
            {
                c.V1 = (uint)((int)c.V0 + 4);
                psMem.WriteU32(c.GP + 2100u, c.V1);
            }
            c.V0 = psMem.ReadU32(c.V0 + 4u);
            c.A1 = psMem.ReadU32(c.V1 + 4u);
            c.A0 = (uint)(sbyte)psMem.ReadU8(c.V0);
            c.A2 = 0x20u;
            c.S0 = c.S0 + 1u;
            c.RA = 0x800A70E0u;
            MediEvil_game.func_800A7124(c, m);
            c.V0 = psMem.ReadU32(c.GP + 2100u);
            c.V0 = c.V0 + 4u;
            psMem.WriteU32(c.GP + 2100u, c.V0);
            c.A0 = 0u;
            c.V0 = psMem.ReadU8(c.S0);
            if (c.V0 != 0u) {
                c.V0 = c.A0 < 5u ? 1u : 0u;
                MediEvil_game.func_800A6BC4(c, m);
            } else {
                c.V0 = c.A0 < 5u ? 1u : 0u;
                {
                    c.RA = psMem.ReadU32(c.SP + 24u);
                    c.S1 = psMem.ReadU32(c.SP + 20u);
                    c.S0 = psMem.ReadU32(c.SP + 16u);
                    c.SP = c.SP + 32u;
                    return;
                }
            }
        }

        /// <summary>
        /// Skips forward through the string until it finds byte 0x3E immediately preceded by a byte
        /// equal to S1, or reaches the terminator, then steps one byte further. It writes nothing,
        /// consumes no argument and passes A0 through unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A6DD0(CpuContext c, IMemory m) {
            PSMemory psMem = (PSMemory)m;
            c.V0 = psMem.ReadU8(c.S0);
            if (c.V0 != 0u) {
                // V1 holds the previous byte. Starting it at 0 means a 0x3E at the very start
                // matches only when S1 is 0.
                c.V1 = 0u;
                {
                    c.A1 = 0x3Eu;
                    do {
                        // Polled on every pass so that pending interrupts are serviced even during
                        // a long scan.
                        Interrupts.Poll(c, m);
                        // S1 is compared as a full 32-bit word against a byte value, so a match
                        // needs S1 in 0..255. Example: with S1 = 0x41, the bytes 0x41 0x3E stop
                        // the scan with S0 on the 0x3E.
                        if (c.V1 == c.S1 && c.V0 == c.A1) {
                            break;
                        }
                        c.V1 = psMem.ReadU8(c.S0);
                        c.S0 = c.S0 + 1u;
                        c.V0 = psMem.ReadU8(c.S0);
                    } while (c.V0 != 0u);
                }
            } else {
                c.V1 = 0u;
            }
            // Steps past the byte the scan stopped on: the 0x3E on a match, otherwise the zero
            // byte that ended the loop.
            c.S0 = c.S0 + 1u;
            {
                c.V0 = psMem.ReadU8(c.S0);
                if (c.V0 != 0u) {
                    c.V0 = c.A0 < 5u ? 1u : 0u;
                    MediEvil_game.func_800A6BC4(c, m);
                } else {
                    c.V0 = c.A0 < 5u ? 1u : 0u;
                    {
                        c.RA = psMem.ReadU32(c.SP + 24u);
                        c.S1 = psMem.ReadU32(c.SP + 20u);
                        c.S0 = psMem.ReadU32(c.SP + 16u);
                        c.SP = c.SP + 32u;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Passes the signed 16-bit value at GP+1852 plus one to func_800A7124, with A1 = 1 and A2
        /// = 0x20, without touching the argument list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A6E14(CpuContext c, IMemory m) {
            PSMemory psMem = (PSMemory)m;
            c.A1 = 1u;
            c.A0 = (uint)(short)psMem.ReadU16(c.GP + 1852u);
            c.A2 = 0x20u;
            // The sum is computed as an int and not truncated back to 16 bits: 41 gives 42, -1
            // gives 0, and 32767 gives 32768.
            c.A0 = (uint)((short)c.A0 + (short)c.A1);
            c.RA = 0x800A6E28u;
            MediEvil_game.func_800A7124(c, m);
            c.A0 = 0u;
            c.S0 = c.S0 + 1u;
            c.V0 = psMem.ReadU8(c.S0);
            if (c.V0 != 0u) {
                c.V0 = c.A0 < 5u ? 1u : 0u;
                MediEvil_game.func_800A6BC4(c, m);
            } else {
                c.V0 = c.A0 < 5u ? 1u : 0u;
                {
                    c.RA = psMem.ReadU32(c.SP + 24u);
                    c.S1 = psMem.ReadU32(c.SP + 20u);
                    c.S0 = psMem.ReadU32(c.SP + 16u);
                    c.SP = c.SP + 32u;
                    return;
                }
            }
        }

        /// <summary>
        /// Copies the current control byte to the output unchanged and advances both the output
        /// address and S0 by one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A6E30(CpuContext c, IMemory m) {
            PSMemory psMem = (PSMemory)m;
            c.V0 = psMem.ReadU32(c.GP + 2096u);
            c.V1 = psMem.ReadU8(c.S0);
            c.A0 = 0u;
            psMem.WriteU8(c.V0, (byte)c.V1);
            c.V0 = c.V0 + 1u;
            psMem.WriteU32(c.GP + 2096u, c.V0);
            c.S0 = c.S0 + 1u;
            c.V0 = psMem.ReadU8(c.S0);
            if (c.V0 != 0u) {
                c.V0 = c.A0 < 5u ? 1u : 0u;
                MediEvil_game.func_800A6BC4(c, m);
            } else {
                c.V0 = c.A0 < 5u ? 1u : 0u;
                {
                    c.RA = psMem.ReadU32(c.SP + 24u);
                    c.S1 = psMem.ReadU32(c.SP + 20u);
                    c.S0 = psMem.ReadU32(c.SP + 16u);
                    c.SP = c.SP + 32u;
                    return;
                }
            }
        }

        /// <summary>
        /// Translates the current byte into one output byte: 0x6C writes 0xE0, 0x72 writes 0xE1 and
        /// 0x63 writes 0xE2. Any other byte writes nothing. A0 is 0 on every path.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A6E50(CpuContext c, IMemory m) {
            PSMemory psMem = (PSMemory)m;
            bool writeCode = true;
            c.V1 = psMem.ReadU8(c.S0);
            c.V0 = 0x6Cu;
            if (c.V1 != c.V0) {
                // With 0x6C already handled, bytes below 109 can only match 0x63 and the rest only
                // 0x72, so each branch needs one comparison.
                c.V0 = (int)c.V1 < 109 ? 1u : 0u;
                if (c.V0 != 0u) {
                    c.V0 = 0x63u;
                    c.A0 = 0u;
                    if (c.V1 == c.V0) {
                        c.V1 = psMem.ReadU32(c.GP + 2096u);
                        c.V0 = 0xE2u;
                    } else {
                        // An unmatched byte is skipped: neither the output nor its address
                        // changes, but S0 still steps past it.
                        writeCode = false;
                    }
                } else {
                    c.V0 = 0x72u;
                    c.A0 = 0u;
                    if (c.V1 == c.V0) {
                        c.V1 = psMem.ReadU32(c.GP + 2096u);
                        c.V0 = 0xE1u;
                    } else {
                        writeCode = false;
                    }
                }
            } else {
                c.A0 = 0u;
                c.V1 = psMem.ReadU32(c.GP + 2096u);
                c.V0 = 0xE0u;
            }
            if (writeCode) {
                psMem.WriteU8(c.V1, (byte)c.V0);
                c.V1 = c.V1 + 1u;
                psMem.WriteU32(c.GP + 2096u, c.V1);
            }
            c.S0 = c.S0 + 1u;
            {
                c.V0 = psMem.ReadU8(c.S0);
                if (c.V0 != 0u) {
                    c.V0 = c.A0 < 5u ? 1u : 0u;
                    MediEvil_game.func_800A6BC4(c, m);
                } else {
                    c.V0 = c.A0 < 5u ? 1u : 0u;
                    {
                        c.RA = psMem.ReadU32(c.SP + 24u);
                        c.S1 = psMem.ReadU32(c.SP + 20u);
                        c.S0 = psMem.ReadU32(c.SP + 16u);
                        c.SP = c.SP + 32u;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Selects a handler for the current byte through a table of 54 words at 0x800C6ED4,
        /// indexed by byte - 66. Twelve listed entries each consume a pointer slot and read the
        /// next slot, as func_800A6CF8 does, but pass 0x30 or 0x6C in A2. The entry 0x800A70F8 and
        /// bytes outside the table just skip the byte; any other entry goes to the dispatcher.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A6EC4(CpuContext c, IMemory m) {
            PSMemory psMem = (PSMemory)m;
            c.V0 = psMem.ReadU8(c.S0);
            // The unsigned subtraction folds both bounds into one test: bytes 66..119 give 0..53,
            // while a byte below 66 wraps to a huge value and fails. Example: 65 gives 0xFFFFFFFF.
            c.V1 = c.V0 - 66u;
            c.V0 = c.V1 < 54u ? 1u : 0u;
            if (c.V0 == 0u) {
                // This V0 value is overwritten by the next byte read. Only A0 = 0 and the step of
                // S0 matter on this path.
                c.V0 = 0x800C0000u;
                c.A0 = 0u;
                c.S0 = c.S0 + 1u;
            } else {
                c.V0 = 0x800C0000u;
                c.V0 = c.V0 + 0x6ED4u;
                // Each table entry is 4 bytes wide. Example: byte 70 gives index 4 and reads the
                // word at 0x800C6EE4.
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = psMem.ReadU32(c.V1);
                if (c.V0 == 0x800A70F8u) {
                    c.A0 = 0u;
                    c.S0 = c.S0 + 1u;
                } else {
                    switch (c.V0) {
                        case 0x800A6EF8u:
                        {
                            c.V0 = psMem.ReadU32(c.GP + 2100u);
                            c.V1 = c.V0 + 4u;
                            psMem.WriteU32(c.GP + 2100u, c.V1);
                            c.V0 = psMem.ReadU32(c.V0 + 4u);
                            c.A1 = psMem.ReadU32(c.V1 + 4u);
                            c.A0 = psMem.ReadU32(c.V0);
                            // The first six cases use 0x30 in A2 and read, in order: 32-bit,
                            // zero-extended 16-bit, zero-extended 8-bit, 32-bit, sign-extended
                            // 16-bit and sign-extended 8-bit values.
                            c.A2 = 0x30u;
                            break;
                        }
                        case 0x800A6F1Cu:
                        {
                            c.V0 = psMem.ReadU32(c.GP + 2100u);
                            c.V1 = c.V0 + 4u;
                            psMem.WriteU32(c.GP + 2100u, c.V1);
                            c.V0 = psMem.ReadU32(c.V0 + 4u);
                            c.A1 = psMem.ReadU32(c.V1 + 4u);
                            c.A0 = psMem.ReadU16(c.V0);
                            c.A2 = 0x30u;
                            break;
                        }
                        case 0x800A6F40u:
                        {
                            c.V0 = psMem.ReadU32(c.GP + 2100u);
                            c.V1 = c.V0 + 4u;
                            psMem.WriteU32(c.GP + 2100u, c.V1);
                            c.V0 = psMem.ReadU32(c.V0 + 4u);
                            c.A1 = psMem.ReadU32(c.V1 + 4u);
                            c.A0 = psMem.ReadU8(c.V0);
                            c.A2 = 0x30u;
                            break;
                        }
                        case 0x800A6F64u:
                        {
                            c.V0 = psMem.ReadU32(c.GP + 2100u);
                            c.V1 = c.V0 + 4u;
                            psMem.WriteU32(c.GP + 2100u, c.V1);
                            c.V0 = psMem.ReadU32(c.V0 + 4u);
                            c.A1 = psMem.ReadU32(c.V1 + 4u);
                            c.A0 = psMem.ReadU32(c.V0);
                            c.A2 = 0x30u;
                            break;
                        }
                        case 0x800A6F88u:
                        {
                            c.V0 = psMem.ReadU32(c.GP + 2100u);
                            c.V1 = c.V0 + 4u;
                            psMem.WriteU32(c.GP + 2100u, c.V1);
                            c.V0 = psMem.ReadU32(c.V0 + 4u);
                            c.A1 = psMem.ReadU32(c.V1 + 4u);
                            c.A0 = (uint)(short)psMem.ReadU16(c.V0);
                            c.A2 = 0x30u;
                            break;
                        }
                        case 0x800A6FACu:
                        {
                            c.V0 = psMem.ReadU32(c.GP + 2100u);
                            c.V1 = c.V0 + 4u;
                            psMem.WriteU32(c.GP + 2100u, c.V1);
                            c.V0 = psMem.ReadU32(c.V0 + 4u);
                            c.A1 = psMem.ReadU32(c.V1 + 4u);
                            c.A0 = (uint)(sbyte)psMem.ReadU8(c.V0);
                            c.A2 = 0x30u;
                            break;
                        }
                        case 0x800A7004u:
                        {
                            c.V0 = psMem.ReadU32(c.GP + 2100u);
                            c.V1 = c.V0 + 4u;
                            psMem.WriteU32(c.GP + 2100u, c.V1);
                            c.V0 = psMem.ReadU32(c.V0 + 4u);
                            c.A1 = psMem.ReadU32(c.V1 + 4u);
                            c.A0 = psMem.ReadU32(c.V0);
                            // The last six cases repeat the same six read widths and signedness in
                            // the same order, but with 0x6C in A2.
                            c.A2 = 0x6Cu;
                            break;
                        }
                        case 0x800A7028u:
                        {
                            c.V0 = psMem.ReadU32(c.GP + 2100u);
                            c.V1 = c.V0 + 4u;
                            psMem.WriteU32(c.GP + 2100u, c.V1);
                            c.V0 = psMem.ReadU32(c.V0 + 4u);
                            c.A1 = psMem.ReadU32(c.V1 + 4u);
                            c.A0 = psMem.ReadU16(c.V0);
                            c.A2 = 0x6Cu;
                            break;
                        }
                        case 0x800A704Cu:
                        {
                            c.V0 = psMem.ReadU32(c.GP + 2100u);
                            c.V1 = c.V0 + 4u;
                            psMem.WriteU32(c.GP + 2100u, c.V1);
                            c.V0 = psMem.ReadU32(c.V0 + 4u);
                            c.A1 = psMem.ReadU32(c.V1 + 4u);
                            c.A0 = psMem.ReadU8(c.V0);
                            c.A2 = 0x6Cu;
                            break;
                        }
                        case 0x800A7070u:
                        {
                            c.V0 = psMem.ReadU32(c.GP + 2100u);
                            c.V1 = c.V0 + 4u;
                            psMem.WriteU32(c.GP + 2100u, c.V1);
                            c.V0 = psMem.ReadU32(c.V0 + 4u);
                            c.A1 = psMem.ReadU32(c.V1 + 4u);
                            c.A0 = psMem.ReadU32(c.V0);
                            c.A2 = 0x6Cu;
                            break;
                        }
                        case 0x800A7094u:
                        {
                            c.V0 = psMem.ReadU32(c.GP + 2100u);
                            c.V1 = c.V0 + 4u;
                            psMem.WriteU32(c.GP + 2100u, c.V1);
                            c.V0 = psMem.ReadU32(c.V0 + 4u);
                            c.A1 = psMem.ReadU32(c.V1 + 4u);
                            c.A0 = (uint)(short)psMem.ReadU16(c.V0);
                            c.A2 = 0x6Cu;
                            break;
                        }
                        case 0x800A70B8u:
                        {
                            c.V0 = psMem.ReadU32(c.GP + 2100u);
                            c.V1 = c.V0 + 4u;
                            psMem.WriteU32(c.GP + 2100u, c.V1);
                            c.V0 = psMem.ReadU32(c.V0 + 4u);
                            c.A1 = psMem.ReadU32(c.V1 + 4u);
                            c.A0 = (uint)(sbyte)psMem.ReadU8(c.V0);
                            c.A2 = 0x6Cu;
                            break;
                        }
                        default:
                        {
                            // An entry not listed above is run through the dispatcher at that
                            // address, and this method returns at once without stepping S0 or
                            // consuming slots. Any continuation is left to the called code.
                            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                            return;
                        }
                    }
                    // Common to all twelve cases: step S0, call func_800A7124, then move the
                    // cursor past the slot that was read into A1.
                    c.S0 = c.S0 + 1u;
                    c.RA = 0x800A70E0u;
                    MediEvil_game.func_800A7124(c, m);
                    c.V0 = psMem.ReadU32(c.GP + 2100u);
                    c.V0 = c.V0 + 4u;
                    psMem.WriteU32(c.GP + 2100u, c.V0);
                    c.A0 = 0u;
                }
            }
            {
                c.V0 = psMem.ReadU8(c.S0);
                if (c.V0 != 0u) {
                    c.V0 = c.A0 < 5u ? 1u : 0u;
                    MediEvil_game.func_800A6BC4(c, m);
                } else {
                    c.V0 = c.A0 < 5u ? 1u : 0u;
                    {
                        c.RA = psMem.ReadU32(c.SP + 24u);
                        c.S1 = psMem.ReadU32(c.SP + 20u);
                        c.S0 = psMem.ReadU32(c.SP + 16u);
                        c.SP = c.SP + 32u;
                        return;
                    }
                }
            }
        }
    }
}
