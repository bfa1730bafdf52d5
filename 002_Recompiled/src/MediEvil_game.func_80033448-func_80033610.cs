/*
 * Handlers for single commands of a byte-coded script whose state block is found through the word
 * at GP+1192; each reads operands from the current command, pointed to by the word at state+44,
 * changes the state block, then runs the same stepping tail. A command has a signed byte at +0, a
 * signed length in words at +1, a signed slot index at +2 and a value byte at +3, and some also
 * have a routine address at +4 and an argument word at +8. In the tail, S1 picks the next step:
 * zero stays on the current command, a value equal to S3 advances to the next command and bumps
 * the 16-bit counter at state+42, and any other value passes counter plus S1 to func_80033EA8.
 * After that, a positive S2 hands control to func_80032F3C; otherwise func_800A39D4 is called and
 * the 56-byte stack frame is unwound. Per-slot bytes at state+80, +84 and +92 hold counts, command
 * indices and plain values that the loop-style handlers set and consume.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Stores the command's unsigned value byte into the state byte at 92 plus the signed slot,
        /// then runs the shared tail. For example, slot 2 and value 7 set the byte at state+94 to
        /// 7, and a negative slot writes below offset 92.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80033448(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.GP + 1192);
            c.V1 = mem.ReadU32(c.V0 + 44);
            // The slot byte is sign-extended, so 0xFF is read as -1.
            c.A0 = (uint)(sbyte)mem.ReadU8(c.V1 + 2);
            c.V1 = mem.ReadU8(c.V1 + 3);
            c.V0 = c.V0 + c.A0;
            mem.WriteU8(92 + c.V0, (byte)c.V1);
            // Start of the stepping tail. When S1 is zero it is replaced by 1, and the command
            // pointer is left where it is.
            if (c.S1 != 0) goto L0;
            c.S1 = 1;
            goto L1;
        L0:
            if (c.S1 != c.S3) goto L2;
            c.A0 = mem.ReadU32(c.GP + 1192);
            c.V0 = mem.ReadU16(c.A0 + 42);
            c.V1 = mem.ReadU32(c.A0 + 44);
            // The counter is stored as 16 bits, so 0xFFFF wraps to 0.
            c.V0 = c.V0 + 1;
            mem.WriteU16(c.A0 + 42, (ushort)c.V0);
            // The length byte at +1 is a signed count of 32-bit words. A length of 3 moves the
            // pointer 12 bytes; a negative length moves it back.
            c.V0 = (uint)(sbyte)mem.ReadU8(c.V1 + 1);
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.A0 + 44, c.V1);
            goto L1;
        L2:
            c.V0 = mem.ReadU32(c.GP + 1192);
            // Any other S1 is a relative step: the sign-extended counter plus S1 goes to
            // func_80033EA8 in A0. Counter 5 with S1 of 3 gives 8, and a counter of 0x8000 is read
            // as -32768.
            c.A0 = (uint)(short)mem.ReadU16(c.V0 + 42);
            c.A0 = c.A0 + c.S1;
            c.RA = 0x80033E3C;
            func_80033EA8(c, m);
            // After the call S1 is left at 1, as in the zero case; on the advance path it keeps
            // the value of S3.
            c.S1 = 1;
        L1:
            if ((int)c.S2 > 0) {
                func_80032F3C(c, m);
                return;
            }
            c.V1 = mem.ReadU32(c.GP + 1192);
            c.V0 = mem.ReadU32(c.V1 + 44);
            // This reads the first byte of whichever command is current now, after any advance or
            // call above.
            c.V0 = (uint)(sbyte)mem.ReadU8(c.V0);
            {
                if (c.V0 != 0) goto L6;
            }
            c.V0 = mem.ReadU16(c.V1 + 36);
            // A zero first byte sets bit value 8 in the 16-bit flags word at state+36. A nonzero
            // byte leaves the flags unchanged.
            c.V0 = c.V0 | 8;
            mem.WriteU16(c.V1 + 36, (ushort)c.V0);
        L6:
            c.V0 = mem.ReadU32(c.GP + 1192);
            // The first argument is the word at GP+1172; the second is the signed halfword at
            // state+26.
            c.A0 = mem.ReadU32(c.GP + 1172);
            c.A1 = (uint)(short)mem.ReadU16(c.V0 + 26);
            c.RA = 0x80033E8C;
            func_800A39D4(c, m);
            // Reloads RA and S0–S3 from SP+32..48 and pops 56 bytes, so the handler must be
            // entered with that frame already pushed. The S1 chosen above is not kept past this
            // point.
            c.RA = mem.ReadU32(c.SP + 48);
            c.S3 = mem.ReadU32(c.SP + 44);
            c.S2 = mem.ReadU32(c.SP + 40);
            c.S1 = mem.ReadU32(c.SP + 36);
            c.S0 = mem.ReadU32(c.SP + 32);
            c.SP = c.SP + 56;
        }
        
        /// <summary>
        /// Calls the guest routine whose address is the word at command+4 through Dispatcher,
        /// leaves A0 as it was on entry and does not use the returned value, then runs the shared
        /// tail.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003346C(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.GP + 1192);
            c.V0 = mem.ReadU32(c.V0 + 44);
            c.V0 = mem.ReadU32(c.V0 + 4);
            c.RA = 0x8003348C;
            // The target is resolved at run time from guest memory, unlike the direct calls
            // elsewhere in these handlers.
            Dispatcher.Call(c, m, c.V0);
            if (c.S1 != 0) goto L0;
            c.S1 = 1;
            goto L1;
        L0:
            if (c.S1 != c.S3) goto L2;
            c.A0 = mem.ReadU32(c.GP + 1192);
            c.V0 = mem.ReadU16(c.A0 + 42);
            c.V1 = mem.ReadU32(c.A0 + 44);
            c.V0 = c.V0 + 1;
            mem.WriteU16(c.A0 + 42, (ushort)c.V0);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.V1 + 1);
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.A0 + 44, c.V1);
            goto L1;
        L2:
            c.V0 = mem.ReadU32(c.GP + 1192);
            c.A0 = (uint)(short)mem.ReadU16(c.V0 + 42);
            c.A0 = c.A0 + c.S1;
            c.RA = 0x80033E3C;
            func_80033EA8(c, m);
            c.S1 = 1;
        L1:
            if ((int)c.S2 > 0) {
                func_80032F3C(c, m);
                return;
            }
            c.V1 = mem.ReadU32(c.GP + 1192);
            c.V0 = mem.ReadU32(c.V1 + 44);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.V0);
            {
                if (c.V0 != 0) goto L6;
            }
            c.V0 = mem.ReadU16(c.V1 + 36);
            c.V0 = c.V0 | 8;
            mem.WriteU16(c.V1 + 36, (ushort)c.V0);
        L6:
            c.V0 = mem.ReadU32(c.GP + 1192);
            c.A0 = mem.ReadU32(c.GP + 1172);
            c.A1 = (uint)(short)mem.ReadU16(c.V0 + 26);
            c.RA = 0x80033E8C;
            func_800A39D4(c, m);
            c.RA = mem.ReadU32(c.SP + 48);
            c.S3 = mem.ReadU32(c.SP + 44);
            c.S2 = mem.ReadU32(c.SP + 40);
            c.S1 = mem.ReadU32(c.SP + 36);
            c.S0 = mem.ReadU32(c.SP + 32);
            c.SP = c.SP + 56;
        }
        
        /// <summary>
        /// Same indirect call as func_8003346C, except that the word at command+8 is loaded into A0
        /// first, giving the routine one argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80033494(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.GP + 1192);
            c.V0 = mem.ReadU32(c.V0 + 44);
            // A0 must be loaded before V0 is overwritten with the target address, because both
            // loads use the command pointer held in V0.
            c.A0 = mem.ReadU32(c.V0 + 8);
            c.V0 = mem.ReadU32(c.V0 + 4);
            c.RA = 0x800334B8;
            Dispatcher.Call(c, m, c.V0);
            if (c.S1 != 0) goto L0;
            c.S1 = 1;
            goto L1;
        L0:
            if (c.S1 != c.S3) goto L2;
            c.A0 = mem.ReadU32(c.GP + 1192);
            c.V0 = mem.ReadU16(c.A0 + 42);
            c.V1 = mem.ReadU32(c.A0 + 44);
            c.V0 = c.V0 + 1;
            mem.WriteU16(c.A0 + 42, (ushort)c.V0);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.V1 + 1);
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.A0 + 44, c.V1);
            goto L1;
        L2:
            c.V0 = mem.ReadU32(c.GP + 1192);
            c.A0 = (uint)(short)mem.ReadU16(c.V0 + 42);
            c.A0 = c.A0 + c.S1;
            c.RA = 0x80033E3C;
            func_80033EA8(c, m);
            c.S1 = 1;
        L1:
            if ((int)c.S2 > 0) {
                func_80032F3C(c, m);
                return;
            }
            c.V1 = mem.ReadU32(c.GP + 1192);
            c.V0 = mem.ReadU32(c.V1 + 44);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.V0);
            {
                if (c.V0 != 0) goto L6;
            }
            c.V0 = mem.ReadU16(c.V1 + 36);
            c.V0 = c.V0 | 8;
            mem.WriteU16(c.V1 + 36, (ushort)c.V0);
        L6:
            c.V0 = mem.ReadU32(c.GP + 1192);
            c.A0 = mem.ReadU32(c.GP + 1172);
            c.A1 = (uint)(short)mem.ReadU16(c.V0 + 26);
            c.RA = 0x80033E8C;
            func_800A39D4(c, m);
            c.RA = mem.ReadU32(c.SP + 48);
            c.S3 = mem.ReadU32(c.SP + 44);
            c.S2 = mem.ReadU32(c.SP + 40);
            c.S1 = mem.ReadU32(c.SP + 36);
            c.S0 = mem.ReadU32(c.SP + 32);
            c.SP = c.SP + 56;
        }
        
        /// <summary>
        /// Calls the routine at command+4 with the word at command+8 in A0, then turns its result
        /// into bit value 16 of the flags at state+36: the bit is set when V0 is nonzero and
        /// cleared when V0 is zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800334C0(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.GP + 1192);
            c.V0 = mem.ReadU32(c.V0 + 44);
            c.A0 = mem.ReadU32(c.V0 + 8);
            c.V0 = mem.ReadU32(c.V0 + 4);
            c.RA = 0x800334E4;
            Dispatcher.Call(c, m, c.V0);
            // The test reads V0 straight after the call, before V0 is reused as scratch.
            if (c.V0 == 0) goto L0;
            c.V1 = mem.ReadU32(c.GP + 1192);
            c.V0 = mem.ReadU16(c.V1 + 36);
            c.V0 = c.V0 | 16;
            mem.WriteU16(c.V1 + 36, (ushort)c.V0);
            goto L1;
        L0:
            c.V1 = mem.ReadU32(c.GP + 1192);
            c.V0 = mem.ReadU16(c.V1 + 36);
            // 65519 is 0xFFEF, which keeps every bit except value 16, so only that bit is cleared.
            c.V0 = c.V0 & 65519;
            mem.WriteU16(c.V1 + 36, (ushort)c.V0);
        L1:
            if (c.S1 != 0) goto L2;
            c.S1 = 1;
            goto L3;
        L2:
            if (c.S1 != c.S3) goto L4;
            c.A0 = mem.ReadU32(c.GP + 1192);
            c.V0 = mem.ReadU16(c.A0 + 42);
            c.V1 = mem.ReadU32(c.A0 + 44);
            c.V0 = c.V0 + 1;
            mem.WriteU16(c.A0 + 42, (ushort)c.V0);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.V1 + 1);
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.A0 + 44, c.V1);
            goto L3;
        L4:
            c.V0 = mem.ReadU32(c.GP + 1192);
            c.A0 = (uint)(short)mem.ReadU16(c.V0 + 42);
            c.A0 = c.A0 + c.S1;
            c.RA = 0x80033E3C;
            func_80033EA8(c, m);
            c.S1 = 1;
        L3:
            if ((int)c.S2 > 0) {
                func_80032F3C(c, m);
                return;
            }
            c.V1 = mem.ReadU32(c.GP + 1192);
            c.V0 = mem.ReadU32(c.V1 + 44);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.V0);
            {
                if (c.V0 != 0) goto L8;
            }
            c.V0 = mem.ReadU16(c.V1 + 36);
            c.V0 = c.V0 | 8;
            mem.WriteU16(c.V1 + 36, (ushort)c.V0);
        L8:
            c.V0 = mem.ReadU32(c.GP + 1192);
            c.A0 = mem.ReadU32(c.GP + 1172);
            c.A1 = (uint)(short)mem.ReadU16(c.V0 + 26);
            c.RA = 0x80033E8C;
            func_800A39D4(c, m);
            c.RA = mem.ReadU32(c.SP + 48);
            c.S3 = mem.ReadU32(c.SP + 44);
            c.S2 = mem.ReadU32(c.SP + 40);
            c.S1 = mem.ReadU32(c.SP + 36);
            c.S0 = mem.ReadU32(c.SP + 32);
            c.SP = c.SP + 56;
        }
        
        /// <summary>
        /// Sets bits in the flags word at state+36 by ORing in S3 shifted left by the command's
        /// signed slot. With S3 of 1 and slot 3, this ORs in 8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80033504(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.A0 = mem.ReadU32(c.GP + 1192);
            c.V0 = mem.ReadU32(c.A0 + 44);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 2);
            c.V1 = mem.ReadU16(c.A0 + 36);
            // The shift count is the low byte of the slot, which C# masks to 0–31, so slot -1
            // shifts by 31. Any bit above 15 is lost when the halfword is stored.
            c.V0 = c.S3 << (byte)c.V0;
            c.V1 = c.V1 | c.V0;
            mem.WriteU16(c.A0 + 36, (ushort)c.V1);
            if (c.S1 != 0) goto L0;
            c.S1 = 1;
            goto L1;
        L0:
            if (c.S1 != c.S3) goto L2;
            c.A0 = mem.ReadU32(c.GP + 1192);
            c.V0 = mem.ReadU16(c.A0 + 42);
            c.V1 = mem.ReadU32(c.A0 + 44);
            c.V0 = c.V0 + 1;
            mem.WriteU16(c.A0 + 42, (ushort)c.V0);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.V1 + 1);
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.A0 + 44, c.V1);
            goto L1;
        L2:
            c.V0 = mem.ReadU32(c.GP + 1192);
            c.A0 = (uint)(short)mem.ReadU16(c.V0 + 42);
            c.A0 = c.A0 + c.S1;
            c.RA = 0x80033E3C;
            func_80033EA8(c, m);
            c.S1 = 1;
        L1:
            if ((int)c.S2 > 0) {
                func_80032F3C(c, m);
                return;
            }
            c.V1 = mem.ReadU32(c.GP + 1192);
            c.V0 = mem.ReadU32(c.V1 + 44);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.V0);
            {
                if (c.V0 != 0) goto L6;
            }
            c.V0 = mem.ReadU16(c.V1 + 36);
            c.V0 = c.V0 | 8;
            mem.WriteU16(c.V1 + 36, (ushort)c.V0);
        L6:
            c.V0 = mem.ReadU32(c.GP + 1192);
            c.A0 = mem.ReadU32(c.GP + 1172);
            c.A1 = (uint)(short)mem.ReadU16(c.V0 + 26);
            c.RA = 0x80033E8C;
            func_800A39D4(c, m);
            c.RA = mem.ReadU32(c.SP + 48);
            c.S3 = mem.ReadU32(c.SP + 44);
            c.S2 = mem.ReadU32(c.SP + 40);
            c.S1 = mem.ReadU32(c.SP + 36);
            c.S0 = mem.ReadU32(c.SP + 32);
            c.SP = c.SP + 56;
        }
        
        /// <summary>
        /// Mirror of func_80033504: it clears the S3 &lt;&lt; slot bits in the flags at state+36
        /// instead of setting them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003352C(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.A0 = mem.ReadU32(c.GP + 1192);
            c.V0 = mem.ReadU32(c.A0 + 44);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 2);
            c.V1 = mem.ReadU16(c.A0 + 36);
            c.V0 = c.S3 << (byte)c.V0;
            // This is the complement of the shifted mask, so every other flag bit survives the
            // AND.
            c.V0 = ~(0 | c.V0);
            c.V1 = c.V1 & c.V0;
            mem.WriteU16(c.A0 + 36, (ushort)c.V1);
            if (c.S1 != 0) goto L0;
            c.S1 = 1;
            goto L1;
        L0:
            if (c.S1 != c.S3) goto L2;
            c.A0 = mem.ReadU32(c.GP + 1192);
            c.V0 = mem.ReadU16(c.A0 + 42);
            c.V1 = mem.ReadU32(c.A0 + 44);
            c.V0 = c.V0 + 1;
            mem.WriteU16(c.A0 + 42, (ushort)c.V0);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.V1 + 1);
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.A0 + 44, c.V1);
            goto L1;
        L2:
            c.V0 = mem.ReadU32(c.GP + 1192);
            c.A0 = (uint)(short)mem.ReadU16(c.V0 + 42);
            c.A0 = c.A0 + c.S1;
            c.RA = 0x80033E3C;
            func_80033EA8(c, m);
            c.S1 = 1;
        L1:
            if ((int)c.S2 > 0) {
                func_80032F3C(c, m);
                return;
            }
            c.V1 = mem.ReadU32(c.GP + 1192);
            c.V0 = mem.ReadU32(c.V1 + 44);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.V0);
            {
                if (c.V0 != 0) goto L6;
            }
            c.V0 = mem.ReadU16(c.V1 + 36);
            c.V0 = c.V0 | 8;
            mem.WriteU16(c.V1 + 36, (ushort)c.V0);
        L6:
            c.V0 = mem.ReadU32(c.GP + 1192);
            c.A0 = mem.ReadU32(c.GP + 1172);
            c.A1 = (uint)(short)mem.ReadU16(c.V0 + 26);
            c.RA = 0x80033E8C;
            func_800A39D4(c, m);
            c.RA = mem.ReadU32(c.SP + 48);
            c.S3 = mem.ReadU32(c.SP + 44);
            c.S2 = mem.ReadU32(c.SP + 40);
            c.S1 = mem.ReadU32(c.SP + 36);
            c.S0 = mem.ReadU32(c.SP + 32);
            c.SP = c.SP + 56;
        }
        
        /// <summary>
        /// Rewinds the script: the command pointer is reset to the start pointer at state+48, the
        /// counter to 0 and S1 to 0. The tail therefore stays on the first command instead of
        /// stepping past it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80033558(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.GP + 1192);
            c.V1 = mem.ReadU32(c.V0 + 48);
            c.S1 = 0;
            mem.WriteU16(c.V0 + 42, 0);
            mem.WriteU32(c.V0 + 44, c.V1);
            // S1 was just zeroed, so this branch always takes the zero path and sets S1 to 1.
            if (c.S1 != 0) goto L0;
            c.S1 = 1;
            goto L1;
        L0:
            if (c.S1 != c.S3) goto L2;
            c.A0 = mem.ReadU32(c.GP + 1192);
            c.V0 = mem.ReadU16(c.A0 + 42);
            c.V1 = mem.ReadU32(c.A0 + 44);
            c.V0 = c.V0 + 1;
            mem.WriteU16(c.A0 + 42, (ushort)c.V0);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.V1 + 1);
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.A0 + 44, c.V1);
            goto L1;
        L2:
            c.V0 = mem.ReadU32(c.GP + 1192);
            c.A0 = (uint)(short)mem.ReadU16(c.V0 + 42);
            c.A0 = c.A0 + c.S1;
            c.RA = 0x80033E3C;
            func_80033EA8(c, m);
            c.S1 = 1;
        L1:
            if ((int)c.S2 > 0) {
                func_80032F3C(c, m);
                return;
            }
            c.V1 = mem.ReadU32(c.GP + 1192);
            c.V0 = mem.ReadU32(c.V1 + 44);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.V0);
            {
                if (c.V0 != 0) goto L6;
            }
            c.V0 = mem.ReadU16(c.V1 + 36);
            c.V0 = c.V0 | 8;
            mem.WriteU16(c.V1 + 36, (ushort)c.V0);
        L6:
            c.V0 = mem.ReadU32(c.GP + 1192);
            c.A0 = mem.ReadU32(c.GP + 1172);
            c.A1 = (uint)(short)mem.ReadU16(c.V0 + 26);
            c.RA = 0x80033E8C;
            func_800A39D4(c, m);
            c.RA = mem.ReadU32(c.SP + 48);
            c.S3 = mem.ReadU32(c.SP + 44);
            c.S2 = mem.ReadU32(c.SP + 40);
            c.S1 = mem.ReadU32(c.SP + 36);
            c.S0 = mem.ReadU32(c.SP + 32);
            c.SP = c.SP + 56;
        }
        
        /// <summary>
        /// Prepares a loop slot. The value byte goes to state+80+slot, and the counter plus one
        /// goes to state+84+slot. func_80033610 later counts the first down and passes the second
        /// to func_80033EA8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80033574(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.GP + 1192);
            c.V1 = mem.ReadU32(c.V0 + 44);
            c.A0 = (uint)(sbyte)mem.ReadU8(c.V1 + 2);
            c.V1 = mem.ReadU8(c.V1 + 3);
            c.V0 = c.V0 + c.A0;
            mem.WriteU8(80 + c.V0, (byte)c.V1);
            c.V1 = mem.ReadU32(c.GP + 1192);
            c.V0 = mem.ReadU32(c.V1 + 44);
            c.A0 = (uint)(sbyte)mem.ReadU8(c.V0 + 2);
            // Only the byte at state+42 is read, so the stored index is that byte plus one,
            // truncated to 8 bits. Counter 9 stores 10, and 255 stores 0.
            c.V0 = mem.ReadU8(c.V1 + 42);
            c.V1 = c.V1 + c.A0;
            c.V0 = c.V0 + 1;
            mem.WriteU8(84 + c.V1, (byte)c.V0);
            if (c.S1 != 0) goto L0;
            c.S1 = 1;
            goto L1;
        L0:
            if (c.S1 != c.S3) goto L2;
            c.A0 = mem.ReadU32(c.GP + 1192);
            c.V0 = mem.ReadU16(c.A0 + 42);
            c.V1 = mem.ReadU32(c.A0 + 44);
            c.V0 = c.V0 + 1;
            mem.WriteU16(c.A0 + 42, (ushort)c.V0);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.V1 + 1);
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.A0 + 44, c.V1);
            goto L1;
        L2:
            c.V0 = mem.ReadU32(c.GP + 1192);
            c.A0 = (uint)(short)mem.ReadU16(c.V0 + 42);
            c.A0 = c.A0 + c.S1;
            c.RA = 0x80033E3C;
            func_80033EA8(c, m);
            c.S1 = 1;
        L1:
            if ((int)c.S2 > 0) {
                func_80032F3C(c, m);
                return;
            }
            c.V1 = mem.ReadU32(c.GP + 1192);
            c.V0 = mem.ReadU32(c.V1 + 44);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.V0);
            {
                if (c.V0 != 0) goto L6;
            }
            c.V0 = mem.ReadU16(c.V1 + 36);
            c.V0 = c.V0 | 8;
            mem.WriteU16(c.V1 + 36, (ushort)c.V0);
        L6:
            c.V0 = mem.ReadU32(c.GP + 1192);
            c.A0 = mem.ReadU32(c.GP + 1172);
            c.A1 = (uint)(short)mem.ReadU16(c.V0 + 26);
            c.RA = 0x80033E8C;
            func_800A39D4(c, m);
            c.RA = mem.ReadU32(c.SP + 48);
            c.S3 = mem.ReadU32(c.SP + 44);
            c.S2 = mem.ReadU32(c.SP + 40);
            c.S1 = mem.ReadU32(c.SP + 36);
            c.S0 = mem.ReadU32(c.SP + 32);
            c.SP = c.SP + 56;
        }
        
        /// <summary>
        /// Like func_80033574, but the count is computed. The value returned by func_800A43B8 is
        /// reduced by a signed remainder against the signed byte at command+4, then added to the
        /// signed byte at command+3. A total of 0 is replaced by 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80033598(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.RA = 0x800335A0;
            func_800A43B8(c, m);
            c.A1 = mem.ReadU32(c.GP + 1192);
            c.A0 = mem.ReadU32(c.A1 + 44);
            c.V1 = (uint)(sbyte)mem.ReadU8(c.A0 + 4);
            {
                // When the divisor byte is zero, the division is skipped and the sum uses whatever
                // HI already held.
                if (c.V1 == 0) goto L0;
            }
            // Dividing int.MinValue by -1 does not fit in an int and would throw in C#, so this
            // case is set directly to LO 0x80000000 and HI 0.
            if ((c.V0 != 0x80000000) || (c.V1 != 0xffffffffu)) goto L1;
            c.LO = 0x80000000;
            c.HI = 0;
            goto L2;
        L1:
            c.LO = (uint)((int)c.V0 / (int)c.V1);
            // The C# remainder takes the sign of the dividend: 17 % 5 is 2, and -7 % 5 is -2.
            c.HI = (uint)((int)c.V0 % (int)c.V1);
        L2:
        L0:
            c.V1 = c.HI;
            c.V0 = (uint)(sbyte)mem.ReadU8(c.A0 + 3);
            // With a remainder of 2, a base of 3 stores 5, while a base of -2 gives 0, which
            // becomes 1.
            c.S0 = c.V0 + c.V1;
            {
                if (c.S0 == 0) goto L3;
            }
            goto L4;
        L3:
            c.S0 = 1;
        L4:
            c.V0 = (uint)(sbyte)mem.ReadU8(c.A0 + 2);
            c.V0 = c.A1 + c.V0;
            // Only the low byte of S0 is stored, so a sum of 256 passes the zero test but stores
            // 0.
            mem.WriteU8(80 + c.V0, (byte)c.S0);
            c.V1 = mem.ReadU32(c.GP + 1192);
            c.V0 = mem.ReadU32(c.V1 + 44);
            c.A0 = (uint)(sbyte)mem.ReadU8(c.V0 + 2);
            c.V0 = mem.ReadU8(c.V1 + 42);
            c.V1 = c.V1 + c.A0;
            c.V0 = c.V0 + 1;
            // Records the counter plus one for the slot, exactly as func_80033574 does.
            mem.WriteU8(84 + c.V1, (byte)c.V0);
            if (c.S1 != 0) goto L5;
            c.S1 = 1;
            goto L6;
        L5:
            if (c.S1 != c.S3) goto L7;
            c.A0 = mem.ReadU32(c.GP + 1192);
            c.V0 = mem.ReadU16(c.A0 + 42);
            c.V1 = mem.ReadU32(c.A0 + 44);
            c.V0 = c.V0 + 1;
            mem.WriteU16(c.A0 + 42, (ushort)c.V0);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.V1 + 1);
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.A0 + 44, c.V1);
            goto L6;
        L7:
            c.V0 = mem.ReadU32(c.GP + 1192);
            c.A0 = (uint)(short)mem.ReadU16(c.V0 + 42);
            c.A0 = c.A0 + c.S1;
            c.RA = 0x80033E3C;
            func_80033EA8(c, m);
            c.S1 = 1;
        L6:
            if ((int)c.S2 > 0) {
                func_80032F3C(c, m);
                return;
            }
            c.V1 = mem.ReadU32(c.GP + 1192);
            c.V0 = mem.ReadU32(c.V1 + 44);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.V0);
            {
                if (c.V0 != 0) goto L11;
            }
            c.V0 = mem.ReadU16(c.V1 + 36);
            c.V0 = c.V0 | 8;
            mem.WriteU16(c.V1 + 36, (ushort)c.V0);
        L11:
            c.V0 = mem.ReadU32(c.GP + 1192);
            c.A0 = mem.ReadU32(c.GP + 1172);
            c.A1 = (uint)(short)mem.ReadU16(c.V0 + 26);
            c.RA = 0x80033E8C;
            func_800A39D4(c, m);
            c.RA = mem.ReadU32(c.SP + 48);
            c.S3 = mem.ReadU32(c.SP + 44);
            c.S2 = mem.ReadU32(c.SP + 40);
            c.S1 = mem.ReadU32(c.SP + 36);
            c.S0 = mem.ReadU32(c.SP + 32);
            c.SP = c.SP + 56;
        }
        
        /// <summary>
        /// Closes a loop slot. It decrements the byte at state+80+slot and, while the result is
        /// nonzero, passes the index stored at state+84+slot to func_80033EA8. S1 is zeroed so the
        /// tail does not step again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80033610(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V1 = mem.ReadU32(c.GP + 1192);
            c.V0 = mem.ReadU32(c.V1 + 44);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 2);
            c.V1 = c.V1 + c.V0;
            c.V0 = mem.ReadU8(c.V1 + 80);
            c.V0 = c.V0 - 1;
            mem.WriteU8(c.V1 + 80, (byte)c.V0);
            // Only the low 8 bits are tested, so a slot that was already 0 wraps to 255 and is
            // treated as nonzero.
            c.V0 = c.V0 & 255;
            {
                if (c.V0 == 0) goto L0;
            }
            c.V0 = mem.ReadU32(c.GP + 1192);
            c.V1 = mem.ReadU32(c.V0 + 44);
            c.V1 = (uint)(sbyte)mem.ReadU8(c.V1 + 2);
            c.V0 = c.V0 + c.V1;
            c.A0 = mem.ReadU8(c.V0 + 84);
            // A zero S1 makes the tail set it to 1 without advancing. When the count reaches 0, S1
            // keeps its incoming value and the tail steps as in the other handlers.
            c.S1 = 0;
            c.RA = 0x80033970;
            func_80033EA8(c, m);
        L0:
            if (c.S1 != 0) goto L1;
            c.S1 = 1;
            goto L2;
        L1:
            if (c.S1 != c.S3) goto L3;
            c.A0 = mem.ReadU32(c.GP + 1192);
            c.V0 = mem.ReadU16(c.A0 + 42);
            c.V1 = mem.ReadU32(c.A0 + 44);
            c.V0 = c.V0 + 1;
            mem.WriteU16(c.A0 + 42, (ushort)c.V0);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.V1 + 1);
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.A0 + 44, c.V1);
            goto L2;
        L3:
            c.V0 = mem.ReadU32(c.GP + 1192);
            c.A0 = (uint)(short)mem.ReadU16(c.V0 + 42);
            c.A0 = c.A0 + c.S1;
            c.RA = 0x80033E3C;
            func_80033EA8(c, m);
            c.S1 = 1;
        L2:
            if ((int)c.S2 > 0) {
                func_80032F3C(c, m);
                return;
            }
            c.V1 = mem.ReadU32(c.GP + 1192);
            c.V0 = mem.ReadU32(c.V1 + 44);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.V0);
            {
                if (c.V0 != 0) goto L7;
            }
            c.V0 = mem.ReadU16(c.V1 + 36);
            c.V0 = c.V0 | 8;
            mem.WriteU16(c.V1 + 36, (ushort)c.V0);
        L7:
            c.V0 = mem.ReadU32(c.GP + 1192);
            c.A0 = mem.ReadU32(c.GP + 1172);
            c.A1 = (uint)(short)mem.ReadU16(c.V0 + 26);
            c.RA = 0x80033E8C;
            func_800A39D4(c, m);
            c.RA = mem.ReadU32(c.SP + 48);
            c.S3 = mem.ReadU32(c.SP + 44);
            c.S2 = mem.ReadU32(c.SP + 40);
            c.S1 = mem.ReadU32(c.SP + 36);
            c.S0 = mem.ReadU32(c.SP + 32);
            c.SP = c.SP + 56;
        }
    }
}
