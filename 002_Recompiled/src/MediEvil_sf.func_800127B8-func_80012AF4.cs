/*
 * Updates a record whose pointer is held at word 164 of the fixed block at 528482304, working on a
 * register context and an emulated memory. func_800127B8 opens a 48-byte stack frame and writes
 * the remainder of a helper's result into halfword 98. It may call func_80048548, then turns the
 * record's byte 92 into an index into a word table of code addresses and runs the matching body
 * inline. Each inline body ends in a shared tail that clears word 24 of the object at record word
 * 140, restores S0 to S2 and RA, and pops the frame. The other methods repeat one body, part of
 * one, or the tail alone. They only work when the stack frame and the S registers are as
 * func_800127B8 leaves them.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_sf {
        /// <summary>
        /// Frame layout used throughout: S0 is saved at SP+32, S1 at 36, S2 at 40 and RA at 44.
        /// SP+16, 20 and 24 are scratch slots used only by the L4 body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800127B8(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.SP = c.SP - 48u;
            a.WriteU32(c.SP + 32u, c.S0);
            // S0 keeps the fixed block's address for the whole method, so the record pointer can
            // be re-read after each call.
            c.S0 = 528482304u;
            c.V0 = 2148466688u;
            c.V1 = a.ReadU32(c.S0 + 164u);
            // V0 loads a pointer from the fixed word at 2148466688 minus 9412. S1 later takes word
            // 1328 of that pointer's target.
            c.V0 = a.ReadU32(c.V0 - 9412u);
            a.WriteU32(c.SP + 44u, c.RA);
            a.WriteU32(c.SP + 40u, c.S2);
            a.WriteU32(c.SP + 36u, c.S1);
            // S2 (record word 144) and S1 are loaded before any call because S registers survive
            // calls, while V and A registers do not.
            c.S2 = a.ReadU32(c.V1 + 144u);
            c.S1 = a.ReadU32(c.V0 + 1328u);
            // RA is set to a return link before each call, and the callee's result comes back in
            // V0.
            c.RA = 2147559404u;
            MediEvil_game.func_800A43B8(c, m);
            // The next lines compute the signed remainder of V0 by 150. The multiply and the shift
            // of HI by 4 divide by 150, and subtracting V0>>31 rounds negative results toward
            // zero. The shifts and adds then rebuild quotient*5*15*2. Example: V0=1000 gives
            // quotient 6, and 1000-900 leaves 100.
            c.V1 = 458096640u;
            c.V1 = c.V1 | 33205u;
            long b = (long) (int) c.V0 * (long) (int) c.V1;
            c.LO = (uint) b;
            c.HI = (uint) (b >> 32);
            c.V1 = (uint) ((int) c.V0 >> 31);
            c.T0 = c.HI;
            c.A0 = (uint) ((int) c.T0 >> 4);
            c.A0 = c.A0 - c.V1;
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.A0;
            c.A0 = c.V1 << 4;
            c.A0 = c.A0 - c.V1;
            c.A0 = c.A0 << 1;
            // The record pointer is read again because V1 now holds the constant.
            c.V1 = a.ReadU32(c.S0 + 164u);
            c.V0 = c.V0 - c.A0;
            // Only the low 16 bits of the remainder are stored.
            a.WriteU16(c.V1 + 98u,  (ushort) c.V0);
            // Copies word 52 of the object at record word 8 into word 104 of the object at record
            // word 128.
            c.V0 = a.ReadU32(c.V1 + 8u);
            c.A0 = a.ReadU32(c.V1 + 128u);
            c.V0 = a.ReadU32(c.V0 + 52u);
            a.WriteU32(c.A0 + 104u, c.V0);
            // Byte 92 is read sign-extended. Values 4 and 13 both fall through to the call with
            // A0=120 and A1=1, and any other value jumps to L0. Both arms leave V0 the same.
            c.V1 = (uint) (sbyte) a.ReadU8(c.V1 + 92u);
            c.V0 = 4u;
            if (c.V1 == c.V0) {
                c.V0 = 13u;
            } else {
                c.V0 = 13u;
                if (c.V1 != c.V0) {
                    c.V0 = 528482304u;
                    goto L0;
                }
                c.V0 = 528482304u;
            }
            c.A0 = 120u;
            c.A1 = 1u;
            c.RA = 2147559520u;
            MediEvil_game.func_80048548(c, m);
            // V0 is set to the block address again because the call may change it. The L0 jump
            // sets it before leaving.
            c.V0 = 528482304u;
            L0:
            c.V0 = a.ReadU32(c.V0 + 164u);
            // Byte 92 is read again after the call, so a change made by func_80048548 is seen
            // here.
            c.V0 = a.ReadU8(c.V0 + 92u);
            // The shift pair sign-extends the low byte of byte-minus-2, and the unsigned test
            // below accepts results 0 to 13. Bytes 2 to 15 pass: for example, byte 5 gives index
            // 3. Bytes 0 and 1 become -2 and -1, which are huge when unsigned and fail, as do
            // bytes 16 and above.
            c.V0 = c.V0 - 2u;
            c.V0 = c.V0 << 24;
            c.V1 = (uint) ((int) c.V0 >> 24);
            c.V0 = (uint) (c.V1 < 14u ? 1 : 0);
            // Out-of-range values skip every body and go straight to the shared tail.
            if (c.V0 == 0u) {
                c.V0 = 2147549184u;
            } else {
                c.V0 = 2147549184u;
                // The table starts at 2147549184 plus 432, with 4-byte entries, so the index is
                // shifted left by 2.
                c.V0 = c.V0 + 432u;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = a.ReadU32(c.V1);
                uint e = c.V0;
                // The compare tree checks the loaded target against seven known addresses and
                // jumps to the inline body for each. L1 to L7 hold the same code as func_800128A8
                // to func_80012AF4 below.
                if (e <= 2147559764u) {
                    if (e == 2147559592u) {
                        goto L1;
                    }
                    if (e == 2147559668u) {
                        goto L2;
                    }
                    if (e == 2147559764u) {
                        goto L3;
                    }
                } else if (e <= 2147560080u) {
                    if (e == 2147559804u) {
                        goto L4;
                    }
                    if (e == 2147560080u) {
                        goto L5;
                    }
                } else {
                    if (e == 2147560144u) {
                        goto L6;
                    }
                    if (e == 2147560180u) {
                        goto L7;
                    }
                }
                // An unknown target goes to the dispatcher, and this method returns without
                // running the tail. That code must restore the registers and pop the frame itself,
                // as each standalone body in this file does.
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                return;
                // Same pattern as the entry, but HI is shifted by 5 and the quotient is multiplied
                // back by 5*15*4, giving V0 modulo 300. Example: 1000 gives 3, and 1000-900 leaves
                // 100. This overwrites the modulo-150 value stored earlier.
                L1:
                c.RA = 2147559600u;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = 458096640u;
                c.V1 = c.V1 | 33205u;
                long n = (long) (int) c.V0 * (long) (int) c.V1;
                c.LO = (uint) n;
                c.HI = (uint) (n >> 32);
                c.A1 = 528482304u;
                c.V1 = (uint) ((int) c.V0 >> 31);
                c.T0 = c.HI;
                c.A0 = (uint) ((int) c.T0 >> 5);
                c.A0 = c.A0 - c.V1;
                c.V1 = c.A0 << 2;
                c.V1 = c.V1 + c.A0;
                c.A0 = c.V1 << 4;
                c.A0 = c.A0 - c.V1;
                c.A0 = c.A0 << 2;
                c.V1 = a.ReadU32(c.A1 + 164u);
                c.V0 = c.V0 - c.A0;
                a.WriteU16(c.V1 + 98u,  (ushort) c.V0);
                goto L7;
                // Sets halfword 98 to 60, then stores into the halfword at S2 the helper's result
                // modulo 3 plus 3.
                L2:
                c.S0 = 528482304u;
                c.V1 = a.ReadU32(c.S0 + 164u);
                c.V0 = 60u;
                a.WriteU16(c.V1 + 98u,  (ushort) c.V0);
                c.RA = 2147559688u;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = 1431633920u;
                c.V1 = c.V1 | 21846u;
                // HI is the product divided by 2^32, which is V0/3 once the sign term is
                // subtracted. Example: V0=7 gives quotient 2 and remainder 1, so 4 is stored.
                // Non-negative inputs give 3 to 5.
                long p = (long) (int) c.V0 * (long) (int) c.V1;
                c.LO = (uint) p;
                c.HI = (uint) (p >> 32);
                c.A0 = (uint) ((int) c.V0 >> 31);
                c.T0 = c.HI;
                c.A0 = c.T0 - c.A0;
                c.V1 = c.A0 << 1;
                c.V1 = c.V1 + c.A0;
                c.V0 = c.V0 - c.V1;
                c.V1 = a.ReadU32(c.S0 + 164u);
                c.V0 = c.V0 + 3u;
                a.WriteU16(c.S2,  (ushort) c.V0);
                c.V0 = a.ReadU32(c.V1 + 8u);
                c.V0 = a.ReadU32(c.V0 + 52u);
                c.V1 = a.ReadU32(c.V1 + 128u);
                // Stores twice word 52 into word 104, replacing the single copy made at entry.
                c.V0 = c.V0 << 1;
                a.WriteU32(c.V1 + 104u, c.V0);
                goto L7;
                // Calls func_8001520C with A0=0 and A1 pointing at record word 36, then calls
                // func_8004847C with the record and 3.
                L3:
                c.S0 = 528482304u;
                c.A1 = a.ReadU32(c.S0 + 164u);
                c.A0 = 0u;
                c.A1 = c.A1 + 36u;
                c.RA = 2147559784u;
                func_8001520C(c, m);
                c.A0 = a.ReadU32(c.S0 + 164u);
                c.A1 = 3u;
                c.RA = 2147559796u;
                MediEvil_game.func_8004847C(c, m);
                c.V0 = 528482304u;
                // Jumps to L8 rather than L7 because V0 already holds the block address.
                goto L8;
                // Calls func_8003C41C with S1, two zero arguments, and the address of word 8 in
                // the object at record word 140.
                L4:
                c.S0 = 528482304u;
                c.A0 = c.S1;
                c.V0 = a.ReadU32(c.S0 + 164u);
                c.A1 = 0u;
                c.A2 = a.ReadU32(c.V0 + 140u);
                c.A3 = c.A1;
                c.A2 = c.A2 + 8u;
                c.RA = 2147559836u;
                MediEvil_game.func_8003C41C(c, m);
                // For each of three axes, the S1 word at 36, 40 or 44, minus the signed halfword
                // at 120, 122 or 124 of S1's word-128 object, is multiplied by 8. Example: 100
                // minus 40 gives 60, stored as 480.
                c.V0 = a.ReadU32(c.S1 + 128u);
                c.A1 = a.ReadU32(c.S1 + 36u);
                c.V0 = (uint) (short) a.ReadU16(c.V0 + 120u);
                c.A1 = c.A1 - c.V0;
                c.A1 = c.A1 << 3;
                a.WriteU32(c.SP + 16u, c.A1);
                c.V0 = a.ReadU32(c.S1 + 128u);
                c.V1 = (uint) (short) a.ReadU16(c.V0 + 122u);
                c.V0 = a.ReadU32(c.S1 + 40u);
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 3;
                a.WriteU32(c.SP + 20u, c.V0);
                c.V0 = a.ReadU32(c.S1 + 128u);
                c.V1 = (uint) (short) a.ReadU16(c.V0 + 124u);
                c.V0 = a.ReadU32(c.S1 + 44u);
                // From here on A0 holds the record pointer, not S1.
                c.A0 = a.ReadU32(c.S0 + 164u);
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 3;
                a.WriteU32(c.SP + 24u, c.V0);
                // The three scaled differences are added to words 8, 12 and 16 of the object at
                // record word 140. They are read back from the stack slots where they were saved.
                c.V1 = a.ReadU32(c.A0 + 140u);
                c.V0 = a.ReadU32(c.V1 + 8u);
                c.V0 = c.V0 + c.A1;
                a.WriteU32(c.V1 + 8u, c.V0);
                c.A1 = a.ReadU32(c.A0 + 140u);
                c.V1 = a.ReadU32(c.SP + 20u);
                c.V0 = a.ReadU32(c.A1 + 12u);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.A1 + 12u, c.V0);
                c.A1 = a.ReadU32(c.A0 + 140u);
                c.V1 = a.ReadU32(c.SP + 24u);
                c.V0 = a.ReadU32(c.A1 + 16u);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.A1 + 16u, c.V0);
                // S2 words 4, 8 and 12 get record words 36, 40 and 44 minus the just-updated words
                // 8, 12 and 16. Halfword S2+2 is then cleared.
                c.V1 = a.ReadU32(c.A0 + 140u);
                c.V0 = a.ReadU32(c.A0 + 36u);
                c.V1 = a.ReadU32(c.V1 + 8u);
                c.V0 = c.V0 - c.V1;
                a.WriteU32(c.S2 + 4u, c.V0);
                c.V1 = a.ReadU32(c.A0 + 140u);
                c.V0 = a.ReadU32(c.A0 + 40u);
                c.V1 = a.ReadU32(c.V1 + 12u);
                c.V0 = c.V0 - c.V1;
                a.WriteU32(c.S2 + 8u, c.V0);
                c.V1 = a.ReadU32(c.A0 + 140u);
                c.V0 = a.ReadU32(c.A0 + 44u);
                c.V1 = a.ReadU32(c.V1 + 16u);
                c.V0 = c.V0 - c.V1;
                a.WriteU32(c.S2 + 12u, c.V0);
                a.WriteU16(c.S2 + 2u, (ushort) 0);
                goto L7;
                // Sets bit 32768 in record word 76 and bit 16 in word 84. Clears bit 16 in word
                // 80, since the mask 4294967279 has every bit but 16 set. Sets bits 4 and 8 in
                // byte 52.
                L5:
                c.V0 = 528482304u;
                c.V1 = a.ReadU32(c.V0 + 164u);
                c.A1 = 4294967279u;
                c.V0 = a.ReadU32(c.V1 + 76u);
                c.A0 = a.ReadU32(c.V1 + 84u);
                c.V0 = c.V0 | 32768u;
                a.WriteU32(c.V1 + 76u, c.V0);
                c.V0 = a.ReadU32(c.V1 + 80u);
                c.A0 = c.A0 | 16u;
                a.WriteU32(c.V1 + 84u, c.A0);
                c.A0 = a.ReadU8(c.V1 + 52u);
                c.V0 = c.V0 & c.A1;
                c.A0 = c.A0 | 12u;
                a.WriteU32(c.V1 + 80u, c.V0);
                a.WriteU8(c.V1 + 52u, (byte) c.A0);
                goto L7;
                // Stores 150 in halfword 98, sets bit 4096 in word 80, and zeroes word S2+8.
                L6:
                c.V0 = 528482304u;
                c.A0 = a.ReadU32(c.V0 + 164u);
                c.V0 = a.ReadU32(c.A0 + 80u);
                c.V1 = 150u;
                a.WriteU16(c.A0 + 98u,  (ushort) c.V1);
                c.V0 = c.V0 | 4096u;
                a.WriteU32(c.A0 + 80u, c.V0);
                a.WriteU32(c.S2 + 8u, 0u);
            }
            // Shared tail. A path that enters at L8 must already have the block address in V0.
            L7:
            c.V0 = 528482304u;
            L8:
            c.V0 = a.ReadU32(c.V0 + 164u);
            // Clears word 24 of the object at record word 140, then restores the saved registers
            // and releases the 48-byte frame.
            c.V0 = a.ReadU32(c.V0 + 140u);
            a.WriteU32(c.V0 + 24u, 0u);
            c.RA = a.ReadU32(c.SP + 44u);
            c.S2 = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }
        
        /// <summary>
        /// Runs the L1 body and the tail on its own. It lowers no stack pointer, so SP must already
        /// point at a frame saved as func_800127B8 saves it. Otherwise the restores read unrelated
        /// stack words.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800128A8(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.RA = 2147559600u;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = 458096640u;
            c.V1 = c.V1 | 33205u;
            long b = (long) (int) c.V0 * (long) (int) c.V1;
            c.LO = (uint) b;
            c.HI = (uint) (b >> 32);
            c.A1 = 528482304u;
            c.V1 = (uint) ((int) c.V0 >> 31);
            c.T0 = c.HI;
            c.A0 = (uint) ((int) c.T0 >> 5);
            c.A0 = c.A0 - c.V1;
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.A0;
            c.A0 = c.V1 << 4;
            c.A0 = c.A0 - c.V1;
            c.A0 = c.A0 << 2;
            c.V1 = a.ReadU32(c.A1 + 164u);
            c.V0 = c.V0 - c.A0;
            a.WriteU16(c.V1 + 98u,  (ushort) c.V0);
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.V0 + 140u);
            a.WriteU32(c.V0 + 24u, 0u);
            c.RA = a.ReadU32(c.SP + 44u);
            c.S2 = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }
        
        /// <summary>
        /// Starts partway through the L1 arithmetic. A0 must hold the quotient, V0 the helper
        /// result and A1 the block address. It stores V0 minus A0*300 into halfword 98 and then
        /// runs the tail. Example: A0=3 and V0=1000 store 100.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800128D0_sf(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.A0;
            c.A0 = c.V1 << 4;
            c.A0 = c.A0 - c.V1;
            c.A0 = c.A0 << 2;
            c.V1 = a.ReadU32(c.A1 + 164u);
            c.V0 = c.V0 - c.A0;
            a.WriteU16(c.V1 + 98u,  (ushort) c.V0);
            func_80012AF4(c, m);
        }
        
        /// <summary>
        /// Runs the L2 body and the tail. S2 must already hold the halfword target that
        /// func_800127B8 loads from record word 144.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800128F4(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.S0 = 528482304u;
            c.V1 = a.ReadU32(c.S0 + 164u);
            c.V0 = 60u;
            a.WriteU16(c.V1 + 98u,  (ushort) c.V0);
            c.RA = 2147559688u;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = 1431633920u;
            c.V1 = c.V1 | 21846u;
            long b = (long) (int) c.V0 * (long) (int) c.V1;
            c.LO = (uint) b;
            c.HI = (uint) (b >> 32);
            c.A0 = (uint) ((int) c.V0 >> 31);
            c.T0 = c.HI;
            c.A0 = c.T0 - c.A0;
            c.V1 = c.A0 << 1;
            c.V1 = c.V1 + c.A0;
            c.V0 = c.V0 - c.V1;
            c.V1 = a.ReadU32(c.S0 + 164u);
            c.V0 = c.V0 + 3u;
            a.WriteU16(c.S2,  (ushort) c.V0);
            c.V0 = a.ReadU32(c.V1 + 8u);
            c.V0 = a.ReadU32(c.V0 + 52u);
            c.V1 = a.ReadU32(c.V1 + 128u);
            c.V0 = c.V0 << 1;
            a.WriteU32(c.V1 + 104u, c.V0);
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.V0 + 140u);
            a.WriteU32(c.V0 + 24u, 0u);
            c.RA = a.ReadU32(c.SP + 44u);
            c.S2 = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }
        
        /// <summary>
        /// Runs the L3 body and the tail. S0 is set here, so the record read after the first call
        /// does not depend on the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012954(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.S0 = 528482304u;
            c.A1 = a.ReadU32(c.S0 + 164u);
            c.A0 = 0u;
            c.A1 = c.A1 + 36u;
            c.RA = 2147559784u;
            func_8001520C(c, m);
            c.A0 = a.ReadU32(c.S0 + 164u);
            c.A1 = 3u;
            c.RA = 2147559796u;
            MediEvil_game.func_8004847C(c, m);
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.V0 + 140u);
            a.WriteU32(c.V0 + 24u, 0u);
            c.RA = a.ReadU32(c.SP + 44u);
            c.S2 = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }
        
        /// <summary>
        /// Runs the L4 body and the tail. It needs S1 and S2 as func_800127B8 sets them, and it
        /// writes scratch words at SP+16 to SP+24 inside the caller's frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001297C(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.S0 = 528482304u;
            c.A0 = c.S1;
            c.V0 = a.ReadU32(c.S0 + 164u);
            c.A1 = 0u;
            c.A2 = a.ReadU32(c.V0 + 140u);
            c.A3 = c.A1;
            c.A2 = c.A2 + 8u;
            c.RA = 2147559836u;
            MediEvil_game.func_8003C41C(c, m);
            c.V0 = a.ReadU32(c.S1 + 128u);
            c.A1 = a.ReadU32(c.S1 + 36u);
            c.V0 = (uint) (short) a.ReadU16(c.V0 + 120u);
            c.A1 = c.A1 - c.V0;
            c.A1 = c.A1 << 3;
            a.WriteU32(c.SP + 16u, c.A1);
            c.V0 = a.ReadU32(c.S1 + 128u);
            c.V1 = (uint) (short) a.ReadU16(c.V0 + 122u);
            c.V0 = a.ReadU32(c.S1 + 40u);
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 3;
            a.WriteU32(c.SP + 20u, c.V0);
            c.V0 = a.ReadU32(c.S1 + 128u);
            c.V1 = (uint) (short) a.ReadU16(c.V0 + 124u);
            c.V0 = a.ReadU32(c.S1 + 44u);
            c.A0 = a.ReadU32(c.S0 + 164u);
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 3;
            a.WriteU32(c.SP + 24u, c.V0);
            c.V1 = a.ReadU32(c.A0 + 140u);
            c.V0 = a.ReadU32(c.V1 + 8u);
            c.V0 = c.V0 + c.A1;
            a.WriteU32(c.V1 + 8u, c.V0);
            c.A1 = a.ReadU32(c.A0 + 140u);
            c.V1 = a.ReadU32(c.SP + 20u);
            c.V0 = a.ReadU32(c.A1 + 12u);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.A1 + 12u, c.V0);
            c.A1 = a.ReadU32(c.A0 + 140u);
            c.V1 = a.ReadU32(c.SP + 24u);
            c.V0 = a.ReadU32(c.A1 + 16u);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.A1 + 16u, c.V0);
            c.V1 = a.ReadU32(c.A0 + 140u);
            c.V0 = a.ReadU32(c.A0 + 36u);
            c.V1 = a.ReadU32(c.V1 + 8u);
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.S2 + 4u, c.V0);
            c.V1 = a.ReadU32(c.A0 + 140u);
            c.V0 = a.ReadU32(c.A0 + 40u);
            c.V1 = a.ReadU32(c.V1 + 12u);
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.S2 + 8u, c.V0);
            c.V1 = a.ReadU32(c.A0 + 140u);
            c.V0 = a.ReadU32(c.A0 + 44u);
            c.V1 = a.ReadU32(c.V1 + 16u);
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.S2 + 12u, c.V0);
            a.WriteU16(c.S2 + 2u, (ushort) 0);
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.V0 + 140u);
            a.WriteU32(c.V0 + 24u, 0u);
            c.RA = a.ReadU32(c.SP + 44u);
            c.S2 = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }
        
        /// <summary>
        /// Runs the L5 bit changes on the record and then the tail. It uses no S register, only the
        /// saved frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012A90(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.V0 = 528482304u;
            c.V1 = a.ReadU32(c.V0 + 164u);
            c.A1 = 4294967279u;
            c.V0 = a.ReadU32(c.V1 + 76u);
            c.A0 = a.ReadU32(c.V1 + 84u);
            c.V0 = c.V0 | 32768u;
            a.WriteU32(c.V1 + 76u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 80u);
            c.A0 = c.A0 | 16u;
            a.WriteU32(c.V1 + 84u, c.A0);
            c.A0 = a.ReadU8(c.V1 + 52u);
            c.V0 = c.V0 & c.A1;
            c.A0 = c.A0 | 12u;
            a.WriteU32(c.V1 + 80u, c.V0);
            a.WriteU8(c.V1 + 52u, (byte) c.A0);
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.V0 + 140u);
            a.WriteU32(c.V0 + 24u, 0u);
            c.RA = a.ReadU32(c.SP + 44u);
            c.S2 = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }
        
        /// <summary>
        /// Runs the L6 body and the tail. S2 must point at the block whose word 8 is zeroed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012AD0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.V0 = 528482304u;
            c.A0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.A0 + 80u);
            c.V1 = 150u;
            a.WriteU16(c.A0 + 98u,  (ushort) c.V1);
            c.V0 = c.V0 | 4096u;
            a.WriteU32(c.A0 + 80u, c.V0);
            a.WriteU32(c.S2 + 8u, 0u);
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.V0 + 140u);
            a.WriteU32(c.V0 + 24u, 0u);
            c.RA = a.ReadU32(c.SP + 44u);
            c.S2 = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }
        
        /// <summary>
        /// The tail alone: every inline body except the dispatcher path, and func_800128D0_sf, end
        /// with this code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012AF4(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.V0 + 140u);
            a.WriteU32(c.V0 + 24u, 0u);
            c.RA = a.ReadU32(c.SP + 44u);
            c.S2 = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }
    }
}
