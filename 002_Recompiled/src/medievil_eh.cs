using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    /// <summary>
    /// Holds only static methods with no C# fields, so the routines are coupled only through
    /// CpuContext registers and the memory image; each one sees whatever earlier routines left
    /// there.
    /// </summary>
    public static class MediEvil_eh {
        /// <summary>
        /// Updates the current record after func_80047FC8 runs: it looks up a 4-byte table entry by
        /// the +12 sub-record's byte at +6 and stores that entry shifted right by 4 as the
        /// sub-record's byte at +18, stores func_800A43B8's result cut to 12 bits as the first word
        /// of the +144 block, then calls func_80048548 with A0 = 130 and A1 = 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010068(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            // A 32-byte frame keeps S0 at SP+16, S1 at SP+20 and RA at SP+24; S0 and S1 carry
            // values across the three calls, so the caller's copies must be saved first.
            c.SP = c.SP - 32;
            a.WriteU32((uint)(c.SP + 16), c.S0);
            // S0 holds the fixed base for the whole routine, so the record pointer at base+164 can
            // be fetched again after each call.
            c.S0 = 528482304;
            c.V0 = a.ReadU32((uint)(c.S0 + 164));
            a.WriteU32((uint)(c.SP + 24), c.RA);
            a.WriteU32((uint)(c.SP + 20), c.S1);
            // The +144 block pointer is taken before func_80047FC8 runs and kept in S1, and the
            // store after func_800A43B8 goes to that same address.
            c.S1 = a.ReadU32((uint)(c.V0 + 144));
            // RA is loaded with a fixed value before every call as the callee's return register;
            // the caller's own RA was already saved at SP+24 and is reloaded at the end.
            c.RA = 2147549324;
            MediEvil_game.func_80047FC8(c, m);
            // V0 was overwritten by the call, so the record pointer is read again from base+164
            // instead of being reused.
            c.V0 = a.ReadU32((uint)(c.S0 + 164));
            c.A0 = a.ReadU32((uint)(c.V0 + 12));
            c.V1 = 2147549184;
            c.V0 = a.ReadU8((uint)(c.A0 + 6));
            // V1 becomes the base of a table of 4-byte entries at 2147549184 + 9752, indexed by
            // the sub-record's byte at +6.
            c.V1 = c.V1 + 9752;
            // Multiplying the index by 4 turns it into a byte offset; e.g. index 3 reads the entry
            // 12 bytes past the table start.
            c.V0 = ((uint)(c.V0) << 2) & 0xFFFFFFFF;
            c.V0 = c.V0 + c.V1;
            c.V0 = a.ReadU32((uint)(c.V0));
            // The arithmetic shift divides by 16 rounding toward negative infinity, and only the
            // low 8 bits reach the byte at +18; e.g. an entry of 400 stores 25.
            c.V0 = (uint)((int)c.V0 >> 4);
            a.WriteU8((uint)(c.A0 + 18), (byte)c.V0);
            c.RA = 2147549376;
            MediEvil_game.func_800A43B8(c, m);
            // Keeps only the low 12 bits, so the stored word is in 0..4095; e.g. 0x12345 becomes
            // 0x345, which is 837.
            c.V0 = c.V0 & 4095;
            c.A0 = 130;
            c.A1 = 1;
            // S1 still points at the +144 block captured before the first call.
            a.WriteU32((uint)(c.S1), c.V0);
            c.RA = 2147549396;
            MediEvil_game.func_80048548(c, m);
            // Reloads RA, S1 and S0 from the frame and then releases the 32 bytes, leaving SP as
            // it was on entry.
            c.RA = a.ReadU32((uint)(c.SP + 24));
            c.S1 = a.ReadU32((uint)(c.SP + 20));
            c.S0 = a.ReadU32((uint)(c.SP + 16));
            c.SP = c.SP + 32;
            return;
        }

        // Starts at 0x800100E8
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800100E8_eh(CpuContext c, IMemory m) {
            // Scales three bytes of the +12 sub-record (+16, +17, +18) by 16 into halfwords at
            // base+128, +130 and +132 and passes them with record+16 to func_800A7A3C, then
            // advances the first word of the +144 block by a per-type table step modulo 4096. It
            // next fills a fixed block at base+96 and passes it to func_800AC700 and func_800A4E3C
            // together with the new word and record+16. S2 holds the base and S1 the +144 block
            // throughout, in a 32-byte frame that also saves S0 and RA.
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 32;
            a.WriteU32((uint)(c.SP + 24), c.S2);
            // S2 keeps the base for the later reloads of base+164; A1 is the record pointer used
            // by the three byte reads below.
            c.S2 = 528482304;
            c.A1 = a.ReadU32((uint)(c.S2 + 164));
            a.WriteU32((uint)(c.SP + 28), c.RA);
            a.WriteU32((uint)(c.SP + 20), c.S1);
            a.WriteU32((uint)(c.SP + 16), c.S0);
            c.V0 = a.ReadU32((uint)(c.A1 + 12));
            // A0 is set to the base again, this time as the destination of the three scaled
            // halfwords.
            c.A0 = 528482304;
            c.V0 = a.ReadU8((uint)(c.V0 + 16));
            c.S1 = a.ReadU32((uint)(c.A1 + 144));
            // Shifting left by 4 multiplies by 16; e.g. byte 12 becomes 192, stored as a 16-bit
            // value.
            c.V0 = ((uint)(c.V0) << 4) & 0xFFFFFFFF;
            a.WriteU16((uint)(c.A0 + 128), (ushort)c.V0);
            c.V0 = a.ReadU32((uint)(c.A1 + 12));
            c.V0 = a.ReadU8((uint)(c.V0 + 17));
            // A0 now addresses base+128, so the next two stores land at base+130 and base+132.
            c.A0 = c.A0 + 128;
            c.V0 = ((uint)(c.V0) << 4) & 0xFFFFFFFF;
            a.WriteU16((uint)(c.A0 + 2), (ushort)c.V0);
            c.V0 = a.ReadU32((uint)(c.A1 + 12));
            c.V0 = a.ReadU8((uint)(c.V0 + 18));
            // A1 becomes record+16, the second argument to func_800A7A3C next to A0 = base+128.
            c.A1 = c.A1 + 16;
            c.V0 = ((uint)(c.V0) << 4) & 0xFFFFFFFF;
            a.WriteU16((uint)(c.A0 + 4), (ushort)c.V0);
            c.RA = 2147549520;
            MediEvil_game.func_800A7A3C(c, m);
            c.V0 = a.ReadU32((uint)(c.S2 + 164));
            c.V1 = a.ReadU32((uint)(c.V0 + 12));
            c.V0 = 2147549184;
            c.V1 = a.ReadU8((uint)(c.V1 + 6));
            // The step comes from a 4-byte table at 2147549184 + 9772, indexed by the sub-record's
            // byte at +6 times 4.
            c.V0 = c.V0 + 9772;
            c.V1 = ((uint)(c.V1) << 2) & 0xFFFFFFFF;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32((uint)(c.S1));
            c.V1 = a.ReadU32((uint)(c.V1));
            c.S0 = 528482304;
            c.V0 = c.V0 + c.V1;
            // Keeps the sum in 0..4095 so it wraps; e.g. 4000 plus a step of 200 gives 4200,
            // stored as 104.
            c.V0 = c.V0 & 4095;
            a.WriteU32((uint)(c.S1), c.V0);
            // Fills base+96 with 4096 at +0, 0 at +4, 4096 at +8, 0 at +12 and the halfword 4096
            // at +16; func_800AC700 and func_800A4E3C both receive this block in A1.
            c.V0 = 4096;
            a.WriteU32((uint)(c.S0 + 96), c.V0);
            // S0 moves to base+96 and keeps that value for both calls below.
            c.S0 = c.S0 + 96;
            a.WriteU32((uint)(c.S0 + 4), 0);
            a.WriteU32((uint)(c.S0 + 8), c.V0);
            a.WriteU32((uint)(c.S0 + 12), 0);
            a.WriteU16((uint)(c.S0 + 16), (ushort)c.V0);
            // A0 is the freshly stored word from the +144 block, read back after the masked store.
            c.A0 = a.ReadU32((uint)(c.S1));
            c.A1 = c.S0;
            c.RA = 2147549616;
            MediEvil_game.func_800AC700(c, m);
            c.A0 = a.ReadU32((uint)(c.S2 + 164));
            c.A1 = c.S0;
            // func_800A4E3C gets record+16 in both A0 and A2 and the base+96 block in A1.
            c.A0 = c.A0 + 16;
            c.A2 = c.A0;
            c.RA = 2147549636;
            MediEvil_game.func_800A4E3C(c, m);
            // Reloads RA, S2, S1 and S0 from the 32-byte frame and releases it.
            c.RA = a.ReadU32((uint)(c.SP + 28));
            c.S2 = a.ReadU32((uint)(c.SP + 24));
            c.S1 = a.ReadU32((uint)(c.SP + 20));
            c.S0 = a.ReadU32((uint)(c.SP + 16));
            c.SP = c.SP + 32;
            return;
        }

        // Starts at 0x80010180
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010180_eh(CpuContext c, IMemory m) {
            // Resumes func_800100E8_eh at its modulo-4096 step and runs the rest of it unchanged.
            // It needs V0 holding the unmasked sum, S1 the +144 block pointer, S0 and S2 the base
            // 528482304, and SP pointing at the 32-byte frame that func_800100E8_eh filled,
            // because the epilogue here reloads RA and S0–S2 from that frame.
            PSMemory a = (PSMemory)m;
            c.V0 = c.V0 & 4095;
            a.WriteU32((uint)(c.S1), c.V0);
            c.V0 = 4096;
            a.WriteU32((uint)(c.S0 + 96), c.V0);
            c.S0 = c.S0 + 96;
            a.WriteU32((uint)(c.S0 + 4), 0);
            a.WriteU32((uint)(c.S0 + 8), c.V0);
            a.WriteU32((uint)(c.S0 + 12), 0);
            a.WriteU16((uint)(c.S0 + 16), (ushort)c.V0);
            c.A0 = a.ReadU32((uint)(c.S1));
            c.A1 = c.S0;
            c.RA = 2147549616;
            MediEvil_game.func_800AC700(c, m);
            c.A0 = a.ReadU32((uint)(c.S2 + 164));
            c.A1 = c.S0;
            c.A0 = c.A0 + 16;
            c.A2 = c.A0;
            c.RA = 2147549636;
            MediEvil_game.func_800A4E3C(c, m);
            c.RA = a.ReadU32((uint)(c.SP + 28));
            c.S2 = a.ReadU32((uint)(c.SP + 24));
            c.S1 = a.ReadU32((uint)(c.SP + 20));
            c.S0 = a.ReadU32((uint)(c.SP + 16));
            c.SP = c.SP + 32;
            return;
        }

        // Starts at 0x800101D8
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800101D8_eh(CpuContext c, IMemory m) {
            // Drops a 32-byte frame without reloading any register from it, then runs
            // func_800101DC on the raised SP; that routine opens and closes its own 40-byte frame,
            // so SP ends 32 bytes above its value on entry.
            c.SP = c.SP + 32;
            func_800101DC(c, m);
            return;
        }

        /// <summary>
        /// Applies a one-time update to the linked object. It leaves the object alone if its word
        /// +80 already has bit 0x100000 or 0x800; otherwise it sets flag bits at +80 and +84,
        /// compares two three-halfword vectors with func_800B2B68, and when the result is 513 or
        /// more adds it to the 12-bit halfword +66 of the object's +128 block. The 40-byte frame
        /// keeps S0 and RA and also holds the two vectors.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800101DC(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 2148466688;
            // A0 keeps the outer object; its word +1328 gives S0, the object that the rest of the
            // routine edits.
            c.A0 = a.ReadU32((uint)(c.V0 - 9412));
            c.SP = c.SP - 40;
            a.WriteU32((uint)(c.SP + 36), c.RA);
            a.WriteU32((uint)(c.SP + 32), c.S0);
            c.S0 = a.ReadU32((uint)(c.A0 + 1328));
            c.V1 = 1048576;
            c.V0 = a.ReadU32((uint)(c.S0 + 80));
            // V1 = 0x100000 | 0x800; either bit set sends the routine straight to its epilogue.
            c.V1 = c.V1 | 2048;
            c.V0 = c.V0 & c.V1;
            if (c.V0 != 0) {
                c.V1 = c.S0;
            } else {
                c.V1 = c.S0;
                c.V0 = a.ReadU32((uint)(c.V1 + 80));
                // OR with 2256 sets bits 0x800, 0x80, 0x40 and 0x10; because 0x800 is one of the
                // bits tested above, a second call skips the update until something clears it.
                c.V0 = c.V0 | 2256;
                a.WriteU32((uint)(c.V1 + 80), c.V0);
                // The linked object is fetched again from the outer object so the +84 update goes
                // to the current +1328 entry.
                c.A0 = a.ReadU32((uint)(c.A0 + 1328));
                c.V0 = a.ReadU32((uint)(c.A0 + 84));
                // Sets bit 0x10000 in word +84.
                c.V1 = 65536;
                c.V0 = c.V0 | c.V1;
                a.WriteU32((uint)(c.A0 + 84), c.V0);
                // The first vector at SP+16, +18, +20 copies the object's halfwords at +20, +26
                // and +32.
                c.V0 = a.ReadU16((uint)(c.S0 + 20));
                a.WriteU16((uint)(c.SP + 16), (ushort)c.V0);
                c.V0 = a.ReadU16((uint)(c.S0 + 26));
                a.WriteU16((uint)(c.SP + 18), (ushort)c.V0);
                c.V0 = 2148466688;
                c.A0 = a.ReadU16((uint)(c.S0 + 32));
                // V1 is a second pointer read from 2148466688 - 9192; its halfwords at +4, +10 and
                // +16 form the second vector at SP+24, +26, +28.
                c.V1 = a.ReadU32((uint)(c.V0 - 9192));
                a.WriteU16((uint)(c.SP + 20), (ushort)c.A0);
                c.V0 = a.ReadU16((uint)(c.V1 + 4));
                c.A1 = c.SP + 24;
                a.WriteU16((uint)(c.SP + 24), (ushort)c.V0);
                c.V0 = a.ReadU16((uint)(c.V1 + 10));
                c.A0 = 2148466688;
                a.WriteU16((uint)(c.SP + 26), (ushort)c.V0);
                c.V1 = a.ReadU16((uint)(c.V1 + 16));
                c.V0 = 1;
                // Writes 1 to the word at 2148466688 - 9200 before the call.
                a.WriteU32((uint)(c.A0 - 9200), c.V0);
                // func_800B2B68 receives A0 = SP+16 and A1 = SP+24, the two vectors just built.
                c.A0 = c.SP + 16;
                a.WriteU16((uint)(c.SP + 28), (ushort)c.V1);
                c.RA = 2147549836;
                MediEvil_game.func_800B2B68(c, m);
                c.A0 = c.V0;
                // Sign-extends the low 16 bits of the result; e.g. 0xFFF0 becomes -16, which is
                // below 513 and ignored.
                c.V0 = ((uint)(c.A0) << 16) & 0xFFFFFFFF;
                c.V0 = (uint)((int)c.V0 >> 16);
                // Only results of 513 or more are applied; anything smaller, including every
                // negative 16-bit value, leaves +66 untouched.
                c.V0 = (uint)((int)c.V0 < 513 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V1 = a.ReadU32((uint)(c.S0 + 128));
                    c.V0 = a.ReadU16((uint)(c.V1 + 66));
                    // Adds the result to halfword +66 of the +128 block, and a separate read, mask
                    // and write keeps it in 0..4095; e.g. 3900 + 600 = 4500 becomes 404.
                    c.V0 = c.V0 + c.A0;
                    a.WriteU16((uint)(c.V1 + 66), (ushort)c.V0);
                    c.V1 = a.ReadU32((uint)(c.S0 + 128));
                    c.V0 = a.ReadU16((uint)(c.V1 + 66));
                    c.V0 = c.V0 & 4095;
                    a.WriteU16((uint)(c.V1 + 66), (ushort)c.V0);
                }
            }
            // Reloads RA and S0 and releases the 40-byte frame.
            c.RA = a.ReadU32((uint)(c.SP + 36));
            c.S0 = a.ReadU32((uint)(c.SP + 32));
            c.SP = c.SP + 40;
            return;
        }

        /// <summary>
        /// Sets up the current record for a new phase. It seeds halfword +98 with func_800A43B8's
        /// result modulo 300, clears and fills the record's +140 block from fields of the +8
        /// sub-record, sends func_80046D74 commands chosen by flag and type bytes, stores
        /// func_8002B980's result at +116 of the +144 block, and sets that block's +156 to
        /// uint.MaxValue. Only when the word at 2148466688 - 4564 equals 20 does it also create an
        /// object with func_80026408 and keep it at +120. A 72-byte frame holds RA, S0–S2 and the
        /// stack arguments for func_8003C344 and func_8002B980.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800102E4(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 72;
            a.WriteU32((uint)(c.SP + 56), c.S0);
            c.S0 = 528482304;
            c.V0 = a.ReadU32((uint)(c.S0 + 164));
            a.WriteU32((uint)(c.SP + 68), c.RA);
            a.WriteU32((uint)(c.SP + 64), c.S2);
            a.WriteU32((uint)(c.SP + 60), c.S1);
            // S1 is the +8 sub-record, the source of most fields copied below; S2 is the +144
            // block.
            c.S1 = a.ReadU32((uint)(c.V0 + 8));
            c.S2 = a.ReadU32((uint)(c.V0 + 144));
            c.RA = 2147549968;
            MediEvil_game.func_80047FC8(c, m);
            // A0 = A1 = 1 for func_80046D74.
            c.A0 = 1;
            c.A1 = c.A0;
            c.RA = 2147549980;
            MediEvil_game.func_80046D74(c, m);
            c.RA = 2147549988;
            MediEvil_game.func_800A43B8(c, m);
            // V1 = 458129845, a multiplier whose 64-bit product with V0 holds the quotient by 300
            // in its high word: HI >> 5 equals floor(V0 * V1 / 2^37).
            c.V1 = 458096640;
            c.V1 = c.V1 | 33205;
            long product = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            // V1 is -1 for a negative V0 and 0 otherwise; subtracting it rounds the quotient
            // toward zero, as integer division does.
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T0 = c.HI;
            c.A0 = (uint)((int)c.T0 >> 5);
            c.A0 = c.A0 - c.V1;
            // Multiplies the quotient q by 300 with shifts: q*4 + q = 5q, 5q*16 - 5q = 75q, then
            // 75q*4 = 300q.
            c.V1 = ((uint)(c.A0) << 2) & 0xFFFFFFFF;
            c.V1 = c.V1 + c.A0;
            c.A0 = ((uint)(c.V1) << 4) & 0xFFFFFFFF;
            c.A0 = c.A0 - c.V1;
            c.V1 = a.ReadU32((uint)(c.S0 + 164));
            c.A0 = ((uint)(c.A0) << 2) & 0xFFFFFFFF;
            c.A1 = a.ReadU32((uint)(c.V1 + 140));
            // V0 - 300q is the remainder by 300; e.g. 1000 gives q = 3 and stores 100 at +98,
            // while a negative value gives a remainder in -299..0.
            c.V0 = c.V0 - c.A0;
            a.WriteU16((uint)(c.V1 + 98), (ushort)c.V0);
            // Clears the words at +24, +4 and +0 of the record's +140 block; func_80011D14 and
            // others later test +24 for zero.
            a.WriteU32((uint)(c.A1 + 24), 0);
            c.V0 = a.ReadU32((uint)(c.V1 + 140));
            a.WriteU32((uint)(c.V0 + 4), 0);
            a.WriteU32((uint)(c.V0), 0);
            c.A1 = a.ReadU32((uint)(c.V1 + 140));
            // func_80068788 receives the sub-record's byte at +91 and the address of +140 block
            // +28.
            c.A0 = a.ReadU8((uint)(c.S1 + 91));
            c.A1 = c.A1 + 28;
            c.RA = 2147550088;
            MediEvil_game.func_80068788(c, m);
            // A2 holds the record for the rest of the setup; the +140 pointer is read from it
            // again before each store.
            c.A2 = a.ReadU32((uint)(c.S0 + 164));
            c.V1 = a.ReadU32((uint)(c.A2 + 140));
            // Fills the +140 block: +40 = 62, +44 = 0, +48 = the sub-record's word at +100, +52 =
            // 62500.
            c.V0 = 62;
            a.WriteU32((uint)(c.V1 + 40), c.V0);
            c.V0 = a.ReadU32((uint)(c.A2 + 140));
            c.A1 = 2148401152;
            a.WriteU32((uint)(c.V0 + 44), 0);
            c.V1 = a.ReadU32((uint)(c.A2 + 140));
            c.V0 = a.ReadU32((uint)(c.S1 + 100));
            c.A1 = c.A1 + 4576;
            a.WriteU32((uint)(c.V1 + 48), c.V0);
            c.V1 = a.ReadU32((uint)(c.A2 + 140));
            c.V0 = 62500;
            a.WriteU32((uint)(c.V1 + 52), c.V0);
            c.V1 = a.ReadU16((uint)(c.S1 + 94));
            c.V0 = a.ReadU16((uint)(c.S1 + 96));
            // Each halfword index is doubled and masked with 16380, giving a byte offset in
            // 0..16380 that is a multiple of 4; e.g. 0x1235 becomes 0x2468.
            c.V1 = ((uint)(c.V1) << 1) & 0xFFFFFFFF;
            c.V1 = c.V1 & 16380;
            c.V0 = ((uint)(c.V0) << 1) & 0xFFFFFFFF;
            c.V0 = c.V0 & 16380;
            // Both offsets index the halfword table at 2148401152 + 4576.
            c.V0 = c.V0 + c.A1;
            c.V1 = c.V1 + c.A1;
            c.A0 = a.ReadU16((uint)(c.V0));
            c.V0 = a.ReadU16((uint)(c.V1));
            c.V1 = a.ReadU32((uint)(c.A2 + 140));
            // The entry chosen by +96 fills the high 16 bits and the entry chosen by +94 the low
            // 16 bits of the word stored at +56.
            c.A0 = ((uint)(c.A0) << 16) & 0xFFFFFFFF;
            c.V0 = c.V0 | c.A0;
            c.A0 = 19398656;
            a.WriteU32((uint)(c.V1 + 56), c.V0);
            c.V0 = a.ReadU16((uint)(c.S1 + 98));
            c.V1 = a.ReadU32((uint)(c.A2 + 140));
            // Word +60 is the sub-record's halfword at +98 ORed with 19398656 (0x1280000).
            c.V0 = c.V0 | c.A0;
            a.WriteU32((uint)(c.V1 + 60), c.V0);
            c.V1 = a.ReadU32((uint)(c.A2 + 140));
            // +64 is the sub-record's byte at +90, zero-extended to a word; +68 is cleared.
            c.V0 = a.ReadU8((uint)(c.S1 + 90));
            a.WriteU32((uint)(c.V1 + 64), c.V0);
            c.V0 = a.ReadU32((uint)(c.A2 + 140));
            a.WriteU32((uint)(c.V0 + 68), 0);
            // Bit 0x8000 of the record's word +72 enables a follow-up command: a byte of 2 at +48
            // of the +12 sub-record sends 16, a byte of 4 sends 17, and any other value sends
            // nothing.
            c.V0 = a.ReadU32((uint)(c.A2 + 72));
            c.V0 = c.V0 & 32768;
            if (c.V0 == 0) {
                c.S0 = 528482304;
            } else {
                c.S0 = 528482304;
                c.V0 = a.ReadU32((uint)(c.A2 + 12));
                c.V1 = a.ReadU8((uint)(c.V0 + 48));
                c.V0 = 2;
                if (c.V1 != c.V0) {
                    c.V0 = 4;
                } else {
                    c.V0 = 4;
                    c.A0 = 16;
                    // Jumps into the shared call below with A0 = 16.
                    goto L_800103C0;
                }
                if (c.V1 != c.V0) {
                    c.S0 = 528482304;
                    goto L_800103C8;
                }
                c.S0 = 528482304;
                c.A0 = 17;
                // Shared call func_80046D74(A0, 1) with A0 = 16 or 17.
                L_800103C0:
                c.A1 = 1;
                c.RA = 2147550324;
                MediEvil_game.func_80046D74(c, m);
                c.S0 = 528482304;
            }
            // Dispatches on the +12 sub-record's byte at +6: 1 runs the first block, 2 sends
            // command 19, and every other value goes straight to the stack-argument setup; all
            // three paths pass 1000000 at SP+16.
            L_800103C8:
            c.V0 = a.ReadU32((uint)(c.S0 + 164));
            c.V0 = a.ReadU32((uint)(c.V0 + 12));
            c.V1 = a.ReadU8((uint)(c.V0 + 6));
            c.V0 = 1;
            if (c.V1 == c.V0) {
                c.V0 = 2;
            } else {
                c.V0 = 2;
                if (c.V1 == c.V0) {
                    c.V0 = 983040;
                    goto L_80010418;
                }
                c.V0 = 983040;
                // 1000000 is built as 983040 | 16960.
                c.V0 = c.V0 | 16960;
                goto L_80010440;
            }
            // Type 1 sets the +144 block's first word to 18 and sends command 21.
            c.A0 = 21;
            c.A1 = 1;
            c.V0 = 18;
            a.WriteU32((uint)(c.S2), c.V0);
            c.RA = 2147550396;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = a.ReadU32((uint)(c.S0 + 164));
            // Clears halfword +114 of the +144 block, then clears one bit in a byte reached
            // through record+116, +4, +32 and +20.
            a.WriteU16((uint)(c.S2 + 114), 0);
            c.V0 = a.ReadU32((uint)(c.V0 + 116));
            c.V0 = a.ReadU32((uint)(c.V0 + 4));
            c.V0 = a.ReadU32((uint)(c.V0 + 32));
            c.V1 = a.ReadU32((uint)(c.V0 + 20));
            c.V0 = a.ReadU8((uint)(c.V1));
            // AND with 254 clears only bit 0x1 and keeps the other seven bits.
            c.V0 = c.V0 & 254;
            a.WriteU8((uint)(c.V1), (byte)c.V0);
            goto L_80010438;
            // Type 2 sends command 19 and then falls into the 1000000 setup.
            L_80010418:
            c.A0 = 19;
            c.A1 = 1;
            c.RA = 2147550468;
            MediEvil_game.func_80046D74(c, m);
            L_80010438:
            c.V0 = 983040;
            c.V0 = c.V0 | 16960;
            // func_8003C344 gets A0 = 5, A1 = 30, A2 = 85, A3 = 0 and stack slots SP+16 = 1000000,
            // SP+20..SP+28 = 0, SP+32 = 10, SP+36 = the address of +144 block +76; func_800108AC
            // later hands that same address to func_8003C3F4.
            L_80010440:
            c.A0 = 5;
            c.A1 = 30;
            a.WriteU32((uint)(c.SP + 16), c.V0);
            c.V0 = 10;
            a.WriteU32((uint)(c.SP + 32), c.V0);
            c.V0 = c.S2 + 76;
            c.A2 = 85;
            c.A3 = 0;
            a.WriteU32((uint)(c.SP + 20), 0);
            a.WriteU32((uint)(c.SP + 24), 0);
            a.WriteU32((uint)(c.SP + 28), 0);
            a.WriteU32((uint)(c.SP + 36), c.V0);
            c.RA = 2147550528;
            MediEvil_game.func_8003C344(c, m);
            // Builds a byte parameter block at SP+40 for func_8002B980: +40 = 0, +41 = 3, +42 = 0,
            // +43 = 70, word +44 = 0xFFFFFFFF, and three bytes at +48..+50 chosen below.
            c.V0 = 3;
            a.WriteU8((uint)(c.SP + 41), (byte)c.V0);
            c.V0 = 70;
            a.WriteU8((uint)(c.SP + 43), (byte)c.V0);
            c.V0 = uint.MaxValue;
            a.WriteU32((uint)(c.SP + 44), c.V0);
            c.V0 = 2148466688;
            // The word at 2148466688 - 4564 selects those three bytes: 20 gives 140, 20, 50, and
            // any other value gives 160, 120, 40.
            c.V1 = a.ReadU32((uint)(c.V0 - 4564));
            c.V0 = 20;
            a.WriteU8((uint)(c.SP + 40), (byte)0);
            if (c.V1 != c.V0) {
                a.WriteU8((uint)(c.SP + 42), (byte)0);
            } else {
                a.WriteU8((uint)(c.SP + 42), (byte)0);
                c.V0 = 140;
                a.WriteU8((uint)(c.SP + 48), (byte)c.V0);
                c.V0 = 50;
                // V1 still holds the 20 just compared, so +49 receives 20.
                a.WriteU8((uint)(c.SP + 49), (byte)c.V1);
                goto L_8001050C;
            }
            c.V0 = 160;
            a.WriteU8((uint)(c.SP + 48), (byte)c.V0);
            c.V0 = 120;
            a.WriteU8((uint)(c.SP + 49), (byte)c.V0);
            c.V0 = 40;
            // +50 receives V0, which is 50 or 40 depending on the branch taken.
            L_8001050C:
            a.WriteU8((uint)(c.SP + 50), (byte)c.V0);
            c.A0 = c.SP + 40;
            c.RA = 2147550628;
            MediEvil_game.func_8002B980(c, m);
            // Keeps func_8002B980's result at +116 of the +144 block; func_800108AC later passes
            // this word to func_8002BA9C.
            a.WriteU32((uint)(c.S2 + 116), c.V0);
            c.V0 = uint.MaxValue;
            // uint.MaxValue at +156 stands for no handle; func_800108AC and func_80010F34 only
            // release +156 when it differs from this value, and func_80010F34 only creates one
            // when it equals it.
            a.WriteU32((uint)(c.S2 + 156), c.V0);
            c.V0 = 2148466688;
            // Only when that same word equals 20 is the extra object set up; otherwise the routine
            // goes to its epilogue.
            c.V1 = a.ReadU32((uint)(c.V0 - 4564));
            c.V0 = 20;
            if (c.V1 != c.V0) {
                c.A0 = 2147549184;
            } else {
                c.A0 = 2147549184;
                c.A0 = c.A0 + 11376;
                c.RA = 2147550668;
                // func_80026408 gets A0 = 2147549184 + 11376; its result is stored at +120 of the
                // +144 block, and its +12 is pointed at that block's +124.
                MediEvil_game.func_80026408(c, m);
                c.A1 = c.S2 + 124;
                a.WriteU32((uint)(c.S2 + 120), c.V0);
                a.WriteU32((uint)(c.V0 + 12), c.A1);
                c.V1 = a.ReadU32((uint)(c.S2 + 120));
                c.A2 = 2148466688;
                c.V0 = a.ReadU32((uint)(c.V1 + 4));
                c.A0 = c.A2 + 14788;
                // Sets bit 0x8 in +4 of the new object and zeroes its halfword +8; func_80010F34
                // counts that halfword down and clears bit 0x8 while it is positive, and
                // func_80011FA8 sets it to 160.
                c.V0 = c.V0 | 8;
                a.WriteU32((uint)(c.V1 + 4), c.V0);
                c.V0 = a.ReadU32((uint)(c.S2 + 120));
                c.V1 = 4096;
                a.WriteU16((uint)(c.V0 + 8), 0);
                c.V0 = 6000;
                // Writes 4096, 0, 4096, 0 at +124..+136 and the halfword 4096 at +140 of the +144
                // block, the area the new object's +12 points to.
                a.WriteU32((uint)(c.S2 + 124), c.V1);
                a.WriteU32((uint)(c.S2 + 128), 0);
                a.WriteU32((uint)(c.S2 + 132), c.V1);
                a.WriteU32((uint)(c.S2 + 136), 0);
                a.WriteU16((uint)(c.S2 + 140), (ushort)c.V1);
                // The halfwords at 2148466688 + 14788 get 4096 at +0, 6000 at +8 and 4096 at +16;
                // that address is A0 for func_800A4F4C.
                a.WriteU16((uint)(c.A2 + 14788), (ushort)c.V1);
                a.WriteU16((uint)(c.A0 + 8), (ushort)c.V0);
                a.WriteU16((uint)(c.A0 + 16), (ushort)c.V1);
                c.RA = 2147550756;
                MediEvil_game.func_800A4F4C(c, m);
                c.V0 = 528482304;
                // After the call, copies the record's words +36, +40, +44 to +144, +148, +152 of
                // the +144 block and sets bit 0x2 in the record's word +80.
                c.V1 = a.ReadU32((uint)(c.V0 + 164));
                c.V0 = a.ReadU32((uint)(c.V1 + 36));
                a.WriteU32((uint)(c.S2 + 144), c.V0);
                c.V0 = a.ReadU32((uint)(c.V1 + 40));
                a.WriteU32((uint)(c.S2 + 148), c.V0);
                c.V0 = a.ReadU32((uint)(c.V1 + 44));
                a.WriteU32((uint)(c.S2 + 152), c.V0);
                c.V0 = a.ReadU32((uint)(c.V1 + 80));
                c.V0 = c.V0 | 2;
                a.WriteU32((uint)(c.V1 + 80), c.V0);
            }
            // Reloads RA, S2, S1 and S0 and releases the 72-byte frame.
            c.RA = a.ReadU32((uint)(c.SP + 68));
            c.S2 = a.ReadU32((uint)(c.SP + 64));
            c.S1 = a.ReadU32((uint)(c.SP + 60));
            c.S0 = a.ReadU32((uint)(c.SP + 56));
            c.SP = c.SP + 72;
            return;
        }

        /// <summary>
        /// Per-type update for the current record, chosen by the +12 sub-record's byte at +6. Type
        /// 1 calls func_8004B820 on the +144 block and refreshes two words of its +8 object, unless
        /// the block's first word is 18. Types 0, 2 and 3 build a position from func_8003B27C's
        /// object and pass it to func_80053CC0, unless the record's signed byte at +92 is 11, 17 or
        /// 19. Type 4 and above do nothing. A 56-byte frame holds RA, S0, S1 and a three-word
        /// vector at SP+24.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001067C_eh(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 56;
            a.WriteU32((uint)(c.SP + 40), c.S0);
            c.S0 = 528482304;
            c.A2 = a.ReadU32((uint)(c.S0 + 164));
            a.WriteU32((uint)(c.SP + 48), c.RA);
            a.WriteU32((uint)(c.SP + 44), c.S1);
            c.V0 = a.ReadU32((uint)(c.A2 + 12));
            c.V1 = 1;
            c.A3 = a.ReadU8((uint)(c.V0 + 6));
            c.S1 = a.ReadU32((uint)(c.A2 + 144));
            // Type 1 skips the else block and continues after it.
            if (c.A3 == c.V1) {
                c.V0 = (uint)((int)c.A3 < 2 ? 1 : 0);
            } else {
                // The nested compares sort the remaining types: below 2 can only be 0 here since
                // the byte is unsigned, and 0, 2 and 3 all reach L_800106C0, while 4 and above go
                // to the epilogue.
                c.V0 = (uint)((int)c.A3 < 2 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = (uint)((int)c.A3 < 4 ? 1 : 0);
                } else {
                    c.V0 = (uint)((int)c.A3 < 4 ? 1 : 0);
                    if (c.A3 == 0) {
                        c.V0 = 528482304;
                        goto L_800106C0;
                    }
                    c.V0 = 528482304;
                    goto L_800107E4;
                }
                if (c.V0 == 0) {
                    c.V0 = 528482304;
                    goto L_800107E4;
                }
                c.V0 = 528482304;
                // Types 0, 2 and 3 land here.
                L_800106C0:
                c.A0 = a.ReadU32((uint)(c.V0 + 164));
                // Byte +92 is read as signed; the values 17, 19 and 11 skip the rest.
                c.V1 = (uint)(sbyte)a.ReadU8((uint)(c.A0 + 92));
                c.V0 = 17;
                if (c.V1 == c.V0) {
                    c.V0 = 19;
                    goto L_800107E4;
                }
                c.V0 = 19;
                if (c.V1 == c.V0) {
                    c.V0 = 11;
                    goto L_800107E4;
                }
                c.V0 = 11;
                if (c.V1 == c.V0) {
                    goto L_800107E4;
                }
                // func_8003B27C is called with A0 = the record and A1 = A2 = 0; its result stays
                // in S0, so S0 no longer holds the base after this point.
                c.A1 = 0;
                c.A2 = c.A1;
                c.RA = 2147550976;
                MediEvil_game.func_8003B27C(c, m);
                c.S0 = c.V0;
                c.A0 = c.S0;
                // func_800A4880 gets that result, the address 2147549184 + 11432, and SP+24 as the
                // place for three output words.
                c.A1 = 2147549184;
                c.A1 = c.A1 + 11432;
                c.A2 = c.SP + 24;
                c.RA = 2147551000;
                MediEvil_game.func_800A4880(c, m);
                // Adds the object's words +20, +24, +28 to the three output words at SP+24, +28,
                // +32.
                c.V0 = a.ReadU32((uint)(c.SP + 24));
                c.V1 = a.ReadU32((uint)(c.S0 + 20));
                c.V0 = c.V0 + c.V1;
                a.WriteU32((uint)(c.SP + 24), c.V0);
                c.V0 = a.ReadU32((uint)(c.SP + 28));
                c.V1 = a.ReadU32((uint)(c.S0 + 24));
                c.A1 = c.SP + 24;
                c.V0 = c.V0 + c.V1;
                a.WriteU32((uint)(c.SP + 28), c.V0);
                c.V0 = a.ReadU32((uint)(c.SP + 32));
                c.V1 = a.ReadU32((uint)(c.S0 + 28));
                c.A2 = 0;
                c.V0 = c.V0 + c.V1;
                a.WriteU32((uint)(c.SP + 32), c.V0);
                // func_80053CC0 gets A0 = the +144 block's word +116, A1 = SP+24, A2 = A3 = 0, and
                // 0 in the stack slot SP+16.
                a.WriteU32((uint)(c.SP + 16), 0);
                c.A0 = a.ReadU32((uint)(c.S1 + 116));
                c.A3 = c.A2;
                c.RA = 2147551076;
                MediEvil_game.func_80053CC0(c, m);
                goto L_800107E4;
            }
            // Type 1 path: a first word of 18 in the +144 block skips all work.
            c.V1 = a.ReadU32((uint)(c.S1));
            c.V0 = 18;
            if (c.V1 == c.V0) {
                c.A0 = c.S1 + 12;
            } else {
                c.A0 = c.S1 + 12;
                // Stack slot SP+16 receives A3, which is 1 on this path; A0 = block+12, A1 =
                // block+44, A2 is still the record, and A3 becomes the record's word +116.
                a.WriteU32((uint)(c.SP + 16), c.A3);
                c.A3 = a.ReadU32((uint)(c.A2 + 116));
                c.A1 = c.S1 + 44;
                c.RA = 2147551116;
                MediEvil_game.func_8004B820(c, m);
                c.V1 = a.ReadU32((uint)(c.S1 + 8));
                // Only when the block's word +8 is non-zero are its +16 and +20 refreshed, from
                // the object reached through record+116, +8, +20 and that word's target.
                if (c.V1 != 0) {
                    c.V0 = a.ReadU32((uint)(c.S0 + 164));
                    c.V0 = a.ReadU32((uint)(c.V0 + 116));
                    c.V0 = a.ReadU32((uint)(c.V0 + 8));
                    c.V0 = a.ReadU32((uint)(c.V0 + 20));
                    c.A0 = a.ReadU32((uint)(c.V0));
                    c.V0 = a.ReadU32((uint)(c.A0 + 16));
                    a.WriteU32((uint)(c.V1 + 16), c.V0);
                    c.V1 = a.ReadU32((uint)(c.S1 + 8));
                    c.V0 = a.ReadU32((uint)(c.A0 + 20));
                    a.WriteU32((uint)(c.V1 + 20), c.V0);
                }
            }
            // Shared epilogue for every path: reloads RA, S1 and S0 and releases the 56-byte
            // frame.
            L_800107E4:
            c.RA = a.ReadU32((uint)(c.SP + 48));
            c.S1 = a.ReadU32((uint)(c.SP + 44));
            c.S0 = a.ReadU32((uint)(c.SP + 40));
            c.SP = c.SP + 56;
            return;
        }

        /// <summary>
        /// When A0 is 1 and the current record's signed byte at +92 is 21, calls func_800482FC with
        /// A0 = 0; any other input only builds and drops a 24-byte frame that saves RA.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800107F4(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24;
            c.V0 = 1;
            // The RA save appears in both branches, so it happens whichever way the test goes.
            if (c.A0 != c.V0) {
                a.WriteU32((uint)(c.SP + 16), c.RA);
            } else {
                a.WriteU32((uint)(c.SP + 16), c.RA);
                c.V0 = 528482304;
                c.V0 = a.ReadU32((uint)(c.V0 + 164));
                c.V1 = (uint)(sbyte)a.ReadU8((uint)(c.V0 + 92));
                c.V0 = 21;
                if (c.V1 == c.V0) {
                    c.A0 = 0;
                    c.RA = 2147551272;
                    MediEvil_game.func_800482FC(c, m);
                }
            }
            c.RA = a.ReadU32((uint)(c.SP + 16));
            c.SP = c.SP + 24;
            return;
        }

        // Starts at 0x80010838
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010838_eh(CpuContext c, IMemory m) {
            // Calls func_80048214, then, for a record whose +12 sub-record byte +6 is 1 and whose
            // +144 block does not hold 18 in its first word, passes that block's word +4 to
            // func_800A8EB4; func_80011D14 also passes this word to func_800A8EB4 and then zeroes
            // it.
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 32;
            a.WriteU32((uint)(c.SP + 16), c.S0);
            c.S0 = 528482304;
            c.V0 = a.ReadU32((uint)(c.S0 + 164));
            a.WriteU32((uint)(c.SP + 24), c.RA);
            a.WriteU32((uint)(c.SP + 20), c.S1);
            // S1 keeps the +144 block across func_80048214.
            c.S1 = a.ReadU32((uint)(c.V0 + 144));
            c.RA = 2147551324;
            MediEvil_game.func_80048214(c, m);
            c.V0 = a.ReadU32((uint)(c.S0 + 164));
            c.V0 = a.ReadU32((uint)(c.V0 + 12));
            c.V1 = a.ReadU8((uint)(c.V0 + 6));
            c.V0 = 1;
            if (c.V1 != c.V0) {
                c.V0 = 18;
            } else {
                c.V0 = 18;
                c.V1 = a.ReadU32((uint)(c.S1));
                if (c.V1 != c.V0) {
                    c.A0 = a.ReadU32((uint)(c.S1 + 4));
                    c.RA = 2147551384;
                    MediEvil_game.func_800A8EB4(c, m);
                }
            }
            c.RA = a.ReadU32((uint)(c.SP + 24));
            c.S1 = a.ReadU32((uint)(c.SP + 20));
            c.S0 = a.ReadU32((uint)(c.SP + 16));
            c.SP = c.SP + 32;
            return;
        }

        /// <summary>
        /// Passes back what func_800102E4 stored and, for type-1 records holding a first word other
        /// than 18, sends a positioned request. It hands +144 block +76 to func_8003C3F4 and the
        /// word at +116 to func_8002BA9C, may compute three halfwords at base+128 and call
        /// func_80043434 and func_800434EC, sets bit 0x10 in the +120 object when the word at
        /// 2148466688 - 4564 is 20, and releases the +156 handle. A 40-byte frame keeps RA, S0 and
        /// S1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800108AC(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 40;
            a.WriteU32((uint)(c.SP + 24), c.S0);
            c.S0 = 528482304;
            c.V0 = a.ReadU32((uint)(c.S0 + 164));
            a.WriteU32((uint)(c.SP + 32), c.RA);
            a.WriteU32((uint)(c.SP + 28), c.S1);
            c.S1 = a.ReadU32((uint)(c.V0 + 144));
            c.A0 = c.S1 + 76;
            c.RA = 2147551440;
            MediEvil_game.func_8003C3F4(c, m);
            c.A0 = a.ReadU32((uint)(c.S1 + 116));
            c.RA = 2147551452;
            MediEvil_game.func_8002BA9C(c, m);
            c.A2 = a.ReadU32((uint)(c.S0 + 164));
            c.A0 = a.ReadU32((uint)(c.A2 + 12));
            c.V1 = a.ReadU8((uint)(c.A0 + 6));
            // The position step needs type 1, a first word other than 18 in the +144 block, and
            // bit 0x20 in the record's word +76.
            c.V0 = 1;
            if (c.V1 != c.V0) {
                c.V0 = 2148466688;
            } else {
                c.V0 = 2148466688;
                c.V1 = a.ReadU32((uint)(c.S1));
                c.V0 = 18;
                if (c.V1 == c.V0) {
                    c.V0 = 2148466688;
                } else {
                    c.V0 = 2148466688;
                    c.V0 = a.ReadU32((uint)(c.A2 + 76));
                    c.V0 = c.V0 & 32;
                    if (c.V0 == 0) {
                        c.A3 = 528482304;
                    } else {
                        c.A3 = 528482304;
                        // dx = record halfword +36 minus sub-record halfword +20, sign-extended to
                        // 16 bits; its square goes to LO.
                        c.V1 = a.ReadU16((uint)(c.A2 + 36));
                        c.V0 = a.ReadU16((uint)(c.A0 + 20));
                        c.V1 = c.V1 - c.V0;
                        c.V0 = ((uint)(c.V1) << 16) & 0xFFFFFFFF;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        long product = (long)(int)c.V0 * (long)(int)c.V0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        // dx is stored at base+128 first; both branches below overwrite it.
                        a.WriteU16((uint)(c.A3 + 128), (ushort)c.V1);
                        c.V0 = a.ReadU32((uint)(c.A2 + 12));
                        c.A0 = a.ReadU16((uint)(c.A2 + 44));
                        c.V0 = a.ReadU16((uint)(c.V0 + 24));
                        // dz = record halfword +44 minus sub-record halfword +24, also
                        // sign-extended before squaring.
                        c.A0 = c.A0 - c.V0;
                        c.A1 = c.LO;
                        c.V0 = ((uint)(c.A0) << 16) & 0xFFFFFFFF;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        long product2 = (long)(int)c.V0 * (long)(int)c.V0;
                        c.LO = (uint)product2;
                        c.HI = (uint)(product2 >> 32);
                        c.T0 = c.A3 + 128;
                        // V1 = 89999; the far branch is taken when dx² + dz² exceeds it, that is
                        // when the squared distance is 90000 (300 squared) or more, compared as
                        // signed 32-bit values.
                        c.V1 = 65536;
                        c.V1 = c.V1 | 24463;
                        c.T2 = c.LO;
                        c.V0 = c.A1 + c.T2;
                        c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                        if (c.V1 != 0) {
                            // Far branch: base+132 briefly gets dz, then the record's own
                            // halfwords +36, +40, +44 fill base+128, +130 and +132.
                            a.WriteU16((uint)(c.T0 + 4), (ushort)c.A0);
                        } else {
                            // Near branch: base+132 gets dz, then base+128 and base+132 become
                            // offsets from the sub-record's +20 and +24 using the table at
                            // 2148401152 + 4576.
                            a.WriteU16((uint)(c.T0 + 4), (ushort)c.A0);
                            c.A1 = a.ReadU32((uint)(c.A2 + 12));
                            c.A0 = 2148401152;
                            c.V0 = a.ReadU8((uint)(c.A1 + 17));
                            c.A0 = c.A0 + 4576;
                            // The sub-record's byte +17 times 64 selects a 64-byte row; its signed
                            // halfwords at +0 and +2 supply the two terms.
                            c.V0 = ((uint)(c.V0) << 6) & 0xFFFFFFFF;
                            c.V0 = c.V0 + c.A0;
                            c.V1 = (uint)(short)a.ReadU16((uint)(c.V0));
                            // s*4 + s = 5s, 5s*16 - 5s = 75s, then >> 10, so each term is 75s/1024
                            // rounded down; e.g. s = 2048 adds 150 and s = -1024 adds -75.
                            c.V0 = ((uint)(c.V1) << 2) & 0xFFFFFFFF;
                            c.V0 = c.V0 + c.V1;
                            c.V1 = ((uint)(c.V0) << 4) & 0xFFFFFFFF;
                            c.V1 = c.V1 - c.V0;
                            c.V0 = a.ReadU16((uint)(c.A1 + 20));
                            c.V1 = (uint)((int)c.V1 >> 10);
                            c.V0 = c.V0 + c.V1;
                            a.WriteU16((uint)(c.A3 + 128), (ushort)c.V0);
                            c.A1 = a.ReadU32((uint)(c.A2 + 12));
                            c.V0 = a.ReadU8((uint)(c.A1 + 17));
                            c.V0 = ((uint)(c.V0) << 6) & 0xFFFFFFFF;
                            c.V0 = c.V0 + c.A0;
                            c.V1 = (uint)(short)a.ReadU16((uint)(c.V0 + 2));
                            c.V0 = ((uint)(c.V1) << 2) & 0xFFFFFFFF;
                            c.V0 = c.V0 + c.V1;
                            c.V1 = ((uint)(c.V0) << 4) & 0xFFFFFFFF;
                            c.V1 = c.V1 - c.V0;
                            c.V0 = a.ReadU16((uint)(c.A1 + 24));
                            c.V1 = (uint)((int)c.V1 >> 10);
                            c.V0 = c.V0 + c.V1;
                            goto L_80010A18;
                        }
                        c.V0 = a.ReadU16((uint)(c.A2 + 36));
                        a.WriteU16((uint)(c.A3 + 128), (ushort)c.V0);
                        c.V0 = a.ReadU16((uint)(c.A2 + 40));
                        a.WriteU16((uint)(c.T0 + 2), (ushort)c.V0);
                        c.V0 = a.ReadU16((uint)(c.A2 + 44));
                        // Both branches meet here with V0 holding the value for base+132.
                        L_80010A18:
                        a.WriteU16((uint)(c.T0 + 4), (ushort)c.V0);
                        c.V1 = 528482304;
                        c.T0 = c.V1 + 128;
                        c.V0 = 528482304;
                        // func_80043434 gets A0 = 5, A1 = the byte at the start of the +144 block,
                        // A2 = base+128, A3 = the record's halfword +40, and stack slots SP+16 =
                        // base+132, SP+20 = 0.
                        c.A1 = a.ReadU8((uint)(c.S1));
                        c.V0 = a.ReadU32((uint)(c.V0 + 164));
                        c.A2 = a.ReadU16((uint)(c.V1 + 128));
                        c.A3 = a.ReadU16((uint)(c.V0 + 40));
                        c.V0 = a.ReadU16((uint)(c.T0 + 4));
                        c.A0 = 5;
                        a.WriteU32((uint)(c.SP + 20), 0);
                        a.WriteU32((uint)(c.SP + 16), c.V0);
                        c.RA = 2147551832;
                        MediEvil_game.func_80043434(c, m);
                        c.V1 = 2148466688;
                        // Sets bit 0x40000 in the word at 2148466688 - 5744 + 40 before
                        // func_800434EC runs.
                        c.V1 = c.V1 - 5744;
                        c.V0 = a.ReadU32((uint)(c.V1 + 40));
                        c.A0 = 262144;
                        c.V0 = c.V0 | c.A0;
                        a.WriteU32((uint)(c.V1 + 40), c.V0);
                        c.RA = 2147551860;
                        MediEvil_game.func_800434EC(c, m);
                        // Sets bit 0x200 in word +40 of the object reached through func_800434EC's
                        // result at +12.
                        c.V1 = a.ReadU32((uint)(c.V0 + 12));
                        c.V0 = a.ReadU32((uint)(c.V1 + 40));
                        c.V0 = c.V0 | 512;
                        a.WriteU32((uint)(c.V1 + 40), c.V0);
                    }
                    c.V0 = 2148466688;
                }
            }
            // V0 holds 2148466688 on every path into this test.
            c.V1 = a.ReadU32((uint)(c.V0 - 4564));
            c.V0 = 20;
            if (c.V1 == c.V0) {
                c.V1 = a.ReadU32((uint)(c.S1 + 120));
                c.V0 = a.ReadU32((uint)(c.V1 + 4));
                c.V0 = c.V0 | 16;
                a.WriteU32((uint)(c.V1 + 4), c.V0);
            }
            // A handle other than uint.MaxValue at +156 is passed to func_8006820C with A1 = 1 and
            // then reset to uint.MaxValue, so a repeat call does nothing here.
            c.A0 = a.ReadU32((uint)(c.S1 + 156));
            c.S0 = uint.MaxValue;
            if (c.A0 != c.S0) {
                c.A1 = 1;
                c.RA = 2147551952;
                MediEvil_game.func_8006820C(c, m);
                a.WriteU32((uint)(c.S1 + 156), c.S0);
            }
            c.RA = a.ReadU32((uint)(c.SP + 32));
            c.S1 = a.ReadU32((uint)(c.SP + 28));
            c.S0 = a.ReadU32((uint)(c.SP + 24));
            c.SP = c.SP + 40;
            return;
        }

        // Starts at 0x80010AE8
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010AE8(CpuContext c, IMemory m) {
            // Picks one of up to 18 reactions from the current record's byte at +92 and then runs
            // a shared ending. First it sets bit 0x1 of the halfword at +174 of the object reached
            // through +124 and +4, and clears bits 0xF0 of word +80. Byte values 5 through 22 read
            // an address from a table at 2147549184 + 32; known addresses map to labelled blocks
            // and any other goes to Dispatcher.Call, while values outside 5..22 take the
            // L_80010EB0 block. Every block ends in a tail that clears +140 block +24 and may call
            // func_80048548 with 193 and 1.
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304;
            c.A0 = a.ReadU32((uint)(c.V0 + 164));
            c.SP = c.SP - 40;
            a.WriteU32((uint)(c.SP + 36), c.RA);
            a.WriteU32((uint)(c.SP + 32), c.S0);
            c.V0 = a.ReadU32((uint)(c.A0 + 124));
            c.V1 = a.ReadU32((uint)(c.V0 + 4));
            c.V0 = a.ReadU16((uint)(c.V1 + 174));
            // A1 = 0xFFFFFF0F, the mask that clears bits 0xF0 of word +80.
            c.A1 = 4294967055;
            c.V0 = c.V0 | 1;
            a.WriteU16((uint)(c.V1 + 174), (ushort)c.V0);
            c.V0 = a.ReadU32((uint)(c.A0 + 80));
            c.V1 = a.ReadU8((uint)(c.A0 + 92));
            c.V0 = c.V0 & c.A1;
            // Subtracts 5 and sign-extends the low byte, so byte values 0..4 and 133..255 become
            // negative and fail the unsigned compare below, as do 23..132.
            c.V1 = c.V1 - 5;
            c.V1 = ((uint)(c.V1) << 24) & 0xFFFFFFFF;
            c.V1 = (uint)((int)c.V1 >> 24);
            a.WriteU32((uint)(c.A0 + 80), c.V0);
            // Unsigned compare: only offsets 0..17 reach the table.
            c.V0 = (uint)(c.V1 < 18 ? 1 : 0);
            long product;
            if (c.V0 == 0) {
                c.V0 = 2147549184;
            } else {
                c.V0 = 2147549184;
                c.V0 = c.V0 + 32;
                // Entry address = 2147549184 + 32 + 4 × offset; e.g. byte 7 gives offset 2 and
                // reads the entry at +40.
                c.V1 = ((uint)(c.V1) << 2) & 0xFFFFFFFF;
                c.V1 = c.V1 + c.V0;
                c.V0 = a.ReadU32((uint)(c.V1));
                switch (c.V0) {
                    case 2147552096: goto L_80010B60;
                    case 2147552128: goto L_80010B80;
                    case 2147552196: goto L_80010BC4;
                    case 2147552372: goto L_80010C74;
                    case 2147552388: goto L_80010C84;
                    case 2147552464: goto L_80010CD0;
                    case 2147552480: goto L_80010CE0;
                    case 2147552584: goto L_80010D48;
                    case 2147552688: goto L_80010DB0;
                    case 2147552732: goto L_80010DDC;
                    case 2147552872: goto L_80010E68;
                    case 2147552944: goto L_80010EB0;
                }
                // An address not listed above is handed to Dispatcher.Call, and this method
                // returns at once without reloading RA or S0 or raising SP itself.
                Dispatcher.Call(c, m, c.V0);
                return;
                // Sets again the bits 0xF0 of word +80 that were cleared on entry.
                L_80010B60:
                c.V0 = 528482304;
                c.V1 = a.ReadU32((uint)(c.V0 + 164));
                c.V0 = a.ReadU32((uint)(c.V1 + 80));
                c.V0 = c.V0 | 240;
                a.WriteU32((uint)(c.V1 + 80), c.V0);
                goto L_80010EF8;
                L_80010B80:
                c.V0 = 528482304;
                c.A0 = a.ReadU32((uint)(c.V0 + 164));
                c.V0 = a.ReadU32((uint)(c.A0 + 12));
                c.V1 = a.ReadU8((uint)(c.V0 + 6));
                c.V0 = 1;
                // Type-1 records also get bit 0x1000 in the first word of their +128 block; every
                // record then sends 197 through func_80048548 and skips the +98 store.
                if (c.V1 == c.V0) {
                    c.V1 = a.ReadU32((uint)(c.A0 + 128));
                    c.V0 = a.ReadU32((uint)(c.V1));
                    c.V0 = c.V0 | 4096;
                    a.WriteU32((uint)(c.V1), c.V0);
                }
                c.A0 = 197;
                goto L_80010CC0;
                L_80010BC4:
                c.S0 = 528482304;
                // Copies the linked object's words +36, +40, +44 into +8, +12, +16 of the record's
                // +140 block.
                c.V0 = 2148466688;
                c.A0 = a.ReadU32((uint)(c.V0 - 9412));
                c.A1 = a.ReadU32((uint)(c.S0 + 164));
                c.V0 = a.ReadU32((uint)(c.A0 + 1328));
                c.V1 = a.ReadU32((uint)(c.A1 + 140));
                c.V0 = a.ReadU32((uint)(c.V0 + 36));
                a.WriteU32((uint)(c.V1 + 8), c.V0);
                c.V0 = a.ReadU32((uint)(c.A0 + 1328));
                c.V1 = a.ReadU32((uint)(c.A1 + 140));
                c.V0 = a.ReadU32((uint)(c.V0 + 40));
                c.A2 = c.SP + 24;
                a.WriteU32((uint)(c.V1 + 12), c.V0);
                c.V0 = a.ReadU32((uint)(c.A0 + 1328));
                c.V1 = a.ReadU32((uint)(c.A1 + 140));
                c.V0 = a.ReadU32((uint)(c.V0 + 44));
                c.A3 = 0;
                a.WriteU32((uint)(c.V1 + 16), c.V0);
                c.A0 = a.ReadU32((uint)(c.A1 + 140));
                // func_8003B088 gets A0 = +140 block +8, A1 = record+36, A2 = SP+24, A3 = 0; the
                // halfword it leaves at SP+26 is copied to +140 block +78.
                c.A1 = c.A1 + 36;
                c.A0 = c.A0 + 8;
                c.RA = 2147552288;
                MediEvil_game.func_8003B088(c, m);
                c.V0 = a.ReadU32((uint)(c.S0 + 164));
                c.V1 = a.ReadU32((uint)(c.V0 + 140));
                c.V0 = a.ReadU16((uint)(c.SP + 26));
                a.WriteU16((uint)(c.V1 + 78), (ushort)c.V0);
                c.RA = 2147552312;
                MediEvil_game.func_800A43B8(c, m);
                // V1 = 0x88888889; HI plus V0, shifted right by 5, gives the quotient by 60, and
                // subtracting the sign word rounds toward zero.
                c.V1 = 2290614272;
                c.V1 = c.V1 | 34953;
                product = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.V1 = (uint)((int)c.V0 >> 31);
                c.T0 = c.HI;
                c.A0 = c.T0 + c.V0;
                c.A0 = (uint)((int)c.A0 >> 5);
                c.A0 = c.A0 - c.V1;
                // q*16 - q = 15q, times 4 = 60q; V0 - 60q is the remainder, and adding 60 gives
                // 60..119 for a non-negative result, e.g. 125 → 5 → 65.
                c.V1 = ((uint)(c.A0) << 4) & 0xFFFFFFFF;
                c.V1 = c.V1 - c.A0;
                c.V1 = ((uint)(c.V1) << 2) & 0xFFFFFFFF;
                c.V0 = c.V0 - c.V1;
                c.V1 = a.ReadU32((uint)(c.S0 + 164));
                c.V0 = c.V0 + 60;
                goto L_80010EF4;
                // Fixed value 5 for +98.
                L_80010C74:
                c.V0 = 528482304;
                c.V1 = a.ReadU32((uint)(c.V0 + 164));
                c.V0 = 5;
                goto L_80010EF4;
                // Sets bits 0x810 in word +80, then calls func_8003C74C with A0 = the record, A1
                // and A3 = its signed halfwords +20 and +32 doubled, A2 = -14000 (4294953296 as
                // unsigned), and 1 in both stack slots SP+16 and SP+20.
                L_80010C84:
                c.V0 = 528482304;
                c.A0 = a.ReadU32((uint)(c.V0 + 164));
                c.A2 = 4294953296;
                c.A1 = (uint)(short)a.ReadU16((uint)(c.A0 + 20));
                c.A3 = (uint)(short)a.ReadU16((uint)(c.A0 + 32));
                c.V0 = a.ReadU32((uint)(c.A0 + 80));
                c.A1 = ((uint)(c.A1) << 1) & 0xFFFFFFFF;
                c.A3 = ((uint)(c.A3) << 1) & 0xFFFFFFFF;
                c.V0 = c.V0 | 2064;
                a.WriteU32((uint)(c.A0 + 80), c.V0);
                c.V0 = 1;
                a.WriteU32((uint)(c.SP + 16), c.V0);
                a.WriteU32((uint)(c.SP + 20), c.V0);
                c.RA = 2147552444;
                MediEvil_game.func_8003C74C(c, m);
                c.A0 = 198;
                // Shared by the two blocks above: func_80048548(A0, 1) with 197 or 198, then the
                // tail at L_80010EFC, past the +98 store.
                L_80010CC0:
                c.A1 = 1;
                c.RA = 2147552456;
                MediEvil_game.func_80048548(c, m);
                c.V0 = 528482304;
                goto L_80010EFC;
                // Fixed value 120 for +98.
                L_80010CD0:
                c.V0 = 528482304;
                c.V1 = a.ReadU32((uint)(c.V0 + 164));
                c.V0 = 120;
                goto L_80010EF4;
                // func_8003B088 gets A0 = linked object +36 and A1 = record+36, with its output at
                // SP+24.
                L_80010CE0:
                c.A2 = c.SP + 24;
                c.A3 = 0;
                c.V0 = 2148466688;
                c.S0 = 528482304;
                c.V0 = a.ReadU32((uint)(c.V0 - 9412));
                c.A1 = a.ReadU32((uint)(c.S0 + 164));
                c.A0 = a.ReadU32((uint)(c.V0 + 1328));
                c.A1 = c.A1 + 36;
                c.A0 = c.A0 + 36;
                c.RA = 2147552520;
                MediEvil_game.func_8003B088(c, m);
                c.RA = 2147552528;
                MediEvil_game.func_800A43B8(c, m);
                // Bit 0x1 of func_800A43B8's result picks -1024 or +1024 around the halfword at
                // SP+26, kept in 0..4095; e.g. 3500 + 1024 = 4524 stores 428.
                c.V0 = c.V0 & 1;
                if (c.V0 != 0) {
                    c.V0 = a.ReadU16((uint)(c.SP + 26));
                    c.V1 = a.ReadU32((uint)(c.S0 + 164));
                    c.V0 = c.V0 - 1024;
                } else {
                    c.V0 = a.ReadU16((uint)(c.SP + 26));
                    c.V1 = a.ReadU32((uint)(c.S0 + 164));
                    c.V0 = c.V0 + 1024;
                }
                c.V1 = a.ReadU32((uint)(c.V1 + 140));
                c.V0 = c.V0 & 4095;
                a.WriteU16((uint)(c.V1 + 78), (ushort)c.V0);
                goto L_80010EF8;
                // Sets bits 0x810 in word +80, clears bits 0x4 and 0x8 of byte +52 (243 keeps all
                // others), sets bits 0x8008 in word +84, and writes 20 to three bytes at +16..+18
                // of the object reached through +116, +8, +20 and that word's target.
                L_80010D48:
                c.A1 = 528482304;
                c.A0 = a.ReadU32((uint)(c.A1 + 164));
                c.V0 = a.ReadU32((uint)(c.A0 + 80));
                c.V1 = a.ReadU8((uint)(c.A0 + 52));
                c.V0 = c.V0 | 2064;
                a.WriteU32((uint)(c.A0 + 80), c.V0);
                c.V0 = a.ReadU32((uint)(c.A0 + 84));
                c.V1 = c.V1 & 243;
                a.WriteU8((uint)(c.A0 + 52), (byte)c.V1);
                c.V1 = a.ReadU32((uint)(c.A1 + 164));
                c.V0 = c.V0 | 32776;
                a.WriteU32((uint)(c.A0 + 84), c.V0);
                c.V0 = a.ReadU32((uint)(c.V1 + 116));
                c.V0 = a.ReadU32((uint)(c.V0 + 8));
                c.V0 = a.ReadU32((uint)(c.V0 + 20));
                c.V0 = a.ReadU32((uint)(c.V0));
                c.V1 = 20;
                a.WriteU8((uint)(c.V0 + 16), (byte)c.V1);
                c.V0 = c.V0 + 16;
                a.WriteU8((uint)(c.V0 + 1), (byte)c.V1);
                a.WriteU8((uint)(c.V0 + 2), (byte)c.V1);
                goto L_80010EF8;
                // Calls func_800482FC with A0 = 1, sets +98 to 15 and clears bit 0x8 of word +84
                // (4294967287 keeps all others).
                L_80010DB0:
                c.A0 = 1;
                c.RA = 2147552696;
                MediEvil_game.func_800482FC(c, m);
                c.V0 = 528482304;
                c.A0 = a.ReadU32((uint)(c.V0 + 164));
                c.V0 = 15;
                a.WriteU16((uint)(c.A0 + 98), (ushort)c.V0);
                c.V0 = a.ReadU32((uint)(c.A0 + 84));
                c.V1 = 4294967287;
                c.V0 = c.V0 & c.V1;
                a.WriteU32((uint)(c.A0 + 84), c.V0);
                goto L_80010EF8;
                // Calls func_800482FC with A0 = 0, clears bits 0x4 and 0x8 of byte +52, sets bit
                // 0x10 in word +80, then calls func_800485EC with the +12 sub-record's signed
                // halfwords +20, +22, +24 and A3 = 1.
                L_80010DDC:
                c.A0 = 0;
                c.RA = 2147552740;
                MediEvil_game.func_800482FC(c, m);
                c.S0 = 528482304;
                c.V1 = a.ReadU32((uint)(c.S0 + 164));
                c.V0 = a.ReadU8((uint)(c.V1 + 52));
                c.V0 = c.V0 & 243;
                a.WriteU8((uint)(c.V1 + 52), (byte)c.V0);
                c.V0 = a.ReadU32((uint)(c.V1 + 80));
                c.A0 = a.ReadU32((uint)(c.S0 + 164));
                c.V0 = c.V0 | 16;
                a.WriteU32((uint)(c.V1 + 80), c.V0);
                c.V0 = a.ReadU32((uint)(c.A0 + 12));
                c.A0 = (uint)(short)a.ReadU16((uint)(c.V0 + 20));
                c.A1 = (uint)(short)a.ReadU16((uint)(c.V0 + 22));
                c.A2 = (uint)(short)a.ReadU16((uint)(c.V0 + 24));
                c.A3 = 1;
                c.RA = 2147552812;
                MediEvil_game.func_800485EC(c, m);
                c.V1 = a.ReadU32((uint)(c.S0 + 164));
                c.V0 = a.ReadU32((uint)(c.V1 + 12));
                // Halfword +66 of the +128 block becomes the sub-record's byte +17 times 16, and
                // bit 0x20000 of that block's first word is set.
                c.V0 = a.ReadU8((uint)(c.V0 + 17));
                c.A0 = a.ReadU32((uint)(c.V1 + 128));
                c.V0 = ((uint)(c.V0) << 4) & 0xFFFFFFFF;
                a.WriteU16((uint)(c.A0 + 66), (ushort)c.V0);
                c.A0 = a.ReadU32((uint)(c.V1 + 128));
                c.V0 = a.ReadU32((uint)(c.A0));
                c.V1 = 131072;
                c.V0 = c.V0 | c.V1;
                a.WriteU32((uint)(c.A0), c.V0);
                goto L_80010EF8;
                // Copies the sub-record's signed halfwords +20, +22, +24, sign-extended to words,
                // into +140 block +8, +12, +16.
                L_80010E68:
                c.V0 = 528482304;
                c.V1 = a.ReadU32((uint)(c.V0 + 164));
                c.V0 = a.ReadU32((uint)(c.V1 + 12));
                c.A0 = a.ReadU32((uint)(c.V1 + 140));
                c.V0 = (uint)(short)a.ReadU16((uint)(c.V0 + 20));
                a.WriteU32((uint)(c.A0 + 8), c.V0);
                c.V0 = a.ReadU32((uint)(c.V1 + 12));
                c.A0 = a.ReadU32((uint)(c.V1 + 140));
                c.V0 = (uint)(short)a.ReadU16((uint)(c.V0 + 22));
                a.WriteU32((uint)(c.A0 + 12), c.V0);
                c.V0 = a.ReadU32((uint)(c.V1 + 12));
                c.V1 = a.ReadU32((uint)(c.V1 + 140));
                c.V0 = (uint)(short)a.ReadU16((uint)(c.V0 + 24));
                a.WriteU32((uint)(c.V1 + 16), c.V0);
                goto L_80010EF8;
            }
            // Also reached when the byte at +92 is outside 5..22: +98 becomes func_800A43B8's
            // result modulo 300, computed by the same steps as in func_800102E4.
            L_80010EB0:
            c.RA = 2147552952;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = 458096640;
            c.V1 = c.V1 | 33205;
            product = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.A1 = 528482304;
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T0 = c.HI;
            c.A0 = (uint)((int)c.T0 >> 5);
            c.A0 = c.A0 - c.V1;
            c.V1 = ((uint)(c.A0) << 2) & 0xFFFFFFFF;
            c.V1 = c.V1 + c.A0;
            c.A0 = ((uint)(c.V1) << 4) & 0xFFFFFFFF;
            c.A0 = c.A0 - c.V1;
            c.A0 = ((uint)(c.A0) << 2) & 0xFFFFFFFF;
            c.V1 = a.ReadU32((uint)(c.A1 + 164));
            c.V0 = c.V0 - c.A0;
            // Stores V0 at +98 of the record held in V1.
            L_80010EF4:
            a.WriteU16((uint)(c.V1 + 98), (ushort)c.V0);
            L_80010EF8:
            c.V0 = 528482304;
            // Tail for every block: clears +140 block +24 and asks func_800A43B8 for another
            // value.
            L_80010EFC:
            c.V0 = a.ReadU32((uint)(c.V0 + 164));
            c.V0 = a.ReadU32((uint)(c.V0 + 140));
            a.WriteU32((uint)(c.V0 + 24), 0);
            c.RA = 2147553040;
            MediEvil_game.func_800A43B8(c, m);
            // Only a result with both low bits clear sends 193; e.g. 8 does and 9 does not.
            c.V0 = c.V0 & 3;
            if (c.V0 != 0) {
                c.A0 = 193;
            } else {
                c.A0 = 193;
                c.A1 = 1;
                c.RA = 2147553060;
                MediEvil_game.func_80048548(c, m);
            }
            // Reloads RA and S0 and releases the 40-byte frame opened on entry.
            c.RA = a.ReadU32((uint)(c.SP + 36));
            c.S0 = a.ReadU32((uint)(c.SP + 32));
            c.SP = c.SP + 40;
            return;
        }

        /// <summary>
        /// Runs the L_80010B60 block of func_80010AE8 and its shared tail as a separate entry: sets
        /// bits 0xF0 in word +80, clears +140 block +24 and may call func_80048548 with 193. It
        /// opens no frame, yet reloads RA and S0 from SP+36 and SP+32 and adds 40 to SP, so it must
        /// run inside the 40-byte frame that func_80010AE8 opened.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010B60(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304;
            c.V1 = a.ReadU32((uint)(c.V0 + 164));
            c.V0 = a.ReadU32((uint)(c.V1 + 80));
            c.V0 = c.V0 | 240;
            a.WriteU32((uint)(c.V1 + 80), c.V0);
            c.V0 = 528482304;
            c.V0 = a.ReadU32((uint)(c.V0 + 164));
            c.V0 = a.ReadU32((uint)(c.V0 + 140));
            a.WriteU32((uint)(c.V0 + 24), 0);
            c.RA = 2147553040;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 3;
            if (c.V0 != 0) {
                c.A0 = 193;
            } else {
                c.A0 = 193;
                c.A1 = 1;
                c.RA = 2147553060;
                MediEvil_game.func_80048548(c, m);
            }
            c.RA = a.ReadU32((uint)(c.SP + 36));
            c.S0 = a.ReadU32((uint)(c.SP + 32));
            c.SP = c.SP + 40;
            return;
        }

        /// <summary>
        /// Separate entry for the L_80010B80 block of func_80010AE8 plus the shared tail, under the
        /// same frame rule as func_80010B60: type-1 records get bit 0x1000 in their +128 block's
        /// first word, then 197 and possibly 193 go to func_80048548.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010B80(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304;
            c.A0 = a.ReadU32((uint)(c.V0 + 164));
            c.V0 = a.ReadU32((uint)(c.A0 + 12));
            c.V1 = a.ReadU8((uint)(c.V0 + 6));
            c.V0 = 1;
            if (c.V1 == c.V0) {
                c.V1 = a.ReadU32((uint)(c.A0 + 128));
                c.V0 = a.ReadU32((uint)(c.V1));
                c.V0 = c.V0 | 4096;
                a.WriteU32((uint)(c.V1), c.V0);
            }
            c.A0 = 197;
            c.A1 = 1;
            c.RA = 2147552456;
            MediEvil_game.func_80048548(c, m);
            c.V0 = 528482304;
            c.V0 = a.ReadU32((uint)(c.V0 + 164));
            c.V0 = a.ReadU32((uint)(c.V0 + 140));
            a.WriteU32((uint)(c.V0 + 24), 0);
            c.RA = 2147553040;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 3;
            if (c.V0 != 0) {
                c.A0 = 193;
            } else {
                c.A0 = 193;
                c.A1 = 1;
                c.RA = 2147553060;
                MediEvil_game.func_80048548(c, m);
            }
            c.RA = a.ReadU32((uint)(c.SP + 36));
            c.S0 = a.ReadU32((uint)(c.SP + 32));
            c.SP = c.SP + 40;
            return;
        }

        /// <summary>
        /// Separate entry for the L_80010BC4 block: copies the linked object's position words into
        /// the +140 block, stores func_8003B088's halfword at +78, sets +98 to 60 plus a remainder
        /// by 60, then runs the shared tail. It relies on func_80010AE8's 40-byte frame, including
        /// SP+24 as func_8003B088's output area.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010BC4(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.S0 = 528482304;
            c.V0 = 2148466688;
            c.A0 = a.ReadU32((uint)(c.V0 - 9412));
            c.A1 = a.ReadU32((uint)(c.S0 + 164));
            c.V0 = a.ReadU32((uint)(c.A0 + 1328));
            c.V1 = a.ReadU32((uint)(c.A1 + 140));
            c.V0 = a.ReadU32((uint)(c.V0 + 36));
            a.WriteU32((uint)(c.V1 + 8), c.V0);
            c.V0 = a.ReadU32((uint)(c.A0 + 1328));
            c.V1 = a.ReadU32((uint)(c.A1 + 140));
            c.V0 = a.ReadU32((uint)(c.V0 + 40));
            c.A2 = c.SP + 24;
            a.WriteU32((uint)(c.V1 + 12), c.V0);
            c.V0 = a.ReadU32((uint)(c.A0 + 1328));
            c.V1 = a.ReadU32((uint)(c.A1 + 140));
            c.V0 = a.ReadU32((uint)(c.V0 + 44));
            c.A3 = 0;
            a.WriteU32((uint)(c.V1 + 16), c.V0);
            c.A0 = a.ReadU32((uint)(c.A1 + 140));
            c.A1 = c.A1 + 36;
            c.A0 = c.A0 + 8;
            c.RA = 2147552288;
            MediEvil_game.func_8003B088(c, m);
            c.V0 = a.ReadU32((uint)(c.S0 + 164));
            c.V1 = a.ReadU32((uint)(c.V0 + 140));
            c.V0 = a.ReadU16((uint)(c.SP + 26));
            a.WriteU16((uint)(c.V1 + 78), (ushort)c.V0);
            c.RA = 2147552312;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = 2290614272;
            c.V1 = c.V1 | 34953;
            // Same quotient-by-60 steps as in func_80010AE8; e.g. 59 gives a remainder of 59 and
            // stores 119.
            long product = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T0 = c.HI;
            c.A0 = c.T0 + c.V0;
            c.A0 = (uint)((int)c.A0 >> 5);
            c.A0 = c.A0 - c.V1;
            c.V1 = ((uint)(c.A0) << 4) & 0xFFFFFFFF;
            c.V1 = c.V1 - c.A0;
            c.V1 = ((uint)(c.V1) << 2) & 0xFFFFFFFF;
            c.V0 = c.V0 - c.V1;
            c.V1 = a.ReadU32((uint)(c.S0 + 164));
            c.V0 = c.V0 + 60;
            a.WriteU16((uint)(c.V1 + 98), (ushort)c.V0);
            c.V0 = 528482304;
            c.V0 = a.ReadU32((uint)(c.V0 + 164));
            c.V0 = a.ReadU32((uint)(c.V0 + 140));
            a.WriteU32((uint)(c.V0 + 24), 0);
            c.RA = 2147553040;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 3;
            if (c.V0 != 0) {
                c.A0 = 193;
            } else {
                c.A0 = 193;
                c.A1 = 1;
                c.RA = 2147553060;
                MediEvil_game.func_80048548(c, m);
            }
            c.RA = a.ReadU32((uint)(c.SP + 36));
            c.S0 = a.ReadU32((uint)(c.SP + 32));
            c.SP = c.SP + 40;
            return;
        }

        /// <summary>
        /// Separate entry for the L_80010C74 block: +98 = 5, then the shared tail inside
        /// func_80010AE8's 40-byte frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010C74(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304;
            c.V1 = a.ReadU32((uint)(c.V0 + 164));
            c.V0 = 5;
            a.WriteU16((uint)(c.V1 + 98), (ushort)c.V0);
            c.V0 = 528482304;
            c.V0 = a.ReadU32((uint)(c.V0 + 164));
            c.V0 = a.ReadU32((uint)(c.V0 + 140));
            a.WriteU32((uint)(c.V0 + 24), 0);
            c.RA = 2147553040;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 3;
            if (c.V0 != 0) {
                c.A0 = 193;
            } else {
                c.A0 = 193;
                c.A1 = 1;
                c.RA = 2147553060;
                MediEvil_game.func_80048548(c, m);
            }
            c.RA = a.ReadU32((uint)(c.SP + 36));
            c.S0 = a.ReadU32((uint)(c.SP + 32));
            c.SP = c.SP + 40;
            return;
        }

        /// <summary>
        /// Separate entry for the L_80010C84 block: sets bits 0x810 in +80, calls func_8003C74C
        /// with doubled halfwords and -14000, sends 198, then the shared tail; the stack slots
        /// SP+16 and SP+20 it writes belong to func_80010AE8's frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010C84(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304;
            c.A0 = a.ReadU32((uint)(c.V0 + 164));
            c.A2 = 4294953296;
            c.A1 = (uint)(short)a.ReadU16((uint)(c.A0 + 20));
            c.A3 = (uint)(short)a.ReadU16((uint)(c.A0 + 32));
            c.V0 = a.ReadU32((uint)(c.A0 + 80));
            c.A1 = ((uint)(c.A1) << 1) & 0xFFFFFFFF;
            c.A3 = ((uint)(c.A3) << 1) & 0xFFFFFFFF;
            c.V0 = c.V0 | 2064;
            a.WriteU32((uint)(c.A0 + 80), c.V0);
            c.V0 = 1;
            a.WriteU32((uint)(c.SP + 16), c.V0);
            a.WriteU32((uint)(c.SP + 20), c.V0);
            c.RA = 2147552444;
            MediEvil_game.func_8003C74C(c, m);
            c.A0 = 198;
            c.A1 = 1;
            c.RA = 2147552456;
            MediEvil_game.func_80048548(c, m);
            c.V0 = 528482304;
            c.V0 = a.ReadU32((uint)(c.V0 + 164));
            c.V0 = a.ReadU32((uint)(c.V0 + 140));
            a.WriteU32((uint)(c.V0 + 24), 0);
            c.RA = 2147553040;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 3;
            if (c.V0 != 0) {
                c.A0 = 193;
            } else {
                c.A0 = 193;
                c.A1 = 1;
                c.RA = 2147553060;
                MediEvil_game.func_80048548(c, m);
            }
            c.RA = a.ReadU32((uint)(c.SP + 36));
            c.S0 = a.ReadU32((uint)(c.SP + 32));
            c.SP = c.SP + 40;
            return;
        }

        /// <summary>
        /// Separate entry for the L_80010CD0 block: +98 = 120, then the shared tail inside
        /// func_80010AE8's frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010CD0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304;
            c.V1 = a.ReadU32((uint)(c.V0 + 164));
            c.V0 = 120;
            a.WriteU16((uint)(c.V1 + 98), (ushort)c.V0);
            c.V0 = 528482304;
            c.V0 = a.ReadU32((uint)(c.V0 + 164));
            c.V0 = a.ReadU32((uint)(c.V0 + 140));
            a.WriteU32((uint)(c.V0 + 24), 0);
            c.RA = 2147553040;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 3;
            if (c.V0 != 0) {
                c.A0 = 193;
            } else {
                c.A0 = 193;
                c.A1 = 1;
                c.RA = 2147553060;
                MediEvil_game.func_80048548(c, m);
            }
            c.RA = a.ReadU32((uint)(c.SP + 36));
            c.S0 = a.ReadU32((uint)(c.SP + 32));
            c.SP = c.SP + 40;
            return;
        }

        /// <summary>
        /// Separate entry for the L_80010CE0 block: moves func_8003B088's halfword at SP+26 by
        /// ±1024 modulo 4096 into +140 block +78, then the shared tail; SP+24..SP+27 must lie
        /// inside func_80010AE8's frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010CE0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.A2 = c.SP + 24;
            c.A3 = 0;
            c.V0 = 2148466688;
            c.S0 = 528482304;
            c.V0 = a.ReadU32((uint)(c.V0 - 9412));
            c.A1 = a.ReadU32((uint)(c.S0 + 164));
            c.A0 = a.ReadU32((uint)(c.V0 + 1328));
            c.A1 = c.A1 + 36;
            c.A0 = c.A0 + 36;
            c.RA = 2147552520;
            MediEvil_game.func_8003B088(c, m);
            c.RA = 2147552528;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 1;
            if (c.V0 != 0) {
                c.V0 = a.ReadU16((uint)(c.SP + 26));
                c.V1 = a.ReadU32((uint)(c.S0 + 164));
                c.V0 = c.V0 - 1024;
            } else {
                c.V0 = a.ReadU16((uint)(c.SP + 26));
                c.V1 = a.ReadU32((uint)(c.S0 + 164));
                c.V0 = c.V0 + 1024;
            }
            c.V1 = a.ReadU32((uint)(c.V1 + 140));
            c.V0 = c.V0 & 4095;
            a.WriteU16((uint)(c.V1 + 78), (ushort)c.V0);
            c.V0 = 528482304;
            c.V0 = a.ReadU32((uint)(c.V0 + 164));
            c.V0 = a.ReadU32((uint)(c.V0 + 140));
            a.WriteU32((uint)(c.V0 + 24), 0);
            c.RA = 2147553040;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 3;
            if (c.V0 != 0) {
                c.A0 = 193;
            } else {
                c.A0 = 193;
                c.A1 = 1;
                c.RA = 2147553060;
                MediEvil_game.func_80048548(c, m);
            }
            c.RA = a.ReadU32((uint)(c.SP + 36));
            c.S0 = a.ReadU32((uint)(c.SP + 32));
            c.SP = c.SP + 40;
            return;
        }

        /// <summary>
        /// Separate entry for the L_80010D48 block: the flag updates at +80, +52 and +84, the three
        /// bytes of 20, then the shared tail.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010D48_eh(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.A1 = 528482304;
            c.A0 = a.ReadU32((uint)(c.A1 + 164));
            c.V0 = a.ReadU32((uint)(c.A0 + 80));
            c.V1 = a.ReadU8((uint)(c.A0 + 52));
            c.V0 = c.V0 | 2064;
            a.WriteU32((uint)(c.A0 + 80), c.V0);
            c.V0 = a.ReadU32((uint)(c.A0 + 84));
            c.V1 = c.V1 & 243;
            a.WriteU8((uint)(c.A0 + 52), (byte)c.V1);
            c.V1 = a.ReadU32((uint)(c.A1 + 164));
            c.V0 = c.V0 | 32776;
            a.WriteU32((uint)(c.A0 + 84), c.V0);
            c.V0 = a.ReadU32((uint)(c.V1 + 116));
            c.V0 = a.ReadU32((uint)(c.V0 + 8));
            c.V0 = a.ReadU32((uint)(c.V0 + 20));
            c.V0 = a.ReadU32((uint)(c.V0));
            c.V1 = 20;
            a.WriteU8((uint)(c.V0 + 16), (byte)c.V1);
            c.V0 = c.V0 + 16;
            a.WriteU8((uint)(c.V0 + 1), (byte)c.V1);
            a.WriteU8((uint)(c.V0 + 2), (byte)c.V1);
            c.V0 = 528482304;
            c.V0 = a.ReadU32((uint)(c.V0 + 164));
            c.V0 = a.ReadU32((uint)(c.V0 + 140));
            a.WriteU32((uint)(c.V0 + 24), 0);
            c.RA = 2147553040;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 3;
            if (c.V0 != 0) {
                c.A0 = 193;
            } else {
                c.A0 = 193;
                c.A1 = 1;
                c.RA = 2147553060;
                MediEvil_game.func_80048548(c, m);
            }
            c.RA = a.ReadU32((uint)(c.SP + 36));
            c.S0 = a.ReadU32((uint)(c.SP + 32));
            c.SP = c.SP + 40;
            return;
        }

        /// <summary>
        /// Separate entry for the L_80010DB0 block: func_800482FC(1), +98 = 15, bit 0x8 of +84
        /// cleared, then the shared tail.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010DB0_eh(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.A0 = 1;
            c.RA = 2147552696;
            MediEvil_game.func_800482FC(c, m);
            c.V0 = 528482304;
            c.A0 = a.ReadU32((uint)(c.V0 + 164));
            c.V0 = 15;
            a.WriteU16((uint)(c.A0 + 98), (ushort)c.V0);
            c.V0 = a.ReadU32((uint)(c.A0 + 84));
            c.V1 = 4294967287;
            c.V0 = c.V0 & c.V1;
            a.WriteU32((uint)(c.A0 + 84), c.V0);
            c.V0 = 528482304;
            c.V0 = a.ReadU32((uint)(c.V0 + 164));
            c.V0 = a.ReadU32((uint)(c.V0 + 140));
            a.WriteU32((uint)(c.V0 + 24), 0);
            c.RA = 2147553040;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 3;
            if (c.V0 != 0) {
                c.A0 = 193;
            } else {
                c.A0 = 193;
                c.A1 = 1;
                c.RA = 2147553060;
                MediEvil_game.func_80048548(c, m);
            }
            c.RA = a.ReadU32((uint)(c.SP + 36));
            c.S0 = a.ReadU32((uint)(c.SP + 32));
            c.SP = c.SP + 40;
            return;
        }

        /// <summary>
        /// Completes a store of V0 into word +84 of the record in A0, then runs func_80010DDC; the
        /// caller must supply both registers and func_80010AE8's 40-byte frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010DD8_eh(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            a.WriteU32((uint)(c.A0 + 84), c.V0);
            func_80010DDC(c, m);
            return;
        }

        /// <summary>
        /// Separate entry for the L_80010DDC block: func_800482FC(0), the flag updates,
        /// func_800485EC with the sub-record's three position halfwords, the +128 block update,
        /// then the shared tail.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010DDC(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.A0 = 0;
            c.RA = 2147552740;
            MediEvil_game.func_800482FC(c, m);
            c.S0 = 528482304;
            c.V1 = a.ReadU32((uint)(c.S0 + 164));
            c.V0 = a.ReadU8((uint)(c.V1 + 52));
            c.V0 = c.V0 & 243;
            a.WriteU8((uint)(c.V1 + 52), (byte)c.V0);
            c.V0 = a.ReadU32((uint)(c.V1 + 80));
            c.A0 = a.ReadU32((uint)(c.S0 + 164));
            c.V0 = c.V0 | 16;
            a.WriteU32((uint)(c.V1 + 80), c.V0);
            c.V0 = a.ReadU32((uint)(c.A0 + 12));
            c.A0 = (uint)(short)a.ReadU16((uint)(c.V0 + 20));
            c.A1 = (uint)(short)a.ReadU16((uint)(c.V0 + 22));
            c.A2 = (uint)(short)a.ReadU16((uint)(c.V0 + 24));
            c.A3 = 1;
            c.RA = 2147552812;
            MediEvil_game.func_800485EC(c, m);
            c.V1 = a.ReadU32((uint)(c.S0 + 164));
            c.V0 = a.ReadU32((uint)(c.V1 + 12));
            c.V0 = a.ReadU8((uint)(c.V0 + 17));
            c.A0 = a.ReadU32((uint)(c.V1 + 128));
            c.V0 = ((uint)(c.V0) << 4) & 0xFFFFFFFF;
            a.WriteU16((uint)(c.A0 + 66), (ushort)c.V0);
            c.A0 = a.ReadU32((uint)(c.V1 + 128));
            c.V0 = a.ReadU32((uint)(c.A0));
            c.V1 = 131072;
            c.V0 = c.V0 | c.V1;
            a.WriteU32((uint)(c.A0), c.V0);
            c.V0 = 528482304;
            c.V0 = a.ReadU32((uint)(c.V0 + 164));
            c.V0 = a.ReadU32((uint)(c.V0 + 140));
            a.WriteU32((uint)(c.V0 + 24), 0);
            c.RA = 2147553040;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 3;
            if (c.V0 != 0) {
                c.A0 = 193;
            } else {
                c.A0 = 193;
                c.A1 = 1;
                c.RA = 2147553060;
                MediEvil_game.func_80048548(c, m);
            }
            c.RA = a.ReadU32((uint)(c.SP + 36));
            c.S0 = a.ReadU32((uint)(c.SP + 32));
            c.SP = c.SP + 40;
            return;
        }

        /// <summary>
        /// Separate entry for the L_80010E68 block: copies the sub-record's three signed halfwords
        /// into +140 block +8..+16, then the shared tail.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010E68_eh(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304;
            c.V1 = a.ReadU32((uint)(c.V0 + 164));
            c.V0 = a.ReadU32((uint)(c.V1 + 12));
            c.A0 = a.ReadU32((uint)(c.V1 + 140));
            c.V0 = (uint)(short)a.ReadU16((uint)(c.V0 + 20));
            a.WriteU32((uint)(c.A0 + 8), c.V0);
            c.V0 = a.ReadU32((uint)(c.V1 + 12));
            c.A0 = a.ReadU32((uint)(c.V1 + 140));
            c.V0 = (uint)(short)a.ReadU16((uint)(c.V0 + 22));
            a.WriteU32((uint)(c.A0 + 12), c.V0);
            c.V0 = a.ReadU32((uint)(c.V1 + 12));
            c.V1 = a.ReadU32((uint)(c.V1 + 140));
            c.V0 = (uint)(short)a.ReadU16((uint)(c.V0 + 24));
            a.WriteU32((uint)(c.V1 + 16), c.V0);
            c.V0 = 528482304;
            c.V0 = a.ReadU32((uint)(c.V0 + 164));
            c.V0 = a.ReadU32((uint)(c.V0 + 140));
            a.WriteU32((uint)(c.V0 + 24), 0);
            c.RA = 2147553040;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 3;
            if (c.V0 != 0) {
                c.A0 = 193;
            } else {
                c.A0 = 193;
                c.A1 = 1;
                c.RA = 2147553060;
                MediEvil_game.func_80048548(c, m);
            }
            c.RA = a.ReadU32((uint)(c.SP + 36));
            c.S0 = a.ReadU32((uint)(c.SP + 32));
            c.SP = c.SP + 40;
            return;
        }

        /// <summary>
        /// Separate entry for the L_80010EB0 block: +98 = func_800A43B8's result modulo 300, then
        /// the shared tail.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010EB0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.RA = 2147552952;
            MediEvil_game.func_800A43B8(c, m);
            // 458129845 is the quotient-by-300 multiplier; the following shifts rebuild 300q and
            // subtract it, as in func_800102E4.
            c.V1 = 458096640;
            c.V1 = c.V1 | 33205;
            long product = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.A1 = 528482304;
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T0 = c.HI;
            c.A0 = (uint)((int)c.T0 >> 5);
            c.A0 = c.A0 - c.V1;
            c.V1 = ((uint)(c.A0) << 2) & 0xFFFFFFFF;
            c.V1 = c.V1 + c.A0;
            c.A0 = ((uint)(c.V1) << 4) & 0xFFFFFFFF;
            c.A0 = c.A0 - c.V1;
            c.A0 = ((uint)(c.A0) << 2) & 0xFFFFFFFF;
            c.V1 = a.ReadU32((uint)(c.A1 + 164));
            c.V0 = c.V0 - c.A0;
            a.WriteU16((uint)(c.V1 + 98), (ushort)c.V0);
            c.V0 = 528482304;
            c.V0 = a.ReadU32((uint)(c.V0 + 164));
            c.V0 = a.ReadU32((uint)(c.V0 + 140));
            a.WriteU32((uint)(c.V0 + 24), 0);
            c.RA = 2147553040;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 3;
            if (c.V0 != 0) {
                c.A0 = 193;
            } else {
                c.A0 = 193;
                c.A1 = 1;
                c.RA = 2147553060;
                MediEvil_game.func_80048548(c, m);
            }
            c.RA = a.ReadU32((uint)(c.SP + 36));
            c.S0 = a.ReadU32((uint)(c.SP + 32));
            c.SP = c.SP + 40;
            return;
        }

        // Starts at 0x80010F34
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010F34(CpuContext c, IMemory m) {
            // Acts only when the word at 2148466688 - 4564 equals 20, on the halfword counter at
            // +8 of the +144 block's +120 object and the handle at +156 of that block. A non-zero
            // counter is lowered by 10 and clamped at 0; a positive result clears bit 0x8 of the
            // object's word +4 and copies the record's position, a zero result sets that bit, and
            // either way the handle is created with func_80066E28 if +156 is empty and passed with
            // the new count to func_80068310. A counter already at zero releases the handle
            // through func_8006820C and resets +156 to uint.MaxValue.
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 40;
            c.V0 = 528482304;
            c.V1 = 2148466688;
            c.A1 = a.ReadU32((uint)(c.V0 + 164));
            c.V0 = a.ReadU32((uint)(c.V1 - 4564));
            c.A0 = 20;
            a.WriteU32((uint)(c.SP + 32), c.RA);
            a.WriteU32((uint)(c.SP + 28), c.S1);
            a.WriteU32((uint)(c.SP + 24), c.S0);
            // S0 is the +144 block; A1 keeps the record for the position copy below.
            c.S0 = a.ReadU32((uint)(c.A1 + 144));
            if (c.V0 == c.A0) {
                c.V1 = a.ReadU32((uint)(c.S0 + 120));
                c.V0 = a.ReadU16((uint)(c.V1 + 8));
                if (c.V0 == 0) {
                    c.S1 = c.V0;
                } else {
                    c.S1 = c.V0;
                    // Subtract 10 and clamp: e.g. 160 becomes 150, while 6 gives -4, which is
                    // replaced by 0.
                    c.V0 = c.S1 - 10;
                    if ((int)c.V0 >= 0) {
                        c.S1 = c.V0;
                    } else {
                        c.S1 = c.V0;
                        c.V0 = 0;
                        c.S1 = c.V0;
                    }
                    // Tests the low 16 bits of the new count, the part that is stored back.
                    c.V0 = c.S1 & 65535;
                    if (c.V0 != 0) {
                        a.WriteU16((uint)(c.V1 + 8), (ushort)c.S1);
                    } else {
                        // Count reached zero: bit 0x8 of the object's word +4 is set and the
                        // position copy is skipped.
                        a.WriteU16((uint)(c.V1 + 8), (ushort)c.S1);
                        c.V1 = a.ReadU32((uint)(c.S0 + 120));
                        c.V0 = a.ReadU32((uint)(c.V1 + 4));
                        c.V0 = c.V0 | 8;
                        a.WriteU32((uint)(c.V1 + 4), c.V0);
                        goto L_8001103C;
                    }
                    c.A0 = a.ReadU32((uint)(c.S0 + 120));
                    c.V0 = a.ReadU32((uint)(c.A0 + 4));
                    // Count still positive: bit 0x8 is cleared (4294967287 keeps all others), the
                    // record's words +36, +40, +44 go to block +144, +148, +152, and halfword +10
                    // of the object becomes 2.
                    c.V1 = 4294967287;
                    c.V0 = c.V0 & c.V1;
                    a.WriteU32((uint)(c.A0 + 4), c.V0);
                    c.V0 = a.ReadU32((uint)(c.A1 + 36));
                    c.V1 = a.ReadU32((uint)(c.S0 + 120));
                    a.WriteU32((uint)(c.S0 + 144), c.V0);
                    c.V0 = a.ReadU32((uint)(c.A1 + 40));
                    a.WriteU32((uint)(c.S0 + 148), c.V0);
                    c.V0 = a.ReadU32((uint)(c.A1 + 44));
                    a.WriteU32((uint)(c.S0 + 152), c.V0);
                    c.V0 = 2;
                    a.WriteU16((uint)(c.V1 + 10), (ushort)c.V0);
                    // Creates the handle only if +156 holds uint.MaxValue: func_80066E28 gets A0 =
                    // 199, A1 = 0, A2 = record+36, A3 = the address of +156, and 0 at SP+16; its
                    // result is stored at +156.
                    L_8001103C:
                    c.V1 = a.ReadU32((uint)(c.S0 + 156));
                    c.V0 = uint.MaxValue;
                    if (c.V1 != c.V0) {
                        c.A0 = 199;
                    } else {
                        c.A0 = 199;
                        c.A1 = 0;
                        c.V0 = 528482304;
                        c.A2 = a.ReadU32((uint)(c.V0 + 164));
                        c.A3 = c.S0 + 156;
                        a.WriteU32((uint)(c.SP + 16), 0);
                        c.A2 = c.A2 + 36;
                        c.RA = 2147553320;
                        MediEvil_game.func_80066E28(c, m);
                        a.WriteU32((uint)(c.S0 + 156), c.V0);
                    }
                    // func_80068310 gets the handle, A1 = A3 = 0, and the new count sign-extended
                    // from 16 bits in A2.
                    c.A0 = a.ReadU32((uint)(c.S0 + 156));
                    c.A1 = 0;
                    c.A2 = c.S1 << 16;
                    c.A2 = (uint)((int)c.A2 >> 16);
                    c.A3 = c.A1;
                    c.RA = 2147553348;
                    MediEvil_game.func_80068310(c, m);
                    goto L_80011184;
                }
                // Reached only when the count was zero on entry.
                c.A0 = a.ReadU32((uint)(c.S0 + 156));
                c.S1 = uint.MaxValue;
                if (c.A0 != c.S1) {
                    c.A1 = 1;
                    c.RA = 2147553380;
                    MediEvil_game.func_8006820C(c, m);
                    a.WriteU32((uint)(c.S0 + 156), c.S1);
                }
            }
            L_80011184:
            c.RA = a.ReadU32((uint)(c.SP + 32));
            c.S1 = a.ReadU32((uint)(c.SP + 28));
            c.S0 = a.ReadU32((uint)(c.SP + 24));
            c.SP = c.SP + 40;
            return;
        }

        /// <summary>
        /// Runs one step for the current record and returns 0 in V0 on every path. It picks a
        /// position source S1, refreshes the +140 block's first word with func_80048DB8, and checks
        /// func_80012088 and func_80011E58; a failing check ends the step at L_800110FC, which
        /// sends the command code in A0 to func_80046D74 with A1 = 1. When the checks pass, it
        /// calls func_8004A184 if +140 block +24 is zero, or func_8004A2E0 otherwise, and stores
        /// the result at +24. A 40-byte frame keeps RA and S0–S2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001107C(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304;
            c.V1 = a.ReadU32((uint)(c.V0 + 164));
            c.SP = c.SP - 40;
            a.WriteU32((uint)(c.SP + 36), c.RA);
            a.WriteU32((uint)(c.SP + 32), c.S2);
            a.WriteU32((uint)(c.SP + 28), c.S1);
            a.WriteU32((uint)(c.SP + 24), c.S0);
            c.V0 = a.ReadU32((uint)(c.V1 + 104));
            // S2 is the record's +8 sub-record; its words +104, +108 and +112 are arguments below.
            c.S2 = a.ReadU32((uint)(c.V1 + 8));
            // Bit 0x1000 of the record's word +104 chooses the position source: set, it is +140
            // block +8; clear, it is +36 of the object named by +140 block +0.
            c.V0 = c.V0 & 4096;
            if (c.V0 != 0) {
                c.V0 = a.ReadU32((uint)(c.V1 + 140));
                c.S1 = c.V0 + 8;
            } else {
                c.V0 = a.ReadU32((uint)(c.V1 + 140));
                c.V0 = a.ReadU32((uint)(c.V0));
                c.S1 = c.V0 + 36;
            }
            c.V0 = 528482304;
            c.V1 = a.ReadU32((uint)(c.V0 + 164));
            c.V0 = a.ReadU32((uint)(c.V1 + 104));
            // Bit 0x800 set together with a negative signed halfword +98 ends the step with
            // command 2.
            c.V0 = c.V0 & 2048;
            if (c.V0 == 0) {
                c.S0 = 528482304;
                goto L_80011108;
            }
            c.S0 = 528482304;
            c.V0 = (uint)(short)a.ReadU16((uint)(c.V1 + 98));
            if ((int)c.V0 >= 0) {
                c.A0 = 2;
                goto L_80011108;
            }
            c.A0 = 2;
            // Shared exit: Interrupts.Poll runs, then func_80046D74(A0, 1), and V0 is set to 0.
            L_800110FC:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.A1 = 1;
            c.RA = 2147553540;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 0;
            goto L_800112D4;
            // func_80048DB8 gets A0 = 0, A1 = +140 block +40, A2 = record+16, A3 = record+36; its
            // result is stored as the +140 block's first word whatever its value.
            L_80011108:
            c.A3 = a.ReadU32((uint)(c.S0 + 164));
            c.A0 = 0;
            c.A2 = c.A3 + 16;
            c.A1 = a.ReadU32((uint)(c.A3 + 140));
            c.A3 = c.A3 + 36;
            c.A1 = c.A1 + 40;
            c.RA = 2147553576;
            MediEvil_game.func_80048DB8(c, m);
            c.A0 = a.ReadU32((uint)(c.S0 + 164));
            c.V1 = a.ReadU32((uint)(c.A0 + 140));
            if (c.V0 == 0) {
                a.WriteU32((uint)(c.V1), c.V0);
            } else {
                a.WriteU32((uint)(c.V1), c.V0);
                // With a non-zero result and bit 0x1000 set, the result's words +36, +40, +44 are
                // copied into +140 block +8, +12, +16, the area S1 points to in that mode.
                c.V0 = a.ReadU32((uint)(c.A0 + 104));
                c.V0 = c.V0 & 4096;
                if (c.V0 == 0) {
                    c.V0 = 528482304;
                    goto L_800111D4;
                }
                c.V0 = 528482304;
                c.V1 = a.ReadU32((uint)(c.A0 + 140));
                c.V0 = a.ReadU32((uint)(c.V1));
                c.V0 = a.ReadU32((uint)(c.V0 + 36));
                a.WriteU32((uint)(c.V1 + 8), c.V0);
                c.V1 = a.ReadU32((uint)(c.A0 + 140));
                c.V0 = a.ReadU32((uint)(c.V1));
                c.V0 = a.ReadU32((uint)(c.V0 + 40));
                a.WriteU32((uint)(c.V1 + 12), c.V0);
                c.V1 = a.ReadU32((uint)(c.A0 + 140));
                c.V0 = a.ReadU32((uint)(c.V1));
                c.V0 = a.ReadU32((uint)(c.V0 + 44));
                a.WriteU32((uint)(c.V1 + 16), c.V0);
                goto L_800111D0;
            }
            // A zero result is tolerated when bit 0x1000 is set; otherwise the step ends with
            // command 2 if bit 0x2000 is set, else 1.
            c.V1 = a.ReadU32((uint)(c.A0 + 104));
            c.V0 = c.V1 & 4096;
            if (c.V0 != 0) {
                c.V0 = 528482304;
                goto L_800111D4;
            }
            c.V0 = 528482304;
            c.V0 = c.V1 & 8192;
            if (c.V0 == 0) {
                c.A0 = 1;
                goto L_800110FC;
            }
            c.A0 = 1;
            c.A0 = 2;
            goto L_800110FC;
            L_800111D0:
            c.V0 = 528482304;
            L_800111D4:
            c.V0 = a.ReadU32((uint)(c.V0 + 164));
            c.V0 = a.ReadU32((uint)(c.V0 + 12));
            c.V1 = a.ReadU8((uint)(c.V0 + 6));
            c.V0 = 1;
            // Type-1 records also need func_80012088 to return non-zero, or the step ends with
            // command 22.
            if (c.V1 == c.V0) {
                c.RA = 2147553784;
                func_80012088(c, m);
                if (c.V0 == 0) {
                    c.A0 = 22;
                    goto L_800110FC;
                }
                c.A0 = 22;
            }
            // func_80011E58 in mode 1 returning 1 ends the step with command 18.
            c.A0 = 1;
            c.RA = 2147553800;
            func_80011E58(c, m);
            c.A0 = 1;
            if (c.V0 != c.A0) {
                c.S0 = 528482304;
            } else {
                c.S0 = 528482304;
                c.A0 = 18;
                goto L_800110FC;
            }
            c.V1 = a.ReadU32((uint)(c.S0 + 164));
            c.A3 = a.ReadU32((uint)(c.V1 + 140));
            c.V0 = a.ReadU32((uint)(c.A3 + 24));
            // +140 block +24 decides which call refreshes it: zero uses func_8004A184, non-zero
            // uses func_8004A2E0.
            if (c.V0 != 0) {
                c.V0 = 1025;
            } else {
                c.V0 = 1025;
                c.V0 = a.ReadU32((uint)(c.V1 + 12));
                c.V0 = a.ReadU8((uint)(c.V0 + 6));
                if (c.V0 != c.A0) {
                    // A2 is 160000 (400 squared) for type-1 records and 30625 (175 squared) for
                    // others; A0 still holds the 1 used in the func_80011E58 test.
                    c.A2 = 30625;
                } else {
                    c.A2 = 30625;
                    c.A2 = 131072;
                    c.A2 = c.A2 | 28928;
                }
                // func_8004A184 gets A0 = S1, A1 = the sub-record's word +104, A2 as chosen, A3 =
                // +140 block +28.
                c.A0 = c.S1;
                c.A1 = a.ReadU32((uint)(c.S2 + 104));
                c.A3 = c.A3 + 28;
                c.RA = 2147553900;
                MediEvil_game.func_8004A184(c, m);
                c.A0 = a.ReadU32((uint)(c.S0 + 164));
                c.V1 = a.ReadU32((uint)(c.A0 + 140));
                // A non-zero result ends the step with V0 = 0; a zero result sends command 5 when
                // the +140 block's first word is non-zero, else 2.
                if (c.V0 != 0) {
                    a.WriteU32((uint)(c.V1 + 24), c.V0);
                    goto L_800112D0;
                }
                a.WriteU32((uint)(c.V1 + 24), c.V0);
                c.V0 = a.ReadU32((uint)(c.A0 + 140));
                c.V0 = a.ReadU32((uint)(c.V0));
                if (c.V0 != 0) {
                    c.A0 = 5;
                    goto L_800110FC;
                }
                c.A0 = 5;
                c.A0 = 2;
                goto L_800110FC;
            }
            // func_8004A2E0 gets A0 = S1, A1 = sub-record word +112, A2 = word +108, A3 = +140
            // block +28 and 1025 at SP+16 (V0 holds 1025 here); its result goes to +24 and the
            // step returns 0 either way.
            c.A0 = c.S1;
            a.WriteU32((uint)(c.SP + 16), c.V0);
            c.A1 = a.ReadU32((uint)(c.S2 + 112));
            c.A2 = a.ReadU32((uint)(c.S2 + 108));
            c.A3 = c.A3 + 28;
            c.RA = 2147553976;
            MediEvil_game.func_8004A2E0(c, m);
            c.V1 = a.ReadU32((uint)(c.S0 + 164));
            c.A0 = c.V0;
            c.V1 = a.ReadU32((uint)(c.V1 + 140));
            c.V0 = 0;
            if (c.A0 == 0) {
                a.WriteU32((uint)(c.V1 + 24), c.A0);
                goto L_800112D4;
            }
            a.WriteU32((uint)(c.V1 + 24), c.A0);
            L_800112D0:
            c.V0 = 0;
            // Reloads RA and S2–S0 and releases the 40-byte frame.
            L_800112D4:
            c.RA = a.ReadU32((uint)(c.SP + 36));
            c.S2 = a.ReadU32((uint)(c.SP + 32));
            c.S1 = a.ReadU32((uint)(c.SP + 28));
            c.S0 = a.ReadU32((uint)(c.SP + 24));
            c.SP = c.SP + 40;
            return;
        }

        /// <summary>
        /// The L_800110FC exit of func_8001107C as a separate entry: polls interrupts, sends A0
        /// with A1 = 1 to func_80046D74, sets V0 to 0 and unwinds the 40-byte frame through
        /// func_800112D4. A0 and that frame must come from func_8001107C's state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800110FC(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.A1 = 1;
            c.RA = 2147553540;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 0;
            func_800112D4(c, m);
            return;
        }

        /// <summary>
        /// Resumes func_8001107C at its func_8004A184 call, with A0 = S1 and A2 already set and A3
        /// the +140 block; the result rule and both exits are the same as there.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011260_eh(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.A1 = a.ReadU32((uint)(c.S2 + 104));
            c.A3 = c.A3 + 28;
            c.RA = 2147553900;
            MediEvil_game.func_8004A184(c, m);
            c.A0 = a.ReadU32((uint)(c.S0 + 164));
            c.V1 = a.ReadU32((uint)(c.A0 + 140));
            if (c.V0 != 0) {
                a.WriteU32((uint)(c.V1 + 24), c.V0);
            } else {
                a.WriteU32((uint)(c.V1 + 24), c.V0);
                c.V0 = a.ReadU32((uint)(c.A0 + 140));
                c.V0 = a.ReadU32((uint)(c.V0));
                if (c.V0 != 0) {
                    c.A0 = 5;
                    func_800110FC(c, m);
                    return;
                }
                c.A0 = 5;
                c.A0 = 2;
                func_800110FC(c, m);
                return;
            }
            c.V0 = 0;
            c.RA = a.ReadU32((uint)(c.SP + 36));
            c.S2 = a.ReadU32((uint)(c.SP + 32));
            c.S1 = a.ReadU32((uint)(c.SP + 28));
            c.S0 = a.ReadU32((uint)(c.SP + 24));
            c.SP = c.SP + 40;
            return;
        }

        /// <summary>
        /// Ends a func_8001107C step with command 2 through func_800110FC.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011298_eh(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.A0 = 2;
            func_800110FC(c, m);
            return;
        }

        /// <summary>
        /// Resumes func_8001107C at its func_8004A2E0 call; V0 must hold 1025 for the stack slot,
        /// A3 the +140 block, and S0–S2 the values that routine loaded. Returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800112A0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.A0 = c.S1;
            a.WriteU32((uint)(c.SP + 16), c.V0);
            c.A1 = a.ReadU32((uint)(c.S2 + 112));
            c.A2 = a.ReadU32((uint)(c.S2 + 108));
            c.A3 = c.A3 + 28;
            c.RA = 2147553976;
            MediEvil_game.func_8004A2E0(c, m);
            c.V1 = a.ReadU32((uint)(c.S0 + 164));
            c.A0 = c.V0;
            c.V1 = a.ReadU32((uint)(c.V1 + 140));
            c.V0 = 0;
            if (c.A0 == 0) {
                a.WriteU32((uint)(c.V1 + 24), c.A0);
            } else {
                a.WriteU32((uint)(c.V1 + 24), c.A0);
                c.V0 = 0;
            }
            c.RA = a.ReadU32((uint)(c.SP + 36));
            c.S2 = a.ReadU32((uint)(c.SP + 32));
            c.S1 = a.ReadU32((uint)(c.SP + 28));
            c.S0 = a.ReadU32((uint)(c.SP + 24));
            c.SP = c.SP + 40;
            return;
        }

        /// <summary>
        /// Epilogue of func_8001107C's 40-byte frame: reloads RA, S2, S1 and S0 from SP+36 down to
        /// SP+24 and raises SP by 40; V0 is left as the caller set it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800112D4(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.RA = a.ReadU32((uint)(c.SP + 36));
            c.S2 = a.ReadU32((uint)(c.SP + 32));
            c.S1 = a.ReadU32((uint)(c.SP + 28));
            c.S0 = a.ReadU32((uint)(c.SP + 24));
            c.SP = c.SP + 40;
            return;
        }

        /// <summary>
        /// Copies a position into the record's +128 block and sets flags there; then, for type-1
        /// records whose +128 block byte +164 has bit 0x8 and whose func_80012088 check returns 1,
        /// scans the entries listed at +124 for one that names the linked object. The first match,
        /// if the +144 block's first word is 18, binds table data for the outer object's word +12
        /// into the block, stores the results of func_800A8DC0 and func_8009F530 at +4 and +8,
        /// sends commands and sets counter +112 to 300. Afterwards it may send command 4. Returns 0
        /// from a 56-byte frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800112EC_eh(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 56;
            a.WriteU32((uint)(c.SP + 40), c.S2);
            c.S2 = 528482304;
            c.V1 = a.ReadU32((uint)(c.S2 + 164));
            a.WriteU32((uint)(c.SP + 48), c.RA);
            a.WriteU32((uint)(c.SP + 44), c.S3);
            a.WriteU32((uint)(c.SP + 36), c.S1);
            a.WriteU32((uint)(c.SP + 32), c.S0);
            c.V0 = a.ReadU32((uint)(c.V1 + 140));
            c.A1 = a.ReadU32((uint)(c.V1 + 128));
            c.V0 = a.ReadU32((uint)(c.V0));
            c.S0 = a.ReadU32((uint)(c.V1 + 144));
            // Halfwords +36, +40, +44 of the object named by +140 block +0 go to +8, +10, +12 of
            // the +128 block, and bit 0x100 of its first word is set.
            c.V0 = a.ReadU16((uint)(c.V0 + 36));
            a.WriteU16((uint)(c.A1 + 8), (ushort)c.V0);
            c.V0 = a.ReadU32((uint)(c.V1 + 140));
            c.V0 = a.ReadU32((uint)(c.V0));
            c.V0 = a.ReadU16((uint)(c.V0 + 40));
            a.WriteU16((uint)(c.A1 + 10), (ushort)c.V0);
            c.V0 = a.ReadU32((uint)(c.V1 + 140));
            c.V0 = a.ReadU32((uint)(c.V0));
            c.A2 = a.ReadU32((uint)(c.A1));
            c.A0 = a.ReadU16((uint)(c.V0 + 44));
            c.V0 = c.A2 | 256;
            a.WriteU32((uint)(c.A1), c.V0);
            a.WriteU16((uint)(c.A1 + 12), (ushort)c.A0);
            c.V0 = a.ReadU32((uint)(c.V1 + 12));
            c.S1 = a.ReadU8((uint)(c.V0 + 6));
            c.V0 = 1;
            if (c.S1 != c.V0) {
                c.V0 = 528482304;
            } else {
                c.V0 = 528482304;
                c.V0 = a.ReadU8((uint)(c.A1 + 164));
                // Type 1 instead sets bits 0x501 in that first word, built from the value read
                // before 0x100 was added.
                c.V1 = c.A2 | 1281;
                c.V0 = c.V0 & 8;
                if (c.V0 == 0) {
                    a.WriteU32((uint)(c.A1), c.V1);
                } else {
                    a.WriteU32((uint)(c.A1), c.V1);
                    c.RA = 2147554200;
                    func_80012088(c, m);
                    // Only a func_80012088 result of exactly 1 (the type value held in S1) starts
                    // the scan.
                    if (c.V0 != c.S1) {
                        c.V0 = 528482304;
                        goto L_800115F8;
                    }
                    c.V0 = 528482304;
                    c.V0 = a.ReadU32((uint)(c.S2 + 164));
                    c.V0 = a.ReadU32((uint)(c.V0 + 124));
                    // The entry count is the halfword at +48 of the +124 object; zero skips the
                    // scan.
                    c.V0 = a.ReadU16((uint)(c.V0 + 48));
                    if (c.V0 == 0) {
                        c.A1 = 0;
                    } else {
                        c.A1 = 0;
                        // T0, T1, T2 and S1 are table bases for the binding steps; S3 = S1 + 4
                        // reaches the third value of each 8-byte row.
                        c.V0 = 2148401152;
                        c.T0 = c.V0 - 3324;
                        c.V0 = 2148401152;
                        c.T1 = c.V0 - 26436;
                        c.V0 = 2148401152;
                        c.T2 = c.V0 - 24760;
                        c.V0 = 2147549184;
                        c.S1 = c.V0 + 11516;
                        c.S3 = c.S1 + 4;
                        do {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.V1 = a.ReadU32((uint)(c.S2 + 164));
                            // Entry address = A1*3*32 + array base, so entries are 96 bytes apart;
                            // e.g. entry 2 starts 192 bytes in.
                            c.V0 = ((uint)(c.A1) << 1) & 0xFFFFFFFF;
                            c.V1 = a.ReadU32((uint)(c.V1 + 124));
                            c.V0 = c.V0 + c.A1;
                            c.V1 = a.ReadU32((uint)(c.V1 + 4));
                            c.V0 = ((uint)(c.V0) << 5) & 0xFFFFFFFF;
                            c.V0 = c.V0 + c.V1;
                            c.V1 = 2148466688;
                            c.A0 = a.ReadU32((uint)(c.V1 - 9412));
                            // An entry matches when its word +72 equals the linked object pointer.
                            c.V1 = a.ReadU32((uint)(c.V0 + 72));
                            c.V0 = a.ReadU32((uint)(c.A0 + 1328));
                            if (c.V1 != c.V0) {
                                c.V0 = 18;
                            } else {
                                c.V0 = 18;
                                // A match binds only when the +144 block's first word is 18;
                                // otherwise the scan goes on.
                                c.V1 = a.ReadU32((uint)(c.S0));
                                if (c.V1 != c.V0) {
                                    c.A3 = 1048576;
                                } else {
                                    c.A3 = 1048576;
                                    // The outer object's word +12, k below, becomes the block's
                                    // first word, so later calls no longer find 18 there.
                                    c.V0 = a.ReadU32((uint)(c.A0 + 12));
                                    a.WriteU32((uint)(c.S0), c.V0);
                                    c.V1 = a.ReadU32((uint)(c.A0 + 12));
                                    // k*3*16 = 48k selects a row of the table at T0; its signed
                                    // halfword +44, j, picks a 4-byte slot at +128 of the outer
                                    // object whose halfword gets bit 0x8000.
                                    c.V0 = ((uint)(c.V1) << 1) & 0xFFFFFFFF;
                                    c.V0 = c.V0 + c.V1;
                                    c.V0 = ((uint)(c.V0) << 4) & 0xFFFFFFFF;
                                    c.V0 = c.V0 + c.T0;
                                    c.V1 = (uint)(short)a.ReadU16((uint)(c.V0 + 44));
                                    c.A1 = 0;
                                    c.V1 = ((uint)(c.V1) << 2) & 0xFFFFFFFF;
                                    c.V1 = c.A0 + c.V1;
                                    c.V0 = a.ReadU16((uint)(c.V1 + 128));
                                    c.A2 = c.A1;
                                    c.V0 = c.V0 | 32768;
                                    a.WriteU16((uint)(c.V1 + 128), (ushort)c.V0);
                                    // func_80078208 gets A0 = the word at T1 + 1364, A1 = A2 = 0,
                                    // A3 = 1073376, SP+16 = 4096 and SP+20 = T1 plus 4 times the
                                    // signed halfword +6 of the T2 row for j (rows 20 bytes
                                    // apart).
                                    c.V0 = 4096;
                                    a.WriteU32((uint)(c.SP + 16), c.V0);
                                    c.V1 = a.ReadU32((uint)(c.A0 + 12));
                                    c.V0 = ((uint)(c.V1) << 1) & 0xFFFFFFFF;
                                    c.V0 = c.V0 + c.V1;
                                    c.V0 = ((uint)(c.V0) << 4) & 0xFFFFFFFF;
                                    c.V0 = c.V0 + c.T0;
                                    c.V1 = (uint)(short)a.ReadU16((uint)(c.V0 + 44));
                                    c.A3 = c.A3 | 24800;
                                    c.V0 = ((uint)(c.V1) << 2) & 0xFFFFFFFF;
                                    c.V0 = c.V0 + c.V1;
                                    c.V0 = ((uint)(c.V0) << 2) & 0xFFFFFFFF;
                                    c.V0 = c.V0 + c.T2;
                                    c.V0 = (uint)(short)a.ReadU16((uint)(c.V0 + 6));
                                    c.A0 = a.ReadU32((uint)(c.T1 + 1364));
                                    c.V0 = ((uint)(c.V0) << 2) & 0xFFFFFFFF;
                                    c.V0 = c.V0 + c.T1;
                                    a.WriteU32((uint)(c.SP + 20), c.V0);
                                    c.RA = 2147554496;
                                    MediEvil_game.func_80078208(c, m);
                                    // Command 18 goes to func_8006B034.
                                    c.A0 = 18;
                                    c.RA = 2147554504;
                                    MediEvil_game.func_8006B034(c, m);
                                    // Row k of the 8-byte table at S1 gives three signed
                                    // halfwords: +0 and +2 go to block +64 and +68, and the one at
                                    // S3 (+4) to block +72.
                                    c.V0 = a.ReadU32((uint)(c.S0));
                                    c.V0 = ((uint)(c.V0) << 3) & 0xFFFFFFFF;
                                    c.V0 = c.V0 + c.S1;
                                    c.V1 = (uint)(short)a.ReadU16((uint)(c.V0));
                                    c.V0 = a.ReadU32((uint)(c.S0));
                                    c.V0 = ((uint)(c.V0) << 3) & 0xFFFFFFFF;
                                    c.V0 = c.S1 + c.V0;
                                    a.WriteU32((uint)(c.S0 + 64), c.V1);
                                    c.V1 = (uint)(short)a.ReadU16((uint)(c.V0 + 2));
                                    c.V0 = a.ReadU32((uint)(c.S0));
                                    c.V0 = ((uint)(c.V0) << 3) & 0xFFFFFFFF;
                                    c.V0 = c.V0 + c.S3;
                                    a.WriteU32((uint)(c.S0 + 68), c.V1);
                                    c.V0 = (uint)(short)a.ReadU16((uint)(c.V0));
                                    c.A0 = c.SP + 24;
                                    a.WriteU32((uint)(c.S0 + 72), c.V0);
                                    // SP+24, +26, +28 become 0, 1024, and 1024 only when k is 10
                                    // (k ^ 10 is zero only then), else 0; func_800A7A3C gets this
                                    // vector and block+44.
                                    c.V0 = 1024;
                                    a.WriteU16((uint)(c.SP + 24), 0);
                                    a.WriteU16((uint)(c.SP + 26), (ushort)c.V0);
                                    c.V0 = a.ReadU32((uint)(c.S0));
                                    c.A1 = c.S0 + 44;
                                    c.V0 = c.V0 ^ 10;
                                    c.V0 = (uint)(c.V0 < 1 ? 1 : 0);
                                    c.V0 = ((uint)(c.V0) << 10) & 0xFFFFFFFF;
                                    a.WriteU16((uint)(c.SP + 28), (ushort)c.V0);
                                    c.RA = 2147554620;
                                    MediEvil_game.func_800A7A3C(c, m);
                                    // func_800A8648 gets the word at 2147549184 + 11440 + 4k; its
                                    // result goes to func_800A8DC0 with block+12, 160 and 0, and
                                    // that result is kept at block+4.
                                    c.V1 = 2147549184;
                                    c.V0 = a.ReadU32((uint)(c.S0));
                                    c.V1 = c.V1 + 11440;
                                    c.V0 = ((uint)(c.V0) << 2) & 0xFFFFFFFF;
                                    c.V0 = c.V0 + c.V1;
                                    c.A0 = a.ReadU32((uint)(c.V0));
                                    c.RA = 2147554652;
                                    MediEvil_game.func_800A8648(c, m);
                                    c.A0 = c.V0;
                                    c.A1 = c.S0 + 12;
                                    c.A2 = 160;
                                    c.A3 = 0;
                                    c.RA = 2147554672;
                                    MediEvil_game.func_800A8DC0(c, m);
                                    c.A0 = c.V0;
                                    // func_8009F530 gets the block+4 value, the word at 2148466688
                                    // - 9292 and 0; its result is kept at block+8 and gets bits
                                    // 0x3 in its halfword +30.
                                    c.V0 = 2148466688;
                                    c.A1 = a.ReadU32((uint)(c.V0 - 9292));
                                    c.A2 = 0;
                                    a.WriteU32((uint)(c.S0 + 4), c.A0);
                                    c.RA = 2147554696;
                                    MediEvil_game.func_8009F530(c, m);
                                    // Then command 192 via func_80048548 and 14 via func_80046D74,
                                    // both with A1 = 1.
                                    c.A0 = 192;
                                    a.WriteU32((uint)(c.S0 + 8), c.V0);
                                    c.V1 = a.ReadU16((uint)(c.V0 + 30));
                                    c.A1 = 1;
                                    c.V1 = c.V1 | 3;
                                    a.WriteU16((uint)(c.V0 + 30), (ushort)c.V1);
                                    c.RA = 2147554724;
                                    MediEvil_game.func_80048548(c, m);
                                    c.A0 = 14;
                                    c.A1 = 1;
                                    c.RA = 2147554736;
                                    MediEvil_game.func_80046D74(c, m);
                                    c.V0 = 0;
                                    c.A1 = a.ReadU32((uint)(c.S2 + 164));
                                    // Counter +112 starts at 300 and func_800117A8_eh and
                                    // func_80011954 count it down; the record gains bit 0x1000 in
                                    // +80 and bit 0x40 in +76, which func_80011D14 clears when it
                                    // unbinds.
                                    c.V1 = 300;
                                    a.WriteU16((uint)(c.S0 + 112), (ushort)c.V1);
                                    c.V1 = a.ReadU32((uint)(c.A1 + 80));
                                    c.A0 = a.ReadU32((uint)(c.A1 + 76));
                                    c.V1 = c.V1 | 4096;
                                    c.A0 = c.A0 | 64;
                                    a.WriteU32((uint)(c.A1 + 80), c.V1);
                                    a.WriteU32((uint)(c.A1 + 76), c.A0);
                                    goto L_8001164C;
                                }
                            }
                            c.V0 = a.ReadU32((uint)(c.S2 + 164));
                            c.V0 = a.ReadU32((uint)(c.V0 + 124));
                            c.V0 = a.ReadU16((uint)(c.V0 + 48));
                            // Unsigned compare of the next index with the count; the loop ends
                            // after the last entry.
                            c.A1 = c.A1 + 1;
                            c.V0 = (uint)(c.A1 < c.V0 ? 1 : 0);
                        } while (c.V0 != 0);
                    }
                }
                c.V0 = 528482304;
            }
            // A signed byte of 16 at +92 of the +116 object, with bit 0x100000 of the record's +80
            // clear, sends command 4.
            L_800115F8:
            c.A0 = a.ReadU32((uint)(c.V0 + 164));
            c.V0 = a.ReadU32((uint)(c.A0 + 116));
            c.V1 = (uint)(sbyte)a.ReadU8((uint)(c.V0 + 92));
            c.V0 = 16;
            if (c.V1 != c.V0) {
                c.V0 = 0;
            } else {
                c.V0 = 0;
                c.V0 = a.ReadU32((uint)(c.A0 + 80));
                c.V1 = 1048576;
                c.V0 = c.V0 & c.V1;
                if (c.V0 != 0) {
                    c.V0 = 0;
                } else {
                    c.V0 = 0;
                    c.A0 = 4;
                    c.A1 = 1;
                    c.RA = 2147554884;
                    MediEvil_game.func_80046D74(c, m);
                    c.V0 = 0;
                }
            }
            // Reloads RA and S3–S0 and releases the 56-byte frame.
            L_8001164C:
            c.RA = a.ReadU32((uint)(c.SP + 48));
            c.S3 = a.ReadU32((uint)(c.SP + 44));
            c.S2 = a.ReadU32((uint)(c.SP + 40));
            c.S1 = a.ReadU32((uint)(c.SP + 36));
            c.S0 = a.ReadU32((uint)(c.SP + 32));
            c.SP = c.SP + 56;
            return;
        }

        /// <summary>
        /// One iteration of func_800112EC_eh's scan as a separate entry that expects its frame and
        /// registers: A1 the index, S0 the +144 block, S1 and S3 the row-table bases, S2 the base
        /// and T0–T2 the other tables. A non-matching entry moves on through func_800115DC; a match
        /// performs the binding up to func_8009F530 and hands over through Dispatcher.Call, leaving
        /// A0 = 192 and the func_8009F530 result in V0 for the steps that func_80011590_eh also
        /// performs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800113E4(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V1 = a.ReadU32((uint)(c.S2 + 164));
            c.V0 = ((uint)(c.A1) << 1) & 0xFFFFFFFF;
            c.V1 = a.ReadU32((uint)(c.V1 + 124));
            c.V0 = c.V0 + c.A1;
            c.V1 = a.ReadU32((uint)(c.V1 + 4));
            c.V0 = ((uint)(c.V0) << 5) & 0xFFFFFFFF;
            c.V0 = c.V0 + c.V1;
            c.V1 = 2148466688;
            c.A0 = a.ReadU32((uint)(c.V1 - 9412));
            c.V1 = a.ReadU32((uint)(c.V0 + 72));
            c.V0 = a.ReadU32((uint)(c.A0 + 1328));
            if (c.V1 != c.V0) {
                c.V0 = 18;
                func_800115DC(c, m);
                return;
            }
            c.V0 = 18;
            c.V1 = a.ReadU32((uint)(c.S0));
            if (c.V1 != c.V0) {
                c.A3 = 1048576;
                func_800115DC(c, m);
                return;
            }
            c.A3 = 1048576;
            c.V0 = a.ReadU32((uint)(c.A0 + 12));
            a.WriteU32((uint)(c.S0), c.V0);
            c.V1 = a.ReadU32((uint)(c.A0 + 12));
            c.V0 = ((uint)(c.V1) << 1) & 0xFFFFFFFF;
            c.V0 = c.V0 + c.V1;
            c.V0 = ((uint)(c.V0) << 4) & 0xFFFFFFFF;
            c.V0 = c.V0 + c.T0;
            c.V1 = (uint)(short)a.ReadU16((uint)(c.V0 + 44));
            c.A1 = 0;
            c.V1 = ((uint)(c.V1) << 2) & 0xFFFFFFFF;
            c.V1 = c.A0 + c.V1;
            c.V0 = a.ReadU16((uint)(c.V1 + 128));
            c.A2 = c.A1;
            c.V0 = c.V0 | 32768;
            a.WriteU16((uint)(c.V1 + 128), (ushort)c.V0);
            c.V0 = 4096;
            a.WriteU32((uint)(c.SP + 16), c.V0);
            c.V1 = a.ReadU32((uint)(c.A0 + 12));
            c.V0 = ((uint)(c.V1) << 1) & 0xFFFFFFFF;
            c.V0 = c.V0 + c.V1;
            c.V0 = ((uint)(c.V0) << 4) & 0xFFFFFFFF;
            c.V0 = c.V0 + c.T0;
            c.V1 = (uint)(short)a.ReadU16((uint)(c.V0 + 44));
            c.A3 = c.A3 | 24800;
            c.V0 = ((uint)(c.V1) << 2) & 0xFFFFFFFF;
            c.V0 = c.V0 + c.V1;
            c.V0 = ((uint)(c.V0) << 2) & 0xFFFFFFFF;
            c.V0 = c.V0 + c.T2;
            c.V0 = (uint)(short)a.ReadU16((uint)(c.V0 + 6));
            c.A0 = a.ReadU32((uint)(c.T1 + 1364));
            c.V0 = ((uint)(c.V0) << 2) & 0xFFFFFFFF;
            c.V0 = c.V0 + c.T1;
            a.WriteU32((uint)(c.SP + 20), c.V0);
            c.RA = 2147554496;
            MediEvil_game.func_80078208(c, m);
            c.A0 = 18;
            c.RA = 2147554504;
            MediEvil_game.func_8006B034(c, m);
            c.V0 = a.ReadU32((uint)(c.S0));
            c.V0 = ((uint)(c.V0) << 3) & 0xFFFFFFFF;
            c.V0 = c.V0 + c.S1;
            c.V1 = (uint)(short)a.ReadU16((uint)(c.V0));
            c.V0 = a.ReadU32((uint)(c.S0));
            c.V0 = ((uint)(c.V0) << 3) & 0xFFFFFFFF;
            c.V0 = c.S1 + c.V0;
            a.WriteU32((uint)(c.S0 + 64), c.V1);
            c.V1 = (uint)(short)a.ReadU16((uint)(c.V0 + 2));
            c.V0 = a.ReadU32((uint)(c.S0));
            c.V0 = ((uint)(c.V0) << 3) & 0xFFFFFFFF;
            c.V0 = c.V0 + c.S3;
            a.WriteU32((uint)(c.S0 + 68), c.V1);
            c.V0 = (uint)(short)a.ReadU16((uint)(c.V0));
            c.A0 = c.SP + 24;
            a.WriteU32((uint)(c.S0 + 72), c.V0);
            c.V0 = 1024;
            a.WriteU16((uint)(c.SP + 24), 0);
            a.WriteU16((uint)(c.SP + 26), (ushort)c.V0);
            c.V0 = a.ReadU32((uint)(c.S0));
            c.A1 = c.S0 + 44;
            c.V0 = c.V0 ^ 10;
            c.V0 = (uint)(c.V0 < 1 ? 1 : 0);
            c.V0 = ((uint)(c.V0) << 10) & 0xFFFFFFFF;
            a.WriteU16((uint)(c.SP + 28), (ushort)c.V0);
            c.RA = 2147554620;
            MediEvil_game.func_800A7A3C(c, m);
            c.V1 = 2147549184;
            c.V0 = a.ReadU32((uint)(c.S0));
            c.V1 = c.V1 + 11440;
            c.V0 = ((uint)(c.V0) << 2) & 0xFFFFFFFF;
            c.V0 = c.V0 + c.V1;
            c.A0 = a.ReadU32((uint)(c.V0));
            c.RA = 2147554652;
            MediEvil_game.func_800A8648(c, m);
            c.A0 = c.V0;
            c.A1 = c.S0 + 12;
            c.A2 = 160;
            c.A3 = 0;
            c.RA = 2147554672;
            MediEvil_game.func_800A8DC0(c, m);
            c.A0 = c.V0;
            c.V0 = 2148466688;
            c.A1 = a.ReadU32((uint)(c.V0 - 9292));
            c.A2 = 0;
            a.WriteU32((uint)(c.S0 + 4), c.A0);
            c.RA = 2147554696;
            MediEvil_game.func_8009F530(c, m);
            c.A0 = 192;
            a.WriteU32((uint)(c.S0 + 8), c.V0);
            Dispatcher.Call(c, m, 2147554704);
            return;
        }

        /// <summary>
        /// Finishes a binding begun by func_800113E4: V0 must point at the func_8009F530 object and
        /// A0 hold the command for func_80048548; it then sends 14, sets counter +112 to 300, sets
        /// the record's flag bits and unwinds func_800112EC_eh's 56-byte frame, returning 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011590_eh(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V1 = a.ReadU16((uint)(c.V0 + 30));
            c.A1 = 1;
            c.V1 = c.V1 | 3;
            a.WriteU16((uint)(c.V0 + 30), (ushort)c.V1);
            c.RA = 2147554724;
            MediEvil_game.func_80048548(c, m);
            c.A0 = 14;
            c.A1 = 1;
            c.RA = 2147554736;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 0;
            c.A1 = a.ReadU32((uint)(c.S2 + 164));
            c.V1 = 300;
            a.WriteU16((uint)(c.S0 + 112), (ushort)c.V1);
            c.V1 = a.ReadU32((uint)(c.A1 + 80));
            c.A0 = a.ReadU32((uint)(c.A1 + 76));
            c.V1 = c.V1 | 4096;
            c.A0 = c.A0 | 64;
            a.WriteU32((uint)(c.A1 + 80), c.V1);
            a.WriteU32((uint)(c.A1 + 76), c.A0);
            c.RA = a.ReadU32((uint)(c.SP + 48));
            c.S3 = a.ReadU32((uint)(c.SP + 44));
            c.S2 = a.ReadU32((uint)(c.SP + 40));
            c.S1 = a.ReadU32((uint)(c.SP + 36));
            c.S0 = a.ReadU32((uint)(c.SP + 32));
            c.SP = c.SP + 56;
            return;
        }

        /// <summary>
        /// Advances func_800112EC_eh's scan: if the next index is below the entry count it calls
        /// func_800113E4 again, so each further entry nests two more C# calls; otherwise it runs
        /// the final command-4 check and unwinds the 56-byte frame with V0 = 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800115DC(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU32((uint)(c.S2 + 164));
            c.V0 = a.ReadU32((uint)(c.V0 + 124));
            c.V0 = a.ReadU16((uint)(c.V0 + 48));
            c.A1 = c.A1 + 1;
            c.V0 = (uint)(c.A1 < c.V0 ? 1 : 0);
            if (c.V0 != 0) {
                func_800113E4(c, m);
                return;
            }
            c.V0 = 528482304;
            c.A0 = a.ReadU32((uint)(c.V0 + 164));
            c.V0 = a.ReadU32((uint)(c.A0 + 116));
            c.V1 = (uint)(sbyte)a.ReadU8((uint)(c.V0 + 92));
            c.V0 = 16;
            if (c.V1 != c.V0) {
                c.V0 = 0;
            } else {
                c.V0 = 0;
                c.V0 = a.ReadU32((uint)(c.A0 + 80));
                c.V1 = 1048576;
                c.V0 = c.V0 & c.V1;
                if (c.V0 != 0) {
                    c.V0 = 0;
                } else {
                    c.V0 = 0;
                    c.A0 = 4;
                    c.A1 = 1;
                    c.RA = 2147554884;
                    MediEvil_game.func_80046D74(c, m);
                    c.V0 = 0;
                }
            }
            c.RA = a.ReadU32((uint)(c.SP + 48));
            c.S3 = a.ReadU32((uint)(c.SP + 44));
            c.S2 = a.ReadU32((uint)(c.SP + 40));
            c.S1 = a.ReadU32((uint)(c.SP + 36));
            c.S0 = a.ReadU32((uint)(c.SP + 32));
            c.SP = c.SP + 56;
            return;
        }

        /// <summary>
        /// Runs one step for the current record and returns 0. A negative +98 with bit 0x800 of
        /// word +104 ends the step with command 1 or 2, and a func_80011E58 mode-0 result of 1 ends
        /// it with command 4. Otherwise it may send command 1 or 2 when the linked object's signed
        /// byte +54 is negative, then refreshes +140 block +24 with func_8004A62C when that word is
        /// zero or with func_8004A2E0 when it is not. A 40-byte frame keeps RA, S0 and S1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011664_eh(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304;
            c.V1 = a.ReadU32((uint)(c.V0 + 164));
            c.SP = c.SP - 40;
            a.WriteU32((uint)(c.SP + 32), c.RA);
            a.WriteU32((uint)(c.SP + 28), c.S1);
            a.WriteU32((uint)(c.SP + 24), c.S0);
            c.A0 = a.ReadU32((uint)(c.V1 + 104));
            // S1 is the +8 sub-record, source of byte +91 and word +112.
            c.S1 = a.ReadU32((uint)(c.V1 + 8));
            c.V0 = c.A0 & 2048;
            if (c.V0 == 0) {
                goto L_800116B8;
            }
            c.V0 = (uint)(short)a.ReadU16((uint)(c.V1 + 98));
            if ((int)c.V0 >= 0) {
                // Bit 0x2000 of word +104 picks command 2, else 1, on this exit.
                c.V0 = c.A0 & 8192;
                goto L_800116B8;
            }
            c.V0 = c.A0 & 8192;
            if (c.V0 == 0) {
                c.A0 = 1;
            } else {
                c.A0 = 1;
                c.A0 = 2;
            }
            // Shared exit: Interrupts.Poll, func_80046D74(A0, 1), V0 = 0.
            L_800116A8:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.A1 = 1;
            c.RA = 2147554996;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 0;
            goto L_8001178C;
            L_800116B8:
            c.A0 = 0;
            c.RA = 2147555012;
            func_80011E58(c, m);
            c.V1 = 1;
            if (c.V0 != c.V1) {
                c.V0 = 2148466688;
            } else {
                c.V0 = 2148466688;
                c.A0 = 4;
                goto L_800116A8;
            }
            // The linked object's byte +54 is read as signed; a negative value sends command 1 or
            // 2 but the step continues.
            c.V0 = a.ReadU32((uint)(c.V0 - 9412));
            c.V0 = a.ReadU32((uint)(c.V0 + 1328));
            c.V0 = (uint)(sbyte)a.ReadU8((uint)(c.V0 + 54));
            if ((int)c.V0 >= 0) {
                c.S0 = 528482304;
            } else {
                c.S0 = 528482304;
                c.V0 = 528482304;
                c.V0 = a.ReadU32((uint)(c.V0 + 164));
                c.V0 = a.ReadU32((uint)(c.V0 + 104));
                c.V0 = c.V0 & 8192;
                if (c.V0 == 0) {
                    c.A0 = 1;
                } else {
                    c.A0 = 1;
                    c.A0 = 2;
                }
                c.A1 = 1;
                c.RA = 2147555108;
                MediEvil_game.func_80046D74(c, m);
                c.S0 = 528482304;
            }
            c.V0 = a.ReadU32((uint)(c.S0 + 164));
            c.A3 = a.ReadU32((uint)(c.V0 + 140));
            c.V0 = a.ReadU32((uint)(c.A3 + 24));
            if (c.V0 != 0) {
                c.A0 = 2148401152;
            } else {
                c.A0 = 2148401152;
                // func_8004A62C gets the sub-record's byte +91, the +140 block's signed halfword
                // +78 and the address of block +28.
                c.A0 = a.ReadU8((uint)(c.S1 + 91));
                c.A1 = (uint)(short)a.ReadU16((uint)(c.A3 + 78));
                c.A2 = c.A3 + 28;
                c.RA = 2147555160;
                MediEvil_game.func_8004A62C(c, m);
                goto L_8001177C;
            }
            // func_8004A2E0 gets A0 = 2148401152 + 4144, A1 = sub-record word +112, A2 = 0, A3 =
            // block+28 and 1025 at SP+16.
            c.A0 = c.A0 + 4144;
            c.A2 = 0;
            c.V0 = 1025;
            a.WriteU32((uint)(c.SP + 16), c.V0);
            c.A1 = a.ReadU32((uint)(c.S1 + 112));
            c.A3 = c.A3 + 28;
            c.RA = 2147555196;
            MediEvil_game.func_8004A2E0(c, m);
            // Whichever call ran, its V0 becomes +140 block +24.
            L_8001177C:
            c.V1 = a.ReadU32((uint)(c.S0 + 164));
            c.V1 = a.ReadU32((uint)(c.V1 + 140));
            a.WriteU32((uint)(c.V1 + 24), c.V0);
            c.V0 = 0;
            L_8001178C:
            c.RA = a.ReadU32((uint)(c.SP + 32));
            c.S1 = a.ReadU32((uint)(c.SP + 28));
            c.S0 = a.ReadU32((uint)(c.SP + 24));
            c.SP = c.SP + 40;
            return;
        }

        /// <summary>
        /// Resumes func_80011664_eh at its func_8004A62C call, with A0 and A1 set and A3 the +140
        /// block; stores the result at +24 and unwinds the 40-byte frame with V0 = 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011750_eh(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.A2 = c.A3 + 28;
            c.RA = 2147555160;
            MediEvil_game.func_8004A62C(c, m);
            c.V1 = a.ReadU32((uint)(c.S0 + 164));
            c.V1 = a.ReadU32((uint)(c.V1 + 140));
            a.WriteU32((uint)(c.V1 + 24), c.V0);
            c.V0 = 0;
            c.RA = a.ReadU32((uint)(c.SP + 32));
            c.S1 = a.ReadU32((uint)(c.SP + 28));
            c.S0 = a.ReadU32((uint)(c.SP + 24));
            c.SP = c.SP + 40;
            return;
        }

        /// <summary>
        /// Counts down +144 block +112 and, while it stays non-negative, keeps the record's +140
        /// block aimed at the linked object. A count that drops below zero ends the step with
        /// command 22. Otherwise it measures the horizontal squared distance to the linked object,
        /// calls func_80049D68, and ends with command 13 when that distance is 250000 or more and
        /// bit 0x20 of the func_80049D68 output word is clear. It then copies the linked object's
        /// position into the +140 block, takes a halfword from func_8003B088, and refreshes +24 as
        /// func_80011664_eh does. Returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800117A8_eh(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304;
            c.T0 = a.ReadU32((uint)(c.V0 + 164));
            c.SP = c.SP - 56;
            a.WriteU32((uint)(c.SP + 52), c.RA);
            a.WriteU32((uint)(c.SP + 48), c.S2);
            a.WriteU32((uint)(c.SP + 44), c.S1);
            a.WriteU32((uint)(c.SP + 40), c.S0);
            c.V1 = a.ReadU32((uint)(c.T0 + 144));
            c.V0 = a.ReadU16((uint)(c.V1 + 112));
            c.S2 = a.ReadU32((uint)(c.T0 + 8));
            // The decremented count is stored before the test; shifting left by 16 and testing the
            // sign treats it as signed 16-bit, so 0 becomes 0xFFFF and triggers command 22, while
            // 300 simply becomes 299.
            c.V0 = c.V0 - 1;
            a.WriteU16((uint)(c.V1 + 112), (ushort)c.V0);
            c.V0 = ((uint)(c.V0) << 16) & 0xFFFFFFFF;
            if ((int)c.V0 >= 0) {
                c.V0 = 2148466688;
                goto L_800117FC;
            }
            c.V0 = 2148466688;
            c.A0 = 22;
            L_800117E8:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.A1 = 1;
            c.RA = 2147555316;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 0;
            goto L_80011934;
            L_800117FC:
            c.V0 = a.ReadU32((uint)(c.V0 - 9412));
            c.S1 = a.ReadU32((uint)(c.V0 + 1328));
            c.V1 = a.ReadU32((uint)(c.T0 + 36));
            // Squares dx and dz from the words +36 and +44 only; +40 is left out of the distance.
            c.V0 = a.ReadU32((uint)(c.S1 + 36));
            c.V0 = c.V0 - c.V1;
            long product = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V0 = a.ReadU32((uint)(c.S1 + 44));
            c.V1 = a.ReadU32((uint)(c.T0 + 44));
            c.T1 = c.LO;
            c.V0 = c.V0 - c.V1;
            long product2 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)product2;
            c.HI = (uint)(product2 >> 32);
            // func_80049D68 gets A0 = 2, A1 = SP+32 for its output word, A2 = A3 = 0 and record+36
            // at SP+16.
            c.A0 = 2;
            c.A1 = c.SP + 32;
            c.A2 = 0;
            c.A3 = c.A2;
            c.V0 = c.T0 + 36;
            a.WriteU32((uint)(c.SP + 16), c.V0);
            c.V1 = c.LO;
            c.S0 = c.T1 + c.V1;
            c.RA = 2147555416;
            MediEvil_game.func_80049D68(c, m);
            // V0 = 249999; larger squared distances need bit 0x20 of the word at SP+32 to
            // continue.
            c.V0 = 196608;
            c.V0 = c.V0 | 53391;
            c.V0 = (uint)(c.V0 < c.S0 ? 1 : 0);
            if (c.V0 == 0) {
                c.S0 = 528482304;
            } else {
                c.S0 = 528482304;
                c.V0 = a.ReadU32((uint)(c.SP + 32));
                c.V0 = c.V0 & 32;
                if (c.V0 != 0) {
                    c.A0 = c.S1 + 36;
                    goto L_80011888;
                }
                c.A0 = c.S1 + 36;
                // Far and bit 0x20 clear: command 13.
                c.A0 = 13;
                goto L_800117E8;
            }
            c.A0 = c.S1 + 36;
            // Copies the linked object's +36, +40, +44 into +140 block +8, +12, +16 and calls
            // func_8003B088 with A0 = linked object +36, A1 = record+36, A2 = SP+24; the halfword
            // at SP+26 becomes block +78.
            L_80011888:
            c.A1 = a.ReadU32((uint)(c.S0 + 164));
            c.V0 = a.ReadU32((uint)(c.S1 + 36));
            c.V1 = a.ReadU32((uint)(c.A1 + 140));
            c.A2 = c.SP + 24;
            a.WriteU32((uint)(c.V1 + 8), c.V0);
            c.V1 = a.ReadU32((uint)(c.A1 + 140));
            c.V0 = a.ReadU32((uint)(c.S1 + 40));
            c.A3 = 0;
            a.WriteU32((uint)(c.V1 + 12), c.V0);
            c.V1 = a.ReadU32((uint)(c.A1 + 140));
            c.V0 = a.ReadU32((uint)(c.S1 + 44));
            c.A1 = c.A1 + 36;
            a.WriteU32((uint)(c.V1 + 16), c.V0);
            c.RA = 2147555524;
            MediEvil_game.func_8003B088(c, m);
            c.A0 = a.ReadU32((uint)(c.S0 + 164));
            c.V0 = a.ReadU16((uint)(c.SP + 26));
            c.V1 = a.ReadU32((uint)(c.A0 + 140));
            a.WriteU16((uint)(c.V1 + 78), (ushort)c.V0);
            c.A3 = a.ReadU32((uint)(c.A0 + 140));
            c.V0 = a.ReadU32((uint)(c.A3 + 24));
            if (c.V0 != 0) {
                c.A0 = 2148401152;
            } else {
                // Same choice as in func_80011664_eh, with S2 (the +8 sub-record) supplying byte
                // +91 and word +112.
                c.A0 = 2148401152;
                c.A0 = a.ReadU8((uint)(c.S2 + 91));
                c.A1 = (uint)(short)a.ReadU16((uint)(c.A3 + 78));
                c.A2 = c.A3 + 28;
                c.RA = 2147555584;
                MediEvil_game.func_8004A62C(c, m);
                goto L_80011924;
            }
            c.A0 = c.A0 + 4144;
            c.A2 = 0;
            c.V0 = 1025;
            a.WriteU32((uint)(c.SP + 16), c.V0);
            c.A1 = a.ReadU32((uint)(c.S2 + 112));
            c.A3 = c.A3 + 28;
            c.RA = 2147555620;
            MediEvil_game.func_8004A2E0(c, m);
            L_80011924:
            c.V1 = a.ReadU32((uint)(c.S0 + 164));
            c.V1 = a.ReadU32((uint)(c.V1 + 140));
            a.WriteU32((uint)(c.V1 + 24), c.V0);
            c.V0 = 0;
            L_80011934:
            c.RA = a.ReadU32((uint)(c.SP + 52));
            c.S2 = a.ReadU32((uint)(c.SP + 48));
            c.S1 = a.ReadU32((uint)(c.SP + 44));
            c.S0 = a.ReadU32((uint)(c.SP + 40));
            c.SP = c.SP + 56;
            return;
        }

        /// <summary>
        /// Sends the caller's A0 to func_80046D74 with A1 = 1, without polling interrupts and
        /// without setting V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800117EC(CpuContext c, IMemory m) {
            c.A1 = 1;
            c.RA = 2147555316;
            MediEvil_game.func_80046D74(c, m);
            return;
        }

        /// <summary>
        /// Sets V0 to 0 and unwinds func_800117A8_eh's 56-byte frame, reloading RA and S2–S0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800117F4_eh(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 0;
            c.RA = a.ReadU32((uint)(c.SP + 52));
            c.S2 = a.ReadU32((uint)(c.SP + 48));
            c.S1 = a.ReadU32((uint)(c.SP + 44));
            c.S0 = a.ReadU32((uint)(c.SP + 40));
            c.SP = c.SP + 56;
            return;
        }

        /// <summary>
        /// Counts down +144 block +112 like func_800117A8_eh, ending with command 22 once it goes
        /// negative. Otherwise it sends command 14 when the horizontal squared distance to the
        /// linked object is 249999 or less, calls func_8003B088 from the record toward the linked
        /// object, stores its halfword at SP+18 as +66 of the +128 block and sets bit 0x20000
        /// there. Returns 0 from a 40-byte frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011954(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 40;
            a.WriteU32((uint)(c.SP + 28), c.S1);
            c.S1 = 528482304;
            c.A0 = a.ReadU32((uint)(c.S1 + 164));
            a.WriteU32((uint)(c.SP + 32), c.RA);
            a.WriteU32((uint)(c.SP + 24), c.S0);
            c.V1 = a.ReadU32((uint)(c.A0 + 144));
            c.V0 = a.ReadU16((uint)(c.V1 + 112));
            c.V0 = c.V0 - 1;
            a.WriteU16((uint)(c.V1 + 112), (ushort)c.V0);
            c.V0 = ((uint)(c.V0) << 16) & 0xFFFFFFFF;
            if ((int)c.V0 >= 0) {
                c.V0 = 2148466688;
            } else {
                c.V0 = 2148466688;
                c.A0 = 22;
                c.A1 = 1;
                c.RA = 2147555740;
                MediEvil_game.func_80046D74(c, m);
                c.V0 = 0;
                goto L_80011A44;
            }
            c.V0 = a.ReadU32((uint)(c.V0 - 9412));
            c.S0 = a.ReadU32((uint)(c.V0 + 1328));
            c.V1 = a.ReadU32((uint)(c.A0 + 36));
            c.V0 = a.ReadU32((uint)(c.S0 + 36));
            // dx and dz are word differences; each is squared as a signed 64-bit product and only
            // the low 32 bits are kept from LO.
            c.V0 = c.V0 - c.V1;
            long product = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V0 = a.ReadU32((uint)(c.S0 + 44));
            c.V1 = a.ReadU32((uint)(c.A0 + 44));
            c.A1 = c.LO;
            c.V0 = c.V0 - c.V1;
            long product2 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)product2;
            c.HI = (uint)(product2 >> 32);
            // 249999; a sum above it skips command 14.
            c.V0 = 196608;
            c.V0 = c.V0 | 53391;
            c.V1 = c.LO;
            c.V1 = c.A1 + c.V1;
            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
            if (c.V0 != 0) {
                c.A1 = c.S0 + 36;
            } else {
                c.A1 = c.S0 + 36;
                c.A0 = 14;
                c.A1 = 1;
                c.RA = 2147555844;
                MediEvil_game.func_80046D74(c, m);
                c.A1 = c.S0 + 36;
            }
            // func_8003B088 gets A0 = record+36, A1 = linked object +36, A2 = SP+16 as output, the
            // reverse of the argument order in func_800117A8_eh.
            c.A2 = c.SP + 16;
            c.A0 = a.ReadU32((uint)(c.S1 + 164));
            c.A3 = 0;
            c.A0 = c.A0 + 36;
            c.RA = 2147555868;
            MediEvil_game.func_8003B088(c, m);
            c.A0 = a.ReadU32((uint)(c.S1 + 164));
            c.V0 = a.ReadU16((uint)(c.SP + 18));
            c.V1 = a.ReadU32((uint)(c.A0 + 128));
            a.WriteU16((uint)(c.V1 + 66), (ushort)c.V0);
            c.A1 = a.ReadU32((uint)(c.A0 + 128));
            c.V0 = 0;
            c.V1 = a.ReadU32((uint)(c.A1));
            c.A0 = 131072;
            c.V1 = c.V1 | c.A0;
            a.WriteU32((uint)(c.A1), c.V1);
            L_80011A44:
            c.RA = a.ReadU32((uint)(c.SP + 32));
            c.S1 = a.ReadU32((uint)(c.SP + 28));
            c.S0 = a.ReadU32((uint)(c.SP + 24));
            c.SP = c.SP + 40;
            return;
        }

        /// <summary>
        /// Sends command 4 when a record is free of two flags: if bit 0x10000 of the +128 block's
        /// first word and bit 0x100000 of word +80 are both clear, it clears bits 0x810 of +80
        /// (4294965231 keeps all others) and calls func_80046D74(4, 1). Returns 0 in V0 either way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011A5C(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304;
            c.A0 = a.ReadU32((uint)(c.V0 + 164));
            c.SP = c.SP - 24;
            a.WriteU32((uint)(c.SP + 16), c.RA);
            c.V0 = a.ReadU32((uint)(c.A0 + 128));
            c.V0 = a.ReadU32((uint)(c.V0));
            c.V1 = 65536;
            c.V0 = c.V0 & c.V1;
            if (c.V0 != 0) {
                c.V0 = 1048576;
            } else {
                c.V0 = 1048576;
                c.V1 = a.ReadU32((uint)(c.A0 + 80));
                c.V0 = c.V1 & c.V0;
                if (c.V0 != 0) {
                    c.V0 = 4294965231;
                } else {
                    c.V0 = 4294965231;
                    c.V0 = c.V1 & c.V0;
                    a.WriteU32((uint)(c.A0 + 80), c.V0);
                    c.A0 = 4;
                    c.A1 = 1;
                    c.RA = 2147556016;
                    MediEvil_game.func_80046D74(c, m);
                }
            }
            c.RA = a.ReadU32((uint)(c.SP + 16));
            c.V0 = 0;
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Replaces the +128 block's halfword +66 with func_8003BC2C(+66, the +140 block's halfword
        /// +78, 256) once the record's words +36, +40, +44 equal the block's signed halfwords +120,
        /// +122, +124, then sets bit 0x20000 of the block's first word and sends command 15 when
        /// the new +66 equals +78. Returns 0 from a 32-byte frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011AC0_eh(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 32;
            a.WriteU32((uint)(c.SP + 20), c.S1);
            c.S1 = 528482304;
            c.A0 = a.ReadU32((uint)(c.S1 + 164));
            a.WriteU32((uint)(c.SP + 24), c.RA);
            a.WriteU32((uint)(c.SP + 16), c.S0);
            c.S0 = a.ReadU32((uint)(c.A0 + 128));
            c.V0 = a.ReadU32((uint)(c.A0 + 36));
            // Each comparison sign-extends the stored halfword, so a record word of -5 matches a
            // stored 0xFFFB.
            c.V1 = (uint)(short)a.ReadU16((uint)(c.S0 + 120));
            if (c.V0 == c.V1) {
                c.V1 = (uint)(short)a.ReadU16((uint)(c.S0 + 122));
                c.V0 = a.ReadU32((uint)(c.A0 + 40));
                if (c.V0 == c.V1) {
                    c.V1 = (uint)(short)a.ReadU16((uint)(c.S0 + 124));
                    c.V0 = a.ReadU32((uint)(c.A0 + 44));
                    if (c.V0 == c.V1) {
                        c.V0 = a.ReadU32((uint)(c.A0 + 140));
                        c.A0 = (uint)(short)a.ReadU16((uint)(c.S0 + 66));
                        c.A1 = (uint)(short)a.ReadU16((uint)(c.V0 + 78));
                        c.A2 = 256;
                        c.RA = 2147556140;
                        MediEvil_game.func_8003BC2C(c, m);
                        c.V1 = 131072;
                        a.WriteU16((uint)(c.S0 + 66), (ushort)c.V0);
                        c.V0 = a.ReadU32((uint)(c.S0));
                        c.A0 = a.ReadU32((uint)(c.S1 + 164));
                        c.V0 = c.V0 | c.V1;
                        a.WriteU32((uint)(c.S0), c.V0);
                        c.V0 = a.ReadU32((uint)(c.A0 + 140));
                        // Both halfwords are sign-extended before comparing, the same way
                        // func_8003BC2C's arguments were read.
                        c.V1 = (uint)(short)a.ReadU16((uint)(c.S0 + 66));
                        c.V0 = (uint)(short)a.ReadU16((uint)(c.V0 + 78));
                        if (c.V1 != c.V0) {
                            c.A0 = 15;
                        } else {
                            c.A0 = 15;
                            c.A1 = 1;
                            c.RA = 2147556196;
                            MediEvil_game.func_80046D74(c, m);
                        }
                    }
                }
            }
            c.RA = a.ReadU32((uint)(c.SP + 24));
            c.S1 = a.ReadU32((uint)(c.SP + 20));
            c.S0 = a.ReadU32((uint)(c.SP + 16));
            c.V0 = 0;
            c.SP = c.SP + 32;
            return;
        }

        /// <summary>
        /// Sends command 20 when a byte in the area at 2148466688 - 5844 is non-zero; the byte sits
        /// 8 past an offset taken from the +12 sub-record's word +48, which is added without
        /// scaling, so it counts bytes. Returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011B7C_eh(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304;
            c.V0 = a.ReadU32((uint)(c.V0 + 164));
            c.SP = c.SP - 24;
            a.WriteU32((uint)(c.SP + 16), c.RA);
            c.V1 = a.ReadU32((uint)(c.V0 + 12));
            c.V0 = 2148466688;
            c.V1 = a.ReadU32((uint)(c.V1 + 48));
            c.V0 = c.V0 - 5844;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU8((uint)(c.V1 + 8));
            if (c.V0 == 0) {
                c.A0 = 20;
            } else {
                c.A0 = 20;
                c.A1 = 1;
                c.RA = 2147556280;
                MediEvil_game.func_80046D74(c, m);
            }
            c.RA = a.ReadU32((uint)(c.SP + 16));
            c.V0 = 0;
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Checks the record's signed halfword +98: above zero, it sets bits 0x401 in the +128
        /// block's first word; zero or below, it clears bits 0x810 of +80 and bit 0x8000 of +84,
        /// sets bits 0x4 and 0x8 of byte +52, and sends command 2. Returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011BC8_eh(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304;
            c.A1 = a.ReadU32((uint)(c.V0 + 164));
            c.SP = c.SP - 24;
            a.WriteU32((uint)(c.SP + 16), c.RA);
            c.V0 = (uint)(short)a.ReadU16((uint)(c.A1 + 98));
            if ((int)c.V0 <= 0) {
                c.A0 = 4294901760;
            } else {
                c.A0 = 4294901760;
                c.V1 = a.ReadU32((uint)(c.A1 + 128));
                c.V0 = a.ReadU32((uint)(c.V1));
                c.V0 = c.V0 | 1025;
                a.WriteU32((uint)(c.V1), c.V0);
                goto L_80011C3C;
            }
            // A0 = 0xFFFF7FFF, clearing only bit 0x8000 of word +84.
            c.A0 = c.A0 | 32767;
            c.V0 = a.ReadU32((uint)(c.A1 + 80));
            c.V1 = 4294965231;
            c.V0 = c.V0 & c.V1;
            a.WriteU32((uint)(c.A1 + 80), c.V0);
            c.V0 = a.ReadU32((uint)(c.A1 + 84));
            c.V1 = a.ReadU8((uint)(c.A1 + 52));
            c.V0 = c.V0 & c.A0;
            // OR with 12 sets the two bits that func_80010AE8's blocks clear with 243.
            c.V1 = c.V1 | 12;
            c.A0 = 2;
            a.WriteU32((uint)(c.A1 + 84), c.V0);
            a.WriteU8((uint)(c.A1 + 52), (byte)c.V1);
            c.A1 = 1;
            c.RA = 2147556412;
            MediEvil_game.func_80046D74(c, m);
            L_80011C3C:
            c.RA = a.ReadU32((uint)(c.SP + 16));
            c.V0 = 0;
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Lowers +144 block +114 by one per call, never below 0, and whenever it reads 0 checks,
        /// for records passing func_80012088, whether the horizontal squared distance to the linked
        /// object is 2249999 or less; if so, command 20 is sent. Because 0 stays 0, the check
        /// repeats on every later call. Returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011C4C(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304;
            c.V1 = 2148466688;
            c.V0 = a.ReadU32((uint)(c.V0 + 164));
            c.V1 = a.ReadU32((uint)(c.V1 - 9412));
            c.SP = c.SP - 24;
            a.WriteU32((uint)(c.SP + 20), c.RA);
            a.WriteU32((uint)(c.SP + 16), c.S0);
            c.A0 = a.ReadU32((uint)(c.V0 + 144));
            c.S0 = a.ReadU32((uint)(c.V1 + 1328));
            // Reads +114 twice, signed for the test and unsigned for the new value; e.g. 150
            // becomes 149, and 0 would give -1, so it is kept at 0.
            c.V0 = (uint)(short)a.ReadU16((uint)(c.A0 + 114));
            c.V1 = a.ReadU16((uint)(c.A0 + 114));
            c.V0 = c.V0 - 1;
            if ((int)c.V0 >= 0) {
                c.V0 = c.V1 - 1;
            } else {
                c.V0 = c.V1 - 1;
                c.V0 = 0;
            }
            a.WriteU16((uint)(c.A0 + 114), (ushort)c.V0);
            c.V0 = ((uint)(c.V0) << 16) & 0xFFFFFFFF;
            if (c.V0 == 0) {
                c.RA = 2147556512;
                func_80012088(c, m);
                c.V1 = 1;
                if (c.V0 != c.V1) {
                    c.V0 = 528482304;
                } else {
                    c.V0 = 528482304;
                    c.A0 = a.ReadU32((uint)(c.V0 + 164));
                    c.V0 = a.ReadU32((uint)(c.S0 + 36));
                    c.V1 = a.ReadU32((uint)(c.A0 + 36));
                    c.V0 = c.V0 - c.V1;
                    long product = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V0 = a.ReadU32((uint)(c.S0 + 44));
                    c.V1 = a.ReadU32((uint)(c.A0 + 44));
                    c.A1 = c.LO;
                    c.V0 = c.V0 - c.V1;
                    long product2 = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)product2;
                    c.HI = (uint)(product2 >> 32);
                    // 2249999, one less than 1500 squared; sums at or below it send command 20.
                    c.V0 = 2228224;
                    c.V0 = c.V0 | 21775;
                    c.V1 = c.LO;
                    c.V1 = c.A1 + c.V1;
                    c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.A0 = 20;
                    } else {
                        c.A0 = 20;
                        c.A1 = 1;
                        c.RA = 2147556608;
                        MediEvil_game.func_80046D74(c, m);
                    }
                }
            }
            c.RA = a.ReadU32((uint)(c.SP + 20));
            c.S0 = a.ReadU32((uint)(c.SP + 16));
            c.V0 = 0;
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Refreshes +140 block +24 and, when func_8004A184 yields zero, unbinds the +144 block. If
        /// +24 is zero it calls func_8004A184 with A2 = 10000; a non-zero result is stored and ends
        /// the step. A zero result releases the block's +4 value with func_800A8EB4 if the first
        /// word is not 18, sets bit 0x1 of the outer object's slot halfword +130 for the bound
        /// entry, resets the first word to 18 and clears the record flags func_800112EC_eh set;
        /// then +114 becomes 150 and command 21 is sent. A non-zero +24 calls func_8004A2E0
        /// instead. Returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011D14(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 40;
            a.WriteU32((uint)(c.SP + 28), c.S1);
            c.S1 = 528482304;
            c.V0 = a.ReadU32((uint)(c.S1 + 164));
            a.WriteU32((uint)(c.SP + 36), c.RA);
            a.WriteU32((uint)(c.SP + 32), c.S2);
            a.WriteU32((uint)(c.SP + 24), c.S0);
            c.A3 = a.ReadU32((uint)(c.V0 + 140));
            c.S0 = a.ReadU32((uint)(c.V0 + 144));
            c.A1 = a.ReadU32((uint)(c.V0 + 8));
            c.V1 = a.ReadU32((uint)(c.A3 + 24));
            if (c.V1 != 0) {
                c.A0 = c.A3 + 8;
            } else {
                c.A0 = c.A3 + 8;
                c.A2 = 10000;
                // func_8004A184 gets A0 = +140 block +8, A1 = the +8 sub-record's word +104, A2 =
                // 10000, A3 = block+28.
                c.A1 = a.ReadU32((uint)(c.A1 + 104));
                c.A3 = c.A3 + 28;
                c.RA = 2147556700;
                MediEvil_game.func_8004A184(c, m);
                c.V1 = a.ReadU32((uint)(c.S1 + 164));
                c.V1 = a.ReadU32((uint)(c.V1 + 140));
                if (c.V0 != 0) {
                    a.WriteU32((uint)(c.V1 + 24), c.V0);
                    goto L_80011E34;
                }
                a.WriteU32((uint)(c.V1 + 24), c.V0);
                c.V0 = a.ReadU32((uint)(c.S0));
                c.S2 = 18;
                // A first word of 18 skips the release, so only the counter and command 21 follow.
                if (c.V0 == c.S2) {
                    c.V0 = 150;
                } else {
                    c.V0 = 150;
                    c.A0 = a.ReadU32((uint)(c.S0 + 4));
                    c.RA = 2147556748;
                    MediEvil_game.func_800A8EB4(c, m);
                    c.A1 = 2148466688;
                    c.V1 = 2148401152;
                    c.A0 = a.ReadU32((uint)(c.S0));
                    c.V1 = c.V1 - 3324;
                    // Block +4 is cleared once its value has been passed to func_800A8EB4.
                    a.WriteU32((uint)(c.S0 + 4), 0);
                    // Row k*48 of the table at 2148401152 - 3324 gives j at +44, the same slot
                    // index func_800112EC_eh used; here bit 0x1 of the slot's halfword +130 is
                    // set.
                    c.V0 = ((uint)(c.A0) << 1) & 0xFFFFFFFF;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = ((uint)(c.V0) << 4) & 0xFFFFFFFF;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)(short)a.ReadU16((uint)(c.V0 + 44));
                    c.V1 = a.ReadU32((uint)(c.A1 - 9412));
                    c.V0 = ((uint)(c.V0) << 2) & 0xFFFFFFFF;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = a.ReadU16((uint)(c.V1 + 130));
                    c.A0 = a.ReadU32((uint)(c.S1 + 164));
                    c.V0 = c.V0 | 1;
                    a.WriteU16((uint)(c.V1 + 130), (ushort)c.V0);
                    a.WriteU32((uint)(c.S0), c.S2);
                    c.V0 = a.ReadU32((uint)(c.A0 + 80));
                    // Clears bit 0x1000 of +80 (4294963199) and bit 0x40 of +76 (4294967231), the
                    // two bits func_800112EC_eh set on binding.
                    c.V1 = 4294963199;
                    c.V0 = c.V0 & c.V1;
                    a.WriteU32((uint)(c.A0 + 80), c.V0);
                    c.V0 = a.ReadU32((uint)(c.A0 + 76));
                    c.V1 = 4294967231;
                    c.V0 = c.V0 & c.V1;
                    a.WriteU32((uint)(c.A0 + 76), c.V0);
                    c.V0 = 150;
                }
                // +114 = 150 is the countdown that func_80011C4C lowers by one per call.
                a.WriteU16((uint)(c.S0 + 114), (ushort)c.V0);
                c.A0 = 21;
                c.A1 = 1;
                c.RA = 2147556872;
                MediEvil_game.func_80046D74(c, m);
                c.V0 = 0;
                goto L_80011E38;
            }
            // func_8004A2E0 gets A0 = block+8, A1 = sub-record word +112, A2 = 10000, A3 =
            // block+28 and 1025 at SP+16.
            c.A2 = 10000;
            c.V0 = 1025;
            a.WriteU32((uint)(c.SP + 16), c.V0);
            c.A1 = a.ReadU32((uint)(c.A1 + 112));
            c.A3 = c.A3 + 28;
            c.RA = 2147556904;
            MediEvil_game.func_8004A2E0(c, m);
            c.V1 = a.ReadU32((uint)(c.S1 + 164));
            c.V1 = a.ReadU32((uint)(c.V1 + 140));
            a.WriteU32((uint)(c.V1 + 24), c.V0);
            L_80011E34:
            c.V0 = 0;
            // Reloads RA and S2–S0 and releases the 40-byte frame.
            L_80011E38:
            c.RA = a.ReadU32((uint)(c.SP + 36));
            c.S2 = a.ReadU32((uint)(c.SP + 32));
            c.S1 = a.ReadU32((uint)(c.SP + 28));
            c.S0 = a.ReadU32((uint)(c.SP + 24));
            c.SP = c.SP + 40;
            return;
        }

        /// <summary>
        /// Resumes func_80011D14's unbinding at its slot-index step: V0 must hold j, V1 the outer
        /// object, S0 the +144 block, S1 the base and S2 the value 18; it finishes the flag
        /// updates, sets +114 to 150, sends 21 and unwinds the 40-byte frame with V0 = 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011DB8_eh(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = ((uint)(c.V0) << 2) & 0xFFFFFFFF;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU16((uint)(c.V1 + 130));
            c.A0 = a.ReadU32((uint)(c.S1 + 164));
            c.V0 = c.V0 | 1;
            a.WriteU16((uint)(c.V1 + 130), (ushort)c.V0);
            a.WriteU32((uint)(c.S0), c.S2);
            c.V0 = a.ReadU32((uint)(c.A0 + 80));
            c.V1 = 4294963199;
            c.V0 = c.V0 & c.V1;
            a.WriteU32((uint)(c.A0 + 80), c.V0);
            c.V0 = a.ReadU32((uint)(c.A0 + 76));
            c.V1 = 4294967231;
            c.V0 = c.V0 & c.V1;
            a.WriteU32((uint)(c.A0 + 76), c.V0);
            c.V0 = 150;
            a.WriteU16((uint)(c.S0 + 114), (ushort)c.V0);
            c.A0 = 21;
            c.A1 = 1;
            c.RA = 2147556872;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 0;
            c.RA = a.ReadU32((uint)(c.SP + 36));
            c.S2 = a.ReadU32((uint)(c.SP + 32));
            c.S1 = a.ReadU32((uint)(c.SP + 28));
            c.S0 = a.ReadU32((uint)(c.SP + 24));
            c.SP = c.SP + 40;
            return;
        }

        /// <summary>
        /// Returns 0 or 1 in V0 from a geometric test of the record against the linked object, with
        /// A0 selecting the rule. It forms d = linked position minus record position, a signed sum
        /// S2 from d and the linked object's halfwords +20, +26, +32, and a value from
        /// func_80048758. With A0 = 1 it returns 1 only when S2 is negative, |d|² is 999999 or less
        /// and func_80048758 returned 0. With any other A0 it returns 0 only when S2 is negative
        /// and func_80048758 returned 0, else 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011E58(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 2148466688;
            c.V1 = 528482304;
            c.V0 = a.ReadU32((uint)(c.V0 - 9412));
            c.A3 = a.ReadU32((uint)(c.V1 + 164));
            c.SP = c.SP - 48;
            a.WriteU32((uint)(c.SP + 32), c.S0);
            // S0 keeps the mode from A0 across func_80048758.
            c.S0 = c.A0;
            a.WriteU32((uint)(c.SP + 44), c.RA);
            a.WriteU32((uint)(c.SP + 40), c.S2);
            a.WriteU32((uint)(c.SP + 36), c.S1);
            c.A2 = a.ReadU32((uint)(c.V0 + 1328));
            c.V0 = a.ReadU32((uint)(c.A3 + 36));
            c.T0 = a.ReadU32((uint)(c.A2 + 36));
            c.A1 = a.ReadU32((uint)(c.A3 + 144));
            c.T0 = c.T0 - c.V0;
            // d is stored at SP+16, +20, +24 so it can be squared after the call.
            a.WriteU32((uint)(c.SP + 16), c.T0);
            c.A0 = a.ReadU32((uint)(c.A2 + 40));
            c.V0 = a.ReadU32((uint)(c.A3 + 40));
            c.A0 = c.A0 - c.V0;
            a.WriteU32((uint)(c.SP + 20), c.A0);
            c.V1 = a.ReadU32((uint)(c.A2 + 44));
            c.V0 = a.ReadU32((uint)(c.A3 + 44));
            c.V1 = c.V1 - c.V0;
            a.WriteU32((uint)(c.SP + 24), c.V1);
            c.V0 = (uint)(short)a.ReadU16((uint)(c.A2 + 20));
            // Each product keeps only its low 32 bits; S2 = dx*h20 + dy*h26 + dz*h32 with the
            // halfwords sign-extended. E.g. d = (10, 0, -4) and halfwords (100, 0, 50) give 1000 -
            // 200 = 800.
            long product1 = (long)(int)c.T0 * (long)(int)c.V0;
            c.LO = (uint)product1;
            c.HI = (uint)(product1 >> 32);
            c.T0 = c.LO;
            c.V0 = (uint)(short)a.ReadU16((uint)(c.A2 + 26));
            long product2 = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)product2;
            c.HI = (uint)(product2 >> 32);
            c.A0 = c.LO;
            c.V0 = (uint)(short)a.ReadU16((uint)(c.A2 + 32));
            long product3 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)product3;
            c.HI = (uint)(product3 >> 32);
            // S1 = 0 is the default result and also A0 for func_80048758, whose other arguments
            // are +144 block +76, record+16 and record+36.
            c.S1 = 0;
            c.A1 = c.A1 + 76;
            c.A2 = c.A3 + 16;
            c.A3 = c.A3 + 36;
            c.V0 = c.T0 + c.A0;
            c.A0 = c.S1;
            c.V1 = c.LO;
            c.S2 = c.V0 + c.V1;
            c.RA = 2147557136;
            MediEvil_game.func_80048758(c, m);
            c.A1 = c.V0;
            c.V0 = 1;
            if (c.S0 == c.V0) {
                c.V0 = a.ReadU32((uint)(c.SP + 16));
                long product4 = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)product4;
                c.HI = (uint)(product4 >> 32);
                c.A0 = c.LO;
                c.V0 = a.ReadU32((uint)(c.SP + 20));
                long product5 = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)product5;
                c.HI = (uint)(product5 >> 32);
                c.V1 = c.LO;
                c.V0 = a.ReadU32((uint)(c.SP + 24));
                long product6 = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)product6;
                c.HI = (uint)(product6 >> 32);
                c.V0 = c.A0 + c.V1;
                c.T0 = c.LO;
                // A non-negative S2 gives 0 in mode 1.
                if ((int)c.S2 >= 0) {
                    c.V1 = c.V0 + c.T0;
                } else {
                    c.V1 = c.V0 + c.T0;
                    // 999999; a larger squared length gives 0.
                    c.V0 = 983040;
                    c.V0 = c.V0 | 16959;
                    c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.V0 = c.S1;
                        goto L_80011F84;
                    }
                    c.V0 = c.S1;
                    // Unsigned A1 < 1 is true only for 0, so the result is 1 exactly when
                    // func_80048758 returned 0.
                    c.S1 = (uint)(c.A1 < 1 ? 1 : 0);
                }
            } else {
                // Other modes: 0 only if S2 is negative and func_80048758 returned 0; every other
                // case sets S1 = 1.
                if ((int)c.S2 < 0) {
                    if (c.A1 == 0) {
                        c.V0 = c.S1;
                        goto L_80011F84;
                    }
                    c.V0 = c.S1;
                }
                c.S1 = 1;
            }
            c.V0 = c.S1;
            L_80011F84:
            c.RA = a.ReadU32((uint)(c.SP + 44));
            c.S2 = a.ReadU32((uint)(c.SP + 40));
            c.S1 = a.ReadU32((uint)(c.SP + 36));
            c.S0 = a.ReadU32((uint)(c.SP + 32));
            c.SP = c.SP + 48;
            return;
        }

        /// <summary>
        /// Chooses a follow-up from a state pointer at 2148466688 - 9432. If its halfword +0 is 1,
        /// the halfword +4 of the object reached through its words +4 and +12 is 13, and the word
        /// at 2148466688 - 4564 is 20, it sets the +120 object's counter at +8 to 160 and calls
        /// func_8004B54C with A0 = 1, A1 = 2148466688 - 10564, A2 = 3. With halfword 1 but not both
        /// other conditions, it sends 35 to func_80048548 and calls func_80047210 with bit 0x2 of
        /// the record's +80 cleared for the call. Otherwise it calls func_80047210 with A0 = 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011FA8(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24;
            c.V1 = 528482304;
            c.V0 = 2148466688;
            c.A1 = a.ReadU32((uint)(c.V0 - 9432));
            c.V0 = a.ReadU32((uint)(c.V1 + 164));
            c.A0 = 1;
            a.WriteU32((uint)(c.SP + 20), c.RA);
            a.WriteU32((uint)(c.SP + 16), c.S0);
            c.V1 = a.ReadU16((uint)(c.A1));
            c.A2 = a.ReadU32((uint)(c.V0 + 144));
            if (c.V1 == c.A0) {
                c.V0 = a.ReadU32((uint)(c.A1 + 4));
                c.V0 = a.ReadU32((uint)(c.V0 + 12));
                c.V1 = a.ReadU16((uint)(c.V0 + 4));
                c.V0 = 13;
                if (c.V1 != c.V0) {
                    c.V0 = 2148466688;
                } else {
                    c.V0 = 2148466688;
                    c.V1 = a.ReadU32((uint)(c.V0 - 4564));
                    c.V0 = 20;
                    if (c.V1 != c.V0) {
                        c.A1 = 2148466688;
                    } else {
                        c.A1 = 2148466688;
                        c.A1 = c.A1 - 10564;
                        c.V0 = 160;
                        c.V1 = a.ReadU32((uint)(c.A2 + 120));
                        c.A2 = 3;
                        // 160 gives func_80010F34 sixteen calls before its count reaches 0.
                        a.WriteU16((uint)(c.V1 + 8), (ushort)c.V0);
                        c.RA = 2147557408;
                        MediEvil_game.func_8004B54C(c, m);
                        goto L_8001207C;
                    }
                }
                c.A0 = 35;
                c.A1 = 1;
                c.RA = 2147557428;
                MediEvil_game.func_80048548(c, m);
                c.S0 = 528482304;
                c.A0 = a.ReadU32((uint)(c.S0 + 164));
                c.V0 = a.ReadU32((uint)(c.A0 + 80));
                // 4294967293 keeps every bit but 0x2; the bit is set again right after
                // func_80047210 returns, and A0 still holds the record for that call.
                c.V1 = 4294967293;
                c.V0 = c.V0 & c.V1;
                a.WriteU32((uint)(c.A0 + 80), c.V0);
                c.RA = 2147557460;
                MediEvil_game.func_80047210(c, m);
                c.V1 = a.ReadU32((uint)(c.S0 + 164));
                c.V0 = a.ReadU32((uint)(c.V1 + 80));
                c.V0 = c.V0 | 2;
                a.WriteU32((uint)(c.V1 + 80), c.V0);
            } else {
                c.RA = 2147557496;
                MediEvil_game.func_80047210(c, m);
            }
            L_8001207C:
            c.RA = a.ReadU32((uint)(c.SP + 20));
            c.S0 = a.ReadU32((uint)(c.SP + 16));
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Resumes func_80011FA8 at its flag step: A0 must hold the record and S0 the base; it
        /// clears bit 0x2 of +80, calls func_80047210, sets the bit again and unwinds the 24-byte
        /// frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001203C_eh(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU32((uint)(c.A0 + 80));
            c.V1 = 4294967293;
            c.V0 = c.V0 & c.V1;
            a.WriteU32((uint)(c.A0 + 80), c.V0);
            c.RA = 2147557460;
            MediEvil_game.func_80047210(c, m);
            c.V1 = a.ReadU32((uint)(c.S0 + 164));
            c.V0 = a.ReadU32((uint)(c.V1 + 80));
            c.V0 = c.V0 | 2;
            a.WriteU32((uint)(c.V1 + 80), c.V0);
            c.RA = a.ReadU32((uint)(c.SP + 20));
            c.S0 = a.ReadU32((uint)(c.SP + 16));
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Returns 1 or 0 in V0 for the outer object's word +12 (k). k = 18 gives 0; otherwise row
        /// k*48 of the table at 2148401152 - 3324 is checked: with bit 0x10 of its first word clear
        /// the result is 0, for k other than 3, 7 and 11 it is 1, and for those three it is 1 only
        /// when func_8005E1DC, given the row's signed halfword +44, returns non-zero.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80012088(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 2148466688;
            c.V0 = a.ReadU32((uint)(c.V0 - 9412));
            c.SP = c.SP - 24;
            a.WriteU32((uint)(c.SP + 16), c.RA);
            c.A0 = a.ReadU32((uint)(c.V0 + 12));
            c.V0 = 18;
            if (c.A0 == c.V0) {
                c.V0 = 2148401152;
            } else {
                c.V0 = 2148401152;
                c.V0 = c.V0 - 3324;
                // k*2 + k = 3k, shifted left by 4 = 48k bytes; e.g. k = 5 reads the row 240 bytes
                // in.
                c.V1 = ((uint)(c.A0) << 1) & 0xFFFFFFFF;
                c.V1 = c.V1 + c.A0;
                c.V1 = ((uint)(c.V1) << 4) & 0xFFFFFFFF;
                c.V1 = c.V1 + c.V0;
                c.V0 = a.ReadU32((uint)(c.V1));
                c.V0 = c.V0 & 16;
                if (c.V0 == 0) {
                    c.V0 = 3;
                } else {
                    c.V0 = 3;
                    if (c.A0 == c.V0) {
                        c.V0 = 7;
                    } else {
                        c.V0 = 7;
                        if (c.A0 == c.V0) {
                            c.V0 = 11;
                        } else {
                            c.V0 = 11;
                            if (c.A0 != c.V0) {
                                c.V0 = 1;
                                goto L_80012118;
                            }
                            c.V0 = 1;
                        }
                    }
                    c.V1 = 2148401152;
                    c.V1 = c.V1 - 3324;
                    c.V0 = ((uint)(c.A0) << 1) & 0xFFFFFFFF;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = ((uint)(c.V0) << 4) & 0xFFFFFFFF;
                    c.V0 = c.V0 + c.V1;
                    // The row's halfword +44 is the same slot index used by func_800112EC_eh and
                    // func_80011D14.
                    c.A0 = (uint)(short)a.ReadU16((uint)(c.V0 + 44));
                    c.RA = 2147557644;
                    MediEvil_game.func_8005E1DC(c, m);
                    if (c.V0 != 0) {
                        c.V0 = 1;
                        goto L_80012118;
                    }
                    c.V0 = 1;
                }
            }
            c.V0 = 0;
            L_80012118:
            c.RA = a.ReadU32((uint)(c.SP + 16));
            c.SP = c.SP + 24;
            return;
        }
    }
}
