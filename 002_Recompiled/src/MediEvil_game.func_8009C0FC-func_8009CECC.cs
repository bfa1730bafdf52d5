/*
 * Manages a shared state block at fixed addresses: base 2148401152 is 0x800E0000, and the block
 * starts at 0x800E0EA8. ResetGraph_game fills that block, including a mode byte, a flag byte and
 * two halfword limits chosen from tables by the mode byte. SetGraphDebug_game sets the byte at
 * 0x800E0EAA, which ResetGraph_game, SetDispMask_game, checkRECT_game and ClearOTagR_game test
 * before calling the function pointer stored at 0x800E0EA4. Several methods forward work to
 * entries of a pointer table whose address is kept at 0x800E0EA0, invoking them with
 * Dispatcher.Call. The last three methods fill a record at A0 from a source block at A1 with words
 * returned by helper functions, and func_8009CECC clamps a width and height against the limits at
 * 0x800E0EAC and 0x800E0EAE.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Sdk;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_game {
        // Function at 8009C0FC
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009C0FC(CpuContext c, IMemory m)
        {
            // Clamps A0 to −8..16 and A1 to 0..16, comparing only their low 16 bits as signed
            // values. A0's result goes to GP+1000 and to offsets 216 and 236 of the record whose
            // pointer is at GP+1004. A1's result goes to GP+1002 and to offsets 218 and 238, plus
            // 16 unless bit 0 of the record's word at offset 4 is set. Example: A0=20, A1=−3 with
            // the bit clear writes 16, 0, and 16 at offsets 218 and 238.
            PSMemory mem = (PSMemory)m;
            c.A3 = c.A0;
            // Shifting left then arithmetic-right by 16 sign-extends the low halfword, so the test
            // below treats A0 as a signed 16-bit value.
            c.A0 = c.A0 << 16;
            c.A0 = (uint)((int)c.A0 >> 16);
            c.A0 = (uint)((int)c.A0 < 17 ? 1 : 0);
            c.A2 = c.A1;
            if (c.A0 == 0u) {
                // Upper clamp: any value of 17 or more becomes 16; otherwise A3 keeps A0
                // unchanged.
                c.A3 = 16;
            }
            c.V0 = c.A3 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 < -8 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = c.A1 << 16;
            } else {
                c.V0 = c.A1 << 16;
                // Lower clamp: a value below −8 becomes −8, which is 4294967288 as an unsigned
                // word.
                c.A3 = 4294967288;
            }
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 < 17 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = c.A2 << 16;
            } else {
                // A1 of 17 or more is likewise lowered to 16.
                c.A2 = 16;
                c.V0 = c.A2 << 16;
            }
            // V0 holds A2's low halfword in its top bits, so a negative sign here means a negative
            // 16-bit A2, which is raised to 0.
            if ((int)c.V0 < 0) {
                c.A2 = 0;
            }
            // V1 is the record pointer stored at GP+1004; bit 0 of its word at offset 4 decides
            // below whether the second value is written as is or plus 16.
            c.V1 = mem.ReadU32(c.GP + 1004);
            c.V0 = mem.ReadU32(c.V1 + 4);
            mem.WriteU16(c.GP + 1000, (ushort)c.A3);
            mem.WriteU16(c.GP + 1002, (ushort)c.A2);
            mem.WriteU16(c.V1 + 216, (ushort)c.A3);
            c.V0 = c.V0 & 1u;
            mem.WriteU16(c.V1 + 236, (ushort)c.A3);
            if (c.V0 != 0u) {
                mem.WriteU16(c.V1 + 218, (ushort)c.A2);
                mem.WriteU16(c.V1 + 238, (ushort)c.A2);
                return;
            }
            // Bit 0 clear: the second value is stored plus 16, so 5 becomes 21.
            c.V0 = c.A2 + 16u;
            mem.WriteU16(c.V1 + 218, (ushort)c.V0);
            mem.WriteU16(c.V1 + 238, (ushort)c.V0);
        }

        /// <summary>
        /// Returns at once, changing no register or memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009C194(CpuContext c, IMemory m) { return; }

        /// <summary>
        /// Also returns at once with no effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009C19C(CpuContext c, IMemory m) { return; }

        /// <summary>
        /// Branches on the low three bits of A0. Values 3 and 0 run the full reset, including
        /// func_800AFEC8; value 5 runs the reset without that call. Values 1, 2, 4, 6 and 7 skip
        /// the reset and call entry 52 of the pointer table at 0x800E0EA0. After a reset, V0
        /// returns the byte stored at 0x800E0EA8; otherwise it holds what the table entry returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ResetGraph_game(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 32;
            mem.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A0;
            c.V1 = c.S1 & 7u;
            c.V0 = 3;
            mem.WriteU32(c.SP + 24, c.RA);
            mem.WriteU32(c.SP + 16, c.S0);
            // initGpu marks the values that also call func_800AFEC8; resetState marks every value
            // that rebuilds the state block.
            bool initGpu = c.V1 == c.V0;
            bool resetState = initGpu;
            if (!initGpu) {
                // Below 4, only 0 resets, since 3 was handled above. From 4 to 7 only 5 resets,
                // and it never sets initGpu.
                c.V0 = (uint)((int)c.V1 < 4 ? 1 : 0);
                bool lowMode = c.V0 != 0u;
                c.V0 = 5;
                if (lowMode) {
                    initGpu = c.V1 == 0u;
                    resetState = initGpu;
                } else {
                    resetState = c.V1 == c.V0;
                }
            }
            if (resetState) {
                if (initGpu) {
                    c.A0 = 2148270080u;
                    c.A0 = c.A0 + 27324;
                    c.A1 = 2148401152u;
                    c.A1 = c.A1 + 3680;
                    c.A2 = 2148401152u;
                    c.A2 = c.A2 + 3752;
                    // RA is loaded with the return address a real call would set, before control
                    // passes to the callee.
                    c.RA = 2148123148u;
                    func_800AFEC8(c, m);
                }
                // S0 keeps 0x800E0EA8 across the calls; func_8009E8F0 first receives that address
                // with 0 and 128.
                c.S0 = 2148401152u;
                c.S0 = c.S0 + 3752;
                c.A0 = c.S0;
                c.A1 = 0;
                c.A2 = 128;
                c.RA = 2148123172u;
                func_8009E8F0(c, m);
                c.RA = 2148123180u;
                func_800A91F0(c, m);
                // The pointer stored at 0x800E0EA0 is masked to its low 24 bits (0x00FFFFFF)
                // before being passed to func_800B5868.
                c.V0 = 16711680u;
                c.A0 = 2148401152u;
                c.A0 = mem.ReadU32(c.A0 + 3744);
                c.V0 = c.V0 | 65535u;
                c.A0 = c.A0 & c.V0;
                c.RA = 2148123204u;
                func_800B5868(c, m);
                // func_8009E328 gets the caller's original mode. Its V0 result is kept as the byte
                // at 0x800E0EA8, and the byte at 0x800E0EA9 is set to 1.
                c.A0 = c.S1;
                c.RA = 2148123212u;
                func_8009E328(c, m);
                c.A0 = c.S0 + 16;
                mem.WriteU8(c.S0 + 0, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 0);
                c.V1 = 1;
                mem.WriteU8(c.S0 + 1, (byte)c.V1);
                // The stored byte times 4 indexes two halfword tables at 0x800E0F28 and
                // 0x800E0F34. For a byte of 1 this reads 0x800E0F2C and 0x800E0F38 into 0x800E0EAC
                // and 0x800E0EAE, the limits later used by checkRECT_game and func_8009CECC.
                c.V0 = c.V0 << 2;
                c.V1 = 2148401152u;
                c.V1 = c.V1 + c.V0;
                c.V1 = mem.ReadU16(c.V1 + 3880);
                c.V0 = mem.ReadU8(c.S0 + 0);
                // The next two calls pass 0xFFFFFFFF with 92 for the region at S0+16, then with 20
                // for S0+108 (0x800E0F14), the same region SetDispMask_game passes when its
                // argument is 0.
                c.A1 = 4294967295;
                c.V0 = c.V0 << 2;
                mem.WriteU16(c.S0 + 4, (ushort)c.V1);
                c.At = 2148401152u;
                c.At = c.At + c.V0;
                c.V0 = mem.ReadU16(c.At + 3892);
                c.A2 = 92;
                mem.WriteU16(c.S0 + 6, (ushort)c.V0);
                c.RA = 2148123288u;
                func_8009E8F0(c, m);
                c.A0 = c.S0 + 108;
                c.A1 = 4294967295;
                c.A2 = 20;
                c.RA = 2148123304u;
                func_8009E8F0(c, m);
                // The reset path returns the stored byte in V0.
                c.V0 = mem.ReadU8(c.S0 + 0);
            } else {
                // The function pointer at 0x800E0EA4 is called only when the byte at 0x800E0EAA is
                // 2 or more, with a fixed address and the mode as arguments.
                c.V0 = 2148401152u;
                c.V0 = mem.ReadU8(c.V0 + 3754);
                c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
                if (c.V0 == 0u) {
                    c.A0 = 2148270080u;
                    c.A0 = c.A0 + 27356;
                    c.V0 = 2148401152u;
                    c.V0 = mem.ReadU32(c.V0 + 3748);
                    c.A1 = c.S1;
                    c.RA = 2148123368u;
                    Dispatcher.Call(c, m, c.V0);
                }
                // Non-reset modes call entry 52 of the pointer table at 0x800E0EA0 with A0=1.
                c.V0 = 2148401152u;
                c.V0 = mem.ReadU32(c.V0 + 3744);
                c.V0 = mem.ReadU32(c.V0 + 52);
                c.A0 = 1;
                c.RA = 2148123396u;
                Dispatcher.Call(c, m, c.V0);
            }
            // Restores RA, S1 and S0 and pops the 32-byte frame, so the caller sees those
            // registers unchanged.
            c.RA = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Stores the low byte of A0 at 0x800E0EAA and returns the previous byte in V0. When the
        /// new value is nonzero, it also calls the function pointer at 0x800E0EA4. That call gets a
        /// fixed address, the new value, and the bytes at 0x800E0EA8 and 0x800E0EAB (the latter set
        /// to 1 by ResetGraph_game). Example: old 0, new 2 writes 2, makes the call and returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetGraphDebug_game(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 24;
            c.V1 = 2148401152u;
            c.V1 = c.V1 + 3754;
            mem.WriteU32(c.SP + 20, c.RA);
            mem.WriteU32(c.SP + 16, c.S0);
            // The old byte is read before the write so it can be returned; S0 keeps it across the
            // call.
            c.S0 = mem.ReadU8(c.V1 + 0);
            mem.WriteU8(c.V1 + 0, (byte)c.A0);
            c.A0 = c.A0 & 255u;
            c.V0 = c.S0;
            if (c.A0 != 0u) {
                c.V0 = 2148401152u;
                c.V0 = mem.ReadU32(c.V0 + 3748);
                c.A1 = mem.ReadU8(c.V1 + 0);
                c.A2 = mem.ReadU8(c.V1 - 2);
                c.A3 = mem.ReadU8(c.V1 + 1);
                c.A0 = 2148270080u;
                c.A0 = c.A0 + 27376;
                c.RA = 2148123488u;
                Dispatcher.Call(c, m, c.V0);
                c.V0 = c.S0;
            }
            c.RA = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Calls entry 16 of the pointer table at 0x800E0EA0 with 0x03000000, or with 0x03000001
        /// when A0 is 0. A zero argument first passes 0x800E0F14, 0xFFFFFFFF and 20 to
        /// func_8009E8F0. If the byte at 0x800E0EAA is 2 or more, the function pointer at
        /// 0x800E0EA4 is called first with a fixed address and A0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDispMask_game(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 32;
            mem.WriteU32(c.SP + 20, c.S1);
            c.S1 = 2148401152u;
            c.S1 = c.S1 + 3754;
            mem.WriteU32(c.SP + 24, c.RA);
            mem.WriteU32(c.SP + 16, c.S0);
            c.V0 = mem.ReadU8(c.S1 + 0);
            c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
            // S0 keeps the argument, because A0 is reused to pass arguments to the calls.
            c.S0 = c.A0;
            if (c.V0 == 0u) {
                c.A0 = 2148270080u;
                c.A0 = c.A0 + 27468;
                c.V0 = 2148401152u;
                c.V0 = mem.ReadU32(c.V0 + 3748);
                c.A1 = c.S0;
                c.RA = 2148123580u;
                Dispatcher.Call(c, m, c.V0);
            }
            c.A0 = c.S1 + 106;
            if (c.S0 == 0u) {
                c.A1 = 4294967295;
                c.A2 = 20;
                c.RA = 2148123600u;
                func_8009E8F0(c, m);
            }
            c.A0 = 50331648u;
            c.V0 = 2148401152u;
            c.V0 = mem.ReadU32(c.V0 + 3744);
            if (c.S0 == 0u) {
                c.A0 = c.A0 | 1u;
            }
            c.V0 = mem.ReadU32(c.V0 + 16);
            c.RA = 2148123640u;
            Dispatcher.Call(c, m, c.V0);
            c.RA = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Forwards to LibGpu.DrawSync with the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawSync_game(CpuContext c, IMemory m) { LibGpu.DrawSync(c, m); }

        /// <summary>
        /// Reports a rectangle at A1 (halfwords x, y, w, h at offsets 0–6) through the function
        /// pointer at 0x800E0EA4, tagged with A0. With the byte at 0x800E0EAA equal to 1, only
        /// rectangles that do not fit the limits at 0x800E0EAC and 0x800E0EAE are reported. With 2,
        /// every rectangle is reported; with any other value, nothing is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void checkRECT_game(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 32;
            c.T0 = c.A0;
            mem.WriteU32(c.SP + 24, c.S0);
            c.A0 = 2148401152u;
            c.A0 = c.A0 + 3754;
            mem.WriteU32(c.SP + 28, c.RA);
            c.V1 = mem.ReadU8(c.A0 + 0);
            c.V0 = 1;
            bool report = false;
            // A rectangle fits only if w>0, h>0, x>=0 and y>=0, and neither w nor x+w exceeds the
            // first limit, nor h nor y+h the second. Example: limits 320 and 240 with rect
            // (300,0,40,10) give x+w=340>320, so it is reported.
            if (c.V1 == c.V0) {
                c.S0 = c.A1;
                bool inBounds = false;
                c.A1 = (uint)(short)mem.ReadU16(c.S0 + 4);
                c.V1 = (uint)(short)mem.ReadU16(c.A0 + 2);
                c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.A3 = (uint)(short)mem.ReadU16(c.S0 + 0);
                    c.V0 = c.A1 + c.A3;
                    c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.V1 = (uint)(short)mem.ReadU16(c.S0 + 2);
                        c.A0 = (uint)(short)mem.ReadU16(c.A0 + 4);
                        c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                        if (c.V0 == 0u) {
                            c.A2 = (uint)(short)mem.ReadU16(c.S0 + 6);
                            c.V0 = c.V1 + c.A2;
                            c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                            // The sign tests run only after all four limit comparisons pass; every
                            // field is read as a signed 16-bit value.
                            inBounds = c.V0 == 0u && (int)c.A1 > 0 && (int)c.A3 >= 0 && (int)c.V1 >= 0 && (int)c.A2 > 0;
                        }
                    }
                }
                if (!inBounds) {
                    c.A0 = 2148270080u;
                    c.A0 = c.A0 + 27508;
                    report = true;
                }
            } else {
                // S0 is set on this path too, since the report below reads the rectangle through
                // it.
                c.S0 = c.A1;
                c.V0 = 2;
                if (c.V1 == c.V0) {
                    c.A0 = 2148270080u;
                    c.A0 = c.A0 + 27540;
                    report = true;
                }
            }
            // Makes two calls. The first passes A0's tag; the second passes x, y and w in A1–A3
            // and h in the stack slot at SP+16, the fifth-argument slot of the MIPS calling
            // convention.
            if (report) {
                c.V0 = 2148401152u;
                c.V0 = mem.ReadU32(c.V0 + 3748);
                c.A1 = c.T0;
                c.RA = 2148123992u;
                Dispatcher.Call(c, m, c.V0);
                c.A1 = (uint)(short)mem.ReadU16(c.S0 + 0);
                c.A2 = (uint)(short)mem.ReadU16(c.S0 + 2);
                c.A3 = (uint)(short)mem.ReadU16(c.S0 + 4);
                c.V1 = (uint)(short)mem.ReadU16(c.S0 + 6);
                c.V0 = 2148401152u;
                c.V0 = mem.ReadU32(c.V0 + 3748);
                c.A0 = 2148270080u;
                c.A0 = c.A0 + 27520;
                mem.WriteU32(c.SP + 16, c.V1);
                c.RA = 2148124032u;
                Dispatcher.Call(c, m, c.V0);
            }
            c.RA = mem.ReadU32(c.SP + 28);
            c.S0 = mem.ReadU32(c.SP + 24);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Forwards unchanged to LibGpu.ClearImage.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearImage_game(CpuContext c, IMemory m) { LibGpu.ClearImage(c, m); }

        /// <summary>
        /// Forwards unchanged to LibGpu.LoadImage.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadImage_game(CpuContext c, IMemory m) { LibGpu.LoadImage(c, m); }

        /// <summary>
        /// Forwards unchanged to LibGpu.MoveImage.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MoveImage_game(CpuContext c, IMemory m) { LibGpu.MoveImage(c, m); }

        /// <summary>
        /// Calls entry 44 of the pointer table at 0x800E0EA0 with A0 and A1, then rewrites two
        /// words. The first word at A0 gets the low 24 bits of 0x800E0F68. The word at 0x800E0F68
        /// gets the low 24 bits of 0x800E0F54, ORed with 0x04000000. V0 returns A0. If the byte at
        /// 0x800E0EAA is 2 or more, the function pointer at 0x800E0EA4 is called first with a fixed
        /// address, A0 and A1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearOTagR_game(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 2148401152u;
            c.V0 = mem.ReadU8(c.V0 + 3754);
            c.SP = c.SP - 32;
            mem.WriteU32(c.SP + 16, c.S0);
            // S0 and S1 keep both arguments across the calls, which reuse A0–A2.
            c.S0 = c.A0;
            mem.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A1;
            c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
            mem.WriteU32(c.SP + 24, c.RA);
            if (c.V0 == 0u) {
                c.A0 = 2148270080u;
                c.A0 = c.A0 + 27628;
                c.A1 = c.S0;
                c.V0 = 2148401152u;
                c.V0 = mem.ReadU32(c.V0 + 3748);
                c.A2 = c.S1;
                c.RA = 2148124544u;
                Dispatcher.Call(c, m, c.V0);
            }
            c.V0 = 2148401152u;
            c.V0 = mem.ReadU32(c.V0 + 3744);
            c.A0 = c.S0;
            c.V0 = mem.ReadU32(c.V0 + 44);
            c.A1 = c.S1;
            c.RA = 2148124572u;
            Dispatcher.Call(c, m, c.V0);
            // A2 becomes the 0x00FFFFFF mask applied to both addresses below.
            c.A2 = 16711680u;
            c.A2 = c.A2 | 65535u;
            c.V0 = c.S0;
            c.A1 = 2148401152u;
            c.A1 = c.A1 + 3944;
            c.V1 = 2148401152u;
            c.V1 = c.V1 + 3924;
            c.V1 = c.V1 & c.A2;
            c.A0 = 67108864u;
            c.V1 = c.V1 | c.A0;
            // The write to the first word at A0 comes after the table call, so its value is the
            // one that remains.
            mem.WriteU32(c.A1 + 0, c.V1);
            c.A1 = c.A1 & c.A2;
            mem.WriteU32(c.V0 + 0, c.A1);
            c.RA = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawOTag_game(CpuContext c, IMemory m) { LibGpu.DrawOTag(c, m); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PutDrawEnv_game(CpuContext c, IMemory m) { LibGpu.PutDrawEnv(c, m); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PutDispEnv_game(CpuContext c, IMemory m) { LibGpu.PutDispEnv(c, m); }

        // Function at 8009CE0C
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009CE0C(CpuContext c, IMemory m)
        {
            // Fills a record at A0 from a rectangle at A1 (halfwords x, y, w, h). Byte 3 is set to
            // 2, offset 4 gets func_8009D354(x, y), and offset 8 gets func_8009D3EC(x+w−1, y+h−1).
            // Example: (0,0,320,240) passes 319 and 239 to the second call.
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 32;
            mem.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A0;
            mem.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A1;
            c.V0 = 2;
            mem.WriteU32(c.SP + 24, c.RA);
            mem.WriteU8(c.S1 + 3, (byte)c.V0);
            c.A0 = (uint)(short)mem.ReadU16(c.S0 + 0);
            c.A1 = (uint)(short)mem.ReadU16(c.S0 + 2);
            c.RA = 2148126268u;
            func_8009D354(c, m);
            mem.WriteU32(c.S1 + 4, c.V0);
            c.A0 = mem.ReadU16(c.S0 + 0);
            c.V0 = mem.ReadU16(c.S0 + 4);
            c.A1 = mem.ReadU16(c.S0 + 2);
            c.A0 = c.A0 + c.V0;
            // The corner is truncated to 16 bits and sign-extended, so a width of 0 passes x−1,
            // and sums above 32767 wrap negative.
            c.A0 = c.A0 - 1u;
            c.A0 = c.A0 << 16;
            c.V0 = mem.ReadU16(c.S0 + 6);
            c.A0 = (uint)((int)c.A0 >> 16);
            c.A1 = c.A1 + c.V0;
            c.A1 = c.A1 - 1u;
            c.A1 = c.A1 << 16;
            c.A1 = (uint)((int)c.A1 >> 16);
            c.RA = 2148126324u;
            func_8009D3EC(c, m);
            mem.WriteU32(c.S1 + 8, c.V0);
            c.RA = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }

        // Function at 8009CE8C
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009CE8C(CpuContext c, IMemory m)
        {
            // Sets byte 3 of the record at A0 to 2, stores at offset 4 the result of func_8009D484
            // on the signed halfwords at A1 and A1+2, and zeroes the word at offset 8.
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 24;
            mem.WriteU32(c.SP + 16, c.S0);
            // S0 keeps the record address, since A0 and A1 are reused for the call's arguments.
            c.S0 = c.A0;
            c.V0 = 2;
            mem.WriteU32(c.SP + 20, c.RA);
            mem.WriteU8(c.S0 + 3, (byte)c.V0);
            c.A0 = (uint)(short)mem.ReadU16(c.A1 + 0);
            c.A1 = (uint)(short)mem.ReadU16(c.A1 + 2);
            c.RA = 2148126388u;
            func_8009D484(c, m);
            mem.WriteU32(c.S0 + 4, c.V0);
            mem.WriteU32(c.S0 + 8, 0);
            c.RA = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        // Function at 8009CECC
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009CECC(CpuContext c, IMemory m)
        {
            // Builds a record at A0 from a source block at A1. Offsets 4 and 8 are filled as in
            // func_8009CE0C. Offset 12 comes from func_8009D484 of the halfwords at 8 and 10, and
            // offset 16 from func_8009D334 of bytes 23 and 22 and halfword 20. Offset 20 comes
            // from func_8009D4A0 of A1+12, and offset 24 holds a fixed word. If source byte 24 is
            // nonzero, words at 28, 32 and 36 are appended.
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 40;
            mem.WriteU32(c.SP + 24, c.S0);
            c.S0 = c.A1;
            mem.WriteU32(c.SP + 28, c.S1);
            c.S1 = c.A0;
            mem.WriteU32(c.SP + 32, c.RA);
            c.A0 = (uint)(short)mem.ReadU16(c.S0 + 0);
            c.A1 = (uint)(short)mem.ReadU16(c.S0 + 2);
            c.RA = 2148126452u;
            func_8009D354(c, m);
            mem.WriteU32(c.S1 + 4, c.V0);
            c.A0 = mem.ReadU16(c.S0 + 0);
            c.V0 = mem.ReadU16(c.S0 + 4);
            c.A1 = mem.ReadU16(c.S0 + 2);
            c.A0 = c.A0 + c.V0;
            c.A0 = c.A0 - 1u;
            c.A0 = c.A0 << 16;
            c.V0 = mem.ReadU16(c.S0 + 6);
            c.A0 = (uint)((int)c.A0 >> 16);
            c.A1 = c.A1 + c.V0;
            c.A1 = c.A1 - 1u;
            c.A1 = c.A1 << 16;
            c.A1 = (uint)((int)c.A1 >> 16);
            c.RA = 2148126508u;
            func_8009D3EC(c, m);
            mem.WriteU32(c.S1 + 8, c.V0);
            c.A0 = (uint)(short)mem.ReadU16(c.S0 + 8);
            c.A1 = (uint)(short)mem.ReadU16(c.S0 + 10);
            c.RA = 2148126528u;
            func_8009D484(c, m);
            mem.WriteU32(c.S1 + 12, c.V0);
            c.A0 = mem.ReadU8(c.S0 + 23);
            c.A1 = mem.ReadU8(c.S0 + 22);
            c.A2 = mem.ReadU16(c.S0 + 20);
            c.RA = 2148126552u;
            func_8009D334(c, m);
            c.A0 = c.S0 + 12;
            mem.WriteU32(c.S1 + 16, c.V0);
            c.RA = 2148126564u;
            func_8009D4A0(c, m);
            mem.WriteU32(c.S1 + 20, c.V0);
            c.V0 = 3858759680u;
            mem.WriteU32(c.S1 + 24, c.V0);
            c.V0 = mem.ReadU8(c.S0 + 24);
            // T0 is the index of the next word to write; index 7 is offset 28.
            c.T0 = 7;
            if (c.V0 != 0u) {
                // The rectangle at offsets 0–6 is copied to the stack so w and h can be clamped
                // without changing the source.
                c.V0 = mem.ReadU16(c.S0 + 0);
                mem.WriteU16(c.SP + 16, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 2);
                mem.WriteU16(c.SP + 18, (ushort)c.V0);
                c.A0 = mem.ReadU16(c.S0 + 4);
                mem.WriteU16(c.SP + 20, (ushort)c.A0);
                c.V0 = mem.ReadU16(c.S0 + 6);
                mem.WriteU16(c.SP + 22, (ushort)c.V0);
                c.V0 = c.A0 << 16;
                c.V1 = (uint)((int)c.V0 >> 16);
                c.V0 = 0;
                // Width clamp: a negative w becomes 0, a w above the limit at 0x800E0EAC minus 1
                // becomes that limit minus 1, and others stay. Example: limit 1024 and w=2000
                // gives 1023; w=−5 gives 0.
                if ((int)c.V1 >= 0) {
                    c.V0 = 2148401152u;
                    c.V0 = (uint)(short)mem.ReadU16(c.V0 + 3756);
                    c.V0 = c.V0 - 1u;
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    c.V1 = 2148401152u;
                    c.V1 = mem.ReadU16(c.V1 + 3756);
                    if (c.V0 != 0u) {
                        c.V0 = c.V1 - 1u;
                    } else {
                        c.V0 = c.A0;
                    }
                }
                c.V1 = (uint)(short)mem.ReadU16(c.SP + 22);
                c.A0 = mem.ReadU16(c.SP + 22);
                mem.WriteU16(c.SP + 20, (ushort)c.V0);
                // Height gets the same clamp against the limit at 0x800E0EAE.
                if ((int)c.V1 < 0) {
                    c.V0 = 0;
                } else {
                    c.V0 = 2148401152u;
                    c.V0 = (uint)(short)mem.ReadU16(c.V0 + 3758);
                    c.V0 = c.V0 - 1u;
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    c.V1 = 2148401152u;
                    c.V1 = mem.ReadU16(c.V1 + 3758);
                    if (c.V0 != 0u) {
                        c.V0 = c.V1 - 1u;
                    } else {
                        c.V0 = c.A0;
                    }
                }
                c.A2 = c.T0 << 2;
                c.T0 = c.T0 + 1u;
                c.A3 = c.T0 << 2;
                c.T0 = c.T0 + 1u;
                c.A1 = c.T0 << 2;
                c.T0 = c.T0 + 1u;
                mem.WriteU16(c.SP + 22, (ushort)c.V0);
                // The copied x and y are reduced by the source halfwords at offsets 8 and 10.
                c.V0 = mem.ReadU16(c.SP + 16);
                c.V1 = mem.ReadU16(c.S0 + 8);
                c.A2 = c.A2 + c.S1;
                c.V0 = c.V0 - c.V1;
                mem.WriteU16(c.SP + 16, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.SP + 18);
                c.V1 = mem.ReadU16(c.S0 + 10);
                c.A0 = 1610612736u;
                c.V0 = c.V0 - c.V1;
                mem.WriteU16(c.SP + 18, (ushort)c.V0);
                // Word 7 packs byte 27 into bits 16–23, byte 26 into bits 8–15 and byte 25 into
                // bits 0–7, with 0x60000000 in the upper bits.
                c.V0 = mem.ReadU8(c.S0 + 27);
                c.V1 = mem.ReadU8(c.S0 + 26);
                c.V0 = c.V0 << 16;
                c.V1 = c.V1 << 8;
                c.V1 = c.V1 | c.A0;
                c.A0 = mem.ReadU8(c.S0 + 25);
                c.V0 = c.V0 | c.V1;
                c.V0 = c.V0 | c.A0;
                mem.WriteU32(c.A2 + 0, c.V0);
                // Each pair of stack halfwords is read back as one word, putting x,y at offset 32
                // and the clamped w,h at offset 36.
                c.V0 = mem.ReadU32(c.SP + 16);
                c.A3 = c.A3 + c.S1;
                mem.WriteU32(c.A3 + 0, c.V0);
                c.V0 = mem.ReadU32(c.SP + 20);
                c.A1 = c.A1 + c.S1;
                mem.WriteU32(c.A1 + 0, c.V0);
            }
            // T0 ends at 7 or 10, so byte 3 becomes 6 or 9, matching the number of words from
            // offset 4 onward.
            c.V0 = c.T0 - 1u;
            mem.WriteU8(c.S1 + 3, (byte)c.V0);
            c.RA = mem.ReadU32(c.SP + 32);
            c.S1 = mem.ReadU32(c.SP + 28);
            c.S0 = mem.ReadU32(c.SP + 24);
            c.SP = c.SP + 40;
        }
}
