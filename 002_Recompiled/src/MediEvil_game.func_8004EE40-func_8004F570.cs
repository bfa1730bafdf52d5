/*
 * Builds point data and linked records in the memory reached through PSMemory, using the
 * CpuContext register fields for arguments, temporaries and results. Methods with a stack frame
 * save the callee-saved registers they use and restore them before returning. func_8004EE40
 * computes 32 inner/outer point pairs around a centre. If room remains below a limit, it carves
 * 1952 bytes from the shared cursor word at 528482304 + 16 and links a header, 32 records of 36
 * bytes and 32 of 24 bytes into a list slot. func_8004F2B0_Impl does the same for one rectangle
 * record after updating three values through func_8005AF44, and func_8004F2B0 wraps it between
 * WidescreenPatch hook calls. func_8004F284 and func_8004F570 prepare fresh blocks whose word at
 * +32 points 36 bytes into the block itself.
 */
using System.Runtime.CompilerServices;
using CpuContext = ZalriVel.Runtime.Context.CpuContext;
using IMemory = ZalriVel.Runtime.Memory.IMemory;
using PSMemory = ZalriVel.Runtime.Memory.PSMemory;
using Interrupts = ZalriVel.Runtime.Interrupts;
using PreHook = ZalriVel.Runtime.Context.PreHook;
using WidescreenPatch = Recompiled.WidescreenPatch;


namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Takes an object in A0; the word at object+32 (T7) is its data block. The words at T7+8
        /// and T7+136 supply 32 per-ray values, and T7+264 receives 256 bytes of output points.
        /// Returns 0 in V0 whether or not the records could be placed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004EE40(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            // Reserves 16 bytes of stack to save S0..S2, which are reloaded just before returning.
            c.SP = c.SP - 16;
            mem.WriteU32(c.SP + 4, c.S1);
            c.S1 = c.A0;
            c.T3 = 0;
            // T2 is the base of a table of 4-byte entries, each read as two signed 16-bit halves
            // at +0 and +2; every index into it is masked to 4096 entries.
            c.V0 = 2148401152;
            c.T2 = c.V0 + 4576;
            mem.WriteU32(c.SP + 8, c.S2);
            mem.WriteU32(c.SP, c.S0);
            c.T7 = mem.ReadU32(((uint)(c.S1 + 32)));
            // A3 is the block whose address is stored at 528482304 + 136; its halfwords at +44 and
            // +46 are the centre added to every point, and its halfword at +10 scales each ray's
            // first lookup.
            c.A3 = 528482304;
            c.A3 = mem.ReadU32(((uint)(c.A3 + 136)));
            c.T0 = c.T7 + 264;
            c.T1 = c.T7;
            // Runs once per ray, T3 = 0..31; T1 steps through the two per-ray word arrays and T0
            // through the output, 8 bytes per ray.
            do {
                Interrupts.Poll(c, m);
                c.V1 = mem.ReadU16(((uint)(c.A3 + 10)));
                c.V0 = mem.ReadU32(((uint)(c.T1 + 136)));
                // Only the low 32 bits (LO) of the product of the +10 halfword and the ray's word
                // at T1+136 are used, and the & 4095 below wraps it to a table index.
                ulong multResult140 = (ulong)((long)(int)c.V1 * (long)(int)c.V0);
                c.LO = (uint)multResult140;
                c.HI = (uint)(multResult140 >> 32);
                c.S2 = c.LO;
                c.V0 = c.S2 & 4095;
                c.V0 = (uint)((ulong)c.V0 << 2);
                c.V0 = (uint)(c.V0 + c.T2);
                c.V1 = (uint)(short)mem.ReadU16(((uint)(c.V0)));
                c.V0 = mem.ReadU32(((uint)(c.T1 + 8)));
                // A0 becomes (word at T1+8 times the entry's +0 half) >> 12, plus the signed short
                // at T7+2; this is the ray's base radius.
                ulong multResult152 = (ulong)((long)(int)c.V0 * (long)(int)c.V1);
                c.LO = (uint)multResult152;
                c.HI = (uint)(multResult152 >> 32);
                c.V0 = (uint)(short)mem.ReadU16(((uint)(c.T7 + 2)));
                c.S2 = c.LO;
                c.A0 = ((uint)((int)c.S2 >> 12));
                c.A0 = (uint)(c.A0 + c.V0);
                // Halves A0 with rounding toward zero: the sign bit is added before the arithmetic
                // shift, so -9 gives -4 rather than -5.
                c.V0 = c.A0 >> 31;
                c.V0 = (uint)(c.A0 + c.V0);
                c.V0 = (uint)((int)c.V0 >> 1);
                // V0 ends as A0/2 clamped to 0..64. A negative value goes to L0 (0), a value above
                // 64 falls through to 64, and an in-range value jumps to L2 with A1 already set;
                // every path leaves A1 = A0 - V0.
                c.V1 = (uint) (((int)c.V0 < 65) ? 1 : 0);
                if (c.V1 != 0) {
                    if ((int)c.V0 < 0) {
                        goto L0;
                    }
                    if (c.V1 != 0) {
                        c.A1 = (uint)(c.A0 - c.V0);
                        goto L2;
                    }
                    c.A1 = (uint)(c.A0 - c.V0);
                }
                c.V0 = 64;
                goto L1;
                L0: ;
                c.V0 = 0;
                L1: ;
                c.A1 = (uint)(c.A0 - c.V0);
                L2: ;
                // A1, the inner radius, is floored at 0, while V1 = A0 + V0 is the outer radius.
                // For A0 = 200: V0 = 100 clamps to 64, giving A1 = 136 and V1 = 264.
                if ((int)c.A1 >= 0) {
                    c.V1 = (uint)(c.A0 + c.V0);
                }
                else {
                    c.V1 = (uint)(c.A0 + c.V0);
                    c.A1 = 0;
                }
                // A2 is the outer radius capped at 384, with no lower bound. A0 = 400 gives V0 =
                // 64, V1 = 464 and A2 = 384, while A0 = -9 gives V0 = 0, A1 = 0 and A2 = -9.
                c.V0 = (uint) (((int)c.V1 < 385) ? 1 : 0);
                if (c.V0 == 0) {
                    c.A2 = 384;
                }
                else {
                    c.A2 = 384;
                    c.A2 = c.V1;
                }
                // Picks the ray's direction entry: T3 << 9 is T3 * 128 entries of 4 bytes each, so
                // the 32 rays sample the table in even steps, and the mask 15872 keeps the offset
                // within 0..15872.
                c.A0 = (uint)(c.T3 << 9);
                c.A0 = c.A0 & 15872;
                c.A0 = (uint)(c.A0 + c.T2);
                c.V0 = (uint)(short)mem.ReadU16(((uint)(c.A0 + 2)));
                // Inner point: x = centre x + (+2 half * A1) >> 12 and y = centre y + (+0 half *
                // A1) >> 13, so y moves half as far as x. Both are stored as 16-bit values at T0
                // and T0+2.
                ulong multResult156 = (ulong)((long)(int)c.V0 * (long)(int)c.A1);
                c.LO = (uint)multResult156;
                c.HI = (uint)(multResult156 >> 32);
                c.V0 = mem.ReadU16(((uint)(c.A3 + 44)));
                c.S2 = c.LO;
                c.V1 = ((uint)((int)c.S2 >> 12));
                c.V0 = (uint)(c.V0 + c.V1);
                mem.WriteU16(((uint)(c.T0)), (ushort)(c.V0));
                c.V0 = (uint)(short)mem.ReadU16(((uint)(c.A0)));
                ulong multResult160 = (ulong)((long)(int)c.V0 * (long)(int)c.A1);
                c.LO = (uint)multResult160;
                c.HI = (uint)(multResult160 >> 32);
                c.V0 = mem.ReadU16(((uint)(c.A3 + 46)));
                c.S2 = c.LO;
                c.V1 = ((uint)((int)c.S2 >> 13));
                c.V0 = (uint)(c.V0 + c.V1);
                mem.WriteU16(((uint)(c.T0 + 2)), (ushort)(c.V0));
                c.V0 = (uint)(short)mem.ReadU16(((uint)(c.A0 + 2)));
                // The outer point uses the same entry and shifts with radius A2 and lands at T0+4
                // and T0+6, so each ray leaves an inner and an outer 32-bit point word.
                ulong multResult164 = (ulong)((long)(int)c.V0 * (long)(int)c.A2);
                c.LO = (uint)multResult164;
                c.HI = (uint)(multResult164 >> 32);
                c.T0 = (uint)(c.T0 + 4);
                c.V0 = mem.ReadU16(((uint)(c.A3 + 44)));
                c.S2 = c.LO;
                c.V1 = ((uint)((int)c.S2 >> 12));
                c.V0 = (uint)(c.V0 + c.V1);
                mem.WriteU16(((uint)(c.T0)), (ushort)(c.V0));
                c.V0 = (uint)(short)mem.ReadU16(((uint)(c.A0)));
                ulong multResult168 = (ulong)((long)(int)c.V0 * (long)(int)c.A2);
                c.LO = (uint)multResult168;
                c.HI = (uint)(multResult168 >> 32);
                c.T1 = (uint)(c.T1 + 4);
                c.T3 = (uint)(c.T3 + 1);
                c.V0 = mem.ReadU16(((uint)(c.A3 + 46)));
                c.S2 = c.LO;
                c.V1 = ((uint)((int)c.S2 >> 13));
                c.V0 = (uint)(c.V0 + c.V1);
                mem.WriteU16(((uint)(c.T0 + 2)), (ushort)(c.V0));
                // Stops after the 32nd ray; the T0 step at the bottom is skipped on exit, leaving
                // exactly 256 bytes filled from T7+264.
                c.V0 = (uint) (((int)c.T3 < 32) ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.T0 = (uint)(c.T0 + 4);
            } while (true);
            c.T0 = (uint)(c.T0 + 4);
            // Space check: T1 + 1952 (unsigned) is compared against the limit word chosen by the
            // index at 528482304 + 4 from the table at 2148466688 - 8708. Records are built only
            // when that end lies strictly below the limit; otherwise only the step guarded by
            // object+12 runs.
            c.V0 = 2148466688;
            c.V0 = (uint)(c.V0 - 8708);
            c.T1 = 528482304;
            c.T1 = mem.ReadU32(((uint)(c.T1 + 16)));
            c.V1 = 528482304;
            c.V1 = mem.ReadU32(((uint)(c.V1 + 4)));
            // The 1952 bytes hold 32 records of 36 bytes at T1, 32 records of 24 bytes from T1 +
            // 1152 (T5), and a 32-byte header at T1 + 1920 (T4).
            c.T5 = (uint)(c.T1 + 1152);
            c.V1 = (uint)((ulong)c.V1 << 2);
            c.V1 = (uint)(c.V1 + c.V0);
            c.V0 = mem.ReadU32(((uint)(c.V1)));
            c.V1 = (uint)(c.T1 + 1952);
            c.V0 = (uint) ((c.V1 < c.V0) ? 1 : 0);
            if (c.V0 == 0) {
                c.T4 = (uint)(c.T1 + 1920);
            }
            else {
                c.T4 = (uint)(c.T1 + 1920);
                c.A0 = 16711680;
                c.A0 = c.A0 | 65535;
                // Second pass over the rays, with T3 counting 31 down to 0. T0 reads ray i's pair
                // and T2 reads ray i+1's. A2 sits 30 bytes into the current 36-byte record, and A3
                // sits 24 bytes before the current 24-byte record, so A3+27..A3+46 address that
                // record's fields 3..22.
                c.T0 = (uint)(c.T7 + 264);
                c.T2 = (uint)(c.T7 + 272);
                c.T3 = 31;
                c.T8 = 16711680;
                c.T8 = c.T8 | 65535;
                c.S0 = 4278190080;
                c.T6 = 255;
                c.V0 = 2148401152;
                c.T9 = (uint)(c.V0 + 4576);
                c.A3 = (uint)(c.T1 + 1128);
                c.A2 = (uint)(c.T1 + 30);
                c.V0 = 7;
                c.At = 528482304;
                // Moves the cursor past the whole block before anything is written, so the next
                // user of the cursor starts after it.
                mem.WriteU32(((uint)(c.At + 16)), c.V1);
                mem.WriteU8(((uint)(c.T4 + 3)), (byte)(c.V0));
                c.V0 = 36;
                mem.WriteU8(((uint)(c.T4 + 7)), (byte)(c.V0));
                c.V0 = 4294967295;
                mem.WriteU16(((uint)(c.T4 + 8)), (ushort)(c.V0));
                mem.WriteU16(((uint)(c.T4 + 10)), (ushort)(c.V0));
                mem.WriteU16(((uint)(c.T4 + 16)), (ushort)(c.V0));
                mem.WriteU16(((uint)(c.T4 + 18)), (ushort)(c.V0));
                mem.WriteU16(((uint)(c.T4 + 24)), (ushort)(c.V0));
                mem.WriteU16(((uint)(c.T4 + 26)), (ushort)(c.V0));
                c.V0 = 64;
                c.V1 = c.S0;
                mem.WriteU16(((uint)(c.T4 + 22)), (ushort)(c.V0));
                // The header's first word keeps its top byte and takes T1's low 24 bits, linking
                // the header to the first 36-byte record.
                c.V0 = mem.ReadU32(((uint)(c.T1 + 1920)));
                c.A0 = c.T1 & c.A0;
                c.V0 = c.V0 & c.V1;
                c.V0 = c.V0 | c.A0;
                mem.WriteU32(((uint)(c.T1 + 1920)), c.V0);
                do {
                    Interrupts.Poll(c, m);
                    // The 36-byte record gets four point words: ray i inner at +8, ray i+1 inner
                    // at +16, ray i outer at +24 and ray i+1 outer at +32. The 24-byte record gets
                    // the two outer words at +8 and +12.
                    c.V0 = mem.ReadU32(((uint)(c.T0)));
                    c.T0 = (uint)(c.T0 + 4);
                    c.V1 = c.T5 & c.T8;
                    c.T5 = (uint)(c.T5 + 24);
                    c.A0 = 31;
                    c.A0 = (uint)(c.A0 - c.T3);
                    mem.WriteU32(((uint)(c.A2 - 22)), c.V0);
                    c.V0 = mem.ReadU32(((uint)(c.T2)));
                    c.A0 = (uint)((ulong)c.A0 << 9);
                    mem.WriteU32(((uint)(c.A2 - 14)), c.V0);
                    c.V0 = mem.ReadU32(((uint)(c.T0)));
                    c.T2 = (uint)(c.T2 + 4);
                    mem.WriteU32(((uint)(c.A2 - 6)), c.V0);
                    c.V0 = mem.ReadU32(((uint)(c.T2)));
                    c.A0 = c.A0 & 15872;
                    mem.WriteU32(((uint)(c.A2 + 2)), c.V0);
                    c.V0 = mem.ReadU32(((uint)(c.T0)));
                    c.A0 = (uint)(c.A0 + c.T9);
                    mem.WriteU32(((uint)(c.A3 + 32)), c.V0);
                    c.V0 = mem.ReadU32(((uint)(c.T2)));
                    c.T0 = (uint)(c.T0 + 4);
                    mem.WriteU32(((uint)(c.A3 + 36)), c.V0);
                    // Links the current 36-byte record to the current 24-byte record by splicing
                    // in T5's low 24 bits; V1 was taken before T5 advanced by 24.
                    c.V0 = mem.ReadU32(((uint)(c.T1)));
                    c.T2 = (uint)(c.T2 + 4);
                    c.V0 = c.V0 & c.S0;
                    c.V0 = c.V0 | c.V1;
                    mem.WriteU32(((uint)(c.T1)), c.V0);
                    // The 36-byte record gets 8 in byte 3 and 58 in byte 7. The three bytes before
                    // each inner point word are 0, and those before each outer point word are 255
                    // (T6).
                    c.V0 = 8;
                    mem.WriteU8(((uint)(c.A2 - 27)), (byte)(c.V0));
                    c.V0 = 58;
                    mem.WriteU8(((uint)(c.A2 - 23)), (byte)(c.V0));
                    c.V0 = 5;
                    mem.WriteU8(((uint)(c.A2 - 26)), 0);
                    mem.WriteU8(((uint)(c.A2 - 25)), 0);
                    mem.WriteU8(((uint)(c.A2 - 24)), 0);
                    mem.WriteU8(((uint)(c.A2 - 18)), 0);
                    mem.WriteU8(((uint)(c.A2 - 17)), 0);
                    mem.WriteU8(((uint)(c.A2 - 16)), 0);
                    mem.WriteU8(((uint)(c.A2 - 10)), (byte)(c.T6));
                    mem.WriteU8(((uint)(c.A2 - 9)), (byte)(c.T6));
                    mem.WriteU8(((uint)(c.A2 - 8)), (byte)(c.T6));
                    mem.WriteU8(((uint)(c.A2 - 2)), (byte)(c.T6));
                    mem.WriteU8(((uint)(c.A2 - 1)), (byte)(c.T6));
                    mem.WriteU8(((uint)(c.A2)), (byte)(c.T6));
                    // The 24-byte record gets 5 in byte 3 and 40 in byte 7, with bytes 4..6
                    // cleared.
                    mem.WriteU8(((uint)(c.A3 + 27)), (byte)(c.V0));
                    c.V0 = 40;
                    mem.WriteU8(((uint)(c.A3 + 31)), (byte)(c.V0));
                    mem.WriteU8(((uint)(c.A3 + 28)), 0);
                    mem.WriteU8(((uint)(c.A3 + 29)), 0);
                    mem.WriteU8(((uint)(c.A3 + 30)), 0);
                    // Fills the 24-byte record's halfwords +16..+22 with two points, one from this
                    // ray's entry (index 31 - T3) and one from the next ray's (32 - T3). Each x is
                    // centre x + (3 * +2 half) >> 5 and each y is centre y + (3 * +0 half) >> 6.
                    // For the last ray, 32 << 9 = 16384 masks to 0, wrapping to entry 0.
                    c.V0 = (uint)(short)mem.ReadU16(((uint)(c.A0 + 2)));
                    c.A1 = 528482304;
                    c.A1 = mem.ReadU32(((uint)(c.A1 + 136)));
                    c.V1 = (uint)((ulong)c.V0 << 1);
                    c.V1 = (uint)(c.V1 + c.V0);
                    c.V0 = mem.ReadU16(((uint)(c.A1 + 44)));
                    c.V1 = ((uint)((int)c.V1 >> 5));
                    c.V0 = (uint)(c.V0 + c.V1);
                    mem.WriteU16(((uint)(c.A3 + 40)), (ushort)(c.V0));
                    c.V1 = (uint)(short)mem.ReadU16(((uint)(c.A0)));
                    c.A0 = 32;
                    c.A0 = (uint)(c.A0 - c.T3);
                    c.A0 = (uint)((ulong)c.A0 << 9);
                    c.A0 = c.A0 & 15872;
                    c.A0 = (uint)(c.A0 + c.T9);
                    c.V0 = (uint)((ulong)c.V1 << 1);
                    c.V0 = (uint)(c.V0 + c.V1);
                    c.V1 = mem.ReadU16(((uint)(c.A1 + 46)));
                    c.V0 = ((uint)((int)c.V0 >> 6));
                    c.V1 = (uint)(c.V1 + c.V0);
                    mem.WriteU16(((uint)(c.A3 + 42)), (ushort)(c.V1));
                    c.V1 = (uint)(short)mem.ReadU16(((uint)(c.A0 + 2)));
                    c.A2 = (uint)(c.A2 + 36);
                    c.V0 = (uint)((ulong)c.V1 << 1);
                    c.V0 = (uint)(c.V0 + c.V1);
                    c.V1 = mem.ReadU16(((uint)(c.A1 + 44)));
                    c.V0 = ((uint)((int)c.V0 >> 5));
                    c.V1 = (uint)(c.V1 + c.V0);
                    mem.WriteU16(((uint)(c.A3 + 44)), (ushort)(c.V1));
                    c.V1 = (uint)(short)mem.ReadU16(((uint)(c.A0)));
                    c.T1 = (uint)(c.T1 + 36);
                    c.V0 = (uint)((ulong)c.V1 << 1);
                    c.V0 = (uint)(c.V0 + c.V1);
                    c.V1 = mem.ReadU16(((uint)(c.A1 + 46)));
                    c.V0 = ((uint)((int)c.V0 >> 6));
                    c.V1 = (uint)(c.V1 + c.V0);
                    mem.WriteU16(((uint)(c.A3 + 46)), (ushort)(c.V1));
                    // Except on the last ray, A3 moves onto this 24-byte record and its first word
                    // takes the low 24 bits of T1, which has already advanced to the next 36-byte
                    // record, so the chain alternates the two record kinds.
                    if (c.T3 == 0) {
                        c.A3 = (uint)(c.A3 + 24);
                    }
                    else {
                        c.A3 = (uint)(c.A3 + 24);
                        c.V0 = mem.ReadU32(((uint)(c.A3)));
                        c.V1 = c.T1 & c.T8;
                        c.V0 = c.V0 & c.S0;
                        c.V0 = c.V0 | c.V1;
                        mem.WriteU32(((uint)(c.A3)), c.V0);
                    }
                    // When T3 reaches 1, T2 is reset to ray 0's pair, so the last ray's record
                    // closes the ring back to the first ray. The loop exits after the pass with T3
                    // = 0, making 32 passes.
                    c.V0 = 1;
                    if (c.T3 != c.V0) {
                        c.V0 = c.T3;
                    }
                    else {
                        c.V0 = c.T3;
                        c.T2 = (uint)(c.T7 + 264);
                    }
                    if (c.V0 == 0) {
                        break;
                    }
                    c.T3 = (uint)(c.T3 - 1);
                } while (true);
                c.T3 = (uint)(c.T3 - 1);
                c.A0 = 16711680;
                c.A0 = c.A0 | 65535;
                c.A1 = 528482304;
                c.A1 = mem.ReadU32(((uint)(c.A1 + 136)));
                c.A2 = 4278190080;
                // Inserts the chain into an existing list. The last 24-byte record (T5 - 24) takes
                // the low 24 bits of the word at +4 of the block pointed to by +120 of the +136
                // block, and that word then takes the header's address. The order becomes header,
                // records, then the old successor.
                c.V0 = mem.ReadU32(((uint)(c.A1 + 120)));
                c.V1 = mem.ReadU32(((uint)(c.T5 - 24)));
                c.V0 = mem.ReadU32(((uint)(c.V0 + 4)));
                c.V1 = c.V1 & c.A2;
                c.V0 = c.V0 & c.A0;
                c.V1 = c.V1 | c.V0;
                mem.WriteU32(((uint)(c.T5 - 24)), c.V1);
                c.V1 = mem.ReadU32(((uint)(c.A1 + 120)));
                c.V0 = mem.ReadU32(((uint)(c.V1 + 4)));
                c.A0 = c.T4 & c.A0;
                c.V0 = c.V0 & c.A2;
                c.V0 = c.V0 | c.A0;
                mem.WriteU32(((uint)(c.V1 + 4)), c.V0);
            }
            // Whether or not records were placed, a nonzero word at object+12 makes the word at T7
            // grow by the word at T7+4 once per call.
            c.V0 = mem.ReadU32(((uint)(c.S1 + 12)));
            if (c.V0 != 0) {
                c.V0 = mem.ReadU32(((uint)(c.T7)));
                c.V1 = mem.ReadU32(((uint)(c.T7 + 4)));
                c.V0 = c.V0 + c.V1;
                mem.WriteU32(((uint)(c.T7)), c.V0);
            }
            // Restores S0..S2 from the frame; V0 = 0 is the result.
            c.S2 = mem.ReadU32(((uint)(c.SP + 8)));
            c.S1 = mem.ReadU32(((uint)(c.SP + 4)));
            c.S0 = mem.ReadU32(((uint)(c.SP)));
            c.V0 = 0;
            c.SP = c.SP + 16;
        }
        
        /// <summary>
        /// Calls func_800A403C with A0 = 76 and A1 = 0, then stores the address of the returned
        /// block's offset 36 into its word at +32. V0 is left as the callee returned it, and RA is
        /// saved across the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004F284(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP = c.SP - 24;
            c.A0 = 76;
            mem.WriteU32(((uint)(c.SP + 16)), c.RA);
            c.A1 = 0;
            c.RA = 2147807896;
            func_800A403C(c, m);
            c.V1 = c.V0 + 36;
            mem.WriteU32(((uint)(c.V0 + 32)), c.V1);
            c.RA = mem.ReadU32(((uint)(c.SP + 16)));
            c.SP = c.SP + 24;
        }
        
        /// <summary>
        /// Runs WidescreenPatch.BeginScreenFadeRender through PreHook.Run. When that returns false,
        /// neither the body nor EndScreenFadeRender runs; otherwise the body runs and
        /// EndScreenFadeRender follows with the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004F2B0(CpuContext c, IMemory m) {
            if (!PreHook.Run(WidescreenPatch.BeginScreenFadeRender, c, m)) {
                return;
            }
            func_8004F2B0_Impl(c, m);
            WidescreenPatch.EndScreenFadeRender(c, m);
        }
        
        /// <summary>
        /// Takes an object in A0 (S5) and its data block at object+32 (S2); the data block's first
        /// word points to a parameter block read at +4..+6, +8, +10 and +14. Places a 24-byte
        /// record and a 32-byte header from the shared cursor and links them into a list slot. If
        /// 56 bytes do not fit below the limit, only the stack frame is set up and torn down.
        /// Returns 0 in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004F2B0_Impl(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP = c.SP - 56;
            mem.WriteU32(((uint)(c.SP + 44)), c.S5);
            c.S5 = c.A0;
            c.V0 = 2148466688;
            mem.WriteU32(((uint)(c.SP + 36)), c.S3);
            c.S3 = 528482304;
            c.S3 = mem.ReadU32(((uint)(c.S3 + 16)));
            c.V1 = 528482304;
            c.V1 = mem.ReadU32(((uint)(c.V1 + 4)));
            c.V0 = (uint)(c.V0 - 8708);
            mem.WriteU32(((uint)(c.SP + 48)), c.RA);
            mem.WriteU32(((uint)(c.SP + 40)), c.S4);
            mem.WriteU32(((uint)(c.SP + 32)), c.S2);
            mem.WriteU32(((uint)(c.SP + 28)), c.S1);
            mem.WriteU32(((uint)(c.SP + 24)), c.S0);
            c.S2 = mem.ReadU32(((uint)(c.S5 + 32)));
            c.V1 = (uint)((ulong)c.V1 << 2);
            c.V1 = (uint)(c.V1 + c.V0);
            c.V0 = mem.ReadU32(((uint)(c.V1)));
            // Same space check as in func_8004EE40, but for 56 bytes: the record goes at S3 and
            // the header at S4 = S3 + 24.
            c.V1 = (uint)(c.S3 + 56);
            c.V0 = (uint) ((c.V1 < c.V0) ? 1 : 0);
            if (c.V0 == 0) {
                c.S4 = (uint)(c.S3 + 24);
            }
            else {
                c.S4 = (uint)(c.S3 + 24);
                c.V0 = 7;
                c.At = 528482304;
                mem.WriteU32(((uint)(c.At + 16)), c.V1);
                mem.WriteU8(((uint)(c.S4 + 3)), (byte)(c.V0));
                c.V0 = 36;
                mem.WriteU8(((uint)(c.S4 + 7)), (byte)(c.V0));
                c.V0 = 4294967295;
                c.A0 = 16711680;
                mem.WriteU16(((uint)(c.S4 + 8)), (ushort)(c.V0));
                mem.WriteU16(((uint)(c.S4 + 10)), (ushort)(c.V0));
                mem.WriteU16(((uint)(c.S4 + 16)), (ushort)(c.V0));
                mem.WriteU16(((uint)(c.S4 + 18)), (ushort)(c.V0));
                mem.WriteU16(((uint)(c.S4 + 24)), (ushort)(c.V0));
                mem.WriteU16(((uint)(c.S4 + 26)), (ushort)(c.V0));
                c.V0 = mem.ReadU32(((uint)(c.S2)));
                c.A0 = c.A0 | 65535;
                c.V0 = mem.ReadU16(((uint)(c.V0 + 8)));
                c.V1 = 4278190080;
                // The header's halfword +22 is the parameter halfword +8 shifted left by 5, so 2
                // gives 64.
                c.V0 = (uint)((ulong)c.V0 << 5);
                mem.WriteU16(((uint)(c.S4 + 22)), (ushort)(c.V0));
                c.V0 = 5;
                // The record gets 5 in byte 3 and 42 in byte 7. The header's first word then takes
                // S3's low 24 bits, linking the header to the record.
                mem.WriteU8(((uint)(c.S3 + 3)), (byte)(c.V0));
                c.V0 = 42;
                mem.WriteU8(((uint)(c.S3 + 7)), (byte)(c.V0));
                c.V0 = mem.ReadU32(((uint)(c.S3 + 24)));
                c.A0 = c.S3 & c.A0;
                mem.WriteU16(((uint)(c.S3 + 8)), (ushort)(0));
                mem.WriteU16(((uint)(c.S3 + 10)), (ushort)(0));
                c.V0 = c.V0 & c.V1;
                c.V1 = 528482304;
                c.V1 = mem.ReadU32(((uint)(c.V1 + 136)));
                c.V0 = c.V0 | c.A0;
                mem.WriteU32(((uint)(c.S3 + 24)), c.V0);
                // The record's four halfword pairs at +8..+22 become (0,0), (w,0), (0,h) and
                // (w,h), where w and h are the halfwords at +16 and +18 of the block at 528482304
                // + 136: the corners of a rectangle at the origin.
                c.V0 = mem.ReadU16(((uint)(c.V1 + 16)));
                mem.WriteU16(((uint)(c.S3 + 14)), (ushort)(0));
                mem.WriteU16(((uint)(c.S3 + 16)), (ushort)(0));
                mem.WriteU16(((uint)(c.S3 + 12)), (ushort)(c.V0));
                c.V0 = mem.ReadU16(((uint)(c.V1 + 18)));
                mem.WriteU16(((uint)(c.S3 + 18)), (ushort)(c.V0));
                c.V0 = mem.ReadU16(((uint)(c.V1 + 16)));
                c.S1 = 2;
                mem.WriteU16(((uint)(c.S3 + 20)), (ushort)(c.V0));
                c.V0 = mem.ReadU16(((uint)(c.V1 + 18)));
                c.S0 = c.S2 + 8;
                mem.WriteU16(((uint)(c.S3 + 22)), (ushort)(c.V0));
                // Makes three calls to func_8005AF44 with S1 = 2, 1, 0 and S0 = S2+8, S2+4, S2.
                // Each call passes A1 = the word at S2+12, +8 and +4 in turn, with A0, A2 and A3
                // from S2+36, +28 and +32, and adds the returned V0 to S2+24, +20 and +16
                // respectively.
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = mem.ReadU32(((uint)(c.S2 + 36)));
                    c.A1 = mem.ReadU32(((uint)(c.S0 + 4)));
                    c.A2 = mem.ReadU32(((uint)(c.S2 + 28)));
                    c.A3 = mem.ReadU32(((uint)(c.S2 + 32)));
                    c.S1 = (uint)(c.S1 - 1);
                    c.RA = 2147808220;
                    func_8005AF44(c, m);
                    c.V1 = mem.ReadU32(((uint)(c.S0 + 16)));
                    c.V1 = c.V1 + c.V0;
                    mem.WriteU32(((uint)(c.S0 + 16)), c.V1);
                    if ((int)c.S1 < 0) {
                        break;
                    }
                    c.S0 = (uint)(c.S0 - 4);
                } while (true);
                c.S0 = (uint)(c.S0 - 4);
                // The counter at S2+32 advances only after all three calls, so every call sees the
                // same A3.
                c.V0 = mem.ReadU32(((uint)(c.S2 + 32)));
                // The low bytes of the signed halfwords at S2+18, +22 and +26 are staged at
                // SP+16..18 as the default three bytes for the record.
                c.A0 = (uint)(short)mem.ReadU16(((uint)(c.S2 + 18)));
                c.V0 = c.V0 + 1;
                mem.WriteU32(((uint)(c.S2 + 32)), c.V0);
                mem.WriteU8(((uint)(c.SP + 16)), (byte)(c.A0));
                c.A1 = (uint)(short)mem.ReadU16(((uint)(c.S2 + 22)));
                mem.WriteU8(((uint)(c.SP + 17)), (byte)(c.A1));
                c.A2 = (uint)(short)mem.ReadU16(((uint)(c.S2 + 26)));
                mem.WriteU8(((uint)(c.SP + 18)), (byte)(c.A2));
                // The mode at object+8 picks the bytes. Mode 0 may switch to mode 1; mode 1
                // replaces the staged bytes with parameter bytes +4..+6 minus them; any other
                // value keeps the defaults.
                c.V1 = mem.ReadU32(((uint)(c.S5 + 8)));
                if (c.V1 == 0) {
                    c.V0 = 1;
                }
                else {
                    c.V0 = 1;
                    if (c.V1 != c.V0) {
                        goto L2_1;
                    }
                    goto L1;
                }
                // In mode 0, the switch happens only when object+12 is 1 and parameter halfword
                // +14 is nonzero. Then object+8 becomes 1 and func_8004E8A8 is called with A0 from
                // the word at GP + 1440, while this call still uses the default bytes.
                c.V1 = mem.ReadU32(((uint)(c.S5 + 12)));
                if (c.V1 != c.V0) {
                    goto L2_1;
                }
                c.V0 = mem.ReadU32(((uint)(c.S2)));
                c.V0 = mem.ReadU16(((uint)(c.V0 + 14)));
                if (c.V0 == 0) {
                    goto L2_1;
                }
                c.A0 = mem.ReadU32(((uint)(c.GP + 1440)));
                mem.WriteU32(((uint)(c.S5 + 8)), c.V1);
                c.RA = 2147808372;
                func_8004E8A8(c, m);
                goto L2_1;
                L1: ;
                // Each difference is stored as a byte, so it wraps modulo 256: parameter byte 200
                // minus 50 gives 150, and 200 minus 250 gives 206.
                c.V0 = mem.ReadU32(((uint)(c.S2)));
                c.V0 = mem.ReadU8(((uint)(c.V0 + 4)));
                c.V0 = (uint)(c.V0 - c.A0);
                mem.WriteU8(((uint)(c.SP + 16)), (byte)(c.V0));
                c.V0 = mem.ReadU32(((uint)(c.S2)));
                c.V0 = mem.ReadU8(((uint)(c.V0 + 5)));
                c.V0 = (uint)(c.V0 - c.A1);
                mem.WriteU8(((uint)(c.SP + 17)), (byte)(c.V0));
                c.V0 = mem.ReadU32(((uint)(c.S2)));
                c.V0 = mem.ReadU8(((uint)(c.V0 + 6)));
                c.V0 = (uint)(c.V0 - c.A2);
                mem.WriteU8(((uint)(c.SP + 18)), (byte)(c.V0));
                L2_1: ;
                // Copies the three chosen bytes into record bytes +4..+6.
                c.V0 = mem.ReadU8(((uint)(c.SP + 16)));
                c.A0 = 16711680;
                mem.WriteU8(((uint)(c.S3 + 4)), (byte)(c.V0));
                c.V0 = mem.ReadU8(((uint)(c.SP + 17)));
                c.A0 = c.A0 | 65535;
                mem.WriteU8(((uint)(c.S3 + 5)), (byte)(c.V0));
                c.V0 = mem.ReadU8(((uint)(c.SP + 18)));
                c.A1 = 4278190080;
                mem.WriteU8(((uint)(c.S3 + 6)), (byte)(c.V0));
                // Inserts into a list. The slot is word number (parameter halfword +10) of the
                // table whose address is at +120 of the +136 block. The record takes the slot's
                // low 24 bits, then the slot takes the header's, so the header comes first, then
                // the record, then the old successor.
                c.V0 = mem.ReadU32(((uint)(c.S2)));
                c.A2 = 528482304;
                c.A2 = mem.ReadU32(((uint)(c.A2 + 136)));
                c.V0 = mem.ReadU16(((uint)(c.V0 + 10)));
                c.V1 = mem.ReadU32(((uint)(c.A2 + 120)));
                c.V0 = (uint)((ulong)c.V0 << 2);
                c.V0 = (uint)(c.V0 + c.V1);
                c.V1 = mem.ReadU32(((uint)(c.S3)));
                c.V0 = mem.ReadU32(((uint)(c.V0)));
                c.V1 = c.V1 & c.A1;
                c.V0 = c.V0 & c.A0;
                c.V1 = c.V1 | c.V0;
                mem.WriteU32(((uint)(c.S3)), c.V1);
                c.V0 = mem.ReadU32(((uint)(c.S2)));
                c.V1 = mem.ReadU16(((uint)(c.V0 + 10)));
                c.V0 = mem.ReadU32(((uint)(c.A2 + 120)));
                c.V1 = (uint)((ulong)c.V1 << 2);
                c.V1 = (uint)(c.V1 + c.V0);
                c.V0 = mem.ReadU32(((uint)(c.V1)));
                c.A0 = c.S4 & c.A0;
                c.V0 = c.V0 & c.A1;
                c.V0 = c.V0 | c.A0;
                mem.WriteU32(((uint)(c.V1)), c.V0);
            }
            c.RA = mem.ReadU32(((uint)(c.SP + 48)));
            c.S5 = mem.ReadU32(((uint)(c.SP + 44)));
            c.S4 = mem.ReadU32(((uint)(c.SP + 40)));
            c.S3 = mem.ReadU32(((uint)(c.SP + 36)));
            c.S2 = mem.ReadU32(((uint)(c.SP + 32)));
            c.S1 = mem.ReadU32(((uint)(c.SP + 28)));
            c.S0 = mem.ReadU32(((uint)(c.SP + 24)));
            c.V0 = 0;
            c.SP = c.SP + 56;
        }
        
        /// <summary>
        /// Takes a mode in A0 (S4), obtains a 3596-byte block from func_800A403C with A1 = 0 and
        /// returns it in V0. The block's word at +32 is set to its address + 36, and the word at
        /// +36 to its address + 196. Words +40..+188 are filled from func_800A43B8, and mode 1 also
        /// writes 180 to +12.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004F570(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP = c.SP - 40;
            mem.WriteU32(((uint)(c.SP + 32)), c.S4);
            c.S4 = c.A0;
            c.A0 = 3596;
            c.A1 = 0;
            mem.WriteU32(((uint)(c.SP + 36)), c.RA);
            mem.WriteU32(((uint)(c.SP + 28)), c.S3);
            mem.WriteU32(((uint)(c.SP + 24)), c.S2);
            mem.WriteU32(((uint)(c.SP + 20)), c.S1);
            mem.WriteU32(((uint)(c.SP + 16)), c.S0);
            c.RA = 2147808668;
            func_800A403C(c, m);
            c.S1 = 0;
            c.S3 = c.V0;
            c.V0 = c.S3 + 36;
            c.S2 = c.V0;
            c.S0 = c.S2;
            c.V0 = c.S3 + 196;
            mem.WriteU32(((uint)(c.S3 + 32)), c.S2);
            mem.WriteU32(((uint)(c.S3 + 36)), c.V0);
            // The first loop runs 23 times, with S1 counting 1..23 before each check, storing from
            // S2+4 onward, which is block offsets +40..+128.
            do {
                Interrupts.Poll(c, m);
                c.S1 = (uint)(c.S1 + 1);
                c.RA = 2147808708;
                func_800A43B8(c, m);
                // Only the low 8 bits of each func_800A43B8 result are kept and then offset by
                // 128, so every stored value lies in 128..383; a result of 0x1F5 keeps 245 and
                // stores 373.
                c.V0 = c.V0 & 255;
                c.V0 = (uint)(c.V0 + 128);
                mem.WriteU32(((uint)(c.S0 + 4)), c.V0);
                c.V0 = (uint) (((int)c.S1 < 23) ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.S0 = (uint)(c.S0 + 4);
            } while (true);
            c.S0 = (uint)(c.S0 + 4);
            // The second loop restarts at S2 and writes 15 words from S2+96 onward, which is
            // offsets +132..+188, directly after the first run.
            c.S1 = 0;
            c.S0 = c.S2;
            do {
                Interrupts.Poll(c, m);
                c.S1 = (uint)(c.S1 + 1);
                c.RA = 2147808748;
                func_800A43B8(c, m);
                c.V0 = c.V0 & 255;
                c.V0 = (uint)(c.V0 + 128);
                mem.WriteU32(((uint)(c.S0 + 96)), c.V0);
                c.V0 = (uint) (((int)c.S1 < 15) ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.S0 = (uint)(c.S0 + 4);
            } while (true);
            c.S0 = (uint)(c.S0 + 4);
            // Any mode other than 1 leaves the word at +12 untouched.
            c.V0 = 1;
            if (c.S4 != c.V0) {
                c.V0 = c.S3;
            }
            else {
                c.V0 = c.S3;
                c.V0 = 180;
                mem.WriteU32(((uint)(c.S3 + 12)), c.V0);
                c.V0 = c.S3;
            }
            c.RA = mem.ReadU32(((uint)(c.SP + 36)));
            c.S4 = mem.ReadU32(((uint)(c.SP + 32)));
            c.S3 = mem.ReadU32(((uint)(c.SP + 28)));
            c.S2 = mem.ReadU32(((uint)(c.SP + 24)));
            c.S1 = mem.ReadU32(((uint)(c.SP + 20)));
            c.S0 = mem.ReadU32(((uint)(c.SP + 16)));
            c.SP = c.SP + 40;
        }
    }
}
