/*
 * Builds and fills a large state block in one pass. It stores the incoming A1, runs a fixed series
 * of setup calls, and counts flagged bytes and table entries to size the block. It then links
 * fixed-size records inside the block and stores helper results there. It walks 24 table entries
 * and calls func_80013754 for the ones that qualify, then averages the sums those steps leave into
 * a position written at the block's start. Registers live in the CpuContext and every read and
 * write goes through PSMemory. The block pointer is kept in a global and re-read after calls,
 * while values held in S0–S7 and FP are expected to survive every call until they are restored at
 * the end.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled {
    public static partial class MediEvil_landmap {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800117F4_landmap(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            // Reserves a 72-byte frame. SP+32..68 hold the ten saved registers and SP+16..28 hold
            // extra words written just before some calls.
            c.SP = c.SP - (uint)72;
            // 2147549184 is the base of most globals used here; offsets written below as base+N
            // are relative to it.
            c.V0 = 2147549184;
            ps.WriteU32(c.SP + (uint)68, c.RA);
            ps.WriteU32(c.SP + (uint)64, c.FP);
            ps.WriteU32(c.SP + (uint)60, c.S7);
            ps.WriteU32(c.SP + (uint)56, c.S6);
            ps.WriteU32(c.SP + (uint)52, c.S5);
            ps.WriteU32(c.SP + (uint)48, c.S4);
            ps.WriteU32(c.SP + (uint)44, c.S3);
            ps.WriteU32(c.SP + (uint)40, c.S2);
            ps.WriteU32(c.SP + (uint)36, c.S1);
            ps.WriteU32(c.SP + (uint)32, c.S0);
            // The incoming A1 is kept in the global at base+20344; A0 is never read before being
            // overwritten.
            ps.WriteU32(c.V0 + (uint)20344, c.A1);
            c.RA = 2147555372;
            MediEvil_game.func_800A43B8(c, m);
            // Only bit 0 of func_800A43B8's V0 matters: set gives S3 = 35, clear gives 36. S3 then
            // becomes func_8005A9E0's first argument.
            c.V0 = c.V0 & 1;
            if (c.V0 == 0) {
                c.S3 = (uint)36;
            } else {
                c.S3 = (uint)36;
                c.S3 = (uint)35;
            }
            c.A0 = c.S3;
            c.A1 = (uint)10;
            c.A2 = (uint)2048;
            c.A3 = (uint)1536;
            c.RA = 2147555408;
            MediEvil_game.func_8005A9E0(c, m);
            // S3 is zeroed here but first used after the calls below, as the index of the 25-byte
            // scan, so it has to keep its value across them.
            c.S3 = (uint)0;
            c.RA = 2147555416;
            MediEvil_game.func_8005A5DC(c, m);
            c.A0 = (uint)0;
            c.RA = 2147555424;
            MediEvil_game.func_80065C14(c, m);
            c.A0 = uint.MaxValue;
            c.RA = 2147555432;
            MediEvil_game.func_80066950(c, m);
            c.A0 = (uint)0;
            c.RA = 2147555440;
            MediEvil_game.func_8009B5B4(c, m);
            c.A0 = (uint)85;
            c.RA = 2147555448;
            MediEvil_game.func_800A804C(c, m);
            c.A0 = (uint)85;
            c.RA = 2147555456;
            MediEvil_game.func_800A83E0(c, m);
            c.A0 = (uint)85;
            c.RA = 2147555464;
            MediEvil_game.func_800A8564(c, m);
            c.A0 = (uint)10;
            c.RA = 2147555472;
            MediEvil_game.func_8005AD88(c, m);
            c.RA = 2147555480;
            MediEvil_game.func_8005E234(c, m);
            c.RA = 2147555488;
            MediEvil_game.func_800241F4(c, m);
            c.V0 = 2148466688;
            // 2148466688 is a second base. The word at 2148466688-9412 is a pointer, called P
            // below, which is read again several times.
            c.A0 = ps.ReadU32(c.V0 - (uint)9412);
            c.V0 = 2147549184;
            c.V1 = c.V0;
            // base+20328 counts how many of the 25 bytes P+52..P+76 have bit 1 (value 2) set; for
            // example, if only P+52 and P+60 do, it ends at 2.
            ps.WriteU32(c.V1 + (uint)20328, (uint)0);
            c.V0 = c.A0 + c.S3;
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = ps.ReadU8(c.V0 + (uint)52);
                c.V0 = c.V0 & 2;
                if (c.V0 != 0) {
                    c.V0 = ps.ReadU32(c.V1 + (uint)20328);
                    c.V0 = c.V0 + 1;
                    ps.WriteU32(c.V1 + (uint)20328, c.V0);
                }
                c.S3 = c.S3 + 1;
                c.V0 = ((int)c.S3 < 25) ? 1u : 0u;
                if (c.V0 == 0) break;
                c.V0 = c.A0 + c.S3;
            }
            c.V0 = c.A0 + c.S3;
            // Counts the leading nonzero words of the 12-byte-stride table at base+17904. A zero
            // first word gives n = 0.
            c.V0 = 2147549184;
            c.V1 = c.V0 + (uint)17904;
            c.V0 = ps.ReadU32(c.V0 + (uint)17904);
            if (c.V0 == 0) {
                c.S3 = (uint)0;
            } else {
                c.S3 = (uint)0;
                // The pointer moves before each read, so the loop checks entries 1, 2 and onward,
                // and the final +1 counts entry 0. Entries 0–2 nonzero and entry 3 zero give 2
                // loop steps, then n = 3.
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V1 = c.V1 + 12;
                    c.V0 = ps.ReadU32(c.V1);
                    if (c.V0 == 0) break;
                    c.S3 = c.S3 + 1;
                }
                c.S3 = c.S3 + 1;
            }
            // A0 = (((3n << 2) + n) << 3) = 104n, plus 43808; for n = 3 that is 312 + 43808 =
            // 44120.
            c.A0 = c.S3 << 1;
            c.A0 = c.A0 + c.S3;
            c.A0 = c.A0 << 2;
            c.A0 = c.A0 + c.S3;
            c.A0 = c.A0 << 3;
            c.V0 = (uint)43808/*0xAB20*/;
            c.A0 = c.A0 + c.V0;
            c.A1 = (uint)0;
            c.RA = 2147555644;
            // The V0 returned here, called block below, is the base for the rest of the function.
            // It is stored at base+20376 and re-read from there after later calls.
            MediEvil_game.func_800A403C(c, m);
            c.A0 = (uint)0;
            c.A1 = 2148335616;
            c.A1 = c.A1 - 6928;
            c.A3 = (uint)64;
            c.V1 = 2148466688;
            // V0 still holds func_800A403C's result because nothing between the call and this
            // store changes it. block+8 keeps the count n.
            ps.WriteU32(c.V0 + (uint)8, c.S3);
            c.S3 = (uint)1;
            c.S2 = (uint)4;
            c.S1 = (uint)32768;
            c.A2 = ps.ReadU32(c.V1 - (uint)9292);
            c.V1 = 2148466688;
            c.T0 = ps.ReadU32(c.V1 - (uint)9412);
            // Fields past 32768 are reached as block+32768+offset, so this +3228 is block+35996.
            c.V1 = c.V0 + c.S1;
            ps.WriteU32(c.V0 + (uint)20, (uint)0);
            ps.WriteU32(c.V0 + (uint)12, c.S2);
            ps.WriteU32(c.V0 + (uint)28, (uint)0);
            ps.WriteU32(c.V0 + (uint)16, (uint)0);
            ps.WriteU32(c.V1 + (uint)3228, (uint)0);
            // block+24 copies the word at P+44. It is read back later as the row index into the
            // table at base+18708.
            c.V1 = ps.ReadU32(c.T0 + (uint)44);
            c.S0 = 2147549184;
            ps.WriteU32(c.S0 + (uint)20376, c.V0);
            ps.WriteU32(c.V0 + (uint)44, (uint)0);
            ps.WriteU32(c.V0 + (uint)48, (uint)0);
            ps.WriteU32(c.V0 + (uint)24, c.V1);
            c.V0 = (uint)48;
            c.V1 = (uint)184;
            // The four words 48, 184, 416 and 184 at SP+16..28 are set right before func_800A6758,
            // next to A0 = 0, A1 = 2148335616-6928, A2 = the word at 2148466688-9292 and A3 = 64.
            ps.WriteU32(c.SP + (uint)16, c.V0);
            c.V0 = (uint)416;
            ps.WriteU32(c.SP + (uint)20, c.V1);
            ps.WriteU32(c.SP + (uint)24, c.V0);
            ps.WriteU32(c.SP + (uint)28, c.V1);
            c.RA = 2147555772;
            MediEvil_game.func_800A6758(c, m);
            c.A1 = (uint)0;
            c.A2 = c.S3;
            c.V1 = ps.ReadU32(c.S0 + (uint)20376);
            c.A3 = c.S3;
            c.V1 = c.V1 + c.S1;
            // func_800A6758's result is kept at block+43380 and gets halfword 4 at its +22.
            // base+20320 and block+43388 are both set to 1.
            ps.WriteU32(c.V1 + (uint)10612, c.V0);
            ps.WriteU16(c.V0 + (uint)22, (ushort)((ulong)c.S2));
            c.A0 = ps.ReadU32(c.V1 + (uint)10612);
            c.V0 = 2147549184;
            ps.WriteU32(c.V0 + (uint)20320, c.A3);
            ps.WriteU32(c.V1 + (uint)10620, c.A3);
            c.RA = 2147555820;
            // Called twice on that same result: first with A1 = 0, A2 = 1, A3 = 1, then with A1 =
            // 1, A2 = 1.
            MediEvil_game.func_800A78C0(c, m);
            c.V0 = ps.ReadU32(c.S0 + (uint)20376);
            c.A1 = c.S3;
            c.V0 = c.V0 + c.S1;
            c.A0 = ps.ReadU32(c.V0 + (uint)10612);
            c.A2 = c.S3;
            c.RA = 2147555844;
            MediEvil_game.func_800A78C0(c, m);
            // Loop constants: S4's low half 0xFFFF fills halfwords, T3 keeps the low 24 bits of an
            // address and T8 the top byte of a word. The other registers hold the halfword values
            // written into the records.
            c.S4 = uint.MaxValue;
            c.T3 = (uint)16711680/*0xFF0000*/;
            c.T3 = c.T3 | 65535;
            c.T8 = (uint)4278190080/*0xFF000000*/;
            c.S2 = (uint)48;
            c.T7 = (uint)184;
            c.T6 = (uint)464;
            c.T5 = (uint)200;
            c.FP = (uint)56;
            c.S7 = (uint)32;
            c.S5 = (uint)480;
            c.T9 = (uint)208;
            // The records tile the block without gaps. Two 32-byte records from block+43392 end at
            // 43456, two 24-byte ones from there end at 43504, and eight 36-byte ones end at
            // 43792, just before the three words at 43796..43804.
            c.V1 = ps.ReadU32(c.S0 + (uint)20376);
            c.V0 = (uint)43392/*0xA980*/;
            c.T4 = c.V1 + c.V0;
            c.V0 = (uint)43456/*0xA9C0*/;
            c.T2 = c.V1 + c.V0;
            c.V0 = (uint)43504/*0xA9F0*/;
            c.A3 = c.V1 + c.V0;
            c.T0 = c.T2 + (uint)22;
            c.T1 = c.T4 + (uint)22;
            c.V1 = c.V1 + c.S1;
            c.V0 = uint.MaxValue;
            // block+35992 is set to 0xFFFFFFFF here and replaced near the end by func_80066E28's
            // result.
            ps.WriteU32(c.V1 + (uint)3224, c.V0);
            // Runs twice: S3 enters at 1, A2 takes its value before the decrement, and the loop
            // ends after the pass where A2 is 0.
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = (uint)7;
                // T1 = T4+22, so these writes land at T4+3 (7), T4+7 (36), T4+8, +10, +16, +18,
                // +24, +26 (0xFFFF) and T4+22 (64).
                ps.WriteU8(c.T1 - (uint)19, (byte)c.V0);
                c.V0 = (uint)36;
                ps.WriteU8(c.T1 - (uint)15, (byte)c.V0);
                c.V0 = (uint)64;
                c.V1 = c.T2 & c.T3;
                ps.WriteU16(c.T1 - (uint)14, (ushort)((ulong)c.S4));
                ps.WriteU16(c.T1 - (uint)12, (ushort)((ulong)c.S4));
                ps.WriteU16(c.T1 - (uint)6, (ushort)((ulong)c.S4));
                ps.WriteU16(c.T1 - (uint)4, (ushort)((ulong)c.S4));
                ps.WriteU16(c.T1 + (uint)2, (ushort)((ulong)c.S4));
                ps.WriteU16(c.T1 + (uint)4, (ushort)((ulong)c.S4));
                ps.WriteU16(c.T1, (ushort)((ulong)c.V0));
                c.T1 = c.T1 + (uint)32;
                c.A2 = c.S3;
                c.S3 = c.S3 - 1;
                // The first word of each 32-byte record keeps its top byte and takes the low 24
                // bits of the current 24-byte record's address, linking the two records.
                c.V0 = ps.ReadU32(c.T4);
                c.A1 = c.A3 + (uint)36;
                c.V0 = c.V0 & c.T8;
                c.V0 = c.V0 | c.V1;
                ps.WriteU32(c.T4, c.V0);
                c.V0 = (uint)5;
                // T0 = T2+22. Bytes +3 = 5, +4..+6 = 128 and +7 = 40, later 42; halfwords +8..+22
                // get the pairs (48,184), (464,184), (48,200), (464,200).
                ps.WriteU8(c.T0 - (uint)19, (byte)c.V0);
                c.V0 = (uint)40;
                ps.WriteU8(c.T0 - (uint)15, (byte)c.V0);
                c.V1 = c.V0;
                c.V0 = (uint)128;
                c.V1 = c.V1 | 2;
                ps.WriteU8(c.T0 - (uint)18, (byte)c.V0);
                ps.WriteU8(c.T0 - (uint)17, (byte)c.V0);
                ps.WriteU8(c.T0 - (uint)16, (byte)c.V0);
                c.V0 = c.A3 & c.T3;
                c.T4 = c.T4 + (uint)32;
                ps.WriteU16(c.T0 - (uint)14, (ushort)((ulong)c.S2));
                ps.WriteU16(c.T0 - (uint)12, (ushort)((ulong)c.T7));
                ps.WriteU16(c.T0 - (uint)10, (ushort)((ulong)c.T6));
                ps.WriteU16(c.T0 - (uint)8, (ushort)((ulong)c.T7));
                ps.WriteU16(c.T0 - (uint)6, (ushort)((ulong)c.S2));
                ps.WriteU16(c.T0 - (uint)4, (ushort)((ulong)c.T5));
                ps.WriteU16(c.T0 - (uint)2, (ushort)((ulong)c.T6));
                ps.WriteU16(c.T0, (ushort)((ulong)c.T5));
                ps.WriteU8(c.T0 - (uint)15, (byte)c.V1);
                // Links the 24-byte record to the first 36-byte record at A3 in the same way.
                c.V1 = ps.ReadU32(c.T2);
                c.T0 = c.T0 + (uint)24;
                c.V1 = c.V1 & c.T8;
                c.V1 = c.V1 | c.V0;
                ps.WriteU32(c.T2, c.V1);
                // Each 36-byte record gets byte +3 = 8 and byte +7 = 56, later 58, zeroes a few
                // other bytes and takes four halfword pairs at +8, +16, +24 and +32. The first
                // three link to the next record through their first word.
                c.S6 = (uint)8;
                ps.WriteU8(c.A3 + (uint)3, (byte)c.S6);
                ps.WriteU8(c.A3 + (uint)7, (byte)c.FP);
                ps.WriteU8(c.A3 + (uint)4, (byte)0);
                ps.WriteU8(c.A3 + (uint)5, (byte)0);
                ps.WriteU8(c.A3 + (uint)6, (byte)0);
                ps.WriteU8(c.A3 + (uint)12, (byte)0);
                c.S6 = (uint)176;
                c.V1 = c.A1 & c.T3;
                c.V0 = c.FP;
                c.V0 = c.V0 | 2;
                c.A0 = ps.ReadU32(c.A3);
                c.T2 = c.T2 + (uint)24;
                ps.WriteU8(c.A3 + (uint)13, (byte)0);
                ps.WriteU8(c.A3 + (uint)14, (byte)0);
                // The first record's pairs are (32,176), (480,176), (48,184), (464,184); its last
                // two match the 24-byte record's first two.
                ps.WriteU16(c.A3 + (uint)8, (ushort)((ulong)c.S7));
                ps.WriteU16(c.A3 + (uint)10, (ushort)((ulong)c.S6));
                ps.WriteU16(c.A3 + (uint)16, (ushort)((ulong)c.S5));
                ps.WriteU16(c.A3 + (uint)18, (ushort)((ulong)c.S6));
                ps.WriteU16(c.A3 + (uint)24, (ushort)((ulong)c.S2));
                ps.WriteU16(c.A3 + (uint)26, (ushort)((ulong)c.T7));
                ps.WriteU16(c.A3 + (uint)32, (ushort)((ulong)c.T6));
                ps.WriteU16(c.A3 + (uint)34, (ushort)((ulong)c.T7));
                ps.WriteU8(c.A3 + (uint)7, (byte)c.V0);
                c.A0 = c.A0 & c.T8;
                c.A0 = c.A0 | c.V1;
                ps.WriteU32(c.A3, c.A0);
                c.A3 = c.A1;
                c.S6 = (uint)8;
                ps.WriteU8(c.A3 + (uint)3, (byte)c.S6);
                c.S6 = (uint)176;
                c.A0 = c.A3 + (uint)36;
                c.V1 = c.A0 & c.T3;
                ps.WriteU8(c.A3 + (uint)7, (byte)c.FP);
                c.V0 = c.FP;
                c.A1 = ps.ReadU32(c.A3);
                c.V0 = c.V0 | 2;
                ps.WriteU8(c.A3 + (uint)12, (byte)0);
                ps.WriteU8(c.A3 + (uint)13, (byte)0);
                ps.WriteU8(c.A3 + (uint)14, (byte)0);
                ps.WriteU8(c.A3 + (uint)28, (byte)0);
                ps.WriteU8(c.A3 + (uint)29, (byte)0);
                ps.WriteU8(c.A3 + (uint)30, (byte)0);
                ps.WriteU16(c.A3 + (uint)8, (ushort)((ulong)c.T6));
                ps.WriteU16(c.A3 + (uint)10, (ushort)((ulong)c.T7));
                ps.WriteU16(c.A3 + (uint)16, (ushort)((ulong)c.S5));
                ps.WriteU16(c.A3 + (uint)18, (ushort)((ulong)c.S6));
                ps.WriteU16(c.A3 + (uint)24, (ushort)((ulong)c.T6));
                ps.WriteU16(c.A3 + (uint)26, (ushort)((ulong)c.T5));
                ps.WriteU16(c.A3 + (uint)32, (ushort)((ulong)c.S5));
                ps.WriteU16(c.A3 + (uint)34, (ushort)((ulong)c.T9));
                ps.WriteU8(c.A3 + (uint)7, (byte)c.V0);
                c.A1 = c.A1 & c.T8;
                c.A1 = c.A1 | c.V1;
                ps.WriteU32(c.A3, c.A1);
                c.A3 = c.A0;
                c.S6 = (uint)8;
                c.A0 = c.A3 + (uint)36;
                c.V1 = c.A0 & c.T3;
                ps.WriteU8(c.A3 + (uint)7, (byte)c.FP);
                c.V0 = c.FP;
                ps.WriteU8(c.A3 + (uint)3, (byte)c.S6);
                c.A1 = ps.ReadU32(c.A3);
                c.V0 = c.V0 | 2;
                ps.WriteU8(c.A3 + (uint)20, (byte)0);
                ps.WriteU8(c.A3 + (uint)21, (byte)0);
                ps.WriteU8(c.A3 + (uint)22, (byte)0);
                ps.WriteU8(c.A3 + (uint)28, (byte)0);
                ps.WriteU8(c.A3 + (uint)29, (byte)0);
                ps.WriteU8(c.A3 + (uint)30, (byte)0);
                ps.WriteU16(c.A3 + (uint)8, (ushort)((ulong)c.S2));
                ps.WriteU16(c.A3 + (uint)10, (ushort)((ulong)c.T5));
                ps.WriteU16(c.A3 + (uint)16, (ushort)((ulong)c.T6));
                ps.WriteU16(c.A3 + (uint)18, (ushort)((ulong)c.T5));
                ps.WriteU16(c.A3 + (uint)24, (ushort)((ulong)c.S7));
                ps.WriteU16(c.A3 + (uint)26, (ushort)((ulong)c.T9));
                ps.WriteU16(c.A3 + (uint)32, (ushort)((ulong)c.S5));
                ps.WriteU16(c.A3 + (uint)34, (ushort)((ulong)c.T9));
                ps.WriteU8(c.A3 + (uint)7, (byte)c.V0);
                c.A1 = c.A1 & c.T8;
                c.A1 = c.A1 | c.V1;
                ps.WriteU32(c.A3, c.A1);
                c.A3 = c.A0;
                ps.WriteU8(c.A3 + (uint)7, (byte)c.FP);
                c.V0 = c.FP;
                ps.WriteU8(c.A3 + (uint)3, (byte)c.S6);
                c.S6 = (uint)176;
                c.V0 = c.V0 | 2;
                ps.WriteU8(c.A3 + (uint)4, (byte)0);
                ps.WriteU8(c.A3 + (uint)5, (byte)0);
                ps.WriteU8(c.A3 + (uint)6, (byte)0);
                ps.WriteU8(c.A3 + (uint)20, (byte)0);
                ps.WriteU8(c.A3 + (uint)21, (byte)0);
                ps.WriteU8(c.A3 + (uint)22, (byte)0);
                ps.WriteU16(c.A3 + (uint)8, (ushort)((ulong)c.S7));
                ps.WriteU16(c.A3 + (uint)10, (ushort)((ulong)c.S6));
                ps.WriteU16(c.A3 + (uint)16, (ushort)((ulong)c.S2));
                ps.WriteU8(c.A3 + (uint)7, (byte)c.V0);
                ps.WriteU16(c.A3 + (uint)18, (ushort)((ulong)c.T7));
                ps.WriteU16(c.A3 + (uint)24, (ushort)((ulong)c.S7));
                ps.WriteU16(c.A3 + (uint)26, (ushort)((ulong)c.T9));
                ps.WriteU16(c.A3 + (uint)32, (ushort)((ulong)c.S2));
                ps.WriteU16(c.A3 + (uint)34, (ushort)((ulong)c.T5));
                if (c.A2 == 0) break;
                c.A3 = c.A3 + (uint)36;
            }
            c.A3 = c.A3 + (uint)36;
            c.A0 = (uint)0;
            c.A1 = 2148335616;
            c.A1 = c.A1 - 6928;
            // The second func_800A6758 call uses A3 = 2 and extra words 444, 32, 28, 16. S4 is
            // zeroed here as the index of the 24-entry loop below.
            c.A3 = (uint)2;
            c.S4 = c.A0;
            c.S3 = (uint)2148466688;
            c.A2 = ps.ReadU32(c.S3 - (uint)9292);
            c.V0 = (uint)444;
            ps.WriteU32(c.SP + (uint)16, c.V0);
            c.V0 = (uint)32;
            ps.WriteU32(c.SP + (uint)20, c.V0);
            c.V0 = (uint)28;
            ps.WriteU32(c.SP + (uint)24, c.V0);
            c.V0 = (uint)16;
            ps.WriteU32(c.SP + (uint)28, c.V0);
            c.RA = 2147556612;
            MediEvil_game.func_800A6758(c, m);
            c.A1 = 2147549184;
            c.S1 = 2147549184;
            c.V1 = ps.ReadU32(c.S1 + (uint)20376);
            c.S2 = (uint)32768;
            c.V1 = c.V1 + c.S2;
            c.A0 = ps.ReadU32(c.V1 + (uint)10612);
            c.A1 = c.A1 + (uint)20096;
            // The new result goes to block+43384, and halfword +22 of the object at block+43380 is
            // set to 4 again. func_800A6A3C then gets the new result with A1 = base+20096 and A2 =
            // 0.
            ps.WriteU32(c.V1 + (uint)10616, c.V0);
            c.V0 = (uint)4;
            ps.WriteU16(c.A0 + (uint)22, (ushort)((ulong)c.V0));
            c.A0 = ps.ReadU32(c.V1 + (uint)10616);
            c.A2 = (uint)0;
            c.RA = 2147556664;
            MediEvil_game.func_800A6A3C(c, m);
            // Three func_800A505C calls use A0/A1 = 420/24, 416/184 and 440/184, with A3 read at
            // +18280, +17588 and +17584 of the object at 2148466688-8812. Each V0 is stored at
            // block+43796, +43800 or +43804 after the next call's arguments are loaded, since
            // nothing in between changes V0.
            c.S0 = 2148466688;
            c.A2 = ps.ReadU32(c.S3 - (uint)9292);
            c.V0 = ps.ReadU32(c.S0 - (uint)8812);
            c.A0 = (uint)420;
            ps.WriteU32(c.SP + (uint)16, (uint)0);
            c.A3 = ps.ReadU32(c.V0 + (uint)18280);
            c.A1 = (uint)24;
            c.RA = 2147556696;
            MediEvil_game.func_800A505C(c, m);
            c.A0 = (uint)416;
            c.A2 = ps.ReadU32(c.S3 - (uint)9292);
            c.V1 = ps.ReadU32(c.S1 + (uint)20376);
            c.A1 = ps.ReadU32(c.S0 - (uint)8812);
            c.V1 = c.V1 + c.S2;
            ps.WriteU32(c.V1 + (uint)11028, c.V0);
            ps.WriteU32(c.SP + (uint)16, (uint)0);
            c.A3 = ps.ReadU32(c.A1 + (uint)17588);
            c.A1 = (uint)184;
            c.RA = 2147556736;
            MediEvil_game.func_800A505C(c, m);
            c.A0 = (uint)440;
            c.A2 = ps.ReadU32(c.S3 - (uint)9292);
            c.V1 = ps.ReadU32(c.S1 + (uint)20376);
            c.A1 = ps.ReadU32(c.S0 - (uint)8812);
            c.V1 = c.V1 + c.S2;
            ps.WriteU32(c.V1 + (uint)11032, c.V0);
            ps.WriteU32(c.SP + (uint)16, (uint)0);
            c.A3 = ps.ReadU32(c.A1 + (uint)17584);
            c.A1 = (uint)184;
            c.RA = 2147556776;
            MediEvil_game.func_800A505C(c, m);
            c.V1 = ps.ReadU32(c.S1 + (uint)20376);
            c.S3 = (uint)2148466688;
            c.V1 = c.V1 + c.S2;
            ps.WriteU32(c.V1 + (uint)11036, c.V0);
            c.RA = 2147556796;
            // Calls through the dispatcher by address, then five routines of this class in fixed
            // order; none of their arguments are set here.
            Dispatcher.Call(c,m,2147558008);
            c.RA = 2147556804;
            func_80012C48(c, m);
            c.RA = 2147556812;
            func_80013828(c, m);
            c.RA = 2147556820;
            func_800123C8(c, m);
            c.RA = 2147556828;
            func_800124D4(c, m);
            c.RA = 2147556836;
            func_80012124(c, m);
            c.V0 = 2147549184;
            // S1 and S0 walk a 24-byte-stride table at base+19508. S1 points to each entry's first
            // word and S0 to its second, so S0+12 is the entry's +16 word.
            c.S1 = c.V0 + (uint)19508;
            c.S0 = c.S1 + (uint)4;
            c.V0 = 2147549184;
            // base+20272 and the words at base+20280, +20284 and +20288 are zeroed before the
            // loop. Afterwards 20272 serves as the divisor of the sums at 20280 and 20284.
            ps.WriteU32(c.V0 + (uint)20272, (uint)0);
            c.V0 = 2147549184;
            ps.WriteU32(c.V0 + (uint)20280, (uint)0);
            c.V0 = c.V0 + (uint)20280;
            ps.WriteU32(c.V0 + (uint)4, (uint)0);
            ps.WriteU32(c.V0 + (uint)8, (uint)0);
            // For entry i the flag byte P+104+i picks the path. If bit 0 is set, func_80013754 is
            // called for both ids with A1 = 1. Otherwise the entry goes on only if every bit of
            // its +16 mask is also set in the word at P+48.
            while (true) {
                Interrupts.Poll(c, m);
                c.A0 = ps.ReadU32(c.S3 - (uint)9412);
                c.A2 = c.A0 + c.S4;
                c.A1 = ps.ReadU8(c.A2 + (uint)104);
                c.V0 = c.A1 & 1;
                // callFinal guards the shared last call, whose A0 and A1 are set by whichever path
                // reaches it.
                bool callFinal = true;
                if (c.V0 == 0) {
                    c.V1 = ps.ReadU32(c.S0 + (uint)12);
                    c.V0 = ps.ReadU32(c.A0 + (uint)48);
                    c.V0 = c.V0 & c.V1;
                    // A mask of 0b0101 against P+48 = 0b0111 passes, while 0b0011 fails and makes
                    // no call; a zero mask always passes.
                    if (c.V0 != c.V1) {
                        c.V0 = c.A1 | 1;
                        callFinal = false;
                    } else {
                        c.V0 = c.A1 | 1;
                        // A passing entry sets bit 0 of its flag byte, so any later read of that
                        // byte takes the A1 = 1 path.
                        ps.WriteU8(c.A2 + (uint)104, (byte)c.V0);
                        c.V0 = ps.ReadU32(c.S3 - (uint)9412);
                        c.A0 = ps.ReadU32(c.S1);
                        c.V0 = c.V0 + c.A0;
                        c.V0 = ps.ReadU8(c.V0 + (uint)80);
                        c.V0 = c.V0 & 1;
                        // Each id also has a flag byte at P+80+id; func_80013754 is called with A1
                        // = 0 only for ids whose bit 0 is clear.
                        if (c.V0 == 0) {
                            c.A1 = (uint)0;
                            c.RA = 2147556980;
                            func_80013754(c, m);
                        }
                        c.V0 = ps.ReadU32(c.S3 - (uint)9412);
                        c.A0 = ps.ReadU32(c.S0);
                        c.V0 = c.V0 + c.A0;
                        c.V0 = ps.ReadU8(c.V0 + (uint)80);
                        c.V0 = c.V0 & 1;
                        if (c.V0 != 0) {
                            c.A1 = (uint)0;
                            callFinal = false;
                        } else {
                            c.A1 = (uint)0;
                        }
                    }
                } else {
                    c.A0 = ps.ReadU32(c.S1);
                    c.A1 = (uint)1;
                    c.RA = 2147557036;
                    func_80013754(c, m);
                    c.A0 = ps.ReadU32(c.S0);
                    c.A1 = (uint)1;
                }
                if (callFinal) {
                    c.RA = 2147557052;
                    func_80013754(c, m);
                }
                c.S4 = c.S4 + 1;
                c.S0 = c.S0 + (uint)24;
                // Unsigned compare, so S4 runs 0..23 and S0 and S1 each advance 24 times.
                c.V0 = (c.S4 < (uint)24) ? 1u : 0u;
                if (c.V0 == 0) break;
                c.S1 = c.S1 + (uint)24;
            }
            c.S1 = c.S1 + (uint)24;
            c.S5 = 2148466688;
            c.V0 = c.S5 - (uint)4580;
            // 4294966271 has only bit 10 clear, so the word at 2148466688-4580+8 loses bit 10
            // whether or not anything was counted.
            c.A0 = (uint)4294966271;
            c.S4 = 2147549184;
            c.V1 = ps.ReadU32(c.V0 + (uint)8);
            c.A1 = ps.ReadU32(c.S4 + (uint)20272);
            c.V1 = c.V1 & c.A0;
            // With a zero count the averaging is skipped and base+20272, 20280 and 20284 keep the
            // values the loop left.
            if (c.A1 == 0) {
                ps.WriteU32(c.V0 + (uint)8, c.V1);
            } else {
                ps.WriteU32(c.V0 + (uint)8, c.V1);
                c.S1 = 2147549184;
                c.V1 = ps.ReadU32(c.S1 + (uint)20280);
                if (c.A1 != 0) {
                    // Signed division of the sum at base+20280 by the count, for example 300 / 3 =
                    // 100. The one overflowing case, -2147483648 / -1, gets LO = -2147483648
                    // instead of throwing.
                    if (c.V1 == 2147483648 && c.A1 == uint.MaxValue) {
                        c.LO = 2147483648;
                        c.HI = (uint)0;
                    } else {
                        c.LO = (uint)((int)c.V1 / (int)c.A1);
                        c.HI = (uint)((int)c.V1 % (int)c.A1);
                    }
                }
                c.V1 = c.LO;
                c.S0 = c.S1 + (uint)20280;
                c.A2 = ps.ReadU32(c.S0 + (uint)4);
                if (c.A1 != 0) {
                    if (c.A2 == 2147483648 && c.A1 == uint.MaxValue) {
                        c.LO = 2147483648;
                        c.HI = (uint)0;
                    } else {
                        c.LO = (uint)((int)c.A2 / (int)c.A1);
                        c.HI = (uint)((int)c.A2 % (int)c.A1);
                    }
                }
                c.A2 = c.LO;
                c.S2 = 2147549184;
                c.V0 = 2147549184;
                c.A3 = ps.ReadU32(c.V0 + (uint)20376);
                c.A1 = 2147549184;
                ps.WriteU32(c.S1 + (uint)20280, c.V1);
                ps.WriteU32(c.S0 + (uint)4, c.A2);
                c.A0 = ps.ReadU32(c.A3 + (uint)24);
                c.A1 = c.A1 + (uint)18708;
                // Index k from block+24 selects row 36k of the table at base+18708 ((k << 3) + k,
                // then << 2). That row's +4 and +8 words are subtracted from the two averages.
                c.V0 = c.A0 << 3;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A1;
                c.V0 = ps.ReadU32(c.V0 + (uint)4);
                c.S3 = c.S2 + (uint)20304;
                c.V1 = c.V1 - c.V0;
                ps.WriteU32(c.S1 + (uint)20280, c.V1);
                c.V1 = ps.ReadU32(c.A3 + (uint)24);
                c.A0 = c.S0;
                c.V0 = c.V1 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A1;
                c.V0 = ps.ReadU32(c.V0 + (uint)8);
                c.A1 = c.S3;
                // base+20288 is zeroed, then func_800A4B9C gets A0 = base+20280 and A1 =
                // base+20304.
                ps.WriteU32(c.S0 + (uint)8, (uint)0);
                c.A2 = c.A2 - c.V0;
                ps.WriteU32(c.S0 + (uint)4, c.A2);
                c.RA = 2147557260;
                MediEvil_game.func_800A4B9C(c, m);
                c.V0 = ps.ReadU32(c.S1 + (uint)20280);
                // Both values are read back after the call and squared. Only the low 32 bits of
                // each product (LO) go into the sum passed to func_8009B1AC.
                long squareX = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)squareX;
                c.HI = (uint)(squareX >> 32);
                c.V1 = c.LO;
                c.V0 = ps.ReadU32(c.S0 + (uint)4);
                long squareY = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)squareY;
                c.HI = (uint)(squareY >> 32);
                c.T0 = c.LO;
                c.A0 = c.V1 + c.T0;
                c.RA = 2147557300;
                MediEvil_game.func_8009B1AC(c, m);
                // 1717960704 | 26215 = 1717986919. Taking HI of the product, shifting it right by
                // 1 and subtracting the sign bit gives the result divided by 5, truncated toward
                // zero; 100 gives HI 40, then 20, then 21 after the +1 stored in base+20272.
                c.A0 = (uint)1717960704;
                c.A0 = c.A0 | 26215;
                long scaled = (long)(int)c.V0 * (long)(int)c.A0;
                c.LO = (uint)scaled;
                c.HI = (uint)(scaled >> 32);
                c.V1 = ps.ReadU32(c.S1 + (uint)20280);
                c.V0 = (uint)((int)c.V0 >> 31);
                // Meanwhile the pair at base+20280 is shifted left by 12 (times 4096), and the
                // pair at base+20304 is multiplied by 5 as (a << 2) + a.
                c.V1 = c.V1 << 12;
                ps.WriteU32(c.S1 + (uint)20280, c.V1);
                c.V1 = ps.ReadU32(c.S0 + (uint)4);
                c.A1 = ps.ReadU32(c.S2 + (uint)20304);
                c.V1 = c.V1 << 12;
                ps.WriteU32(c.S0 + (uint)4, c.V1);
                c.V1 = c.A1 << 2;
                c.A0 = ps.ReadU32(c.S3 + (uint)4);
                c.V1 = c.V1 + c.A1;
                ps.WriteU32(c.S2 + (uint)20304, c.V1);
                c.V1 = c.A0 << 2;
                c.V1 = c.V1 + c.A0;
                ps.WriteU32(c.S3 + (uint)4, c.V1);
                // HI still holds the product from the multiply above, since nothing in between
                // writes LO or HI.
                c.T0 = c.HI;
                c.V1 = (uint)((int)c.T0 >> 1);
                c.V1 = c.V1 - c.V0;
                c.V1 = c.V1 + 1;
                ps.WriteU32(c.S4 + (uint)20272, c.V1);
            }
            c.S1 = 2147549184;
            c.S0 = (uint)32768;
            c.V1 = 2147549184;
            c.A0 = (uint)25600;
            c.A2 = ps.ReadU32(c.S1 + (uint)20376);
            c.A1 = ps.ReadU32(c.V1 + (uint)20280);
            c.A3 = c.A2 + c.S0;
            // block+0 and block+4 take the sign-extended halfwords at block+43374 and block+43378,
            // plus the words at base+20280 and base+20284, less 256 and 120. For example, 300 +
            // 4096 - 256 = 4140.
            c.V0 = (uint)(short)ps.ReadU16(c.A3 + (uint)10606);
            c.V1 = c.V1 + (uint)20280;
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 - (uint)256;
            ps.WriteU32(c.A2, c.V0);
            c.V0 = (uint)(short)ps.ReadU16(c.A3 + (uint)10610);
            c.V1 = ps.ReadU32(c.V1 + (uint)4);
            c.A1 = (uint)10240;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 - (uint)120;
            ps.WriteU32(c.A2 + (uint)4, c.V0);
            c.RA = 2147557468;
            MediEvil_game.func_800A47C0(c, m);
            c.A0 = (uint)1;
            c.A1 = (uint)0;
            c.A2 = (uint)8;
            c.V1 = 2148466688;
            // The word at 0x1F800000+4 indexes a table of words at 2148466688-8716, 4 bytes per
            // entry. The chosen word is copied to 0x1F800000+16 before func_8004E7B0 runs with A0
            // = 1, A1 = 0, A2 = 8.
            c.V0 = (uint)528482304/*0x1F800000*/;
            c.V0 = ps.ReadU32(c.V0 + (uint)4);
            c.V1 = c.V1 - (uint)8716;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = ps.ReadU32(c.V0);
            c.V0 = (uint)528482304/*0x1F800000*/;
            ps.WriteU32(c.V0 + (uint)16, c.V1);
            c.RA = 2147557520;
            MediEvil_game.func_8004E7B0(c, m);
            c.RA = 2147557528;
            MediEvil_game.func_8009BF28(c, m);
            c.A0 = (uint)105;
            c.A1 = (uint)0;
            c.A2 = c.A1;
            c.A3 = c.A1;
            ps.WriteU32(c.SP + (uint)16, (uint)0);
            c.RA = 2147557552;
            MediEvil_game.func_80066E28(c, m);
            // func_80066E28's result, from A0 = 105 and the other arguments 0, replaces the
            // 0xFFFFFFFF at block+35992.
            c.V1 = ps.ReadU32(c.S1 + (uint)20376);
            c.V1 = c.V1 + c.S0;
            ps.WriteU32(c.V1 + (uint)3224, c.V0);
            c.RA = 2147557572;
            MediEvil_game.func_8006D4CC(c, m);
            c.A0 = (uint)14;
            c.RA = 2147557580;
            MediEvil_game.func_8006D9BC(c, m);
            c.V0 = 2148466688;
            c.V1 = ps.ReadU32(c.V0 - (uint)9412);
            c.V0 = ps.ReadU8(c.V1 + (uint)58);
            // Sets bit 4 (value 16) of byte P+58.
            c.V0 = c.V0 | 16;
            ps.WriteU8(c.V1 + (uint)58, (byte)c.V0);
            c.RA = ps.ReadU32(c.SP + (uint)68);
            c.FP = ps.ReadU32(c.SP + (uint)64);
            c.S7 = ps.ReadU32(c.SP + (uint)60);
            c.S6 = ps.ReadU32(c.SP + (uint)56);
            // This clear uses S5, which still holds 2148466688 from the averaging step, so it has
            // to come before S5 is restored from the frame. It zeroes the same word whose +8 had
            // bit 10 cleared.
            ps.WriteU32(c.S5 - (uint)4580, (uint)0);
            c.S5 = ps.ReadU32(c.SP + (uint)52);
            c.S4 = ps.ReadU32(c.SP + (uint)48);
            c.S3 = ps.ReadU32(c.SP + (uint)44);
            c.S2 = ps.ReadU32(c.SP + (uint)40);
            c.S1 = ps.ReadU32(c.SP + (uint)36);
            c.S0 = ps.ReadU32(c.SP + (uint)32);
            c.V0 = 2147549184;
            // base+20368 is zeroed last, and SP then returns to its value at entry.
            ps.WriteU32(c.V0 + (uint)20368, (uint)0);
            c.SP = c.SP + (uint)72;
        }
    }
}
