/*
 * Sets up and updates the state of the current object. The word at base address 528482304 + 164
 * points to that object, and the object's word at +140 points to a record that these methods fill
 * in. func_800106C8 fills in that record: it zeroes link words, writes constants, writes a pair of
 * halfwords packed from a table, and stores a halfword at object +98 taken modulo 300.
 * func_80010888 resets the object, then jumps through an in-memory table of case addresses chosen
 * by the object's byte at +92. The standalone methods after it repeat those case bodies and depend
 * on its 32-byte stack frame. func_80010AA8_cc and func_80010C1C stop early when halfword +98 is
 * negative; otherwise they refresh the record through func_80048DB8, and every exit leaves 0 in
 * V0.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_cc {
    /// <summary>
    /// Fills in the current object's record. It saves S0–S2 and RA in a 32-byte frame and keeps the
    /// object's +144 and +8 pointers in S2 and S1 across the calls. It then writes the record
    /// fields in order and ends with two conditional follow-ups.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800106C8(CpuContext c, IMemory m) {
        // m must be a PSMemory, because any other IMemory makes this cast throw
        // InvalidCastException.
        PSMemory e = (PSMemory)m;
        unchecked {
            c.SP = c.SP - 32u;
            e.WriteU32(c.SP + 16u, c.S0);
            // The object pointer at S0+164 is read again after each call rather than kept in a
            // register.
            c.S0 = 528482304u;
            c.V0 = e.ReadU32(c.S0 + 164u);
            e.WriteU32(c.SP + 28u, c.RA);
            e.WriteU32(c.SP + 24u, c.S2);
            e.WriteU32(c.SP + 20u, c.S1);
            // S1 and S2 are callee-saved, so these two pointers survive the calls below. S1
            // supplies the bytes and halfwords copied into the record, and S2 is only the
            // destination of the copy at the end.
            c.S2 = e.ReadU32(c.V0 + 144u);
            c.S1 = e.ReadU32(c.V0 + 8u);
            // Before each call, RA is given this call site's MIPS return address, as jal would set
            // it.
            c.RA = 2147550964u;
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = 1u;
            c.A1 = c.A0;
            c.RA = 2147550976u;
            MediEvil_game.func_80046D74(c, m);
            c.RA = 2147550984u;
            MediEvil_game.func_800A43B8(c, m);
            // This constant, multiplied in and followed by the arithmetic shift of HI by 5 and the
            // sign correction, gives V0 divided by 300, truncated toward zero.
            c.V1 = 458096640u;
            c.V1 = c.V1 | 33205u;
            long _tmp_0 = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)_tmp_0;
            c.HI = (uint)(_tmp_0 >> 32);
            // V1 is -1 when V0 is negative and 0 otherwise, so subtracting it rounds the quotient
            // toward zero instead of down.
            c.V1 = (uint)((int)c.V0 >> 31);
            c.A3 = c.HI;
            c.A0 = (uint)((int)c.A3 >> 5);
            c.A0 = c.A0 - c.V1;
            // These shifts multiply the quotient q by 300: first 5q, then 80q − 5q = 75q, then 75q
            // shifted left by 2 = 300q.
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.A0;
            c.A0 = c.V1 << 4;
            c.A0 = c.A0 - c.V1;
            c.V1 = e.ReadU32(c.S0 + 164u);
            c.A0 = c.A0 << 2;
            c.A1 = e.ReadU32(c.V1 + 140u);
            // The remainder keeps the sign of V0. For example, V0 = 1000 gives q = 3 and stores
            // 100, while V0 = -7 gives q = 0 and stores -7, so the halfword lies in -299..299.
            c.V0 = c.V0 - c.A0;
            // func_80010AA8_cc and func_80010C1C test the sign of this halfword at object +98
            // before doing any other work.
            e.WriteU16(c.V1 + 98u, (ushort)c.V0);
            // Clears record words +24, +4 and +0. Record +24 is the word func_80010C1C reads to
            // choose between func_8004A184 and func_8004A2E0.
            e.WriteU32(c.A1 + 24u, 0u);
            c.V0 = e.ReadU32(c.V1 + 140u);
            e.WriteU32(c.V0 + 4u, 0u);
            e.WriteU32(c.V0, 0u);
            c.A1 = e.ReadU32(c.V1 + 140u);
            // func_80068788 receives the byte at S1+91 and the address of record +28. The same
            // address is later passed in A3 to func_8004A184 and func_8004A2E0.
            c.A0 = e.ReadU8(c.S1 + 91u);
            c.A1 = c.A1 + 28u;
            c.RA = 2147551084u;
            MediEvil_game.func_80068788(c, m);
            // From here on A2 holds the object pointer, and record words +40 through +68 are
            // written one after another.
            c.A2 = e.ReadU32(c.S0 + 164u);
            c.V1 = e.ReadU32(c.A2 + 140u);
            c.V0 = 32u;
            e.WriteU32(c.V1 + 40u, c.V0);
            c.V0 = e.ReadU32(c.A2 + 140u);
            // A1 becomes the base of a table of halfwords, equal to this constant plus 4576.
            c.A1 = 2148401152u;
            e.WriteU32(c.V0 + 44u, 0u);
            c.V1 = e.ReadU32(c.A2 + 140u);
            c.V0 = e.ReadU32(c.S1 + 100u);
            c.A1 = c.A1 + 4576u;
            e.WriteU32(c.V1 + 48u, c.V0);
            c.V1 = e.ReadU32(c.A2 + 140u);
            c.V0 = 62500u;
            e.WriteU32(c.V1 + 52u, c.V0);
            c.V1 = e.ReadU16(c.S1 + 94u);
            c.V0 = e.ReadU16(c.S1 + 96u);
            // Each index halfword is doubled and masked with 16380, which clears its lowest bit
            // and limits the byte offset to 0..16380. For example, index 5 becomes 10, and 10 &
            // 16380 = 8, so the halfword at table+8 is read.
            c.V1 = c.V1 << 1;
            c.V1 = c.V1 & 16380u;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 & 16380u;
            c.V0 = c.V0 + c.A1;
            c.V1 = c.V1 + c.A1;
            c.A0 = e.ReadU16(c.V0);
            c.V0 = e.ReadU16(c.V1);
            c.V1 = e.ReadU32(c.A2 + 140u);
            // The entry selected by S1+96 goes in the upper 16 bits and the entry selected by
            // S1+94 in the lower 16 bits. They are stored together as one word at record +56.
            c.A0 = c.A0 << 16;
            c.V0 = c.V0 | c.A0;
            c.A0 = 3145728u;
            e.WriteU32(c.V1 + 56u, c.V0);
            c.V0 = e.ReadU16(c.S1 + 98u);
            c.V1 = e.ReadU32(c.A2 + 140u);
            // The OR with 3145728 sets bits 20 and 21 above the halfword from S1+98 before it is
            // stored at record +60.
            c.V0 = c.V0 | c.A0;
            e.WriteU32(c.V1 + 60u, c.V0);
            c.V1 = e.ReadU32(c.A2 + 140u);
            c.V0 = e.ReadU8(c.S1 + 90u);
            e.WriteU32(c.V1 + 64u, c.V0);
            c.V0 = e.ReadU32(c.A2 + 140u);
            e.WriteU32(c.V0 + 68u, 0u);
            // func_80046D74 is called with A0 15 and A1 1 only when two conditions hold: bit 15 of
            // object +72 is set, and byte +48 of the structure at object +12 equals 4. Each branch
            // reloads V0 with the base that the read after the branches uses.
            c.V0 = e.ReadU32(c.A2 + 72u);
            c.V0 = c.V0 & 32768u;
            if (c.V0 == 0u) {
                c.V0 = 2148466688u;
            } else {
                c.V0 = 2148466688u;
                c.V0 = e.ReadU32(c.A2 + 12u);
                c.V1 = e.ReadU8(c.V0 + 48u);
                c.V0 = 4u;
                if (c.V1 != c.V0) {
                    c.V0 = 2148466688u;
                } else {
                    c.V0 = 2148466688u;
                    c.A0 = 15u;
                    c.A1 = 1u;
                    c.RA = 2147551304u;
                    MediEvil_game.func_80046D74(c, m);
                    c.V0 = 2148466688u;
                }
            }
            // The global word at that base minus 4564 is compared with 8. Only when they are equal
            // is the word reached through the pointer at base minus 5768 copied to the address
            // held in S2.
            c.V1 = e.ReadU32(c.V0 - 4564u);
            c.V0 = 8u;
            if (c.V1 != c.V0) {
                c.V0 = 2148466688u;
            } else {
                c.V0 = 2148466688u;
                c.V0 = e.ReadU32(c.V0 - 5768u);
                c.V0 = e.ReadU32(c.V0);
                e.WriteU32(c.S2, c.V0);
            }
            // Restores the callee-saved registers and RA in the reverse of the prologue and
            // releases the 32-byte frame.
            c.RA = e.ReadU32(c.SP + 28u);
            c.S2 = e.ReadU32(c.SP + 24u);
            c.S1 = e.ReadU32(c.SP + 20u);
            c.S0 = e.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }
    }

    /// <summary>
    /// Resets the current object according to its byte +92, then dispatches on that byte through a
    /// 15-entry table read from memory. The frame laid out here (S0 at SP+24, RA at SP+28, 32
    /// bytes) is the one that the standalone case methods below restore.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80010888(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory)m;
        unchecked {
            c.SP = c.SP - 32u;
            e.WriteU32(c.SP + 24u, c.S0);
            c.S0 = 528482304u;
            c.V1 = e.ReadU32(c.S0 + 164u);
            e.WriteU32(c.SP + 28u, c.RA);
            // Checks whether the byte is 8 or 9 with one unsigned subtract and compare. For
            // example, 9 − 8 = 1 passes, but 7 − 8 wraps to 4294967295 and fails.
            c.V0 = e.ReadU8(c.V1 + 92u);
            c.V0 = c.V0 - 8u;
            c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
            if (c.V0 != 0u) {
                // A byte of 8 or 9 sets halfword +98 to a fixed 5. Any other byte sets it to
                // func_800A43B8's result modulo 300, computed exactly as in func_800106C8. On the
                // fixed path, V1 still holds the object from the earlier load.
                c.V0 = 5u;
            } else {
                c.V0 = 5u;
                c.RA = 2147551420u;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = 458096640u;
                c.V1 = c.V1 | 33205u;
                long _tmp_0 = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)_tmp_0;
                c.HI = (uint)(_tmp_0 >> 32);
                c.V1 = (uint)((int)c.V0 >> 31);
                c.T0 = c.HI;
                c.A0 = (uint)((int)c.T0 >> 5);
                c.A0 = c.A0 - c.V1;
                c.V1 = c.A0 << 2;
                c.V1 = c.V1 + c.A0;
                c.A0 = c.V1 << 4;
                c.A0 = c.A0 - c.V1;
                c.A0 = c.A0 << 2;
                c.V1 = e.ReadU32(c.S0 + 164u);
                c.V0 = c.V0 - c.A0;
            }
            e.WriteU16(c.V1 + 98u, (ushort)c.V0);
            c.V0 = 528482304u;
            c.A0 = e.ReadU32(c.V0 + 164u);
            c.V0 = e.ReadU32(c.A0 + 140u);
            e.WriteU32(c.V0 + 24u, 0u);
            // Sets bit 0 of halfword +174 in the structure found at word +4 of the structure that
            // object +124 points to.
            c.V0 = e.ReadU32(c.A0 + 124u);
            c.V1 = e.ReadU32(c.V0 + 4u);
            c.V0 = e.ReadU16(c.V1 + 174u);
            c.V0 = c.V0 | 1u;
            e.WriteU16(c.V1 + 174u, (ushort)c.V0);
            c.V0 = e.ReadU32(c.A0 + 8u);
            c.V1 = e.ReadU32(c.A0 + 128u);
            c.V0 = e.ReadU32(c.V0 + 52u);
            // The mask 4294967055 has only bits 4–7 clear, so the AND on object +80 drops exactly
            // those bits. The first case body sets them again with an OR of 240.
            c.A1 = 4294967055u;
            e.WriteU32(c.V1 + 104u, c.V0);
            c.V0 = e.ReadU32(c.A0 + 80u);
            c.V1 = e.ReadU8(c.A0 + 92u);
            c.V0 = c.V0 & c.A1;
            // The byte minus one is sign-extended from 8 bits. Byte 1 gives 0 and byte 15 gives
            // 14. Byte 0 gives -1, which is huge as unsigned, and bytes from 16 upward give
            // 15..127 or negative values. All of these fail the unsigned test against 15.
            c.V1 = c.V1 - 1u;
            c.V1 = c.V1 << 24;
            c.V1 = (uint)((int)c.V1 >> 24);
            e.WriteU32(c.A0 + 80u, c.V0);
            c.V0 = (uint)(c.V1 < 15u ? 1 : 0);
            if (c.V0 == 0u) {
                // An out-of-range byte goes straight to the epilogue after the shared resets.
                c.V0 = 2147549184u;
                goto L_80010B70;
            } else {
                c.V0 = 2147549184u;
                // The table starts at this constant plus 104, and entry i is the word at base +
                // 4i; for example, byte 5 reads table+16. The word read there is matched against
                // the known case addresses.
                c.V0 = c.V0 + 104u;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = e.ReadU32(c.V1);
                switch (c.V0) { // MIPS jr dispatch
                    case 2147551624u: goto L_80010A40;
                    case 2147551656u: goto L_80010A58;
                    case 2147551680u: goto L_80010A70;
                    case 2147551728u: goto L_80010AB0;
                    case 2147551748u: goto L_80010AC8;
                    case 2147551872u: goto L_80010B28;
                    case 2147551896u: goto L_80010B70;
                    // Any other address is passed to Dispatcher.Call, and this method returns
                    // right after that call without running its own epilogue.
                    default: Dispatcher.Call(c, m, c.V0); return;
                }
            }
            // Sets bits 4–7 of object +80 back on; the standalone func_80010988 repeats this body.
            L_80010A40:
            c.V0 = 528482304u;
            c.V1 = e.ReadU32(c.V0 + 164u);
            c.V0 = e.ReadU32(c.V1 + 80u);
            c.V0 = c.V0 | 240u;
            e.WriteU32(c.V1 + 80u, c.V0);
            goto L_80010B70;
            // Stores 45 at +104 of the structure at object +128, using the shared store at
            // L_80010B74.
            L_80010A58:
            c.V0 = 528482304u;
            c.V0 = e.ReadU32(c.V0 + 164u);
            c.V1 = e.ReadU32(c.V0 + 128u);
            c.V0 = 45u;
            goto L_80010B74;
            // Stores 40, then calls func_800A43B8. func_80048548 is called with A0 192 and A1 1
            // only when the low two bits of that result are both zero.
            L_80010A70:
            c.V0 = 528482304u;
            c.V0 = e.ReadU32(c.V0 + 164u);
            c.V1 = e.ReadU32(c.V0 + 128u);
            c.V0 = 40u;
            e.WriteU32(c.V1 + 104u, c.V0);
            c.RA = 2147551708u;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 3u;
            if (c.V0 != 0u) {
                c.A0 = 192u;
                goto L_80010B70;
            }
            c.A0 = 192u;
            goto L_80010ADC;
            // Calls func_80048548 with A0 35 and A1 1.
            L_80010AB0:
            c.A0 = 35u;
            L_80010ADC:
            c.A1 = 1u;
            c.RA = 2147551740u;
            MediEvil_game.func_80048548(c, m);
            goto L_80010B70;
            // Sets object halfword +98 to 60. It then copies words +36, +40 and +44 of the
            // structure at +1328 of a global pointer into record +8..+16. Finally it calls
            // func_8003B088 with record+8, object+36, a scratch area at SP+16 and 0.
            L_80010AC8:
            c.S0 = 528482304u;
            c.V0 = 2148466688u;
            c.A1 = e.ReadU32(c.S0 + 164u);
            c.A0 = e.ReadU32(c.V0 - 9412u);
            c.V0 = 60u;
            e.WriteU16(c.A1 + 98u, (ushort)c.V0);
            c.V0 = e.ReadU32(c.A0 + 1328u);
            c.V1 = e.ReadU32(c.A1 + 140u);
            c.V0 = e.ReadU32(c.V0 + 36u);
            e.WriteU32(c.V1 + 8u, c.V0);
            c.V0 = e.ReadU32(c.A0 + 1328u);
            c.V1 = e.ReadU32(c.A1 + 140u);
            c.V0 = e.ReadU32(c.V0 + 40u);
            c.A2 = c.SP + 16u;
            e.WriteU32(c.V1 + 12u, c.V0);
            c.V0 = e.ReadU32(c.A0 + 1328u);
            c.V1 = e.ReadU32(c.A1 + 140u);
            c.V0 = e.ReadU32(c.V0 + 44u);
            c.A3 = 0u;
            e.WriteU32(c.V1 + 16u, c.V0);
            c.A0 = e.ReadU32(c.A1 + 140u);
            c.A1 = c.A1 + 36u;
            c.A0 = c.A0 + 8u;
            c.RA = 2147551848u;
            MediEvil_game.func_8003B088(c, m);
            c.V0 = e.ReadU32(c.S0 + 164u);
            c.V1 = e.ReadU32(c.V0 + 140u);
            // The halfword that func_8003B088 left at SP+18 is copied into record +78.
            c.V0 = e.ReadU16(c.SP + 18u);
            e.WriteU16(c.V1 + 78u, (ushort)c.V0);
            goto L_80010B70;
            // Stores 150 at +104 of the object +128 structure, using the shared store.
            L_80010B28:
            c.V0 = 528482304u;
            c.V0 = e.ReadU32(c.V0 + 164u);
            c.V1 = e.ReadU32(c.V0 + 128u);
            c.V0 = 150u;
            // This store is shared by the 45 and 150 cases: V1 holds the object +128 structure and
            // V0 the value to store.
            L_80010B74:
            e.WriteU32(c.V1 + 104u, c.V0);
            L_80010B70: ;
            c.RA = e.ReadU32(c.SP + 28u);
            c.S0 = e.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
        }
    }

    /// <summary>
    /// Same body as the first case of func_80010888. It has no prologue and restores RA, S0 and a
    /// 32-byte SP from offsets 28 and 24, so SP must still point at the frame func_80010888 laid
    /// out.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80010988(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory)m;
        unchecked {
            c.V0 = 528482304u;
            c.V1 = e.ReadU32(c.V0 + 164u);
            c.V0 = e.ReadU32(c.V1 + 80u);
            c.V0 = c.V0 | 240u;
            e.WriteU32(c.V1 + 80u, c.V0);
            c.RA = e.ReadU32(c.SP + 28u);
            c.S0 = e.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
        }
    }

    /// <summary>
    /// Same frame rule as func_80010988; this is the case that stores 45 at +104 of the object +128
    /// structure.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800109A8_cc(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory)m;
        unchecked {
            c.V0 = 528482304u;
            c.V0 = e.ReadU32(c.V0 + 164u);
            c.V1 = e.ReadU32(c.V0 + 128u);
            c.V0 = 45u;
            e.WriteU32(c.V1 + 104u, c.V0);
            c.RA = e.ReadU32(c.SP + 28u);
            c.S0 = e.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
        }
    }

    /// <summary>
    /// Same frame rule; this is the case that stores 40, then conditionally calls func_80048548
    /// with A0 192 when func_800A43B8's low two bits are zero.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800109C0(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory)m;
        unchecked {
            c.V0 = 528482304u;
            c.V0 = e.ReadU32(c.V0 + 164u);
            c.V1 = e.ReadU32(c.V0 + 128u);
            c.V0 = 40u;
            e.WriteU32(c.V1 + 104u, c.V0);
            c.RA = 2147551708u;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 3u;
            if (c.V0 != 0u) {
                c.A0 = 192u;
            } else {
                c.A0 = 192u;
                c.A1 = 1u;
                c.RA = 2147551740u;
                MediEvil_game.func_80048548(c, m);
            }
            c.RA = e.ReadU32(c.SP + 28u);
            c.S0 = e.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
        }
    }

    /// <summary>
    /// Same frame rule; this is the case that calls func_80048548 with A0 35 and A1 1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800109F0_cc(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory)m;
        unchecked {
            c.A0 = 35u;
            c.A1 = 1u;
            c.RA = 2147551740u;
            MediEvil_game.func_80048548(c, m);
            c.RA = e.ReadU32(c.SP + 28u);
            c.S0 = e.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
        }
    }

    /// <summary>
    /// Same frame rule; this is the case that sets halfword +98 to 60 and refreshes record +8..+16
    /// and +78. It relies on func_8003B088 writing the halfword at SP+18 inside the borrowed frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80010A04_cc(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory)m;
        unchecked {
            c.S0 = 528482304u;
            c.V0 = 2148466688u;
            c.A1 = e.ReadU32(c.S0 + 164u);
            c.A0 = e.ReadU32(c.V0 - 9412u);
            c.V0 = 60u;
            e.WriteU16(c.A1 + 98u, (ushort)c.V0);
            c.V0 = e.ReadU32(c.A0 + 1328u);
            c.V1 = e.ReadU32(c.A1 + 140u);
            c.V0 = e.ReadU32(c.V0 + 36u);
            e.WriteU32(c.V1 + 8u, c.V0);
            c.V0 = e.ReadU32(c.A0 + 1328u);
            c.V1 = e.ReadU32(c.A1 + 140u);
            c.V0 = e.ReadU32(c.V0 + 40u);
            c.A2 = c.SP + 16u;
            e.WriteU32(c.V1 + 12u, c.V0);
            c.V0 = e.ReadU32(c.A0 + 1328u);
            c.V1 = e.ReadU32(c.A1 + 140u);
            c.V0 = e.ReadU32(c.V0 + 44u);
            c.A3 = 0u;
            e.WriteU32(c.V1 + 16u, c.V0);
            c.A0 = e.ReadU32(c.A1 + 140u);
            c.A1 = c.A1 + 36u;
            c.A0 = c.A0 + 8u;
            c.RA = 2147551848u;
            MediEvil_game.func_8003B088(c, m);
            c.V0 = e.ReadU32(c.S0 + 164u);
            c.V1 = e.ReadU32(c.V0 + 140u);
            c.V0 = e.ReadU16(c.SP + 18u);
            e.WriteU16(c.V1 + 78u, (ushort)c.V0);
            c.RA = e.ReadU32(c.SP + 28u);
            c.S0 = e.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
        }
    }

    /// <summary>
    /// Same frame rule; this is the case that stores 150 at +104 of the object +128 structure.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80010A80(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory)m;
        unchecked {
            c.V0 = 528482304u;
            c.V0 = e.ReadU32(c.V0 + 164u);
            c.V1 = e.ReadU32(c.V0 + 128u);
            c.V0 = 150u;
            e.WriteU32(c.V1 + 104u, c.V0);
            c.RA = e.ReadU32(c.SP + 28u);
            c.S0 = e.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
        }
    }

    /// <summary>
    /// Updates the current object's record using a 24-byte frame with S0 at SP+16 and RA at SP+20.
    /// Every exit leaves 0 in V0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80010AA8_cc(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory)m;
        unchecked {
            c.SP = c.SP - 24u;
            e.WriteU32(c.SP + 16u, c.S0);
            c.S0 = 528482304u;
            c.A3 = e.ReadU32(c.S0 + 164u);
            e.WriteU32(c.SP + 20u, c.RA);
            // The halfword at object +98 is sign-extended; a negative value goes directly to
            // func_80046D74 with A0 2 and skips all other work.
            c.V0 = (uint)(short)e.ReadU16(c.A3 + 98u);
            if ((int)c.V0 >= 0) {
                c.A0 = 0u;
                goto L_80010AE8;
            }
            c.A0 = 0u;
            c.A0 = 2u;

            // Shared exit: polls interrupts, then calls func_80046D74 with the A0 chosen by
            // whichever path jumped here and A1 1, and returns 0.
            _skip_80010AE8: Interrupts.Poll(c, m);
            c.A1 = 1u;
            c.RA = 2147551960u;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 0u;
            goto L_80010B88;
            L_80010AE8:
            c.A2 = c.A3 + 16u;
            c.A1 = e.ReadU32(c.A3 + 140u);
            c.A3 = c.A3 + 36u;
            c.A1 = c.A1 + 40u;
            c.RA = 2147551988u;
            MediEvil_game.func_80048DB8(c, m);
            c.A2 = e.ReadU32(c.S0 + 164u);
            c.V1 = e.ReadU32(c.A2 + 140u);
            // A zero result skips the copy and the call chain and goes to the halfword comparison
            // at record +78.
            if (c.V0 == 0u) {
                e.WriteU32(c.V1, c.V0);
            } else {
                // A non-zero result is used as a pointer, and its words +36, +40 and +44 are
                // copied into record +8..+16. func_8003B218 is then called with A0 set to the
                // signed halfword +66 of the object +128 structure, A1 object+36 and A2 record+8.
                e.WriteU32(c.V1, c.V0);
                c.V1 = e.ReadU32(c.A2 + 140u);
                c.V0 = e.ReadU32(c.V1);
                c.V0 = e.ReadU32(c.V0 + 36u);
                e.WriteU32(c.V1 + 8u, c.V0);
                c.V1 = e.ReadU32(c.A2 + 140u);
                c.V0 = e.ReadU32(c.V1);
                c.V0 = e.ReadU32(c.V0 + 40u);
                e.WriteU32(c.V1 + 12u, c.V0);
                c.V1 = e.ReadU32(c.A2 + 140u);
                c.V0 = e.ReadU32(c.V1);
                c.V0 = e.ReadU32(c.V0 + 44u);
                c.A1 = c.A2 + 36u;
                e.WriteU32(c.V1 + 16u, c.V0);
                c.V0 = e.ReadU32(c.A2 + 128u);
                c.A2 = e.ReadU32(c.A2 + 140u);
                c.A0 = (uint)(short)e.ReadU16(c.V0 + 66u);
                c.A2 = c.A2 + 8u;
                c.RA = 2147552112u;
                MediEvil_game.func_8003B218(c, m);
                // If func_8003B218 returns a signed value below 256, the low bit of
                // func_800A43B8's result decides: odd ends with A0 13. An even bit, or a result of
                // 256 or more, ends with A0 set to func_8004084C's result. Both end at the shared
                // exit.
                c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.RA = 2147552132u;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 1u;
                    if (c.V0 != 0u) {
                        c.A0 = 13u;
                        goto _skip_80010AE8;
                    }
                    c.A0 = 13u;
                }
                c.RA = 2147552152u;
                MediEvil_game.func_8004084C(c, m);
                c.A0 = c.V0;
                goto _skip_80010AE8;
            }
            // Compares the signed halfword at record +78 with the signed halfword at +66 of the
            // object +128 structure.
            c.V0 = e.ReadU32(c.A2 + 140u);
            c.A1 = e.ReadU32(c.A2 + 128u);
            c.A0 = (uint)(short)e.ReadU16(c.V0 + 78u);
            c.V1 = (uint)(short)e.ReadU16(c.A1 + 66u);
            c.V0 = e.ReadU16(c.V0 + 78u);
            // When they are equal, a new value from func_800A43B8 masked to 0..4095 goes to both
            // record +78 and structure +10; for example, 5000 & 4095 = 904. Otherwise the unsigned
            // halfword at record +78 is copied to +10 unchanged.
            if (c.A0 == c.V1) {
                c.RA = 2147552196u;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = e.ReadU32(c.S0 + 164u);
                c.A1 = e.ReadU32(c.V1 + 128u);
                c.A0 = e.ReadU32(c.V1 + 140u);
                c.V0 = c.V0 & 4095u;
                e.WriteU16(c.A0 + 78u, (ushort)c.V0);
                e.WriteU16(c.A1 + 10u, (ushort)c.V0);
                c.V1 = e.ReadU32(c.V1 + 128u);
            } else {
                e.WriteU16(c.A1 + 10u, (ushort)c.V0);
                c.V1 = e.ReadU32(c.A2 + 128u);
            }
            // Sets bit 9 (value 512) in the first word of the object +128 structure, then returns
            // 0.
            c.V0 = e.ReadU32(c.V1);
            c.V0 = c.V0 | 512u;
            e.WriteU32(c.V1, c.V0);
            c.V0 = 0u;
            L_80010B88: ;
            c.RA = e.ReadU32(c.SP + 20u);
            c.S0 = e.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
    }

    /// <summary>
    /// Updates the current object's record using a 40-byte frame that saves S0–S2 and RA. S1 holds
    /// record+8 and S2 holds the object's +8 pointer for the calls below.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80010C1C(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory)m;
        unchecked {
            c.SP = c.SP - 40u;
            e.WriteU32(c.SP + 24u, c.S0);
            c.S0 = 528482304u;
            c.A3 = e.ReadU32(c.S0 + 164u);
            e.WriteU32(c.SP + 36u, c.RA);
            e.WriteU32(c.SP + 32u, c.S2);
            e.WriteU32(c.SP + 28u, c.S1);
            c.A1 = e.ReadU32(c.A3 + 140u);
            c.V0 = (uint)(short)e.ReadU16(c.A3 + 98u);
            c.S2 = e.ReadU32(c.A3 + 8u);
            // A negative halfword at object +98 leads straight to func_80046D74 with A0 2 and a
            // return of 0.
            if ((int)c.V0 >= 0) {
                c.S1 = c.A1 + 8u;
                goto L_80010C48;
            }
            c.S1 = c.A1 + 8u;
            c.A0 = 2u;

            // Shared exit, as in func_80010AA8_cc: polls interrupts, calls func_80046D74 with the
            // current A0 and A1 1, and returns 0.
            _skip_80010C48: Interrupts.Poll(c, m);
            c.A1 = 1u;
            c.RA = 2147552344u;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 0u;
            goto L_80010D24;
            L_80010C48:
            c.A0 = 0u;
            c.A1 = c.A1 + 40u;
            c.A2 = c.A3 + 16u;
            c.A3 = c.A3 + 36u;
            c.RA = 2147552372u;
            MediEvil_game.func_80048DB8(c, m);
            c.A0 = e.ReadU32(c.S0 + 164u);
            c.V1 = e.ReadU32(c.A0 + 140u);
            if (c.V0 == 0u) {
                e.WriteU32(c.V1, c.V0);
            } else {
                e.WriteU32(c.V1, c.V0);
                c.V1 = e.ReadU32(c.A0 + 140u);
                c.V0 = e.ReadU32(c.V1);
                c.V0 = e.ReadU32(c.V0 + 36u);
                e.WriteU32(c.V1 + 8u, c.V0);
                c.V1 = e.ReadU32(c.A0 + 140u);
                c.V0 = e.ReadU32(c.V1);
                c.V0 = e.ReadU32(c.V0 + 40u);
                e.WriteU32(c.V1 + 12u, c.V0);
                c.V1 = e.ReadU32(c.A0 + 140u);
                c.V0 = e.ReadU32(c.V1);
                c.V0 = e.ReadU32(c.V0 + 44u);
                e.WriteU32(c.V1 + 16u, c.V0);
            }
            c.V0 = e.ReadU32(c.S0 + 164u);
            c.A3 = e.ReadU32(c.V0 + 140u);
            // Record +24 selects the next call: zero selects func_8004A184 and non-zero selects
            // func_8004A2E0. Both receive A0 record+8, A2 36100 and A3 record+28, and their result
            // replaces record +24.
            c.V0 = e.ReadU32(c.A3 + 24u);
            if (c.V0 != 0u) {
                c.A0 = c.S1;
            } else {
                c.A0 = c.S1;
                c.A2 = 36100u;
                // For func_8004A184, A1 is taken from the word at S2+104.
                c.A1 = e.ReadU32(c.S2 + 104u);
                c.A3 = c.A3 + 28u;
                c.RA = 2147552524u;
                MediEvil_game.func_8004A184(c, m);
                c.A0 = e.ReadU32(c.S0 + 164u);
                c.V1 = e.ReadU32(c.A0 + 140u);
                // A non-zero result is stored, and the method returns 0 without calling
                // func_80046D74. A zero result is stored too, but then A0 becomes 14 if record
                // word 0 from func_80048DB8 is non-zero, or 2 otherwise, and the shared exit runs.
                if (c.V0 != 0u) {
                    e.WriteU32(c.V1 + 24u, c.V0);
                    goto L_80010CEC;
                }
                e.WriteU32(c.V1 + 24u, c.V0);
                c.V0 = e.ReadU32(c.A0 + 140u);
                c.V0 = e.ReadU32(c.V0);
                if (c.V0 != 0u) {
                    c.A0 = 14u;
                    goto _skip_80010C48;
                }
                c.A0 = 14u;
                c.A0 = 2u;
                goto _skip_80010C48;
            }
            // 1025 is written to SP+16, the MIPS o32 stack slot for a fifth argument, just above
            // the 16 bytes kept for A0–A3. A1 comes from S2+112.
            c.A2 = 36100u;
            c.V0 = 1025u;
            e.WriteU32(c.SP + 16u, c.V0);
            c.A1 = e.ReadU32(c.S2 + 112u);
            c.A3 = c.A3 + 28u;
            c.RA = 2147552600u;
            MediEvil_game.func_8004A2E0(c, m);
            c.V1 = e.ReadU32(c.S0 + 164u);
            c.A0 = c.V0;
            c.V1 = e.ReadU32(c.V1 + 140u);
            // V0 is cleared before the test, so a zero or non-zero result from func_8004A2E0 is
            // written to record +24 either way and the method returns 0.
            c.V0 = 0u;
            if (c.A0 == 0u) {
                e.WriteU32(c.V1 + 24u, c.A0);
                goto L_80010D24;
            }
            e.WriteU32(c.V1 + 24u, c.A0);
            L_80010CEC: ;
            c.V0 = 0u;
            L_80010D24: ;
            // Restores RA and S2–S0 from their frame slots and releases the 40-byte frame.
            c.RA = e.ReadU32(c.SP + 36u);
            c.S2 = e.ReadU32(c.SP + 32u);
            c.S1 = e.ReadU32(c.SP + 28u);
            c.S0 = e.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
        }
    }
}
