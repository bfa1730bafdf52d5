/*
 * Runs a memory-card state machine over a 1260-byte control block whose pointer is kept at
 * GP+1848, with the current slot kept as a signed 16-bit index at GP+1852. func_800712A8 allocates
 * and zeroes the block and sets the state halfword at offset 1254 to 1, and func_80071250 releases
 * it and clears the pointer. The step functions in between test per-slot flag words at
 * 1236+4*slot, call MemCardFormat, MemCardGetDirentry or MemCardReadFile, and write the next state
 * code. Several finishing paths call func_800710F8 and then func_80070DA8, which puts the state
 * back to 1. A second small group keeps a count-prefixed table of 4-byte entries under the pointer
 * at GP+1384.
 */
#pragma warning disable CS8981

namespace Recompiled
{
    using System.Runtime.CompilerServices;
    using ZalriVel.Runtime;
    using ZalriVel.Runtime.Context;
    using ZalriVel.Runtime.Memory;

    public static partial class MediEvil_game
    {
        /// <summary>
        /// Formats the current slot's card if func_80062488(11) returns 1. Offset 1256 receives
        /// slot*16, and MemCardFormat gets the same value sign-extended: (slot&lt;&lt;20)&gt;&gt;16
        /// gives 16 for slot 1. A nonzero MemCardFormat result ends in func_800710F8(1,12) and the
        /// return to state 1. A zero result reads the directory entry and moves to state 9. Every
        /// path finishes with func_8009B844 and then reloads RA and S0 from SP+36 and SP+32 before
        /// popping 40 bytes, so it depends on a frame of that shape already being on the stack.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80070C64(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A0 = 11u;
            c.RA = 2147945580u;
            func_80062488(c, m);
            c.V1 = 1u;
            if (c.V0 == c.V1) {
                c.V0 = a.ReadU16(c.GP + 1852u);
                c.V1 = a.ReadU32(c.GP + 1848u);
                c.A0 = c.V0 << 20;
                c.A0 = (uint)((int)c.A0 >> 16);
                c.V0 = c.V0 << 4;
                a.WriteU16(c.V1 + 1256u, (ushort)c.V0);
                c.RA = 2147945620u;
                MemCardFormat(c, m);
                if (c.V0 != 0u) {
                    c.A0 = 1u;
                    c.A1 = 12u;
                    c.RA = 2147945812u;
                    func_800710F8(c, m);
                    c.RA = 2147945820u;
                    func_80070DA8(c, m);
                } else {
                    c.A0 = 1u;
                    // A1 becomes a fixed address passed to MemCardGetDirentry. The block pointer
                    // goes in T0 and the slot index is re-read as signed, so a slot read as
                    // negative gives negative offsets.
                    c.A1 = 2148466688u;
                    c.A1 = c.A1 - 10092u;
                    c.V1 = 4294967283u;
                    c.V0 = (uint)(short)a.ReadU16(c.GP + 1852u);
                    c.T0 = a.ReadU32(c.GP + 1848u);
                    // The shift-and-add chain computes the slot's 600-byte record at
                    // block+24+600*slot. Tracing it: A3=4s, V0=5s, A2=80s-5s=75s, 75s<<3=600s,
                    // then +24. For slot 1 the record is at offset 624.
                    c.A3 = c.V0 << 2;
                    c.V0 = c.A3 + c.V0;
                    c.A2 = c.V0 << 4;
                    c.A2 = c.A2 - c.V0;
                    c.A2 = c.A2 << 3;
                    c.A2 = c.A2 + 24u;
                    c.A2 = c.T0 + c.A2;
                    c.A0 = c.T0 + c.A3;
                    c.A3 = c.A3 + 1228u;
                    c.V0 = a.ReadU32(c.A0 + 1236u);
                    c.A3 = c.T0 + c.A3;
                    // The mask 4294967283 is ~12, so bits 4 and 8 of the slot's flag word at
                    // 1236+4*slot are cleared and the other bits are kept.
                    c.V0 = c.V0 & c.V1;
                    a.WriteU32(c.A0 + 1236u, c.V0);
                    c.A0 = (uint)(short)a.ReadU16(c.T0 + 1256u);
                    c.V0 = 15u;
                    // MemCardGetDirentry receives its fifth and sixth arguments in the stack slots
                    // at SP+16 (0) and SP+20 (15). A0 is slot*16 from offset 1256, A2 is the
                    // slot's record and A3 is the address of the slot's word at 1228+4*slot.
                    a.WriteU32(c.SP + 16u, 0u);
                    a.WriteU32(c.SP + 20u, c.V0);
                    c.RA = 2147945720u;
                    MemCardGetDirentry(c, m);
                    c.A1 = (uint)(short)a.ReadU16(c.GP + 1852u);
                    c.A2 = a.ReadU32(c.GP + 1848u);
                    // Recomputes the same 600-byte record address, because the call may have
                    // changed registers. func_80070090 then gets the slot word at 1228+4*slot and
                    // that record.
                    c.V0 = c.A1 << 2;
                    c.V1 = c.A2 + c.V0;
                    c.V0 = c.V0 + c.A1;
                    c.A1 = c.V0 << 4;
                    c.A1 = c.A1 - c.V0;
                    c.A1 = c.A1 << 3;
                    c.A1 = c.A1 + 24u;
                    c.A0 = a.ReadU32(c.V1 + 1228u);
                    c.A1 = c.A2 + c.A1;
                    c.RA = 2147945768u;
                    func_80070090(c, m);
                    c.V1 = (uint)(short)a.ReadU16(c.GP + 1852u);
                    c.A0 = a.ReadU32(c.GP + 1848u);
                    // The halfword table at 1224 uses a stride of 2, so slot 1 stores the
                    // func_80070090 result at offset 1226. The state at 1254 then becomes 9.
                    c.V1 = c.V1 << 1;
                    c.V1 = c.A0 + c.V1;
                    a.WriteU16(c.V1 + 1224u, (ushort)c.V0);
                    c.V0 = 9u;
                    a.WriteU16(c.A0 + 1254u, (ushort)c.V0);
                }
            }
            c.RA = 2147945880u;
            func_8009B844(c, m);
            c.RA = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 40u;
        }
        
