/*
 * Game-state handlers that all work through one shared structure, whose address is read from word
 * 164 above the fixed base 528482304. They set or clear bit flags in that structure and in the
 * records it links at offsets 12, 116, 128 and 144. func_80015D40 clears bits 64, 128 and 2048 of
 * word 80, then runs one of several actions chosen by the byte at offset 92 through a word table
 * in memory. Its non-empty case bodies repeat the steps of func_80015DC4 through func_80015F38,
 * and those methods, like func_80016108_hr, pop a frame and read registers that func_80015D40 or
 * func_800160E8_hr set up, so they are only valid when entered in that state. Word 56 of the
 * record at 144 holds 1 or 0: func_80015C48 and the func_80015E2C steps write it, and
 * func_8003D808 is called on the record when it is 1.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_hr
    {
        
        /// <summary>
        /// Original address: 0x80015BF0<br/>
        /// Stack Size: 24
        /// </summary>
        [OriginalFunction("func_80015BF0")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SourceFile("MediEvil.c.c", 3248)]
        public static void func_80015BF0(CpuContext c, IMemory m)
        {
            // Loads the record pointer at offset 144 of the shared structure into A0, calls
            // func_8003D838 with it, and returns 0.
            var memory = (PSMemory)m;
            c.V0 = 528482304;
            c.V0 = memory.ReadU32((uint)(c.V0 + 164));
            // The 24-byte frame exists only to keep RA at SP+16 across the call, because the
            // callee overwrites RA.
            c.SP = c.SP - 24;
            memory.WriteU32((uint)(c.SP + 16), c.RA);
            c.A0 = memory.ReadU32((uint)(c.V0 + 144));
            // RA is given a fixed value before every call in this class, so code that reads RA
            // sees the matching continuation value; the real caller's RA is reloaded from the
            // stack afterwards.
            c.RA = 2147572748;
            MediEvil_game.func_8003D838(c, m);
            c.RA = memory.ReadU32((uint)(c.SP + 16));
            // V0 is cleared after the call, so callers get 0 whatever func_8003D838 returned.
            c.V0 = 0;
            c.SP = c.SP + 24;
        }
        
        /// <summary>
        /// Original address: 0x80015C1C<br/>
        /// Stack Size: 24
        /// </summary>
        [OriginalFunction("func_80015C1C")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SourceFile("MediEvil.c.c", 3251)]
        public static void func_80015C1C(CpuContext c, IMemory m)
        {
            // Same steps as func_80015BF0, but calls func_8003D808 on the record at offset 144 and
            // leaves V0 as the callee set it.
            var memory = (PSMemory)m;
            c.V0 = 528482304;
            c.V0 = memory.ReadU32((uint)(c.V0 + 164));
            c.SP = c.SP - 24;
            memory.WriteU32((uint)(c.SP + 16), c.RA);
            c.A0 = memory.ReadU32((uint)(c.V0 + 144));
            c.RA = 2147572792;
            MediEvil_game.func_8003D808(c, m);
            c.RA = memory.ReadU32((uint)(c.SP + 16));
            c.SP = c.SP + 24;
        }
        
        /// <summary>
        /// Original address: 0x80015C48<br/>
        /// Stack Size: 48
        /// </summary>
        [OriginalFunction("func_80015C48")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SourceFile("MediEvil.c.c", 3267)]
        public static void func_80015C48(CpuContext c, IMemory m)
        {
            // Clears word 60 of the record at offset 144. It then either hands that record to
            // func_8003D6A8 and sets its word 56 to 1, or calls func_80046D74 with 14 and 1 and
            // sets word 56 to 0. The choice depends on bit 512 of word 40 in the record at offset
            // 12, which func_80015E04 sets.
            var memory = (PSMemory)m;
            // The 48-byte frame saves S0 at +32, S1 at +36 and RA at +40; SP+16 to SP+27 serve as
            // a 12-byte argument block for func_8003D6A8.
            c.SP = c.SP - 48;
            memory.WriteU32((uint)(c.SP + 36), c.S1);
            // S1 is callee-saved, so it keeps the base across the calls, and the pointer at +164
            // is reloaded from it after each call.
            c.S1 = 528482304;
            c.V0 = memory.ReadU32((uint)(c.S1 + 164));
            memory.WriteU32((uint)(c.SP + 40), c.RA);
            memory.WriteU32((uint)(c.SP + 32), c.S0);
            c.S0 = memory.ReadU32((uint)(c.V0 + 144));
            c.RA = 2147572844;
            // func_80047FC8 receives A0–A3 unchanged from this method's caller; nothing is set up
            // for it here.
            MediEvil_game.func_80047FC8(c, m);
            c.V0 = memory.ReadU32((uint)(c.S1 + 164));
            // Word 60 is zeroed after the call, whatever func_80047FC8 left there.
            memory.WriteU32((uint)(c.S0 + 60), 0);
            c.V0 = memory.ReadU32((uint)(c.V0 + 12));
            c.V0 = memory.ReadU32((uint)(c.V0 + 40));
            // Bit 512 clear builds and submits the argument block; bit 512 set takes the short
            // path.
            c.V0 = c.V0 & 512;
            if (c.V0 == 0)
            {
                c.A0 = 1;
                c.A1 = c.A0;
                c.RA = 2147572908;
                MediEvil_game.func_80046D74(c, m);
                // func_8002348C receives the block address, 0 and 12, matching the 12-byte block,
                // before any field of the block is written.
                c.A0 = c.SP + 16;
                c.A1 = 0;
                c.A2 = 12;
                c.RA = 2147572924;
                MediEvil_game.func_8002348C(c, m);
                c.V1 = memory.ReadU16((uint)(c.SP + 16));
                c.A1 = memory.ReadU32((uint)(c.S1 + 164));
                // The halfword at +16 keeps the bits it has after func_8002348C and gains 6424.
                c.V0 = c.V1 | 6424;
                memory.WriteU16((uint)(c.SP + 16), (ushort)(c.V0));
                c.V0 = memory.ReadU32((uint)(c.A1 + 12));
                c.V0 = memory.ReadU8((uint)(c.V0 + 6));
                c.S1 = 1;
                // When the byte at offset 6 of the record at offset 12 is 1, the 6428 value is
                // computed but not stored, so the block keeps V1 | 6424. Any other byte value
                // stores V1 | 6428; for example, byte 2 gives 6428.
                if (c.V0 == c.S1)
                {
                    c.V0 = c.V1 | 6428;
                }
                else
                {
                    c.V0 = c.V1 | 6428;
                    memory.WriteU16((uint)(c.SP + 16), (ushort)(c.V0));
                }
                c.A0 = c.SP + 16;
                c.V0 = memory.ReadU32((uint)(c.A1 + 12));
                c.A1 = c.S0;
                c.V1 = memory.ReadU8((uint)(c.V0 + 6));
                c.V0 = 7;
                // Bytes +18 and +19 of the block are set to 7 and 14.
                memory.WriteU8((uint)(c.SP + 18), (byte)(c.V0));
                c.V0 = 14;
                memory.WriteU8((uint)(c.SP + 19), (byte)(c.V0));
                // The entry address is table base plus index * 28: (i << 3) - i gives 7i, and << 2
                // gives 28i. The base is 2147614720 - 22004 = 2147592716, so index 2 gives
                // 2147592772.
                c.V0 = c.V1 << 3;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 2;
                c.V1 = 2147614720;
                c.V1 = c.V1 - 22004;
                c.V0 = c.V0 + c.V1;
                memory.WriteU32((uint)(c.SP + 24), c.V0);
                c.RA = 2147573032;
                // func_8003D6A8 receives the block in A0 and the record in A1.
                MediEvil_game.func_8003D6A8(c, m);
                // Word 56 becomes 1, reusing the S1 value from the compare; the func_80015E2C
                // steps test this word before calling func_8003D808.
                memory.WriteU32((uint)(c.S0 + 56), c.S1);
            }
            else
            {
                // With bit 512 set, no block is built; word 56 is cleared, so later checks skip
                // func_8003D808 for this record.
                c.A0 = 14;
                c.A1 = 1;
                c.RA = 2147572888;
                MediEvil_game.func_80046D74(c, m);
                memory.WriteU32((uint)(c.S0 + 56), 0);
            }
            c.RA = memory.ReadU32((uint)(c.SP + 40));
            c.S1 = memory.ReadU32((uint)(c.SP + 36));
            c.S0 = memory.ReadU32((uint)(c.SP + 32));
            c.SP = c.SP + 48;
        }

        [OriginalFunction("func_80015D40")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SourceFile("MediEvil.c.c", 3513)]
        public static void func_80015D40(CpuContext c, IMemory m)
        {
            // Runs one action chosen by the byte at offset 92 of the shared structure, through a
            // table of code addresses. Byte values 1 to 15 select table slots 0 to 14; any other
            // value skips straight to the epilogue.
            var memory = (PSMemory)m;
            c.SP = c.SP - 48;
            c.V1 = 2148466688;
            c.V0 = 528482304;
            c.A1 = memory.ReadU32((uint)(c.V0 + 164));
            // A3 holds the word at 2148466688 - 5768. func_80015F64 reads the same word as offset
            // 76 from 2148466688 - 5844, and the counter case increments word 24 of the block it
            // points to.
            c.A3 = memory.ReadU32((uint)(c.V1 - 5768));
            // 4294965055 is the complement of 2240 = 2048 + 128 + 64, so this AND clears exactly
            // those bits of word 80 on every entry, before any case runs. The func_80015DC4 and
            // func_80015E2C steps set some of them again.
            c.A2 = 4294965055;
            memory.WriteU32((uint)(c.SP + 40), c.RA);
            memory.WriteU32((uint)(c.SP + 36), c.S1);
            memory.WriteU32((uint)(c.SP + 32), c.S0);
            c.V1 = memory.ReadU32((uint)(c.A1 + 12));
            c.V0 = memory.ReadU32((uint)(c.A1 + 80));
            c.S0 = memory.ReadU32((uint)(c.A1 + 144));
            c.V0 = c.V0 & c.A2;
            c.A0 = memory.ReadU8((uint)(c.V1 + 6));
            c.V1 = 2147614720;
            // S1 points at an 8-byte entry: base 2147614720 - 22036 plus 8 times the byte at
            // offset 6 of the record at offset 12. Only the func_80015ECC case reads this entry.
            c.V1 = c.V1 - 22036;
            memory.WriteU32((uint)(c.A1 + 80), c.V0);
            c.V0 = memory.ReadU8((uint)(c.A1 + 92));
            c.A0 = c.A0 << 3;
            c.S1 = c.A0 + c.V1;
            // Subtracting 1 and sign-extending through << 24 and >> 24 turns the byte into a
            // signed index, and the unsigned < 15 test also rejects negative values. For example,
            // byte 0 gives -1, which reads as 4294967295, so no case runs; byte 4 gives index 3.
            c.V0 = c.V0 - 1;
            c.V0 = c.V0 << 24;
            c.V1 = (uint)((int)c.V0 >> 24);
            c.V0 = (uint)(c.V1 < 15 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = 2147549184;
            }
            else
            {
                c.V0 = 2147549184;
                c.V0 = c.V0 + 224;
                // Table entries are 4 bytes wide, starting at 2147549184 + 224, so index 3 reads
                // the word at 2147549420.
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = memory.ReadU32((uint)(c.V1));
                uint jumpAddress_1 = c.V0;
                // The six non-empty cases repeat func_80015DC4, func_80015DE4, func_80015E04,
                // func_80015E2C, func_80015ECC and func_80015F38, in that order. The last listed
                // target only falls through to the epilogue.
                switch (jumpAddress_1)
                {
                    case 2147573188:
                        c.V0 = 528482304;
                        c.V1 = memory.ReadU32((uint)(c.V0 + 164));
                        c.V0 = memory.ReadU32((uint)(c.V1 + 80));
                        c.V0 = c.V0 | 192;
                        memory.WriteU32((uint)(c.V1 + 80), c.V0);
                        break;
                    case 2147573220:
                        c.V0 = 528482304;
                        c.A0 = memory.ReadU32((uint)(c.V0 + 164));
                        c.V0 = memory.ReadU32((uint)(c.A0 + 80));
                        c.V1 = 1048576;
                        c.V0 = c.V0 | c.V1;
                        memory.WriteU32((uint)(c.A0 + 80), c.V0);
                        break;
                    case 2147573252:
                        c.V0 = 528482304;
                        c.V0 = memory.ReadU32((uint)(c.V0 + 164));
                        c.V1 = memory.ReadU32((uint)(c.V0 + 12));
                        c.V0 = memory.ReadU32((uint)(c.V1 + 40));
                        c.V0 = c.V0 | 512;
                        memory.WriteU32((uint)(c.V1 + 40), c.V0);
                        break;
                    case 2147573292:
                        c.V0 = memory.ReadU32((uint)(c.S0 + 56));
                        c.S1 = 1;
                        if (c.V0 != c.S1)
                        {
                            c.V0 = 528482304;
                        }
                        else
                        {
                            c.V0 = 528482304;
                            c.A0 = c.S0;
                            c.RA = 2147573316;
                            MediEvil_game.func_8003D808(c, m);
                            memory.WriteU32((uint)(c.S0 + 56), 0);
                            c.V0 = 528482304;
                        }
                        c.A3 = memory.ReadU32((uint)(c.V0 + 164));
                        c.V1 = memory.ReadU32((uint)(c.A3 + 128));
                        c.V0 = memory.ReadU16((uint)(c.V1 + 66));
                        c.A0 = c.SP + 16;
                        c.V0 = c.V0 + 2048;
                        c.V0 = c.V0 & 4095;
                        memory.WriteU16((uint)(c.V1 + 66), (ushort)(c.V0));
                        c.A2 = memory.ReadU32((uint)(c.A3 + 128));
                        c.A1 = 0;
                        c.V0 = memory.ReadU32((uint)(c.A2));
                        c.V1 = 131072;
                        c.V0 = c.V0 | c.V1;
                        memory.WriteU32((uint)(c.A2), c.V0);
                        c.V0 = memory.ReadU32((uint)(c.A3 + 80));
                        c.A2 = 12;
                        c.V0 = c.V0 | 2048;
                        memory.WriteU32((uint)(c.A3 + 80), c.V0);
                        c.RA = 2147573404;
                        MediEvil_game.func_8002348C(c, m);
                        c.A0 = c.SP + 16;
                        c.A1 = c.S0;
                        c.V0 = 2147614720;
                        c.V1 = memory.ReadU16((uint)(c.SP + 16));
                        c.V0 = c.V0 - 21892;
                        memory.WriteU32((uint)(c.SP + 24), c.V0);
                        memory.WriteU8((uint)(c.SP + 18), (byte)(c.S1));
                        c.V1 = c.V1 | 2072;
                        memory.WriteU16((uint)(c.SP + 16), (ushort)(c.V1));
                        c.RA = 2147573444;
                        MediEvil_game.func_8003D6A8(c, m);
                        memory.WriteU32((uint)(c.S0 + 56), c.S1);
                        break;
                    case 2147573452:
                        c.S0 = 528482304;
                        c.V0 = memory.ReadU32((uint)(c.S0 + 164));
                        c.V0 = memory.ReadU32((uint)(c.V0 + 116));
                        memory.WriteU8((uint)(c.V0 + 92), (byte)(0));
                        c.V0 = memory.ReadU32((uint)(c.A3 + 24));
                        c.V0 = c.V0 + 1;
                        memory.WriteU32((uint)(c.A3 + 24), c.V0);
                        c.A0 = (uint)((short)memory.ReadU16((uint)(c.S1)));
                        c.A1 = (uint)((short)memory.ReadU16((uint)(c.S1 + 2)));
                        c.A2 = (uint)((short)memory.ReadU16((uint)(c.S1 + 4)));
                        c.A3 = 1;
                        c.RA = 2147573512;
                        MediEvil_game.func_800485EC(c, m);
                        c.A0 = memory.ReadU32((uint)(c.S0 + 164));
                        c.V0 = memory.ReadU16((uint)(c.S1 + 6));
                        c.V1 = memory.ReadU32((uint)(c.A0 + 128));
                        memory.WriteU16((uint)(c.V1 + 66), (ushort)(c.V0));
                        c.A0 = memory.ReadU32((uint)(c.A0 + 128));
                        c.V0 = memory.ReadU32((uint)(c.A0));
                        c.V1 = 131072;
                        c.V0 = c.V0 | c.V1;
                        memory.WriteU32((uint)(c.A0), c.V0);
                        break;
                    case 2147573560:
                        c.V0 = 528482304;
                        c.V0 = memory.ReadU32((uint)(c.V0 + 164));
                        c.V0 = memory.ReadU32((uint)(c.V0 + 116));
                        memory.WriteU8((uint)(c.V0 + 92), (byte)(0));
                        break;
                    case 2147573584:
                        break;
                    // A table word that matches no case is passed to Dispatcher.Call as the
                    // target. This method then returns at once, without the register restore
                    // below.
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
            c.RA = memory.ReadU32((uint)(c.SP + 40));
            c.S1 = memory.ReadU32((uint)(c.SP + 36));
            c.S0 = memory.ReadU32((uint)(c.SP + 32));
            c.SP = c.SP + 48;
        }
        
        /// <summary>
        /// Original address: 0x80015DC4<br/>
        /// Stack Size: 48
        /// </summary>
        [OriginalFunction("func_80015DC4")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SourceFile("MediEvil.c.c", 3549)]
        public static void func_80015DC4(CpuContext c, IMemory m)
        {
            // Sets bits 64 and 128 (192) of word 80 in the shared structure. It then reloads RA,
            // S1 and S0 from SP+40, +36 and +32 and pops 48 bytes it never pushed, so it is only
            // valid while func_80015D40's frame is live.
            var memory = (PSMemory)m;
            c.V0 = 528482304;
            c.V1 = memory.ReadU32((uint)(c.V0 + 164));
            c.V0 = memory.ReadU32((uint)(c.V1 + 80));
            c.V0 = c.V0 | 192;
            memory.WriteU32((uint)(c.V1 + 80), c.V0);
            c.RA = memory.ReadU32((uint)(c.SP + 40));
            c.S1 = memory.ReadU32((uint)(c.SP + 36));
            c.S0 = memory.ReadU32((uint)(c.SP + 32));
            c.SP = c.SP + 48;
        }
        
        /// <summary>
        /// Original address: 0x80015DE4<br/>
        /// Stack Size: 48
        /// </summary>
        [OriginalFunction("func_80015DE4")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SourceFile("MediEvil.c.c", 3557)]
        public static void func_80015DE4(CpuContext c, IMemory m)
        {
            // Sets bit 1048576 of word 80, the bit that makes func_8001602C skip all its work. It
            // ends with the same frame pop as func_80015DC4.
            var memory = (PSMemory)m;
            c.V0 = 528482304;
            c.A0 = memory.ReadU32((uint)(c.V0 + 164));
            c.V0 = memory.ReadU32((uint)(c.A0 + 80));
            c.V1 = 1048576;
            c.V0 = c.V0 | c.V1;
            memory.WriteU32((uint)(c.A0 + 80), c.V0);
            c.RA = memory.ReadU32((uint)(c.SP + 40));
            c.S1 = memory.ReadU32((uint)(c.SP + 36));
            c.S0 = memory.ReadU32((uint)(c.SP + 32));
            c.SP = c.SP + 48;
        }
        
        /// <summary>
        /// Original address: 0x80015E04<br/>
        /// Stack Size: 48
        /// </summary>
        [OriginalFunction("func_80015E04")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SourceFile("MediEvil.c.c", 3565)]
        public static void func_80015E04(CpuContext c, IMemory m)
        {
            // Sets bit 512 of word 40 in the record at offset 12, the bit func_80015C48 tests to
            // choose its short path; the frame is handled as in func_80015DC4.
            var memory = (PSMemory)m;
            c.V0 = 528482304;
            c.V0 = memory.ReadU32((uint)(c.V0 + 164));
            c.V1 = memory.ReadU32((uint)(c.V0 + 12));
            c.V0 = memory.ReadU32((uint)(c.V1 + 40));
            c.V0 = c.V0 | 512;
            memory.WriteU32((uint)(c.V1 + 40), c.V0);
            c.RA = memory.ReadU32((uint)(c.SP + 40));
            c.S1 = memory.ReadU32((uint)(c.SP + 36));
            c.S0 = memory.ReadU32((uint)(c.SP + 32));
            c.SP = c.SP + 48;
        }
        
        /// <summary>
        /// Original address: 0x80015E2C<br/>
        /// Stack Size: 48
        /// </summary>
        [OriginalFunction("func_80015E2C")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SourceFile("MediEvil.c.c", 3571)]
        public static void func_80015E2C(CpuContext c, IMemory m)
        {
            // Needs S0 to hold the record from offset 144, as func_80015D40 loads it, and needs
            // that method's frame with its 12-byte block at SP+16.
            var memory = (PSMemory)m;
            c.V0 = memory.ReadU32((uint)(c.S0 + 56));
            c.S1 = 1;
            // When word 56 is 1, func_8003D808 is called on the record and the marker is cleared,
            // so a record set up earlier goes through that call before it is set up again here.
            if (c.V0 != c.S1)
            {
                c.V0 = 528482304;
            }
            else
            {
                c.V0 = 528482304;
                c.A0 = c.S0;
                c.RA = 2147573316;
                MediEvil_game.func_8003D808(c, m);
                memory.WriteU32((uint)(c.S0 + 56), 0);
                c.V0 = 528482304;
            }
            c.A3 = memory.ReadU32((uint)(c.V0 + 164));
            c.V1 = memory.ReadU32((uint)(c.A3 + 128));
            c.V0 = memory.ReadU16((uint)(c.V1 + 66));
            c.A0 = c.SP + 16;
            // Adds 2048 to the halfword at offset 66 of the record at offset 128, wrapping modulo
            // 4096: 3000 becomes 5048 & 4095 = 952.
            c.V0 = c.V0 + 2048;
            c.V0 = c.V0 & 4095;
            memory.WriteU16((uint)(c.V1 + 66), (ushort)(c.V0));
            c.A2 = memory.ReadU32((uint)(c.A3 + 128));
            c.A1 = 0;
            c.V0 = memory.ReadU32((uint)(c.A2));
            // Bit 131072 is set in that record's first word and bit 2048 in word 80 of the shared
            // structure; func_80015D40 clears bit 2048 again on its next entry.
            c.V1 = 131072;
            c.V0 = c.V0 | c.V1;
            memory.WriteU32((uint)(c.A2), c.V0);
            c.V0 = memory.ReadU32((uint)(c.A3 + 80));
            c.A2 = 12;
            c.V0 = c.V0 | 2048;
            memory.WriteU32((uint)(c.A3 + 80), c.V0);
            c.RA = 2147573404;
            // The block is prepared through func_8002348C with SP+16, 0 and 12. Then word +24 gets
            // 2147614720 - 21892 = 2147592828, byte +18 gets 1, and halfword +16 gains bits 2072.
            MediEvil_game.func_8002348C(c, m);
            c.A0 = c.SP + 16;
            c.A1 = c.S0;
            c.V0 = 2147614720;
            c.V1 = memory.ReadU16((uint)(c.SP + 16));
            c.V0 = c.V0 - 21892;
            memory.WriteU32((uint)(c.SP + 24), c.V0);
            memory.WriteU8((uint)(c.SP + 18), (byte)(c.S1));
            c.V1 = c.V1 | 2072;
            memory.WriteU16((uint)(c.SP + 16), (ushort)(c.V1));
            c.RA = 2147573444;
            MediEvil_game.func_8003D6A8(c, m);
            // func_8003D6A8 has taken the block and the record, and word 56 goes back to 1.
            memory.WriteU32((uint)(c.S0 + 56), c.S1);
            c.RA = memory.ReadU32((uint)(c.SP + 40));
            c.S1 = memory.ReadU32((uint)(c.SP + 36));
            c.S0 = memory.ReadU32((uint)(c.SP + 32));
            c.SP = c.SP + 48;
        }
        
        /// <summary>
        /// Original address: 0x80015ECC<br/>
        /// Stack Size: 48
        /// </summary>
        [OriginalFunction("func_80015ECC")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SourceFile("MediEvil.c.c", 3581)]
        public static void func_80015ECC(CpuContext c, IMemory m)
        {
            // Continuation that needs func_80015D40's state: A3 as the base of the counter block,
            // S1 as the 8-byte entry, and the 48-byte frame it pops at the end.
            var memory = (PSMemory)m;
            // S0 is reused for the base here; the caller's S0 comes back from SP+32 in the
            // epilogue.
            c.S0 = 528482304;
            c.V0 = memory.ReadU32((uint)(c.S0 + 164));
            c.V0 = memory.ReadU32((uint)(c.V0 + 116));
            // Clears the byte at offset 92 of the record at offset 116, then adds 1 to word 24 of
            // the block at A3.
            memory.WriteU8((uint)(c.V0 + 92), (byte)(0));
            c.V0 = memory.ReadU32((uint)(c.A3 + 24));
            c.V0 = c.V0 + 1;
            memory.WriteU32((uint)(c.A3 + 24), c.V0);
            // The entry's first three halfwords are sign-extended into A0–A2, with A3 = 1, for
            // func_800485EC; a stored 65535, for example, becomes 4294967295 (-1).
            c.A0 = (uint)((short)memory.ReadU16((uint)(c.S1)));
            c.A1 = (uint)((short)memory.ReadU16((uint)(c.S1 + 2)));
            c.A2 = (uint)((short)memory.ReadU16((uint)(c.S1 + 4)));
            c.A3 = 1;
            c.RA = 2147573512;
            MediEvil_game.func_800485EC(c, m);
            c.A0 = memory.ReadU32((uint)(c.S0 + 164));
            // The entry's halfword at +6 is copied to offset 66 of the record at offset 128, and
            // bit 131072 is set in that record's first word, as in func_80015E2C.
            c.V0 = memory.ReadU16((uint)(c.S1 + 6));
            c.V1 = memory.ReadU32((uint)(c.A0 + 128));
            memory.WriteU16((uint)(c.V1 + 66), (ushort)(c.V0));
            c.A0 = memory.ReadU32((uint)(c.A0 + 128));
            c.V0 = memory.ReadU32((uint)(c.A0));
            c.V1 = 131072;
            c.V0 = c.V0 | c.V1;
            memory.WriteU32((uint)(c.A0), c.V0);
            c.RA = memory.ReadU32((uint)(c.SP + 40));
            c.S1 = memory.ReadU32((uint)(c.SP + 36));
            c.S0 = memory.ReadU32((uint)(c.SP + 32));
            c.SP = c.SP + 48;
        }
        
        /// <summary>
        /// Original address: 0x80015F38<br/>
        /// Stack Size: 48
        /// </summary>
        [OriginalFunction("func_80015F38")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SourceFile("MediEvil.c.c", 3593)]
        public static void func_80015F38(CpuContext c, IMemory m)
        {
            // Only clears the byte at offset 92 of the record at offset 116, then pops
            // func_80015D40's frame.
            var memory = (PSMemory)m;
            c.V0 = 528482304;
            c.V0 = memory.ReadU32((uint)(c.V0 + 164));
            c.V0 = memory.ReadU32((uint)(c.V0 + 116));
            memory.WriteU8((uint)(c.V0 + 92), (byte)(0));
            c.RA = memory.ReadU32((uint)(c.SP + 40));
            c.S1 = memory.ReadU32((uint)(c.SP + 36));
            c.S0 = memory.ReadU32((uint)(c.SP + 32));
            c.SP = c.SP + 48;
        }
        
        /// <summary>
        /// Original address: 0x80015F64<br/>
        /// Stack Size: 32
        /// </summary>
        [OriginalFunction("func_80015F64")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SourceFile("MediEvil.c.c", 3602)]
        public static void func_80015F64(CpuContext c, IMemory m)
        {
            // Works on the block at 2148466688 - 5844 = 2148460844: the byte at +15 selects the
            // branch, and the word at +76 goes into S0. Returns V0 = 0 on every path.
            var memory = (PSMemory)m;
            c.SP = c.SP - 32;
            c.V0 = 2148466688;
            c.V0 = c.V0 - 5844;
            memory.WriteU32((uint)(c.SP + 28), c.RA);
            memory.WriteU32((uint)(c.SP + 24), c.S0);
            c.V1 = memory.ReadU8((uint)(c.V0 + 15));
            c.S0 = memory.ReadU32((uint)(c.V0 + 76));
            // A nonzero byte only calls func_80046D74 with 13 and 1; a zero byte runs the check
            // below.
            if (c.V1 == 0)
            {
                c.A0 = 13;
                c.RA = 2147573664;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = 1374355456;
                c.V1 = c.V1 | 34079;
                // Multiplying by 1374389535 (1374355456 | 34079), taking HI, shifting right by 6
                // and subtracting the sign bit gives V0 / 200, rounded toward zero. The quotient q
                // is then multiplied back by 200 through shifts: 3q, 24q, 25q, 200q.
                long tempInt64_1 = (long)((int)c.V0) * (long)((int)c.V1);
                c.LO = (uint)(tempInt64_1);
                c.HI = (uint)(tempInt64_1 >> 32);
                c.V1 = (uint)((int)c.V0 >> 31);
                c.T0 = c.HI;
                c.A0 = (uint)((int)c.T0 >> 6);
                c.A0 = c.A0 - c.V1;
                c.V1 = c.A0 << 1;
                c.V1 = c.V1 + c.A0;
                c.V1 = c.V1 << 3;
                c.V1 = c.V1 + c.A0;
                c.V1 = c.V1 << 3;
                // Only exact multiples of 200 continue. 400 gives q = 2 and matches; 450 also
                // gives q = 2, but 400 does not match 450. 0 and negative multiples such as -200
                // (q = -1) also match.
                if (c.V0 != c.V1)
                {
                    c.V0 = 4294967295;
                }
                else
                {
                    c.V0 = 4294967295;
                    c.V1 = memory.ReadU32((uint)(c.S0 + 60));
                    // Continues only when word 60 of the S0 block equals 4294967295 (-1). The
                    // result of func_80066E28 replaces that word, so any other result keeps this
                    // branch from running while the new value stays.
                    if (c.V1 == c.V0)
                    {
                        c.RA = 2147573744;
                        MediEvil_game.func_800A43B8(c, m);
                        // Bit 0 of the second func_800A43B8 result picks A0 = 161 or 162. The
                        // other arguments are A1 = 0, A2 = the shared structure's address + 36, A3
                        // = the address of word 60, and 0 as the fifth argument at SP+16.
                        c.V0 = c.V0 & 1;
                        c.A0 = c.V0 + 161;
                        c.V0 = 528482304;
                        c.A1 = 0;
                        c.A2 = memory.ReadU32((uint)(c.V0 + 164));
                        c.A3 = c.S0 + 60;
                        memory.WriteU32((uint)(c.SP + 16), 0);
                        c.A2 = c.A2 + 36;
                        c.RA = 2147573780;
                        MediEvil_game.func_80066E28(c, m);
                        memory.WriteU32((uint)(c.S0 + 60), c.V0);
                    }
                }
            }
            else
            {
                c.A0 = 13;
                c.A1 = 1;
                c.RA = 2147573648;
                MediEvil_game.func_80046D74(c, m);
            }
            c.RA = memory.ReadU32((uint)(c.SP + 28));
            c.S0 = memory.ReadU32((uint)(c.SP + 24));
            c.V0 = 0;
            c.SP = c.SP + 32;
        }
        
        /// <summary>
        /// Original address: 0x8001602C<br/>
        /// Stack Size: 40
        /// </summary>
        [OriginalFunction("func_8001602C")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SourceFile("MediEvil.c.c", 3650)]
        public static void func_8001602C(CpuContext c, IMemory m)
        {
            // Returns 0 without other work when bit 1048576 of word 80 is set. Otherwise it gets
            // an object from func_80049B64 and calls func_80046D74 with 7 and 1. If that object's
            // record at offset 12 lacks bit 512 in word 40, it also calls func_80043C44 and then
            // func_80048548 with 136 and 1.
            var memory = (PSMemory)m;
            c.SP = c.SP - 40;
            memory.WriteU32((uint)(c.SP + 28), c.S1);
            c.S1 = 528482304;
            c.A0 = memory.ReadU32((uint)(c.S1 + 164));
            memory.WriteU32((uint)(c.SP + 32), c.RA);
            memory.WriteU32((uint)(c.SP + 24), c.S0);
            c.V0 = memory.ReadU32((uint)(c.A0 + 80));
            c.V1 = 1048576;
            c.V0 = c.V0 & c.V1;
            if (c.V0 != 0)
            {
                c.V1 = 2147614720;
            }
            else
            {
                c.V1 = 2147614720;
                c.V0 = memory.ReadU32((uint)(c.A0 + 12));
                c.V0 = memory.ReadU8((uint)(c.V0 + 6));
                // A table of halfwords at 2147614720 - 22044 = 2147592676 is indexed by the byte
                // at offset 6 of the record at offset 12; index 3 reads 2147592682. That halfword
                // and 0 are passed to func_80049B64.
                c.V1 = c.V1 - 22044;
                c.V0 = c.V0 << 1;
                c.V0 = c.V0 + c.V1;
                c.A0 = memory.ReadU16((uint)(c.V0));
                c.A1 = 0;
                c.RA = 2147573884;
                MediEvil_game.func_80049B64(c, m);
                c.A0 = 7;
                c.A1 = 1;
                // The result is kept in callee-saved S0 across func_80046D74, because the bit-512
                // test after that call reads through this pointer.
                c.S0 = c.V0;
                c.RA = 2147573900;
                MediEvil_game.func_80046D74(c, m);
                c.V0 = memory.ReadU32((uint)(c.S0 + 12));
                c.V0 = memory.ReadU32((uint)(c.V0 + 40));
                c.V0 = c.V0 & 512;
                if (c.V0 != 0)
                {
                    c.A2 = 2147745792;
                }
                else
                {
                    // func_80043C44 receives the shared structure in A0, 2147811328 - 13872 =
                    // 2147797456 in A1, 2147745792 + 15888 = 2147761680 in A2, 300 in A3, and 0 as
                    // the stack argument at SP+16.
                    c.A2 = 2147745792;
                    c.A1 = 2147811328;
                    c.A1 = c.A1 - 13872;
                    c.A2 = c.A2 + 15888;
                    c.A0 = memory.ReadU32((uint)(c.S1 + 164));
                    c.A3 = 300;
                    memory.WriteU32((uint)(c.SP + 16), 0);
                    c.RA = 2147573956;
                    MediEvil_game.func_80043C44(c, m);
                    c.A0 = 136;
                    c.A1 = 1;
                    c.RA = 2147573968;
                    MediEvil_game.func_80048548(c, m);
                }
            }
            c.RA = memory.ReadU32((uint)(c.SP + 32));
            c.S1 = memory.ReadU32((uint)(c.SP + 28));
            c.S0 = memory.ReadU32((uint)(c.SP + 24));
            c.V0 = 0;
            c.SP = c.SP + 40;
        }
        
        /// <summary>
        /// Original address: 0x800160E8<br/>
        /// Stack Size: 24
        /// </summary>
        [OriginalFunction("func_800160E8")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SourceFile("MediEvil.c.c", 3668)]
        public static void func_800160E8_hr(CpuContext c, IMemory m)
        {
            // Calls func_8003D838 on the record at offset 144 and, if it returns 0, sets bit 1024
            // in the first word of the record at offset 128. It then updates word 80 from the
            // value at offset 44 and returns 0.
            var memory = (PSMemory)m;
            c.SP = c.SP - 24;
            memory.WriteU32((uint)(c.SP + 16), c.S0);
            // S0 keeps the base across the call; func_80016108_hr expects this S0 and this 24-byte
            // frame, with S0 at +16 and RA at +20.
            c.S0 = 528482304;
            c.V0 = memory.ReadU32((uint)(c.S0 + 164));
            memory.WriteU32((uint)(c.SP + 20), c.RA);
            c.A0 = memory.ReadU32((uint)(c.V0 + 144));
            c.RA = 2147574024;
            MediEvil_game.func_8003D838(c, m);
            if (c.V0 == 0)
            {
                c.V0 = memory.ReadU32((uint)(c.S0 + 164));
                c.V1 = memory.ReadU32((uint)(c.V0 + 128));
                c.V0 = memory.ReadU32((uint)(c.V1));
                c.V0 = c.V0 | 1024;
                memory.WriteU32((uint)(c.V1), c.V0);
            }
            c.A0 = memory.ReadU32((uint)(c.S0 + 164));
            c.V0 = memory.ReadU32((uint)(c.A0 + 44));
            // Subtracting and then comparing unsigned acts as a range test: a value from 6101 to
            // 6499 sets bit 2048 of word 80, and any other value clears it (4294965247 is every
            // bit except 2048). For example, 6200 - 6101 = 99 < 399 sets the bit, while 6000 -
            // 6101 wraps to 4294967195 and clears it.
            c.V0 = c.V0 - 6101;
            c.V0 = (uint)(c.V0 < 399 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V1 = 4294965247;
                c.V0 = memory.ReadU32((uint)(c.A0 + 80));
                c.V0 = c.V0 & c.V1;
            }
            else
            {
                c.V1 = 4294965247;
                c.V0 = memory.ReadU32((uint)(c.A0 + 80));
                c.V0 = c.V0 | 2048;
            }
            memory.WriteU32((uint)(c.A0 + 80), c.V0);
            c.V0 = 528482304;
            c.V1 = memory.ReadU32((uint)(c.V0 + 164));
            c.V0 = memory.ReadU32((uint)(c.V1 + 44));
            // A signed test: values of 6101 or more also set bit 16, which nothing here clears. So
            // 6200 gets both bits, 7000 gets bit 16 with bit 2048 cleared, and 6000 leaves bit 16
            // as it was.
            c.V0 = (uint)((int)c.V0 < 6101 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = memory.ReadU32((uint)(c.V1 + 80));
                c.V0 = c.V0 | 16;
                memory.WriteU32((uint)(c.V1 + 80), c.V0);
            }
            c.RA = memory.ReadU32((uint)(c.SP + 20));
            c.S0 = memory.ReadU32((uint)(c.SP + 16));
            c.V0 = 0;
            c.SP = c.SP + 24;
        }
        
        /// <summary>
        /// Original address: 0x80016108<br/>
        /// Stack Size: 24
        /// </summary>
        [OriginalFunction("func_80016108")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SourceFile("MediEvil.c.c", 3680)]
        public static void func_80016108_hr(CpuContext c, IMemory m)
        {
            // Continues func_800160E8_hr from the point where func_8003D838 has returned. It needs
            // V0 from that call, S0 equal to 528482304, and the 24-byte frame; it runs the same
            // flag updates, then pops that frame and returns 0.
            var memory = (PSMemory)m;
            if (c.V0 == 0)
            {
                c.V0 = memory.ReadU32((uint)(c.S0 + 164));
                c.V1 = memory.ReadU32((uint)(c.V0 + 128));
                c.V0 = memory.ReadU32((uint)(c.V1));
                c.V0 = c.V0 | 1024;
                memory.WriteU32((uint)(c.V1), c.V0);
            }
            c.A0 = memory.ReadU32((uint)(c.S0 + 164));
            c.V0 = memory.ReadU32((uint)(c.A0 + 44));
            c.V0 = c.V0 - 6101;
            c.V0 = (uint)(c.V0 < 399 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V1 = 4294965247;
                c.V0 = memory.ReadU32((uint)(c.A0 + 80));
                c.V0 = c.V0 & c.V1;
            }
            else
            {
                c.V1 = 4294965247;
                c.V0 = memory.ReadU32((uint)(c.A0 + 80));
                c.V0 = c.V0 | 2048;
            }
            memory.WriteU32((uint)(c.A0 + 80), c.V0);
            c.V0 = 528482304;
            c.V1 = memory.ReadU32((uint)(c.V0 + 164));
            c.V0 = memory.ReadU32((uint)(c.V1 + 44));
            c.V0 = (uint)((int)c.V0 < 6101 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = memory.ReadU32((uint)(c.V1 + 80));
                c.V0 = c.V0 | 16;
                memory.WriteU32((uint)(c.V1 + 80), c.V0);
            }
            c.RA = memory.ReadU32((uint)(c.SP + 20));
            c.S0 = memory.ReadU32((uint)(c.SP + 16));
            c.V0 = 0;
            c.SP = c.SP + 24;
        }
    }
}
