/*
 * Runs a state machine kept in a block at offset 0x30 of the structure whose address sits at
 * offset 0xC of P, where P is the word at 528482304+0xA4. It also walks a circular linked list
 * whose header is at 0x800F1904. func_80094B54 reads a mode halfword from that block and, in mode
 * 3, dispatches on a sub-state byte through a five-entry address table. func_80094C34 to
 * func_80094E64 repeat those sub-state bodies as separate entries that expect the caller's stack
 * frame and S0 to be set up already. func_80094E74 empties the list header, func_80094E88 hands
 * each node to func_800955A0 and then empties the list, and func_80094EF0 runs per-node callbacks;
 * both walkers keep the current node at GP+0x7B8.
 */
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Context;
using static ZalriVel.Runtime.Interrupts;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {

        /// <summary>
        /// Sets S0 to the state block and branches on the mode halfword at S0+0. Mode 0 and values
        /// above 3 return at once, modes 1 and 2 may take the flag-and-call path, and mode 3 runs
        /// the sub-state machine.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        // VRAM 0x80094B54
        public static void func_80094B54(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // A0 becomes P, the pointer stored at 528482304+0xA4; later steps read P+0x4C and
            // compare other pointers against it.
            c.A0 = (uint)((int)528482304);
            c.A0 = (uint)a.ReadU32(c.A0 + 0xA4);
            // Pushes a 0x20-byte frame with RA at +0x1C and S0 at +0x18; RETURN_20 and the
            // separate sub-state entries pop this same layout.
            c.SP = c.SP - 0X20;
            a.WriteU32(c.SP + 0X1C, (uint)c.RA);
            a.WriteU32(c.SP + 0X18, (uint)c.S0);
            c.V0 = (uint)a.ReadU32(c.A0 + 0XC);
            c.S0 = (uint)((int)c.V0 + 0X30);
            c.V1 = (uint)a.ReadU16(c.V0 + 0X30);
            c.V0 = 1;
            // Mode 1 continues to the byte-table test after this if/else.
            if (c.V1 == c.V0)
            {
                c.V0 = (uint)((int)c.V1 < (int)0x2 ? 1 : 0);
            }
            else
            {
                // The halfword is unsigned, so 0 is the only value below 2 that is not 1, and mode
                // 0 returns here.
                c.V0 = (uint)((int)c.V1 < (int)0x2 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = 0X2;
                    goto RETURN_20;
                }
                c.V0 = 0X2;
                if (c.V1 == c.V0)
                {
                    c.V0 = 0X3;
                    goto L_80094BE8;
                }
                c.V0 = 0X3;
                if (c.V1 != c.V0)
                {
                    goto RETURN_20;
                }
                goto L_80094C34;
            }
            // Mode 1: the byte at S0+2 indexes a byte table that starts at 0x800EE92C+8
            // (0x800F0000-0x16D4 is 0x800EE92C). A nonzero entry leads to the flag-and-call path
            // and zero returns. Example: byte 3 reads 0x800EE937.
            c.V0 = 0x800F0000;
            c.V1 = (uint)a.ReadU8(c.S0 + 0X2);
            c.V0 = (uint)c.V0 - 0X16D4;
            c.V1 = (uint)c.V1 + c.V0;
            c.V0 = (uint)a.ReadU8(c.V1 + 0X8);
            if (c.V0 != 0)
            {
                goto L_80094BD0;
            }
            goto RETURN_20;
        // Mode 2: takes the pointer at 0x800EE978 (0x800F0000-0x1688) and continues only if the
        // halfword at its offset 0xC equals 15.
        L_80094BE8:
            c.V0 = 0x800F0000;
            c.V0 = (uint)a.ReadU32(c.V0 - 0X1688);
            c.V1 = (uint)a.ReadU16(c.V0 + 0XC);
            c.V0 = 0XF;
            if (c.V1 != c.V0)
            {
                goto RETURN_20;
            }
        // Shared by modes 1 and 2: sets bit 0x8000 in the word at P+0x4C before calling
        // func_8003F578, so the bit is already set when that call runs.
        L_80094BD0:
            c.V0 = (uint)a.ReadU32(c.A0 + 0X4C);
            c.V0 = c.V0 | 0X8000;
            a.WriteU32(c.A0 + 0X4C, (uint)c.V0);
            c.RA = 0x80094BFC;
            func_8003F578(c, m);
            goto RETURN_20;
        // Mode 3: the sub-state is the signed byte at S0+3. The compare is unsigned, so a negative
        // byte sign-extends to a huge value and returns, and only 0 to 4 reach the table.
        L_80094C34:
            c.V1 = (uint)(sbyte)a.ReadU8(c.S0 + 0X3);
            c.V0 = (uint)(c.V1 < 0X5 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = 0x800C0000;
                goto RETURN_20;
            }
            // The index selects the word at 0x800C6990+index*4; for example, index 2 reads
            // 0x800C6998. That word's value picks a handler below, and an address not among the
            // five cases is run through Dispatcher.Call instead.
            c.V0 = 0x800C0000;
            c.V0 = (uint)c.V0 + 0X6990;
            c.V1 = (uint)c.V1 << 2;
            c.V1 = (uint)c.V1 + c.V0;
            c.V0 = (uint)a.ReadU32(c.V1);
            switch (c.V0)
            {
                case 0x80094C34:
                    goto CASE_80094C34;
                case 0x80094CAC:
                    goto CASE_80094CAC;
                case 0x80094DA0:
                    goto CASE_80094DA0;
                case 0x80094DF0:
                    goto CASE_80094DF0;
                case 0x80094E64:
                    // The sub-state 4 target does no work, so it goes straight to the frame
                    // restore.
                    goto RETURN_20;
            }
            Dispatcher.Call(c, m, c.V0);
            return;
        // Sub-state 0 counts qualifying calls. A call qualifies when the object reached through
        // GP+0x568 and then offset 0x530 has bit 0x10000000 set at +0x50, and the word its +0x88
        // pointer points to equals P. Starting from 0, the counter at S0+4 goes 1, 2, and the
        // third qualifying call resets it to 0, sets the sub-state to 1 and calls func_80048548
        // with 0xA0 and 1.
        CASE_80094C34:
            c.V0 = (uint)a.ReadU32(c.GP + 0x568);
            c.A0 = (uint)a.ReadU32(c.V0 + 0x530);
            c.V0 = (uint)a.ReadU32(c.A0 + 0X50);
            c.V1 = 0X10000000;
            c.V0 = (uint)c.V0 & c.V1;
            if (c.V0 == 0)
            {
                goto RETURN_20;
            }
            c.V0 = (uint)a.ReadU32(c.A0 + 0X88);
            c.V1 = (uint)a.ReadU32(c.V0);
            c.V0 = (uint)((int)528482304);
            c.V0 = (uint)a.ReadU32(c.V0 + 0xA4);
            if (c.V1 != c.V0)
            {
                c.V1 = 0X3;
                goto RETURN_20;
            }
            c.V1 = 0X3;
            c.V0 = (uint)a.ReadU32(c.S0 + 0X4);
            c.V0 = (uint)((int)c.V0 + 0x1);
            if (c.V0 != c.V1)
            {
                a.WriteU32(c.S0 + 0X4, (uint)c.V0);
                goto RETURN_20;
            }
            a.WriteU32(c.S0 + 0X4, (uint)c.V0);
            c.A0 = 0XA0;
            c.A1 = 0X1;
            c.V0 = 1;
            a.WriteU32(c.S0 + 0X4, (uint)0);
            a.WriteU8(c.S0 + 0X3, (byte)c.V0);
            c.RA = 0x80094CA4;
            func_80048548(c, m);
            goto RETURN_20;
        // Sub-state 1 advances the word at GP+0x3FC twice as seed*0x41C64E6D+0x3039, using the low
        // 32 bits of the signed product in LO. Bits 16 to 21 of each new value give an offset from
        // 0 to 63. Three halfwords at SP+0x10, +0x12 and +0x14 are built from the bytes at offsets
        // 0x10, 0x11 and 0x12 of the structure at P+0xC, and then SP+0x10 and P+0x10 are passed to
        // func_800A7A3C.
        CASE_80094CAC:
            c.A2 = 0X41C60000;
            c.V0 = (uint)a.ReadU32(c.GP + 0x3FC);
            c.A2 = (uint)c.A2 | 0X4E6D;
            long product = (long)(int)c.V0 * (long)(int)c.A2;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.A1 = (uint)((int)528482304);
            c.A1 = (uint)a.ReadU32(c.A1 + 0xA4);
            c.V0 = (uint)a.ReadU32(c.A1 + 0XC);
            c.V0 = a.ReadU8(c.V0+0X0010);
            c.V0 = (uint)c.V0 << 4;
            // First halfword = byte*16 - 31 + random offset. Example: byte 4 gives 64-31 = 33, so
            // the result lies from 33 to 96.
            c.V0 = (uint)c.V0 - 0X1F;
            c.T0 = c.LO;
            c.V1 = (uint)c.T0 + 0X3039;
            a.WriteU32(c.GP + 0x3FC, (uint)c.V1);
            // The stored seed is read back and serves both as the source of this offset and as the
            // input to the second multiply, so the two offsets come from consecutive seeds.
            c.V1 = (uint)a.ReadU32(c.GP + 0x3FC);
            c.A0 = (uint)a.ReadU32(c.GP + 0x3FC);
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V1 = (uint)c.V1 & 0X3F;
            c.V0 = (uint)c.V0 + c.V1;
            product = (long)(int)c.A0 * (long)(int)c.A2;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            a.WriteU16(c.SP + 0X10, (ushort)c.V0);
            c.V0 = (uint)a.ReadU32(c.A1 + 0XC);
            c.V0 = a.ReadU8(c.V0+0X0011);
            c.V0 = (uint)c.V0 << 4;
            // The middle halfword gets no random offset, only the byte times 16.
            a.WriteU16(c.SP + 0X12, (ushort)c.V0);
            c.V0 = (uint)a.ReadU32(c.A1 + 0XC);
            c.A0 = (uint)c.SP + 0X10;
            c.V1 = a.ReadU8(c.V0+0X0012);
            c.A1 = (uint)c.A1 + 0x10;
            c.V1 = (uint)c.V1 << 4;
            c.T0 = c.LO;
            c.V0 = (uint)c.T0 + 0X3039;
            a.WriteU32(c.GP + 0x3FC, (uint)c.V0);
            c.V0 = (uint)a.ReadU32(c.GP + 0x3FC);
            // The third halfword is built like the first, from the byte at offset 0x12 and the
            // second seed.
            c.V1 = (uint)c.V1 - 0X1F;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)c.V0 & 0X3F;
            c.V1 = (uint)c.V1 + c.V0;
            a.WriteU16(c.SP + 0X14, (ushort)c.V1);
            c.RA = 0x80094D5C;
            func_800A7A3C(c, m);
            // The same S0+4 counter runs again. On its third pass it clears S0+8 and S0+4, sets
            // the sub-state to 2, and calls func_8004E730 for 0xB6F5 and then 0xB6F6, both with
            // 0xC000 and 1.
            c.V0 = (uint)a.ReadU32(c.S0 + 0X4);
            c.V1 = 0x3;
            c.V0 = (uint)c.V0 + 0x1;
            if (c.V0 != c.V1)
            {
                a.WriteU32(c.S0 + 0X4, (uint)c.V0);
                goto RETURN_20;
            }
            a.WriteU32(c.S0 + 0X4, (uint)c.V0);
            c.A0 = 0XB6F5;
            c.A1 = 0XC000;
            c.A2 = 0X1;
            c.V0 = 2;
            a.WriteU32(c.S0 + 0X8, (uint)0);
            a.WriteU32(c.S0 + 0X4, (uint)0);
            a.WriteU8(c.S0 + 0X3, (byte)c.V0);
            c.RA = 0x80094D90;
            func_8004E730(c, m);
            c.A0 = 0XB6F6;
            c.A1 = 0XC000;
            c.A2 = 0X1;
            // Shares the second func_8004E730 call with sub-state 3, which jumps here with A2 = 0.
            goto L_80094F3C;
        // Sub-state 2 adds 40 to the step at S0+8, then adds step>>4 (arithmetic shift) to the
        // word at P+0x28, so the increments grow: 40 adds 2, 80 adds 5, 120 adds 7. Once P+0x28
        // reaches 430 (0x1AE), it calls func_8002BAEC with P+0x24, 100, 7 and 0, clears S0+8 and
        // sets the sub-state to 3.
        CASE_80094DA0:
            c.V1 = (uint)a.ReadU32(c.S0 + 0X8);
            c.A0 = (uint)((int)528482304);
            c.A0 = (uint)a.ReadU32(c.A0 + 0xA4);
            c.V1 = (uint)c.V1 + 0X28;
            a.WriteU32(c.S0 + 0X8, (uint)c.V1);
            c.V0 = (uint)a.ReadU32(c.A0 + 0X28);
            c.V1 = (uint)((int)c.V1 >> 4);
            c.V0 = (uint)c.V0 + c.V1;
            a.WriteU32(c.A0 + 0X28, (uint)c.V0);
            c.V0 = (uint)((int)c.V0 < (int)0x1AE ? 1 : 0);
            if (c.V0 != 0)
            {
                c.A0 = (uint)c.A0 + 0x24;
                goto RETURN_20;
            }
            c.A0 = (uint)c.A0 + 0x24;
            c.A1 = 0X64;
            c.A2 = 0X7;
            c.A3 = 0;
            c.RA = 0x80094DE0;
            func_8002BAEC(c, m);
            c.V0 = 0X3;
            a.WriteU32(c.S0 + 0X8, (uint)0);
            a.WriteU8(c.S0 + 0X3, (byte)c.V0);
            goto RETURN_20;
        // Sub-state 3 raises the step at S0+8 by 1 per call, P+0x24 by 4 and P+0x2C by 1. P+0x28
        // grows by step>>4, so from a step of 0 it stays unchanged for 15 calls and then rises by
        // 1, 2 and so on. Once P+0x28 reaches 755 (0x2F3), the sub-state becomes 4 and
        // func_8004E730 is called for 0xB6F5 and 0xB6F6 with 0xC000 and 0.
        CASE_80094DF0:
            c.V0 = (uint)a.ReadU32(c.S0 + 0X8);
            c.A0 = (uint)((int)528482304);
            c.A0 = (uint)a.ReadU32(c.A0 + 0xA4);
            c.V0 = (uint)c.V0 + 0x1;
            a.WriteU32(c.S0 + 0X8, (uint)c.V0);
            c.V0 = (uint)a.ReadU32(c.A0 + 0X24);
            c.V1 = (uint)a.ReadU32(c.A0 + 0X2C);
            c.V0 = (uint)c.V0 + 0x4;
            c.V1 = (uint)c.V1 + 0x1;
            a.WriteU32(c.A0 + 0X24, (uint)c.V0);
            a.WriteU32(c.A0 + 0X2C, (uint)c.V1);
            c.V1 = (uint)a.ReadU32(c.S0 + 0X8);
            c.V0 = (uint)a.ReadU32(c.A0 + 0X28);
            c.V1 = (uint)((int)c.V1 >> 4);
            c.V0 = (uint)c.V0 + c.V1;
            a.WriteU32(c.A0 + 0X28, (uint)c.V0);
            c.V0 = (uint)((int)c.V0 < (int)0x2F3 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = 0X4;
                goto RETURN_20;
            }
            c.V0 = 0X4;
            a.WriteU8(c.S0 + 0X3, (byte)c.V0);
            c.A0 = 0XB6F5;
            c.A1 = 0XC000;
            c.A2 = 0;
            c.RA = 0x80094E50;
            func_8004E730(c, m);
            c.A0 = 0XB6F6;
            c.A1 = 0XC000;
            c.A2 = 0;
        L_80094F3C:
            c.RA = 0x80094E64;
            func_8004E730(c, m);
        // Restores RA and S0 and pops the 0x20-byte frame.
        RETURN_20:
            c.RA = a.ReadU32(c.SP + 0X1C);
            c.S0 = a.ReadU32(c.SP + 0X18);
            c.SP = c.SP + 0X20;
        }

        /// <summary>
        /// Sub-state 0 body as its own entry. It pushes no frame yet pops one at the end, so it
        /// must be entered with SP at a 0x20-byte frame holding RA at +0x1C and S0 at +0x18, and
        /// with S0 already pointing at the state block.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        // VRAM 0x80094C34
        public static void func_80094C34(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = (uint)a.ReadU32(c.GP + 0x568);
            c.A0 = (uint)a.ReadU32(c.V0 + 0x530);
            c.V0 = (uint)a.ReadU32(c.A0 + 0X50);
            c.V1 = 0X10000000;
            c.V0 = (uint)c.V0 & c.V1;
            if (c.V0 == 0)
            {
                goto RETURN_20;
            }
            c.V0 = (uint)a.ReadU32(c.A0 + 0X88);
            c.V1 = (uint)a.ReadU32(c.V0);
            c.V0 = (uint)((int)528482304);
            c.V0 = (uint)a.ReadU32(c.V0 + 0xA4);
            if (c.V1 != c.V0)
            {
                c.V1 = 0X3;
            }
            else
            {
                c.V1 = 0X3;
                c.V0 = (uint)a.ReadU32(c.S0 + 0X4);
                c.V0 = (uint)((int)c.V0 + 0x1);
                if (c.V0 != c.V1)
                {
                    a.WriteU32(c.S0 + 0X4, (uint)c.V0);
                }
                else
                {
                    a.WriteU32(c.S0 + 0X4, (uint)c.V0);
                    c.A0 = 0XA0;
                    c.A1 = 0X1;
                    c.V0 = 1;
                    a.WriteU32(c.S0 + 0X4, (uint)0);
                    a.WriteU8(c.S0 + 0X3, (byte)c.V0);
                    c.RA = 0x80094CA4;
                    func_80048548(c, m);
                }
            }
        RETURN_20:
            c.RA = a.ReadU32(c.SP + 0X1C);
            c.S0 = a.ReadU32(c.SP + 0X18);
            c.SP = c.SP + 0X20;
        }

        /// <summary>
        /// Sub-state 1 body, with the same frame and S0 precondition as func_80094C34. Both seed
        /// updates store to GP+0x3FC, so each call advances the shared sequence by two steps.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        // VRAM 0x80094CAC
        public static void func_80094CAC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A2 = 0X41C60000;
            c.V0 = (uint)a.ReadU32(c.GP + 0x3FC);
            c.A2 = (uint)c.A2 | 0X4E6D;
            long product = (long)(int)c.V0 * (long)(int)c.A2;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.A1 = (uint)((int)528482304);
            c.A1 = (uint)a.ReadU32(c.A1 + 0xA4);
            c.V0 = (uint)a.ReadU32(c.A1 + 0XC);
            c.V0 = a.ReadU8(c.V0+0X0010);
            c.V0 = (uint)c.V0 << 4;
            c.V0 = (uint)c.V0 - 0X1F;
            c.T0 = c.LO;
            c.V1 = (uint)c.T0 + 0X3039;
            a.WriteU32(c.GP + 0x3FC, (uint)c.V1);
            c.V1 = (uint)a.ReadU32(c.GP + 0x3FC);
            c.A0 = (uint)a.ReadU32(c.GP + 0x3FC);
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V1 = (uint)c.V1 & 0X3F;
            c.V0 = (uint)c.V0 + c.V1;
            product = (long)(int)c.A0 * (long)(int)c.A2;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            a.WriteU16(c.SP + 0X10, (ushort)c.V0);
            c.V0 = (uint)a.ReadU32(c.A1 + 0XC);
            c.V0 = a.ReadU8(c.V0+0X0011);
            c.V0 = (uint)c.V0 << 4;
            a.WriteU16(c.SP + 0X12, (ushort)c.V0);
            c.V0 = (uint)a.ReadU32(c.A1 + 0XC);
            c.A0 = (uint)c.SP + 0X10;
            c.V1 = a.ReadU8(c.V0+0X0012);
            c.A1 = (uint)c.A1 + 0x10;
            c.V1 = (uint)c.V1 << 4;
            c.T0 = c.LO;
            c.V0 = (uint)c.T0 + 0X3039;
            a.WriteU32(c.GP + 0x3FC, (uint)c.V0);
            c.V0 = (uint)a.ReadU32(c.GP + 0x3FC);
            c.V1 = (uint)c.V1 - 0X1F;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)c.V0 & 0X3F;
            c.V1 = (uint)c.V1 + c.V0;
            a.WriteU16(c.SP + 0X14, (ushort)c.V1);
            c.RA = 0x80094D5C;
            func_800A7A3C(c, m);
            c.V0 = (uint)a.ReadU32(c.S0 + 0X4);
            c.V1 = 0x3;
            c.V0 = (uint)c.V0 + 0x1;
            if (c.V0 != c.V1)
            {
                a.WriteU32(c.S0 + 0X4, (uint)c.V0);
            }
            else
            {
                a.WriteU32(c.S0 + 0X4, (uint)c.V0);
                c.A0 = 0XB6F5;
                c.A1 = 0XC000;
                c.A2 = 0X1;
                c.V0 = 2;
                a.WriteU32(c.S0 + 0X8, (uint)0);
                a.WriteU32(c.S0 + 0X4, (uint)0);
                a.WriteU8(c.S0 + 0X3, (byte)c.V0);
                c.RA = 0x80094D90;
                func_8004E730(c, m);
                c.A0 = 0XB6F6;
                c.A1 = 0XC000;
                c.A2 = 0X1;
                c.RA = 0x80094E64;
                func_8004E730(c, m);
            }
            c.RA = a.ReadU32(c.SP + 0X1C);
            c.S0 = a.ReadU32(c.SP + 0X18);
            c.SP = c.SP + 0X20;
        }

        /// <summary>
        /// Sub-state 2 body under the same frame and S0 precondition. A0 ends as P+0x24 on both
        /// branches, and only the branch that reaches 430 passes it to func_8002BAEC.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        // VRAM 0x80094DA0
        public static void func_80094DA0(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V1 = (uint)a.ReadU32(c.S0 + 0X8);
            c.A0 = (uint)((int)528482304);
            c.A0 = (uint)a.ReadU32(c.A0 + 0xA4);
            c.V1 = (uint)c.V1 + 0X28;
            a.WriteU32(c.S0 + 0X8, (uint)c.V1);
            c.V0 = (uint)a.ReadU32(c.A0 + 0X28);
            c.V1 = (uint)((int)c.V1 >> 4);
            c.V0 = (uint)c.V0 + c.V1;
            a.WriteU32(c.A0 + 0X28, (uint)c.V0);
            c.V0 = (uint)((int)c.V0 < (int)0x1AE ? 1 : 0);
            if (c.V0 != 0)
            {
                c.A0 = (uint)c.A0 + 0x24;
            }
            else
            {
                c.A0 = (uint)c.A0 + 0x24;
                c.A1 = 0X64;
                c.A2 = 0X7;
                c.A3 = 0;
                c.RA = 0x80094DE0;
                func_8002BAEC(c, m);
                c.V0 = 0X3;
                a.WriteU32(c.S0 + 0X8, (uint)0);
                a.WriteU8(c.S0 + 0X3, (byte)c.V0);
            }
            c.RA = a.ReadU32(c.SP + 0X1C);
            c.S0 = a.ReadU32(c.SP + 0X18);
            c.SP = c.SP + 0X20;
        }

        /// <summary>
        /// Sub-state 3 body under the same precondition. Unlike sub-state 2, it does not clear S0+8
        /// when it moves on, so the step keeps its last value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        // VRAM 0x80094DF0
        public static void func_80094DF0(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = (uint)a.ReadU32(c.S0 + 0X8);
            c.A0 = (uint)((int)528482304);
            c.A0 = (uint)a.ReadU32(c.A0 + 0xA4);
            c.V0 = (uint)c.V0 + 0x1;
            a.WriteU32(c.S0 + 0X8, (uint)c.V0);
            c.V0 = (uint)a.ReadU32(c.A0 + 0X24);
            c.V1 = (uint)a.ReadU32(c.A0 + 0X2C);
            c.V0 = (uint)c.V0 + 0x4;
            c.V1 = (uint)c.V1 + 0x1;
            a.WriteU32(c.A0 + 0X24, (uint)c.V0);
            a.WriteU32(c.A0 + 0X2C, (uint)c.V1);
            c.V1 = (uint)a.ReadU32(c.S0 + 0X8);
            c.V0 = (uint)a.ReadU32(c.A0 + 0X28);
            c.V1 = (uint)((int)c.V1 >> 4);
            c.V0 = (uint)c.V0 + c.V1;
            a.WriteU32(c.A0 + 0X28, (uint)c.V0);
            c.V0 = (uint)((int)c.V0 < (int)0x2F3 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = 0X4;
            }
            else
            {
                c.V0 = 0X4;
                a.WriteU8(c.S0 + 0X3, (byte)c.V0);
                c.A0 = 0XB6F5;
                c.A1 = 0XC000;
                c.A2 = 0;
                c.RA = 0x80094E50;
                func_8004E730(c, m);
                c.A0 = 0XB6F6;
                c.A1 = 0XC000;
                c.A2 = 0;
                c.RA = 0x80094E64;
                func_8004E730(c, m);
            }
            c.RA = a.ReadU32(c.SP + 0X1C);
            c.S0 = a.ReadU32(c.SP + 0X18);
            c.SP = c.SP + 0X20;
        }

        /// <summary>
        /// Sub-state 4 body: it only restores RA and S0 from the caller's 0x20-byte frame and pops
        /// it, leaving the state untouched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        // VRAM 0x80094E64
        public static void func_80094E64(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.RA = a.ReadU32(c.SP + 0X1C);
            c.S0 = a.ReadU32(c.SP + 0X18);
            c.SP = c.SP + 0X20;
        }

        /// <summary>
        /// Empties the circular list by storing the header address 0x800F1904 in both the header's
        /// first word and its +4 link. The walkers stop when the +4 link leads back to the header,
        /// so this state has no nodes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        // VRAM 0x80094E74
        public static void func_80094E74(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V1 = 0x800F0000;
            c.V0 = (uint)c.V1 + 0x1904;
            a.WriteU32(c.V1 + 0x1904, (uint)c.V0);
            a.WriteU32(c.V0 + 0X4, (uint)c.V0);
        }

        /// <summary>
        /// Walks from the header's +4 link and passes each node to func_800955A0, calling Poll
        /// before each one, then resets the header through func_80094E74. GP+0x7B8 holds the node
        /// being handled, and S1 keeps the header address as the end marker.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        // VRAM 0x80094E88
        public static void func_80094E88(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 0X20;
            c.V0 = 0x800F0000;
            c.V0 = (uint)c.V0 + 0x1904;
            a.WriteU32(c.SP + 0X18, (uint)c.RA);
            a.WriteU32(c.SP + 0X14, (uint)c.S1);
            a.WriteU32(c.SP + 0X10, (uint)c.S0);
            c.S0 = (uint)a.ReadU32(c.V0 + 0X4);
            a.WriteU32(c.GP + 0x7B8, (uint)c.S0);
            // For an empty list the header's link points to itself, so the loop is skipped and
            // only the reset runs.
            if (c.S0 == c.V0)
            {
                c.S1 = (uint)c.V0;
            }
            else
            {
                c.S1 = (uint)c.V0;
                do
                {
                    Poll(c, m);
                    // The current node is reloaded from GP+0x7B8, and its +4 link is captured in
                    // S0 before func_800955A0 runs, so the next node is fixed before that call.
                    c.A0 = (uint)a.ReadU32(c.GP + 0x7B8);
                    c.S0 = (uint)a.ReadU32(c.A0 + 0X4);
                    c.RA = 0x80094EC8;
                    func_800955A0(c, m);
                    a.WriteU32(c.GP + 0x7B8, (uint)c.S0);
                }
                while (c.S0 != c.S1);
            }
            c.RA = 0x80094EDC;
            func_80094E74(c, m);
            c.RA = a.ReadU32(c.SP + 0X18);
            c.S1 = a.ReadU32(c.SP + 0X14);
            c.S0 = a.ReadU32(c.SP + 0X10);
            c.SP = c.SP + 0X20;
        }

        /// <summary>
        /// Does nothing when the word at 0x800EEE70 (0x800F0000-0x1190) equals 1. Otherwise it
        /// visits each node from the header's +4 link back to the header. It calls the function
        /// address at offset 0x20 of the structure pointed to by node+0xC when that address is
        /// nonzero, and passes the node to func_800955A0 when flag 0x2 is set in the word at
        /// node+8.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        // VRAM 0x80094EF0
        public static void func_80094EF0(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 0X20;
            c.V0 = 0x800F0000;
            c.A0 = (uint)c.V0 + 0x1904;
            c.V0 = 0x800F0000;
            c.V1 = (uint)a.ReadU32(c.V0 - 0X1190);
            c.V0 = 0X1;
            a.WriteU32(c.SP + 0X18, (uint)c.RA);
            a.WriteU32(c.SP + 0X14, (uint)c.S1);
            a.WriteU32(c.SP + 0X10, (uint)c.S0);
            c.S0 = (uint)a.ReadU32(c.A0 + 0X4);
            if (c.V1 != c.V0)
            {
                a.WriteU32(c.GP + 0x7B8, (uint)c.S0);
                // An empty list leaves GP+0x7B8 set to the header and runs no callbacks.
                if (c.S0 == c.A0)
                {
                    c.S1 = (uint)c.A0;
                }
                else
                {
                    c.S1 = (uint)c.A0;
                    do
                    {
                        Poll(c, m);
                        // The next link is captured in S0 before the callback, so the walk
                        // continues from that node even if the callback changes GP+0x7B8.
                        c.V1 = (uint)a.ReadU32(c.GP + 0x7B8);
                        c.V0 = (uint)a.ReadU32(c.V1 + 0XC);
                        c.V0 = (uint)a.ReadU32(c.V0 + 0X20);
                        c.S0 = (uint)a.ReadU32(c.V1 + 0X4);
                        if (c.V0 != 0)
                        {
                            c.RA = 0x80094F54;
                            Dispatcher.Call(c, m, c.V0 << 0);
                        }
                        // The current node is reloaded from GP+0x7B8 after the callback, so the
                        // flag test and func_800955A0 use whatever that word holds at this point.
                        c.A0 = (uint)a.ReadU32(c.GP + 0x7B8);
                        c.V0 = (uint)a.ReadU32(c.A0 + 0X8);
                        c.V0 = (uint)c.V0 & 0X2;
                        if (c.V0 != 0)
                        {
                            c.RA = 0x80094F78;
                            func_800955A0(c, m);
                        }
                        // Moves GP+0x7B8 to the saved next node; the loop ends once that node is
                        // the header again.
                        a.WriteU32(c.GP + 0x7B8, (uint)c.S0);
                    }
                    while (c.S0 != c.S1);
                }
            }
            c.RA = a.ReadU32(c.SP + 0X18);
            c.S1 = a.ReadU32(c.SP + 0X14);
            c.S0 = a.ReadU32(c.SP + 0X10);
            c.SP = c.SP + 0X20;
        }
    }
}