        /// <summary>
        /// Calls func_800710F8(1,0), frees the control block through func_80071250, then runs the
        /// same func_8009B844 tail and 40-byte frame pop as func_80070C64.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80070D64(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A0 = 1u;
            c.A1 = 0u;
            c.RA = 2147945840u;
            func_800710F8(c, m);
            c.RA = 2147945848u;
            func_80071250(c, m);
            c.RA = 2147945880u;
            func_8009B844(c, m);
            c.RA = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 40u;
        }
        
        /// <summary>
        /// Only the shared tail: func_8009B844, then RA and S0 are restored from SP+36 and SP+32
        /// and SP moves up by 40.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80070D90(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.RA = 2147945880u;
            func_8009B844(c, m);
            c.RA = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 40u;
        }
        
        /// <summary>
        /// Sets the state halfword at 1254 to 1. The word at 1248 is zeroed only when the previous
        /// state was something else, so calling this twice leaves a value stored there after the
        /// first call alone. Bit 64 is ORed into the flag word at offset 0 only if bit 8 is clear
        /// there; when bit 8 is set the word is left as it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80070DA8(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A0 = a.ReadU32(c.GP + 1848u);
            c.V1 = a.ReadU32(c.A0);
            c.V0 = c.V1 & 8u;
            if (c.V0 != 0u) {
                c.V0 = c.V1 | 64u;
            } else {
                c.V0 = c.V1 | 64u;
                a.WriteU32(c.A0, c.V0);
            }
            c.V1 = a.ReadU32(c.GP + 1848u);
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 1254u);
            c.A0 = 1u;
            if (c.V0 != c.A0) {
                a.WriteU32(c.V1 + 1248u, 0u);
            }
            c.V0 = a.ReadU32(c.GP + 1848u);
            a.WriteU16(c.V0 + 1254u, (ushort)c.A0);
        }
        
        /// <summary>
        /// Counts down the halfword at 1258 and writes it back before testing it. Shifting left by
        /// 16 makes the sign test act on the 16-bit value, so 2→1 stays positive while 1→0 and
        /// 0→0xFFFF both fall to the finishing branch. Bit 4 of the flag word at offset 0 picks the
        /// pair used. Clear: the state is set to 4 while counting, and at the end bit 32 is set in
        /// the slot's flag word before func_800710F8(1,512). Set: the state is set to 7 while
        /// counting, then func_800710F8(1,397). Both ends return to state 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80070DF0(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A1 = a.ReadU32(c.GP + 1848u);
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.V1 = a.ReadU16(c.A1 + 1258u);
            c.V0 = a.ReadU32(c.A1);
            c.V1 = c.V1 - 1u;
            c.V0 = c.V0 & 4u;
            if (c.V0 == 0u) {
                a.WriteU16(c.A1 + 1258u, (ushort)c.V1);
                c.V0 = c.V1 << 16;
                if ((int)c.V0 > 0) {
                    c.V0 = 4u;
                    a.WriteU16(c.A1 + 1254u, (ushort)c.V0);
                } else {
                    c.V0 = 4u;
                    c.V1 = (uint)(short)a.ReadU16(c.GP + 1852u);
                    c.A0 = 1u;
                    c.V1 = c.V1 << 2;
                    c.V1 = c.A1 + c.V1;
                    c.V0 = a.ReadU32(c.V1 + 1236u);
                    c.A1 = 512u;
                    c.V0 = c.V0 | 32u;
                    a.WriteU32(c.V1 + 1236u, c.V0);
                    c.RA = 2147946080u;
                    func_800710F8(c, m);
                    c.RA = 2147946088u;
                    func_80070DA8(c, m);
                }
            } else {
                a.WriteU16(c.A1 + 1258u, (ushort)c.V1);
                c.V0 = c.V1 << 16;
                if ((int)c.V0 > 0) {
                    c.V0 = 7u;
                    a.WriteU16(c.A1 + 1254u, (ushort)c.V0);
                } else {
                    c.V0 = 7u;
                    c.A0 = 1u;
                    c.A1 = 397u;
                    c.RA = 2147946080u;
                    func_800710F8(c, m);
                    c.RA = 2147946088u;
                    func_80070DA8(c, m);
                }
            }
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        
        /// <summary>
        /// Checks a 520-byte buffer at A0 against the 32-bit word stored right after it at A0+520
        /// and returns 1 or 0 in V0. S1 starts at 1 and is cleared on any failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80070E84(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 20u, c.S1);
            c.S1 = 1u;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = 520u;
            a.WriteU32(c.SP + 24u, c.RA);
            // The stored word is read before A0 starts moving, then every byte is subtracted. The
            // loop exits before subtracting the 520th byte, so that one is subtracted after the
            // loop. V1 is zero only when the stored word equals the byte sum modulo 2^32.
            c.V1 = a.ReadU32(c.A0 + 520u);
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU8(c.A0);
                c.A0 = c.A0 + 1u;
                c.S0 = c.S0 - 1u;
                if ((int)c.S0 <= 0) {
                    break;
                }
                c.V1 = c.V1 - c.V0;
            }
            c.V1 = c.V1 - c.V0;
            if (c.V1 == 0u) {
                // On a matching sum, func_8006FA68(S0,1) and then func_8006F9C4(1) run for S0 = 2,
                // 1 and 0, at most three rounds. The first zero from func_8006F9C4 stops the loop
                // and makes the result 0.
                c.S0 = 2u;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.A0 = c.S0;
                    c.A1 = 1u;
                    c.RA = 2147946192u;
                    func_8006FA68(c, m);
                    c.A0 = 1u;
                    c.RA = 2147946200u;
                    func_8006F9C4(c, m);
                    if (c.V0 == 0u) {
                        c.S0 = c.S0 - 1u;
                        Interrupts.Poll(c, m);
                        c.S1 = 0u;
                        break;
                    }
                    c.S0 = c.S0 - 1u;
                    if ((int)c.S0 < 0) {
                        break;
                    }
                }
            } else {
                c.S0 = 2u;
                Interrupts.Poll(c, m);
                c.S1 = 0u;
            }
            c.V0 = c.S1;
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }
        
        /// <summary>
        /// Calls func_800710F8(1,503), clears the low three bits of the flag word at offset 0 (mask
        /// ~7), then returns the state to 1 through func_80070DA8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80070F00(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24u;
            c.A0 = 1u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.A1 = 503u;
            c.RA = 2147946260u;
            func_800710F8(c, m);
            c.V0 = a.ReadU32(c.GP + 1848u);
            c.V1 = a.ReadU32(c.V0);
            c.A0 = 4294967288u;
            c.V1 = c.V1 & c.A0;
            a.WriteU32(c.V0, c.V1);
            c.RA = 2147946288u;
            func_80070DA8(c, m);
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        
        /// <summary>
        /// Sets the flag words of slots 0 and 1 (offsets 1236 and 1240) to exactly 1, wiping any
        /// other bits, before taking the func_80070F00 path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80070F40(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24u;
            c.V1 = a.ReadU32(c.GP + 1848u);
            c.V0 = 1u;
            a.WriteU32(c.SP + 16u, c.RA);
            a.WriteU32(c.V1 + 1236u, c.V0);
            a.WriteU32(c.V1 + 1240u, c.V0);
            c.RA = 2147946332u;
            func_80070F00(c, m);
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        
        /// <summary>
        /// Acts on the current slot's flag word. If bit 1 or bit 8 is set, or if bit 16 is clear,
        /// it clears bit 16 and sets bit 32 in the block flags at offset 0. If only bit 16 is set,
        /// it starts a card read and enters state 6.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80070F6C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A2 = (uint)(short)a.ReadU16(c.GP + 1852u);
            c.A0 = a.ReadU32(c.GP + 1848u);
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 28u, c.RA);
            a.WriteU32(c.SP + 24u, c.S0);
            c.A1 = c.A2 << 2;
            c.A3 = c.A0 + c.A1;
            c.V1 = a.ReadU32(c.A3 + 1236u);
            c.V0 = c.V1 & 9u;
            if (c.V0 != 0u) {
                // The value placed in V0 here is overwritten by the next load and has no effect.
                c.V0 = c.V1 & 16u;
                c.V0 = a.ReadU32(c.A0);
                c.V1 = 4294967279u;
                c.V0 = c.V0 & c.V1;
                c.V0 = c.V0 | 32u;
                a.WriteU32(c.A0, c.V0);
            } else {
                c.V0 = c.V1 & 16u;
                if (c.V0 != 0u) {
                    c.V0 = c.A1 + c.A2;
                    c.A1 = c.V0 << 4;
                    c.A1 = c.A1 - c.V0;
                    c.A1 = c.A1 << 3;
                    c.A1 = c.A1 + 24u;
                    // A1 is the slot's 600-byte record at block+24+600*slot. Bit 32 of the block
                    // flags is cleared (mask ~32), and S0 holds a fixed address that serves as
                    // both func_800700E4's third argument and the read call's second argument.
                    c.A1 = c.A0 + c.A1;
                    c.V0 = a.ReadU32(c.A0);
                    c.V1 = 4294967263u;
                    c.V0 = c.V0 & c.V1;
                    a.WriteU32(c.A0, c.V0);
                    c.V0 = 2148270080u;
                    c.S0 = c.V0 + 25912u;
                    c.A0 = a.ReadU32(c.A3 + 1228u);
                    c.A2 = c.S0;
                    c.RA = 2147946484u;
                    func_800700E4(c, m);
                    c.V1 = (uint)(short)a.ReadU16(c.GP + 1852u);
                    c.A0 = a.ReadU32(c.GP + 1848u);
                    c.V1 = c.V1 << 2;
                    // The halfword result of func_800700E4 goes to block+20, which is shared by
                    // all slots and not indexed per slot.
                    a.WriteU16(c.A0 + 20u, (ushort)c.V0);
                    c.A0 = c.A0 + c.V1;
                    c.V0 = a.ReadU32(c.A0 + 12u);
                    // The slot's read buffer pointer lives at 12+4*slot and is allocated on first
                    // use through func_800A403C(4608,0). Later reads reuse the same buffer. The
                    // 4608 passed here matches the byte count handed to MemCardReadFile below.
                    if (c.V0 != 0u) {
                        c.A1 = c.S0;
                    } else {
                        c.A1 = c.S0;
                        c.A0 = 4608u;
                        c.A1 = 0u;
                        c.RA = 2147946532u;
                        func_800A403C(c, m);
                        c.V1 = (uint)(short)a.ReadU16(c.GP + 1852u);
                        c.A0 = a.ReadU32(c.GP + 1848u);
                        c.V1 = c.V1 << 2;
                        c.A0 = c.A0 + c.V1;
                        a.WriteU32(c.A0 + 12u, c.V0);
                        c.A1 = c.S0;
                    }
                    c.V0 = (uint)(short)a.ReadU16(c.GP + 1852u);
                    c.V1 = a.ReadU32(c.GP + 1848u);
                    c.V0 = c.V0 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = a.ReadU32(c.V1 + 12u);
                    c.V1 = 4294967167u;
                    // The buffer's first byte is zeroed before the read is issued. After that the
                    // countdown at 1258 is set to 3, so func_80070DF0 counts 3→2→1 and finishes on
                    // the third call.
                    a.WriteU8(c.V0, (byte)0);
                    c.V0 = 3u;
                    c.A3 = a.ReadU16(c.GP + 1852u);
                    c.T0 = a.ReadU32(c.GP + 1848u);
                    c.A2 = (uint)(short)a.ReadU16(c.GP + 1852u);
                    c.A0 = c.A3 << 20;
                    c.A0 = (uint)((int)c.A0 >> 16);
                    c.A2 = c.A2 << 2;
                    c.A2 = c.T0 + c.A2;
                    a.WriteU16(c.T0 + 1258u, (ushort)c.V0);
                    c.V0 = a.ReadU32(c.A2 + 1236u);
                    c.A3 = c.A3 << 4;
                    // The mask 4294967167 clears bit 128 of the slot's flag word. Offset 1256 gets
                    // slot*16 again, and MemCardReadFile receives that value sign-extended, the
                    // buffer, 0 and the 4608 placed at SP+16.
                    c.V0 = c.V0 & c.V1;
                    a.WriteU32(c.A2 + 1236u, c.V0);
                    c.V0 = 4608u;
                    a.WriteU16(c.T0 + 1256u, (ushort)c.A3);
                    a.WriteU32(c.SP + 16u, c.V0);
                    c.A2 = a.ReadU32(c.A2 + 12u);
                    c.A3 = 0u;
                    c.RA = 2147946660u;
                    MemCardReadFile(c, m);
                    c.V1 = a.ReadU32(c.GP + 1848u);
                    c.V0 = 6u;
                    a.WriteU16(c.V1 + 1254u, (ushort)c.V0);
                } else {
                    c.V0 = c.A1 + c.A2;
                    c.V0 = a.ReadU32(c.A0);
                    c.V1 = 4294967279u;
                    c.V0 = c.V0 & c.V1;
                    c.V0 = c.V0 | 32u;
                    a.WriteU32(c.A0, c.V0);
                }
            }
            c.RA = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
        }
        
        /// <summary>
        /// Returns 1 when the halfword at offset 528 of entry A0 in the current slot's buffer is
        /// nonzero, and 0 otherwise. Entries are 1360 bytes apart: 5n, plus 80n, gives 85n, and
        /// 85n&lt;&lt;4 is 1360n. For n=1 the halfword read is at buffer+1888.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800710C0(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = (uint)(short)a.ReadU16(c.GP + 1852u);
            c.A1 = a.ReadU32(c.GP + 1848u);
            c.V0 = c.V0 << 2;
            c.A1 = c.A1 + c.V0;
            c.V0 = c.A0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V1 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU32(c.A1 + 12u);
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V0 = a.ReadU16(c.V0 + 528u);
            c.V0 = (uint)(0u < c.V0 ? 1 : 0);
        }
        
        /// <summary>
        /// Walks one or two zero-terminated lists of signed halfwords and calls func_80062400 with
        /// each value that differs from A1. Afterwards, if A1 is nonzero, it calls
        /// func_8005E37C(A1, 0, 5, 32767).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800710F8(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 40u;
            a.WriteU32(c.SP + 28u, c.S3);
            c.S3 = c.A1;
            // A0^1 is zero only for A0==1, so S1 becomes 1 for A0==1 and 0 for any other value.
            // Since S1 is never negative, the else branch is the one that runs.
            c.A0 = c.A0 ^ 1u;
            a.WriteU32(c.SP + 20u, c.S1);
            c.S1 = (uint)(c.A0 < 1u ? 1 : 0);
            a.WriteU32(c.SP + 32u, c.RA);
            a.WriteU32(c.SP + 24u, c.S2);
            if ((int)c.S1 < 0) {
                a.WriteU32(c.SP + 16u, c.S0);
            } else {
                a.WriteU32(c.SP + 16u, c.S0);
                c.V0 = 2148401152u;
                c.V0 = c.V0 - 10752u;
                c.V1 = c.S1 << 2;
                // S2 points at entry S1 of a table of list pointers at a fixed address, and walks
                // backward 4 bytes per outer round. With A0==1 the lists at entries 1 and 0 are
                // both visited; otherwise only entry 0. A list with a zero first halfword makes no
                // calls.
                c.S2 = c.V1 + c.V0;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.S0 = a.ReadU32(c.S2);
                    while (true) {
                        c.V0 = (uint)(short)a.ReadU16(c.S0);
                        c.V1 = a.ReadU16(c.S0);
                        if (c.V0 == 0u) {
                            break;
                        }
                        Interrupts.Poll(c, m);
                        c.V0 = c.V1 << 16;
                        c.A0 = (uint)((int)c.V0 >> 16);
                        if (c.A0 != c.S3) {
                            c.RA = 2147946836u;
                            func_80062400(c, m);
                        }
                        c.S0 = c.S0 + 2u;
                    }
                    c.S1 = c.S1 - 1u;
                    if ((int)c.S1 < 0) {
                        break;
                    }
                    c.S2 = c.S2 - 4u;
                }
                c.S2 = c.S2 - 4u;
            }
            if (c.S3 == 0u) {
                c.A0 = c.S3;
            } else {
                c.A0 = c.S3;
                c.A1 = 0u;
                c.A2 = 5u;
                c.A3 = 32767u;
                c.RA = 2147946892u;
                func_8005E37C(c, m);
            }
            c.RA = a.ReadU32(c.SP + 32u);
            c.S3 = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }
        
        /// <summary>
        /// Finds the first 24-byte record whose word at +20 has bit 8 clear, starting from the
        /// record pointer reached through GP+1552, +8 and +8. It then updates bit 64 in the words
        /// at +20 of the record after it (for slot 1) and of that record itself (for slot 0).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800711A8(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU32(c.GP + 1552u);
            c.V0 = a.ReadU32(c.V0 + 8u);
            c.V1 = a.ReadU32(c.V0 + 8u);
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.V1 + 20u);
                c.V0 = c.V0 & 8u;
                if (c.V0 == 0u) {
                    break;
                }
                c.V1 = c.V1 + 24u;
            }
            // The +24, -24, +24 sequence leaves V1 one record past the one that stopped the scan.
            // A0 starts at block+4, so its first read at +1236 is slot 1's flag word.
            c.V1 = c.V1 + 24u;
            c.V1 = c.V1 - 24u;
            c.A1 = 1u;
            c.A2 = 4294967231u;
            c.V0 = a.ReadU32(c.GP + 1848u);
            c.V1 = c.V1 + 24u;
            c.A0 = c.V0 + 4u;
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.A0 + 1236u);
                c.V0 = c.V0 & 2u;
                // Bit 2 of the slot flag word picks the action: when set, the record's bit 64 is
                // cleared (mask ~64); when clear, it is set. A1 runs 1 then 0, giving exactly two
                // passes.
                if (c.V0 != 0u) {
                    c.V0 = a.ReadU32(c.V1 + 20u);
                    c.V0 = c.V0 & c.A2;
                } else {
                    c.V0 = a.ReadU32(c.V1 + 20u);
                    c.V0 = c.V0 | 64u;
                }
                a.WriteU32(c.V1 + 20u, c.V0);
                c.V1 = c.V1 - 24u;
                c.A1 = c.A1 - 1u;
                if ((int)c.A1 < 0) {
                    break;
                }
                c.A0 = c.A0 - 4u;
            }
            c.A0 = c.A0 - 4u;
        }
        
        /// <summary>
        /// Sets the state to 11 when a control block exists. V0 is 11 on return whether or not the
        /// pointer was null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80071234(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V1 = a.ReadU32(c.GP + 1848u);
            if (c.V1 == 0u) {
                c.V0 = 11u;
                return;
            }
            c.V0 = 11u;
            a.WriteU16(c.V1 + 1254u, (ushort)c.V0);
        }
        
        /// <summary>
        /// Shuts the card system down, undoing func_800712A8. It does nothing when GP+1848 is
        /// already null, so a second call has no effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80071250(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU32(c.GP + 1848u);
            c.SP = c.SP - 24u;
            if (c.V0 == 0u) {
                a.WriteU32(c.SP + 16u, c.RA);
            } else {
                a.WriteU32(c.SP + 16u, c.RA);
                c.RA = 2147947112u;
                MemCardEnd(c, m);
                c.RA = 2147947120u;
                func_8006F520(c, m);
                // func_800A42B4 receives the block pointer read before GP+1848 is cleared. Bit
                // 2048 (mask ~2048) is then cleared in the word at a fixed address +8, the bit
                // that func_800712A8 sets.
                c.A0 = a.ReadU32(c.GP + 1848u);
                c.RA = 2147947132u;
                func_800A42B4(c, m);
                c.V0 = 2148466688u;
                c.V0 = c.V0 - 4580u;
                c.V1 = a.ReadU32(c.V0 + 8u);
                c.A0 = 4294965247u;
                a.WriteU32(c.GP + 1848u, 0u);
                c.V1 = c.V1 & c.A0;
                a.WriteU32(c.V0 + 8u, c.V1);
            }
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        
        /// <summary>
        /// Creates the control block only if GP+1848 is null. MemCardInit receives the caller's A0
        /// unchanged, and bit 2048 is set in the same word that func_80071250 clears. The 1260-byte
        /// block from func_800A403C(1260,0) is stored at GP+1848, passed to func_8002348C with 0
        /// and 1260, and both slot flag words are set to 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800712A8(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU32(c.GP + 1848u);
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            if (c.V0 != 0u) {
                a.WriteU32(c.SP + 20u, c.RA);
            } else {
                a.WriteU32(c.SP + 20u, c.RA);
                c.RA = 2147947208u;
                MemCardInit(c, m);
                c.A0 = 1260u;
                c.V1 = 2148466688u;
                c.V1 = c.V1 - 4580u;
                c.V0 = a.ReadU32(c.V1 + 8u);
                c.A1 = 0u;
                c.V0 = c.V0 | 2048u;
                a.WriteU32(c.V1 + 8u, c.V0);
                c.RA = 2147947240u;
                func_800A403C(c, m);
                c.A0 = c.V0;
                c.A1 = 0u;
                a.WriteU32(c.GP + 1848u, c.A0);
                c.A2 = 1260u;
                c.RA = 2147947260u;
                func_8002348C(c, m);
                c.V1 = a.ReadU32(c.GP + 1848u);
                c.V0 = 1u;
                a.WriteU32(c.V1 + 1236u, c.V0);
                a.WriteU32(c.V1 + 1240u, c.V0);
            }
            // Runs for both a new and an existing block: 1248 is zeroed and the state is set to 1.
            // A nonzero A0 stores 6 at offset 192 of the object at GP+1552 and clears the block
            // flags. A zero A0 sets the block flags to 8, which later stops func_80070DA8 from
            // ORing in bit 64.
            c.A0 = a.ReadU32(c.GP + 1848u);
            c.V0 = 1u;
            a.WriteU32(c.A0 + 1248u, 0u);
            if (c.S0 != 0u) {
                a.WriteU16(c.A0 + 1254u, (ushort)c.V0);
                c.V1 = a.ReadU32(c.GP + 1552u);
                c.V0 = 6u;
                a.WriteU32(c.V1 + 192u, c.V0);
                a.WriteU32(c.A0, 0u);
            } else {
                a.WriteU16(c.A0 + 1254u, (ushort)c.V0);
                c.V0 = 8u;
                a.WriteU32(c.A0, c.V0);
            }
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        
        /// <summary>
        /// Finds or adds the 4-byte entry whose halfword at +2 is A0's low 16 bits, stores A1's low
        /// byte at entry+1, and returns the entry pointer in V0. A new entry goes at
        /// table+304+4*count, where the count is at table+300. It gets a key byte from a fixed
        /// address and the id, and the count goes up by one. For example, with count 3 the entry is
        /// written at +316 and the count becomes 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007134C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            a.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A1;
            a.WriteU32(c.SP + 24u, c.RA);
            c.A0 = c.S0 & 65535u;
            c.RA = 2147947372u;
            func_800713CC(c, m);
            c.A0 = c.V0;
            if (c.A0 != 0u) {
                c.V1 = 2148466688u;
            } else {
                c.V1 = 2148466688u;
                c.A0 = a.ReadU32(c.GP + 1384u);
                c.V0 = a.ReadU32(c.A0 + 300u);
                c.V1 = a.ReadU8(c.V1 - 4564u);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + 304u;
                c.A0 = c.A0 + c.V0;
                a.WriteU8(c.A0, (byte)c.V1);
                c.V1 = a.ReadU32(c.GP + 1384u);
                a.WriteU16(c.A0 + 2u, (ushort)c.S0);
                c.V0 = a.ReadU32(c.V1 + 300u);
                c.V0 = c.V0 + 1u;
                a.WriteU32(c.V1 + 300u, c.V0);
            }
            a.WriteU8(c.A0 + 1u, (byte)c.S1);
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.V0 = c.A0;
            c.SP = c.SP + 32u;
        }
        
        /// <summary>
        /// Scans the count entries from table+304 with a stride of 4 and returns the first one
        /// whose byte 0 equals the 32-bit value read from a fixed address and whose halfword at +2
        /// equals A0&amp;0xFFFF. It returns 0 when none matches or when the count is zero or
        /// negative.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800713CC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU32(c.GP + 1384u);
            c.A1 = a.ReadU32(c.V0 + 300u);
            if ((int)c.A1 <= 0) {
                c.V1 = c.V0 + 304u;
            } else {
                c.V1 = c.V0 + 304u;
                c.V0 = 2148466688u;
                c.A2 = a.ReadU32(c.V0 - 4564u);
                c.A0 = c.A0 & 65535u;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = a.ReadU8(c.V1);
                    if (c.V0 == c.A2) {
                        c.V0 = a.ReadU16(c.V1 + 2u);
                        if (c.V0 != c.A0) {
                            c.A1 = c.A1 - 1u;
                        } else {
                            c.A1 = c.A1 - 1u;
                            c.V0 = c.V1;
                            return;
                        }
                    } else {
                        c.A1 = c.A1 - 1u;
                    }
                    if ((int)c.A1 <= 0) {
                        break;
                    }
                    c.V1 = c.V1 + 4u;
                }
                c.V1 = c.V1 + 4u;
            }
            c.V0 = 0u;
        }
        
        /// <summary>
        /// Calls func_8006F9C4(0), then copies the halfword at a fixed address +2704 into the
        /// 32-bit word at that base minus 4560, zero-extended. func_8006F9C4's return value is not
        /// used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007142C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.A0 = 0u;
            c.RA = 2147947580u;
            func_8006F9C4(c, m);
            c.V0 = 2148466688u;
            c.V1 = a.ReadU16(c.V0 + 2704u);
            c.RA = a.ReadU32(c.SP + 16u);
            c.V0 = 2148466688u;
            a.WriteU32(c.V0 - 4560u, c.V1);
            c.SP = c.SP + 24u;
        }

    }
}
