/*
 * These routines run MIPS-style code against a CpuContext register set and PSMemory. Each one
 * lowers SP to reserve a frame and saves RA and the callee-saved registers it uses there.
 * Arguments go in A0–A3, with a fifth in the word at SP+16, and results come back in V0; RA is set
 * to the return address before every call into MediEvil_game. Six routines work on an object whose
 * pointer is stored at 528482304+164, using its state byte at +92, its position words at
 * +36/+40/+44 and the records it points to at +128, +140 and +144. A second shared object, reached
 * through the pointer at 2148466688-5768, keeps a handle in word 0 and a counter in word 4:
 * func_800100B8_ia fills both, func_8001016C counts the word down, and other routines pass the
 * handle on.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;

namespace Recompiled {
    public static partial class MediEvil_ia
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800100B8_ia(CpuContext c, IMemory m)
        {
            // The cast needs m to be a PSMemory; any other IMemory throws InvalidCastException.
            PSMemory ps = (PSMemory)m;
            c.SP = c.SP - 48u;
            // A0=76 and A1=0 are the arguments to func_800A403C, whose V0 result becomes the
            // shared object's handle.
            c.A0 = 76u;
            c.V0 = 1u;
            // Builds a small record at SP+16 for func_800534A4: bytes 1,3,0,0 at +16..+19, word -1
            // at +20 and bytes 96,96,96 at +24..+26. Byte +27 is not written.
            ps.WriteU8(c.SP + 16u, (byte)c.V0);
            c.V0 = 3u;
            ps.WriteU8(c.SP + 17u, (byte)c.V0);
            c.V0 = 96u;
            ps.WriteU8(c.SP + 24u, (byte)c.V0);
            ps.WriteU8(c.SP + 25u, (byte)c.V0);
            ps.WriteU8(c.SP + 26u, (byte)c.V0);
            c.V0 = 2148466688u;
            ps.WriteU32(c.SP + 32u, c.S0);
            // S0 holds the shared object pointer and is kept across both calls, so its old value
            // is saved first, following the MIPS convention.
            c.S0 = ps.ReadU32(c.V0 - 5768u);
            c.A1 = 0u;
            ps.WriteU32(c.SP + 36u, c.S1);
            c.S1 = uint.MaxValue;
            ps.WriteU32(c.SP + 40u, c.RA);
            ps.WriteU8(c.SP + 18u, (byte)0u);
            ps.WriteU8(c.SP + 19u, (byte)0u);
            ps.WriteU32(c.SP + 20u, c.S1);
            c.RA = 2147549452u;
            MediEvil_game.func_800A403C(c, m);
            c.A0 = c.SP + 16u;
            c.A2 = 2148466688u;
            // The handle goes into word 0 of the shared object and the halfword it points to is
            // cleared. func_800534A4 then reads the handle back as A1, with A0 pointing to the
            // stack record.
            ps.WriteU32(c.S0 + 0u, c.V0);
            ps.WriteU16(c.V0 + 0u, (ushort)0u);
            c.A1 = ps.ReadU32(c.S0 + 0u);
            c.A2 = c.A2 + 14756u;
            c.RA = 2147549480u;
            MediEvil_game.func_800534A4(c, m);
            // Word 4 is set to -1 (S1 was set to uint.MaxValue). func_8001016C counts this word
            // down.
            ps.WriteU32(c.S0 + 4u, c.S1);
            c.RA = ps.ReadU32(c.SP + 40u);
            c.S1 = ps.ReadU32(c.SP + 36u);
            c.S0 = ps.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010140_ia(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            c.V0 = 2148466688u;
            // Two loads: the shared object pointer, then its handle at word 0, which is passed as
            // A0 to func_80053A48.
            c.V0 = ps.ReadU32(c.V0 - 5768u);
            c.SP = c.SP - 24u;
            ps.WriteU32(c.SP + 16u, c.RA);
            c.A0 = ps.ReadU32(c.V0 + 0u);
            c.RA = 2147549532u;
            MediEvil_game.func_80053A48(c, m);
            c.RA = ps.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001016C(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            c.V0 = 2148466688u;
            c.V1 = ps.ReadU32(c.V0 - 5768u);
            c.V0 = ps.ReadU32(c.V1 + 4u);
            // Signed test on the counter in word 4. When it is zero or negative, V0 still returns
            // the value minus one but nothing is stored, so the counter never drops below zero.
            // For example, 3 stores and returns 2, while 0 returns 0xFFFFFFFF (-1) and the word
            // stays 0.
            if ((int)(c.V0) <= 0) {
                c.V0 = c.V0 - 1u;
                return;
            }
            c.V0 = c.V0 - 1u;
            ps.WriteU32(c.V1 + 4u, c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010180_ia(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            // Repeats the closing steps of func_8001016C. The caller must already have V0 set to
            // the counter and V1 set to the shared object pointer.
            if ((int)(c.V0) <= 0) {
                c.V0 = c.V0 - 1u;
                return;
            }
            c.V0 = c.V0 - 1u;
            ps.WriteU32(c.V1 + 4u, c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010194(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            c.SP = c.SP - 24u;
            ps.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            // A0 packs two values: the high 16 bits go to func_80049B64 as the lookup key with
            // A1=0, and the low 16 bits are kept in S0 for the comparison.
            c.A0 = c.S0 >> 16;
            ps.WriteU32(c.SP + 20u, c.RA);
            c.A1 = 0u;
            c.RA = 2147549616u;
            MediEvil_game.func_80049B64(c, m);
            // A zero result from the lookup makes the routine return 1.
            if ((int)c.V0 != (int)0) {
                c.V1 = ps.ReadU32(c.V0 + 12u);
                // Sign-extends the low half of the original A0 and compares it signed with the
                // unsigned halfword at +56 of the record that the result points to at +12. For
                // example, with A0=0x00030010 (key 3, limit 16) and a field of 10, V0=1; with a
                // field of 16 or more, V0=0.
                c.V0 = c.S0 << 16;
                c.V1 = ps.ReadU16(c.V1 + 56u);
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = (int)c.V1 < (int)c.V0 ? 1u : 0u;
            } else {
                c.V0 = 1u;
            }
            c.RA = ps.ReadU32(c.SP + 20u);
            c.S0 = ps.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800101D8_ia(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            // Repeats the closing steps of func_80010194. It reloads only S0 from SP+16 and
            // releases the 24-byte frame, so the caller must have built that frame and must
            // restore RA itself.
            c.S0 = ps.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800101E4(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            c.SP = c.SP - 32u;
            ps.WriteU32(c.SP + 16u, c.S0);
            c.S0 = 528482304u;
            c.V0 = ps.ReadU32(c.S0 + 164u);
            ps.WriteU32(c.SP + 24u, c.RA);
            ps.WriteU32(c.SP + 20u, c.S1);
            // S1 is the record that the object points to at +8. Its bytes +90/+91 and halfwords
            // +94/+96/+98 seed the sub-record at +140.
            c.S1 = ps.ReadU32(c.V0 + 8u);
            c.RA = 2147549704u;
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = 1u;
            c.A1 = c.A0;
            c.RA = 2147549716u;
            MediEvil_game.func_80046D74(c, m);
            c.RA = 2147549724u;
            // func_800A43B8's V0 is reduced modulo 360 by a multiply-high and shift. The multiply
            // gives q = V0/360, truncated toward zero: the sign bit is subtracted, and the
            // quotient is multiplied by 3, then 15, then 8, which is 360. For example, 725 gives
            // q=2 and 725-720=5. A negative input keeps a negative remainder, so -5 stays -5.
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = 3054174208u;
            c.V1 = c.V1 | 24759u;
            long dm = (long)((int)c.V0) * (long)((int)c.V1);
            c.LO = (uint)dm;
            c.HI = (uint)(dm >> 32);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.A3 = c.HI;
            c.A0 = c.A3 + c.V0;
            c.A0 = (uint)((int)c.A0 >> 8);
            c.A0 = c.A0 - c.V1;
            c.V1 = c.A0 << 1;
            c.V1 = c.V1 + c.A0;
            c.A0 = c.V1 << 4;
            c.A0 = c.A0 - c.V1;
            c.A0 = c.A0 << 3;
            c.V1 = ps.ReadU32(c.S0 + 164u);
            c.V0 = c.V0 - c.A0;
            // The remainder is stored as a halfword at object+98.
            ps.WriteU16(c.V1 + 98u, (ushort)c.V0);
            c.V0 = ps.ReadU32(c.V1 + 128u);
            c.A0 = ps.ReadU32(c.V1 + 140u);
            c.V0 = ps.ReadU16(c.V0 + 66u);
            // Copies halfword +66 of the +128 record into +78 of the +140 sub-record, then clears
            // that sub-record's words +24, +0 and +4.
            ps.WriteU16(c.A0 + 78u, (ushort)c.V0);
            c.V0 = ps.ReadU32(c.V1 + 140u);
            ps.WriteU32(c.V0 + 24u, 0u);
            c.V0 = ps.ReadU32(c.V1 + 140u);
            ps.WriteU32(c.V0 + 0u, 0u);
            c.V0 = ps.ReadU32(c.V1 + 140u);
            ps.WriteU32(c.V0 + 4u, 0u);
            c.A1 = ps.ReadU32(c.V1 + 140u);
            // func_80068788 receives byte +91 of the S1 record and the address of the sub-record's
            // +28 field.
            c.A0 = ps.ReadU8(c.S1 + 91u);
            c.A1 = c.A1 + 28u;
            c.RA = 2147549860u;
            MediEvil_game.func_80068788(c, m);
            // The object pointer is read again after the call because A2/V1 are not preserved
            // across it. All later writes go through A2.
            c.A2 = ps.ReadU32(c.S0 + 164u);
            c.V1 = ps.ReadU32(c.A2 + 140u);
            c.V0 = 32u;
            ps.WriteU32(c.V1 + 40u, c.V0);
            c.V0 = ps.ReadU32(c.A2 + 140u);
            c.A1 = 2148401152u;
            ps.WriteU32(c.V0 + 44u, 0u);
            c.V1 = ps.ReadU32(c.A2 + 140u);
            c.V0 = ps.ReadU32(c.S1 + 100u);
            c.A1 = c.A1 + 4576u;
            ps.WriteU32(c.V1 + 48u, c.V0);
            c.V1 = ps.ReadU32(c.A2 + 140u);
            c.V0 = 62500u;
            ps.WriteU32(c.V1 + 52u, c.V0);
            c.V1 = ps.ReadU16(c.S1 + 94u);
            c.V0 = ps.ReadU16(c.S1 + 96u);
            // Each of halfwords +94 and +96 becomes a byte offset into the table at
            // 2148401152+4576. (x<<1)&16380 keeps bits 1..12 of x, times 2, so the offset is a
            // multiple of 4 below 16384. For example, x=5 gives offset 8. The +96 entry fills the
            // upper half of word +56 and the +94 entry fills the lower half.
            c.V1 = c.V1 << 1;
            c.V1 = c.V1 & 16380u;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 & 16380u;
            c.V0 = c.V0 + c.A1;
            c.V1 = c.V1 + c.A1;
            c.A0 = ps.ReadU16(c.V0 + 0u);
            c.V0 = ps.ReadU16(c.V1 + 0u);
            c.V1 = ps.ReadU32(c.A2 + 140u);
            c.A0 = c.A0 << 16;
            c.V0 = c.V0 | c.A0;
            c.A0 = 27525120u;
            ps.WriteU32(c.V1 + 56u, c.V0);
            c.V0 = ps.ReadU16(c.S1 + 98u);
            c.V1 = ps.ReadU32(c.A2 + 140u);
            // 27525120 has zero low 16 bits (it is 420 shifted up 16), so word +60 is 420 in the
            // upper half and halfword +98 of S1 in the lower half.
            c.V0 = c.V0 | c.A0;
            ps.WriteU32(c.V1 + 60u, c.V0);
            c.V1 = ps.ReadU32(c.A2 + 140u);
            c.V0 = ps.ReadU8(c.S1 + 90u);
            ps.WriteU32(c.V1 + 64u, c.V0);
            c.V0 = ps.ReadU32(c.A2 + 140u);
            ps.WriteU32(c.V0 + 68u, 0u);
            c.RA = ps.ReadU32(c.SP + 24u);
            c.S1 = ps.ReadU32(c.SP + 20u);
            c.S0 = ps.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001035C(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            c.SP = c.SP - 48u;
            ps.WriteU32(c.SP + 40u, c.S0);
            c.S0 = 528482304u;
            c.V1 = ps.ReadU32(c.S0 + 164u);
            ps.WriteU32(c.SP + 44u, c.RA);
            // Unsigned test (state - 8) < 2 is true only for state bytes 8 and 9. Those states
            // store a heading of 5 at object+98. Any other state stores a random value modulo 360,
            // reduced as in func_800101E4.
            c.V0 = ps.ReadU8(c.V1 + 92u);
            c.V0 = c.V0 - 8u;
            c.V0 = (c.V0 < 2u) ? 1u : 0u;
            if (c.V0 != 0) {
                // V1 still holds the object pointer loaded before the branch, and the shared write
                // after the branch needs it.
                c.V0 = 5u;
            } else {
                c.V0 = 5u;
                c.RA = 2147550096u;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = 3054174208u;
                c.V1 = c.V1 | 24759u;
                long dm = (long)((int)c.V0) * (long)((int)c.V1);
                c.LO = (uint)dm;
                c.HI = (uint)(dm >> 32);
                c.V1 = (uint)((int)c.V0 >> 31);
                c.T1 = c.HI;
                c.A0 = c.T1 + c.V0;
                c.A0 = (uint)((int)c.A0 >> 8);
                c.A0 = c.A0 - c.V1;
                c.V1 = c.A0 << 1;
                c.V1 = c.V1 + c.A0;
                c.A0 = c.V1 << 4;
                c.A0 = c.A0 - c.V1;
                c.A0 = c.A0 << 3;
                c.V1 = ps.ReadU32(c.S0 + 164u);
                c.V0 = c.V0 - c.A0;
            }
            ps.WriteU16(c.V1 + 98u, (ushort)c.V0);
            c.S0 = 528482304u;
            c.T0 = ps.ReadU32(c.S0 + 164u);
            c.V0 = ps.ReadU32(c.T0 + 140u);
            ps.WriteU32(c.V0 + 24u, 0u);
            c.V0 = ps.ReadU32(c.T0 + 8u);
            c.V1 = ps.ReadU32(c.T0 + 128u);
            c.V0 = ps.ReadU32(c.V0 + 52u);
            // Copies word +52 of the +8 record into +104 of the +128 record. State 7 overwrites
            // this with 150 below.
            ps.WriteU32(c.V1 + 104u, c.V0);
            c.V1 = ps.ReadU8(c.T0 + 92u);
            c.V0 = 5u;
            // The state byte is sign-extended here, unlike the unsigned test above. That changes
            // nothing for the values 5 and 7 tested.
            c.V1 = (uint)(sbyte)c.V1;
            if ((int)c.V1 == (int)c.V0) {
                c.V0 = 7u;
                c.A0 = 1u;
                // func_80049D68 gets A0=1, two output slots at SP+32 and SP+36, A3=object+16 and
                // the object's position (+36) in the fifth-argument slot.
                c.A1 = c.SP + 32u;
                c.A2 = c.SP + 36u;
                c.A3 = c.T0 + 16u;
                c.V0 = c.T0 + 36u;
                ps.WriteU32(c.SP + 16u, c.V0);
                c.RA = 2147550264u;
                MediEvil_game.func_80049D68(c, m);
                c.V0 = ps.ReadU32(c.SP + 32u);
                // If bit 0 of the first output is set, func_8003C74C is called with the
                // sign-extended halfwords at object +20, +26 and +32, plus fifth and sixth
                // arguments 1 and 0.
                c.V0 = c.V0 & 1u;
                if (c.V0 == 0) {
                    c.V0 = 1u;
                } else {
                    c.V0 = 1u;
                    c.A0 = ps.ReadU32(c.S0 + 164u);
                    c.A1 = (uint)(short)ps.ReadU16(c.A0 + 20u);
                    c.A2 = (uint)(short)ps.ReadU16(c.A0 + 26u);
                    c.A3 = (uint)(short)ps.ReadU16(c.A0 + 32u);
                    ps.WriteU32(c.SP + 16u, c.V0);
                    ps.WriteU32(c.SP + 20u, 0u);
                    c.RA = 2147550316u;
                    MediEvil_game.func_8003C74C(c, m);
                }
                c.RA = 2147550324u;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 = c.V0 & 1u;
                // A random bit picks argument 213 or 214 for func_80048548, called with A1=1.
                c.A0 = c.V0 + 213u;
                c.A1 = 1u;
                c.RA = 2147550340u;
                MediEvil_game.func_80048548(c, m);
            } else {
                c.V0 = 7u;
                if ((int)c.V1 == (int)c.V0) {
                    c.A0 = c.T0 + 36u;
                    c.A2 = c.SP + 24u;
                    c.V0 = 2148466688u;
                    c.V1 = ps.ReadU32(c.T0 + 128u);
                    // In state 7, func_8003B088 takes the object position, the +36 field of the
                    // record found through the pointer at 2148466688-9412 (offset +1328), an
                    // output area at SP+24 and A3=0. The halfword it leaves at SP+26 is copied
                    // into +78 of the +140 sub-record.
                    c.A1 = ps.ReadU32(c.V0 - 9412u);
                    c.V0 = 150u;
                    ps.WriteU32(c.V1 + 104u, c.V0);
                    c.A1 = ps.ReadU32(c.A1 + 1328u);
                    c.A3 = 0u;
                    c.A1 = c.A1 + 36u;
                    c.RA = 2147550388u;
                    MediEvil_game.func_8003B088(c, m);
                    c.V0 = ps.ReadU32(c.S0 + 164u);
                    c.V1 = ps.ReadU32(c.V0 + 140u);
                    c.V0 = ps.ReadU16(c.SP + 26u);
                    ps.WriteU16(c.V1 + 78u, (ushort)c.V0);
                } else {
                    c.A0 = c.T0 + 36u;
                }
            }
            c.RA = ps.ReadU32(c.SP + 44u);
            c.S0 = ps.ReadU32(c.SP + 40u);
            c.SP = c.SP + 48u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800104DC(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            c.SP = c.SP - 40u;
            ps.WriteU32(c.SP + 32u, c.S0);
            c.S0 = 528482304u;
            c.A3 = ps.ReadU32(c.S0 + 164u);
            ps.WriteU32(c.SP + 36u, c.RA);
            // Only state 5 does any work. The call has the same argument layout as in
            // func_8001035C, with its output slots at SP+24 and SP+28.
            c.V1 = (uint)(sbyte)ps.ReadU8(c.A3 + 92u);
            c.V0 = 5u;
            if (c.V1 != c.V0) {
                c.V0 = c.A3 + 36u;
            } else {
                c.V0 = c.A3 + 36u;
                c.A0 = 1u;
                c.A1 = c.SP + 24u;
                c.A2 = c.SP + 28u;
                c.A3 = c.A3 + 16u;
                ps.WriteU32(c.SP + 16u, c.V0);
                c.RA = 2147550488u;
                MediEvil_game.func_80049D68(c, m);
                c.V0 = ps.ReadU32(c.SP + 24u);
                c.V0 = c.V0 & 1u;
                if (c.V0 != 0) {
                    c.V0 = ps.ReadU32(c.S0 + 164u);
                    c.V1 = ps.ReadU32(c.V0 + 128u);
                    c.V0 = ps.ReadU32(c.V1 + 0u);
                    // When bit 0 of the output is set, OR-ing 1025 sets bits 0 and 10 in word +0
                    // of the object's +128 record and leaves the other bits as they were.
                    c.V0 = c.V0 | 1025u;
                    ps.WriteU32(c.V1 + 0u, c.V0);
                }
            }
            c.RA = ps.ReadU32(c.SP + 36u);
            c.S0 = ps.ReadU32(c.SP + 32u);
            c.SP = c.SP + 40u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001055C(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            c.V0 = 2148466688u;
            c.V0 = ps.ReadU32(c.V0 - 9432u);
            c.SP = c.SP - 24u;
            ps.WriteU32(c.SP + 16u, c.RA);
            // func_80048548(222, 0) runs only when the halfword at the pointer from
            // 2148466688-9432 equals 1. func_80047210 is called in both cases, and on the skipped
            // path A0 is 222.
            c.V1 = ps.ReadU16(c.V0 + 0u);
            c.V0 = 1u;
            if (c.V1 != c.V0) {
                c.A0 = 222u;
            } else {
                c.A0 = 222u;
                c.A1 = 0u;
                c.RA = 2147550596u;
                MediEvil_game.func_80048548(c, m);
            }
            c.RA = 2147550604u;
            MediEvil_game.func_80047210(c, m);
            c.RA = ps.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001059C_ia(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            c.SP = c.SP - 96u;
            ps.WriteU32(c.SP + 76u, c.S3);
            c.S3 = 528482304u;
            c.V0 = ps.ReadU32(c.S3 + 164u);
            c.V1 = 2148466688u;
            ps.WriteU32(c.SP + 84u, c.S5);
            c.S5 = ps.ReadU32(c.V1 - 5768u);
            ps.WriteU32(c.SP + 88u, c.RA);
            ps.WriteU32(c.SP + 80u, c.S4);
            ps.WriteU32(c.SP + 72u, c.S2);
            ps.WriteU32(c.SP + 68u, c.S1);
            ps.WriteU32(c.SP + 64u, c.S0);
            // S2 is the record at object+144 that receives the motion values computed below.
            c.S2 = ps.ReadU32(c.V0 + 144u);
            c.RA = 2147550680u;
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = 1u;
            c.A1 = c.A0;
            c.RA = 2147550692u;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 2148466688u;
            c.V0 = ps.ReadU32(c.V0 - 9412u);
            // S0 is the target record found through the pointer at 2148466688-9412 (offset +1328).
            // Its position words +36/+40/+44 are copied into a vector at SP+24..+32.
            c.S0 = ps.ReadU32(c.V0 + 1328u);
            c.V0 = ps.ReadU32(c.S0 + 36u);
            ps.WriteU32(c.SP + 24u, c.V0);
            c.V0 = ps.ReadU32(c.S0 + 40u);
            c.A0 = c.SP + 40u;
            ps.WriteU32(c.SP + 28u, c.V0);
            c.V1 = ps.ReadU32(c.S0 + 44u);
            c.V0 = 8u;
            // Builds a parameter block at SP+40 for func_8003B578: halfword 8, object position
            // pointer at +44, target record at +48, halfwords 0 and 50 at +52/+54, and the vector
            // pointer at +60. The halfword at +58 is read back into S1 after the call.
            ps.WriteU16(c.SP + 40u, (ushort)c.V0);
            c.V0 = ps.ReadU32(c.S3 + 164u);
            c.S4 = c.SP + 24u;
            ps.WriteU32(c.SP + 48u, c.S0);
            ps.WriteU16(c.SP + 52u, (ushort)0u);
            ps.WriteU32(c.SP + 60u, c.S4);
            c.V0 = c.V0 + 36u;
            ps.WriteU32(c.SP + 44u, c.V0);
            c.V0 = 50u;
            ps.WriteU16(c.SP + 54u, (ushort)c.V0);
            ps.WriteU32(c.SP + 32u, c.V1);
            c.RA = 2147550792u;
            MediEvil_game.func_8003B578(c, m);
            c.A0 = ps.ReadU32(c.S3 + 164u);
            c.V0 = ps.ReadU32(c.SP + 24u);
            c.V1 = ps.ReadU32(c.A0 + 36u);
            // The vector becomes target minus object position on each of the three axes.
            c.V0 = c.V0 - c.V1;
            ps.WriteU32(c.SP + 24u, c.V0);
            c.V0 = ps.ReadU32(c.SP + 28u);
            c.V1 = ps.ReadU32(c.A0 + 40u);
            c.V0 = c.V0 - c.V1;
            ps.WriteU32(c.SP + 28u, c.V0);
            c.V0 = ps.ReadU32(c.SP + 32u);
            c.V1 = ps.ReadU32(c.A0 + 44u);
            c.V0 = c.V0 - c.V1;
            ps.WriteU32(c.SP + 32u, c.V0);
            c.S0 = ps.ReadU32(c.S0 + 40u);
            c.V0 = ps.ReadU32(c.A0 + 40u);
            c.S1 = ps.ReadU16(c.SP + 58u);
            // The vertical difference is scaled by 256 and then divided by S1 with signed
            // truncation. The division runs only when S1 is nonzero; otherwise LO keeps its
            // previous value.
            c.S0 = c.S0 - c.V0;
            c.S0 = c.S0 << 8;
            if (c.S1 != 0) {
                if (c.S0 == 2147483648u && c.S1 == uint.MaxValue) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)c.S0 / (int)c.S1);
                    c.HI = (uint)((int)c.S0 % (int)c.S1);
                }
            }
            c.S0 = c.LO;
            c.A0 = c.S4;
            c.A1 = c.A0;
            // S1 times 900 is built as ((S1*7)*32 + S1)*4 and subtracted from the quotient. For
            // example, a difference of 10 and S1=20 gives 2560/20 = 128, and 128 - 18000 = -17872
            // is stored at S2+4.
            c.V0 = c.S1 << 3;
            c.V0 = c.V0 - c.S1;
            c.V0 = c.V0 << 5;
            c.V0 = c.V0 + c.S1;
            c.V0 = c.V0 << 2;
            c.S0 = c.S0 - c.V0;
            c.RA = 2147550920u;
            // func_800A4B9C gets the vector address as both A0 and A1, so whatever it computes
            // overwrites the vector in place before it is read back.
            MediEvil_game.func_800A4B9C(c, m);
            c.V1 = ps.ReadU32(c.SP + 24u);
            c.A1 = ps.ReadU32(c.S3 + 164u);
            // x*25*2 >> 4 scales the first component by 50/16, using an arithmetic shift that
            // rounds toward negative infinity. For example, 64 gives 3200>>4 = 200. The third
            // component at S2+8 gets the same scaling.
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 1;
            c.V0 = (uint)((int)c.V0 >> 4);
            ps.WriteU32(c.S2 + 0u, c.V0);
            c.V1 = ps.ReadU32(c.SP + 32u);
            ps.WriteU32(c.S2 + 4u, c.S0);
            ps.WriteU32(c.S2 + 32u, c.S1);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 1;
            c.V0 = (uint)((int)c.V0 >> 4);
            ps.WriteU32(c.S2 + 8u, c.V0);
            c.V0 = ps.ReadU32(c.A1 + 36u);
            c.V0 = c.V0 << 8;
            // S2+16/+20/+24 receive the object position shifted left 8, S2+32 receives the divisor
            // S1 and S2+36 is cleared.
            ps.WriteU32(c.S2 + 16u, c.V0);
            c.V0 = ps.ReadU32(c.A1 + 40u);
            c.A2 = 0u;
            c.V0 = c.V0 << 8;
            ps.WriteU32(c.S2 + 20u, c.V0);
            c.V0 = ps.ReadU32(c.A1 + 44u);
            c.A3 = c.A2;
            ps.WriteU32(c.S2 + 36u, 0u);
            c.V0 = c.V0 << 8;
            ps.WriteU32(c.S2 + 24u, c.V0);
            ps.WriteU32(c.SP + 16u, 0u);
            // func_80053CC0 is called twice with identical arguments: the shared handle, the
            // object position, A2=A3=0 and a zero fifth argument. The object pointer is reloaded
            // between the calls because A1 is not kept across the first one.
            c.A0 = ps.ReadU32(c.S5 + 0u);
            c.A1 = c.A1 + 36u;
            c.RA = 2147551064u;
            MediEvil_game.func_80053CC0(c, m);
            c.A2 = 0u;
            c.A1 = ps.ReadU32(c.S3 + 164u);
            c.A3 = c.A2;
            ps.WriteU32(c.SP + 16u, 0u);
            c.A0 = ps.ReadU32(c.S5 + 0u);
            c.A1 = c.A1 + 36u;
            c.RA = 2147551092u;
            MediEvil_game.func_80053CC0(c, m);
            c.RA = ps.ReadU32(c.SP + 88u);
            c.S5 = ps.ReadU32(c.SP + 84u);
            c.S4 = ps.ReadU32(c.SP + 80u);
            c.S3 = ps.ReadU32(c.SP + 76u);
            c.S2 = ps.ReadU32(c.SP + 72u);
            c.S1 = ps.ReadU32(c.SP + 68u);
            c.S0 = ps.ReadU32(c.SP + 64u);
            c.SP = c.SP + 96u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010798(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = ps.ReadU32(c.V0 + 164u);
            c.A0 = ps.ReadU32(c.V0 + 144u);
            // Releases the link stored at +36 of the object's +144 record by func_800107D8_ia. Bit
            // 4 (value 16) is set in word +4 of the linked record and the link is cleared. If
            // there is no link, nothing happens.
            c.V1 = ps.ReadU32(c.A0 + 36u);
            if (c.V1 == 0) return;
            c.V0 = ps.ReadU32(c.V1 + 4u);
            c.V0 = c.V0 | 16u;
            ps.WriteU32(c.V1 + 4u, c.V0);
            ps.WriteU32(c.A0 + 36u, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800107D8_ia(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            c.SP = c.SP - 64u;
            ps.WriteU32(c.SP + 44u, c.S1);
            c.S1 = 528482304u;
            c.A0 = 2148466688u;
            c.V0 = ps.ReadU32(c.S1 + 164u);
            c.V1 = 2u;
            ps.WriteU32(c.SP + 56u, c.RA);
            ps.WriteU32(c.SP + 52u, c.S3);
            ps.WriteU32(c.SP + 48u, c.S2);
            ps.WriteU32(c.SP + 40u, c.S0);
            c.S2 = ps.ReadU32(c.V0 + 144u);
            c.V0 = (uint)(sbyte)ps.ReadU8(c.V0 + 92u);
            c.S3 = ps.ReadU32(c.A0 - 5768u);
            // Everything runs only when the sign-extended state byte is 2. Other states just
            // restore the registers.
            if (c.V0 == c.V1) {
                c.A0 = 0u;
                c.RA = 2147551260u;
                MediEvil_game.func_800482FC(c, m);
                c.A0 = 2147549184u;
                c.V1 = ps.ReadU32(c.S1 + 164u);
                c.A0 = c.A0 + 18988u;
                c.V0 = ps.ReadU32(c.V1 + 80u);
                c.S0 = 0u;
                // OR-ing 48 sets bits 4 and 5 of object word +80 before func_80026408 is called
                // with the address 2147549184+18988.
                c.V0 = c.V0 | 48u;
                ps.WriteU32(c.V1 + 80u, c.V0);
                c.RA = 2147551292u;
                MediEvil_game.func_80026408(c, m);
                c.A2 = 2148466688u;
                c.V1 = ps.ReadU32(c.S1 + 164u);
                c.A0 = c.A2 + 14788u;
                // The returned record is linked from +36 of the +144 record, which func_80010798
                // later clears, and its +12 field is pointed at object+16.
                ps.WriteU32(c.S2 + 36u, c.V0);
                c.A1 = c.V1 + 16u;
                ps.WriteU32(c.V0 + 12u, c.A1);
                c.V0 = 4096u;
                ps.WriteU32(c.S2 + 40u, 0u);
                // Writes 4096 to words +16 and +24 and to halfword +32 of the object, and zero to
                // words +20 and +28. It also clears three halfwords starting at 2148466688+14788.
                ps.WriteU32(c.V1 + 16u, c.V0);
                ps.WriteU32(c.V1 + 20u, 0u);
                ps.WriteU32(c.V1 + 24u, c.V0);
                ps.WriteU32(c.V1 + 28u, 0u);
                ps.WriteU16(c.V1 + 32u, (ushort)c.V0);
                ps.WriteU16(c.A2 + 14788u, (ushort)0u);
                ps.WriteU16(c.A0 + 8u, (ushort)0u);
                ps.WriteU16(c.A0 + 16u, (ushort)0u);
                c.RA = 2147551360u;
                MediEvil_game.func_800A4F4C(c, m);
                // S0 starts at 0 and is incremented before the check S0 < 4, so the body runs
                // exactly four times. Interrupts.Poll is called at the start of every pass.
                do {
                    Interrupts.Poll(c, m);
                    c.S0 = c.S0 + 1u;
                    c.RA = 2147551368u;
                    MediEvil_game.func_800A43B8(c, m);
                    c.A0 = ps.ReadU32(c.S1 + 164u);
                    c.V1 = ps.ReadU32(c.A0 + 36u);
                    // Each random value is masked to 0..127 and then has 64 subtracted, giving
                    // offsets from -64 to 63. These are added to the object's x (+36) and z (+44),
                    // while y (+40) is copied unchanged. For example, a random value of 200 gives
                    // 200&127 = 72, so x+8.
                    c.V0 = c.V0 & 127u;
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.V1 - 64u;
                    ps.WriteU32(c.SP + 24u, c.V1);
                    c.V0 = ps.ReadU32(c.A0 + 40u);
                    ps.WriteU32(c.SP + 28u, c.V0);
                    c.RA = 2147551408u;
                    MediEvil_game.func_800A43B8(c, m);
                    c.A1 = c.SP + 24u;
                    c.V1 = ps.ReadU32(c.S1 + 164u);
                    c.A2 = 0u;
                    c.V1 = ps.ReadU32(c.V1 + 44u);
                    c.V0 = c.V0 & 127u;
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.V1 - 64u;
                    ps.WriteU32(c.SP + 32u, c.V1);
                    ps.WriteU32(c.SP + 16u, 0u);
                    // Each point is passed to func_80053CC0 with the shared handle, A2=A3=0 and a
                    // zero fifth argument.
                    c.A0 = ps.ReadU32(c.S3 + 0u);
                    c.A3 = c.A2;
                    c.RA = 2147551456u;
                    MediEvil_game.func_80053CC0(c, m);
                    c.V0 = (c.S0 < 4u) ? 1u : 0u;
                    c.A0 = 140u;
                } while (c.V0 != 0);
                c.A0 = 140u;
                c.A1 = 0u;
                c.V0 = 528482304u;
                c.A2 = ps.ReadU32(c.V0 + 164u);
                c.A3 = c.A1;
                ps.WriteU32(c.SP + 16u, 0u);
                c.A2 = c.A2 + 36u;
                c.RA = 2147551496u;
                // After the loop, func_80066E28 is called once with 140, 0, the object position
                // and two zero arguments.
                MediEvil_game.func_80066E28(c, m);
            }
            c.RA = ps.ReadU32(c.SP + 56u);
            c.S3 = ps.ReadU32(c.SP + 52u);
            c.S2 = ps.ReadU32(c.SP + 48u);
            c.S1 = ps.ReadU32(c.SP + 44u);
            c.S0 = ps.ReadU32(c.SP + 40u);
            c.SP = c.SP + 64u;
        }
    }
}
