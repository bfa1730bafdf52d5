/*
 * Manages two 240-byte records placed back to back at 0x800F0000 + 27328, working through the
 * CpuContext registers and the stack in c.SP. func_800B4D84 sets up both records and stores a
 * table of handler addresses and the base pointer in words from 0x800F0000 - 12132 onward.
 * func_800B5404 and func_800B54D0 call the word at -12112, which that setup fills with
 * func_800B53C0's address, to turn A0 into a record pointer before reading fields. func_800B4F4C
 * steps a global record index at -12068, and func_800B510C sets six per-slot flags at +87 while
 * charging a shared total at -12060 capped at 60. func_800B5050 reads a slot's byte through those
 * flags, while func_800B4CB8 stands apart: it loads GTE control registers and unwinds a 184-byte
 * stack frame.
 */
using System.Buffers.Binary;
using System.Numerics;
using System.Runtime.CompilerServices;
using Hexa.NET.ImGui;
using ZalriVel.UI.BigPicture;
using ZalriVel;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using ZalriVel.UI;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// A nonzero A0 hands off to func_800B4934 and returns without touching the stack.
        /// Otherwise the method relies on registers that still hold the enclosing frame's values:
        /// S6 as option bits, S7 as a data block, FP as a flags word, and S5 plus the stack words
        /// at SP+132 and SP+136.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B4CB8(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            if(c.A0 != 0) { func_800B4934(c, m); return; }
            // Bit 0 of S6 selects loading the five words at S7+332..+348; V0 gets the same address
            // on both paths, so later code does not depend on which branch ran.
            c.V0 = (c.S6 & 0x1);
            if(c.V0 != 0) goto L_800B4CEC;
            c.V0 = c.S7 + 332;
            goto L_800B4D1C;
        L_800B4CEC:
            c.V0 = c.S7 + 332;
            c.T4 = a.ReadU32(c.V0 + 0);
            c.T5 = a.ReadU32(c.V0 + 4);
            // The five words go, in order, to GTE control registers 16 through 20.
            Gte.WriteControl(16, c.T4);
            Gte.WriteControl(17, c.T5);
            c.T4 = a.ReadU32(c.V0 + 8);
            c.T5 = a.ReadU32(c.V0 + 12);
            c.T6 = a.ReadU32(c.V0 + 16);
            Gte.WriteControl(18, c.T4);
            Gte.WriteControl(19, c.T5);
            Gte.WriteControl(20, c.T6);
        L_800B4D1C:
            c.V0 = (c.S6 & 0x2);
            if(c.V0 == 0) goto L_800B4DAC;
            c.T2 = a.ReadU8(c.S7 + 364);
            c.T3 = a.ReadU8(c.S7 + 365);
            c.T1 = a.ReadU8(c.S7 + 366);
            // Each byte from S7+364..+366 is shifted left by 4 before going to GTE control
            // registers 13 to 15, so 0xFF becomes 0xFF0 (4080) and 0x10 becomes 0x100.
            c.T4 = (uint)(c.T2 << 4);
            c.T5 = (uint)(c.T3 << 4);
            c.T6 = (uint)(c.T1 << 4);
            Gte.WriteControl(13, c.T4);
            Gte.WriteControl(14, c.T5);
            Gte.WriteControl(15, c.T6);
        L_800B4DAC:
            c.V0 = a.ReadU32(c.FP);
            c.V0 = (c.V0 & 0x2000);
            c.A2 = c.S5;
            if(c.V0 == 0) goto L_800B4DD8;
            // A3 is built in two steps as 0xFF0000 | 0xFFFF = 0xFFFFFF; A0 is the word 4 bytes
            // into the block that SP+136 points to, and A1 is the byte at SP+132.
            c.A3 = 16711680;
            c.T2 = a.ReadU32(c.SP + 136);
            c.A1 = a.ReadU8(c.SP + 132);
            c.A0 = a.ReadU32(c.T2 + 4);
            c.A3 = c.A3 | 65535;
            c.RA = 0x800B4D54;
            func_800AF414(c, m);
        L_800B4DD8:
            c.RA = a.ReadU32(c.SP + 180);
            c.FP = a.ReadU32(c.SP + 176);
            c.S7 = a.ReadU32(c.SP + 172);
            c.S6 = a.ReadU32(c.SP + 168);
            c.S5 = a.ReadU32(c.SP + 164);
            c.S4 = a.ReadU32(c.SP + 160);
            c.S3 = a.ReadU32(c.SP + 156);
            c.S2 = a.ReadU32(c.SP + 152);
            c.S1 = a.ReadU32(c.SP + 148);
            c.S0 = a.ReadU32(c.SP + 144);
            c.SP = (uint)(c.SP + 184);
            return;
        }


        /// <summary>
        /// A0 is stored at +48 of record 0 and A1 at +48 of record 1 (base+288). The flag word at
        /// -12076 is zeroed first and set to 1 only after everything, including func_800BFD88, has
        /// run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B4D84(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = (uint)(c.SP - 32);
            a.WriteU32(c.SP + 20, c.S1);
            c.S1 = (uint)c.A0;
            a.WriteU32(c.SP + 24, c.S2);
            a.WriteU32(c.SP + 28, c.RA);
            a.WriteU32(c.SP + 16, c.S0);
            // Zeroes the words at 0x800F0000-12076 and -12056 before func_800C09E8 runs.
            c.At = 0x800F0000;
            a.WriteU32(c.At - 12076, 0);
            c.At = 0x800F0000;
            a.WriteU32(c.At - 12056, 0);
            c.S2 = (uint)c.A1;
            c.RA = 0x800B4DB4;
            func_800C09E8(c, m);
            c.S0 = 0x800F0000;
            c.S0 = (uint)(c.S0 + 27328);
            // Each sum is a handler address: 0x800B0000 + 20300 = 0x800B4F4C, + 20196 =
            // 0x800B4EE4, + 20560 = 0x800B5050, + 20748 = 0x800B510C, + 21384 = 0x800B5388, +
            // 21440 = 0x800B53C0 and + 20544 = 0x800B5040, stored in the words from -12132 to
            // -12112 and at -12096.
            c.V0 = 0x800B0000;
            c.V0 = (uint)(c.V0 + 20300);
            c.At = 0x800F0000;
            a.WriteU32(c.At - 12132, c.V0);
            c.V0 = 0x800B0000;
            c.V0 = (uint)(c.V0 + 20196);
            c.At = 0x800F0000;
            a.WriteU32(c.At - 12128, c.V0);
            c.V0 = 0x800B0000;
            c.V0 = (uint)(c.V0 + 20560);
            c.At = 0x800F0000;
            a.WriteU32(c.At - 12124, c.V0);
            c.V0 = 0x800B0000;
            c.V0 = (uint)(c.V0 + 20748);
            c.At = 0x800F0000;
            a.WriteU32(c.At - 12120, c.V0);
            c.V0 = 0x800B0000;
            c.V0 = (uint)(c.V0 + 21384);
            c.At = 0x800F0000;
            a.WriteU32(c.At - 12116, c.V0);
            c.V0 = 0x800B0000;
            c.V0 = (uint)(c.V0 + 21440);
            c.At = 0x800F0000;
            a.WriteU32(c.At - 12112, c.V0);
            c.V0 = 0x800B0000;
            c.V0 = (uint)(c.V0 + 20544);
            // The base pointer goes to -12080 and, with A1 = 480 (two records of 240 bytes), to
            // func_800C0EA8; this happens before the per-record fields below are written.
            c.A0 = (uint)c.S0;
            c.At = 0x800F0000;
            a.WriteU32(c.At - 12080, c.S0);
            c.At = 0x800F0000;
            a.WriteU32(c.At - 12096, c.V0);
            c.A1 = 480;
            c.RA = 0x800B4E40;
            func_800C0EA8(c, m);
            // Loop state: T0 counts records 0 and 1, and A0 runs at record+64 so negative offsets
            // reach the earlier fields. A2 and A3 start at 0x800F0000 + 27184 and + 27256 and
            // advance 35 bytes per record, giving record 0 the areas 0x800F6A30/0x800F6A78 and
            // record 1 the areas 0x800F6A53/0x800F6A9B.
            c.T0 = 0;
            c.T1 = 255;
            c.A0 = (uint)(c.S0 + 64);
            c.A3 = 0x800F0000;
            c.A3 = (uint)(c.A3 + 27256);
            c.A2 = 0x800F0000;
            c.A2 = (uint)(c.A2 + 27184);
            // The caller's A0 and A1 are used as pointers: the loop below writes 255 and then 0
            // into the first two bytes each one points to.
            a.WriteU32(c.S0 + 48, c.S1);
            a.WriteU32(c.S0 + 288, c.S2);
        L_800B4E14:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = a.ReadU32(c.A0 - 16);
            c.A1 = (uint)(c.S0 + 93);
            // Per record, +12 is cleared, +16 is set to the record's own address (func_800B5404
            // tests for this), and +60 and +64 get the two 35-byte areas.
            a.WriteU32(c.A0 - 52, 0);
            a.WriteU32(c.A0 - 48, (uint)c.S0);
            a.WriteU8(c.V0, (byte)c.T1);
            c.V0 = a.ReadU32(c.A0 - 16);
            // V1 counts from 5 down to 0 for six writes, so bytes +93..+98 are all set to 255;
            // func_800B510C compares each of these bytes with an entry number.
            c.V1 = 5;
            a.WriteU8(c.V0 + 1, 0);
            a.WriteU32(c.A0 - 4, c.A2);
            a.WriteU32(c.A0, c.A3);
        L_800B4E48:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            a.WriteU8(c.A1, (byte)c.T1);
            c.V1 = (uint)(c.V1 - 1);
            if((int)c.V1 < 0) goto L_800B4E60;
            c.A1 = (uint)(c.A1 + 1);
            goto L_800B4E48;
        L_800B4E60:
            c.A1 = (uint)(c.A1 + 1);
            c.A3 = (uint)(c.A3 + 35);
            c.A2 = (uint)(c.A2 + 35);
            c.T0 = (uint)(c.T0 + 1);
            c.A0 = (uint)(c.A0 + 240);
            // Both records are done when T0 reaches 2; S0 is advanced on both paths, so it ends
            // 480 bytes past the base.
            c.V0 = ((int)c.T0 < 2) ? 1u : 0u;
            if(c.V0 == 0) goto L_800B4E9C;
            c.S0 = (uint)(c.S0 + 240);
            goto L_800B4E14;
        L_800B4E9C:
            c.S0 = (uint)(c.S0 + 240);
            c.RA = 0x800B4EC0;
            func_800BFD88(c, m);
            // The word at -12076 is set to 1 only after all setup is complete.
            c.V0 = 1;
            c.At = 0x800F0000;
            a.WriteU32(c.At - 12076, c.V0);
            c.RA = a.ReadU32(c.SP + 28);
            c.S2 = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = (uint)(c.SP + 32);
            return;
        }


        /// <summary>
        /// Resets the record in A0 only when its state byte +73 is nonzero; a record already at
        /// state 0 is left as it is. The reset clears the state, counters and the pointer words +0,
        /// +4 and +8, then refills the six bytes +93..+98 with 255, as func_800B4D84 does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B4EE4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU8(c.A0 + 73);
            if(c.V0 == 0) goto L_800B4F44;
            c.V1 = (uint)(c.A0 + 93);
            c.A1 = 255;
            c.V0 = 5;
            a.WriteU8(c.A0 + 73, 0);
            a.WriteU8(c.A0 + 70, 0);
            a.WriteU16(c.A0 + 230, 0);
            // +227 is the count that func_800B54D0 checks before indexing the halfword table at
            // +0, and +233 is the entry count that func_800B510C loops over using the table at +4.
            a.WriteU32(c.A0 + 20, 0);
            a.WriteU32(c.A0 + 24, 0);
            a.WriteU8(c.A0 + 227, 0);
            a.WriteU8(c.A0 + 228, 0);
            a.WriteU16(c.A0 + 230, 0);
            a.WriteU8(c.A0 + 233, 0);
            a.WriteU8(c.A0 + 234, 0);
            a.WriteU32(c.A0, 0);
            a.WriteU32(c.A0 + 4, 0);
            a.WriteU32(c.A0 + 8, 0);
        L_800B4F28:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            a.WriteU8(c.V1, (byte)c.A1);
            c.V0 = (uint)(c.V0 - 1);
            if((int)c.V0 < 0) goto L_800B4F40;
            c.V1 = (uint)(c.V1 + 1);
            goto L_800B4F28;
        L_800B4F40:
            c.V1 = (uint)(c.V1 + 1);
        L_800B4F44:
            return;
        }


        /// <summary>
        /// Processes the current record, then moves the global index at -12068 forward until
        /// func_800C0078 reports nonzero for the next record or the index passes the limit at
        /// -12048. Only the first pass uses the caller's A0, because A1 is set to 65535 before
        /// every repeat.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B4F4C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = (uint)(c.SP - 40);
            c.A1 = (uint)c.A0;
            a.WriteU32(c.SP + 20, c.S1);
            c.S1 = 0x800F0000;
            c.S1 = (uint)(c.S1 + 27328);
            a.WriteU32(c.SP + 28, c.S3);
            // S3 = 4294967287 is -9 as a signed value. An A0 of -9 skips all work on the current
            // record, 0 only clears its word in the array at -12044, and any other value runs
            // func_800C0D90 and then func_800B5040 on it.
            c.S3 = 4294967287;
            a.WriteU32(c.SP + 24, c.S2);
            c.S2 = 0x800F0000;
            c.S2 = (uint)(c.S2 - 12044);
            a.WriteU32(c.SP + 32, c.RA);
            a.WriteU32(c.SP + 16, c.S0);
        L_800B4F7C:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V1 = 0x800F0000;
            c.V1 = a.ReadU32(c.V1 - 12068);
            // Record address = base + index * 240, computed as ((index << 4) - index) << 4; for
            // index 1 this gives 16 - 1 = 15, then 15 * 16 = 240.
            c.V0 = (uint)(c.V1 << 4);
            c.V0 = (uint)(c.V0 - c.V1);
            c.V0 = (uint)(c.V0 << 4);
            c.S0 = (uint)(c.V0 + c.S1);
            if(c.A1 == c.S3) goto L_800B5028;
            // V0 = index * 4, the offset into the word array at -12044 that is used when A1 is 0.
            c.V0 = (uint)(c.V1 << 2);
            if(c.A1 != 0) goto L_800B4FE4;
            c.V0 = (uint)(c.V0 + c.S2);
            a.WriteU32(c.V0, 0);
            goto L_800B5028;
        L_800B4FE4:
            c.A0 = (uint)c.S0;
            c.RA = 0x800B4FB8;
            func_800C0D90(c, m);
            c.A0 = (uint)c.S0;
            c.RA = 0x800B4FC0;
            func_800B5040(c, m);
        L_800B5028:
            c.V0 = 0x800F0000;
            c.V0 = a.ReadU32(c.V0 - 14492);
            c.V1 = 0x800F0000;
            c.V1 = a.ReadU32(c.V1 - 12068);
            c.At = 0x800F0000;
            a.WriteU32(c.At - 12064, 0);
            a.WriteU16(c.V0 + 10, 0);
            c.V0 = 0x800F0000;
            c.V0 = a.ReadU32(c.V0 - 12048);
            c.V1 = (uint)(c.V1 + 1);
            c.At = 0x800F0000;
            a.WriteU32(c.At - 12068, c.V1);
            // The limit is compared as signed. With limit 1 and new index 1 the loop goes on to
            // func_800C0078, while new index 2 exceeds the limit and ends the method.
            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
            if(c.V0 == 0) goto L_800B5070;
            c.V0 = 1;
            goto L_800B5088;
        L_800B5070:
            c.V0 = 1;
            // func_800C0078 gets the record at the new index, and its V0 decides the loop: zero
            // repeats with that record as the current one, nonzero ends the method.
            c.A0 = (uint)(c.V1 << 4);
            c.A0 = (uint)(c.A0 - c.V1);
            c.A0 = (uint)(c.A0 << 4);
            c.A0 = (uint)(c.A0 + c.S1);
            c.RA = 0x800B5010;
            func_800C0078(c, m);
            c.A1 = 65535;
            goto L_800B5088;
        L_800B5088:
            c.A1 = 65535;
            if(c.V0 == 0) goto L_800B4F7C;
            c.RA = a.ReadU32(c.SP + 32);
            c.S3 = a.ReadU32(c.SP + 28);
            c.S2 = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = (uint)(c.SP + 40);
            return;
        }


        /// <summary>
        /// Moves byte +55 to +56 and clears +55; for example, +55 = 77 leaves +56 = 77 and +55 = 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B5040(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU8(c.A0 + 55);
            a.WriteU8(c.A0 + 55, 0);
            a.WriteU8(c.A0 + 56, (byte)c.V0);
        }


        /// <summary>
        /// Returns in V0 a byte for the slot given by byte +69 minus 3 (+69 = 5 means slot 2),
        /// chosen by byte +55. At 0 it reads the table at word +40, bounded by the count at +52. At
        /// 77 or any other nonzero value it reads the table at word +44, bounded by the count at
        /// +54.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B5050(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU8(c.A0 + 69);
            c.A1 = a.ReadU8(c.A0 + 55);
            if(c.A1 == 0) goto L_800B509C;
            c.V1 = (uint)(c.V0 - 3);
            c.V0 = 77;
            if(c.A1 == c.V0) goto L_800B5130;
            goto L_800B5158;
        L_800B509C:
            c.V1 = (uint)(c.V0 - 3);
            // Slots below 6 also need their flag at +87+slot to be set, otherwise the result is 0;
            // slots 6 and above go straight to the count check.
            c.V0 = ((int)c.V1 < 6) ? 1u : 0u;
            if(c.V0 == 0) goto L_800B50CC;
            c.V0 = (uint)(c.A0 + c.V1);
            c.V0 = a.ReadU8(c.V0 + 87);
            if(c.V0 == 0) goto L_800B512C;
            goto L_800B50FC;
        L_800B50CC:
            c.V0 = (uint)(c.A0 + c.V1);
        L_800B50FC:
            c.V0 = a.ReadU8(c.A0 + 52);
            // Worked case: +69 = 5 gives slot 2. With +52 = 4, 2 < 4 holds and the byte at (word
            // +40) + 2 is returned; with +52 = 2, the result is 0.
            c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
            if(c.V0 == 0) goto L_800B512C;
            c.V0 = a.ReadU32(c.A0 + 40);
            c.V0 = (uint)(c.V0 + c.V1);
        L_800B5150:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = a.ReadU8(c.V0);
            return;
        L_800B512C:
            c.V0 = 0;
            return;
        L_800B5130:
            c.V0 = a.ReadU8(c.A0 + 54);
            c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
            if(c.V0 == 0) goto L_800B514C;
            c.V0 = a.ReadU32(c.A0 + 44);
            c.V0 = (uint)(c.V0 + c.V1);
            goto L_800B5150;
        L_800B514C:
            c.V0 = 255;
            return;
        L_800B5158:
            c.V0 = a.ReadU8(c.A0 + 54);
            c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
            if(c.V0 == 0) goto L_800B512C;
            c.V0 = a.ReadU32(c.A0 + 44);
            c.V0 = (uint)(c.V0 + c.V1);
            c.V0 = a.ReadU8(c.V0);
        }


        /// <summary>
        /// Recomputes the six flags at +87..+92 that func_800B5050 checks for slots 0..5. With a
        /// nonzero halfword +230 and a non-null table at +40 it walks the entries at +4; otherwise
        /// it falls back to rules on byte +232. The global at -12060 is a running total that is
        /// never raised past 60 here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B510C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = (uint)(c.SP - 24);
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = (uint)c.A0;
            // func_800C0EA8 gets the flag bytes at +87 and length 6 before any flag is set to 1
            // below.
            c.A0 = (uint)(c.S0 + 87);
            a.WriteU32(c.SP + 20, c.RA);
            c.A1 = 6;
            c.RA = 0x800B5128;
            func_800C0EA8(c, m);
            c.V0 = a.ReadU16(c.S0 + 230);
            if(c.V0 == 0) goto L_800B52F8;
            c.V0 = a.ReadU32(c.S0 + 40);
            if(c.V0 == 0) goto L_800B52F8;
            // T1 = min(byte +52, 6), so the scans never reach past the six flags at +87 or the six
            // group bytes at +93.
            c.V0 = a.ReadU8(c.S0 + 52);
            c.V0 = ((uint)c.V0 < 7) ? 1u : 0u;
            c.T1 = 6;
            if(c.V0 == 0) goto L_800B5170;
            c.T1 = a.ReadU8(c.S0 + 52);
        L_800B5170:
            c.V0 = a.ReadU8(c.S0 + 233);
            c.T0 = 0;
            if(c.V0 == 0) goto L_800B5378;
            c.T3 = 1;
            c.T2 = 0;
        L_800B51A0:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            // Entry byte 2 picks the test mask: 0 gives mask 1 (only bit 0 of a data byte counts),
            // and nonzero gives 255 (any set bit counts).
            c.V0 = a.ReadU32(c.S0 + 4);
            c.A2 = 0;
            c.V0 = (uint)(c.T2 + c.V0);
            c.V0 = a.ReadU8(c.V0 + 2);
            c.A3 = 1;
            if(c.V0 == 0) goto L_800B51C8;
            c.A3 = 255;
        L_800B51C8:
            c.A1 = (uint)(c.S0 + 93);
            c.A0 = a.ReadU32(c.S0 + 40);
            c.V1 = 0;
            if(c.T1 == 0) goto L_800B5224;
        L_800B51EC:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = a.ReadU8(c.A1);
            if(c.V0 != c.T0) goto L_800B5208;
            c.V0 = a.ReadU8(c.A0);
            c.V0 = (uint)(c.V0 & c.A3);
            if(c.V0 != 0) goto L_800B5250;
        L_800B5208:
            c.A1 = (uint)(c.A1 + 1);
            c.V1 = (uint)(c.V1 + 1);
            c.V0 = ((int)c.V1 < (int)c.T1) ? 1u : 0u;
            if(c.V0 == 0) goto L_800B5220;
            c.A0 = (uint)(c.A0 + 1);
            goto L_800B51EC;
        L_800B5220:
            c.A0 = (uint)(c.A0 + 1);
        L_800B5224:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            // On a hit, entry byte 3 is added to the total at -12060 only if the sum stays at most
            // 60. For example, a total of 50 plus 8 gives 58 and is stored, while 50 plus 12 gives
            // 62 and the entry is dropped.
            if(c.A2 == 0) goto L_800B52D4;
            c.V0 = a.ReadU32(c.S0 + 4);
            c.V0 = (uint)(c.T2 + c.V0);
            c.V1 = a.ReadU8(c.V0 + 3);
            c.V0 = 0x800F0000;
            c.V0 = a.ReadU32(c.V0 - 12060);
            c.V1 = (uint)(c.V0 + c.V1);
            c.V0 = ((int)c.V1 < 61) ? 1u : 0u;
            if(c.V0 == 0) goto L_800B5290;
            c.At = 0x800F0000;
            a.WriteU32(c.At - 12060, c.V1);
            goto L_800B5294;
        L_800B5250:
            c.A2 = 1;
            goto L_800B5224;
        L_800B5290:
            c.A2 = 0;
        L_800B5294:
            if(c.A2 == 0) goto L_800B52D4;
            // For an accepted entry, every slot whose +93 byte equals T0 gets its flag at +87+slot
            // set to 1, not just the slot that matched.
            c.A1 = (uint)(c.S0 + 93);
            c.A0 = (uint)(c.S0 + 87);
            c.V1 = 0;
            if(c.T1 == 0) goto L_800B52D4;
        L_800B52B4:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = a.ReadU8(c.A1);
            c.A1 = (uint)(c.A1 + 1);
            if(c.V0 != c.T0) goto L_800B52C8;
            a.WriteU8(c.A0, (byte)c.T3);
        L_800B52C8:
            c.V1 = (uint)(c.V1 + 1);
            c.V0 = ((int)c.V1 < (int)c.T1) ? 1u : 0u;
            if(c.V0 == 0) goto L_800B52D0;
            c.A0 = (uint)(c.A0 + 1);
            goto L_800B52B4;
        L_800B52D0:
            c.A0 = (uint)(c.A0 + 1);
        L_800B52D4:
            c.V0 = a.ReadU8(c.S0 + 233);
            c.T0 = (uint)(c.T0 + 1);
            c.V0 = ((int)c.T0 < (int)c.V0) ? 1u : 0u;
            if(c.V0 == 0) goto L_800B52F0;
            c.T2 = (uint)(c.T2 + 5);
            goto L_800B51A0;
        L_800B52F0:
            c.T2 = (uint)(c.T2 + 5);
            goto L_800B5378;
        L_800B52F8:
            c.V1 = a.ReadU8(c.S0 + 232);
            c.V0 = (uint)(c.V1 - 4);
            c.V0 = ((uint)c.V0 < 2) ? 1u : 0u;
            if(c.V0 != 0) goto L_800B5314;
            c.V0 = 7;
            if(c.V1 != c.V0) goto L_800B5340;
        L_800B5314:
            c.V0 = a.ReadU16(c.S0 + 230);
            if(c.V0 != 0) goto L_800B5340;
            c.V0 = a.ReadU8(c.S0 + 52);
            c.V0 = ((uint)c.V0 < 2) ? 1u : 0u;
            c.V1 = 64;
            if(c.V0 != 0) goto L_800B5340;
            c.A0 = a.ReadU32(c.S0 + 40);
            c.V0 = a.ReadU8(c.A0);
            c.V0 = (uint)(c.V0 & 192);
            if(c.V0 != c.V1) goto L_800B5378;
            c.V0 = a.ReadU8(c.A0 + 1);
            c.V0 = (uint)(c.V0 & 1);
            if(c.V0 == 0) goto L_800B5378;
            // If the total at -12060 can take 10 more without exceeding 60, the flags for slots 0
            // and 1 are set and 10 is charged; otherwise, or when either byte test fails, no flag
            // is set.
            c.V0 = 0x800F0000;
            c.V0 = a.ReadU32(c.V0 - 12060);
            c.V0 = (uint)(c.V0 + 10);
            c.V0 = ((int)c.V0 < 61) ? 1u : 0u;
            if(c.V0 != 0) goto L_800B5330;
            c.V0 = 1;
            goto L_800B5378;
        L_800B5330:
            c.V0 = 1;
            a.WriteU8(c.S0 + 88, (byte)c.V0);
            a.WriteU8(c.S0 + 87, (byte)c.V0);
            c.V0 = 0x800F0000;
            c.V0 = a.ReadU32(c.V0 - 12060);
            c.V0 = (uint)(c.V0 + 10);
            c.At = 0x800F0000;
            a.WriteU32(c.At - 12060, c.V0);
            goto L_800B5378;
        L_800B5340:
            c.V1 = a.ReadU8(c.S0 + 232);
            c.V0 = 3;
            if(c.V1 != c.V0) goto L_800B5350;
            c.V0 = 1;
            a.WriteU8(c.S0 + 87, (byte)c.V0);
            goto L_800B5378;
        L_800B5350:
            c.V0 = 1;
            // Otherwise, a nonzero +230 leaves the flags as they are. A zero +230 sets all six: A0
            // starts at S0+5 and counts down, so the writes go from +92 down to +87.
            c.V0 = a.ReadU16(c.S0 + 230);
            if(c.V0 == 0) goto L_800B5360;
            c.V0 = 1;
            goto L_800B5378;
        L_800B5360:
            c.V0 = 1;
            c.V1 = 5;
            c.A0 = (uint)(c.S0 + 5);
        L_800B5364:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            a.WriteU8(c.A0 + 87, (byte)c.V0);
            c.V1 = (uint)(c.V1 - 1);
            if((int)c.V1 < 0) goto L_800B5374;
            c.A0 = (uint)(c.A0 - 1);
            goto L_800B5364;
        L_800B5374:
            c.A0 = (uint)(c.A0 - 1);
        L_800B5378:
            c.RA = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = (uint)(c.SP + 24);
            return;
        }


        /// <summary>
        /// Maps a record pointer in A0 to an id in V0: the first record at 0x800F0000 + 27328 gives
        /// 16, the record 240 bytes later gives 32, and any other pointer gives 255.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B5388(CpuContext c, IMemory m)
        {
            c.A1 = 0;
            c.A2 = 16;
            c.V1 = 0x800F0000;
            c.V1 = (uint)(c.V1 + 27328);
        L_800B53A8:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            if(c.A0 == c.V1) goto L_800B53B8;
            c.V0 = (uint)c.A2;
            c.A2 = (uint)(c.A2 + 16);
            c.A1 = (uint)(c.A1 + 1);
            c.V0 = ((int)c.A1 < 2) ? 1u : 0u;
            if(c.V0 == 0) goto L_800B53E0;
            c.V1 = (uint)(c.V1 + 240);
            goto L_800B53A8;
        L_800B53E0:
            c.V1 = (uint)(c.V1 + 240);
            c.V0 = 255;
            return;
        L_800B53B8:
            c.V0 = (uint)c.A2;
        }


        /// <summary>
        /// Maps an id in A0 to a record pointer in V0 using bits 4..7 only: an id with those bits
        /// clear (0x00..0x0F) gives the first record, and any other id, such as 0x10 or 0x20, gives
        /// the record 240 bytes after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B53C0(CpuContext c, IMemory m)
        {
            c.V0 = 0x800F0000;
            c.V0 = (uint)(c.V0 + 27328);
            c.A0 = (uint)(c.A0 & 240);
            if(c.A0 == 0) return;
            c.V0 = (uint)(c.V0 + 240);
        }


        /// <summary>
        /// Calls func_800BFFAC with the caller's arguments unchanged, saving RA in a 24-byte frame
        /// around the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B53E4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = (uint)(c.SP - 24);
            a.WriteU32(c.SP + 16, c.RA);
            c.RA = 0x800B53F4;
            func_800BFFAC(c, m);
            c.RA = a.ReadU32(c.SP + 16);
            c.SP = (uint)(c.SP + 24);
        }


        /// <summary>
        /// Resolves A0 to a record through the handler word at -12112, which holds func_800B53C0
        /// after func_800B4D84 has run, and returns a status derived from byte +73.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B5404(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 0x800F0000;
            c.V0 = a.ReadU32(c.V0 - 12112);
            c.SP = (uint)(c.SP - 24);
            a.WriteU32(c.SP + 16, c.RA);
            c.RA = 0x800B541C;
            Dispatcher.Call(c, m, c.V0);
            // The status is remapped only if the record shows activity: a nonzero +55 or +56; or a
            // nonzero +57 when +16 no longer holds the record's own address as func_800B4D84 set
            // it; or a nonzero first byte in the buffer at word +48.
            c.V1 = (uint)c.V0;
            c.V0 = a.ReadU8(c.V1 + 55);
            if(c.V0 != 0) goto L_800B5458;
            c.V0 = a.ReadU8(c.V1 + 56);
            if(c.V0 != 0) goto L_800B5458;
            c.V0 = a.ReadU32(c.V1 + 16);
            if(c.V1 == c.V0) goto L_800B5440;
            c.V0 = a.ReadU8(c.V1 + 57);
            if(c.V0 != 0) goto L_800B5458;
        L_800B5440:
            c.V0 = a.ReadU32(c.V1 + 48);
            c.V0 = a.ReadU8(c.V0);
            if(c.V0 == 0) goto L_800B54C8;
        L_800B5458:
            c.A0 = a.ReadU8(c.V1 + 73);
            c.V0 = 3;
            if(c.A0 == c.V0) goto L_800B54B8;
            c.V0 = ((int)c.A0 < 4) ? 1u : 0u;
            if(c.V0 == 0) goto L_800B5484;
            c.V0 = 2;
            if(c.A0 == c.V0) goto L_800B54B8;
            goto L_800B54C8;
        L_800B5484:
            c.V0 = 6;
            if(c.A0 != c.V0) goto L_800B54C8;
            c.V0 = 4;
            goto L_800B54CC;
        L_800B54B8:
            c.V0 = 1;
            goto L_800B54CC;
        L_800B54C8:
            c.V0 = a.ReadU8(c.V1 + 73);
        L_800B54CC:
            c.RA = a.ReadU32(c.SP + 16);
            c.SP = (uint)(c.SP + 24);
            return;
        }


        /// <summary>
        /// Returns one field of the record resolved from A0 through the word at -12112, chosen by
        /// A1: 1 gives byte +232, 2 halfword +230, 3 byte +228, 4 an entry of the halfword table at
        /// word +0, 100 the word +76, and anything else 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B54D0(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 0x800F0000;
            c.V0 = a.ReadU32(c.V0 - 12112);
            c.SP = (uint)(c.SP - 32);
            a.WriteU32(c.SP + 16, c.S0);
            // A1 and A2 are kept in S0 and S1 across the indirect call, which receives A0
            // unchanged.
            c.S0 = (uint)c.A1;
            a.WriteU32(c.SP + 20, c.S1);
            a.WriteU32(c.SP + 24, c.RA);
            c.S1 = (uint)c.A2;
            c.RA = 0x800B54F4;
            Dispatcher.Call(c, m, c.V0);
            c.V1 = (uint)c.V0;
            c.V0 = 3;
            if(c.S0 == c.V0) goto L_800B55D8;
            c.V0 = ((int)c.S0 < 4) ? 1u : 0u;
            if(c.V0 == 0) goto L_800B5520;
            c.V0 = 1;
            if(c.S0 == c.V0) goto L_800B55C0;
            c.V0 = 2;
            if(c.S0 == c.V0) goto L_800B55CC;
            c.V0 = 0;
            goto L_800B5620;
        L_800B5520:
            c.V0 = 4;
            if(c.S0 == c.V0) goto L_800B55E0;
            c.V0 = 100;
            if(c.S0 == c.V0) goto L_800B55F0;
            c.V0 = 0;
            goto L_800B5620;
        L_800B55C0:
            c.V0 = a.ReadU8(c.V1 + 232);
            goto L_800B5620;
        L_800B55CC:
            c.V0 = a.ReadU16(c.V1 + 230);
            goto L_800B5620;
        L_800B55D8:
            c.V0 = a.ReadU8(c.V1 + 228);
            goto L_800B5620;
        L_800B55E0:
            c.V0 = a.ReadU8(c.V1 + 227);
            // Selector 4 with index A2: a negative index returns the count at +227 itself, and an
            // index at or past the count returns 0. An index below the count returns the halfword
            // at (word +0) + index * 2, so index 3 reads offset 6.
            if((int)c.S1 < 0) goto L_800B5620;
            c.V0 = ((int)c.S1 < (int)c.V0) ? 1u : 0u;
            if(c.V0 == 0) goto L_800B561C;
            c.V0 = (uint)(c.S1 << 1);
            c.V1 = a.ReadU32(c.V1 + 0);
            c.V0 = (uint)(c.V0 + c.V1);
            c.V0 = a.ReadU16(c.V0 + 0);
            goto L_800B5620;
        L_800B55F0:
            c.V0 = a.ReadU32(c.V1 + 76);
            goto L_800B5620;
        L_800B561C:
            c.V0 = 0;
        L_800B5620:
            c.RA = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = (uint)(c.SP + 32);
            return;
        }
    }
}
