/*
 * Routines that act on a record reached through the word at a fixed base address plus 164, mostly
 * keyed on the signed state byte at offset 92 of that record and the signed 16-bit field at offset
 * 98. func_80011A28 seeds offset 98, clears linked words, then uses the state byte as an index
 * into a 13-word table in memory to choose a branch. Several methods repeat one branch or exit
 * path alone and skip the frame setup, so they need a caller's frame and saved registers already
 * on the stack. The rest pick codes for func_80046D74 from offset 98, call results and a counter
 * at offset 2 of the object at offset 144.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
namespace Recompiled {
    public static partial class MediEvil_hr {
        /// <summary>
        /// Builds a 32-byte frame holding S0 at 16, S1 at 20 and RA at 24, which the standalone
        /// methods below also restore. S0 keeps the fixed base for the whole call, so the record is
        /// reloaded from base+164 after each call. S1 holds a pointer read from a second fixed
        /// address, used only in the last branch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011A28(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException unless m is a PSMemory; every read and write
            // below goes through it.
            PSMemory a = (PSMemory)m;
            c.SP -= 32u;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = 528482304u;
            c.A0 = a.ReadU32(c.S0 + 164u);
            c.V1 = 2148466688u;
            a.WriteU32(c.SP + 24u, c.RA);
            a.WriteU32(c.SP + 20u, c.S1);
            c.V0 = a.ReadU8(c.A0 + 92u);
            c.S1 = a.ReadU32(c.V1 - 5768u);
            // Subtracting 8 and testing unsigned below 2 matches only state bytes 8 and 9. Those
            // states store a flat 5 at offset 98; every other state stores the call's result
            // modulo 120.
            c.V0 -= 8u;
            c.V0 = c.V0 < 2u ? 1u : 0u;
            if (c.V0 != 0u) {
                c.V0 = 5u;
            } else {
                c.V0 = 5u;
                c.RA = 2147555940u;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = 2290614272u;
                c.V1 = c.V1 | 34953u;
                // The high word of the product with 0x88888889, added back to V0 and shifted right
                // by 6, gives the signed quotient q of V0 by 120. The sign correction subtracts
                // V1, which is -1 for negative V0, and the code then subtracts 15*8*q. For
                // example, 250 gives q = 2 and stores 10.
                long _mult_0 = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)_mult_0;
                c.HI = (uint)(_mult_0 >> 32);
                c.V1 = (uint)((int)c.V0 >> 31);
                c.T0 = c.HI;
                c.A0 = c.T0 + c.V0;
                c.A0 = (uint)((int)c.A0 >> 6);
                c.A0 -= c.V1;
                c.V1 = c.A0 << 4;
                c.V1 -= c.A0;
                c.V1 = c.V1 << 3;
                c.A0 = a.ReadU32(c.S0 + 164u);
                c.V0 -= c.V1;
            }
            a.WriteU16(c.A0 + 98u, (ushort)c.V0);
            c.V0 = 528482304u;
            c.V1 = a.ReadU32(c.V0 + 164u);
            // Word 24 of the object at record+140 is cleared in every state.
            c.V0 = a.ReadU32(c.V1 + 140u);
            a.WriteU32(c.V0 + 24u, 0u);
            c.A0 = (uint)(sbyte)a.ReadU8(c.V1 + 92u);
            c.V0 = 3u;
            // Word 0 of the object at record+140 is cleared only when the state byte is neither 3
            // nor 5.
            if (c.A0 == c.V0) {
                c.V0 = 5u;
            } else {
                c.V0 = 5u;
                if (c.A0 == c.V0) {
                    c.V0 = 528482304u;
                    goto L_80011A9C;
                }
                c.V0 = 528482304u;
                c.V0 = a.ReadU32(c.V1 + 140u);
                a.WriteU32(c.V0, 0u);
            }
            c.V0 = 528482304u;
        L_80011A9C:
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU8(c.V0 + 92u);
            // Subtracting 1 and sign-extending turns state 1..13 into index 0..12. State 0 becomes
            // -1, which fails the unsigned test, so states outside 1..13 go straight to the
            // epilogue.
            c.V0 -= 1u;
            c.V0 = c.V0 << 24;
            c.V1 = (uint)((int)c.V0 >> 24);
            c.V0 = c.V1 < 13u ? 1u : 0u;
            if (c.V0 == 0u) {
                c.V0 = 2147549184u;
                goto L_80011BD0;
            } else {
                c.V0 = 2147549184u;
                c.V0 += 168u;
                c.V1 = c.V1 << 2;
                c.V1 += c.V0;
                // The table word is matched against the entry addresses that have labels here. Any
                // other value is handed to Dispatcher.Call, which returns at once without running
                // the epilogue below.
                c.V0 = a.ReadU32(c.V1 + 0u);
                switch (c.V0) {
                    case 0x80011B20u: goto L_80011B18;
                    case 0x80011B70u: goto L_80011B38;
                    case 0x80011B90u: goto L_80011B50;
                    case 0x80011C14u: goto L_80011BA4;
                    case 0x80011D10u: goto L_80011BD0;
                    default: Dispatcher.Call(c, m, c.V0); return;
                }
            }
        L_80011B18:
            c.RA = 2147556136u;
            MediEvil_game.func_800A43B8(c, m);
            // The low two bits of the call's result choose the byte written at offset 32 of the
            // object at record+116: 1 if both bits are zero, otherwise 2. Then func_80048548 runs
            // with 118 and 1.
            c.V0 &= 3u;
            if (c.V0 != 0u) {
                c.V0 = 528482304u;
            } else {
                c.V0 = 528482304u;
                c.V0 = a.ReadU32(c.V0 + 164u);
                c.V1 = a.ReadU32(c.V0 + 116u);
                c.V0 = 1u;
                goto L_80011B70;
            }
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V1 = a.ReadU32(c.V0 + 116u);
            c.V0 = 2u;
        L_80011B70:
            a.WriteU8(c.V1 + 32u, (byte)c.V0);
            c.A0 = 118u;
            c.A1 = 1u;
            c.RA = 2147556200u;
            MediEvil_game.func_80048548(c, m);
            goto L_80011BD0;
        L_80011B38:
            c.V0 = 528482304u;
            c.V1 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU16(c.V1 + 98u);
            // Adds 60 to the 16-bit field at offset 98; the ushort store wraps past 65535.
            c.V0 += 60u;
            a.WriteU16(c.V1 + 98u, (ushort)c.V0);
            goto L_80011BD0;
        L_80011B50:
            c.RA = 2147556248u;
            MediEvil_game.func_800A43B8(c, m);
            // Both paths call func_800A43B8 again and add the new result to the 16-bit value at
            // offset 66 of the object at record+128. Only the sum's low 12 bits are stored at
            // offset 10 of that object.
            c.V0 &= 3u;
            if (c.V0 == 0u) {
                c.RA = 2147556268u;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = 528482304u;
                c.V1 = a.ReadU32(c.V1 + 164u);
                c.V1 = a.ReadU32(c.V1 + 128u);
                // In this path the offset is 1537..2560. For example, a field of 100 and masked
                // bits of 10 store 1647.
                c.V0 &= 1023u;
                c.V1 = a.ReadU16(c.V1 + 66u);
                c.V0 += 1537u;
            } else {
                c.RA = 2147556308u;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = 528482304u;
                c.V1 = a.ReadU32(c.V1 + 164u);
                c.V1 = a.ReadU32(c.V1 + 128u);
                c.V1 = a.ReadU16(c.V1 + 66u);
                c.V0 &= 2047u;
                // In this path the offset is -1023..1024. A field of 0 with masked bits of 0 wraps
                // to 0xFFFFFC01, and the 4095 mask stores 3073.
                c.V1 -= 1023u;
            }
            c.A0 = c.V1 + c.V0;
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V1 = a.ReadU32(c.V0 + 128u);
            c.V0 = c.A0 & 4095u;
            a.WriteU16(c.V1 + 10u, (ushort)c.V0);
            goto L_80011BD0;
        L_80011BA4:
            c.S0 = 528482304u;
            c.V0 = 2148466688u;
            // Copies words 36, 40 and 44 of the object whose pointer sits at offset 1328 of the
            // loaded pointer into words 8, 12 and 16 of the object at record+140. func_8003B088
            // then receives those copied words, record+36, offset 8 of the object at record+128,
            // and 0.
            c.A0 = a.ReadU32(c.V0 - 9412u);
            c.A2 = a.ReadU32(c.S0 + 164u);
            c.V0 = a.ReadU32(c.A0 + 1328u);
            c.V1 = a.ReadU32(c.A2 + 140u);
            c.V0 = a.ReadU32(c.V0 + 36u);
            a.WriteU32(c.V1 + 8u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 1328u);
            c.V1 = a.ReadU32(c.A2 + 140u);
            c.V0 = a.ReadU32(c.V0 + 40u);
            c.A3 = 0u;
            a.WriteU32(c.V1 + 12u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 1328u);
            c.V1 = a.ReadU32(c.A2 + 140u);
            c.V0 = a.ReadU32(c.V0 + 44u);
            c.A1 = c.A2 + 36u;
            a.WriteU32(c.V1 + 16u, c.V0);
            c.A0 = a.ReadU32(c.A2 + 140u);
            c.A2 = a.ReadU32(c.A2 + 128u);
            c.A0 += 8u;
            c.A2 += 8u;
            c.RA = 2147556468u;
            MediEvil_game.func_8003B088(c, m);
            c.RA = 2147556476u;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = 2290614272u;
            c.V1 = c.V1 | 34953u;
            // Same reciprocal multiply as above, but with a shift of 4 and 15*2*q, so it takes the
            // remainder modulo 30. Adding 45 puts a non-negative result in 45..74; for example,
            // 100 gives q = 3 and stores 55.
            long _mult_1 = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)_mult_1;
            c.HI = (uint)(_mult_1 >> 32);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T0 = c.HI;
            c.A0 = c.T0 + c.V0;
            c.A0 = (uint)((int)c.A0 >> 4);
            c.A0 -= c.V1;
            c.V1 = c.A0 << 4;
            c.V1 -= c.A0;
            c.V1 = c.V1 << 1;
            c.A0 = a.ReadU32(c.S0 + 164u);
            c.V0 -= c.V1;
            c.V1 = (uint)(sbyte)a.ReadU8(c.A0 + 92u);
            c.V0 += 45u;
            a.WriteU16(c.A0 + 98u, (ushort)c.V0);
            c.V0 = 13u;
            // State 13 also sets bit 0x1000 in word 0 of the object at record+128.
            if (c.V1 == c.V0) {
                c.V1 = a.ReadU32(c.A0 + 128u);
                c.V0 = a.ReadU32(c.V1 + 0u);
                c.V0 |= 4096u;
                a.WriteU32(c.V1 + 0u, c.V0);
            }
            // This step runs only when the signed 16-bit value at offset 10 of the S1 object is
            // zero. It calls func_80048548 with 163 and 1, then reloads that value with 15 times
            // the low two bits of a call result: 0, 15, 30 or 45.
            c.V0 = (uint)(short)a.ReadU16(c.S1 + 10u);
            if (c.V0 != 0u) {
                c.A0 = 163u;
            } else {
                c.A0 = 163u;
                c.A1 = 1u;
                c.RA = 2147556600u;
                MediEvil_game.func_80048548(c, m);
                c.RA = 2147556608u;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 &= 3u;
                c.V1 = c.V0 << 4;
                c.V1 -= c.V0;
                a.WriteU16(c.S1 + 10u, (ushort)c.V1);
            }
        L_80011BD0:
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP += 32u;
        }
        /// <summary>
        /// Runs the state branch that writes 1 or 2 at offset 32 without building a frame. The
        /// caller must already have the 32-byte frame in place, because the saved RA, S1 and S0 are
        /// restored from SP+24, +20 and +16 before SP is raised by 32.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011B20_hr(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.RA = 2147556136u;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 &= 3u;
            if (c.V0 != 0u) {
                c.V0 = 528482304u;
            } else {
                c.V0 = 528482304u;
                c.V0 = a.ReadU32(c.V0 + 164u);
                c.V1 = a.ReadU32(c.V0 + 116u);
                c.V0 = 1u;
                goto L_80011B70;
            }
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V1 = a.ReadU32(c.V0 + 116u);
            c.V0 = 2u;
        L_80011B70:
            a.WriteU8(c.V1 + 32u, (byte)c.V0);
            c.A0 = 118u;
            c.A1 = 1u;
            c.RA = 2147556200u;
            MediEvil_game.func_80048548(c, m);
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP += 32u;
        }
        /// <summary>
        /// Adds 60 to the 16-bit field at offset 98, then unwinds the caller's 32-byte frame. It
        /// has the same frame precondition as the method above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011B70(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304u;
            c.V1 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU16(c.V1 + 98u);
            c.V0 += 60u;
            a.WriteU16(c.V1 + 98u, (ushort)c.V0);
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP += 32u;
        }
        /// <summary>
        /// Writes a new low-12-bit value at offset 10 of the object at record+128. The value is the
        /// field at offset 66 plus either 1537..2560 or -1023..1024, chosen by the low two bits of
        /// a call result. It then unwinds the caller's 32-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011B90(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.RA = 2147556248u;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 &= 3u;
            if (c.V0 == 0u) {
                c.RA = 2147556268u;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = 528482304u;
                c.V1 = a.ReadU32(c.V1 + 164u);
                c.V1 = a.ReadU32(c.V1 + 128u);
                c.V0 &= 1023u;
                c.V1 = a.ReadU16(c.V1 + 66u);
                c.V0 += 1537u;
            } else {
                c.RA = 2147556308u;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = 528482304u;
                c.V1 = a.ReadU32(c.V1 + 164u);
                c.V1 = a.ReadU32(c.V1 + 128u);
                c.V1 = a.ReadU16(c.V1 + 66u);
                c.V0 &= 2047u;
                c.V1 -= 1023u;
            }
            c.A0 = c.V1 + c.V0;
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V1 = a.ReadU32(c.V0 + 128u);
            c.V0 = c.A0 & 4095u;
            a.WriteU16(c.V1 + 10u, (ushort)c.V0);
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP += 32u;
        }
        /// <summary>
        /// Repeats the copy, the func_8003B088 call and the modulo-30 store of the last state
        /// branch. It reads S1 as already loaded by the caller with the pointer that func_80011A28
        /// loads at entry, then unwinds the caller's 32-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011C14(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.S0 = 528482304u;
            c.V0 = 2148466688u;
            c.A0 = a.ReadU32(c.V0 - 9412u);
            c.A2 = a.ReadU32(c.S0 + 164u);
            c.V0 = a.ReadU32(c.A0 + 1328u);
            c.V1 = a.ReadU32(c.A2 + 140u);
            c.V0 = a.ReadU32(c.V0 + 36u);
            a.WriteU32(c.V1 + 8u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 1328u);
            c.V1 = a.ReadU32(c.A2 + 140u);
            c.V0 = a.ReadU32(c.V0 + 40u);
            c.A3 = 0u;
            a.WriteU32(c.V1 + 12u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 1328u);
            c.V1 = a.ReadU32(c.A2 + 140u);
            c.V0 = a.ReadU32(c.V0 + 44u);
            c.A1 = c.A2 + 36u;
            a.WriteU32(c.V1 + 16u, c.V0);
            c.A0 = a.ReadU32(c.A2 + 140u);
            c.A2 = a.ReadU32(c.A2 + 128u);
            c.A0 += 8u;
            c.A2 += 8u;
            c.RA = 2147556468u;
            MediEvil_game.func_8003B088(c, m);
            c.RA = 2147556476u;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = 2290614272u;
            c.V1 = c.V1 | 34953u;
            long _mult_0 = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)_mult_0;
            c.HI = (uint)(_mult_0 >> 32);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T0 = c.HI;
            c.A0 = c.T0 + c.V0;
            c.A0 = (uint)((int)c.A0 >> 4);
            c.A0 -= c.V1;
            c.V1 = c.A0 << 4;
            c.V1 -= c.A0;
            c.V1 = c.V1 << 1;
            c.A0 = a.ReadU32(c.S0 + 164u);
            c.V0 -= c.V1;
            c.V1 = (uint)(sbyte)a.ReadU8(c.A0 + 92u);
            c.V0 += 45u;
            a.WriteU16(c.A0 + 98u, (ushort)c.V0);
            c.V0 = 13u;
            if (c.V1 == c.V0) {
                c.V1 = a.ReadU32(c.A0 + 128u);
                c.V0 = a.ReadU32(c.V1 + 0u);
                c.V0 |= 4096u;
                a.WriteU32(c.V1 + 0u, c.V0);
            }
            c.V0 = (uint)(short)a.ReadU16(c.S1 + 10u);
            if (c.V0 != 0u) {
                c.A0 = 163u;
            } else {
                c.A0 = 163u;
                c.A1 = 1u;
                c.RA = 2147556600u;
                MediEvil_game.func_80048548(c, m);
                c.RA = 2147556608u;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 &= 3u;
                c.V1 = c.V0 << 4;
                c.V1 -= c.V0;
                a.WriteU16(c.S1 + 10u, (ushort)c.V1);
            }
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP += 32u;
        }
        /// <summary>
        /// Leaf method with no frame. A1 keeps the pointer from record+144 for the countdown at the
        /// end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011D24(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304u;
            c.A0 = a.ReadU32(c.V0 + 164u);
            c.V1 = 13u;
            c.V0 = (uint)(sbyte)a.ReadU8(c.A0 + 92u);
            c.A1 = a.ReadU32(c.A0 + 144u);
            // Word 76 of the object at record+128 is cleared only when all three conditions hold:
            // the state is 13, bit 0x100000 is set in record word 80, and word 76 is non-negative.
            if (c.V0 != c.V1) {
                c.V0 = 528482304u;
            } else {
                c.V0 = 528482304u;
                c.V0 = a.ReadU32(c.A0 + 80u);
                c.V1 = 1048576u;
                c.V0 = c.V0 & c.V1;
                if (c.V0 == 0u) {
                    c.V0 = 528482304u;
                } else {
                    c.V0 = 528482304u;
                    c.V1 = a.ReadU32(c.A0 + 128u);
                    c.V0 = a.ReadU32(c.V1 + 76u);
                    if ((int)c.V0 < 0) {
                        c.V0 = 528482304u;
                    } else {
                        c.V0 = 528482304u;
                        a.WriteU32(c.V1 + 76u, 0u);
                    }
                }
            }
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 92u);
            c.V0 = 5u;
            // Outside state 5, the signed 16-bit counter at A1+2 is decremented only while
            // positive, so it stops at 0. At zero or below, V0 still receives the decremented
            // value, but nothing is stored.
            if (c.V1 != c.V0) {
                c.V0 = (uint)(short)a.ReadU16(c.A1 + 2u);
                c.V1 = a.ReadU16(c.A1 + 2u);
                if ((int)c.V0 <= 0) {
                    c.V0 = c.V1 - 1u;
                    return;
                }
                c.V0 = c.V1 - 1u;
                a.WriteU16(c.A1 + 2u, (ushort)c.V0);
            }
        }
        /// <summary>
        /// Every path returns V0 = 0. A negative offset-98 field sends code 2 to func_80046D74.
        /// Otherwise func_80048DB8 gets 4, offset 40 of the object at record+140, record+16 and
        /// record+36, and its result is stored in word 0 of that object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011DA4(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP -= 24u;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = 528482304u;
            c.A3 = a.ReadU32(c.S0 + 164u);
            a.WriteU32(c.SP + 20u, c.RA);
            c.V0 = (uint)(short)a.ReadU16(c.A3 + 98u);
            if ((int)c.V0 < 0) {
                c.A0 = 2u;
            } else {
                c.A0 = 2u;
                c.A0 = 4u;
                c.A2 = c.A3 + 16u;
                c.A1 = a.ReadU32(c.A3 + 140u);
                c.A3 += 36u;
                c.A1 += 40u;
                c.RA = 2147556832u;
                MediEvil_game.func_80048DB8(c, m);
                c.V1 = a.ReadU32(c.S0 + 164u);
                c.V1 = a.ReadU32(c.V1 + 140u);
                // A zero result skips func_80046D74 entirely. A nonzero result sends 13 or 7,
                // chosen by bit 0 of a call result.
                if (c.V0 == 0u) {
                    a.WriteU32(c.V1 + 0u, c.V0);
                    goto L_80011E68;
                }
                a.WriteU32(c.V1 + 0u, c.V0);
                c.RA = 2147556860u;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 &= 1u;
                if (c.V0 == 0u) {
                    c.A0 = 13u;
                } else {
                    c.A0 = 13u;
                    c.A0 = 7u;
                }
            }
            c.A1 = 1u;
            c.RA = 2147556884u;
            MediEvil_game.func_80046D74(c, m);
        L_80011E68:
            c.V0 = 0u;
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP += 24u;
        }
        /// <summary>
        /// Same body without the prologue. A3 must already hold the record pointer and S0 the fixed
        /// base. A 24-byte frame must hold S0 at 16 and RA at 20, since the exit restores them from
        /// there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011DB8_hr(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = (uint)(short)a.ReadU16(c.A3 + 98u);
            if ((int)c.V0 < 0) {
                c.A0 = 2u;
            } else {
                c.A0 = 2u;
                c.A0 = 4u;
                c.A2 = c.A3 + 16u;
                c.A1 = a.ReadU32(c.A3 + 140u);
                c.A3 += 36u;
                c.A1 += 40u;
                c.RA = 2147556832u;
                MediEvil_game.func_80048DB8(c, m);
                c.V1 = a.ReadU32(c.S0 + 164u);
                c.V1 = a.ReadU32(c.V1 + 140u);
                if (c.V0 == 0u) {
                    a.WriteU32(c.V1 + 0u, c.V0);
                    goto L_80011E68;
                }
                a.WriteU32(c.V1 + 0u, c.V0);
                c.RA = 2147556860u;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 &= 1u;
                if (c.V0 == 0u) {
                    c.A0 = 13u;
                } else {
                    c.A0 = 13u;
                    c.A0 = 7u;
                }
            }
            c.A1 = 1u;
            c.RA = 2147556884u;
            MediEvil_game.func_80046D74(c, m);
        L_80011E68:
            c.V0 = 0u;
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP += 24u;
        }
        /// <summary>
        /// Adds 2 to the 16-bit counter at offset 2 of the object at record+144 on every call,
        /// before any test. The rest follows func_80011DA4, with extra checks that can fall back to
        /// code 2 for func_80046D74.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011E28(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP -= 24u;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = 528482304u;
            c.A3 = a.ReadU32(c.S0 + 164u);
            a.WriteU32(c.SP + 20u, c.RA);
            c.V0 = a.ReadU32(c.A3 + 144u);
            c.V1 = a.ReadU16(c.V0 + 2u);
            c.V1 += 2u;
            a.WriteU16(c.V0 + 2u, (ushort)c.V1);
            c.V0 = (uint)(short)a.ReadU16(c.A3 + 98u);
            if ((int)c.V0 < 0) {
                c.V0 = c.V1 << 16;
            } else {
                c.V0 = c.V1 << 16;
                // The incremented counter is sign-extended from 16 bits. Counts of 360 or more
                // send code 2; for example, 358 becomes 360 and takes that path.
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = (int)c.V0 < 360 ? 1u : 0u;
                if (c.V0 == 0u) {
                    c.A0 = 2u;
                    goto L_80011F00;
                }
                c.A0 = 2u;
                c.A1 = a.ReadU32(c.A3 + 140u);
                c.V0 = a.ReadU32(c.A1 + 0u);
                // A null word 0 in the object at record+140, or a negative signed byte at offset
                // 54 of the object it points to, also falls back to code 2.
                if (c.V0 == 0u) {
                    goto L_80011F00;
                }
                c.V0 = (uint)(sbyte)a.ReadU8(c.V0 + 54u);
                if ((int)c.V0 >= 0) {
                    c.A0 = 4u;
                    goto L_80011EE0;
                }
                c.A0 = 4u;
            }
            c.A0 = 2u;
            goto L_80011F00;
        L_80011EE0:
            c.A1 += 40u;
            c.A2 = c.A3 + 16u;
            c.A3 += 36u;
            c.RA = 2147557044u;
            MediEvil_game.func_80048DB8(c, m);
            // A zero func_80048DB8 result returns 0 with no further call. Otherwise word 0 is
            // loaded with the word at the address stored at offset 72, and func_80046D74 receives
            // 13 or 7.
            if (c.V0 == 0u) {
                c.V0 = 0u;
                goto L_80011F80;
            }
            c.V0 = 0u;
            c.V0 = a.ReadU32(c.S0 + 164u);
            c.V1 = a.ReadU32(c.V0 + 140u);
            c.V0 = a.ReadU32(c.V1 + 72u);
            c.V0 = a.ReadU32(c.V0 + 0u);
            a.WriteU32(c.V1 + 0u, c.V0);
            c.RA = 2147557088u;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 &= 1u;
            if (c.V0 == 0u) {
                c.A0 = 13u;
            } else {
                c.A0 = 13u;
                c.A0 = 7u;
            }
        L_80011F00:
            c.A1 = 1u;
            c.RA = 2147557112u;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 0u;
        L_80011F80:
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP += 24u;
        }
        /// <summary>
        /// Returns 0 on every path. A negative offset-98 field sends code 1. Otherwise
        /// func_80048DB8's result is stored in word 0 of the object at record+140; if nonzero, code
        /// 13 or 7 follows as in the methods above. S1 keeps the record+144 pointer for the counter
        /// test.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011F0C(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP -= 32u;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = 528482304u;
            c.A3 = a.ReadU32(c.S0 + 164u);
            a.WriteU32(c.SP + 24u, c.RA);
            a.WriteU32(c.SP + 20u, c.S1);
            c.V0 = (uint)(short)a.ReadU16(c.A3 + 98u);
            c.S1 = a.ReadU32(c.A3 + 144u);
            if ((int)c.V0 >= 0) {
                c.A0 = 4u;
            } else {
                c.A0 = 4u;
                c.A0 = 1u;
                c.A1 = c.A0;
                goto L_80011FF0;
            }
            c.A2 = c.A3 + 16u;
            c.A1 = a.ReadU32(c.A3 + 140u);
            c.A3 += 36u;
            c.A1 += 40u;
            c.RA = 2147557204u;
            MediEvil_game.func_80048DB8(c, m);
            c.A3 = a.ReadU32(c.S0 + 164u);
            c.V1 = a.ReadU32(c.A3 + 140u);
            if (c.V0 == 0u) {
                a.WriteU32(c.V1 + 0u, c.V0);
            } else {
                a.WriteU32(c.V1 + 0u, c.V0);
                c.RA = 2147557232u;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 &= 1u;
                if (c.V0 == 0u) {
                    c.A0 = 13u;
                } else {
                    c.A0 = 13u;
                    c.A0 = 7u;
                }
                c.A1 = 1u;
                goto L_80011FF0;
            }
            // When func_80048DB8 returned zero, func_80048758 is tried with the same pointer
            // arguments but a first argument of 0.
            c.A0 = 0u;
            c.A2 = c.A3 + 16u;
            c.A1 = a.ReadU32(c.A3 + 140u);
            c.A3 += 36u;
            c.A1 += 40u;
            c.RA = 2147557280u;
            MediEvil_game.func_80048758(c, m);
            if (c.V0 == 0u) {
                c.V0 = 528482304u;
                goto L_80012024;
            }
            c.V0 = 528482304u;
            c.V0 = (uint)(short)a.ReadU16(c.S1 + 2u);
            // func_80048758 returning zero, or a counter at S1+2 of 180 or more, sets bits 0x201
            // in word 0 of the object at record+128 instead of calling func_80046D74.
            c.V0 = (int)c.V0 < 180 ? 1u : 0u;
            if (c.V0 == 0u) {
                c.A1 = 1u;
                goto L_8001200C;
            }
            c.A1 = 1u;
            // Below 180, word 0 is loaded from the object at offset 72. Words 36, 40 and 44 of the
            // newly linked object are then copied into words 8, 12 and 16, and code 3 is sent.
            c.A0 = a.ReadU32(c.S0 + 164u);
            c.V1 = a.ReadU32(c.A0 + 140u);
            c.V0 = a.ReadU32(c.V1 + 72u);
            c.V0 = a.ReadU32(c.V0 + 0u);
            a.WriteU32(c.V1 + 0u, c.V0);
            c.V1 = a.ReadU32(c.A0 + 140u);
            c.V0 = a.ReadU32(c.V1 + 0u);
            c.V0 = a.ReadU32(c.V0 + 36u);
            a.WriteU32(c.V1 + 8u, c.V0);
            c.V1 = a.ReadU32(c.A0 + 140u);
            c.V0 = a.ReadU32(c.V1 + 0u);
            c.V0 = a.ReadU32(c.V0 + 40u);
            a.WriteU32(c.V1 + 12u, c.V0);
            c.V1 = a.ReadU32(c.A0 + 140u);
            c.V0 = a.ReadU32(c.V1 + 0u);
            c.V0 = a.ReadU32(c.V0 + 44u);
            c.A0 = 3u;
            a.WriteU32(c.V1 + 16u, c.V0);
        L_80011FF0:
            c.RA = 2147557436u;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 0u;
            goto L_8001203C;
        L_8001200C:
            c.V0 = 528482304u;
        L_80012024:
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.A0 = a.ReadU32(c.V0 + 128u);
            c.V1 = a.ReadU32(c.A0 + 0u);
            c.V0 = 0u;
            c.V1 |= 513u;
            a.WriteU32(c.A0 + 0u, c.V1);
        L_8001203C:
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP += 32u;
        }
        /// <summary>
        /// Shared exit: returns 0 and unwinds a 32-byte frame laid out as in func_80011F0C, so it
        /// must only be reached with that frame on the stack.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001203C_hr(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 0u;
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP += 32u;
        }
    }
}
